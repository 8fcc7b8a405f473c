/*
 * Copies Active Directory attributes of a request's requested-for user into that request's header
 * fields. ProcessHook loads the request through the client from Configuration.GetDapi and reads
 * the integration settings. It requires a general section plus either a request-type-specific
 * section or a DEFAULTS section. The general section supplies the domain and credentials for the
 * directory lookup. Each entry of the specific section maps a field name (Name) to a directory
 * property (Value), and all collected values are written back in one update call.
 */
using System;
using System.Linq;
using Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5;
using Melravik.FrontOffice.Sdk.Services.Dapi.Settings;
using System.DirectoryServices.AccountManagement;

namespace AcceleratorGetUserADAttributesBusinessObjects
{
    public class Processing
    {
        public void ProcessHook(int requestId)
        {
            var dapi = Configuration.GetDapi();
            var request = dapi.GetRequestV5(requestId);
            IntegrationSettings settings;

            // Requests without a client use the settings that are not tied to a client; otherwise
            // the client's id scopes the lookup.
            if (request.Client == null)
            {
                settings = dapi.GetAllIntegrationSettings();
            }
            else
            {
                settings = dapi.GetAllIntegrationSettings(request.Client.Id);
            }

            var integrationSectionGeneral = settings.FindSection("AcceleratorGetUserADAttributes");
            var integrationSectionSpecific = settings.FindSection(
                $"AcceleratorGetUserADAttributes_{ request.RequestType.Code }");

            // A section for this request type's code takes precedence, and DEFAULTS is consulted
            // only when that section is absent.
            if (integrationSectionSpecific == null)
            {
                integrationSectionSpecific = settings.FindSection(
                    "AcceleratorGetUserADAttributes_DEFAULTS");
            }

            if (integrationSectionGeneral == null)
            {
                throw new ApplicationException(
                    "Please configure integration section: AcceleratorGetUserADAttributes");
            }
            else if (integrationSectionSpecific == null)
            {
                throw new ApplicationException(
                    "Please configure integration section: AcceleratorGetUserADAttributes_" + 
                    $"{ request.RequestType.Code } or AcceleratorGetUserADAttributes_DEFAULTS");
            }
            else
            {

                string userName = request.RequestedFor.Id;

                // An id without a backslash gets the general Domain prefixed, so "jdoe" with
                // Domain "CORP" becomes "CORP\jdoe". An id that already contains one is kept as
                // is.
                if (!userName.Contains("\\"))
                {
                    userName = $"{ integrationSectionGeneral.GetValue("Domain") }\\{ userName }";
                }

                // Only the domain part is kept, to prefix the manager's account name below. The
                // directory search itself still uses the raw requested-for id.
                string domain = userName.Split('\\')[0];

                var fieldValues = new RequestFieldValues();

                using (var pc = new PrincipalContext(ContextType.Domain,
                    integrationSectionGeneral.GetValue("Domain"), 
                    integrationSectionGeneral.GetValue("UserId"),
                    integrationSectionGeneral.GetValue("Password")))

                using (UserPrincipal user = UserPrincipal.FindByIdentity(pc,
                    System.DirectoryServices.AccountManagement.IdentityType.SamAccountName, 
                    request.RequestedFor.Id))
                {
                    // A missing user aborts the hook before any field is updated.
                    if (user == null)
                    {
                        throw new ArgumentException(
                            $"User could not be found with Sam Account Name " +
                            $"'{ request.RequestedFor.Id }'");
                    }

                    // Attributes are read only when the principal is backed by a DirectoryEntry;
                    // otherwise nothing is collected and no update is sent.
                    if (user.GetUnderlyingObjectType() == typeof(System.DirectoryServices.DirectoryEntry))
                    {
                        using (var directoryEntry = (System.DirectoryServices.DirectoryEntry)user.GetUnderlyingObject())
                        {
                            foreach (IntegrationSetting setting in integrationSectionSpecific)
                            {
                                // The value stays empty when the entry lacks the property, so the
                                // field is still written, blank.
                                string value = "";
                                if (directoryEntry.Properties.Contains(setting.Value))
                                {
                                    // The manager attribute holds a distinguished name, so it is
                                    // resolved to a principal and shown as domain\samAccountName.
                                    // If no principal matches, the value stays empty.
                                    if (String.Equals(setting.Value, "manager", StringComparison.OrdinalIgnoreCase))
                                    {

                                        var managerPrincipal = System.DirectoryServices.AccountManagement.UserPrincipal.FindByIdentity(pc,
                     System.DirectoryServices.AccountManagement.IdentityType.DistinguishedName, directoryEntry.Properties[setting.Value].Value.ToString());
                    using (managerPrincipal)
                    if (managerPrincipal != null)
                    {
                      value = $"{ domain }\\{ managerPrincipal.SamAccountName}";
                    }
                                    }
                                    else
                                    {
                                        // Multi-valued properties are joined, so the values "A"
                                        // and "B" become "A, B".
                                        value = string.Join(", ", directoryEntry.Properties[setting.Value].Cast<object>());
                                    }
                                }

                                fieldValues.AddHeaderFieldValue(setting.Name, value);
                            }
                        }
                    }
                }

                // Count is zero only when no setting was iterated, which happens with an empty
                // section or a principal not backed by a DirectoryEntry. In that case no update
                // call is made.
                if (fieldValues.Count > 0)
                {
                    dapi.UpdateRequestFieldValues(requestId, fieldValues, false);
                }
            }
        }
    }
}
