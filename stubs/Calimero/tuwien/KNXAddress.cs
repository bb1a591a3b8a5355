// Stand-in for Calimero's KNX addresses (tuwien.auto.calimero.KNXAddress, GroupAddress,
// IndividualAddress) and its exceptions: only the members the program calls. Conversions are real:
// group addresses main/middle/sub (5/3/8 bits) or main/sub (5/11 bits), individual addresses
// area.line.device (4/4/8 bits), or a raw 16-bit number.
using System;

namespace tuwien.auto.calimero
{
	public class KNXException : Exception
	{
		public KNXException(string message) : base(message) { }
	}

	public class KNXFormatException : KNXException
	{
		public KNXFormatException(string message) : base(message) { }
	}

	public class KNXTimeoutException : KNXException
	{
		public KNXTimeoutException(string message) : base(message) { }
	}

	public class KNXRemoteException : KNXException
	{
		public KNXRemoteException(string message) : base(message) { }
	}

	public class KNXIllegalArgumentException : ArgumentException
	{
		public KNXIllegalArgumentException(string message) : base(message) { }
	}

	public abstract class KNXAddress
	{
		protected readonly int address;

		protected KNXAddress(int address)
		{
			if (address < 0 || address > 0xffff)
				throw new KNXIllegalArgumentException("address out of range [0..0xFFFF]");
			this.address = address;
		}

		/// <summary>An address with '.' is an individual address, any other a group address.</summary>
		public static KNXAddress create(string address)
		{
			if (address == null)
				throw new KNXFormatException("no address");
			if (address.IndexOf('.') >= 0)
				return new IndividualAddress(address);
			return new GroupAddress(address);
		}

		public int getRawAddress()
		{
			return address;
		}

		public abstract string toString();

		public override string ToString()
		{
			return toString();
		}

		public override bool Equals(object obj)
		{
			return obj != null && obj.GetType() == GetType() && ((KNXAddress)obj).address == address;
		}

		public override int GetHashCode()
		{
			return address;
		}

		/// <summary>Splits an address into its levels and checks each against its upper bound.</summary>
		protected static int Parse(string address, char separator, params int[][] levelLimits)
		{
			string[] tokens = address.Trim().Split(separator);
			foreach (var limits in levelLimits)
			{
				if (limits.Length != tokens.Length)
					continue;
				int raw = 0;
				for (int i = 0; i < tokens.Length; i++)
				{
					int v;
					if (!int.TryParse(tokens[i].Trim(), System.Globalization.NumberStyles.None, null, out v) || v > limits[i])
						throw new KNXFormatException("invalid address " + address);
					raw = raw * (limits[i] + 1) + v;
				}
				return raw;
			}
			throw new KNXFormatException("wrong address syntax " + address);
		}
	}

	public class GroupAddress : KNXAddress
	{
		public GroupAddress(int address) : base(address) { }

		public GroupAddress(string address) : base(Parse(address, '/', new[] { 0x1f, 0x7, 0xff }, new[] { 0x1f, 0x7ff }, new[] { 0xffff })) { }

		/// <summary>3-level presentation main/middle/sub.</summary>
		public override string toString()
		{
			return (address >> 11 & 0x1f) + "/" + (address >> 8 & 0x7) + "/" + (address & 0xff);
		}
	}

	public class IndividualAddress : KNXAddress
	{
		public IndividualAddress(int address) : base(address) { }

		public IndividualAddress(string address) : base(Parse(address, '.', new[] { 0xf, 0xf, 0xff }, new[] { 0xffff })) { }

		public override string toString()
		{
			return (address >> 12) + "." + (address >> 8 & 0xf) + "." + (address & 0xff);
		}
	}
}
