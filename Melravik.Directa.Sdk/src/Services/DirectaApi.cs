/*
 * Wraps one IDirectaApiProvider behind a public API and passes every operation on to it, with
 * little or no change. The constructors either take a ready provider or build one from a URL
 * through a provider factory. The static Create methods choose a factory and its authentication
 * settings for the caller. Only three methods reshape data on the way. GetRequest parses the
 * returned XML into a DirectaRequest, UpdateRequestFieldValues converts the field values to XML
 * first, and GetSecuredPropertyValue sends the enum name as a string. Dispose hands disposal on to
 * the provider.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.ServiceModel;
using Melravik.Directa.Sdk.Request;

namespace Melravik.Directa.Sdk.Services
{
    /// <summary>
    /// Owns its provider for disposal. Whichever constructor was used, Dispose on this object
    /// disposes the provider, so callers should not keep using a provider after disposing the
    /// wrapper.
    /// </summary>
    public class DirectaApi : IDisposable
    {
        /// <summary>
        /// Stores the given provider as is, with no null check. A provider shared with other code
        /// is still disposed when this instance is disposed.
        /// </summary>
        public DirectaApi(IDirectaApiProvider provider)
        {
            Provider = provider;
        }

        /// <summary>
        /// The factory is used once, right here, to build the provider for the URL, and no
        /// reference to it is kept. A null factory throws a NullReferenceException at this call.
        /// </summary>
        public DirectaApi(String url, IDirectaApiProviderFactory factory)
        {
            Provider = factory.Create(url);
        }

        /// <summary>
        /// Chains to the factory constructor with anonymous authentication. The result is the same
        /// as calling CreateUsingAnonymousAuthentication.
        /// </summary>
        public DirectaApi(String url) : this(url, new DirectaApiProviderFactoryAnonymousAuthentication()) { }

        public static DirectaApi CreateUsingAnonymousAuthentication(String url)
        {
            return new DirectaApi(url, new DirectaApiProviderFactoryAnonymousAuthentication());
        }

        public static DirectaApi CreateUsingWindowsAuthenticationDefaultCredentials(String url)
        {
            // Uses the same factory type as CreateUsingWindowsAuthentication but sets
            // NetworkCredential to null instead of a supplied credential. What null means is left
            // to that factory.
            return new DirectaApi(url, new DirectaApiProviderFactoryWindowsAuthentication { NetworkCredential = null });
        }

        public static DirectaApi CreateUsingWindowsAuthentication(String url, System.Net.NetworkCredential networkCredential)
        {
            return new DirectaApi(url, new DirectaApiProviderFactoryWindowsAuthentication { NetworkCredential = networkCredential });
        }

        public static DirectaApi CreateUsingBasicAuthentication(String url, String username, String password)
        {
            // The username and password are set on the factory unchanged. No check is made here
            // for null or empty values.
            return new DirectaApi(url, new DirectaApiProviderFactoryBasicAuthentication{ Username = username, Password = password });
        }

        public static DirectaApi CreateUsingCertificateSecurity(String url, String base64MySubjectKeyIdentifier, String base64DirectaSubjectKeyIdentifier)
        {
            // Both base64 strings go to the certificate factory as given. They are not decoded or
            // checked at this point.
            return new DirectaApi(url, new DirectaApiProviderFactoryCertificateSecurity {Base64MySubjectKeyIdentifier = base64MySubjectKeyIdentifier, Base64DirectaSubjectKeyIdentifier = base64DirectaSubjectKeyIdentifier} );
        }

        /// <summary>
        /// Set only by the constructors and read by every operation below. If it is null, every
        /// forwarding method fails with a NullReferenceException, and Dispose is the only member
        /// that checks for it.
        /// </summary>
        private IDirectaApiProvider Provider { get; set; }

        public String GetAttachmentName(Int32 attachmentId)
        {
            return Provider.GetAttachmentName(attachmentId);
        }

        public String GetAttachmentComments(Int32 attachmentId)
        {
            return Provider.GetAttachmentComments(attachmentId);
        }

        public Int32 GetAttachmentSize(Int32 attachmentId)
        {
            return Provider.GetAttachmentSize(attachmentId);
        }

        public Byte[] GetAttachmentData(Int32 attachmentId) 
        {
            return Provider.GetAttachmentData(attachmentId);
        }

        public Byte[] GetAttachmentDataChunk(Int32 attachmentId, Int32 chunkStartPosition, Int32 maxChunkSize) 
        {
            // The attachment id, start position and maximum chunk size are forwarded unchanged.
            // Any range checks or clamping are left to the provider.
            return Provider.GetAttachmentDataChunk(attachmentId, chunkStartPosition, maxChunkSize);
        }

        public void SetRequestHeaderFieldValue(Int32 requestId, String fieldCode, String fieldValue)
        {
            Provider.SetRequestHeaderFieldValue(requestId, fieldCode, fieldValue);
        }

        public String GetRequestHeaderFieldValue(Int32 requestId, String fieldCode)
        {
            return Provider.GetRequestHeaderFieldValue(requestId, fieldCode);
        }

        public Boolean DoesRequestHeaderFieldExist(Int32 requestId, String fieldCode)
        {
            return Provider.DoesRequestHeaderFieldExist(requestId, fieldCode);
        }

        public void SetRequestSupplierFieldValue(Int32 requestId, String supplierCode, String fieldCode, String fieldValue)
        {
            Provider.SetRequestSupplierFieldValue(requestId, supplierCode, fieldCode, fieldValue);
        }

        public String GetRequestSupplierFieldValue(Int32 requestId, String supplierCode, String fieldCode)
        {
            return Provider.GetRequestSupplierFieldValue(requestId, supplierCode, fieldCode);
        }

        public Boolean DoesRequestSupplierFieldExist(Int32 requestId, String supplierCode, String fieldCode)
        {
            return Provider.DoesRequestSupplierFieldExist(requestId, supplierCode, fieldCode);
        }

        public void SetRequestItemFieldValue(Int32 requestId, Int32 lineNumber, String fieldCode, String fieldValue)
        {
            Provider.SetRequestItemFieldValue(requestId, lineNumber, fieldCode, fieldValue);
        }

        public String GetRequestItemFieldValue(Int32 requestId, Int32 lineNumber, String fieldCode)
        {
            return Provider.GetRequestItemFieldValue(requestId, lineNumber, fieldCode);
        }

        public Boolean DoesRequestItemFieldExist(Int32 requestId, Int32 lineNumber, String fieldCode)
        {
            return Provider.DoesRequestItemFieldExist(requestId, lineNumber, fieldCode);
        }

        public DirectaRequest GetRequest(Int32 requestId)
        {
            // The schema version sent to the provider is fixed here. Changing it changes the shape
            // of the XML that CreateFromXml receives on the next line.
            const Int32 schemaVersion = 5;
            var xml = Provider.GetRequestXmlAsString(requestId, schemaVersion);
            // The provider returns the request as an XML string, and the typed DirectaRequest is
            // built from it on the client side.
            return DirectaRequest.CreateFromXml(xml);
        }

        public RequestState GetRequestStatus(Int32 requestId)
        {
            return Provider.GetRequestStatus(requestId);
        }

        public Boolean IsRequestForAClient(Int32 requestId)
        {
            return Provider.IsRequestForAClient(requestId);
        }

        public Int32? GetRequestClientId(Int32 requestId)
        {
            return Provider.GetRequestClientId(requestId);
        }

        public void UpdateRequestFieldValues(Int32 requestId, RequestFieldValues requestFieldValues, Boolean throwIfFieldNotfound)
        {
            // The field values are converted to XML before the call, so the provider never
            // receives the RequestFieldValues object itself. The throwIfFieldNotfound flag is
            // passed through unchanged.
            Provider.UpdateRequestFieldValues(requestId, requestFieldValues.ToXml(), throwIfFieldNotfound);
        }

        public void SetRequestStatusDescription(Int32 requestId, String statusDescription)
        {
            Provider.SetRequestStatusDescription(requestId, statusDescription);
        }

        public void SetRequestStatusExpectedCompletionDate(Int32 requestId, DateTime expectedCompletionDate)
        {
            // The DateTime is forwarded as given, with no conversion of time zone or Kind. Use
            // ClearRequestStatusExpectedCompletionDate to remove the date rather than passing a
            // sentinel value.
            Provider.SetRequestStatusExpectedCompletionDate(requestId, expectedCompletionDate);
        }

        public void ClearRequestStatusExpectedCompletionDate(Int32 requestId)
        {
            Provider.ClearRequestStatusExpectedCompletionDate(requestId);
        }

        public void AppendRequestStatusComment(Int32 requestId, String userName, String comment)
        {
            Provider.AppendRequestStatusComment(requestId, userName, comment);
        }

        public void CompleteRequest(Int32 requestId)
        {
            Provider.CompleteRequest(requestId);
        }

        public void AddAuditForRequest(Int32 requestId, String auditText)
        {
            Provider.AddAuditForRequest(requestId, auditText);
        }

        public void CompleteRequestFulfilmentActivity(Int32 requestId, Int32 activityInstanceId)
        {
            Provider.CompleteRequestFulfilmentActivity(requestId, activityInstanceId);
        }

        public SLAOpenResult OpenSLA(Int32 requestId, String name)
        {
            return Provider.OpenSLA(requestId, name);
        }

        public SLACloseResult CloseSLA(Int32 requestId, String name)
        {
            return Provider.CloseSLA(requestId, name);
        }

        public Int32 AddPart(Int32 requestId, String supplierCode, String partNumber, Int32 quantity)
        {
            // Returns the Int32 the provider gives back for the added part. This wrapper does not
            // interpret that value.
            return Provider.AddPart(requestId, supplierCode, partNumber, quantity);
        }

        public Int32 AddOffCataloguePart(Int32 requestId, String supplierCode, String partNumber, String partDescription, Int32 quantity, Decimal price)
        {
            // Like AddPart, but it also passes a description and a Decimal price. The price and
            // quantity are not validated here.
            return Provider.AddOffCataloguePart(requestId, supplierCode, partNumber, partDescription, quantity, price);
        }

        public void Approve(Int32 requestId, Int32 approvalMemberId, String comment)
        {
            Provider.Approve(requestId, approvalMemberId, comment);
        }

        public void Decline(Int32 requestId, Int32 approvalMemberId, String comment)
        {
            Provider.Decline(requestId, approvalMemberId, comment);
        }

        public Boolean DoesIntegrationSettingExist(String sectionName, String settingName)
        {
            return Provider.DoesIntegrationSettingExist(sectionName, settingName);
        }

        public void CreateIntegrationSettingAsText(String sectionName, String settingName)
        {
            Provider.CreateIntegrationSettingAsText(sectionName, settingName);
        }

        public void CreateIntegrationSettingAsPassword(String sectionName, String settingName)
        {
            Provider.CreateIntegrationSettingAsPassword(sectionName, settingName);
        }

        public String GetIntegrationSettingValue(String sectionName, String settingName)
        {
            return Provider.GetIntegrationSettingValue(sectionName, settingName);
        }

        public void SetIntegrationSettingValue(String sectionName, String settingName, String value)
        {
            Provider.SetIntegrationSettingValue(sectionName, settingName, value);
        }

        public String GetIntegrationSettingValueForClient(Int32 clientId, String sectionName, String settingName)
        {
            return Provider.GetIntegrationSettingValueForClient(clientId, sectionName, settingName);
        }

        public void SetIntegrationSettingValueForClient(Int32 clientId, String sectionName, String settingName, String value)
        {
            Provider.SetIntegrationSettingValueForClient(clientId, sectionName, settingName, value);
        }

        public void SetIntegrationSettingValueForClientToDefault(Int32 clientId, String sectionName, String settingName)
        {
            Provider.SetIntegrationSettingValueForClientToDefault(clientId, sectionName, settingName);
        }

        /// <summary>
        /// The optional clientId defaults to null and is forwarded as null. The meaning of null is
        /// decided by the provider.
        /// </summary>
        public IntegrationSettings GetAllIntegrationSettings(Int32? clientId = null)
        {
            return Provider.GetAllIntegrationSettings(clientId);
        }

        public Client GetClient(Int32 clientId)
        {
            return Provider.GetClient(clientId);
        }

        public List<Client> GetChildClients(Int32 parentClientId)
        {
            return Provider.GetChildClients(parentClientId);
        }

        public Int32 CreateClient(NewClient newClient)
        {
            return Provider.CreateClient(newClient);
        }

        public void CreateUser(NewUser newUser)
        {
            Provider.CreateUser(newUser);
        }

        public String GetSecuredPropertyValue(String securityToken, SecuredPropertyName propertyName)
        {
            // The enum is sent as the result of ToString(), which is the member name for a defined
            // value. Renaming an enum member therefore changes the string the provider receives.
            return Provider.GetSecuredPropertyValue(securityToken, propertyName.ToString());
        }

        public Boolean DoesProductExist(String supplierCode, String partNumber)
        {
            return Provider.DoesProductExist(supplierCode, partNumber);
        }

        public Product GetProduct(String supplierCode, String partNumber)
        {
            return Provider.GetProduct(supplierCode, partNumber);
        }

        public void Dispose()
        {
            // The guard covers a null provider stored by the provider-taking constructor. No flag
            // records an earlier call, so calling Dispose again calls the provider's Dispose
            // again.
            if (Provider != null)
            {
                Provider.Dispose();
            }
        }
    }
}
