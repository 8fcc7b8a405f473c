using System;
using System.Runtime.Serialization;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Organisation
{
    /// <summary>
    /// Returning lists of localised strings. They come in with known cultures, are
    /// added back with cultures null and are assumed to be the current UI Culture string
    /// </summary>
    [Serializable]
    [DataContract(Name = "LocalisedString", Namespace = "http://directa.melravik.com/DirectaApi/Organisation/")]
    public class LocalisedString
    {
        /// <summary>
        /// Gets or sets the culture code, i.e. which language is this text for
        /// </summary>
        /// <value>
        /// The culture code.
        /// </value>
        [DataMember(EmitDefaultValue = false)]
        public string CultureCode { get; set; }

        /// <summary>
        /// Gets or sets the text to localise.
        /// </summary>
        /// <value>
        /// The text.
        /// </value>
        [DataMember(EmitDefaultValue = false)]
        public string Text { get; set; }
    }
}
