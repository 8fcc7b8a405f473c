/*
 * Get-DirectaApi builds one DirectaApi client for a URL and writes it to the pipeline. It picks
 * the factory method from AuthenticationMode and the credential parameters. When
 * AuthenticationMode is omitted, it infers the mode from whether credentials were given.
 */
using System.Management.Automation;
using Melravik.FrontOffice.Sdk.Services.Dapi;
using System.Net;

namespace Melravik.FrontOffice.Sdk.PowerShell.Cmdlets
{
    [Cmdlet("Get","DirectaApi")]
    public class GetDirectaApiCmdlet : Cmdlet
    {
        public GetDirectaApiCmdlet()
        {
        }

        [Parameter(Mandatory=true,Position=0)]
        public string DirectaApiUrl { get; set; }

        [Parameter(Position=1)]
        public string UserName { get; set; }

        [Parameter(Position=2)]
        public string Password { get; set; }

        /// <summary>
        /// ValidateSet limits the value to these four names, and the case-insensitive comparisons
        /// in ProcessRecord match each of them, so a supplied mode always selects a branch.
        /// </summary>
        [Parameter]
        [ValidateSet("Anonymous", "Basic", "Windows", "Certificate")]
        public string AuthenticationMode { get; set; }

        [Parameter]
        public string ServerCertificateThumbprint { get; set; }

        [Parameter]
        public string ClientCertificateThumbprint { get; set; }

        protected override void ProcessRecord()
        {
            DirectaApi api = null;

            // Basic needs both a non-blank UserName and a non-null Password. For example,
            // -UserName dapiuser without -Password falls to Anonymous.
            if (AuthenticationMode == null)
            {
                // Deduce the authentication mode
                // If UserName and Password are provided, use Basic, otherwise use Anonymous
                if (!UserName.IsTrimmedNullOrEmpty() && Password != null)
                {
                    api = DirectaApi.CreateUsingBasicAuthentication(DirectaApiUrl, UserName, Password);
                }
                else
                {
                    api = DirectaApi.CreateUsingAnonymousAuthentication(DirectaApiUrl);
                }
            }
            else if (AuthenticationMode.Equals("Anonymous", System.StringComparison.OrdinalIgnoreCase))
            {
                api = DirectaApi.CreateUsingAnonymousAuthentication(DirectaApiUrl);
            }
            else if (AuthenticationMode.Equals("Basic", System.StringComparison.OrdinalIgnoreCase))
            {
                // Explicit Basic passes UserName and Password as given, even when either was not
                // supplied.
                api = DirectaApi.CreateUsingBasicAuthentication(DirectaApiUrl, UserName, Password);
            }
            else if (AuthenticationMode.Equals("Windows", System.StringComparison.OrdinalIgnoreCase))
            {
                // An empty Password still counts as supplied here; only a missing one switches to
                // the default-credentials factory.
                if (!UserName.IsTrimmedNullOrEmpty() && Password != null)
                {
                    var windowsCredentials = new NetworkCredential(UserName, Password);
                    api = DirectaApi.CreateUsingWindowsAuthentication(DirectaApiUrl, windowsCredentials);
                }
                else
                {
                    api = DirectaApi.CreateUsingWindowsAuthenticationDefaultCredentials(DirectaApiUrl);
                }
            }
            else if (AuthenticationMode.Equals("Certificate", System.StringComparison.OrdinalIgnoreCase))
            {
                // Both thumbprints are passed through unchecked and may be null if their
                // parameters were omitted.
                api = DirectaApi.CreateUsingCertificateSecurity(DirectaApiUrl, ClientCertificateThumbprint, ServerCertificateThumbprint);
            }
            WriteObject(api);
        }
    }
}
