/*
 * Base WCF service for the XML-based fulfillment hook; it keeps the raw request XML, parses it
 * into FulfillmentHookSettings and passes the result to the subclass's RequestFulfillment
 * overload.
 */
using System.ServiceModel;
using System.ServiceModel.Activation;
using Melravik.Directa.Sdk;
using Melravik.Directa.Sdk.Diagnostics;
using Melravik.Directa.Sdk.PowerShell;
using Melravik.Directa.Sdk.Xml;

namespace Melravik.Directa.Sdk.WebServices.Fulfillment
{
    [ServiceBehavior(Namespace = "http://directa.melravik.com/ExternalSystemWS/")]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [XmlSerializerFormat(Use = OperationFormatUse.Literal, Style = OperationFormatStyle.Document)]
    public abstract class WebServiceFulfillmentHookBase_V80 : IWebServiceFulfillmentHook_V80
    {
        /// <summary>
        /// Set from the incoming XML at the start of each call, before parsing, so it holds the raw
        /// text even when parsing fails.
        /// </summary>
        protected string SettingsXml { get; private set; }

        #region IWebServiceFulfillmentHook_V80 Members

        public string RequestFulfillment(string xml) 
        {
            this.SettingsXml = xml;
            // Null for blank XML, and the null is passed on to the subclass as is.
            FulfillmentHookSettings settings = FulfillmentHookSettings.CreateFromXml(xml);

            return this.RequestFulfillment(settings);
        }

        /// <summary>
        /// Overloads the public operation by parameter type: the string overload implements the
        /// interface, and subclasses implement this one.
        /// </summary>
        protected abstract string RequestFulfillment(FulfillmentHookSettings settings);


        #endregion abstract
    }

}
