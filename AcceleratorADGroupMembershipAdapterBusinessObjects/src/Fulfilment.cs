/*
 * Handles fulfilment hooks for a request fetched from DirectaApi by the RequestId in
 * FulfillmentHookSettings. The user path reads an expiry date and a user from fields named by
 * per-request-type integration settings, and enables the domain account at once through
 * ActiveDirectory. The group path does not touch the directory. It resolves a start date, an
 * optional expiry and a group name, taking the group from a product attribute when the request has
 * items and from matching form fields otherwise, then stores a row in the ADUserGroup table. Each
 * action is audited on the request.
 */
using Melravik.FrontOffice.Sdk.Adapters.Fulfillment.V80;
using System;
using System.Linq;
using Melravik.FrontOffice.Sdk.Services.Dapi;
using Melravik.FrontOffice.Sdk.Services.Dapi.Catalogue;
using Melravik.FrontOffice.Sdk.Services.Dapi.Request;
using Melravik.FrontOffice.Sdk.Services.Dapi.Settings;

namespace AcceleratorADGroupMembershipAdapterBusinessObjects
{
    public class Fulfilment
    {
        public void ProcessADUserFulfilment(FulfillmentHookSettings settings)
        {
            // Create helper and adapter
            Helper helper = new Helper();
            AdapterConfiguration adapterConfiguration = new AdapterConfiguration();
            DirectaApi dapi = adapterConfiguration.GetDapi();
            ActiveDirectory ad = new ActiveDirectory();

            // Get the Request
            Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5.DirectaRequest request = dapi.GetRequestV5(settings.RequestId);

            // Get request type expiry date
            string requestTypeCodeForExpiryDate = request.RequestType.Code;
            // Integration settings for the request type name the header field that holds the
            // expiry date, and the field and picklist key that locate the user to enable.
            string fieldCodeExpiryDate = dapi.GetIntegrationSettingValue(requestTypeCodeForExpiryDate, "ExpiryDateFieldCode");

            // Get user for user request
            string requestTypeCodeForDisabledUser = request.RequestType.Code;
            string fieldCodeOfDisabledUser = dapi.GetIntegrationSettingValue(requestTypeCodeForDisabledUser, "DisabledUserELBFieldCode");
            string keyCodeWithinDisabledUser = dapi.GetIntegrationSettingValue(requestTypeCodeForDisabledUser, "DisabledUserPicklistKeyCode");

            // Nothing happens unless the expiry field exists and holds a value, so a request
            // without one leaves the account untouched and adds no audit entry.
            if (dapi.DoesRequestHeaderFieldExist(request.RequestId, fieldCodeExpiryDate))
            {
                DateTime expiryDate;
                string expiryDateRaw = dapi.GetRequestHeaderFieldValue(request.RequestId, fieldCodeExpiryDate);

                if (expiryDateRaw.Length > 0)
                {
                    // Appending 23:59:59 makes the account expire at the end of the chosen day,
                    // not at its start. The text must be in yyyy-MM-dd form, or ParseExact throws.
                    expiryDate = helper.ParseDate(expiryDateRaw, "23:59:59");
                    string disabledUserRawValue = dapi.GetRequestHeaderFieldValue(request.RequestId, fieldCodeOfDisabledUser);
                    // The user field holds a list box value as XML. The element named by the
                    // picklist key setting yields the identifier, which goes through
                    // UserHelper.GetUserId before reaching EnableUser.
                    string elbFieldForUser = helper.GetIdFromListBox(disabledUserRawValue, keyCodeWithinDisabledUser);

                    ad.EnableUser(UserHelper.GetUserId(elbFieldForUser), expiryDate);
                    dapi.AddAuditForRequest(request.RequestId, string.Format("User enabled in Active Directory - Request Type: {0}, Requested By User: {1}, Requested For User: {2}, Expiry Date: {3}", request.RequestType.Name + "(" + request.RequestType.Code + ")", UserHelper.GetUserId(request.RequestedBy.Id), UserHelper.GetUserId(elbFieldForUser), expiryDate.ToString()));
                }
            }
        }

        public void ProcessADGroupFulfilment(FulfillmentHookSettings settings)
        {
            Helper helper = new Helper();
            AdapterConfiguration adapterConfiguration = new AdapterConfiguration();
            DirectaApi dapi = adapterConfiguration.GetDapi();
            ActiveDirectory ad = new ActiveDirectory();

            // Get the Request
            Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5.DirectaRequest request = dapi.GetRequestV5(settings.RequestId);

            // Get request type expiry date
            string requestTypeCode = request.RequestType.Code;
            string fieldCodeExpiryDate = dapi.GetIntegrationSettingValue(requestTypeCode, "ExpiryDateFieldCode");
            string fieldCodeStartDate = dapi.GetIntegrationSettingValue(requestTypeCode, "StartDateFieldCode");

            DateTime startDate;
            string startDateRaw;
            // The start date falls back to the current UTC time when the field is missing or
            // empty, so every queued row has one. A supplied date starts at 00:00:00 of that day.
            if (dapi.DoesRequestHeaderFieldExist(request.RequestId, fieldCodeStartDate))
            {
                startDateRaw = dapi.GetRequestHeaderFieldValue(request.RequestId, fieldCodeStartDate);

                if (startDateRaw.Length > 0)
                {
                    startDate = helper.ParseDate(startDateRaw, "00:00:00");
                }
                else
                {
                    startDate = DateTime.UtcNow;
                }
            }
            else
            {
                startDate = DateTime.UtcNow;
            }

            // The expiry stays null, leaving the row without an expiry, unless the field exists
            // and is non-empty.
            DateTime? expiryDate = null;
            if (dapi.DoesRequestHeaderFieldExist(request.RequestId, fieldCodeExpiryDate))
            {
                string expiryDateRaw = dapi.GetRequestHeaderFieldValue(request.RequestId, fieldCodeExpiryDate);
                if (expiryDateRaw.Length > 0)
                {
                    expiryDate = helper.ParseDate(expiryDateRaw, "23:59:59");
                }
            }

            // Requests with items take the group from the first item's product. Requests without
            // items take it from form fields matched against integration settings.
            if (request.RequestItems.Count > 0)
            {
                // This request is for Active Directory request combining multiple groups
                ProcessRequestWithItem(settings, dapi, ad, request, startDate, expiryDate);
            }
            else
            {
                // This request is for Active Directory request for a single group
                ProcessRequestWithFields(settings, dapi, ad, request, startDate, expiryDate);
            }
        }

        private static void ProcessRequestWithFields(FulfillmentHookSettings settings, DirectaApi dapi, ActiveDirectory ad, Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5.DirectaRequest request, DateTime startDate, DateTime? expiryDate)
        {
            // Settings for the request type are required here, because a setting whose name equals
            // a form field code is what maps that field to a group.
            IntegrationSection integrationSettings = dapi.GetAllIntegrationSettings().FindSection(request.RequestType.Code);
            if (integrationSettings == null)
            {
                throw new ApplicationException(string.Format("Integration settings not found for request type {0}", request.RequestType.Code));
            }

            var fields = request.Fields.OfType<Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5.SingleValueField>();

            if (fields != null)
            {
                // Loop through single value fields and look for a match with the field code within request type settings
                foreach (var requestField in fields)
                {
                    IntegrationSetting adGroupSetting = integrationSettings.FindSetting(requestField.Code);
                    if (adGroupSetting != null)
                    {
                        // Expected format: form field value|AD group name
                        if (!adGroupSetting.Value.Contains('|'))
                        {
                            throw new ApplicationException(string.Format("Integration setting value for setting {0} not formatted correctly", adGroupSetting.Name));
                        }

                        string formFieldValue = adGroupSetting.Value.Split('|')[0];
                        string adGroupName = adGroupSetting.Value.Split('|')[1];

                        // The match ignores case, and each matching field queues its own row and
                        // audit entry, so one request can queue several groups.
                        if (formFieldValue.Equals(requestField.Value, StringComparison.OrdinalIgnoreCase))
                        {
                            // The field matched the request field
                            InsertIntoDB(settings.RequestId, UserHelper.GetUserId(request.RequestedFor.Id), adGroupName, startDate, expiryDate);
                            dapi.AddAuditForRequest(request.RequestId, string.Format("Active Directory add to group request queued - Request Type: {0}, Requested By User: {1}, Requested For User: {2}, AD Group: {3}, Start Date: {4}, Expiry Date: {5}", request.RequestType.Name + "(" + request.RequestType.Code + ")", UserHelper.GetUserId(request.RequestedBy.Id), UserHelper.GetUserId(request.RequestedFor.Id), adGroupName, startDate.ToString(), expiryDate.ToString()));
                        }
                    }
                }
            }
        }

        private static void ProcessRequestWithItem(FulfillmentHookSettings settings, DirectaApi dapi, ActiveDirectory ad, Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5.DirectaRequest request, DateTime startDate, DateTime? expiryDate)
        {
            // The optional ADAppendPath setting in the adapter's own section is appended to
            // product group names. Without it, the attribute value is used as it stands.
            string adAppendPath = "";
            var adapterSection = dapi.GetAllIntegrationSettings().FindSection("AcceleratorADGroupMembershipAdapter");
            if (adapterSection != null)
            {
                var setting = adapterSection.FindSetting("ADAppendPath");

                if (setting != null)
                {
                    adAppendPath = setting.Value;
                }
            }

            // Only the first request item is looked up. Its product needs attributes including one
            // named AD_GROUP, otherwise an exception ends fulfilment before anything is stored.
            Product product = dapi.GetProduct(request.RequestItems[0].SupplierCode, request.RequestItems[0].PartNumber);
            if (product.Attributes.Count == 0)
            {
                throw new ApplicationException(string.Format("Part {0} for supplier {1} has no attributes", product.PartNumber, product.SupplierCode));
            }

            // Get attribute AD_GROUP
            string adGroupName = product.Attributes.Where(attribute => attribute.Name == "AD_GROUP").First().Value;
            // For example, AD_GROUP 'CN=Sales' with ADAppendPath 'OU=Groups' becomes
            // 'CN=Sales,OU=Groups'.
            if (adAppendPath.Length > 0) adGroupName = NormaliseADGroup(adGroupName) + adAppendPath;

            InsertIntoDB(settings.RequestId, UserHelper.GetUserId(request.RequestedFor.Id), adGroupName, startDate, expiryDate);
            dapi.AddAuditForRequest(request.RequestId, string.Format("Active Directory add to group request queued - Request Type: {0}, Requested By User: {1}, Requested For User: {2}, AD Group: {3}, Start Date: {4}, Expiry Date: {5}", request.RequestType.Name + "(" + request.RequestType.Code + ")", UserHelper.GetUserId(request.RequestedBy.Id), UserHelper.GetUserId(request.RequestedFor.Id), adGroupName, startDate.ToString(), expiryDate.ToString()));
        }

        private static string NormaliseADGroup(string ADGroup)
        {
            // Adds a trailing comma only when one is missing, so 'CN=Sales' and 'CN=Sales,' both
            // give 'CN=Sales,'. Null or empty input is returned unchanged.
            return string.IsNullOrEmpty(ADGroup) || ADGroup.EndsWith(",") ? ADGroup : ADGroup + ",";
        }

        private static void InsertIntoDB(int requestId, string requestedForId, string adGroupName, DateTime startDate, DateTime? expiryDate)
        {
            using (ADUserGroupDataContext dataContext = new ADUserGroupDataContext())
            {
                // Ensure all other records are marked as processed
                if (dataContext.ADUserGroups.Any(gr => gr.ADGroupName == adGroupName && gr.RequestedForId == requestedForId))
                {
                    var grps = dataContext.ADUserGroups.Where(gr => gr.ADGroupName == adGroupName && gr.RequestedForId == requestedForId);

                    foreach (var grp in grps)
                    {
                        grp.ProcessedExpiry = true;
                        grp.ProcessedStart = true;
                    }
                }

                // Insert details in ADUserGroup table
                dataContext.ADUserGroups.InsertOnSubmit(new ADUserGroup() { RequestId = requestId, ADGroupName = adGroupName, RequestedForId = requestedForId, StartDate = startDate, ExpiryDate = expiryDate });
                // The new row keeps ProcessedStart and ProcessedExpiry at their default false, and
                // one SubmitChanges call writes the flag updates and the insert together.
                dataContext.SubmitChanges();
            }
        }
    }
}
