/*
 * Turns an enum value into a two-key dictionary for JavaScriptSerializer, with its name under
 * "EnumName" and its number under "EnumValue"; reading back is not supported.
 */
namespace Melravik.Directa.Sdk.Diagnostics
{
    using System;
    using System.Collections.Generic;
    using System.Web.Script.Serialization;

    internal class EnumJavaScriptConverter : JavaScriptConverter
    {
        public override object Deserialize(
            IDictionary<string, object> dictionary,
            Type type,
            JavaScriptSerializer serializer)
        {
            throw new NotSupportedException();
        }

        public override IDictionary<string, object> Serialize(
            object obj,
            JavaScriptSerializer serializer)
        {
            var enumValue = obj as Enum;
            // Format "G" gives the member name and "D" the underlying number, so a member Red with
            // value 2 becomes "Red" and "2"; non-enum input yields an empty dictionary.
            return enumValue != null ? new Dictionary<string, object>
                                           {
                                               { "EnumName", enumValue.ToString("G") },
                                               { "EnumValue", enumValue.ToString("D") }
                                           } : new Dictionary<string, object>();
        }

        public override IEnumerable<Type> SupportedTypes { get { yield return typeof(Enum); } }
    }
}
