/*
 * Builds a provider over a WSHttpBinding with message-level security, where both sides are
 * identified by certificates taken from the LocalMachine certificate stores. Both thumbprints are
 * required. The server certificate is looked up first, and it supplies both the expected service
 * identity and the service certificate. The binding limits come from this object's properties,
 * which start with the same defaults as the basic HTTP factories. The client certificate is looked
 * up last, inside the client callback.
 */
using System;
using Melravik.FrontOffice.Sdk.Services.Dapi;
using System.ServiceModel;
using System.Security.Cryptography.X509Certificates;

namespace Melravik.FrontOffice.Sdk.Services.Dapi
{
    class DirectaApiProviderFactoryCertificateSecurity : IDirectaApiProviderFactory
    {
        public DirectaApiProviderFactoryCertificateSecurity()
        {
            MaxReceivedMessageSize = 104857600;
            ReaderQuotasMaxStringContentLength = int.MaxValue;
            ReaderQuotasMaxArrayLength = int.MaxValue;
            Timeout = TimeSpan.FromSeconds(300);
        }

        public string ServerCertificateThumbprint { get; set; }

        public string ClientCertificateThumbprint { get; set; }

        public long MaxReceivedMessageSize { get; set; }

        public int ReaderQuotasMaxStringContentLength { get; set; }

        public int ReaderQuotasMaxArrayLength { get; set; }

        public TimeSpan Timeout { get; set; }

        public IDirectaApiProvider Create(string url)
        {
            // A thumbprint that IsTrimmedNullOrEmpty flags fails with ArgumentException before any
            // certificate lookup takes place.
            if (ServerCertificateThumbprint.IsTrimmedNullOrEmpty())
            {
                throw new ArgumentException("You must provide a server certificate thumbprint");
            }

            if (ClientCertificateThumbprint.IsTrimmedNullOrEmpty())
            {
                throw new ArgumentException("You must provide a client certificate thumbprint");
            }

            var serverCertificate = X509CertificateTools.FindCertificate(StoreLocation.LocalMachine, StoreName.My, X509FindType.FindByThumbprint, ServerCertificateThumbprint);

            // The server certificate lookup falls back from the personal (My) store to
            // TrustedPeople. The client certificate below is looked up only in My.
            if (serverCertificate == null)
            {
                serverCertificate = X509CertificateTools.FindCertificate(StoreLocation.LocalMachine, StoreName.TrustedPeople, X509FindType.FindByThumbprint, ServerCertificateThumbprint);
            }

            if (serverCertificate == null)
            {
                throw new ArgumentException("Server Certificate with Thumbprint {0} could not be found. Ensure the certificate is installed in LocalMachine in the personal or trusted people store, and the application has read access".FormatValue(ServerCertificateThumbprint));
            }

            // The expected service identity is the DNS name read from the server certificate, not
            // the host in the URL.
            var endpointIdentity = EndpointIdentity.CreateDnsIdentity(serverCertificate.GetNameInfo(X509NameType.DnsName, false));
            var endpointAddress = new EndpointAddress(new Uri(url), endpointIdentity);
            var wsHttpBinding = new WSHttpBinding();

            // Message security with a certificate as the client credential; the size and timeout
            // limits below mirror the basic HTTP factories.
            wsHttpBinding.Security.Mode = SecurityMode.Message;
            wsHttpBinding.Security.Message.ClientCredentialType = MessageCredentialType.Certificate;

            wsHttpBinding.MaxReceivedMessageSize = MaxReceivedMessageSize;
            wsHttpBinding.ReaderQuotas.MaxStringContentLength = ReaderQuotasMaxStringContentLength;
            wsHttpBinding.ReaderQuotas.MaxArrayLength = ReaderQuotasMaxArrayLength;
            wsHttpBinding.SendTimeout = Timeout;

            return DirectaApiSoapClient.CreateSoapDirectaApiProviderChannel(wsHttpBinding, endpointAddress, webClient =>
            {
                // The lookup runs inside the callback, which executes during Create, so a missing
                // client certificate still surfaces as an ArgumentException from Create.
                var clientCertificate = X509CertificateTools.FindCertificate(StoreLocation.LocalMachine, StoreName.My, X509FindType.FindByThumbprint, ClientCertificateThumbprint);

                if (clientCertificate == null)
                {
                    throw new ArgumentException("Client Certificate with Thumbprint {0} could not be found. Ensure the certificate is installed in LocalMachine in the personal store, and the application has read access".FormatValue(ClientCertificateThumbprint));
                }

                // The server certificate found above becomes the default service certificate, and
                // the revocation of the service certificate is not checked.
                webClient.ClientCredentials.ServiceCertificate.DefaultCertificate = serverCertificate;
                webClient.ClientCredentials.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;

                webClient.ClientCredentials.ClientCertificate.Certificate = clientCertificate;
            });
        }
    }
}
