/*
 * Builds a table of the router port forwards a KNX installation needs, and flags external ports
 * that two different LAN hosts would claim. The constructor calls PopulatePortList. That method
 * adds the KNX IP interface row unless Program.IsHH20 is set, then the ONVIF and stream ports of
 * every non-excluded camera, which GetCameraExternalPorts gathers and may query over ONVIF. Every
 * row goes through AddLine, which keeps portPositionMap and conflictedPorts to detect and color
 * clashes and tallies them in IssuesCount and UniqueIssuesCount. The Load handler reads those
 * tallies to warn before export.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Zenbeto.KNXApp.Configuration;
using OnvifNET;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;
using Zenbeto.KNXApp.XMLGenerator.Utilities;
using System.Text;
using System.ServiceModel;
using System.Threading;

namespace Zenbeto.KNXApp.XMLGenerator
{
    public class frmPortForwardSummary : Form
    {
        private readonly knxinstallation conf;
        public readonly bool CheckBeforeExport;

        private Button cmdOK;
        private ListView lvPortToForward;
        private ColumnHeader colNum;
        private ColumnHeader colInternalPortNumber;
        private ColumnHeader colExternalPortNumber;
        private ColumnHeader colPortType;
        private ColumnHeader colTarget;
        private ColumnHeader colIssues;
        private Label label1;
        private Label lblVPNSelectedWarning;
        private Label lblProjectHasIssues;
        private ColumnHeader colInternalIP;

        /// <summary>
        /// Conflicts do not count as issues when the external connection profile is a VPN, so
        /// IssuesCount 3 with a VPN profile still gives false.
        /// </summary>
        public bool HasIssues => IssuesCount > 0 && !conf.IsExternalProfileVPN();
        /// <summary>
        /// Counts every row whose external port was already taken by a different host, so three
        /// hosts on port 554 give 2: the first registers the port and the next two conflict.
        /// </summary>
        public int IssuesCount { get; private set; }
        /// <summary>
        /// Counts distinct conflicted external ports; the three-host example gives 1.
        /// </summary>
        public int UniqueIssuesCount { get; private set; }

        /// <summary>
        /// Colors are handed to conflicted ports in order of first conflict and cycle, so the first
        /// conflicted port gets Red and the ninth wraps back to Red.
        /// </summary>
        private readonly Color[] errorColorSet = new Color[] {
            Color.Red, Color.Blue,
            Color.Violet, Color.Tomato, Color.Teal,
            Color.Sienna, Color.Salmon, Color.Green
        };
        /// <summary>
        /// Maps each conflicted external port to its color, so every row sharing that port is
        /// painted the same.
        /// </summary>
        private Dictionary<int, Color> conflictedPorts = new Dictionary<int, Color>();

        private enum IPProtocols { TCP = 0, UDP = 1}

        /// <summary>
        /// Maps an external port to the host and 1-based line number of the first row that claimed
        /// it; later rows with that port are compared against this entry only.
        /// </summary>
        private SortedDictionary<int, HostPosition> portPositionMap = new SortedDictionary<int, HostPosition>();

        private System.ComponentModel.IContainer components = null;

        private struct HostPosition
        {
            public string Host;
            public int Position;
        }

        /// <summary>
        /// Description stays mutable so GetCameraExternalPorts can relabel an entry after it is in
        /// the set.
        /// </summary>
        private class CameraPortDescription
        {
            public string Description; public ushort InternalPort; public ushort ExternalPort;

            public CameraPortDescription(string descri, ushort intPort, ushort extPort)
            {
                Description = descri; InternalPort = intPort; ExternalPort = extPort;
            }
        }

        /// <summary>
        /// Compares by external port alone, so a SortedSet using it treats two descriptions with
        /// the same external port as equal and keeps only the first one added.
        /// </summary>
        private class ExternalPortComparer : IComparer<CameraPortDescription>
        {
            public int Compare(CameraPortDescription x, CameraPortDescription y)
                => x.ExternalPort.CompareTo(y.ExternalPort);
        }

        /// <summary>
        /// Rows are built here, before Load fires, so the issue counts are ready when
        /// frmPortForwardSummary_Load reads them.
        /// </summary>
        public frmPortForwardSummary(knxinstallation conf, bool modeCheckBeforeExport = false)
        {
            InitializeComponent();
            this.conf = conf;
            this.CheckBeforeExport = modeCheckBeforeExport;
            PopulatePortList();
        }

        /// <summary>
        /// Appends a row and returns its 1-based line number. An extPort of 0 or less falls back to
        /// intPort, and an intPort of 0 shows as "auto". A repeated external port counts as a
        /// conflict only when the host differs: the new row and the first claimant get the port's
        /// color in bold. The new row names the first row's target, but the first row's issue cell
        /// is filled only while still empty. A repeat from the same host is not flagged.
        /// </summary>
        private int AddLine(string lanHost, int intPort, IPProtocols type, string target, int extPort = -1)
        {
            int lineNum = lvPortToForward.Items.Count + 1;
            extPort = extPort > 0 ? extPort : intPort;
            var newItem = lvPortToForward.Items.Add(lineNum.ToString(), 0);
            newItem.SubItems.Add(lanHost);
            newItem.SubItems.Add(intPort == 0 ? "auto" : intPort.ToString());
            newItem.SubItems.Add(extPort.ToString());
            newItem.SubItems.Add(type.ToString());
            newItem.SubItems.Add(target);
            newItem.SubItems.Add("");
            newItem.UseItemStyleForSubItems = false;
            newItem.SetRowBackColor((lineNum & 1) == 1 ? Color.FromArgb(240, 240, 240) : Color.FromArgb(249, 249, 249));
            if (portPositionMap.ContainsKey(extPort))
            {
                if (portPositionMap[extPort].Host != lanHost)
                {
                    IssuesCount++;
                    if (!conflictedPorts.ContainsKey(extPort))
                    {
                        UniqueIssuesCount++;
                        conflictedPorts.Add(extPort, errorColorSet[(UniqueIssuesCount - 1) % errorColorSet.Length]);
                    }
                    var otherIpIndex = portPositionMap[extPort].Position - 1;
                    var otherIp = lvPortToForward.Items[otherIpIndex];
                    var errorColor = conflictedPorts[extPort];
                    newItem.SubItems[3].ForeColor = errorColor;
                    newItem.SubItems[3].Font = new Font(newItem.Font, FontStyle.Bold);
                    // Sub-item 3 is the external port, 5 the target and 6 the issue text,
                    // following the header order set in InitializeComponent.
                    newItem.SubItems[6].Text = String.Format(Zenbeto.KNXApp.XMLGenerator.Properties.Resources.PortConflictWith, otherIp.SubItems[5].Text);
                    newItem.SubItems[6].Font = new Font(newItem.Font, FontStyle.Bold);
                    otherIp.SubItems[3].ForeColor = errorColor;
                    otherIp.SubItems[3].Font = new Font(otherIp.Font, FontStyle.Bold);
                    if (otherIp.SubItems[6].Text == "")
                    {
                        otherIp.SubItems[6].Text = String.Format(Zenbeto.KNXApp.XMLGenerator.Properties.Resources.PortConflictWith, target);
                        otherIp.SubItems[6].Font = new Font(otherIp.Font, FontStyle.Bold);
                    }
                    if (!conf.IsExternalProfileVPN())
                        lblProjectHasIssues.Visible = true;
                }
            }
            else
            {
                portPositionMap.Add(extPort, new HostPosition()
                {
                    Host = lanHost,
                    Position = lineNum
                });
            }
            return lineNum;
        }

        private void PopulatePortList()
        {
            if (conf == null) return;
            var internalIPServer = conf.options.knxipserver.Where(x => x.name == serverconnectionProfileName.@internal).FirstOrDefault();
            var externalIPServer = conf.options.knxipserver.Where(x => x.name == serverconnectionProfileName.external).FirstOrDefault();
            string internalMaskedConn = internalIPServer?.host?.Value ?? "";
            string externalMaskedConn = externalIPServer?.host?.Value ?? "";

            // Counters, colors and the issue label are reset here, before the first row is added.
            if (!Program.IsHH20)
            {
                lblVPNSelectedWarning.Visible = externalIPServer?.host?.vpn == true;
                lblProjectHasIssues.Visible = false;
                IssuesCount = 0;
                UniqueIssuesCount = 0;
                conflictedPorts.Clear();

                AddLine(
                    HostPort.GetHost(internalMaskedConn),
                    HostPort.GetPort(internalMaskedConn, 3671),
                    IPProtocols.UDP,
                    Properties.Resources.KNXIPInterface,
                    HostPort.GetPort(externalMaskedConn, 3671)
                );
            }
            if (conf.cameras != null)
            {
                var invalidCamProfiles = new List<knxinstallationCamera>();
                foreach (var camera in conf.cameras.Where(x => x.exclude == false))
                {
                    string host;
                    bool internalPortRetrivalFailed;
                    var ports = GetCameraExternalPorts(camera, out host, out internalPortRetrivalFailed);
                    if (internalPortRetrivalFailed) invalidCamProfiles.Add(camera);
                    foreach (var port in ports)
                    {
                        AddLine(host, port.InternalPort, IPProtocols.TCP,
                            camera.name + ": " + port.Description, port.ExternalPort);
                    }
                }
                if (invalidCamProfiles.Count > 0)
                    TaskDialogs.PrettyMessageBox(String.Format(Zenbeto.KNXApp.XMLGenerator.Properties.Resources.ReadRTSPPortFailed, String.Join("\r\n", invalidCamProfiles.Select(x => x.name))),
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Returns the camera's ports sorted by external port and sets lanHost to the host that
        /// serves them. With an ONVIF host, lanHost comes from it, the ONVIF entry goes in first,
        /// and each stream with a profile token follows. Without one, each stream URI yields its
        /// RTSP port, and lanHost becomes the host of the last stream with a value, or null if
        /// there is none. The set ignores an entry whose external port is already present.
        /// </summary>
        private ISet<CameraPortDescription> GetCameraExternalPorts(knxinstallationCamera cam, out string lanHost, out bool internalPortRetrivalFailed)
        {
            var retSet = new SortedSet<CameraPortDescription>(new ExternalPortComparer());
            ushort port;
            // Counts streams whose external port equals the previous stream's; the ONVIF entry
            // never sets predExtPort, so it is not compared.
            int contRepeats = 0;
            ushort predExtPort = 0;

            internalPortRetrivalFailed = false;
            if (!String.IsNullOrEmpty(cam?.onvifhost?.Value))
            {
                lanHost = HostPort.GetHost(cam.onvifhost.Value);
                ushort onvifPort = HostPort.GetPort(cam.onvifhost.Value, OnvifClient.DEFAULT_PORT);
                ushort onvifExtPort = (cam.onvifhost.externalportSpecified && cam.onvifhost.externalport > 0) ?
                                    cam.onvifhost.externalport :
                                    onvifPort;
                retSet.Add(new CameraPortDescription("ONVIF", onvifPort, onvifExtPort));
                foreach (var stream in cam.stream)
                {
                    if (stream.profiletoken == null) continue;
                    port = stream.GetInternalPort();
                    // The camera is queried only when no external port is set, the internal port
                    // is not yet known, and the form is not checking before export with a VPN
                    // profile.
                    var getRTSPPort = ((!stream.externalportSpecified || stream.externalport <= 0)
                                    && !stream.IsInternalPortDetermined()
                                    && (!CheckBeforeExport || !conf.IsExternalProfileVPN()));
                    if (getRTSPPort)
                    {
                        Program.MainForm.Cursor = Cursors.WaitCursor;

                        OnvifClient cli = new OnvifClient(OnvifUtils.GetDeviceMgmtUrl(cam.onvifhost.Value, 0, false), cam.login, cam.password);
                        try {
                            String mediaUrl = "";
                            // The ONVIF calls run on a worker task while the loop below pumps UI
                            // messages every 50 ms to keep the window responsive. A faulted task
                            // also counts as completed and leaves mediaUrl empty.
                            var task = System.Threading.Tasks.Task.Run(() => {
                                if (cli.ConnectAsync(5).Result)
                                {
                                    try
                                    {
                                        mediaUrl = cli.GetMediaUriAsync(stream.profiletoken).Result;
                                    }
                                    catch (Exception ex)
                                    {
                                        System.Diagnostics.Debug.Print(
                                            "Unexpected exception while querying the media URI: {0}",
                                            ex
                                        );
                                    }
                                }
                            });

                            while (!task.IsCompleted)
                            {
                                Thread.Sleep(50);
                                Application.DoEvents();
                            }
                            // An empty URL, from a failed connect or query, is turned into an
                            // exception so that the same catch marks the camera as failed; port
                            // then keeps the value from GetInternalPort. On success the port is
                            // stored on the stream.
                            if (mediaUrl != "")
                            {
                                port = UriRtspPort.GetRtspPort(new UriBuilder(mediaUrl));
                                stream.SetInternalPort(port);
                            } else throw new Exception("Unable to retrieve the URL");
                        } 
                        catch(Exception x)
                        {
                            System.Diagnostics.Debug.Print(
                                "Exception while retrieving stream URI for camera '{0}': {1}",
                                cam.name, x
                            );
                            internalPortRetrivalFailed = true;
                        }
                        // Sits after the catch so the wait cursor is cleared whether or not the
                        // query succeeded.
                        Program.MainForm.Cursor = Cursors.Default;
                    }

                    ushort extPort = ((stream.externalportSpecified && stream.externalport > 0) ?
                        stream.externalport :
                        port);
                    retSet.Add(new CameraPortDescription(
                        Zenbeto.KNXApp.XMLGenerator.Properties.Resources.ResourceManager.GetString("Stream_" + stream.name),
                        port, extPort
                    ));
                    if (predExtPort == extPort) contRepeats++;
                    predExtPort = extPort;
                }
            }
            else
            {
                lanHost = null;
                foreach (var stream in cam.stream)
                {
                    if (stream.Value == null) continue;
                    // A malformed stream value makes the Uri constructor throw UriFormatException,
                    // which is not caught here and reaches the constructor through
                    // PopulatePortList.
                    Uri sUri = new Uri(stream.Value);
                    port = UriRtspPort.GetRtspPort(sUri);
                    var extPort = ((stream.externalportSpecified && stream.externalport > 0) ?
                        stream.externalport :
                        port);
                    lanHost = sUri.Host;
                    retSet.Add(new CameraPortDescription(
                        Zenbeto.KNXApp.XMLGenerator.Properties.Resources.ResourceManager.GetString("Stream_" + stream.name),
                        port, extPort
                    ));
                    if (predExtPort == extPort) contRepeats++;
                    predExtPort = extPort;
                }
            }

            // After any repeat, the entry with the highest external port is relabelled. For
            // example, ONVIF on 80 with streams main and sub both on 554: sub is dropped as a
            // duplicate, contRepeats is 1, and the 554 entry takes the Streams text.
            if (contRepeats >= 1)
            {
                retSet.Last().Description = Zenbeto.KNXApp.XMLGenerator.Properties.Resources.Streams;
            }
            return retSet;
        }

        private static class HostPort
        {
            public static string GetHost(string s)
            {
                var iOf = s.IndexOf(':');
                return (iOf == -1) ? s : s.Substring(0, iOf);
            }

            public static ushort GetPort(string s, ushort defPort)
            {
                ushort v;
                var iOf = s.IndexOf(':');
                if (iOf == -1) return defPort;
                return ushort.TryParse(s.Substring(iOf + 1), out v) ? v : defPort;
            }
        }


        /// <summary>
        /// In check-before-export mode this warns only when HasIssues is true, so a VPN profile
        /// never triggers the message.
        /// </summary>
        private void frmPortForwardSummary_Load(object sender, EventArgs e)
        {
            if (CheckBeforeExport)
            {
                if (HasIssues)
                    TaskDialogs.PrettyMessageBox(this, Zenbeto.KNXApp.XMLGenerator.Properties.Resources.ProjectHasPortConflicts, this.Text, 
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Designer components are disposed only on an explicit Dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column order fixes the sub-item indices AddLine uses: 0 number, 1 internal IP, 2
        /// internal port, 3 external port, 4 type, 5 target, 6 issues. cmdOK is both the accept and
        /// cancel button, so Enter and Esc both close the form with DialogResult.OK.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPortForwardSummary));
            this.cmdOK = new Button();
            this.lvPortToForward = new ListView();
            this.colNum = new ColumnHeader();
            this.colInternalIP = new ColumnHeader();
            this.colInternalPortNumber = new ColumnHeader();
            this.colExternalPortNumber = new ColumnHeader();
            this.colPortType = new ColumnHeader();
            this.colTarget = new ColumnHeader();
            this.colIssues = new ColumnHeader();
            this.label1 = new Label();
            this.lblVPNSelectedWarning = new Label();
            this.lblProjectHasIssues = new Label();
            this.SuspendLayout();
            // 
            // cmdOK
            // 
            resources.ApplyResources(this.cmdOK, "cmdOK");
            this.cmdOK.DialogResult = DialogResult.OK;
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.UseVisualStyleBackColor = true;
            // 
            // lvPortToForward
            // 
            resources.ApplyResources(this.lvPortToForward, "lvPortToForward");
            this.lvPortToForward.Columns.AddRange(new ColumnHeader[] {
                this.colNum,
                this.colInternalIP,
                this.colInternalPortNumber,
                this.colExternalPortNumber,
                this.colPortType,
                this.colTarget,
                this.colIssues});
            this.lvPortToForward.FullRowSelect = true;
            this.lvPortToForward.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lvPortToForward.HideSelection = false;
            this.lvPortToForward.MultiSelect = false;
            this.lvPortToForward.Name = "lvPortToForward";
            this.lvPortToForward.UseCompatibleStateImageBehavior = false;
            this.lvPortToForward.View = View.Details;
            // 
            // columns
            // 
            resources.ApplyResources(this.colNum, "colNum");
            resources.ApplyResources(this.colInternalIP, "colInternalIP");
            resources.ApplyResources(this.colInternalPortNumber, "colInternalPortNumber");
            resources.ApplyResources(this.colExternalPortNumber, "colExternalPortNumber");
            resources.ApplyResources(this.colPortType, "colPortType");
            resources.ApplyResources(this.colTarget, "colTarget");
            resources.ApplyResources(this.colIssues, "colIssues");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblVPNSelectedWarning
            // 
            resources.ApplyResources(this.lblVPNSelectedWarning, "lblVPNSelectedWarning");
            this.lblVPNSelectedWarning.BackColor = Color.FromArgb(255, 255, 192);
            this.lblVPNSelectedWarning.BorderStyle = BorderStyle.Fixed3D;
            this.lblVPNSelectedWarning.ForeColor = Color.DarkOrange;
            this.lblVPNSelectedWarning.Name = "lblVPNSelectedWarning";
            // 
            // lblProjectHasIssues
            // 
            resources.ApplyResources(this.lblProjectHasIssues, "lblProjectHasIssues");
            this.lblProjectHasIssues.BackColor = Color.Red;
            this.lblProjectHasIssues.BorderStyle = BorderStyle.Fixed3D;
            this.lblProjectHasIssues.ForeColor = Color.Yellow;
            this.lblProjectHasIssues.Name = "lblProjectHasIssues";
            // 
            // frmPortForwardSummary
            // 
            this.AcceptButton = this.cmdOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cmdOK;
            this.Controls.Add(this.lblProjectHasIssues);
            this.Controls.Add(this.lblVPNSelectedWarning);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lvPortToForward);
            this.Controls.Add(this.cmdOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPortForwardSummary";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.frmPortForwardSummary_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
