using Melravik.FrontOffice.Sdk.Adapters.RequestValidation.V82;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using Melravik.FrontOffice.Sdk.Domain.RequestValidation;

namespace AcceleratorRequestFieldValidation
{
    /// <summary>
    /// Adds no members, so every validation call uses the base hook's default behaviour unchanged.
    /// </summary>
    public class AcceleratorRequestFieldValidation : WebServiceRequestValidationHookBase
    {
        
    }
}
