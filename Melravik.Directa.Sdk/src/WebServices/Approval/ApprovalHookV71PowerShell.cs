/*
 * Handles an approval hook call by running Initial.ps1 from the script root derived from the
 * current request's physical path. It passes the request id, client identifier, API address and
 * approval member id as script variables. Nothing is returned, and failures are traced with the
 * script directory attached and rethrown as a fault.
 */
namespace Melravik.Directa.Sdk.WebServices.Approval {
    using Melravik.Directa.Sdk.Diagnostics;
    using Melravik.Directa.Sdk.PowerShell;
    using System;
    using System.Reflection;
    using System.ServiceModel;
    using System.Web;

    public class ApprovalHookV71PowerShell : WebServiceApprovalHookBase_V71 {
        protected override void ProcessApprovalHook(int requestId, string clientIdentifier, string directaAPIUrl, int approvalMemberId) {
            string scriptDirectory = PowerShellRunner.GetDefaultScriptRoot(HttpContext.Current.Request.PhysicalPath);
            TraceWriter.Current.StartActivityContext();
            TraceWriter.Current.AsVerbose("ApprovalHook adapter begin '{0}'", scriptDirectory);
            try {
                new PowerShellRunner(scriptDirectory)
                   .AddCmdletsFromAssembly(Assembly.GetExecutingAssembly())
                   .AddHttpContextVariables(HttpContext.Current)
                   .AddVariable("AdapterIdentifier", clientIdentifier)
                   .AddVariable("RequestId", requestId)
                   .AddVariable("DirectaApiUri", directaAPIUrl)
                   .AddVariable("ApprovalMemberId", approvalMemberId)
                   .Run(null, null, "Initial.ps1");
            } catch (Exception ex) {
                ex.Data.Add("ScriptDirectory", scriptDirectory);
                // Send trace
                TraceWriter.Current.AsError(ex);
                // Wrap and throw as a fault
                throw ex.AsFaultException();
            } finally {
                TraceWriter.Current.AsVerbose("ApprovalHook adapter end '{0}'", scriptDirectory);
                TraceWriter.Current.FinishActivityContext();
            }
        }
    }
}
