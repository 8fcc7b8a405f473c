/*
 * Tests PowerShellRunner against the script folder that belongs to data/Hook.svc under the test's
 * base directory. They check how that folder is derived from a called file's path, that variables
 * added before Run can be read back after it, that a culture code is applied for a run and the
 * thread's culture is restored whether the run succeeds or throws, and that a missing script fails
 * with its name in the message.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using Melravik.FrontOffice.Sdk.PowerShell;
using Xunit;

namespace Melravik.Tests
{
    public class PowerShellRunnerTests
    {
        /// <summary>
        /// Worked through the rule shown in the first test, data/Hook.svc maps to
        /// data/PowerShellScripts/Hook. Every test runs against that folder, so Initial.ps1 must
        /// exist in it.
        /// </summary>
        private static readonly string ScriptRoot = PowerShellRunner.GetScriptRoot(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "Hook.svc"));

        [Fact]
        public void ScriptRootIsTheFolderNamedAfterTheCalledFile()
        {
            // The called file's name without its extension becomes a subfolder of
            // PowerShellScripts, beside that file: site/Fulfillment.svc gives
            // site/PowerShellScripts/Fulfillment.
            Assert.Equal(Path.Combine("site", "PowerShellScripts", "Fulfillment"), PowerShellRunner.GetScriptRoot(Path.Combine("site", "Fulfillment.svc")));
            Assert.True(File.Exists(Path.Combine(ScriptRoot, "Initial.ps1")));
        }

        [Fact]
        public void VariablesAreReadBackAfterTheRun()
        {
            var data = new object();

            // AddVariable returns the runner, so calls chain and Run ends the chain.
            var runner = new PowerShellRunner(ScriptRoot)
                .AddVariable("Data", data)
                .AddVariable("Count", 3)
                .Run();

            // Same, not Equal: the very object that was added must come back.
            Assert.Same(data, runner.GetVariableValue<object>("Data"));
            Assert.Equal(3, runner.GetVariableValue<int>("Count"));
            // A name that was never set reads as null instead of throwing.
            Assert.Null(runner.GetVariableValue<string>("NotSet"));
        }

        [Fact]
        public void CultureIsAppliedForTheRunAndRestored()
        {
            var culture = Thread.CurrentThread.CurrentCulture;

            new PowerShellRunner(ScriptRoot).Run(null, null, "Initial.ps1", "de-DE");
            Assert.Equal(culture, Thread.CurrentThread.CurrentCulture);

            // An unknown culture code fails the run: the code is applied, not passed over.
            Assert.Throws<CultureNotFoundException>(() => new PowerShellRunner(ScriptRoot).Run(null, null, "Initial.ps1", "no-such-culture"));
            // Checked again after the throwing run, so the restore must happen on failure as well.
            Assert.Equal(culture, Thread.CurrentThread.CurrentCulture);
        }

        [Fact]
        public void MissingScriptFailsNamingIt()
        {
            var exception = Assert.Throws<FileNotFoundException>(() => new PowerShellRunner(ScriptRoot).Run(null, null, "Missing.ps1"));

            Assert.Contains("Missing.ps1", exception.Message);
        }
    }
}
