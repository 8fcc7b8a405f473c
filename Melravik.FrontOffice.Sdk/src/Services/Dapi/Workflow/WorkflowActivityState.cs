// ReSharper disable CheckNamespace

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Workflow
{    
    /// <summary>
    /// Undefined is 0, so an activity state left at its default reads Undefined.
    /// </summary>
    public enum WorkflowActivityState
    {        
        Undefined,        
        Scheduled,        
        Executing,        
        Aborted,        
        Completed
    }
}
