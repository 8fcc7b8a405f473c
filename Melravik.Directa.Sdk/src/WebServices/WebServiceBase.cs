/*
 * Gives web services an AdditionalData object created on first read and reused for later reads on
 * the same instance.
 */
namespace Melravik.Directa.Sdk.WebServices {
    using System.ServiceModel.Activation;
    using Melravik.Directa.Sdk.Xml;
	
    public abstract class WebServiceBase {
        #region Private variables
        private AdditionalData additionalData;
        #endregion // Private variables
        #region Public Properties
        public AdditionalData AdditionalData {
            get {
                if (this.additionalData == null) {
                    // A service that never reads the property never calls Create.
                    this.additionalData = AdditionalData.Create();
                }
                return this.additionalData;
            }
        }
        #endregion // Public Properties
    }
}
