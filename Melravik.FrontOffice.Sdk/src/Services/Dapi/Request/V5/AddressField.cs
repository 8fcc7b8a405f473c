/*
 * A field whose value is an Address rather than a single string.
 */
using System;
namespace Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5
{
    [Serializable]
    public class AddressField : Field
    {
        public Address Address { get; set; }
    }
}
