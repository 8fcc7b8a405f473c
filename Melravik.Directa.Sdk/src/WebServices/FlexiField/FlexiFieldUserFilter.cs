/*
 * Describes one user filter, with an id, a label and an optional default value plus the options
 * offered, built through chaining methods that each return the filter.
 */
using System;
using System.Collections.Generic;

namespace Melravik.Directa.Sdk.WebServices.FlexiField
{
	[Serializable]
	public class FlexiFieldUserFilter
	{
		public FlexiFieldUserFilter()
		{
			Options = new List<FlexiFieldFilterOption>();
		}

		public string Id { get; set; }

		public string Label { get; set; }

		public string DefaultValue { get; set; }

		public List<FlexiFieldFilterOption> Options { get; set; }

		public FlexiFieldUserFilter Add(FlexiFieldFilterOption option)
		{
			if (Options == null)
			{
				Options = new List<FlexiFieldFilterOption>();
			}

			Options.Add(option);

			return this;
		}

		public FlexiFieldUserFilter Add(IEnumerable<FlexiFieldFilterOption> options)
		{
			if (Options == null)
			{
				Options = new List<FlexiFieldFilterOption>();
			}

			Options.AddRange(options);

			return this;
		}

		/// <summary>
		/// Appends a new option after those already present; options keep their order of addition,
		/// which is the order of Option elements in FlexiFieldUserFilters.ToXml.
		/// </summary>
		public FlexiFieldUserFilter AddOption(string displayname, string value)
		{
			if (Options == null)
			{
				Options = new List<FlexiFieldFilterOption>();
			}

			Options.Add(new FlexiFieldFilterOption { DisplayName = displayname, Value = value });

			return this;
		}
	}
}
