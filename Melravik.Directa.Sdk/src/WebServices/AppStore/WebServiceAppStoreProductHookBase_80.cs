/*
 * Exposes the version 8.0 product hook as a service operation that takes and returns bXML strings,
 * leaving the real work to a subclass.
 */
namespace Melravik.Directa.Sdk.WebServices.AppStore {
    using System.ServiceModel;
    using System.ServiceModel.Activation;

    [ServiceBehavior(Namespace = "http://directa.melravik.com/ExternalSystemWS/")]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [XmlSerializerFormat(Use = OperationFormatUse.Literal, Style = OperationFormatStyle.Document)]
    public abstract class WebServiceAppStoreProductHookBase_80 : WebServiceBase, IWebAppStoreProductHook_V80 {
        public abstract AppStoreProductHookData GetAppStoreProductHookData(AppStoreProductHookSettings appStoreProductHookSettings);

        public string GetAppStoreProductHookData(string xml) {
            // A null result from the subclass is replaced by an empty data object, so a reply
            // document is still produced.
            AppStoreProductHookData appStoreProductHookData = this.GetAppStoreProductHookData(AppStoreProductHookSettings.CreateFromXml(xml)) ?? new AppStoreProductHookData();
            return appStoreProductHookData.ToXml();
        }
    }
}
