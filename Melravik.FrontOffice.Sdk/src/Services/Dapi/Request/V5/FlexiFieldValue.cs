using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5
{
    /// <summary>
    /// The row chosen in an external list box field: its value is XML whose root holds one element
    /// per column, e.g. &lt;root&gt;&lt;key_value&gt;XX000001&lt;/key_value&gt;&lt;/root&gt;.
    /// Column names are looked up ignoring case.
    /// </summary>
    public class FlexiFieldValue : Dictionary<string, string>
    {
        public FlexiFieldValue() : base(StringComparer.OrdinalIgnoreCase)
        {
        }

        /// <summary>
        /// Blank input gives an empty value.
        /// </summary>
        public static FlexiFieldValue FromXml(string xml)
        {
            var result = new FlexiFieldValue();

            if (string.IsNullOrWhiteSpace(xml)) { return result; }

            foreach (var column in XElement.Parse(xml).Elements())
            {
                result[column.Name.LocalName] = column.Value;
            }

            return result;
        }
    }
}
