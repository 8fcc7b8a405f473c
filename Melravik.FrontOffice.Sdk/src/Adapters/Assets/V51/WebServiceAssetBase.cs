using System;
using System.Xml;
using System.ServiceModel;
using System.ServiceModel.Activation;


namespace Melravik.FrontOffice.Sdk.Adapters.Assets.V51 {
	/// <summary>
	/// Web service base class for the web asset adapter.
	/// </summary>
	[XmlSerializerFormat]
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	[ServiceBehavior(Namespace = "http://directa.melravik.com/ExternalSystemWS/")]
	public abstract class WebServiceAssetBase : WebServiceBase, IWebServiceAssets {
		/// <summary>
		/// Retrieves a list of Assets.
		/// </summary>
		/// <param name="userID">User identifier.</param>
		/// <param name="userEmailAddress">User email address (only used if no User ID is present).</param>
		/// <param name="externalSystemID">External system identifier.</param>
		/// <param name="clientID">Client identifier.</param>
		/// <param name="pageSize">Page size.</param>
		/// <param name="pageNo">Page number.</param>
		/// <param name="stringFilterValue">String based filter.</param>
		/// <param name="listFilterValue1">List based filter 1.</param>
		/// <param name="listFilterValue2">List based filter 2.</param>
		/// <param name="isFirstRequest">Determines if it is first request.</param>
		/// <param name="isoLanguageCode">Language code in ISO-639-1 format for multi language support.</param>
		/// <param name="totalRecords">Total records before paging.</param>
		/// <returns>List of assets.</returns>
		public XmlElement GetListPage(string userID, string userEmailAddress, string externalSystemID, string clientID, int pageSize, int pageNo, string stringFilterValue, string listFilterValue1, string listFilterValue2, bool isFirstRequest, string isoLanguageCode, out int totalRecords) {
			// The XML string is loaded into an XmlDocument so that XmlSerializerFormat returns it
			// as an XML element rather than as an escaped string. Malformed XML from an override
			// throws here.
			var xml = this.GetAssetListXml(userID, userEmailAddress, externalSystemID, clientID, pageSize, pageNo, stringFilterValue, listFilterValue1, listFilterValue2, isFirstRequest, isoLanguageCode, out totalRecords);
			var xdoc = new XmlDocument();
			xdoc.LoadXml(xml);
			return xdoc.DocumentElement;
		}
		/// <summary>
		/// Retrieves a list of Assets as XML.
		/// </summary>
		/// <param name="userID">User identifier.</param>
		/// <param name="userEmailAddress">User email address (only used if no User ID is present).</param>
		/// <param name="externalSystemID">External system identifier.</param>
		/// <param name="clientID">Client identifier.</param>
		/// <param name="pageSize">Page size.</param>
		/// <param name="pageNo">Page number.</param>
		/// <param name="stringFilterValue">String based filter.</param>
		/// <param name="listFilterValue1">List based filter 1.</param>
		/// <param name="listFilterValue2">List based filter 2.</param>
		/// <param name="isFirstRequest">Determines if it is first request.</param>
		/// <param name="isoLanguageCode">Language code in ISO-639-1 format for multi language support.</param>
		/// <param name="totalRecords">Total records before paging.</param>
		/// <returns>List of assets as xml.</returns>
		public virtual string GetAssetListXml(string userID, string userEmailAddress, string externalSystemID, string clientID, int pageSize, int pageNo, string stringFilterValue, string listFilterValue1, string listFilterValue2, bool isFirstRequest, string isoLanguageCode, out int totalRecords) {
			// Override this method to produce the XML directly, or GetAssetList to return objects.
			var assetList = this.GetAssetList(userID, userEmailAddress, externalSystemID, clientID, pageSize, pageNo, stringFilterValue, listFilterValue1, listFilterValue2, isFirstRequest, isoLanguageCode, out totalRecords);
			// A null list becomes an empty one, so the reply is a valid bXML message with an empty
			// Assets element.
			if (assetList == null) assetList = new AssetList();
			return assetList.ToXml();
		}
		/// <summary>
		/// Retrieves a list of Assets.
		/// </summary>
		/// <param name="userID">User identifier.</param>
		/// <param name="userEmailAddress">User email address (only used if no User ID is present).</param>
		/// <param name="externalSystemID">External system identifier.</param>
		/// <param name="clientID">Client identifier.</param>
		/// <param name="pageSize">Page size.</param>
		/// <param name="pageNo">Page number.</param>
		/// <param name="stringFilterValue">String based filter.</param>
		/// <param name="listFilterValue1">List based filter 1.</param>
		/// <param name="listFilterValue2">List based filter 2.</param>
		/// <param name="isFirstRequest">Determines if it is first request.</param>
		/// <param name="isoLanguageCode">Language code in ISO-639-1 format for multi language support.</param>
		/// <param name="totalRecords">Total records before paging.</param>
		/// <returns>List of assets as asset list object.</returns>
		public virtual AssetList GetAssetList(string userID, string userEmailAddress, string externalSystemID, string clientID, int pageSize, int pageNo, string stringFilterValue, string listFilterValue1, string listFilterValue2, bool isFirstRequest, string isoLanguageCode, out int totalRecords) {
			// By default there are no records, so the service returns an empty list until a
			// subclass overrides this.
			totalRecords = 0;
			return null;
		}
	}
}
