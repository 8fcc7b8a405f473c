/*
 * Carries the request settings passed to an app store product hook and builds them from an XBXML
 * string. CreateFromXml finds the Parameters element under the bXML root and reads each property
 * from a child of that element. Both users are built through
 * RequestXmlDeserializeHelper.CreateUser, and ParameterString is the only value read with an
 * explicit String.Empty fallback.
 */
using System;
using System.Linq;
using Melravik.FrontOffice.Sdk.Xml;
using Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5;

namespace Melravik.FrontOffice.Sdk.Adapters.AppStore.V80 {
	/// <summary>
	/// App Store Product Hook settings object for web integration.
	/// </summary>
	[Serializable]
	public class AppStoreProductHookSettings {
		public string DirectaApiUri { get; set; }
		/// <summary>
		/// Filled from the ParameterString element, not from an element named Parameters, and
		/// handed to the PowerShell script as its Parameters variable.
		/// </summary>
		public string Parameters { get; set; }
		public User CurrentUser { get; set; }
		public User CatalogUser { get; set; }
		public int? CurrentUserClientId { get; set; }
		public int? CatalogUserClientId { get; set; }
		public string AppStoreIdentifier { get; set; }
		public string SupplierCode { get; set; }
		public string PartNumber { get; set; }
		public string ManufacturerPartNumber { get; set; }
		public string UserAgent { get; set; }
		/// <summary>
		/// Create from xml.
		/// </summary>
		/// <param name="xml">The xml.</param>
		/// <returns>
		/// AppStoreProductHookSettings object.
		/// </returns>
		public static AppStoreProductHookSettings CreateFromXml(string xml) {
			// Input for which IsTrimmedNullOrEmpty holds yields null instead of an empty object.
			// The PowerShell adapter's read of DirectaApiUri then throws inside its try and
			// surfaces as a fault.
			if (xml.IsTrimmedNullOrEmpty()) return null;
			var xdoc = XBXmlDocument.Create(xml);
			var parametersElm = xdoc.BXmlElement("bXML").BXmlElement("Parameters");
			return new AppStoreProductHookSettings {
				DirectaApiUri = (string)parametersElm.BXmlElement("DirectaApiUri"),
				Parameters = parametersElm.BXmlElementValue("ParameterString", String.Empty),
				CurrentUser = RequestXmlDeserializeHelper.CreateUser(parametersElm.BXmlElement("CurrentUser")),
				CatalogUser = RequestXmlDeserializeHelper.CreateUser(parametersElm.BXmlElement("CatalogUser")),
				CurrentUserClientId = (int?)parametersElm.BXmlElement("CurrentUserClientId"),
				CatalogUserClientId = (int?)parametersElm.BXmlElement("CatalogUserClientId"),
				AppStoreIdentifier = (string)parametersElm.BXmlElement("AppStoreIdentifier"),
				SupplierCode = (string)parametersElm.BXmlElement("SupplierCode"),
				PartNumber = (string)parametersElm.BXmlElement("PartNumber"),
				ManufacturerPartNumber = (string)parametersElm.BXmlElement("ManufacturerPartNumber"),
				UserAgent = (string)parametersElm.BXmlElement("UserAgent")
			};
		}
	}
}
