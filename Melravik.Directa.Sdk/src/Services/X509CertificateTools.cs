namespace Melravik.Directa.Sdk.Services {
    using System;
    using System.Security.Cryptography.X509Certificates;

    /// <summary>
    /// Utility class for working with X509 Certificates
    /// </summary>
    internal static class X509CertificateTools {
        /// <summary>
        /// Converts a base64 encoded certificate id to a hex encoded ID.
        /// Used for finding X509Certificates by Subject Key Identifier
        /// </summary>
        /// <param name="certificateId">Base64 encoded certificate id or Subject Key Identifier</param>
        /// <returns>Hex encoded certificate ID</returns>
        public static string ConvertBase64EncodedCertificateIdToHex(string certificateId) {
            // Null or empty input is returned unchanged, not decoded. Invalid base64 throws
            // FormatException.
            if (string.IsNullOrEmpty(certificateId))
                return certificateId;
            byte[] bytes = Convert.FromBase64String(certificateId);

            // Each byte gives two lowercase hex characters. For example, bytes 0x0A 0xFF become
            // "0aff".
            System.Text.StringBuilder hexString = new System.Text.StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
                hexString.Append(b.ToString("x2"));
            return hexString.ToString();
        }

        /// <summary>
        /// Searches for a certificate by its subject key identifier
        /// </summary>
        /// <param name="storeLocation">store location (machine or user)</param>
        /// <param name="storeName">store name (my, ca, root)</param>
        /// <param name="base64EncodedSubjectKeyIdentifier">Base64 encoded subject key identifier</param>
        /// <returns>X509Certificate2 matching the given subject key identifier</returns>
        public static X509Certificate2 FindCertificate(StoreLocation storeLocation, StoreName storeName, string base64EncodedSubjectKeyIdentifier) {
            // The store search for subject key identifiers expects hex, so the base64 identifier
            // is converted first.
            return FindCertificate(storeLocation, storeName, X509FindType.FindBySubjectKeyIdentifier, ConvertBase64EncodedCertificateIdToHex(base64EncodedSubjectKeyIdentifier));
        }

        /// <summary>
        /// Searches for a X509Certificate using a specific find type/value
        /// </summary>
        /// <param name="storeLocation">store location (machine or user)</param>
        /// <param name="storeName">store name (my, ca, root)</param>
        /// <param name="findType">type of value to find</param>
        /// <param name="findValue">find value</param>
        /// <returns>X509Certificate2 matching the search criteria</returns>
        public static X509Certificate2 FindCertificate(StoreLocation storeLocation, StoreName storeName, X509FindType findType, object findValue) {
            // Expired or untrusted certificates can still match, because validOnly is false.
            return FindCertificate(storeLocation, storeName, findType, findValue, false);
        }

        /// <summary>
        /// Searches for a X509Certificate using a specific find type/value
        /// </summary>
        /// <param name="storeLocation">store location (machine or user)</param>
        /// <param name="storeName">store name (my, ca, root)</param>
        /// <param name="findType">type of value to find</param>
        /// <param name="findValue">find value</param>
        /// <param name="validOnly">If true, only valid certificates may be found</param>
        /// <returns>X509Certificate2 matching the search criteria</returns>
        public static X509Certificate2 FindCertificate(StoreLocation storeLocation, StoreName storeName, X509FindType findType, object findValue, bool validOnly) {
            // Null is returned when there is no match and also when more than one certificate
            // matches. An ambiguous identifier never picks a certificate.
            X509Certificate2 cert = null;

            X509Store store = new X509Store(storeName, storeLocation);
            // OpenExistingOnly makes a missing store throw instead of being created. The store is
            // opened read-only by default.
            store.Open(OpenFlags.OpenExistingOnly);
            try {
                X509Certificate2Collection certificates = store.Certificates.Find(findType, findValue, validOnly);
                // Check that a certificate was found
                if (certificates.Count == 1) {
                    // Create a copy as accessing the certificate will create an immutable certificate - hence the
                    // Reset() of the certificate in the collection
                    cert = new X509Certificate2(certificates[0]);
                }
                // Every certificate the search returned is reset, including the matched one. This
                // is why the copy is taken first.
                foreach (X509Certificate2 certificate in certificates) {
                    certificate.Reset();
                }
            } finally {
                // The store is closed even when Find throws.
                store.Close();
            }

            return cert;
        }
    }
}
