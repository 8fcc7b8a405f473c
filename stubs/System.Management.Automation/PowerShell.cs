// Stand-in for PowerShell's PowerShell class (a pipeline run on a runspace) and PSObject.
//
// THIS STAND-IN DOES NOT INTERPRET SCRIPTS. Invoke runs one command:
// - the name of a cmdlet registered in the runspace's InitialSessionState: the cmdlet is created, the
//   parameters given with AddParameter are set on its properties, and it runs; its written objects
//   are returned;
// - the path of an existing .ps1 file: the file is not run. Nothing happens, so the runspace's
//   variables keep the values they were given;
// - anything else fails with a RuntimeException.

using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Management.Automation.Runspaces;
using System.Reflection;

namespace System.Management.Automation
{
    public sealed class PowerShell : IDisposable
    {
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private string command;

        private PowerShell()
        {
        }

        public static PowerShell Create()
        {
            return new PowerShell();
        }

        public Runspace Runspace { get; set; }

        public PowerShell AddCommand(string cmdlet)
        {
            return AddCommand(cmdlet, true);
        }

        /// <summary>
        /// useLocalScope chooses the scope a script runs in; no script runs here, so it changes
        /// nothing. One command per pipeline.
        /// </summary>
        public PowerShell AddCommand(string cmdlet, bool useLocalScope)
        {
            if (command != null)
            {
                throw new NotSupportedException("The stand-in runs one command per pipeline.");
            }
            command = cmdlet;
            return this;
        }

        public PowerShell AddParameter(string parameterName, object value)
        {
            parameters[parameterName] = value;
            return this;
        }

        public Collection<PSObject> Invoke()
        {
            return Invoke(null);
        }

        /// <summary>
        /// The input is not read: no script runs, and no cmdlet here takes pipeline input.
        /// </summary>
        public Collection<PSObject> Invoke(IEnumerable input)
        {
            if (Runspace == null)
            {
                throw new InvalidOperationException("No runspace is set.");
            }
            var output = new Collection<PSObject>();
            SessionStateCmdletEntry entry;
            if (Runspace.Commands.TryGetValue(command, out entry))
            {
                var cmdlet = (Cmdlet)Activator.CreateInstance(entry.ImplementingType);
                foreach (var parameter in parameters)
                {
                    var property = entry.ImplementingType.GetProperty(parameter.Key, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    if (property == null || !property.IsDefined(typeof(ParameterAttribute), true))
                    {
                        throw new RuntimeException("'" + command + "' has no parameter '" + parameter.Key + "'.");
                    }
                    property.SetValue(cmdlet, parameter.Value);
                }
                var psCmdlet = cmdlet as PSCmdlet;
                if (psCmdlet != null)
                {
                    psCmdlet.SessionState = new SessionState(Runspace.Variables);
                }
                foreach (var written in cmdlet.Run())
                {
                    output.Add(new PSObject(written));
                }
            }
            else if (!(command.EndsWith(".ps1", StringComparison.OrdinalIgnoreCase) && File.Exists(command)))
            {
                throw new RuntimeException("'" + command + "' is neither a cmdlet of the session nor a script file.");
            }
            return output;
        }

        public void Dispose()
        {
        }
    }

    public class PSObject
    {
        public PSObject(object obj)
        {
            BaseObject = obj;
        }

        public object BaseObject { get; }
    }
}
