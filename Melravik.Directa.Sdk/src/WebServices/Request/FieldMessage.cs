/*
 * Carries a text message back from the UI field-changed hook and renders it as a bXML message
 * document.
 */
using System;
using Melravik.Directa.Sdk.Xml;

namespace Melravik.Directa.Sdk.WebServices.Request
{
    public class FieldMessage
    {
        public string Text { get; set; }

        /// <summary>
        /// Returns an empty string when Text is blank, so no document is produced. Otherwise it
        /// builds a header with document type FieldValueChangedInUIHookInbound and version 8.0,
        /// adds Text as a MessageText body element, and serializes without formatting, giving
        /// single-line XML.
        /// </summary>
        public string ToXmlString()
        {
            if (Text.IsTrimmedNullOrEmpty())
                return string.Empty;

            XBXmlDocument xml = new XBXmlDocument(
                new BXmlMessageHeader
                {
                    DocumentType = "FieldValueChangedInUIHookInbound",
                    Version = "8.0",
                    ToDomain = "Directa",
                    ToIdentity = "Directa",
                    ToPassword = "",
                    FromDomain = "sdk",
                    FromIdentity = "sdk",
                    FromPassword = "",
                    SenderDomain = "sdk",
                    SenderIdentity = "sdk",
                    SenderPassword = "",
                    SequenceNumber = "1"
                });

            xml.AddBXmlBody(new XBXmlElement("MessageText", Text));

            return xml.ToString(System.Xml.Linq.SaveOptions.DisableFormatting);
        }
    }
}
