/*
 * Declares the client-side WCF contract for the Directa API, and every operation is a synchronous
 * request-reply call whose Action and ReplyAction are the same URI. Operations cover attachments,
 * request fields and status, SLAs, parts, approvals, integration settings at global, client and
 * user scope, clients and users, security tokens, products, notices, encryption, request types and
 * data migrations. Complex arguments and results use the DataContract types and enums from the
 * imported sub-namespaces, so their member names are part of the wire format. The contract extends
 * IDisposable, so a provider obtained from IDirectaApiProviderFactory.Create should be disposed
 * when the caller is done.
 */
using System;
using System.ServiceModel;
using Melravik.FrontOffice.Sdk.Services.Dapi.Catalogue;
using Melravik.FrontOffice.Sdk.Services.Dapi.Messaging;
using Melravik.FrontOffice.Sdk.Services.Dapi.Organisation;
using Melravik.FrontOffice.Sdk.Services.Dapi.RequestType;
using Melravik.FrontOffice.Sdk.Services.Dapi.Security;
using Melravik.FrontOffice.Sdk.Services.Dapi.Settings;
using Melravik.FrontOffice.Sdk.Services.Dapi.Workflow;
// ReSharper disable CheckNamespace

namespace Melravik.FrontOffice.Sdk.Services.Dapi
{
    /// <summary>
    /// The contract namespace and each explicit Action string are what the binding uses to match
    /// messages, so changing either breaks calls even though the C# still compiles.
    /// </summary>
    [ServiceContract(Namespace="http://directa.melravik.com/DirectaApi/")]
    public interface IDirectaApiProvider : IDisposable
    {
        /// <summary>
        /// Every attachment lookup is keyed by the int id that CreateAttachment returns, and name,
        /// comments, size and data are separate round trips, so reading all four costs four calls.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/GetAttachmentName", ReplyAction="http://directa.melravik.com/DirectaApi/GetAttachmentName")]
        string GetAttachmentName(int attachmentId);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/GetAttachmentComments", ReplyAction="http://directa.melravik.com/DirectaApi/GetAttachmentComments")]
        string GetAttachmentComments(int attachmentId);

        /// <summary>
        /// The size is an int, so this contract can describe at most int.MaxValue bytes, and a
        /// caller can use the value to plan GetAttachmentDataChunk reads.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/GetAttachmentSize", ReplyAction="http://directa.melravik.com/DirectaApi/GetAttachmentSize")]
        int GetAttachmentSize(int attachmentId);

        /// <summary>
        /// The whole attachment comes back in one reply message, so a large file is bounded by the
        /// binding's received-message size limit, and GetAttachmentDataChunk reads the data in
        /// pieces instead.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/GetAttachmentData", ReplyAction="http://directa.melravik.com/DirectaApi/GetAttachmentData")]
        byte[] GetAttachmentData(int attachmentId);

        /// <summary>
        /// chunkStartPosition is a byte offset and maxChunkSize caps the returned array. For a
        /// 10,000-byte attachment read with maxChunkSize 4,096 the starts are 0, 4,096 and 8,192.
        /// Advancing by the length of each returned array rather than by maxChunkSize keeps the
        /// offset right if fewer bytes arrive.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/GetAttachmentDataChunk", ReplyAction="http://directa.melravik.com/DirectaApi/GetAttachmentDataChunk")]
        byte[] GetAttachmentDataChunk(int attachmentId, int chunkStartPosition, int maxChunkSize);

        /// <summary>
        /// Uploads the whole file in one request and returns the id the other attachment operations
        /// take, and fileData is subject to the same message size limit as GetAttachmentData.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/CreateAttachment", ReplyAction="http://directa.melravik.com/DirectaApi/CreateAttachment")]
        int CreateAttachment(string fileName, string fileType, byte[] fileData, string comments);

        /// <summary>
        /// Header, supplier and item fields form three scopes, each with Set, Get and DoesExist.
        /// Header fields are keyed by request id and field code, supplier fields add a supplier
        /// code, and item fields add a line number. Values travel as strings whatever the field's
        /// type.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/SetRequestHeaderFieldValue", ReplyAction="http://directa.melravik.com/DirectaApi/SetRequestHeaderFieldValue")]
        void SetRequestHeaderFieldValue(int requestId, string fieldCode, string fieldValue);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/GetRequestHeaderFieldValue", ReplyAction="http://directa.melravik.com/DirectaApi/GetRequestHeaderFieldValue")]
        string GetRequestHeaderFieldValue(int requestId, string fieldCode);

        /// <summary>
        /// Lets a caller test for a field before calling Get or Set, so a missing field code is
        /// handled without relying on how those calls treat an unknown code.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/DoesRequestHeaderFieldExist", ReplyAction="http://directa.melravik.com/DirectaApi/DoesRequestHeaderFieldExist")]
        bool DoesRequestHeaderFieldExist(int requestId, string fieldCode);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/SetRequestSupplierFieldValue", ReplyAction="http://directa.melravik.com/DirectaApi/SetRequestSupplierFieldValue")]
        void SetRequestSupplierFieldValue(int requestId, string supplierCode, string fieldCode, string fieldValue);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/GetRequestSupplierFieldValue", ReplyAction="http://directa.melravik.com/DirectaApi/GetRequestSupplierFieldValue")]
        string GetRequestSupplierFieldValue(int requestId, string supplierCode, string fieldCode);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/DoesRequestSupplierFieldExist", ReplyAction="http://directa.melravik.com/DirectaApi/DoesRequestSupplierFieldExist")]
        bool DoesRequestSupplierFieldExist(int requestId, string supplierCode, string fieldCode);

        /// <summary>
        /// lineNumber picks the item line within the request, and it is an int separate from the
        /// field code, so the same code can be read on each line.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/SetRequestItemFieldValue", ReplyAction="http://directa.melravik.com/DirectaApi/SetRequestItemFieldValue")]
        void SetRequestItemFieldValue(int requestId, int lineNumber, string fieldCode, string fieldValue);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/GetRequestItemFieldValue", ReplyAction="http://directa.melravik.com/DirectaApi/GetRequestItemFieldValue")]
        string GetRequestItemFieldValue(int requestId, int lineNumber, string fieldCode);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/DoesRequestItemFieldExist", ReplyAction="http://directa.melravik.com/DirectaApi/DoesRequestItemFieldExist")]
        bool DoesRequestItemFieldExist(int requestId, int lineNumber, string fieldCode);

        /// <summary>
        /// schemaVersion selects the layout of the returned XML and is passed through as given, so
        /// the caller must ask for a version it can parse.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/GetRequestXmlAsString", ReplyAction="http://directa.melravik.com/DirectaApi/GetRequestXmlAsString")]
        string GetRequestXmlAsString(int requestId, int schemaVersion);

        /// <summary>
        /// The reply carries a RequestState member name, and a name not defined in that enum cannot
        /// be deserialized, so the enum must hold every state the service sends.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/GetRequestStatus", ReplyAction="http://directa.melravik.com/DirectaApi/GetRequestStatus")]
        RequestState GetRequestStatus(int requestId);

        /// <summary>
        /// Returns display text for the status in the given culture code, as opposed to the enum
        /// value from GetRequestStatus.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/GetRequestStatusText", ReplyAction="http://directa.melravik.com/DirectaApi/GetRequestStatusText")]
        string GetRequestStatusText(int requestId, string cultureCode);

        /// <summary>
        /// Batch form of status lookup: the ids go in one ArrayOfInt, so many requests cost a
        /// single round trip instead of one call each.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/GetRequestsWorkflowStatus", ReplyAction="http://directa.melravik.com/DirectaApi/GetRequestsWorkflowStatus")]
        RequestWorkflowStatusCollection GetRequestsWorkflowStatus(ArrayOfInt requestIds);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/IsRequestForAClient", ReplyAction="http://directa.melravik.com/DirectaApi/IsRequestForAClient")]
        bool IsRequestForAClient(int requestId);

        /// <summary>
        /// IsRequestForAClient gives a yes or no answer, while this returns int?, so the reply can
        /// carry no client id and callers must handle null before using the value.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/GetRequestClientId", ReplyAction="http://directa.melravik.com/DirectaApi/GetRequestClientId")]
        int? GetRequestClientId(int requestId);

        /// <summary>
        /// updateRequestXml carries many field changes in one call, and throwIfFieldNotfound
        /// chooses whether an unknown field code in that XML makes the call fault.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/UpdateRequestFieldValues", ReplyAction="http://directa.melravik.com/DirectaApi/UpdateRequestFieldValues")]
        void UpdateRequestFieldValues(int requestId, string updateRequestXml, bool throwIfFieldNotfound);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/SetRequestStatusDescription", ReplyAction="http://directa.melravik.com/DirectaApi/SetRequestStatusDescription")]
        void SetRequestStatusDescription(int requestId, string statusDescription);

        /// <summary>
        /// The date is a non-nullable DateTime, so removing it needs the separate
        /// ClearRequestStatusExpectedCompletionDate call rather than a null argument.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/SetRequestStatusExpectedCompletionDate", ReplyAction="http://directa.melravik.com/DirectaApi/SetRequestStatusExpectedCompletionDate")]
        void SetRequestStatusExpectedCompletionDate(int requestId, DateTime expectedCompletionDate);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/ClearRequestStatusExpectedCompletionDate", ReplyAction="http://directa.melravik.com/DirectaApi/ClearRequestStatusExpectedCompletionDate")]
        void ClearRequestStatusExpectedCompletionDate(int requestId);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/AppendRequestStatusComment", ReplyAction="http://directa.melravik.com/DirectaApi/AppendRequestStatusComment")]
        void AppendRequestStatusComment(int requestId, string userName, string comment);

        /// <summary>
        /// No operation here is marked one-way, so void calls like this still wait for a reply, and
        /// a service fault surfaces as an exception from the call.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/CompleteRequest", ReplyAction="http://directa.melravik.com/DirectaApi/CompleteRequest")]
        void CompleteRequest(int requestId);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/AddAuditForRequest", ReplyAction="http://directa.melravik.com/DirectaApi/AddAuditForRequest")]
        void AddAuditForRequest(int requestId, string auditText);

        /// <summary>
        /// Takes both the request id and the activity instance id, so the caller must already know
        /// which workflow activity of that request it is completing.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/CompleteRequestFulfilmentActivity", ReplyAction="http://directa.melravik.com/DirectaApi/CompleteRequestFulfilmentActivity")]
        void CompleteRequestFulfilmentActivity(int requestId, int activityInstanceId);

        /// <summary>
        /// SLAs are addressed by request id plus name. Opening and closing return SLAOpenResult or
        /// SLACloseResult instead of void, so callers branch on the returned value.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/OpenSLA", ReplyAction="http://directa.melravik.com/DirectaApi/OpenSLA")]
        SLAOpenResult OpenSLA(int requestId, string name);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/CloseSLA", ReplyAction="http://directa.melravik.com/DirectaApi/CloseSLA")]
        SLACloseResult CloseSLA(int requestId, string name);

        /// <summary>
        /// AddPart names the product only by supplier code and part number, the same pair
        /// DoesProductExist and GetProduct take, so a caller can check the product first. Like
        /// AddOffCataloguePart it returns an int.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/AddPart", ReplyAction="http://directa.melravik.com/DirectaApi/AddPart")]
        int AddPart(int requestId, string supplierCode, string partNumber, int quantity);

        /// <summary>
        /// Unlike AddPart, passes the description and price explicitly. The price is a decimal, so
        /// a value such as 19.99 is sent exactly, with no binary rounding.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/AddOffCataloguePart", ReplyAction="http://directa.melravik.com/DirectaApi/AddOffCataloguePart")]
        int AddOffCataloguePart(int requestId, string supplierCode, string partNumber, string partDescription, int quantity, decimal price);

        /// <summary>
        /// Approve and Decline take identical arguments, so only the operation chosen records which
        /// decision is made for approvalMemberId on the request.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/Approve", ReplyAction="http://directa.melravik.com/DirectaApi/Approve")]
        void Approve(int requestId, int approvalMemberId, string comment);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/Decline", ReplyAction="http://directa.melravik.com/DirectaApi/Decline")]
        void Decline(int requestId, int approvalMemberId, string comment);

        /// <summary>
        /// Integration settings are addressed by section name and setting name, and the two Exist
        /// checks let setup code create only what is missing before calling a Create operation.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/DoesIntegrationSectionExist", ReplyAction="http://directa.melravik.com/DirectaApi/DoesIntegrationSectionExist")]
        bool DoesIntegrationSectionExist(string sectionName);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/DoesIntegrationSettingExist", ReplyAction="http://directa.melravik.com/DirectaApi/DoesIntegrationSettingExist")]
        bool DoesIntegrationSettingExist(string sectionName, string settingName);

        /// <summary>
        /// Takes a full NewIntegrationSetting. CreateIntegrationSettingAsText and
        /// CreateIntegrationSettingAsPassword take only section and setting names, and their names
        /// mirror the two SettingType values.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/CreateIntegrationSetting", ReplyAction="http://directa.melravik.com/DirectaApi/CreateIntegrationSetting")]
        void CreateIntegrationSetting(NewIntegrationSetting setting);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/CreateIntegrationSettingAsText", ReplyAction="http://directa.melravik.com/DirectaApi/CreateIntegrationSettingAsText")]
        void CreateIntegrationSettingAsText(string sectionName, string settingName);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/CreateIntegrationSettingAsPassword", ReplyAction="http://directa.melravik.com/DirectaApi/CreateIntegrationSettingAsPassword")]
        void CreateIntegrationSettingAsPassword(string sectionName, string settingName);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/GetIntegrationSettingValue", ReplyAction="http://directa.melravik.com/DirectaApi/GetIntegrationSettingValue")]
        string GetIntegrationSettingValue(string sectionName, string settingName);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/SetIntegrationSettingValue", ReplyAction="http://directa.melravik.com/DirectaApi/SetIntegrationSettingValue")]
        void SetIntegrationSettingValue(string sectionName, string settingName, string value);

        /// <summary>
        /// Batch form of CreateIntegrationSetting that sends the whole collection in one call.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/CreateIntegrationSettings", ReplyAction="http://directa.melravik.com/DirectaApi/CreateIntegrationSettings")]
        void CreateIntegrationSettings(NewIntegrationSettingCollection settingList);

        /// <summary>
        /// Argument order differs by scope. clientId comes first in the client variants, and userId
        /// comes first in GetIntegrationSettingValueForUser but third in
        /// SetIntegrationSettingValueForUser and its ToDefault form. Every argument except clientId
        /// is a string, so swapped arguments still compile.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/GetIntegrationSettingValueForClient", ReplyAction="http://directa.melravik.com/DirectaApi/GetIntegrationSettingValueForClient")]
        string GetIntegrationSettingValueForClient(int clientId, string sectionName, string settingName);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/GetIntegrationSettingValueForUser", ReplyAction="http://directa.melravik.com/DirectaApi/GetIntegrationSettingValueForUser")]
        string GetIntegrationSettingValueForUser(string userId, string sectionName, string settingName);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/SetIntegrationSettingValueForClient", ReplyAction="http://directa.melravik.com/DirectaApi/SetIntegrationSettingValueForClient")]
        void SetIntegrationSettingValueForClient(int clientId, string sectionName, string settingName, string value);

        /// <summary>
        /// Resetting to the default is its own call with no value argument, not
        /// SetIntegrationSettingValueForClient with some chosen value.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/SetIntegrationSettingValueForClientToDefault", ReplyAction="http://directa.melravik.com/DirectaApi/SetIntegrationSettingValueForClientToDefault")]
        void SetIntegrationSettingValueForClientToDefault(int clientId, string sectionName, string settingName);

        /// <summary>
        /// clientId is nullable, so one operation serves both a call with no client and a call for
        /// a given client.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/GetAllIntegrationSettings", ReplyAction="http://directa.melravik.com/DirectaApi/GetAllIntegrationSettings")]
        IntegrationSettings GetAllIntegrationSettings(int? clientId);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/GetAllIntegrationSettingsForUser", ReplyAction="http://directa.melravik.com/DirectaApi/GetAllIntegrationSettingsForUser")]
        IntegrationSettings GetAllIntegrationSettingsForUser(string userId);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/SetIntegrationSettingValueForUser", ReplyAction="http://directa.melravik.com/DirectaApi/SetIntegrationSettingValueForUser")]
        void SetIntegrationSettingValueForUser(string sectionName, string settingName, string userId, string value);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/SetIntegrationSettingValueForUserToDefault", ReplyAction="http://directa.melravik.com/DirectaApi/SetIntegrationSettingValueForUserToDefault")]
        void SetIntegrationSettingValueForUserToDefault(string sectionName, string settingName, string userId);

        /// <summary>
        /// A client can be fetched by int id or by customer code, GetChildClients returns the
        /// clients under parentClientId, and GetAllClients returns all of them in one reply.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/GetClient", ReplyAction="http://directa.melravik.com/DirectaApi/GetClient")]
        Client GetClient(int clientId);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/GetClientByCustomerCode", ReplyAction="http://directa.melravik.com/DirectaApi/GetClientByCustomerCode")]
        Client GetClientByCustomerCode(string customerCode);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/GetChildClients", ReplyAction="http://directa.melravik.com/DirectaApi/GetChildClients")]
        ArrayOfClient GetChildClients(int parentClientId);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/GetAllClients", ReplyAction="http://directa.melravik.com/DirectaApi/GetAllClients")]
        ArrayOfClient GetAllClients();

        /// <summary>
        /// CreateClient returns the new client's int id. Throughout this contract client ids are
        /// ints while user ids are strings.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/CreateClient", ReplyAction="http://directa.melravik.com/DirectaApi/CreateClient")]
        int CreateClient(NewClient newClient);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/CreateUser", ReplyAction="http://directa.melravik.com/DirectaApi/CreateUser")]
        void CreateUser(NewUser newUser);

        /// <summary>
        /// Takes a whole User object rather than single field changes, as UpdateClient does with
        /// Client.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/UpdateUser", ReplyAction="http://directa.melravik.com/DirectaApi/UpdateUser")]
        void UpdateUser(User user);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/GetUser", ReplyAction="http://directa.melravik.com/DirectaApi/GetUser")]
        User GetUser(string userId);

        /// <summary>
        /// The query is described entirely by UserListParameters, and the reply is a UserList
        /// object rather than a bare array.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/GetUserList", ReplyAction="http://directa.melravik.com/DirectaApi/GetUserList")]
        UserList GetUserList(UserListParameters parameters);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/SetPassword", ReplyAction="http://directa.melravik.com/DirectaApi/SetPassword")]
        void SetPassword(string userId, string password);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/IsHmacUrlValid", ReplyAction="http://directa.melravik.com/DirectaApi/IsHmacUrlValid")]
        bool IsHmacUrlValid(string url);

        /// <summary>
        /// The same security token string is checked here and is the key for
        /// GetSecuredPropertyValue and GetAllSecuredProperties, so a caller can read one property
        /// or the whole collection.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/IsSecurityTokenValid", ReplyAction="http://directa.melravik.com/DirectaApi/IsSecurityTokenValid")]
        bool IsSecurityTokenValid(string securityToken);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/GetSecuredPropertyValue", ReplyAction="http://directa.melravik.com/DirectaApi/GetSecuredPropertyValue")]
        string GetSecuredPropertyValue(string securityToken, string propertyName);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/GetAllSecuredProperties", ReplyAction="http://directa.melravik.com/DirectaApi/GetAllSecuredProperties")]
        SecuredPropertyValueCollection GetAllSecuredProperties(string securityToken);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/DoesProductExist", ReplyAction="http://directa.melravik.com/DirectaApi/DoesProductExist")]
        bool DoesProductExist(string supplierCode, string partNumber);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/GetProduct", ReplyAction="http://directa.melravik.com/DirectaApi/GetProduct")]
        Product GetProduct(string supplierCode, string partNumber);

        /// <summary>
        /// Takes the request definition as an XML string and returns a string, unlike the int
        /// results of CreateAttachment and CreateClient.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/CreateRequest", ReplyAction="http://directa.melravik.com/DirectaApi/CreateRequest")]
        string CreateRequest(string requestCreationXml);

        /// <summary>
        /// CreateNotice and UpdateNotice both return a Notice, so the caller should use the
        /// returned object rather than assume the one it sent is unchanged.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/CreateNotice", ReplyAction="http://directa.melravik.com/DirectaApi/CreateNotice")]
        Notice CreateNotice(Notice notice);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/GetNotice", ReplyAction="http://directa.melravik.com/DirectaApi/GetNotice")]
        Notice GetNotice(int noticeId);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/UpdateNotice", ReplyAction="http://directa.melravik.com/DirectaApi/UpdateNotice")]
        Notice UpdateNotice(Notice notice);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/DeleteNotice", ReplyAction="http://directa.melravik.com/DirectaApi/DeleteNotice")]
        void DeleteNotice(int noticeId);

        /// <summary>
        /// GetCurrentNoticesForUser narrows by string user id, while GetAllNotices takes no filter.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/GetCurrentNoticesForUser", ReplyAction="http://directa.melravik.com/DirectaApi/GetCurrentNoticesForUser")]
        NoticeCollection GetCurrentNoticesForUser(string userId);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/GetAllNotices", ReplyAction="http://directa.melravik.com/DirectaApi/GetAllNotices")]
        NoticeCollection GetAllNotices();

        /// <summary>
        /// Encrypt and Decrypt form a pair over strings, and Decrypt takes text produced by
        /// Encrypt. Both run on the service, so each costs a round trip.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/Encrypt", ReplyAction="http://directa.melravik.com/DirectaApi/Encrypt")]
        string Encrypt(string plainText);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/Decrypt", ReplyAction="http://directa.melravik.com/DirectaApi/Decrypt")]
        string Decrypt(string cypherText);

        /// <summary>
        /// The exception is sent serialized as an XML string, and the service answers with an int.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/LogError", ReplyAction="http://directa.melravik.com/DirectaApi/LogError")]
        int LogError(string exceptionAsXmlString);

        /// <summary>
        /// ImportRequestType and ExportRequestType exchange a request type as XML, with export
        /// keyed by requestTypeCode. DoesRequestTypeExist can check a code before either call.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/ImportRequestType", ReplyAction="http://directa.melravik.com/DirectaApi/ImportRequestType")]
        ImportRequestTypeResult ImportRequestType(string requestTypeXml);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/ExportRequestType", ReplyAction="http://directa.melravik.com/DirectaApi/ExportRequestType")]
        string ExportRequestType(string requestTypeCode);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/GetFrontOfficeVersion", ReplyAction="http://directa.melravik.com/DirectaApi/GetFrontOfficeVersion")]
        FrontOfficeVersion GetFrontOfficeVersion();

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/DoesRequestTypeExist", ReplyAction="http://directa.melravik.com/DirectaApi/DoesRequestTypeExist")]
        bool DoesRequestTypeExist(string requestTypeCode);

        /// <summary>
        /// The SOAP action sent is GetDataMigrations, not the method name, so renaming the C#
        /// method changes nothing on the wire but the Action string must stay as it is. Versions
        /// are ints per source string, and AddDataMigration takes the same source with a version
        /// and description.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/GetDataMigrations", ReplyAction="http://directa.melravik.com/DirectaApi/GetDataMigrations")]
        ArrayOfInt GetDataMigrationVersions(string source);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/AddDataMigration", ReplyAction="http://directa.melravik.com/DirectaApi/AddDataMigration")]
        void AddDataMigration(string source, int version, string description);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/DeleteIntegrationSetting", ReplyAction="http://directa.melravik.com/DirectaApi/DeleteIntegrationSetting")]
        void DeleteIntegrationSetting(string sectionName, string settingName);

        /// <summary>
        /// Removes by section name alone, whereas DeleteIntegrationSetting also needs the setting
        /// name.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/DeleteIntegrationSection", ReplyAction="http://directa.melravik.com/DirectaApi/DeleteIntegrationSection")]
        void DeleteIntegrationSection(string sectionName);

        /// <summary>
        /// One operation both activates and deactivates, depending on whether setActive is true or
        /// false.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/SetRequestTypeActive", ReplyAction="http://directa.melravik.com/DirectaApi/SetRequestTypeActive")]
        void SetRequestTypeActive(string requestTypeCode, bool setActive);

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/UpdateClient", ReplyAction="http://directa.melravik.com/DirectaApi/UpdateClient")]
        void UpdateClient(Client client);

        /// <summary>
        /// The contract types the export only as byte[] in a single reply, so callers treat it as
        /// opaque bytes.
        /// </summary>
        [OperationContract(Action="http://directa.melravik.com/DirectaApi/ExportApprovalMatrix", ReplyAction="http://directa.melravik.com/DirectaApi/ExportApprovalMatrix")]
        byte[] ExportApprovalMatrix();

        [OperationContract(Action="http://directa.melravik.com/DirectaApi/DeleteApprovalFromRequestType", ReplyAction="http://directa.melravik.com/DirectaApi/DeleteApprovalFromRequestType")]
        void DeleteApprovalFromRequestType(string requestTypeCode);
    }
}
