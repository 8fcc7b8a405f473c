/*
 * Reads the request parameters of a list field call from an XML message into a settings object.
 * CreateFromXml finds the Parameters element under bXML and copies each child into a property.
 * String.Empty is passed as the default for text fields, and null for the numeric, container level
 * and paging fields. Users are built by a request helper, user filters come from Filter elements,
 * and paging comes from two integer children.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using XContainer = System.Xml.Linq.XContainer;
using Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5;
using Melravik.FrontOffice.Sdk.Xml;

namespace Melravik.FrontOffice.Sdk.Adapters.FlexiField.V71
{
    [Serializable]
    public class FlexiFieldSettings
    {
        public string DirectaApiUri { get; set; }

        public string ClientId { get; set; }

        public string Parameters { get; set; }

        public string CultureCode { get; set; }

	    public User CurrentUser { get; set; }

        public User RequestedForUser { get; set; }

        public string FieldCode { get; set; }

        public int? RequestId { get; set; }

        public FlexiFieldContainerLevel? FieldContainerLevel { get; set; }

        public string SupplierCode { get; set; }

        public string PartNumber { get; set; }

        public string LineNumber { get; set; }

        public int? BundleId { get; set; }

        public string SearchString { get; set; }

        public FlexiFieldSettingFilters UserFilters { get; set; }

        public FlexiFieldPaging Paging { get; set; }


        public FlexiFieldSettings()
        {
            // UserFilters starts empty so a settings object built in code has a filter collection
            // to add to.
            UserFilters = new FlexiFieldSettingFilters();
        }

        public static FlexiFieldSettings CreateFromXml(string xml)
        {
            // Blank input yields null instead of a settings object, so code receiving the result,
            // such as the service hooks, must accept null settings.
            if (xml.IsTrimmedNullOrEmpty())
                return null;

            var doc = XBXmlDocument.Create(xml);

            var parametersElement = doc.BXmlElement("bXML")
                .BXmlElement("Parameters");

            // The API URI property is read with a plain string cast and no String.Empty default,
            // unlike the other text fields, and Parameters comes from the ParameterString element.
            // FieldContainerLevel goes through Enum.Parse, which is case-sensitive here and throws
            // ArgumentException for a name the enum does not define, and paging reads PageRequired
            // and RecordsPerPage with int casts.
            return new FlexiFieldSettings
            {
                DirectaApiUri = (string)parametersElement.BXmlElement("DirectaApiUri"),
                ClientId = parametersElement.BXmlElementValue("ClientId", String.Empty),
                Parameters = parametersElement.BXmlElementValue("ParameterString", String.Empty),
                CultureCode = parametersElement.BXmlElementValue("CultureCode", String.Empty),

                CurrentUser = RequestXmlDeserializeHelper.CreateUser(parametersElement.BXmlElement("CurrentUser")),
                RequestedForUser = RequestXmlDeserializeHelper.CreateUser(parametersElement.BXmlElement("RequestedForUser")),

                FieldCode = parametersElement.BXmlElementValue("FieldCode", String.Empty),
                RequestId = parametersElement.BXmlElementValue<int?>("RequestId", null),
                FieldContainerLevel = parametersElement.BXmlElementValue<FlexiFieldContainerLevel?>("FieldContainerLevel", null,
                    e => (FlexiFieldContainerLevel)Enum.Parse(typeof(FlexiFieldContainerLevel), (string)e)
                ),
                SupplierCode = parametersElement.BXmlElementValue("SupplierCode", String.Empty),
                PartNumber = parametersElement.BXmlElementValue("PartNumber", String.Empty),
                LineNumber = parametersElement.BXmlElementValue("LineNumber", String.Empty),
                BundleId = parametersElement.BXmlElementValue<int?>("BundleId", null),
                SearchString = parametersElement.BXmlElementValue("SearchString", String.Empty),

                UserFilters = parametersElement.BXmlElementValue("UserFilters", new FlexiFieldSettingFilters(), e =>
                {
                    var filters = new FlexiFieldSettingFilters();
                    // Each Filter child becomes one filter in document order, with its text as the
                    // Value; Attribute returns null for a missing id, so a Filter without an id
                    // attribute throws NullReferenceException.
                    filters.AddRange(e.BXmlElements("Filter").Select(filterElement => new FlexiFieldSettingFilter
                    {
                        Id = filterElement.Attribute("id").Value,
                        Value = (string)filterElement
                    }));
                    return filters;
                }),

                Paging = parametersElement.BXmlElementValue<FlexiFieldPaging>("Paging", null, e=>
                    new FlexiFieldPaging
				    {
                        PageRequired = (int)e.BXmlElement("PageRequired"),
                        RecordsPerPage = (int)e.BXmlElement("RecordsPerPage")
                    }
                )
            };
        }
    }
}
