/*
 * Applies changes to domain user accounts: enabling an account with an expiry date, setting its
 * mobile number, and adding it to or removing it from a group. Every method opens its own
 * PrincipalContext from the ADDomain, ADUserName and ADPassword app settings, looks the user up by
 * sAMAccountName, and disposes the context and principals when done. No connection or state is
 * shared between calls, so they can be made in any order.
 */
using System;
using System.Configuration;
using System.DirectoryServices.AccountManagement;

namespace AcceleratorADGroupMembershipAdapterBusinessObjects
{
    public class ActiveDirectory
    {
        /// <summary>
        /// Setting the expiration date and the enabled flag before a single Save writes both
        /// changes together. The expiry is applied exactly as passed, so the caller decides the
        /// time of day it takes effect.
        /// </summary>
        public void EnableUser(string samAccountName, DateTime expiryDate)
        {
            using (PrincipalContext ctx = new PrincipalContext(ContextType.Domain,
                ConfigurationManager.AppSettings["ADDomain"],
                ConfigurationManager.AppSettings["ADUserName"],
                ConfigurationManager.AppSettings["ADPassword"]))
            {
                using (UserPrincipal user = UserPrincipal.FindByIdentity(ctx, IdentityType.SamAccountName, samAccountName))
                {
                    // A missing account surfaces as an ArgumentException naming the sAMAccountName
                    // instead of a null dereference further down; each method keeps the same
                    // check.
                    if (user == null)
                    {
                        throw new ArgumentException(string.Format("User could not be found with Sam Account Name '{0}'", samAccountName));
                    }
                    user.AccountExpirationDate = expiryDate;
                    user.Enabled = true;
                    user.Save();
                }
            }
        }

        public void UpdateMobileNumber(string samAccountName, string mobileNumber)
        {
            using (PrincipalContext ctx = new PrincipalContext(ContextType.Domain,
                ConfigurationManager.AppSettings["ADDomain"],
                ConfigurationManager.AppSettings["ADUserName"],
                ConfigurationManager.AppSettings["ADPassword"]))
            {
                // UserPrincipalEx is used here instead of UserPrincipal because the base type has
                // no Mobile property to set.
                using (UserPrincipalEx user = UserPrincipalEx.FindByIdentity(ctx, IdentityType.SamAccountName, samAccountName))
                {
                    if (user == null)
                    {
                        throw new ArgumentException(string.Format("User could not be found with Sam Account Name '{0}'", samAccountName));
                    }
                    user.Mobile = mobileNumber;
                    user.Save();
                }
            }
        }

        public void AddUserToGroup(string samAccountName, string groupDistinguishedName)
        {
            using (PrincipalContext ctx = new PrincipalContext(ContextType.Domain,
                ConfigurationManager.AppSettings["ADDomain"],
                ConfigurationManager.AppSettings["ADUserName"],
                ConfigurationManager.AppSettings["ADPassword"]))
            {
                using (UserPrincipal user = UserPrincipal.FindByIdentity(ctx, IdentityType.SamAccountName, samAccountName))
                {
                    if (user == null)
                    {
                        throw new ArgumentException(string.Format("User could not be found with Sam Account Name '{0}'", samAccountName));
                    }

                    // The group is looked up by distinguished name, not by account name, so
                    // callers must pass a full DN. A group that cannot be found raises an
                    // ArgumentException.
                    using (GroupPrincipal group = GroupPrincipal.FindByIdentity(ctx, IdentityType.DistinguishedName, groupDistinguishedName))
                    {
                        if (group == null)
                        {
                            throw new ArgumentException(string.Format("Group could not be found with Distinguished Name '{0}'", groupDistinguishedName));
                        }

                        // Adding only when the user is not already a member makes the call
                        // idempotent: repeating it for the same user and group saves nothing the
                        // second time.
                        if (!user.IsMemberOf(group))
                        {
                            group.Members.Add(user);
                            group.Save();
                        }
                    }
                }
            }
        }

        public void RemoveUserFromGroup(string samAccountName, string groupDistinguishedName)
        {
            using (PrincipalContext ctx = new PrincipalContext(ContextType.Domain,
                ConfigurationManager.AppSettings["ADDomain"],
                ConfigurationManager.AppSettings["ADUserName"],
                ConfigurationManager.AppSettings["ADPassword"]))
            {
                using (UserPrincipal user = UserPrincipal.FindByIdentity(ctx, IdentityType.SamAccountName, samAccountName))
                {
                    if (user == null)
                    {
                        throw new ArgumentException(string.Format("User could not be found with Sam Account Name '{0}'", samAccountName));
                    }

                    using (GroupPrincipal group = GroupPrincipal.FindByIdentity(ctx, IdentityType.DistinguishedName, groupDistinguishedName))
                    {
                        if (group == null)
                        {
                            throw new ArgumentException(string.Format("Group could not be found with Distinguished Name '{0}'", groupDistinguishedName));
                        }

                        // Removal likewise happens only for a current member, so removing a user
                        // who is not in the group does nothing rather than fail.
                        if (user.IsMemberOf(group))
                        {
                            group.Members.Remove(user);
                            group.Save();
                        }
                    }
                }
            }
        }
    }
}
