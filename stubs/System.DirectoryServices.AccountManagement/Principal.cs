// Stand-in for System.DirectoryServices.AccountManagement.Principal: a user or group entry of the
// directory, as the AD hooks use it. A principal found by FindByIdentity holds a Mono
// System.DirectoryServices.DirectoryEntry of its entry with the properties loaded (see
// PrincipalContext for its connection). Changes are staged on the principal and written by Save, each
// value as a string (Mono's LDAP client writes nothing else).

using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace System.DirectoryServices.AccountManagement
{
    public abstract class Principal : IDisposable
    {
        private readonly Dictionary<string, string> changes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        protected Principal()
        {
        }

        internal PrincipalContext Context { get; set; }

        /// <summary>The entry this principal was found at; null for a principal built in code.</summary>
        internal DirectoryEntry Entry { get; private set; }

        internal string DistinguishedName { get; private set; }

        /// <summary>The account name of a principal built in code.</summary>
        internal string NewSamAccountName { get; set; }

        public string SamAccountName
        {
            get { return Entry == null ? NewSamAccountName : GetString("sAMAccountName"); }
        }

        public object GetUnderlyingObject()
        {
            return Entry;
        }

        public Type GetUnderlyingObjectType()
        {
            return typeof(DirectoryEntry);
        }

        /// <summary>
        /// Writes the staged changes to the directory, then reloads the entry.
        /// </summary>
        public void Save()
        {
            if (Entry == null)
            {
                throw new InvalidOperationException("Only principals found in the directory can be saved here");
            }

            Context.Write(DistinguishedName, entry =>
            {
                foreach (KeyValuePair<string, string> change in changes)
                {
                    if (!string.IsNullOrEmpty(change.Value))
                    {
                        entry.Properties[change.Key].Value = change.Value;
                    }
                    else if (entry.Properties.Contains(change.Key))
                    {
                        // Mono sends Value = null as a delete; Properties[x].Clear() would not reach
                        // the server.
                        entry.Properties[change.Key].Value = null;
                    }
                }
                StageChanges(entry);
            });
            changes.Clear();
            Entry = Context.GetEntry(DistinguishedName);
        }

        /// <summary>
        /// Nothing to release (see PrincipalContext).
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Stages a value of any directory attribute; Save writes it. Null or empty clears it.
        /// </summary>
        protected void ExtensionSet(string attribute, object value)
        {
            changes[attribute] = value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Lets a subclass stage its own changes on the freshly loaded entry during Save.
        /// </summary>
        internal virtual void StageChanges(DirectoryEntry entry)
        {
        }

        protected static Principal FindByIdentityWithType(PrincipalContext context, Type principalType, string identityValue)
        {
            IdentityType identityType = identityValue.Contains("=") ? IdentityType.DistinguishedName : IdentityType.SamAccountName;
            return FindByIdentityWithType(context, principalType, identityType, identityValue);
        }

        /// <summary>
        /// Finds the entry of the principal type's object class (DirectoryObjectClass) by the
        /// identity, and returns an instance of principalType (built with its PrincipalContext
        /// constructor) for it, or null when there is none.
        /// </summary>
        protected static Principal FindByIdentityWithType(PrincipalContext context, Type principalType, IdentityType identityType, string identityValue)
        {
            string objectClassFilter = "(objectClass=" + ObjectClassOf(principalType) + ")";
            string dn;
            switch (identityType)
            {
                case IdentityType.SamAccountName:
                    string name = PrincipalContext.EscapeFilterValue(PrincipalContext.AccountName(identityValue));
                    dn = context.FindDn("(&" + objectClassFilter + "(sAMAccountName=" + name + "))");
                    break;
                case IdentityType.DistinguishedName:
                    dn = context.FindDnAt(identityValue, objectClassFilter);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(identityType));
            }
            if (dn == null)
            {
                return null;
            }

            var principal = (Principal)Activator.CreateInstance(principalType,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { context }, null);
            principal.DistinguishedName = dn;
            principal.Entry = context.GetEntry(dn);
            return principal;
        }

        /// <summary>
        /// The object class of the nearest DirectoryObjectClass on the type or its base types.
        /// </summary>
        private static string ObjectClassOf(Type principalType)
        {
            var attribute = (DirectoryObjectClassAttribute)Attribute.GetCustomAttribute(principalType, typeof(DirectoryObjectClassAttribute), true);
            return PrincipalContext.EscapeFilterValue(attribute.ObjectClass);
        }

        /// <summary>
        /// The staged value of the attribute if there is one, otherwise the loaded one.
        /// </summary>
        internal string GetString(string attribute)
        {
            string staged;
            if (changes.TryGetValue(attribute, out staged))
            {
                return staged;
            }
            object value = Entry == null ? null : Entry.Properties[attribute].Value;
            return value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        internal void SetString(string attribute, string value)
        {
            changes[attribute] = value;
        }
    }
}
