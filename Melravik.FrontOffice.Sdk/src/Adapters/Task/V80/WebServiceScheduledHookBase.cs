/*
 * Exposes the scheduled task hook as a void service operation. It parses the request XML and hands
 * the settings to an abstract Execute method.
 */
using System.Web;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Ext;
using Melravik.FrontOffice.Sdk.Xml;

namespace Melravik.FrontOffice.Sdk.Adapters.Task.V80
{
    /// <summary>
    /// Uses the same service namespace, document/literal XmlSerializer format and ASP.NET
    /// compatibility setting as the other hook bases.
    /// </summary>
    [ServiceBehavior(Namespace = "http://directa.melravik.com/ExternalSystemWS/")]
    [XmlSerializerFormat(Style = OperationFormatStyle.Document, Use = OperationFormatUse.Literal)]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public abstract class WebServiceScheduledHookBase : WebServiceBase, IWebServiceScheduledHookBase
    {
        #region IWebServiceScheduledHookBase

        /// <summary>
        /// Parsing runs without a try block here, so a malformed request throws straight to the
        /// caller.
        /// </summary>
        public void ExecuteScheduledTask(string xml)
        {
            Execute(ScheduledTaskSettings.CreateFromXml(xml));
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Receives null settings when the request XML was blank, so implementations must handle
        /// null.
        /// </summary>
        protected abstract void Execute(ScheduledTaskSettings scheduledTaskSettings);
        #endregion
    }
}
