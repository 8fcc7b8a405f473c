/*
 * Declares a WCF export contract that passes a request id, client identifier and API URL, and
 * returns no value to the caller.
 */
using System.ServiceModel;

namespace Melravik.FrontOffice.Sdk.Adapters.RequestExport.V71
{
    [ServiceContract(Namespace = "http://directa.melravik.com/ExternalSystemWS/")]
    public interface IWebServiceRequestExportHook
    {
        [OperationContract(Action = "http://directa.melravik.com/ExternalSystemWS/RequestExport", ReplyAction = "http://directa.melravik.com/ExternalSystemWS/RequestExport")]
        void RequestExport(int requestId, string clientIdentifier, string directaAPIUrl);
    }
}
