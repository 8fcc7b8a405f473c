/*
 * Builds the DirectaApi client from app settings, choosing basic or anonymous authentication.
 */
using System.Configuration;
using Melravik.FrontOffice.Sdk.Services.Dapi;

namespace AcceleratorADGroupMembershipAdapterBusinessObjects
{
    public class AdapterConfiguration
    {
        /// <summary>
        /// Gets the DirectaApi object from the configuration file.
        /// </summary>
        /// <returns>DirectaApi object</returns>
        public DirectaApi GetDapi()
        {
            DirectaApi dapi;
            // A non-empty DapiUser selects basic authentication with DapiUser and DapiPassword,
            // and an empty one selects anonymous access to DapiUrl. The key must exist, because a
            // missing key reads as null and Length would throw.
            if (ConfigurationManager.AppSettings["DapiUser"].Length > 0)
            {
                dapi = DirectaApi.CreateUsingBasicAuthentication(ConfigurationManager.AppSettings["DapiUrl"], ConfigurationManager.AppSettings["DapiUser"], ConfigurationManager.AppSettings["DapiPassword"]);
            }
            else
            {
                dapi = DirectaApi.CreateUsingAnonymousAuthentication(ConfigurationManager.AppSettings["DapiUrl"]);
            }
            return dapi;
        }

    }
}
