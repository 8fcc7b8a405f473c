using System.Runtime.Serialization;

namespace Melravik.Directa.Sdk.Services
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name = "LocalisedString", Namespace = "http://directa.melravik.com/DirectaApi/")]
    public class LocalisedString : IExtensibleDataObject {
    
        private ExtensionDataObject extensionDataField;
        private string CultureCodeField;
        private string TextField;
        
        ExtensionDataObject IExtensibleDataObject.ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [DataMemberAttribute(EmitDefaultValue=false)]
        public string CultureCode {
            get {
                return this.CultureCodeField;
            }
            set {
                this.CultureCodeField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public string Text {
            get {
                return this.TextField;
            }
            set {
                this.TextField = value;
            }
        }
    }
}
