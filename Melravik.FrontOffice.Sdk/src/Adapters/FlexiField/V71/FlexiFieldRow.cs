/*
 * Holds one data row as an ordered list of column name and value pairs, filled from a hashtable or
 * through chained Add calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Melravik.FrontOffice.Sdk.Adapters.FlexiField.V71
{
    [Serializable]
    public class FlexiFieldRow
    {

        public FlexiFieldRow()
        {
            Columns = new List<FlexiFieldColumnData>();
        }

        /// <summary>
        /// Keys and values are turned into text with ToString, so every value must be non-null;
        /// column order follows the hashtable's enumeration order, not the order entries were
        /// added.
        /// </summary>
        public FlexiFieldRow(Hashtable row)
        {
            Columns = new List<FlexiFieldColumnData>();
            foreach (var key in row.Keys)
            {
                Columns.Add(new FlexiFieldColumnData { Name = key.ToString(), Value = row[key].ToString() });
            }
        }

        public List<FlexiFieldColumnData> Columns { get; set; }

        public FlexiFieldRow Add(FlexiFieldColumnData column)
        {
            if (Columns == null)
                Columns = new List<FlexiFieldColumnData>();

            Columns.Add(column);
            return this;
        }

        public FlexiFieldRow Add(IEnumerable<FlexiFieldColumnData> columns)
        {
            if (Columns == null)
                Columns = new List<FlexiFieldColumnData>();

            Columns.AddRange(columns);
            return this;
        }
    }
}
