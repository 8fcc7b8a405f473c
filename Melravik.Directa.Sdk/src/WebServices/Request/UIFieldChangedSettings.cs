/*
 * Parses the XML settings message of the UI field-changed hook into a serializable object, reading
 * each field from the bXML/Parameters element; the two users are built by
 * RequestXmlDeserializeHelper.CreateUser.
 */
using System;
using System.Xml.Linq;
using Melravik.Directa.Sdk.Xml;
using Melravik.Directa.Sdk.Request;

namespace Melravik.Directa.Sdk.WebServices.Request
{
    [Serializable]
    public class UIFieldChangedSettings
    {
        public string DirectaApiUri { get; set; }
        public string ClientId { get; set; }
        public string RequestTypeParameters { get; set; }
        public string FieldParameters { get; set; }
        public string CultureCode { get; set; }
        public User CurrentUser { get; set; }
        public User RequestedForUser { get; set; }
        public string FieldCode { get; set; }
        /// <summary>
        /// Read without a fallback value, unlike FulfillmentHookSettings.RequestId, and kept
        /// nullable rather than unwrapped.
        /// </summary>
        public int? RequestId { get; set; }
        /// <summary>
        /// Filled in CreateFromXml only, and only through Enum.Parse.
        /// </summary>
        public UIFieldChangedContainerLevel? FieldContainerLevel { get; set; }
        public string SupplierCode { get; set; }
        public string PartNumber { get; set; }
        public string LineNumber { get; set; }
        public int? BundleId { get; set; }

        /// <summary>
        /// Returns null for blank input; WebServiceUIFieldChangedHookBase_V80 passes that null
        /// straight on to the subclass.
        /// </summary>
        public static UIFieldChangedSettings CreateFromXml(string xml)
        {
            if (xml.IsTrimmedNullOrEmpty())
                return null;

            XBXmlDocument xDoc = XBXmlDocument.Create(xml);

            XElement parametersElement = xDoc.BXmlElement("bXML").BXmlElement("Parameters");

            // DirectaApiUri uses the explicit XElement-to-string conversion, which gives null for
            // a missing element. FieldContainerLevel passes null as the fallback and converts the
            // element text with Enum.Parse. That call is case-sensitive here and throws
            // ArgumentException for a name that matches no member, while a numeric string such as
            // "7" parses even if no member has that value.
            return new UIFieldChangedSettings()
            {
                DirectaApiUri = (string)parametersElement.BXmlElement("DirectaApiUri"),
                ClientId = parametersElement.BXmlElementValue("ClientId"),
                RequestTypeParameters = parametersElement.BXmlElementValue("RequestTypeParameterString"),
                FieldParameters = parametersElement.BXmlElementValue("FieldParameterString"),
                CultureCode = parametersElement.BXmlElementValue("CultureCode"),
                CurrentUser = RequestXmlDeserializeHelper.CreateUser(parametersElement.BXmlElement("CurrentUser")),
                RequestedForUser = RequestXmlDeserializeHelper.CreateUser(parametersElement.BXmlElement("RequestedForUser")),
                FieldCode = parametersElement.BXmlElementValue("FieldCode"),
                RequestId = parametersElement.BXmlElementValue<int?>("RequestId"),
                FieldContainerLevel = parametersElement.BXmlElementValue<UIFieldChangedContainerLevel?>(
                    "FieldContainerLevel",
                    null,
                    x => (UIFieldChangedContainerLevel)Enum.Parse(typeof(UIFieldChangedContainerLevel), (string)x)),
                SupplierCode = parametersElement.BXmlElementValue("SupplierCode"),
                PartNumber = parametersElement.BXmlElementValue("PartNumber"),
                LineNumber = parametersElement.BXmlElementValue("LineNumber"),
                BundleId = parametersElement.BXmlElementValue<int?>("BundleId"),
                
            };
        }
    }
}
