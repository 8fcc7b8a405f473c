using System.Diagnostics;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Melravik.Directa.Sdk.Services {
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [DataContractAttribute(Namespace="http://directa.melravik.com/DirectaApi/")]
    internal partial class AddOffCataloguePartRequestBody {
        
        [DataMemberAttribute(Order=0)]
        public int requestId;
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string supplierCode;
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string partNumber;
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string partDescription;
        
        [DataMemberAttribute(Order=4)]
        public int quantity;
        
        [DataMemberAttribute(Order=5)]
        public decimal price;
        
        public AddOffCataloguePartRequestBody() {
        }
        
        public AddOffCataloguePartRequestBody(int requestId, string supplierCode, string partNumber, string partDescription, int quantity, decimal price) {
            this.requestId = requestId;
            this.supplierCode = supplierCode;
            this.partNumber = partNumber;
            this.partDescription = partDescription;
            this.quantity = quantity;
            this.price = price;
        }
    }
}
