// Stand-in for PowerShell's runspace API: the session a runspace opens with (InitialSessionState,
// its cmdlet and variable entries), RunspaceFactory and Runspace, and the variables read back through
// SessionStateProxy. Opening a runspace copies the session's cmdlets and variables into it; commands
// run on it through PowerShell (PowerShell.cs).

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Management.Automation.Host;

namespace System.Management.Automation.Runspaces
{
    public class InitialSessionState
    {
        private InitialSessionState()
        {
        }

        /// <summary>
        /// PowerShell's default session holds its own commands; the stand-in has none, so this
        /// session starts empty.
        /// </summary>
        public static InitialSessionState CreateDefault()
        {
            return new InitialSessionState();
        }

        public Collection<SessionStateCommandEntry> Commands { get; } = new Collection<SessionStateCommandEntry>();

        public Collection<SessionStateVariableEntry> Variables { get; } = new Collection<SessionStateVariableEntry>();
    }

    public abstract class SessionStateCommandEntry
    {
        protected SessionStateCommandEntry(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public sealed class SessionStateCmdletEntry : SessionStateCommandEntry
    {
        public SessionStateCmdletEntry(string name, Type implementingType, string helpFileName)
            : base(name)
        {
            ImplementingType = implementingType;
        }

        public Type ImplementingType { get; }
    }

    public sealed class SessionStateVariableEntry
    {
        public SessionStateVariableEntry(string name, object value, string description)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public object Value { get; }
    }

    public static class RunspaceFactory
    {
        /// <summary>
        /// No script runs, so nothing reaches the host: it is not kept.
        /// </summary>
        public static Runspace CreateRunspace(PSHost host, InitialSessionState initialSessionState)
        {
            return new Runspace(initialSessionState);
        }
    }

    public sealed class Runspace : IDisposable
    {
        private readonly InitialSessionState initialSessionState;

        internal Runspace(InitialSessionState initialSessionState)
        {
            this.initialSessionState = initialSessionState;
            SessionStateProxy = new SessionStateProxy(Variables);
        }

        internal Dictionary<string, SessionStateCmdletEntry> Commands { get; } = new Dictionary<string, SessionStateCmdletEntry>(StringComparer.OrdinalIgnoreCase);

        internal Dictionary<string, object> Variables { get; } = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public SessionStateProxy SessionStateProxy { get; }

        public void Open()
        {
            foreach (var command in initialSessionState.Commands)
            {
                var cmdlet = command as SessionStateCmdletEntry;
                if (cmdlet != null)
                {
                    Commands[cmdlet.Name] = cmdlet;
                }
            }
            foreach (var variable in initialSessionState.Variables)
            {
                Variables[variable.Name] = variable.Value;
            }
        }

        public void Dispose()
        {
        }
    }

    public sealed class SessionStateProxy
    {
        private readonly Dictionary<string, object> variables;

        internal SessionStateProxy(Dictionary<string, object> variables)
        {
            this.variables = variables;
        }

        /// <summary>
        /// Null for a variable that is not set.
        /// </summary>
        public object GetVariable(string name)
        {
            object value;
            return variables.TryGetValue(name, out value) ? value : null;
        }
    }
}
