/*
 * A list of user filters that adds chaining and serializes itself as a version 7.1
 * ExternalListboxInbound message. ToXml writes one Filter element per filter, in list order, with
 * id and label attributes and an optional defaultValue attribute. Each filter holds one Option
 * element per option, carrying its value as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using XAttribute = System.Xml.Linq.XAttribute;

using Melravik.FrontOffice.Sdk.Xml;

namespace Melravik.FrontOffice.Sdk.Adapters.FlexiField.V71
{
    [Serializable]
    public class FlexiFieldUserFilters : List<FlexiFieldUserFilter>
    {
        
        /// <summary>
        /// Hides List.Add to return this; a call through a List&lt;FlexiFieldUserFilter&gt;
        /// reference binds to the base method, which returns nothing.
        /// </summary>
        public new FlexiFieldUserFilters Add(FlexiFieldUserFilter flexiFieldUserFilter)
        {
            base.Add(flexiFieldUserFilter);
            return this;
        }

        public FlexiFieldUserFilters Add(IEnumerable<FlexiFieldUserFilter> flexiFieldUserFilters)
        {
            AddRange(flexiFieldUserFilters);
            return this;
        }

        /// <summary>
        /// Returns the new filter so its options can be added next, e.g. AddFilter("status",
        /// "Status", null).AddOption("Open", "open").
        /// </summary>
        public FlexiFieldUserFilter AddFilter(string id, string label, string defaultValue)
        {
            var item = new FlexiFieldUserFilter();
            item.Id = id;
            item.Label = label;
            item.DefaultValue = defaultValue;
            base.Add(item);

            return item;
        }

		public string ToXml()
		{
			var doc = new XBXmlDocument(new BXmlMessageHeader
			{
				DocumentType = "ExternalListboxInbound",
				Version = "7.1",
				ToDomain = "Domain1",
				ToIdentity = "Directa",
				ToPassword = "password",
				FromDomain = "Test",
				FromIdentity = "Test",
				FromPassword = "password",
				SenderDomain = "Test",
				SenderIdentity = "Test",
				SenderPassword = "password",
				SequenceNumber = "1",
			});

			// XAttribute throws ArgumentNullException on a null value, so each filter needs a
			// non-null Id, Label and Options list and each option a non-null DisplayName; an empty
			// list writes a UserFilters element with no Filter children.
			doc.AddBXmlBody(new XBXmlElement("UserFilters",

				this.Select(f => new XBXmlElement("Filter",
					new XAttribute("id", f.Id),
					new XAttribute("label", f.Label),
					CreateDefaultValueAttribute(f),

					f.Options.Select(o => new XBXmlElement("Option",
						new XAttribute("displayName", o.DisplayName),
						o.Value
					))
				))
			));

			return doc.ToString();

		}

		private XAttribute CreateDefaultValueAttribute(FlexiFieldUserFilter f)
		{
			if (f.DefaultValue.IsTrimmedNullOrEmpty())
				return null;
			return new XAttribute("defaultValue", f.DefaultValue);
		}

	}
}
