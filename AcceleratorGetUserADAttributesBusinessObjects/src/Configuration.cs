/*
 * Builds the DirectaApi client from app settings. A non-empty DapiUser selects basic
 * authentication with DapiUrl, DapiUser and DapiPassword. Otherwise the client connects
 * anonymously to DapiUrl.
 */
using Melravik.FrontOffice.Sdk.Services.Dapi;
using System.Configuration;

namespace AcceleratorGetUserADAttributesBusinessObjects
{
    public class Configuration
    {
        public static DirectaApi GetDapi()
        {
            DirectaApi dapi;
            if (ConfigurationManager.AppSettings["DapiUser"].Length > 0)
            {
                dapi = DirectaApi.CreateUsingBasicAuthentication(ConfigurationManager.AppSettings["DapiUrl"],
                ConfigurationManager.AppSettings["DapiUser"], ConfigurationManager.AppSettings["DapiPassword"]);
            }
            else
            {
                dapi = DirectaApi.CreateUsingAnonymousAuthentication(ConfigurationManager.AppSettings["DapiUrl"]);
            }
            return dapi;
        }
    }
}
