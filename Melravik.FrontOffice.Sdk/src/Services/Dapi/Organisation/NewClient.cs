using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Organisation
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name = "NewClient", Namespace = "http://directa.melravik.com/DirectaApi/")]
    public class NewClient : IExtensibleDataObject 
    {
        private ExtensionDataObject extensionDataField;
        private string NameField;
        private int? ParentIdField;
        private string NotesField;
        private string CRMNumberField;
        private string HomePageMessageField;
        private bool IsActiveField;
        private List<NewUser> UsersField;

        public NewClient()
        {
            UsersField = new List<NewUser>();
        }

        ExtensionDataObject IExtensibleDataObject.ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [DataMemberAttribute(EmitDefaultValue = false)]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }

        [DataMemberAttribute(IsRequired = true)]
        public int? ParentId
        {
            get
            {
                return this.ParentIdField;
            }
            set
            {
                this.ParentIdField = value;
            }
        }

        [DataMemberAttribute(EmitDefaultValue = false, Order = 2)]
        public string Notes
        {
            get
            {
                return this.NotesField;
            }
            set
            {
                this.NotesField = value;
            }
        }

        [DataMemberAttribute(EmitDefaultValue = false, Order = 3)]
        public string CRMNumber
        {
            get
            {
                return this.CRMNumberField;
            }
            set
            {
                this.CRMNumberField = value;
            }
        }

        [DataMemberAttribute(EmitDefaultValue = false, Order = 4)]
        public string HomePageMessage
        {
            get
            {
                return this.HomePageMessageField;
            }
            set
            {
                this.HomePageMessageField = value;
            }
        }

        [DataMemberAttribute(IsRequired = true, Order = 5)]
        public bool IsActive
        {
            get
            {
                return this.IsActiveField;
            }
            set
            {
                this.IsActiveField = value;
            }
        }

        [DataMemberAttribute(EmitDefaultValue = false, Order = 6)]
        public List<NewUser> Users
        {
            get
            {
                return this.UsersField;
            }
            set
            {
                this.UsersField = value;
            }
        }
    }
}
