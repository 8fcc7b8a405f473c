using System.ServiceModel;

namespace Melravik.Directa.Sdk.WebServices.TreeView
{
	/// <summary>
	/// The numbers in the comments are the implicit enum values. Inserting a member shifts every
	/// value after it.
	/// </summary>
	public enum TreeFieldContainerLevel
	{
		Header, // 0
		Supplier, // 1
		Item, // 2
		BundleItem // 3
	}

	/// <summary>
	/// TreeView operations exchange XML strings only.
	/// </summary>
	[global::System.ServiceModel.ServiceContract(Namespace="http://directa.melravik.com/ExternalSystemWS/")]
	public interface IWebServiceTreeView_V80
	{
		// note this method takes and returns XML strings instead of the requisite DTO classes. this is because the cross-platform webservice became
		// quite complex to reuse existing classes to perform the appropriate work, they require objects which are stored in both C# and PowerShell.
		// whilst this could possibly have been mitigated by moving the objects to a different DLL, it is unlikely too many changes will be required
		// to this webservice, and sending raw xml strings is slightly less convenient that using objects, but on par with other complex integrations
		// and sdk calls with xml strings.

		[OperationContract(Action="http://directa.melravik.com/ExternalSystemWS/GetTreeViewData", ReplyAction="http://directa.melravik.com/ExternalSystemWS/GetTreeViewData")]
		string GetTreeViewData(string xml);
	}
}
