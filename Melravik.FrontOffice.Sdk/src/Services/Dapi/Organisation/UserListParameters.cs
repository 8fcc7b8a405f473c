using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Organisation
{
    /// <summary>
    /// Various approaches to GetUsers().
    /// </summary>
    [Serializable]
    [DataContract ( Name="UserListParameters", Namespace = "http://directa.melravik.com/DirectaApi/Organisation/" )]
    [XmlType ( TypeName = "UserListParameters", Namespace = "http://directa.melravik.com/DirectaApi/Organisation/" )]
    public class UserListParameters
    {
        /// <summary>
        /// Gets or sets the client id. Required if SearchText and PageNumber, PageSize used, otherwise - for certain value of text - not required. Assumed current client if not specified.
        /// </summary>
        /// <value>
        /// The client id.
        /// </value>
        [DataMember ( Order = 1 )]
        public int? ClientId { get; set; }

        /// <summary>
        /// Gets or sets the search text. Sucessful call without paging queries on:
        ///		Username, Firstname, Surname, Email.
        /// </summary>
        /// <value>
        /// The search text.
        /// </value>
        [DataMember ( Order = 2 )]
        public string SearchText { get; set; }

        /// <summary>
        /// Gets or sets the status. If status is not present assume All
        /// </summary>
        /// <value>
        /// The status.
        /// </value>
        [DataMember ( Order = 3 )]
        public Status Status { get; set; }

        /// <summary>
        /// Gets or sets the page number. Will assume value 1 if user does not supply paging info. Required if SearchText parameter supplied.
        /// </summary>
        /// <value>
        /// The page number.
        /// </value>
        [DataMember ( Order = 4 )]
        public int PageNumber { get; set; }

        /// <summary>
        /// Gets or sets the size of the page. Will assume the the OData service default page size of 20 if user does not supply. Required if SearchText parameter supplied.
        /// </summary>
        /// <value>
        /// The size of the page.
        /// </value>
        [DataMember ( Order = 5 )]
        public int PageSize { get; set; }
    }
}
