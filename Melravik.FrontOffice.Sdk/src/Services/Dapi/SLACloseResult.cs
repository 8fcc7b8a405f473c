/*
 * Outcome values returned by CloseSLA, read by member name, so a reply name missing here cannot be
 * deserialized.
 */
using System.Runtime.Serialization;

// ReSharper disable CheckNamespace

namespace Melravik.FrontOffice.Sdk.Services.Dapi
{
    [DataContract(Namespace="http://directa.melravik.com/DirectaApi/", Name="SLACloseResult")]
    public enum SLACloseResult
    {
        [EnumMember]
        ClosedSuccessfully,
        [EnumMember]
        IsAlreadyClosed,
        [EnumMember]
        HasNotBeenOpened
    }
}
