/*
 * Runs the SDK's PowerShell cmdlets directly through Cmdlet.Invoke, or in a runspace where they
 * need session state, and checks what they write. The DAPI authentication test pairs a
 * cmdlet-built DirectaApi with a local HttpListener on the same port, and the listener records the
 * Authorization header it answered. The command-line tests run sh and inspect the ProcessResult.
 * DapiCmdletTests reads the sample data served for the FrontOffice collection at the configured
 * DapiUrl.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Melravik.FrontOffice.Sdk.PowerShell.Cmdlets;
using Melravik.FrontOffice.Sdk.Services.Dapi;
using Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5;
using Melravik.FrontOffice.Sdk.Services.Dapi.Settings;
using Xunit;

namespace Melravik.Tests
{
    public class CmdletTests
    {
        [Fact]
        public void GetAppSettingReadsTheConfig()
        {
            // The key must exist in the test assembly's app settings with the value asserted
            // below; Single also checks that the cmdlet writes exactly one object.
            var written = new GetAppSettingCmdlet { Name = "CmdletTests.Greeting" }.Invoke().Cast<object>();

            Assert.Equal("read from the config", written.Single());
        }

        /// <summary>
        /// Makes one DAPI call through a local listener that asks a call without credentials for Basic
        /// ones and answers a call with them; gives back the Authorization header it was answered with.
        /// </summary>
        private static string AuthorizationOfCall(DirectaApi api)
        {
            var listener = new HttpListener();
            // The port must match the URL that GetDirectaApi gives the cmdlet, so the call lands
            // on this listener.
            listener.Prefixes.Add("http://127.0.0.1:18743/");
            listener.Start();
            string authorization = null;
            Task.Run(() =>
            {
                // This is a loop rather than one GetContext because a Basic client sends twice:
                // first bare, then again with the header after the 401 challenge.
                while (listener.IsListening)
                {
                    var context = listener.GetContext();
                    // Overwritten on each request, so after a challenged call it holds the retried
                    // request's header; it stays null if no request carried one.
                    authorization = context.Request.Headers["Authorization"];
                    if (authorization == null)
                    {
                        context.Response.StatusCode = 401;
                        context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"dapi\"");
                        context.Response.Close();
                        continue;
                    }
                    var body = Encoding.UTF8.GetBytes("<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><GetIntegrationSettingValueResponse xmlns=\"http://directa.melravik.com/DirectaApi/\"><GetIntegrationSettingValueResult>value</GetIntegrationSettingValueResult></GetIntegrationSettingValueResponse></s:Body></s:Envelope>");
                    context.Response.ContentType = "text/xml; charset=utf-8";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            });
            try
            {
                Assert.Equal("value", api.GetIntegrationSettingValue("Section", "Setting"));
                return authorization;
            }
            finally
            {
                // Stopped in finally so the port is free again even when the call throws, as in
                // the anonymous case, and the next call here can bind it.
                listener.Stop();
            }
        }

        private static DirectaApi GetDirectaApi(string userName, string password)
        {
            var cmdlet = new GetDirectaApiCmdlet { DirectaApiUrl = "http://127.0.0.1:18743/dapi.svc", UserName = userName, Password = password };
            return (DirectaApi)cmdlet.Invoke().Cast<object>().Single();
        }

        [Fact]
        public void GetDirectaApiUsesBasicAuthenticationOnlyWithUserNameAndPassword()
        {
            // With both credentials given, the retried call carries this fixed Basic header.
            Assert.Equal("Basic aG9vazpzZWNyZXQ=", AuthorizationOfCall(GetDirectaApi("hook", "secret")));
            // Without a password the call goes anonymous and is refused.
            Assert.Throws<WebException>(() => AuthorizationOfCall(GetDirectaApi("hook", null)));
        }

        [Fact]
        public void InvokeCommandLineReportsOutputAndExitCode()
        {
            // The script writes one line to each stream and exits with 3; listing 3 in
            // ValidExitCodes makes that exit accepted rather than a failure.
            var cmdlet = new InvokeCommandLineCmdlet { FileName = "sh", Arguments = "-c \"echo out; echo err >&2; exit 3\"", ValidExitCodes = new List<int> { 3 } };

            var result = (ProcessResult)cmdlet.Invoke().Cast<object>().Single();

            Assert.Equal("out\n", result.StandardOutput);
            Assert.Equal("err\n", result.StandardError);
            Assert.Equal(3, result.ExitCode);
        }

        [Fact]
        public void InvokeCommandLineReadsMuchStandardErrorBeforeStandardOutputEnds()
        {
            // Writes 200000 bytes to standard error before anything reaches standard output; if
            // standard error were read only after standard output ended, the child would block on
            // a full pipe and never print its line.
            var cmdlet = new InvokeCommandLineCmdlet { FileName = "sh", Arguments = "-c \"head -c 200000 /dev/zero >&2; echo out\"" };

            var run = Task.Run(() => (ProcessResult)cmdlet.Invoke().Cast<object>().Single());

            // The 60-second wait turns such a stall into a failed test instead of a hung run.
            Assert.True(run.Wait(TimeSpan.FromSeconds(60)));
            Assert.Equal("out\n", run.Result.StandardOutput);
            // Each zero byte becomes one character, so the length equals the byte count.
            Assert.Equal(200000, run.Result.StandardError.Length);
        }

        [Fact]
        public void InvokeCommandLineFailsOnAnExitCodeNotListed()
        {
            // 3 is the only valid code, so exit 4 must fail the cmdlet.
            var cmdlet = new InvokeCommandLineCmdlet { FileName = "sh", Arguments = "-c \"exit 4\"", ValidExitCodes = new List<int> { 3 } };

            var exception = Assert.Throws<ApplicationFailedException>(() => cmdlet.Invoke());

            Assert.Contains("Invalid Exit '4'", exception.Message);
        }

        [Fact]
        public void GetCacheDataRunsOnCacheMissOnceAndReadsLongevityFromTheSession()
        {
            var sessionState = InitialSessionState.CreateDefault();
            sessionState.Commands.Add(new SessionStateCmdletEntry("Get-CacheData", typeof(GetCacheDataCmdlet), null));
            // Given as a string; the last assertion expects the variable to hold a TimeSpan of
            // five minutes once the calls have run.
            sessionState.Variables.Add(new SessionStateVariableEntry("CacheDataLongevity", "00:05:00", null));
            var misses = 0;
            // Counts misses and tags each value with the count, so a second miss would answer
            // "value 2".
            Func<object> onCacheMiss = () => "value " + ++misses;

            using (var runspace = RunspaceFactory.CreateRunspace(null, sessionState))
            {
                runspace.Open();
                // A new key on each run, so the first call cannot find a value cached earlier.
                var key = "CmdletTests." + Guid.NewGuid();
                Func<object> getCacheData = () =>
                {
                    using (var powerShell = PowerShell.Create())
                    {
                        // Both calls share this runspace, so both see its CacheDataLongevity
                        // variable.
                        powerShell.Runspace = runspace;
                        return powerShell.AddCommand("Get-CacheData").AddParameter("CacheKey", key).AddParameter("OnCacheMiss", onCacheMiss).Invoke().Single().BaseObject;
                    }
                };

                Assert.Equal("value 1", getCacheData());
                Assert.Equal("value 1", getCacheData());
                // The same value twice with only one miss shows that the second call was answered
                // from the cache.
                Assert.Equal(1, misses);
                Assert.Equal(TimeSpan.FromMinutes(5), runspace.SessionStateProxy.GetVariable("CacheDataLongevity"));
            }
        }
    }

    /// <summary>
    /// The DAPI cmdlets against the FrontOffice stand-in's sample data.
    /// </summary>
    [Collection("FrontOffice")]
    public class DapiCmdletTests
    {
        /// <summary>
        /// Points at the configured DapiUrl, where the collection's FrontOfficeFixture serves
        /// data/sample-data.xml.
        /// </summary>
        private readonly DirectaApi api = DirectaApi.CreateUsingBasicAuthentication(ConfigurationManager.AppSettings["DapiUrl"], "dapiuser", "dapipassword");

        /// <summary>
        /// Taking the fixture ties the class to the collection's server; the argument itself is not
        /// kept.
        /// </summary>
        public DapiCmdletTests(FrontOfficeFixture frontOffice)
        {
        }

        [Fact]
        public void GetDapiRequestReadsTheRequest()
        {
            var request = (DirectaRequest)new GetDapiRequestCmdlet { DirectaApi = api, RequestId = 1001 }.Invoke().Cast<object>().Single();

            Assert.Equal(1001, request.RequestId);
            Assert.Equal("NEWHIRE", request.RequestType.Code);
        }

        [Theory]
        [InlineData(null, "support@melravik.test")]
        [InlineData(7, "support@acme.test")]
        public void GetDapiIntegrationSettingsLaysTheClientsSettingsOverTheGlobalOnes(int? clientId, string supportEmail)
        {
            // With no client ID the global Portal settings come back. With client 7, its
            // SupportEmail replaces the global one, while Environment, set only globally, still
            // reads Test.
            var settings = (IntegrationSettings)new GetDapiIntegrationSettingsCmdlet { DirectaApi = api, ClientId = clientId }.Invoke().Cast<object>().Single();

            Assert.Equal(supportEmail, settings.FindSection("Portal").FindSetting("SupportEmail").Value);
            Assert.Equal("Test", settings.FindSection("Portal").FindSetting("Environment").Value);
        }

        [Theory]
        [InlineData("SupportEmail", null, false, "support@melravik.test")]
        [InlineData("SupportEmail", 7, false, "support@acme.test")]
        [InlineData("Environment", 7, false, "Test")]
        [InlineData("Missing", null, true, "")]
        public void GetDapiIntegrationSettingValueReadsTheClientsValueOrTheGlobalOne(string settingName, int? clientId, bool optional, string value)
        {
            var cmdlet = new GetDapiIntegrationSettingValueCmdlet { DirectaApi = api, SectionName = "Portal", SettingName = settingName, ClientId = clientId, Optional = optional };

            Assert.Equal(value, cmdlet.Invoke().Cast<object>().Single());
        }
    }
}
