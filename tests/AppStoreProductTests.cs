/*
 * Drives the app-store product hook adapter directly, with no service host, and checks both its
 * answer and the request it creates on the shared DAPI server of FrontOfficeFixture. GetHookData
 * builds the hook's Parameters document. The theory reads the newest created request after each
 * call, so it relies on the collection's tests not running at once.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Melravik.FrontOffice.Sdk.Adapters.AppStore.V80;
using Xunit;

namespace Melravik.Tests
{
    [Collection("FrontOffice")]
    public class AppStoreProductTests
    {
        private readonly FrontOfficeFixture frontOffice;

        public AppStoreProductTests(FrontOfficeFixture frontOffice)
        {
            this.frontOffice = frontOffice;
        }

        private static string GetHookData(string catalogUser, string supplierCode, string partNumber)
        {
            IWebAppStoreProductHook hook = new FrontOfficeRequestFromAppStoreAdapter.FrontOfficeRequestFromAppStoreAdapter();
            // Only the catalog user is XML-escaped; supplier code and part number go in as given,
            // so the rows pass plain codes.
            return hook.GetAppStoreProductHookData(FrontOfficeFixture.HookXml("<CatalogUser><ID>" + FrontOfficeFixture.Escape(catalogUser) + "</ID></CatalogUser><SupplierCode>" + supplierCode + "</SupplierCode><PartNumber>" + partNumber + "</PartNumber>"));
        }

        [Theory]
        [InlineData("DRAWING-PRO", "jdoe", "item", 1, "SOFTWARE", "Anforderung öffnen")]
        [InlineData("SALES-GROUP", @"MELRAVIK\mgray", "form", 0, "ADGROUP", "Open your request")]
        public void CreatesTheRequestTheProductNamesAndAnswersItsPunchInUrl(string partNumber, string catalogUser, string kind, int items, string requestType, string actionText)
        {
            var answer = XDocument.Parse(GetHookData(catalogUser, "APPSTORE", partNumber));

            // The hook's request is the last one the server recorded, and the answer's DownloadUrl
            // must be that request's punch-in URL.
            var created = frontOffice.StandIn.CreatedRequests.Last();
            Assert.Equal(kind, created.Kind);
            Assert.Equal(items, created.ItemCount);
            Assert.Equal(catalogUser, created.RequestedBy);
            Assert.False(created.AutoSubmit);
            XNamespace n = "http://www.melravik.com/Schemas";
            Assert.Equal(created.PunchInUrl, answer.Root.Element(n + "DownloadUrl").Value);
            Assert.Equal(requestType, answer.Root.Element(n + "RequestTypeCode").Value);
            Assert.Equal(actionText, answer.Root.Element(n + "ActionText").Value);
        }

        [Fact]
        public void AProductWithoutRequestTypeFaultsNamingIt()
        {
            // LAPTOP-14 from SUP1 has no RequestType attribute in the served data, so the hook
            // throws an exception that names both.
            var fault = Assert.Throws<ApplicationException>(() => GetHookData("jdoe", "SUP1", "LAPTOP-14"));

            Assert.Equal("Request type attribute RequestType not found for part number LAPTOP-14, supplier SUP1", fault.Message);
        }
    }
}
