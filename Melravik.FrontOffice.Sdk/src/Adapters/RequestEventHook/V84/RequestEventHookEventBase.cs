/*
 * The common base for hook events. It carries the event name and the raw parameter text, both
 * taken from the XML.
 */
using System;
using Melravik.FrontOffice.Sdk.Xml;

namespace Melravik.FrontOffice.Sdk.Adapters.RequestEventHook.V84
{
    [Serializable]
    public abstract class RequestEventHookEventBase
    {
        public string Name { get; set; }
        public string Parameters { get; set; }
    }
}
