using System;
using System.Runtime.Serialization;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Organisation
{
    /// <summary>
    /// A newly created user (not yet saved).
    /// Create a new user using DapiClient's Organisation.CreateNewUser method.
    /// </summary>
    /// <example>
    /// NewUser newUser = Organisation.CreateNewUser ( userName );
    /// newUser.CostCentreCode = // some cost centre code;
    /// newUser.CurrencyCode = // some currency code;
    /// Apply any/all other changes ...
    /// Organisation.SaveNewUser ( newUser );
    /// </example>
    [Serializable]
    [DataContract ( Name = "NewUser", Namespace = "http://directa.melravik.com/DirectaApi/Organisation/")]
    public class NewUser
    {
        #region Properties

        /// <summary>
        /// Gets or sets the user id.
        /// </summary>
        /// <value>
        /// The user id.
        /// </value>
        [DataMember(EmitDefaultValue = false)]
        public string UserId { get; set; }
 
       /// <summary>
        /// Gets or sets the name of the user.
       /// </summary>
       /// <value>
       /// The name of the user.
       /// </value>
        [DataMember(EmitDefaultValue = false)]
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets the email address.
        /// </summary>
        /// <value>
        /// The email address.
        /// </value>
        [DataMember(EmitDefaultValue = false, Order = 2)] 
        public string EmailAddress { get; set; }

        /// <summary>
        /// Gets or sets the client id.
        /// </summary>
        /// <value>
        /// The client id.
        /// </value>
        [DataMember(IsRequired = true, EmitDefaultValue = true, Order = 3)]
        public int? ClientId { get; set; }

        /// <summary>
        /// Gets or sets the culture code.
        /// </summary>
        /// <value>
        /// The culture code.
        /// </value>
        [DataMember(EmitDefaultValue = false, Order = 4)]
        public string CultureCode { get; set; }

        /// <summary>
        /// Gets or sets the access profile id.
        /// </summary>
        /// <value>
        /// The access profile id.
        /// </value>
        [DataMember(EmitDefaultValue = false, Order = 5 )]
        public string AccessProfileId { get; set; }

        /// <summary>
        /// Gets or sets the cost centre code.
        /// </summary>
        /// <value>
        /// The cost centre code.
        /// </value>
        [DataMember(EmitDefaultValue = false, Order = 6 )]
        public string CostCentreCode { get; set; }

        /// <summary>
        /// Gets or sets the line manager user id.
        /// </summary>
        /// <value>
        /// The line manager user id.
        /// </value>
        [DataMember(EmitDefaultValue = false, Order = 7 )]
        public string LineManagerUserId { get; set; }

        /// <summary>
        /// Gets or sets the currency code.
        /// </summary>
        /// <value>
        /// The currency code.
        /// </value>
        [DataMember(EmitDefaultValue = false, Order = 8 )]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets the time zone info id.
        /// </summary>
        /// <value>
        /// The time zone info id.
        /// </value>
        [DataMember ( EmitDefaultValue=false, Order=9 )]
        public string TimeZoneInfoId { get; set; }

        /// <summary>
        /// Gets or sets the delivery address code.
        /// </summary>
        /// <value>
        /// The delivery address code.
        /// </value>
        [DataMember(EmitDefaultValue = false, Order = 10)]
        public string DeliveryAddressCode { get; set; }

        /// <summary>
        /// Gets or sets the invoice address code.
        /// </summary>
        /// <value>
        /// The invoice address code.
        /// </value>
        [DataMember(EmitDefaultValue = false, Order = 11)]
        public string InvoiceAddressCode { get; set; }

        /// <summary>
        /// Gets or sets the department.
        /// </summary>
        /// <value>
        /// The department.
        /// </value>
        [DataMember(EmitDefaultValue = false, Order = 12 )]
        public string Department { get; set; }

        /// <summary>
        /// Gets or sets the telephone.
        /// </summary>
        /// <value>
        /// The telephone.
        /// </value>
        [DataMember(EmitDefaultValue = false, Order = 13 )]
        public string Telephone { get; set; }

        /// <summary>
        /// Gets or sets the fax.
        /// </summary>
        /// <value>
        /// The fax.
        /// </value>
        [DataMember(EmitDefaultValue = false, Order = 14 )]
        public string Fax { get; set; }

        /// <summary>
        /// Gets or sets the job title.
        /// </summary>
        /// <value>
        /// The job title.
        /// </value>
        [DataMember(EmitDefaultValue = false, Order = 15 )]
        public string JobTitle { get; set; }
        #endregion
    }
}
