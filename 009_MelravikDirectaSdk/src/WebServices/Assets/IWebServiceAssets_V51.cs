using System.ServiceModel;
using System.Xml;

namespace Melravik.Directa.Sdk.WebServices.Assets
{
	/// <summary>
	/// SOAP contract for paged asset lookups; both operations take the same arguments and return
	/// the page plus the unpaged total through totalRecords.
	/// </summary>
	[ServiceContract( Namespace = "http://directa.melravik.com/ExternalSystemWS/" )]
	public interface IWebServiceAssets_V51
	{
		/// <summary>
		/// Returns the page as an XML element rather than a string.
		/// </summary>
		[OperationContract]
		[FaultContract( typeof( WebServiceFault ) )]
		[FaultContract( typeof( WebServiceClientFault ) )]
		[FaultContract( typeof( WebServiceServerFault ) )]
		XmlElement GetListPage( string userID, string userEmailAddress, string externalSystemID, string clientID,
								int pageSize, int pageNo, string stringFilterValue, string listFilterValue1,
					  string listFilterValue2, bool isFirstRequest, string isoLanguageCode, out int totalRecords );

		[OperationContract]
		[FaultContract( typeof( WebServiceFault ) )]
		[FaultContract( typeof( WebServiceClientFault ) )]
		[FaultContract( typeof( WebServiceServerFault ) )]
		string GetAssetListXml( string userID, string userEmailAddress, string externalSystemID, string clientID,
								int pageSize, int pageNo, string stringFilterValue, string listFilterValue1,
								string listFilterValue2, bool isFirstRequest, string isoLanguageCode, out int totalRecords );
	}
}
