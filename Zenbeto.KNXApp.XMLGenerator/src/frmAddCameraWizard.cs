/*
 * Runs a wizard that lets the user pick or type in a network camera, give credentials, choose
 * ONVIF media profiles or enter RTSP URLs by hand, and then builds a knxinstallationCamera in
 * NewCamera when Finish is pressed. While the selection page is shown, OnvifDisco and an mDNS
 * query for RTSP services run in the background and hand each camera to onCameraFound on the UI
 * thread, which probes it through CameraWrapper. The OnvifClient in cli is created when the
 * selection or credentials page commits, and the profile, preview and recording handlers all use
 * it afterwards. Routing between pages is decided at run time through NextPage and AllowNext,
 * mostly in OnvifRecalcNextPage and wc_SelectedPageChanged.
 */
using AeroWizard;
using Ionic.Zip;
using Makaretu.Dns;
using OnvifNET;
using OnvifNET.Onvif.DeviceMgmt;
using OnvifNET.Onvif.Media;
using OnvifNET.Onvif.PTZ;
using OnvifNET.Onvif.Recording;
using OnvifNET.Onvif.Replay;
using DateTime = System.DateTime;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;

using Zenbeto.KNXApp.Configuration;
using Zenbeto.KNXApp.XMLGenerator.Controls;
using Zenbeto.KNXApp.XMLGenerator.Utilities;

using static ZenmeNix.Extensions.BooleanExtensions;
using static ZenmeNix.Extensions.StringExtensions;

namespace Zenbeto.KNXApp.XMLGenerator
{
	public partial class frmAddCameraWizard : Form
	{
		/// <summary>
		/// Maps an IPv4 address string to a "[model] name" label, filled by BeginEnumSSDPDevices
		/// and read once by each new wizard in PopulateuPNPDevices.
		/// </summary>
		public static Dictionary<string, string> ssdpDevices = new Dictionary<string, string>();
		/// <summary>
		/// Fills ssdpDevices on a thread-pool task by walking the shell's network folder through
		/// late-bound COM calls. An item is kept only when its Type detail is exactly "SSDP" and
		/// its IP detail parses as an address. Because the key is the IPv4 form, a second item at
		/// the same address overwrites the first. Any exception ends the walk and is only written
		/// to debug output, so the dictionary may be left partly filled.
		/// </summary>
		public static void BeginEnumSSDPDevices()
		{
			Task.Run(() =>
			{
				ssdpDevices.Clear();
				try
				{
					dynamic shell = Activator.CreateInstance(Type.GetTypeFromProgID("Shell.Application"));
					dynamic network = shell.NameSpace(18);
					IPAddress mDiscovered;
					System.Collections.IEnumerable devices = network.Items;
					foreach (dynamic Shelldevice in devices)
					{
						// Stops the walk early once the main form is gone, since the shell
						// enumeration can outlive it.
						if (Program.MainForm.IsDisposed)
							return;

						var s = network.GetDetailsOf(Shelldevice, 4 /* Type */) as string;
						if (s == "SSDP" && IPAddress.TryParse((string)network.GetDetailsOf(Shelldevice, 6 /* IP Address */), out mDiscovered) && mDiscovered?.MapToIPv4() != null)
						{
							var addr = mDiscovered.MapToIPv4().ToString();
							lock (ssdpDevices)
							{
								ssdpDevices[addr] = "[" + network.GetDetailsOf(Shelldevice, 5 /* Model */) + "] \u2006" + Shelldevice.Name;
								Debug.Print($"* SSDP Device found in Network Places: {addr} = {ssdpDevices[addr]}");
							}
						}
					}
				}
				catch (Exception ex)
				{
					Debug.Print("Unexpected exception while enumerating Shell Network Places: {0}", ex);
				}
			});
		}
		/// <summary>
		/// Both tasks start out already finished, so the first TerminateDiscovery finds nothing to
		/// wait for.
		/// </summary>
		private Task<List<Uri>> mDiscover = Task.Run(() => new List<Uri>());
		private Task mDiscoCont = Task.Run(() => { });
		/// <summary>
		/// Remembers the ONVIF or non-ONVIF choice across page changes. It is written when a radio
		/// button loses focus and read back into rbOnvif when the selection page is shown again.
		/// </summary>
		private bool mIsOnvifCamera = true;
		/// <summary>
		/// Addresses already probed by the mDNS handler, so each address is checked at most once
		/// for the life of the form, whatever the probe's result.
		/// </summary>
		private List<string> alreadyDiscovered = new List<string>();
		/// <summary>
		/// Stays null until wc_Finished runs, so a caller can treat null as a cancelled wizard.
		/// </summary>
		public knxinstallationCamera NewCamera { get; private set; }
		private bool mIsQueryingProfile = false;
		/// <summary>
		/// RTSP ports read from the stream URIs of the chosen profiles: index 0 for the low-res
		/// stream and index 1 for the high-res stream, both copied into the streams in wc_Finished.
		/// </summary>
		private readonly int[] internalPorts = new int[2];

		public frmAddCameraWizard()
		{
			InitializeComponent();

			// Runs after InitializeComponent because it fills a context menu and sets visibility
			// on designer-created controls. The SSDP menu is a snapshot of ssdpDevices at
			// construction time.
			PopulateuPNPDevices();

			PopulateNetworkDiscoveryInterfaces();

			wc.Title = this.Text;
			wc.NextButtonText = Properties.Resources.WizardNextButton;
			wc.FinishButtonText = Properties.Resources.WizardFinishButton;
			wc.CancelButtonText = Properties.Resources.WizardCancelButton;

			// Keeps the page's base title before wpConfigProfiles_VisibleChanged prefixes it with
			// manufacturer and model, so each reload builds the title from the base instead of
			// stacking prefixes.
			configProfilePageText = wpConfigProfiles.Text;

			if (Properties.Settings.Default.HH20Mode)
				label1.Text = Properties.Resources.AddCameraWizardMessage;
		}

		private void PopulateNetworkDiscoveryInterfaces()
		{
			// A wrapper around null comes first and stands for every interface. Choosing it sets
			// OnvifDisco.MulticastInterfaceId to null.
			cmbDiscoveryInterface.Items.Add(new NetworkInterfaceWrapper(null));
			// Only interfaces that are up are listed, sorted by description.
			cmbDiscoveryInterface.Items.AddRange(
				NetworkInterface.GetAllNetworkInterfaces()
					.Where(x => x.OperationalStatus == OperationalStatus.Up)
					.OrderBy(x => x.Description)
					.Select(x => new NetworkInterfaceWrapper(x)).ToArray());
			// Setting the index raises SelectedIndexChanged, which starts discovery on all
			// interfaces.
			cmbDiscoveryInterface.SelectedIndex = 0;

			if (cmbDiscoveryInterface.Items.Count > 0)
			{
				lblDiscoveryInterface.Text = Properties.Resources.DiscoveryInterface;
				lblDiscoveryInterface.Visible = true;
				cmbDiscoveryInterface.Visible = true;
			}
		}

		private void PopulateuPNPDevices()
		{
			// One menu item per SSDP device, tagged with its key/value pair. The button that opens
			// the menu is hidden when the menu is empty.
			ctxMenuSSDPDevices.Items.AddRange(
				ssdpDevices.Select(x => { var m = new ToolStripMenuItem($"{x.Key} → {x.Value}"); m.Tag = x; m.Click += upnpDevice_Click; return m; })
				.ToArray());
			cmdShowSSDPDevices.Visible = ctxMenuSSDPDevices.Items.Count > 0;
		}

		private void upnpDevice_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Recomputes routing on the selection page for the ONVIF case; the non-ONVIF radio button
		/// sets its own routing. Next is allowed only when a camera is selected and answered the
		/// probe (CameraLocalTime set). The credentials page is skipped only when device
		/// information was read without a login and the user did not ask to authenticate. If device
		/// information could not be read, the checkbox is forced on and locked.
		/// </summary>
		void OnvifRecalcNextPage()
		{
			if (rbNonOnvif.Checked) return;

			var cameraWrapper = lvDiscoveredCameras.SelectedItems.Count > 0 ? lvDiscoveredCameras.SelectedItems[0].Tag as CameraWrapper : null;

			wpSelectCamera.AllowNext = lvDiscoveredCameras.SelectedItems.Count > 0 && cameraWrapper?.CameraLocalTime != null;
			wpSelectCamera.NextPage = (cameraWrapper == null || cameraWrapper.DeviceData?.Manufacturer == null || chkAuthenticate.Checked) ? wpAuth : wpConfigProfiles;
			chkAuthenticate.Enabled = cameraWrapper == null || cameraWrapper?.DeviceData?.Manufacturer != null;
			if (cameraWrapper != null && cameraWrapper.DeviceData?.Manufacturer == null)
				chkAuthenticate.Checked = true;
			// When going straight to the profiles page, the credentials are cleared so that
			// wpSelectCamera_Commit creates a client without them.
			if (wpSelectCamera.NextPage == wpConfigProfiles)
			{
				txtLogin.Text = "";
				txtPassword.Text = "";
			}
		}

		/// <summary>
		/// Picking a listed camera means the ONVIF path, so the radio button is switched back
		/// first.
		/// </summary>
		private void lvDiscoveredCameras_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!rbOnvif.Checked)
			{
				rbOnvif.Checked = true;
				mIsOnvifCamera = true;
			}

			OnvifRecalcNextPage();
		}

		/// <summary>
		/// Adds a row for a camera found by discovery or typed in by hand, then probes it in the
		/// background and restyles the row from the result. The manufacturer and name arguments
		/// come from mDNS and are null for the other sources; they are shown only when the camera
		/// answers but its device information cannot be read without a login.
		/// </summary>
		private void onCameraFound(Uri discoveredCamera, string manufacturer, string name)
		{
			// Check to ensure we don't already have that camera selected
			if (lvDiscoveredCameras.Items.Cast<ListViewItem>().Any(x => (x.Tag as CameraWrapper)?.Url == discoveredCamera))
				return;

			// Sub-item layout: 0 holds the icon, 1 the host, 2 the manufacturer, 3 the name or
			// status text, and 4 is an empty cell whose bounds place the web-config button.
			var newItem = lvDiscoveredCameras.Items.Add("", 0);
			var cw = new CameraWrapper(discoveredCamera);

			// Note that if we have the friendly name already, it means that this camera requires authentication
			newItem.Font = new Font(lvDiscoveredCameras.Font, FontStyle.Italic);
			newItem.ForeColor = Color.Gray;
			newItem.Tag = cw;
			newItem.SubItems.Add(discoveredCamera.Host);
			newItem.SubItems.Add("");
			newItem.SubItems.Add(Properties.Resources.ConnectingToCamera);
			var button = new Button
			{
				Text = Properties.Resources.CameraWebConfigButton,
				Bounds = newItem.SubItems.Add("").Bounds,
				Font = new Font(FontFamily.GenericSansSerif, 8.0f)
			}; // DO NOT assign Parent
			button.BackColor = Color.WhiteSmoke;
			// Opens the camera's root web page over plain HTTP on the default port, whatever port
			// the ONVIF URL uses.
			button.Click += (sender, e) => Process.Start(new ProcessStartInfo("http://" + discoveredCamera.Host + "/") { UseShellExecute = true });
			tt.SetToolTip(button, Properties.Resources.OpenCameraWebConfiguration);
			// The button belongs to the list view's control collection, so it is placed at the
			// cell bounds taken when the row was added.
			lvDiscoveredCameras.Controls.Add(button);

			// The continuation runs whether the probe succeeded or failed, and BeginInvoke moves
			// the row update back to the UI thread.
			cw.GetHumanReadableNameAsync()
				.ContinueWith((previousTask) => {
					BeginInvoke(new Action(() =>
					{
						// CameraWrapper sets CameraLocalTime before it reads device information.
						// So time set with a faulted task means the camera answers ONVIF but needs
						// a login; no time means it did not answer at all.
						if (cw.CameraLocalTime != null)
						{
							if (previousTask.Status == TaskStatus.RanToCompletion)
							{
								newItem.Font = new Font(lvDiscoveredCameras.Font, FontStyle.Regular);
								newItem.ForeColor = Color.Black;
								newItem.SubItems[2].Text = cw.DeviceData?.Manufacturer;
								newItem.SubItems[3].Text = previousTask.Result;
							}
							else if (name != null)
							{
								newItem.Font = new Font(lvDiscoveredCameras.Font, FontStyle.Regular);
								newItem.ForeColor = Color.Black;
								newItem.SubItems[2].Text = manufacturer ?? "?";
								newItem.SubItems[3].Text = name + "\r\n[" + Properties.Resources.RequiresAuthentication + "]";
							}
							else
							{
								newItem.ForeColor = Color.Blue;
								newItem.SubItems[2].Text = "--";
								newItem.SubItems[3].Text = Properties.Resources.RequiresAuthentication;
							}
						}
						else
						{
							// NOT an ONVIF RTSP Camera
							newItem.Font = new Font(lvDiscoveredCameras.Font, FontStyle.Bold);
							newItem.ForeColor = Color.Red;
							newItem.SubItems[2].Text = "--";
							newItem.SubItems[3].Text = Properties.Resources.UnableToConnectToCamera;
						}

						// Routing is recomputed because the probe may just have filled in
						// CameraLocalTime or DeviceData for the selected row.
						OnvifRecalcNextPage();
					}));
				});
		}

		/// <summary>
		/// mAbortDiscover and mDiscoRound together decide whether a finished discovery round may
		/// start the next one.
		/// </summary>
		private bool mAbortDiscover = false;
		private int mDiscoRound = 0;
		/// <summary>
		/// The discovery body, kept so that its own continuation can run it again in a loop.
		/// </summary>
		private Action discoAction;
		/// <summary>
		/// The client used by every step after camera selection. It is replaced in
		/// wpSelectCamera_Commit or wpAuth_Commit, depending on which page commits last.
		/// </summary>
		private OnvifClient cli;
		/// <summary>
		/// Created on the first visit to the selection page and reused afterwards, so its event
		/// handler is attached only once.
		/// </summary>
		private ServiceDiscovery mdnsDisco;

		void TerminateDiscovery()
		{
			// Stops discovery from restarting, because the continuation checks this flag before
			// calling discoAction again. The loop below waits at most about 100 ms: Wait returns
			// false on timeout, and that ends it. A round still running after that never restarts
			// either, as its round number is no longer the current one.
			mAbortDiscover = true;
			mDiscoRound++;
			Cursor = Cursors.WaitCursor;
			while (!mDiscoCont.IsCompleted && mDiscoCont.Wait(100))
				Application.DoEvents();
			Cursor = Cursors.Default;
			mAbortDiscover = false;
		}

		/// <summary>
		/// Entering the selection page restarts discovery. Entering the credentials page sets where
		/// it leads and refreshes its Next button.
		/// </summary>
		private void wc_SelectedPageChanged(object sender, EventArgs e)
		{
			if (wc.SelectedPage == wpSelectCamera)
			{
				rbOnvif.Checked = mIsOnvifCamera;
				TerminateDiscovery();
				// Captures the round number so the continuation can tell whether a newer round has
				// begun since.
				var round = mDiscoRound;
				Task.Run(discoAction = () =>
				{
					var st = DateTime.Now;
					mDiscover = OnvifDisco.FindCameras((cam_uri, cam_manufacturer, cam_name) => BeginInvoke(new Action<Uri, string, string>(onCameraFound), cam_uri, cam_manufacturer, cam_name));
					var et = DateTime.Now - st;
					// Runs discovery again as soon as a round ends, but only while the form is
					// visible, the selection page is still shown, no abort is pending and no newer
					// round has started.
					mDiscoCont = mDiscover.ContinueWith((result) => { if (Visible && wc.SelectedPage == wpSelectCamera && !mAbortDiscover && round == mDiscoRound) discoAction(); });

					if (mdnsDisco == null)
					{
						mdnsDisco = new ServiceDiscovery();
						mdnsDisco.ServiceInstanceDiscovered += (s, ev) =>
						{
							//   instance      service    domain         
							// E145B2A1F41E [Secure Device]._rtsp._tcp.local
							foreach (var aRecord in ev.Message.AdditionalRecords.OfType<ARecord>())
							{
								// Checked before the probe so a repeated announcement does not
								// cost another HTTP request.
								if (alreadyDiscovered.Contains(aRecord.Address.ToString())) continue;
								// Check if this device has an ONVIF Webservice
								var onvifAddr = new UriBuilder("http", aRecord.Address.ToString(), OnvifClient.DEFAULT_PORT, OnvifUtils.DEVICE_MGMT_STANDARD_PATH).Uri;
								bool hasONVIF;
								try
								{
									// A plain HTTP GET to the device-management path. A normal
									// reply, a 405 reply, or an error body that contains the SOAP
									// 1.2 envelope namespace all count as an ONVIF service.
									var req = WebRequest.CreateHttp(onvifAddr);
									var resp = req.GetResponse() as HttpWebResponse;
									hasONVIF = true;
									resp.Close();
								}
								catch (WebException exc) when ((exc.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.MethodNotAllowed)
								{
									hasONVIF = true;
									exc.Response.Close();
								}
								catch (WebException exc) when (new System.IO.StreamReader(exc.Response.GetResponseStream()).ReadToEnd().Contains("http://www.w3.org/2003/05/soap-envelope"))
								{
									hasONVIF = true;
									exc.Response.Close();
								}
								catch (Exception)
								{
									hasONVIF = false;
								}
								if (hasONVIF)
								{
									// Splits the first label of the instance name. For example,
									// "Vendor_Model" gives manufacturer "Vendor" and name "Model".
									// A single part such as "Vendor-Model" is then cut at its
									// first hyphen into the same pair. A single part without a
									// hyphen becomes the name, and the manufacturer stays null.
									var nameParts = ev.ServiceInstanceName.Labels[0].Split(new string[] { " ", "_", " - " }, StringSplitOptions.RemoveEmptyEntries);
									string manufacturer = nameParts.Length >= 2 ? nameParts[0] : null;
									string name = nameParts.Length >= 2 ? nameParts[1] : nameParts[0];
									if (manufacturer == null && name.IndexOf('-') != -1)
									{
										var ix = name.IndexOf('-');
										manufacturer = name.Substring(0, ix);
										name = name.Substring(ix + 1);
									}
									// Invoke blocks this handler until the row has been added on
									// the UI thread.
									Invoke(new Action<Uri, string, string>(onCameraFound), onvifAddr, manufacturer, name);
								}
								// Recorded even when no ONVIF service answered, so non-ONVIF
								// addresses are not probed again.
								alreadyDiscovered.Add(aRecord.Address.ToString());
							}
						};
					}
					// Asks for instances of the RTSP-over-TCP service, and the handler above picks
					// their address records.
					mdnsDisco.QueryServiceInstances(new DomainName("_rtsp._tcp."));
				});
			}
			else if (wc.SelectedPage == wpAuth)
			{
				// Re-evaluates Next here because the ONVIF choice may have changed since the
				// fields were last edited.
				txtLoginPassword_TextChanged(null, EventArgs.Empty);
				// ONVIF cameras go on to profile selection; other cameras go to manual RTSP URL
				// entry.
				wpAuth.NextPage = mIsOnvifCamera ? wpConfigProfiles : wpRTSPURLs;
			}
			else if (wc.SelectedPage == wpConfigProfiles)
			{
			}
			else if (wc.SelectedPage == wpRTSPURLs)
			{
			}
		}

		private void txtOnvifIP_TextChanged(object sender, EventArgs e)
		{
			cmdAddOnvif.Enabled = txtOnvifIP.Text.Length > 0;
		}

		private void rbOnvif_CheckedChanged(object sender, EventArgs e)
		{
			if (rbOnvif.Checked)
			{
				lvDiscoveredCameras_SelectedIndexChanged(sender, e);
				txtOnvifIP.Enabled = true;
				txtOnvifIP_TextChanged(sender, e);
			}
		}

		/// <summary>
		/// The non-ONVIF path always goes through the credentials page and may always go on, since
		/// a login is optional there.
		/// </summary>
		private void rbNonOnvif_CheckedChanged(object sender, EventArgs e)
		{
			if (rbNonOnvif.Checked)
			{
				cmdAddOnvif.Enabled = false;
				txtOnvifIP.Enabled = false;
				wpSelectCamera.NextPage = wpAuth;
				wpSelectCamera.AllowNext = true;
			}
		}

		/// <summary>
		/// Checks that the text is either four dot-separated groups of 1 to 3 digits, or letter-led
		/// labels with an optional trailing dot, each form allowing an optional ":port" of 1 to 5
		/// digits. It then pings the host part with a 1000 ms timeout per attempt.
		/// </summary>
		private async Task<bool> ValidateHostAsync(string hostName)
		{
			if (!Regex.IsMatch(hostName, @"^[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}(:[0-9]{1,5}){0,1}$|^[a-zA-Z][0-9a-zA-Z-]*(\.[a-zA-Z][0-9a-zA-Z-]*)*\.{0,1}(:[0-9]{1,5}){0,1}$"))
			{
				TaskDialogs.PrettyMessageBox(this, Properties.Resources.InvalidHostname, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return false;
			}

			Cursor = Cursors.WaitCursor;
			var isPingable = await Task.Run(() => {
				int a = 0;
				bool done = false;

				// Up to four attempts: a goes 1, 2, 3 and then 4, and the loop ends when ++a
				// exceeds 3 or a reply carried a ResponseTime.
				do
				{
					var mq = new SelectQuery($"SELECT * FROM Win32_PingStatus WHERE Address = '{hostName.SubstringBefore(":")}' AND Timeout = 1000");
					var search = new ManagementObjectSearcher(mq);
					foreach (ManagementObject managementObject in search.Get())
					{
						done = managementObject["ResponseTime"] != null;
					}
				} while (++a <= 3 && !done);

				return done;
			});
			Cursor = Cursors.Default;

			if (!isPingable)
			{
				TaskDialogs.PrettyMessageBox(this, Properties.Resources.UnableToPingCamera, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return false;
			}

			return true;
		}

		private async void cmdAddOnvif_Click(object sender, EventArgs e)
		{
			// Compares hosts only, with any ":port" removed, so the same host cannot be added
			// twice under different ports.
			if (lvDiscoveredCameras.Items.Cast<ListViewItem>().Any(x => (x.Tag as CameraWrapper)?.Url.Host == (txtOnvifIP.Text.Contains(":") ? txtOnvifIP.Text.SubstringBefore(":") : txtOnvifIP.Text)))
			{
				TaskDialogs.PrettyMessageBox(this, Properties.Resources.CameraAlreadyAdded, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				return;
			}

			if (!await ValidateHostAsync(txtOnvifIP.Text))
				return;

			// Passed with null manufacturer and name, so a camera that needs a login shows the
			// generic "requires authentication" text.
			onCameraFound(new Uri(OnvifUtils.GetDeviceMgmtUrl(txtOnvifIP.Text)), null, null);
		}

		private void rbNonOnvif_Leave(object sender, EventArgs e)
		{
			mIsOnvifCamera = !rbNonOnvif.Checked;
		}

		private void rbOnvif_Leave(object sender, EventArgs e)
		{
			mIsOnvifCamera = rbOnvif.Checked;
		}

		private void txtLoginPassword_TextChanged(object sender, EventArgs e)
		{
			// A login is required only for ONVIF; the password may be empty. Non-ONVIF cameras may
			// skip credentials entirely.
			wpAuth.AllowNext = txtLogin.Text.Length > 0 || !mIsOnvifCamera;
		}

		/// <summary>
		/// Cancelling the commit keeps the user on the credentials page. This happens when
		/// ConnectAsync returns false or throws, including the AggregateException raised by Wait.
		/// </summary>
		private void wpAuth_Commit(object sender, WizardPageConfirmEventArgs e)
		{
			// Attempt to connect to the ONVIF camera service
			if (mIsOnvifCamera)
			{
				cli = new OnvifClient(SelectedCameraUri.ToString(), txtLogin.Text, txtPassword.Text);
				try
				{
					var tk = cli.ConnectAsync();
					while (!tk.Wait(100)) Application.DoEvents();
					e.Cancel = !tk.Result;
				}
				catch (Exception)
				{
					e.Cancel = true;
				}

				if (e.Cancel)
				{
					TaskDialogs.PrettyMessageBox(this, Properties.Resources.UnableToConnectToCamera, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				}
			}
		}

		/// <summary>
		/// Handles items of the delete-profile menu, each tagged with its Profile. After a
		/// confirmed deletion it reloads the page so both lists and the menu show the remaining
		/// profiles.
		/// </summary>
		private async void DeleteProfile_Click(object sender, EventArgs e)
		{
			var profile = (sender as ToolStripMenuItem).Tag as Profile;
			// Confirm if the user wants to delete this profile
			if (TaskDialogs.PrettyMessageBox(
					this, 
					string.Format(Properties.Resources.ConfirmDeleteProfile, profile.Name), 
					Text, 
					MessageBoxButtons.YesNo, 
					MessageBoxIcon.Question, 
					MessageBoxDefaultButton.Button2) == DialogResult.No)
				return;

			try
			{
				await cli.Media.DeleteProfileAsync(profile.token);
			}
			catch (Exception ex)
			{
				Debug.Print($"Unexpected exception deleting profile: {ex}");
				TaskDialogs.PrettyMessageBox(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				return;
			}
			// Reuses the visibility handler as a full reload; it acts only while the page is
			// visible.
			wpConfigProfiles_VisibleChanged(sender, e);
		}

		private string configProfilePageText;
		/// <summary>
		/// Reloads everything on the profiles page each time it becomes visible, and stops the
		/// recording-status timer when it is hidden. It connects first if needed, lists profiles
		/// with a "none" entry at index 0 in both lists, fills the delete menu and recording
		/// controls, and at the end selects "none" in both lists. That selection runs
		/// lstProfile_SelectedIndexChanged, which leaves Next disabled until a real profile is
		/// picked.
		/// </summary>
		private async void wpConfigProfiles_VisibleChanged(object sender, EventArgs e)
		{
			if (wpConfigProfiles.Visible)
			{
				try
				{
					Cursor = Cursors.WaitCursor;
					wpConfigProfiles.AllowNext = false;

					if (!cli.Connected) await cli.ConnectAsync();
					var devinfo = await cli.GetDeviceInformationsAsync();
					wpConfigProfiles.Text = devinfo.Manufacturer + " / " + devinfo.Model + " - " + configProfilePageText;
					var profiles = await cli.GetProfilesAsync();

					lstHighResProfile.Enabled = false;
					lstLowResProfile.Enabled = false;

					lstHighResProfile.Items.Clear();
					lstLowResProfile.Items.Clear();
					ctxMenuDeleteProfiles.Items.Clear();

					lstHighResProfile.Items.Add(Properties.Resources.CameraProfileNone);
					lstLowResProfile.Items.Add(Properties.Resources.CameraProfileNone);

					// Both lists share the same wrapper objects, so one profile can be chosen for
					// both streams.
					var wrappedProfiles = profiles.Select(x => new ProfileWrapper(x)).ToArray();
					lstHighResProfile.Items.AddRange(wrappedProfiles);
					lstLowResProfile.Items.AddRange(wrappedProfiles);

					// Profiles flagged as fixed cannot be deleted, so only those with the flag
					// absent or false get a menu item.
					ctxMenuDeleteProfiles.Items.AddRange(
						profiles.Where(x => x.fixedSpecified == false || x.@fixed == false)
							.Select(x => { var m = new ToolStripMenuItem(x.Name); m.Tag = x; m.Click += DeleteProfile_Click; return m; })
							.ToArray());

					var firstProfileToken = wrappedProfiles.FirstOrDefault()?.p?.token;
					if (firstProfileToken != null)
					{
						var res = await cli.GetMediaUriAsync(firstProfileToken);
					}
					cmdDeleteProfile.Enabled = ctxMenuDeleteProfiles.Items.Count > 0;
					ctxMenuDeleteProfiles.Enabled = ctxMenuDeleteProfiles.Items.Count > 0;

					cmdPlay.Visible = cli.ReplayService != null;
					cmdDeleteAll.Visible = Properties.Settings.Default.RecordingDebug;

					await UpdateRecordingsLabel();
					tmrCheckRecordingStatus.Enabled = cli.RecordingService != null;

					lstHighResProfile.Enabled = true;
					lstLowResProfile.Enabled = true;
					lstHighResProfile.SelectedIndex = 0;
					lstLowResProfile.SelectedIndex = 0;

					if (cli.RecordingService != null)
					{
						// Tries a TCP connect to port 21 on the camera host off the UI thread, and
						// shows the FTP button only if the connect succeeds.
						ThreadPool.QueueUserWorkItem((host) => 
						{
							try
							{
								var cli_ftp_test = new TcpClient();
								cli_ftp_test.Connect((string)host, 21);
								cli_ftp_test.Close();
								BeginInvoke(new Action(()=> cmdFTP.Visible = true));
							}
							catch (Exception)
							{
								BeginInvoke(new Action(() => cmdFTP.Visible = false));
							}
						}, SelectedCameraUri.Host);
					}

					cmdNewProfile.Enabled = true;
				}
				catch (Exception ex)
				{
					// Did we get an WebException detailing HTTP Auth failed?
					if ((ex.InnerException as WebException)?.Response is HttpWebResponse response)
					{
						var responseText = new System.IO.StreamReader(response.GetResponseStream()).ReadToEnd();
						if (response.StatusCode == HttpStatusCode.Unauthorized || responseText.Contains("NotAuthorized"))
						{
							BeginInvoke(new Action(() =>
							{
								wc.PreviousPage();
								if (wc.SelectedPage == wpSelectCamera)
								{
									chkAuthenticate.Checked = true;
									wc.NextPage();
								}
							}));
						}
					}
					// The lists then show only an error entry and stay disabled, and Next stays
					// off.
					Debug.Print($"Unexpected exception loading profiles: {ex}");
					cmdNewProfile.Enabled = false;
					lstHighResProfile.Items.Clear();
					lstLowResProfile.Items.Clear();
					lstHighResProfile.Items.Add(Properties.Resources.UnableToRetrieveProfileList);
					lstLowResProfile.Items.Add(Properties.Resources.UnableToRetrieveProfileList);
					lstHighResProfile.Enabled = false;
					lstLowResProfile.Enabled = false;
					cmdDeleteProfile.Enabled = false;
					ctxMenuDeleteProfiles.Enabled = false;
				}
				finally
				{
					Cursor = Cursors.Default;
				}
			}
			else
			{
				tmrCheckRecordingStatus.Enabled = false;
			}
		}

		/// <summary>
		/// <para>The <see cref="Uri"/> describing the currently selected Onvif/DNLA/Other camera</para>
		/// </summary>
		private Uri SelectedCameraUri => (lvDiscoveredCameras.SelectedItems[0].Tag as CameraWrapper)?.Url;
		/// <summary>
		/// Shared by both profile lists; isLow picks which list and which set of labels is
		/// affected. A real profile fills the labels, fetches its stream URI and opens a preview;
		/// "none" clears the labels and closes the preview. At the end, Next is allowed when either
		/// list holds a real profile.
		/// </summary>
		private async void lstProfile_SelectedIndexChanged(object sender, EventArgs e)
		{
			var lst = sender as ListBox;
			var profile = (lst.SelectedItem as ProfileWrapper)?.p;
			var isLow = sender == lstLowResProfile;
			mIsQueryingProfile = true;
			if(profile == null)
			{
				frmCameraPreview.ClosePreview();
				(isLow ? lblResolutionLow : lblResolutionHigh).Text = "";
				(isLow ? lblEncoderLow : lblEncoderHigh).Text = "";
				(isLow ? lblFrameRateLow : lblFrameRateHigh).Text = "";
				(isLow ? lblQualityLow : lblQualityHigh).Text = "";
				(isLow ? lblAudioLow : lblAudioHigh).Text = "";
			}
			else // user selected an actual profile
			{
				try
				{
					(isLow ? lblResolutionLow : lblResolutionHigh).Text = $"{profile.VideoEncoderConfiguration?.Resolution.Width}x{profile.VideoEncoderConfiguration?.Resolution.Height}";
					(isLow ? lblEncoderLow : lblEncoderHigh).Text = $"{profile.VideoEncoderConfiguration?.Encoding} [{profile.VideoEncoderConfiguration?.Name}]";
					(isLow ? lblFrameRateLow : lblFrameRateHigh).Text = $"{profile.VideoEncoderConfiguration?.RateControl.FrameRateLimit} fps";
					(isLow ? lblQualityLow : lblQualityHigh).Text = profile.VideoEncoderConfiguration?.Quality.ToString();
					(isLow ? lblAudioLow : lblAudioHigh).Text = profile.AudioSourceConfiguration?.Name ?? "--";
					
					var streamUrl = await cli.GetMediaUriAsync(profile.token);
					var builder = new UriBuilder(streamUrl);
					// Keeps the port and path of the returned stream URI but uses the host the
					// media service was reached on, in case the camera reports a different address
					// for itself.
					builder.Host = new Uri(cli.MediaServiceUrl).Host;
					// Stored before credentials are added, and read later in wc_Finished.
					internalPorts[isLow ? 0 : 1] = UriRtspPort.GetRtspPort(builder);

					if (txtLogin.Text.Length > 0)
					{
						builder.UserName = txtLogin.Text;
						builder.Password = txtPassword.Text;
					}

					frmCameraPreview.PreviewStream(builder.ToString());
					frmCameraPreview.VideoSize = new Size(profile?.VideoEncoderConfiguration.Resolution.Width ?? 0, profile?.VideoEncoderConfiguration.Resolution.Height ?? 0);

				}
				catch (Exception ex)
				{
					Debug.Print($"Unexpected exception loading profile information: {ex}");

					var response = (ex.InnerException as WebException)?.Response as HttpWebResponse;
					string errorDescription = SoapFaultDescription(response, ex.Message);

					TaskDialogs.PrettyMessageBox(this, string.Format(Properties.Resources.UnableToReadRTSPUrl, $"{(int?)response?.StatusCode} {response?.StatusDescription}", errorDescription), Text,
						MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
					// Falls back to "none" only if the selection has not changed meanwhile.
					// Setting index 0 runs this handler again, which clears the labels.
					if ((lst.SelectedItem as ProfileWrapper)?.p == profile)
						lst.SelectedIndex = 0;
				}
				finally
				{
					mIsQueryingProfile = false;
				}
			}

			wpConfigProfiles.AllowNext = (lstLowResProfile.SelectedItem as ProfileWrapper)?.p != null || (lstHighResProfile.SelectedItem as ProfileWrapper)?.p != null;
		}

		/// <summary>
		/// Runs only when the credentials page is skipped; in that case OnvifRecalcNextPage has
		/// already emptied both credential fields.
		/// </summary>
		private void wpSelectCamera_Commit(object sender, WizardPageConfirmEventArgs e)
		{
			// Always recreate the client object because the URL we got from Onvif Auto-Discovery might be the wrong path
			if(wpSelectCamera.NextPage == wpConfigProfiles)
			{
				cli = new OnvifClient(SelectedCameraUri.ToString(), txtLogin.Text, txtPassword.Text);
            }
		}

		private void cmdDeleteProfile_Click(object sender, EventArgs e)
		{
			ctxMenuDeleteProfiles.Show(cmdDeleteProfile, 0, cmdDeleteProfile.Height);
		}

		/// <summary>
		/// The dialog works on the same client. Any result other than Cancel reloads the profile
		/// list.
		/// </summary>
		private void cmdNewProfile_Click(object sender, EventArgs e)
		{
			var dlg = new frmAddCameraProfile();
			dlg.cli = cli;
			if (dlg.ShowDialog(this) != DialogResult.Cancel)
			{
				wpConfigProfiles_VisibleChanged(sender, e);
			}
		}

		/// <summary>
		/// Builds NewCamera from the current page state. Credentials are stored on both paths. On
		/// the ONVIF path, a list showing "none" is not a ProfileWrapper, so that stream is not
		/// created.
		/// </summary>
		private void wc_Finished(object sender, EventArgs e)
		{
			NewCamera = new knxinstallationCamera();
			NewCamera.name = txtCameraName.Text;
			NewCamera.login = txtLogin.Text;
			NewCamera.password = txtPassword.Text;

			if (mIsOnvifCamera)
			{
				// The host and port come from the selected camera's ONVIF URL, and no external
				// port is given.
				NewCamera.onvifhost = new knxinstallationCameraOnvifhost { Value = SelectedCameraUri.GetHostAndPort(), externalportSpecified = false };

				// Are the user-selected profile non-NULL?
				ProfileWrapper selProfile;
				if ((selProfile = lstLowResProfile.SelectedItem as ProfileWrapper) != null)
				{
					NewCamera.GetStream(camerastreamnames.lowRes, true).profiletoken = selProfile.p.token;
					NewCamera.GetStream(camerastreamnames.lowRes, true).SetInternalPort(internalPorts[0]);
				}
				if ((selProfile = lstHighResProfile.SelectedItem as ProfileWrapper) != null)
				{
					NewCamera.GetStream(camerastreamnames.highRes, true).profiletoken = selProfile.p.token;
					NewCamera.GetStream(camerastreamnames.highRes, true).SetInternalPort(internalPorts[1]);
				}
			}
			else
			{
				if (txtRTSPLowRes.Text.Length > 0)
				{
					NewCamera.GetStream(camerastreamnames.lowRes, true).Value = txtRTSPLowRes.Text;
				}
				if (txtRTSPHighRes.Text.Length > 0)
				{
					NewCamera.GetStream(camerastreamnames.highRes, true).Value = txtRTSPHighRes.Text;
				}
			}
		}

		private void txtCameraName_TextChanged(object sender, EventArgs e)
		{
			wpCameraFinish.AllowNext = txtCameraName.Text.Length > 0;
		}

		private void txtRTSPURLs_TextChanged(object sender, EventArgs e)
		{
			// At least one of the two URLs must be filled in before Next is allowed.
			wpRTSPURLs.AllowNext = txtRTSPHighRes.Text.Length > 0 || txtRTSPLowRes.Text.Length > 0;
			cmdRTSPLowResPreview.Enabled = txtRTSPLowRes.Text.Length > 0;
			cmdRTSPHighResPreview.Enabled = txtRTSPHighRes.Text.Length > 0;
		}

		private void cmdPreviewRTSP_Click(object sender, EventArgs e)
		{
			var btn = (Control)sender;
			// The designer sets each preview button's Tag to the name of a camerastreamnames
			// member ("lowRes" or "highRes"), and that name picks the text box.
			var streamType = EnumUtils.Parse<camerastreamnames>(btn.Tag.ToString());
			var url = streamType == camerastreamnames.lowRes ? txtRTSPLowRes.Text : txtRTSPHighRes.Text;
			var builder = new UriBuilder(url);
			if (txtLogin.Text.Length > 0)
			{
				builder.UserName = txtLogin.Text;
				builder.Password = txtPassword.Text;
			}

			frmCameraPreview.PreviewStream(builder.ToString());
		}

		private void chkAuthenticate_CheckedChanged(object sender, EventArgs e)
		{
			OnvifRecalcNextPage();
		}

		private void txtRTSPURLs_Validating(object sender, CancelEventArgs e)
		{
			var ctl = sender as Control;
			// An empty field is accepted; otherwise the URL must match the shared pattern.
			// Cancelling keeps focus in the field, and a balloon shows the reason for 3000 ms.
			e.Cancel = ctl.Text != "" && !ctlCamera.StreamigUrlChecker.IsMatch(ctl.Text);
			if(e.Cancel)
			{
				ttBalloon.Show(Properties.Resources.StreamingUrlsValidationFailed, ctl, 3000);
			}
		}

		private void cmdShowuPNPDevices_Click(object sender, EventArgs e)
		{
			var ctl = sender as Control;
			// Opens the SSDP device menu to the right of the button.
			ctxMenuSSDPDevices.Show(ctl, ctl.Width, 1);
		}

		private void PtzPanRight_Click(object sender, EventArgs e)
		{
			string ptzToken = cli.CameraProfiles[0].PTZConfiguration.token;
			var caps = cli.PTZ.GetNode(cli.CameraProfiles[0].PTZConfiguration.NodeToken).SupportedPTZSpaces;

			var panSpaceURI = caps.RelativePanTiltTranslationSpace[0].URI;

			cli.PTZ.RelativeMove(ptzToken, new OnvifNET.Onvif.PTZ.PTZVector { PanTilt = new OnvifNET.Onvif.PTZ.Vector2D { x = 0.5f, y = 0, space = panSpaceURI }}, null);
		}

		/// <summary>
		/// The ONVIF credential hints are shown only on the ONVIF path.
		/// </summary>
		private void wpAuth_Initialize(object sender, WizardPageInitEventArgs e)
		{
			lblEnterONVIFCredentials.Visible = mIsOnvifCamera;
			lblONVIFCredentialsNote.Visible = mIsOnvifCamera;
		}

		private void lvDiscoveredCameras_DoubleClick(object sender, EventArgs e)
		{
			// A double-click moves on only under the same conditions as the Next button.
			if (lvDiscoveredCameras.SelectedItems.Count > 0 && wpSelectCamera.AllowNext)
			{
				wc.NextPage();
			}
		}

		/// <summary>
		/// The reason and detail of the SOAP fault in an error response, or fallback when there is no
		/// response or its body is not XML, such as an HTML page.
		/// </summary>
		private static string SoapFaultDescription(HttpWebResponse response, string fallback)
		{
			if (response == null)
				return fallback;
			// Reads the whole body. Missing Reason or Detail nodes come back as null and are
			// joined as empty text.
			var responseText = new System.IO.StreamReader(response.GetResponseStream()).ReadToEnd();
			try
			{
				var doc = new XmlDocument();
				doc.LoadXml(responseText);
				var msm = new XmlNamespaceManager(doc.NameTable);
				msm.AddNamespace("e", "http://www.w3.org/2003/05/soap-envelope");
				var detailText = doc.SelectSingleNode("e:Envelope/e:Body/e:Fault/e:Detail", msm)?.InnerText;
				var reasonText = doc.SelectSingleNode("e:Envelope/e:Body/e:Fault/e:Reason/e:Text", msm)?.InnerText;
				return reasonText + "\r\n\r\nSOAP Error Details:\r\n" + detailText;
			}
			catch (XmlException)
			{
				return fallback;
			}
		}

		/// <summary>
		/// Creates a recording job for the given recording, with one source whose receiver the
		/// camera creates itself. The job is "Active" when started is true and "Idle" otherwise. On
		/// failure it shows the SOAP fault text and returns false instead of throwing.
		/// </summary>
		private async Task<bool> CreateRecordingJobWithAutoCreateReceiver(string recordingToken, bool started = false)
		{
			try
			{
				await cli.RecordingService.CreateRecordingJobAsync(new CreateRecordingJobRequest
				{
					JobConfiguration = new RecordingJobConfiguration
					{
						Mode = started ? "Active" : "Idle",
						RecordingToken = recordingToken,
						Source = new RecordingJobSource[] {
							new RecordingJobSource { AutoCreateReceiverSpecified = true, AutoCreateReceiver = true }
						}
					}
				});
				return true;
			}
			catch (Exception ex)
			{
				var response = (ex.InnerException as WebException)?.Response as HttpWebResponse;
				string errorDescription = SoapFaultDescription(response, ex.Message);

				TaskDialogs.PrettyMessageBox(this, string.Format(Properties.Resources.UnableToCreateRecordingProfile, $"{(int?)response?.StatusCode} {response?.StatusDescription}", errorDescription), Text,
					MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				return false;
			}
		}

		/// <summary>
		/// Requires a recording to be selected in the combo box.
		/// </summary>
		private string SelectedRecordingToken => (cmbRecordings.SelectedItem as RecordingsResponseItemWrapper).rri.RecordingToken;
		/// <summary>
		/// Points the camera's first recording job at the recording the user picked.
		/// </summary>
		private async void cmbRecordings_SelectedIndexChanged(object sender, EventArgs e)
		{
			// UpdateRecordingsLabel sets this tag while it selects an entry, so its own selection
			// does not send a job change back to the camera.
			if (cmbRecordings.Tag as string == "SETUP")
				return;

			this.Cursor = Cursors.WaitCursor;
			var jobs = (await cli.RecordingService.GetRecordingJobsAsync()).JobItem;
			if (jobs[0].JobConfiguration.RecordingToken != SelectedRecordingToken)
			{
				// The only "sane" solution here is to delete the job and recreate it
				try
				{
					jobs[0].JobConfiguration.RecordingToken = SelectedRecordingToken;
					await cli.RecordingService.SetRecordingJobConfigurationAsync(new SetRecordingJobConfigurationRequest { JobToken = jobs[0].JobToken, JobConfiguration = jobs[0].JobConfiguration });
				}
				catch (Exception)
				{
					// If changing the job's target fails, every job is deleted, an idle job is
					// created for the picked recording, and the combo box is refreshed.
					await DeleteAllRecordingJobs();
					await CreateRecordingJobWithAutoCreateReceiver(SelectedRecordingToken);
					await UpdateRecordingsLabel();
				}

			}
			this.Cursor = Cursors.Default;
		}

		private async Task DeleteAllRecordingJobs()
		{
			foreach (var job in (await cli.RecordingService.GetRecordingJobsAsync()).JobItem)
			{
				await cli.RecordingService.DeleteRecordingJobAsync(job.JobToken);
			}
		}

		private async void cmdDeleteAll_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			await DeleteAllRecordingJobs();
			await UpdateRecordingsLabel();
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Shows the recording state and fills the recording combo box; both controls stay disabled
		/// unless a job can be matched to a recording.
		/// </summary>
		private async Task UpdateRecordingsLabel()
		{
			cmbRecordings.Enabled = false;
			chkRecordStop.Enabled = false;

			if (cli.RecordingService == null)
			{
				lblRecordingEnabled.Text = Properties.Resources.RecordingDisabled;
			}
			else
			{
				try
				{
					GetRecordingJobsResponse recordingJobs;
					var recordings = await cli.RecordingService.GetRecordingsAsync();

					int attempts = 0;
					// At most two passes (attempts 1 and 2). When recordings exist but no job
					// does, the first pass creates an idle job and the second pass reads the jobs
					// again. If creating the job fails, the loop ends with the controls still
					// disabled.
					while (++attempts < 3) // create a recording job if none currently exists
					{
						recordingJobs = await cli.RecordingService.GetRecordingJobsAsync();
						if (recordings.RecordingItem.Length > 0)
						{
							lblRecordingEnabled.Text = string.Format(Properties.Resources.RecordingEnabledNJobs, recordingJobs.JobItem.Length);
							cmbRecordings.Items.Clear();
							cmbRecordings.Items.AddRange(recordings.RecordingItem.Select(x => new RecordingsResponseItemWrapper(x)).ToArray());
							if (recordingJobs.JobItem.Length == 0)
							{
								// AutoCreateReceiver invalid in Recording.SetRecordingJobConfiguration command, so create a new one that's idle; nothing should be recorded just yet as the user can 
								// choose whichever recording to record to later
								if(!await CreateRecordingJobWithAutoCreateReceiver(recordings.RecordingItem[0].RecordingToken))
									break;
								continue;
							}
							// The tag stops cmbRecordings_SelectedIndexChanged from acting on this
							// programmatic selection.
							cmbRecordings.Tag = "SETUP";
							// Selects the recording the first job points at, or clears the
							// selection (index -1) if none matches.
							cmbRecordings.SelectedIndex = Array.FindIndex(recordings.RecordingItem, x => x.RecordingToken == recordingJobs.JobItem[0].JobConfiguration.RecordingToken);
							cmbRecordings.Tag = null;
							cmbRecordings.Enabled = true;
							chkRecordStop.Enabled = true;
						}
						else
						{
							lblRecordingEnabled.Text = Properties.Resources.NoRecordings;
						}
						break;
					}
				}
				catch (FaultException recordingException)
				{
					MessageFault msgFault = recordingException.CreateMessageFault();
					string msg = msgFault.GetDetail<System.Xml.XmlElement>()?.InnerText;
					lblRecordingEnabled.Text = string.Format(Properties.Resources.GetRecordingInfoError, msg);
				}
			}
		}

		private async void cmdPlay_Click(object sender, EventArgs e)
		{
			try
			{
				// Requests an RTSP replay URI for RTP unicast streaming of the selected recording.
				// The current credentials are added to it before the preview opens.
				var uriResponse = await cli.ReplayService.GetReplayUriAsync(new OnvifNET.Onvif.Replay.StreamSetup { Stream = OnvifNET.Onvif.Replay.StreamType.RTPUnicast, Transport = new OnvifNET.Onvif.Replay.Transport { Protocol = OnvifNET.Onvif.Replay.TransportProtocol.RTSP } }, SelectedRecordingToken);
				var uriResponseAsUri = new UriBuilder(uriResponse.Uri)
				{
					UserName = txtLogin.Text,
					Password = txtPassword.Text
				};
				frmCameraPreview.PreviewStream(uriResponseAsUri.ToString());
			}
			catch (Exception ex)
			{
				var response = (ex.InnerException as WebException)?.Response as HttpWebResponse;
				string errorDescription = SoapFaultDescription(response, ex.Message);

				TaskDialogs.PrettyMessageBox(this, string.Format(Properties.Resources.UnableToPlayRecording, $"{(int?)response?.StatusCode} {response?.StatusDescription}", errorDescription), Text,
					MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Switches the first recording job between "Active" and "Idle" to match the checkbox.
		/// Errors are only written to debug output.
		/// </summary>
		private async void chkRecordStop_CheckedChanged(object sender, EventArgs e)
		{
			if (chkRecordStop.Tag as string == "SETUP")
				return;
			try
			{
				var jobs = await cli.RecordingService.GetRecordingJobsAsync();
				await cli.RecordingService.SetRecordingJobModeAsync(jobs.JobItem[0].JobToken, chkRecordStop.Checked ? "Active" : "Idle");
			}
			catch (Exception ex)
			{
				Debug.Print($"Exception while trying to start recording: {ex}");
			}
		}

		/// <summary>
		/// Every 2000 ms, mirrors the first job's mode into the record/stop checkbox and icon. The
		/// "IN_PROGRESS" tag stops a tick from starting while the previous awaited call is still
		/// running.
		/// </summary>
		private async void tmrCheckRecordingStatus_Tick(object sender, EventArgs e)
		{
			if (tmrCheckRecordingStatus.Tag as string == "IN_PROGRESS") return;
			try
			{
				tmrCheckRecordingStatus.Tag = "IN_PROGRESS";

				var jobs = await cli.RecordingService.GetRecordingJobsAsync();
				if (jobs != null && jobs.JobItem.Length > 0)
				{
					var recordingActive = jobs.JobItem[0].JobConfiguration.Mode == "Active";
					// The tag stops chkRecordStop_CheckedChanged from sending the mode it just
					// read back to the camera.
					chkRecordStop.Tag = "SETUP";
					chkRecordStop.Checked = recordingActive;
					chkRecordStop.Image = recordingActive ? Properties.Resources.StopIcon : Properties.Resources.RecordIcon;
				}
			}
			catch (Exception ex)
			{
				Debug.Print($"Exception while checking recording status: {ex}");
				// The finally block still runs after this return, so both tags are cleared.
				return;
			}
			finally
			{
				tmrCheckRecordingStatus.Tag = null;
				chkRecordStop.Tag = null;
			}
		}

		/// <summary>
		/// Lets the combo box show each recording by its source description while keeping the full
		/// response item.
		/// </summary>
		class RecordingsResponseItemWrapper
		{
			public readonly GetRecordingsResponseItem rri;
			public RecordingsResponseItemWrapper(GetRecordingsResponseItem rri)
			{
				this.rri = rri;
			}
			public override string ToString()
			{
				return rri.Configuration.Source.Description;
			}
		}

		private void cmdFTP_Click(object sender, EventArgs e)
		{
			try
			{
				Process.Start("explorer.exe", $"ftp://{txtLogin.Text}:{txtPassword.Text}@{SelectedCameraUri.Host}");
			}
			catch (Exception ex)
			{
				Debug.Print($"Unable to open camera FTP: {ex}");
			}
		}

		/// <summary>
		/// Stops the discovery loop so that no continuation starts another round after the form
		/// closes, then releases the mDNS listener.
		/// </summary>
		private void frmAddCameraWizard_FormClosed(object sender, FormClosedEventArgs e)
		{
			TerminateDiscovery();
			mdnsDisco?.Dispose();
		}

		private void cmbDiscoveryInterface_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Sets a static value, so the chosen interface applies to all later discovery rounds;
			// null means all interfaces.
			OnvifNET.OnvifDisco.MulticastInterfaceId = (cmbDiscoveryInterface.SelectedItem as NetworkInterfaceWrapper)?.Interface?.Id;
		}

		/// <summary>
		/// A null interface is the "all interfaces" entry, and it is shown with its own resource
		/// text.
		/// </summary>
		class NetworkInterfaceWrapper
		{
			public NetworkInterface Interface { get; private set; }
			public NetworkInterfaceWrapper(NetworkInterface interf)
			{
				Interface = interf;
			}
			public override string ToString()
			{
				return Interface?.Description ?? Properties.Resources.AllInterfaces;
			}
		}
		/// <summary>
		/// Carries a camera's device-management URL and what an anonymous probe learned about it.
		/// It is stored in each discovered row's Tag.
		/// </summary>
		class CameraWrapper
		{
			public readonly Uri Url;
			public GetDeviceInformationResponse DeviceData { get; private set; } = null;
			public DateTime? CameraLocalTime { get; private set; } = null;

			public CameraWrapper(Uri cameraUrl)
			{
				Url = cameraUrl;
			}

			/// <summary>
			/// Connects with no credentials. CameraLocalTime is set right after the connect and
			/// before device information is requested, so a camera that needs a login ends with the
			/// time set and DeviceData null. Returns "Model [SN: serial]".
			/// </summary>
			public async Task<string> GetHumanReadableNameAsync()
			{
				var cli = new OnvifClient(Url.ToString());
				await cli.ConnectAsync();
				CameraLocalTime = cli.LastReadUTCCameraTime;
				DeviceData = await cli.GetDeviceInformationsAsync();
				return $"{DeviceData.Model} [SN: {DeviceData.SerialNumber}]";
			}
		}
		/// <summary>
		/// Shows a profile by name, with " [Fixed]" appended only when the fixed flag is present
		/// and true. It converts implicitly back to the Profile.
		/// </summary>
		class ProfileWrapper
		{
			public readonly Profile p;
			public ProfileWrapper(Profile p)
			{
				this.p = p;
			}
			public override string ToString() => p.Name + (p.fixedSpecified && p.@fixed ? " [Fixed]" : "");
			public static implicit operator Profile(ProfileWrapper pw) => pw.p;
		}
	}
}
