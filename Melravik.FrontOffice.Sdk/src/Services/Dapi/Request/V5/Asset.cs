using System;
using System.Collections.Generic;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5
{
    /// <summary>
    /// Asset (Fixed)
    /// </summary>
    [Serializable]
    public class Asset
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Asset"/> class.
        /// </summary>
        public Asset ()
        {
            // The list starts empty so Add works on a new asset. The class carries no data
            // contract attributes, so whether this runs on deserialisation depends on the
            // serializer used.
            Attributes = new List<AssetAttribute> ();
        }

        /// <summary>
        /// Gets or sets the request asset ID.
        /// Internal use
        /// </summary>
        /// <value>The request asset ID.</value>
        public int RequestAssetID { get; set; }

        /// <summary>
        /// Gets or sets the asset identifier.
        /// ID For fixed asset definition in PE
        /// </summary>
        /// <value>The asset identifier.</value>
        public string AssetIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the tag.
        /// Tag shown to user in list of assets
        /// </summary>
        /// <value>The tag.</value>
        public string Tag { get; set; }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>The type.</value>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the owner.
        /// Visible name of user representing owner of it or client wide
        /// </summary>
        /// <value>The owner.</value>
        public string Owner { get; set; }

        /// <summary>
        /// Gets or sets the serial number.
        /// </summary>
        /// <value>The serial number.</value>
        public string SerialNumber { get; set; }

        /// <summary>
        /// Gets or sets the model number.
        /// </summary>
        /// <value>The model number.</value>
        public string ModelNumber { get; set; }

        /// <summary>
        /// Gets or sets the URL to display in HREF tag
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// Gets or sets the attributes.
        /// </summary>
        /// <value>The attributes.</value>
        public List<AssetAttribute> Attributes { get; set; }

        /// <summary>
        /// Adds the specified attribute.
        /// </summary>
        /// <param name="assetAttribute">The attribute.</param>
        public void Add ( AssetAttribute assetAttribute )
        {
            // When Attributes has been set to null, the attribute is dropped: no list is created
            // and nothing is thrown. Duplicate names are not checked.
            if (Attributes != null)
            {
                Attributes.Add(assetAttribute);
            }
        }
    }
}
