/*
 * Declares a read-only typed event view of a request and its current user, plus a WCF contract
 * that exchanges XML strings.
 */
using System.ServiceModel;

namespace Melravik.FrontOffice.Sdk.Adapters.RequestEventHook.V84
{
    /// <summary>
    /// The out modifier makes T covariant, so a hook for a derived event type can be used where the
    /// base event type is expected.
    /// </summary>
    public interface IRequestEventHook<out T> where T : RequestEventHookEventBase
    {
        User CurrentUser { get; set; }

        Request Request { get; set; }

        T Event { get; }
    }

    [ServiceContract(Namespace = "http://directa.melravik.com/ExternalSystemWS/")]
    public interface IWebServiceRequestEventHook
    {
        [OperationContract(Action = "http://directa.melravik.com/ExternalSystemWS/RequestEventHook", ReplyAction = "http://directa.melravik.com/ExternalSystemWS/RequestEventHook")]
        string RequestEventHook(string xml);
    }
}
