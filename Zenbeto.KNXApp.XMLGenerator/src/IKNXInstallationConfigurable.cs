using System.Windows.Forms;

namespace Zenbeto.KNXApp.XMLGenerator
{
    /// <summary>
    /// What the main window sets on a configuration panel before Populate, and Save, which writes
    /// the panel back into Configuration.
    /// </summary>
    public interface IKNXInstallationConfigurable
    {
        Zenbeto.KNXApp.Configuration.knxinstallation Configuration { get; set; }

        object SelectedObject { get; set; }

        TreeNode AssociatedTreeNode { get; set; }

        void Populate();

        void Save();
    }
}
