/*
 * Handles a fulfilment request by passing its settings to a new Fulfilment object's group
 * processing, then returning a fresh identifier to the caller.
 */
using Melravik.FrontOffice.Sdk.Adapters.Fulfillment.V80;
using AcceleratorADGroupMembershipAdapterBusinessObjects;


namespace AcceleratorADGroupMembershipAdapter
{
    public class FulfilmentAddUserToGroup : WebServiceFulfillmentHookBase
    {
        protected override string RequestFulfillment(Melravik.FrontOffice.Sdk.Adapters.Fulfillment.V80.FulfillmentHookSettings settings)
        {
            // Create instance of the object of the current fulfilment
            Fulfilment objFulfilment = new Fulfilment();
            objFulfilment.ProcessADGroupFulfilment(settings);

            // The GUID is random on each call and is not derived from the settings or the
            // processing result.
            return System.Guid.NewGuid().ToString();
        }
    }
}
