// Stand-in for NativeWifi's WlanClient and Wlan types (Windows WLAN API wrapper): the members the program
// calls. Interfaces are this machine's wireless interfaces (/sys/class/net/*/wireless); the networks
// an interface sees are the last scan results the kernel holds, read with `iw dev <name> scan dump`.
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;

namespace NativeWifi
{
	public static class Wlan
	{
		public enum WlanGetAvailableNetworkFlags
		{
			IncludeAllAdhocProfiles = 0x00000001
		}

		public struct Dot11Ssid
		{
			public uint SSIDLength;
			public byte[] SSID;
		}

		public struct WlanAvailableNetwork
		{
			public Dot11Ssid dot11Ssid;
		}
	}

	public class WlanClient
	{
		public class WlanInterface
		{
			private readonly string name;

			internal WlanInterface(string name)
			{
				this.name = name;
			}

			public Wlan.WlanAvailableNetwork[] GetAvailableNetworkList(Wlan.WlanGetAvailableNetworkFlags flags)
			{
				var psi = new ProcessStartInfo("iw", "dev " + name + " scan dump") { UseShellExecute = false, RedirectStandardOutput = true };
				var networks = new List<Wlan.WlanAvailableNetwork>();
				using (var p = Process.Start(psi))
				{
					string line;
					while ((line = p.StandardOutput.ReadLine()) != null)
					{
						line = line.Trim();
						if (!line.StartsWith("SSID:"))
							continue;
						byte[] text = Encoding.UTF8.GetBytes(line.Substring(5).Trim());
						byte[] ssid = new byte[32];
						int len = System.Math.Min(32, text.Length);
						System.Array.Copy(text, ssid, len);
						networks.Add(new Wlan.WlanAvailableNetwork { dot11Ssid = new Wlan.Dot11Ssid { SSID = ssid, SSIDLength = (uint)len } });
					}
					p.WaitForExit();
				}
				return networks.ToArray();
			}
		}

		public WlanInterface[] Interfaces
		{
			get
			{
				if (!Directory.Exists("/sys/class/net"))
					return new WlanInterface[0];
				return Directory.GetDirectories("/sys/class/net")
					.Where(d => Directory.Exists(Path.Combine(d, "wireless")))
					.Select(d => new WlanInterface(Path.GetFileName(d))).ToArray();
			}
		}
	}
}
