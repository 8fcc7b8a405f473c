/*
 * A field whose value is a User rather than a single string.
 */
using System;
namespace Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5
{
    [Serializable]
    public class UserField : Field
    {
        public User User { get; set; }
    }
}
