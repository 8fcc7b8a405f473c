using System;

namespace Melravik.FrontOffice.Sdk.Adapters.Assets.V51 {
	/// <summary>
	/// Asset string filter.
	/// </summary>
	[Serializable]
	public class AssetStringFilter {
		/// <summary>
		/// Gets or sets the caption.
		/// </summary>
		/// <value>
		/// The caption.
		/// </value>
		public string Caption { get; set; }
		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		/// <value>
		/// The value.
		/// </value>
		public string Value { get; set; }
	}
}
