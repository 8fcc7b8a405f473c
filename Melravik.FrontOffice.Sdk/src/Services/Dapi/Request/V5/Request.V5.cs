using Melravik.FrontOffice.Sdk.Xml;
using System;
using System.Collections.Generic;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5
{
    #region PurchaseType

    ///<summary>
    /// A purchase type.
    ///</summary>
    [Serializable]
    public class PurchaseType
    {
        ///<summary>
        /// The code of the purchase type.
        ///</summary>
        public string Code { get; set; }

        ///<summary>
        /// The name of the purchase type.
        ///</summary>
        public string Name { get; set; }
    }

    #endregion

    #region RequestItem

    /// <summary>
    /// An item of a request.
    /// </summary>
    [Serializable]
    public class RequestItem : FieldContainer
    {
        /// <summary>
        /// Constructor for request item
        /// </summary>
        public RequestItem()
        {
            // Assets and Fields start empty so callers can add to them without null checks.
            Assets = new List<Asset>();
            Fields = new FieldList();
        }

        /// <summary>
        /// Gets or sets the ID for the item in the request.
        /// </summary>
        public int RequestItemID { get; set; }

        /// <summary>
        /// Gets the line number of a request item for an order.
        /// </summary>
        public int LineNumber { get { return RequestItemID; } }

        /// <summary>
        /// Gets or sets the ID of the item in database.
        /// </summary>
        public int UniqueItemID { get; set; }

        /// <summary>
        /// Gets or sets the required date by when the item is needed.
        /// </summary>
        public DateTime? RequiredByDate { get; set; }

        /// <summary>
        /// Gets or sets the name of the manufacturer.
        /// </summary>
        public string ManufacturerName { get; set; }

        /// <summary>
        /// Gets or sets the code for the supplier of the item.
        /// </summary>
        public string SupplierCode { get; set; }

        /// <summary>
        /// Gets or sets the part number used internally in FrontOffice.
        /// </summary>
        public string PartNumber { get; set; }

        /// <summary>
        /// Gets or sets the part number for the supplier.
        /// </summary>
        public string SupplierPartNumber { get; set; }

        /// <summary>
        /// Gets or sets the name/description of the item.
        /// </summary>
        public string PartDescription { get; set; }

        /// <summary>
        /// Gets or sets the manufacturer part number.
        /// </summary>
        public string ManufacturerPartNumber { get; set; }

        /// <summary>
        /// Gets or sets the purchase type, for instance 'Stock' which purchases the item so it directly can be sent to a warehouse.
        /// </summary>
        public PurchaseType PurchaseType { get; set; }

        /// <summary>
        /// Gets or sets the category code that characterizes the type of item.
        /// </summary>
        public string CategoryCode { get; set; }

        /// <summary>
        /// Gets or sets the UNSPSC type.
        /// </summary>
        public UNSPSC UNSPSC { get; set; }

        /// <summary>
        /// Gets or sets the quantity.
        /// </summary>
        public int Quantity { get; set; }

        /// <summary>
        /// Gets or sets the price of the item.
        /// </summary>
        public CurrencyValue ItemPrice { get; set; }

        /// <summary>
        /// Gets or sets whether the item is bought off catalogue.
        /// </summary>
        public bool IsOffCatalogue { get; set; }

        /// <summary>
        /// Gets or sets the original supplier.
        /// </summary>
        public string OriginalSupplier { get; set; }

        /// <summary>
        /// Gets or sets the original part number.
        /// </summary>
        public string OriginalPartNumber { get; set; }

        /// <summary>
        /// Gets or sets the original price of the item.
        /// </summary>
        public CurrencyValue OriginalPrice { get; set; }

        /// <summary>
        /// Gets or sets the list of assets.
        /// </summary>
        public List<Asset> Assets { get; set; }

        /// <summary>
        /// Overrides the method to get the formatted field values for the current instance.
        /// </summary>
        /// <returns>Return the formatted field values.</returns>
        protected override RequestFieldValues CreateFieldValuesForUpdate(IEnumerable<FieldValue> fieldValues)
        {
            var requestFieldValues = new RequestFieldValues();
            foreach (var fieldValue in fieldValues)
            {
                // Each value is tagged with LineNumber, which is RequestItemID, so the ID must be
                // set before fields are updated; with the default 0, every value points at line 0.
                requestFieldValues.AddItemFieldValue(new ItemFieldValue(LineNumber, fieldValue.FieldCode, fieldValue.Value));
            }
            return requestFieldValues;
        }
    }

    #endregion
}
