// Stand-in for PowerShell's Cmdlet and PSCmdlet: the base classes of the SDK's cmdlets. A cmdlet runs
// either directly through Invoke (as Cmdlet.Invoke does: BeginProcessing, ProcessRecord and
// EndProcessing, the written objects returned) or as a command of a runspace (PowerShell.cs), where a
// PSCmdlet sees the runspace's variables through SessionState.PSVariable.

using System.Collections;
using System.Collections.Generic;

namespace System.Management.Automation
{
    public abstract class Cmdlet
    {
        private List<object> output;

        protected virtual void BeginProcessing()
        {
        }

        protected virtual void ProcessRecord()
        {
        }

        protected virtual void EndProcessing()
        {
        }

        public void WriteObject(object sendToPipeline)
        {
            output.Add(sendToPipeline);
        }

        /// <summary>
        /// Writes nothing: verbose output is off, as under PowerShell's default VerbosePreference.
        /// </summary>
        public void WriteVerbose(string text)
        {
        }

        /// <summary>
        /// Runs the cmdlet and returns the objects it wrote. A PSCmdlet needs a runspace and cannot be
        /// invoked this way.
        /// </summary>
        public IEnumerable Invoke()
        {
            if (this is PSCmdlet)
            {
                throw new InvalidOperationException("A PSCmdlet runs only as a command of a runspace.");
            }
            return Run();
        }

        internal List<object> Run()
        {
            output = new List<object>();
            BeginProcessing();
            ProcessRecord();
            EndProcessing();
            return output;
        }
    }

    public abstract class PSCmdlet : Cmdlet
    {
        public SessionState SessionState { get; internal set; }
    }

    public sealed class SessionState
    {
        internal SessionState(IDictionary<string, object> variables)
        {
            PSVariable = new PSVariableIntrinsics(variables);
        }

        public PSVariableIntrinsics PSVariable { get; }
    }

    /// <summary>
    /// The variables of the runspace that the cmdlet runs in.
    /// </summary>
    public sealed class PSVariableIntrinsics
    {
        private readonly IDictionary<string, object> variables;

        internal PSVariableIntrinsics(IDictionary<string, object> variables)
        {
            this.variables = variables;
        }

        /// <summary>
        /// Null for a variable that is not set.
        /// </summary>
        public object GetValue(string name)
        {
            object value;
            return variables.TryGetValue(name, out value) ? value : null;
        }

        public void Set(string name, object value)
        {
            variables[name] = value;
        }
    }
}
