/*
 * FieldValue subtype, marked serializable, that adds no members of its own.
 */
using System;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5
{
    [Serializable]
    public class HeaderFieldValue : FieldValue
    {
        /// <summary>
        /// Passes code and value straight to the base constructor unchanged.
        /// </summary>
        public HeaderFieldValue(string code, string value) : base(code, value)
        {

        }
    }
}
