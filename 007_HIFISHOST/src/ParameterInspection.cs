/*
 * Wraps the invoker of each operation on the service's contract endpoints in an InspectedInvoker.
 * That invoker calls BeforeCall on each of the operation's parameter inspectors, runs the original
 * invoker, then gives each inspector AfterCall with the state its BeforeCall returned. The
 * wrapping happens once, when the host applies service behaviors on open; later calls go through
 * the wrapper with no shared state beyond the operation it holds.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace HIFIS.HOST
{
    /// <summary>
    /// Runs the parameter inspectors of every operation around its call. Mono's WCF dispatcher doesn't call
    /// IParameterInspector itself, and HIFIS checks each caller's Authentication in one
    /// (HIFIS.DOMAIN.BusinessRules.HIFISBehaviorExtensionElement).
    /// </summary>
    public class ParameterInspection : IServiceBehavior
    {
        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        /// <summary>
        /// The original invoker is kept inside the wrapper, so it still does the work and the
        /// wrapper only adds the inspector calls.
        /// </summary>
        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            // the service's own endpoints; the metadata (WSDL) endpoint answers without authentication
            foreach (ChannelDispatcher channelDispatcher in serviceHostBase.ChannelDispatchers)
                foreach (EndpointDispatcher endpointDispatcher in channelDispatcher.Endpoints)
                    if (serviceDescription.Endpoints.Any(endpoint => endpoint.Contract.Name == endpointDispatcher.ContractName))
                        foreach (DispatchOperation operation in endpointDispatcher.DispatchRuntime.Operations)
                            operation.Invoker = new InspectedInvoker(operation, operation.Invoker);
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }

        private class InspectedInvoker : IOperationInvoker
        {
            private readonly DispatchOperation _operation;
            private readonly IOperationInvoker _inner;

            public InspectedInvoker(DispatchOperation operation, IOperationInvoker inner)
            {
                _operation = operation;
                _inner = inner;
            }

            /// <summary>
            /// Reports the inner invoker's mode, so the dispatcher chooses Invoke or the Begin and
            /// End pair as it would without the wrapper.
            /// </summary>
            public bool IsSynchronous { get { return _inner.IsSynchronous; } }

            public object[] AllocateInputs()
            {
                return _inner.AllocateInputs();
            }

            public object Invoke(object instance, object[] inputs, out object[] outputs)
            {
                // ToList runs every BeforeCall now, in list order, before the operation. If one of
                // them throws, the operation never runs and no AfterCall is made.
                var states = _operation.ParameterInspectors.Select(inspector => inspector.BeforeCall(_operation.Name, inputs)).ToList();
                // If the operation throws, no AfterCall runs.
                object result = _inner.Invoke(instance, inputs, out outputs);
                // Calls pair by index: inspector i gets states[i]. With two inspectors whose
                // BeforeCall returns A and B, the first gets A back and the second gets B, so the
                // list must not change between the two loops.
                for (int i = 0; i < states.Count; i++)
                    _operation.ParameterInspectors[i].AfterCall(_operation.Name, outputs, result, states[i]);
                return result;
            }

            /// <summary>
            /// The asynchronous path passes straight through, so inspectors run only for operations
            /// invoked synchronously.
            /// </summary>
            public IAsyncResult InvokeBegin(object instance, object[] inputs, AsyncCallback callback, object state)
            {
                return _inner.InvokeBegin(instance, inputs, callback, state);
            }

            public object InvokeEnd(object instance, out object[] outputs, IAsyncResult result)
            {
                return _inner.InvokeEnd(instance, out outputs, result);
            }
        }
    }
}
