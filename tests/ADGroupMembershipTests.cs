/*
 * Drives the AD group membership hooks end to end. The fulfilment hooks either queue ADUserGroup
 * rows or change a directory account, and the scheduled task then applies the queued rows. Each
 * test checks the resulting rows, the directory account and the request's audit trail. Fulfil and
 * RunScheduledTask wrap their input in the fixture's hook XML, while Rows, Account and Directory
 * read the results back. The queue is cleared in both the constructor and Dispose, so rows left by
 * one test or run never reach the next.
 */
using System;
using System.Configuration;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using AcceleratorADGroupMembershipAdapter;
using AcceleratorADGroupMembershipAdapterBusinessObjects;
using Melravik.FrontOffice.Sdk.Adapters.FlexiField.V71;
using Melravik.FrontOffice.Sdk.Adapters.Fulfillment.V80;
using Melravik.FrontOffice.Sdk.Adapters.Task.V80;
using Xunit;

namespace Melravik.Tests
{
    /// <summary>
    /// The AD group membership hooks (J3-J7) on requests 3001-3011 of the sample data, their users
    /// in slapd and the ADUserGroup rows in MariaDB. Each test starts and ends with no rows of
    /// requests 3001-3199 queued.
    /// </summary>
    [Collection("FrontOffice")]
    public class ADGroupMembershipTests : IDisposable
    {
        /// <summary>
        /// Appended to each group's relative name to form the full DN that rows and directory
        /// lookups use: "cn=VPN Users" becomes "cn=VPN Users" followed by this suffix.
        /// </summary>
        private const string Groups = ",ou=Groups,dc=melravik,dc=test";

        private readonly FrontOfficeFixture frontOffice;

        /// <summary>
        /// Under the test runner there is no entry assembly, and Mono's settings provider then reads
        /// the config beside System.dll: the DataContext's connection string is taken from
        /// App.config here.
        /// </summary>
        static ADGroupMembershipTests()
        {
            // The setting is read from the applicationSettings section named after the Settings
            // class's full name and written into Settings.Default through the
            // ApplicationSettingsBase indexer. If the section or setting is absent, the static
            // constructor throws, and every test in the class fails.
            const string Name = "ADUserGroupIntegrationConnectionString";
            Type settingsType = typeof(ADUserGroupDataContext).Assembly.GetType("AcceleratorADGroupMembershipAdapterBusinessObjects.Properties.Settings");
            var section = (ClientSettingsSection)ConfigurationManager.GetSection("applicationSettings/" + settingsType.FullName);
            var settings = (ApplicationSettingsBase)settingsType.GetProperty("Default").GetValue(null);
            settings[Name] = section.Settings.Get(Name).Value.ValueXml.InnerText;
        }

        public ADGroupMembershipTests(FrontOfficeFixture frontOffice)
        {
            this.frontOffice = frontOffice;
            // Clearing here as well as in Dispose removes rows that an aborted earlier run could
            // not delete.
            ClearQueue();
        }

        public void Dispose()
        {
            ClearQueue();
        }

        /// <summary>
        /// Deletes the rows of requests 3001-3199, and the pending rows of requests that the
        /// stand-in does not serve (left by runs on other data): the task's audit of those faults.
        /// </summary>
        private void ClearQueue()
        {
            using (var db = new ADUserGroupDataContext())
            {
                var ids = db.ADUserGroups.ToList()
                    .Where(r => (r.RequestId >= 3001 && r.RequestId <= 3199) || (!(r.ProcessedStart && r.ProcessedExpiry) && frontOffice.StandIn.GetRequestXml(r.RequestId) == null))
                    .Select(r => r.ADUserGroupId).ToList();
                foreach (int id in ids)
                {
                    // Rows are deleted one id at a time; ExecuteCommand passes {0} as a query
                    // parameter.
                    db.ExecuteCommand("DELETE FROM dbo.ADUserGroup WHERE ADUserGroupId = {0}", id);
                }
            }
        }

        /// <summary>
        /// The hook's reply XML is returned, though most tests only look at its effects.
        /// </summary>
        private static string Fulfil(IWebServiceFulfillmentHook hook, int requestId)
        {
            return hook.RequestFulfillment(FrontOfficeFixture.HookXml("<RequestId>" + requestId + "</RequestId>"));
        }

        private static void RunScheduledTask(IWebServiceScheduledHookBase hook)
        {
            hook.ExecuteScheduledTask(FrontOfficeFixture.HookXml("<ParameterString />"));
        }

        private static ADUserGroup[] Rows(int requestId)
        {
            using (var db = new ADUserGroupDataContext())
            {
                // Ordering by id gives queue order, which the first test relies on to tell earlier
                // rows from later ones.
                return db.ADUserGroups.Where(r => r.RequestId == requestId).OrderBy(r => r.ADUserGroupId).ToArray();
            }
        }

        private static UserPrincipal Account(PrincipalContext directory, string samAccountName)
        {
            return UserPrincipal.FindByIdentity(directory, IdentityType.SamAccountName, samAccountName);
        }

        private static PrincipalContext Directory()
        {
            return new PrincipalContext(ContextType.Domain, "MELRAVIK", null, null);
        }

        private static string Text(DateTime? date)
        {
            // The fixed format lets dates be compared with InlineData strings, and null stays null
            // so it matches a null expected value.
            return date == null ? null : date.Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        [Theory]
        [InlineData(3001, "pdahl", "cn=VPN Users|cn=Project Falcon", "2020-01-01 00:00:00", "2099-12-31 23:59:59")]
        [InlineData(3002, "ewik", "cn=Project Falcon", null, null)]
        public void AddUserToGroupQueuesARowPerGroupAndFlagsEarlierRowsProcessed(int requestId, string user, string groups, string start, string expiry)
        {
            // Audits pile up across runs, so the count before fulfilling is the baseline for the
            // last assertion.
            int queued = frontOffice.AuditsOf(requestId).Count(a => a.StartsWith("Active Directory add to group request queued"));
            // Taken before fulfilling, this is the lower bound for StartDate when the request has
            // no start date.
            DateTime now = DateTime.UtcNow;

            // Fulfilling twice queues a fresh set of rows and flags the first set processed: 3001
            // with two groups ends with four rows, the first two flagged.
            Fulfil(new FulfilmentAddUserToGroup(), requestId);
            Fulfil(new FulfilmentAddUserToGroup(), requestId);

            string[] expected = groups.Split('|').Select(g => g + Groups).ToArray();
            ADUserGroup[] rows = Rows(requestId);
            // Both sets are in group order, so 3001 expects VPN Users, Project Falcon, VPN Users,
            // Project Falcon.
            Assert.Equal(expected.Concat(expected), rows.Select(r => r.ADGroupName));
            Assert.All(rows, r => Assert.Equal(@"MELRAVIK\" + user, r.RequestedForId));
            // With a start date, both bounds are equal, so StartDate must match it exactly.
            // Without one, StartDate must fall between the moment before fulfilling and now.
            DateTime earliest = start == null ? now : DateTime.Parse(start, CultureInfo.InvariantCulture);
            DateTime latest = start == null ? DateTime.UtcNow : earliest;
            Assert.All(rows, r => Assert.InRange(r.StartDate, earliest, latest));
            Assert.All(rows, r => Assert.Equal(expiry, Text(r.ExpiryDate)));
            Assert.All(rows.Take(expected.Length), r => Assert.True(r.ProcessedStart && r.ProcessedExpiry));
            Assert.All(rows.Skip(expected.Length), r => Assert.False(r.ProcessedStart || r.ProcessedExpiry));
            // Each fulfil audits one queued line per group, so 3001 gains 2 × 2 = 4.
            Assert.Equal(queued + 2 * expected.Length, frontOffice.AuditsOf(requestId).Count(a => a.StartsWith("Active Directory add to group request queued")));
        }

        [Fact]
        public void AddUserToGroupQueuesAnItemsGroupAsNamedWithoutAnAppendPath()
        {
            // A different data file is served for this test; the finally block restores the sample
            // data for later tests.
            frontOffice.Serve("no-ad-append-path.xml");
            try
            {
                Fulfil(new FulfilmentAddUserToGroup(), 3007);

                Assert.Equal(new[] { "cn=Project Falcon" + Groups }, Rows(3007).Select(r => r.ADGroupName));
            }
            finally
            {
                frontOffice.Serve("sample-data.xml");
            }
        }

        [Fact]
        public void AddUserToGroupFaultsForARequestTypeWithoutSection()
        {
            // ThrowsAny also accepts subclasses such as FaultException<T>.
            var fault = Assert.ThrowsAny<FaultException>(() => Fulfil(new FulfilmentAddUserToGroup(), 3005));

            Assert.Contains("section ADNOSECTION", fault.Message);
            // A faulted request must leave nothing queued.
            Assert.Empty(Rows(3005));
        }

        [Theory]
        [InlineData(3010, "knilsson", "2027-03-31 23:59:59")]
        [InlineData(3011, "olund", null)]
        public void EnableUserEnablesTheListedUserUntilTheEndOfTheExpiryDate(int requestId, string user, string expiry)
        {
            // Audits before fulfilling, so only the ones this call adds are checked.
            int audits = frontOffice.AuditsOf(requestId).Length;

            Fulfil(new FulfilmentEnableUser(), requestId);

            UserPrincipal account = Account(Directory(), user);
            // Enabled is bool?, so this compares against true or false. With no expiry date
            // (3011), the account is expected not to be enabled and no audit is written.
            Assert.Equal(expiry != null, account.Enabled);
            // 3010 expects the account to expire at 23:59:59 on its expiry day, not at midnight.
            Assert.Equal(expiry, Text(account.AccountExpirationDate));
            string[] added = frontOffice.AuditsOf(requestId).Skip(audits).ToArray();
            Assert.Equal(expiry == null ? 0 : 1, added.Length);
            Assert.All(added, a => Assert.StartsWith(@"User enabled in Active Directory - Request Type: Enable account(ADENABLE), Requested By User: MELRAVIK\mjones, Requested For User: MELRAVIK\" + user, a));
        }

        /// <summary>
        /// Queues the request's rows, runs the task twice and checks the first row's membership,
        /// the audits (a failed row is tried again), the flags and the mobile number.
        /// </summary>
        [Theory]
        [InlineData(3001, "pdahl", "cn=VPN Users", true, "add to group request processed -", 2, true, false, "+44 7700 900301")]
        [InlineData(3002, "ewik", "cn=Project Falcon", true, "add to group request processed (no expiry date)", 1, true, true, null)]
        [InlineData(3003, "lholm", "cn=Project Falcon", false, "remove from group request processed", 1, true, true, null)]
        [InlineData(3004, "nobody", "cn=VPN Users", false, "add to group request failed", 2, false, false, null)]
        [InlineData(3006, "lholm", "cn=VPN Users", false, "add to group request processed", 0, false, false, null)]
        public void ProcessGroupsChangesTheMembershipsWhoseDatesHaveCome(int requestId, string user, string group, bool member, string audit, int audited, bool processedStart, bool processedExpiry, string mobile)
        {
            Fulfil(new FulfilmentAddUserToGroup(), requestId);
            // Taken after queuing, so only the scheduled task's audits are counted.
            int audits = frontOffice.AuditsOf(requestId).Length;

            RunScheduledTask(new ScheduledTaskProcessGroups());
            // A second run shows retries: a failed row is audited again (3004 has two failures),
            // while a fully processed row is not. 3001 gets two processed audits without its
            // expiry being flagged, and 3006 expects no audit and neither flag.
            RunScheduledTask(new ScheduledTaskProcessGroups());

            string[] added = frontOffice.AuditsOf(requestId).Skip(audits).ToArray();
            Assert.Equal(audited, added.Count(a => a.StartsWith("Active Directory " + audit)));
            // Every row of the request must carry the same pair of flags.
            Assert.All(Rows(requestId), r => Assert.Equal(new[] { processedStart, processedExpiry }, new[] { r.ProcessedStart, r.ProcessedExpiry }));
            PrincipalContext directory = Directory();
            UserPrincipal account = Account(directory, user);
            // A missing account counts as not a member, and IsMemberOf is not called on null.
            Assert.Equal(member, account != null && account.IsMemberOf(GroupPrincipal.FindByIdentity(directory, IdentityType.DistinguishedName, group + Groups)));
            Assert.Equal(mobile == null ? 0 : 1, added.Count(a => a.StartsWith("Active Directory updated mobile number")));
            if (mobile != null)
            {
                // The mobile number is read from the raw directory entry behind the account.
                Assert.Equal(mobile, ((DirectoryEntry)account.GetUnderlyingObject()).Properties["mobile"].Value);
            }
        }

        [Fact]
        public void ProcessUsersAnswers()
        {
            // Passes as long as the task throws nothing.
            RunScheduledTask(new ScheduledTaskProcessUsers());
        }

        [Fact]
        public void DisabledUsersListBoxAnswersItsTwoColumnConfiguration()
        {
            IWebServiceFlexiField hook = new ListBoxGetDisabledUsers();

            string answer = hook.GetFlexiFieldConfiguration(FrontOfficeFixture.HookXml("<FieldCode>DISABLEDUSER</FieldCode>"));

            XNamespace n = "http://www.melravik.com/Schemas";
            // Single fails unless the answer holds exactly one Columns element in this namespace.
            XElement columns = XDocument.Parse(answer).Descendants(n + "Columns").Single();
            Assert.Equal("Code", (string)columns.Attribute("KeyColumnName"));
            Assert.Equal("Name", (string)columns.Attribute("DisplayColumnName"));
            // Each column is checked as name:width, so the expected configuration is Code at width
            // 0 and Name at width 200, in that order.
            Assert.Equal(new[] { "Code:0", "Name:200" }, columns.Elements(n + "Column").Select(c => c.Element(n + "Name").Value + ":" + c.Element(n + "Width").Value));
        }
    }
}
