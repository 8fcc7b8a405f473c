namespace AcceleratorGetUserADAttributes
{
    using Melravik.FrontOffice.Sdk.Adapters.RequestUiFieldChanged.V80;

    using global::AcceleratorGetUserADAttributesBusinessObjects;

    /// <summary>
    /// The AcceleratorGetUserADAttributes field changed class.
    /// </summary>
    public class FieldChanged : WebServiceUIFieldChangedHookBase
    {
        /// <summary>
        /// Process a UI field changed.
        /// </summary>
        /// <param name="uIFieldChangedSettings">
        /// The UI Field Changed Settings. Includes user information and the request info.
        /// </param>
        /// <returns>
        /// The <see cref="FieldMessage"/>. Not used.
        /// </returns>
        protected override FieldMessage ProcessUIFieldChanged(UIFieldChangedSettings uIFieldChangedSettings)
        {
            var processing = new Processing();
            // A field change can arrive with no request id, for example before the request exists;
            // such events are skipped and no processing runs.
            if (uIFieldChangedSettings.RequestId != null)
            {
                // RequestId is nullable; GetValueOrDefault cannot yield zero here because the null
                // case was filtered above, so only real ids reach ProcessHook.
                processing.ProcessHook(uIFieldChangedSettings.RequestId.GetValueOrDefault());
            }

            // An empty message is always returned, so a field change never alters the form.
            return new FieldMessage();
        }
    }
}
