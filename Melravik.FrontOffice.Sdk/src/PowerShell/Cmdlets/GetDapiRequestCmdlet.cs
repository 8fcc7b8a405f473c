/*
 * Implements Get-DapiRequest: fetches a request through the V5 call of the given DirectaApi and
 * writes the DirectaRequest to the pipeline.
 */
using System;
using System.Management.Automation;
using Melravik.FrontOffice.Sdk.Services.Dapi;
using Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5;

namespace Melravik.FrontOffice.Sdk.PowerShell.Cmdlets
{
	[Cmdlet(VerbsCommon.Get, "DapiRequest")]
	[Serializable]
	public class GetDapiRequestCmdlet : Cmdlet
	{
		[Parameter(Mandatory = true, Position = 0)]
		public DirectaApi DirectaApi { get; set; }

		/// <summary>
		/// Not mandatory, so omitting it asks GetRequestV5 for request 0.
		/// </summary>
		[Parameter(Mandatory = false, Position = 1)]
		public int RequestId { get; set; }

		protected override void ProcessRecord()
		{
			DirectaRequest request = DirectaApi.GetRequestV5(RequestId);
			WriteObject(request);
		}
	}
}
