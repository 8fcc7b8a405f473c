using System;
using System.Configuration;
using System.Linq;
using System.Security;
using FrontOfficeStandIn;
using Xunit;

namespace Melravik.Tests
{
    /// <summary>
    /// The FrontOffice stand-in with the README's sample data, at the DapiUrl the hooks read from
    /// App.config; one for all tests of the collection.
    /// </summary>
    public class FrontOfficeFixture : IDisposable
    {
        public FrontOfficeFixture()
        {
            StandIn = DapiStandIn.Start(System.IO.Path.Combine("data", "sample-data.xml"), ConfigurationManager.AppSettings["DapiUrl"]);
        }

        public DapiStandIn StandIn { get; private set; }

        /// <summary>
        /// Serves another data file of data/ from now on (sample-data.xml: afresh), dropping what
        /// was written.
        /// </summary>
        public void Serve(string dataFile)
        {
            StandIn.Dispose();
            StandIn = DapiStandIn.Start(System.IO.Path.Combine("data", dataFile), ConfigurationManager.AppSettings["DapiUrl"]);
        }

        public string[] AuditsOf(int requestId)
        {
            return StandIn.Audits.Where(a => a.RequestId == requestId).Select(a => a.Text).ToArray();
        }

        /// <summary>
        /// The bXML/Parameters document that the server hands a hook.
        /// </summary>
        public static string HookXml(string parameters)
        {
            return "<bXML xmlns=\"http://www.melravik.com/Schemas\"><Parameters>" + parameters + "</Parameters></bXML>";
        }

        public static string Escape(string text)
        {
            return SecurityElement.Escape(text);
        }

        public void Dispose()
        {
            StandIn.Dispose();
        }
    }

    [CollectionDefinition("FrontOffice")]
    public class FrontOfficeCollection : ICollectionFixture<FrontOfficeFixture>
    {
    }
}
