/*
 * Gathers overall info and validation texts plus header, item and supplier field messages, then
 * writes them as one unformatted XML string in ToXml. The constructor gives each text an empty
 * value and each list an instance. The lists can't be replaced from outside, so callers fill them
 * in place.
 */
using Melravik.FrontOffice.Sdk.Xml;
using System;
using System.Linq;
using System.Xml.Linq;

namespace Melravik.FrontOffice.Sdk.Adapters.RequestEventHook.V84.Result
{
    [Serializable]
    public class RequestEventHookResult
    {
        public RequestEventHookResult()
        {
            this.InfoMessage = string.Empty;
            this.ValidationMessage = string.Empty;
            this.HeaderFieldMessages = new HeaderFieldMessageList();
            this.ItemFieldMessages = new ItemFieldMessageList();
            this.SupplierFieldMessages = new SupplierFieldMessageList();
        }

        public string InfoMessage { get; set; }

        public string ValidationMessage { get; set; }

        public HeaderFieldMessageList HeaderFieldMessages { get; private set; }

        public ItemFieldMessageList ItemFieldMessages { get; private set; }

        public SupplierFieldMessageList SupplierFieldMessages { get; private set; }

        public string ToXml()
        {
            var resultDoc = new XBXmlDocument();
            resultDoc.Add(
                new XBXmlElement(
                    "RequestEventHookResult",
                    XBXmlElement.CreateIf("ValidationMessage", !this.ValidationMessage.IsTrimmedNullOrEmpty(), () => this.ValidationMessage),
                    XBXmlElement.CreateIf("InfoMessage", !this.InfoMessage.IsTrimmedNullOrEmpty(), () => this.InfoMessage),
                    new XBXmlElement(
                        "FieldMessages",
                        this.HeaderFieldMessages.Select(header => new XBXmlElement("Header", new XAttribute("FieldCode", header.FieldCode), new XAttribute("Type", header.Message.Type.ToString()), header.Message.Text)),
                        this.ItemFieldMessages.Select(item => new XBXmlElement("Item", new XAttribute("FieldCode", item.FieldCode), new XAttribute("LineNumber", item.LineNumber), new XAttribute("Type", item.Message.Type.ToString()), item.Message.Text)),
                        this.SupplierFieldMessages.Select(supplier => new XBXmlElement("Supplier", new XAttribute("FieldCode", supplier.FieldCode), new XAttribute("SupplierCode", supplier.SupplierCode), new XAttribute("Type", supplier.Message.Type.ToString()), supplier.Message.Text)))
                ));

            // DisableFormatting writes the document without added indentation or line breaks.
            return resultDoc.ToString(SaveOptions.DisableFormatting);
        }
    }
}
