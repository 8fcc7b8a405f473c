/*
 * Handles the XML-based fulfillment hook call. The parsed FulfillmentHookSettings are passed to
 * Initial.ps1 both field by field and as $FulfillmentHookSettings, and the method returns the
 * string left in $FulfillmentHookReturnData. Failures are tagged with the script folder, traced
 * and rethrown through AsFaultException.
 */
using System;
using System.ServiceModel.Activation;
using Melravik.Directa.Sdk.PowerShell;
using Melravik.Directa.Sdk.Diagnostics;

namespace Melravik.Directa.Sdk.WebServices.Fulfillment
{
    public class FulfillmentV80PowerShell : WebServiceFulfillmentHookBase_V80
    {
        /// <summary>
        /// settings is null when the incoming XML was blank, as
        /// FulfillmentHookSettings.CreateFromXml returns null then; the first settings access then
        /// throws inside the try and takes the error path.
        /// </summary>
        protected override string RequestFulfillment(FulfillmentHookSettings settings)
        {
            string scriptDirectory = PowerShellRunner.GetDefaultScriptRoot(System.Web.HttpContext.Current.Request.PhysicalPath);

            TraceWriter.Current.StartActivityContext();
            TraceWriter.Current.AsVerbose("FulfillmentHook adapter begin '{0}'", scriptDirectory);

            try
            {
                // $FulfillmentHookReturnData is seeded with an empty string, so that string is the
                // result unless the script assigns a new value.
                return new PowerShellRunner(scriptDirectory)
                    .AddCmdletsFromAssembly(System.Reflection.Assembly.GetExecutingAssembly())
                    .AddHttpContextVariables(System.Web.HttpContext.Current)
                    .AddVariable("DirectaApiUri", settings.DirectaApiUri)
                    .AddVariable("RequestId", settings.RequestId)
                    .AddVariable("Parameters", settings.Parameters)
                    .AddVariable("FulfillmentHookReturnData", string.Empty)
                    .AddVariable("FulfillmentHookSettings", settings)
                    .Run(null, null, "Initial.ps1")
                    .GetVariableValue<String>("FulfillmentHookReturnData");
            }
            catch (Exception exception)
            {
                exception.Data.Add("ScriptDirectory", scriptDirectory);
                TraceWriter.Current.AsError(exception);
                throw exception.AsFaultException();
            }
            finally
            {
                TraceWriter.Current.AsVerbose("FulfillmentHook adapter end '{0}'", scriptDirectory);
                TraceWriter.Current.FinishActivityContext();
            }
        }

    }

}
