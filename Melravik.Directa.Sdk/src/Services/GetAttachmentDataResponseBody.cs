using System.Diagnostics;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Melravik.Directa.Sdk.Services {
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [DataContractAttribute(Namespace="http://directa.melravik.com/DirectaApi/")]
    internal partial class GetAttachmentDataResponseBody {
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public byte[] GetAttachmentDataResult;
        
        public GetAttachmentDataResponseBody() {
        }
        
        public GetAttachmentDataResponseBody(byte[] GetAttachmentDataResult) {
            this.GetAttachmentDataResult = GetAttachmentDataResult;
        }
    }
}
