/*
 * Configures HTTP Basic authentication. The binding asks for Basic credentials, and the Username
 * and Password properties are copied onto each new client when Create runs.
 */
using System.ServiceModel;

namespace Melravik.Directa.Sdk.Services
{
    public class DirectaApiProviderFactoryBasicAuthentication : DirectaApiProviderFactoryBaseHttpBinding
    {
        public string Username { get; set; }
        public string Password { get; set; }

        protected override void ConfigureBinding(BasicHttpBinding basicHttpBinding, EndpointAddress endpointAddress)
        {
            basicHttpBinding.Security.Mode = BasicHttpSecurityMode.TransportCredentialOnly;
            basicHttpBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;

            // For https the mode becomes Transport while the Basic credential type set above is
            // kept. For http it stays TransportCredentialOnly.
            if (endpointAddress.Uri.Scheme == System.Uri.UriSchemeHttps)
                basicHttpBinding.Security.Mode = BasicHttpSecurityMode.Transport;
        }

        protected override IDirectaApiProvider CreateDirectaApiProvider(BasicHttpBinding basicHttpBinding, EndpointAddress endpointAddress)
        {
            DirectaApiSoapClient directaApiSoapClient = new DirectaApiSoapClient(basicHttpBinding, endpointAddress);
            // The values are read at Create time, so later changes to the properties do not reach
            // providers already created. Null values are passed through.
            directaApiSoapClient.ClientCredentials.UserName.UserName = Username;
            directaApiSoapClient.ClientCredentials.UserName.Password = Password;

            return new DefaultDirectaApiWebServiceProvider(directaApiSoapClient);
        }
    }
}
