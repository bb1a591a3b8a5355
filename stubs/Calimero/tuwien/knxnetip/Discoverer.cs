// Stand-in for Calimero's KNXnet/IP discovery (tuwien.auto.calimero.knxnetip.Discoverer,
// servicetype.SearchResponse, util.HPAI, util.DeviceDIB): only the members the program calls. A search is
// answered by the stand-in KNX IP device (StandInDevice) during the search's time window.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using java.net;
using tuwien.auto.calimero.knxnetip.servicetype;
using tuwien.auto.calimero.knxnetip.util;

namespace tuwien.auto.calimero.knxnetip
{
	public class Discoverer
	{
		private readonly List<SearchResponse> responses = new List<SearchResponse>();
		private readonly Stopwatch window = new Stopwatch();
		private int timeout;

		public Discoverer(int localPort, bool natAware) { }

		public Discoverer(InetAddress localHost, int localPort, bool natAware) { }

		/// <summary>Multicast search: every device answers. The timeout (ms) is the answer window.</summary>
		public void startSearch(int timeout, bool wait)
		{
			Search(null, timeout, wait);
		}

		/// <summary>Search sent to one address: only the device there answers.</summary>
		public void startSearch(int localPort, InetAddress target, int timeout, bool wait)
		{
			Search(target, timeout, wait);
		}

		private void Search(InetAddress target, int timeout, bool wait)
		{
			if (timeout < 0)
				throw new KNXIllegalArgumentException("timeout has to be >= 0");
			this.timeout = timeout;
			window.Restart();
			var device = StandInDevice.Find();
			if (device != null)
			{
				var ep = device.Endpoint;
				if (target == null || target.equals(ep.getAddress()))
					lock (responses)
						responses.Add(new SearchResponse(new HPAI(ep.getAddress(), ep.getPort()),
							new DeviceDIB(device.Name, device.Address, device.Serial, device.MAC)));
			}
			if (wait)
				Thread.Sleep(Math.Max(0, timeout - (int)window.ElapsedMilliseconds));
		}

		public bool isSearching()
		{
			return window.IsRunning && window.ElapsedMilliseconds < timeout;
		}

		public SearchResponse[] getSearchResponses()
		{
			lock (responses)
				return responses.ToArray();
		}

		public void stopSearch()
		{
			window.Reset();
		}
	}
}

namespace tuwien.auto.calimero.knxnetip.servicetype
{
	public class SearchResponse
	{
		private readonly HPAI endpoint;
		private readonly DeviceDIB device;

		internal SearchResponse(HPAI endpoint, DeviceDIB device)
		{
			this.endpoint = endpoint;
			this.device = device;
		}

		public HPAI getControlEndpoint()
		{
			return endpoint;
		}

		public DeviceDIB getDevice()
		{
			return device;
		}
	}
}

namespace tuwien.auto.calimero.knxnetip.util
{
	/// <summary>Host protocol address information: an IP address and port.</summary>
	public class HPAI
	{
		private readonly InetAddress address;
		private readonly int port;

		internal HPAI(InetAddress address, int port)
		{
			this.address = address;
			this.port = port;
		}

		public InetAddress getAddress()
		{
			return address;
		}

		public int getPort()
		{
			return port;
		}
	}

	/// <summary>Device information block of a search response.</summary>
	public class DeviceDIB
	{
		private readonly string name;
		private readonly IndividualAddress address;
		private readonly byte[] serial;
		private readonly byte[] mac;

		internal DeviceDIB(string name, IndividualAddress address, byte[] serial, byte[] mac)
		{
			if (serial.Length != 6 || mac.Length != 6)
				throw new KNXFormatException("serial number and MAC address take 6 bytes each");
			this.name = name;
			this.address = address;
			this.serial = serial;
			this.mac = mac;
		}

		public string getName()
		{
			return name;
		}

		public IndividualAddress getAddress()
		{
			return address;
		}

		/// <summary>Lower-case hex bytes separated by ':'.</summary>
		public string getMACAddressString()
		{
			return string.Join(":", mac.Select(b => b.ToString("x2")));
		}

		/// <summary>Lower-case hex bytes, no separator.</summary>
		public string getSerialNumberString()
		{
			return string.Concat(serial.Select(b => b.ToString("x2")));
		}
	}
}
