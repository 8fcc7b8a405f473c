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
        public int? RequestId { get; set; }
        public UIFieldChangedContainerLevel? FieldContainerLevel { get; set; }
        public string SupplierCode { get; set; }
        public string PartNumber { get; set; }
        public string LineNumber { get; set; }
        public int? BundleId { get; set; }

        /// <summary>
        /// Returns null for blank input. Otherwise each absent element leaves its property null.
        /// </summary>
        public static UIFieldChangedSettings CreateFromXml(string xml)
        {
            if (xml.IsTrimmedNullOrEmpty())
                return null;

            XBXmlDocument xDoc = XBXmlDocument.Create(xml);

            XElement bXmlElement = xDoc.BXmlElement("bXML").BXmlElement("Parameters");

            return new UIFieldChangedSettings()
            {
                DirectaApiUri = (string)bXmlElement.BXmlElement("DirectaApiUri"),
                ClientId = bXmlElement.BXmlElementValue("ClientId"),
                RequestTypeParameters = bXmlElement.BXmlElementValue("RequestTypeParameterString"),
                FieldParameters = bXmlElement.BXmlElementValue("FieldParameterString"),
                CultureCode = bXmlElement.BXmlElementValue("CultureCode"),
                CurrentUser = RequestXmlDeserializeHelper.CreateUser(bXmlElement.BXmlElement("CurrentUser")),
                RequestedForUser = RequestXmlDeserializeHelper.CreateUser(bXmlElement.BXmlElement("RequestedForUser")),
                FieldCode = bXmlElement.BXmlElementValue("FieldCode"),
                RequestId = bXmlElement.BXmlElementValue<int?>("RequestId"),
                FieldContainerLevel = bXmlElement.BXmlElementValue<UIFieldChangedContainerLevel?>(
                    "FieldContainerLevel",
                    null,
                    x => (UIFieldChangedContainerLevel)Enum.Parse(typeof(UIFieldChangedContainerLevel), (string)x)),
                SupplierCode = bXmlElement.BXmlElementValue("SupplierCode"),
                PartNumber = bXmlElement.BXmlElementValue("PartNumber"),
                LineNumber = bXmlElement.BXmlElementValue("LineNumber"),
                BundleId = bXmlElement.BXmlElementValue<int?>("BundleId"),
                
            };
        }
    }
}
