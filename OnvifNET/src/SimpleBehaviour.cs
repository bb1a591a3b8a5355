/*
 * Hooks WCF client endpoints so each outgoing request and incoming reply writes a line to the
 * console. The extension element lets configuration attach the behavior, the behavior adds the
 * inspector, and the inspector only logs without altering messages.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace OnvifNET
{
    public class SimpleBehaviorExtensionElement : BehaviorExtensionElement
    {
        public override Type BehaviorType
        {
            get
            {
                return typeof(SimpleEndpointBehavior);
            }
        }

        protected override object CreateBehavior()
        {
            return new SimpleEndpointBehavior();
        }
    }
}

namespace OnvifNET
{
    public class SimpleEndpointBehavior : IEndpointBehavior
    {
        /// <summary>
        /// This member and the other empty ones leave bindings, service-side dispatch and
        /// validation unchanged.
        /// </summary>
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {


        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // Each time the behavior is applied, one more inspector is added.
            clientRuntime.MessageInspectors.Add(new SimpleMessageInspector());
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {

        }

        public void Validate(ServiceEndpoint endpoint)
        {

        }
    }
}

namespace OnvifNET
{
    public class SimpleMessageInspector : IClientMessageInspector
    {
        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
            Console.WriteLine("AfterReceiveReply called");
        }

        /// <summary>
        /// Returns no correlation state, which AfterReceiveReply does not use.
        /// </summary>
        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            Console.WriteLine("BeforeSendRequest called");
            return null;
        }
    }
}
