namespace Melravik.Directa.Sdk.Services {
    using System.Runtime.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.SerializableAttribute()]
    public enum SecuredPropertyName : int {
        
        UserID = 0,

        UserName = 1,
        
        UserEmail = 2,
        
        UserCulture = 3,
        
        UserClientID = 4,
        
        CatalogueUserID = 5,
        
        CatalogueUserName = 6,
        
        CatalogueUserEmail = 7,
        
        CatalogueUserCulture = 8,
        
        CatalogueUserClientID = 9,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RequestState", Namespace="http://directa.melravik.com/DirectaApi/")]
    public enum RequestState : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Draft = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ApprovalPending = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ApprovalOnhold = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ApprovalDeclined = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InFulfilment = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Cancelled = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Completed = 6,
    }
    
    public enum WSSecurityMode : int {
        
        WSE2 = 0,
        
        WSE3 = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PriceEditableType", Namespace="http://directa.melravik.com/DirectaApi/")]
    public enum PriceEditableType : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        No = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Yes = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Role_Only = 2,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="SeparateBasketEntriesType", Namespace="http://directa.melravik.com/DirectaApi/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum SeparateBasketEntriesType : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        No = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Yes = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Yes_Multiple_Qty = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SLAOpenResult", Namespace="http://directa.melravik.com/DirectaApi/")]
    public enum SLAOpenResult : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OpenedSuccessfully = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IsAlreadyOpen = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IsAlreadyClosed = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SLACloseResult", Namespace="http://directa.melravik.com/DirectaApi/")]
    public enum SLACloseResult : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ClosedSuccessfully = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IsAlreadyClosed = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HasNotBeenOpened = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://directa.melravik.com/DirectaApi/", ConfigurationName="Melravik.Directa.Sdk.Services.DirectaApiSoap")]
    internal interface DirectaApiSoap  {
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/SetRequestHeaderFieldValue", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.SetRequestHeaderFieldValueResponse SetRequestHeaderFieldValue(Melravik.Directa.Sdk.Services.SetRequestHeaderFieldValueRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/GetRequestHeaderFieldValue", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.GetRequestHeaderFieldValueResponse GetRequestHeaderFieldValue(Melravik.Directa.Sdk.Services.GetRequestHeaderFieldValueRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/DoesRequestHeaderFieldExist", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.DoesRequestHeaderFieldExistResponse DoesRequestHeaderFieldExist(Melravik.Directa.Sdk.Services.DoesRequestHeaderFieldExistRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/SetRequestSupplierFieldValue", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.SetRequestSupplierFieldValueResponse SetRequestSupplierFieldValue(Melravik.Directa.Sdk.Services.SetRequestSupplierFieldValueRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/GetRequestSupplierFieldValue", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.GetRequestSupplierFieldValueResponse GetRequestSupplierFieldValue(Melravik.Directa.Sdk.Services.GetRequestSupplierFieldValueRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/DoesRequestSupplierFieldExist", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.DoesRequestSupplierFieldExistResponse DoesRequestSupplierFieldExist(Melravik.Directa.Sdk.Services.DoesRequestSupplierFieldExistRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/SetRequestItemFieldValue", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.SetRequestItemFieldValueResponse SetRequestItemFieldValue(Melravik.Directa.Sdk.Services.SetRequestItemFieldValueRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/GetRequestItemFieldValue", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.GetRequestItemFieldValueResponse GetRequestItemFieldValue(Melravik.Directa.Sdk.Services.GetRequestItemFieldValueRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/DoesRequestItemFieldExist", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.DoesRequestItemFieldExistResponse DoesRequestItemFieldExist(Melravik.Directa.Sdk.Services.DoesRequestItemFieldExistRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/GetRequestXmlAsString", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.GetRequestXmlAsStringResponse GetRequestXmlAsString(Melravik.Directa.Sdk.Services.GetRequestXmlAsStringRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/GetRequestStatus", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.RequestState GetRequestStatus(int requestId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/IsRequestForAClient", ReplyAction="*")]
        bool IsRequestForAClient(int requestId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/GetRequestClientId", ReplyAction="*")]
        System.Nullable<int> GetRequestClientId(int requestId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/UpdateRequestFieldValues", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.UpdateRequestFieldValuesResponse UpdateRequestFieldValues(Melravik.Directa.Sdk.Services.UpdateRequestFieldValuesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/GetAttachmentName", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.GetAttachmentNameResponse GetAttachmentName(Melravik.Directa.Sdk.Services.GetAttachmentNameRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/GetAttachmentComments", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.GetAttachmentCommentsResponse GetAttachmentComments(Melravik.Directa.Sdk.Services.GetAttachmentCommentsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/GetAttachmentSize", ReplyAction="*")]
        int GetAttachmentSize(int attachmentId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/GetAttachmentData", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.GetAttachmentDataResponse GetAttachmentData(Melravik.Directa.Sdk.Services.GetAttachmentDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/GetAttachmentDataChunk", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.GetAttachmentDataChunkResponse GetAttachmentDataChunk(Melravik.Directa.Sdk.Services.GetAttachmentDataChunkRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/SetRequestStatusDescription", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.SetRequestStatusDescriptionResponse SetRequestStatusDescription(Melravik.Directa.Sdk.Services.SetRequestStatusDescriptionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/SetRequestStatusExpectedCompletionDate", ReplyAction="*")]
        void SetRequestStatusExpectedCompletionDate(int requestId, System.DateTime expectedCompletionDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/ClearRequestStatusExpectedCompletionDate", ReplyAction="*")]
        void ClearRequestStatusExpectedCompletionDate(int requestId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/AppendRequestStatusComment", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.AppendRequestStatusCommentResponse AppendRequestStatusComment(Melravik.Directa.Sdk.Services.AppendRequestStatusCommentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/CompleteRequest", ReplyAction="*")]
        void CompleteRequest(int requestId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/AddAuditForRequest", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.AddAuditForRequestResponse AddAuditForRequest(Melravik.Directa.Sdk.Services.AddAuditForRequestRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/CompleteRequestFulfilmentActivity", ReplyAction="*")]
        void CompleteRequestFulfilmentActivity(int requestId, int activityInstanceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/OpenSLA", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.OpenSLAResponse OpenSLA(Melravik.Directa.Sdk.Services.OpenSLARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/CloseSLA", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.CloseSLAResponse CloseSLA(Melravik.Directa.Sdk.Services.CloseSLARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/AddPart", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.AddPartResponse AddPart(Melravik.Directa.Sdk.Services.AddPartRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/AddOffCataloguePart", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.AddOffCataloguePartResponse AddOffCataloguePart(Melravik.Directa.Sdk.Services.AddOffCataloguePartRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/Approve", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.ApproveResponse Approve(Melravik.Directa.Sdk.Services.ApproveRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/Decline", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.DeclineResponse Decline(Melravik.Directa.Sdk.Services.DeclineRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/DoesIntegrationSettingExist", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.DoesIntegrationSettingExistResponse DoesIntegrationSettingExist(Melravik.Directa.Sdk.Services.DoesIntegrationSettingExistRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/CreateIntegrationSettingAsText", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.CreateIntegrationSettingAsTextResponse CreateIntegrationSettingAsText(Melravik.Directa.Sdk.Services.CreateIntegrationSettingAsTextRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/CreateIntegrationSettingAsPassword", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.CreateIntegrationSettingAsPasswordResponse CreateIntegrationSettingAsPassword(Melravik.Directa.Sdk.Services.CreateIntegrationSettingAsPasswordRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/GetIntegrationSettingValue", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.GetIntegrationSettingValueResponse GetIntegrationSettingValue(Melravik.Directa.Sdk.Services.GetIntegrationSettingValueRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/SetIntegrationSettingValue", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.SetIntegrationSettingValueResponse SetIntegrationSettingValue(Melravik.Directa.Sdk.Services.SetIntegrationSettingValueRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/GetIntegrationSettingValueForClient", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.GetIntegrationSettingValueForClientResponse GetIntegrationSettingValueForClient(Melravik.Directa.Sdk.Services.GetIntegrationSettingValueForClientRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/SetIntegrationSettingValueForClient", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.SetIntegrationSettingValueForClientResponse SetIntegrationSettingValueForClient(Melravik.Directa.Sdk.Services.SetIntegrationSettingValueForClientRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/SetIntegrationSettingValueForClientToDefault", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.SetIntegrationSettingValueForClientToDefaultResponse SetIntegrationSettingValueForClientToDefault(Melravik.Directa.Sdk.Services.SetIntegrationSettingValueForClientToDefaultRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/GetAllIntegrationSettings", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.GetAllIntegrationSettingsResponse GetAllIntegrationSettings(Melravik.Directa.Sdk.Services.GetAllIntegrationSettingsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/GetClient", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.GetClientResponse GetClient(Melravik.Directa.Sdk.Services.GetClientRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/GetChildClients", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.GetChildClientsResponse GetChildClients(Melravik.Directa.Sdk.Services.GetChildClientsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/CreateClient", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.CreateClientResponse CreateClient(Melravik.Directa.Sdk.Services.CreateClientRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/CreateUser", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.CreateUserResponse CreateUser(Melravik.Directa.Sdk.Services.CreateUserRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/GetSecuredPropertyValue", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.GetSecuredPropertyValueResponse GetSecuredPropertyValue(Melravik.Directa.Sdk.Services.GetSecuredPropertyValueRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/GetProduct", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.GetProductResponse GetProduct(Melravik.Directa.Sdk.Services.GetProductRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://directa.melravik.com/DirectaApi/DoesProductExist", ReplyAction="*")]
        Melravik.Directa.Sdk.Services.DoesProductExistResponse DoesProductExist(Melravik.Directa.Sdk.Services.DoesProductExistRequest request);
    }
}
