/*
 * Lets a WCF service class carry an attribute that names an error-handler type, and installs that
 * handler on the host when the dispatch behavior is applied. Validate and AddBindingParameters do
 * nothing, so ApplyDispatchBehavior is the only member that affects the host. It creates one
 * handler instance and adds it to the error handlers of each channel dispatcher.
 */
using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Web.Routing;

namespace HIFIS.DOMAIN.Classes
{
    public class GlobalErrorBehaviorAttribute : Attribute, IServiceBehavior
    {
        private Type errorHandlerType;

        public GlobalErrorBehaviorAttribute(Type errorHandlerType)
        {
            this.errorHandlerType = errorHandlerType;
        }

        #region IServiceBehavior Members

        public void Validate(ServiceDescription description, ServiceHostBase serviceHostBase)
        {
        }

        public void AddBindingParameters(ServiceDescription description, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection parameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceDescription description, ServiceHostBase serviceHostBase)
        {
            IErrorHandler errorHandler;
            // Activator needs a public parameterless constructor on the stored type, and the cast
            // throws if that type does not implement IErrorHandler. The single instance created
            // here is then shared by every dispatcher in the loop.
            errorHandler = (IErrorHandler)Activator.CreateInstance(errorHandlerType);
            foreach (ChannelDispatcherBase channelDispatcherBase in serviceHostBase.ChannelDispatchers)
            {
                ChannelDispatcher channelDispatcher = channelDispatcherBase as ChannelDispatcher;
                channelDispatcher.ErrorHandlers.Add(errorHandler);
            }
        }

        #endregion IServiceBehavior Members
    }
}
