/*
 * The web service entry point for request validation. It hands the arguments to a subclass and
 * returns that subclass's result as XML.
 */
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace Melravik.FrontOffice.Sdk.Adapters.RequestValidation.V82
{
    [ServiceBehavior(Namespace = "http://directa.example/ExternalSystemWS/")]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [XmlSerializerFormat(Use = OperationFormatUse.Literal, Style = OperationFormatStyle.Document)]
    public abstract class WebServiceRequestValidationHookBase : WebServiceBase, IWebServiceRequestValidationHook
    {
        /// <summary>
        /// Subclasses do the validation; returning null is allowed.
        /// </summary>
        protected abstract RequestValidationResult ProcessRequestValidationHook(int requestId, string cultureCode, string requestStatus, string requestRole, string parameters, string clientIdentifier, string directaAPIUrl);

        public string RequestValidation(int requestId, string cultureCode, string requestStatus, string requestRole, string parameters, string clientIdentifier, string directaAPIUrl)
        {
            var validationResult = this.ProcessRequestValidationHook(requestId, cultureCode, requestStatus, requestRole, parameters, clientIdentifier, directaAPIUrl);

            // A null result is answered with an empty string, while the event hook service answers
            // null in the same case.
            if (validationResult != null)
            {
                return validationResult.ToXml();
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
