/*
 * Anonymous variant of the base factory's Create pipeline: no credentials are placed on the
 * client, and the only binding change depends on the URL scheme.
 */
using System.ServiceModel;

namespace Melravik.Directa.Sdk.Services
{
    public class DirectaApiProviderFactoryAnonymousAuthentication : DirectaApiProviderFactoryBaseHttpBinding
    {
        protected override void ConfigureBinding(BasicHttpBinding basicHttpBinding, EndpointAddress endpointAddress)
        {
            // For plain http, the binding's default security mode of None is left in place.
            if (endpointAddress.Uri.Scheme == System.Uri.UriSchemeHttps)
                basicHttpBinding.Security.Mode = BasicHttpSecurityMode.Transport;
        }

        protected override IDirectaApiProvider CreateDirectaApiProvider(BasicHttpBinding basicHttpBinding, EndpointAddress endpointAddress)
        {
            DirectaApiSoapClient directaApiSoapClient = new DirectaApiSoapClient(basicHttpBinding, endpointAddress);

            return new DefaultDirectaApiWebServiceProvider(directaApiSoapClient);
        }
    }
}
