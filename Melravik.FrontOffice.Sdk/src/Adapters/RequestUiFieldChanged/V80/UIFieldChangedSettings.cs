/*
 * Parses the UI field-changed hook's XML request into a settings object. It reads request-level
 * values, two users and the changed field's context from the bXML root's Parameters element.
 */
using Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5;
using Melravik.FrontOffice.Sdk.Xml;
using System;
using System.Ext;
using System.Xml.Linq;

namespace Melravik.FrontOffice.Sdk.Adapters.RequestUiFieldChanged.V80
{
    /// <summary>
    /// Marked Serializable and handed whole to the script as UiFieldChangedSettings.
    /// </summary>
    [Serializable]
    public class UIFieldChangedSettings
    {
        public string DirectaApiUri { get; set; }
        public string ClientId { get; set; }
        public string RequestTypeParameters { get; set; }
        public string FieldParameters { get; set; }
        public string CultureCode { get; set; }
        /// <summary>
        /// Built by RequestXmlDeserializeHelper.CreateUser from the CurrentUser element.
        /// </summary>
        public User CurrentUser { get; set; }
        public User RequestedForUser { get; set; }
        
        public string FieldCode { get; set; }
        /// <summary>
        /// Nullable, so an absent RequestId stays null instead of becoming 0 as in the fulfillment
        /// settings.
        /// </summary>
        public int? RequestId { get; set; }
        /// <summary>
        /// Parsed from text in CreateFromXml; null when the element is absent.
        /// </summary>
        public UIFieldChangedContainerLevel? FieldContainerLevel { get; set; }
        public string SupplierCode { get; set; }
        public string PartNumber { get; set; }
        public string LineNumber { get; set; }
        public int? BundleId { get; set; }

        /// <summary>
        /// Input for which IsTrimmedNullOrEmpty is true returns null.
        /// </summary>
        public static UIFieldChangedSettings CreateFromXml(string xml)
        {
            if (xml.IsTrimmedNullOrEmpty())
                return null;

            XBXmlDocument requestDocument = XBXmlDocument.Create(xml);
            // Every value below comes from the Parameters child of the bXML element.
            XElement parameters = requestDocument.BXmlElement("bXML").BXmlElement("Parameters");

            // Missing string values default to an empty string, except DirectaApiUri, which uses a
            // plain string cast. RequestId and BundleId default to null. FieldContainerLevel goes
            // through Enum.Parse, which is case-sensitive and throws for text that is neither a
            // member name nor a number. That exception comes from CreateFromXml before the
            // adapter's try block, so the adapter does not log or convert it.
            return new UIFieldChangedSettings
                {
                    DirectaApiUri = (string) parameters.BXmlElement("DirectaApiUri"),
                    ClientId = parameters.BXmlElementValue("ClientId", string.Empty),
                    RequestTypeParameters = parameters.BXmlElementValue("RequestTypeParameterString", string.Empty),
                    FieldParameters = parameters.BXmlElementValue("FieldParameterString", string.Empty),
                    CultureCode = parameters.BXmlElementValue("CultureCode", string.Empty),
                    CurrentUser = RequestXmlDeserializeHelper.CreateUser(parameters.BXmlElement("CurrentUser")),
                    RequestedForUser = RequestXmlDeserializeHelper.CreateUser(parameters.BXmlElement("RequestedForUser")),
                    FieldCode = parameters.BXmlElementValue("FieldCode", string.Empty),
                    RequestId = parameters.BXmlElementValue("RequestId", (int?) null),
                    FieldContainerLevel = parameters.BXmlElementValue("FieldContainerLevel", (UIFieldChangedContainerLevel?) null, e => (UIFieldChangedContainerLevel?) Enum.Parse(typeof (UIFieldChangedContainerLevel), (string) e)),
                    SupplierCode = parameters.BXmlElementValue("SupplierCode", string.Empty),
                    PartNumber = parameters.BXmlElementValue("PartNumber", string.Empty),
                    LineNumber = parameters.BXmlElementValue("LineNumber", string.Empty),
                    BundleId = parameters.BXmlElementValue("BundleId", (int?) null),
                };
        }
    }
}
