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
            UserFilters = new FlexiFieldSettingFilters();
        }

        /// <summary>
        /// Returns null for empty or whitespace-only input, so overrides must allow for null
        /// settings.
        /// </summary>
        public static FlexiFieldSettings CreateFromXml(string xml)
        {
            if (xml.IsTrimmedNullOrEmpty())
                return null;

            var doc = XBXmlDocument.Create(xml);

            var flexiFieldSettings = doc.BXmlElement("bXML")
                .BXmlElement("Parameters");

            // Optional text elements default to an empty string and optional numbers to null;
            // DirectaApiUri is read by a direct cast with no default.
            return new FlexiFieldSettings
            {
                DirectaApiUri = (string)flexiFieldSettings.BXmlElement("DirectaApiUri"),
                ClientId = flexiFieldSettings.BXmlElementValue("ClientId", String.Empty),
                Parameters = flexiFieldSettings.BXmlElementValue("ParameterString", String.Empty),
                CultureCode = flexiFieldSettings.BXmlElementValue("CultureCode", String.Empty),

                CurrentUser = RequestXmlDeserializeHelper.CreateUser(flexiFieldSettings.BXmlElement("CurrentUser")),
                RequestedForUser = RequestXmlDeserializeHelper.CreateUser(flexiFieldSettings.BXmlElement("RequestedForUser")),

                FieldCode = flexiFieldSettings.BXmlElementValue("FieldCode", String.Empty),
                RequestId = flexiFieldSettings.BXmlElementValue<int?>("RequestId", null),
                FieldContainerLevel = flexiFieldSettings.BXmlElementValue<FlexiFieldContainerLevel?>("FieldContainerLevel", null,
                    e => (FlexiFieldContainerLevel)Enum.Parse(typeof(FlexiFieldContainerLevel), (string)e)
                ),
                SupplierCode = flexiFieldSettings.BXmlElementValue("SupplierCode", String.Empty),
                PartNumber = flexiFieldSettings.BXmlElementValue("PartNumber", String.Empty),
                LineNumber = flexiFieldSettings.BXmlElementValue("LineNumber", String.Empty),
                BundleId = flexiFieldSettings.BXmlElementValue<int?>("BundleId", null),
                SearchString = flexiFieldSettings.BXmlElementValue("SearchString", String.Empty),

                UserFilters = flexiFieldSettings.BXmlElementValue("UserFilters", new FlexiFieldSettingFilters(), e =>
                {
                    var f = new FlexiFieldSettingFilters();
                    // Every Filter element must carry an id attribute; a missing one throws when
                    // read.
                    f.AddRange(e.BXmlElements("Filter").Select(f1 => new FlexiFieldSettingFilter
                    {
                        Id = f1.Attribute("id").Value,
                        Value = (string)f1
                    }));
                    return f;
                }),

                Paging = flexiFieldSettings.BXmlElementValue<FlexiFieldPaging>("Paging", null, e=>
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
