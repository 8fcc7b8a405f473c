/*
 * Handles the UI field-changed hook by running Initial.ps1 in the request's culture. The script
 * receives the parsed settings, the inherited AdditionalData and an empty FieldMessage, and the
 * FieldMessage is read back afterwards as the hook's answer.
 */
using Melravik.FrontOffice.Sdk.Diagnostics;
using Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5;
using Melravik.FrontOffice.Sdk.PowerShell;
using System;
using System.Ext;
using System.Reflection;
using System.Web;

namespace Melravik.FrontOffice.Sdk.Adapters.RequestUiFieldChanged.V80
{
    public class UIFieldChangedPowerShell : WebServiceUIFieldChangedHookBase
    {
        /// <summary>
        /// Returns the FieldMessage left in the session. The base turns a null result into an empty
        /// reply and serializes any other result.
        /// </summary>
        protected override FieldMessage ProcessUIFieldChanged(UIFieldChangedSettings uIFieldChangedSettings)
        {
            // This runs outside the try block, so a missing HTTP context is neither tagged nor
            // converted by AsFaultException.
            string scriptDirectory = PowerShellRunner.GetScriptRoot(HttpContext.Current.Request.PhysicalPath);
            DiagnosticTrace.Sdk.StartActivityContext();
            DiagnosticTrace.Sdk.AsVerbose("UIFieldChanged adapter begin '{0}'", scriptDirectory);
            try
            {
                // The Parameters variable holds the request-type parameter string. The field-level
                // parameter string, the users and the line details reach the script only through
                // the UiFieldChangedSettings object, whose name uses a lowercase i. Blank request
                // XML makes the settings null, and the first member access then fails inside the
                // try block.
                return new PowerShellRunner(scriptDirectory)
                    .AddCmdletsFromAssembly(Assembly.GetExecutingAssembly())
                    .AddHttpContextVariables(HttpContext.Current)
                    .AddVariable("DirectaApiUri", uIFieldChangedSettings.DirectaApiUri)
                    .AddVariable("CultureCode", uIFieldChangedSettings.CultureCode)
                    .AddVariable("RequestId", uIFieldChangedSettings.RequestId)
                    .AddVariable("Parameters", uIFieldChangedSettings.RequestTypeParameters)
                    .AddVariable("UiFieldChangedSettings", uIFieldChangedSettings)
                    .AddVariable("AdditionalData", AdditionalData)
                    .AddVariable("FieldMessage", new FieldMessage())
                    .Run(null, null, "Initial.ps1", uIFieldChangedSettings.CultureCode)
                    .GetVariableValue<FieldMessage>("FieldMessage");
            }
            catch (Exception e)
            {
                // The exception is tagged with the script folder, logged, and rethrown through
                // AsFaultException.
                e.Data.Add("ScriptDirectory", scriptDirectory);
                DiagnosticTrace.Sdk.AsError(e);
                throw e.AsFaultException();
            }
            finally
            {
                DiagnosticTrace.Sdk.AsVerbose("UIFieldChanged adapter end '{0}'", scriptDirectory);
                DiagnosticTrace.Sdk.FinishActivityContext();
            }
        }
    }
}
