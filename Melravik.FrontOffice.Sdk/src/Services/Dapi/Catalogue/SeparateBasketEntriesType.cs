/*
 * Chooses how basket entries are split for a catalogue item, exchanged with the service by member
 * name.
 */
using System;
using System.Runtime.Serialization;

// ReSharper disable CheckNamespace

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Catalogue
{
    [Serializable]
    [DataContract(Namespace="http://directa.melravik.com/DirectaApi/Catalogue/", Name="SeparateBasketEntriesType")]
    public enum SeparateBasketEntriesType
    {
        [EnumMember]
        No,
        [EnumMember]
        Yes,
        /// <summary>
        /// Renaming any member here breaks exchange with the service, since each name is what gets
        /// serialized.
        /// </summary>
        [EnumMember]
        Yes_Multiple_Qty
    }
}
