/*
 * Turns the newer fulfillment hook's XML request into a settings object by reading children of the
 * bXML root's Parameters element.
 */
using Melravik.FrontOffice.Sdk.Xml;
using System;
using System.Ext;
using System.Xml.Linq;

namespace Melravik.FrontOffice.Sdk.Adapters.Fulfillment.V80
{
    /// <summary>
    /// Marked Serializable and passed whole into the script session as FulfillmentHookSettings.
    /// </summary>
    [Serializable]
    public class FulfillmentHookSettings
    {
        public string DirectaApiUri { get; set; }
        public string Parameters { get; set; }
        public int RequestId { get; set; }
        public int? WorkflowActivityInstanceId { get; set; }
        public string CultureCode { get; set; }

        /// <summary>
        /// Input for which IsTrimmedNullOrEmpty is true returns null instead of settings, and the
        /// caller then receives null.
        /// </summary>
        public static FulfillmentHookSettings CreateFromXml(string xml)
        {
            if (xml.IsTrimmedNullOrEmpty())
                return null;

            XBXmlDocument requestDocument = XBXmlDocument.Create(xml);
            // The request has to hold a bXML element with a Parameters child, because every field
            // below is read from that element.
            XElement parameters = requestDocument.BXmlElement("bXML").BXmlElement("Parameters");

            // RequestId falls back to 0 when it is missing. WorkflowActivityInstanceId stays null,
            // and ParameterString becomes an empty string. DirectaApiUri and CultureCode are taken
            // with a plain string cast, with no default.
            return new FulfillmentHookSettings
            {
                DirectaApiUri = (string)parameters.BXmlElement("DirectaApiUri"),
                Parameters = parameters.BXmlElementValue("ParameterString", string.Empty),
                RequestId = parameters.BXmlElementValue<int?>("RequestId", 0).Value,
                WorkflowActivityInstanceId = parameters.BXmlElementValue<int?>("WorkflowActivityInstanceId", null),
                CultureCode = (string)parameters.BXmlElement("CultureCode")
            };
        }
    }
}
