using System;
using tuwien.auto.calimero;
using tuwien.auto.calimero.link;
using tuwien.auto.calimero.link.medium;
using tuwien.auto.calimero.mgmt;

namespace Zenbeto.KNXApp.XMLGenerator.Utilities
{
    public static class CalimeroUtils
    {
        /// <summary>
        /// Object type for IP system management
        /// </summary>
        public const int IPObjType = 11;

        /// <summary>
        /// Create a remote property service adapter from a remote individual address, using
        /// the supplied local and host addresses for KNXnet/IP encapsulation.
        /// </summary>
        /// <param name="local">The local IP address.</param>
        /// <param name="remote">The remote individual address.</param>
        /// <param name="host">The maintained knx.xml hostname.</param>
        /// <param name="is_nat">Whether we must use tunneling to communicate (= NAT = communicate over the management server).</param>
        /// <param name="out_lnk">The IP-based management link.</param>
        public static PropertyAdapter CreateRemoteAdapter(java.net.InetSocketAddress local, IndividualAddress remote,
            java.net.InetSocketAddress host, bool is_nat, out KNXNetworkLinkIP out_lnk)
        {
            // The link is opened here and handed back through out_lnk so the caller can close it.
            var lnk = new KNXNetworkLinkIP(KNXNetworkLinkIP.TUNNELING, local, host, is_nat, TPSettings.TP0);
            out_lnk = lnk;

            // The adapter shares this link.
            return new RemotePropertyServiceAdapter(lnk, remote, null, false);
        }

        /// <summary>
        /// Values are single bits, so one byte can hold several assignment methods at once.
        /// </summary>
        [Flags]
        public enum IPAssignments : byte
        {
            Manual = 0x01,
            BootP = 0x02,
            DHCP = 0x04,
            AutoIP = 0x08
        }

        public static IPAssignments GetIPAssignment(byte[] value)
        {
            // Only the first byte is read; an empty array throws.
            return (IPAssignments)value[0];
        }

        public static void SetIPAssignment(byte[] value, IPAssignments newAssignment)
        {
            // Overwrites the whole first byte, replacing every flag previously set.
            value[0] = (byte)newAssignment;
        }
    }
}
