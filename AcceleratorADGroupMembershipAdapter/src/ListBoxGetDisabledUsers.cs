using Melravik.FrontOffice.Sdk.Adapters.FlexiField.V71;
using System.Collections.Generic;

namespace AcceleratorADGroupMembershipAdapter
{
    /// <summary>
    /// Lays out a two-column pick list for disabled users.
    /// </summary>
    public class ListBoxGetDisabledUsers : WebServiceFlexiFieldBase
    {
        public override FlexiFieldConfiguration GetFlexiFieldConfiguration(FlexiFieldSettings flexiFieldSettings)
        {
            FlexiFieldConfiguration fieldConfiguration = new FlexiFieldConfiguration();

            // With width 0 the Code column carries the key value without taking display space, and
            // Name is the column users see.
            fieldConfiguration.Columns = new List<FlexiFieldColumn> {
                new FlexiFieldColumn { ColumnType=FlexiFieldColumnType.String, Heading = "Code", Name = "Code", Width = 0}, 
                new FlexiFieldColumn { ColumnType=FlexiFieldColumnType.String, Heading = "Name", Name = "Name", Width = 200 }
            };
            // Both the key and display names must match a column Name above, or the field cannot
            // resolve its selection.
            fieldConfiguration.KeyColumnName = "Code";
            fieldConfiguration.DisplayColumnName = "Name";

            // If you want to use paging, searching or User filtering
            // you have to enable this in the configuration
            fieldConfiguration.PagingEnabled = false;
            fieldConfiguration.SearchingEnabled = false;
            fieldConfiguration.UserFilteringEnabled = false;

            return fieldConfiguration;
        }

        /// <summary>
        /// No rows are supplied here, so the field gets its data from its configuration alone.
        /// </summary>
        public override FlexiFieldData GetFlexiFieldData(FlexiFieldSettings flexiFieldSettings)
        {
            // If you use a static configuration, you don't need to implement the GetFlexiFieldData method 
            // and can return null
            return null;
        }
    }
}
