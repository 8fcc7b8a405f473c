/*
 * Declares an internal source that returns the PowerShell scripts as a list of ScriptInfo entries.
 */
using System.Collections.Generic;

namespace Melravik.FrontOffice.Sdk.DataMigration
{
    internal interface IScriptGetter
    {
        List<ScriptInfo> GetPowerShellScripts();
    }
}
