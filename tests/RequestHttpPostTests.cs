/*
 * Tests the HTTP post fulfilment hook against a one-shot local listener and the shared FrontOffice
 * fixture. Each test starts the listener before it calls the hook. It then checks the
 * Authorization header and XML body the listener received, and the audit entries that the fixture
 * recorded for the request.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using Melravik.FrontOffice.Sdk.Adapters.Fulfillment.V80;
using Xunit;

namespace Melravik.Tests
{
    [Collection("FrontOffice")]
    public class RequestHttpPostTests
    {
        /// <summary>
        /// The fixture is shared by the "FrontOffice" collection and keeps audits across tests, so
        /// counts taken before a call matter.
        /// </summary>
        private readonly FrontOfficeFixture frontOffice;

        public RequestHttpPostTests(FrontOfficeFixture frontOffice)
        {
            this.frontOffice = frontOffice;
        }

        /// <summary>
        /// The Endpoint of section AcceleratorRequestHttpPost in the sample data: answers one post
        /// with the status given and returns the Authorization header and the body it got.
        /// </summary>
        private static Task<Tuple<string, string>> ReceiveOnePost(int status)
        {
            // The listener starts before the task is returned, so the port already accepts the
            // hook's post; only the wait for the request runs on the pool thread.
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:18732/requests/");
            listener.Start();
            return Task.Run(() =>
            {
                try
                {
                    // Blocks until one request arrives; only that one is answered.
                    var context = listener.GetContext();
                    var body = new StreamReader(context.Request.InputStream).ReadToEnd();
                    var answer = Encoding.UTF8.GetBytes("received");
                    context.Response.StatusCode = status;
                    context.Response.ContentLength64 = answer.Length;
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    // Closing the response lets the hook's call finish with the given status and
                    // body "received".
                    context.Response.Close();
                    return Tuple.Create(context.Request.Headers["Authorization"], body);
                }
                finally
                {
                    // Stopping in finally frees port 18732 for the next test, even when handling
                    // throws.
                    listener.Stop();
                }
            });
        }

        private static string Fulfil(int requestId, int taskId)
        {
            IWebServiceFulfillmentHook hook = new AcceleratorRequestHttpPost.AcceleratorRequestHttpPost();
            // The ids are written as text into hook XML fragments, which HookXml wraps.
            return hook.RequestFulfillment(FrontOfficeFixture.HookXml("<RequestId>" + requestId + "</RequestId><WorkflowActivityInstanceId>" + taskId + "</WorkflowActivityInstanceId>"));
        }

        [Fact]
        public void PostsTheRequestWithItsActiveTaskAndAuditsBothWays()
        {
            var received = ReceiveOnePost(200);

            Fulfil(1001, 55);

            // The expected header is "Basic " plus the Base64 of "poster:Post-Pass-1", the
            // credentials of that section.
            Assert.Equal("Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes("poster:Post-Pass-1")), received.Result.Item1);
            XNamespace n = "http://www.melravik.com/Schemas";
            var activeTask = XDocument.Parse(received.Result.Item2).Root.Element(n + "Request").Element(n + "RequestHeader").Element(n + "ActiveTaskID");
            Assert.Equal("55", activeTask.Value);
            // ActiveTaskID must come directly after RequestType in the header.
            Assert.Equal("RequestType", ((XElement)activeTask.PreviousNode).Name.LocalName);
            var audits = frontOffice.AuditsOf(1001);
            Assert.Contains(audits, a => a.StartsWith("AcceleratorRequestHttpPost - Posting XML Request: <bXML") && a.Contains("<ActiveTaskID>55</ActiveTaskID>"));
            Assert.Contains("AcceleratorRequestHttpPost - Received Response: received", audits);
        }

        [Fact]
        public void AFailedPostFaultsAndAuditsNoResponse()
        {
            var received = ReceiveOnePost(500);
            // Audits from earlier tests stay in the fixture, so only new entries are counted.
            var before = frontOffice.AuditsOf(1002).Length;

            var fault = Assert.Throws<ApplicationException>(() => Fulfil(1002, 7));

            // Waiting ensures the listener got the post before the audits are read.
            received.Wait();
            Assert.StartsWith("Error posting request", fault.Message);
            var audits = frontOffice.AuditsOf(1002);
            // Exactly one new entry, the posting; a failed post records no "Received Response".
            Assert.Equal(before + 1, audits.Length);
            Assert.StartsWith("AcceleratorRequestHttpPost - Posting XML Request", audits[audits.Length - 1]);
        }
    }
}
