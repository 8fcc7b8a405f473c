/*
 * Exposes the UI field-changed hook as a string-in, string-out service operation. It parses the
 * request, calls the subclass and serializes the returned message.
 */
using System.Web;
using System.ServiceModel;
using System.Ext;

namespace Melravik.FrontOffice.Sdk.Adapters.RequestUiFieldChanged.V80
{
    using Diagnostics;
    using System.ServiceModel.Activation;

    /// <summary>
    /// Allows ASP.NET compatibility with document/literal XmlSerializer messages, and derives from
    /// WebServiceBase.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ServiceBehavior(Namespace = "http://directa.melravik.com/ExternalSystemWS/")]
    [XmlSerializerFormat(Style = OperationFormatStyle.Document, Use = OperationFormatUse.Literal)]
    public abstract class WebServiceUIFieldChangedHookBase : WebServiceBase, IWebServiceUIFieldChangedHookBase
    {
        /// <summary>
        /// Parsing happens outside any try block here, so an XML or parse error reaches the caller
        /// without the adapter's logging.
        /// </summary>
        public string UIFieldChanged(string xml)
        {
            FieldMessage fieldMessage = ProcessUIFieldChanged(UIFieldChangedSettings.CreateFromXml(xml));
            // A null message gives an empty reply. A message with blank text also gives an empty
            // reply, through ToXmlString.
            if (fieldMessage == null)
                return string.Empty;

            return fieldMessage.ToXmlString();
        }

        /// <summary>
        /// May receive null when the request XML was blank.
        /// </summary>
        protected abstract FieldMessage ProcessUIFieldChanged(UIFieldChangedSettings uIFieldChangedSettings );
    }
}
