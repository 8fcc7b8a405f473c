using System.Diagnostics;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Melravik.Directa.Sdk.Services {
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [DataContractAttribute(Namespace="http://directa.melravik.com/DirectaApi/")]
    internal partial class CloseSLAResponseBody {
        
        [DataMemberAttribute(Order=0)]
        public Melravik.Directa.Sdk.Services.SLACloseResult CloseSLAResult;
        
        public CloseSLAResponseBody() {
        }
        
        public CloseSLAResponseBody(Melravik.Directa.Sdk.Services.SLACloseResult CloseSLAResult) {
            this.CloseSLAResult = CloseSLAResult;
        }
    }
}
