/*
 * Plain data holder for one catalog product, which CatalogData.ToXml maps field by field to XML.
 * Nullable value types mark fields that may be left unset, and Attributes holds free-form name and
 * value pairs.
 */
using System.Collections.Generic;

namespace Melravik.FrontOffice.Sdk.Adapters.Catalog.V1
{
    public class ProductData
    {
        public ProductData()
        {
            // Initialized here because ToXml calls Attributes.Any() on every product.
            Attributes = new List<KeyValuePair<string,string>>();
        }

        public string PartNumber { get; set; }
        public string Description1 { get; set; }
        public string Description2 { get; set; }
        public string Description3 { get; set; }

        public string Category1 { get; set; }
        public string Category2 { get; set; }
        public string Category3 { get; set; }
        public string Category4 { get; set; }
        public string Category5 { get; set; }

        public decimal? NetPrice { get; set; }
        public int? QuantityAvailable { get; set; }
        public string PurchaseType { get; set; }
        public string ManufacturerName { get; set; }
        public string ManufacturerUrl { get; set; }
        public string UPCNumber { get; set; }
        public PriceEditableType? PriceEditable { get; set; }
        public bool? PriceHidden { get; set; }
        public SeparateBasketEntriesType? SeparateBasketEntries { get; set; }

        public string ProductGraphic { get; set; }
        public string IconGraphic { get; set; }
        public string ProductUrl { get; set; }

        public string OriginalSupplier { get; set; }
        public string OriginalProductNumber { get; set; }
        public string OriginalCurrency { get; set; }
        public decimal? OriginalPrice { get; set; }

        public string DownloadUrl { get; set; }
        public bool? ImmediateDowload { get; set; }

        /// <summary>
        /// A list of pairs rather than a dictionary, so duplicate keys are allowed and insertion
        /// order is kept; both carry through to the Attribute elements in the XML.
        /// </summary>
        public List<KeyValuePair<string, string>> Attributes { get; set; }

        /// <summary>
        /// Returns this so calls can be chained, e.g. new ProductData().AddAttribute("Color",
        /// "Red").AddAttribute("Size", "M") leaves two pairs in that order.
        /// </summary>
        public ProductData AddAttribute(string key, string value)
        {
            Attributes.Add(new KeyValuePair<string, string>(key, value));
            return this;
        }
    }
}
