/*
 * Caption and entered text of the single free-text asset filter.
 */
using System;

namespace Melravik.Directa.Sdk.WebServices.Assets
{
	[Serializable]
	public class AssetStringFilter
	{
		public string Caption { get; set; }

		public string Value { get; set; }
	}
}
