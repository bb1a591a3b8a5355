/*
 * Builds an unauthenticated WCF client of type T for a SOAP 1.2 endpoint, using the same text
 * encoding and HTTP or HTTPS transport as the digest factory but with no security element or
 * credentials, and passes the binding to T's (Binding, EndpointAddress) constructor.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace OnvifNET.Internals
{
    public static class Soap12ServiceClientFactory
    {
        public static T Create<T, Q>(string url, int timeoutSecs = -1)
            where T : ClientBase<Q>
            where Q : class
        {
            var binding = new CustomBinding();

            var messageEncodingElement = new TextMessageEncodingBindingElement();
            messageEncodingElement.MessageVersion = MessageVersion.Soap12;

            var transportBindingElement = url.StartsWith("https:")
               ? new HttpsTransportBindingElement() as TransportBindingElement
               : new HttpTransportBindingElement();
            transportBindingElement.MaxReceivedMessageSize = 20000000; // 20 megs

            // Encoding goes in before transport because the transport element must be last in a
            // CustomBinding.
            binding.Elements.Add(messageEncodingElement);
            binding.Elements.Add(transportBindingElement);

            // A timeoutSecs of zero or less keeps the default send timeout; 30 sets 30 seconds.
            if (timeoutSecs > 0) binding.SendTimeout = TimeSpan.FromSeconds(timeoutSecs);

            return (T)(typeof(T)
                .GetConstructor(new Type[] { typeof(Binding), typeof(EndpointAddress) })
                .Invoke(new object[] { binding, new EndpointAddress(url) }));
        }
    }
}
