/*
 * Stores a user's access right names and answers, ignoring case, whether a given right is present.
 * It gives the answer either as a bool or by throwing a SecurityException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melravik.FrontOffice.Sdk;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Security
{
    [Serializable]
    public class AccessRights : IAccessRights
    {
        List<string> rights = new List<string>();

        public AccessRights()
        {
        }

        public AccessRights(IEnumerable<string> accessRights)
        {
            // AddRange throws ArgumentNullException for a null sequence, and duplicate names are
            // kept.
            this.rights.AddRange(accessRights);
        }

        public IEnumerable<string> Rights
        {
            // The read-only wrapper stops callers from adding rights by casting back to a list.
            get { return this.rights.AsReadOnly(); }
        }

        public bool HasAccessRight(string requiredAccessRight)
        {
            // Matching is ordinal and ignores case, so "approve" finds a stored "APPROVE".
            return this.Rights.Contains(requiredAccessRight, StringComparer.OrdinalIgnoreCase);
        }

        public void AssertHasAccessRight(string requiredAccessRight)
        {
            if (!this.HasAccessRight(requiredAccessRight))
            {
                throw new System.Security.SecurityException("User does not have the required rights. '{0}' is required.".FormatValue(requiredAccessRight));
            }
        }
    }
}
