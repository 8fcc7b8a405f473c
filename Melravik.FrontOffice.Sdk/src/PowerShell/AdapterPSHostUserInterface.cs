/*
 * Routes what a script writes to the host into DiagnosticTrace.Sdk by severity: plain, verbose and
 * debug text go out as verbose entries, and errors and warnings keep their own levels. Reading a
 * line is handed to the prompt callback that the runner supplied.
 */
using System;
using System.Management.Automation.Host;
using Melravik.FrontOffice.Sdk.Diagnostics;

namespace Melravik.FrontOffice.Sdk.PowerShell
{
    /// <summary>
    /// What a script writes to the host goes to the SDK's trace; a prompt for input is answered by
    /// the runner's promptUser.
    /// </summary>
    internal class AdapterPSHostUserInterface : PSHostUserInterface
    {
        private readonly AdapterPSHostRawUserInterface rawUI = new AdapterPSHostRawUserInterface();
        private readonly Func<string> promptUser;

        public AdapterPSHostUserInterface(Func<string> promptUser)
        {
            this.promptUser = promptUser;
        }

        public override PSHostRawUserInterface RawUI
        {
            get { return rawUI; }
        }

        public override string ReadLine()
        {
            // Throwing, rather than returning null, keeps a script from taking a missing answer
            // for an empty one.
            if (promptUser == null)
            {
                throw new InvalidOperationException("The script asks for input, and the runner has no user to prompt.");
            }
            return promptUser();
        }

        /// <summary>
        /// Each Write call makes its own trace entry, so text that a script writes in pieces shows
        /// up as separate entries rather than as one line.
        /// </summary>
        public override void Write(string value)
        {
            // The text is passed as an argument to a "{0}" format, so braces in script output are
            // not read as format items.
            DiagnosticTrace.Sdk.AsVerbose("{0}", value);
        }

        public override void WriteLine(string value)
        {
            DiagnosticTrace.Sdk.AsVerbose("{0}", value);
        }

        public override void WriteErrorLine(string value)
        {
            DiagnosticTrace.Sdk.AsError("{0}", value);
        }

        public override void WriteWarningLine(string message)
        {
            DiagnosticTrace.Sdk.AsWarning("{0}", message);
        }

        public override void WriteVerboseLine(string message)
        {
            DiagnosticTrace.Sdk.AsVerbose("{0}", message);
        }

        public override void WriteDebugLine(string message)
        {
            DiagnosticTrace.Sdk.AsVerbose("{0}", message);
        }
    }
}
