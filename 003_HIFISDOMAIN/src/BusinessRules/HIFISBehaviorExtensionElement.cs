/*
 * Provides a WCF service behavior, which can be registered from configuration, that places an
 * authentication check in front of service operations. When the host applies it, a private
 * inspector is added as a message inspector on each endpoint and as a parameter inspector on each
 * operation. Its BeforeCall validates an Authentication argument, or compares an
 * UnAuthenticatedAppToken key against one rebuilt from the application GUID, or else rejects the
 * call unless the operation is exempt or belongs to the metadata exchange contract. Rejections are
 * FaultExceptions with the code "AuthenticationError"; the other hooks do nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel;
using HIFIS.DOMAIN.Utilities;
using System.ServiceModel.Web;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.BusinessServices;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using Message = System.ServiceModel.Channels.Message;

namespace HIFIS.DOMAIN.BusinessRules
{
    public class HIFISBehaviorExtensionElement : BehaviorExtensionElement, IServiceBehavior
    {
        public override Type BehaviorType
        {
            get { return typeof(HIFISBehaviorExtensionElement); }
        }

        /// <summary>
        /// The configuration element itself serves as the behavior instance, which matches
        /// BehaviorType reporting this same class.
        /// </summary>
        protected override object CreateBehavior()
        {
            return this;
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
            return;
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            endpointDispatcher.DispatchRuntime.MessageInspectors.Add(new HifisMessageInspector());
            foreach (DispatchOperation op in endpointDispatcher.DispatchRuntime.Operations)
                op.ParameterInspectors.Add(new HifisMessageInspector());
        }

        /// <summary>
        /// Walks every channel dispatcher and endpoint the host has, including metadata endpoints,
        /// which is why BeforeCall lets the IMetadataExchange contract through.
        /// </summary>
        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            foreach (ChannelDispatcher dispatcher in serviceHostBase.ChannelDispatchers)
            {
                foreach (EndpointDispatcher endpointDispatcher in dispatcher.Endpoints)
                {
                    endpointDispatcher.DispatchRuntime.MessageInspectors.Add(new HifisMessageInspector());
                    foreach (DispatchOperation op in endpointDispatcher.DispatchRuntime.Operations)
                        op.ParameterInspectors.Add(new HifisMessageInspector());
                }
            }
        }

        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase,
            System.Collections.ObjectModel.Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
            return;
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase) { }
        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime) { return; }
        public void Validate(ServiceEndpoint endpoint) { return; }

        private class HifisMessageInspector : IParameterInspector, IDispatchMessageInspector
        {
            //Any server calls not in this list will require Authentication
            private List<string> exemptCalls = new List<string>() { "ValidateUser", "GetSettingsUnauthenticated", "LogError" };

            public object BeforeCall(string operationName, object[] inputs)
            {
                // With a null inputs array the call is allowed through without any check.
                if (inputs != null)
                {
                    //Look for authentication in inputs
                    if (inputs.Any(i => i != null && i.GetType() == typeof(Authentication)))
                    {
                        Authentication af = (Authentication)inputs.Where(i => i != null && i.GetType() == typeof(Authentication)).FirstOrDefault();

                        // On failed validation, the user's cache entry is removed before the fault
                        // is thrown.
                        if (!new HIFISSecurity().ValidateAuthenticationID(af))
                        {
                            CacheManager cm = new CacheManager();
                            cm.Remove(HIFISUserCache.GetUserVitals(af).UserCache);
                            throw new FaultException(new FaultReason(HIFIS.ENUMS.Labels.Labels.msgFailedAuthentication), new FaultCode("AuthenticationError"));
                        }
                        // The culture is updated only when the caller sends one.
                        if (af.CurrentCulture != null) { Helper.UpdateCulture(af); }
                    }
                    //Look for App Token in inputs
                    else if (inputs.Any(i => i != null && i.GetType() == typeof(UnAuthenticatedAppToken)))
                    {
                        UnAuthenticatedAppToken upToken = (UnAuthenticatedAppToken)inputs.Where(i => i != null && i.GetType() == typeof(UnAuthenticatedAppToken)).FirstOrDefault();
                        ApplicationSettingsService appService = new ApplicationSettingsService();
                        Guid appGUID = appService.GetGUID();
                        // The expected token is rebuilt from the application GUID on every call,
                        // and only its Key is compared with the one sent.
                        UnAuthenticatedAppToken appToken = HIFISSecurity.CreateToken(appGUID.ToString());
                        //Ignore equality of timestamp for comparison
                        if (appToken.Key != upToken.Key)
                        {
                            throw new FaultException(new FaultReason(HIFIS.ENUMS.Labels.Labels.msgFailedAuthentication), new FaultCode("AuthenticationError"));
                        }
                    }
                    else if (!exemptCalls.Contains(operationName))
                    {
                        //Catch requests for WSDL
                        string contract = OperationContext.Current.EndpointDispatcher.ContractName;
                        // Metadata requests return here with no fault, while any other call
                        // without credentials on a non-exempt operation is rejected with the
                        // no-authentication message.
                        if (contract == "IMetadataExchange") { return null; }
                        throw new FaultException(new FaultReason(HIFIS.ENUMS.Labels.Labels.msgNoAuthentication), new FaultCode("AuthenticationError"));
                    }
                }
                // The null correlation state is passed on to AfterCall, which ignores it.
                return null;
            }

            public void AfterCall(string operationName, object[] outputs, object returnValue, object correlationState)
            {
                return;
            }

            /// <summary>
            /// Registered as a message inspector, but both message hooks return without doing any
            /// work.
            /// </summary>
            public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
            {
                return null;
            }

            public void BeforeSendReply(ref Message reply, object correlationState) { }
        }
    }
}
