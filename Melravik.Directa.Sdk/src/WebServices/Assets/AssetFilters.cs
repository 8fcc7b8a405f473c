/*
 * Serializable holder for one string filter and two list filters, each of which may be left null.
 */
namespace Melravik.Directa.Sdk.WebServices.Assets {
    using System;

    [Serializable]
    public class AssetFilters {
        public AssetStringFilter StringFilter { get; set; }
        public AssetListFilter ListFilter1 { get; set; }
        public AssetListFilter ListFilter2 { get; set; }
    }
}
