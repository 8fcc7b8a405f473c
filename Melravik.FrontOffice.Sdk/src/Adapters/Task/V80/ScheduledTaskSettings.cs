/*
 * Parses a scheduled task's XML request into settings read from the bXML root's Parameters
 * element.
 */
using Melravik.FrontOffice.Sdk.Xml;
using System;
using System.Ext;
using System.Xml.Linq;

namespace Melravik.FrontOffice.Sdk.Adapters.Task.V80
{
    /// <summary>
    /// Serializable settings object holding three strings.
    /// </summary>
    [Serializable]
    public class ScheduledTaskSettings
    {
        public string DirectaApiUri { get; set; }
        public string ParameterString { get; set; }
        public string CultureCode { get; set; }

        /// <summary>
        /// Input for which IsTrimmedNullOrEmpty is true returns null.
        /// </summary>
        public static ScheduledTaskSettings CreateFromXml(string xml)
        {
            if (xml.IsTrimmedNullOrEmpty())
                return null;

            XBXmlDocument requestDocument = XBXmlDocument.Create(xml);

            XElement parameters = requestDocument.BXmlElement("bXML").BXmlElement("Parameters");

            // A missing DirectaApiUri or ParameterString becomes an empty string, but a missing
            // CultureCode stays null.
            return new ScheduledTaskSettings
                {
                    DirectaApiUri = parameters.BXmlElementValue("DirectaApiUri", string.Empty),
                    ParameterString = parameters.BXmlElementValue("ParameterString", string.Empty),
                    CultureCode = parameters.BXmlElementValue("CultureCode", (string) null)
                };
        }
    }
}
