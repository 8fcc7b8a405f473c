/*
 * The concrete event type for the OnLoad hook; it adds no members.
 */
using System;
using Melravik.FrontOffice.Sdk.Xml;

namespace Melravik.FrontOffice.Sdk.Adapters.RequestEventHook.V84
{
    [Serializable]
    public class RequestEventHookEventOnLoad : RequestEventHookEventBase
    {
    }
}
