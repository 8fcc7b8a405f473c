/*
 * A serializable set of integration sections, looked up by name ignoring case through FindSection.
 * The indexer, the dynamic members and the helper methods all use that lookup. Each helper first
 * finds the section and returns false or null when it is missing. Otherwise it hands the setting
 * name to the section's own DoesSettingExist, GetValue or TryGetValue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Settings
{
    [Serializable]
    [System.Runtime.Serialization.DataContract(Name = "IntegrationSettings", Namespace = "http://directa.melravik.com/DirectaApi/Settings/")]
    public class IntegrationSettings : DynamicObject, IEnumerable<IntegrationSection>
    {
        /// <summary>
        /// The only data member, so it is all that gets serialized; its wire name is Sections.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public List<IntegrationSection> Sections { get; set; }

        /// <summary>
        /// Starts with an empty list so lookups on a new instance find no section instead of
        /// throwing. When the data contract serializer creates an instance, this constructor does
        /// not run, so Sections holds only what the data supplied.
        /// </summary>
        public IntegrationSettings()
        {
            this.Sections = new List<IntegrationSection>();
        }

        /// <summary>
        /// A missing section returns false, so a dynamic read of an unknown name raises a binder
        /// error rather than yielding null, unlike FieldList.
        /// </summary>
        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            result = null;
            var section = this.FindSection(binder.Name);
            if (section == null)
            {
                return false;
            }
            result = section;
            return true;
        }

        public override IEnumerable<string> GetDynamicMemberNames()
        {
            return this.Sections.Select(c => c.Name);
        }

        public IntegrationSection this[string sectionName]
        {
            get { return this.FindSection(sectionName); }
        }

        public IntegrationSection FindSection(string sectionName)
        {
            // If two sections differ only in case, the first one wins; a null sectionName matches
            // nothing.
            return this.Sections.FirstOrDefault(sn => sn.Name.Equals(sectionName, StringComparison.OrdinalIgnoreCase));
        }

        /// <returns>Returns true if the specified section name is found</returns>
        public bool DoesSectionExist(string sectionName)
        {
            return this[sectionName] != null;
        }

        /// <returns>Returns true if the specified section is found and it contains the specified setting otherwise false</returns>
        public bool DoesSettingExist(string sectionName, string settingName)
        {
            var section = this[sectionName];
            if (section == null)
            {
                return false;
            }

            return section.DoesSettingExist(settingName);
        }

        /// <returns>Returns the found integration setting value or null if not found</returns>
        public string GetValue(string sectionName, string settingName)
        {
            var section = this[sectionName];
            if (section == null)
            {
                return null;
            }
            return section.GetValue(settingName);
        }

        /// <returns>Returns true if the setting was found, setting value is placed into value</returns>
        public bool TryGetValue(string sectionName, string settingName, out string value)
        {
            // value is cleared first so the out parameter is assigned even when the section is
            // missing.
            value = null;
            var section = this[sectionName];
            if (section == null)
            {
                return false;
            }

            return section.TryGetValue(settingName, out value);
        }

        #region IEnumerable<IntegrationSection> Members

        public IEnumerator<IntegrationSection> GetEnumerator()
        {
            return this.Sections.GetEnumerator();
        }

        #endregion IEnumerable<IntegrationSection> Members

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.Sections.GetEnumerator();
        }

        #endregion IEnumerable Members
    }
}
