namespace Melravik.FrontOffice.Sdk.Services.Dapi.Workflow
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	/// <summary>
	/// A Collection of RequestWorkflowStatus
	/// </summary>
	[Serializable]
	[CollectionDataContract(Name = "RequestWorkflowStatusCollection", Namespace = DapiNamespace.V1, ItemName = "RequestWorkflowStatus")]
	public class RequestWorkflowStatusCollection : List<RequestWorkflowStatus>
	{
	}
}
