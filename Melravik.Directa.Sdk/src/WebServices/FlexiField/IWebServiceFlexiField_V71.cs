using System.ServiceModel;

namespace Melravik.Directa.Sdk.WebServices.FlexiField
{
	/// <summary>
	/// Shared enum for each command e.g. FlexiFieldOperation.GetConfiguration
	/// </summary>
	public enum FlexiFieldOperation
	{
		/// <summary>
		/// Values are passed inside XML strings, so renaming a member changes what is sent over the
		/// wire.
		/// </summary>
		GetConfiguration,
		GetData,

		GetFilters
	}

	/// <summary>
	/// Level of the request a flexi field sits on. This has the same member order as
	/// TreeFieldContainerLevel and UIFieldChangedContainerLevel.
	/// </summary>
	public enum FlexiFieldContainerLevel
	{
		Header,
		Supplier,
		Item,
		BundleItem
	}

	/// <summary>
	/// Column type for flexi-field data. Members are named, not numbered, so their order defines
	/// their values.
	/// </summary>
	public enum FlexiFieldColumnType
	{
		String,
		Image
	}

	[global::System.ServiceModel.ServiceContract(Namespace="http://directa.melravik.com/ExternalSystemWS/")]
	public interface IWebServiceFlexiField_V71
	{
		// note this method takes and returns XML strings instead of the requisite DTO classes. this is because the cross-platform webservice became
		// quite complex to reuse existing classes to perform the appropriate work, they require objects which are stored in both C# and PowerShell.
		// whilst this could possibly have been mitigated by moving the objects to a different DLL, it is unlikely too many changes will be required
		// to this webservice, and sending raw xml strings is slightly less convenient that using objects, but on par with other complex integrations
		// and sdk calls with xml strings.

		[OperationContract(Action="http://directa.melravik.com/ExternalSystemWS/GetFlexiFieldConfiguration", ReplyAction="http://directa.melravik.com/ExternalSystemWS/GetFlexiFieldConfiguration")]
		string GetFlexiFieldConfiguration(string xml);

		/// <summary>
		/// Every operation takes one XML string and returns one, so the request and response
		/// formats are set by the XML content, not by this contract.
		/// </summary>
		[OperationContract(Action="http://directa.melravik.com/ExternalSystemWS/GetFlexiFieldUserFilters", ReplyAction="http://directa.melravik.com/ExternalSystemWS/GetFlexiFieldUserFilters")]
		string GetFlexiFieldUserFilters(string xml);

		[OperationContract(Action="http://directa.melravik.com/ExternalSystemWS/GetFlexiFieldData", ReplyAction="http://directa.melravik.com/ExternalSystemWS/GetFlexiFieldData")]
		string GetFlexiFieldData(string xml);
	}
}
