using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Zenbeto.KNXApp.Configuration;
using Zenbeto.KNXApp.XMLGenerator.Controls;
using Zenbeto.KNXApp.XMLGenerator.Properties;
using Zenbeto.KNXApp.XMLGenerator.Utilities;

namespace Zenbeto.KNXApp.XMLGenerator
{
    /// <summary>
    /// Main window: the open configuration as a tree, the panel of the selected node beside it, and
    /// the commands of the File and Tools menus.
    /// </summary>
    public class frmMain : Form
    {
        /// <summary>
        /// One serializer is shared by load, write, copy and the temporary file of Check.
        /// </summary>
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(knxinstallation));

        private knxinstallation conf;
        private string fileName;
        private bool modified;
        private GenericConfigurationPanel currentPanel;

        private MenuStrip mnuMain;
        private ToolStripMenuItem mnuFile, mnuNew, mnuOpen, mnuSave, mnuSaveAs, mnuImportETS, mnuImportXEP, mnuValidate, mnuExport, mnuExit;
        private ToolStripMenuItem mnuTools, mnuEditGroupAddresses, mnuAddCamera, mnuPortForwardSummary;
        private SplitContainer splMain;
        private TreeView tvConfig;
        private ImageList imlTree;
        private TreeNode camerasNode;

        public frmMain()
        {
            InitializeComponent();
            UpdateTitle();
            UpdateCommands();
        }

        public knxinstallation Configuration => conf;

        public GenericConfigurationPanel CurrentPanel => currentPanel;

        public TreeView Tree => tvConfig;

        /// <summary>
        /// The configuration has changes not saved yet; shown by a star in the title.
        /// </summary>
        public bool Modified
        {
            get { return modified; }
            set { modified = value; UpdateTitle(); }
        }

        #region Commands

        public void NewConfiguration()
        {
            // Zones and the other lists start as empty arrays because PopulateTree iterates them
            // directly. Cameras stay null, which PopulateTree and AddCamera allow for.
            SetConfiguration(new knxinstallation
            {
                name = "Installation1",
                version = versiontags.Item1,
                options = new knxinstallationOptions
                {
                    password = "",
                    burglaralarmpassword = "",
                    knxipserver = new[]
                    {
                        new serverconnectionProfile { name = serverconnectionProfileName.@internal, host = new serverconnectionProfileHost { Value = "" } },
                        new serverconnectionProfile { name = serverconnectionProfileName.external, host = new serverconnectionProfileHost { Value = "" } }
                    }
                },
                zones = new knxinstallationZone[0],
                notifications = new knxinstallationNotification[0],
                scenes = new knxinstallationScene[0],
                energy = new knxinstallationCounter[0]
            }, null);
        }

        public void OpenConfiguration(string path)
        {
            SetConfiguration(LoadConfiguration(path), path);
        }

        public void SaveConfiguration(string path)
        {
            // Edits still in the shown panel must reach conf before it is written.
            currentPanel?.Save();
            WriteConfiguration(conf, path);
            // fileName is set before Modified, whose setter redraws the title with the new name.
            fileName = path;
            Modified = false;
        }

        /// <summary>
        /// Imports an ETS project: PRIVALIN.Import asks for the password of a protected project,
        /// and gives null when the prompt is cancelled.
        /// </summary>
        public void ImportETSProject(string knxproj)
        {
            var xml = PRIVALIN.Import(knxproj, AskPassword);
            // Null means the password prompt was cancelled, so nothing is imported.
            if (xml != null)
                ImportConfiguration(xml);
        }

        public void ImportXEPProject(string xep)
        {
            ImportConfiguration(XEP.Import(xep));
        }

        /// <summary>
        /// A configuration file an import wrote: post-processed, then either opened as it is or,
        /// when a configuration is open, compared with it and the chosen differences merged in.
        /// </summary>
        private void ImportConfiguration(string xml)
        {
            var imported = LoadConfiguration(xml);
            KNXInstallationChecks.PostProcessConfiguration(imported);
            if (conf == null)
            {
                SetConfiguration(imported, null);
            }
            else
            {
                // Saves the panel into conf before the comparison, and before SetConfiguration
                // removes the panel.
                currentPanel?.Save();
                // Keeps the current file name, so Save writes the merged result over the opened
                // file.
                SetConfiguration(ProjectComparer.Compare(conf, imported), fileName);
            }
            // Set after SetConfiguration, which clears the flag.
            Modified = true;
        }

        /// <summary>
        /// Schema errors of the configuration as written, then the communication objects its
        /// elements must have and lack; empty when it is valid.
        /// </summary>
        public List<string> ValidateConfiguration()
        {
            currentPanel?.Save();
            return Check(conf);
        }

        /// <summary>
        /// Writes the configuration for the app: a copy without the excluded items and the empty
        /// rooms and zones, its version recomputed and icons named by file name, checked against
        /// the schema and the mandatory objects, then the port forwarding summary in check mode.
        /// Gives false, writing nothing, when a check fails.
        /// </summary>
        public bool ExportConfiguration(string path)
        {
            currentPanel?.Save();
            // The removals below work on a serialized copy and leave the open configuration
            // untouched.
            var export = CopyConfiguration(conf);
            KNXInstallationChecks.RemoveExcludedItems(export);
            KNXInstallationChecks.RemoveEmptyZonesRooms(export);
            KNXInstallationChecks.RecalcVersion(export);
            // Icon paths are reduced to their file names, for example "icons/lamp.png" becomes
            // "lamp.png".
            KNXInstallationChecks.ProcessIconLocations(export, Path.GetFileName);

            var errors = Check(export);
            if (errors.Count > 0)
            {
                // The title comes from the menu text: "Expo&rt..." gives "Export".
                TaskDialogs.PrettyMessageBox(this, string.Join("\r\n", errors), mnuExport.Text.Replace("&", "").TrimEnd('.'), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Port forwarding summary in check mode.
            using (var summary = new frmPortForwardSummary(export, true))
            {
                summary.ShowDialog(this);
                // Issues found in the summary cancel the export after the dialog closes.
                if (summary.HasIssues)
                    return false;
            }

            WriteConfiguration(export, path);
            return true;
        }

        /// <summary>
        /// Opens the group address editor on the element's communication objects; the objects it
        /// adds are appended to them.
        /// </summary>
        public void EditGroupAddresses(knxinstallationZoneRoomElement element)
        {
            bool changed;
            // The HVAC status objects can be added only to an HVACMaster element.
            var added = frmEditGroupAddresses.ShowEditDialog(element.comobj, out changed, element.type == elementtype.HVACMaster);
            if (added.Count > 0)
                element.comobj = element.comobj.Concat(added).ToArray();
            // changed reports edited addresses only, so added objects are counted separately.
            Util.SetModified(changed || added.Count > 0);
        }

        public void AddCamera(knxinstallationCamera camera)
        {
            // cameras is null in a new configuration.
            conf.cameras = (conf.cameras ?? new knxinstallationCamera[0]).Concat(new[] { camera }).ToArray();
            // Selecting the node raises AfterSelect, which shows the panel of the new camera.
            tvConfig.SelectedNode = AddNode(camerasNode.Nodes, camera.name, camera, camera.icon);
            Modified = true;
        }

        #endregion

        #region Configuration, tree and panels

        private static knxinstallation LoadConfiguration(string path)
        {
            using (var stream = File.OpenRead(path))
                return (knxinstallation)serializer.Deserialize(stream);
        }

        private static void WriteConfiguration(knxinstallation c, string path)
        {
            using (var stream = File.Create(path))
                serializer.Serialize(stream, c);
        }

        /// <summary>
        /// A deep copy by serialization round trip; only serialized members are carried over.
        /// </summary>
        private static knxinstallation CopyConfiguration(knxinstallation c)
        {
            using (var ms = new MemoryStream())
            {
                serializer.Serialize(ms, c);
                ms.Position = 0;
                return (knxinstallation)serializer.Deserialize(ms);
            }
        }

        private static List<string> Check(knxinstallation c)
        {
            // ValidateXML reads a file, so the configuration is written to a temporary one, which
            // is deleted even when a step throws.
            var tmp = Path.GetTempFileName();
            try
            {
                WriteConfiguration(c, tmp);
                IEnumerable<ValidationFailedElement> missingInSchema;
                var errors = KNXInstallationChecks.GetValidationErrors(KNXInstallationChecks.ValidateXML(tmp), out missingInSchema)
                    .Select(x => x.Message)
                    .ToList();
                errors.AddRange(KNXInstallationChecks.GetMissingMandatoryComObjs(c).Select(x => x.Message));
                return errors;
            }
            finally
            {
                File.Delete(tmp);
            }
        }

        /// <summary>
        /// The shown panel is dropped without saving it; callers that keep the current
        /// configuration save it first.
        /// </summary>
        private void SetConfiguration(knxinstallation c, string path)
        {
            RemovePanel();
            conf = c;
            fileName = path;
            Modified = false;
            PopulateTree();
            UpdateCommands();
        }

        private void PopulateTree()
        {
            tvConfig.BeginUpdate();
            tvConfig.Nodes.Clear();
            // Image 0 is "no_icon". The others are per-node icons that ShowNodeIcon appends, and
            // they are dropped here.
            while (imlTree.Images.Count > 1)
                imlTree.Images.RemoveAt(1);

            var root = AddNode(tvConfig.Nodes, Resources.InstallationColon + conf.name, conf, null);
            var profiles = AddNode(root.Nodes, "Connection profiles", null, null);
            foreach (var p in conf.options.knxipserver)
                AddNode(profiles.Nodes, Resources.ResourceManager.GetString("Profile_" + p.name), p, null);
            var zones = AddNode(root.Nodes, "Zones", null, null);
            foreach (var z in conf.zones)
            {
                var zn = AddNode(zones.Nodes, z.name, z, null);
                foreach (var r in z.rooms)
                {
                    var rn = AddNode(zn.Nodes, r.name, r, null);
                    foreach (var e in r.elements)
                        AddNode(rn.Nodes, e.name, e, e.icon);
                }
            }
            // Kept so AddCamera can append to it.
            camerasNode = AddNode(root.Nodes, Resources.Cameras, null, null);
            foreach (var c in conf.cameras ?? new knxinstallationCamera[0])
                AddNode(camerasNode.Nodes, c.name, c, c.icon);

            root.Expand();
            profiles.Expand();
            zones.ExpandAll();
            camerasNode.Expand();
            tvConfig.EndUpdate();
        }

        /// <summary>
        /// A node showing its icon when it has one that exists, otherwise the "no_icon" image.
        /// </summary>
        private TreeNode AddNode(TreeNodeCollection nodes, string text, object tag, string icon)
        {
            // Imported names may hold line breaks; a tree node shows one line.
            var node = new TreeNode(text?.Replace('\n', ' ')) { Tag = tag };
            ShowNodeIcon(node, icon);
            nodes.Add(node);
            return node;
        }

        private void ShowNodeIcon(TreeNode node, string icon)
        {
            if (icon != null && File.Exists(icon))
            {
                imlTree.Images.Add(IconUtil.CreateTreeviewIcon(IconUtil.LoadPicture(icon, 16, 16)));
                // Each call appends an image, also when RemovePanel shows a node's icon again, so
                // the list grows until the next PopulateTree.
                node.ImageIndex = node.SelectedImageIndex = imlTree.Images.Count - 1;
            }
            else
            {
                node.ImageKey = node.SelectedImageKey = "no_icon";
            }
        }

        /// <summary>
        /// The panel that edits the node's object, or null.
        /// </summary>
        private static GenericConfigurationPanel CreatePanel(object selected)
        {
            // Zones, rooms and the grouping nodes, whose Tag is null, get no panel.
            switch (selected)
            {
                case knxinstallation _:
                    return new ctlInstallationOptions();
                case knxinstallationZoneRoomElement _:
                    return new ctlChooseImage();
                case serverconnectionProfile _:
                    return new ctlConnectionProfile();
                case knxinstallationCamera _:
                    return new ctlCamera();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Saves the panel shown, then shows the one of the node: created, given the configuration,
        /// the node's object and the node, and populated.
        /// </summary>
        private void ShowPanel(TreeNode node)
        {
            // Edits of the outgoing panel must reach conf before it is disposed.
            currentPanel?.Save();
            RemovePanel();
            var panel = CreatePanel(node?.Tag);
            if (panel != null)
            {
                panel.Configuration = conf;
                panel.SelectedObject = node.Tag;
                panel.AssociatedTreeNode = node;
                panel.Dock = DockStyle.Fill;
                splMain.Panel2.Controls.Add(panel);
                currentPanel = panel;
                // Populate comes last, once the panel has its configuration, object and node and
                // sits in the form.
                panel.Populate();
            }
            UpdateCommands();
        }

        private void RemovePanel()
        {
            if (currentPanel == null) return;
            // The node is read before the panel is disposed.
            var node = currentPanel.AssociatedTreeNode;
            splMain.Panel2.Controls.Remove(currentPanel);
            currentPanel.Dispose();
            currentPanel = null;
            // Mono's DataGridView selects its first cell again when its parent changes, and the
            // icon chooser then previews that icon on the node: show the node's saved icon again.
            if (node?.Tag is knxinstallationZoneRoomElement element)
                ShowNodeIcon(node, element.icon);
            else if (node?.Tag is knxinstallationCamera camera)
                ShowNodeIcon(node, camera.icon);
        }

        private void UpdateTitle()
        {
            // For example "KNXApp XML Generator - house.xml *"; before the first save, the
            // installation name takes the place of the file name.
            Text = "KNXApp XML Generator" + (conf == null ? "" : " - " + (fileName == null ? conf.name : Path.GetFileName(fileName))) + (modified ? " *" : "");
        }

        private void UpdateCommands()
        {
            // These commands need an open configuration.
            foreach (var item in new[] { mnuSave, mnuSaveAs, mnuValidate, mnuExport, mnuAddCamera, mnuPortForwardSummary })
                item.Enabled = conf != null;
            // Runs on every selection through ShowPanel, so the command follows the selected node.
            mnuEditGroupAddresses.Enabled = tvConfig.SelectedNode?.Tag is knxinstallationZoneRoomElement;
        }

        /// <summary>
        /// Password prompt of a protected project; null when cancelled.
        /// </summary>
        private string AskPassword()
        {
            using (var dlg = new Form { Text = "Project password", FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(320, 96) })
            {
                var lbl = new Label { Text = "The project is protected. Password:", Location = new Point(12, 12), AutoSize = true };
                var txt = new TextBox { Location = new Point(12, 34), Width = 296, UseSystemPasswordChar = true };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(152, 64), Size = new Size(75, 24) };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(233, 64), Size = new Size(75, 24) };
                dlg.Controls.AddRange(new Control[] { lbl, txt, ok, cancel });
                dlg.AcceptButton = ok;
                dlg.CancelButton = cancel;
                // OK with an empty box gives "", not null, so the import goes on.
                return dlg.ShowDialog(this) == DialogResult.OK ? txt.Text : null;
            }
        }

        #endregion

        #region Menu handlers

        /// <summary>
        /// Runs a command, showing what goes wrong in a message box.
        /// </summary>
        private void Run(ToolStripMenuItem item, Action action)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                action();
            }
            catch (Exception ex)
            {
                // The default cursor is restored before the message box appears.
                Cursor = Cursors.Default;
                TaskDialogs.PrettyMessageBox(this, ex.Message, item.Text.Replace("&", "").TrimEnd('.'), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private string AskOpenFile(string filter)
        {
            using (var ofd = new OpenFileDialog { Filter = filter })
                return ofd.ShowDialog(this) == DialogResult.OK ? ofd.FileName : null;
        }

        private string AskSaveFile(string filter, string name)
        {
            using (var sfd = new SaveFileDialog { Filter = filter, FileName = name })
                return sfd.ShowDialog(this) == DialogResult.OK ? sfd.FileName : null;
        }

        private const string ConfigurationFilter = "Configurations (*.xml)|*.xml|All files (*.*)|*.*";

        private void mnuNew_Click(object sender, EventArgs e) => Run(mnuNew, NewConfiguration);

        private void mnuOpen_Click(object sender, EventArgs e)
        {
            var path = AskOpenFile(ConfigurationFilter);
            if (path != null) Run(mnuOpen, () => OpenConfiguration(path));
        }

        private void mnuSave_Click(object sender, EventArgs e)
        {
            // Without a file name yet, Save asks for one like Save as.
            if (fileName == null) { mnuSaveAs_Click(sender, e); return; }
            Run(mnuSave, () => SaveConfiguration(fileName));
        }

        private void mnuSaveAs_Click(object sender, EventArgs e)
        {
            // A new configuration suggests "Installation1.xml".
            var path = AskSaveFile(ConfigurationFilter, fileName ?? conf.name + ".xml");
            if (path != null) Run(mnuSaveAs, () => SaveConfiguration(path));
        }

        private void mnuImportETS_Click(object sender, EventArgs e)
        {
            var path = AskOpenFile("ETS projects (*.knxproj)|*.knxproj|All files (*.*)|*.*");
            if (path != null) Run(mnuImportETS, () => ImportETSProject(path));
        }

        private void mnuImportXEP_Click(object sender, EventArgs e)
        {
            var path = AskOpenFile("XEP projects (*.xep)|*.xep|All files (*.*)|*.*");
            if (path != null) Run(mnuImportXEP, () => ImportXEPProject(path));
        }

        private void mnuValidate_Click(object sender, EventArgs e)
        {
            Run(mnuValidate, () =>
            {
                var errors = ValidateConfiguration();
                TaskDialogs.PrettyMessageBox(this, errors.Count == 0 ? "The configuration is valid." : string.Join("\r\n", errors), "Validate",
                    MessageBoxButtons.OK, errors.Count == 0 ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
            });
        }

        private void mnuExport_Click(object sender, EventArgs e)
        {
            var path = AskSaveFile(ConfigurationFilter, conf.name + "_export.xml");
            // The false result is not needed here: the errors or the summary were already shown.
            if (path != null) Run(mnuExport, () => ExportConfiguration(path));
        }

        private void mnuEditGroupAddresses_Click(object sender, EventArgs e)
        {
            if (tvConfig.SelectedNode?.Tag is knxinstallationZoneRoomElement element)
                Run(mnuEditGroupAddresses, () => EditGroupAddresses(element));
        }

        private void mnuAddCamera_Click(object sender, EventArgs e)
        {
            using (var wizard = new frmAddCameraWizard())
                if (wizard.ShowDialog(this) == DialogResult.OK && wizard.NewCamera != null)
                    Run(mnuAddCamera, () => AddCamera(wizard.NewCamera));
        }

        private void mnuPortForwardSummary_Click(object sender, EventArgs e)
        {
            Run(mnuPortForwardSummary, () =>
            {
                // The summary reads conf, so the panel's edits must be in it.
                currentPanel?.Save();
                using (var summary = new frmPortForwardSummary(conf))
                    summary.ShowDialog(this);
            });
        }

        private void tvConfig_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ShowPanel(e.Node);
        }

        #endregion

        /// <summary>
        /// mnuMain is added after splMain, so it docks first and the filled split container takes
        /// the space below it. "no_icon" becomes image 0, which PopulateTree keeps.
        /// </summary>
        private void InitializeComponent()
        {
            mnuMain = new MenuStrip();
            mnuFile = new ToolStripMenuItem("&File");
            mnuNew = new ToolStripMenuItem("&New", null, mnuNew_Click) { ShortcutKeys = Keys.Control | Keys.N };
            mnuOpen = new ToolStripMenuItem("&Open...", null, mnuOpen_Click) { ShortcutKeys = Keys.Control | Keys.O };
            mnuSave = new ToolStripMenuItem("&Save", null, mnuSave_Click) { ShortcutKeys = Keys.Control | Keys.S };
            mnuSaveAs = new ToolStripMenuItem("Save &as...", null, mnuSaveAs_Click);
            mnuImportETS = new ToolStripMenuItem("Import &ETS project...", null, mnuImportETS_Click);
            mnuImportXEP = new ToolStripMenuItem("Import &XEP project...", null, mnuImportXEP_Click);
            mnuValidate = new ToolStripMenuItem("&Validate", null, mnuValidate_Click) { ShortcutKeys = Keys.F5 };
            mnuExport = new ToolStripMenuItem("Expo&rt...", null, mnuExport_Click);
            mnuExit = new ToolStripMenuItem("E&xit", null, (s, e) => Close());
            mnuFile.DropDownItems.AddRange(new ToolStripItem[] { mnuNew, mnuOpen, mnuSave, mnuSaveAs, new ToolStripSeparator(), mnuImportETS, mnuImportXEP, new ToolStripSeparator(), mnuValidate, mnuExport, new ToolStripSeparator(), mnuExit });
            mnuTools = new ToolStripMenuItem("&Tools");
            mnuEditGroupAddresses = new ToolStripMenuItem("Edit &group addresses...", null, mnuEditGroupAddresses_Click);
            mnuAddCamera = new ToolStripMenuItem("Add a &camera...", null, mnuAddCamera_Click);
            mnuPortForwardSummary = new ToolStripMenuItem("&Port forwarding summary...", null, mnuPortForwardSummary_Click);
            mnuTools.DropDownItems.AddRange(new ToolStripItem[] { mnuEditGroupAddresses, mnuAddCamera, mnuPortForwardSummary });
            mnuMain.Items.AddRange(new ToolStripItem[] { mnuFile, mnuTools });

            imlTree = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
            imlTree.Images.Add("no_icon", new Bitmap(16, 16));
            tvConfig = new TreeView { Dock = DockStyle.Fill, HideSelection = false, ImageList = imlTree };
            tvConfig.AfterSelect += tvConfig_AfterSelect;

            splMain = new SplitContainer { Size = new Size(900, 536), Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel1 };
            splMain.SplitterDistance = 260;
            splMain.Panel1.Controls.Add(tvConfig);

            ClientSize = new Size(900, 560);
            Controls.Add(splMain);
            Controls.Add(mnuMain);
            MainMenuStrip = mnuMain;
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
