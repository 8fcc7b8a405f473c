// ReSharper disable CheckNamespace

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Organisation
{    
    /// <summary>
    /// Without explicit values these run 0 to 2, so default(Status) is AnyActive.
    /// </summary>
    public enum Status
    {        
        AnyActive,        
        Dormant,        
        Disabled
    }
}
