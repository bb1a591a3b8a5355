/*
 * Edits one server connection profile: Populate copies the profile into the fields and hides rows
 * based on settings and the profile name, and Save writes the fields back and flags the
 * configuration as modified. The constructor snapshots the table's cell layout once, and the
 * row-visibility flags plus RefreshGrid re-pack rows from that snapshot so hidden rows leave no
 * gaps. The scan button runs a KNXnet/IP search and lists the responding interfaces. The setup
 * button finds a local address that reaches the host, reads the device's IP properties into a
 * dialog and writes the edited values back. A static cache of local addresses is filled on demand
 * and cleared by a native network-change callback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

using Zenbeto.KNXApp.Configuration;
using Zenbeto.KNXApp.XMLGenerator.Utilities;

using tuwien.auto.calimero;
using tuwien.auto.calimero.knxnetip;
using tuwien.auto.calimero.knxnetip.servicetype;
using tuwien.auto.calimero.link;
using tuwien.auto.calimero.mgmt;

namespace Zenbeto.KNXApp.XMLGenerator.Controls
{
	public partial class ctlConnectionProfile : GenericConfigurationPanel
	{
		/// <summary>
		/// Set by every cmbHost text change and cleared at the end of Populate, after Populate has
		/// written cmbHost.Text, so Save treats the host as changed only when the user edited it.
		/// </summary>
		private bool mHostModified = false;

		/// <summary>
		/// Cell contents of tlpGrid indexed [row, column], taken once in the constructor after any
		/// NAT shift; RefreshGrid always recomputes rows from this snapshot, never from the current
		/// layout.
		/// </summary>
		private Control[,] gridControls;
		/// <summary>
		/// One flag per snapshot row; false rows are packed out by RefreshGrid.
		/// </summary>
		private bool[] showRow;

		/// <summary>
		/// The two label texts are captured from the resources so RefreshHostLabelText can switch
		/// lblHost between them.
		/// </summary>
		private readonly string hostText;
		private readonly string houseAddressText;

		/// <summary>
		/// Returns null when SelectedObject is not a serverconnectionProfile.
		/// </summary>
		public serverconnectionProfile Profile
		{
			get
			{
				return SelectedObject as serverconnectionProfile;
			}
		}

		delegate void AddressChangeCallback(IntPtr callerContext, IntPtr interfaceRow, int notificationType);

		/// <summary>
		/// Shared by all instances; filled by cmdSetup_Click only when empty and emptied by
		/// OnAddressChange, so interfaces are re-enumerated after any address change.
		/// </summary>
		private static List<java.net.InetAddress> local_addresses = new List<java.net.InetAddress>();

		/// <summary>
		/// Family 0 asks Windows for both IPv4 and IPv6 interface changes.
		/// </summary>
		[DllImport("Iphlpapi.dll")]
		private static extern int NotifyIpInterfaceChange(int family, AddressChangeCallback Callback, IntPtr callerContext, bool InitialNotification, ref IntPtr NotificationHandle);

		/// <summary>
		/// Holding the delegate in a static field keeps it reachable, so the garbage collector
		/// cannot free it while native code still calls it.
		/// </summary>
		private static AddressChangeCallback POnAddressChange = OnAddressChange;
		/// <summary>
		/// Every constructor call registers again and overwrites this handle.
		/// </summary>
		private static IntPtr notifHandle;

		/// <summary>
		/// Runs on a native notification thread; any exception from Clear is swallowed so nothing
		/// propagates back into the native caller.
		/// </summary>
		private static void OnAddressChange(IntPtr callerContext, IntPtr interfaceRow, int notificationType)
		{
			System.Diagnostics.Debug.Print("Network addresses changed on at least one interface => invalidating local addresses list");
			// Invalidate local list of addresses
			try { local_addresses.Clear(); }
			catch (Exception) { }
		}

		public ctlConnectionProfile()
		{
			InitializeComponent();

			// InitialNotification is false, so registering does not trigger an immediate callback.
			NotifyIpInterfaceChange(0, POnAddressChange, IntPtr.Zero, false, ref notifHandle);

			hostText = lblHost.Text;
			houseAddressText = lblHouseInternetAddress.Text;

			// Hide NAT option and resize panel if configured to do so
			if (Properties.Settings.Default.HideNATAndAutoCompute)
			{
				// The NAT row is hidden and the rows below it are shifted up before the grid
				// snapshot, so the snapshot already holds the shifted positions.
				panNAT.Visible = false;
				lblNAT.Visible = panNAT.Visible;
				ShiftUp(lblNAT);
			}

			// Initialize grid tools
			gridControls = new Control[tlpGrid.RowCount, tlpGrid.ColumnCount];
			showRow = new bool[tlpGrid.RowCount];
			for (var i = 0; i < tlpGrid.RowCount; i++)
			{
				for (var j = 0; j < tlpGrid.ColumnCount; j++)
				{
					// Init control matrix
					gridControls[i, j] = tlpGrid.GetControlFromPosition(j, i);
				}
				// Every row starts visible; Populate turns rows off through SetRowVisible.
				showRow[i] = true;
			}
		}

		/// <summary>
		/// Save back all modified values (only visible GUI fields) to the configuration object
		/// </summary>
		public override void Save()
		{
			// Flags a change when the host text was edited, VPN or NAT differ, askpassword
			// differs, or the SSID differs, with a null stored SSID compared as "". Example: ssid
			// null and an empty combo gives no change for that part.
			Util.SetModified((!mHostModified && chkVPN.Checked == Profile.host.vpn && chkNAT.Checked == Profile.host.nat ? false : true) || (chkAskPassword.Checked == Profile.askpassword ? false : true) || (cmbSSID.Text == (Profile.ssid ?? "") ? false : true));
			Profile.host.Value = cmbHost.Text;
			Profile.host.vpn = chkVPN.Checked;
			Profile.host.nat = chkNAT.Checked;
			// askpassword is always written as specified, matching Populate, which treats an
			// unspecified value as checked.
			Profile.askpasswordSpecified = true;
			Profile.askpassword = chkAskPassword.Checked;

			Profile.ssid = cmbSSID.Text;
		}

		private void RefreshHostLabelText()
		{
			// Only the external profile with NAT on shows the house-address wording; all other
			// cases show the plain host wording.
			if (Profile.name == serverconnectionProfileName.external && chkNAT.Checked)
			{
				lblHost.Text = houseAddressText;
			}
			else
			{
				lblHost.Text = hostText;
			}
		}

		/// <summary>
		/// Update all GUI fields with data contained in the configuration object. 
		/// Do also parameter visibility configurations.
		/// </summary>
		public override void Populate()
		{
			// Load values
			try
			{
				// The display name comes from the resource key "Profile_" plus the enum name; if
				// the lookup throws, the raw enum name is shown.
				txtProfileName.Text = Properties.Resources.ResourceManager.GetString("Profile_" + Profile.name.ToString());
			}
			catch (Exception)
			{
				txtProfileName.Text = Profile.name.ToString();
			}
			// Setting the text raises cmbHost_TextChanged, which sets mHostModified; it is reset
			// below once loading is done.
			cmbHost.Text = Profile.host.Value;
			// NAT is loaded before VPN on purpose: setting chkVPN may fire chkVPN_CheckedChanged,
			// which can overwrite chkNAT when auto-compute is on.
			chkNAT.Checked = Profile.host.nat;
			chkVPN.Checked = Profile.host.vpn;
			chkAskPassword.Checked = !Profile.askpasswordSpecified || Profile.askpassword;
			cmbSSID.Text = Profile.ssid;

			mHostModified = false;

			// With auto-compute, the internal profile always has NAT off, whatever was stored.
			if (Properties.Settings.Default.HideNATAndAutoCompute && Profile.name == serverconnectionProfileName.@internal)
			{
				chkNAT.Checked = false;
			}

			if (Properties.Settings.Default.HideVPNOnInternal)
			{
				panVPN.Visible = Profile.name != serverconnectionProfileName.@internal;
				lblVPN.Visible = panVPN.Visible;
				// The row flag is looked up by the label's snapshot row and takes the label's new
				// visibility.
				SetRowVisible(lblVPN);
			}

			if (Properties.Settings.Default.HideSSIDOnNonInternal)
			{
				panWiFiSSID.Visible = Profile.name == serverconnectionProfileName.@internal;
				lblWiFiSSID.Visible = panWiFiSSID.Visible;
				SetRowVisible(lblWiFiSSID);
			}

			if (Properties.Settings.Default.HideSearchInExternalProfile)
			{
				// Scanning and device setup stay available only on the internal profile.
				cmdScan.Visible = Profile.name == serverconnectionProfileName.@internal;
				cmdSetup.Visible = Profile.name == serverconnectionProfileName.@internal;
			}

			// The grid is re-packed once, after every showRow flag has been updated.
			RefreshGrid();
			RefreshHostLabelText();
		}

		/// <summary>
		/// Shift some of controls from bottom to top.
		/// 
		/// Note: Used when a control get hidden.
		/// </summary>
		/// <param name="c">Bottom control to be shifted up.</param>
		private void ShiftUp(Control c)
		{
			// Moves each column-0 and column-1 control below c's row up by one. Example: c in row
			// 3 moves row 4 to 3 and row 5 to 4; c's own row is left in place.
			int row = tlpGrid.GetRow(c);
			Control ctl;

			for (int i = row + 1; i < tlpGrid.RowCount; i++)
			{
				ctl = tlpGrid.GetControlFromPosition(0, i);
				if (ctl != null)
					tlpGrid.SetRow(ctl, i - 1);
				ctl = tlpGrid.GetControlFromPosition(1, i);
				if (ctl != null)
					tlpGrid.SetRow(ctl, i - 1);
			}
		}

		/// <summary>
		/// Find new row index of given control
		/// </summary>
		/// <param name="c">Control to be found</param>
		/// <returns>New row index of given control</returns>
		private int FindRow(Control c)
		{
			// Searches the snapshot, so it returns the control's original row, not its current
			// one; -1 means the control was never in the grid.
			int found = -1;
			for (int i = 0; i < gridControls.GetLength(0); i++)
			{
				for (int j = 0; j < gridControls.GetLength(1); j++)
				{
					if (gridControls[i, j] == c)
						found = i;
				}
			}
			return found;
		}

		/// <summary>
		/// Set given control visibility
		/// </summary>
		/// <param name="c">Control to be armed or disarmed</param>
		private void SetRowVisible(Control c)
		{
			showRow[FindRow(c)] = c.Visible;
		}

		/// <summary>
		/// Armed controls are packed together
		/// </summary>
		private void RefreshGrid()
		{
			// d counts hidden rows up to and including row i, and every control goes to its
			// snapshot row minus d. Example with row 2 hidden: rows 0 and 1 stay, row 2's hidden
			// controls move to 1, and rows 3, 4 and 5 move to 2, 3 and 4.
			int d = 0;
			for (var i = 0; i < gridControls.GetLength(0); i++)
			{
				if (showRow[i] == false)
					d++;
				for (var j = 0; j < gridControls.GetLength(1); j++)
				{
					if (gridControls[i, j] != null)
						tlpGrid.SetRow(gridControls[i, j], i - d);
				}
			}
		}

		private void ctlConnectionProfile_Load(object sender, EventArgs e)
		{
			// The SSID list is filled once when the control loads.
			cmdUpdateSSIDList_Click(sender, e);
		}

		private void cmdUpdateSSIDList_Click(object sender, EventArgs e)
		{
			// Rebuilt from every wireless interface's available networks; empty SSIDs are dropped,
			// duplicates across interfaces merged and the rest sorted. Any failure leaves the list
			// empty.
			cmbSSID.Items.Clear();
			try
			{
				NativeWifi.WlanClient client = new NativeWifi.WlanClient();
				cmbSSID.Items.AddRange((from wlanIface in client.Interfaces
							from network in wlanIface.GetAvailableNetworkList(NativeWifi.Wlan.WlanGetAvailableNetworkFlags.IncludeAllAdhocProfiles)
							select new { wif = wlanIface, net = network } into aLL
							select new
							{
								all = aLL,
								ssid = GetStringForSSID(aLL.net.dot11Ssid)
							} into a
							where a.ssid.Length > 0
							select a.ssid).Distinct().OrderBy((string a) => a).ToArray());
			}
			catch (Exception)
			{
			}
		}

		private static string GetStringForSSID(NativeWifi.Wlan.Dot11Ssid ssid)
		{
			// Only the first SSIDLength bytes are decoded as ASCII, and any NUL characters are
			// stripped.
			return Encoding.ASCII.GetString(ssid.SSID, 0, (int)ssid.SSIDLength).Replace("\0", "");
		}

		private void cmdScan_Click(object sender, EventArgs e)
		{
			try
			{
				// 10003 is passed as the discoverer's port, and the NAT checkbox decides NAT
				// handling for the search.
				Discoverer d = new Discoverer(10003, chkNAT.Checked);
				cmbHost.Items.Clear();
				// A placeholder item sits at index 0 while searching and is removed once the
				// search ends.
				cmbHost.Items.Add(Properties.Resources.SearchingKNXIPInterfaces);
				cmbHost.DroppedDown = true;

				// The search does not block; the loop below polls it.
				d.startSearch(10000, false);
				this.Cursor = Cursors.WaitCursor;
				SearchResponse[] res;

				int j = 0;
				// Polls every 250 ms up to 40 times (about 10 s), stopping early if the search
				// ends or the control is removed from its parent. j remembers how many responses
				// were already listed, so each one is added once, and wildcard addresses are
				// skipped.
				for (int i = 0; d.isSearching() && i++ < 40 && this.Parent != null; )
				{
					Thread.Sleep(250);
					Application.DoEvents();

					res = d.getSearchResponses();
					for (; j < res.Length; j++)
						if (!res[j].getControlEndpoint().getAddress().isAnyLocalAddress())
							cmbHost.Items.Add(res[j].getControlEndpoint().getAddress().getHostAddress());
				}

				res = d.getSearchResponses();
				d.stopSearch();
				// The drop-down is closed before the placeholder is removed and reopened
				// afterwards when it was open.
				bool drodDown = cmbHost.DroppedDown;
				if (drodDown)
					cmbHost.DroppedDown = false;
				cmbHost.Items.RemoveAt(0);
				if (drodDown)
					cmbHost.DroppedDown = true;
			}
			catch (Exception exc)
			{
				TaskDialogs.PrettyMessageBox(this, Properties.Resources.UnexpectedError_Scan + "\r\n\r\n" + exc.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		private void cmbHost_TextChanged(object sender, EventArgs e)
		{
			System.Net.IPAddress addr;
			cmdSetup.Enabled = System.Net.IPAddress.TryParse(cmbHost.Text, out addr);
			mHostModified = true;
		}

		private void cmdSetup_Click(object sender, EventArgs e)
		{
			string host = cmbHost.Text;
			bool nat = chkNAT.Checked;
			PropertyClient pc = null;
			KNXNetworkLinkIP linkipsetup = null;
			try
			{
				this.Cursor = Cursors.WaitCursor;

				// The cache holds every address of each interface that is up, in enumeration
				// order.
				if (local_addresses.Count == 0) // Calimero has problems on systems with multiple active interfaces
				{
					java.util.Enumeration nifs = java.net.NetworkInterface.getNetworkInterfaces();
					while (nifs.hasMoreElements())
					{
						java.net.NetworkInterface nif = (java.net.NetworkInterface)nifs.nextElement();
						if (nif.isUp())
						{
							java.util.Enumeration inas = nif.getInetAddresses();
							while (inas.hasMoreElements())
							{
								local_addresses.Add((java.net.InetAddress)inas.nextElement());
							}
						}
					}
				}

				SearchResponse res = null;
				string localIP = "";
				foreach (var i in local_addresses.Select(x => new { x = x, xs = x.getHostAddress() })
					.Select(a => new { a = a, n = a.xs.ToCharArray().TakeWhile((y, i) => i < host.Length && y == host[i]).Count() })
					.OrderByDescending(a => a.n)
					.ThenBy(a => a.a.x.getAddress().Length)
					.Select(a => a.a.xs))
				{
					try
					{
						// Each local address gets two tries: a search aimed at the host, then a
						// general search filtered for the host's address, each polled up to 4 ×
						// 250 ms. The first address that gets an answer becomes localIP, and
						// errors skip to the next address.
						Discoverer d2 = new Discoverer(java.net.InetAddress.getByName(i),
								   10003, nat);
						d2.startSearch(0, java.net.InetAddress.getByName(host), 5000, false);
						for (int j = 0; d2.isSearching() && j++ < 4 && this.Parent != null; )
						{
							Thread.Sleep(250);
							Application.DoEvents();

							var res2 = d2.getSearchResponses();
							if (res2.Length > 0)
							{
								localIP = i;
								res = res2[0];
								break;
							}
						}
						d2.stopSearch();
						if (res != null)
							break;

						d2.startSearch(5000, false);
						for (int j = 0; d2.isSearching() && j++ < 4 && this.Parent != null; )
						{
							Thread.Sleep(250);
							Application.DoEvents();
							var res2 = d2.getSearchResponses();

							res = res2.Where(x => x.getControlEndpoint().getAddress().equals(java.net.InetAddress.getByName(host))).FirstOrDefault();
							if (res != null)
							{
								localIP = i;
								break;
							}
						}
						d2.stopSearch();
						if (res != null)
							break;
					}
					catch (Exception)
					{
					}
				}

				// When no local address reached the host, nothing is shown and no message appears.
				if (res != null)
				{
					frmKNXIPSettings frm = new frmKNXIPSettings();

					frm.txtName.Text = res.getDevice().getName();
					frm.txtMAC.Text = res.getDevice().getMACAddressString();
					frm.txtPhysicalAddress.Text = res.getDevice().getAddress().ToString();
					frm.txtSerialNumber.Text = res.getDevice().getSerialNumberString();
					frm.txtIPAddressConn.Text = res.getControlEndpoint().getAddress().getHostAddress();

					// The property client runs over a link bound to localIP on port 0; linkipsetup
					// receives that link and is closed in finally.
					pc = new PropertyClient(CalimeroUtils.CreateRemoteAdapter(new java.net.InetSocketAddress(localIP, 0),
													   res.getDevice().getAddress(), new java.net.InetSocketAddress(res.getControlEndpoint().getAddress(),
																			 res.getControlEndpoint().getPort()),
													   nat, out linkipsetup));

					int objIndex = 0;
					java.util.Iterator descriptions = pc.scanProperties(false).iterator();
					while (descriptions.hasNext())
					{
						Description knxDescription = (Description)descriptions.next();
						// The first IP object (type IPObjType) is used. If none is found, objIndex stays 0.
						if (knxDescription.getObjectType() == CalimeroUtils.IPObjType)
						{
							objIndex = knxDescription.getObjectIndex();
							break;
						}
					}

					// Each property value is read and shown as an IP address in the dialog field
					// it is assigned to; the configured values read below are the ones written
					// back after the dialog.
					frm.txtIPAddressCur.Text = new System.Net.IPAddress(pc.getProperty(objIndex, 57, 1, 1)).ToString();
					frm.ttTips.SetToolTip(frm.txtIPAddressCur, Properties.Resources.SubnetMaskCurrent + "\t" +
							 new System.Net.IPAddress(pc.getProperty(objIndex, 58, 1, 1)).ToString() + "\r\n" +
							 Properties.Resources.DefaultGatewayCurrent + "\t" +
							 new System.Net.IPAddress(pc.getProperty(objIndex, 59, 1, 1)).ToString());

					frm.ipAddressConfigured.Text = new System.Net.IPAddress(pc.getProperty(objIndex, 60, 1, 1)).ToString();
					frm.ipSubnetMaskConfigured.Text = new System.Net.IPAddress(pc.getProperty(objIndex, 61, 1, 1)).ToString();
					frm.ipDefGatewayConfigured.Text = new System.Net.IPAddress(pc.getProperty(objIndex, 62, 1, 1)).ToString();
					frm.txtTTL.Text = pc.getProperty(objIndex, 67, 1, 1)[0].ToString();

					// The array read here is modified by SetIPAssignment and written back as a
					// whole.
					byte[] ipAssignmentArray = pc.getProperty(objIndex, 55, 1, 1);
					CalimeroUtils.IPAssignments currentAssignment = CalimeroUtils.GetIPAssignment(ipAssignmentArray);
					if (currentAssignment == CalimeroUtils.IPAssignments.Manual)
					{
						frm.rbStatic.Checked = true;
					}
					else if (currentAssignment == CalimeroUtils.IPAssignments.DHCP)
					{
						frm.rbDHCP.Checked = true;
					}
					// Returning here still runs finally, which closes the property client and
					// link.
					if (frm.ShowDialog() == DialogResult.Cancel) return;

					try
					{
						// Writes go in order, and a failure stops the rest: if the TTL text fails
						// byte.Parse, address, mask and gateway are already written and the
						// assignment is not.
						pc.setProperty(objIndex, 60, 1, 1, frm.ipAddressConfigured.IPAddress.GetAddressBytes());
						pc.setProperty(objIndex, 61, 1, 1, frm.ipSubnetMaskConfigured.IPAddress.GetAddressBytes());
						pc.setProperty(objIndex, 62, 1, 1, frm.ipDefGatewayConfigured.IPAddress.GetAddressBytes());
						pc.setProperty(objIndex, 67, 1, 1, new byte[] { byte.Parse(frm.txtTTL.Text) });
						CalimeroUtils.SetIPAssignment(ipAssignmentArray, frm.rbDHCP.Checked ? CalimeroUtils.IPAssignments.DHCP : CalimeroUtils.IPAssignments.Manual);
						pc.setProperty(objIndex, 55, 1, 1, ipAssignmentArray);
					}
					catch (Exception exc)
					{
						TaskDialogs.PrettyMessageBox(Properties.Resources.WriteKNXIPConfigurationException + exc.Message, this.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
			catch (Exception exc)
			{
				TaskDialogs.PrettyMessageBox(Properties.Resources.ReadKNXIPConfigurationException + exc.Message, this.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				this.Cursor = Cursors.Default;
				// linkipsetup is closed only when the property client was created.
				if (pc != null)
				{
					pc.close();
					linkipsetup.close();
				}
			}
		}

		private void chkNAT_CheckedChanged(object sender, EventArgs e)
		{
			RefreshHostLabelText();
		}

		private void chkVPN_CheckedChanged(object sender, EventArgs e)
		{
			if (Properties.Settings.Default.HideNATAndAutoCompute && chkVPN.Visible)
			{
				// With auto-compute, NAT is the inverse of VPN (VPN checked means NAT off), but
				// only while the VPN checkbox is visible; when panVPN is hidden there is no
				// effect.
				chkNAT.Checked = !chkVPN.Checked;
			}
		}
	}
}
