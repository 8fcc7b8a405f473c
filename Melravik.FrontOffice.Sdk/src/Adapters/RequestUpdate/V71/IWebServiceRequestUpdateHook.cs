/*
 * Declares a WCF update contract that passes a request id, client identifier and API URL, and
 * returns no value.
 */
using System.ServiceModel;

namespace Melravik.FrontOffice.Sdk.Adapters.RequestUpdate.V71
{
    [ServiceContract(Namespace = "http://directa.melravik.com/ExternalSystemWS/")]
    public interface IWebServiceRequestUpdateHook
    {
        [OperationContract(Action = "http://directa.melravik.com/ExternalSystemWS/UpdateHook", ReplyAction = "http://directa.melravik.com/ExternalSystemWS/UpdateHook")]
        void UpdateHook(int requestId, string clientIdentifier, string directaAPIUrl);
    }
}
