namespace Melravik.Directa.Sdk.Services {
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.ServiceModel;
    
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Namespace="http://directa.melravik.com/DirectaApi/")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    internal class GetClientResponseBody {
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public Client GetClientResult;
        
        public GetClientResponseBody() {
        }
        
        public GetClientResponseBody(Client GetClientResult) {
            this.GetClientResult = GetClientResult;
        }
    }
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContractAttribute(IsWrapped=false)]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    internal class GetChildClientsResponse {
        
        [MessageBodyMemberAttribute(Name="GetChildClientsResponse", Namespace="http://directa.melravik.com/DirectaApi/", Order=0)]
        public GetChildClientsResponseBody Body;
        
        public GetChildClientsResponse() {
        }
        
        public GetChildClientsResponse(GetChildClientsResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Namespace="http://directa.melravik.com/DirectaApi/")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    internal class GetChildClientsResponseBody {
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public List<Client> GetChildClientsResult;
        
        public GetChildClientsResponseBody() {
        }
        
        public GetChildClientsResponseBody(List<Client> GetChildClientsResult) {
            this.GetChildClientsResult = GetChildClientsResult;
        }
    }
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Namespace="http://directa.melravik.com/DirectaApi/")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    internal class CreateClientRequestBody {
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public NewClient newClient;
        
        public CreateClientRequestBody() {
        }
        
        public CreateClientRequestBody(NewClient newClient) {
            this.newClient = newClient;
        }
    }
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Namespace="http://directa.melravik.com/DirectaApi/")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    internal class CreateClientResponseBody {
        
        [DataMemberAttribute(Order=0)]
        public int CreateClientResult;
        
        public CreateClientResponseBody() {
        }
        
        public CreateClientResponseBody(int CreateClientResult) {
            this.CreateClientResult = CreateClientResult;
        }
    }
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContractAttribute(IsWrapped=false)]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    internal class CreateUserRequest {
        
        [MessageBodyMemberAttribute(Name="CreateUser", Namespace="http://directa.melravik.com/DirectaApi/", Order=0)]
        public CreateUserRequestBody Body;
        
        public CreateUserRequest() {
        }
        
        public CreateUserRequest(CreateUserRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Namespace="http://directa.melravik.com/DirectaApi/")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    internal class CreateUserRequestBody {
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public NewUser newUser;
        
        public CreateUserRequestBody() {
        }
        
        public CreateUserRequestBody(NewUser newUser) {
            this.newUser = newUser;
        }
    }
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContractAttribute(IsWrapped=false)]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    internal class CreateUserResponse {
        
        [MessageBodyMemberAttribute(Name="CreateUserResponse", Namespace="http://directa.melravik.com/DirectaApi/", Order=0)]
        public CreateUserResponseBody Body;
        
        public CreateUserResponse() {
        }
        
        public CreateUserResponse(CreateUserResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Namespace="http://directa.melravik.com/DirectaApi/")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    internal class GetSecuredPropertyValueRequestBody {
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string securityToken;
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string propertyName;
        
        public GetSecuredPropertyValueRequestBody() {
        }
        
        public GetSecuredPropertyValueRequestBody(string securityToken, string propertyName) {
            this.securityToken = securityToken;
            this.propertyName = propertyName;
        }
    }
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContractAttribute(IsWrapped=false)]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    internal class GetSecuredPropertyValueResponse {
        
        [MessageBodyMemberAttribute(Name="GetSecuredPropertyValueResponse", Namespace="http://directa.melravik.com/DirectaApi/", Order=0)]
        public GetSecuredPropertyValueResponseBody Body;
        
        public GetSecuredPropertyValueResponse() {
        }
        
        public GetSecuredPropertyValueResponse(GetSecuredPropertyValueResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContractAttribute(IsWrapped=false)]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    internal class GetProductRequest {
        
        [MessageBodyMemberAttribute(Name="GetProduct", Namespace="http://directa.melravik.com/DirectaApi/", Order=0)]
        public GetProductRequestBody Body;
        
        public GetProductRequest() {
        }
        
        public GetProductRequest(GetProductRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Namespace="http://directa.melravik.com/DirectaApi/")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    internal class GetProductRequestBody {
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string supplierCode;
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string partNumber;
        
        public GetProductRequestBody() {
        }
        
        public GetProductRequestBody(string supplierCode, string partNumber) {
            this.supplierCode = supplierCode;
            this.partNumber = partNumber;
        }
    }
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContractAttribute(IsWrapped=false)]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    internal class GetProductResponse {
        
        [MessageBodyMemberAttribute(Name="GetProductResponse", Namespace="http://directa.melravik.com/DirectaApi/", Order=0)]
        public GetProductResponseBody Body;
        
        public GetProductResponse() {
        }
        
        public GetProductResponse(GetProductResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Namespace="http://directa.melravik.com/DirectaApi/")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    internal class GetProductResponseBody {
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public Product GetProductResult;
        
        public GetProductResponseBody() {
        }
        
        public GetProductResponseBody(Product GetProductResult) {
            this.GetProductResult = GetProductResult;
        }
    }
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Namespace="http://directa.melravik.com/DirectaApi/")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    internal class DoesProductExistRequestBody {
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string supplierCode;
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string partNumber;
        
        public DoesProductExistRequestBody() {
        }
        
        public DoesProductExistRequestBody(string supplierCode, string partNumber) {
            this.supplierCode = supplierCode;
            this.partNumber = partNumber;
        }
    }
}
