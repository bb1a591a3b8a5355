// Stand-in for Calimero's property services (tuwien.auto.calimero.mgmt.PropertyClient,
// PropertyAdapter, RemotePropertyServiceAdapter, PropertyAdapterListener, Description): only the
// members the program calls. Requests go over the link to the stand-in KNX IP device (StandInDevice) and are
// answered only when the device has the remote individual address.
using System.Collections.Generic;
using tuwien.auto.calimero.link;

namespace tuwien.auto.calimero.mgmt
{
	public interface PropertyAdapter
	{
		byte[] getProperty(int objIndex, int pid, int start, int elements);
		void setProperty(int objIndex, int pid, int start, int elements, byte[] data);
		void close();
	}

	public interface PropertyAdapterListener
	{
	}

	public class RemotePropertyServiceAdapter : PropertyAdapter
	{
		private readonly KNXNetworkLinkIP link;
		private readonly IndividualAddress remote;
		private bool open = true;

		public RemotePropertyServiceAdapter(KNXNetworkLink link, IndividualAddress remote, PropertyAdapterListener l, bool connOriented)
		{
			this.link = (KNXNetworkLinkIP)link;
			this.remote = remote;
		}

		private StandInDevice Remote()
		{
			if (!open)
				throw new KNXException("adapter closed");
			var device = link.Device();
			if (!device.Address.Equals(remote))
				throw new KNXTimeoutException("no response from " + remote);
			return device;
		}

		public byte[] getProperty(int objIndex, int pid, int start, int elements)
		{
			return Remote().Read(objIndex, pid, start, elements);
		}

		public void setProperty(int objIndex, int pid, int start, int elements, byte[] data)
		{
			Remote().Write(objIndex, pid, start, elements, data);
		}

		public void close()
		{
			open = false;
		}
	}

	public class Description
	{
		private readonly int objIndex;
		private readonly int objType;

		internal Description(int objIndex, int objType)
		{
			this.objIndex = objIndex;
			this.objType = objType;
		}

		public int getObjectIndex()
		{
			return objIndex;
		}

		public int getObjectType()
		{
			return objType;
		}
	}

	public class PropertyClient
	{
		/// <summary>Property id of an interface object's type.</summary>
		private const int OBJECT_TYPE = 1;

		private readonly PropertyAdapter adapter;

		public PropertyClient(PropertyAdapter adapter)
		{
			this.adapter = adapter;
		}

		/// <summary>
		/// Reads the object type of each interface object, from index 0 up to the first object the
		/// device doesn't have. (Scanning all properties of each object is not held by the stand-in.)
		/// </summary>
		public java.util.List scanProperties(bool allProperties)
		{
			var found = new List<object>();
			for (int objIndex = 0; ; objIndex++)
			{
				byte[] type;
				try
				{
					type = adapter.getProperty(objIndex, OBJECT_TYPE, 1, 1);
				}
				catch (KNXRemoteException)
				{
					break;
				}
				found.Add(new Description(objIndex, type[0] << 8 | type[1]));
			}
			return new java.util.ListEnumeration(found);
		}

		public byte[] getProperty(int objIndex, int pid, int start, int elements)
		{
			return adapter.getProperty(objIndex, pid, start, elements);
		}

		public void setProperty(int objIndex, int pid, int start, int elements, byte[] data)
		{
			adapter.setProperty(objIndex, pid, start, elements, data);
		}

		public void close()
		{
			adapter.close();
		}
	}
}
