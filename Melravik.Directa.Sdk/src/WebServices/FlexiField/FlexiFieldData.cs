/*
 * Holds the rows returned for an external list box and serialises them into a bXML
 * ExternalListboxInbound message whose body is one Rows element. Rows can be added from a
 * Hashtable, as ready-made FlexiFieldRow objects, or in bulk, and each add method returns this
 * instance for chaining.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Melravik.Directa.Sdk.Xml;

namespace Melravik.Directa.Sdk.WebServices.FlexiField
{
	[Serializable]
	public class FlexiFieldData
	{
		public FlexiFieldData()
		{
			Rows = new List<FlexiFieldRow>();
		}

		public List<FlexiFieldRow> Rows { get; set; }

		public int? TotalRows { get; set; }

		public FlexiFieldData Add(Hashtable row)
		{
			if (Rows == null)
			{
				Rows = new List<FlexiFieldRow>();
			}

			Rows.Add(new FlexiFieldRow(row));

			return this;
		}

		public FlexiFieldData Add(FlexiFieldRow row)
		{
			if (Rows == null)
			{
				Rows = new List<FlexiFieldRow>();
			}

			Rows.Add(row);

			return this;
		}

		public FlexiFieldData Add(IEnumerable<FlexiFieldRow> rows)
		{
			if (Rows == null)
			{
				Rows = new List<FlexiFieldRow>();
			}

			Rows.AddRange(rows);

			return this;
		}

		public string ToXml()
		{
			var messageHeader = new BXmlMessageHeader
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
										SequenceNumber = "1"
									};

			var xmlDocument = new XBXmlDocument(messageHeader);

			// TotalRows lets a paged response report the full count; when it is left null the
			// number of rows held is sent, so three rows give TotalRows="3".
			int totalRows = TotalRows == null ? Rows.Count : TotalRows.Value;

			// Each column becomes a child element named by its Name with its Value as content, so
			// column names must be valid XML element names.
			xmlDocument.AddBXmlBody(new XBXmlElement("Rows"
				, new XAttribute("TotalRows", totalRows)
				, Rows.Select(r => new XBXmlElement("Row"
					, r.Columns.Select(c => new XBXmlElement(c.Name, c.Value)
						))
				)));

			return xmlDocument.ToString();
		}
	}
}
