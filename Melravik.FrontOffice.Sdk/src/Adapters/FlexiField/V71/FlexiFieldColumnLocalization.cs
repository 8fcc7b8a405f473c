/*
 * Ties a culture code to one column's localized heading, width and name.
 */
using System;

namespace Melravik.FrontOffice.Sdk.Adapters.FlexiField.V71
{
    [Serializable]
    public class FlexiFieldColumnLocalization
    {
        public string CultureCode { get; set; }
        public FlexiFieldLocalizedColumn Column { get; set; }
    }
}
