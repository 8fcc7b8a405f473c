using System.ServiceModel;
using System.Xml;

namespace Melravik.Directa.Sdk.WebServices.Assets
{
	/// <summary>
	/// SOAP contract for paged asset lookups; both operations take the same arguments and return
	/// the page plus the unpaged total through totalRecords.
	/// Results are paged. totalRecords returns the full count, so callers can work out the number
	/// of pages, e.g. 45 records with pageSize 20 makes 3 pages.
	/// </summary>
	[ServiceContract( Namespace = "http://directa.melravik.com/ExternalSystemWS/" )]
	public interface IWebServiceAssets_V51
	{
		/// <summary>
		/// Returns the page as an XML element rather than a string.
		/// </summary>
		[OperationContract(Action="http://directa.melravik.com/ExternalSystemWS/GetListPage", ReplyAction="http://directa.melravik.com/ExternalSystemWS/GetListPage")]
		[FaultContract( typeof( WebServiceFault ) )]
		[FaultContract( typeof( WebServiceClientFault ) )]
		[FaultContract( typeof( WebServiceServerFault ) )]
		XmlElement GetListPage( string userID, string userEmailAddress, string externalSystemID, string clientID,
								int pageSize, int pageNo, string stringFilterValue, string listFilterValue1,
					  string listFilterValue2, bool isFirstRequest, string isoLanguageCode, out int totalRecords );

		// note this method takes and returns XML strings instead of the requisite DTO classes. this is because the cross-platform webservice became
		// quite complex to reuse existing classes to perform the appropriate work, they require objects which are stored in both C# and PowerShell.
		// whilst this could possibly have been mitigated by moving the objects to a different DLL, it is unlikely too many changes will be required
		// to this webservice, and sending raw xml strings is slightly less convenient that using objects, but on par with other complex integrations
		// and sdk calls with xml strings.
		[OperationContract]
		[FaultContract( typeof( WebServiceFault ) )]
		[FaultContract( typeof( WebServiceClientFault ) )]
		[FaultContract( typeof( WebServiceServerFault ) )]
		string GetAssetListXml( string userID, string userEmailAddress, string externalSystemID, string clientID,
								int pageSize, int pageNo, string stringFilterValue, string listFilterValue1,
								string listFilterValue2, bool isFirstRequest, string isoLanguageCode, out int totalRecords );
	}
}
