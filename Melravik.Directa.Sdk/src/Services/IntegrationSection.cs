using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Melravik.Directa.Sdk.Services
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name = "IntegrationSection", Namespace = "http://directa.melravik.com/DirectaApi/")]
    public class IntegrationSection : IEnumerable<IntegrationSetting>, IExtensibleDataObject {
    
        private ExtensionDataObject extensionDataField;
        private string NameField;
        private List<IntegrationSetting> SettingsField;
        
        public IntegrationSetting this[string settingName]
        {
            get
            {
                return FindSetting(settingName);
            }
        }

        public IntegrationSetting FindSetting(string settingName)
        {
            return Settings.FirstOrDefault(sn => sn.Name == settingName);
        }

        public bool DoesSettingExist(string settingName)
        {
            return this[settingName] != null;
        }

        public string GetValue(string settingName)
        {
            var setting = this[settingName];
            return setting == null ? null : setting.Value;
        }

        public Boolean TryGetValue(string settingName, out string value)
        {
            var setting = this[settingName];
            if(setting != null)
            {
                value = setting.Value;
                return true;
            }
            value = null;
            return false;
        }

        public IEnumerator<IntegrationSetting> GetEnumerator()
        {
            return Settings.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return Settings.GetEnumerator();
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
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public List<IntegrationSetting> Settings {
            get {
                return this.SettingsField;
            }
            set {
                this.SettingsField = value;
            }
        }
    }
}
