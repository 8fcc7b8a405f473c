/*
 * Builds a provider that uses HTTP Basic authentication with the Username and Password set on this
 * factory.
 */
using System;
using System.ServiceModel;

namespace Melravik.FrontOffice.Sdk.Services.Dapi
{
    class DirectaApiProviderFactoryBasicAuthentication : DirectaApiProviderFactoryBaseHttpBinding
    {
        public string Username { get; set; }

        public string Password { get; set; }

        protected override void ConfigureBinding(BasicHttpBinding basicHttpBinding, EndpointAddress endpointAddress)
        {
            // TransportCredentialOnly sends Basic credentials over plain http; for https the mode
            // becomes Transport, and the Basic credential type set here stays.
            basicHttpBinding.Security.Mode = BasicHttpSecurityMode.TransportCredentialOnly;
            basicHttpBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;

            if (endpointAddress.Uri.Scheme == Uri.UriSchemeHttps)
            {
                basicHttpBinding.Security.Mode = BasicHttpSecurityMode.Transport;
            }
        }

        protected override IDirectaApiProvider CreateDirectaApiProvider(BasicHttpBinding basicHttpBinding, EndpointAddress endpointAddress)
        {
            return DirectaApiSoapClient.CreateSoapDirectaApiProviderChannel(basicHttpBinding, endpointAddress, webClient =>
            {
                // The callback runs inside Create, so the credentials are read at that moment and
                // later property changes do not reach an existing channel.
                webClient.ClientCredentials.UserName.UserName = Username;
                webClient.ClientCredentials.UserName.Password = Password;
            });
        }
    }
}
