// ReSharper disable CheckNamespace

namespace Melravik.FrontOffice.Sdk.Services.Dapi
{    
    public interface IDirectaApiProviderFactory
    {
        /// <summary>
        /// Takes the service url and returns a provider that the caller should dispose.
        /// </summary>
        IDirectaApiProvider Create(string url);
    }
}
