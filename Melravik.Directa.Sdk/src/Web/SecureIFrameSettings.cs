/*
 * Holds a Directa API address and a security token, and looks up user and catalogue-user details
 * from them on demand. Each public string property asks a lazily created DirectaApi client for one
 * secured property the first time it is read, then caches the answer in its own PropertyValue slot
 * so later reads make no call. The constructor stores both values and then reads UserID at once,
 * so construction fails whenever that lookup throws. The client field is not serialized, so a
 * deserialized instance rebuilds it from DirectaApiUri on first use, while the cached values
 * travel with the instance.
 */
#region using

using System;
using Melravik.Directa.Sdk.Services;

#endregion

namespace Melravik.Directa.Sdk.Web
{
	[Serializable]
	public class SecureIFrameSettings
	{
	    /// <summary>
	    /// Not serialized, so it is null after deserialization, and the Dapi getter creates it
	    /// again.
	    /// </summary>
	    [NonSerialized]private DirectaApi dapi;
        /// <summary>
        /// Built on first access from DirectaApiUri alone; the token is passed with each lookup
        /// rather than held by the client.
        /// </summary>
        private DirectaApi Dapi
        {
            get
            {
                if (dapi == null)
                {
                    dapi = DirectaApi.CreateUsingAnonymousAuthentication(this.DirectaApiUri);
                }
                return dapi;
            }
        }
		public string UserID
		{
			get
			{
				// Caching is decided by ValueSet and not by a null check, so a null answer from
				// the service is also cached and never asked for again.
				if (!userID.ValueSet)
				{
					userID.Value = Dapi.GetSecuredPropertyValue(this.SecurityToken, SecuredPropertyName.UserID);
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
					userName.Value = Dapi.GetSecuredPropertyValue(this.SecurityToken, SecuredPropertyName.UserName);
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
					userEmail.Value = Dapi.GetSecuredPropertyValue(this.SecurityToken, SecuredPropertyName.UserEmail);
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
					userCulture.Value = Dapi.GetSecuredPropertyValue(this.SecurityToken, SecuredPropertyName.UserCulture);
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
					userClientId.Value = Dapi.GetSecuredPropertyValue(this.SecurityToken, SecuredPropertyName.UserClientID);
				}
				return userClientId.Value;
			}
		}

		/// <summary>
		/// The catalogue-user properties follow the same fetch-once pattern, each with its own
		/// SecuredPropertyName key.
		/// </summary>
		public string CatalogueUserID
		{
			get
			{
				if (!catalogueUserID.ValueSet)
				{
					catalogueUserID.Value = Dapi.GetSecuredPropertyValue(this.SecurityToken, SecuredPropertyName.CatalogueUserID);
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
					catalogueUserName.Value = Dapi.GetSecuredPropertyValue(this.SecurityToken, SecuredPropertyName.CatalogueUserName);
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
					catalogueUserEmail.Value = Dapi.GetSecuredPropertyValue(this.SecurityToken, SecuredPropertyName.CatalogueUserEmail);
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
					catalogueUserCulture.Value = Dapi.GetSecuredPropertyValue(this.SecurityToken, SecuredPropertyName.CatalogueUserCulture);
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
					catalogueUserClientID.Value = Dapi.GetSecuredPropertyValue(this.SecurityToken, SecuredPropertyName.CatalogueUserClientID);
				}
				return catalogueUserClientID.Value;
			}
		}
		
		/// <summary>
		/// Changing this after the client exists has no effect, because Dapi keeps the client it
		/// first built.
		/// </summary>
		public string DirectaApiUri { get; set; }
		/// <summary>
		/// Changing the token does not clear slots already filled, so those properties keep the
		/// values fetched with the old token.
		/// </summary>
		public string SecurityToken { get; set; }

		/// <summary>
		/// Every slot starts unset, so the first read of its property is what triggers the service
		/// call.
		/// </summary>
		private PropertyValue<string> userID = new PropertyValue<string>();
		private PropertyValue<string> userName = new PropertyValue<string>();
		private PropertyValue<string> userEmail = new PropertyValue<string>();
		private PropertyValue<string> userCulture = new PropertyValue<string>();
		private PropertyValue<string> userClientId = new PropertyValue<string>();
		private PropertyValue<string> catalogueUserID = new PropertyValue<string>();
		private PropertyValue<string> catalogueUserName = new PropertyValue<string>();
		private PropertyValue<string> catalogueUserEmail = new PropertyValue<string>();
		private PropertyValue<string> catalogueUserCulture = new PropertyValue<string>();
		private PropertyValue<string> catalogueUserClientID = new PropertyValue<string>();
				   
		/// <summary>
		/// Both values must be assigned before the check, because the UserID lookup reads them
		/// through Dapi.
		/// </summary>
		public SecureIFrameSettings(string directaApiUrl, string securityToken)
		{
		    this.DirectaApiUri = directaApiUrl;
		    this.SecurityToken = securityToken;
		    this.CheckSecureTokenValid();
		}

        /// <summary>
        /// A successful read also fills the UserID slot, so a later UserID access makes no further
        /// call.
        /// </summary>
        private void CheckSecureTokenValid()
        {
            // Going getting the userID value will cause an exception to be thrown if the token is invalid.
		    string val = this.UserID;
		}

        /// <summary>
        /// Once Value has been assigned, ValueSet stays true for the life of the instance, because
        /// its setter is private and nothing resets it; until then Value holds default(T).
        /// </summary>
        [Serializable]
        public class PropertyValue<T>
        {
            private T val;
            public T Value { get
            {
                return this.val; 
            }
                set
                {
                    this.val = value;
                    ValueSet = true;
                }
            }
            public bool ValueSet { get; private set; }
        }
	}
}
