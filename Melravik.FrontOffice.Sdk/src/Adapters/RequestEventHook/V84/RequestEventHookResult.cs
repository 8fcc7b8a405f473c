/*
 * Collects what an event hook sends back to the UI: an info message, a validation message, and
 * messages for header, item and supplier fields. The Add methods update the entry matching their
 * key or append a new one; the Remove methods drop every message for a key. All of them return
 * this so calls can be chained. ToXml turns the collected state into the reply string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Melravik.FrontOffice.Sdk.Xml;

namespace Melravik.FrontOffice.Sdk.Adapters.RequestEventHook.V84
{
    [Serializable]
    public class RequestEventHookResult
    {
        /// <summary>
        /// Starting with empty strings and lists means a fresh result can be changed or serialized
        /// without null checks. An untouched result writes only an empty FieldMessages element.
        /// </summary>
        public RequestEventHookResult()
        {
            this.InfoMessage = string.Empty;
            this.ValidationMessage = string.Empty;
            this.HeaderFieldMessages = new List<HeaderFieldMessage>();
            this.ItemFieldMessages = new List<ItemFieldMessage>();
            this.SupplierFieldMessages = new List<SupplierFieldMessage>();
        }

        public string InfoMessage { get; set; }
        public string ValidationMessage { get; set; }
        public List<HeaderFieldMessage> HeaderFieldMessages { get; set; }
        public List<ItemFieldMessage> ItemFieldMessages { get; set; }
        public List<SupplierFieldMessage> SupplierFieldMessages { get; set; }

        /// <summary>
        /// Display text in the "Info" tabsheet
        /// </summary>
        public RequestEventHookResult SetInfoMessage(string text)
        {
            this.InfoMessage = text;
            return this;
        }

        /// <summary>
        /// Display text in the message header (red text at top of the UI). Warnings, errors and action button primary message are also displayed here.
        /// </summary>
        public RequestEventHookResult SetValidationMessage(string text)
        {
            this.ValidationMessage = text;
            return this;
        }

        /// <summary>
        /// Sets the validation message text for a request header field (requires that the user is able to see the field).
        /// </summary>
        public RequestEventHookResult AddHeaderFieldMessage(string fieldCode, Message.MessageType messageType, string text)
        {
            // A field code that IsTrimmedNullOrEmpty reports as blank raises
            // ArgumentNullException, even when it is not null.
            if (fieldCode.IsTrimmedNullOrEmpty())
            {
                throw new ArgumentNullException("fieldCode");
            }

            // The list has a public setter, so it may have been set to null; here it is recreated
            // instead of failing.
            if (this.HeaderFieldMessages == null)
            {
                this.HeaderFieldMessages = new List<HeaderFieldMessage>();
            }

            // Entries are keyed by field code, ignoring case, and by message type, so one field
            // can hold an Info message and a Validation message at once. Example: adding ("Cost",
            // Validation, "a") and then ("COST", Validation, "b") leaves a single entry with
            // FieldCode "Cost" and text "b". Adding ("cost", Info, "c") then creates a second
            // entry.
            var content = this.HeaderFieldMessages.FirstOrDefault(m => m.FieldCode.Equals(fieldCode, StringComparison.OrdinalIgnoreCase) && m.Message.Type == messageType);

            if (content == null)
            {
                this.HeaderFieldMessages.Add(new HeaderFieldMessage(fieldCode, new Message { Type = messageType, Text = text }));
            }
            else
            {
                // Only the Message is swapped; the existing entry keeps the FieldCode spelling it
                // was first added with.
                content.Message = new Message { Type = messageType, Text = text };
            }

            return this;
        }

        public RequestEventHookResult RemoveHeaderFieldMessage(string fieldCode)
        {
            if (this.HeaderFieldMessages != null)
            {
                // This removes the Info and Validation messages of the field alike; an unknown
                // code removes nothing.
                this.HeaderFieldMessages.RemoveAll(m => m.FieldCode.Equals(fieldCode, StringComparison.OrdinalIgnoreCase));
            }

            return this;
        }

        /// <summary>
        /// Sets the validation message text for a request item field (requires that the user is able to see the field).
        /// </summary>
        public RequestEventHookResult AddItemFieldMessage(string fieldCode, int lineNumber, Message.MessageType messageType, string text)
        {
            if (fieldCode.IsTrimmedNullOrEmpty())
            {
                throw new ArgumentNullException("fieldCode");
            }

            if (this.ItemFieldMessages == null)
            {
                this.ItemFieldMessages = new List<ItemFieldMessage>();
            }

            var content = this.ItemFieldMessages.FirstOrDefault(m => m.FieldCode.Equals(fieldCode, StringComparison.OrdinalIgnoreCase) && m.LineNumber == lineNumber && m.Message.Type == messageType);

            if (content == null)
            {
                this.ItemFieldMessages.Add(new ItemFieldMessage(fieldCode, lineNumber, new Message { Type = messageType, Text = text }));
            }
            else
            {
                content.Message = new Message { Type = messageType, Text = text };

            }
            return this;
        }

        public RequestEventHookResult RemoveItemFieldMessage(string fieldCode, int lineNumber)
        {
            if (this.ItemFieldMessages != null)
            {
                // Only the messages for this field on this one line are dropped; other lines keep
                // theirs.
                this.ItemFieldMessages.RemoveAll(m => m.FieldCode.Equals(fieldCode, StringComparison.OrdinalIgnoreCase) && m.LineNumber == lineNumber);
            }

            return this;
        }

        /// <summary>
        /// Sets the validation message text for a request supplier field (requires that the user is able to see the field).
        /// </summary>
        public RequestEventHookResult AddSupplierFieldMessage(string fieldCode, string supplierCode, Message.MessageType messageType, string text)
        {
            if (fieldCode.IsTrimmedNullOrEmpty())
            {
                throw new ArgumentNullException("fieldCode");
            }

            // The supplier code must also be non-blank, because it is part of the key.
            if (supplierCode.IsTrimmedNullOrEmpty())
            {
                throw new ArgumentNullException("supplierCode");
            }

            if (this.SupplierFieldMessages == null)
            {
                this.SupplierFieldMessages = new List<SupplierFieldMessage>();
            }

            // Both the field code and the supplier code are compared ordinally, ignoring case,
            // together with the message type.
            var content = this.SupplierFieldMessages.FirstOrDefault(m => m.FieldCode.Equals(fieldCode, StringComparison.OrdinalIgnoreCase) && m.SupplierCode.Equals(supplierCode, StringComparison.OrdinalIgnoreCase) && m.Message.Type == messageType);

            if (content == null)
            {
                this.SupplierFieldMessages.Add(new SupplierFieldMessage(fieldCode, supplierCode, new Message { Type = messageType, Text = text }));
            }
            else
            {
                content.Message = new Message { Type = messageType, Text = text };
            }

            return this;
        }

        public RequestEventHookResult RemoveSupplierFieldMessage(string fieldCode, string supplierCode)
        {
            if (this.SupplierFieldMessages != null)
            {
                // This clears both message types for the field and supplier pair.
                this.SupplierFieldMessages.RemoveAll(m => m.FieldCode.Equals(fieldCode, StringComparison.OrdinalIgnoreCase) && m.SupplierCode.Equals(supplierCode, StringComparison.OrdinalIgnoreCase));
            }

            return this;
        }

        /// <summary>
        /// Builds a RequestEventHookResult element. The validation message comes first and the info
        /// message second; each is passed to CreateIf with a condition that is false when the text
        /// is blank. The FieldMessages element then follows, holding header entries, then item
        /// entries, then supplier entries. Each entry writes its key attributes, then a Type
        /// attribute holding the enum name "Info" or "Validation", and the message text as its
        /// content.
        /// </summary>
        public string ToXml()
        {
            var xml = new XBXmlDocument();

            xml.Add(
                new XBXmlElement("RequestEventHookResult",
                    XBXmlElement.CreateIf("ValidationMessage", !this.ValidationMessage.IsTrimmedNullOrEmpty(), () => this.ValidationMessage),
                    XBXmlElement.CreateIf("InfoMessage", !this.InfoMessage.IsTrimmedNullOrEmpty(), () => this.InfoMessage),
                    new XBXmlElement("FieldMessages",
                        this.HeaderFieldMessages.Select(header => new XBXmlElement("Header", new XAttribute("FieldCode", header.FieldCode), new XAttribute("Type", header.Message.Type.ToString()), header.Message.Text)),
                        this.ItemFieldMessages.Select(item => new XBXmlElement("Item", new XAttribute("FieldCode", item.FieldCode), new XAttribute("LineNumber", item.LineNumber), new XAttribute("Type", item.Message.Type.ToString()), item.Message.Text)),
                        this.SupplierFieldMessages.Select(supplier => new XBXmlElement("Supplier", new XAttribute("FieldCode", supplier.FieldCode), new XAttribute("SupplierCode", supplier.SupplierCode), new XAttribute("Type", supplier.Message.Type.ToString()), supplier.Message.Text)))));

            // Disabling formatting gives the XML on one line, with no indentation.
            return xml.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// The field code is fixed once the entry is created; Message stays settable so the Add
        /// methods can replace it in place.
        /// </summary>
        [Serializable]
        public class HeaderFieldMessage
        {
            public HeaderFieldMessage(string fieldCode, Message message)
            {
                this.FieldCode = fieldCode;
                this.Message = message;
            }

            public string FieldCode { get; private set; }
            public Message Message { get; set; }
        }

        [Serializable]
        public class ItemFieldMessage
        {
            public ItemFieldMessage(string fieldCode, int lineNumber, Message message)
            {
                this.FieldCode = fieldCode;
                this.LineNumber = lineNumber;
                this.Message = message;
            }

            public string FieldCode { get; private set; }
            /// <summary>
            /// The line number is fixed at construction and is part of the lookup key.
            /// </summary>
            public int LineNumber { get; private set; }
            public Message Message { get; set; }
        }

        [Serializable]
        public class SupplierFieldMessage
        {
            public SupplierFieldMessage(string fieldCode, string supplierCode, Message message)
            {
                this.FieldCode = fieldCode;
                this.SupplierCode = supplierCode;
                this.Message = message;
            }

            public string FieldCode { get; private set; }
            public string SupplierCode { get; private set; }
            public Message Message { get; set; }
        }
    }
}
