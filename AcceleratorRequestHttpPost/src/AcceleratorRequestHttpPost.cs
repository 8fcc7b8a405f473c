/*
 * A fulfillment hook that passes the request ID and workflow task ID to Helper for posting, then
 * returns a newly generated GUID string.
 */
using Melravik.FrontOffice.Sdk.Adapters.Fulfillment.V80;
using System;

namespace AcceleratorRequestHttpPost
{
    public class AcceleratorRequestHttpPost : WebServiceFulfillmentHookBase
    {
        protected override string RequestFulfillment(FulfillmentHookSettings settings)
        {
            var helper = new Helper();
            helper.ProcessFulfilment(settings.RequestId, settings.WorkflowActivityInstanceId);

            return Guid.NewGuid().ToString();
        }
    }
}
