/*
 * Handles the older fulfillment hook call by running Initial.ps1 with the call's arguments exposed
 * as script variables, then returns the string the script leaves in $FulfillmentHookReturnData.
 * The script folder comes from GetDefaultScriptRoot applied to the request's physical path. Errors
 * are tagged with that folder, traced and rethrown through AsFaultException, and the activity
 * context opened before the try is finished in finally.
 */
using System;
using System.ServiceModel.Activation;
using Melravik.Directa.Sdk.PowerShell;
using Melravik.Directa.Sdk.Diagnostics;

namespace Melravik.Directa.Sdk.WebServices.Fulfillment
{
    public class FulfillmentV610PowerShell : WebServiceFulfillmentHookBase_V610
    {

        /// <summary>
        /// Receives the arguments that WebServiceFulfillmentHookBase_V610.Execute forwards
        /// unchanged; activeTaskId reaches the script as $ActivityInstanceId and directaRequestId
        /// as $RequestId.
        /// </summary>
        protected override string ProcessFulfillment(int activeTaskId, int directaRequestId, string directaApiUri, string connectaUrl, string requestXml)
        {
            // Computed outside the try, so errors while resolving it bypass the tagging and
            // tracing below.
            string scriptDirectory = PowerShellRunner.GetDefaultScriptRoot(System.Web.HttpContext.Current.Request.PhysicalPath);

            TraceWriter.Current.StartActivityContext();
            TraceWriter.Current.AsVerbose("FulfillmentHook adapter begin '{0}'", scriptDirectory);

            try
            {
                // No Parameters or settings object is passed in. The script receives the raw
                // request XML as $RequestXml and must parse it itself.
                // Returns an empty string unless the script reassigns $FulfillmentHookReturnData.
                return new PowerShellRunner(scriptDirectory)
                    .AddCmdletsFromAssembly(System.Reflection.Assembly.GetExecutingAssembly())
                    .AddHttpContextVariables(System.Web.HttpContext.Current)
                    .AddVariable("DirectaApiUri", directaApiUri)
                    .AddVariable("RequestId", directaRequestId)
                    .AddVariable("FulfillmentHookReturnData", string.Empty)
                    .AddVariable("ActivityInstanceId", activeTaskId)
                    .AddVariable("ConnectaUrl", connectaUrl)
                    .AddVariable("RequestXml", requestXml)
                    .Run(null, null, "Initial.ps1")
                    .GetVariableValue<String>("FulfillmentHookReturnData");
            }
            catch (Exception exception)
            {
                // Adds the folder to Data before tracing, so the logged error shows which script
                // set ran.
                exception.Data.Add("ScriptDirectory", scriptDirectory);
                TraceWriter.Current.AsError(exception);
                throw exception.AsFaultException();
            }
            finally
            {
                // Closes the activity context on both the success and the failure path.
                TraceWriter.Current.AsVerbose("FulfillmentHook adapter end '{0}'", scriptDirectory);
                TraceWriter.Current.FinishActivityContext();
            }
        }

    }

}
