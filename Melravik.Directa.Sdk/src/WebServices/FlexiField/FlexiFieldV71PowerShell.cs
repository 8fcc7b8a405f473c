/*
 * Exposes the three FlexiField web-service operations by running the PowerShell entry script
 * Initial.ps1 and returning an object the script filled in. Each operation resolves a script
 * folder from the physical path of the current HTTP request and opens a trace activity context. It
 * then loads cmdlets from two assemblies, publishes the request settings and a fresh result object
 * as script variables, runs the script, and reads the result variable back by the same name. The
 * $FlexiFieldOperation variable tells the shared entry script which of the three calls is running.
 * Failures are tagged with the script folder, traced as errors and rethrown through
 * AsFaultException, and the trace context is finished on both paths.
 */
using System;
using System.ServiceModel.Activation;
using Melravik.Directa.Sdk.Diagnostics;
using Melravik.Directa.Sdk.PowerShell;
using System.IO;

namespace Melravik.Directa.Sdk.WebServices.FlexiField
{
    public class FlexiFieldV71PowerShell : WebServiceFlexiFieldBase_V71
    {
        #region WebServiceFlexiFieldBase_V71 Members

        /// <summary>
        /// Builds the configuration by handing an empty FlexiFieldConfiguration to the script as
        /// $FlexiFieldConfiguration and returning what that variable holds after Initial.ps1 runs.
        /// </summary>
        public override FlexiFieldConfiguration GetFlexiFieldConfiguration(FlexiFieldSettings flexiFieldSettings)
        {
            // Resolved before the try block, so a failure here, such as a missing HttpContext, is
            // neither traced nor converted by the handler below.
            string scriptDirectory = PowerShellRunner.GetDefaultScriptRoot(System.Web.HttpContext.Current.Request.PhysicalPath);

            // Started before the try so that every context opened here is finished in the finally
            // block, and the begin and end verbose lines fall in the same activity.
            TraceWriter.Current.StartActivityContext();
            TraceWriter.Current.AsVerbose("FlexiField adapter, GetFlexiFieldConfiguration call, begin  '{0}'", scriptDirectory);

            try
            {
                // The name passed to AddVariable for the result object must match the name passed
                // to GetVariableValue exactly; if one side is renamed, the method reads a
                // different variable.
                return new PowerShellRunner(scriptDirectory)
                    .AddCmdletsFromAssembly(typeof(PowerShell.Cmdlets.GetDapiIntegrationSettingsCmdlet).Assembly)
                    .AddCmdletsFromAssembly(System.Reflection.Assembly.GetExecutingAssembly())
                    .AddHttpContextVariables(System.Web.HttpContext.Current)
                    .AddVariable("DirectaApiUri", flexiFieldSettings.DirectaApiUri)
                    .AddVariable("CultureCode", flexiFieldSettings.CultureCode)
                    .AddVariable("RequestId", flexiFieldSettings.RequestId)
                    .AddVariable("Parameters", flexiFieldSettings.Parameters)
                    .AddVariable("FlexiFieldConfiguration", new FlexiFieldConfiguration())
                    .AddVariable("FlexiFieldSettings", flexiFieldSettings)
                    .AddVariable("FlexiFieldOperation", FlexiFieldOperation.GetConfiguration)
                    .AddVariable("AdditionalData", this.AdditionalData)
                    .Run(null, null, "Initial.ps1")
                    .GetVariableValue<FlexiFieldConfiguration>("FlexiFieldConfiguration");
            }
            catch (Exception exception)
            {
                // Records the folder on the exception itself, so the error trace on the next line
                // shows which script set failed.
                exception.Data.Add("ScriptDirectory", scriptDirectory);
                TraceWriter.Current.AsError(exception);
                // The caller receives the object returned by AsFaultException, not the original
                // exception.
                throw exception.AsFaultException();
            }
            finally
            {
                // Runs on success and failure alike and closes the context opened before the try.
                TraceWriter.Current.AsVerbose("FlexiField adapter, GetFlexiFieldConfiguration call, end  '{0}'", scriptDirectory);
                TraceWriter.Current.FinishActivityContext();
            }
        }

        /// <summary>
        /// Follows the same flow as GetFlexiFieldConfiguration, but the result is a FlexiFieldData
        /// exchanged through $FlexiFieldData, and the operation flag is GetData.
        /// </summary>
        public override FlexiFieldData GetFlexiFieldData(FlexiFieldSettings flexiFieldSettings)
        {
            // Built from the folder of the requested file plus PowerShellScripts\FlexiField\
            // rather than through GetDefaultScriptRoot; for a physical path C:\site\FlexiField.svc
            // this gives C:\site\PowerShellScripts\FlexiField\. Like the line above it, this runs
            // outside the try.
            string scriptDirectory = Path.Combine(Path.GetDirectoryName(System.Web.HttpContext.Current.Request.PhysicalPath), @"PowerShellScripts\FlexiField\");

            TraceWriter.Current.StartActivityContext();
            TraceWriter.Current.AsVerbose("FlexiField adapter, GetFlexiFieldData call, begin  '{0}'", scriptDirectory);

            try
            {
                return new PowerShellRunner(scriptDirectory)
                    .AddCmdletsFromAssembly(typeof(PowerShell.Cmdlets.GetDapiIntegrationSettingsCmdlet).Assembly)
                    .AddCmdletsFromAssembly(System.Reflection.Assembly.GetExecutingAssembly())
                    .AddHttpContextVariables(System.Web.HttpContext.Current)
                    .AddVariable("DirectaApiUri", flexiFieldSettings.DirectaApiUri)
                    .AddVariable("CultureCode", flexiFieldSettings.CultureCode)
                    .AddVariable("RequestId", flexiFieldSettings.RequestId)
                    .AddVariable("Parameters", flexiFieldSettings.Parameters)
                    .AddVariable("FlexiFieldData", new FlexiFieldData())
                    .AddVariable("FlexiFieldSettings", flexiFieldSettings)
                    .AddVariable("FlexiFieldOperation", FlexiFieldOperation.GetData)
                    .AddVariable("AdditionalData", this.AdditionalData)
                    .Run(null, null, "Initial.ps1")
                    .GetVariableValue<FlexiFieldData>("FlexiFieldData");
            }
            catch (Exception exception)
            {
                exception.Data.Add("ScriptDirectory", scriptDirectory);
                TraceWriter.Current.AsError(exception);
                throw exception.AsFaultException();
            }
            finally
            {
                TraceWriter.Current.AsVerbose("FlexiField adapter, GetFlexiFieldData call, end  '{0}'", scriptDirectory);
                TraceWriter.Current.FinishActivityContext();
            }
        }

        /// <summary>
        /// Follows the same flow again for user filters; the script variable is $FlexiFieldFilters,
        /// not named after the type, and both the seed and the read use that name.
        /// </summary>
        public override FlexiFieldUserFilters GetFlexiFieldUserFilters(FlexiFieldSettings flexiFieldSettings)
        {
            // Uses the same folder rule as GetFlexiFieldData.
            string scriptDirectory = Path.Combine(Path.GetDirectoryName(System.Web.HttpContext.Current.Request.PhysicalPath), @"PowerShellScripts\FlexiField\");

            TraceWriter.Current.StartActivityContext();
            TraceWriter.Current.AsVerbose("FlexiField adapter, GetFlexiFieldUserFilters call, begin  '{0}'", scriptDirectory);

            try
            {
                return new PowerShellRunner(scriptDirectory)
                    .AddCmdletsFromAssembly(typeof(PowerShell.Cmdlets.GetDapiIntegrationSettingsCmdlet).Assembly)
                    .AddCmdletsFromAssembly(System.Reflection.Assembly.GetExecutingAssembly())
                    .AddHttpContextVariables(System.Web.HttpContext.Current)
                    .AddVariable("DirectaApiUri", flexiFieldSettings.DirectaApiUri)
                    .AddVariable("CultureCode", flexiFieldSettings.CultureCode)
                    .AddVariable("RequestId", flexiFieldSettings.RequestId)
                    .AddVariable("Parameters", flexiFieldSettings.Parameters)
                    .AddVariable("FlexiFieldFilters", new FlexiFieldUserFilters())
                    .AddVariable("FlexiFieldSettings", flexiFieldSettings)
                    .AddVariable("FlexiFieldOperation", FlexiFieldOperation.GetFilters)
                    .AddVariable("AdditionalData", this.AdditionalData)
                    .Run(null, null, "Initial.ps1")
                    .GetVariableValue<FlexiFieldUserFilters>("FlexiFieldFilters");
            }
            catch (Exception exception)
            {
                exception.Data.Add("ScriptDirectory", scriptDirectory);
                TraceWriter.Current.AsError(exception);
                throw exception.AsFaultException();
            }
            finally
            {
                TraceWriter.Current.AsVerbose("FlexiField adapter, GetFlexiFieldUserFilters call, end  '{0}'", scriptDirectory);
                TraceWriter.Current.FinishActivityContext();
            }
        }
        #endregion
    }
}
