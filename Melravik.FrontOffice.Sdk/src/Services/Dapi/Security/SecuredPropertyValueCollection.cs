/*
 * A list of SecuredPropertyValue items whose data contract names the collection
 * SecuredPropertyValueCollection and each element SecuredPropertyValue.
 */
using System;
using System.Collections.Generic;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Security
{
    /// <summary>
    /// Collection object returned from WCF service
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name = "SecuredPropertyValueCollection", Namespace = "http://directa.melravik.com/DirectaApi/", ItemName = "SecuredPropertyValue")]
    public class SecuredPropertyValueCollection : List<SecuredPropertyValue>
    {
        public SecuredPropertyValueCollection()
        {
        }
    }
}
