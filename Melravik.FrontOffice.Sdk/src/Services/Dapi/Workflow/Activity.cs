namespace Melravik.FrontOffice.Sdk.Services.Dapi.Workflow
{
	using System;
	using System.Runtime.Serialization;

	/// <summary>
	/// An activity.
	/// </summary>
	[Serializable]
	[DataContract(Name = "Activity", Namespace = DapiNamespace.Workflow)]
	public class Activity
	{
		/// <summary>
		/// Gets or sets the identifier.
		/// </summary>
		/// <value>The identifier.</value>
		[DataMember(Order = 1)]
		public int Id { get; set; }

		/// <summary>
		/// Gets or sets the public identifier.
		/// </summary>
		/// <value>The public identifier.</value>
		[DataMember(Order = 2)]
		public string ActivityId { get; set; }

		/// <summary>
		/// Gets or sets the type.
		/// </summary>
		/// <value>The type.</value>
		[DataMember(Order = 3)]
		public string ActivityType { get; set; }

		/// <summary>
		/// Gets or sets the display name.
		/// </summary>
		/// <value>The display name.</value>
		[DataMember(Order = 4)]
		public string DisplayName { get; set; }

		/// <summary>
		/// Gets or sets the comment.
		/// </summary>
		/// <value>The comment.</value>
		[DataMember(Order = 5)]
		public string Comment { get; set; }

		/// <summary>
		/// Gets or sets the date time of the activity was created.
		/// </summary>
		/// <value>The created date.</value>
		[DataMember(Order = 6)]
		public DateTime CreatedDate { get; set; }

		/// <summary>
		/// Gets or sets the date time of the activity was started on.
		/// </summary>
		/// <value>The started date.</value>
		[DataMember(Order = 7)]
		public DateTime? StartedDate { get; set; }

		/// <summary>
		/// Gets or sets the date time of the activity was completed by.
		/// </summary>
		/// <value>The completed date.</value>
		[DataMember(Order = 8)]
		public DateTime? CompletedDate { get; set; }

		/// <summary>
		/// Gets or sets the state.
		/// </summary>
		/// <value>The state.</value>
		[DataMember(Order = 9)]
		public WorkflowActivityState State { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this instance has error.
		/// </summary>
		/// <value><c>true</c> if this instance has error; otherwise, <c>false</c>.</value>
		[DataMember(Order = 10)]
		public bool HasError { get; set; }

		/// <summary>
		/// Gets or sets the last error.
		/// </summary>
		/// <value>The last error.</value>
		[DataMember(Order = 11)]
		public string LastError { get; set; }
		/// <summary>
		/// All members start at CLR defaults. CreatedDate is DateTime.MinValue rather than null,
		/// because unlike the other dates it is not nullable. State starts at its enum's zero
		/// value. Order values 1 to 11 fix the member sequence in the contract.
		/// </summary>
		public Activity()
		{
		}
	}
}
