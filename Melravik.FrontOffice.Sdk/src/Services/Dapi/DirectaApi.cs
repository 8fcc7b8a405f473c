/*
 * A client over the Directa service: each instance pairs a URL with an IDirectaApiProvider, and
 * most public methods pass their arguments to the provider method of the same name and return its
 * result. The provider is fixed at construction. It is either passed in or built by a factory for
 * anonymous, Windows, basic, certificate or connection-string authentication, and every later call
 * on the instance shares it. A few methods do more than forward: they turn SDK objects into XML
 * before the call, parse XML replies into typed results, or skip the call for empty input. Dispose
 * ends the provider's lifetime, and ArrayOfInt and ArrayOfClient give lists their wire names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melravik.FrontOffice.Sdk.Services.Dapi.Catalogue;
using Melravik.FrontOffice.Sdk.Services.Dapi.Messaging;
using Melravik.FrontOffice.Sdk.Services.Dapi.Organisation;
using Melravik.FrontOffice.Sdk.Services.Dapi.Request;
using Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5;
using Melravik.FrontOffice.Sdk.Services.Dapi.RequestImport.V80;
using Melravik.FrontOffice.Sdk.Services.Dapi.RequestType;
using Melravik.FrontOffice.Sdk.Services.Dapi.Security;
using Melravik.FrontOffice.Sdk.Services.Dapi.Settings;
using Melravik.FrontOffice.Sdk.Services.Dapi.Workflow;

namespace Melravik.FrontOffice.Sdk.Services.Dapi
{
    /// <summary>
    /// Keeps no state besides Url and Provider and takes no locks, so whether one instance can be
    /// shared across threads depends on the provider.
    /// </summary>
    public class DirectaApi : IDisposable
    {
        /// <summary>
        /// Set only by the constructors. Every API method dereferences it, so with a null provider
        /// those calls throw NullReferenceException.
        /// </summary>
        public IDirectaApiProvider Provider { get; private set; }
        /// <summary>
        /// Stored as given. With the factory constructors the same string is handed to
        /// factory.Create, so Url matches the address the provider was created from.
        /// </summary>
        public string Url { get; private set; }

        /// <summary>
        /// Uses the provider as given, with no check. The url is only stored and is never passed to
        /// this provider.
        /// </summary>
        public DirectaApi(string url, IDirectaApiProvider provider)
        {
            Url = url;
            Provider = provider;
        }

        /// <summary>
        /// The provider is created here, so any exception from factory.Create surfaces from the
        /// constructor rather than from the first API call.
        /// </summary>
        public DirectaApi(string url, IDirectaApiProviderFactory factory)
        {
            Url = url;
            Provider = factory.Create(url);
        }

        /// <summary>
        /// Defaults to anonymous authentication, the same as CreateUsingAnonymousAuthentication.
        /// </summary>
        public DirectaApi(string url)
            : this(url, new DirectaApiProviderFactoryAnonymousAuthentication())
        {
        }

        public static DirectaApi CreateUsingAnonymousAuthentication(string url)
        {
            return new DirectaApi(url, new DirectaApiProviderFactoryAnonymousAuthentication());
        }

        /// <summary>
        /// Differs from CreateUsingWindowsAuthentication only in leaving NetworkCredential null;
        /// how null is treated is up to the Windows factory.
        /// </summary>
        public static DirectaApi CreateUsingWindowsAuthenticationDefaultCredentials(string url)
        {
            return new DirectaApi(url, new DirectaApiProviderFactoryWindowsAuthentication { NetworkCredential = null });
        }

        public static DirectaApi CreateUsingWindowsAuthentication(string url, System.Net.NetworkCredential networkCredential)
        {
            return new DirectaApi(url, new DirectaApiProviderFactoryWindowsAuthentication { NetworkCredential = networkCredential });
        }

        /// <summary>
        /// Username and password reach the factory unchanged, with no null checks in this method.
        /// </summary>
        public static DirectaApi CreateUsingBasicAuthentication(string url, string username, string password)
        {
            return new DirectaApi(url, new DirectaApiProviderFactoryBasicAuthentication { Username = username, Password = password });
        }

        /// <summary>
        /// The SecureString is turned into a plain string before the factory sees it. A null
        /// securePassword therefore throws ArgumentNullException here, before any factory or
        /// provider exists.
        /// </summary>
        public static DirectaApi CreateUsingBasicAuthentication(string url, string username, System.Security.SecureString securePassword)
        {
            return new DirectaApi(url, new DirectaApiProviderFactoryBasicAuthentication { Username = username, Password = ConvertToUnsecuredString(securePassword) });
        }

        /// <summary>
        /// Both thumbprints are stored on the factory as given; no certificate is looked up in this
        /// method.
        /// </summary>
        public static DirectaApi CreateUsingCertificateSecurity(string url, string clientCertificateThumbprint, string serverCertificateThumbprint)
        {
            return new DirectaApi(url, new DirectaApiProviderFactoryCertificateSecurity
            {
                ClientCertificateThumbprint = clientCertificateThumbprint,
                ServerCertificateThumbprint = serverCertificateThumbprint
            });
        }

        /// <summary>
        /// The factory is built first so the URL can be read from its ConnectionString. That URL
        /// then becomes Url and is also the argument given to factory.Create.
        /// </summary>
        public static DirectaApi CreateFromConnectionString(string dapiConnectionString)
        {
            var factory = new DirectaApiProviderFactoryConnectionString(dapiConnectionString);
            var url = factory.ConnectionString.Url;
            return new DirectaApi(url, factory);
        }

        /// <summary>
        /// Copies the secret into unmanaged memory and builds a managed string from it. In finally
        /// it zeroes and frees the unmanaged copy, whether or not reading succeeded. The managed
        /// string returned still holds the plain text.
        /// </summary>
        private static string ConvertToUnsecuredString(System.Security.SecureString securePassword)
        {
            if (securePassword == null)
            {
                throw new ArgumentNullException("securePassword");
            }

            // Starts at zero so the finally block has a defined value even when the copy call
            // throws.
            IntPtr unmanagedString = IntPtr.Zero;
            try
            {
                unmanagedString = System.Runtime.InteropServices.Marshal.SecureStringToGlobalAllocUnicode(securePassword);
                return System.Runtime.InteropServices.Marshal.PtrToStringUni(unmanagedString);
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.ZeroFreeGlobalAllocUnicode(unmanagedString);
            }
        }

        #region Attachments

        /// <summary>
        /// Attachment members forward unchanged. Ids, offsets and sizes get no checks here, so
        /// their valid ranges are whatever the provider enforces.
        /// </summary>
        public string GetAttachmentName(int attachmentId)
        {
            return Provider.GetAttachmentName(attachmentId);
        }

        public string GetAttachmentComments(int attachmentId)
        {
            return Provider.GetAttachmentComments(attachmentId);
        }

        public int GetAttachmentSize(int attachmentId)
        {
            return Provider.GetAttachmentSize(attachmentId);
        }

        public byte[] GetAttachmentData(int attachmentId)
        {
            return Provider.GetAttachmentData(attachmentId);
        }

        public byte[] GetAttachmentDataChunk(int attachmentId, int chunkStartPosition, int maxChunkSize)
        {
            return Provider.GetAttachmentDataChunk(attachmentId, chunkStartPosition, maxChunkSize);
        }

        /// <summary>
        /// The whole file is passed as one byte array in a single call; the int returned is the
        /// provider's value, not interpreted here.
        /// </summary>
        public int CreateAttachment(string fileName, string fileType, byte[] fileData, string comments)
        {
            return Provider.CreateAttachment(fileName, fileType, fileData, comments);
        }

        #endregion Attachments

        #region Request Related

        /// <summary>
        /// Field access comes at three levels: header, supplier (keyed by supplierCode) and item
        /// (keyed by lineNumber). Each level has Set, Get and Does…Exist methods that forward
        /// straight to the provider.
        /// </summary>
        public void SetRequestHeaderFieldValue(int requestId, string fieldCode, string fieldValue)
        {
            Provider.SetRequestHeaderFieldValue(requestId, fieldCode, fieldValue);
        }

        public string GetRequestHeaderFieldValue(int requestId, string fieldCode)
        {
            return Provider.GetRequestHeaderFieldValue(requestId, fieldCode);
        }

        public bool DoesRequestHeaderFieldExist(int requestId, string fieldCode)
        {
            return Provider.DoesRequestHeaderFieldExist(requestId, fieldCode);
        }

        public void SetRequestSupplierFieldValue(int requestId, string supplierCode, string fieldCode, string fieldValue)
        {
            Provider.SetRequestSupplierFieldValue(requestId, supplierCode, fieldCode, fieldValue);
        }

        public string GetRequestSupplierFieldValue(int requestId, string supplierCode, string fieldCode)
        {
            return Provider.GetRequestSupplierFieldValue(requestId, supplierCode, fieldCode);
        }

        public bool DoesRequestSupplierFieldExist(int requestId, string supplierCode, string fieldCode)
        {
            return Provider.DoesRequestSupplierFieldExist(requestId, supplierCode, fieldCode);
        }

        public void SetRequestItemFieldValue(int requestId, int lineNumber, string fieldCode, string fieldValue)
        {
            Provider.SetRequestItemFieldValue(requestId, lineNumber, fieldCode, fieldValue);
        }

        public string GetRequestItemFieldValue(int requestId, int lineNumber, string fieldCode)
        {
            return Provider.GetRequestItemFieldValue(requestId, lineNumber, fieldCode);
        }

        public bool DoesRequestItemFieldExist(int requestId, int lineNumber, string fieldCode)
        {
            return Provider.DoesRequestItemFieldExist(requestId, lineNumber, fieldCode);
        }

        /// <summary>
        /// Passes the literal 5 as the XML version. GetRequestV5 asks for the same version, so both
        /// work from the same document shape.
        /// </summary>
        public string GetRequestV5AsXml(int requestId)
        {
            return Provider.GetRequestXmlAsString(requestId, 5);
        }

        /// <summary>
        /// Fetches the same version-5 XML and hands it, together with this DirectaApi instance, to
        /// DirectaRequest.CreateFromXml. Any exception from parsing reaches the caller.
        /// </summary>
        public DirectaRequest GetRequestV5(int requestId)
        {
            var xml = Provider.GetRequestXmlAsString(requestId, 5);
            return DirectaRequest.CreateFromXml(xml, this);
        }

        public RequestState GetRequestStatus(int requestId)
        {
            return Provider.GetRequestStatus(requestId);
        }

        /// <summary>
        /// cultureCode defaults to the empty string, which is forwarded as is rather than replaced
        /// here.
        /// </summary>
        public string GetRequestStatusText(int requestId, string cultureCode = "")
        {
            return Provider.GetRequestStatusText(requestId, cultureCode);
        }

        /// <summary>
        /// Null or empty input returns a new empty list without calling the provider. Otherwise the
        /// ids are copied into an ArrayOfInt, the collection contract the provider takes; for
        /// example {3, 7} is sent as [3, 7]. The input is enumerated twice, once by Count and once
        /// by AddRange, so a lazily built sequence is evaluated twice.
        /// </summary>
        public IEnumerable<RequestWorkflowStatus> GetRequestsWorkflowStatus(IEnumerable<int> requestIds)
        {
            if (requestIds == null || requestIds.Count() == 0)
            {
                return new List<RequestWorkflowStatus>();
            }
            else
            {
                var ids = new ArrayOfInt();
                ids.AddRange(requestIds);
                return Provider.GetRequestsWorkflowStatus(ids);
            }
        }

        /// <summary>
        /// The cast makes the call bind to the IEnumerable&lt;int&gt; overload instead of this one.
        /// Calling with no arguments gives an empty array and so an empty result.
        /// </summary>
        public IEnumerable<RequestWorkflowStatus> GetRequestsWorkflowStatus(params int[] requestIds)
        {
            return GetRequestsWorkflowStatus((IEnumerable<int>)requestIds);
        }

        public bool IsRequestForAClient(int requestId)
        {
            return Provider.IsRequestForAClient(requestId);
        }

        public int? GetRequestClientId(int requestId)
        {
            return Provider.GetRequestClientId(requestId);
        }

        /// <summary>
        /// The values are sent as the XML from ToXml, so a null requestFieldValues throws
        /// NullReferenceException before the provider is reached.
        /// </summary>
        public void UpdateRequestFieldValues(int requestId, RequestFieldValues requestFieldValues, bool throwIfFieldNotfound)
        {
            Provider.UpdateRequestFieldValues(requestId, requestFieldValues.ToXml(), throwIfFieldNotfound);
        }

        public void SetRequestStatusDescription(int requestId, string statusDescription)
        {
            Provider.SetRequestStatusDescription(requestId, statusDescription);
        }

        public void SetRequestStatusExpectedCompletionDate(int requestId, DateTime expectedCompletionDate)
        {
            Provider.SetRequestStatusExpectedCompletionDate(requestId, expectedCompletionDate);
        }

        public void ClearRequestStatusExpectedCompletionDate(int requestId)
        {
            Provider.ClearRequestStatusExpectedCompletionDate(requestId);
        }

        public void AppendRequestStatusComment(int requestId, string userName, string comment)
        {
            Provider.AppendRequestStatusComment(requestId, userName, comment);
        }

        public void CompleteRequest(int requestId)
        {
            Provider.CompleteRequest(requestId);
        }

        public void AddAuditForRequest(int requestId, string auditText)
        {
            Provider.AddAuditForRequest(requestId, auditText);
        }

        public void CompleteRequestFulfilmentActivity(int requestId, int activityInstanceId)
        {
            Provider.CompleteRequestFulfilmentActivity(requestId, activityInstanceId);
        }

        public SLAOpenResult OpenSLA(int requestId, string name)
        {
            return Provider.OpenSLA(requestId, name);
        }

        public SLACloseResult CloseSLA(int requestId, string name)
        {
            return Provider.CloseSLA(requestId, name);
        }

        /// <summary>
        /// AddPart and AddOffCataloguePart return the provider's int. Quantity and price are not
        /// checked here, so zero or negative values reach the provider unchanged.
        /// </summary>
        public int AddPart(int requestId, string supplierCode, string partNumber, int quantity)
        {
            return Provider.AddPart(requestId, supplierCode, partNumber, quantity);
        }

        public int AddOffCataloguePart(int requestId, string supplierCode, string partNumber, string partDescription, int quantity, decimal price)
        {
            return Provider.AddOffCataloguePart(requestId, supplierCode, partNumber, partDescription, quantity, price);
        }

        /// <summary>
        /// Approve and Decline take the same arguments and differ only in the provider method they
        /// call.
        /// </summary>
        public void Approve(int requestId, int approvalMemberId, string comment)
        {
            Provider.Approve(requestId, approvalMemberId, comment);
        }

        public void Decline(int requestId, int approvalMemberId, string comment)
        {
            Provider.Decline(requestId, approvalMemberId, comment);
        }

        #endregion Request Related

        #region Settings

        /// <summary>
        /// Settings members forward unchanged, and section and setting names go out as given. The
        /// IntegrationSettings returned by the GetAll methods matches names ignoring case on the
        /// client side.
        /// </summary>
        public bool DoesIntegrationSectionExist(string sectionName)
        {
            return Provider.DoesIntegrationSectionExist(sectionName);
        }

        public bool DoesIntegrationSettingExist(string sectionName, string settingName)
        {
            return Provider.DoesIntegrationSettingExist(sectionName, settingName);
        }

        public void CreateIntegrationSettingAsText(string sectionName, string settingName)
        {
            Provider.CreateIntegrationSettingAsText(sectionName, settingName);
        }

        public void CreateIntegrationSettingAsPassword(string sectionName, string settingName)
        {
            Provider.CreateIntegrationSettingAsPassword(sectionName, settingName);
        }

        public void CreateIntegrationSetting(NewIntegrationSetting setting)
        {
            Provider.CreateIntegrationSetting(setting);
        }

        public string GetIntegrationSettingValue(string sectionName, string settingName)
        {
            return Provider.GetIntegrationSettingValue(sectionName, settingName);
        }

        public void SetIntegrationSettingValue(string sectionName, string settingName, string value)
        {
            Provider.SetIntegrationSettingValue(sectionName, settingName, value);
        }

        public void CreateIntegrationSettings(NewIntegrationSettingCollection settingList)
        {
            Provider.CreateIntegrationSettings(settingList);
        }

        public string GetIntegrationSettingValueForClient(int clientId, string sectionName, string settingName)
        {
            return Provider.GetIntegrationSettingValueForClient(clientId, sectionName, settingName);
        }

        public string GetIntegrationSettingValueForUser(string userId, string sectionName, string settingName)
        {
            return Provider.GetIntegrationSettingValueForUser(userId, sectionName, settingName);
        }

        /// <summary>
        /// Mind the argument order: the ForUser setters take sectionName, settingName, userId,
        /// while the ForClient methods put clientId first.
        /// </summary>
        public void SetIntegrationSettingValueForUserToDefault(string sectionName, string settingName, string userId)
        {
            Provider.SetIntegrationSettingValueForUserToDefault(sectionName, settingName, userId);
        }

        public void SetIntegrationSettingValueForUser(string sectionName, string settingName, string userId, string value)
        {
            Provider.SetIntegrationSettingValueForUser(sectionName, settingName, userId, value);
        }

        public void SetIntegrationSettingValueForClient(int clientId, string sectionName, string settingName, string value)
        {
            Provider.SetIntegrationSettingValueForClient(clientId, sectionName, settingName, value);
        }

        public void SetIntegrationSettingValueForClientToDefault(int clientId, string sectionName, string settingName)
        {
            Provider.SetIntegrationSettingValueForClientToDefault(clientId, sectionName, settingName);
        }

        /// <summary>
        /// clientId defaults to null and is forwarded as null rather than replaced here.
        /// </summary>
        public IntegrationSettings GetAllIntegrationSettings(int? clientId = null)
        {
            return Provider.GetAllIntegrationSettings(clientId);
        }

        public IntegrationSettings GetAllIntegrationSettingsForUser(string userId)
        {
            return Provider.GetAllIntegrationSettingsForUser(userId);
        }

        #endregion Settings

        #region Organisation

        /// <summary>
        /// Organisation members forward unchanged; GetChildClients and GetAllClients return the
        /// provider's List&lt;Client&gt; directly.
        /// </summary>
        public Organisation.Client GetClient(int clientId)
        {
            return Provider.GetClient(clientId);
        }

        public Organisation.Client GetClientByCustomerCode(string customerCode)
        {
            return Provider.GetClientByCustomerCode(customerCode);
        }

        public List<Organisation.Client> GetChildClients(int parentClientId)
        {
            return Provider.GetChildClients(parentClientId);
        }

        public List<Organisation.Client> GetAllClients()
        {
            return Provider.GetAllClients();
        }

        public int CreateClient(NewClient newClient)
        {
            return Provider.CreateClient(newClient);
        }

        public void CreateUser(NewUser newUser)
        {
            Provider.CreateUser(newUser);
        }

        public void UpdateUser(Organisation.User user)
        {
            Provider.UpdateUser(user);
        }

        public Organisation.User GetUser(string userId)
        {
            return Provider.GetUser(userId);
        }

        public UserList GetUserList(UserListParameters parameters)
        {
            return Provider.GetUserList(parameters);
        }

        /// <summary>
        /// The password travels as a plain string; unlike CreateUsingBasicAuthentication, there is
        /// no SecureString overload here.
        /// </summary>
        public void SetPassword(string userId, string password)
        {
            Provider.SetPassword(userId, password);
        }

        #endregion Organisation

        #region Security

        public bool IsHmacUrlValid(string url)
        {
            return Provider.IsHmacUrlValid(url);
        }

        public bool IsSecurityTokenValid(string securityToken)
        {
            return Provider.IsSecurityTokenValid(securityToken);
        }

        /// <summary>
        /// Members reach the service by name through ToString, and SecuredProperties matches the
        /// same names. Renaming a member therefore changes the text sent and the property it finds.
        /// </summary>
        [Serializable]
        public enum SecuredPropertyName
        {
            UserID, UserName, UserEmail, UserCulture, UserClientID, UserTimeZoneInfoId, UserAccessRights,
            CatalogueUserID, CatalogueUserName, CatalogueUserEmail, CatalogueUserCulture, CatalogueUserClientID,
            CatalogueUserTimeZoneInfoId, CatalogueUserAccessRights,
            WebSiteRoot
        }
        /// <summary>
        /// The enum becomes its member name; for example SecuredPropertyName.UserEmail is sent as
        /// UserEmail.
        /// </summary>
        public string GetSecuredPropertyValue(string securityToken, SecuredPropertyName propertyName)
        {
            return Provider.GetSecuredPropertyValue(securityToken, propertyName.ToString());
        }

        /// <summary>
        /// The provider's result is wrapped in SecuredProperties, whose constructor copies it with
        /// ToList, so a null result would throw ArgumentNullException there.
        /// </summary>
        public SecuredProperties GetAllSecuredProperties(string securityToken)
        {
            return new SecuredProperties(Provider.GetAllSecuredProperties(securityToken));
        }

        #endregion Security

        #region Catalogue

        public bool DoesProductExist(string supplierCode, string partNumber)
        {
            return Provider.DoesProductExist(supplierCode, partNumber);
        }

        public Product GetProduct(string supplierCode, string partNumber)
        {
            return Provider.GetProduct(supplierCode, partNumber);
        }

        #endregion Catalogue

        #region RequestCreation

        /// <summary>
        /// The import object goes out as the XML from ToXml, and the XML reply is parsed by the V80
        /// ImportRequestResult.FromXml. Both directions are text, and a parse failure surfaces from
        /// this call.
        /// </summary>
        public ImportRequestResult CreateRequest(ImportRequestBase requestImport)
        {
            return RequestImport.V80.ImportRequestResult.FromXml(Provider.CreateRequest(requestImport.ToXml()));
        }

        #endregion RequestCreation

        #region Notices

        /// <summary>
        /// CreateNotice and UpdateNotice return the provider's Notice rather than the argument, so
        /// the returned object can differ from the one passed in.
        /// </summary>
        public Notice CreateNotice(Notice notice)
        {
            return Provider.CreateNotice(notice);
        }

        public Notice GetNotice(int noticeId)
        {
            return Provider.GetNotice(noticeId);
        }

        public Notice UpdateNotice(Notice notice)
        {
            return Provider.UpdateNotice(notice);
        }

        public void DeleteNotice(int noticeId)
        {
            Provider.DeleteNotice(noticeId);
        }

        public NoticeCollection GetCurrentNoticesForUser(string userId)
        {
            return Provider.GetCurrentNoticesForUser(userId);
        }

        public NoticeCollection GetAllNotices()
        {
            return Provider.GetAllNotices();
        }

        #endregion Notices

        #region Encryption

        /// <summary>
        /// Both Encrypt and Decrypt run in the provider; nothing is encrypted or decrypted locally.
        /// </summary>
        public string Encrypt(string plainText)
        {
            return Provider.Encrypt(plainText);
        }

        public string Decrypt(string cypherText)
        {
            return Provider.Decrypt(cypherText);
        }

        #endregion Encryption

        #region Error Logging

        /// <summary>
        /// Contextual data is attached to the exception first, and the result is then formatted as
        /// XML. The provider therefore receives text, not the exception object, and its int reply
        /// is returned.
        /// </summary>
        public int LogError(Exception exception)
        {
            return Provider.LogError(ErrorLogging.FormatAsXml(ErrorLogging.AddContextualData(exception)));
        }

        #endregion Error Logging

        #region Request Types (Not for public consumption)

        /// <summary>
        /// Request type definitions travel as raw XML strings both ways; nothing is validated or
        /// parsed here.
        /// </summary>
        public ImportRequestTypeResult ImportRequestType(string requestTypeXml)
        {
            return Provider.ImportRequestType(requestTypeXml);
        }

        public string ExportRequestType(string requestTypeCode)
        {
            return Provider.ExportRequestType(requestTypeCode);
        }

        public FrontOfficeVersion GetFrontOfficeVersion()
        {
            return Provider.GetFrontOfficeVersion();
        }

        public bool DoesRequestTypeExist(string requestTypeCode)
        {
            return Provider.DoesRequestTypeExist(requestTypeCode);
        }

        #endregion Request Types (Not for public consumption)

        public void DeleteIntegrationSetting(string sectionName, string settingName)
        {
            Provider.DeleteIntegrationSetting(sectionName, settingName);
        }

        public void DeleteIntegrationSection(string sectionName)
        {
            Provider.DeleteIntegrationSection(sectionName);
        }

        public void SetRequestTypeActive(string requestTypeCode, bool setActive)
        {
            Provider.SetRequestTypeActive(requestTypeCode, setActive);
        }

        public void UpdateClient(Organisation.Client client)
        {
            Provider.UpdateClient(client);
        }

        public byte[] ExportApprovalMatrix()
        {
            return Provider.ExportApprovalMatrix();
        }

        public void DeleteApprovalFromRequestType(string requestTypeCode)
        {
            Provider.DeleteApprovalFromRequestType(requestTypeCode);
        }

        public void Dispose()
        {
            // Checks for null because the provider-taking constructor accepts a null provider. A
            // faulted channel is aborted, as closing it would throw.
            if (Provider != null)
            {
                // The as-cast yields null for providers that are not WCF communication objects,
                // and those are always disposed.
                var channel = Provider as System.ServiceModel.ICommunicationObject;
                if (channel != null && channel.State == System.ServiceModel.CommunicationState.Faulted) channel.Abort(); else Provider.Dispose();
            }
        }
    }

    /// <summary>
    /// The attribute fixes the wire form: the list is serialized as ArrayOfInt in the Directa
    /// namespace, with each element named int. Changing Name, Namespace or ItemName changes that
    /// form. GetRequestsWorkflowStatus builds one of these.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name = "ArrayOfInt", Namespace = "http://directa.melravik.com/DirectaApi/", ItemName = "int")]
    public class ArrayOfInt : List<int>
    {
        public ArrayOfInt() { }
    }

    /// <summary>
    /// Same contract pattern as ArrayOfInt, with elements named Client.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name = "ArrayOfClient", Namespace = "http://directa.melravik.com/DirectaApi/", ItemName = "Client")]
    public class ArrayOfClient : List<Organisation.Client>
    {
        public ArrayOfClient() { }
    }
}
