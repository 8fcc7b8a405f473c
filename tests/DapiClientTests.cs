using System.Configuration;
using Melravik.FrontOffice.Sdk.Services.Dapi;
using Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5;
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

            request.Fields.FindByFieldCode<SingleValueField>("SEATS").UpdateValue("4");
            request.RequestItems[0].Fields.UpdateValues(new { COLOUR = "Black" });
            request.Suppliers[0].UpdateFieldValues(new[] { new FieldValue("DELIVERY", "Standard") });

            var again = api.GetRequestV5(1001);
            Assert.Equal("4", again.Fields.FindByFieldCode<SingleValueField>("SEATS").Value);
            Assert.Equal("Black", again.RequestItems[0].Fields.FindByFieldCode<SingleValueField>("COLOUR").Value);
            Assert.Equal("Standard", again.Suppliers[0].Fields.FindByFieldCode<SingleValueField>("DELIVERY").Value);
        }
    }
}
