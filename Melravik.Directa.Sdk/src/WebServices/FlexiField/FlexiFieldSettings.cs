/*
 * Parses the bXML request sent to the list box web service into settings describing the users
 * involved, the field and request, and the search text, user filters and paging asked for.
 * CreateFromXml reads each value from the Parameters element under the bXML root, passing a
 * default for the optional values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Melravik.Directa.Sdk.Request;
using Melravik.Directa.Sdk.Xml;

namespace Melravik.Directa.Sdk.WebServices.FlexiField
{
	[Serializable]
	public class FlexiFieldSettings
	{
		public FlexiFieldSettings()
		{
			UserFilters = new List<FlexiFieldSettingFilter>();
		}

		public string DirectaApiUri { get; set; }

		public string ClientId { get; set; }

		public string Parameters { get; set; }

		public string CultureCode { get; set; }

		public User CurrentUser { get; set; }

		public User RequestedForUser { get; set; }

		public string FieldCode { get; set; }

		public int? RequestId { get; set; }

		/// <summary>
		/// NB! only set when applicable - e.g for FlexiField 'controls' used on request form responses
		/// </summary>
		public FlexiFieldContainerLevel? FieldContainerLevel { get; set; }

		public string SupplierCode { get; set; }

		public string PartNumber { get; set; }

		public string LineNumber { get; set; }

		public int? BundleId { get; set; }

		public string SearchString { get; set; }

		public List<FlexiFieldSettingFilter> UserFilters { get; set; }

		public FlexiFieldPaging Paging { get; set; }

		public static FlexiFieldSettings CreateFromXml(string xml)
		{
			// Blank input returns null rather than an empty object, and the web service base
			// passes that null on to its hooks.
			if (xml.IsTrimmedNullOrEmpty())
			{
				return null;
			}

			XBXmlDocument xmlDoc = XBXmlDocument.Create(xml);

			XElement parentElement = xmlDoc.BXmlElement("bXML")
				.BXmlElement("Parameters");

			// DirectaApiUri uses an explicit string cast of the element, unlike the other text
			// values, which go through BXmlElementValue with a string.Empty default. Enum.Parse is
			// case-sensitive and throws ArgumentException for a name that is not a
			// FlexiFieldContainerLevel member. Paging passes null as its default; when it is
			// parsed, PageRequired and RecordsPerPage are read by int casts, which throw when
			// either child is missing or not an integer.
			var flexiFieldSettings = new FlexiFieldSettings
										 {
											 DirectaApiUri = (string)parentElement.BXmlElement("DirectaApiUri"),
											 ClientId = parentElement.BXmlElementValue("ClientId", string.Empty),
											 Parameters = parentElement.BXmlElementValue("ParameterString", string.Empty),
											 CultureCode = parentElement.BXmlElementValue("CultureCode", string.Empty),
											 CurrentUser = RequestXmlDeserializeHelper.CreateUser(parentElement.BXmlElement("CurrentUser")),
											 RequestedForUser = RequestXmlDeserializeHelper.CreateUser(parentElement.BXmlElement("RequestedForUser")),
											 FieldCode = parentElement.BXmlElementValue("FieldCode", string.Empty),
											 RequestId = parentElement.BXmlElementValue("RequestId", (int?)null),
											 FieldContainerLevel = parentElement.BXmlElementValue("FieldContainerLevel", (FlexiFieldContainerLevel?)null, e => (FlexiFieldContainerLevel?)Enum.Parse(typeof(FlexiFieldContainerLevel), (string)e)),
											 SupplierCode = parentElement.BXmlElementValue("SupplierCode", string.Empty),
											 PartNumber = parentElement.BXmlElementValue("PartNumber", string.Empty),
											 LineNumber = parentElement.BXmlElementValue("LineNumber", string.Empty),
											 BundleId = parentElement.BXmlElementValue("BundleId", (int?)null),
											 SearchString = parentElement.BXmlElementValue("SearchString", string.Empty),
											 UserFilters = parentElement.BXmlElementValue("UserFilters", new List<FlexiFieldSettingFilter>(), e =>
												 {
													 var list = new List<FlexiFieldSettingFilter>();
													 // Each Filter child becomes one
													 // FlexiFieldSettingFilter with Id from the id
													 // attribute and Value from the element text; for a
													 // Filter without an id, Attribute returns null, so
													 // reading Value throws.
													 list.AddRange(e.BXmlElements("Filter").Select(f => new FlexiFieldSettingFilter()
																{
																	Id = f.Attribute("id").Value,
																	Value = (string)f
																}));
													 return list;
												 }),
												Paging = parentElement.BXmlElementValue<FlexiFieldPaging>("Paging", null, e => new FlexiFieldPaging
													 {
														 PageRequired = (int)e.BXmlElement("PageRequired"),
														 RecordsPerPage = (int)e.BXmlElement("RecordsPerPage")
													 })
										 };

			return flexiFieldSettings;
		}
	}
}
