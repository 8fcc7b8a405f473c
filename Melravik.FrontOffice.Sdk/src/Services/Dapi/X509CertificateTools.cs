/*
 * Looks up one certificate in a Windows certificate store and returns a copy only when exactly one
 * certificate matches; with no match or several, it returns null.
 */
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

namespace Melravik.FrontOffice.Sdk.Services.Dapi
{
    internal static class X509CertificateTools
    {
        public static X509Certificate2 FindCertificate(StoreLocation storeLocation, StoreName storeName, X509FindType findType, object findValue)
        {
            return FindCertificate(storeLocation, storeName, findType, findValue, false);
        }

        public static X509Certificate2 FindCertificate(StoreLocation storeLocation, StoreName storeName, X509FindType findType, object findValue, bool validOnly)
        {
            if (findType == X509FindType.FindByThumbprint)
            {
                // Thumbprints keep only letters and digits, so pasted spaces or separators are
                // dropped; "ab 12:cd" becomes "ab12cd".
                findValue = new string(findValue.ToString().ToCharArray().Where(c => Char.IsLetterOrDigit(c)).ToArray());
            }

            X509Certificate2 result = null;
            var store = new X509Store(storeName, storeLocation);
            // OpenExistingOnly makes a missing store throw instead of being created.
            store.Open(OpenFlags.OpenExistingOnly);
            try
            {
                var certificates = store.Certificates.Find(findType, findValue, validOnly);
                if (certificates.Count == 1)
                {
                    // The copy is taken before the loop below resets every matched certificate.
                    result = new X509Certificate2(certificates[0]);
                }
                foreach (X509Certificate2 cert in certificates)
                {
                    cert.Reset();
                }
            }
            finally
            {
                store.Close();
            }
            return result;
        }
    }
}
