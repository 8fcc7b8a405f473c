// Stand-in for System.DirectoryServices.AccountManagement.PrincipalCollection: a group's members, as
// the AD group hooks change them (Add, Remove). Changes are kept until the group is saved, which
// writes them to the group's member attribute (the members' DNs).

using System.Collections.Generic;

namespace System.DirectoryServices.AccountManagement
{
    public class PrincipalCollection
    {
        private readonly GroupPrincipal group;
        private readonly List<string> added = new List<string>();
        private readonly List<string> removed = new List<string>();

        internal PrincipalCollection(GroupPrincipal group)
        {
            this.group = group;
        }

        public void Add(Principal principal)
        {
            removed.Remove(principal.DistinguishedName);
            added.Add(principal.DistinguishedName);
        }

        /// <summary>
        /// False when the principal is not a member.
        /// </summary>
        public bool Remove(Principal principal)
        {
            if (added.Remove(principal.DistinguishedName))
            {
                return true;
            }
            if (group.Entry == null || IndexOf(group.Entry.Properties["member"], principal.DistinguishedName) < 0)
            {
                return false;
            }
            removed.Add(principal.DistinguishedName);
            return true;
        }

        /// <summary>
        /// Stages the kept changes on the group's freshly loaded entry.
        /// </summary>
        internal void StageChanges(DirectoryEntry entry)
        {
            PropertyValueCollection members = entry.Properties["member"];
            foreach (string dn in added)
            {
                if (IndexOf(members, dn) < 0)
                {
                    members.Add(dn);
                }
            }
            foreach (string dn in removed)
            {
                int index = IndexOf(members, dn);
                if (index >= 0)
                {
                    // Mono sends the change for Remove(value); RemoveAt and Clear() would not reach
                    // the server.
                    members.Remove(members[index]);
                }
            }
            added.Clear();
            removed.Clear();
        }

        private static int IndexOf(PropertyValueCollection members, string dn)
        {
            for (int i = 0; i < members.Count; i++)
            {
                if (string.Equals(Convert.ToString(members[i]), dn, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
