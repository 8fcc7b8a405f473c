/*
 * Describes one flexi-field column with a name, heading, width, type and a list of per-culture
 * localizations; the Add overloads and AddLocalization append to that list and return the column
 * for chaining.
 */
using System;
using System.Collections.Generic;

namespace Melravik.FrontOffice.Sdk.Adapters.FlexiField.V71
{
    [Serializable]
    public class FlexiFieldColumn
    {
        #region Constructors

        public FlexiFieldColumn()
        {
            Localizations = new List<FlexiFieldColumnLocalization>();
        }

        #endregion

        #region Properties

        public string Name { get; set; }
        public string Heading { get; set; }
        public int Width { get; set; }
        public FlexiFieldColumnType ColumnType { get; set; }
        public List<FlexiFieldColumnLocalization> Localizations { get; set; }

        public FlexiFieldColumn Add(FlexiFieldColumnLocalization flexiFieldColumnLocalization)
        {
            // Localizations has a public setter, so each add method creates a new list if it was
            // set to null.
            if (this.Localizations == null)
            {
                this.Localizations = new List<FlexiFieldColumnLocalization>();
            }
            this.Localizations.Add(flexiFieldColumnLocalization);
            return this;
        }

        public FlexiFieldColumn Add(IEnumerable<FlexiFieldColumnLocalization> flexiFieldColumnLocalizations)
        {
            if (this.Localizations == null)
            {
                this.Localizations = new List<FlexiFieldColumnLocalization>();
            }
            this.Localizations.AddRange(flexiFieldColumnLocalizations);
            return this;
        }

        /// <summary>
        /// Builds a localization whose column copies this column's Name at call time. If Name is
        /// later changed, say from "A" to "B", the earlier localization keeps "A", so Name should
        /// be set before this call.
        /// </summary>
        public FlexiFieldColumn AddLocalization(string cultureCode, string localizedHeading, int localizedWidth)
        {
            if (this.Localizations == null)
            {
                this.Localizations = new List<FlexiFieldColumnLocalization>();
            }
            var localization = new FlexiFieldColumnLocalization();
            localization.CultureCode = cultureCode;
            localization.Column = new FlexiFieldLocalizedColumn();
            localization.Column.Heading = localizedHeading;
            localization.Column.Width = localizedWidth;
            localization.Column.Name = this.Name;
            this.Localizations.Add(localization);
            return this;
        }
        #endregion
    }
}
