using System.Diagnostics;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Melravik.Directa.Sdk.Services {
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [DataContractAttribute(Namespace="http://directa.melravik.com/DirectaApi/")]
    internal partial class AddAuditForRequestRequestBody {
        
        [DataMemberAttribute(Order=0)]
        public int requestId;
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string auditText;
        
        public AddAuditForRequestRequestBody() {
        }
        
        public AddAuditForRequestRequestBody(int requestId, string auditText) {
            this.requestId = requestId;
            this.auditText = auditText;
        }
    }
}
