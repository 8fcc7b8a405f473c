/*
 * Holds one choice of a user filter: the text shown and the value sent.
 */
using System;

namespace Melravik.FrontOffice.Sdk.Adapters.FlexiField.V71
{

	[Serializable]
	public class FlexiFieldFilterOption
	{
		public string DisplayName { get; set; }

		public string Value { get; set; }
	}
}
