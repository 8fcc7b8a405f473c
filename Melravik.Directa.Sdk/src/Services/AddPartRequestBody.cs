using System.Diagnostics;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Melravik.Directa.Sdk.Services {
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [DataContractAttribute(Namespace="http://directa.melravik.com/DirectaApi/")]
    internal partial class AddPartRequestBody {
        
        [DataMemberAttribute(Order=0)]
        public int requestId;
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string supplierCode;
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string partNumber;
        
        [DataMemberAttribute(Order=3)]
        public int quantity;
        
        public AddPartRequestBody() {
        }
        
        public AddPartRequestBody(int requestId, string supplierCode, string partNumber, int quantity) {
            this.requestId = requestId;
            this.supplierCode = supplierCode;
            this.partNumber = partNumber;
            this.quantity = quantity;
        }
    }
}
