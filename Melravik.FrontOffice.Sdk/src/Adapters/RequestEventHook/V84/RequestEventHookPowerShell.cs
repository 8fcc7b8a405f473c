/*
 * Serves the OnLoad hook by running PowerShell scripts found next to the current web request's
 * physical path. The hook and a new, empty result object are exposed to the script as variables,
 * and the result is read back after the script has run.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Reflection;
using System.Web;
using System.Management.Automation;
using Melravik.FrontOffice.Sdk.Diagnostics;
using Melravik.FrontOffice.Sdk.PowerShell;

namespace Melravik.FrontOffice.Sdk.Adapters.RequestEventHook.V84
{
    public class RequestEventHookPowerShell : WebServiceRequestEventHookBase
    {
        public override RequestEventHookResult OnLoad(RequestEventHook<RequestEventHookEventOnLoad> requestEventHook)
        {
            // The script root comes from HttpContext.Current, so this method needs a live ASP.NET
            // request.
            var scriptDirectory = PowerShellRunner.GetScriptRoot(HttpContext.Current.Request.PhysicalPath);

            DiagnosticTrace.Sdk.StartActivityContext();
            DiagnosticTrace.Sdk.AsVerbose("Request Event Hook OnLoad adapter begin '{0}'", scriptDirectory);

            try
            {
                // The script fills the RequestEventHookResult variable, which is read back by name
                // at the end. Initial.ps1 runs under the current user's culture code.
                return new PowerShellRunner(scriptDirectory)
                    .AddCmdletsFromAssembly(Assembly.GetExecutingAssembly())
                    .AddHttpContextVariables(HttpContext.Current)
                    .AddVariable("RequestEventHook", requestEventHook)
                    .AddVariable("RequestEventHookResult", new RequestEventHookResult())
                    .Run(null, null, "Initial.ps1", requestEventHook.CurrentUser.CultureCode)
                    .GetVariableValue<RequestEventHookResult>("RequestEventHookResult");
            }
            catch (Exception ex)
            {
                // The script directory is recorded on the exception before it is logged and
                // rethrown as a fault.
                ex.Data.Add("ScriptDirectory", scriptDirectory);
                DiagnosticTrace.Sdk.AsError(ex);
                throw ex.AsFaultException();
            }
            finally
            {
                // This runs on both success and failure, so every activity context that is started
                // is also finished.
                DiagnosticTrace.Sdk.AsVerbose("Request Event Hook OnLoad adapter end '{0}'", scriptDirectory);
                DiagnosticTrace.Sdk.FinishActivityContext();
            }
        }
    }
}
