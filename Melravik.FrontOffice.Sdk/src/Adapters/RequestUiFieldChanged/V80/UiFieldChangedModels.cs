/*
 * Declares a WCF contract that receives and returns XML strings for UI field changes, and a
 * container-level enum with the same four members, in the same order, as the flexi-field and
 * tree-view level enums.
 */
using System.ServiceModel;

namespace Melravik.FrontOffice.Sdk.Adapters.RequestUiFieldChanged.V80
{
    [ServiceContract(Namespace = "http://directa.melravik.com/ExternalSystemWS/")]
    public interface IWebServiceUIFieldChangedHookBase
    {
        [OperationContract(Action = "http://directa.melravik.com/ExternalSystemWS/UIFieldChanged", ReplyAction = "http://directa.melravik.com/ExternalSystemWS/UIFieldChanged")]
        string UIFieldChanged(string xml);
    }

    public enum UIFieldChangedContainerLevel
    {
        Header,
        Supplier,
        Item,
        BundleItem
    }
}
