/*
 * Holds the inputs of a tree-view field request: the API address, client and culture, the current
 * and requested-for users, field and line context, a search string and the path of the selected
 * value. CreateFromXml reads them from the Parameters element under bXML, passing an empty string
 * or null as the fallback for each field. SelectedValuePathComponents splits the selected path
 * into its segments on first use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Xml.Linq;
using Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5;
using Melravik.FrontOffice.Sdk.Xml;

namespace Melravik.FrontOffice.Sdk.Adapters.TreeView.V80
{
    [Serializable]
    public class TreeViewFieldSettings
    {
        public string DirectaApiUri { get; set; }
        public string ClientId { get; set; }
        public string Parameters { get; set; }
        public string CultureCode { get; set; }
        public User CurrentUser { get; set; }
        public User RequestedForUser { get; set; }
        public string FieldCode { get; set; }
        public int? RequestId { get; set; }
        public TreeFieldContainerLevel? FieldContainerLevel { get; set; }
        public string SupplierCode { get; set; }
        public string PartNumber { get; set; }
        public string LineNumber { get; set; }
        public int? BundleId { get; set; }
        public string SearchString { get; set; }
        public string SelectedValuePath { get; set; }

        private List<string> selectedValuePathComponents;
        /// <summary>
        /// Computed once and cached. A later change to SelectedValuePath is not reflected unless
        /// the cache field is still null.
        /// </summary>
        public List<string> SelectedValuePathComponents
        {
            get
            {
                if (selectedValuePathComponents == null)
                {
                    if (string.IsNullOrEmpty(SelectedValuePath))
                    {
                        selectedValuePathComponents = new List<string>();
                    }
                    else
                    {
                        // Empty segments from leading, trailing or doubled slashes are dropped, so
                        // "/a//b/" gives ["a", "b"].
                        selectedValuePathComponents = SelectedValuePath.Split('/').Where(s => !string.IsNullOrEmpty(s)).ToList();
                    }
                }

                return selectedValuePathComponents;
            }
        }

        public TreeViewFieldSettings()
        {

        }

        public static TreeViewFieldSettings CreateFromXml(string xml)
        {
            // Input that IsTrimmedNullOrEmpty reports yields null rather than a settings object.
            if (xml.IsTrimmedNullOrEmpty()) { return null; }

            XBXmlDocument document = XBXmlDocument.Create(xml);
            XElement parametersElement = document.BXmlElement("bXML").BXmlElement("Parameters");

            return new TreeViewFieldSettings
            {
                DirectaApiUri = (string)parametersElement.BXmlElement("DirectaApiUri"),
                ClientId = parametersElement.BXmlElementValue("ClientId", string.Empty),
                Parameters = parametersElement.BXmlElementValue("ParameterString", string.Empty),
                CultureCode = parametersElement.BXmlElementValue("CultureCode", string.Empty),
                CurrentUser = RequestXmlDeserializeHelper.CreateUser(parametersElement.BXmlElement("CurrentUser")),
                RequestedForUser = RequestXmlDeserializeHelper.CreateUser(parametersElement.BXmlElement("RequestedForUser")),
                FieldCode = parametersElement.BXmlElementValue("FieldCode", string.Empty),
                RequestId = parametersElement.BXmlElementValue<int?>("RequestId", null),
                FieldContainerLevel = parametersElement.BXmlElementValue<TreeFieldContainerLevel?>("FieldContainerLevel", null, e => (TreeFieldContainerLevel)Enum.Parse(typeof(TreeFieldContainerLevel), (string)e)),
                SupplierCode = parametersElement.BXmlElementValue("SupplierCode", string.Empty),
                PartNumber = parametersElement.BXmlElementValue("PartNumber", string.Empty),
                LineNumber = parametersElement.BXmlElementValue("LineNumber", string.Empty),
                BundleId = parametersElement.BXmlElementValue<int?>("BundleId", null),
                SearchString = parametersElement.BXmlElementValue("SearchString", string.Empty),
                SelectedValuePath = parametersElement.BXmlElementValue("SelectedValuePath", string.Empty),
            };
        }
    }
}
