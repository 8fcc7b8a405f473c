/*
 * Base WCF service for the request export hook; the public RequestExport operation passes its
 * three arguments unchanged to ProcessRequestExport, which subclasses implement. Unlike the update
 * hook base, it does not derive from WebServiceBase, and its subclass passes no $AdditionalData to
 * the script.
 */
using System.ServiceModel;
using System.ServiceModel.Activation;
using Melravik.Directa.Sdk;
using Melravik.Directa.Sdk.Diagnostics;
using Melravik.Directa.Sdk.PowerShell;

namespace Melravik.Directa.Sdk.WebServices.Request
{
    [ServiceBehavior(Namespace = "http://directa.melravik.com/ExternalSystemWS/")]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [XmlSerializerFormat(Use = OperationFormatUse.Literal, Style = OperationFormatStyle.Document)]
    public abstract class WebServiceRequestExportHookBase_V71 : IWebServiceRequestExportHook_V71
    {
        #region IWebServiceRequestExportHook_V710 Members

        public void RequestExport(int requestId, string clientIdentifier, string directaAPIUrl)
        {
            this.ProcessRequestExport(requestId, clientIdentifier, directaAPIUrl);
        }

        protected abstract void ProcessRequestExport(int requestId, string clientIdentifier, string directaAPIUrl);
        #endregion
    }
}
