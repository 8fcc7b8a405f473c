/*
 * Implements the asset SOAP contract as a chain of three calls: GetListPage wraps the XML string
 * from GetAssetListXml in an XmlElement, and GetAssetListXml serializes the AssetList from
 * GetAssetList. Subclasses supply data by overriding GetAssetList; the base version reports zero
 * records and no list, which becomes an empty asset document.
 */
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Xml;

namespace Melravik.Directa.Sdk.WebServices.Assets
{
	[AspNetCompatibilityRequirements( RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed )]
	[ServiceBehavior( Namespace = "http://directa.melravik.com/ExternalSystemWS/" )]
	[XmlSerializerFormat( Style = OperationFormatStyle.Document, Use = OperationFormatUse.Literal )]
	public abstract class WebServiceAssetBase_V51 : WebServiceBase, IWebServiceAssets_V51
	{
		public XmlElement GetListPage( string userID, string userEmailAddress, string externalSystemID,
									   string clientID, int pageSize, int pageNo, string stringFilterValue,
									   string listFilterValue1, string listFilterValue2, bool isFirstRequest,
									   string isoLanguageCode, out int totalRecords )
		{
			var assetsXml = GetAssetListXml( userID, userEmailAddress, externalSystemID, clientID, pageSize,
											 pageNo, stringFilterValue, listFilterValue1, listFilterValue2,
											 isFirstRequest, isoLanguageCode, out totalRecords );
			// Parsing the string back gives the bXML root as an XmlElement, the type the
			// GetListPage operation returns.
			var doc = new XmlDocument();
			doc.LoadXml( assetsXml );

			return doc.DocumentElement;
		}

		public virtual string GetAssetListXml( string userID, string userEmailAddress, string externalSystemID,
											   string clientID, int pageSize, int pageNo, string stringFilterValue,
											   string listFilterValue1, string listFilterValue2, bool isFirstRequest,
											   string isoLanguageCode, out int totalRecords )
		{
			var assetList = GetAssetList( userID, userEmailAddress, externalSystemID, clientID, pageSize, pageNo,
										  stringFilterValue, listFilterValue1, listFilterValue2, isFirstRequest,
										  isoLanguageCode, out totalRecords );
			// A null result is replaced by an empty list, so the caller still receives a document
			// with a header and an empty Assets element.
			if ( assetList == null )
			{
				assetList = new AssetList();
			}

			return assetList.ToXml();
		}

		public virtual AssetList GetAssetList( string userID, string userEmailAddress, string externalSystemID,
											   string clientID, int pageSize, int pageNo, string stringFilterValue,
											   string listFilterValue1, string listFilterValue2, bool isFirstRequest,
											   string isoLanguageCode, out int totalRecords )
		{
			// totalRecords is an out parameter, so it has to be assigned even when no list is
			// produced.
			totalRecords = 0;
			return null;
		}
	}
}
