/*
 * Service contract for a fulfilment hook whose Execute takes a task id, request id, two URLs and
 * request XML and returns a string; its namespace differs from the other hooks.
 */
namespace Melravik.Directa.Sdk.WebServices.Fulfillment {
	[global::System.ServiceModel.ServiceContractAttribute(Namespace="http://www.melravik.com/RequestFulfillment/")]
	public interface IWebServiceFulfillmentHook_V610 {
		[global::System.ServiceModel.OperationContractAttribute(Action="http://www.melravik.com/RequestFulfillment/Execute", ReplyAction="http://www.melravik.com/RequestFulfillment/Execute")]
		System.String Execute(int activeTaskId, int directaRequestId, System.String directaUrl, System.String connectaUrl, System.String requestXml);
    }
}
