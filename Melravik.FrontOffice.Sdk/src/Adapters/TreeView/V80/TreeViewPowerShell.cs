/*
 * Serves tree view data by running a PowerShell script from a script folder that
 * PowerShellRunner.GetScriptRoot derives from the current request's physical path. GetTreeViewData
 * gives a runner the assembly's cmdlets, the HTTP context variables, the field settings and an
 * empty TreeViewData. It then runs Initial.ps1 with the culture code and returns whatever the
 * TreeViewData variable holds afterwards. Each call is wrapped in a DiagnosticTrace.Sdk activity
 * context, which the finally block closes whether the call succeeds or fails.
 */
using System;
using System.Reflection;
using System.Web;
using Melravik.FrontOffice.Sdk.Diagnostics;
using Melravik.FrontOffice.Sdk.PowerShell;
using Melravik.FrontOffice.Sdk.Services;
using Melravik.FrontOffice.Sdk.Services.Dapi;
using Melravik.FrontOffice.Sdk.Xml;

namespace Melravik.FrontOffice.Sdk.Adapters.TreeView.V80
{
    public class TreeViewPowerShell : WebServiceTreeViewBase
    {
        public override TreeViewData GetTreeViewData(TreeViewFieldSettings treeViewFieldSettings)
        {
            var scriptDirectory = PowerShellRunner.GetScriptRoot(HttpContext.Current.Request.PhysicalPath);

            DiagnosticTrace.Sdk.StartActivityContext();
            DiagnosticTrace.Sdk.AsVerbose("TreeView adapter begin '{0}'", scriptDirectory);

            try
            {
                // The script sees the settings both field by field and whole as TreeViewSettings.
                // The result is read back by variable name, so the script must leave its output in
                // TreeViewData.
                var runner = new PowerShellRunner(scriptDirectory)
                    .AddCmdletsFromAssembly(Assembly.GetExecutingAssembly())
                    .AddHttpContextVariables(HttpContext.Current)
                    .AddVariable("DirectaApiUri", treeViewFieldSettings.DirectaApiUri)
                    .AddVariable("CultureCode", treeViewFieldSettings.CultureCode)
                    .AddVariable("RequestId", treeViewFieldSettings.RequestId)
                    .AddVariable("Parameters", treeViewFieldSettings.Parameters)
                    .AddVariable("TreeViewData", new TreeViewData())
                    .AddVariable("TreeViewSettings", treeViewFieldSettings)
                    .AddVariable("AdditionalData", AdditionalData);

                runner.Run(null, null, "Initial.ps1", treeViewFieldSettings.CultureCode);
                return runner.GetVariableValue<TreeViewData>("TreeViewData");
            }
            catch (Exception ex)
            {
                ex.Data.Add("ScriptDirectory", scriptDirectory);
                DiagnosticTrace.Sdk.AsError(ex);
                throw ex.AsFaultException();
            }
            finally
            {
                DiagnosticTrace.Sdk.AsVerbose("TreeView adapter end '{0}'", scriptDirectory);
                DiagnosticTrace.Sdk.FinishActivityContext();
            }
        }
    }
}
