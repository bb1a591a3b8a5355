/*
 * Reads the port of a Uri or UriBuilder, falling back to 554 when the port is zero or negative.
 */
using Zenbeto.KNXApp.Configuration;
using System;

namespace Zenbeto.KNXApp.XMLGenerator
{
    internal static class UriRtspPort
    {
        private const ushort RTSP_DEFAULT_PORT = 554;

        public static ushort GetRtspPort(this Uri uri) {
            // An rtsp URI given without a port has Port -1, which yields 554.
            return (ushort)(uri.Port <= 0 ? RTSP_DEFAULT_PORT : uri.Port);
        }

        public static ushort GetRtspPort(this UriBuilder uri) {
            return (ushort)(uri.Port <= 0 ? RTSP_DEFAULT_PORT : uri.Port);
        }
    }
}
