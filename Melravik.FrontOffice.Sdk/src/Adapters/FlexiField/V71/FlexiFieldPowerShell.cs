/*
 * Runs three FlexiField web-service operations through one PowerShell entry script, Initial.ps1,
 * found in the folder of the current request's physical file. Each override sets up a script
 * session with cmdlets from this assembly, HTTP context variables, fields from the settings, the
 * inherited AdditionalData and an empty result object. After the script runs, the override reads
 * that object back by its variable name, so the script's job is to fill it in. A
 * FlexiFieldOperation variable tells the shared script which result is wanted. Each call runs
 * inside a diagnostic activity context with begin and end trace lines, and a failure is logged and
 * rethrown through AsFaultException.
 */
using System;
using System.Web;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Activation;
using Melravik.FrontOffice.Sdk.PowerShell;
using System.Ext;
using Melravik.FrontOffice.Sdk.Diagnostics;

namespace Melravik.FrontOffice.Sdk.Adapters.FlexiField.V71
{
    /// <summary>
    /// The three overrides differ only in the result type, the result variable name and the
    /// operation value, so a change to the variables or to the error handling usually belongs in
    /// all three.
    /// </summary>
    public class FlexiFieldPowerShell : WebServiceFlexiFieldBase
    {
        /// <summary>
        /// Returns whatever FlexiFieldConfiguration object sits in the script variable
        /// FlexiFieldConfiguration after Initial.ps1 has run.
        /// </summary>
        public override FlexiFieldConfiguration GetFlexiFieldConfiguration(FlexiFieldSettings flexiFieldSettings)
        {
            // This runs before the activity context starts and outside the try block. If
            // HttpContext.Current or its request is missing, the exception escapes without the
            // ScriptDirectory entry, the error trace or the fault conversion.
            string scriptDirectory = PowerShellRunner.GetScriptRoot(HttpContext.Current.Request.PhysicalPath);

            // The finally block below finishes this context, so it is closed whether the script
            // succeeds or throws.
            DiagnosticTrace.Sdk.StartActivityContext();
            DiagnosticTrace.Sdk.AsVerbose("FlexiField adapter, GetFlexiFieldConfiguration call, begin  '{0}'", scriptDirectory);
            try
            {
                // The string names are the contract with the scripts. The empty
                // FlexiFieldConfiguration is added under the same name that GetVariableValue reads
                // back, so renaming one side without the other breaks the hand-off. Run receives
                // two nulls, the entry script name and the culture code from the settings.
                return new PowerShellRunner(scriptDirectory)
                     .AddCmdletsFromAssembly(Assembly.GetExecutingAssembly())
                     .AddHttpContextVariables(HttpContext.Current)
                     .AddVariable("DirectaApiUri", flexiFieldSettings.DirectaApiUri)
                     .AddVariable("CultureCode", flexiFieldSettings.CultureCode)
                     .AddVariable("RequestId", flexiFieldSettings.RequestId)
                     .AddVariable("Parameters", flexiFieldSettings.Parameters)
                     .AddVariable("FlexiFieldConfiguration", new FlexiFieldConfiguration())
                     .AddVariable("FlexiFieldSettings", flexiFieldSettings)
                     .AddVariable("FlexiFieldOperation", FlexiFieldOperation.GetConfiguration)
                     .AddVariable("AdditionalData", AdditionalData)
                     .Run(null, null, "Initial.ps1", flexiFieldSettings.CultureCode)
                     .GetVariableValue<FlexiFieldConfiguration>("FlexiFieldConfiguration");
            }
            catch (Exception e)
            {
                // The script folder is attached to the exception before logging, so the error
                // trace shows which folder's scripts were running.
                e.Data.Add("ScriptDirectory", scriptDirectory);
                DiagnosticTrace.Sdk.AsError(e);
                // The caller receives what AsFaultException builds from e, not e itself.
                throw e.AsFaultException();
            }
            finally
            {
                DiagnosticTrace.Sdk.AsVerbose("FlexiField adapter, GetFlexiFieldConfiguration call, end  '{0}'", scriptDirectory);
                DiagnosticTrace.Sdk.FinishActivityContext();
            }
        }

        /// <summary>
        /// Follows the same flow as the configuration call, with a new FlexiFieldData as the result
        /// slot and GetData as the operation value.
        /// </summary>
        public override FlexiFieldData GetFlexiFieldData(FlexiFieldSettings flexiFieldSettings)
        {
            string scriptDirectory = PowerShellRunner.GetScriptRoot(HttpContext.Current.Request.PhysicalPath);

            DiagnosticTrace.Sdk.StartActivityContext();
            DiagnosticTrace.Sdk.AsVerbose("FlexiField adapter, GetFlexiFieldData call, begin  '{0}'", scriptDirectory);
            try
            {
                return new PowerShellRunner(scriptDirectory)
                     .AddCmdletsFromAssembly(Assembly.GetExecutingAssembly())
                     .AddHttpContextVariables(HttpContext.Current)
                     .AddVariable("DirectaApiUri", flexiFieldSettings.DirectaApiUri)
                     .AddVariable("CultureCode", flexiFieldSettings.CultureCode)
                     .AddVariable("RequestId", flexiFieldSettings.RequestId)
                     .AddVariable("Parameters", flexiFieldSettings.Parameters)
                     .AddVariable("FlexiFieldData", new FlexiFieldData())
                     .AddVariable("FlexiFieldSettings", flexiFieldSettings)
                     .AddVariable("FlexiFieldOperation", FlexiFieldOperation.GetData)
                     .AddVariable("AdditionalData", AdditionalData)
                     .Run(null, null, "Initial.ps1", flexiFieldSettings.CultureCode)
                     .GetVariableValue<FlexiFieldData>("FlexiFieldData");
            }
            catch (Exception e)
            {
                e.Data.Add("ScriptDirectory", scriptDirectory);
                DiagnosticTrace.Sdk.AsError(e);
                throw e.AsFaultException();
            }
            finally
            {
                DiagnosticTrace.Sdk.AsVerbose("FlexiField adapter, GetFlexiFieldData call, end  '{0}'", scriptDirectory);
                DiagnosticTrace.Sdk.FinishActivityContext();
            }
        }

        /// <summary>
        /// The seeded and read-back variable is named FlexiFieldFilters, not after its type
        /// FlexiFieldUserFilters, and both lines must keep using that one name.
        /// </summary>
        public override FlexiFieldUserFilters GetFlexiFieldUserFilters(FlexiFieldSettings flexiFieldSettings)
        {
            string scriptDirectory = PowerShellRunner.GetScriptRoot(HttpContext.Current.Request.PhysicalPath);

            DiagnosticTrace.Sdk.StartActivityContext();
            DiagnosticTrace.Sdk.AsVerbose("FlexiField adapter, GetFlexiFieldUserFilters call, begin  '{0}'", scriptDirectory);
            try
            {
                return new PowerShellRunner(scriptDirectory)
                    .AddCmdletsFromAssembly(Assembly.GetExecutingAssembly())
                    .AddHttpContextVariables(HttpContext.Current)
                    .AddVariable("DirectaApiUri", flexiFieldSettings.DirectaApiUri)
                    .AddVariable("CultureCode", flexiFieldSettings.CultureCode)
                    .AddVariable("RequestId", flexiFieldSettings.RequestId)
                    .AddVariable("Parameters", flexiFieldSettings.Parameters)
                    .AddVariable("FlexiFieldFilters", new FlexiFieldUserFilters())
                    .AddVariable("FlexiFieldSettings", flexiFieldSettings)
                    .AddVariable("FlexiFieldOperation", FlexiFieldOperation.GetFilters)
                    .AddVariable("AdditionalData", AdditionalData)
                    .Run(null, null, "Initial.ps1", flexiFieldSettings.CultureCode)
                    .GetVariableValue<FlexiFieldUserFilters>("FlexiFieldFilters");
            }
            catch (Exception e)
            {
                e.Data.Add("ScriptDirectory", scriptDirectory);
                DiagnosticTrace.Sdk.AsError(e);
                throw e.AsFaultException();
            }
            finally
            {
                DiagnosticTrace.Sdk.AsVerbose("FlexiField adapter, GetFlexiFieldUserFilters call, end  '{0}'", scriptDirectory);
                DiagnosticTrace.Sdk.FinishActivityContext();
            }
        }
    }
}
