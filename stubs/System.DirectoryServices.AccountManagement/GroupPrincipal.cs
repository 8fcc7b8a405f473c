// Stand-in for System.DirectoryServices.AccountManagement.GroupPrincipal: a group, as the AD hooks
// use it: found by DN, members added or removed, saved. Groups are groupOfNames entries whose
// member attribute holds the members' DNs.

namespace System.DirectoryServices.AccountManagement
{
    [DirectoryObjectClass("groupOfNames")]
    public class GroupPrincipal : Principal
    {
        public GroupPrincipal(PrincipalContext context)
        {
            Context = context;
            Members = new PrincipalCollection(this);
        }

        public static GroupPrincipal FindByIdentity(PrincipalContext context, IdentityType identityType, string identityValue)
        {
            return (GroupPrincipal)FindByIdentityWithType(context, typeof(GroupPrincipal), identityType, identityValue);
        }

        /// <summary>
        /// Add and Remove are kept until Save writes them.
        /// </summary>
        public PrincipalCollection Members { get; }

        internal override void StageChanges(DirectoryEntry entry)
        {
            Members.StageChanges(entry);
        }
    }
}
