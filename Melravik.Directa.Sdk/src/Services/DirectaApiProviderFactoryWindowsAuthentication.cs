/*
 * Configures Windows-integrated HTTP authentication. The binding asks for Windows credentials and
 * switches to Transport security for https. Each client allows the server to impersonate the
 * caller and uses either the supplied NetworkCredential or the default credentials of the running
 * process.
 */
using System.Net;
using System.Security.Principal;
using System.ServiceModel;

namespace Melravik.Directa.Sdk.Services
{
    public class DirectaApiProviderFactoryWindowsAuthentication : DirectaApiProviderFactoryBaseHttpBinding
    {
        public NetworkCredential NetworkCredential { get; set; }

        protected override void ConfigureBinding(BasicHttpBinding basicHttpBinding, EndpointAddress endpointAddress)
        {
            basicHttpBinding.Security.Mode = BasicHttpSecurityMode.TransportCredentialOnly;
            basicHttpBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Windows;

            // For http the mode stays TransportCredentialOnly.
            if (endpointAddress.Uri.Scheme == System.Uri.UriSchemeHttps)
                basicHttpBinding.Security.Mode = BasicHttpSecurityMode.Transport;
        }

        protected override IDirectaApiProvider CreateDirectaApiProvider(BasicHttpBinding basicHttpBinding, EndpointAddress endpointAddress)
        {
            DirectaApiSoapClient directaApiSoapClient = new DirectaApiSoapClient(basicHttpBinding, endpointAddress);
            // At the Impersonation level, the server may act as the caller on its own machine, but
            // it cannot delegate that identity further.
            directaApiSoapClient.ClientCredentials.Windows.AllowedImpersonationLevel = TokenImpersonationLevel.Impersonation;

            // When no NetworkCredential is set, the default network credentials of the current
            // security context are used instead.
            if (NetworkCredential == null)
                directaApiSoapClient.ClientCredentials.Windows.ClientCredential = CredentialCache.DefaultNetworkCredentials;
            else
                directaApiSoapClient.ClientCredentials.Windows.ClientCredential = NetworkCredential;

            return new DefaultDirectaApiWebServiceProvider(directaApiSoapClient);
        }
    }
}
