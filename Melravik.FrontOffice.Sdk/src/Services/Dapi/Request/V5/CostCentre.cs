using System;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5
{
    /// <summary>
    /// CostCentre (brief summary version for request) in the Melravik FrontOffice.
    /// </summary>
    [Serializable]
    public class CostCentre
    {
        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        /// <value>
        /// The code.
        /// </value>
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }
    }
}
