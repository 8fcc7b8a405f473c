/*
 * Service contract for a request update hook: UpdateHook receives a request id, a client
 * identifier and the API URL, and returns nothing.
 */
using System.ServiceModel;

namespace Melravik.Directa.Sdk.WebServices.Request
{
	[global::System.ServiceModel.ServiceContract(Namespace="http://directa.melravik.com/ExternalSystemWS/")]
	public interface IWebServiceRequestUpdateHook_V71
	{
		[OperationContract(Action="http://directa.melravik.com/ExternalSystemWS/UpdateHook", ReplyAction="http://directa.melravik.com/ExternalSystemWS/UpdateHook")]
		void UpdateHook(int requestId, string clientIdentifier, string directaAPIUrl);
	}
}
