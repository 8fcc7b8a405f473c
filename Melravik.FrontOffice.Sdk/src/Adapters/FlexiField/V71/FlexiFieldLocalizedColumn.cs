/*
 * Holds a column name with an optional heading and an optional width.
 */
using System;

namespace Melravik.FrontOffice.Sdk.Adapters.FlexiField.V71
{

	[Serializable]
	public class FlexiFieldLocalizedColumn
	{

		public string Name { get; set; }

		public string Heading { get; set; }

		public int? Width { get; set; }

	}
}
