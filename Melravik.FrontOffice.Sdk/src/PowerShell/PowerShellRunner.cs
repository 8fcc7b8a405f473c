using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Reflection;
using System.Threading;
using System.Web;

namespace Melravik.FrontOffice.Sdk.PowerShell
{
    /// <summary>
    /// Runs a script of a script directory in a runspace of its own: the session holds the cmdlets
    /// and variables added to the runner, and the variables are read back after the run.
    /// </summary>
    public class PowerShellRunner
    {
        private readonly List<SessionStateCmdletEntry> cmdlets = new List<SessionStateCmdletEntry>();
        private readonly Dictionary<string, object> variables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public PowerShellRunner(string scriptDirectory)
        {
            ScriptDirectory = scriptDirectory;
        }

        public string ScriptDirectory { get; }

        /// <summary>
        /// The scripts of a hook: the folder PowerShellScripts/&lt;file name without extension&gt;
        /// beside the file called, e.g. site/PowerShellScripts/Fulfillment for site/Fulfillment.svc.
        /// </summary>
        public static string GetScriptRoot(string physicalPath)
        {
            return Path.Combine(Path.GetDirectoryName(physicalPath), "PowerShellScripts", Path.GetFileNameWithoutExtension(physicalPath));
        }

        /// <summary>
        /// Every public cmdlet class of the assembly, under its "Verb-Noun" name.
        /// </summary>
        public PowerShellRunner AddCmdletsFromAssembly(Assembly assembly)
        {
            foreach (var type in assembly.GetExportedTypes().Where(t => !t.IsAbstract && typeof(Cmdlet).IsAssignableFrom(t)))
            {
                var attribute = type.GetCustomAttribute<CmdletAttribute>();
                var name = attribute == null ? null : attribute.VerbName + "-" + attribute.NounName;
                if (name != null && cmdlets.All(c => c.Name != name))
                {
                    cmdlets.Add(new SessionStateCmdletEntry(name, type, null));
                }
            }
            return this;
        }

        /// <summary>
        /// $HttpContext, $Request and $Response; nothing without a context.
        /// </summary>
        public PowerShellRunner AddHttpContextVariables(HttpContext httpContext)
        {
            if (httpContext != null)
            {
                AddVariable("HttpContext", httpContext)
                    .AddVariable("Request", httpContext.Request)
                    .AddVariable("Response", httpContext.Response);
            }
            return this;
        }

        public PowerShellRunner AddVariable(string name, object value)
        {
            variables[name] = value;
            return this;
        }

        /// <summary>
        /// Runs the script (dot-sourced, so that it sets the runner's variables) with the thread's
        /// culture set to cultureCode, when given, for the run. promptUser answers the script's
        /// prompts for input.
        /// </summary>
        public PowerShellRunner Run(object inputObject = null, Func<string> promptUser = null, string scriptCommand = "Initial.ps1", string cultureCode = null)
        {
            var scriptPath = Path.Combine(ScriptDirectory, scriptCommand);
            if (!File.Exists(scriptPath))
            {
                throw new FileNotFoundException("PowerShell script '{0}' not found in '{1}'.".FormatValue(scriptCommand, ScriptDirectory), scriptPath);
            }

            var thread = Thread.CurrentThread;
            var culture = thread.CurrentCulture;
            var uiCulture = thread.CurrentUICulture;
            try
            {
                if (!cultureCode.IsTrimmedNullOrEmpty())
                {
                    thread.CurrentCulture = thread.CurrentUICulture = CultureInfo.GetCultureInfo(cultureCode);
                }

                var sessionState = InitialSessionState.CreateDefault();
                foreach (var cmdlet in cmdlets)
                {
                    sessionState.Commands.Add(cmdlet);
                }
                foreach (var variable in variables)
                {
                    sessionState.Variables.Add(new SessionStateVariableEntry(variable.Key, variable.Value, null));
                }

                using (var runspace = RunspaceFactory.CreateRunspace(new AdapterPSHost(promptUser), sessionState))
                {
                    runspace.Open();
                    using (var powerShell = System.Management.Automation.PowerShell.Create())
                    {
                        powerShell.Runspace = runspace;
                        powerShell.AddCommand(scriptPath, false).Invoke(inputObject == null ? null : new[] { inputObject });
                    }
                    foreach (var name in variables.Keys.ToList())
                    {
                        variables[name] = runspace.SessionStateProxy.GetVariable(name);
                    }
                }
            }
            finally
            {
                thread.CurrentCulture = culture;
                thread.CurrentUICulture = uiCulture;
            }
            return this;
        }

        /// <summary>
        /// The variable's value after the run; default(T) when it holds nothing.
        /// </summary>
        public T GetVariableValue<T>(string name)
        {
            object value;
            variables.TryGetValue(name, out value);
            var psObject = value as PSObject;
            if (psObject != null)
            {
                value = psObject.BaseObject;
            }
            return value == null ? default(T) : (T)value;
        }
    }
}
