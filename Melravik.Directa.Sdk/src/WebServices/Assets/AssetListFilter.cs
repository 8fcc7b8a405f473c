/*
 * One list filter: a caption and its selectable items, which start as an empty list so Add works
 * at once.
 */
using System;
using System.Collections.Generic;

namespace Melravik.Directa.Sdk.WebServices.Assets
{
	[Serializable]
	public class AssetListFilter
	{
		public AssetListFilter()
		{
			ListItems = new List<AssetListItem>();
		}

		public void Add( AssetListItem item )
		{
			ListItems.Add( item );
		}

		public string Caption { get; set; }

		public List<AssetListItem> ListItems { get; set; }
	}
}
