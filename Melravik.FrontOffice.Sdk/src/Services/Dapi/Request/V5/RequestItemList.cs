/*
 * A list of request items with lookups that return the first match or null: by line number, or by
 * supplier code and part number, both compared ignoring case.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5
{
    [Serializable]
    public class RequestItemList : List<RequestItem>
    {
        public RequestItemList()
        {
        }

        public RequestItemList(IEnumerable<RequestItem> requestItems) : base(requestItems)
        {
        }

        public RequestItem FindByLineNumber(int lineNumber)
        {
            return this.FirstOrDefault(ri => ri.LineNumber == lineNumber);
        }

        public RequestItem FindBySupplierCodePartNumber(string supplierCode, string partNumber)
        {
            // A stored item with a null SupplierCode or PartNumber makes this lookup throw.
            return this.FirstOrDefault(ri => ri.SupplierCode.Equals(supplierCode, StringComparison.OrdinalIgnoreCase) && ri.PartNumber.Equals(partNumber, StringComparison.OrdinalIgnoreCase));
        }
    }
}
