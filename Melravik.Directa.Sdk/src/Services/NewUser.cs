using System.Runtime.Serialization;

namespace Melravik.Directa.Sdk.Services
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name = "NewUser", Namespace = "http://directa.melravik.com/DirectaApi/")]
    public class NewUser : IExtensibleDataObject 
    {
        private ExtensionDataObject extensionDataField;
        private string UserIdField;
        private string UserNameField;
        private string EmailAddressField;
        private int? ClientIdField;
        private string CultureCodeField;
        private string AccessProfileIdField;
        private string CostCentreCodeField;
        private string LineManagerUserIdField;

        ExtensionDataObject IExtensibleDataObject.ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [DataMemberAttribute(EmitDefaultValue = false)]
        public string UserId {
            get {
                return this.UserIdField;
            }
            set {
                this.UserIdField = value;
            }
        }

        [DataMemberAttribute(EmitDefaultValue=false)]
        public string UserName {
            get {
                return this.UserNameField;
            }
            set {
                this.UserNameField = value;
            }
        }

        [DataMemberAttribute(EmitDefaultValue=false, Order = 2)]
        public string EmailAddress {
            get {
                return this.EmailAddressField;
            }
            set {
                this.EmailAddressField = value;
            }
        }

        [DataMemberAttribute(IsRequired = true, Order = 3)]
        public int? ClientId {
            get {
                return this.ClientIdField;
            }
            set {
                this.ClientIdField = value;
            }
        }

        [DataMemberAttribute(EmitDefaultValue=false, Order = 4)]
        public string CultureCode {
            get {
                return this.CultureCodeField;
            }
            set {
                this.CultureCodeField = value;
            }
        }

        [DataMemberAttribute(EmitDefaultValue=false, Order = 5)]
        public string AccessProfileId {
            get {
                return this.AccessProfileIdField;
            }
            set {
                this.AccessProfileIdField = value;
            }
        }

        [DataMemberAttribute(EmitDefaultValue=false, Order = 6)]
        public string CostCentreCode {
            get {
                return this.CostCentreCodeField;
            }
            set {
                this.CostCentreCodeField = value;
            }
        }

        [DataMemberAttribute(EmitDefaultValue=false, Order = 7)]
        public string LineManagerUserId {
            get {
                return this.LineManagerUserIdField;
            }
            set {
                this.LineManagerUserIdField = value;
            }
        }
    }
}
