/*
 * Declares an XML-in, string-out fulfillment contract that shares its interface name with the V61
 * one but has a different namespace and SOAP action.
 */
using System.ServiceModel;

namespace Melravik.FrontOffice.Sdk.Adapters.Fulfillment.V80
{
    [ServiceContract(Namespace = "http://directa.melravik.com/ExternalSystemWS/")]
    public interface IWebServiceFulfillmentHook
    {
        [OperationContract(Action = "http://directa.melravik.com/ExternalSystemWS/RequestFulfillment", ReplyAction = "http://directa.melravik.com/ExternalSystemWS/RequestFulfillment")]
        string RequestFulfillment(string xml);
    }
}
