/*
 * Accepts the newer fulfillment hook's XML request, keeps the raw text and parses it into
 * settings. The typed overload that subclasses implement then handles it.
 */
using System.Web;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Ext;
using Melravik.FrontOffice.Sdk.Diagnostics;

namespace Melravik.FrontOffice.Sdk.Adapters.Fulfillment.V80
{
    /// <summary>
    /// Allows ASP.NET compatibility and uses XmlSerializer with document/literal messages, matching
    /// the other hook bases.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ServiceBehavior(Namespace = "http://directa.melravik.com/ExternalSystemWS/")]
    [XmlSerializerFormat(Style = OperationFormatStyle.Document, Use = OperationFormatUse.Literal)]
    public abstract class WebServiceFulfillmentHookBase : IWebServiceFulfillmentHook
    {
        /// <summary>
        /// Public string overload; the protected abstract overload below is chosen by its
        /// FulfillmentHookSettings parameter.
        /// </summary>
        public string RequestFulfillment(string xml)
        {
            // The raw XML is stored before parsing, so SettingsXml holds the text even when
            // CreateFromXml returns null for blank input.
            SettingsXml = xml;

            FulfillmentHookSettings settings = FulfillmentHookSettings.CreateFromXml(xml);
            return RequestFulfillment(settings);
        }

        /// <summary>
        /// Overwritten by each call to the public RequestFulfillment, so it refers to the latest
        /// request this instance received.
        /// </summary>
        protected string SettingsXml { get; private set; }

        /// <summary>
        /// May receive null settings when the XML was blank.
        /// </summary>
        protected abstract string RequestFulfillment(FulfillmentHookSettings settings);
    }
}
