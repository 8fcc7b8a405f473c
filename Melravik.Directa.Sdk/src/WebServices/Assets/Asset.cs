/*
 * Holds one asset record as read from and written to the asset list XML, with text fields and a
 * name-value attribute list that starts empty.
 */
using System;
using System.Collections.Generic;

namespace Melravik.Directa.Sdk.WebServices.Assets
{
	[Serializable]
	public class Asset
	{
		public Asset()
		{
			Attributes = new List<AssetAttribute>();
		}

		public int RequestAssetID { get; set; }

		public string AssetIdentifier { get; set; }

		public string Tag { get; set; }

		public string Type { get; set; }

		public string Name { get; set; }

		public string Owner { get; set; }

		public string SerialNumber { get; set; }

		public string ModelNumber { get; set; }

		public string Url { get; set; }

		public List<AssetAttribute> Attributes { get; set; }

		public void Add( AssetAttribute assetAttribute )
		{
			// Attributes has a public setter, so once it is set to null, added items are dropped
			// instead of stored.
			if ( Attributes != null )
			{
				Attributes.Add( assetAttribute );
			}
		}
	}
}
