using System;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5
{
    /// <summary>
    /// Bundle information that is collected with a Request.
    /// For use solely as part of RequestItems returned for GetRequest GetCompleteRequest methods
    /// </summary>
    [Serializable]
    public class Bundle 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Bundle"/> class.
        /// </summary>
        public Bundle ()
        {
            // The list starts empty so items can be added straight away. The setter can still
            // replace it with null, so readers should not assume it is set.
            RequestItems = new RequestItemList ();
        }

        /// <summary>
        /// Gets or sets the bundle ID.
        /// ID of parent Bundle
        /// </summary>
        /// <value>The bundle ID.</value>
        public Int32 BundleID { get; set; }

        /// <summary>
        /// Gets or sets the request bundle ID.
        /// Internal use
        /// </summary>
        /// <value>The request bundle ID.</value>
        public Int32 RequestBundleID { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// Internal use
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the request items.
        /// </summary>
        /// <value>The request items.</value>
        public RequestItemList RequestItems { get; set; }
    }
}
