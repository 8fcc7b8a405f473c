// Stand-in for System.DirectoryServices.AccountManagement.UserPrincipal: a user account, as the AD
// hooks use it: lookup, enabling with an expiry date, group membership test. The
// directory keeps AD's attributes: userAccountControl (flag 2 = disabled, e.g. 512 enabled, 514
// disabled) and accountExpires (Windows FILETIME in UTC; 0 or 9223372036854775807 = never).

using System.Globalization;

namespace System.DirectoryServices.AccountManagement
{
    [DirectoryObjectClass("person")]
    public class UserPrincipal : Principal
    {
        private const int AccountDisable = 2;
        private const long Never = long.MaxValue;

        public UserPrincipal(PrincipalContext context)
        {
            Context = context;
        }

        /// <summary>
        /// A user built in code; this stand-in does not create accounts, so Save refuses it.
        /// </summary>
        public UserPrincipal(PrincipalContext context, string samAccountName, string password, bool enabled)
            : this(context)
        {
            NewSamAccountName = samAccountName;
        }

        public static UserPrincipal FindByIdentity(PrincipalContext context, string identityValue)
        {
            return (UserPrincipal)FindByIdentityWithType(context, typeof(UserPrincipal), identityValue);
        }

        public static UserPrincipal FindByIdentity(PrincipalContext context, IdentityType identityType, string identityValue)
        {
            return (UserPrincipal)FindByIdentityWithType(context, typeof(UserPrincipal), identityType, identityValue);
        }

        /// <summary>
        /// Null when the account never expires. A value is taken as UTC unless its Kind is Local.
        /// </summary>
        public DateTime? AccountExpirationDate
        {
            get
            {
                string raw = GetString("accountExpires");
                long fileTime = raw == null ? 0 : Convert.ToInt64(raw, CultureInfo.InvariantCulture);
                if (fileTime <= 0 || fileTime == Never)
                {
                    return null;
                }
                return DateTime.FromFileTimeUtc(fileTime);
            }
            set
            {
                long fileTime = value.HasValue ? value.Value.ToFileTimeUtc() : Never;
                SetString("accountExpires", fileTime.ToString(CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Whether the account-disabled flag of userAccountControl is clear; null when the entry has
        /// no userAccountControl.
        /// </summary>
        public bool? Enabled
        {
            get
            {
                string raw = GetString("userAccountControl");
                if (raw == null)
                {
                    return null;
                }
                return (Convert.ToInt32(raw, CultureInfo.InvariantCulture) & AccountDisable) == 0;
            }
            set
            {
                string raw = GetString("userAccountControl");
                // 512: a normal account.
                int flags = raw == null ? 512 : Convert.ToInt32(raw, CultureInfo.InvariantCulture);
                flags = value == false ? flags | AccountDisable : flags & ~AccountDisable;
                SetString("userAccountControl", flags.ToString(CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Whether the group's member attribute holds this user's DN (matched by the directory).
        /// </summary>
        public bool IsMemberOf(GroupPrincipal group)
        {
            string filter = "(member=" + PrincipalContext.EscapeFilterValue(DistinguishedName) + ")";
            return Context.FindDnAt(group.DistinguishedName, filter) != null;
        }
    }
}
