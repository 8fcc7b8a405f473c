// Stand-in for the FrontOffice server's DAPI (SOAP API): the service contract it serves. Namespace,
// contract name, operation and parameter names and the Action/ReplyAction strings are those of the
// SDK's client contract IDirectaApiProvider, with only the operations this repo calls.
using System.ServiceModel;
using Melravik.FrontOffice.Sdk.Services.Dapi.Catalogue;
using Melravik.FrontOffice.Sdk.Services.Dapi.Organisation;
using Melravik.FrontOffice.Sdk.Services.Dapi.Settings;

namespace FrontOfficeStandIn
{
    [ServiceContract(Name = "IDirectaApiProvider", Namespace = "http://directa.melravik.com/DirectaApi/")]
    public interface IDapiContract
    {
        [OperationContract(Action = "http://directa.melravik.com/DirectaApi/GetRequestXmlAsString", ReplyAction = "http://directa.melravik.com/DirectaApi/GetRequestXmlAsString")]
        string GetRequestXmlAsString(int requestId, int schemaVersion);

        [OperationContract(Action = "http://directa.melravik.com/DirectaApi/DoesRequestHeaderFieldExist", ReplyAction = "http://directa.melravik.com/DirectaApi/DoesRequestHeaderFieldExist")]
        bool DoesRequestHeaderFieldExist(int requestId, string fieldCode);

        [OperationContract(Action = "http://directa.melravik.com/DirectaApi/GetRequestHeaderFieldValue", ReplyAction = "http://directa.melravik.com/DirectaApi/GetRequestHeaderFieldValue")]
        string GetRequestHeaderFieldValue(int requestId, string fieldCode);

        [OperationContract(Action = "http://directa.melravik.com/DirectaApi/UpdateRequestFieldValues", ReplyAction = "http://directa.melravik.com/DirectaApi/UpdateRequestFieldValues")]
        void UpdateRequestFieldValues(int requestId, string updateRequestXml, bool throwIfFieldNotfound);

        [OperationContract(Action = "http://directa.melravik.com/DirectaApi/AddAuditForRequest", ReplyAction = "http://directa.melravik.com/DirectaApi/AddAuditForRequest")]
        void AddAuditForRequest(int requestId, string auditText);

        [OperationContract(Action = "http://directa.melravik.com/DirectaApi/DoesIntegrationSettingExist", ReplyAction = "http://directa.melravik.com/DirectaApi/DoesIntegrationSettingExist")]
        bool DoesIntegrationSettingExist(string sectionName, string settingName);

        [OperationContract(Action = "http://directa.melravik.com/DirectaApi/GetIntegrationSettingValue", ReplyAction = "http://directa.melravik.com/DirectaApi/GetIntegrationSettingValue")]
        string GetIntegrationSettingValue(string sectionName, string settingName);

        [OperationContract(Action = "http://directa.melravik.com/DirectaApi/GetAllIntegrationSettings", ReplyAction = "http://directa.melravik.com/DirectaApi/GetAllIntegrationSettings")]
        IntegrationSettings GetAllIntegrationSettings(int? clientId);

        [OperationContract(Action = "http://directa.melravik.com/DirectaApi/GetUser", ReplyAction = "http://directa.melravik.com/DirectaApi/GetUser")]
        User GetUser(string userId);

        [OperationContract(Action = "http://directa.melravik.com/DirectaApi/GetProduct", ReplyAction = "http://directa.melravik.com/DirectaApi/GetProduct")]
        Product GetProduct(string supplierCode, string partNumber);

        [OperationContract(Action = "http://directa.melravik.com/DirectaApi/CreateRequest", ReplyAction = "http://directa.melravik.com/DirectaApi/CreateRequest")]
        string CreateRequest(string requestCreationXml);

        [OperationContract(Action = "http://directa.melravik.com/DirectaApi/GetIntegrationSettingValueForClient", ReplyAction = "http://directa.melravik.com/DirectaApi/GetIntegrationSettingValueForClient")]
        string GetIntegrationSettingValueForClient(int clientId, string sectionName, string settingName);

        [OperationContract(Action = "http://directa.melravik.com/DirectaApi/GetSecuredPropertyValue", ReplyAction = "http://directa.melravik.com/DirectaApi/GetSecuredPropertyValue")]
        string GetSecuredPropertyValue(string securityToken, string propertyName);
    }
}
