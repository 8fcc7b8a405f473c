/*
 * Adapts a SOAP client to the provider interface that the factories in this document return. Each
 * interface method forwards its arguments unchanged to the method of the same name on the single
 * client held in the field, and returns that result as is. Nothing is validated, cached or retried
 * here, so exceptions from the client reach the caller directly. The provider owns the client it
 * is given: Dispose closes or aborts that client's channel. Callers should not keep using the same
 * client elsewhere after disposing the provider.
 */
using System;
using System.Collections.Generic;

namespace Melravik.Directa.Sdk.Services
{
    internal class DefaultDirectaApiWebServiceProvider : IDirectaApiProvider, IDisposable
    {
        /// <summary>
        /// The only state, set once by the constructor and shared by every call. The constructor
        /// does not check it for null. A null client makes each forwarding method throw
        /// NullReferenceException, and Dispose then does nothing.
        /// </summary>
        private DirectaApiSoapClient directaWS;

        /// <summary>
        /// Takes ownership of the client. The factories build it with a binding and credentials
        /// already configured, so no setup happens here.
        /// </summary>
        public DefaultDirectaApiWebServiceProvider(DirectaApiSoapClient directaWS)
        {
            this.directaWS = directaWS;
        }

        public string GetAttachmentName(int attachmentId)
        {
            return directaWS.GetAttachmentName(attachmentId);
        }

        public string GetAttachmentComments(int attachmentId)
        {
            return directaWS.GetAttachmentComments(attachmentId);
        }

        public int GetAttachmentSize(int attachmentId)
        {
            return directaWS.GetAttachmentSize(attachmentId);
        }

        /// <summary>
        /// Returns the whole attachment in one response. The factories' MaxReceivedMessageSize and
        /// ReaderQuotasMaxArrayLength limit how large that response may be; by default the message
        /// size limit is 100 MB.
        /// </summary>
        public byte[] GetAttachmentData(int attachmentId)
        {
            return directaWS.GetAttachmentData(attachmentId);
        }

        /// <summary>
        /// Start position and maximum size are not checked against GetAttachmentSize here. Any
        /// range check and the loop that advances the start position are left to the caller or the
        /// service.
        /// </summary>
        public byte[] GetAttachmentDataChunk(int attachmentId, int chunkStartPosition, int maxChunkSize)
        {
            return directaWS.GetAttachmentDataChunk(attachmentId, chunkStartPosition, maxChunkSize);
        }

        /// <summary>
        /// Header, supplier and item fields are all addressed by requestId plus a field code.
        /// Supplier fields add a supplier code and item fields add a line number, and all are
        /// passed through without local lookup.
        /// </summary>
        public void SetRequestHeaderFieldValue(int requestId, string fieldCode, string fieldValue)
        {
            directaWS.SetRequestHeaderFieldValue(requestId, fieldCode, fieldValue);
        }

        public string GetRequestHeaderFieldValue(int requestId, string fieldCode)
        {
            return directaWS.GetRequestHeaderFieldValue(requestId, fieldCode);
        }

        public bool DoesRequestHeaderFieldExist(int requestId, string fieldCode)
        {
            return directaWS.DoesRequestHeaderFieldExist(requestId, fieldCode);
        }

        public void SetRequestSupplierFieldValue(int requestId, string supplierCode, string fieldCode, string fieldValue)
        {
            directaWS.SetRequestSupplierFieldValue(requestId, supplierCode, fieldCode, fieldValue);
        }

        public string GetRequestSupplierFieldValue(int requestId, string supplierCode, string fieldCode)
        {
            return directaWS.GetRequestSupplierFieldValue(requestId, supplierCode, fieldCode);
        }

        public bool DoesRequestSupplierFieldExist(int requestId, string supplierCode, string fieldCode)
        {
            return directaWS.DoesRequestSupplierFieldExist(requestId, supplierCode, fieldCode);
        }

        public void SetRequestItemFieldValue(int requestId, int lineNumber, string fieldCode, string fieldValue)
        {
            directaWS.SetRequestItemFieldValue(requestId, lineNumber, fieldCode, fieldValue);
        }

        public string GetRequestItemFieldValue(int requestId, int lineNumber, string fieldCode)
        {
            return directaWS.GetRequestItemFieldValue(requestId, lineNumber, fieldCode);
        }

        public bool DoesRequestItemFieldExist(int requestId, int lineNumber, string fieldCode)
        {
            return directaWS.DoesRequestItemFieldExist(requestId, lineNumber, fieldCode);
        }

        /// <summary>
        /// The schema version is passed as given and the XML comes back as an unparsed string.
        /// </summary>
        public string GetRequestXmlAsString(int requestId, int schemaVersion)
        {
            return directaWS.GetRequestXmlAsString(requestId, schemaVersion);
        }

        public RequestState GetRequestStatus(int requestId)
        {
            return directaWS.GetRequestStatus(requestId);
        }

        public bool IsRequestForAClient(int requestId)
        {
            return directaWS.IsRequestForAClient(requestId);
        }

        /// <summary>
        /// A null result from the client is returned unchanged, so callers must handle a request
        /// with no client id.
        /// </summary>
        public int? GetRequestClientId(int requestId)
        {
            return directaWS.GetRequestClientId(requestId);
        }

        /// <summary>
        /// The update XML is not parsed or checked here. Whether a missing field throws is decided
        /// by the forwarded throwIfFieldNotfound flag.
        /// </summary>
        public void UpdateRequestFieldValues(int requestId, string updateRequestXml, bool throwIfFieldNotfound)
        {
            directaWS.UpdateRequestFieldValues(requestId, updateRequestXml, throwIfFieldNotfound);
        }

        public void SetRequestStatusDescription(int requestId, string statusDescription)
        {
            directaWS.SetRequestStatusDescription(requestId, statusDescription);
        }

        /// <summary>
        /// The DateTime is passed on without any conversion of its Kind or time zone.
        /// </summary>
        public void SetRequestStatusExpectedCompletionDate(int requestId, DateTime expectedCompletionDate)
        {
            directaWS.SetRequestStatusExpectedCompletionDate(requestId, expectedCompletionDate);
        }

        public void ClearRequestStatusExpectedCompletionDate(int requestId)
        {
            directaWS.ClearRequestStatusExpectedCompletionDate(requestId);
        }

        public void AppendRequestStatusComment(int requestId, string userName, string comment)
        {
            directaWS.AppendRequestStatusComment(requestId, userName, comment);
        }

        public void CompleteRequest(int requestId)
        {
            directaWS.CompleteRequest(requestId);
        }

        public void AddAuditForRequest(int requestId, string auditText)
        {
            directaWS.AddAuditForRequest(requestId, auditText);
        }

        public void CompleteRequestFulfilmentActivity(int requestId, int activityInstanceId)
        {
            directaWS.CompleteRequestFulfilmentActivity(requestId, activityInstanceId);
        }

        /// <summary>
        /// The SLA result objects are returned exactly as the client produced them.
        /// </summary>
        public SLAOpenResult OpenSLA(int requestId, string name)
        {
            return directaWS.OpenSLA(requestId, name);
        }

        public SLACloseResult CloseSLA(int requestId, string name)
        {
            return directaWS.CloseSLA(requestId, name);
        }

        public int AddPart(int requestId, string supplierCode, string partNumber, int quantity)
        {
            return directaWS.AddPart(requestId, supplierCode, partNumber, quantity);
        }

        /// <summary>
        /// The price goes through as a decimal, so no rounding happens in this layer.
        /// </summary>
        public int AddOffCataloguePart(int requestId, string supplierCode, string partNumber, string partDescription, int quantity, decimal price)
        {
            return directaWS.AddOffCataloguePart(requestId, supplierCode, partNumber, partDescription, quantity, price);
        }

        public void Approve(int requestId, int approvalMemberId, string comment)
        {
            directaWS.Approve(requestId, approvalMemberId, comment);
        }

        public void Decline(int requestId, int approvalMemberId, string comment)
        {
            directaWS.Decline(requestId, approvalMemberId, comment);
        }

        public bool DoesIntegrationSettingExist(string sectionName, string settingName)
        {
            return directaWS.DoesIntegrationSettingExist(sectionName, settingName);
        }

        public void CreateIntegrationSettingAsText(string sectionName, string settingName)
        {
            directaWS.CreateIntegrationSettingAsText(sectionName, settingName);
        }

        public void CreateIntegrationSettingAsPassword(string sectionName, string settingName)
        {
            directaWS.CreateIntegrationSettingAsPassword(sectionName, settingName);
        }

        public string GetIntegrationSettingValue(string sectionName, string settingName)
        {
            return directaWS.GetIntegrationSettingValue(sectionName, settingName);
        }

        public void SetIntegrationSettingValue(string sectionName, string settingName, string value)
        {
            directaWS.SetIntegrationSettingValue(sectionName, settingName, value);
        }

        public string GetIntegrationSettingValueForClient(int clientId, string sectionName, string settingName)
        {
            return directaWS.GetIntegrationSettingValueForClient(clientId, sectionName, settingName);
        }

        public void SetIntegrationSettingValueForClient(int clientId, string sectionName, string settingName, string value)
        {
            directaWS.SetIntegrationSettingValueForClient(clientId, sectionName, settingName, value);
        }

        public void SetIntegrationSettingValueForClientToDefault(int clientId, string sectionName, string settingName)
        {
            directaWS.SetIntegrationSettingValueForClientToDefault(clientId, sectionName, settingName);
        }

        /// <summary>
        /// Passing null for clientId is forwarded as null rather than replaced with a default
        /// client.
        /// </summary>
        public IntegrationSettings GetAllIntegrationSettings(int? clientId)
        {
            return directaWS.GetAllIntegrationSettings(clientId);
        }

        public Client GetClient(int clientId)
        {
            return directaWS.GetClient(clientId);
        }

        /// <summary>
        /// The list instance comes straight from the client, and callers modifying it affect no
        /// other state here.
        /// </summary>
        public List<Client> GetChildClients(int parentClientId)
        {
            return directaWS.GetChildClients(parentClientId);
        }

        public int CreateClient(NewClient newClient)
        {
            return directaWS.CreateClient(newClient);
        }

        public void CreateUser(NewUser newUser)
        {
            directaWS.CreateUser(newUser);
        }

        /// <summary>
        /// The security token and property name are forwarded untouched, and no token handling
        /// happens in this class.
        /// </summary>
        public string GetSecuredPropertyValue(string securityToken, string propertyName)
        {
            return directaWS.GetSecuredPropertyValue(securityToken, propertyName);
        }

        public bool DoesProductExist(string supplierCode, string partNumber)
        {
            return directaWS.DoesProductExist(supplierCode, partNumber);
        }

        public Product GetProduct(string supplierCode, string partNumber)
        {
            return directaWS.GetProduct(supplierCode, partNumber);
        }

        /// <summary>
        /// Closes the WCF channel gracefully, or aborts it if it is faulted, where Close would
        /// throw.
        /// </summary>
        public void Dispose()
        {
            // The field is never cleared, so a second Dispose repeats the state check on the same
            // client.
            if (directaWS != null)
            {
                if (directaWS.State == System.ServiceModel.CommunicationState.Faulted) directaWS.Abort(); else directaWS.Close();
            }
        }
    }
}
