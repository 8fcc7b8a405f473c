/*
 * Builds a provider that sends no client credentials, using the base binding defaults plus
 * transport security for https URLs.
 */
using System;
using System.ServiceModel;

namespace Melravik.FrontOffice.Sdk.Services.Dapi
{
    class DirectaApiProviderFactoryAnonymousAuthentication : DirectaApiProviderFactoryBaseHttpBinding
    {
        protected override void ConfigureBinding(BasicHttpBinding basicHttpBinding, EndpointAddress endpointAddress)
        {
            // Plain http keeps the binding's default security mode; only an https scheme switches
            // on transport security.
            if (endpointAddress.Uri.Scheme == Uri.UriSchemeHttps)
            {
                basicHttpBinding.Security.Mode = BasicHttpSecurityMode.Transport;
            }
        }

        protected override IDirectaApiProvider CreateDirectaApiProvider(BasicHttpBinding basicHttpBinding, EndpointAddress endpointAddress)
        {
            return DirectaApiSoapClient.CreateSoapDirectaApiProviderChannel(basicHttpBinding, endpointAddress);
        }
    }
}
