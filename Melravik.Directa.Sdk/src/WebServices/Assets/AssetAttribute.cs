/*
 * A serializable name and value pair for one asset attribute.
 */
namespace Melravik.Directa.Sdk.WebServices.Assets {
    using System;

    [Serializable]
    public class AssetAttribute {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
