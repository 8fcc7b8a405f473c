/*
 * One selectable entry of a list filter, with its selected flag.
 */
using System;

namespace Melravik.Directa.Sdk.WebServices.Assets
{
	[Serializable]
	public class AssetListItem
	{
		public string Caption { get; set; }

		public string Value { get; set; }

		public bool Selected { get; set; }
	}
}
