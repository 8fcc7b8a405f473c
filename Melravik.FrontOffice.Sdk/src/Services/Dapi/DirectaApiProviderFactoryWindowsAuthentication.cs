/*
 * Builds a provider that authenticates with Windows credentials at the HTTP transport level. The
 * binding requests the Windows credential type and switches to full transport security for https
 * URLs. The client allows impersonation-level tokens.
 */
using System;
using System.ServiceModel;
using System.Net;
using System.Security.Principal;

namespace Melravik.FrontOffice.Sdk.Services.Dapi
{
    class DirectaApiProviderFactoryWindowsAuthentication : DirectaApiProviderFactoryBaseHttpBinding
    {
        public NetworkCredential NetworkCredential { get; set; }

        protected override void ConfigureBinding(BasicHttpBinding basicHttpBinding, EndpointAddress endpointAddress)
        {
            basicHttpBinding.Security.Mode = BasicHttpSecurityMode.TransportCredentialOnly;
            basicHttpBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Windows;

            // For https the mode becomes Transport, and the Windows credential type set above
            // stays.
            if (endpointAddress.Uri.Scheme == Uri.UriSchemeHttps)
            {
                basicHttpBinding.Security.Mode = BasicHttpSecurityMode.Transport;
            }
        }

        protected override IDirectaApiProvider CreateDirectaApiProvider(BasicHttpBinding basicHttpBinding, EndpointAddress endpointAddress)
        {
            return DirectaApiSoapClient.CreateSoapDirectaApiProviderChannel(basicHttpBinding, endpointAddress, webClient =>
            {
                webClient.ClientCredentials.Windows.AllowedImpersonationLevel = TokenImpersonationLevel.Impersonation;

                // A null NetworkCredential falls back to
                // CredentialCache.DefaultNetworkCredentials, the current security context. The
                // choice is made when Create runs.
                if (NetworkCredential == null)
                {
                    webClient.ClientCredentials.Windows.ClientCredential = CredentialCache.DefaultNetworkCredentials;
                }
                else
                {
                    webClient.ClientCredentials.Windows.ClientCredential = NetworkCredential;
                }
            });
        }
    }
}
