/*
 * A user record made of an identifier, a name and an email address.
 */
using System;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5
{
    [Serializable]
    public class User
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string EmailAddress { get; set; }
    }
}
