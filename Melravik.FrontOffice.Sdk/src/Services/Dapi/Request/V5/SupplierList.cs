/*
 * A list of suppliers with a lookup by code that ignores case and returns the first match or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5
{
    [Serializable]
    public class SupplierList : List<Supplier>
    {
        public SupplierList()
        {
        }

        public SupplierList(IEnumerable<Supplier> suppliers) : base(suppliers)
        {
        }

        public Supplier FindBySupplierCode(string supplierCode)
        {
            // A stored supplier with a null Code makes the lookup throw.
            return this.FirstOrDefault(sup => sup.Code.Equals(supplierCode, StringComparison.OrdinalIgnoreCase));
        }
    }
}
