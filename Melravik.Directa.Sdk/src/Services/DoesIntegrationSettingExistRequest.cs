namespace Melravik.Directa.Sdk.Services {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal partial class DoesIntegrationSettingExistRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DoesIntegrationSettingExist", Namespace="http://directa.example/DirectaApi/", Order=0)]
        public Melravik.Directa.Sdk.Services.DoesIntegrationSettingExistRequestBody Body;
        
        public DoesIntegrationSettingExistRequest() {
        }
        
        public DoesIntegrationSettingExistRequest(Melravik.Directa.Sdk.Services.DoesIntegrationSettingExistRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://directa.example/DirectaApi/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal partial class DoesIntegrationSettingExistRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string sectionName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string settingName;
        
        public DoesIntegrationSettingExistRequestBody() {
        }
        
        public DoesIntegrationSettingExistRequestBody(string sectionName, string settingName) {
            this.sectionName = sectionName;
            this.settingName = settingName;
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://directa.example/DirectaApi/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal partial class DoesIntegrationSettingExistResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool DoesIntegrationSettingExistResult;
        
        public DoesIntegrationSettingExistResponseBody() {
        }
        
        public DoesIntegrationSettingExistResponseBody(bool DoesIntegrationSettingExistResult) {
            this.DoesIntegrationSettingExistResult = DoesIntegrationSettingExistResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal partial class CreateIntegrationSettingAsTextRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateIntegrationSettingAsText", Namespace="http://directa.example/DirectaApi/", Order=0)]
        public Melravik.Directa.Sdk.Services.CreateIntegrationSettingAsTextRequestBody Body;
        
        public CreateIntegrationSettingAsTextRequest() {
        }
        
        public CreateIntegrationSettingAsTextRequest(Melravik.Directa.Sdk.Services.CreateIntegrationSettingAsTextRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://directa.example/DirectaApi/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal partial class CreateIntegrationSettingAsTextRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string sectionName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string settingName;
        
        public CreateIntegrationSettingAsTextRequestBody() {
        }
        
        public CreateIntegrationSettingAsTextRequestBody(string sectionName, string settingName) {
            this.sectionName = sectionName;
            this.settingName = settingName;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal partial class CreateIntegrationSettingAsTextResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateIntegrationSettingAsTextResponse", Namespace="http://directa.example/DirectaApi/", Order=0)]
        public Melravik.Directa.Sdk.Services.CreateIntegrationSettingAsTextResponseBody Body;
        
        public CreateIntegrationSettingAsTextResponse() {
        }
        
        public CreateIntegrationSettingAsTextResponse(Melravik.Directa.Sdk.Services.CreateIntegrationSettingAsTextResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal partial class CreateIntegrationSettingAsPasswordRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateIntegrationSettingAsPassword", Namespace="http://directa.example/DirectaApi/", Order=0)]
        public Melravik.Directa.Sdk.Services.CreateIntegrationSettingAsPasswordRequestBody Body;
        
        public CreateIntegrationSettingAsPasswordRequest() {
        }
        
        public CreateIntegrationSettingAsPasswordRequest(Melravik.Directa.Sdk.Services.CreateIntegrationSettingAsPasswordRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://directa.example/DirectaApi/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal partial class CreateIntegrationSettingAsPasswordRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string sectionName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string settingName;
        
        public CreateIntegrationSettingAsPasswordRequestBody() {
        }
        
        public CreateIntegrationSettingAsPasswordRequestBody(string sectionName, string settingName) {
            this.sectionName = sectionName;
            this.settingName = settingName;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal partial class CreateIntegrationSettingAsPasswordResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateIntegrationSettingAsPasswordResponse", Namespace="http://directa.example/DirectaApi/", Order=0)]
        public Melravik.Directa.Sdk.Services.CreateIntegrationSettingAsPasswordResponseBody Body;
        
        public CreateIntegrationSettingAsPasswordResponse() {
        }
        
        public CreateIntegrationSettingAsPasswordResponse(Melravik.Directa.Sdk.Services.CreateIntegrationSettingAsPasswordResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal partial class GetIntegrationSettingValueRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetIntegrationSettingValue", Namespace="http://directa.example/DirectaApi/", Order=0)]
        public Melravik.Directa.Sdk.Services.GetIntegrationSettingValueRequestBody Body;
        
        public GetIntegrationSettingValueRequest() {
        }
        
        public GetIntegrationSettingValueRequest(Melravik.Directa.Sdk.Services.GetIntegrationSettingValueRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://directa.example/DirectaApi/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal partial class GetIntegrationSettingValueRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string sectionName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string settingName;
        
        public GetIntegrationSettingValueRequestBody() {
        }
        
        public GetIntegrationSettingValueRequestBody(string sectionName, string settingName) {
            this.sectionName = sectionName;
            this.settingName = settingName;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal partial class SetIntegrationSettingValueRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetIntegrationSettingValue", Namespace="http://directa.example/DirectaApi/", Order=0)]
        public Melravik.Directa.Sdk.Services.SetIntegrationSettingValueRequestBody Body;
        
        public SetIntegrationSettingValueRequest() {
        }
        
        public SetIntegrationSettingValueRequest(Melravik.Directa.Sdk.Services.SetIntegrationSettingValueRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://directa.example/DirectaApi/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal partial class SetIntegrationSettingValueRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string sectionName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string settingName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string value;
        
        public SetIntegrationSettingValueRequestBody() {
        }
        
        public SetIntegrationSettingValueRequestBody(string sectionName, string settingName, string value) {
            this.sectionName = sectionName;
            this.settingName = settingName;
            this.value = value;
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal partial class SetIntegrationSettingValueResponseBody {
        
        public SetIntegrationSettingValueResponseBody() {
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://directa.example/DirectaApi/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal partial class GetIntegrationSettingValueForClientRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int clientId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string sectionName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string settingName;
        
        public GetIntegrationSettingValueForClientRequestBody() {
        }
        
        public GetIntegrationSettingValueForClientRequestBody(int clientId, string sectionName, string settingName) {
            this.clientId = clientId;
            this.sectionName = sectionName;
            this.settingName = settingName;
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://directa.example/DirectaApi/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal partial class SetIntegrationSettingValueForClientRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int clientId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string sectionName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string settingName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string value;
        
        public SetIntegrationSettingValueForClientRequestBody() {
        }
        
        public SetIntegrationSettingValueForClientRequestBody(int clientId, string sectionName, string settingName, string value) {
            this.clientId = clientId;
            this.sectionName = sectionName;
            this.settingName = settingName;
            this.value = value;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal partial class SetIntegrationSettingValueForClientResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetIntegrationSettingValueForClientResponse", Namespace="http://directa.example/DirectaApi/", Order=0)]
        public Melravik.Directa.Sdk.Services.SetIntegrationSettingValueForClientResponseBody Body;
        
        public SetIntegrationSettingValueForClientResponse() {
        }
        
        public SetIntegrationSettingValueForClientResponse(Melravik.Directa.Sdk.Services.SetIntegrationSettingValueForClientResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal partial class SetIntegrationSettingValueForClientResponseBody {
        
        public SetIntegrationSettingValueForClientResponseBody() {
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://directa.example/DirectaApi/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal partial class SetIntegrationSettingValueForClientToDefaultRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int clientId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string sectionName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string settingName;
        
        public SetIntegrationSettingValueForClientToDefaultRequestBody() {
        }
        
        public SetIntegrationSettingValueForClientToDefaultRequestBody(int clientId, string sectionName, string settingName) {
            this.clientId = clientId;
            this.sectionName = sectionName;
            this.settingName = settingName;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal partial class SetIntegrationSettingValueForClientToDefaultResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetIntegrationSettingValueForClientToDefaultResponse", Namespace="http://directa.example/DirectaApi/", Order=0)]
        public Melravik.Directa.Sdk.Services.SetIntegrationSettingValueForClientToDefaultResponseBody Body;
        
        public SetIntegrationSettingValueForClientToDefaultResponse() {
        }
        
        public SetIntegrationSettingValueForClientToDefaultResponse(Melravik.Directa.Sdk.Services.SetIntegrationSettingValueForClientToDefaultResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal partial class GetAllIntegrationSettingsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAllIntegrationSettings", Namespace="http://directa.example/DirectaApi/", Order=0)]
        public Melravik.Directa.Sdk.Services.GetAllIntegrationSettingsRequestBody Body;
        
        public GetAllIntegrationSettingsRequest() {
        }
        
        public GetAllIntegrationSettingsRequest(Melravik.Directa.Sdk.Services.GetAllIntegrationSettingsRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://directa.example/DirectaApi/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal partial class GetAllIntegrationSettingsRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public System.Nullable<int> clientId;
        
        public GetAllIntegrationSettingsRequestBody() {
        }
        
        public GetAllIntegrationSettingsRequestBody(System.Nullable<int> clientId) {
            this.clientId = clientId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal partial class GetClientRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetClient", Namespace="http://directa.example/DirectaApi/", Order=0)]
        public Melravik.Directa.Sdk.Services.GetClientRequestBody Body;
        
        public GetClientRequest() {
        }
        
        public GetClientRequest(Melravik.Directa.Sdk.Services.GetClientRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://directa.example/DirectaApi/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal partial class GetClientRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int clientId;
        
        public GetClientRequestBody() {
        }
        
        public GetClientRequestBody(int clientId) {
            this.clientId = clientId;
        }
    }
}
