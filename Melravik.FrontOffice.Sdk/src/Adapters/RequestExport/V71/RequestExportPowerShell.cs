/*
 * Handles the request-export hook by running the PowerShell scripts in the current request's
 * folder with the adapter identifier, request id and API URI as variables. Nothing is returned, so
 * any effect of the call comes from what the scripts do.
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

namespace Melravik.FrontOffice.Sdk.Adapters.RequestExport.V71
{
    public class RequestExportPowerShell : WebServiceRequestExportHookBase
    {
        #region Protected methods
        /// <summary>
        /// Called by the base class's RequestExport with the same three arguments.
        /// </summary>
        protected override void ProcessRequestExport(int requestId, string clientIdentifier, string directaAPIUrl)
        {
            string scriptDirectory = PowerShellRunner.GetScriptRoot(HttpContext.Current.Request.PhysicalPath);

            DiagnosticTrace.Sdk.StartActivityContext();
            DiagnosticTrace.Sdk.AsVerbose("Request Export adapter begin '{0}'", scriptDirectory);
            try
            {
                // Run takes no arguments and its result is discarded. Unlike the update adapter,
                // no AdditionalData variable is added.
                new PowerShellRunner(scriptDirectory)
                    .AddCmdletsFromAssembly(Assembly.GetExecutingAssembly())
                    .AddHttpContextVariables(HttpContext.Current)
                    .AddVariable("AdapterIdentifier", clientIdentifier)
                    .AddVariable("RequestId", requestId)
                    .AddVariable("DirectaApiUri", directaAPIUrl)
                    .Run()
                    ;
            }
            catch (Exception e)
            {
                // Failures are tagged with the script folder, logged and rethrown through
                // AsFaultException. Success or failure is the only thing the caller learns.
                e.Data.Add("ScriptDirectory", scriptDirectory);
                DiagnosticTrace.Sdk.AsError(e);
                throw e.AsFaultException();
            }
            finally
            {
                DiagnosticTrace.Sdk.AsVerbose("Request Export adapter end '{0}'", scriptDirectory);
                DiagnosticTrace.Sdk.FinishActivityContext();
            }
        }
        #endregion
    }
}
