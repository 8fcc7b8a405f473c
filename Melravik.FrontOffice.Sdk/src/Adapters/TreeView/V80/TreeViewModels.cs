/*
 * Declares a WCF contract that exchanges XML strings for tree-view data, and a container-level
 * enum with the same Header, Supplier, Item and BundleItem members as the other level enums.
 */
using System.ServiceModel;

namespace Melravik.FrontOffice.Sdk.Adapters.TreeView.V80
{
    [ServiceContract(Namespace = "http://directa.melravik.com/ExternalSystemWS/")]
    public interface IWebServiceTreeView
    {
        [OperationContract(Action = "http://directa.melravik.com/ExternalSystemWS/GetTreeViewData", ReplyAction = "http://directa.melravik.com/ExternalSystemWS/GetTreeViewData")]
        string GetTreeViewData(string xml);
    }

    public enum TreeFieldContainerLevel
    {
        Header,
        Supplier,
        Item,
        BundleItem
    }
}
