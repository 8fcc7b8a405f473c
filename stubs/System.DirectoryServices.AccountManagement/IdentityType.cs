// Stand-in for System.DirectoryServices.AccountManagement.IdentityType: how FindByIdentity reads the
// identity value; the AD hooks use these two.

namespace System.DirectoryServices.AccountManagement
{
    public enum IdentityType
    {
        /// <summary>An account name, searched as sAMAccountName; a "DOMAIN\name" value is searched by name.</summary>
        SamAccountName = 0,

        /// <summary>The distinguished name of the entry.</summary>
        DistinguishedName = 3
    }
}
