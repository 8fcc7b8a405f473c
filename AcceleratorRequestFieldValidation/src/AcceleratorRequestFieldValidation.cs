using Melravik.FrontOffice.Sdk.Adapters.RequestValidation.V82;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using AcceleratorRequestFieldValidation.BusinessObjects;

namespace AcceleratorRequestFieldValidation
{
    /// <summary>
    /// Runs the business objects' ValidationHook for the request, with the rule set the server
    /// passes in parameters.
    /// </summary>
    public class AcceleratorRequestFieldValidation : WebServiceRequestValidationHookBase
    {
        protected override RequestValidationResult ProcessRequestValidationHook(int requestId, string cultureCode, string requestStatus, string requestRole, string parameters, string clientIdentifier, string directaAPIUrl)
        {
            return new ValidationHook().ProcessHook(requestId, parameters);
        }
    }
}
