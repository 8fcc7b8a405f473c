/*
 * Implements catalog import by running the PowerShell script Initial.ps1 from a script root
 * derived from the request's physical path. The parameters, the two ref values and an empty
 * CatalogData are exposed to the script as variables. After Run, TheresMore, OptionalState and
 * CatalogData are read back, so the script may either fill the given catalog or assign a new one.
 * Errors get the script directory attached, are traced, and are rethrown as a fault.
 */
using System;
using Melravik.FrontOffice.Sdk.PowerShell;
using System.Reflection;
using Melravik.FrontOffice.Sdk.Diagnostics;
using System.Web;
using Melravik.FrontOffice.Sdk.PowerShell.Cmdlets;

namespace Melravik.FrontOffice.Sdk.Adapters.Catalog.V1
{
    public class CatalogImportPowerShell : WebServiceCatalogImportBase
    {
        protected override CatalogData CreateCatalog(string parameters, ref bool theresMore, ref string optionalState)
        {
            var workingDirectory = PowerShellRunner.GetScriptRoot(HttpContext.Current.Request.PhysicalPath);
            // Started before try and finished in finally, so every call that reaches try closes
            // the activity context it opened, whether the script succeeds or fails.
            TraceWriter.Current.StartActivityContext();

            TraceWriter.Current.AsVerbose("Catalog Import begin '{0}'", workingDirectory);

            try
            {
                var catalogData = new CatalogData();
                var runner = new PowerShellRunner(workingDirectory)
                    .AddCmdletsFromAssembly(typeof(GetDapiIntegrationSettingsCmdlet).Assembly)
                    .AddCmdletsFromAssembly(MethodBase.GetCurrentMethod().DeclaringType.Assembly)
                    .AddHttpContextVariables(HttpContext.Current)
                    .AddVariable("Parameters", parameters)
                    .AddVariable("TheresMore", theresMore)
                    .AddVariable("OptionalState", optionalState)
                    .AddVariable("CatalogData", catalogData)
                    .Run(scriptCommand: "Initial.ps1");

                // Read back only after Run returns, so on an exception the caller's theresMore and
                // optionalState keep their incoming values.
                theresMore = runner.GetVariableValue<bool>("TheresMore");
                optionalState = runner.GetVariableValue<string>("OptionalState");
                return runner.GetVariableValue<CatalogData>("CatalogData");
            }
            catch (Exception ex)
            {
                ex.Data.Add("ScriptDirectory", workingDirectory);
                TraceWriter.Current.AsError(ex);
                throw ex.AsFaultException();
            }
            finally
            {
                TraceWriter.Current.AsVerbose("Catalog Import end '{0}'", workingDirectory);
                TraceWriter.Current.FinishActivityContext();
            }
        }
    }
}
