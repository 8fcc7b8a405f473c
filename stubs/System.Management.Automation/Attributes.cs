// Stand-in for PowerShell's cmdlet attributes and verb names: the ones the SDK's cmdlets carry. The
// runner registers a cmdlet under "Verb-Noun" from its CmdletAttribute.

namespace System.Management.Automation
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CmdletAttribute : Attribute
    {
        public CmdletAttribute(string verbName, string nounName)
        {
            VerbName = verbName;
            NounName = nounName;
        }

        public string VerbName { get; }

        public string NounName { get; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
    public sealed class ParameterAttribute : Attribute
    {
        public bool Mandatory { get; set; }

        public int Position { get; set; }
    }

    /// <summary>
    /// The stand-in binds parameters without checking them against the set.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class ValidateSetAttribute : Attribute
    {
        public ValidateSetAttribute(params string[] validValues)
        {
        }
    }

    public static class VerbsCommon
    {
        public const string Get = "Get";
    }

    public static class VerbsLifecycle
    {
        public const string Invoke = "Invoke";
    }
}
