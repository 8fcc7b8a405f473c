/*
 * Runs request validation through PowerShell scripts located from the current web request's
 * physical path. Every call argument, the extra data from the base class and an empty result
 * object are exposed to the script as variables. After Initial.ps1 has run, the result is read
 * back from its variable, and failures are logged and rethrown as faults.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Reflection;
using System.Web;
using System.Management.Automation;
using Melravik.FrontOffice.Sdk.Diagnostics;
using Melravik.FrontOffice.Sdk.PowerShell;

namespace Melravik.FrontOffice.Sdk.Adapters.RequestValidation.V82
{
    public class RequestValidationPowerShell : WebServiceRequestValidationHookBase
    {
        /// <summary>
        /// Implement this method to allow for custom validations to be carried out when saving, loading and purchasing a request.
        /// </summary>
        protected override RequestValidationResult ProcessRequestValidationHook(int requestId, string cultureCode, string requestStatus, string requestRole, string parameters, string clientIdentifier, string directaAPIUrl)
        {
            // This relies on HttpContext.Current, so it works only while an ASP.NET request is
            // being handled.
            var scriptDirectory = PowerShellRunner.GetScriptRoot(HttpContext.Current.Request.PhysicalPath);

            DiagnosticTrace.Sdk.StartActivityContext();
            DiagnosticTrace.Sdk.AsVerbose("Request Validation adapter begin '{0}'", scriptDirectory);

            try
            {
                // Some variable names differ from the parameter names: clientIdentifier is exposed
                // as AdapterIdentifier, and the API URL argument as DirectaApiUri. Reading
                // AdditionalData here creates it on first use. The script fills the
                // RequestValidationResult object it is given, and that variable's value is
                // returned.
                return new PowerShellRunner(scriptDirectory)
                    .AddCmdletsFromAssembly(Assembly.GetExecutingAssembly())
                    .AddHttpContextVariables(HttpContext.Current)
                    .AddVariable("AdapterIdentifier", clientIdentifier)
                    .AddVariable("Parameters", parameters)
                    .AddVariable("RequestId", requestId)
                    .AddVariable("CultureCode", cultureCode)
                    .AddVariable("RequestStatus", requestStatus)
                    .AddVariable("RequestRole", requestRole)
                    .AddVariable("DirectaApiUri", directaAPIUrl)
                    .AddVariable("AdditionalData", this.AdditionalData)
                    .AddVariable("RequestValidationResult", new RequestValidationResult())
                    .Run(null, null, "Initial.ps1", cultureCode)
                    .GetVariableValue<RequestValidationResult>("RequestValidationResult");
            }
            catch (Exception ex)
            {
                // The directory is attached to the exception before it is logged and converted
                // into a fault exception.
                ex.Data.Add("ScriptDirectory", scriptDirectory);
                DiagnosticTrace.Sdk.AsError(ex);
                throw ex.AsFaultException();
            }
            finally
            {
                // This runs on both paths, so each activity context that is started is finished
                // again.
                DiagnosticTrace.Sdk.AsVerbose("Request Validation adapter end '{0}'", scriptDirectory);
                DiagnosticTrace.Sdk.FinishActivityContext();
            }
        }
    }
}
