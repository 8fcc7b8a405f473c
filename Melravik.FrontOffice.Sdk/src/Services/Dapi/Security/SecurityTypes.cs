/*
 * Name/value pairs for secured properties, plus a read-only view that finds a property by name
 * ignoring case. The view can be read through an indexer keyed by DirectaApi.SecuredPropertyName
 * or as dynamic members. The two paths differ on a missing name: the indexer returns an empty
 * string, while dynamic access falls back to DynamicObject and fails.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Security
{
    [Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "http://directa.melravik.com/DirectaApi/SecuredProperty/")]
    [System.Runtime.Serialization.DataContract(Name = "SecuredPropertyValue", Namespace = "http://directa.melravik.com/DirectaApi/SecuredProperty/")]
    public class SecuredPropertyValue
    {
        /// <summary>
        /// Order fixes the element sequence in the data contract: Name comes before Value.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Order = 1)]
        public string Name { get; set; }

        [System.Runtime.Serialization.DataMember(Order = 2)]
        public string Value { get; set; }
    }

    [Serializable]
    public class SecuredProperties : DynamicObject
    {
        public SecuredProperties()
            : this(Enumerable.Empty<SecuredPropertyValue>())
        {
        }

        public SecuredProperties(IEnumerable<SecuredPropertyValue> securedProperties)
        {
            // Snapshots the sequence with ToList, so the view does not change when the source
            // does.
            Properties = securedProperties.ToList();
        }

        public IEnumerable<SecuredPropertyValue> Properties { get; private set; }

        private SecuredPropertyValue Find(string name)
        {
            return Properties.FirstOrDefault(s => s.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The enum member name is the lookup key; for example UserEmail matches a property named
        /// useremail.
        /// </summary>
        public string this[DirectaApi.SecuredPropertyName name]
        {
            get
            {
                var property = Find(name.ToString());
                return (property != null ? property.Value : string.Empty);
            }
        }

        public override IEnumerable<string> GetDynamicMemberNames()
        {
            return Properties.Select(p => p.Name);
        }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            var prop = Find(binder.Name);

            if (prop != null)
            {
                result = prop.Value;
                return true;
            }
            
            return base.TryGetMember(binder, out result);
        }
    }

}
