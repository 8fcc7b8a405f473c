using System;

namespace Melravik.FrontOffice.Sdk.PowerShell.Cmdlets
{
    /// <summary>
    /// What Invoke-CommandLine writes: the program's output streams and exit code.
    /// </summary>
    [Serializable]
    public class ProcessResult
    {
        public string StandardOutput { get; set; }

        public string StandardError { get; set; }

        public int ExitCode { get; set; }
    }
}
