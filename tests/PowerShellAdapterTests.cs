/*
 * Hosts each PowerShell hook adapter in a WCF ServiceHost on a local address and calls it through
 * a ChannelFactory of its contract, with one host per call. Adapters yields one row per adapter:
 * its type, a closure made by Row that calls the hook with fixed arguments, and a piece of the
 * expected answer. HttpContextBehavior gives every operation an HttpContext.Current built by
 * FileRequest over a file in data/, and that file's name picks the scripts folder. FileRequest
 * maps paths into that folder and restores ConfigurationManager's configuration system after
 * creating the context.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Web;
using System.Web.Hosting;
using Melravik.FrontOffice.Sdk.Adapters.AppStore.V80;
using Melravik.FrontOffice.Sdk.Adapters.Approval.V71;
using Melravik.FrontOffice.Sdk.Adapters.Assets.V51;
using Melravik.FrontOffice.Sdk.Adapters.Catalog.V1;
using Melravik.FrontOffice.Sdk.Adapters.FlexiField.V71;
using Melravik.FrontOffice.Sdk.Adapters.RequestEventHook.V84;
using Melravik.FrontOffice.Sdk.Adapters.RequestExport.V71;
using Melravik.FrontOffice.Sdk.Adapters.RequestUiFieldChanged.V80;
using Melravik.FrontOffice.Sdk.Adapters.RequestUpdate.V71;
using Melravik.FrontOffice.Sdk.Adapters.RequestValidation.V82;
using Melravik.FrontOffice.Sdk.Adapters.Task.V80;
using Melravik.FrontOffice.Sdk.Adapters.TreeView.V80;
using Xunit;
using V61 = Melravik.FrontOffice.Sdk.Adapters.Fulfillment.V61;
using V80 = Melravik.FrontOffice.Sdk.Adapters.Fulfillment.V80;

namespace Melravik.Tests
{
    /// <summary>
    /// Each PowerShell adapter hosted in-process and called through its hook's contract, seeing
    /// HttpContext.Current over a request for data/Hook.svc as the host gives it: it runs
    /// data/PowerShellScripts/Hook/Initial.ps1 on the stand-in engine, which leaves the variables as
    /// they were given, and answers its result variable as its hook base writes it.
    /// </summary>
    [Collection("FrontOffice")]
    public class PowerShellAdapterTests
    {
        /// <summary>
        /// Passed to the hooks that take a DAPI URL argument; no listener in this file serves it.
        /// </summary>
        private const string DapiUrl = "http://127.0.0.1:18761/dapi.svc";

        public static IEnumerable<object[]> Adapters()
        {
            // One Parameters document serves every hook that takes bXML; the RequestEventHook
            // takes its own document, built next.
            string xml = FrontOfficeFixture.HookXml("<RequestId>1001</RequestId><CultureCode>de-DE</CultureCode><FieldCode>SEATS</FieldCode>");
            string onLoad = "<RequestEventHook xmlns=\"http://www.melravik.com/Schemas\"><Event Name=\"OnLoad\" Parameters=\"\" /><CurrentUser><ID>jdoe</ID><CultureCode>de-DE</CultureCode></CurrentUser><CurrentRequest><Id>1001</Id><Role>Requester</Role></CurrentRequest></RequestEventHook>";
            // The brackets make an empty or null result show as [], which is what the row expects.
            yield return Row<V61.IWebServiceFulfillmentHook>(typeof(V61.FulfillmentPowerShell), h => "[" + h.Execute(55, 1001, DapiUrl, "", "<bXML />") + "]", "[]");
            yield return Row<V80.IWebServiceFulfillmentHook>(typeof(V80.FulfillmentPowerShell), h => "[" + h.RequestFulfillment(xml) + "]", "[]");
            // A void operation yields "done", so the row checks only that the call completes
            // without a fault.
            yield return Row<IWebServiceApprovalHook>(typeof(ApprovalHookPowerShell), h => { h.ApprovalHook(1001, "site", DapiUrl, 3); return "done"; }, "done");
            yield return Row<IWebAppStoreProductHook>(typeof(AppStoreProductHookPowerShell), h => h.GetAppStoreProductHookData(xml), "<DocumentType>AppStoreProductHookInbound</DocumentType></MessageInfo></Header></bXML>");
            yield return Row<IWebServiceAssets>(typeof(AssetPowerShell), h =>
            {
                int totalRecords;
                // The out count is appended to the node's XML, so the expected text ends with the
                // empty Assets list and a count of 0.
                return h.GetListPage("jdoe", "", "ASSETS", "7", 10, 1, "", "", "", true, "de", out totalRecords).OuterXml + totalRecords;
            }, "<DocumentType>Directa_AssetList</DocumentType></MessageInfo><Assets /></bXML>0");
            yield return Row<IWebServiceCatalogImport>(typeof(CatalogImportPowerShell), h =>
            {
                bool theresMore = true;
                string optionalState = "page-2";
                // The ref values are appended after the catalog; True and page-2 in the answer
                // show that they come back as sent.
                return h.GetCatalog("SUP1", ref theresMore, ref optionalState) + theresMore + optionalState;
            }, "<Catalog xmlns=\"http://www.melravik.com/Schemas\" />Truepage-2");
            yield return Row<IWebServiceFlexiField>(typeof(FlexiFieldPowerShell), h => h.GetFlexiFieldData(xml), "<Rows TotalRows=\"0\" />");
            yield return Row<IWebServiceTreeView>(typeof(TreeViewPowerShell), h => h.GetTreeViewData(xml), "<DocumentType>TreeViewInbound</DocumentType></MessageInfo></Header><Nodes /></bXML>");
            yield return Row<IWebServiceRequestEventHook>(typeof(RequestEventHookPowerShell), h => h.RequestEventHook(onLoad), "<RequestEventHookResult xmlns=\"http://www.melravik.com/Schemas\"><FieldMessages /></RequestEventHookResult>");
            yield return Row<IWebServiceRequestExportHook>(typeof(RequestExportPowerShell), h => { h.RequestExport(1001, "site", DapiUrl); return "done"; }, "done");
            yield return Row<IWebServiceUIFieldChangedHookBase>(typeof(UIFieldChangedPowerShell), h => "[" + h.UIFieldChanged(xml) + "]", "[]");
            yield return Row<IWebServiceRequestUpdateHook>(typeof(RequestUpdatePowerShell), h => { h.UpdateHook(1001, "site", DapiUrl); return "done"; }, "done");
            yield return Row<IWebServiceRequestValidationHook>(typeof(RequestValidationPowerShell), h => h.RequestValidation(1001, "de-DE", "Saved", "Requester", "STANDARD", "site", DapiUrl), "<RequestValidationResult xmlns=\"http://www.melravik.com/Schemas\"><FieldMessages /></RequestValidationResult>");
            yield return Row<IWebServiceScheduledHookBase>(typeof(ScheduledTaskPowerShell), h => { h.ExecuteScheduledTask(xml); return "done"; }, "done");
        }

        private static object[] Row<TContract>(Type adapter, Func<TContract, string> call, string answer)
        {
            // The closure fixes the contract type and the data file Hook.svc, so the theory needs
            // only the adapter type and the call.
            return new object[] { adapter, (Func<Type, string>)(a => Call(a, "Hook.svc", call)), answer };
        }

        [Theory]
        [MemberData(nameof(Adapters))]
        public void AnswersItsResultVariableAsItsHookBaseWritesIt(Type adapter, Func<Type, string> call, string answer)
        {
            // Contains rather than Equal, so only the piece given in the row has to appear in the
            // answer.
            Assert.Contains(answer, call(adapter));
        }

        [Fact]
        public void BlankHookXmlFaults()
        {
            // A blank document is refused with a fault. ThrowsAny also accepts
            // FaultException<ExceptionDetail>, which the host sends because exception details are
            // included in faults.
            Assert.ThrowsAny<FaultException>(() => Call<V80.IWebServiceFulfillmentHook>(typeof(V80.FulfillmentPowerShell), "Hook.svc", h => h.RequestFulfillment(" ")));
        }

        [Fact]
        public void AMissingInitialScriptFaultsNamingIt()
        {
            // Using NoScripts.svc as the file makes the adapter look for its scripts in
            // PowerShellScripts/NoScripts, which has no Initial.ps1.
            var fault = Assert.ThrowsAny<FaultException>(() => Call<IWebServiceRequestExportHook>(typeof(RequestExportPowerShell), "NoScripts.svc", h => { h.RequestExport(1001, "site", DapiUrl); return null; }));

            // The fault carries the server's message only because Call includes exception details
            // in faults.
            Assert.Contains("'Initial.ps1' not found in '" + Path.Combine(FileRequest.DataDirectory, "PowerShellScripts", "NoScripts") + "'", fault.Message);
        }

        [Fact]
        public void TreeViewChildrenTakeAnOrderingOfThemselves()
        {
            var tree = new TreeViewData();
            tree.AddNode("b", "2");
            tree.AddNode("a", "1");

            // Children accepts a reordered sequence of its own nodes: added as b then a, they read
            // back as a, b.
            tree.Children = tree.Children.OrderBy(n => n.Text);

            Assert.Equal(new[] { "a", "b" }, tree.Children.Select(n => n.Text));
        }

        /// <summary>
        /// Hosts the adapter at a local address for one call through its contract; the call sees
        /// HttpContext.Current over a request for the data folder's file named.
        /// </summary>
        private static string Call<TContract>(Type adapter, string file, Func<TContract, string> call)
        {
            // There is one fixed address, so calls must not overlap; each host is closed by the
            // using block before the next one opens.
            const string Url = "http://127.0.0.1:18764/hook.svc";
            using (var host = new ServiceHost(adapter))
            {
                host.AddServiceEndpoint(typeof(TContract), new BasicHttpBinding(), Url);
                // A ServiceHost carries this behavior by default; switching details on puts the
                // service's exception message into the fault, which the fault tests read.
                host.Description.Behaviors.Find<ServiceDebugBehavior>().IncludeExceptionDetailInFaults = true;
                // Added before Open, since dispatch behaviors are applied when the host opens.
                host.Description.Behaviors.Add(new HttpContextBehavior(Path.Combine(FileRequest.DataDirectory, file)));
                host.Open();
                var factory = new ChannelFactory<TContract>(new BasicHttpBinding(), Url);
                try
                {
                    return call(factory.CreateChannel());
                }
                finally
                {
                    // Abort drops the factory without a closing exchange, which also works after a
                    // call has faulted.
                    factory.Abort();
                }
            }
        }

        /// <summary>
        /// Sets HttpContext.Current for each call, as the host's behavior (web/) does.
        /// </summary>
        private class HttpContextBehavior : IServiceBehavior, ICallContextInitializer
        {
            /// <summary>
            /// The data file whose request each call sees.
            /// </summary>
            private readonly string physicalPath;

            public HttpContextBehavior(string physicalPath)
            {
                this.physicalPath = physicalPath;
            }

            /// <summary>
            /// Registers this object as the call-context initializer on every operation of every
            /// endpoint, so BeforeInvoke and AfterInvoke wrap each call on the thread that runs it.
            /// </summary>
            public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
            {
                foreach (ChannelDispatcher channelDispatcher in serviceHostBase.ChannelDispatchers)
                {
                    foreach (EndpointDispatcher endpointDispatcher in channelDispatcher.Endpoints)
                    {
                        foreach (DispatchOperation operation in endpointDispatcher.DispatchRuntime.Operations)
                        {
                            operation.CallContextInitializers.Add(this);
                        }
                    }
                }
            }

            public object BeforeInvoke(InstanceContext instanceContext, IClientChannel channel, System.ServiceModel.Channels.Message message)
            {
                // A new context is built for each call, over the data file with an empty query;
                // whatever the request writes is discarded.
                HttpContext.Current = FileRequest.CreateContext(physicalPath, "", TextWriter.Null);
                // No correlation state is needed, since AfterInvoke only clears the context.
                return null;
            }

            public void AfterInvoke(object correlationState)
            {
                // Cleared so a later call on a reused thread does not see this call's context.
                HttpContext.Current = null;
            }

            public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, System.ServiceModel.Channels.BindingParameterCollection bindingParameters)
            {
            }

            public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
            {
            }
        }
    }

    /// <summary>
    /// A request for a file of a folder (the application's root) with the query given, its answer
    /// written to output. Mono's SimpleWorkerRequest maps no path outside a web application: this
    /// one maps them into the folder.
    /// </summary>
    internal class FileRequest : SimpleWorkerRequest
    {
        /// <summary>
        /// The data folder next to the test assembly; Call and the fault test both build paths from
        /// it.
        /// </summary>
        public static readonly string DataDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

        /// <summary>
        /// CreateContext swaps a process-wide static, so contexts are created one at a time.
        /// </summary>
        private static readonly object ContextSync = new object();

        private readonly string directory;

        /// <summary>
        /// The application root is /, mapped to the file's folder, and the page is the file name.
        /// </summary>
        private FileRequest(string physicalPath, string query, TextWriter output)
            : base("/", Path.GetDirectoryName(physicalPath), Path.GetFileName(physicalPath), query, output)
        {
            directory = Path.GetDirectoryName(physicalPath);
        }

        /// <summary>
        /// An HttpContext over the request. The first one starts Mono's HttpRuntime, which puts its
        /// own configuration system under ConfigurationManager for the whole process; outside a web
        /// application that one fails while HttpContext.Current is set, and on applicationSettings:
        /// the test runner's own is put back.
        /// </summary>
        public static HttpContext CreateContext(string physicalPath, string query, TextWriter output)
        {
            lock (ContextSync)
            {
                // Reads ConfigurationManager's private static configSystem field and saves its
                // value before the HttpContext is built. It writes the value back afterwards,
                // undoing the replacement that starting HttpRuntime makes.
                FieldInfo configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic);
                object testRunners = configSystem.GetValue(null);
                var context = new HttpContext(new FileRequest(physicalPath, query, output));
                // Also written back when no replacement happened; setting the same object again
                // changes nothing.
                configSystem.SetValue(null, testRunners);
                return context;
            }
        }

        public override string MapPath(string virtualPath)
        {
            // Strips the leading slash so that Path.Combine keeps the folder: under data,
            // /PowerShellScripts/Hook/Initial.ps1 becomes data/PowerShellScripts/Hook/Initial.ps1,
            // and / alone maps to the folder itself.
            return Path.Combine(directory, virtualPath.TrimStart('/'));
        }
    }
}
