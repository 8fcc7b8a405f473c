/*
 * Declares a WCF contract that runs a scheduled task from an XML string; without IsOneWay the
 * caller still waits for an empty reply.
 */
using System.ServiceModel;

namespace Melravik.FrontOffice.Sdk.Adapters.Task.V80
{
    [ServiceContract(Namespace = "http://directa.melravik.com/ExternalSystemWS/")]
    public interface IWebServiceScheduledHookBase
    {
        [OperationContract(Action = "http://directa.melravik.com/ExternalSystemWS/ExecuteScheduledTask", ReplyAction = "http://directa.melravik.com/ExternalSystemWS/ExecuteScheduledTask")]
        void ExecuteScheduledTask(string xml);
    }
}
