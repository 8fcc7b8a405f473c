/*
 * Base WCF service for the request update hook; UpdateHook forwards its three arguments unchanged
 * to the abstract ProcessUpdateHook. It derives from WebServiceBase, and since this class does not
 * declare AdditionalData, the AdditionalData read by RequestUpdateV71PowerShell is inherited
 * through WebServiceBase.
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
    public abstract class WebServiceRequestUpdateHookBase_V71 : WebServiceBase, IWebServiceRequestUpdateHook_V71
    {
        #region IWebServiceRequestUpdateHook_V710 Members

        public void UpdateHook(int requestId, string clientIdentifier, string directaAPIUrl)
        {
            this.ProcessUpdateHook(requestId, clientIdentifier, directaAPIUrl);
        }

        protected abstract void ProcessUpdateHook(int requestId, string clientIdentifier, string directaAPIUrl);
        #endregion
    }
}
