using Melravik.FrontOffice.Sdk.Xml;
using System;
using System.Collections.Generic;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.RequestImport.V80
{
    /// <summary>
    /// Returned from a processed inbound request
    /// </summary>
    [Serializable]
    public class ImportRequestResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ImportRequestResult"/> class.
        /// </summary>
        public ImportRequestResult()
        {
            Errors = new List<string>();
        }

        /// <summary>
        /// Gets a value indicating whether [that the request succeeded].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [that the request succeeded]; otherwise, <c>false</c>.
        /// </value>
        public bool Succeeded { get; private set; }

        /// <summary>
        /// Gets the your reference.
        /// </summary>
        /// <value>
        /// The your reference.
        /// </value>
        public string YourReference { get; private set; }

        /// <summary>
        /// Gets the order process.
        /// </summary>
        /// <value>
        /// The order process.
        /// </value>
        public int OrderProcess { get; private set; }

        /// <summary>
        /// Gets the request punch in URL.
        /// </summary>
        /// <value>
        /// The request punch in URL.
        /// </value>
        public string RequestPunchInUrl { get; private set; }

        /// <summary>
        /// Gets the request number.
        /// </summary>
        /// <value>
        /// The request number.
        /// </value>
        public string RequestNumber { get; private set; }

        /// <summary>
        /// Gets the errors.
        /// </summary>
        /// <value>
        /// The errors.
        /// </value>
        public List<string> Errors { get; private set; }

        /// <summary>
        /// Holds the exact input text so ToXml returns it unchanged rather than rebuilding it; it
        /// stays null for an instance made with the public constructor.
        /// </summary>
        private string originalXml { get; set; }

        /// <summary>
        /// Deserializes xml to a ImportRequestResult.
        /// </summary>
        /// <param name="xml">The xml.</param>
        /// <returns></returns>
        public static ImportRequestResult FromXml(string xml)
        {
            var xbxmlDocument = XBXmlDocument.Create(xml);
            if (!xbxmlDocument.MessageHeader.DocumentType.Equals("RequestImportOutbound", StringComparison.Ordinal))
            {
                throw new ArgumentException("Incorrect DocumentType '{0}' Expected 'RequestImportOutbound'".FormatValue(xbxmlDocument.MessageHeader.DocumentType));
            }

            if (!xbxmlDocument.MessageHeader.Version.Equals("8.0", StringComparison.Ordinal))
            {
                throw new ArgumentException("Incorrect Version '{0}' Expected '8.0'".FormatValue(xbxmlDocument.MessageHeader.Version));
            }

            var result = new ImportRequestResult();
            result.originalXml = xml;

            var bXmlElement = xbxmlDocument.BXmlElement("bXML");
            var reqImportResponseElement = bXmlElement.BXmlElement("RequestImportOutbound");
            if (reqImportResponseElement == null)
            {
                throw new ArgumentException("Expected element 'RequestImportOutbound' not found");
            }

            // The cast throws if Succeeded is missing or not a boolean; a missing YourReference
            // gives null instead.
            result.Succeeded = (bool)reqImportResponseElement.BXmlElement("Succeeded");
            result.YourReference = (string)reqImportResponseElement.BXmlElement("YourReference");

            if (result.Succeeded)
            {
                // Success fields are read only on success; a missing OrderProcess makes the int
                // cast throw, while the two string fields become null.
                result.OrderProcess = (int)reqImportResponseElement.BXmlElement("OrderProcess");
                result.RequestPunchInUrl = (string)reqImportResponseElement.BXmlElement("RequestPunchInUrl");
                result.RequestNumber = (string)reqImportResponseElement.BXmlElement("RequestNumber");
            }
            else
            {
                // On failure the Errors element must exist, or this line throws; OrderProcess
                // stays 0 and RequestNumber null.
                foreach (var error in reqImportResponseElement.BXmlElement("Errors").BXmlElements("Error"))
                {
                    result.Errors.Add((string)error);
                }
            }

            return result;
        }

        /// <summary>
        /// Serializes to xml.
        /// </summary>
        /// <returns></returns>
        public string ToXml()
        {
            return originalXml;
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Errors are joined with CRLF, so two errors print on two lines after "Failed, Errors:
            // ".
            return Succeeded
                ? string.Format("Success, OrderProcess: {0}, YourReference: {1}, RequestNumber: {2}", OrderProcess, YourReference, RequestNumber)
                : string.Format("Failed, Errors: {0}", string.Join("\r\n", Errors));
        }
    }
}
