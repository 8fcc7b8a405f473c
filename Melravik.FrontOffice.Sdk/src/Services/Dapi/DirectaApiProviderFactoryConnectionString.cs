/*
 * Turns a DAPI connection string into a provider factory. The string is parsed and validated in
 * the constructor. Each Create call then builds an inner factory for the configured authentication
 * type and asks it for a provider for the given url.
 */
using System.Net;

namespace Melravik.FrontOffice.Sdk.Services.Dapi
{
    /// <summary>
    /// Picks the factory that the connection string's AuthType names and fills it from the
    /// string's other keys. The string is checked when this object is built.
    /// </summary>
    class DirectaApiProviderFactoryConnectionString : IDirectaApiProviderFactory
    {
        public DirectaApiProviderFactoryConnectionString(string connectionString)
        {
            ConnectionString = new DapiConnectionStringBuilder(connectionString);
            // Validating here makes a bad connection string fail when this object is built, not on
            // the first Create.
            ConnectionString.ValidateAndThrow();
        }

        public DapiConnectionStringBuilder ConnectionString { get; private set; }

        public IDirectaApiProvider Create(string url)
        {
            // A new inner factory is built on every call; none is cached between calls.
            return CreateFactory().Create(url);
        }

        private IDirectaApiProviderFactory CreateFactory()
        {
            switch (ConnectionString.AuthType)
            {
                case DapiConnectionStringBuilder.AuthenticationType.Certificate:
                    return new DirectaApiProviderFactoryCertificateSecurity
                    {
                        ClientCertificateThumbprint = ConnectionString.ClientCertificateThumbprint,
                        ServerCertificateThumbprint = ConnectionString.ServerCertificateThumbprint
                    };
                case DapiConnectionStringBuilder.AuthenticationType.WindowsWithCredentials:
                    // Username and Password are read only in the two modes that use them.
                    return new DirectaApiProviderFactoryWindowsAuthentication { NetworkCredential = new NetworkCredential(ConnectionString.Username, ConnectionString.Password) };
                case DapiConnectionStringBuilder.AuthenticationType.WindowsIntegrated:
                    // A null credential is what sets integrated Windows authentication apart from
                    // the explicit-credentials case above; both cases use the same factory type.
                    return new DirectaApiProviderFactoryWindowsAuthentication { NetworkCredential = null };
                case DapiConnectionStringBuilder.AuthenticationType.Basic:
                    return new DirectaApiProviderFactoryBasicAuthentication { Username = ConnectionString.Username, Password = ConnectionString.Password };
                // Any AuthType value not matched above falls back to anonymous access.
                default:
                    return new DirectaApiProviderFactoryAnonymousAuthentication();
            }
        }
    }
}
