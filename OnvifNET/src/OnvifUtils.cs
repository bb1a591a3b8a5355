/*
 * Builds an ONVIF device-management URL from a host text with an optional port.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Discovery;
using OnvifNET.Internals;
using OnvifNET.Onvif.DeviceMgmt;
using OnvifNET.Onvif.Media;

namespace OnvifNET
{
    public static class OnvifUtils
    {
        public const string DEVICE_MGMT_STANDARD_PATH = "/onvif/device_service";

        /// <summary>
        /// For host:port input the text is split at the first colon and the port argument is
        /// overwritten. Non-numeric text after the colon sets port 0, which omits the port. For
        /// example, cam:8080 yields host cam, port 8080 and the standard path.
        /// </summary>
        public static string GetDeviceMgmtUrl(string ipaddr, int port = 0, bool secure = false)
        {
            if (ipaddr.Contains(":"))
            {
                int p = ipaddr.IndexOf(':');
                int.TryParse(ipaddr.Substring(p + 1), out port);
                ipaddr = ipaddr.Substring(0, p);
            }
            return "http" + (secure ? "s" : "") + "://" + ipaddr + (port > 0 ? ":" + port : "") + DEVICE_MGMT_STANDARD_PATH;
        }
    }
}
