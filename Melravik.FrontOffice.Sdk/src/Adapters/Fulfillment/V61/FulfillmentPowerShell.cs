/*
 * Handles the older fulfillment hook by running the PowerShell scripts in the current request's
 * folder. Each call argument is passed in as a script variable, and the string the script leaves
 * in FulfillmentHookReturnData is returned.
 */
using System;
using System.Web;
using System.Reflection;
using System.ServiceModel;
using Melravik.FrontOffice.Sdk.PowerShell;

using System.ServiceModel.Activation;
using System.Ext;
using Melravik.FrontOffice.Sdk.Diagnostics;

namespace Melravik.FrontOffice.Sdk.Adapters.Fulfillment.V61
{
    public class FulfillmentPowerShell : WebServiceFulfillmentHookBase
    {
        #region Protected methods
        /// <summary>
        /// The base class's public Execute operation calls this method with the raw SOAP arguments.
        /// </summary>
        protected override string ProcessFulfillment(int activeTaskId, int directaRequestId, string directaApiUri, string connectaUrl, string requestXml)
        {
            string scriptDirectory = PowerShellRunner.GetScriptRoot(HttpContext.Current.Request.PhysicalPath);

            DiagnosticTrace.Sdk.StartActivityContext();
            DiagnosticTrace.Sdk.AsVerbose("FulfillmentHook adapter begin '{0}'", scriptDirectory);
            try
            {
                // FulfillmentHookReturnData starts as an empty string, so a script that never
                // assigns it produces an empty reply. Run takes no arguments here, unlike the
                // newer adapters that name Initial.ps1 and pass a culture code.
                return new PowerShellRunner(scriptDirectory)
                    .AddCmdletsFromAssembly(Assembly.GetExecutingAssembly())
                    .AddHttpContextVariables(HttpContext.Current)
                    .AddVariable("DirectaApiUri", directaApiUri)
                    .AddVariable("RequestId", directaRequestId)
                    .AddVariable("FulfillmentHookReturnData", string.Empty)
                    .AddVariable("ActivityInstanceId", activeTaskId)
                    .AddVariable("ConnectaUrl", connectaUrl)
                    .AddVariable("RequestXml", requestXml)
                    .Run()
                    .GetVariableValue<string>("FulfillmentHookReturnData");
            }
            catch (Exception e)
            {
                // Like the other adapters, it tags the exception with the script folder, logs it
                // and rethrows the result of AsFaultException.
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
        #endregion
    }
}
