/*
 * Builds an IDirectaApiProvider for a URL; the caller disposes it.
 */
namespace Melravik.Directa.Sdk.Services {
    
    public interface IDirectaApiProviderFactory {
        
        IDirectaApiProvider Create(string url);
    }
}
