/*
 * The base for web service adapters; it gives each instance its own additional data object,
 * created when it is first needed.
 */
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace Melravik.FrontOffice.Sdk.Adapters
{
    public abstract class WebServiceBase
    {
        private AdditionalData additionalData;

        public AdditionalData AdditionalData
        {
            get
            {
                // The object is created on the first read and the same one is returned afterwards.
                if (this.additionalData == null)
                {
                    this.additionalData = AdditionalData.Create();
                }

                return this.additionalData;
            }
        }
    }
}
