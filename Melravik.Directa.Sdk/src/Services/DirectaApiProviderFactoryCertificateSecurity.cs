/*
 * Builds a provider that uses mutual-certificate message security over a WSE-compatible binding
 * instead of the base HTTP factory. Two certificates are looked up in the LocalMachine store by
 * base64 subject key identifier. The server's certificate comes from TrustedPeople and supplies
 * both the endpoint identity and the service certificate. The caller's own certificate comes from
 * My. Both identifiers must be set before Create. The size and timeout defaults match those of the
 * HTTP factories but are kept separately here.
 */
using System;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Security;
using Melravik.Directa.Sdk.Services.WseInterop;

namespace Melravik.Directa.Sdk.Services
{
    public class DirectaApiProviderFactoryCertificateSecurity : IDirectaApiProviderFactory
    {
        public DirectaApiProviderFactoryCertificateSecurity()
        {
            WSSecurityMode = WSSecurityMode.WSE3;
            MaxReceivedMessageSize = 100 * 1024 * 1024; // bytes -> 100MB
            ReaderQuotasMaxStringContentLength = Int32.MaxValue;
            ReaderQuotasMaxArrayLength = Int32.MaxValue;
            Timeout = TimeSpan.FromSeconds(300);
        }

        public WSSecurityMode WSSecurityMode { get; set; }
        public string Base64MySubjectKeyIdentifier { get; set; }
        public string Base64DirectaSubjectKeyIdentifier { get; set; }
        public long MaxReceivedMessageSize { get; set; }
        public int ReaderQuotasMaxStringContentLength { get; set; }
        public int ReaderQuotasMaxArrayLength { get; set; }
        public TimeSpan Timeout { get; set; }

        public IDirectaApiProvider Create(string url)
        {
            // The server certificate is found first because its DNS name is needed to build the
            // endpoint address.
            X509Certificate2 directaCertificate = X509CertificateTools.FindCertificate(StoreLocation.LocalMachine, StoreName.TrustedPeople,
                Base64DirectaSubjectKeyIdentifier);

            // The DNS identity is taken from the certificate's DNS name, so the endpoint identity
            // must agree with the certificate that is later set as the service certificate.
            EndpointIdentity directaServerEndpointIdentity = EndpointIdentity.CreateDnsIdentity(
                directaCertificate.GetNameInfo(X509NameType.DnsName, false));

            EndpointAddress endpointAddress = new EndpointAddress(new Uri(url), directaServerEndpointIdentity);

            WseInterop.WseHttpBinding directaApiBinding = new WseHttpBinding(WseSecurityAssertion.MutualCertificate10);

            // Only in WSE3 mode is the algorithm suite changed. Any other mode keeps the binding's
            // default suite.
            if (WSSecurityMode == WSSecurityMode.WSE3)
            {
                directaApiBinding.DefaultAlgorithmSuite = SecurityAlgorithmSuite.Basic256Rsa15;
            }

            // For https the binding also uses SSL in addition to message security.
            if (endpointAddress.Uri.Scheme == System.Uri.UriSchemeHttps)
                directaApiBinding.UseSsl = true;

            directaApiBinding.MaxReceivedMessageSize = MaxReceivedMessageSize;
            directaApiBinding.ReaderQuotas.MaxStringContentLength = ReaderQuotasMaxStringContentLength; // text based attachments are limited with this
            directaApiBinding.ReaderQuotas.MaxArrayLength = ReaderQuotasMaxArrayLength; // byte[] based attachments are limited with this
            directaApiBinding.SendTimeout = Timeout;

            // The binding and endpoint must be fully configured before this point, because the
            // client is constructed from them.
            DirectaApiSoapClient directaApiSoapClient = new DirectaApiSoapClient(directaApiBinding, endpointAddress);

            // Set the directa certificate to trust
            directaApiSoapClient.ClientCredentials.ServiceCertificate.DefaultCertificate = directaCertificate;

            directaApiSoapClient.ClientCredentials.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;

            // Load your certificate and assign it to the ClientCredentials.
            directaApiSoapClient.ClientCredentials.ClientCertificate.Certificate = X509CertificateTools.FindCertificate(StoreLocation.LocalMachine, StoreName.My,
                Base64MySubjectKeyIdentifier);

            return new DefaultDirectaApiWebServiceProvider(directaApiSoapClient);
        }
    }
}
