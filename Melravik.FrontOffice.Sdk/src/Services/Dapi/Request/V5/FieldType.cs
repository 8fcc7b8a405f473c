// ReSharper disable CheckNamespace

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5
{    
    /// <summary>
    /// Members are numbered from 0 in order, Checkbox 0 through Attachment 12, so inserting one
    /// mid-list shifts every later value.
    /// </summary>
    public enum FieldType
    {        
        Checkbox,        
        CostCentre,        
        Date,        
        Division,        
        Email,        
        URL,        
        List,        
        ExternalListbox,        
        TreeView,        
        Number,        
        Text,        
        Time,        
        Attachment
    }
}
