using System;

namespace Melravik.FrontOffice.Sdk.Adapters.Assets.V51 {
	/// <summary>
	/// Asset attribute.
	/// </summary>
	[Serializable]
	public class AssetAttribute {
		/// <summary>
		/// Gets or sets the attribute name.
		/// </summary>
		/// <value>
		/// The name.
		/// </value>
		public string Name { get; set; }
		/// <summary>
		/// Gets or sets the attribute value.
		/// </summary>
		/// <value>
		/// The value.
		/// </value>
		public string Value { get; set; }
	}
}
