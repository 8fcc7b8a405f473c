/*
 * Lists the actions a catalogue entry can trigger, exchanged with the service as a DataContract
 * enum whose member names are the wire values.
 */
using System;
using System.Runtime.Serialization;

// ReSharper disable CheckNamespace

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Catalogue
{
    [Serializable]
    [DataContract(Namespace="http://directa.melravik.com/DirectaApi/Catalogue/", Name="ActionType")]
    public enum ActionType
    {
        [EnumMember]
        CreateRequest,
        [EnumMember]
        OpenNewWindow,
        [EnumMember]
        OpenSameWindow,
        [EnumMember]
        ImmediateDownload,
        /// <summary>
        /// None comes last, so default(ActionType) is CreateRequest, not None.
        /// </summary>
        [EnumMember]
        None
    }
}
