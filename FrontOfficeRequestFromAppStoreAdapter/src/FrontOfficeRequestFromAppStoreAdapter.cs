/*
 * Builds app-store hook data for a catalogue product. It reads two product attributes, creates an
 * import request through the Directa API and returns the request's punch-in URL with an action
 * text chosen by the user's culture. GetAppStoreProductHookData first connects through GetDapi and
 * then loads the product. It checks the attributes and creates either a form request or an item
 * request, neither auto-submitted. It throws ApplicationException when an attribute is missing or
 * the request fails.
 */
using System;
using System.Configuration;
using System.Linq;

using Melravik.FrontOffice.Sdk.Adapters.AppStore.V80;
using Melravik.FrontOffice.Sdk.Services.Dapi;
using Melravik.FrontOffice.Sdk.Services.Dapi.RequestImport.V80;

namespace FrontOfficeRequestFromAppStoreAdapter
{
    /// <summary>
    ///    Use when product import action type is wsapp
    /// </summary>
    public class FrontOfficeRequestFromAppStoreAdapter : WebServiceAppStoreProductHookBase
    {
        public override AppStoreProductHookData GetAppStoreProductHookData(AppStoreProductHookSettings appStoreProductHookSettings)
        {
            DirectaApi api = GetDapi();

            // Load product
            Melravik.FrontOffice.Sdk.Services.Dapi.Catalogue.Product product = api.GetProduct(appStoreProductHookSettings.SupplierCode, appStoreProductHookSettings.PartNumber);

            // FirstOrDefault takes the first attribute whose name matches exactly, with case
            // counted. Later duplicates are ignored, and a missing attribute gives null, which the
            // checks below reject.
            Melravik.FrontOffice.Sdk.Services.Dapi.Catalogue.ProductAttribute requestTypeAttribute = product.Attributes.FirstOrDefault(p => p.Name == "RequestType");
            Melravik.FrontOffice.Sdk.Services.Dapi.Catalogue.ProductAttribute itemOrFormAttribute = product.Attributes.FirstOrDefault(p => p.Name == "ItemOrFormRequest");

            if (requestTypeAttribute == null)
            {
                throw new ApplicationException(string.Format("Request type attribute RequestType not found for part number {0}, supplier {1}", appStoreProductHookSettings.PartNumber, appStoreProductHookSettings.SupplierCode));
            }
            
            if (itemOrFormAttribute == null)
            {
                throw new ApplicationException(string.Format("Request type attribute ItemOrFormRequest not found for part number {0}, supplier {1}", appStoreProductHookSettings.PartNumber, appStoreProductHookSettings.SupplierCode));
            }

            // An ItemOrFormRequest value of "F" in either case, such as "f", selects a form
            // request. Any other value, including an empty one, selects an item request for this
            // product.
            ImportRequestResult requestResult;

            // Create request and retrieve punch-in url
            if (string.Equals(itemOrFormAttribute.Value, "F", StringComparison.OrdinalIgnoreCase))
            {
                // With AutoSubmit false, the request is created without being submitted.
                ImportRequestBase request = new ImportFormRequest(appStoreProductHookSettings.CatalogUser.Id, requestTypeAttribute.Value) {AutoSubmit = false};
                requestResult = api.CreateRequest(request);
            }
            else
            {
                ImportItemRequest request = new ImportItemRequest(appStoreProductHookSettings.CatalogUser.Id, requestTypeAttribute.Value) {AutoSubmit = false};
                // Adds only this product, with quantity 1.
                request.AddItem(appStoreProductHookSettings.SupplierCode, appStoreProductHookSettings.PartNumber, 1);
                requestResult = api.CreateRequest(request);
            }

            if (!requestResult.Succeeded)
            {
                // Errors are joined with commas, so two errors "A" and "B" appear as "A,B".
                throw new ApplicationException(string.Format("Failed to create request type {0}, errors {1}", requestTypeAttribute.Value, string.Join(",", requestResult.Errors)));
            }

            // The app-settings key is the catalogue user's culture code. When no key matches,
            // AppSettings returns null and ActionText is null.
            string actionText = ConfigurationManager.AppSettings[api.GetUser(appStoreProductHookSettings.CatalogUser.Id).CultureCode];

            return new AppStoreProductHookData {RequestTypeCode = requestTypeAttribute.Value, DownloadUrl = requestResult.RequestPunchInUrl, ActionText = actionText};
        }
        
        private DirectaApi GetDapi()
        {
            DirectaApi api;

            // A non-empty DapiUser selects basic authentication with DapiUrl, DapiUser and
            // DapiPassword. Otherwise the connection is anonymous and only DapiUrl is read.
            if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["DapiUser"]))
            {
                api = DirectaApi.CreateUsingBasicAuthentication(ConfigurationManager.AppSettings["DapiUrl"], ConfigurationManager.AppSettings["DapiUser"], ConfigurationManager.AppSettings["DapiPassword"]);
            }
            else
            {
                api = DirectaApi.CreateUsingAnonymousAuthentication(ConfigurationManager.AppSettings["DapiUrl"]);
            }

            return api;
        }
    }
}
