/*
 * Turns a stored property value holding a JSON array of strings into AccessRights, so ["A","B"]
 * yields rights A and B.
 */
using Melravik.FrontOffice.Sdk;
using Newtonsoft.Json;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Security
{
    internal static class SecuredPropertyExtensions
    {
        public static AccessRights AsAccessRights(this string securedPropertyValue)
        {
            if (securedPropertyValue.IsTrimmedNullOrEmpty())
            {
                return new AccessRights();
            }

            // Invalid JSON makes Newtonsoft throw. The JSON literal null yields a null array,
            // which the AccessRights constructor rejects.
            return new AccessRights(JsonConvert.DeserializeObject<string[]>(securedPropertyValue));
        }
    }
}
