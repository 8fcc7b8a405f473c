using System;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5
{
    /// <summary>
    /// An address.
    /// </summary>
    [Serializable]
    public class Address
    {
        /// <summary>
        /// Gets or sets the key.
        /// ID for use in general
        /// </summary>
        /// <value>The key.</value>
        public string AddressCode { get; set; }

        /// <summary>
        /// Gets or sets the address name.
        /// </summary>
        /// <value>The address name.</value>
        public string AddressName { get; set; }

        /// <summary>
        /// Gets or sets the address line1.
        /// </summary>
        /// <value>The address line1.</value>
        public string AddressLine1 { get; set; }

        /// <summary>
        /// Gets or sets the address line2.
        /// </summary>
        /// <value>The address line2.</value>
        public string AddressLine2 { get; set; }

        /// <summary>
        /// Gets or sets the address line3.
        /// </summary>
        /// <value>The address line3.</value>
        public string AddressLine3 { get; set; }

        /// <summary>
        /// Gets or sets the address line4.
        /// </summary>
        /// <value>The address line4.</value>
        public string AddressLine4 { get; set; }

        /// <summary>
        /// Gets or sets the address line5.
        /// </summary>
        /// <value>The address line5.</value>
        public string AddressLine5 { get; set; }

        /// <summary>
        /// Gets or sets the address post code.
        /// </summary>
        /// <value>The address post code.</value>
        public string AddressPostCode { get; set; }

        /// <summary>
        /// Gets or sets the country code.
        /// ISO 3166-1 3 character code
        /// </summary>
        /// <value>The country code.</value>
        public string CountryCode { get; set; }
    }
}
