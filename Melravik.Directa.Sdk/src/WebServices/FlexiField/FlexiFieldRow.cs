/*
 * Holds one data row as an ordered list of named string columns, built empty, from a Hashtable, or
 * through chaining Add methods that return the row.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Melravik.Directa.Sdk.WebServices.FlexiField
{
	[Serializable]
	public class FlexiFieldRow
	{
		public FlexiFieldRow()
		{
			Columns = new List<FlexiFieldColumnData>();
		}

		public FlexiFieldRow(Hashtable row)
		{
			Columns = new List<FlexiFieldColumnData>();

			// Keys and values are cast to string, so a non-string entry throws
			// InvalidCastException; column order follows Hashtable enumeration, not insertion
			// order.
			foreach (var key in row.Keys)
			{
				Columns.Add(new FlexiFieldColumnData
								{
									Name = (string)key,
									Value = (string)row[key]
								});
			}
		}

		public List<FlexiFieldColumnData> Columns { get; set; }

		public FlexiFieldRow Add(FlexiFieldColumnData column)
		{
			if (Columns == null)
			{
				Columns = new List<FlexiFieldColumnData>();
			}

			Columns.Add(column);

			return this;
		}

		public FlexiFieldRow Add(IEnumerable<FlexiFieldColumnData> columns)
		{
			if (Columns == null)
			{
				Columns = new List<FlexiFieldColumnData>();
			}

			Columns.AddRange(columns);

			return this;
		}
	}
}
