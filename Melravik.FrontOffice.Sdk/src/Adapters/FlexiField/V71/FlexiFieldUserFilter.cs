/*
 * Describes one user filter, with an id, a label, an optional default value and a list of options,
 * built through chained Add calls.
 */
using System;
using System.Collections.Generic;

namespace Melravik.FrontOffice.Sdk.Adapters.FlexiField.V71
{
	[Serializable]
	public class FlexiFieldUserFilter
	{

		public string Id { get; set; }

		public string Label { get; set; }

		public string DefaultValue { get; set; }

        public List<FlexiFieldFilterOption> Options { get; set; }

		public FlexiFieldUserFilter()
		{
            Options = new List<FlexiFieldFilterOption>();
		}

        public FlexiFieldUserFilter Add(FlexiFieldFilterOption option)
        {
            if (Options == null)
                Options = new List<FlexiFieldFilterOption>();

            Options.Add(option);
            return this;
        }

        public FlexiFieldUserFilter Add(IEnumerable<FlexiFieldFilterOption> options)
        {
            if (Options == null)
                Options = new List<FlexiFieldFilterOption>();

            Options.AddRange(options);
            return this;
        }

		/// <summary>
		/// Returns the filter rather than the new option, so several options chain, e.g.
		/// filter.AddOption("Open", "open").AddOption("Closed", "closed"); a null Options list is
		/// recreated first.
		/// </summary>
		public FlexiFieldUserFilter AddOption(string displayname, string value)
		{
            if (Options == null)
                Options = new List<FlexiFieldFilterOption>();

			var option = new FlexiFieldFilterOption();
			option.DisplayName = displayname;
			option.Value = value;
            Options.Add(option);
			return this;
		}

	}
}
