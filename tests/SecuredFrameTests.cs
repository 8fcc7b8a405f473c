using System;
using System.Configuration;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Melravik.FrontOffice.Sdk.Web;
using Xunit;

namespace Melravik.Tests
{
    /// <summary>
    /// The controls of the example page (web/SecuredFrame.aspx) rendered in-process with the
    /// FrontOffice stand-in, which knows security token TOKEN-5001.
    /// </summary>
    [Collection("FrontOffice")]
    public class SecuredFrameTests
    {
        private static readonly string DapiUrl = ConfigurationManager.AppSettings["DapiUrl"];

        public SecuredFrameTests(FrontOfficeFixture frontOffice)
        {
        }

        [Fact]
        public void ShowsTheTokensUsersAScriptTagAtTheWebsiteRootAndTheScriptsHtml()
        {
            var output = new StringWriter();

            var page = Run("SecurityToken=TOKEN-5001&DirectaApiUrl=" + DapiUrl, output, new FramePage());

            var settings = SecuredFrameControl.GetCurrent(page).WebControlSettings;
            Assert.Equal(new[] { "jdoe", "John Doe", "jdoe@melravik.test", "de-DE", "7", "Europe/Berlin", "asmith", "Anna Smith" },
                new[] { settings.UserID, settings.UserName, settings.UserEmail, settings.UserCulture, settings.UserClientID, settings.UserTimeZoneInfoId, settings.CatalogueUserID, settings.CatalogueUserName });
            Assert.Contains("<script type=\"text/javascript\" src=\"http://frontoffice.melravik.test/Scripts/IframeApi.js\"></script>", output.ToString());
            // ResponseData.ReturnHtml: the stand-in engine runs no script, so it stays empty.
            Assert.Contains("<div id=\"script\"></div>", output.ToString());
            Assert.Contains("FrontOffice.IframeApi.gotoRequest(5001, false);", output.ToString());
        }

        [Theory]
        [InlineData("DirectaApiUrl", "SecuredFrameControl requires SecurityToken")]
        [InlineData("SecurityToken", "SecuredFrameControl requires DirectaApiUrl")]
        public void FailsWithoutTheOtherQueryValue(string onlyGiven, string message)
        {
            string query = onlyGiven == "SecurityToken" ? "SecurityToken=TOKEN-5001" : "DirectaApiUrl=" + DapiUrl;

            var error = Assert.Throws<HttpUnhandledException>(() => Run(query, TextWriter.Null, new FramePage()));

            Assert.Equal(message, error.InnerException.Message);
        }

        [Fact]
        public void SendsTheConfiguredCredentialsToNoAddressFromTheQueryString()
        {
            var served = DapiConnectionStringTests.ServeOneCall("http://127.0.0.1:18743/", "dapi");

            Record.Exception(() => Run("SecurityToken=TOKEN-5001&DirectaApiUrl=http://127.0.0.1:18743/dapi.svc", TextWriter.Null, new FramePage { DapiUserName = "dapiuser" }));

            Assert.False(served.Wait(TimeSpan.FromSeconds(2)));
        }

        /// <summary>
        /// A script tag on a page without a secured frame takes its website root from the query
        /// string on the page's own host only.
        /// </summary>
        [Theory]
        [InlineData("/frontoffice/", "/frontoffice/")]
        [InlineData("http://elsewhere.test/", "websiterootnotfound/")]
        public void ScriptTagAloneTakesTheQueryStringsRootOnThisHostOnly(string root, string src)
        {
            var output = new StringWriter();
            var page = new Page();
            page.Init += (sender, e) => page.Controls.Add(new FrontOfficeScriptTag { WebSiteRootQueryStringName = "WebSiteRoot" });

            Run("WebSiteRoot=" + HttpUtility.UrlEncode(root), output, page);

            Assert.Contains("<script type=\"text/javascript\" src=\"" + src + "\"></script>", output.ToString());
        }

        /// <summary>
        /// Runs the page for a request of data/Frame.aspx with the query given, writing to output.
        /// </summary>
        private static Page Run(string query, TextWriter output, Page page)
        {
            HttpContext context = FileRequest.CreateContext(Path.Combine(FileRequest.DataDirectory, "Frame.aspx"), query, output);
            context.Handler = page;
            // Mono's ASP.NET maps the request's paths against the web application's, these two.
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".appPath", FileRequest.DataDirectory);
            HttpContext.Current = context;
            try
            {
                page.ProcessRequest(context);
                context.Response.Flush();
                return page;
            }
            finally
            {
                HttpContext.Current = null;
                AppDomain.CurrentDomain.SetData(".appVPath", null);
                AppDomain.CurrentDomain.SetData(".appPath", null);
            }
        }

        /// <summary>
        /// The example page's controls, calling IframeApi.GotoRequest on load.
        /// </summary>
        private class FramePage : Page
        {
            public string DapiUserName { get; set; }

            protected override void OnInit(EventArgs e)
            {
                var form = new HtmlForm();
                Controls.Add(form);
                form.Controls.Add(new ScriptManager { EnablePartialRendering = false });
                form.Controls.Add(new SecuredFrameControl { DirectaApiUserName = DapiUserName, DirectaApiPassword = "dapipassword" });
                form.Controls.Add(new FrontOfficeScriptTag { JavaScriptFileName = "Scripts/IframeApi.js" });
                var script = new HtmlGenericControl("div") { ID = "script" };
                // The control's own folder, PowerShellScripts\Webcontrol\, is found under MONO_IOMAP=all
                // only (the host's start): here the script is named by its path.
                script.Controls.Add(new PowerShellControl { Script = Path.Combine(FileRequest.DataDirectory, "PowerShellScripts", "Hook", "Initial.ps1") });
                form.Controls.Add(script);
                base.OnInit(e);
            }

            protected override void OnLoad(EventArgs e)
            {
                base.OnLoad(e);
                IframeApi.GotoRequest(5001, false);
            }
        }
    }
}
