/*
 * Exposes the request-update hook as a void service operation that forwards its arguments to an
 * abstract method for subclasses.
 */
using System.Web;
using System.ServiceModel;
using System.Ext;
using Melravik.FrontOffice.Sdk.Xml;
using System.ServiceModel.Activation;
using Melravik.FrontOffice.Sdk.Diagnostics;

namespace Melravik.FrontOffice.Sdk.Adapters.RequestUpdate.V71
{
    /// <summary>
    /// Allows ASP.NET compatibility with document/literal XmlSerializer messages, and derives from
    /// WebServiceBase.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ServiceBehavior(Namespace = "http://directa.melravik.com/ExternalSystemWS/")]
    [XmlSerializerFormat(Style = OperationFormatStyle.Document, Use = OperationFormatUse.Literal)]
    public abstract class WebServiceRequestUpdateHookBase : WebServiceBase, IWebServiceRequestUpdateHook
    {
        /// <summary>
        /// Forwards the arguments unchanged and adds no handling of its own.
        /// </summary>
        public void UpdateHook(int requestId, string clientIdentifier, string directaAPIUrl)
        {
            ProcessUpdateHook(requestId, clientIdentifier, directaAPIUrl);
        }

        /// <summary>
        /// Implementations report failure only by throwing.
        /// </summary>
        protected abstract void ProcessUpdateHook(int requestId, string clientIdentifier, string directaAPIUrl);
    }
}
