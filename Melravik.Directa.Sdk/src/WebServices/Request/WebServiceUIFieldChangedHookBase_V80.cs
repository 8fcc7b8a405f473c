/*
 * Base WCF service for the UI field-changed hook; it parses the XML argument into
 * UIFieldChangedSettings, lets the subclass produce a FieldMessage, and returns that message as
 * XML.
 */
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Xml.Schema;
using Melravik.Directa.Sdk.PowerShell;

namespace Melravik.Directa.Sdk.WebServices.Request
{
    [ServiceBehavior(Namespace = "http://directa.melravik.com/ExternalSystemWS/")]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [XmlSerializerFormat(Use = OperationFormatUse.Literal, Style = OperationFormatStyle.Document)]
    public abstract class WebServiceUIFieldChangedHookBase_V80 : WebServiceBase, IWebServiceUIFieldChangedHookBase_V80
    {
        #region IWebServiceUIFieldChangedHookBase_V800 Members

        /// <summary>
        /// Returns an empty string in two cases: when the subclass returns null, and when the
        /// message's Text is blank, because FieldMessage.ToXmlString also returns empty then. Blank
        /// input XML reaches the subclass as null settings.
        /// </summary>
        public string UIFieldChanged(string xml)
        {
            FieldMessage fieldMessage = ProcessUIFieldChanged(UIFieldChangedSettings.CreateFromXml(xml));
            
            if (fieldMessage == null)
                return string.Empty;

            return fieldMessage.ToXmlString();
        }

        protected abstract FieldMessage ProcessUIFieldChanged(UIFieldChangedSettings uIFieldChangedSettings);

        #endregion abstract
    }
}
