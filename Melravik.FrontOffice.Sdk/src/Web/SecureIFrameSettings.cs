/*
 * Holds the user details behind a security token and fetches each one from the DirectaApi on first
 * read. Each public string property checks its PropertyValue wrapper. It calls
 * GetSecuredPropertyValue with SecurityToken and the matching property name only while nothing is
 * stored, then serves the stored value. The constructor reads UserID at once, so an unusable token
 * throws while the object is being built. The class and its wrappers are serializable so fetched
 * values travel with the object, but the DirectaApi field is excluded and must be supplied again
 * afterwards.
 */
using System;
using Melravik.FrontOffice.Sdk.Services.Dapi;

namespace Melravik.FrontOffice.Sdk.Web
{
    [Serializable]
    public class SecureIFrameSettings
    {
        [Serializable]
        private class PropertyValue<T>
        {
            private T val;

            public T Value
            {
                get { return val; }
                set { val = value; ValueSet = true; }
            }

            /// <summary>
            /// Becomes true on the first assignment to Value and never goes back to false.
            /// </summary>
            public bool ValueSet { get; private set; }
        }

        /// <summary>
        /// Marked NonSerialized, so after deserialization this is null until a DirectaApi is
        /// assigned again. SecuredFrameControl does that on every read of its WebControlSettings.
        /// </summary>
        [NonSerialized]
        private DirectaApi directaApi;

        /// <summary>
        /// One wrapper per secured property; together they form the cache that the getters below
        /// fill lazily. A lookup that throws leaves its wrapper unset, so the next read of that
        /// property tries again.
        /// </summary>
        SecureIFrameSettings.PropertyValue<string> websiteRoot = new PropertyValue<string>();
        SecureIFrameSettings.PropertyValue<string> userID = new PropertyValue<string>();
        SecureIFrameSettings.PropertyValue<string> userName = new PropertyValue<string>();
        SecureIFrameSettings.PropertyValue<string> userEmail = new PropertyValue<string>();
        SecureIFrameSettings.PropertyValue<string> userCulture = new PropertyValue<string>();
        SecureIFrameSettings.PropertyValue<string> userClientId = new PropertyValue<string>();
        SecureIFrameSettings.PropertyValue<string> userTimeZoneInfoId = new PropertyValue<string>();
        SecureIFrameSettings.PropertyValue<string> catalogueUserID = new PropertyValue<string>();
        SecureIFrameSettings.PropertyValue<string> catalogueUserName = new PropertyValue<string>();
        SecureIFrameSettings.PropertyValue<string> catalogueUserEmail = new PropertyValue<string>();
        SecureIFrameSettings.PropertyValue<string> catalogueUserCulture = new PropertyValue<string>();
        SecureIFrameSettings.PropertyValue<string> catalogueUserClientID = new PropertyValue<string>();
        SecureIFrameSettings.PropertyValue<string> catalogueUserTimeZoneInfoId = new PropertyValue<string>();

        public DirectaApi DirectaApi
        {
            get { 
                return directaApi; 
            }

            set
            {
                directaApi = value;
            }
        }

        public string WebSiteRoot
        {
            get
            {
                if (!websiteRoot.ValueSet)
                {
                    // Only one trailing slash is removed, and only at fetch time: "/shop/" becomes
                    // "/shop", while "/shop//" becomes "/shop/".
                    websiteRoot.Value = DirectaApi.GetSecuredPropertyValue(SecurityToken, DirectaApi.SecuredPropertyName.WebSiteRoot);
                    if(websiteRoot.Value.EndsWith("/"))
                        websiteRoot.Value = websiteRoot.Value.Substring(0, websiteRoot.Value.Length - 1);
                }

                return websiteRoot.Value;
            }
        }

        /// <summary>
        /// Each getter from here on follows the WebSiteRoot pattern without the trimming: it
        /// fetches with SecurityToken on first read, then returns the stored value.
        /// </summary>
        public string UserID
        {
            get
            {
                if (!userID.ValueSet)
                {
                    userID.Value = DirectaApi.GetSecuredPropertyValue(SecurityToken, DirectaApi.SecuredPropertyName.UserID);
                }

                return userID.Value;
            }
        }

        public string UserName
        {
            get
            {
                if (!userName.ValueSet)
                {
                    userName.Value = DirectaApi.GetSecuredPropertyValue(SecurityToken, DirectaApi.SecuredPropertyName.UserName);
                }

                return userName.Value;
            }
        }

        public string UserEmail
        {
            get
            {
                if (!userEmail.ValueSet)
                {
                    userEmail.Value = DirectaApi.GetSecuredPropertyValue(SecurityToken, DirectaApi.SecuredPropertyName.UserEmail);
                }

                return userEmail.Value;
            }
        }

        public string UserCulture
        {
            get
            {
                if (!userCulture.ValueSet)
                {
                    userCulture.Value = DirectaApi.GetSecuredPropertyValue(SecurityToken, DirectaApi.SecuredPropertyName.UserCulture);
                }

                return userCulture.Value;
            }
        }

        public string UserClientID
        {
            get
            {
                if (!userClientId.ValueSet)
                {
                    userClientId.Value = DirectaApi.GetSecuredPropertyValue(SecurityToken, DirectaApi.SecuredPropertyName.UserClientID);
                }

                return userClientId.Value;
            }
        }

        public string UserTimeZoneInfoId
        {
            get
            {
                if (!userTimeZoneInfoId.ValueSet)
                {
                    userTimeZoneInfoId.Value = DirectaApi.GetSecuredPropertyValue(SecurityToken, DirectaApi.SecuredPropertyName.UserTimeZoneInfoId);
                }

                return userTimeZoneInfoId.Value;
            }
        }

        public string CatalogueUserID
        {
            get
            {
                if (!catalogueUserID.ValueSet)
                {
                    catalogueUserID.Value = DirectaApi.GetSecuredPropertyValue(SecurityToken, DirectaApi.SecuredPropertyName.CatalogueUserID);
                }

                return catalogueUserID.Value;
            }
        }

        public string CatalogueUserName
        {
            get
            {
                if (!catalogueUserName.ValueSet)
                {
                    catalogueUserName.Value = DirectaApi.GetSecuredPropertyValue(SecurityToken, DirectaApi.SecuredPropertyName.CatalogueUserName);
                }

                return catalogueUserName.Value;
            }
        }

        public string CatalogueUserEmail
        {
            get
            {
                if (!catalogueUserEmail.ValueSet)
                {
                    catalogueUserEmail.Value = DirectaApi.GetSecuredPropertyValue(SecurityToken, DirectaApi.SecuredPropertyName.CatalogueUserEmail);
                }

                return catalogueUserEmail.Value;
            }
        }

        public string CatalogueUserCulture
        {
            get
            {
                if (!catalogueUserCulture.ValueSet)
                {
                    catalogueUserCulture.Value = DirectaApi.GetSecuredPropertyValue(SecurityToken, DirectaApi.SecuredPropertyName.CatalogueUserCulture);
                }

                return catalogueUserCulture.Value;
            }
        }

        public string CatalogueUserClientID
        {
            get
            {
                if (!catalogueUserClientID.ValueSet)
                {
                    catalogueUserClientID.Value = DirectaApi.GetSecuredPropertyValue(SecurityToken, DirectaApi.SecuredPropertyName.CatalogueUserClientID);
                }

                return catalogueUserClientID.Value;
            }
        }

        public string CatalogueUserTimeZoneInfoId
        {
            get
            {
                if (!catalogueUserTimeZoneInfoId.ValueSet)
                {
                    catalogueUserTimeZoneInfoId.Value = DirectaApi.GetSecuredPropertyValue(SecurityToken, DirectaApi.SecuredPropertyName.CatalogueUserTimeZoneInfoId);
                }

                return catalogueUserTimeZoneInfoId.Value;
            }
        }

        /// <summary>
        /// Used on the first read of each property. Changing it later does not clear values already
        /// fetched with the earlier token.
        /// </summary>
        public string SecurityToken { get; set; }

        /// <summary>
        /// Throws whatever the UserID lookup throws, because CheckSecureTokenValid runs before the
        /// constructor returns.
        /// </summary>
        public SecureIFrameSettings(DirectaApi dapi, string securityToken)
        {
            DirectaApi = dapi;
            SecurityToken = securityToken;

            CheckSecureTokenValid();
        }

        /// <summary>
        /// The read also stores UserID, so the first later read of that property makes no further
        /// call.
        /// </summary>
        private void CheckSecureTokenValid()
        {
            // Check secure token is valid or throw
            // so this can be caught and something sane 
            // can be displayed rather than failing later
            var dummy = UserID;
        }
    }
}
