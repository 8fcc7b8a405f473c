using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Melravik.Directa.Sdk.Services
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name = "IntegrationSettings", Namespace = "http://directa.melravik.com/DirectaApi/")]
    public class IntegrationSettings : IEnumerable<IntegrationSection>, IExtensibleDataObject {
    
        private ExtensionDataObject extensionDataField;
        private List<IntegrationSection> SectionsField;

        public IntegrationSection this[string sectionName]
        {
            get
            {
                return FindSection(sectionName);
            }
        }

        public IntegrationSection FindSection(string sectionName)
        {
            return Sections.FirstOrDefault(sn => sn.Name == sectionName);
        }

        public bool DoesSectionExist(string sectionName)
        {
            return this[sectionName] != null;
        }

        public Boolean DoesSettingExist(string sectionName, string settingName)
        {
            var section = this[sectionName];
            return section == null ? false : section.DoesSettingExist(settingName);
        }

        public string GetValue(string sectionName, string settingName)
        {
            var section = this[sectionName];
            return section == null ? null : section.GetValue(settingName);
        }

        public Boolean TryGetValue(string sectionName, string settingName, out string value)
        {
            value = null;

            var section = this[sectionName];

            return section == null ? false : section.TryGetValue(settingName, out value);
        }

        public IEnumerator<IntegrationSection> GetEnumerator()
        {
            return Sections.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return Sections.GetEnumerator();
        }

        ExtensionDataObject IExtensibleDataObject.ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public List<IntegrationSection> Sections {
            get {
                return this.SectionsField ?? (this.SectionsField = new List<IntegrationSection>());
            }
            set {
                this.SectionsField = value;
            }
        }
    }
}
