/*
 * Handles the newer fulfillment hook. Parsed settings go into a PowerShell session that runs
 * Initial.ps1 in the request's culture, and the string the script leaves in
 * FulfillmentHookReturnData is returned.
 */
using Melravik.FrontOffice.Sdk.Diagnostics;
using Melravik.FrontOffice.Sdk.PowerShell;
using System;
using System.Ext;
using System.Reflection;
using System.Web;

namespace Melravik.FrontOffice.Sdk.Adapters.Fulfillment.V80
{
    public class FulfillmentPowerShell : WebServiceFulfillmentHookBase
    {
        /// <summary>
        /// When the request XML was blank, settings is null. The first member access inside the try
        /// block then throws, so that case is logged and rethrown like a script failure.
        /// </summary>
        protected override string RequestFulfillment(FulfillmentHookSettings settings)
        {
            string scriptDirectory = PowerShellRunner.GetScriptRoot(HttpContext.Current.Request.PhysicalPath);

            DiagnosticTrace.Sdk.StartActivityContext();
            DiagnosticTrace.Sdk.AsVerbose("FulfillmentHook adapter begin '{0}'", scriptDirectory);
            try
            {
                // Only the API URI, request id and parameter string become separate variables.
                // WorkflowActivityInstanceId and CultureCode reach the script only through the
                // FulfillmentHookSettings object. The reply starts as an empty string, so a script
                // that never assigns it gives an empty reply.
                return new PowerShellRunner(scriptDirectory)
                    .AddCmdletsFromAssembly(Assembly.GetExecutingAssembly())
                    .AddHttpContextVariables(HttpContext.Current)
                    .AddVariable("DirectaApiUri", settings.DirectaApiUri)
                    .AddVariable("RequestId", settings.RequestId)
                    .AddVariable("Parameters", settings.Parameters)
                    .AddVariable("FulfillmentHookReturnData", string.Empty)
                    .AddVariable("FulfillmentHookSettings", settings)
                    .Run(null, null, "Initial.ps1", settings.CultureCode)
                    .GetVariableValue<string>("FulfillmentHookReturnData");
            }
            catch (Exception e)
            {
                // The exception is tagged with the script folder, logged, and rethrown through
                // AsFaultException.
                e.Data.Add("ScriptDirectory", scriptDirectory);
                DiagnosticTrace.Sdk.AsError(e);
                throw e.AsFaultException();
            }
            finally
            {
                DiagnosticTrace.Sdk.AsVerbose("FulfillmentHook adapter end '{0}'", scriptDirectory);
                DiagnosticTrace.Sdk.FinishActivityContext();
            }
        }
    }
}
