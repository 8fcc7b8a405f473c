/*
 * Exercises DirectaApi against the collection's shared server. Edits made through request, item
 * and supplier fields are read back by a fresh fetch, and ImportItemRequest groups items by
 * supplier code.
 */
using System.Configuration;
using Melravik.FrontOffice.Sdk.Services.Dapi;
using Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5;
using Melravik.FrontOffice.Sdk.Services.Dapi.RequestImport.V80;
using Xunit;

namespace Melravik.Tests
{
    [Collection("FrontOffice")]
    public class DapiClientTests
    {
        public DapiClientTests(FrontOfficeFixture frontOffice)
        {
        }

        [Fact]
        public void FieldUpdatesChangeWhatTheServerReturnsNext()
        {
            var api = DirectaApi.CreateUsingBasicAuthentication(ConfigurationManager.AppSettings["DapiUrl"], "dapiuser", "dapipassword");
            var request = api.GetRequestV5(1001);

            // Each update goes to the server at once, so the fresh GetRequestV5 below sees it; the
            // edits stay in the served data for later tests of the collection until the fixture
            // serves its data afresh.
            request.Fields.FindByFieldCode<SingleValueField>("SEATS").UpdateValue("4");
            request.RequestItems[0].Fields.UpdateValues(new { COLOUR = "Black" });
            request.Suppliers[0].UpdateFieldValues(new[] { new FieldValue("DELIVERY", "Standard") });

            var again = api.GetRequestV5(1001);
            Assert.Equal("4", again.Fields.FindByFieldCode<SingleValueField>("SEATS").Value);
            Assert.Equal("Black", again.RequestItems[0].Fields.FindByFieldCode<SingleValueField>("COLOUR").Value);
            Assert.Equal("Standard", again.Suppliers[0].Fields.FindByFieldCode<SingleValueField>("DELIVERY").Value);
        }

        [Fact]
        public void ImportItemRequestKeepsASupplierWhileAnItemInAnotherCaseCarriesItsCode()
        {
            var request = new ImportItemRequest("jdoe");
            var first = request.AddItem("SUP1", "LAPTOP-14", 1);
            // "sup1" matches SUP1's supplier regardless of case, so both items share one supplier,
            // which keeps the first casing; that supplier is dropped only when its last item goes.
            var second = request.AddItem("sup1", "DOCK-1", 1);

            request.RemoveItem(first);

            Assert.Equal("SUP1", second.Supplier.Code);
            request.RemoveItem(second);
            Assert.Empty(request.Suppliers);
        }
    }
}
