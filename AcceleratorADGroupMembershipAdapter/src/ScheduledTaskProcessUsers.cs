/*
 * Scheduled task hook whose Execute body is empty, so each scheduled run ends without doing any
 * work.
 */
using Melravik.FrontOffice.Sdk.Adapters.Task.V80;

using AcceleratorADGroupMembershipAdapterBusinessObjects;


namespace AcceleratorADGroupMembershipAdapter
{
    public class ScheduledTaskProcessUsers : WebServiceScheduledHookBase
    {
        protected override void Execute(Melravik.FrontOffice.Sdk.Adapters.Task.V80.ScheduledTaskSettings scheduledTaskSettings)
        {
        }
    }
}
