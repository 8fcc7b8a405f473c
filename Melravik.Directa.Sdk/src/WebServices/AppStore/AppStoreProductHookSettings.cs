/*
 * Carries the inbound bXML parameters of a product hook call and parses them from the XML string.
 * CreateFromXml finds the bXML element, then its Parameters child, and copies each named child
 * into a property. The result is what the version 8.0 service base passes straight to the
 * subclass's GetAppStoreProductHookData.
 */
namespace Melravik.Directa.Sdk.WebServices.AppStore {
    using System;
	using System.Xml.Linq;
	using Melravik.Directa.Sdk.Xml;
    using Melravik.Directa.Sdk.Request;

    // Inbound bXML input data
    [Serializable]
    public class AppStoreProductHookSettings {
        public string DirectaApiUri { get; set; }
        public string Parameters { get; set; }
        public User CurrentUser { get; set; }
        public User CatalogUser { get; set; }
        public int? CurrentUserClientId { get; set; }
        public int? CatalogUserClientId { get; set; }
        public string AppStoreIdentifier { get; set; }
        public string SupplierCode { get; set; }
        public string PartNumber { get; set; }
        public string ManufacturerPartNumber { get; set; }
        public string UserAgent { get; set; }

        // creates the settings from the bXML string
        public static AppStoreProductHookSettings CreateFromXml(string xml) {
            // Null, empty or whitespace-only input returns null instead of throwing, and the
            // service base hands that null on to the subclass unchanged.
            if (xml.IsTrimmedNullOrEmpty()) return null;
            XBXmlDocument xmlDocument = XBXmlDocument.Create(xml);
            XElement bXmlElement = xmlDocument.BXmlElement("bXML");
            XElement parametersElement = bXmlElement.BXmlElement("Parameters");
            // The string and int? casts from XElement give null for a null element, so an absent
            // parameter leaves its property null, while a client id element whose text is not an
            // integer throws FormatException. ParameterString instead falls back to String.Empty
            // through BXmlElementValue.
            return new AppStoreProductHookSettings {
                DirectaApiUri = (string)parametersElement.BXmlElement("DirectaApiUri"),
                Parameters = parametersElement.BXmlElementValue("ParameterString", String.Empty),
                CurrentUser = RequestXmlDeserializeHelper.CreateUser(parametersElement.BXmlElement("CurrentUser")),
                CatalogUser = RequestXmlDeserializeHelper.CreateUser(parametersElement.BXmlElement("CatalogUser")),
                CurrentUserClientId = (int?)parametersElement.BXmlElement("CurrentUserClientId"),
                CatalogUserClientId = (int?)parametersElement.BXmlElement("CatalogUserClientId"),
                AppStoreIdentifier = (string)parametersElement.BXmlElement("AppStoreIdentifier"),
                SupplierCode = (string)parametersElement.BXmlElement("SupplierCode"),
                PartNumber = (string)parametersElement.BXmlElement("PartNumber"),
                ManufacturerPartNumber = (string)parametersElement.BXmlElement("ManufacturerPartNumber"),
                UserAgent = (string)parametersElement.BXmlElement("UserAgent")
            };
        }
    }
}
