/*
 * Provides the PowerShell host that a runspace is created with. Its name is fixed and its version
 * is that of the SDK assembly. Its GUID and its cultures are fixed when each host object is built.
 * Its user interface is built around the prompt callback that the runner passes in.
 */
using System;
using System.Globalization;
using System.Management.Automation.Host;

namespace Melravik.FrontOffice.Sdk.PowerShell
{
    /// <summary>
    /// The host a runner's scripts run in: no console; the culture is the thread's at the start of
    /// the run.
    /// </summary>
    internal class AdapterPSHost : PSHost
    {
        private readonly AdapterPSHostUserInterface ui;
        /// <summary>
        /// Field initialisers run when the host is constructed, so these hold the thread's cultures
        /// at that moment. PowerShellRunner creates the host after it has applied cultureCode, so
        /// the host reports the culture of the run.
        /// </summary>
        private readonly CultureInfo culture = CultureInfo.CurrentCulture;
        private readonly CultureInfo uiCulture = CultureInfo.CurrentUICulture;

        public AdapterPSHost(Func<string> promptUser)
        {
            // promptUser may be null; the UI fails only when a script actually asks for input.
            ui = new AdapterPSHostUserInterface(promptUser);
        }

        public override string Name
        {
            get { return "Melravik.FrontOffice.Sdk"; }
        }

        public override Version Version
        {
            get { return GetType().Assembly.GetName().Version; }
        }

        public override Guid InstanceId { get; } = Guid.NewGuid();

        public override PSHostUserInterface UI
        {
            get { return ui; }
        }

        public override CultureInfo CurrentCulture
        {
            get { return culture; }
        }

        public override CultureInfo CurrentUICulture
        {
            get { return uiCulture; }
        }
    }
}
