/*
 * Checks DirectaApi.CreateFromConnectionString by answering one SOAP call on a local port with
 * ServeOneCall. That call echoes the request path as the setting value and reports the
 * Authorization header it was answered with. A Basic string must reach its Url with its user name
 * and password, and an Anonymous string must send no header. Each malformed string must be refused
 * with ArgumentException.
 */
using System;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Melravik.FrontOffice.Sdk.Services.Dapi;
using Xunit;

namespace Melravik.Tests
{
    public class DapiConnectionStringTests
    {
        /// <summary>
        /// Answers one DAPI call on a local port; with a realm, it first asks for Basic credentials.
        /// Gives back the Authorization header of the answered call.
        /// </summary>
        internal static Task<string> ServeOneCall(string prefix, string basicRealm)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            // Started before the task runs, so the listener already accepts connections when the
            // caller's request is sent.
            listener.Start();
            return Task.Run(() =>
            {
                try
                {
                    var context = listener.GetContext();
                    // Only with a realm is a bare first request challenged; the client's retried
                    // request is then the one answered.
                    if (basicRealm != null && context.Request.Headers["Authorization"] == null)
                    {
                        context.Response.StatusCode = 401;
                        context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"" + basicRealm + "\"");
                        context.Response.ContentLength64 = 0;
                        context.Response.Close();
                        context = listener.GetContext();
                    }
                    // Using the path as the result lets a test see which URL was called, for
                    // example /dapi.svc.
                    var body = Encoding.UTF8.GetBytes("<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><GetIntegrationSettingValueResponse xmlns=\"http://directa.melravik.com/DirectaApi/\"><GetIntegrationSettingValueResult>" + context.Request.Url.AbsolutePath + "</GetIntegrationSettingValueResult></GetIntegrationSettingValueResponse></s:Body></s:Envelope>");
                    context.Response.ContentType = "text/xml; charset=utf-8";
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                    return context.Request.Headers["Authorization"];
                }
                finally
                {
                    // Stopped whatever happens, so the port is released after one call.
                    listener.Stop();
                }
            });
        }

        [Fact]
        public void BasicConnectionStringCallsItsUrlWithItsCredentials()
        {
            var served = ServeOneCall("http://127.0.0.1:18741/", "dapi");

            var api = DirectaApi.CreateFromConnectionString("Url=http://127.0.0.1:18741/dapi.svc;AuthType=basic;Username=dapiuser;Password=secret");

            Assert.Equal("http://127.0.0.1:18741/dapi.svc", api.Url);
            // /dapi.svc proves that the call went to the Url in the connection string.
            Assert.Equal("/dapi.svc", api.GetIntegrationSettingValue("Section", "Setting"));
            Assert.Equal("Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes("dapiuser:secret")), served.Result);
        }

        [Fact]
        public void AnonymousConnectionStringSendsNoCredentials()
        {
            var served = ServeOneCall("http://127.0.0.1:18742/", null);

            var api = DirectaApi.CreateFromConnectionString("Url=http://127.0.0.1:18742/anon.svc;AuthType=Anonymous");

            Assert.Equal("/anon.svc", api.GetIntegrationSettingValue("Section", "Setting"));
            // With no realm the first request is answered directly, so null means that request
            // carried no Authorization header.
            Assert.Null(served.Result);
        }

        [Theory]
        [InlineData("Url=http://127.0.0.1/dapi.svc")]
        [InlineData("Url=http://127.0.0.1/dapi.svc;AuthType=Kerberos")]
        [InlineData("Url=http://127.0.0.1/dapi.svc;AuthType=9")]
        [InlineData("AuthType=Anonymous")]
        [InlineData("Url=http://127.0.0.1/dapi.svc;AuthType=Basic")]
        [InlineData("Url=http://127.0.0.1/dapi.svc;AuthType=Certificate;client certificate thumbprint=ab")]
        public void BadConnectionStringIsRefused(string connectionString)
        {
            Assert.Throws<ArgumentException>(() => DirectaApi.CreateFromConnectionString(connectionString));
        }
    }
}
