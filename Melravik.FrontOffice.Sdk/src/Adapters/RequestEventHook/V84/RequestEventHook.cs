/*
 * Bundles the event with the current user and request that it concerns. The event can only be set
 * through the constructor, while the factory assigns the user and request afterwards.
 */
using System;
using Melravik.FrontOffice.Sdk.Xml;

namespace Melravik.FrontOffice.Sdk.Adapters.RequestEventHook.V84
{
    [Serializable]
    public class RequestEventHook<T> : IRequestEventHook<T> where T : RequestEventHookEventBase
    {
        public RequestEventHook(T tEvent)
        {
            this.Event = tEvent;
        }

        public User CurrentUser { get; set; }
        public Request Request { get; set; }
        public T Event { get; private set; }
    }
}
