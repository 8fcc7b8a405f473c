/*
 * Four classification levels: the segment is a plain byte, and the lower three are nullable bytes.
 */
using System;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5
{
    [Serializable]
    public class UNSPSC
    {
        public byte UnSegment { get; set; }

        public byte? UnFamily { get; set; }

        public byte? UnClass { get; set; }

        public byte? UnCommodity { get; set; }
    }
}
