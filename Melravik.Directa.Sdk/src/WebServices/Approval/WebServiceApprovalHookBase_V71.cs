/*
 * Exposes the version 7.1 approval hook as a service operation and forwards each call unchanged to
 * the protected abstract ProcessApprovalHook.
 */
namespace Melravik.Directa.Sdk.WebServices.Approval {
    using System.ServiceModel;
    using System.ServiceModel.Activation;

    [ServiceBehavior(Namespace = "http://directa.melravik.com/ExternalSystemWS/")]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [XmlSerializerFormat(Use = OperationFormatUse.Literal, Style = OperationFormatStyle.Document)]
    public abstract class WebServiceApprovalHookBase_V71 : IWebServiceApprovalHook_V71 {
        protected abstract void ProcessApprovalHook(int requestId, string clientIdentifier, string directaAPIUrl, int approvalMemberId);

        /// <summary>
        /// The public operation adds no checks or conversion, so argument validation is up to the
        /// implementation.
        /// </summary>
        public void ApprovalHook(int requestId, string clientIdentifier, string directaAPIUrl, int approvalMemberId) {
            this.ProcessApprovalHook(requestId, clientIdentifier, directaAPIUrl, approvalMemberId);
        }
    }
}
