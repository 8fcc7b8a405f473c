/*
 * Parses the XML settings message of a fulfillment hook call into a plain settings object, reading
 * its fields from the bXML/Parameters element.
 */
using System.Xml.Linq;
using Melravik.Directa.Sdk.Xml;


namespace Melravik.Directa.Sdk.WebServices.Fulfillment
{
    public class FulfillmentHookSettings
    {
        public string DirectaApiUri { get; set; }
        public string Parameters { get; set; }
        public int RequestId { get; set; }
        public int? WorkflowActivityInstanceId { get; set; }

        /// <summary>
        /// Returns null for blank input instead of throwing, so callers must handle a null result.
        /// </summary>
        public static FulfillmentHookSettings CreateFromXml(string xml)
        {
            if (xml.IsTrimmedNullOrEmpty())
                return null;

            XBXmlDocument xDoc = XBXmlDocument.Create(xml);

            XElement parametersElement = xDoc.BXmlElement("bXML").BXmlElement("Parameters");

            // DirectaApiUri uses the explicit XElement-to-string conversion, which yields null
            // when the element is absent. RequestId is read as int? with 0 passed to
            // BXmlElementValue and then unwrapped with .Value, while WorkflowActivityInstanceId
            // stays nullable.
            return new FulfillmentHookSettings()
            {
                DirectaApiUri = (string)parametersElement.BXmlElement("DirectaApiUri"),
                Parameters = parametersElement.BXmlElementValue("ParameterString"),
                RequestId = parametersElement.BXmlElementValue<int?>("RequestId", 0).Value,
                WorkflowActivityInstanceId = parametersElement.BXmlElementValue<int?>("WorkflowActivityInstanceId")
            };
        }
    }

}
