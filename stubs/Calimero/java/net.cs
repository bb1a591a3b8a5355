// Stand-in for the java.net types of the converted Calimero library (InetAddress, InetSocketAddress,
// NetworkInterface): only the members the program calls, over System.Net.
using System.IO;
using System.Linq;
using System.Net;
using NI = System.Net.NetworkInformation;

namespace java.net
{
	public class InetAddress
	{
		internal readonly IPAddress ip;

		internal InetAddress(IPAddress ip)
		{
			this.ip = ip;
		}

		/// <summary>An address literal is taken as it is, a host name is resolved.</summary>
		public static InetAddress getByName(string host)
		{
			IPAddress ip;
			if (string.IsNullOrEmpty(host))
				return new InetAddress(IPAddress.Loopback);
			if (IPAddress.TryParse(host, out ip))
				return new InetAddress(ip);
			try
			{
				return new InetAddress(Dns.GetHostAddresses(host).First());
			}
			catch (System.Exception e)
			{
				throw new UnknownHostException(host + ": " + e.Message);
			}
		}

		public string getHostAddress()
		{
			return ip.ToString();
		}

		public byte[] getAddress()
		{
			return ip.GetAddressBytes();
		}

		public bool isAnyLocalAddress()
		{
			return ip.Equals(IPAddress.Any) || ip.Equals(IPAddress.IPv6Any);
		}

		public bool equals(object o)
		{
			var a = o as InetAddress;
			return a != null && a.ip.GetAddressBytes().SequenceEqual(ip.GetAddressBytes());
		}

		public override bool Equals(object o)
		{
			return equals(o);
		}

		public override int GetHashCode()
		{
			return ip.GetHashCode();
		}
	}

	public class UnknownHostException : System.IO.IOException
	{
		public UnknownHostException(string message) : base(message) { }
	}

	public class InetSocketAddress
	{
		private readonly InetAddress addr;
		private readonly int port;

		public InetSocketAddress(string hostname, int port) : this(InetAddress.getByName(hostname), port) { }

		public InetSocketAddress(InetAddress addr, int port)
		{
			this.addr = addr;
			this.port = port;
		}

		public InetAddress getAddress()
		{
			return addr;
		}

		public int getPort()
		{
			return port;
		}

		public override string ToString()
		{
			return addr.getHostAddress() + ":" + port;
		}
	}

	public class NetworkInterface
	{
		private readonly NI.NetworkInterface nif;

		private NetworkInterface(NI.NetworkInterface nif)
		{
			this.nif = nif;
		}

		public static java.util.Enumeration getNetworkInterfaces()
		{
			return new java.util.ListEnumeration(NI.NetworkInterface.GetAllNetworkInterfaces().Select(n => (object)new NetworkInterface(n)));
		}

		/// <summary>
		/// Java's isUp reads the interface's IFF_UP flag; on Linux that flag is in /sys/class/net
		/// (the loopback's operational state reads "unknown" there while it is up).
		/// </summary>
		public bool isUp()
		{
			string flags = "/sys/class/net/" + nif.Name + "/flags";
			if (File.Exists(flags))
				return (System.Convert.ToInt32(File.ReadAllText(flags).Trim(), 16) & 1) != 0;
			return nif.OperationalStatus == NI.OperationalStatus.Up;
		}

		public java.util.Enumeration getInetAddresses()
		{
			return new java.util.ListEnumeration(nif.GetIPProperties().UnicastAddresses.Select(u => (object)new InetAddress(u.Address)));
		}
	}
}
