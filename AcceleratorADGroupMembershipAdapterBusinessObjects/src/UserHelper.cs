using System;
using System.Configuration;
using System.Linq;

namespace AcceleratorADGroupMembershipAdapterBusinessObjects
{
    public static class UserHelper
    {

        public static String GetUserId(String userId)
        {

            // Any backslash is taken to mean the value already carries a domain, so it is returned
            // unchanged.
            if (userId.Contains("\\"))
            {
                return userId;
            }
            else
            {
                // Prefixes the ADDomain app setting, e.g. "jsmith" becomes "CORP\jsmith" when
                // ADDomain is "CORP".
                return String.Format("{0}\\{1}", ConfigurationManager.AppSettings["ADDomain"], userId);
            }
        }

    }
}
