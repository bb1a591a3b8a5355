using System.Linq;
using Zenbeto.KNXApp.Configuration;
using Zenbeto.KNXApp.XMLGenerator.Utilities;

namespace Zenbeto.KNXApp.XMLGenerator
{
    public partial class frmMain
    {
        partial void EditGroupAddressesOf(knxinstallationZoneRoomElement element) => EditGroupAddresses(element);

        /// <summary>
        /// Opens the group address editor on the element's communication objects; the objects it
        /// adds are appended to them.
        /// </summary>
        public void EditGroupAddresses(knxinstallationZoneRoomElement element)
        {
            bool changed;
            var added = frmEditGroupAddresses.ShowEditDialog(element.comobj, out changed, element.type == elementtype.HVACMaster);
            if (added.Count > 0)
                element.comobj = element.comobj.Concat(added).ToArray();
            Util.SetModified(changed || added.Count > 0);
        }

    }
}
