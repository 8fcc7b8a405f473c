/*
 * Collects the user filters for a list box and serialises them into a bXML ExternalListboxInbound
 * message whose body is a UserFilters element with one Filter per entry, in list order. Add and
 * AddFilter build the list, and AddFilter returns the new filter so its options can be chained
 * onto it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Melravik.Directa.Sdk.Xml;

namespace Melravik.Directa.Sdk.WebServices.FlexiField
{
	[Serializable]
	public class FlexiFieldUserFilters : List<FlexiFieldUserFilter>
	{
		public FlexiFieldUserFilters Add(FlexiFieldUserFilter flexiFieldUserFilter)
		{
			// base.Add is needed because an unqualified Add here would bind to this same overload
			// and recurse without end.
			base.Add(flexiFieldUserFilter);
			return this;
		}

		public FlexiFieldUserFilters Add(IEnumerable<FlexiFieldUserFilter> flexiFieldUserFilters)
		{
			AddRange(flexiFieldUserFilters);

			return this;
		}

		public FlexiFieldUserFilter AddFilter(string id, string label, string defaultValue)
		{
			var ff = new FlexiFieldUserFilter
			         	{
			         		Id = id,
			         		Label = label,
							DefaultValue = defaultValue
			         	};
			Add(ff);

			return ff;
		}

		public string ToXml()
		{
			var messageHeader = new BXmlMessageHeader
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
			                    		SequenceNumber = "1"
			                    	};

			var xmlDocument = new XBXmlDocument(messageHeader);

			// XAttribute rejects a null value with ArgumentNullException, so every filter needs a
			// non-null Id and Label and every option a non-null DisplayName; each option's Value
			// becomes the text of its Option element.
			xmlDocument.AddBXmlBody(new XBXmlElement("UserFilters"
			                              , this.Select(f => new XBXmlElement("Filter"
			                                                      , new XAttribute("id", f.Id)
			                                                      , new XAttribute("label", f.Label)
			                                                      , CreateDefaultValueAttribute(f)
			                                                      , f.Options.Select(o => new XBXmlElement("Option"
			                                                                                   , new XAttribute("displayName", o.DisplayName)
			                                                                                   , o.Value))))));

			return xmlDocument.ToString();
		}

		/// <summary>
		/// Returns null in place of the attribute when IsTrimmedNullOrEmpty holds for DefaultValue,
		/// so a defaultValue attribute is built only for a non-blank default.
		/// </summary>
		private XAttribute CreateDefaultValueAttribute(FlexiFieldUserFilter f)
		{
			if (f.DefaultValue.IsTrimmedNullOrEmpty())
			{
				return null;
			}

			return new XAttribute("defaultValue", f.DefaultValue);
		}
	}
}
