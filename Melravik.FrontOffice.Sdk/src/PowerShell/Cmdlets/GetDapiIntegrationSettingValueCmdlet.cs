/*
 * Implements Get-DapiIntegrationSettingValue: reads one setting, by section and name, from the
 * given DirectaApi and writes the string to the pipeline. It reads the client's value when
 * ClientId is given and the general value otherwise.
 */
using System;
using System.Management.Automation;
using Melravik.FrontOffice.Sdk.Services.Dapi;

namespace Melravik.FrontOffice.Sdk.PowerShell.Cmdlets
{
    [Cmdlet(VerbsCommon.Get, "DapiIntegrationSettingValue")]
    [Serializable]
    public class GetDapiIntegrationSettingValueCmdlet : Cmdlet
    {
        [Parameter(Mandatory = true, Position = 0)]
        public DirectaApi DirectaApi { get; set; }

        [Parameter(Mandatory = true, Position = 1)]
        public string SectionName { get; set; }

        [Parameter(Mandatory = true, Position = 2)]
        public string SettingName { get; set; }

        [Parameter(Mandatory = false, Position = 3)]
        public int? ClientId { get; set; }

        [Parameter(Mandatory = false, Position = 4)]
        public bool Optional { get; set; }

        protected override void ProcessRecord()
        {
            // With Optional set, a setting that doesn't exist yields an empty string and no lookup
            // is made. The existence check uses only section and name, whatever ClientId holds.
            if (this.Optional && !this.DirectaApi.DoesIntegrationSettingExist(SectionName, SettingName))
            {
                WriteObject(string.Empty);
                return;
            }

            string value = string.Empty;

            if (ClientId != null)
            {
                value = DirectaApi.GetIntegrationSettingValueForClient(ClientId.Value, SectionName, SettingName);
            }
            else
            {
                value = DirectaApi.GetIntegrationSettingValue(SectionName, this.SettingName);
            }
            
            WriteObject(value);
        }
    }
}
