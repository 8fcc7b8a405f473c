/*
 * Builds the column layout and display options of an external list box and serialises them into a
 * bXML ExternalListboxInbound message. Options are set through chaining methods that return the
 * same instance. AddColumn instead returns the new column, so its own settings can be chained.
 * ToXml is the only output: it needs at least one column, falls back to the first column as the
 * key, and nests per-culture headings from CreateLocalizations inside the Columns element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Melravik.Directa.Sdk.Xml;

namespace Melravik.Directa.Sdk.WebServices.FlexiField
{
	[Serializable]
	public class FlexiFieldConfiguration
	{
		public FlexiFieldConfiguration()
		{
			Columns = new List<FlexiFieldColumn>();
		}

		public bool PagingEnabled { get; set; }

		public bool SearchingEnabled { get; set; }

		public bool UserFilteringEnabled { get; set; }

		public string KeyColumnName { get; set; }

		public string DisplayColumnName { get; set; }

		public List<FlexiFieldColumn> Columns { get; set; }

		public FlexiFieldConfiguration SetKeyColumnName(string keyColumnName)
		{
			KeyColumnName = keyColumnName;
			return this;
		}

		public FlexiFieldConfiguration SetDisplayColumnName(string displayColumnName)
		{
			DisplayColumnName = displayColumnName;
			return this;
		}

		public FlexiFieldConfiguration EnablePaging()
		{
			PagingEnabled = true;
			return this;
		}

		public FlexiFieldConfiguration DisablePaging()
		{
			PagingEnabled = false;
			return this;
		}

		public FlexiFieldConfiguration EnableSearching()
		{
			SearchingEnabled = true;
			return this;
		}

		public FlexiFieldConfiguration DisableSearching()
		{
			SearchingEnabled = false;
			return this;
		}

		public FlexiFieldConfiguration EnableUserFiltering()
		{
			UserFilteringEnabled = true;
			return this;
		}

		public FlexiFieldConfiguration DisableUserFiltering()
		{
			UserFilteringEnabled = false;
			return this;
		}

		/// <summary>
		/// Appends after any existing columns and returns the column, not the configuration; the
		/// order of these calls is the order of Column elements in ToXml.
		/// </summary>
		public FlexiFieldColumn AddColumn(string name, string heading, int width, FlexiFieldColumnType columnType)
		{
			// Columns has a public setter and may be null here, so each add method restores an
			// empty list first.
			if (Columns == null)
			{
				Columns = new List<FlexiFieldColumn>();
			}

			var column = new FlexiFieldColumn
							 {
								 Name = name,
								 Heading = heading,
								 Width = width,
								 ColumnType = columnType
							 };

			Columns.Add(column);

			return column;
		}

		public FlexiFieldConfiguration Add(FlexiFieldColumn flexiFieldColumn)
		{
			if (Columns == null)
			{
				Columns = new List<FlexiFieldColumn>();
			}

			Columns.Add(flexiFieldColumn);

			return this;
		}

		public FlexiFieldConfiguration Add(IEnumerable<FlexiFieldColumn> flexiFieldColumns)
		{
			if (Columns == null)
			{
				Columns = new List<FlexiFieldColumn>();
			}

			Columns.AddRange(flexiFieldColumns);

			return this;
		}

		public string ToXml()
		{
			// The first column supplies the default key below, so a null or empty list is
			// rejected.
			if (Columns == null || Columns.Count == 0)
			{
				throw new InvalidOperationException("Columns collection can not be Null or an empty collection");
			}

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

			// Construct KeyColumnName
			string keyColumnName = KeyColumnName;

			// With columns added as Code then Desc, and a KeyColumnName for which
			// IsTrimmedNullOrEmpty holds, the attribute becomes KeyColumnName="Code".
			if (keyColumnName.IsTrimmedNullOrEmpty())
			{
				keyColumnName = Columns[0].Name;
			}

			// DisplayColumnName and each Heading are written only when IsTrimmedNullOrEmpty is
			// false for them, while Name, Width and Type are always written; the Localisations
			// element follows the last Column inside Columns.
			xmlDocument.AddBXmlBody(new XBXmlElement("Configuration"
				, new XBXmlElement("PagingEnabled", PagingEnabled)
				, new XBXmlElement("SearchingEnabled", SearchingEnabled)
				, new XBXmlElement("UserFilteringEnabled", UserFilteringEnabled)
				, new XBXmlElement("Columns"
					, new XAttribute("KeyColumnName", keyColumnName ?? string.Empty)
					, XBXmlElement.CreateIf(!DisplayColumnName.IsTrimmedNullOrEmpty(), () => new XAttribute("DisplayColumnName", DisplayColumnName))
					, Columns.Select(c => new XBXmlElement("Column"
						, new XBXmlElement("Name", c.Name ?? string.Empty)
						, XBXmlElement.CreateIf("Heading", !c.Heading.IsTrimmedNullOrEmpty(), () => c.Heading)
						, new XBXmlElement("Width", c.Width)
						, new XBXmlElement("Type", c.ColumnType.ToString())
						))
				, CreateLocalizations()
				)));

			return xmlDocument.ToString();
		}

		/// <summary>
		/// Flattens every column's Localizations, groups them by CultureCode and emits one Language
		/// element per culture, listing its localized columns by Name with optional Heading and
		/// Width; returns null when no column has any localization. The query is lazy, so Count and
		/// the later Select each enumerate the columns again.
		/// </summary>
		private XBXmlElement CreateLocalizations()
		{
			IEnumerable<IGrouping<string, FlexiFieldColumnLocalization>> localizationData = Columns.SelectMany(c => c.Localizations).GroupBy(cl => cl.CultureCode);

			if (localizationData.Count() == 0)
			{
				return null;
			}

			return new XBXmlElement("Localisations"
				, localizationData.Select(l => new XBXmlElement("Language"
					, new XAttribute("code", l.Key)
					, l.Select(lc => new { colLocData = lc, colData = lc.Column }).Select(a => new XBXmlElement("Column"
						, new XBXmlElement("Name", a.colData.Name ?? string.Empty)
						, XBXmlElement.CreateIf("Heading", !a.colData.Heading.IsTrimmedNullOrEmpty(), () => a.colData.Heading)
						, XBXmlElement.CreateIf("Width", a.colData.Width.HasValue, () => a.colData.Width.Value)
						))
						))
			);
		}
	}
}
