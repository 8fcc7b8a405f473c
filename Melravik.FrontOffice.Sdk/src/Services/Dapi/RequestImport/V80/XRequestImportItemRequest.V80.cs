using Melravik.FrontOffice.Sdk.Xml;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.RequestImport.V80
{
    /// <summary>
    /// Used for filling an XML RequestImportInbound xml item request.
    /// </summary>
    [Serializable]
    public class ImportItemRequest : ImportRequestBase
    {
        /// <summary>
        /// Items and suppliers are separate lists linked only by supplier code; AddItem and
        /// RemoveItem keep a supplier entry for each code that has items.
        /// </summary>
        private List<Item> items = new List<Item>();
        private List<Supplier> suppliers = new List<Supplier>();

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportItemRequest"/> class.
        /// </summary>
        public ImportItemRequest()
        {
            // Set to empty, not null, so Serialize can call IsTrimmedNullOrEmpty and leave the
            // element out.
            this.RequestTypeCode = string.Empty;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportItemRequest"/> class.
        /// </summary>
        /// <param name="requestedByUserId">The user identifier.</param>
        /// <param name="requestTypeCode">The request type code.
        /// If <c>null</c> or empty a default will be used</param>
        public ImportItemRequest(string requestedByUserId, string requestTypeCode = "") : base(requestedByUserId)
        {
            // A null or whitespace code is kept as given; Serialize then omits RequestTypeCode,
            // which the parameter doc says means a default is used.
            this.RequestTypeCode = requestTypeCode;
        }

        /// <summary>
        /// Gets or sets the request type code.
        /// </summary>
        /// <value>
        /// The request type code.
        /// </value>
        public string RequestTypeCode { get; set; }

        /// <summary>
        /// Gets the suppliers. Suppliers are added automatically when <see cref="AddItem"/> is called.
        /// </summary>
        /// <value>
        /// The suppliers.
        /// </value>
        public IEnumerable<Supplier> Suppliers
        {
            get { return this.suppliers; }
        }

        /// <summary>
        /// Gets the items.
        /// </summary>
        /// <value>
        /// The items.
        /// </value>
        public IEnumerable<Item> Items
        {
            get { return this.items; }
        }

        /// <summary>
        /// Gets a supplier.
        /// </summary>
        /// <param name="supplierCode">The supplier code.</param>
        /// <returns></returns>
        public Supplier GetSupplier(string supplierCode)
        {
            // Matching is case-insensitive, so "ACME" and "acme" share one Supplier entry.
            return this.Suppliers.FirstOrDefault(s => s.Code.Equals(supplierCode, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Adds an item.
        /// </summary>
        /// <param name="supplierCode">The supplier code.</param>
        /// <param name="partNumber">The part number.</param>
        /// <param name="quantity">The quantity.</param>
        /// <returns></returns>
        public Item AddItem(string supplierCode, string partNumber, int quantity)
        {
            // The item is added even if an equal part and supplier pair already exists; lines are
            // not merged.
            var item = new Item(supplierCode, partNumber, quantity, this);

            this.items.Add(item);

            // A Supplier is created only for the first item with a given code, so fields already
            // set on that supplier are kept.
            if (this.GetSupplier(item.SupplierCode) == null)
            {
                this.suppliers.Add(new Supplier(item.SupplierCode, this));
            }

            return item;
        }

        /// <summary>
        /// Removes the item.
        /// </summary>
        /// <param name="item">The item.</param>
        public void RemoveItem(Item item)
        {
            this.items.Remove(item);

            // The match here ignores case, like GetSupplier, so a supplier stays while other items
            // carry the same code in a different case.
            if (this.items.Count(i => i.SupplierCode.Equals(item.SupplierCode, StringComparison.OrdinalIgnoreCase)) == 0)
            {
                this.suppliers.RemoveAll(s => s.Code.Equals(item.SupplierCode, StringComparison.OrdinalIgnoreCase));
            }
        }

        /// <summary>
        /// Clears this instance.
        /// </summary>
        public void Clear()
        {
            this.items.Clear();
            this.suppliers.Clear();
        }

        /// <summary>
        /// Creates an instance of ImportItemRequest from xml
        /// </summary>
        /// <param name="xml">The RequestImportInbound formatted xml.</param>
        /// <returns></returns>
        public static ImportItemRequest CreateFromXml(string xml)
        {
            var req = new ImportItemRequest();
            req.DeSerialize(xml);
            return req;
        }

        internal override XBXmlElement Serialize()
        {
            // Suppliers are written only when at least one has fields, and only those suppliers;
            // items always go under RequestItems, even when there are none. Example: suppliers A
            // with 2 fields and B with none give one Supplier element, for A.
            return new XBXmlElement("ItemRequest",
                XBXmlElement.CreateIf("RequestTypeCode", !this.RequestTypeCode.IsTrimmedNullOrEmpty(), () => this.RequestTypeCode),
                XBXmlElement.CreateIf(this.suppliers.Any(s => s.Fields.Count > 0), () =>
                    new XBXmlElement("Suppliers", this.Suppliers.Where(s => s.Fields.Count > 0).Select(supplier =>
                        new XBXmlElement("Supplier",
                            new XBXmlElement("SupplierCode", supplier.Code),
                            supplier.Fields.Serialize())))),
                new XBXmlElement("RequestItems", this.items.Select(requestItem =>
                    new XBXmlElement("RequestItem",
                        new XBXmlElement("PartNumber", requestItem.PartNumber),
                        new XBXmlElement("SupplierCode", requestItem.SupplierCode),
                        new XBXmlElement("Quantity", requestItem.Quantity),
                        requestItem.Fields.Serialize()))));
        }

        internal override void DeSerialize(XElement xBXmlElement)
        {
            xBXmlElement.BXmlElementIfExistsElse("ItemRequest", itemRequest =>
            {
                // RequestTypeCode and Suppliers are optional when reading; only ItemRequest and
                // RequestItems are required.
                itemRequest.BXmlElementIfExists("RequestTypeCode", xRequestTypeCode => this.RequestTypeCode = (string)xRequestTypeCode);

                itemRequest.BXmlElementIfExists("Suppliers", suppliers =>
                {
                    foreach (XElement supplier in suppliers.BXmlElements("Supplier"))
                    {
                        var xSupplierCode = supplier.BXmlElement("SupplierCode");
                        if (xSupplierCode == null)
                        {
                            throw new ArgumentException("Expected element '{0}' not found".FormatValue(supplier.Path() + "/SupplierCode"));
                        }

                        var newSupplier = new Supplier((string)xSupplierCode, this);
                        newSupplier.Fields = FieldCollection.CreateFromXElement(supplier);
                        // Suppliers are added as read, without a duplicate check, so the XML can
                        // produce two entries with the same code; GetSupplier then returns the
                        // first.
                        this.suppliers.Add(newSupplier);
                    }
                });

                itemRequest.BXmlElementIfExistsElse("RequestItems", requestItems =>
                {
                    foreach (XElement requestItem in requestItems.BXmlElements("RequestItem"))
                    {
                        var xPartNumber = requestItem.BXmlElement("PartNumber");
                        if (xPartNumber == null)
                        {
                            throw new ArgumentException("Expected element '{0}' not found".FormatValue(requestItem.Path() + "/PartNumber"));
                        }

                        var xSupplierCode = requestItem.BXmlElement("SupplierCode");
                        if (xSupplierCode == null)
                        {
                            throw new ArgumentException("Expected element '{0}' not found".FormatValue(requestItem.Path() + "/SupplierCode"));
                        }

                        var xQuantity = requestItem.BXmlElement("Quantity");
                        if (xQuantity == null)
                        {
                            throw new ArgumentException("Expected element '{0}' not found".FormatValue(requestItem.Path() + "/Quantity"));
                        }

                        // The quantity cast throws FormatException for non-integer text. Items
                        // read here do not add supplier entries, so a supplier with no fields,
                        // left out by Serialize, is absent after reading.
                        var newRequestItem = new Item((string)xSupplierCode, (string)xPartNumber, (int)xQuantity, this);
                        newRequestItem.Fields = FieldCollection.CreateFromXElement(requestItem);
                        this.items.Add(newRequestItem);
                    }
                }, path =>
                {
                    throw new ArgumentException("Expected element '{0}' not found".FormatValue(path));
                });
            }, path =>
            {
                throw new ArgumentException("Expected element '{0}' not found".FormatValue(path));
            });
        }

        /// <summary>
        /// Contains information about a supplier
        /// </summary>
        [Serializable]
        public class Supplier
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="Supplier"/> class.
            /// </summary>
            /// <param name="code">The code.</param>
            internal Supplier(string code, ImportItemRequest importItemRequest)
            {
                // Internal constructor: suppliers are created only by ImportItemRequest, which
                // passes itself as owner.
                this.Code = code;
                this.Fields = new FieldCollection();

                this.ImportItemRequest = importItemRequest;
            }

            /// <summary>
            /// Gets the code.
            /// </summary>
            /// <value>
            /// The code.
            /// </value>
            public string Code { get; private set; }

            /// <summary>
            /// Gets or sets the fields.
            /// </summary>
            /// <value>
            /// The fields.
            /// </value>
            public FieldCollection Fields { get; set; }

            /// <summary>
            /// Gets the import item request.
            /// </summary>
            /// <value>
            /// The import item request.
            /// </value>
            public ImportItemRequest ImportItemRequest { get; private set; }
        }

        /// <summary>
        /// Contains information about an item
        /// </summary>
        [Serializable]
        public class Item
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="Item"/> class.
            /// </summary>
            /// <param name="supplierCode">The supplier code.</param>
            /// <param name="partNumber">The part number.</param>
            /// <param name="quantity">The quantity.</param>
            internal Item(string supplierCode, string partNumber, int quantity, ImportItemRequest importItemRequest)
            {
                // Internal constructor: items are created only through AddItem or deserialization,
                // which tie them to their owning request.
                this.PartNumber = partNumber;
                this.SupplierCode = supplierCode;
                this.Quantity = quantity;

                this.Fields = new FieldCollection();
                this.ImportItemRequest = importItemRequest;
            }

            /// <summary>
            /// Gets the import item request.
            /// </summary>
            /// <value>
            /// The import item request.
            /// </value>
            public ImportItemRequest ImportItemRequest { get; private set; }

            /// <summary>
            /// Gets the supplier.
            /// </summary>
            /// <value>
            /// The supplier.
            /// </value>
            public Supplier Supplier { get { return this.ImportItemRequest.GetSupplier(this.SupplierCode); } }

            /// <summary>
            /// Gets or sets the part number.
            /// </summary>
            /// <value>
            /// The part number.
            /// </value>
            public string PartNumber { get; set; }

            /// <summary>
            /// Gets the supplier code.
            /// </summary>
            /// <value>
            /// The supplier code.
            /// </value>
            public string SupplierCode { get; private set; }

            /// <summary>
            /// Gets or sets the quantity.
            /// </summary>
            /// <value>
            /// The quantity.
            /// </value>
            public int Quantity { get; set; }

            /// <summary>
            /// Gets or sets the fields.
            /// </summary>
            /// <value>
            /// The fields.
            /// </value>
            public FieldCollection Fields { get; set; }
        }
    }
}
