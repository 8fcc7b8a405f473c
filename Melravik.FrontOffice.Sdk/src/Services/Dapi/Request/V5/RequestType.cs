/*
 * A request type, described by a code and a name.
 */
using System;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5
{
    [Serializable]
    public class RequestType
    {
        public string Code { get; set; }

        public string Name { get; set; }
    }
}
