/*
 * Gives callers one typed surface over the Directa API: attachments, request fields at header,
 * supplier and item level, request status, SLA tracking, parts, approvals, integration settings,
 * clients, users and products. Its operations share their names with those in the DirectaApiSoap
 * contract, but take plain parameters and return plain values, where most of that contract passes
 * Request and Response message types. Instances come from IDirectaApiProviderFactory.Create with a
 * URL and are disposable, so whoever creates one should dispose it.
 */
namespace Melravik.Directa.Sdk.Services {
    using System;
    using System.Collections.Generic;
    
    
    public interface IDirectaApiProvider : IDisposable {
        
        string GetAttachmentName(int attachmentId);
        
        string GetAttachmentComments(int attachmentId);
        
        int GetAttachmentSize(int attachmentId);
        
        byte[] GetAttachmentData(int attachmentId);
        
        /// <summary>
        /// Reads an attachment piece by piece; GetAttachmentSize gives the total length the chunked
        /// reads have to cover.
        /// </summary>
        byte[] GetAttachmentDataChunk(int attachmentId, int chunkStartPosition, int maxChunkSize);
        
        /// <summary>
        /// Header fields are keyed by request and field code, supplier fields also by supplier
        /// code, and item fields by line number; each level has its own exist check to call before
        /// reading.
        /// </summary>
        void SetRequestHeaderFieldValue(int requestId, string fieldCode, string fieldValue);
        
        string GetRequestHeaderFieldValue(int requestId, string fieldCode);
        
        bool DoesRequestHeaderFieldExist(int requestId, string fieldCode);
        
        void SetRequestSupplierFieldValue(int requestId, string supplierCode, string fieldCode, string fieldValue);
        
        string GetRequestSupplierFieldValue(int requestId, string supplierCode, string fieldCode);
        
        bool DoesRequestSupplierFieldExist(int requestId, string supplierCode, string fieldCode);
        
        void SetRequestItemFieldValue(int requestId, int lineNumber, string fieldCode, string fieldValue);
        
        string GetRequestItemFieldValue(int requestId, int lineNumber, string fieldCode);
        
        bool DoesRequestItemFieldExist(int requestId, int lineNumber, string fieldCode);
        
        string GetRequestXmlAsString(int requestId, int schemaVersion);
        
        /// <summary>
        /// The returned RequestState runs from Draft through the approval states to Cancelled or
        /// Completed.
        /// </summary>
        RequestState GetRequestStatus(int requestId);
        
        bool IsRequestForAClient(int requestId);
        
        /// <summary>
        /// The result is nullable, so callers must handle a request with no client id.
        /// </summary>
        Nullable<int> GetRequestClientId(int requestId);
        
        void UpdateRequestFieldValues(int requestId, string updateRequestXml, bool throwIfFieldNotfound);
        
        void SetRequestStatusDescription(int requestId, string statusDescription);
        
        void SetRequestStatusExpectedCompletionDate(int requestId, DateTime expectedCompletionDate);
        
        void ClearRequestStatusExpectedCompletionDate(int requestId);
        
        void AppendRequestStatusComment(int requestId, string userName, string comment);
        
        void CompleteRequest(int requestId);
        
        void AddAuditForRequest(int requestId, string auditText);
        
        void CompleteRequestFulfilmentActivity(int requestId, int activityInstanceId);
        
        /// <summary>
        /// Opening or closing an SLA twice shows up in the result enum as IsAlreadyOpen,
        /// IsAlreadyClosed or HasNotBeenOpened, so check the value returned.
        /// </summary>
        SLAOpenResult OpenSLA(int requestId, string name);
        
        SLACloseResult CloseSLA(int requestId, string name);
        
        int AddPart(int requestId, string supplierCode, string partNumber, int quantity);
        
        /// <summary>
        /// Unlike AddPart, this variant carries its own description and decimal price.
        /// </summary>
        int AddOffCataloguePart(int requestId, string supplierCode, string partNumber, string partDescription, int quantity, decimal price);
        
        void Approve(int requestId, int approvalMemberId, string comment);
        
        void Decline(int requestId, int approvalMemberId, string comment);
        
        bool DoesIntegrationSettingExist(string sectionName, string settingName);
        
        void CreateIntegrationSettingAsText(string sectionName, string settingName);
        
        void CreateIntegrationSettingAsPassword(string sectionName, string settingName);
        
        string GetIntegrationSettingValue(string sectionName, string settingName);
        
        void SetIntegrationSettingValue(string sectionName, string settingName, string value);
        
        string GetIntegrationSettingValueForClient(int clientId, string sectionName, string settingName);
        
        void SetIntegrationSettingValueForClient(int clientId, string sectionName, string settingName, string value);
        
        void SetIntegrationSettingValueForClientToDefault(int clientId, string sectionName, string settingName);
        
        /// <summary>
        /// A null clientId is accepted here, unlike the per-client get and set calls, which need an
        /// int id.
        /// </summary>
        IntegrationSettings GetAllIntegrationSettings(Nullable<int> clientId);
        
        Client GetClient(int clientId);
        
        List<Client> GetChildClients(int parentClientId);
        
        int CreateClient(NewClient newClient);
        
        void CreateUser(NewUser newUser);
        
        string GetSecuredPropertyValue(string securityToken, string propertyName);
        
        bool DoesProductExist(string supplierCode, string partNumber);
        
        Product GetProduct(string supplierCode, string partNumber);
    }
}
