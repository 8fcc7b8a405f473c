/*
 * A field that holds a list of assets; the list starts empty, so Assets is non-null.
 */
using System;
using System.Collections.Generic;
namespace Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5
{
    [Serializable]
    public class AssetField : Field
    {
        public AssetField()
        {
            Assets = new List<Asset>();
        }

        public List<Asset> Assets { get; set; }
    }
}
