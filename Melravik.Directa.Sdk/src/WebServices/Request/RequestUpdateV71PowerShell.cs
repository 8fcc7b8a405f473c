/*
 * Handles the request update hook in the same way as the export hook. Initial.ps1 runs with the
 * request id, the client identifier and the API address as variables, plus $AdditionalData from
 * the base class, and no result is read back. Errors are tagged with the script folder, traced and
 * rethrown through AsFaultException, and the activity context is finished in the finally block.
 */
using System;
using System.ServiceModel.Activation;
using Melravik.Directa.Sdk.PowerShell;
using Melravik.Directa.Sdk.Diagnostics;

namespace Melravik.Directa.Sdk.WebServices.Request
{
    public class RequestUpdateV71PowerShell : WebServiceRequestUpdateHookBase_V71
    {

        /// <summary>
        /// clientIdentifier is exposed to the script as $AdapterIdentifier.
        /// </summary>
        protected override void ProcessUpdateHook(int requestId, string clientIdentifier, string directaAPIUrl)
        {
            string scriptDirectory = PowerShellRunner.GetDefaultScriptRoot(System.Web.HttpContext.Current.Request.PhysicalPath);

            TraceWriter.Current.StartActivityContext();
            TraceWriter.Current.AsVerbose("Request Update adapter begin '{0}'", scriptDirectory);

            try
            {
                new PowerShellRunner(scriptDirectory)
                    .AddCmdletsFromAssembly(System.Reflection.Assembly.GetExecutingAssembly())
                    .AddHttpContextVariables(System.Web.HttpContext.Current)
                    .AddVariable("AdapterIdentifier", clientIdentifier)
                    .AddVariable("RequestId", requestId)
                    .AddVariable("DirectaApiUri", directaAPIUrl)
					.AddVariable("AdditionalData", this.AdditionalData)
                    .Run(null, null, "Initial.ps1");
            }
            catch (Exception exception)
            {
                // Records the folder on the exception before it is traced.
                exception.Data.Add("ScriptDirectory", scriptDirectory);
                TraceWriter.Current.AsError(exception);
                throw exception.AsFaultException();
            }
            finally
            {
                TraceWriter.Current.AsVerbose("Request Update adapter end '{0}'", scriptDirectory);
                TraceWriter.Current.FinishActivityContext();
            }
        }

    }

}
