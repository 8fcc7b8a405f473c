/*
 * A list of setting filters that can be searched by id without regard to case.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Collections.Generic;
using System.Linq;

namespace Melravik.FrontOffice.Sdk.Adapters.FlexiField.V71
{
    [Serializable]
    public class FlexiFieldSettingFilters : List<FlexiFieldSettingFilter>
    {
        public FlexiFieldSettingFilter FindById(string id)
        {
            // Compares ordinally and ignores case, so "ABC" finds "abc". The first match wins when
            // ids repeat, and null comes back when none match.
            return this.FirstOrDefault(f => f.Id.Equals(id, StringComparison.OrdinalIgnoreCase));
        }
    }
}
