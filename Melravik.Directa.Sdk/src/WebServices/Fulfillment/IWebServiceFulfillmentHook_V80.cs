namespace Melravik.Directa.Sdk.WebServices.Fulfillment {
	/// <summary>
	/// Takes the request as an XML string and returns an XML string, unlike the V610 Execute
	/// method, which uses typed parameters.
	/// </summary>
	[global::System.ServiceModel.ServiceContractAttribute(Namespace="http://directa.melravik.com/ExternalSystemWS/")]
	public interface IWebServiceFulfillmentHook_V80 {
		// note this method takes and returns XML strings instead of the requisite DTO classes. this is because the cross-platform webservice became
		// quite complex to reuse existing classes to perform the appropriate work, they require objects which are stored in both C# and PowerShell.
		// whilst this could possibly have been mitigated by moving the objects to a different DLL, it is unlikely too many changes will be required
		// to this webservice, and sending raw xml strings is slightly less convenient that using objects, but on par with other complex integrations
		// and sdk calls with xml strings.
		[global::System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/ExternalSystemWS/RequestFulfillment", ReplyAction="http://directa.melravik.com/ExternalSystemWS/RequestFulfillment")]
		System.String RequestFulfillment(System.String xml);
    }
}
