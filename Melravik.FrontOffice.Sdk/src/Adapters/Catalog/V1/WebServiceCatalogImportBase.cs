/*
 * Base WCF service for catalog import. GetCatalog delegates to CreateCatalogXml, which asks the
 * overridable CreateCatalog for data and serializes it with CatalogData.ToXml. The two ref values
 * reach the caller unchanged unless an override assigns them.
 */
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace Melravik.FrontOffice.Sdk.Adapters.Catalog.V1
{
    [ServiceBehavior(Namespace = "http://directa.melravik.com/ExternalSystemWS/")]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [XmlSerializerFormat(Style = OperationFormatStyle.Document, Use = OperationFormatUse.Literal)]
    public abstract class WebServiceCatalogImportBase : IWebServiceCatalogImport
    {
        #region IWebServiceCatalogImport_V1 Members

        public string GetCatalog(string parameters, ref bool theresMore, ref string optionalState)
        {
            return CreateCatalogXml(parameters, ref theresMore, ref optionalState);
        }

        #endregion

        protected virtual string CreateCatalogXml(string parameters, ref bool theresMore, ref string optionalState)
        {
            CatalogData catalog = CreateCatalog(parameters, ref theresMore, ref optionalState);

            // A null result, which the default CreateCatalog always gives, becomes an empty
            // catalog, so the caller receives a Catalog element with no products.
            if(catalog == null)
                catalog = new CatalogData();
            
            return catalog.ToXml();
        }

        protected virtual CatalogData CreateCatalog(string parameters, ref bool theresMore, ref string optionalState)
        {
            return null;
        }
    }
}
