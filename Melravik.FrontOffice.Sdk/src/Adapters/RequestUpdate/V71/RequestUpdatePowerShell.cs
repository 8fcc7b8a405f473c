/*
 * Handles the request-update hook by running the PowerShell scripts in the current request's
 * folder. The script receives the adapter identifier, request id, API URI and the inherited
 * AdditionalData, and nothing is returned.
 */
using System;
using System.Web;
using System.Reflection;
using System.ServiceModel;
using System.Ext;
using Melravik.FrontOffice.Sdk.Xml;
using Melravik.FrontOffice.Sdk.PowerShell;
using System.ServiceModel.Activation;
using Melravik.FrontOffice.Sdk.Diagnostics;

namespace Melravik.FrontOffice.Sdk.Adapters.RequestUpdate.V71
{
    public class RequestUpdatePowerShell : WebServiceRequestUpdateHookBase
    {
        #region Protected methods
        /// <summary>
        /// Called by the base class's UpdateHook with the same three arguments.
        /// </summary>
        protected override void ProcessUpdateHook(int requestId, string clientIdentifier, string directaAPIUrl)
        {
            string scriptDirectory = PowerShellRunner.GetScriptRoot(HttpContext.Current.Request.PhysicalPath);

            DiagnosticTrace.Sdk.StartActivityContext();
            DiagnosticTrace.Sdk.AsVerbose("Request Update adapter begin '{0}'", scriptDirectory);
            try
            {
                // Matches the export adapter's setup except for the AdditionalData variable, which
                // is available because the base class derives from WebServiceBase. Run takes no
                // arguments and its result is discarded.
                new PowerShellRunner(scriptDirectory)
                    .AddCmdletsFromAssembly(Assembly.GetExecutingAssembly())
                    .AddHttpContextVariables(HttpContext.Current)
                    .AddVariable("AdapterIdentifier", clientIdentifier)
                    .AddVariable("RequestId", requestId)
                    .AddVariable("DirectaApiUri", directaAPIUrl)
                    .AddVariable("AdditionalData", AdditionalData)
                    .Run();
            }
            catch (Exception e)
            {
                // The exception is tagged with the script folder, logged, and rethrown through
                // AsFaultException, which is the caller's only sign of failure.
                e.Data.Add("ScriptDirectory", scriptDirectory);
                DiagnosticTrace.Sdk.AsError(e);
                throw e.AsFaultException();
            }
            finally
            {
                DiagnosticTrace.Sdk.AsVerbose("Request Update adapter end '{0}'", scriptDirectory);
                DiagnosticTrace.Sdk.FinishActivityContext();
            }
        }
        #endregion
    }
}
