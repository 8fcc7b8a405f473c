/*
 * Builds the column layout of a list field and serializes it as a version 7.1 message of document
 * type ExternalListboxInbound. Callers set the flags and the key and display column names through
 * chained setters, add columns, then call ToXml, which needs at least one column. ToXml writes the
 * three flags, then a Columns element carrying the key and display column attributes. Inside it
 * come one Column element per column in list order, and a Localisations element grouped by culture
 * when any column has localizations.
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
	public class FlexiFieldConfiguration
	{

		public bool PagingEnabled { get; set; }

		public bool SearchingEnabled { get; set; }

		public bool UserFilteringEnabled { get; set; }

		public string KeyColumnName { get; set; }

		public string DisplayColumnName { get; set; }

		public List<FlexiFieldColumn> Columns { get; set; }


		public FlexiFieldConfiguration()
		{
			Columns = new List<FlexiFieldColumn>();
		}

		/// <summary>
		/// Each setter assigns one property and returns this, so calls chain, e.g. new
		/// FlexiFieldConfiguration().SetKeyColumnName("Code").EnablePaging().
		/// </summary>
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
		/// Unlike the Add overloads, this returns the new column rather than this, so the caller
		/// can go on setting that column; a null Columns list is recreated first.
		/// </summary>
		public FlexiFieldColumn AddColumn(string name, string heading, int width, FlexiFieldColumnType columnType)
		{
			if (Columns == null)
                Columns = new List<FlexiFieldColumn>();

			var column = new FlexiFieldColumn { Name = name, Heading = heading, Width = width, ColumnType = columnType };
			Columns.Add(column);
			return column;
		}

		public FlexiFieldConfiguration Add(FlexiFieldColumn flexiFieldColumn)
		{
			if (Columns == null)
                Columns = new List<FlexiFieldColumn>();

			Columns.Add(flexiFieldColumn);
			return this;
		}

		public FlexiFieldConfiguration Add(IEnumerable<FlexiFieldColumn> flexiFieldColumns)
		{
			if (Columns == null)
                Columns = new List<FlexiFieldColumn>();

			// AddRange keeps the order of the sequence and adds duplicates as they come; a null
			// sequence throws ArgumentNullException.
			Columns.AddRange(flexiFieldColumns);
			return this;
		}

		public string ToXml()
		{
			// Throws rather than writing a message with no columns, since the key column fallback
			// below reads Columns[0].
			if (Columns == null || Columns.Count == 0)
				throw new InvalidOperationException("Columns collection can not be Null or an empty collection");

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

		    // A blank KeyColumnName falls back to the first column's name: with columns Code and
		    // Description and no key set, KeyColumnName is written as Code.
		    var keyColumnName = KeyColumnName;
		    if (StringExtensions.IsTrimmedNullOrEmpty(keyColumnName))
		        keyColumnName = Columns[0].Name;

			// The null checks on the key column name and on each column Name matter because
			// XAttribute rejects a null value with ArgumentNullException.
			doc.AddBXmlBody(new XBXmlElement("Configuration",

				new XBXmlElement("PagingEnabled", PagingEnabled),
				new XBXmlElement("SearchingEnabled", SearchingEnabled),
				new XBXmlElement("UserFilteringEnabled", UserFilteringEnabled),

				new XBXmlElement("Columns",
				                 new XAttribute("KeyColumnName", keyColumnName ?? String.Empty),
				                 XBXmlElement.CreateIf(!StringExtensions.IsTrimmedNullOrEmpty(DisplayColumnName), () => new XAttribute("DisplayColumnName", DisplayColumnName)),

					Columns.Select(c => new XBXmlElement("Column",
						new XBXmlElement("Name", c.Name ?? String.Empty),
						XBXmlElement.CreateIf("Heading", !StringExtensions.IsTrimmedNullOrEmpty(c.Heading), () => c.Heading),
						new XBXmlElement("Width", c.Width),
						new XBXmlElement("Type", c.ColumnType.ToString())
					)),

					CreateLocalizations()
				)
			));

			return doc.ToString();
		}

		/// <summary>
		/// Groups every localization of every column by CultureCode, in the order each code first
		/// appears, and builds one Language element per culture with one Column child per
		/// localization. Example: Code has en-GB and fr-FR and Description has en-GB, so the result
		/// holds en-GB with two Column entries, then fr-FR with one. Returns null when no column
		/// has any localization.
		/// </summary>
		private XBXmlElement CreateLocalizations()
		{
			var localizations = Columns.SelectMany(c => c.Localizations).GroupBy(cl => cl.CultureCode);
			if (localizations.Count() == 0)
				return null;

			return new XBXmlElement("Localisations",
				localizations.Select(l => new XBXmlElement("Language",
					new XAttribute("code", l.Key),

					l.Select(lc => new { lc, lc.Column }).Select(a => new XBXmlElement("Column",
						new XBXmlElement("Name", a.lc.Column.Name ?? String.Empty),
						XBXmlElement.CreateIf("Heading", !StringExtensions.IsTrimmedNullOrEmpty(a.lc.Column.Heading), () => a.lc.Column.Heading),
						XBXmlElement.CreateIf("Width", a.lc.Column.Width.HasValue, () => a.lc.Column.Width.Value)
					))
				))
			);
		}

	}
}
