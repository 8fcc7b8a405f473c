/*
 * Implements Get-DirectaApi: for each input record it builds a DirectaApi client for the given URL
 * with anonymous authentication and writes it to the pipeline for later cmdlets to use.
 */
using System;
using System.Management.Automation;
using Melravik.Directa.Sdk.Services;

namespace Melravik.Directa.Sdk.PowerShell.Cmdlets
{
	[Cmdlet(VerbsCommon.Get, "DirectaApi")]
	[Serializable]
	public class GetDirectaApiCmdlet : Cmdlet
	{
		[Parameter(Mandatory = true, Position = 0)]
		public string DirectaApiUrl { get; set; }

		protected override void ProcessRecord()
		{
			DirectaApi directaApi = DirectaApi.CreateUsingAnonymousAuthentication(DirectaApiUrl);
			WriteObject(directaApi);
		}
	}
}
