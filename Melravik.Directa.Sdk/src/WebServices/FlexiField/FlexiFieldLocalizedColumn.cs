/*
 * Holds a column name, a heading and a nullable width that may be left unset.
 */
using System;

namespace Melravik.Directa.Sdk.WebServices.FlexiField
{
	[Serializable]
	public class FlexiFieldLocalizedColumn
	{
		public string Name { get; set; }
		public string Heading { get; set; }
		public int? Width { get; set; }
	}
}
