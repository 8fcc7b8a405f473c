/*
 * Collects validation messages for a request's header fields and writes them out as one XML
 * string. AddHeaderFieldMessage compares field codes ignoring case and tags each message as a
 * validation message. ToXml emits the kept messages in the order they were added.
 */
using Melravik.FrontOffice.Sdk.Adapters.RequestEventHook.V84.Result;
using Melravik.FrontOffice.Sdk.Xml;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Melravik.FrontOffice.Sdk.Adapters.RequestValidation.V82
{
    /// <summary>
    /// The validation messages a hook returns, one per header field: the first message added for a
    /// field code is kept.
    /// </summary>
    [Serializable]
    public class RequestValidationResult
    {
        public RequestValidationResult()
        {
            this.HeaderFieldMessages = new List<HeaderFieldMessage>();
        }

        public List<HeaderFieldMessage> HeaderFieldMessages { get; private set; }

        public RequestValidationResult AddHeaderFieldMessage(string fieldCode, string text)
        {
            // Codes are compared ignoring case, so adding "Cost" and then "COST" keeps only the
            // "Cost" message.
            if (!this.HeaderFieldMessages.Any(m => m.FieldCode.Equals(fieldCode, StringComparison.OrdinalIgnoreCase)))
            {
                this.HeaderFieldMessages.Add(new HeaderFieldMessage(fieldCode, new Message { Type = Message.MessageType.Validation, Text = text }));
            }
            // Returns the same object so that calls can be chained, e.g. AddHeaderFieldMessage(a,
            // x).AddHeaderFieldMessage(b, y).
            return this;
        }

        public string ToXml()
        {
            var resultDoc = new XBXmlDocument();
            // The result nests RequestValidationResult, then FieldMessages, then one Header per
            // message, with FieldCode and Type as attributes and the message text as the element's
            // content.
            resultDoc.Add(
                new XBXmlElement(
                    "RequestValidationResult",
                    new XBXmlElement(
                        "FieldMessages",
                        this.HeaderFieldMessages.Select(header => new XBXmlElement("Header", new XAttribute("FieldCode", header.FieldCode), new XAttribute("Type", header.Message.Type.ToString()), header.Message.Text)))));

            // DisableFormatting writes the XML on a single line with no indentation.
            return resultDoc.ToString(SaveOptions.DisableFormatting);
        }
    }
}
