/*
 * Declares a WCF contract with one operation that sends an XML string to the service and gets a
 * string back.
 */
using System.ServiceModel;

namespace Melravik.FrontOffice.Sdk.Adapters.AppStore.V80
{
    [ServiceContract(Namespace = "http://directa.melravik.com/ExternalSystemWS/")]
    public interface IWebAppStoreProductHook
    {
        [OperationContract(Action = "http://directa.melravik.com/ExternalSystemWS/GetAppStoreProductHookData", ReplyAction = "http://directa.melravik.com/ExternalSystemWS/GetAppStoreProductHookData")]
        string GetAppStoreProductHookData(string xml);
    }
}
