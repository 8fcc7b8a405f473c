/*
 * A user filter id with the value chosen for it, read from a Filter element.
 */
using System;

namespace Melravik.Directa.Sdk.WebServices.FlexiField
{
	[Serializable]
	public class FlexiFieldSettingFilter
	{
		public string Id { get; set; }

		public string Value { get; set; }
	}
}
