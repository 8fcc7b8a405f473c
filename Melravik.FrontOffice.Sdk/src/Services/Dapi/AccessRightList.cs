/*
 * A list of access right strings shaped for data contract serialization, with each entry written
 * as an element named string.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Melravik.FrontOffice.Sdk.Services.Dapi
{
    [Serializable]
    [CollectionDataContract(Name = "AccessRightList", Namespace = "http://dapi.example/DirectaApi/Organisation/", ItemName = "string")]
    public class AccessRightList : List<string>
    {
    }
}
