using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Melravik.Directa.Sdk.Services
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Name = "Client", Namespace = "http://directa.melravik.com/DirectaApi/")]
    public class Client : IExtensibleDataObject
    {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [DataMember(IsRequired = true)]
        public int Id { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string Code { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string Name { get; set; }

        [DataMember(IsRequired = true, Order = 3) ]
        public int? ParentId { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 4)]
        public string ParentName { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 5)]
        public string Notes { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 6)]
        public string CRMNumber { get; set; }

        [DataMember(IsRequired = true, Order = 7)]
        public bool IsTrial { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 8)]
        public string TrialEndDate { get; set; }

        [DataMember(IsRequired = true, Order = 9)]
        public bool IsActive { get; set; }

        [DataMember(IsRequired = true, Order = 10)]
        public int? Level { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 11)]
        public string LevelName { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 12)]
        public List<LocalisedString> LevelNameLocalised { get; set; }

        System.Runtime.Serialization.ExtensionDataObject IExtensibleDataObject.ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }
    }
}
