// ReSharper disable CheckNamespace

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Settings
{    
    /// <summary>
    /// None is 0, so default(UserOverrideType) is None.
    /// </summary>
    public enum UserOverrideType
    {        
        None,        
        ByUser,        
        ForUser
    }
}
