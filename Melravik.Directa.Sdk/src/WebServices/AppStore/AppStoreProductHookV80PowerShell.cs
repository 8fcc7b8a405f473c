/*
 * Answers the product hook by running a PowerShell script and returning the object it leaves in a
 * shared variable. The script root comes from the physical path of the current HTTP request.
 * Initial.ps1 runs there with the settings, additional data and a fresh AppStoreProductHookData
 * injected as variables, and that variable is read back as the result.
 */
namespace Melravik.Directa.Sdk.WebServices.AppStore {
    using Melravik.Directa.Sdk.Diagnostics;
    using Melravik.Directa.Sdk.PowerShell;
    using System;
    using System.Reflection;
    using System.ServiceModel;
    using System.Web;
    
    public class AppStoreProductHookV80PowerShell : WebServiceAppStoreProductHookBase_80 {
        public override AppStoreProductHookData GetAppStoreProductHookData(AppStoreProductHookSettings appStoreProductHookSettings) {
            string scriptDirectory = PowerShellRunner.GetDefaultScriptRoot(HttpContext.Current.Request.PhysicalPath);
            TraceWriter.Current.StartActivityContext();
            TraceWriter.Current.AsVerbose("App Store Product adapter begin '{0}'", scriptDirectory);
            try {
                // Whatever the AppStoreProductHookData variable holds after the script runs is
                // returned; a null there becomes an empty reply in the base class.
                return new PowerShellRunner(scriptDirectory)
                    .AddCmdletsFromAssembly(Assembly.GetExecutingAssembly())
                    .AddHttpContextVariables(HttpContext.Current)
                    .AddVariable("AppStoreProductHookData", new AppStoreProductHookData())
                    .AddVariable("AppStoreSettings", appStoreProductHookSettings)
                    .AddVariable("AdditionalData", this.AdditionalData)
                    .AddVariable("DirectaApiUri", appStoreProductHookSettings.DirectaApiUri)
                    .AddVariable("Parameters", appStoreProductHookSettings.Parameters)
                    .Run(null, null, "Initial.ps1").GetVariableValue<AppStoreProductHookData>("AppStoreProductHookData");
            } catch (Exception ex) {
                // The script directory is added to the exception data before tracing, so the
                // logged error shows which script root failed.
                ex.Data.Add("ScriptDirectory", scriptDirectory);
                // Send trace
                TraceWriter.Current.AsError(ex);
                // Wrap and throw as a fault
                throw ex.AsFaultException();
            } finally {
                TraceWriter.Current.AsVerbose("App Store Product adapter end '{0}'", scriptDirectory);
                TraceWriter.Current.FinishActivityContext();
            }
        }
    }
}
