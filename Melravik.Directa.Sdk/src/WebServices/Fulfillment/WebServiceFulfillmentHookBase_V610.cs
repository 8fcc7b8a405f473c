/*
 * Base WCF service for the older fulfillment hook contract; the public Execute operation forwards
 * its five arguments unchanged to ProcessFulfillment, which subclasses implement.
 */
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace Melravik.Directa.Sdk.WebServices.Fulfillment
{
    /// <summary>
    /// Messages use XmlSerializer in document/literal style under this service namespace; changing
    /// either setting changes the SOAP messages the service accepts and returns.
    /// </summary>
    [ServiceBehavior(Namespace = "http://directa.melravik.com/ExternalSystemWS/")]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [XmlSerializerFormat(Use = OperationFormatUse.Literal, Style = OperationFormatStyle.Document)]
    public abstract class WebServiceFulfillmentHookBase_V610 : IWebServiceFulfillmentHook_V610
    {

        #region IWebServiceFulfillmentHook_V610 Members

        public string Execute(int activeTaskId, int directaRequestId, string directaUrl, string connectaUrl, string requestXml) 
        {
            return this.ProcessFulfillment(activeTaskId, directaRequestId, directaUrl, connectaUrl, requestXml);
        }

        protected abstract string ProcessFulfillment(int activeTaskId, int directaRequestId, string directaUrl, string connectaUrl, string requestXml);


        #endregion abstract
    }

}
