/*
 * Extends UserPrincipal so the directory's mobile attribute can be set. Its FindByIdentity
 * overloads hide the base ones and return this subclass, which lets callers reach the Mobile
 * setter after a lookup.
 */
using System;
using System.DirectoryServices.AccountManagement;

namespace AcceleratorADGroupMembershipAdapterBusinessObjects
{
    [DirectoryRdnPrefix("CN")]
    [DirectoryObjectClass("Person")]
    class UserPrincipalEx : UserPrincipal
    {
        // Inplement the constructor using the base class constructor. 
        public UserPrincipalEx(PrincipalContext context) : base(context) { }

        // Implement the constructor with initialization parameters.    
        public UserPrincipalEx(PrincipalContext context, string samAccountName, string password, bool enabled) : base(context, samAccountName, password, enabled) { }


        /// <summary>
        /// FindByIdentityWithType builds an instance of the type it is given, so the cast holds,
        /// and a lookup with no match yields null.
        /// </summary>
        public new static UserPrincipalEx FindByIdentity(PrincipalContext context, string identityValue)
        {
            return (UserPrincipalEx)FindByIdentityWithType(context, typeof(UserPrincipalEx), identityValue);
        }

        public new static UserPrincipalEx FindByIdentity(PrincipalContext context, IdentityType identityType, string identityValue)
        {
            return (UserPrincipalEx)FindByIdentityWithType(context, typeof(UserPrincipalEx), identityType, identityValue);
        }

        /// <summary>
        /// Mobile is write-only. ExtensionSet stores the value on the principal, and the value
        /// reaches the directory only when Save is called.
        /// </summary>
        [DirectoryProperty("mobile")]
        public String Mobile
        {
            set
            {
                ExtensionSet("mobile", value);
            }
        }
    }
}
