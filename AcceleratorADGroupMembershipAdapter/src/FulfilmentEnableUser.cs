/*
 * Handles a fulfilment request by passing its settings to a new Fulfilment object's user
 * processing, then returning a fresh identifier to the caller.
 */
using Melravik.FrontOffice.Sdk.Adapters.Fulfillment.V80;
using AcceleratorADGroupMembershipAdapterBusinessObjects;


namespace AcceleratorADGroupMembershipAdapter
{
    public class FulfilmentEnableUser : WebServiceFulfillmentHookBase
    {
        protected override string RequestFulfillment(Melravik.FrontOffice.Sdk.Adapters.Fulfillment.V80.FulfillmentHookSettings settings)
        {
            // Create instance of the object of the current fulfilment
            Fulfilment objFulfilment = new Fulfilment();
            // If this call throws, no identifier is produced and the exception leaves
            // RequestFulfillment.
            objFulfilment.ProcessADUserFulfilment(settings);

            return System.Guid.NewGuid().ToString();
        }
    }
}
