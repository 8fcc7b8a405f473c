using System.Diagnostics;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ServiceModel;

namespace Melravik.Directa.Sdk.Services {
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped=false)]
    internal partial class GetAttachmentDataChunkRequest {
        
        [MessageBodyMemberAttribute(Name="GetAttachmentDataChunk", Namespace="http://directa.melravik.com/DirectaApi/", Order=0)]
        public Melravik.Directa.Sdk.Services.GetAttachmentDataChunkRequestBody Body;
        
        public GetAttachmentDataChunkRequest() {
        }
        
        public GetAttachmentDataChunkRequest(Melravik.Directa.Sdk.Services.GetAttachmentDataChunkRequestBody Body) {
            this.Body = Body;
        }
    }
}
