/*
 * Reads DAPI connection settings from a connection string. The constructor parses the string once
 * with DbConnectionStringBuilder, and each property looks up its key on every access, returning an
 * empty string when the key is missing or holds null. AuthType turns the authtype entry into an
 * AuthenticationType, or null. ValidateAndThrow checks that the type and Url are present and that
 * the fields the chosen type needs are filled, throwing ArgumentException at the first gap.
 */
using System;
using System.Data.Common;

namespace Melravik.FrontOffice.Sdk.Services
{
    public class DapiConnectionStringBuilder
    {
        /// <summary>
        /// Reordering these members changes which member a numeric authtype value selects.
        /// </summary>
        public enum AuthenticationType
        {
            Certificate, WindowsWithCredentials, WindowsIntegrated, Basic, Anonymous
        }

        private readonly DbConnectionStringBuilder dbConnectionString;

        public DapiConnectionStringBuilder(string connectionString)
        {
            // A malformed connection string throws ArgumentException here, from the
            // DbConnectionStringBuilder setter. Keys are then matched without regard to case, so
            // "URL" and "url" name the same entry.
            dbConnectionString = new DbConnectionStringBuilder {
                ConnectionString = connectionString
            };
        }

        public AuthenticationType? AuthType
        {
            get
            {
                // Enum.TryParse with ignoreCase accepts "basic" as Basic; it also accepts a
                // numeric string, so "2" parses as WindowsIntegrated, and a number naming no
                // member is refused here.
                var authTypeString = TryGetValueAsString("authtype", string.Empty);

                AuthenticationType type;
                if( Enum.TryParse(authTypeString, true, out type) && Enum.IsDefined(typeof(AuthenticationType), type) )
                    return type;

                // A missing authtype key and an unrecognized name such as Kerberos both end here
                // with null.
                return null;
            }
        }

        public string Url
        {
            get { return TryGetValueAsString("url", string.Empty); }
        }

        public string Username
        {
            get { return TryGetValueAsString("username", string.Empty); }
        }

        public string Password
        {
            get { return TryGetValueAsString("password", string.Empty); }
        }

        public string ClientCertificateThumbprint
        {
            get { return TryGetValueAsString("client certificate thumbprint", string.Empty); }
        }

        public string ServerCertificateThumbprint
        {
            get { return TryGetValueAsString("server certificate thumbprint", string.Empty); }
        }

        /// <summary>
        /// throws an argument exception if configuration is incorrect.
        /// </summary>
        internal void ValidateAndThrow()
        {
            // AuthType is checked before Url, so a string lacking both reports only the AuthType
            // error.
            if (AuthType == null)
                throw new ArgumentException("Dapi Connection string requires 'AuthType' set to either Certificate, WindowsWithCredentials, WindowsIntegrated, Basic or Anonymous. e.g. Url=http://localhost/dapi.svc;AuthType=Anonymous");

            if(Url.IsTrimmedNullOrEmpty())
                throw new ArgumentException("Dapi Connection string requires 'Url'. e.g. Url=http://localhost/dapi.svc;AuthType=Anonymous");

            // AuthType is non-null here, and it is parsed again from the string on this read.
            switch (AuthType)
            {
                // Certificate needs both thumbprints non-blank; one alone fails.
                case AuthenticationType.Certificate :
                    if(ClientCertificateThumbprint.IsTrimmedNullOrEmpty() || ServerCertificateThumbprint.IsTrimmedNullOrEmpty())
                        throw new ArgumentException("Dapi Connection string AuthType=Certificate requires 'client certificate thumbprint' and 'server certificate thumbprint'. e.g. Url=\"http://localhost/dapi.svc;AuthType=Certificate\";client certificate thumbprint=\"aGVsbG8=\";server certificate thumbprint=\"ZGFwaQ==\";");
                    break;
                // For WindowsWithCredentials and Basic only the user name is checked; a missing
                // password passes and reads as an empty string.
                case AuthenticationType.WindowsWithCredentials :
                    if(Username.IsTrimmedNullOrEmpty())
                        throw new ArgumentException("Dapi Connection string AuthType=WindowsWithCredentials requires 'username'. e.g. Url=\"http://localhost/dapi.svc\";AuthType=WindowsWithCredentials;Username=dapiuser;Password=password1234;");
                    break;
                // WindowsIntegrated and Anonymous need nothing beyond Url.
                case AuthenticationType.WindowsIntegrated :
                    break;
                case AuthenticationType.Basic :
                    if(Username.IsTrimmedNullOrEmpty())
                        throw new ArgumentException("Dapi Connection string AuthType=Basic requires 'username'. e.g. Url=\"http://localhost/dapi.svc\";AuthType=Basic\";Username=dapiuser;Password=password1234;");
                    break;
                case AuthenticationType.Anonymous :
                    break;
            }
        }

        private object TryGetValue(string key, object defaultValue)
        {
            object value;
            if (dbConnectionString.TryGetValue(key, out value))
            {
                // A key present with a null value is treated the same as a missing key.
                if (value == null)
                    value = defaultValue;
            }
            else
            {
                value = defaultValue;
            }
            return value;
        }

        private string TryGetValueAsString(string key, string defaultValue)
        {
            // The cast assumes the stored value is a string, which holds for entries parsed from
            // the connection string.
            return (string) TryGetValue(key, defaultValue);
        }

        private bool TryGetValueAsBool(string key, bool defaultValue)
        {
            var value = TryGetValueAsString(key, defaultValue.ToString());

            bool boolean;
            if (!Boolean.TryParse(value, out boolean))
                boolean = defaultValue;
            
            return boolean;
        }
    }
}
