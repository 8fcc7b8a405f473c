using System;
using System.Collections.Generic;

namespace Melravik.FrontOffice.Sdk.Adapters.Assets.V51 {
	/// <summary>
	/// Asset.
	/// </summary>
	[Serializable]
	public class Asset {
		/// <summary>
		/// Initializes a new instance of the <see cref="Asset"/> class.
		/// </summary>
		public Asset() {
			// Attributes starts empty so that Add and serialization work without a null check.
			Attributes = new List<AssetAttribute>();
		}
		/// <summary>
		/// Gets or sets the request asset ID.
		/// </summary>
		/// <value>
		/// The request asset ID.
		/// </value>
		public int RequestAssetID { get; set; }
		/// <summary>
		/// Gets or sets the identifier.
		/// </summary>
		/// <value>
		/// The identifier.
		/// </value>
		public string AssetIdentifier { get; set; }
		/// <summary>
		/// Gets or sets the tag.
		/// </summary>
		/// <value>
		/// The tag.
		/// </value>
		public string Tag { get; set; }
		/// <summary>
		/// Gets or sets the type.
		/// </summary>
		/// <value>
		/// The type.
		/// </value>
		public string Type { get; set; }
		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>
		/// The name.
		/// </value>
		public string Name { get; set; }
		/// <summary>
		/// Gets or sets the owner.
		/// </summary>
		/// <value>
		/// The owner.
		/// </value>
		public string Owner { get; set; }
		/// <summary>
		/// Gets or sets the serial number.
		/// </summary>
		/// <value>
		/// The serial number.
		/// </value>
		public string SerialNumber { get; set; }
		/// <summary>
		/// Gets or sets the model number.
		/// </summary>
		/// <value>
		/// The model number.
		/// </value>
		public string ModelNumber { get; set; }
		/// <summary>
		/// Gets or sets the asset URL.
		/// </summary>
		/// <value>
		/// The URL.
		/// </value>
		public string Url { get; set; }
		/// <summary>
		/// Gets or sets the attributes.
		/// </summary>
		/// <value>
		/// The attributes.
		/// </value>
		public List<AssetAttribute> Attributes { get; set; }
		/// <summary>
		/// Add the specified asset attribute.
		/// </summary>
		/// <param name="assetAttribute">The asset attribute.</param>
		public void Add(AssetAttribute assetAttribute) {
			// If Attributes has been set to null, the attribute is silently dropped rather than
			// the list being recreated.
			if (Attributes != null) Attributes.Add(assetAttribute);
		}
	}
}
