/*
 * Lists two mutual-certificate assertion choices, numbered 0 and 1.
 */
namespace Melravik.Directa.Sdk.Services.WseInterop {
    
    internal enum WseSecurityAssertion : int {
        
        MutualCertificate10 = 0,
        
        MutualCertificate11 = 1,
    }
}
