/*
 * Base for factories that talk to the service over a BasicHttpBinding. Create builds the endpoint
 * from the URL, then builds a binding, copies the size and timeout properties onto it, and lets
 * the subclass configure security and construct the provider. Defaults are applied before
 * ConfigureBinding, so a subclass can override them. The properties can be changed between
 * construction and Create. Each Create copies their current values into a fresh binding, so a
 * change affects only providers created afterwards.
 */
using System;
using System.ServiceModel;

namespace Melravik.Directa.Sdk.Services
{
    public abstract class DirectaApiProviderFactoryBaseHttpBinding : IDirectaApiProviderFactory
    {
        public DirectaApiProviderFactoryBaseHttpBinding()
        {
            // 100 * 1024 * 1024 = 104,857,600 bytes.
            MaxReceivedMessageSize = 100 * 1024 * 1024; // bytes -> 100MB
            ReaderQuotasMaxStringContentLength = Int32.MaxValue;
            ReaderQuotasMaxArrayLength = Int32.MaxValue;
            // Timeout is applied only as the binding's SendTimeout.
            Timeout = TimeSpan.FromSeconds(300);
        }

        protected abstract void ConfigureBinding(BasicHttpBinding basicHttpBinding, EndpointAddress endpointAddress);

        protected abstract IDirectaApiProvider CreateDirectaApiProvider(BasicHttpBinding basicHttpBinding, EndpointAddress endpointAddress);

        public long MaxReceivedMessageSize { get; set; }
        public int ReaderQuotasMaxStringContentLength { get; set; }
        public int ReaderQuotasMaxArrayLength { get; set; }
        public TimeSpan Timeout { get; set; }

        /// <summary>
        /// This is an explicit interface implementation, so it is reachable only through an
        /// IDirectaApiProviderFactory reference. The endpoint is built first because the binding
        /// hooks receive it and can read its URI scheme.
        /// </summary>
        IDirectaApiProvider IDirectaApiProviderFactory.Create(string url)
        {
            EndpointAddress endpointAddress = CreateEndpointAddress(url);
            BasicHttpBinding basicHttpBinding = CreateBasicHttpBinding(endpointAddress);

            // This order lets ConfigureBinding override any default set here.
            SetDefaultBindingValues(basicHttpBinding);
            ConfigureBinding(basicHttpBinding, endpointAddress);

            return CreateDirectaApiProvider(basicHttpBinding, endpointAddress);
        }

        protected virtual BasicHttpBinding CreateBasicHttpBinding(EndpointAddress endpointAddress)
        {
            return new BasicHttpBinding();
        }

        protected virtual EndpointAddress CreateEndpointAddress(string url)
        {
            // A malformed URL makes this constructor throw before any binding is built.
            return new EndpointAddress(url);
        }

        protected virtual void SetDefaultBindingValues(BasicHttpBinding basicHttpBinding)
        {
            basicHttpBinding.MaxReceivedMessageSize = MaxReceivedMessageSize;
            basicHttpBinding.ReaderQuotas.MaxStringContentLength = ReaderQuotasMaxStringContentLength;
            basicHttpBinding.ReaderQuotas.MaxArrayLength = ReaderQuotasMaxArrayLength;
            basicHttpBinding.SendTimeout = Timeout;
        }
    }
}
