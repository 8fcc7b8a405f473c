using System;
using System.Collections.Generic;

namespace Melravik.FrontOffice.Sdk.Adapters.Assets.V51 {
	/// <summary>
	/// Asset list filter.
	/// </summary>
	[Serializable]
	public class AssetListFilter {
		/// <summary>
		/// Initializes a new instance of the <see cref="AssetListFilter"/> class.
		/// </summary>
		public AssetListFilter() {
			ListItems = new List<AssetListItem>();
		}
		/// <summary>
		/// Adds the specified item.
		/// </summary>
		/// <param name="item">The item.</param>
		public void Add(AssetListItem item) {
			// This throws if ListItems has been set to null.
			ListItems.Add(item);
		}
		/// <summary>
		/// Gets or sets the caption.
		/// </summary>
		/// <value>
		/// The caption.
		/// </value>
		public string Caption { get; set; }
		/// <summary>
		/// Gets or sets the list items.
		/// </summary>
		/// <value>
		/// The list items.
		/// </value>
		public List<AssetListItem> ListItems { get; set; }
	}
}
