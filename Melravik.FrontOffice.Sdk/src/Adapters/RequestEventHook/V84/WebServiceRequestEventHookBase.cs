/*
 * The web service entry point for request event hooks. It parses the incoming XML, passes OnLoad
 * events to a virtual handler and returns the result serialized as XML.
 */
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace Melravik.FrontOffice.Sdk.Adapters.RequestEventHook.V84
{
    [ServiceBehavior(Namespace = "http://directa.example/ExternalSystemWS/")]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [XmlSerializerFormat(Use = OperationFormatUse.Literal, Style = OperationFormatStyle.Document)]
    public abstract class WebServiceRequestEventHookBase : WebServiceBase, IWebServiceRequestEventHook
    {
        public string RequestEventHook(string xml)
        {
            var requestEventHookFactory = new RequestEventHookFactory();
            var requestEventHook = requestEventHookFactory.Create(xml);
            var requestEventHookResult = default(RequestEventHookResult);

            // The factory builds only OnLoad events; any other event name fails while parsing.
            if (requestEventHook.Event is RequestEventHookEventOnLoad)
            {
                requestEventHookResult = this.OnLoad((RequestEventHook<RequestEventHookEventOnLoad>)requestEventHook);
            }

            // When there is no result, the service answers null rather than an empty string.
            return requestEventHookResult == null ? null : requestEventHookResult.ToXml();
        }

        /// <summary>
        /// The default handler does nothing, so the service answers null unless a subclass
        /// overrides it.
        /// </summary>
        public virtual RequestEventHookResult OnLoad(RequestEventHook<RequestEventHookEventOnLoad> requestEventHook)
        {
            return null;
        }
    }
}
