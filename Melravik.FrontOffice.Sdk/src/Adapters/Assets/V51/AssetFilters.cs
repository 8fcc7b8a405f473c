using System;

namespace Melravik.FrontOffice.Sdk.Adapters.Assets.V51 {
	/// <summary>
	/// Asset filters.
	/// </summary>
	[Serializable]
	public class AssetFilters {
		/// <summary>
		/// Gets or sets the string filter.
		/// </summary>
		/// <value>
		/// The string filter.
		/// </value>
		public AssetStringFilter StringFilter { get; set; }
		/// <summary>
		/// Gets or sets the first list filter.
		/// </summary>
		/// <value>
		/// The list filter1.
		/// </value>
		public AssetListFilter ListFilter1 { get; set; }
		/// <summary>
		/// Gets or sets the second list filter.
		/// </summary>
		/// <value>
		/// The list filter2.
		/// </value>
		public AssetListFilter ListFilter2 { get; set; }
	}
}
