namespace Melravik.FrontOffice.Sdk.Adapters.Approval.V71
{
	using System.ServiceModel;
	using System.ServiceModel.Activation;

	/// <summary>
	/// A base implementation of the IWebServiceApprovalHook interface.
	/// </summary>
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	[XmlSerializerFormat(Use = OperationFormatUse.Literal, Style = OperationFormatStyle.Document)]
	[ServiceBehavior(Namespace = "http://services.example/ExternalSystemWS/")]
	public abstract class WebServiceApprovalHookBase : IWebServiceApprovalHook
	{
		/// <summary>
		/// Processes the approval hook.
		/// </summary>
		/// <param name="requestId">The request identifier.</param>
		/// <param name="clientIdentifier">The client identifier.</param>
		/// <param name="directaAPIUrl">The directa API URL.</param>
		/// <param name="approvalMemberId">The approval member id.</param>
		protected abstract void ProcessApprovalHook(int requestId, string clientIdentifier, string directaAPIUrl, int approvalMemberId);

		/// <summary>
		/// The approval hook.
		/// </summary>
		/// <param name="requestId">The request identifier.</param>
		/// <param name="clientIdentifier">The client identifier.</param>
		/// <param name="directaAPIUrl">The directa API URL.</param>
		/// <param name="approvalMemberId">The approval member id</param>
		public void ApprovalHook(int requestId, string clientIdentifier, string directaAPIUrl, int approvalMemberId)
		{
			// The class attributes fix the wire contract: document/literal XmlSerializer messages
			// in the given service namespace. Changing either breaks callers built against it.
			// This call only forwards, so any exception from the override reaches WCF unchanged.
			this.ProcessApprovalHook(requestId, clientIdentifier, directaAPIUrl, approvalMemberId);
		}
	}
}
