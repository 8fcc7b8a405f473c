/*
 * Holds the outcome an app store product hook returns and serializes it as an XBXML message whose
 * header names the document type AppStoreProductHookInbound, version 8.0. ToXml builds the header
 * first, then a body with one element per property. Each element is guarded by a condition: Action
 * only when it has a value, and each string only when IsTrimmedNullOrEmpty is false for it.
 */
using System;
using System.Xml.Linq;
using Melravik.FrontOffice.Sdk.Adapters.Catalog.V1;
using Melravik.FrontOffice.Sdk.Xml;

namespace Melravik.FrontOffice.Sdk.Adapters.AppStore.V80 {
	/// <summary>
	/// App Store Product Hook response object for web integration.
	/// </summary>
	[Serializable]
	public class AppStoreProductHookData {
		public ActionType? Action { get; set; }
		public string DownloadUrl { get; set; }
		public string RequestTypeCode { get; set; }
		public string ActionText { get; set; }
		public string ActionHelp { get; set; }
		public string ToXml() {
			var xdoc = new XBXmlDocument(new BXmlMessageHeader { DocumentType = "AppStoreProductHookInbound", Version = "8.0", ToDomain = "Directa", ToIdentity = "Directa", ToPassword = "", FromDomain = "sdk", FromIdentity = "sdk", FromPassword = "", SenderDomain = "sdk", SenderIdentity = "sdk", SenderPassword = "", SequenceNumber = "1" });
			xdoc.AddBXmlBody(
				XBXmlElement.CreateIf("Action", Action.HasValue, () => Action.ToString()),
				XBXmlElement.CreateIf("DownloadUrl", !DownloadUrl.IsTrimmedNullOrEmpty(), () => DownloadUrl),
				XBXmlElement.CreateIf("RequestTypeCode", !RequestTypeCode.IsTrimmedNullOrEmpty(), () => RequestTypeCode),
				XBXmlElement.CreateIf("ActionText", !ActionText.IsTrimmedNullOrEmpty(), () => ActionText),
				XBXmlElement.CreateIf("ActionHelp", !ActionHelp.IsTrimmedNullOrEmpty(), () => ActionHelp)
			);
			// DisableFormatting writes the message without indentation or line breaks.
			return xdoc.ToString(SaveOptions.DisableFormatting);
		}
	}
}
