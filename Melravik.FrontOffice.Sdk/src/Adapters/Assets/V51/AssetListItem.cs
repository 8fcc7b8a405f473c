using System;

namespace Melravik.FrontOffice.Sdk.Adapters.Assets.V51 {
	/// <summary>
	/// AssetListItem.
	/// </summary>
	[Serializable]
	public class AssetListItem {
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
		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="AssetListItem"/> is selected.
		/// </summary>
		/// <value>
		///   <c>true</c> if selected; otherwise, <c>false</c>.
		/// </value>
		public bool Selected { get; set; }
	}
}
