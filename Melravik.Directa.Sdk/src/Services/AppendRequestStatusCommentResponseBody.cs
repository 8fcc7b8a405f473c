using System.Diagnostics;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Melravik.Directa.Sdk.Services {
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [DataContractAttribute()]
    internal partial class AppendRequestStatusCommentResponseBody {
        
        public AppendRequestStatusCommentResponseBody() {
        }
    }
}
