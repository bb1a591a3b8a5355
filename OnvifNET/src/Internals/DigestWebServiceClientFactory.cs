/*
 * Builds a WCF client of type T for a SOAP 1.2 endpoint that authenticates with a WS-Security
 * UsernameToken. A CustomBinding is assembled, T is created through its (Binding, EndpointAddress)
 * constructor, and the endpoint's credentials behavior is swapped for WSPasswordDigestCredentials
 * carrying the clock offset. CreateSecurityElement supplies the security element everywhere except
 * Mono.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace OnvifNET.Internals
{
    public static class DigestWebServiceClientFactory
    {
        public static T Create<T, Q>(string url, string username, string password, TimeSpan dateTimeDelta, int timeoutSecs = -1)
            where T : ClientBase<Q>
            where Q : class
        {
            var binding = new CustomBinding();

            // Mono can't build a channel with a SecurityBindingElement (CanBuildChannelFactory
            // throws NotImplementedException) and has no AllowInsecureTransport or
            // EnableUnsecuredResponse, so there the element is left out and
            // WSPasswordDigestHeaderBehavior writes the same UsernameToken header.
            bool onMono = Type.GetType("Mono.Runtime") != null;
            // The security element is added first because a CustomBinding's elements form a stack
            // in which the transport must come last.
            if (!onMono)
                binding.Elements.Add(CreateSecurityElement());

            var messageEncodingElement = new TextMessageEncodingBindingElement();
            messageEncodingElement.MessageVersion = MessageVersion.Soap12;

            var transportBindingElement = url.StartsWith("https:")
               ? new HttpsTransportBindingElement() as TransportBindingElement
               : new HttpTransportBindingElement();
            transportBindingElement.MaxReceivedMessageSize = 20000000; // 20 megs

            binding.Elements.Add(messageEncodingElement);
            binding.Elements.Add(transportBindingElement);

            // Zero or the default -1 keeps the binding's default send timeout; 10 gives 10
            // seconds.
            if (timeoutSecs > 0) binding.SendTimeout = TimeSpan.FromSeconds(timeoutSecs);

            // T needs a public (Binding, EndpointAddress) constructor; otherwise GetConstructor
            // returns null and Invoke throws NullReferenceException.
            var client = (T)(typeof(T)
                .GetConstructor(new Type[] { typeof(Binding), typeof(EndpointAddress) })
                .Invoke(new object[] { binding, new EndpointAddress(url) }));

            // Username and password are set only after this swap, so they are never written to the
            // removed default credentials object.
            client.ChannelFactory.Endpoint.Behaviors.Remove<System.ServiceModel.Description.ClientCredentials>();
            client.ChannelFactory.Endpoint.Behaviors.Add(new WSPasswordDigestCredentials
            {
                DateTimeDelta = dateTimeDelta
            });
            if (onMono)
                client.ChannelFactory.Endpoint.Behaviors.Add(new WSPasswordDigestHeaderBehavior());

            // Configure credential information for WS-Security authentication
            client.ClientCredentials.UserName.UserName = username;
            client.ClientCredentials.UserName.Password = password;
            return client;
        }

        static SecurityBindingElement CreateSecurityElement()
        {
            var securityElement = SecurityBindingElement.CreateUserNameOverTransportBindingElement();
            // AllowInsecureTransport lets this username-over-transport element work over plain
            // HTTP, and EnableUnsecuredResponse accepts replies without a security header.
            securityElement.AllowInsecureTransport = true;
            securityElement.EnableUnsecuredResponse = true;
            securityElement.IncludeTimestamp = false;
            securityElement.DefaultAlgorithmSuite = System.ServiceModel.Security.SecurityAlgorithmSuite.Basic256;
            securityElement.MessageSecurityVersion = MessageSecurityVersion.WSSecurity10WSTrustFebruary2005WSSecureConversationFebruary2005WSSecurityPolicy11BasicSecurityProfile10;
            return securityElement;
        }
    }
}
