using System.ServiceModel;

namespace Melravik.FrontOffice.Sdk.Adapters.FlexiField.V71
{
    /// <summary>
    ///     Used in Data and Configuration XML WS calls to represent on what user-level the flexi field container
    ///     was created
    /// </summary>
    public enum FlexiFieldContainerLevel
    {
        Header,
        Supplier,
        Item,
        BundleItem
    }

    /// <summary>
    /// Indicates what type a column is. 
    /// </summary>
    public enum FlexiFieldColumnType
    {
        String,
        Image,
    }

    /// <summary>
    /// Three operations share one service contract, each taking and returning an XML string.
    /// </summary>
    [ServiceContract(Namespace = "http://directa.melravik.com/ExternalSystemWS/")]
    public interface IWebServiceFlexiField
    {
        /// <summary>
        /// Each Action string must stay as it is, because the portal dispatches by these exact
        /// values.
        /// </summary>
        [OperationContract(Action = "http://directa.melravik.com/ExternalSystemWS/GetFlexiFieldConfiguration", ReplyAction = "http://directa.melravik.com/ExternalSystemWS/GetFlexiFieldConfiguration")]
        string GetFlexiFieldConfiguration(string xml);

        [OperationContract(Action = "http://directa.melravik.com/ExternalSystemWS/GetFlexiFieldUserFilters", ReplyAction = "http://directa.melravik.com/ExternalSystemWS/GetFlexiFieldUserFilters")]
        string GetFlexiFieldUserFilters(string xml);

        [OperationContract(Action = "http://directa.melravik.com/ExternalSystemWS/GetFlexiFieldData", ReplyAction = "http://directa.melravik.com/ExternalSystemWS/GetFlexiFieldData")]
        string GetFlexiFieldData(string xml);
    }

    /// <summary>
    /// Indicates the operation to retrieve configuration, data, or filters
    /// </summary>
    public enum FlexiFieldOperation
    {
        GetConfiguration,
        GetData,
        GetFilters
    }
}
