/*
 * Holds a list of products and renders them as one catalog XML document, with one Product element
 * per list entry in list order. The constructors and Add methods fill the list, and each Add
 * returns the instance for chaining. ToXml walks Products and maps each ProductData field to a
 * child element, writing optional fields only behind a condition. That XML string is what
 * WebServiceCatalogImportBase returns to the service caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Melravik.FrontOffice.Sdk.Xml;
using System.ServiceModel;

namespace Melravik.FrontOffice.Sdk.Adapters.Catalog.V1
{
    [Serializable]
    public class CatalogData
    {
        /// <summary>
        /// Starts with an empty list so Add and ToXml work on a newly built instance without a null
        /// check.
        /// </summary>
        public CatalogData()
        {
            Products = new List<ProductData>();
        }

        /// <summary>
        /// A null array is ignored; calling with no arguments gives an empty catalog, because
        /// params then passes a zero-length array.
        /// </summary>
        public CatalogData(params ProductData[] products)
            : this()
        {
            if (products != null)
                Products.AddRange(products);
        }

        /// <summary>
        /// Same as the params overload for any sequence; AddRange enumerates the source once here,
        /// so later changes to a lazy source are not seen by the catalog.
        /// </summary>
        public CatalogData(IEnumerable<ProductData> products)
            : this()
        {
            if (products != null)
                Products.AddRange(products);
        }

        /// <summary>
        /// The public setter means Products can be replaced or set to null; the Add methods create
        /// a new list in that case.
        /// </summary>
        public List<ProductData> Products { get; set; }

        /// <summary>
        /// Appends without checking for duplicates; the same ProductData added twice is enumerated
        /// twice by ToXml and yields two Product elements.
        /// </summary>
        public CatalogData Add(ProductData product)
        {
            if (Products == null)
                Products = new List<ProductData>();

            Products.Add(product);
            return this;
        }

        public CatalogData Add(IEnumerable<ProductData> products)
        {
            if (Products == null)
                Products = new List<ProductData>();

            Products.AddRange(products);
            return this;
        }

        /// <summary>
        /// ProductNumber and Description1 are passed for every product; every other element goes
        /// through CreateIf or CreateIfNotNull with a condition that tests HasValue for nullable
        /// values or IsTrimmedNullOrEmpty for strings. Element order follows the argument order, so
        /// moving a line changes the output. Attributes become one Attributes element holding an
        /// Attribute with Name and Value per pair, in list order and with duplicate keys kept;
        /// Attributes.Any() needs the list to be non-null.
        /// </summary>
        public string ToXml()
        {
            // Category1 to Category5 are all written under the same element name Category, so only
            // their position separates them; ManufacturerName, UPCNumber and ImmediateDowload are
            // written under the names Manufacturer, UpcOrManufacturerCode and ImmediateDownload.
            var document =
                new XBXmlDocument(
                    new XBXmlElement("Catalog", XBXmlDocument.XmlnsMelravikAttribute(),
                        Products.Select(product =>
                            new XBXmlElement("Product",
                                new XBXmlElement("ProductNumber", product.PartNumber),
                                new XBXmlElement("Description1", product.Description1),
                                XBXmlElement.CreateIf(!product.Description2.IsTrimmedNullOrEmpty(), product, p => new XBXmlElement("Description2", p.Description2)),
                                XBXmlElement.CreateIf(!product.Description3.IsTrimmedNullOrEmpty(), product, p => new XBXmlElement("Description3", p.Description3)),

                                XBXmlElement.CreateIf(!product.Category1.IsTrimmedNullOrEmpty(), product, p => new XBXmlElement("Category", p.Category1)),
                                XBXmlElement.CreateIf(!product.Category2.IsTrimmedNullOrEmpty(), product, p => new XBXmlElement("Category", p.Category2)),
                                XBXmlElement.CreateIf(!product.Category3.IsTrimmedNullOrEmpty(), product, p => new XBXmlElement("Category", p.Category3)),
                                XBXmlElement.CreateIf(!product.Category4.IsTrimmedNullOrEmpty(), product, p => new XBXmlElement("Category", p.Category4)),
                                XBXmlElement.CreateIf(!product.Category5.IsTrimmedNullOrEmpty(), product, p => new XBXmlElement("Category", p.Category5)),

                                XBXmlElement.CreateIf(product.NetPrice.HasValue, product, p => new XBXmlElement("NetPrice", p.NetPrice)),
                                XBXmlElement.CreateIf(product.QuantityAvailable.HasValue, product, p => new XBXmlElement("QuantityAvailable", p.QuantityAvailable)),
                                XBXmlElement.CreateIf(!product.PurchaseType.IsTrimmedNullOrEmpty(), product, p => new XBXmlElement("PurchaseType", p.PurchaseType)),
                                XBXmlElement.CreateIf(!product.ManufacturerName.IsTrimmedNullOrEmpty(), product, p => new XBXmlElement("Manufacturer", p.ManufacturerName)),
                                XBXmlElement.CreateIf(!product.ManufacturerUrl.IsTrimmedNullOrEmpty(), product, p => new XBXmlElement("ManufacturerUrl", p.ManufacturerUrl)),
                                XBXmlElement.CreateIf(!product.UPCNumber.IsTrimmedNullOrEmpty(), product, p => new XBXmlElement("UpcOrManufacturerCode", p.UPCNumber)),
                                XBXmlElement.CreateIf(product.PriceEditable.HasValue, product, p =>
                                {
                                    // The enum is mapped to text by an explicit switch, so
                                    // renaming an enum member does not change the XML text; a
                                    // value outside the three cases leaves value empty and the
                                    // PriceEditable element gets empty content.
                                    var value = string.Empty;
                                    switch (p.PriceEditable.Value) 
                                    { 
                                        case PriceEditableType.Never: value = "Never";break;
                                        case PriceEditableType.Always: value = "Always"; break;
                                        case PriceEditableType.OnlyWithRole: value = "OnlyWithRole"; break;
                                    }
                                    return new XBXmlElement("PriceEditable", value); 
                                }),
                                XBXmlElement.CreateIf(product.PriceHidden.HasValue, product, p => new XBXmlElement("PriceHidden", p.PriceHidden)),
                                XBXmlElement.CreateIf(product.SeparateBasketEntries.HasValue, product, p =>
                                {
                                    // Same mapping as for PriceEditable; an undefined
                                    // SeparateBasketEntriesType value produces a
                                    // SeparateBasketEntries element with empty content.
                                    var value = string.Empty;
                                    switch (p.SeparateBasketEntries.Value)
                                    {
                                        case SeparateBasketEntriesType.Never: value = "Never"; break;
                                        case SeparateBasketEntriesType.Always: value = "Always"; break;
                                        case SeparateBasketEntriesType.YesButCanEditQty: value = "YesButCanEditQty"; break;
                                    }
                                    return new XBXmlElement("SeparateBasketEntries", value);
                                }),

                                XBXmlElement.CreateIf(!product.ProductGraphic.IsTrimmedNullOrEmpty(), product, p => new XBXmlElement("ProductGraphic", p.ProductGraphic)),
                                XBXmlElement.CreateIf(!product.IconGraphic.IsTrimmedNullOrEmpty(), product, p => new XBXmlElement("IconGraphic", p.IconGraphic)),
                                XBXmlElement.CreateIf(!product.ProductUrl.IsTrimmedNullOrEmpty(), product, p => new XBXmlElement("ProductUrl", p.ProductUrl)),

                                XBXmlElement.CreateIf(!product.OriginalSupplier.IsTrimmedNullOrEmpty(), product, p => new XBXmlElement("OriginalSupplier", p.OriginalSupplier)),
                                XBXmlElement.CreateIf(!product.OriginalProductNumber.IsTrimmedNullOrEmpty(), product, p => new XBXmlElement("OriginalProductNumber", p.OriginalProductNumber)),
                                XBXmlElement.CreateIf(!product.OriginalCurrency.IsTrimmedNullOrEmpty(), product, p => new XBXmlElement("OriginalCurrency", p.OriginalCurrency)),
                                XBXmlElement.CreateIf(product.OriginalPrice.HasValue, product, p => new XBXmlElement("OriginalPrice", p.OriginalPrice)),

                                XBXmlElement.CreateIfNotNull("DownloadUrl", product.DownloadUrl),
                                XBXmlElement.CreateIfNotNull("ImmediateDownload", product.ImmediateDowload),

                                XBXmlElement.CreateIf(product.Attributes.Any(), product, p => new XBXmlElement("Attributes", p.Attributes.Select(a => new XBXmlElement("Attribute", new XBXmlElement("Name", a.Key), new XBXmlElement("Value", a.Value)))))
                            )
                        )
                    )
                );
            return document.ToString();
        }
    }
}
