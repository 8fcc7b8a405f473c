/*
 * Defines the request lifecycle states that GetRequestStatus returns, and DataContract with
 * EnumMember sends each member's name, so client and service must share every name.
 */
using System.Runtime.Serialization;

// ReSharper disable CheckNamespace

namespace Melravik.FrontOffice.Sdk.Services.Dapi
{
    [DataContract(Namespace="http://directa.melravik.com/DirectaApi/", Name="RequestState")]
    public enum RequestState
    {
        /// <summary>
        /// Draft is the first member, so default(RequestState) is Draft.
        /// </summary>
        [EnumMember]
        Draft,
        [EnumMember]
        ApprovalPending,
        [EnumMember]
        ApprovalOnhold,
        [EnumMember]
        ApprovalDeclined,
        [EnumMember]
        InFulfilment,
        [EnumMember]
        Cancelled,
        [EnumMember]
        Completed
    }
}
