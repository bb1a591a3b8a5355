// Stands in for Windows' WMI (System.Management), which Mono only stubs (NotImplementedException):
// the members frmAddCameraWizard calls, answering the one class it queries, Win32_PingStatus, with
// a real ICMP echo of the address.
using System.Collections;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Text.RegularExpressions;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Management
{
	public class ObjectQuery
	{
		public ObjectQuery(string query)
		{
			QueryString = query;
		}

		public string QueryString { get; }
	}

	public class SelectQuery : ObjectQuery
	{
		public SelectQuery(string queryString) : base(queryString)
		{
		}
	}

	public class ManagementBaseObject
	{
		private readonly Dictionary<string, object> properties;

		internal ManagementBaseObject(Dictionary<string, object> properties)
		{
			this.properties = properties;
		}

		/// <summary>A property of the instance; null where WMI leaves it unset.</summary>
		public object this[string propertyName] => properties.TryGetValue(propertyName, out var v) ? v : throw new ManagementException("Not found");
	}

	public class ManagementObject : ManagementBaseObject
	{
		internal ManagementObject(Dictionary<string, object> properties) : base(properties)
		{
		}
	}

	public class ManagementException : SystemException
	{
		public ManagementException(string message) : base(message)
		{
		}
	}

	public class ManagementObjectCollection : IEnumerable
	{
		private readonly List<ManagementObject> items;

		internal ManagementObjectCollection(List<ManagementObject> items)
		{
			this.items = items;
		}

		public IEnumerator GetEnumerator() => items.GetEnumerator();
	}

	public class ManagementObjectSearcher
	{
		private static readonly Regex SelectPattern = new Regex(@"^\s*SELECT\s+\*\s+FROM\s+(\w+)(?:\s+WHERE\s+(.*))?$", RegexOptions.IgnoreCase);
		private static readonly Regex Condition = new Regex(@"(\w+)\s*=\s*(?:'([^']*)'|(\S+))", RegexOptions.IgnoreCase);

		private readonly ObjectQuery query;

		public ManagementObjectSearcher(ObjectQuery query)
		{
			this.query = query;
		}

		/// <summary>
		/// Runs the query. Win32_PingStatus gives one instance per query: the address is pinged once
		/// with the given Timeout (ms, WMI's default 1000); ResponseTime stays null without a reply.
		/// </summary>
		public ManagementObjectCollection Get()
		{
			var m = SelectPattern.Match(query.QueryString);
			if (!m.Success)
				throw new ManagementException("Invalid query");
			if (!string.Equals(m.Groups[1].Value, "Win32_PingStatus", StringComparison.OrdinalIgnoreCase))
				throw new ManagementException("Invalid class");

			var where = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			foreach (Match c in Condition.Matches(m.Groups[2].Value))
				where[c.Groups[1].Value] = c.Groups[2].Success ? c.Groups[2].Value : c.Groups[3].Value;

			where.TryGetValue("Address", out var address);
			var timeout = where.TryGetValue("Timeout", out var t) && int.TryParse(t, out var ms) ? ms : 1000;

			var props = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
			{
				["ResponseTime"] = null,
			};
			try
			{
				using (var ping = new Ping())
				{
					var reply = ping.Send(address, timeout);
					if (reply.Status == IPStatus.Success)
						props["ResponseTime"] = (uint)reply.RoundtripTime;
				}
			}
			catch (Exception e) when (e is PingException || e is System.Net.Sockets.SocketException)
			{
				// An address that can't be resolved (Mono throws SocketException) gets no response
				// time, as WMI reports it.
			}
			return new ManagementObjectCollection(new List<ManagementObject> { new ManagementObject(props) });
		}
	}
}
