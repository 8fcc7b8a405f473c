/*
 * Wraps the message text that a UI field-changed script returns and serializes it into the reply
 * XML document with a fixed header.
 */
using Melravik.FrontOffice.Sdk.Xml;
using System;
using System.Ext;
using System.Xml.Linq;

namespace Melravik.FrontOffice.Sdk.Adapters.RequestUiFieldChanged.V80
{
    /// <summary>
    /// Script code fills this object in through the FieldMessage session variable.
    /// </summary>
    [Serializable]
    public class FieldMessage
    {
        public string Text { get; set; }

        /// <summary>
        /// Text for which IsTrimmedNullOrEmpty is true produces an empty string, not an XML
        /// document.
        /// </summary>
        public string ToXmlString()
        {
            if (Text.IsTrimmedNullOrEmpty())
                return string.Empty;

            // The header values are all fixed: document type FieldValueChangedInUIHookInbound,
            // version 8.0, sdk as the sending identities, empty passwords and sequence number 1.
            var xmlReturn = new XBXmlDocument(new BXmlMessageHeader
            {
                DocumentType = "FieldValueChangedInUIHookInbound",
                Version = "8.0",
                ToDomain = "Directa",
                ToIdentity = "Directa",
                ToPassword = string.Empty,
                FromDomain = "sdk",
                FromIdentity = "sdk",
                FromPassword = string.Empty,
                SenderDomain = "sdk",
                SenderIdentity = "sdk",
                SenderPassword = string.Empty,
                SequenceNumber = "1"
            });

            // The text goes into the body as a single MessageText element.
            xmlReturn.AddBXmlBody(new XBXmlElement("MessageText", Text));
            
            // DisableFormatting writes the document without indentation or line breaks.
            return xmlReturn.ToString(SaveOptions.DisableFormatting);
        }
    }
}
