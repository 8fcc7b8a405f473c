/*
 * Declares a WCF fulfillment contract under its own RequestFulfillment namespace rather than
 * ExternalSystemWS, taking task and request ids, two URLs and request XML.
 */
using System.ServiceModel;

namespace Melravik.FrontOffice.Sdk.Adapters.Fulfillment.V61
{
    [ServiceContract(Namespace = "http://www.melravik.com/RequestFulfillment/")]
    public interface IWebServiceFulfillmentHook
    {
        [OperationContract(Action = "http://www.melravik.com/RequestFulfillment/Execute", ReplyAction = "http://www.melravik.com/RequestFulfillment/Execute")]
        string Execute(int activeTaskId, int directaRequestId, string directaUrl, string connectaUrl, string requestXml);
    }
}
