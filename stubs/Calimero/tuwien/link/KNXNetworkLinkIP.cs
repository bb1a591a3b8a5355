// Stand-in for Calimero's KNXnet/IP network link (tuwien.auto.calimero.link.KNXNetworkLinkIP,
// KNXNetworkLink, medium.KNXMediumSettings, medium.TPSettings): only the members the program calls. The link
// connects to the stand-in KNX IP device (StandInDevice) at the remote control endpoint.
using java.net;
using tuwien.auto.calimero.link.medium;

namespace tuwien.auto.calimero.link
{
	public interface KNXNetworkLink
	{
		void close();
	}

	public class KNXNetworkLinkIP : KNXNetworkLink
	{
		public const int TUNNELING = 1;

		private readonly InetSocketAddress remote;
		private bool open;

		/// <summary>Connects to the device at remoteEP; no device there means no connect response.</summary>
		public KNXNetworkLinkIP(int serviceMode, InetSocketAddress localEP, InetSocketAddress remoteEP, bool useNAT, KNXMediumSettings settings)
		{
			remote = remoteEP;
			open = true;
			Device();
		}

		/// <summary>The device answering at the link's control endpoint.</summary>
		internal StandInDevice Device()
		{
			if (!open)
				throw new KNXException("link closed");
			var device = StandInDevice.Find();
			if (device == null || !device.Endpoint.getAddress().equals(remote.getAddress()) || device.Endpoint.getPort() != remote.getPort())
				throw new KNXTimeoutException("no response from control endpoint " + remote.getAddress().getHostAddress() + ":" + remote.getPort());
			return device;
		}

		public void close()
		{
			open = false;
		}
	}
}

namespace tuwien.auto.calimero.link.medium
{
	public abstract class KNXMediumSettings
	{
	}

	public class TPSettings : KNXMediumSettings
	{
		/// <summary>Twisted pair 0 medium.</summary>
		public static readonly TPSettings TP0 = new TPSettings();

		private TPSettings() { }
	}
}
