/*
 * Service contract for an approval hook: ApprovalHook receives a request id, a client identifier,
 * the API URL and an approval member id, and returns nothing.
 */
using System.ServiceModel;

namespace Melravik.Directa.Sdk.WebServices.Approval
{
	[global::System.ServiceModel.ServiceContract(Namespace="http://directa.melravik.com/ExternalSystemWS/")]
	public interface IWebServiceApprovalHook_V71
	{
		[OperationContract(Action="http://directa.melravik.com/ExternalSystemWS/ApprovalHook", ReplyAction="http://directa.melravik.com/ExternalSystemWS/ApprovalHook")]
		void ApprovalHook(int requestId, string clientIdentifier, string directaAPIUrl, int approvalMemberId);
	}
}
