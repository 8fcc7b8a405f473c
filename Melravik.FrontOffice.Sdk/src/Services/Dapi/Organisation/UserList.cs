using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Melravik.FrontOffice.Sdk.Services.Dapi;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Organisation
{
    /// <summary>
    /// List of users.
    /// Returned by Organisation.GetUsers, Organisation.SearchUsers
    /// </summary>
    [Serializable]
    [XmlType ( TypeName = "UserList", Namespace = "http://directa.melravik.com/DirectaApi/Organisation/" )]
    [DataContract ( Name="UserList", Namespace="http://directa.melravik.com/DirectaApi/Organisation/" )]
    public class UserList
    {
        /// <summary>
        /// Gets or sets the total count. Always the total number of users that match the query no matter what the paging property is - if it is not specified in which case it returns the total count for its parent client.
        /// </summary>
        /// <value>
        /// The total count.
        /// </value>
        [DataMember ( Order = 1 )]
        public int TotalCount { get; set; }

        /// <summary>
        /// Gets or sets the users list. Limited in length by the paging settings
        /// </summary>
        /// <value>
        /// The users.
        /// </value>
        [DataMember ( Order = 2 )]
        public List<User> Users { get; set; }
    }
}
