/*
 * Builds new RequestImport version 8.0 requests and turns inbound XML back into the matching
 * request type. Create checks the message header's document type and version, then looks inside
 * the Request element to choose between a form request and an item request. It hands the whole
 * original string to that type's CreateFromXml, which parses it again and repeats the header
 * checks. The two builder methods only call constructors.
 */
using Melravik.FrontOffice.Sdk.Xml;
using System;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.RequestImport.V80
{
    /// <summary>
    /// Provides easy access to RequestImport v8.0 message structures
    /// </summary>
    public static class ImportRequestFactory
    {
        /// <summary>
        /// Creates an new form request.
        /// </summary>
        /// <param name="requestedByUserId">The user id.</param>
        /// <param name="requestTypeCode">The form code.</param>
        /// <returns></returns>
        public static ImportFormRequest CreateNewFormRequestV80(string requestedByUserId, string requestTypeCode)
        {
            return new ImportFormRequest(requestedByUserId, requestTypeCode);
        }

        /// <summary>
        /// Creates an new item request.
        /// </summary>
        /// <param name="requestedByUserId">The user id.</param>
        /// <param name="requestTypeCode">The form code.</param>
        /// <returns></returns>
        public static ImportItemRequest CreateNewItemRequestV80(string requestedByUserId, string requestTypeCode = "")
        {
            // With the empty default, the serialized ItemRequest leaves out its RequestTypeCode
            // element, because Serialize writes it only when the code is not blank after trimming.
            return new ImportItemRequest(requestedByUserId, requestTypeCode);
        }

        /// <summary>
        /// Deserializes xml.
        /// </summary>
        /// <param name="xml">The xml.</param>
        /// <returns></returns>
        public static ImportRequestBase Create(string xml)
        {
            if (xml.IsTrimmedNullOrEmpty())
            {
                throw new ArgumentNullException("xml", "xml cannot be null");
            }

            var bXmlDocument = XBXmlDocument.Create(xml);
            if (!bXmlDocument.MessageHeader.DocumentType.Equals("RequestImportInbound", StringComparison.Ordinal))
            {
                throw new ArgumentException("Incorrect DocumentType '{0}' Expected 'RequestImportInbound'".FormatValue(bXmlDocument.MessageHeader.DocumentType));
            }

            if (!bXmlDocument.MessageHeader.Version.Equals("8.0", StringComparison.Ordinal))
            {
                throw new ArgumentException("Incorrect Version '{0}' Expected '8.0'".FormatValue(bXmlDocument.MessageHeader.Version));
            }

            var bXml = bXmlDocument.BXmlElement("bXML");

            var request = bXml.BXmlElement("Request");

            // A missing Request element is reported here, before either subtype parses the string.
            if (request == null)
            {
                throw new ArgumentException("Expected Element Request");
            }

            // FormRequest is tested first, so a Request holding both child elements is read as a
            // form request.
            if (request.BXmlElement("FormRequest") != null)
            {
                return ImportFormRequest.CreateFromXml(xml);
            }
            else if (request.BXmlElement("ItemRequest") != null)
            {
                return ImportItemRequest.CreateFromXml(xml);
            }

            // Reached when Request has neither a FormRequest nor an ItemRequest child.
            throw new NotSupportedException("Unknown Xml Type For NewRequestBaseV80");
        }
    }
}
