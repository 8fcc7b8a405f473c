/*
 * Declares an internal runner that executes a script file given by path and name, yields dynamic
 * results and reports text through a callback.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;

namespace Melravik.FrontOffice.Sdk.DataMigration
{
    internal interface IPowerShellScriptRunner
    {
        IEnumerable<dynamic> RunScriptFile(string pathAndName);
        Action<string> MessageLogger { get; set; }
    }
}
