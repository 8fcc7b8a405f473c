/*
 * Runs a scheduled task by executing Initial.ps1 through a PowerShell runner rooted at the script
 * directory derived from the current request's physical path. Cmdlets from this assembly, the HTTP
 * context, the task settings and AdditionalData are exposed to the script as variables, and the
 * task's culture code is passed to the run. A diagnostic activity context is opened around the
 * run. A failure is tagged with the script directory, traced as an error and rethrown as a fault
 * exception.
 */
using System;
using Melravik.FrontOffice.Sdk.PowerShell;
using Melravik.FrontOffice.Sdk.Diagnostics;
using System.Web;
using System.Reflection;

namespace Melravik.FrontOffice.Sdk.Adapters.Task.V80
{
    public class ScheduledTaskPowerShell : WebServiceScheduledHookBase
    {
        protected override void Execute(ScheduledTaskSettings scheduledTaskSettings)
        {
            // The script root comes from the physical path of the request that triggered the task,
            // so this needs HttpContext.Current to be set.
            var scriptDirectory = PowerShellRunner.GetScriptRoot(HttpContext.Current.Request.PhysicalPath);

            DiagnosticTrace.Sdk.StartActivityContext();
            DiagnosticTrace.Sdk.AsVerbose("ScheduledTask adapter begin '{0}'", scriptDirectory);

            try
            {
                new PowerShellRunner(scriptDirectory)
                    .AddCmdletsFromAssembly(Assembly.GetExecutingAssembly())
                    .AddHttpContextVariables(HttpContext.Current)
                    .AddVariable("DirectaApiUri", scheduledTaskSettings.DirectaApiUri)
                    .AddVariable("Parameters", scheduledTaskSettings.ParameterString)
                    .AddVariable("ScheduledTaskSettings", scheduledTaskSettings)
                    .AddVariable("AdditionalData", AdditionalData)
                    .Run(null, null, "Initial.ps1", scheduledTaskSettings.CultureCode);
            }
            catch (Exception e)
            {
                // Attaching the directory to the exception means the traced error and the fault
                // both show which script root failed.
                e.Data.Add("ScriptDirectory", scriptDirectory);

                DiagnosticTrace.Sdk.AsError(e);
                throw e.AsFaultException();
            }
            finally
            {
                DiagnosticTrace.Sdk.AsVerbose("ScheduledTask adapter end '{0}'", scriptDirectory);
                // Being in finally, the activity context opened before the try is closed whether
                // the script succeeds or throws.
                DiagnosticTrace.Sdk.FinishActivityContext();
            }
        }
    }
}
