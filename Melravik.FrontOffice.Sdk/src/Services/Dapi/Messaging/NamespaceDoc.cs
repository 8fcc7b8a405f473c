using System;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Messaging
{
    /// <summary>
    /// This holds documentation for the Messaging namespace only. It has no members and is
    /// internal, so nothing outside the assembly uses it.
    /// </summary>
    class NamespaceDoc
    {
        #region Overview

        /// <summary>
        /// The messaging service deals with getting the latest messages for a user.
        /// </summary>
        /// <example>
        /// For a usage example, see the MessagingService documentation.
        /// </example>
        #endregion


        #region Release History

        /// <summary>
        /// Release History for Melravik.FrontOffice.Sdk.Services.Dapi.Messaging
        /// </summary>
        /// <list type="alternative">
        /// 
        /// <item>
        /// <term>Version 8.2.</term><description>Introduced for Front Office 8.2.</description>
        /// </item>
        /// 
        /// </list>
        #endregion

    }
}
