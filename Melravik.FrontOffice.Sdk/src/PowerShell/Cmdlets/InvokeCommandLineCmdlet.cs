/*
 * Implements Invoke-CommandLine: starts FileName with the given arguments and working directory
 * and no window, and captures its standard output and error. It waits for the process to exit,
 * then writes a ProcessResult holding both streams and the exit code. A non-zero exit code that
 * isn't listed in ValidExitCodes raises ApplicationFailedException with the captured output
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Management.Automation;


namespace Melravik.FrontOffice.Sdk.PowerShell.Cmdlets
{
	[Cmdlet(VerbsLifecycle.Invoke, "CommandLine")]
	[Serializable]
	public class InvokeCommandLineCmdlet : Cmdlet
	{
		[Parameter(Mandatory = true, Position = 0)]
		public string FileName { get; set; }

		[Parameter(Mandatory = false, Position = 1)]
		public string WorkingDirectory { get; set; }

		[Parameter(Mandatory = false, Position = 2)]
		public string Arguments { get; set; }

		/// <summary>
		/// Exit code 0 is always accepted; this list adds other codes to accept. For example, {1,
		/// 3} lets 3 pass while 2 still throws.
		/// </summary>
		[Parameter(Mandatory = false, Position = 3)]
		public List<int> ValidExitCodes { get; set; }

		protected override void ProcessRecord()
		{
			ProcessStartInfo procInfo = new ProcessStartInfo();

			procInfo.FileName = FileName;
			procInfo.WorkingDirectory = WorkingDirectory;
			procInfo.Arguments = Arguments;

			procInfo.CreateNoWindow = true;
			// Shell execution has to be off for the standard streams to be redirected.
			procInfo.UseShellExecute = false;

			procInfo.RedirectStandardOutput = true;
			procInfo.RedirectStandardError = true;

            ProcessResult processResult = new ProcessResult();

            WriteVerbose(string.Format("Invoke-CommandLine call to '{0} {1}'", FileName, Arguments));
			using (Process proc = Process.Start(procInfo))
			{
				// Stderr is read alongside stdout, so a child filling the stderr pipe first does
				// not block both processes.
				var standardError = proc.StandardError.ReadToEndAsync();
				processResult.StandardOutput = proc.StandardOutput.ReadToEnd();
				processResult.StandardError = standardError.Result;

				// Both streams have already been read to their end, so this only waits for the
				// process to finish and makes ExitCode readable.
				proc.WaitForExit();
				processResult.ExitCode = proc.ExitCode;

                if (processResult.ExitCode != 0)
                {
                    if (ValidExitCodes == null || !ValidExitCodes.Any(e => e == processResult.ExitCode))
                    {
                        throw new ApplicationFailedException(string.Format("Invalid Exit '{0}' returned from Invoke-CommandLine call to '{1} {2}' Standard output: {3}. Standard Error: {4}",
                            processResult.ExitCode,
                            FileName,
                            Arguments,
                            processResult.StandardOutput,
                            processResult.StandardError));
                    }
                }
			}

			WriteVerbose(string.Format("Invoke-CommandLine call to '{0} {1}' completed with exit code '{2}",
				FileName,
				Arguments,
				processResult.ExitCode));

			WriteObject(processResult);
		}
	}
}
