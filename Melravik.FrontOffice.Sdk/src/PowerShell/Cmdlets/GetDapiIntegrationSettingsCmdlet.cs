/*
 * Implements Get-DapiIntegrationSettings: fetches all integration settings from the given
 * DirectaApi and writes the resulting IntegrationSettings object. ClientId, null when omitted, is
 * passed unchanged to GetAllIntegrationSettings.
 */
using System;
using System.Management.Automation;
using Melravik.FrontOffice.Sdk.Services.Dapi;
using Melravik.FrontOffice.Sdk.Services.Dapi.Settings;

namespace Melravik.FrontOffice.Sdk.PowerShell.Cmdlets
{
    [Cmdlet(VerbsCommon.Get, "DapiIntegrationSettings")]
    [Serializable]
    public class GetDapiIntegrationSettingsCmdlet : Cmdlet
    {
        [Parameter(Mandatory = true, Position = 0)]
        public DirectaApi DirectaApi { get; set; }

        [Parameter(Mandatory = false, Position = 1)]
        public int? ClientId { get; set; }

        protected override void ProcessRecord()
        {
            IntegrationSettings integrationSettings = DirectaApi.GetAllIntegrationSettings(ClientId);
            WriteObject(integrationSettings);
        }
    }
}
