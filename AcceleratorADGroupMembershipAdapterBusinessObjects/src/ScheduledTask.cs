/*
 * Runs one pass over pending group-membership rows. Each row whose start or expiry is not yet
 * marked processed is checked against the current local time, and the user is added to or removed
 * from the named group through ActiveDirectory. Every outcome, success or failure, is written as
 * an audit entry on the linked request through the dapi client. After a successful add,
 * ProcessMobileNumber may copy a mobile number from the request onto the user. Flags are set on
 * the tracked rows in memory and saved in one SubmitChanges call after the loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AcceleratorADGroupMembershipAdapterBusinessObjects
{
    public class ScheduledTask
    {
        /// <summary>
        /// Holds user ids whose mobile number this instance has already written. It lives as long
        /// as the object, so across repeated calls each id is updated at most once, and the match
        /// is case-sensitive.
        /// </summary>
        private List<String> mobileNumbers = new List<String>();

        public void ProcessADGroupMembership(String parameters)
        {

            AdapterConfiguration configuration = new AdapterConfiguration();
            Melravik.FrontOffice.Sdk.Services.Dapi.DirectaApi dapi = configuration.GetDapi();
            ActiveDirectory ad = new ActiveDirectory();

            using (ADUserGroupDataContext dataContext = new ADUserGroupDataContext())
            {

                var records = dataContext.ADUserGroups.Where(gr => gr.ProcessedStart == false || gr.ProcessedExpiry == false);

                foreach (ADUserGroup record in records)
                {

                    // Rows already marked as started are skipped here. A failure leaves
                    // ProcessedStart false, so the row stays selected and is retried on the next
                    // pass, while rows without an expiry date go to the next block.
                    if (record.StartDate < DateTime.Now && record.ProcessedStart == false && record.ExpiryDate != null)
                    {
                        try
                        {
                            ad.AddUserToGroup(record.RequestedForId, record.ADGroupName);
                            record.ProcessedStart = true;
                            dapi.AddAuditForRequest(record.RequestId, String.Format("Active Directory add to group request processed - Requested For User: {0}, AD Group: {1}, Start Date: {2}, Expiry Date: {3}", record.RequestedForId, record.ADGroupName, record.StartDate.ToString(), record.ExpiryDate.ToString()));

                            // If the mobile update throws, the catch below audits a failed add
                            // even though ProcessedStart is already true, so the start is not
                            // retried.
                            ProcessMobileNumber(dapi, ad, record);
                        }
                        catch (Exception exception)
                        {
                            dapi.AddAuditForRequest(record.RequestId, String.Format("Active Directory add to group request failed - Requested For User: {0}, AD Group: {1}, Start Date: {2}, Expiry Date: {3}, Exception: {4}", record.RequestedForId, record.ADGroupName, record.StartDate.ToString(), record.ExpiryDate.ToString(), exception.Message));
                        }
                    }

                    // With no expiry date the add is attempted on every pass once the start date
                    // has passed, until it succeeds, and both flags are then set so the row is
                    // never selected again.
                    if (record.StartDate < DateTime.Now && record.ExpiryDate == null)
                    {
                        try
                        {
                            ad.AddUserToGroup(record.RequestedForId, record.ADGroupName);
                            record.ProcessedExpiry = true;
                            record.ProcessedStart = true;
                            dapi.AddAuditForRequest(record.RequestId, String.Format("Active Directory add to group request processed (no expiry date) - Requested For User: {0}, AD Group: {1}, Start Date: {2}", record.RequestedForId, record.ADGroupName, record.StartDate.ToString()));

                            ProcessMobileNumber(dapi, ad, record);
                        }
                        catch (Exception exception)
                        {
                            dapi.AddAuditForRequest(record.RequestId, String.Format("Active Directory add to group request failed (no expiry date) - Requested For User: {0}, AD Group: {1}, Start Date: {2}, Exception: {3}", record.RequestedForId, record.ADGroupName, record.StartDate.ToString(), exception.Message));
                        }
                    }

                    // ProcessedExpiry is not checked here. Because this block follows the adds, a
                    // row with start a day ago and expiry an hour ago is added and then removed in
                    // the same pass, ending with both flags true.
                    if (record.ExpiryDate != null && record.ExpiryDate < DateTime.Now)
                    {
                        try
                        {
                            ad.RemoveUserFromGroup(record.RequestedForId, record.ADGroupName);
                            record.ProcessedExpiry = true;
                            dapi.AddAuditForRequest(record.RequestId, String.Format("Active Directory remove from group request processed - Requested For User: {0}, AD Group: {1}, Start Date: {2}, Expiry Date: {3}", record.RequestedForId, record.ADGroupName, record.StartDate.ToString(), record.ExpiryDate.ToString()));
                        }
                        catch (Exception exception)
                        {
                            dapi.AddAuditForRequest(record.RequestId, String.Format("Active Directory remove from group request failed - Requested For User: {0}, AD Group: {1}, Start Date: {2}, Expiry Date: {3}, Exception: {4}", record.RequestedForId, record.ADGroupName, record.StartDate.ToString(), record.ExpiryDate.ToString(), exception.Message));
                        }
                    }
                }

                // The flag changes from the whole loop are saved together. An exception escaping
                // the loop, for example from an audit call inside a catch, leaves none of them
                // saved.
                dataContext.SubmitChanges();
            }
        }

        private void ProcessMobileNumber(Melravik.FrontOffice.Sdk.Services.Dapi.DirectaApi dapi, ActiveDirectory ad, ADUserGroup record)
        {
            if (!mobileNumbers.Contains(record.RequestedForId))
            {
                Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5.DirectaRequest request = dapi.GetRequestV5(record.RequestId);

                // This needs a MobileNumberFieldCode setting for the request type, a non-empty
                // value and that header field on the request. If any is missing, nothing is
                // written and the id is not remembered, so later rows for the same user try again.
                if (dapi.DoesIntegrationSettingExist(request.RequestType.Code, "MobileNumberFieldCode"))
                {
                    string mobileNumberFieldCode = dapi.GetIntegrationSettingValue(request.RequestType.Code, "MobileNumberFieldCode");
                    if (mobileNumberFieldCode.Length > 0 && dapi.DoesRequestHeaderFieldExist(record.RequestId, mobileNumberFieldCode))
                    {
                        string mobileNumber = dapi.GetRequestHeaderFieldValue(record.RequestId, mobileNumberFieldCode);
                        ad.UpdateMobileNumber(record.RequestedForId, mobileNumber);
                        mobileNumbers.Add(record.RequestedForId);
                        dapi.AddAuditForRequest(record.RequestId, String.Format("Active Directory updated mobile number - Requested For User: {0}, Mobile Number: {1}", record.RequestedForId, mobileNumber));
                    }
                }
            }
        }
    }
}
