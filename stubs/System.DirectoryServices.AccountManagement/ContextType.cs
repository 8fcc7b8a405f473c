// Stand-in for System.DirectoryServices.AccountManagement.ContextType: the kind of store a
// PrincipalContext reaches; the AD hooks use only Domain.

namespace System.DirectoryServices.AccountManagement
{
    public enum ContextType
    {
        Domain = 1
    }
}
