/*
 * Gives tree view services a string-in, string-out operation. GetTreeViewData(string) parses the
 * XML into TreeViewFieldSettings and passes it to the abstract typed overload that subclasses
 * implement. It then serializes the result, using an empty TreeViewData when that overload returns
 * null.
 */
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Xml.Serialization;

namespace Melravik.FrontOffice.Sdk.Adapters.TreeView.V80
{
    [ServiceBehavior(Namespace = "http://services.example/ExternalSystemWS/")]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [XmlSerializerFormat(Use = OperationFormatUse.Literal, Style = OperationFormatStyle.Document)]
    public abstract class WebServiceTreeViewBase : WebServiceBase, IWebServiceTreeView
    {
        public abstract TreeViewData GetTreeViewData(TreeViewFieldSettings treeViewFieldSettings);

        public string GetTreeViewData(string xml)
        {
            var treeViewData = GetTreeViewData(TreeViewFieldSettings.CreateFromXml(xml));
            if (treeViewData == null) treeViewData = new TreeViewData();
            return treeViewData.ToXml();
        }
    }
}
