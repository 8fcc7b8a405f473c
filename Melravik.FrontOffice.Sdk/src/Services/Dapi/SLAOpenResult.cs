/*
 * Outcome values returned by OpenSLA, a separate type from SLACloseResult even though both declare
 * IsAlreadyClosed.
 */
using System.Runtime.Serialization;

// ReSharper disable CheckNamespace

namespace Melravik.FrontOffice.Sdk.Services.Dapi
{
    [DataContract(Namespace="http://directa.melravik.com/DirectaApi/", Name="SLAOpenResult")]
    public enum SLAOpenResult
    {
        [EnumMember]
        OpenedSuccessfully,
        [EnumMember]
        IsAlreadyOpen,
        [EnumMember]
        IsAlreadyClosed
    }
}
