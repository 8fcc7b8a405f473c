using System.Diagnostics;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Melravik.Directa.Sdk.Services {
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [DataContractAttribute(Namespace="http://directa.melravik.com/DirectaApi/")]
    internal partial class OpenSLAResponseBody {
        
        [DataMemberAttribute(Order=0)]
        public Melravik.Directa.Sdk.Services.SLAOpenResult OpenSLAResult;
        
        public OpenSLAResponseBody() {
        }
        
        public OpenSLAResponseBody(Melravik.Directa.Sdk.Services.SLAOpenResult OpenSLAResult) {
            this.OpenSLAResult = OpenSLAResult;
        }
    }
}
