/*
 * Declares a WCF validation contract that takes the request id, culture, status, role, free-form
 * parameters, client identifier and API URL, and returns a string.
 */
using System.ServiceModel;

namespace Melravik.FrontOffice.Sdk.Adapters.RequestValidation.V82
{
    [ServiceContract(Namespace = "http://directa.melravik.com/ExternalSystemWS/")]
    public interface IWebServiceRequestValidationHook
    {
        [OperationContract(Action = "http://directa.melravik.com/ExternalSystemWS/RequestValidation", ReplyAction = "http://directa.melravik.com/ExternalSystemWS/RequestValidation")]
        string RequestValidation(int requestId, string cultureCode, string requestStatus, string requestRole, string parameters, string clientIdentifier, string directaAPIUrl);
    }
}
