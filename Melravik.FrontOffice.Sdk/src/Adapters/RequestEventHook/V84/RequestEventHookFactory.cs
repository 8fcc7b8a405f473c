/*
 * Parses the hook XML into a typed event hook. It reads the Event, CurrentUser and CurrentRequest
 * children of the RequestEventHook element, in that order.
 */
using System;
using Melravik.FrontOffice.Sdk.Xml;

namespace Melravik.FrontOffice.Sdk.Adapters.RequestEventHook.V84
{
    [Serializable]
    public class RequestEventHookFactory
    {
        public IRequestEventHook<RequestEventHookEventBase> Create(string xml)
        {
            var xBXmlDocument = XBXmlDocument.Create(xml);
            var xmlRequestEventHookElement = xBXmlDocument.BXmlElement("RequestEventHook");
            var xmlEventElement = xmlRequestEventHookElement.BXmlElement("Event");
            // This starts as null; the switch below either assigns it or throws, so later lines
            // never see it unset.
            IRequestEventHook<RequestEventHookEventBase> requestEventHook = default(IRequestEventHook<RequestEventHookEventBase>);

            // The name is lowered before matching, so "OnLoad", "ONLOAD" and "onload" all select
            // the OnLoad event. Any other name throws before the user or request elements are
            // read.
            switch (xmlEventElement.Attribute("Name").Value.ToLower())
            {
                case "onload": requestEventHook = new RequestEventHook<RequestEventHookEventOnLoad>(new RequestEventHookEventOnLoad()); break;
                default: throw new NotSupportedException("Event Hook '{0}' is not supported".FormatValue(xmlEventElement.Attribute("Name").Value));
            }

            // Each user field comes from a child element with the same name, except Id, which is
            // read from "ID".
            var xmlCurrentUserElement = xmlRequestEventHookElement.BXmlElement("CurrentUser");
            requestEventHook.CurrentUser = new User
            {
                Id = (string)xmlCurrentUserElement.BXmlElement("ID"),
                EmailAddress = (string)xmlCurrentUserElement.BXmlElement("EmailAddress"),
                Name = (string)xmlCurrentUserElement.BXmlElement("Name"),
                CultureCode = (string)xmlCurrentUserElement.BXmlElement("CultureCode"),
                TimeZoneCode = (string)xmlCurrentUserElement.BXmlElement("TimeZoneCode"),
            };

            var xmlCurrentRequestElement = xmlRequestEventHookElement.BXmlElement("CurrentRequest");
            requestEventHook.Request = new Request
            {
                Id = (int)xmlCurrentRequestElement.BXmlElement("Id"),
                Role = (string)xmlCurrentRequestElement.BXmlElement("Role"),
            };

            // The event keeps the Name attribute in its original case, not the lowered form used
            // for matching.
            requestEventHook.Event.Name = xmlEventElement.Attribute("Name").Value;
            requestEventHook.Event.Parameters = xmlEventElement.Attribute("Parameters").Value;

            return requestEventHook;
        }
    }
}
