/*
 * Declares a WCF contract for importing a catalog in repeated calls, plus enums for item actions,
 * price editability and how basket entries are split.
 */
using System.ServiceModel;

namespace Melravik.FrontOffice.Sdk.Adapters.Catalog.V1
{
    public enum ActionType
    {
        None,
        ImmediateDownload,
        OpenNewWindow,
        OpenSameWindow,
        CreateRequest
    }

    [ServiceContract(Namespace = "http://directa.melravik.com/ExternalSystemWS/")]
    public interface IWebServiceCatalogImport
    {
        /// <summary>
        /// theresMore and optionalState are ref parameters, so each value the caller sends is
        /// replaced by the one the service returns in the reply.
        /// </summary>
        [OperationContract(Action = "http://directa.melravik.com/ExternalSystemWS/GetCatalog", ReplyAction = "http://directa.melravik.com/ExternalSystemWS/GetCatalog")]
        string GetCatalog(string parameters, ref bool theresMore, ref string optionalState);
    }

    public enum PriceEditableType
    {
        Never,
        Always,
        OnlyWithRole
    }

    public enum SeparateBasketEntriesType
    {
        Never,
        Always,
        YesButCanEditQty
    } 
}
