/*
 * Get-AppSetting writes the appSettings value for Name from the application's configuration; a
 * missing key writes null to the pipeline.
 */
using System.Management.Automation;
using System.Configuration;

namespace Melravik.FrontOffice.Sdk.PowerShell.Cmdlets
{
    [Cmdlet(VerbsCommon.Get,"AppSetting")]
    public class GetAppSettingCmdlet : Cmdlet
    {
        public GetAppSettingCmdlet()
        {
        }

        [Parameter(Mandatory=true,Position=0)]
        public string Name { get; set; }

        protected override void ProcessRecord()
        {
            WriteObject(ConfigurationManager.AppSettings[Name]);
        }
    }
}
