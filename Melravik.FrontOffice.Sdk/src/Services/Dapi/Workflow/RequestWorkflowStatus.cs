namespace Melravik.FrontOffice.Sdk.Services.Dapi.Workflow
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	/// <summary>
	/// A Request Workflow Status
	/// </summary>
	[Serializable]
	[DataContract(Name = "RequestWorkflowStatus", Namespace = DapiNamespace.Workflow)]
	public class RequestWorkflowStatus
	{
		public RequestWorkflowStatus()
		{
			// These defaults apply only to locally constructed instances. A deserialized instance
			// gets no constructor call, so members missing from the message keep CLR defaults: a
			// zero enum, false, and a null list.
			this.RequestState = RequestState.Draft;
			WorkflowState = WorkflowActivityState.Undefined;
			WorkflowHasError = false;
			// The list is created here so callers can add activities without a null check.
			CurrentActivities = new List<Activity>();
		}
		/// <summary>
		/// Gets or sets the identifier.
		/// </summary>
		/// <value>
		/// The identifier.
		/// </value>
		[DataMember(Order = 1)]
		public int RequestId { get; set; }

		/// <summary>
		/// Gets or sets the state of the request.
		/// </summary>
		[DataMember(Order = 2)]
		public RequestState RequestState { get; set; }

		/// <summary>
		/// Gets or sets the workflow identifier.
		/// </summary>
		/// <value>
		/// The workflow identifier.
		/// </value>
		[DataMember(Order = 3)]
		public int WorkflowId { get; set; }

		/// <summary>
		/// Gets or sets the state of the workflow.
		/// </summary>
		/// <value>
		/// The workflow state.
		/// </value>
		[DataMember(Order = 4)]
		public WorkflowActivityState WorkflowState { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this instance has errors.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance has errors; otherwise, <c>false</c>.
		/// </value>
		[DataMember(Order = 5)]
		public bool WorkflowHasError { get; set; }

		/// <summary>
		/// Gets or sets the date time of the workflow was started.
		/// </summary>
		/// <value>
		/// The started date.
		/// </value>
		[DataMember(Order = 6)]
		public DateTime? StartedDate { get; set; }

		/// <summary>
		/// Gets or sets the completed date.
		/// </summary>
		[DataMember(Order = 7)]
		public DateTime? CompletedDate { get; set; }

		/// <summary>
		/// Gets or sets the collection of current activities.
		/// </summary>
		[DataMember(Order = 8)]
		public List<Activity> CurrentActivities { get; set; }
	}
}
