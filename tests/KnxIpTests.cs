/*
 * Checks the KNX group address helpers, the connection profile panel's load and save, and the
 * interface scan and device settings dialog by driving the WinForms controls directly. Private
 * controls and handlers are reached by reflection through Get and Call, so a renamed field or
 * handler fails here at run time, not at build. The scan test copies the device file to a
 * temporary path and points KNXIP_DEVICE at it. OnTicks timers then act inside the scan's polling
 * and the modal settings dialog, which would otherwise block the test.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zenbeto.KNXApp.Configuration;
using Zenbeto.KNXApp.XMLGenerator;
using Zenbeto.KNXApp.XMLGenerator.Controls;
using Zenbeto.KNXApp.XMLGenerator.Utilities;

// KNX IP server: address conversions, the connection profile panel, and the interface scan and
// device settings against the stand-in KNX IP device (tests/data/knxip/knxip-device.conf).
// The panel tests need an X display (DISPLAY, e.g. Xvfb).
public class KnxIpTests
{
    [Fact]
    public void GroupAddressesConvertBothWaysAndInvalidOnesAreRefused()
    {
        // A group address packs the main group into bits 11 to 15, the middle group into bits 8 to
        // 10 and the sub group into bits 0 to 7: 1/2/3 is 2048 + 512 + 3 = 2563.
        Assert.Equal((ushort)(1 << 11 | 2 << 8 | 3), KNXUtil.GroupAddressFromString("1/2/3"));
        // 0xffff splits as 0xffff >> 11 = 31, (0xffff >> 8) & 7 = 7 and 0xffff & 0xff = 255, the
        // largest address.
        Assert.Equal("31/7/255", KNXUtil.GroupAddressToString(0xffff));
        Assert.Equal("1/2/3", KNXUtil.GroupAddressToString(KNXUtil.GroupAddressFromString("1/2/3").Value));
        // Parsing returns null instead of throwing: 32 would need a sixth main group bit, 8 a
        // fourth middle group bit, and letters don't parse.
        Assert.Null(KNXUtil.GroupAddressFromString("32/0/0"));
        Assert.Null(KNXUtil.GroupAddressFromString("1/8/0"));
        Assert.Null(KNXUtil.GroupAddressFromString("a/b/c"));
    }

    private static T Get<T>(object o, string field)
    {
        // Reads an instance field, public or not, by name and casts it to T; a missing field or a
        // wrong T throws and so fails the test.
        return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
    }

    private static void Call(object o, string method)
    {
        // Invokes a non-public instance method in event handler shape, with the object itself as
        // sender and EventArgs.Empty; a public handler would not be found with these flags.
        o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { o, EventArgs.Empty });
    }

    private static serverconnectionProfile Profile(serverconnectionProfileName name, string host, bool nat)
    {
        return new serverconnectionProfile { name = name, host = new serverconnectionProfileHost { Value = host, nat = nat } };
    }

    [Fact]
    public void PanelPopulatesAndSavesAProfile()
    {
        var profile = Profile(serverconnectionProfileName.@internal, "knx.local", false);
        profile.ssid = "HomeNet";
        using (var panel = new ctlConnectionProfile { SelectedObject = profile })
        {
            panel.Populate();
            Assert.Equal("knx.local", Get<ComboBox>(panel, "cmbHost").Text);
            Assert.Equal("HomeNet", Get<ComboBox>(panel, "cmbSSID").Text);
            // No askpassword in the file: shown checked, and saved as given.
            Assert.True(Get<CheckBox>(panel, "chkAskPassword").Checked);

            Get<ComboBox>(panel, "cmbHost").Text = "127.0.0.1";
            Get<CheckBox>(panel, "chkVPN").Checked = true;
            Get<CheckBox>(panel, "chkAskPassword").Checked = false;
            Get<ComboBox>(panel, "cmbSSID").Text = "Other";
            // Save writes the edited controls back into the same profile object, so the assertions
            // after the panel is disposed read the saved values.
            panel.Save();
        }
        Assert.Equal("127.0.0.1", profile.host.Value);
        Assert.True(profile.host.vpn);
        Assert.False(profile.host.nat);
        Assert.True(profile.askpasswordSpecified);
        Assert.False(profile.askpassword);
        Assert.Equal("Other", profile.ssid);
    }

    [Fact]
    public void ExternalProfileBehindNatShowsTheHouseAddressCaption()
    {
        using (var panel = new ctlConnectionProfile { SelectedObject = Profile(serverconnectionProfileName.external, "home.example.org", true) })
        {
            panel.Populate();
            Assert.Equal(Get<Label>(panel, "lblHouseInternetAddress").Text, Get<Label>(panel, "lblHost").Text);
            Get<CheckBox>(panel, "chkNAT").Checked = false;
            Assert.NotEqual(Get<Label>(panel, "lblHouseInternetAddress").Text, Get<Label>(panel, "lblHost").Text);
        }
    }

    [Fact]
    public void HiddenRowsArePackedTogether()
    {
        // Settings.Default is looked up by reflection on the panel's assembly and is one shared
        // instance, so the flag set here is reset in the finally block for the tests that follow.
        var settings = (System.Configuration.SettingsBase)typeof(ctlConnectionProfile).Assembly
            .GetType("Zenbeto.KNXApp.XMLGenerator.Properties.Settings").GetProperty("Default").GetValue(null);
        settings["HideVPNOnInternal"] = true;
        try
        {
            foreach (var name in new[] { serverconnectionProfileName.@internal, serverconnectionProfileName.external })
                using (var panel = new ctlConnectionProfile { SelectedObject = Profile(name, "", false) })
                {
                    panel.Populate();
                    var grid = Get<TableLayoutPanel>(panel, "tlpGrid");
                    // With HideVPNOnInternal set, the internal profile hides the VPN row and the
                    // rows below move up one: lblNAT goes from row 3 to 2 and lblWiFiSSID from 5
                    // to 4, while the external profile keeps 3 and 5.
                    int shift = name == serverconnectionProfileName.@internal ? 1 : 0;
                    Assert.Equal(3 - shift, grid.GetRow(Get<Label>(panel, "lblNAT")));
                    Assert.Equal(5 - shift, grid.GetRow(Get<Label>(panel, "lblWiFiSSID")));
                }
        }
        finally
        {
            settings["HideVPNOnInternal"] = false;
        }
    }

    /// <summary>A copy of the stand-in device file, pointed at for the run.</summary>
    private static string Device()
    {
        // A fresh name per run ("N" gives 32 hex digits without hyphens) keeps the test's writes
        // off the shipped file.
        string path = Path.Combine(Path.GetTempPath(), "knxip-device-" + Guid.NewGuid().ToString("N") + ".conf");
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "knxip", "knxip-device.conf"), path);
        Environment.SetEnvironmentVariable("KNXIP_DEVICE", path);
        return path;
    }

    /// <summary>Runs action on each tick while something runs modally or polls (dialogs, the scan).</summary>
    private static Timer OnTicks(Action<Timer> action)
    {
        // A WinForms Timer ticks on the UI thread's message loop, so the action runs only while
        // that loop is pumped, as during a modal dialog or the scan's polling; the action gets the
        // timer so it can stop it.
        var t = new Timer { Interval = 100 };
        t.Tick += (s, e) => action(t);
        t.Start();
        return t;
    }

    [Fact]
    public void ScanFindsTheDeviceAndSetupReadsAndWritesItsSettings()
    {
        string device = Device();
        try
        {
            using (var form = new Form())
            {
                var panel = new ctlConnectionProfile { SelectedObject = Profile(serverconnectionProfileName.@internal, "", false) };
                form.Controls.Add(panel);
                panel.Populate();
                form.Show();
                // Call blocks until the scan ends, so the condition that ends it has to run from
                // the timer below.
                var cmbHost = Get<ComboBox>(panel, "cmbHost");

                // The scan polls while the panel has a parent: once the device answered, take it away.
                using (OnTicks(t => { if (cmbHost.Items.Count > 1) { t.Stop(); form.Controls.Remove(panel); } }))
                    Call(panel, "cmdScan_Click");
                Assert.Equal(new object[] { "127.0.0.1" }, cmbHost.Items.Cast<object>().ToArray());
                form.Controls.Add(panel);
                cmbHost.Text = "127.0.0.1";

                frmKNXIPSettings shown = null;
                string[] read = null;
                // Each setup call opens the dialog through cmdSetup_Click, which blocks while it
                // is modal; the timer waits for a visible dialog, stops itself so it acts once,
                // reads the fields, then lets change set a DialogResult, which closes the dialog.
                Action<Action<frmKNXIPSettings>> setup = change =>
                {
                    using (OnTicks(t =>
                    {
                        var dlg = Application.OpenForms.OfType<frmKNXIPSettings>().FirstOrDefault();
                        if (dlg == null || !dlg.Visible)
                            return;
                        t.Stop();
                        shown = dlg;
                        // Indexes 8 to 10 are the configured gateway, the TTL and the address
                        // mode, given as static, dhcp, or an empty string when neither button is
                        // checked.
                        read = new[] { Get<TextBox>(dlg, "txtName").Text, Get<TextBox>(dlg, "txtMAC").Text, Get<TextBox>(dlg, "txtSerialNumber").Text, Get<TextBox>(dlg, "txtPhysicalAddress").Text,
                            Get<TextBox>(dlg, "txtIPAddressConn").Text, Get<TextBox>(dlg, "txtIPAddressCur").Text, Get<TextBox>(dlg, "ipAddressConfigured").Text, Get<TextBox>(dlg, "ipSubnetMaskConfigured").Text,
                            Get<TextBox>(dlg, "ipDefGatewayConfigured").Text, Get<TextBox>(dlg, "txtTTL").Text, Get<RadioButton>(dlg, "rbStatic").Checked ? "static" : Get<RadioButton>(dlg, "rbDHCP").Checked ? "dhcp" : "" };
                        change(dlg);
                    }))
                        Call(panel, "cmdSetup_Click");
                };

                setup(dlg =>
                {
                    Get<TextBox>(dlg, "ipDefGatewayConfigured").Text = "192.168.1.254";
                    Get<TextBox>(dlg, "txtTTL").Text = "128";
                    Get<RadioButton>(dlg, "rbDHCP").Checked = true;
                    dlg.DialogResult = DialogResult.OK;
                });
                Assert.NotNull(shown);
                Assert.Equal(new[] { "KNX IP Router", "00:24:6d:01:02:a3", "00c501234567", "1.1.250", "127.0.0.1", "127.0.0.1",
                    "192.168.1.20", "255.255.255.0", "192.168.1.1", "16", "static" }, read);

                // The second opening only reads and cancels, so read now shows what the first
                // opening saved.
                setup(dlg => dlg.DialogResult = DialogResult.Cancel);
                Assert.Equal(new[] { "192.168.1.254", "128", "dhcp" }, read.Skip(8));
                Assert.Contains("property.1.55=04", File.ReadAllLines(device));
            }
        }
        finally
        {
            // Runs even when an assertion fails, so no later test sees the variable or the copy.
            Environment.SetEnvironmentVariable("KNXIP_DEVICE", null);
            File.Delete(device);
        }
    }
}
