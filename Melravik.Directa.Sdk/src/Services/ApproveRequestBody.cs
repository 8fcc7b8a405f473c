using System.Diagnostics;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Melravik.Directa.Sdk.Services {
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [DataContractAttribute(Namespace="http://directa.melravik.com/DirectaApi/")]
    internal partial class ApproveRequestBody {
        
        [DataMemberAttribute(Order=0)]
        public int requestId;
        
        [DataMemberAttribute(Order=1)]
        public int approvalMemberId;
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string comment;
        
        public ApproveRequestBody() {
        }
        
        public ApproveRequestBody(int requestId, int approvalMemberId, string comment) {
            this.requestId = requestId;
            this.approvalMemberId = approvalMemberId;
            this.comment = comment;
        }
    }
}
