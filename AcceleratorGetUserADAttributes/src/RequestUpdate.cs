namespace AcceleratorGetUserADAttributes
{
    using Melravik.FrontOffice.Sdk.Adapters.RequestUpdate.V71;

    using global::AcceleratorGetUserADAttributesBusinessObjects;

    /// <summary>
    /// Inherits from WebServiceRequestUpdateHookBase.
    /// </summary>
    public class RequestUpdate : WebServiceRequestUpdateHookBase
    {
        /// <summary>
        /// The process update hook.
        /// </summary>
        /// <param name="requestId">
        /// The request id.
        /// </param>
        /// <param name="clientIdentifier">
        /// The client identifier.
        /// </param>
        /// <param name="directaAPIUrl">
        /// The directa api url.
        /// </param>
        protected override void ProcessUpdateHook(int requestId, string clientIdentifier, string directaAPIUrl)
        {
            // A new Processing instance per call keeps no state between hook invocations; the
            // client identifier and API url are not passed on.
            var processing = new Processing();
            // Every update runs the same shared processing as a field change, keyed only by the
            // request id.
            processing.ProcessHook(requestId);
        }
    }
}
