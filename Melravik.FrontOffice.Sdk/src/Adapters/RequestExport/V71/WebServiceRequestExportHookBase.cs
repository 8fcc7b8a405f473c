/*
 * Exposes the request-export hook as a void service operation that forwards its three arguments to
 * an abstract method for subclasses.
 */
using System.Web;
using System.ServiceModel;
using System.Ext;
using Melravik.FrontOffice.Sdk.Xml;
using System.ServiceModel.Activation;

namespace Melravik.FrontOffice.Sdk.Adapters.RequestExport.V71
{
    using Diagnostics;

    /// <summary>
    /// Allows ASP.NET compatibility with document/literal XmlSerializer messages. Unlike several
    /// other hook bases here, this one implements its interface without deriving from
    /// WebServiceBase.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ServiceBehavior(Namespace = "http://directa.melravik.com/ExternalSystemWS/")]
    [XmlSerializerFormat(Style = OperationFormatStyle.Document, Use = OperationFormatUse.Literal)]
    public abstract class WebServiceRequestExportHookBase : IWebServiceRequestExportHook
    {
        #region IWebServiceRequestExportHook implementation
        /// <summary>
        /// Forwards the arguments unchanged, in the same order.
        /// </summary>
        public void RequestExport(int requestId, string clientIdentifier, string directaAPIUrl)
        {
            ProcessRequestExport(requestId, clientIdentifier, directaAPIUrl);
        }
        #endregion

        #region Protected methods
        /// <summary>
        /// Implementations do the export work and report failure only by throwing.
        /// </summary>
        protected abstract void ProcessRequestExport(int requestId, string clientIdentifier, string directaAPIUrl);
        #endregion
    }
}
