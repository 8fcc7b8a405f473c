/*
 * The current user as parsed by the factory. The hook runner uses CultureCode to run its script.
 */
using System;
using Melravik.FrontOffice.Sdk.Xml;

namespace Melravik.FrontOffice.Sdk.Adapters.RequestEventHook.V84
{
    [Serializable]
    public class User
    {
        public string Id { get; set; }
        public string EmailAddress { get; set; }
        public string Name { get; set; }
        public string CultureCode { get; set; }
        public string TimeZoneCode { get; set; }
    }
}
