/*
 * Pairs a flexi-field column name with its value as strings.
 */
using System;

namespace Melravik.FrontOffice.Sdk.Adapters.FlexiField.V71
{
    [Serializable]
    public class FlexiFieldColumnData
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
