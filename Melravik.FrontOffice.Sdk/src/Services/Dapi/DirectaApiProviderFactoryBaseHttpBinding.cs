/*
 * Template for SOAP providers over a BasicHttpBinding. Create builds the endpoint address, then
 * the binding, copies this object's size and timeout settings onto it, lets the subclass adjust
 * security, and finally has the subclass open the channel. The address is built first because
 * ConfigureBinding looks at its URI scheme. Creating the address and the binding are virtual, so a
 * subclass can replace either one.
 */
using System;
using System.ServiceModel;

namespace Melravik.FrontOffice.Sdk.Services.Dapi
{
    abstract class DirectaApiProviderFactoryBaseHttpBinding : IDirectaApiProviderFactory
    {
        public DirectaApiProviderFactoryBaseHttpBinding()
        {
            // 104857600 bytes is 100 × 1024 × 1024, or 100 MB. The string and array quotas are
            // unbounded at int.MaxValue.
            MaxReceivedMessageSize = 104857600;
            ReaderQuotasMaxStringContentLength = int.MaxValue;
            ReaderQuotasMaxArrayLength = int.MaxValue;
            Timeout = TimeSpan.FromSeconds(300);
        }

        public long MaxReceivedMessageSize { get; set; }

        public int ReaderQuotasMaxStringContentLength { get; set; }

        public int ReaderQuotasMaxArrayLength { get; set; }

        public TimeSpan Timeout { get; set; }

        IDirectaApiProvider IDirectaApiProviderFactory.Create(string url)
        {
            EndpointAddress endpointAddress = CreateEndpointAddress(url);
            BasicHttpBinding basicHttpBinding = CreateBasicHttpBinding(endpointAddress);

            // Defaults go on before ConfigureBinding, so a subclass can still override them;
            // reversing the order would let these properties overwrite subclass settings.
            SetDefaultBindingValues(basicHttpBinding);
            ConfigureBinding(basicHttpBinding, endpointAddress);

            return CreateDirectaApiProvider(basicHttpBinding, endpointAddress);
        }

        protected abstract void ConfigureBinding(BasicHttpBinding basicHttpBinding, EndpointAddress endpointAddress);
        protected abstract IDirectaApiProvider CreateDirectaApiProvider(BasicHttpBinding basicHttpBinding, EndpointAddress endpointAddress);

        protected virtual BasicHttpBinding CreateBasicHttpBinding(EndpointAddress endpointAddress)
        {
            return new BasicHttpBinding();
        }

        protected virtual EndpointAddress CreateEndpointAddress(string url)
        {
            return new EndpointAddress(url);
        }

        protected virtual void SetDefaultBindingValues(BasicHttpBinding basicHttpBinding)
        {
            basicHttpBinding.MaxReceivedMessageSize = MaxReceivedMessageSize;
            basicHttpBinding.ReaderQuotas.MaxStringContentLength = ReaderQuotasMaxStringContentLength;
            basicHttpBinding.ReaderQuotas.MaxArrayLength = ReaderQuotasMaxArrayLength;
            // Only SendTimeout comes from Timeout; the other binding timeouts keep their own
            // values.
            basicHttpBinding.SendTimeout = Timeout;
        }
    }
}
