/*
 * A supplier in a request, acting as a field container with its own field list and turning updates
 * into supplier field values.
 */
using System;
using System.Collections.Generic;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5
{
    [Serializable]
    public class Supplier : FieldContainer
    {
        public Supplier()
        {
            Fields = new FieldList();
        }

        public string Code { get; set; }

        public string Name { get; set; }

        public string PONumber { get; set; }

        /// <summary>
        /// Each value is keyed by this supplier's Code, and the upsert keeps only the last value
        /// for a repeated field code.
        /// </summary>
        protected override RequestFieldValues CreateFieldValuesForUpdate(IEnumerable<FieldValue> fieldValues)
        {
            RequestFieldValues requestFieldValues = new RequestFieldValues();

            foreach (var fieldValue in fieldValues)
            {
                requestFieldValues.AddSupplierFieldValue(new SupplierFieldValue(Code, fieldValue.FieldCode, fieldValue.Value));
            }

            return requestFieldValues;
        }
    }
}
