/*
 * Holds the values a product hook returns and turns them into a bXML reply string. ToXml builds a
 * header addressed from the sdk identity to Directa, then appends the body elements in a fixed
 * order.
 */
namespace Melravik.Directa.Sdk.WebServices.AppStore {
    using System.Xml.Linq;
    using Melravik.Directa.Sdk.Xml;
    public class AppStoreProductHookData {
        public bool? ImmediateDownload { get; set; }
        public string DownloadUrl { get; set; }
        public string RequestTypeCode { get; set; }

        public string ToXml() {
            XBXmlDocument document = new XBXmlDocument(new BXmlMessageHeader {
                DocumentType = "AppStoreProductHookInbound",
                Version = "8.0",
                ToDomain = "Directa",
                ToIdentity = "Directa",
                ToPassword = "",
                FromDomain = "sdk",
                FromIdentity = "sdk",
                FromPassword = "",
                SenderDomain = "sdk",
                SenderIdentity = "sdk",
                SenderPassword = "",
                SequenceNumber = "1"
            });
            // ImmediateDownload goes through CreateIfNotNull, while DownloadUrl and
            // RequestTypeCode are guarded by a condition that is false when they are null or blank
            // after trimming, with their values supplied through lambdas.
            document.AddBXmlBody( // Note: The order of the elements must match the expected specification - otherwise the reply is malformed
                XBXmlElement.CreateIfNotNull("ImmediateDownload", this.ImmediateDownload),
                XBXmlElement.CreateIf("DownloadUrl", !this.DownloadUrl.IsTrimmedNullOrEmpty(), () => { return this.DownloadUrl; }),
                XBXmlElement.CreateIf("RequestTypeCode", !this.RequestTypeCode.IsTrimmedNullOrEmpty(), () => { return this.RequestTypeCode; })
            );
            // Formatting is disabled, so the reply carries no added indentation or line breaks.
            return document.ToString(SaveOptions.DisableFormatting);
        }
    }
}
