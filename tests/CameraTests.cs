/*
 * Drives the camera forms of the XMLGenerator by reading their private fields through F, then
 * checks both the UI state and the configuration objects the forms produce. Every test body goes
 * through OnUiThread, and waits go through PumpUntil, which handles that thread's messages until a
 * condition holds, so async handlers posted back through ThreadContext can finish.
 * ClosingMessageBoxes lets a test trigger modal message boxes without blocking: a timer on the
 * same thread closes them and records their texts. Tests that need a network camera start a
 * StandInCamera on localhost and dispose it when done.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using AeroWizard;
using OnvifNET;
using Xunit;
using Zenbeto.KNXApp.Configuration;
using Zenbeto.KNXApp.XMLGenerator;
using Zenbeto.KNXApp.XMLGenerator.Controls;

/// <summary>
/// Camera jobs: the add-camera wizard, the camera profile dialog, the camera panel and the
/// port-forwarding summary, against stubs/OnvifCamera (needs DISPLAY; the preview needs mplayer).
/// Each test runs its forms on a thread of its own, whose synchronization context posts the
/// continuations of the forms' async handlers to that thread's message queue, run when the test
/// pumps messages. (Mono's WinForms context posts to the thread that first used it, which may be
/// another test's.)
/// </summary>
[Collection("WinForms")]
public class CameraTests
{
    /// <summary>
    /// Assertions compare against these resource strings rather than literal text, so they match
    /// whatever the forms load for the current UI culture.
    /// </summary>
    static readonly ResourceManager Strings = new ResourceManager("Zenbeto.KNXApp.XMLGenerator.Properties.Resources", typeof(frmAddCameraWizard).Assembly);

    /// <summary>
    /// Runs once, before the first test of the class touches the forms.
    /// </summary>
    static CameraTests()
    {
        // OnvifNET.MPlayer starts mplayer.exe from the folder of the running executable, which
        // under the test run is the test host's; the build puts the stand-in next to the tests.
        var output = Path.GetDirectoryName(new Uri(typeof(CameraTests).Assembly.CodeBase).LocalPath);
        // The true argument overwrites a copy left by an earlier run; without it File.Copy throws
        // IOException once the file exists.
        File.Copy(Path.Combine(output, "mplayer.exe"), Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "mplayer.exe"), true);
    }

    /// <summary>
    /// Routes every Post and Send through a hidden control, so callbacks land in the message queue
    /// of the thread that built the context, where PumpUntil's DoEvents runs them; Send blocks the
    /// caller until the callback has run.
    /// </summary>
    sealed class ThreadContext : SynchronizationContext
    {
        readonly Control invoker = new Control();
        /// <summary>
        /// Forces the handle to exist now, on the constructing thread; BeginInvoke on a control
        /// without a handle throws, and the handle ties the control to the thread that creates it.
        /// </summary>
        public ThreadContext() => invoker.CreateControl();
        public override void Post(SendOrPostCallback d, object state) => invoker.BeginInvoke(d, state);
        public override void Send(SendOrPostCallback d, object state) => invoker.Invoke(d, state);
    }

    /// <summary>
    /// Runs body on a new STA thread and blocks until that thread ends; an exception from body is
    /// rethrown on the calling thread with its original stack, so xunit reports it as the test's
    /// failure.
    /// </summary>
    static void OnUiThread(Action body)
    {
        Exception error = null;
        // The caller's AutoInstall value is read here and put back after Join.
        var autoInstall = WindowsFormsSynchronizationContext.AutoInstall;
        var t = new Thread(() =>
        {
            try
            {
                // Turned off before any control exists, so creating the forms does not install
                // WinForms' own context over ThreadContext.
                WindowsFormsSynchronizationContext.AutoInstall = false;
                // Built on the worker thread itself, so its control and queue belong to the thread
                // that runs body.
                SynchronizationContext.SetSynchronizationContext(new ThreadContext());
                body();
            }
            catch (Exception e) { error = e; }
        });
        // WinForms expects its UI thread to be single-threaded apartment, and the state must be
        // set before Start.
        t.SetApartmentState(ApartmentState.STA);
        t.Start();
        t.Join();
        WindowsFormsSynchronizationContext.AutoInstall = autoInstall;
        if (error != null)
            ExceptionDispatchInfo.Capture(error).Throw();
    }

    /// <summary>
    /// Checks done, then runs DoEvents and sleeps 20 ms, until done is true or the deadline passes;
    /// with the default 20000 ms that is at most about 1000 rounds. The compiler fills line with
    /// the caller's line number, so a timeout names the wait that failed. It must run on the thread
    /// that owns the forms, or their messages are never handled.
    /// </summary>
    static void PumpUntil(Func<bool> done, int timeoutMs = 20000, [System.Runtime.CompilerServices.CallerLineNumber] int line = 0)
    {
        var end = DateTime.Now.AddMilliseconds(timeoutMs);
        // done is tested before any pumping, so a condition that already holds returns at once.
        while (!done())
        {
            if (DateTime.Now > end)
                throw new TimeoutException("Condition of line " + line + " not reached");
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    /// <summary>Runs action until it has shown count message boxes; closes them and returns their texts.</summary>
    static List<string> ClosingMessageBoxes(Action action, int count = 1)
    {
        var texts = new List<string>();
        // A Windows Forms timer ticks from the thread's message loop, including the loop of a
        // modal message box that action is blocked in, so it can close the box and let action
        // return.
        var timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            // Boxes are picked out by type name; ToArray copies the list first because Close
            // changes OpenForms during the loop.
            foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().FullName.Contains("MessageBox")).ToArray())
            {
                // The text is read before Close, while the box still holds it.
                texts.Add(MessageText(box));
                box.Close();
            }
        };
        timer.Start();
        try
        {
            action();
            // count is a minimum: extra boxes closed in the same tick are kept in texts as well.
            PumpUntil(() => texts.Count >= count);
        }
        finally
        {
            // Stopped even when action or the wait throws, so it doesn't close boxes of later
            // steps on this thread.
            timer.Stop();
        }
        return texts;
    }

    // Mono's message box draws its text itself: it is held in a field, not in a control.
    static string MessageText(Form box) => string.Join("|", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box) as string));

    /// <summary>
    /// Reads a non-public instance field by name from the object's runtime type; private fields of
    /// base classes are not found. A wrong name makes GetField return null and the call throw
    /// NullReferenceException; a wrong T throws InvalidCastException.
    /// </summary>
    static T F<T>(object o, string field) => (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);

    /// <summary>
    /// The call runs on the thread pool and .Result blocks for it, so its continuations don't post
    /// to ThreadContext, which isn't pumped while the UI thread blocks here; failures come wrapped
    /// in AggregateException.
    /// </summary>
    static T Run<T>(Func<Task<T>> call) => Task.Run(call).Result;

    [Fact]
    public void WizardAddsTypedOnvifCameraWithLoginRefusesInvalidAddressAndTogglesRecording()
    {
        var cam = new StandInCamera("admin secret");
        // Tracks whether the body already disposed the camera, so the finally block disposes it
        // only once.
        var camRunning = true;
        try
        {
            OnUiThread(() =>
            {
                var w = new frmAddCameraWizard();
                w.Show();
                var wc = F<WizardControl>(w, "wc");
                // The wizard selects its first page only after handling messages, so NextPage
                // before that would have no page to leave.
                PumpUntil(() => wc.SelectedPage != null);
                wc.NextPage();
                Assert.Same(F<WizardPage>(w, "wpSelectCamera"), wc.SelectedPage);

                var txtOnvifIP = F<TextBox>(w, "txtOnvifIP");
                var cmdAddOnvif = F<Button>(w, "cmdAddOnvif");
                var lv = F<ListView>(w, "lvDiscoveredCameras");
                // Three dotted numbers are rejected as a host name before any ping, so the list
                // stays empty.
                txtOnvifIP.Text = "1.2.3";
                var shown = ClosingMessageBoxes(() => cmdAddOnvif.PerformClick());
                Assert.Contains(Strings.GetString("InvalidHostname"), shown.Single());
                Assert.Empty(lv.Items);
                // A host name with a hyphen is valid; this one answers no ping.
                txtOnvifIP.Text = "no-such-camera";
                shown = ClosingMessageBoxes(() => cmdAddOnvif.PerformClick());
                Assert.Contains(Strings.GetString("UnableToPingCamera"), shown.Single());

                // Pinged (Win32_PingStatus stand-in), then probed without a login: the camera
                // answers its clock but not its device information.
                txtOnvifIP.Text = "127.0.0.1:" + cam.Port;
                // No box is expected here; the camera is added asynchronously, so the test waits
                // for the list item.
                cmdAddOnvif.PerformClick();
                PumpUntil(() => lv.Items.Count == 1);
                lv.Items[0].Selected = true;
                var wpSelectCamera = F<WizardPage>(w, "wpSelectCamera");
                // AllowNext turns true once the probe of the selected camera has finished, which
                // is when its status column is filled in.
                PumpUntil(() => wpSelectCamera.AllowNext);
                Assert.Equal(Strings.GetString("RequiresAuthentication"), lv.Items[0].SubItems[3].Text);
                wc.NextPage();
                Assert.Same(F<WizardPage>(w, "wpAuth"), wc.SelectedPage);

                F<TextBox>(w, "txtLogin").Text = "admin";
                F<TextBox>(w, "txtPassword").Text = "secret";
                wc.NextPage();
                Assert.Same(F<WizardPage>(w, "wpConfigProfiles"), wc.SelectedPage);
                var low = F<ListBox>(w, "lstLowResProfile");
                var high = F<ListBox>(w, "lstHighResProfile");
                // The list is enabled and filled once the profiles have been read from the camera
                // with the login just entered; the camera offers three.
                PumpUntil(() => low.Enabled && low.Items.Count == 3);

                // Each choice reads its stream address and previews it.
                low.SelectedIndex = 2;
                // Each selection starts a query; waiting for mIsQueryingProfile to clear keeps the
                // low and high queries from overlapping and lets the resolution labels be set.
                PumpUntil(() => !F<bool>(w, "mIsQueryingProfile"));
                high.SelectedIndex = 1;
                PumpUntil(() => !F<bool>(w, "mIsQueryingProfile"));
                Assert.Equal("320x240", F<Label>(w, "lblResolutionLow").Text);
                Assert.Equal("640x480", F<Label>(w, "lblResolutionHigh").Text);
                Assert.True(F<WizardPage>(w, "wpConfigProfiles").AllowNext);

                // Recording: the first job goes active on the camera.
                var chkRecordStop = F<CheckBox>(w, "chkRecordStop");
                PumpUntil(() => chkRecordStop.Enabled);
                chkRecordStop.Checked = true;
                // A separate client checks the camera's own state rather than the wizard's view of
                // it.
                var check = new OnvifClient(cam.DeviceUrl, "admin", "secret");
                Assert.True(Run(() => check.ConnectAsync()));
                // Every poll makes blocking network calls through Run, until the first recording
                // job reports Active.
                PumpUntil(() => Run(() => check.RecordingService.GetRecordingJobsAsync()).JobItem[0].JobConfiguration.Mode == "Active");

                // A replay that fails (the camera is gone) says so.
                cam.Dispose();
                camRunning = false;
                shown = ClosingMessageBoxes(() => F<Button>(w, "cmdPlay").PerformClick());
                // Only the first 20 characters of the resource text are compared; what follows
                // them in the shown text is left free.
                Assert.Contains(Strings.GetString("UnableToPlayRecording").Substring(0, 20), shown.Single());
                // So does a deletion that fails, after its confirmation.
                shown = ClosingMessageBoxes(() => F<ContextMenuStrip>(w, "ctxMenuDeleteProfiles").Items[0].PerformClick(), 2);
                Assert.Equal(2, shown.Count);

                wc.NextPage();
                F<TextBox>(w, "txtCameraName").Text = "Garden";
                wc.NextPage();
                // Closes the preview window that the profile choices opened.
                frmCameraPreview.ClosePreview();

                var c = w.NewCamera;
                Assert.Equal("Garden", c.name);
                Assert.Equal("admin", c.login);
                Assert.Equal("secret", c.password);
                Assert.Equal("127.0.0.1:" + cam.Port, c.onvifhost.Value);
                Assert.Equal(new[] { "lowRes:Profile_2", "highRes:Profile_1" }, c.stream.Select(s => s.name + ":" + s.profiletoken));
                // The type is looked up by name in the application's assembly and its static
                // GetInternalPort invoked with a null target. The expected port is cast to ushort
                // because the boxed result is compared as an object, and a boxed int never equals
                // a boxed ushort.
                var getInternalPort = typeof(frmAddCameraWizard).Assembly.GetType("Zenbeto.KNXApp.XMLGenerator.CameraStreamUtils").GetMethod("GetInternalPort");
                Assert.All(c.stream, s => Assert.Equal((ushort)cam.Port, getInternalPort.Invoke(null, new object[] { s })));
                Assert.True(w.IsDisposed);
            });
        }
        finally
        {
            // Runs even when an assertion fails, so no preview window or camera outlives the test.
            frmCameraPreview.ClosePreview();
            if (camRunning)
                cam.Dispose();
        }
    }

    [Fact]
    public void WizardAddsRtspOnlyCameraWithTypedLinks()
    {
        OnUiThread(() =>
        {
            var w = new frmAddCameraWizard();
            w.Show();
            var wc = F<WizardControl>(w, "wc");
            PumpUntil(() => wc.SelectedPage != null);
            wc.NextPage();

            // The user ticks "other camera" and moves on, which leaves the radio button.
            var rbNonOnvif = F<RadioButton>(w, "rbNonOnvif");
            rbNonOnvif.Checked = true;
            // Moving ActiveControl onto the radio button and then away fires its focus-leave
            // handling, as a user tabbing off it would.
            w.ActiveControl = rbNonOnvif;
            w.ActiveControl = F<ListView>(w, "lvDiscoveredCameras");
            wc.NextPage();
            Assert.Same(F<WizardPage>(w, "wpAuth"), wc.SelectedPage);
            // Without ONVIF the authentication page allows Next with empty fields, and the page
            // after it asks for stream addresses.
            Assert.True(F<WizardPage>(w, "wpAuth").AllowNext);
            wc.NextPage();
            Assert.Same(F<WizardPage>(w, "wpRTSPURLs"), wc.SelectedPage);

            F<TextBox>(w, "txtRTSPLowRes").Text = "rtsp://127.0.0.1:8554/low";
            F<TextBox>(w, "txtRTSPHighRes").Text = "http://127.0.0.1:8080/high";
            // An http address is accepted for a stream just as an rtsp one is.
            Assert.True(F<WizardPage>(w, "wpRTSPURLs").AllowNext);
            wc.NextPage();
            F<TextBox>(w, "txtCameraName").Text = "Porch";
            wc.NextPage();

            var c = w.NewCamera;
            Assert.Equal("Porch", c.name);
            Assert.Null(c.onvifhost);
            // An untouched login is saved as an empty string, not null.
            Assert.Equal("", c.login);
            Assert.Equal(new[] { "lowRes:rtsp://127.0.0.1:8554/low", "highRes:http://127.0.0.1:8080/high" }, c.stream.Select(s => s.name + ":" + s.Value));
        });
    }

    [Fact]
    public void AddCameraProfileCreatesUniquelyNamedProfilesOnTheCamera()
    {
        using (var cam = new StandInCamera())
        {
            var cli = new OnvifClient(cam.DeviceUrl);
            Assert.True(Run(() => cli.ConnectAsync()));
            OnUiThread(() =>
            {
                // "Profile 1" takes a token already used, "SubStream" a name already used.
                foreach (var name in new[] { "Profile 1", "SubStream" })
                {
                    // Profiles are read again before each dialog, so the client is current when
                    // the dialog opens, including the profile made in the pass before.
                    Run(() => cli.GetProfilesAsync());
                    var dlg = new frmAddCameraProfile { cli = cli };
                    dlg.Show();
                    var cmbVideoEncoding = F<ComboBox>(dlg, "cmbVideoEncoding");
                    // The dialog is ready once an encoding is selected and the width has been
                    // filled in from the camera.
                    PumpUntil(() => cmbVideoEncoding.SelectedIndex == 0 && F<TextBox>(dlg, "txtWidth").Text != "");
                    F<TextBox>(dlg, "txtProfileName").Text = name;
                    F<TextBox>(dlg, "txtWidth").Text = "800";
                    F<TextBox>(dlg, "txtHeight").Text = "600";
                    F<Button>(dlg, "cmdOK").PerformClick();
                    // The OK click completes asynchronously; DialogResult becomes OK only when the
                    // profile has been created.
                    PumpUntil(() => dlg.DialogResult == DialogResult.OK);
                    dlg.Close();
                }
            });

            var profiles = Run(() => cli.GetProfilesAsync());
            // The camera starts with two profiles, so the created ones follow them. "Profile 1"
            // clashes with the token Profile_1 and gets token Profile_1_1 while keeping its name;
            // "SubStream" clashes with a name and keeps SubStream as its token but gets the name
            // "SubStream 1".
            var created = profiles.Skip(2).ToArray();
            Assert.Equal(new[] { "Profile_1_1:Profile 1", "SubStream:SubStream 1" }, created.Select(p => p.token + ":" + p.Name));
            // Both new profiles use the first profile's encoder configuration, so the 800x600
            // typed into the dialog shows up as profile 0's width.
            Assert.All(created, p => Assert.Equal(profiles[0].VideoEncoderConfiguration.token, p.VideoEncoderConfiguration.token));
            Assert.Equal(800, profiles[0].VideoEncoderConfiguration.Resolution.Width);
        }
    }

    static knxinstallation PortConflictConfiguration(bool vpn) => new knxinstallation
    {
        options = new knxinstallationOptions
        {
            knxipserver = new[]
            {
                new serverconnectionProfile { name = serverconnectionProfileName.@internal, host = new serverconnectionProfileHost { Value = "127.0.0.3:3671" } },
                new serverconnectionProfile { name = serverconnectionProfileName.external, host = new serverconnectionProfileHost { Value = "127.0.0.1:13671", vpn = vpn } },
            }
        },
        cameras = new[]
        {
            // Same external port as the KNX IP server, another host: a conflict.
            new knxinstallationCamera { name = "Porch", stream = new[]
            {
                new knxinstallationCameraStream { name = camerastreamnames.lowRes, Value = "rtsp://127.0.0.2:554/low", externalport = 13671, externalportSpecified = true },
            } },
            // Excluded cameras are left out.
            new knxinstallationCamera { name = "Old", exclude = true, stream = new[]
            {
                new knxinstallationCameraStream { name = camerastreamnames.lowRes, Value = "rtsp://127.0.0.4:554/low", externalport = 13671, externalportSpecified = true },
            } },
        }
    };

    [Fact]
    public void PortForwardSummaryCountsAndMarksConflictsUnlessTheExternalProfileIsAVpn()
    {
        OnUiThread(() =>
        {
            using (var f = new frmPortForwardSummary(PortConflictConfiguration(false)))
            {
                // The server and the camera stream form one conflict, counted once in both totals.
                Assert.Equal(1, f.IssuesCount);
                Assert.Equal(1, f.UniqueIssuesCount);
                Assert.True(f.HasIssues);
                var rows = F<ListView>(f, "lvPortToForward").Items.Cast<ListViewItem>().ToArray();
                // Each row shows internal host, internal port and external port; the excluded
                // camera adds no row.
                Assert.Equal(new[] { "127.0.0.3:3671:13671", "127.0.0.2:554:13671" }, rows.Select(r => r.SubItems[1].Text + ":" + r.SubItems[2].Text + ":" + r.SubItems[3].Text));
                // Both rows of the conflict name the other one.
                Assert.Equal(string.Format(Strings.GetString("PortConflictWith"), "Porch: " + Strings.GetString("Stream_lowRes")), rows[0].SubItems[6].Text);
                Assert.Equal(string.Format(Strings.GetString("PortConflictWith"), Strings.GetString("KNXIPInterface")), rows[1].SubItems[6].Text);
            }
            using (var f = new frmPortForwardSummary(PortConflictConfiguration(true)))
            {
                // With a VPN the conflict is still counted, but HasIssues reports none.
                Assert.Equal(1, f.IssuesCount);
                Assert.False(f.HasIssues);
            }
            // Without an external profile the server keeps port 3671 and is no VPN.
            var noExternal = PortConflictConfiguration(false);
            // Take(1) keeps only the internal profile; the camera's external port is set to 3671
            // so it collides with the server's own port.
            noExternal.options.knxipserver = noExternal.options.knxipserver.Take(1).ToArray();
            noExternal.cameras[0].stream[0].externalport = 3671;
            using (var f = new frmPortForwardSummary(noExternal))
                Assert.True(f.HasIssues);
        });
    }

    [Fact]
    public void CameraPanelListsTheProfilesOfItsOnvifHost()
    {
        using (var cam = new StandInCamera("admin secret"))
        {
            var camera = new knxinstallationCamera { name = "Garden", login = "admin", password = "secret", onvifhost = new knxinstallationCameraOnvifhost { Value = "127.0.0.1:" + cam.Port } };
            OnUiThread(() =>
            {
                using (var form = new Form())
                {
                    // The panel is given its configuration, object and tree node before Populate,
                    // which reads from them.
                    var panel = new ctlCamera { Configuration = new knxinstallation { cameras = new[] { camera } }, SelectedObject = camera, AssociatedTreeNode = new TreeNode(camera.name) };
                    form.Controls.Add(panel);
                    form.Show();
                    panel.Populate();
                    Assert.Null(camera.stream);
                    // Opening the list asks the camera (with the panel's login) for its profiles.
                    var cmb = F<ComboBox>(panel, "cmbProfileNameHighRes");
                    // OnDropDown is protected, so reflection calls it as if the user had opened
                    // the list.
                    typeof(ComboBox).GetMethod("OnDropDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(cmb, new object[] { EventArgs.Empty });
                    PumpUntil(() => cmb.Items.Count == 2);
                    Assert.Equal(new object[] { "Profile_1", "Profile_2" }, cmb.Items.Cast<object>());

                    // A cleared host makes it a camera without ONVIF.
                    var host = F<TextBox>(panel, "txtOnvifIP");
                    host.Text = "";
                    // Setting Text in code leaves Modified false, so it is set by hand as typing
                    // would.
                    host.Modified = true;
                    panel.Save();
                    Assert.Null(camera.onvifhost);
                }
            });
        }
    }

    [Fact]
    public void CameraPanelPopulatesWithoutAddingStreamsAndSavesThePort()
    {
        var cam = new knxinstallationCamera { name = "Porch", stream = new[]
        {
            new knxinstallationCameraStream { name = camerastreamnames.lowRes, Value = "rtsp://127.0.0.2:554/low" },
        } };
        OnUiThread(() =>
        {
            using (var form = new Form())
            {
                var panel = new ctlCamera { Configuration = new knxinstallation { cameras = new[] { cam } }, SelectedObject = cam, AssociatedTreeNode = new TreeNode(cam.name) };
                form.Controls.Add(panel);
                form.Show();
                panel.Populate();
                Assert.Single(cam.stream);
                Assert.Equal("rtsp://127.0.0.2:554/low", F<TextBox>(panel, "txtRTSPLowRes").Text);

                // Typed into the box of the "other camera" tab, then left.
                var port = F<TextBox>(panel, "txtRTSPExternalPort2");
                // Focus and DoEvents let the box take focus; moving focus to another box
                // afterwards lets its leave handling run before Save.
                port.Focus();
                Application.DoEvents();
                port.Text = "8554";
                port.Modified = true;
                F<TextBox>(panel, "txtRTSPLowRes").Focus();
                Application.DoEvents();
                panel.Save();
            }
        });
        // Checked after OnUiThread returns, on the object the panel saved into.
        var stream = Assert.Single(cam.stream);
        Assert.True(stream.externalportSpecified);
        Assert.Equal(8554, stream.externalport);
        Assert.Null(cam.onvifhost);
    }
}
