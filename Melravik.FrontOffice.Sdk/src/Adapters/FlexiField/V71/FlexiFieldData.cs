/*
 * Collects result rows and status messages for a list field and serializes them as a version 7.1
 * ExternalListboxInbound message. Rows come from hashtables, prepared rows or sequences of rows,
 * and each message carries a type text. ToXml writes a Rows element with a TotalRows attribute and
 * one Row element per row, whose children are named after that row's column names. A Messages
 * element follows only when there is at least one message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Melravik.FrontOffice.Sdk.Xml;
using XElement = System.Xml.Linq.XElement;
using XAttribute = System.Xml.Linq.XAttribute;

namespace Melravik.FrontOffice.Sdk.Adapters.FlexiField.V71
{
    [Serializable]
    public class FlexiFieldData
    {

        public List<FlexiFieldRow> Rows { get; set; }

        /// <summary>
        /// Optional overall count for paged results; when null, ToXml writes the number of rows
        /// held.
        /// </summary>
        public int? TotalRows { get; set; }

        public List<FlexiFieldMessage> Messages { get; set; }


        public FlexiFieldData()
        {
            Rows = new List<FlexiFieldRow>();
            Messages = new List<FlexiFieldMessage>();
        }

        public FlexiFieldData Add(Hashtable row)
        {
            if (Rows == null)
                Rows = new List<FlexiFieldRow>();

            Rows.Add(new FlexiFieldRow(row));
            return this;
        }

        public FlexiFieldData Add(FlexiFieldRow row)
        {
            if (Rows == null)
                Rows = new List<FlexiFieldRow>();

            Rows.Add(row);
            return this;
        }

        public FlexiFieldData Add(IEnumerable<FlexiFieldRow> rows)
        {
            if (Rows == null)
                Rows = new List<FlexiFieldRow>();

            Rows.AddRange(rows);
            return this;
        }

        public FlexiFieldData AddMessageAsInfo(string message)
        {
            return AddMessage(message, "info");
        }

        public FlexiFieldData AddMessageAsWarning(string message)
        {
            return AddMessage(message, "warning");
        }

        public FlexiFieldData AddMessageAsError(string message)
        {
            return AddMessage(message, "error");
        }

        /// <summary>
        /// The type goes into the type attribute of the Message element, so it must not be null;
        /// the three helpers above pass info, warning and error.
        /// </summary>
        public FlexiFieldData AddMessage(string message, string type = "info")
        {
            Messages.Add(new FlexiFieldMessage { Message = message, Type = type });
            return this;
        }

        public string ToXml()
        {
            var doc = new XBXmlDocument(new BXmlMessageHeader
            {
                DocumentType = "ExternalListboxInbound",
                Version = "7.1",
                ToDomain = "Domain1",
                ToIdentity = "Directa",
                ToPassword = "password",
                FromDomain = "Test",
                FromIdentity = "Test",
                FromPassword = "password",
                SenderDomain = "Test",
                SenderIdentity = "Test",
                SenderPassword = "password",
                SequenceNumber = "1",
            });

            // E.g. 25 rows with TotalRows 250 write 250, while 3 rows with TotalRows null write 3.
            var totalRows = TotalRows == null ? Rows.Count : TotalRows.Value;

            // Each column name is used as the element name of its Row child, and a row writes only
            // the columns it holds, so rows may differ in shape.
            doc.AddBXmlBody(new XBXmlElement("Rows", new XAttribute("TotalRows", totalRows),
                Rows.Select(r => new XBXmlElement("Row",
                    r.Columns.Select(c => new XBXmlElement(c.Name, c.Value))
                )),
                Messages == null || Messages.Count == 0 ? null :
                    new XBXmlElement("Messages",
                        Messages.Select(m => new XBXmlElement("Message", new XAttribute("type", m.Type), m.Message))
                    )
            ));

            return doc.ToString();
        }
    }
}
