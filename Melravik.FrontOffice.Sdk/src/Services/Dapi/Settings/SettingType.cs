// ReSharper disable CheckNamespace

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Settings
{    
    /// <summary>
    /// Text is 0, so an unset SettingType means Text.
    /// </summary>
    public enum SettingType
    {        
        Text,        
        Password
    }
}
