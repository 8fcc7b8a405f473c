/*
 * Defines the container levels where a field change can happen, and a contract whose
 * UIFieldChanged takes and returns XML text.
 */
using System.ServiceModel;

namespace Melravik.Directa.Sdk.WebServices.Request {

	/// <summary>
	/// The values follow declaration order, 0 to 3, so reordering the members changes their
	/// numbers.
	/// </summary>
	public enum UIFieldChangedContainerLevel
	{
		Header, // 0
		Supplier, // 1
		Item, // 2
		BundleItem // 3
	}

	[global::System.ServiceModel.ServiceContract(Namespace="http://directa.melravik.com/ExternalSystemWS/")]
	public interface IWebServiceUIFieldChangedHookBase_V80
	{
		[OperationContract(Action="http://directa.melravik.com/ExternalSystemWS/UIFieldChanged", ReplyAction="http://directa.melravik.com/ExternalSystemWS/UIFieldChanged")]
		string UIFieldChanged(string xml);
	}
}
