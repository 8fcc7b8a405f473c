using System;
using System.Configuration;
using System.Linq;
using AcceleratorGetUserADAttributes;
using Melravik.FrontOffice.Sdk.Adapters.RequestUiFieldChanged.V80;
using Melravik.FrontOffice.Sdk.Adapters.RequestUpdate.V71;
using Xunit;

namespace Melravik.Tests
{
    /// <summary>
    /// The user AD attributes hooks (J8) on requests 3020-3023 of the sample data and their users in
    /// slapd (read only).
    /// </summary>
    [Collection("FrontOffice")]
    public class UserADAttributesTests
    {
        private readonly FrontOfficeFixture frontOffice;

        public UserADAttributesTests(FrontOfficeFixture frontOffice)
        {
            this.frontOffice = frontOffice;
        }

        /// <summary>
        /// The field code EMAIL is always appended. Passing an empty string leaves RequestId out.
        /// </summary>
        private static string FieldChanged(string parameters)
        {
            IWebServiceUIFieldChangedHookBase hook = new FieldChanged();
            return hook.UIFieldChanged(FrontOfficeFixture.HookXml(parameters + "<FieldCode>EMAIL</FieldCode>"));
        }

        /// <summary>
        /// Any entry point other than "FieldChanged" goes through the request update hook, with
        /// DapiUrl from the app settings.
        /// </summary>
        private static void Run(string entryPoint, int requestId)
        {
            if (entryPoint == "FieldChanged")
            {
                // The field-change hook must answer with an empty string.
                Assert.Equal("", FieldChanged("<RequestId>" + requestId + "</RequestId>"));
            }
            else
            {
                IWebServiceRequestUpdateHook hook = new RequestUpdate();
                hook.UpdateHook(requestId, "FrontOffice", ConfigurationManager.AppSettings["DapiUrl"]);
            }
        }

        /// <summary>
        /// 3020 and 3021 map with _DEFAULTS (mjones has no manager), 3022 with its type's section.
        /// </summary>
        [Theory]
        [InlineData("FieldChanged", 3020, @"EMAIL=john.smith@melravik.test|PHONE=+44 20 7946 0102|JOBTITLE=Service Desk Analyst|MANAGER=MELRAVIK\mjones")]
        [InlineData("RequestUpdate", 3020, @"EMAIL=john.smith@melravik.test|PHONE=+44 20 7946 0102|JOBTITLE=Service Desk Analyst|MANAGER=MELRAVIK\mjones")]
        [InlineData("RequestUpdate", 3021, "EMAIL=maria.jones@melravik.test|PHONE=+44 20 7946 0101|JOBTITLE=Head of IT|MANAGER=")]
        [InlineData("FieldChanged", 3022, "MOBILE=+44 7700 900102")]
        public void CopiesTheUsersDirectoryAttributesIntoTheMappedFields(string entryPoint, int requestId, string expected)
        {
            int before = frontOffice.StandIn.FieldUpdates.Count;

            Run(entryPoint, requestId);

            // Assert.Equal compares sequences in order, so the fields must be written in exactly
            // this order. Request 3021 (no manager) still writes MANAGER with an empty value.
            var written = frontOffice.StandIn.FieldUpdates.Skip(before).Where(u => u.RequestId == requestId).Select(u => u.FieldCode + "=" + u.NewValue);
            Assert.Equal(expected.Split('|'), written);
        }

        [Fact]
        public void AFieldChangeWithoutRequestIdDoesNothing()
        {
            int before = frontOffice.StandIn.FieldUpdates.Count;

            Assert.Equal("", FieldChanged(""));

            // Without a RequestId, no update is written.
            Assert.Equal(before, frontOffice.StandIn.FieldUpdates.Count);
        }

        [Theory]
        [InlineData("sample-data.xml", 3023, "User could not be found with Sam Account Name 'nobody'")]
        [InlineData("no-ad-attributes-section.xml", 3024, "Please configure integration section: AcceleratorGetUserADAttributes")]
        public void AnUnknownUserOrAMissingGeneralSectionFaultsNamingIt(string dataFile, int requestId, string message)
        {
            frontOffice.Serve(dataFile);
            try
            {
                // Only the message is compared, because the two cases may throw different
                // exception types.
                Assert.Equal(message, Assert.ThrowsAny<Exception>(() => Run("RequestUpdate", requestId)).Message);
            }
            finally
            {
                frontOffice.Serve("sample-data.xml");
            }
        }
    }
}
