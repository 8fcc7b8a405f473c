using System;

namespace Melravik.Directa.Sdk.WebServices.FlexiField
{
    /// <summary>
    /// Ties a localized column layout to one culture code.
    /// </summary>
    [Serializable]
    public class FlexiFieldColumnLocalization
    {
        public string CultureCode { get; set; }
        public FlexiFieldLocalizedColumn Column { get; set; }
    }
}
