/*
 * Renders HTML produced by a PowerShell script as a web control. At render time it runs the script
 * named by Script, or Initial.ps1 when Script is empty, from the PowerShellScripts\Webcontrol
 * folder beside the requested page. It then writes the ReturnHtml of the ResponseData variable.
 * When the page holds a SecuredFrameControl, that control's WebControlSettings and the API details
 * taken from them are also passed to the script. PowerShell errors are rethrown as a chain of
 * plain exceptions, each carrying the script position of its error.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Melravik.FrontOffice.Sdk.Diagnostics;
using Melravik.FrontOffice.Sdk.PowerShell;
using Melravik.FrontOffice.Sdk.Services.Dapi;

namespace Melravik.FrontOffice.Sdk.Web
{
    [DefaultProperty("Text")]
    [ToolboxData("<{0}:PowerShellControl runat=server></{0}:PowerShellControl>")]
    public class PowerShellControl : WebControl
    {
        [Bindable(true)]
        [Category("Data")]
        [DefaultValue("")]
        [Localizable(true)]
        public string Script
        {
            get
            {
                // Kept in ViewState so a value set in code survives postbacks. A missing entry
                // reads as empty, which Render treats as no script given.
                var s = (string) ViewState["Script"];
                return s ?? string.Empty;
            }
            set { ViewState["Script"] = value; }
        }

        protected override void Render(HtmlTextWriter output)
        {
            if (DesignMode)
            {
                output.Write("Returns the Response property from the PowerShell script");
                return;
            }
            // Example: a physical path of C:\site\pages\a.aspx gives
            // C:\site\pages\PowerShellScripts\Webcontrol\.
            var scriptDirectory = Path.Combine(Path.GetDirectoryName(HttpContext.Current.Request.PhysicalPath),
                "PowerShellScripts\\Webcontrol\\");
            DiagnosticTrace.Sdk.StartActivityContext();
            DiagnosticTrace.Sdk.AsVerbose("Web control begin '{0}', ScriptName: '{1}'", scriptDirectory, Script);
            try
            {
                var runner = new PowerShellRunner(scriptDirectory)
                    .AddCmdletsFromAssembly(Assembly.GetExecutingAssembly())
                    .AddHttpContextVariables(HttpContext.Current)
                    .AddVariable("ResponseData", new ResponseData());

                var securedFrameControl = SecuredFrameControl.GetCurrent(Page);
                if (securedFrameControl != null)
                {
                    // Read once into a local because every read of WebControlSettings builds a new
                    // DirectaApi and throws when the security token is missing.
                    var webControlSettings = securedFrameControl.WebControlSettings;
                    runner.AddVariable("WebControlSettings", webControlSettings)
                        .AddVariable("DirectaApiUri", webControlSettings.DirectaApi.Url)
                        .AddVariable("DirectaApi", webControlSettings.DirectaApi)
                        .AddVariable("CultureCode", webControlSettings.UserCulture);
                }

                if (Script.IsNullOrEmpty())
                {
                    runner.Run(null, null, "Initial.ps1");
                }
                else
                {
                    runner.Run(null, null, Script);
                }

                output.Write(runner.GetVariableValue<ResponseData>("ResponseData").ReturnHtml);
            }
            catch (RuntimeException ex)
            {
                DiagnosticTrace.Sdk.AsError(ex);
                // Example: if GetAllExceptions yields A, B, C, reversing gives C, B, A. C becomes
                // the innermost cause and A the outermost, so the thrown chain follows
                // GetAllExceptions order.
                var errorList = ex.GetAllExceptions().Reverse().Where(ae => ae is IContainsErrorRecord).ToList();
                Exception cause = null;
                foreach (var exception in errorList)
                {
                    var errorRecord = (exception as IContainsErrorRecord).ErrorRecord;
                    cause = cause == null
                        ? new Exception("{0} {1}".FormatValue(exception.Message,
                            errorRecord.InvocationInfo.PositionMessage))
                        : new Exception("{0} {1}".FormatValue(exception.Message,
                            errorRecord.InvocationInfo.PositionMessage), cause);
                }

                // This is thrown from inside a catch clause, so the general Exception handler
                // below does not see it and does not log it a second time.
                throw cause;
            }
            catch (Exception ex)
            {
                DiagnosticTrace.Sdk.AsError(ex);
                throw;
            }
            finally
            {
                DiagnosticTrace.Sdk.AsVerbose("Web control end '{0}'", scriptDirectory);
                DiagnosticTrace.Sdk.FinishActivityContext();
            }
        }
    }
}
