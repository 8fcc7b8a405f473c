/*
 * Declares a WCF approval contract that passes a request id, client identifier, API URL and
 * approval member id, and returns no value.
 */
using System.ServiceModel;

namespace Melravik.FrontOffice.Sdk.Adapters.Approval.V71
{
    [ServiceContract(Namespace = "http://directa.melravik.com/ExternalSystemWS/")]
    public interface IWebServiceApprovalHook
    {
        [OperationContract(Action = "http://directa.melravik.com/ExternalSystemWS/ApprovalHook", ReplyAction = "http://directa.melravik.com/ExternalSystemWS/ApprovalHook")]
        void ApprovalHook(int requestId, string clientIdentifier, string directaAPIUrl, int approvalMemberId);
    }
}
