/*
 * Defines the service contract surface for the older fulfillment hook: a single public operation
 * that forwards to an abstract method for subclasses to implement.
 */
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace Melravik.FrontOffice.Sdk.Adapters.Fulfillment.V61
{
    /// <summary>
    /// Allows ASP.NET compatibility, which the PowerShell subclass relies on through
    /// HttpContext.Current. XmlSerializer is used with document/literal messages.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ServiceBehavior(Namespace = "http://directa.melravik.com/ExternalSystemWS/")]
    [XmlSerializerFormat(Style = OperationFormatStyle.Document, Use = OperationFormatUse.Literal)]
    public abstract class WebServiceFulfillmentHookBase : IWebServiceFulfillmentHook
    {
        #region IWebServiceFulfillmentHook implementation  
        /// <summary>
        /// Passes all five arguments through unchanged; its directaUrl parameter arrives as the
        /// subclass's directaApiUri.
        /// </summary>
        public string Execute(int activeTaskId, int directaRequestId, string directaUrl, string connectaUrl, string requestXml)
        {
            return ProcessFulfillment(activeTaskId, directaRequestId, directaUrl, connectaUrl, requestXml);
        }
        #endregion

        #region Protected methods
        /// <summary>
        /// The subclass returns the response string for the hook call.
        /// </summary>
        protected abstract string ProcessFulfillment(int activeTaskId, int directaRequestId, string directaUrl, string connectaUrl, string requestXml);
        #endregion
    }
}
