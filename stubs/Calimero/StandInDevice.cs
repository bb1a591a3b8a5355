// Stand-in KNX IP device reached by the Calimero stand-in's search, link and property services.
// The device is a plain file of key=value lines: its search description (name, individual address,
// serial number, MAC, control endpoint) and its interface object properties, each value written as
// hex elements separated by commas. Properties written through the link are kept in that file.
// The file is the one named by the environment variable KNXIP_DEVICE, else knxip-device.conf next to
// the program; with neither there is no device on the network.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using java.net;

namespace tuwien.auto.calimero
{
	internal class StandInDevice
	{
		private readonly string path;
		private readonly List<string> lines;

		private StandInDevice(string path)
		{
			this.path = path;
			lines = File.ReadAllLines(path).ToList();
		}

		/// <summary>The device as its file holds it now, or null when no device file is there.</summary>
		public static StandInDevice Find()
		{
			string path = Environment.GetEnvironmentVariable("KNXIP_DEVICE");
			if (string.IsNullOrEmpty(path))
				path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "knxip-device.conf");
			return File.Exists(path) ? new StandInDevice(path) : null;
		}

		private int IndexOf(string key)
		{
			return lines.FindIndex(l => !l.TrimStart().StartsWith("#") && l.Contains("=") && l.Substring(0, l.IndexOf('=')).Trim() == key);
		}

		private string Get(string key)
		{
			int i = IndexOf(key);
			if (i < 0)
				throw new KNXFormatException("stand-in device file " + path + " has no " + key);
			return lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
		}

		private static byte[] Hex(string s)
		{
			s = s.Replace(":", "").Replace(" ", "");
			if (s.Length % 2 != 0)
				throw new KNXFormatException("odd hex value " + s);
			return Enumerable.Range(0, s.Length / 2).Select(i => Convert.ToByte(s.Substring(2 * i, 2), 16)).ToArray();
		}

		public string Name { get { return Get("name"); } }

		public IndividualAddress Address { get { return new IndividualAddress(Get("address")); } }

		public byte[] Serial { get { return Hex(Get("serial")); } }

		public byte[] MAC { get { return Hex(Get("mac")); } }

		/// <summary>Control endpoint, "host:port".</summary>
		public InetSocketAddress Endpoint
		{
			get
			{
				string ep = Get("endpoint");
				int colon = ep.LastIndexOf(':');
				return new InetSocketAddress(ep.Substring(0, colon), int.Parse(ep.Substring(colon + 1)));
			}
		}

		private List<byte[]> Elements(int objIndex, int pid)
		{
			int i = IndexOf("property." + objIndex + "." + pid);
			if (i < 0)
				return null;
			return lines[i].Substring(lines[i].IndexOf('=') + 1).Split(',').Select(e => Hex(e.Trim())).ToList();
		}

		/// <summary>Reads elements start..start+elements-1 (start counts from 1) of a property.</summary>
		public byte[] Read(int objIndex, int pid, int start, int elements)
		{
			var elems = Elements(objIndex, pid);
			if (elems == null)
				throw new KNXRemoteException("no property " + pid + " in object " + objIndex);
			if (start < 1 || elements < 1 || start + elements - 1 > elems.Count)
				throw new KNXRemoteException("property " + pid + " has " + elems.Count + " elements");
			return elems.Skip(start - 1).Take(elements).SelectMany(e => e).ToArray();
		}

		/// <summary>Writes elements of an existing property, each of the size it has, and keeps them in the file.</summary>
		public void Write(int objIndex, int pid, int start, int elements, byte[] data)
		{
			var elems = Elements(objIndex, pid);
			if (elems == null)
				throw new KNXRemoteException("no property " + pid + " in object " + objIndex);
			int size = elems[0].Length;
			if (start < 1 || elements < 1 || start + elements - 1 > elems.Count || data.Length != size * elements)
				throw new KNXRemoteException("property " + pid + " takes " + elems.Count + " elements of " + size + " bytes");
			for (int e = 0; e < elements; e++)
				elems[start - 1 + e] = data.Skip(e * size).Take(size).ToArray();
			string key = "property." + objIndex + "." + pid;
			lines[IndexOf(key)] = key + "=" + string.Join(",", elems.Select(b => string.Concat(b.Select(x => x.ToString("x2")))));
			File.WriteAllLines(path, lines);
		}
	}
}
