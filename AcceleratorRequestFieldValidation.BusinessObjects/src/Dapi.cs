/*
 * Creates the DirectaApi client used to read requests and settings, with the service address and
 * credentials taken from app settings.
 */
using System.Configuration;

namespace AcceleratorRequestFieldValidation.BusinessObjects
{
    public class Dapi
    {
        public static Melravik.FrontOffice.Sdk.Services.Dapi.DirectaApi GetDapi()
        {
            Melravik.FrontOffice.Sdk.Services.Dapi.DirectaApi dapi;

            // A non-empty DapiUser selects basic authentication with DapiUser and DapiPassword,
            // and an empty one selects anonymous access; the DapiUser key must be present, because
            // a missing key yields null.
            if (System.Configuration.ConfigurationManager.AppSettings["DapiUser"].Length > 0)
            {
                dapi = Melravik.FrontOffice.Sdk.Services.Dapi.DirectaApi.CreateUsingBasicAuthentication(System.Configuration.ConfigurationManager.AppSettings["DapiUrl"], System.Configuration.ConfigurationManager.AppSettings["DapiUser"], System.Configuration.ConfigurationManager.AppSettings["DapiPassword"]);
            }
            else
            {
                dapi = Melravik.FrontOffice.Sdk.Services.Dapi.DirectaApi.CreateUsingAnonymousAuthentication(System.Configuration.ConfigurationManager.AppSettings["DapiUrl"]);
            }

            return dapi;
        }

    }
}
