/*
 * Formats a Uri as the host alone when the port is 0 or the scheme's default, and as host:port
 * otherwise.
 */
using System;

namespace OnvifNET
{
    public static class UriExtensions
    {
        public static string GetHostAndPort(this Uri uri)
        {
            return uri.Host + (uri.Port == 0 || uri.IsDefaultPort ? "" : ":" + uri.Port);
        }
    }
}
