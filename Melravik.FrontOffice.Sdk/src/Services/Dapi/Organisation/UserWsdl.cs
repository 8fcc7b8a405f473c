/*
 * Data contract shapes for a user list and its users in the organisation namespace. The data
 * contract serializer writes members without an Order first, alphabetically, and then the rest by
 * Order, so UserId and UserName come first.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Organisation
{
    [Serializable]
    [DataContract(Name = "UserList", Namespace = "http://dapi.example/DirectaApi/Organisation/")]
    [XmlType(TypeName = "UserList", Namespace = "http://dapi.example/DirectaApi/Organisation/")]
    public class UserListWsdl
    {
        [DataMember(Order = 1)]
        public int TotalCount { get; set; }

        [DataMember(Order = 2)]
        public List<UserWsdl> Users { get; set; }
    }

    [Serializable]
    [DataContract(Name = "User", Namespace = "http://dapi.example/DirectaApi/Organisation/")]
    public class UserWsdl
    {
        /// <summary>
        /// EmitDefaultValue false leaves this member out when it is null. The same holds for each
        /// string and for the access right list below.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string UserId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string UserName { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string EmailAddress { get; set; }

        /// <summary>
        /// IsRequired makes deserialization fail when the element is absent. Because default values
        /// are emitted, a null ClientId is still written as a nil element.
        /// </summary>
        [DataMember(IsRequired = true, Order = 3)]
        public int? ClientId { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 4)]
        public string CultureCode { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 5)]
        public string AccessProfileId { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 6)]
        public string CostCentreCode { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 7)]
        public string LineManagerUserId { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 8)]
        public string CurrencyCode { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 9)]
        public string TimeZoneInfoId { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 10)]
        public string DeliveryAddressCode { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 11)]
        public string InvoiceAddressCode { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 12)]
        public string Department { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 13)]
        public string Telephone { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 14)]
        public string Fax { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 15)]
        public string JobTitle { get; set; }

        /// <summary>
        /// Order 16 places the access rights last, and a null list is left out of the output.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 16)]
        public AccessRightList AccessRights { get; set; }
    }
}
