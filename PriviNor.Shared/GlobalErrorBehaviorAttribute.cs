/*
 * When WCF applies dispatch behaviors for the host, the attribute builds one error handler from
 * the stored type and registers it on the host's channel dispatchers; binding parameters and
 * validation are left untouched.
 */
using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace PriviNor.Shared
{
    /// <summary>
    /// Service behavior that adds an instance of the given IErrorHandler type to every channel
    /// dispatcher of the service it decorates.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class GlobalErrorBehaviorAttribute : Attribute, IServiceBehavior
    {
        private readonly Type m_ErrorHandlerType;

        public GlobalErrorBehaviorAttribute(Type errorHandlerType)
        {
            m_ErrorHandlerType = errorHandlerType;
        }

        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            // One instance is created per call and shared by every dispatcher, so the type needs a
            // parameterless constructor and must implement IErrorHandler, or creation or the cast
            // throws.
            IErrorHandler errorHandler = (IErrorHandler)Activator.CreateInstance(m_ErrorHandlerType);
            // Entries that are not ChannelDispatcher get no handler.
            foreach (ChannelDispatcherBase dispatcherBase in serviceHostBase.ChannelDispatchers)
            {
                (dispatcherBase as ChannelDispatcher)?.ErrorHandlers.Add(errorHandler);
            }
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }
    }
}
