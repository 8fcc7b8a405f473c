using System.Diagnostics;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Melravik.Directa.Sdk.Services {
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [DataContractAttribute(Namespace="http://directa.melravik.com/DirectaApi/")]
    internal partial class GetAttachmentDataChunkRequestBody {
        
        [DataMemberAttribute(Order=0)]
        public int attachmentId;
        
        [DataMemberAttribute(Order=1)]
        public int chunkStartPosition;
        
        [DataMemberAttribute(Order=2)]
        public int maxChunkSize;
        
        public GetAttachmentDataChunkRequestBody() {
        }
        
        public GetAttachmentDataChunkRequestBody(int attachmentId, int chunkStartPosition, int maxChunkSize) {
            this.attachmentId = attachmentId;
            this.chunkStartPosition = chunkStartPosition;
            this.maxChunkSize = maxChunkSize;
        }
    }
}
