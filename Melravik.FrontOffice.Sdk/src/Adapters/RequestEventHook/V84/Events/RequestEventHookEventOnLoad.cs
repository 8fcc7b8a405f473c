/*
 * A serializable on-load event type that adds no members to its base event type.
 */
namespace Melravik.FrontOffice.Sdk.Adapters.RequestEventHook.V84.Events
{
    [System.Serializable]
    public class RequestEventHookEventOnLoad : RequestEventHookEventBase
    {
    }
}
