// Stand-in for System.DirectoryServices.AccountManagement.PrincipalContext: the directory that the
// AD hooks open with a domain name, a user name and a password.
//
// Where the directory is: one appSettings key of the application's config,
//   <add key="AccountManagement.LdapRoot" value="LDAP://127.0.0.1:13389/dc=melravik,dc=test" />
// (server URL and the base DN that lookups search under). It serves every domain name: the context
// type and name given to the constructor are not used.
//
// The user name and password are the credentials that changes are written with: a user name holding
// '=' is used as a DN; otherwise a "DOMAIN\" prefix is dropped and the DN is that of the account with
// this sAMAccountName. They are checked with a bind on the first lookup. An empty user name leaves
// the context anonymous.
//
// Connections: Mono's LDAP client (Novell.Directory.Ldap) can crash the process when a connection
// that is bound with credentials is dropped (Close/Dispose, or its finalizer: its reader thread races
// the unbind), and when a connection still open at exit is finalized after its socket. Dropping an
// anonymous connection in the middle of a run is safe. So every connection here is opened
// anonymously (slapd lets anyone read all but passwords), is bound with the credentials only for a
// write and bound back to anonymous at once, and is closed as soon as its work is done. A principal's
// DirectoryEntry keeps the properties it loaded, with its connection already closed. Dispose does
// nothing.

using System.Configuration;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace System.DirectoryServices.AccountManagement
{
    public class PrincipalContext : IDisposable
    {
        private const string LdapRootKey = "AccountManagement.LdapRoot";

        private readonly string serverUrl;
        private readonly string baseDn;
        private readonly string userName;
        private readonly string password;
        private string bindDn;
        private bool checkedCredentials;

        public PrincipalContext(ContextType contextType, string name, string userName, string password)
        {
            string root = ConfigurationManager.AppSettings[LdapRootKey];
            if (string.IsNullOrEmpty(root) || !root.StartsWith("LDAP://", StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException(
                    "appSettings key '" + LdapRootKey + "' must hold the directory as LDAP://host:port/baseDN");
            }

            int slash = root.IndexOf('/', "LDAP://".Length);
            serverUrl = slash < 0 ? root + "/" : root.Substring(0, slash + 1);
            baseDn = slash < 0 ? "" : root.Substring(slash + 1);

            this.userName = userName;
            this.password = password;
        }

        /// <summary>
        /// Nothing to release: each connection is closed when its work is done.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// A DirectoryEntry for the DN with all its properties loaded and its connection closed.
        /// </summary>
        internal DirectoryEntry GetEntry(string dn)
        {
            CheckCredentials();
            var entry = new DirectoryEntry(serverUrl + dn, null, null, AuthenticationTypes.None);
            try
            {
                entry.RefreshCache();
            }
            finally
            {
                entry.Close();
            }
            return entry;
        }

        /// <summary>
        /// The DN of the first entry under the base DN that matches the filter, or null.
        /// </summary>
        internal string FindDn(string filter)
        {
            CheckCredentials();
            return FindDn(baseDn, filter, SearchScope.Subtree);
        }

        /// <summary>
        /// The DN itself if that entry exists and matches the filter, otherwise null.
        /// </summary>
        internal string FindDnAt(string dn, string filter)
        {
            CheckCredentials();
            try
            {
                return FindDn(dn, filter, SearchScope.Base);
            }
            catch (Exception e) when (LdapResultCode(e) == 32)
            {
                // 32: no such object.
                return null;
            }
        }

        /// <summary>
        /// Writes changes to the entry of the DN: change gets the entry with its current values
        /// loaded and stages the changes on it; they are committed with the context's credentials.
        /// </summary>
        internal void Write(string dn, Action<DirectoryEntry> change)
        {
            CheckCredentials();
            var entry = new DirectoryEntry(serverUrl + dn, null, null, AuthenticationTypes.None);
            try
            {
                entry.RefreshCache();
                change(entry);
                Bind(entry, bindDn, password);
                entry.CommitChanges();
            }
            finally
            {
                Bind(entry, null, null);
                entry.Close();
            }
        }

        private string FindDn(string searchBase, string filter, SearchScope scope)
        {
            var root = new DirectoryEntry(serverUrl + searchBase, null, null, AuthenticationTypes.None);
            var searcher = new DirectorySearcher(root, filter, new[] { "entryDN" }, scope);
            try
            {
                SearchResult result = searcher.FindOne();

                // Mono's LDAP has no distinguishedName attribute; slapd gives the DN as entryDN.
                return result == null ? null : Convert.ToString(result.Properties["entryDN"][0]);
            }
            finally
            {
                searcher.Dispose();
            }
        }

        /// <summary>
        /// Finds the bind DN and proves the credentials with a bind, once per context.
        /// </summary>
        private void CheckCredentials()
        {
            if (checkedCredentials)
            {
                return;
            }

            if (!string.IsNullOrEmpty(userName))
            {
                bindDn = userName.Contains("=")
                    ? userName
                    : FindDn(baseDn, "(sAMAccountName=" + EscapeFilterValue(AccountName(userName)) + ")", SearchScope.Subtree);
                if (bindDn == null)
                {
                    throw new Security.Authentication.AuthenticationException(
                        "No account '" + userName + "' in the directory to bind as");
                }

                var entry = new DirectoryEntry(serverUrl + bindDn, null, null, AuthenticationTypes.None);
                try
                {
                    entry.RefreshCache(new[] { "entryDN" });
                    Bind(entry, bindDn, password);
                }
                finally
                {
                    Bind(entry, null, null);
                    entry.Close();
                }
            }
            checkedCredentials = true;
        }

        /// <summary>
        /// Binds the entry's LDAP connection again, if it has one (null DN: anonymous). Mono's
        /// DirectoryEntry keeps its connection in the private field _conn; its Bind(dn, password) is
        /// public.
        /// </summary>
        private static void Bind(DirectoryEntry entry, string dn, string password)
        {
            object connection = typeof(DirectoryEntry)
                .GetField("_conn", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(entry);
            if (connection == null)
            {
                return;
            }
            MethodInfo bind = connection.GetType().GetMethod("Bind", new[] { typeof(string), typeof(string) });
            try
            {
                bind.Invoke(connection, new object[] { dn, password });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        /// <summary>
        /// The LDAP result code of a Novell LdapException in the chain, or -1.
        /// </summary>
        private static int LdapResultCode(Exception e)
        {
            for (; e != null; e = e.InnerException)
            {
                PropertyInfo resultCode = e.GetType().GetProperty("ResultCode");
                if (resultCode != null && e.GetType().FullName == "Novell.Directory.Ldap.LdapException")
                {
                    return (int)resultCode.GetValue(e);
                }
            }
            return -1;
        }

        /// <summary>
        /// The account name of a "DOMAIN\name" value, or the value itself.
        /// </summary>
        internal static string AccountName(string identity)
        {
            int backslash = identity.IndexOf('\\');
            return backslash < 0 ? identity : identity.Substring(backslash + 1);
        }

        /// <summary>
        /// Escapes a value for an LDAP filter (RFC 4515).
        /// </summary>
        internal static string EscapeFilterValue(string value)
        {
            var escaped = new Text.StringBuilder();
            foreach (char c in value)
            {
                switch (c)
                {
                    case '\\': escaped.Append(@"\5c"); break;
                    case '*': escaped.Append(@"\2a"); break;
                    case '(': escaped.Append(@"\28"); break;
                    case ')': escaped.Append(@"\29"); break;
                    case '\0': escaped.Append(@"\00"); break;
                    default: escaped.Append(c); break;
                }
            }
            return escaped.ToString();
        }
    }
}
