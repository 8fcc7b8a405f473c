/*
 * Handles the request export hook by running Initial.ps1 with the request id, the client
 * identifier and the API address as script variables. Nothing is read back, so the script's work
 * shows only through its own side effects. Failures are tagged with the script folder, traced and
 * rethrown through AsFaultException, and the trace activity context is finished in the finally
 * block.
 */
using System;
using System.ServiceModel.Activation;
using Melravik.Directa.Sdk.PowerShell;
using Melravik.Directa.Sdk.Diagnostics;

namespace Melravik.Directa.Sdk.WebServices.Request
{
    public class RequestExportV71PowerShell : WebServiceRequestExportHookBase_V71
    {

        /// <summary>
        /// clientIdentifier reaches the script as $AdapterIdentifier, not under its own name.
        /// </summary>
        protected override void ProcessRequestExport(int requestId, string clientIdentifier, string directaAPIUrl)
        {
            // Resolved outside the try, so a failure here is not tagged or traced by the handler
            // below.
            string scriptDirectory = PowerShellRunner.GetDefaultScriptRoot(System.Web.HttpContext.Current.Request.PhysicalPath);

            TraceWriter.Current.StartActivityContext();
            TraceWriter.Current.AsVerbose("Request Export adapter begin '{0}'", scriptDirectory);

            try
            {
                new PowerShellRunner(scriptDirectory)
                    .AddCmdletsFromAssembly(System.Reflection.Assembly.GetExecutingAssembly())
                    .AddHttpContextVariables(System.Web.HttpContext.Current)
                    .AddVariable("AdapterIdentifier", clientIdentifier)
                    .AddVariable("RequestId", requestId)
                    .AddVariable("DirectaApiUri", directaAPIUrl)
                    .Run(null, null, "Initial.ps1");
            }
            catch (Exception exception)
            {
                exception.Data.Add("ScriptDirectory", scriptDirectory);
                TraceWriter.Current.AsError(exception);
                throw exception.AsFaultException();
            }
            finally
            {
                TraceWriter.Current.AsVerbose("Request Export adapter end '{0}'", scriptDirectory);
                TraceWriter.Current.FinishActivityContext();
            }
        }

    }

}
