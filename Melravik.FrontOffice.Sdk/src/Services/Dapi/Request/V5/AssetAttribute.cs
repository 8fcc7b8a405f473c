using System;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5
{
    /// <summary>
    /// Attribute collection items. Containing name and value
    /// </summary>
    [Serializable]
    public class AssetAttribute
    {
        /// <summary>
        /// Gets or sets the request asset attribute ID.
        /// Internal use for Post-Creation update
        /// </summary>
        /// <value>The request asset attribute ID.</value>
        public int RequestAssetAttributeID { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }


        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        public string Value { get; set; }
    }
}
