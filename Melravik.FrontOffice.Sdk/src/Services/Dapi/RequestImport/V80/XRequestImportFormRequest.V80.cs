using Melravik.FrontOffice.Sdk.Xml;
using System;
using System.Xml.Linq;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.RequestImport.V80
{
    /// <summary>
    /// Used for filling an XML RequestImportInbound xml form request.
    /// </summary>
    [Serializable]
    public class ImportFormRequest : ImportRequestBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ImportFormRequest"/> class.
        /// </summary>
        protected ImportFormRequest() : base() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportFormRequest"/> class.
        /// </summary>
        /// <param name="requestedByUserId">The user identifier.</param>
        /// <param name="requestTypeCode">The form code.</param>
        public ImportFormRequest(string requestedByUserId, string requestTypeCode) : base(requestedByUserId)
        {
            // requestTypeCode is stored unchecked; a null value still produces a RequestTypeCode
            // element, but an empty one.
            this.RequestTypeCode = requestTypeCode;
        }

        /// <summary>
        /// The request type code
        /// </summary>
        public string RequestTypeCode { get; set; }

        /// <summary>
        /// Creates an instance of ImportFormRequest from xml
        /// </summary>
        /// <param name="xml">The RequestImportInbound formatted xml.</param>
        /// <returns></returns>
        public static ImportFormRequest CreateFromXml(string xml)
        {
            // Uses the protected parameterless constructor; all properties come from the XML, and
            // a missing element makes DeSerialize throw.
            var req = new ImportFormRequest();
            req.DeSerialize(xml);
            return req;
        }

        internal override XBXmlElement Serialize()
        {
            return new XBXmlElement(
                "FormRequest",
                new XBXmlElement("RequestTypeCode", this.RequestTypeCode));
        }

        internal override void DeSerialize(XElement xBXmlElement)
        {
            // FormRequest and its RequestTypeCode are both required; either missing throws an
            // ArgumentException with its path.
            xBXmlElement.BXmlElementIfExistsElse("FormRequest", formRequest =>
            {
                var requestTypeCode = formRequest.BXmlElement("RequestTypeCode");
                if (requestTypeCode == null)
                {
                    throw new ArgumentException("Expected element '{0}' not found".FormatValue(formRequest.Path() + "/RequestTypeCode"));
                }

                this.RequestTypeCode = (string)requestTypeCode;
            }, path =>
            {
                throw new ArgumentException("Expected element '{0}' not found".FormatValue(path));
            });
        }
    }
}
