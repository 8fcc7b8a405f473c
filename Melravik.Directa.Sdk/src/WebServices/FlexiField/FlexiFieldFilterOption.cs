/*
 * One display name and value pair offered as an option of a user filter.
 */
using System;

namespace Melravik.Directa.Sdk.WebServices.FlexiField
{
	[Serializable]
	public class FlexiFieldFilterOption
	{
		public string DisplayName { get; set; }

		public string Value { get; set; }
	}
}
