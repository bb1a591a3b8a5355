/*
 * Adds a WS-Security header to each outgoing client request. ApplyClientBehavior stores the
 * endpoint and registers the object as its own message inspector. BeforeSendRequest then reads the
 * endpoint's ClientCredentials, gets a token serializer from their token manager, wraps a new
 * UserNameSecurityToken in a SecurityHeader and adds that header to the message. SecurityHeader
 * writes the wsse:Security element and leaves its contents to that serializer.
 */
using System;
using System.IdentityModel.Tokens;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Security;
using System.Xml;

namespace OnvifNET.Internals
{
    /// <summary>
    /// Used under Mono only, where a channel with a SecurityBindingElement can't be built
    /// (CanBuildChannelFactory throws NotImplementedException): each request gets the
    /// wsse:Security header that WCF's security channel would have written, with the token
    /// written by the serializer that the endpoint's WSPasswordDigestCredentials hand out through
    /// WSPasswordDigestSecurityTokenManager.
    /// </summary>
    class WSPasswordDigestHeaderBehavior : IEndpointBehavior, IClientMessageInspector
    {
        /// <summary>
        /// Set in ApplyClientBehavior and read on every request, so a request can only be sent
        /// after WCF has applied the client behavior.
        /// </summary>
        ServiceEndpoint mEndpoint;

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            mEndpoint = endpoint;
            // Registering this instance makes WCF call BeforeSendRequest for every message sent
            // through the channel.
            clientRuntime.MessageInspectors.Add(this);
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            // Find returns null when the endpoint has no ClientCredentials behavior, so one must
            // be on the endpoint before the first request.
            var credentials = mEndpoint.Behaviors.Find<ClientCredentials>();
            // The serializer is fetched on every request. The token version selects WS-Security
            // 1.0 token formats.
            var serializer = credentials.CreateSecurityTokenManager().CreateSecurityTokenSerializer(
                MessageSecurityVersion.WSSecurity10WSTrustFebruary2005WSSecureConversationFebruary2005WSSecurityPolicy11BasicSecurityProfile10.SecurityTokenVersion);
            // A new token on every request lets the serializer write a fresh nonce and time for
            // each message.
            var token = new UserNameSecurityToken(credentials.UserName.UserName, credentials.UserName.Password);
            request.Headers.Add(new SecurityHeader(serializer, token));
            // No correlation state is needed, because AfterReceiveReply does nothing.
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }

        class SecurityHeader : MessageHeader
        {
            readonly System.IdentityModel.Selectors.SecurityTokenSerializer mSerializer;
            readonly SecurityToken mToken;

            public SecurityHeader(System.IdentityModel.Selectors.SecurityTokenSerializer serializer, SecurityToken token)
            {
                mSerializer = serializer;
                mToken = token;
            }

            public override string Name => "Security";
            public override string Namespace => "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
            /// <summary>
            /// Because this is true, WriteHeaderAttributes emits mustUnderstand, so the device must
            /// process the header or fault.
            /// </summary>
            public override bool MustUnderstand => true;

            protected override void OnWriteStartHeader(XmlDictionaryWriter writer, MessageVersion messageVersion)
            {
                // The explicit wsse prefix replaces the default prefix. WriteHeaderAttributes adds
                // the attributes that messageVersion requires.
                writer.WriteStartElement("wsse", Name, Namespace);
                WriteHeaderAttributes(writer, messageVersion);
            }

            protected override void OnWriteHeaderContents(XmlDictionaryWriter writer, MessageVersion messageVersion)
            {
                mSerializer.WriteToken(writer, mToken);
            }
        }
    }
}
