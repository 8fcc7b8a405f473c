// Stand-in for the attributes of System.DirectoryServices.AccountManagement that map a Principal
// subclass to the directory (as the AD group hooks' UserPrincipalEx uses them). DirectoryObjectClass is the
// objectClass that FindByIdentity searches for the class; the other two only record their value.

namespace System.DirectoryServices.AccountManagement
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class DirectoryRdnPrefixAttribute : Attribute
    {
        public DirectoryRdnPrefixAttribute(string rdnPrefix)
        {
            RdnPrefix = rdnPrefix;
        }

        public string RdnPrefix { get; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class DirectoryObjectClassAttribute : Attribute
    {
        public DirectoryObjectClassAttribute(string objectClass)
        {
            ObjectClass = objectClass;
        }

        public string ObjectClass { get; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class DirectoryPropertyAttribute : Attribute
    {
        public DirectoryPropertyAttribute(string schemaAttributeName)
        {
            SchemaAttributeName = schemaAttributeName;
        }

        public string SchemaAttributeName { get; }
    }
}
