using System.ServiceModel;
using System.ServiceModel.Activation;


namespace Melravik.FrontOffice.Sdk.Adapters.AppStore.V80 {
	/// <summary>
	/// Web service base class for the web app store product hook adapter.
	/// </summary>
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	[ServiceBehavior(Namespace = "http://directa.melravik.com/ExternalSystemWS/")]
	[XmlSerializerFormat]
	public abstract class WebServiceAppStoreProductHookBase : WebServiceBase, IWebAppStoreProductHook {
		/// <summary>
		/// Retrieves the app store product hook data.
		/// </summary>
		/// <param name="appStoreProductHookSettings">App store product hook settings object.</param>
		/// <returns>App store product hook.</returns>
		public abstract AppStoreProductHookData GetAppStoreProductHookData(AppStoreProductHookSettings appStoreProductHookSettings);
		/// <summary>
		/// Retrieves the app store product hook data.
		/// </summary>
		/// <param name="xml">App store product hook settings as XBXML-string.</param>
		/// <returns>App store product hook data XBXML-string.</returns>
		public string GetAppStoreProductHookData(string xml) {
			// A null or blank request reaches the override as null settings.
			var appStoreProductHookData = this.GetAppStoreProductHookData(AppStoreProductHookSettings.CreateFromXml(xml));
			// A null result is still answered with a body-only message that carries no elements,
			// never with an empty response.
			if (appStoreProductHookData == null) appStoreProductHookData = new AppStoreProductHookData();
			return appStoreProductHookData.ToXml();
		}
	}
}
