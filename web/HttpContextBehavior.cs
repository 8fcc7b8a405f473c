// Part of the host (the start), not of the program: Mono ignores aspNetCompatibilityEnabled, so inside
// a WCF operation HttpContext.Current is null. This service behavior, registered in web.config, sets
// it from the HttpContext that Mono's WCF request context holds, for the time of each call.
using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Web;

namespace Melravik.Host
{
    /// <summary>
    /// Installs itself as a call context initializer on every operation. It keeps no fields, so the
    /// single instance serves all calls; the state of each call travels as correlation state.
    /// </summary>
    public class HttpContextBehavior : IServiceBehavior, ICallContextInitializer
    {
        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            // Walks every channel dispatcher, endpoint and operation, so each service operation
            // gets the initializer.
            foreach (ChannelDispatcher channelDispatcher in serviceHostBase.ChannelDispatchers)
            {
                foreach (EndpointDispatcher endpointDispatcher in channelDispatcher.Endpoints)
                {
                    foreach (DispatchOperation operation in endpointDispatcher.DispatchRuntime.Operations)
                    {
                        operation.CallContextInitializers.Add(this);
                    }
                }
            }
        }

        /// <summary>
        /// The previous HttpContext.Current is returned, and WCF hands it back to AfterInvoke as
        /// correlationState.
        /// </summary>
        public object BeforeInvoke(InstanceContext instanceContext, IClientChannel channel, Message message)
        {
            var previous = HttpContext.Current;
            // HttpRequestContext.Context is an AspNetHttpContextInfo whose Source is the request's HttpContext.
            var requestContext = OperationContext.Current == null ? null : OperationContext.Current.RequestContext;
            // Properties are read by name through reflection. Any missing step yields null, and
            // HttpContext.Current is then left as it was.
            var contextInfo = requestContext == null ? null : GetProperty(requestContext, "Context");
            var httpContext = contextInfo == null ? null : GetProperty(contextInfo, "Source") as HttpContext;
            if (httpContext != null)
            {
                HttpContext.Current = httpContext;
            }
            return previous;
        }

        public void AfterInvoke(object correlationState)
        {
            // Restores the value from before the call, null included.
            HttpContext.Current = (HttpContext)correlationState;
        }

        /// <summary>
        /// Reads a public property by name, returning null when the type has none.
        /// </summary>
        private static object GetProperty(object target, string name)
        {
            var property = target.GetType().GetProperty(name);
            return property == null ? null : property.GetValue(target, null);
        }

        /// <summary>
        /// Nothing to add; the behavior only acts in ApplyDispatchBehavior.
        /// </summary>
        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }
    }

    /// <summary>
    /// Lets web.config register the behavior as a behavior extension; each CreateBehavior call
    /// returns a new HttpContextBehavior.
    /// </summary>
    public class HttpContextBehaviorElement : BehaviorExtensionElement
    {
        public override Type BehaviorType
        {
            get { return typeof(HttpContextBehavior); }
        }

        protected override object CreateBehavior()
        {
            return new HttpContextBehavior();
        }
    }
}
