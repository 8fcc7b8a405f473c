/*
 * Produces the hook data by running the Initial.ps1 script from a folder derived from the current
 * request's physical path, inside a diagnostic activity that the finally block closes. The script
 * gets this assembly's cmdlets, the HTTP context, an empty AppStoreProductHookData and the
 * settings as variables. The method returns whatever the AppStoreProductHookData variable holds
 * after the run, and the base class swaps a null for an empty object. Failures are logged with the
 * script folder and rethrown as a fault exception.
 */
using System;
using System.Reflection;
using System.ServiceModel;
using System.Web;

using Melravik.FrontOffice.Sdk.Diagnostics;
using Melravik.FrontOffice.Sdk.PowerShell;

namespace Melravik.FrontOffice.Sdk.Adapters.AppStore.V80 {
	/// <summary>
	/// Web service class for the PowerShell based app store product hook adapter.
	/// </summary>
	public class AppStoreProductHookPowerShell : WebServiceAppStoreProductHookBase {
		/// <summary>
		/// Get the app store product hook data.
		/// </summary>
		/// <param name="appStoreProductHookSettings">App store product hook settings.</param>
		/// <returns>App store product hook data.</returns>
		public override AppStoreProductHookData GetAppStoreProductHookData(AppStoreProductHookSettings appStoreProductHookSettings) {
			// This runs before the try, so a missing HttpContext.Current fails here without being
			// traced or turned into a fault.
			var scriptDirectory = PowerShellRunner.GetScriptRoot(HttpContext.Current.Request.PhysicalPath);
			DiagnosticTrace.Sdk.StartActivityContext();
			DiagnosticTrace.Sdk.AsVerbose("App Store Product adapter begin '{0}'", scriptDirectory);
			try {
				return new PowerShellRunner(scriptDirectory)
					.AddCmdletsFromAssembly(Assembly.GetExecutingAssembly())
					.AddHttpContextVariables(HttpContext.Current)
					.AddVariable("AppStoreProductHookData", new AppStoreProductHookData())
					.AddVariable("AppStoreSettings", appStoreProductHookSettings)
					.AddVariable("AdditionalData", AdditionalData).AddVariable("DirectaApiUri", appStoreProductHookSettings.DirectaApiUri)
					.AddVariable("Parameters", appStoreProductHookSettings.Parameters)
					.Run(null, null, "Initial.ps1", null)
					.GetVariableValue<AppStoreProductHookData>("AppStoreProductHookData");
			}
			catch (Exception exception) {
				// Attaches the script folder to the exception so the logged error shows which
				// script root was used.
				exception.Data.Add("ScriptDirectory", scriptDirectory);
				DiagnosticTrace.Sdk.AsError(exception);
				throw exception.AsFaultException();
			}
			finally {
				DiagnosticTrace.Sdk.AsVerbose("App Store Product adapter end '{0}'", scriptDirectory);
				DiagnosticTrace.Sdk.FinishActivityContext();
			}
		}
	}
}
