/*
 * Data contract for one catalogue product exchanged with the Directa API, plus its list of
 * name/value attributes. Order fixes the element sequence. Optional strings and the attribute list
 * use EmitDefaultValue=false and are left out when null. Members marked IsRequired are always
 * written and must be present when a message is read. AddAttribute appends to the list and creates
 * it first if deserialization left it null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Catalogue
{
    [Serializable,DataContract(Name = "Product", Namespace = "http://directa.example/DirectaApi/Catalogue/")]
    public class Product
    {
        #region Public Properties

        /// <summary>
        /// SupplierCode has no Order, so DataContractSerializer writes it ahead of every member
        /// that has one.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string SupplierCode { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string PartNumber { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string ProductName { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 3)]
        public string Description2 { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 4)]
        public string Description3 { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 5)]
        public string Category1 { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 6)]
        public string Category2 { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 7)]
        public string Category3 { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 8)]
        public string Category4 { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 9)]
        public string Category5 { get; set; }

        /// <summary>
        /// NetPrice is required, so a price of 0 is still written rather than omitted.
        /// </summary>
        [DataMember(IsRequired = true, Order = 10)]
        public decimal NetPrice { get; set; }

        /// <summary>
        /// Required and nullable: a null quantity is written as a nil element rather than left out,
        /// and an incoming message must carry the element even when it has no value.
        /// </summary>
        [DataMember(IsRequired = true, Order = 11)]
        public int? QuantityAvailable { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 12)]
        public string PurchaseType { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 13)]
        public string ManufacturerName { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 14)]
        public string ManufacturerUrl { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 15)]
        public string ManufacturerCode { get; set; }

        [DataMember(IsRequired = true, Order = 16)]
        public PriceEditableType PriceEditable { get; set; }

        [DataMember(IsRequired = true, Order = 17)]
        public bool PriceHidden { get; set; }

        [DataMember(IsRequired = true, Order = 18)]
        public SeparateBasketEntriesType SeparateBasketEntries { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 19)]
        public string ProductGraphic { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 20)]
        public string IconGraphic { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 21)]
        public string ProductUrl { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 22)]
        public string OriginalSupplierCode { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 23)]
        public string OriginalPartNumber { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 24)]
        public string OriginalCurrency { get; set; }

        /// <summary>
        /// As with QuantityAvailable, null is written as nil, and the element must be present on
        /// read.
        /// </summary>
        [DataMember(IsRequired = true, Order = 25)]
        public decimal? OriginalUnitPrice { get; set; }

        [DataMember(IsRequired = true, Order = 26)]
        public ActionType Action { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 27)]
        public string DownloadUrl { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 28)]
        public string ActionText { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 29)]
        public string ActionHelp { get; set; }

        /// <summary>
        /// A null list is omitted, but an empty list is not a default value and is written as an
        /// empty element.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 30)]
        public List<ProductAttribute> Attributes { get; set; }

        #endregion

        public Product()
        {
            // The list starts empty for objects built in code. DataContractSerializer does not run
            // this constructor when reading, so after deserialization Attributes is null if the
            // message had no attributes element.
            Attributes = new List<ProductAttribute>();
        }

        /// <summary>
        /// Appends without checking for an existing name, so adding the same name twice keeps both
        /// entries, in order.
        /// </summary>
        public void AddAttribute(string name, string value)
        {
            (Attributes ?? (Attributes = new List<ProductAttribute>())).Add(new ProductAttribute { Name = name, Value = value });
        }
    }
}
