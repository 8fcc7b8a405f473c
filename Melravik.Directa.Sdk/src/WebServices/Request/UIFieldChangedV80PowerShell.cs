/*
 * Handles the UI field-changed hook by running Initial.ps1 with the parsed settings and an empty
 * FieldMessage exposed as script variables. It returns the FieldMessage left in $FieldMessage,
 * which the base class turns into XML. Failures are tagged with the script folder, traced and
 * rethrown through AsFaultException, and the activity context is finished in the finally block.
 */
using System;
using System.ServiceModel.Activation;
using Melravik.Directa.Sdk.PowerShell;
using Melravik.Directa.Sdk.Diagnostics;

namespace Melravik.Directa.Sdk.WebServices.Request
{
    public class UIFieldChangedV80PowerShell : WebServiceUIFieldChangedHookBase_V80
    {
        #region WebServiceUIFieldChangedHookBase_V800 Members

        /// <summary>
        /// uiFieldChangedSettings is null when the incoming XML was blank; the first property
        /// access then throws inside the try and takes the error path.
        /// </summary>
        protected override FieldMessage ProcessUIFieldChanged(UIFieldChangedSettings uiFieldChangedSettings)
        {
            string scriptDirectory = PowerShellRunner.GetDefaultScriptRoot(System.Web.HttpContext.Current.Request.PhysicalPath);

            TraceWriter.Current.StartActivityContext();
            TraceWriter.Current.AsVerbose("UIFieldChanged adapter begin '{0}'", scriptDirectory);

            try
            {
                // $Parameters carries only the request-type parameter string; the field parameter
                // string and the other fields reach the script only through
                // $UiFieldChangedSettings. $RequestId can be null, because the setting is
                // nullable.
                return new PowerShellRunner(scriptDirectory)
                    .AddCmdletsFromAssembly(System.Reflection.Assembly.GetExecutingAssembly())
                    .AddHttpContextVariables(System.Web.HttpContext.Current)
                    .AddVariable("DirectaApiUri", uiFieldChangedSettings.DirectaApiUri)
                    .AddVariable("CultureCode", uiFieldChangedSettings.CultureCode)
                    .AddVariable("RequestId", uiFieldChangedSettings.RequestId)
                    .AddVariable("Parameters", uiFieldChangedSettings.RequestTypeParameters)
                    .AddVariable("UiFieldChangedSettings", uiFieldChangedSettings)
					.AddVariable("AdditionalData", this.AdditionalData)
                    .AddVariable("FieldMessage", new FieldMessage())
                    .Run(null, null, "Initial.ps1")
                    .GetVariableValue<FieldMessage>("FieldMessage");
            }
            catch(Exception exception) 
            {
                exception.Data.Add("ScriptDirectory", scriptDirectory);
                TraceWriter.Current.AsError(exception);
                throw exception.AsFaultException();
            }
            finally
            {
                TraceWriter.Current.AsVerbose("UIFieldChanged adapter end '{0}'", scriptDirectory);
                TraceWriter.Current.FinishActivityContext();
            }
        }

        #endregion
    }
}
