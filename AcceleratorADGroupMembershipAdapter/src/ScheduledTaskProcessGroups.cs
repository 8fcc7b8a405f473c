/*
 * Runs a scheduled task by giving the task's parameter string to a new ScheduledTask object for
 * group membership processing.
 */
using Melravik.FrontOffice.Sdk.Adapters.Task.V80;

using AcceleratorADGroupMembershipAdapterBusinessObjects;


namespace AcceleratorADGroupMembershipAdapter
{
    public class ScheduledTaskProcessGroups : WebServiceScheduledHookBase
    {
        protected override void Execute(Melravik.FrontOffice.Sdk.Adapters.Task.V80.ScheduledTaskSettings scheduledTaskSettings)
        {
            ScheduledTask objScheduleTask = new ScheduledTask();
            // Only ParameterString is passed on from the task settings.
            objScheduleTask.ProcessADGroupMembership(scheduledTaskSettings.ParameterString);
        }
    }
}
