using System;
using System.Globalization;
using System.Xml;

namespace AcceleratorADGroupMembershipAdapterBusinessObjects
{
    internal class Helper
    {
        /// <summary>
        /// Gets the ID value from an EFB XML string
        /// </summary>
        /// <param name="xmlDocument">e.g. <![CDATA[<root><key_value>XX000001</key_value></root>]]></param>
        /// <param name="elementName">key_value</param>
        /// <returns>ElementName value e.g. XX000001</returns>
        public string GetIdFromListBox(string xmlDocument, string elementName)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            // The list-box value may arrive with escaped angle brackets; they are restored before
            // parsing. XmlResolver is null, so external entities are not resolved.
            document.LoadXml(xmlDocument.Replace("&lt;", "<").Replace("&gt;", ">"));
            // Throws if the element is missing, because item [0] of an empty list is null.
            return document.GetElementsByTagName(elementName)[0].InnerText;
        }

        public DateTime ParseDate(string dateText, string time)
        {
            // The date must be exactly yyyy-MM-dd; any other format throws a FormatException. The
            // result has DateTimeKind Unspecified.
            return DateTime.ParseExact(dateText + " " + time, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }
}
