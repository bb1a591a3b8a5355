/*
 * Base panel for editing one part of an installation configuration. It holds the configuration
 * object, an arbitrary selected object and the tree node the panel belongs to. Populate and Save
 * do nothing here, so subclasses override them to copy values into and out of their controls.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Zenbeto.KNXApp.XMLGenerator.Controls
{
    public class GenericConfigurationPanel : UserControl, IKNXInstallationConfigurable
    {
        private Zenbeto.KNXApp.Configuration.knxinstallation conf;

        private object obj;

        /// <summary>
        /// Stays null unless designer code creates a container; Dispose checks for null before
        /// disposing it.
        /// </summary>
        private IContainer components = null;

        public GenericConfigurationPanel()
        {
            this.InitializeComponent();
        }

        public Zenbeto.KNXApp.Configuration.knxinstallation Configuration
        {
            get
            {
                return this.conf;
            }
            set
            {
                this.conf = value;
            }
        }

        public object SelectedObject
        {
            get
            {
                return this.obj;
            }
            set
            {
                this.obj = value;
            }
        }

        public TreeNode AssociatedTreeNode
        {
            get;
            set;
        }

        /// <summary>
        /// Called before the panel is shown, after Configuration has been assigned.
        /// </summary>
        public virtual void Populate()
        {
        }

        public virtual void Save()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GenericConfigurationPanel));
            this.SuspendLayout();
            //
            // GenericConfigurationPanel
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "GenericConfigurationPanel";
            this.ResumeLayout(false);
        }
    }
}
