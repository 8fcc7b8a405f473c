/*
 * Service contract for a request export hook: RequestExport receives a request id, a client
 * identifier and the API URL, and returns nothing.
 */
using System.ServiceModel;

namespace Melravik.Directa.Sdk.WebServices.Request
{
	[global::System.ServiceModel.ServiceContract(Namespace="http://directa.melravik.com/ExternalSystemWS/")]
	public interface IWebServiceRequestExportHook_V71
	{
		[OperationContract(Action="http://directa.melravik.com/ExternalSystemWS/RequestExport", ReplyAction="http://directa.melravik.com/ExternalSystemWS/RequestExport")]
		void RequestExport(int requestId, string clientIdentifier, string directaAPIUrl);
	}
}
