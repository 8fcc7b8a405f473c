/*
 * Name/value pair held in Product.Attributes; each member is left out of the serialized form when
 * null, and neither is required when reading.
 */
using System;
using System.Runtime.Serialization;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Catalogue
{
    [Serializable,DataContract(Name = "ProductAttribute", Namespace = "http://directa.example/DirectaApi/Catalogue/")]
    public class ProductAttribute
    {
        [DataMember(EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Value { get; set; }
    }
}
