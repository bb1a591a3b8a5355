/*
 * Opens the sample installation in a real main window for each test and checks the jobs done
 * through it: the tree after loading, save and reload, the options and icon panels writing back
 * when the selection moves, the project comparer, export and validation, and the modal group
 * address editor. xunit builds a new instance per test, so each test starts from a freshly opened
 * window, and Dispose closes it and deletes the temporary files it made. Dialogs are driven by
 * WinForms timers that act once they show, because the calls that open them block until they
 * close.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;
using Zenbeto.KNXApp.Configuration;
using Zenbeto.KNXApp.XMLGenerator;
using Zenbeto.KNXApp.XMLGenerator.Controls;

/// <summary>
/// The forms share one message loop thread of Mono's WinForms: never run them in parallel.
/// </summary>
[CollectionDefinition("WinForms", DisableParallelization = true)]
public class WinFormsCollection { }

/// <summary>
/// Main window jobs on tests/data/mainwindow/installation.xml (needs DISPLAY: .ci/run starts Xvfb).
/// </summary>
[Collection("WinForms")]
public class MainWindowTests : IDisposable
{
    // The test output folder (xunit runs a shadow copy of the assembly elsewhere).
    static readonly string Output = Path.GetDirectoryName(new Uri(typeof(MainWindowTests).Assembly.CodeBase).LocalPath);
    static readonly string Sample = Path.Combine(Output, "data", "mainwindow", "installation.xml");
    readonly frmMain main;
    readonly List<string> temps = new List<string>();

    /// <summary>
    /// Runs once, before the first test builds its window, so the files are in place when the
    /// constructor opens the sample.
    /// </summary>
    static MainWindowTests()
    {
        // The program reads the schema and the icons from the folders next to the running
        // executable, which under the test run is the test host's; the build ships them next to
        // the tests.
        var exeDir = Path.GetDirectoryName(Application.ExecutablePath);
        // Copies every file under XSD and icons keeping its subfolders: the +1 drops the separator
        // after Output, so Output/icons/Light/light_on.png lands at icons/Light/light_on.png under
        // the executable's folder; overwriting lets repeated runs copy again.
        foreach (var file in new[] { "XSD", "icons" }.SelectMany(d => Directory.GetFiles(Path.Combine(Output, d), "*", SearchOption.AllDirectories)))
        {
            var target = Path.Combine(exeDir, file.Substring(Output.Length + 1));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(file, target, true);
        }
    }

    public MainWindowTests()
    {
        main = new frmMain();
        Program.MainForm = main;
        main.Show();
        main.OpenConfiguration(Sample);
        // Lets the messages queued by showing the window and loading the file run before the test
        // looks at the tree.
        Pump(50);
    }

    public void Dispose()
    {
        main.Close();
        main.Dispose();
        // File.Delete doesn't throw for a path already gone, such as the file the validation test
        // deletes itself.
        foreach (var t in temps) File.Delete(t);
    }

    static void Pump(int ms)
    {
        var end = DateTime.Now.AddMilliseconds(ms);
        // DoEvents handles pending messages so timers and layout run during the wait; the do loop
        // makes at least one pass even for a wait of zero.
        do { Application.DoEvents(); Thread.Sleep(10); } while (DateTime.Now < end);
    }

    string Temp()
    {
        // GetTempFileName creates an empty file; it is recorded so Dispose removes it.
        var t = Path.GetTempFileName();
        temps.Add(t);
        return t;
    }

    /// <summary>
    /// Returns the first node in tree order whose Tag passes the test; First throws when none does,
    /// which fails the test.
    /// </summary>
    TreeNode Node(Func<object, bool> tag) => All(main.Tree.Nodes).First(n => n.Tag != null && tag(n.Tag));

    /// <summary>
    /// Flattens the tree depth first, each node before its children, the order in which the first
    /// test expects the node texts.
    /// </summary>
    static IEnumerable<TreeNode> All(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(All(n.Nodes)));

    /// <summary>
    /// Searches all descendants by control name; Single throws when the name matches no control or
    /// more than one.
    /// </summary>
    static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

    [Fact]
    public void OpenShowsTheTreeAndSaveWritesWhatWasRead()
    {
        Assert.Equal(new[] { "Installation: Home", "Connection profiles", "Internal", "External", "Zones", "Ground floor", "Living room", "Ceiling light", "Table lamp", "Thermostat", "Kitchen", "Shutter", "Cameras" },
            All(main.Tree.Nodes).Select(n => n.Text));

        var saved = Temp();
        main.SaveConfiguration(saved);
        var first = File.ReadAllText(saved);
        // Reopening the saved file and saving again must give the same text, so a save loses or
        // changes nothing on the way back in.
        main.OpenConfiguration(saved);
        main.SaveConfiguration(saved);
        Assert.Equal(first, File.ReadAllText(saved));
        var conf = (knxinstallation)new XmlSerializer(typeof(knxinstallation)).Deserialize(new StringReader(first));
        // 2049 is 1 << 11 | 0 << 8 | 1, the address 1/0/1.
        Assert.Equal(new ushort[] { 2049 }, conf.zones[0].rooms[0].elements[0].comobj[0].groupaddress);
        Assert.True(conf.options.senddatetime.atstartup);
        Assert.False(main.Modified);
    }

    [Fact]
    public void InstallationOptionsPanelWritesItsEditsBack()
    {
        var root = Node(t => t is knxinstallation);
        main.Tree.SelectedNode = root;
        var panel = Assert.IsType<ctlInstallationOptions>(main.CurrentPanel);
        Assert.Equal("Home", Find<TextBox>(panel, "txtInstallationName").Text);
        Assert.False(Find<TextBox>(panel, "txtBurglarAlarmPassword").Enabled);

        Find<TextBox>(panel, "txtInstallationName").Text = " Villa ";
        Find<CheckBox>(panel, "chkSendAfterModification").Checked = true;
        // Moving the selection away is what makes the panel write its edits back; a zone gets no
        // panel, so CurrentPanel becomes null.
        main.Tree.SelectedNode = Node(t => t is knxinstallationZone);

        Assert.Null(main.CurrentPanel);
        // The name is stored trimmed, and the root node's text follows it.
        Assert.Equal("Villa", main.Configuration.name);
        Assert.True(main.Configuration.options.senddatetime.aftermodification);
        Assert.Equal("Installation: Villa", root.Text);
        Assert.True(main.Modified);
    }

    /// <summary>
    /// Runs an icon file through the same 16 by 16 load and tree icon conversion and samples one
    /// pixel, so a tree image can be matched to a file by that pixel.
    /// </summary>
    static System.Drawing.Color Pixel(string icon) => ((System.Drawing.Bitmap)Zenbeto.KNXApp.XMLGenerator.Utilities.IconUtil.CreateTreeviewIcon(Zenbeto.KNXApp.XMLGenerator.Utilities.IconUtil.LoadPicture(icon, 16, 16))).GetPixel(4, 8);

    [Fact]
    public void IconChooserStoresThePickedIcon()
    {
        var node = Node(t => t is knxinstallationZoneRoomElement e && e.name == "Ceiling light");
        main.Tree.SelectedNode = node;
        var panel = Assert.IsType<ctlChooseImage>(main.CurrentPanel);
        // Gives the panel time to fill the image grid before it is read.
        Pump(300);
        var grid = Find<DataGridView>(panel, "dgvImages");
        // The related icons are the Light folder's: light_off, light_on.
        Assert.Equal(new[] { "light_off.png", "light_on.png" }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Where(c => c.Tag != null).Select(c => Path.GetFileName((string)c.Tag)));
        // Making the second cell current picks light_on, and the tree image changes at once,
        // before the selection moves.
        grid.CurrentCell = grid.Rows[0].Cells[1];
        Assert.Equal(Pixel(Path.Combine(Output, "icons", "Light", "light_on.png")), ((System.Drawing.Bitmap)main.Tree.ImageList.Images[node.ImageIndex]).GetPixel(4, 8));

        // Leaving the element's node is what stores the chosen icon on the element.
        main.Tree.SelectedNode = Node(t => t is knxinstallationZoneRoom);
        var element = (knxinstallationZoneRoomElement)node.Tag;
        Assert.Equal("light_on.png", Path.GetFileName(element.icon));
        // The tree keeps showing the picked icon.
        Assert.Equal(Pixel(element.icon), ((System.Drawing.Bitmap)main.Tree.ImageList.Images[node.ImageIndex]).GetPixel(4, 8));
        Assert.True(main.Modified);
    }

    [Fact]
    public void ProjectComparerListsTheDifferences()
    {
        // A second copy of the sample, edited so each kind of difference shows once: a rename, a
        // type change, and a removal by keeping only the first two elements.
        var imported = (knxinstallation)new XmlSerializer(typeof(knxinstallation)).Deserialize(File.OpenRead(Sample));
        var room = imported.zones[0].rooms[0];
        room.elements[0].name = "Main light";
        room.elements[1].type = elementtype.Relay;
        room.elements = room.elements.Take(2).ToArray();

        using (var dlg = new frmProjectComparer())
        {
            // ExtractDifferences compares the open configuration with the edited copy, and
            // Populate lists each changed element as a node with its changes as children.
            dlg.Populate(ProjectComparer.ExtractDifferences(main.Configuration, imported));
            var tree = Find<TreeView>(dlg, "tvDiff");
            var lines = tree.Nodes.Cast<TreeNode>().Select(n => n.Text + ": " + string.Join(", ", n.Nodes.Cast<TreeNode>().Select(c => c.Text))).ToList();
            Assert.Equal(new[]
            {
                "Block 100. Ceiling light -> Main light: Name changed",
                "Block 101. Table lamp: Type changed: Dimmer -> Relay",
                "Block 102. Thermostat: Element deleted",
            }, lines);
            // Renames start unchecked, the other changes checked.
            Assert.Equal(new[] { false, true, true }, tree.Nodes.Cast<TreeNode>().Select(n => n.Checked));

            // Checking one change alone enables Apply; Select All checks every change.
            var apply = Find<Button>(dlg, "cmdApplyChanges");
            // Shown before the buttons are clicked, since PerformClick raises Click only for a
            // button that can be selected.
            dlg.Show();
            Find<Button>(dlg, "cmdDeselectAll").PerformClick();
            Assert.False(apply.Enabled);
            tree.Nodes[0].Nodes[0].Checked = true;
            Assert.True(apply.Enabled);
            Find<Button>(dlg, "cmdSelectAll").PerformClick();
            Assert.All(tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()), leaf => Assert.True(leaf.Checked));
        }
    }

    [Fact]
    public void ExportWritesTheCheckedConfigurationWithoutExcludedItems()
    {
        var element = (knxinstallationZoneRoomElement)Node(t => t is knxinstallationZoneRoomElement).Tag;
        element.icon = Path.Combine(Output, "icons", "Light", "light_on.png");
        var export = Temp();

        // Export shows the port forwarding summary in check mode (no conflict here): closed as it opens.
        using (var closer = new System.Windows.Forms.Timer { Interval = 200 })
        {
            // Closes the summary while ExportConfiguration waits on it; the list is copied first
            // because closing a form changes OpenForms.
            closer.Tick += (s, e) => { foreach (var f in Application.OpenForms.OfType<frmPortForwardSummary>().ToList()) f.Close(); };
            closer.Start();
            Assert.True(main.ExportConfiguration(export));
        }

        var conf = (knxinstallation)new XmlSerializer(typeof(knxinstallation)).Deserialize(File.OpenRead(export));
        Assert.Equal(new[] { "Living room" }, conf.zones[0].rooms.Select(r => r.name));
        Assert.Equal("light_on.png", conf.zones[0].rooms[0].elements[0].icon);
        // The open configuration keeps its excluded element and full icon path.
        Assert.Equal(2, main.Configuration.zones[0].rooms.Length);
        Assert.Equal(element.icon, main.Configuration.zones[0].rooms[0].elements[0].icon);
    }

    [Fact]
    public void ValidateAndExportRefuseAnElementWithoutItsMandatoryObject()
    {
        var lamp = main.Configuration.zones[0].rooms[0].elements[1];
        // Drops the lamp's OnOff object, which validation requires for this element.
        lamp.comobj = lamp.comobj.Where(c => c.name != comobjtype.OnOff).ToArray();
        Assert.Contains("Table lamp", Assert.Single(main.ValidateConfiguration()));

        // Export shows the errors in a message box: closed here as soon as it opens.
        var export = Temp();
        // Temp created the file, so it is deleted here to let the last assertion show that a
        // refused export writes nothing.
        File.Delete(export);
        using (var closer = new System.Windows.Forms.Timer { Interval = 200 })
        {
            // Closes every form but the main window, the error message box among them.
            closer.Tick += (s, e) => { foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f != main).ToList()) f.Close(); };
            closer.Start();
            Assert.False(main.ExportConfiguration(export));
        }
        Assert.False(File.Exists(export));
    }

    /// <summary>
    /// Works in the group address dialog once it is open (it is modal), then closes it.
    /// </summary>
    static void WhenEditorOpens(Action<frmEditGroupAddresses, DataGridView> act)
    {
        // Has to be set up before the call that opens the editor, which blocks while the dialog is
        // modal; the ticks run inside that dialog's message loop.
        var timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            var dlg = Application.OpenForms.OfType<frmEditGroupAddresses>().FirstOrDefault();
            if (dlg == null || !dlg.Visible) return;
            // Disposed before acting, so act runs once even if more ticks arrive while it works.
            timer.Dispose();
            act(dlg, Find<DataGridView>(dlg, "dgvComobjs"));
        };
        timer.Start();
    }

    static void TypeAddresses(DataGridView grid, int row, string text)
    {
        // Puts the text in the cell's editor and commits it with EndEdit, so the grid validates it
        // as it would a typed entry.
        grid.CurrentCell = grid.Rows[row].Cells["colAddresses"];
        grid.BeginEdit(false);
        grid.EditingControl.Text = text;
        grid.EndEdit();
    }

    [Fact]
    public void GroupAddressEditorAppliesEditsAndAddsStatusObjects()
    {
        var thermostat = (knxinstallationZoneRoomElement)Node(t => t is knxinstallationZoneRoomElement e && e.type == elementtype.HVACMaster).Tag;
        List<string> rows = null;
        WhenEditorOpens((dlg, grid) =>
        {
            TypeAddresses(grid, 0, "2/0/5, 2/0/6");
            // An edit typed back to the old address changes nothing.
            TypeAddresses(grid, 1, "2/0/9");
            TypeAddresses(grid, 1, "2/0/2");
            // Then the private heat state menu item is clicked through reflection, which adds a
            // status row.
            Find<Button>(dlg, "cmdAddHVACStatus").PerformClick();
            ((ToolStripMenuItem)typeof(frmEditGroupAddresses).GetField("ctxmnuHeatState", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dlg)).PerformClick();
            // Each row is read from cells 0, 1 and 4: number, object type and addresses; the added
            // status row starts at 0/0/0.
            rows = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells[1].Value + " " + r.Cells[4].Value).ToList();
            Find<Button>(dlg, "cmdApply").PerformClick();
        });

        main.EditGroupAddresses(thermostat);

        Assert.Equal(new[] { "1 HVACMode 2/0/5, 2/0/6", "2 Temperature 2/0/2", "3 HVACHeatValveState 0/0/0" }, rows);
        // 4101 is 2 << 11 | 0 << 8 | 5 = 4096 + 5, the address 2/0/5, and 4102 is 2/0/6; 4098 is
        // 2/0/2, so the retyped object is unchanged.
        Assert.Equal(new ushort[] { 4101, 4102 }, thermostat.comobj[0].groupaddress);
        Assert.Equal(new ushort[] { 4098 }, thermostat.comobj[1].groupaddress);
        Assert.Equal(new[] { comobjtype.HVACMode, comobjtype.Temperature, comobjtype.HVACHeatValveState }, thermostat.comobj.Select(c => c.name).ToArray());
        // The added status object is stored as a feedback object.
        Assert.True(thermostat.comobj[2].isfeedback);
        Assert.True(main.Modified);
    }

    [Fact]
    public void GroupAddressEditorRefusesInvalidAddressesAndCancelKeepsTheObjects()
    {
        var light = (knxinstallationZoneRoomElement)Node(t => t is knxinstallationZoneRoomElement).Tag;
        string shown = null;
        bool applyEnabled = true;
        WhenEditorOpens((dlg, grid) =>
        {
            // 40 is past the last main group (31), "x" no address at all: the cell goes back.
            TypeAddresses(grid, 0, "40/1/1, x");
            shown = (string)grid.Rows[0].Cells["colAddresses"].Value;
            applyEnabled = Find<Button>(dlg, "cmdApply").Enabled;
            // A valid edit, then Cancel: nothing is written.
            TypeAddresses(grid, 1, "1/0/9");
            Find<Button>(dlg, "cmdCancel").PerformClick();
        });

        main.EditGroupAddresses(light);

        // The refused edit puts back the cell's earlier text and leaves Apply disabled.
        Assert.Equal("1/0/1", shown);
        Assert.False(applyEnabled);
        // 2049 and 2050 are 1/0/1 and 1/0/2: Cancel dropped the valid 1/0/9 edit, and the window
        // is not marked modified.
        Assert.Equal(new ushort[] { 2049 }, light.comobj[0].groupaddress);
        Assert.Equal(new ushort[] { 2050 }, light.comobj[1].groupaddress);
        Assert.Equal(2, light.comobj.Length);
        Assert.False(main.Modified);
    }
}
