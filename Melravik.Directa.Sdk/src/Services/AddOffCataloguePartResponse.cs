using System.Diagnostics;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ServiceModel;

namespace Melravik.Directa.Sdk.Services {
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped=false)]
    internal partial class AddOffCataloguePartResponse {
        
        [MessageBodyMemberAttribute(Name="AddOffCataloguePartResponse", Namespace="http://directa.melravik.com/DirectaApi/", Order=0)]
        public Melravik.Directa.Sdk.Services.AddOffCataloguePartResponseBody Body;
        
        public AddOffCataloguePartResponse() {
        }
        
        public AddOffCataloguePartResponse(Melravik.Directa.Sdk.Services.AddOffCataloguePartResponseBody Body) {
            this.Body = Body;
        }
    }
}
