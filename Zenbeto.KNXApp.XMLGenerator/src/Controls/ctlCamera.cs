/*
 * Edits one camera entry of the configuration: Populate copies the selected camera's credentials,
 * ONVIF host, profile tokens, stream URLs and external port into the controls, and Save writes
 * them back. Two camera-type tabs hold alternative inputs: an ONVIF host with profile tokens
 * fetched from the device, or literal streaming URLs. Save writes a stream only when its own
 * fields or the shared external port changed since Populate. The two RTSP external-port boxes
 * mirror each other on Leave, so both tabs show one value. Preview buttons build a URL with the
 * login embedded and pass it to the preview form.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Zenbeto.KNXApp.Configuration;
using Zenbeto.KNXApp.XMLGenerator.Utilities;
using OnvifNET;
using OnvifNET.Onvif.Media;

namespace Zenbeto.KNXApp.XMLGenerator.Controls
{
    public partial class ctlCamera : GenericConfigurationPanel
    {
        public static readonly Regex StreamigUrlChecker = new Regex(@"^rtsp://.+/|^http://.+/");

        /// <summary>
        /// Null when the selected object is not a camera; Save and Populate assume a camera is
        /// selected.
        /// </summary>
        public knxinstallationCamera Camera => SelectedObject as knxinstallationCamera;

        /// <summary>
        /// Indices into tabsCameraTypes; Populate picks the ONVIF tab when the camera has a
        /// non-empty ONVIF host value.
        /// </summary>
        private const int TAB_INDEX_ONVIF = 0;
        private const int TAB_INDEX_NONONVIF = 1;

        /// <summary>
        /// Combo boxes have no Modified property, so their TextChanged handlers set these flags and
        /// Populate clears them.
        /// </summary>
        private bool cmbProfileNameHighResModified;
        private bool cmbProfileNameLowResModified;

        public ctlCamera()
        {
            InitializeComponent();
            // The designer adds tabSettings then tabIcon, so index 1 removes the image tab.
            if (Program.IsHH20)
            {
                tabsGlobal.TabPages.RemoveAt(1);
            }
        }

        public override void Save()
        {
            // Trimmed, so a whitespace-only host counts as no ONVIF host, although the untrimmed
            // text is what gets stored.
            bool hasOnvifIp = txtOnvifIP.Text.Trim().Length > 0;

            bool isModified = txtLogin.Modified
                || txtPassword.Modified
                || txtOnvifIP.Modified
                || txtOnvifExternalPort.Modified
                || cmbProfileNameHighResModified
                || cmbProfileNameLowResModified
                || txtRTSPExternalPort.Modified
                || txtRTSPExternalPort2.Modified
                || txtRTSPHighRes.Modified
                || txtRTSPLowRes.Modified;

            Util.SetModified(isModified);

            knxinstallationCameraStream streamHighRes;
            knxinstallationCameraStream streamLowRes;

            tabsCameraTypes_SelectedIndexChanged(null, EventArgs.Empty);

            Camera.login = txtLogin.Text;
            Camera.password = txtPassword.Text;

            if (hasOnvifIp)
            {
                if (Camera.onvifhost == null)
                    Camera.onvifhost = new knxinstallationCameraOnvifhost();

                Camera.onvifhost.Value = txtOnvifIP.Text;
                // Flag is true only when the text parses as 0 to 65535; "8080" gives true and
                // 8080, while "" or "70000" gives false and 0.
                Camera.onvifhost.externalportSpecified =
                    ushort.TryParse(txtOnvifExternalPort.Text, out var externalPort);
                Camera.onvifhost.externalport = externalPort;
            }
            else
            {
                // Emptying the host removes the ONVIF host element from the camera.
                Camera.onvifhost = null;
            }

            // A stream is written only when the active mode has a value and something affecting it
            // changed: ONVIF mode needs a profile token plus a changed token or port, non-ONVIF
            // needs a URL plus a changed URL or port. Both token and URL are stored regardless of
            // mode. Untouched or emptied fields leave the stored stream as it was.
            if ((hasOnvifIp && cmbProfileNameHighRes.Text.Length > 0 && (cmbProfileNameHighResModified || txtRTSPExternalPort.Modified || txtRTSPExternalPort2.Modified)) ||
                (!hasOnvifIp && txtRTSPHighRes.Text.Length > 0 && ((txtRTSPHighRes.Modified || txtRTSPExternalPort.Modified) || txtRTSPExternalPort2.Modified)))
            {
                streamHighRes = Camera.GetStream(camerastreamnames.highRes, true);
                streamHighRes.profiletoken = cmbProfileNameHighRes.Text;
                // Both streams take the port from the ONVIF tab's box; the Leave handlers keep it
                // equal to the second box.
                streamHighRes.externalportSpecified = ushort.TryParse(txtRTSPExternalPort.Text, out var rtspExternalPort);
                streamHighRes.externalport = rtspExternalPort;
                streamHighRes.Value = txtRTSPHighRes.Text;
            }

            if ((hasOnvifIp && cmbProfileNameLowRes.Text.Length > 0 && (cmbProfileNameLowResModified || txtRTSPExternalPort.Modified || txtRTSPExternalPort2.Modified)) ||
                (!hasOnvifIp && txtRTSPLowRes.Text.Length > 0 && ((txtRTSPLowRes.Modified || txtRTSPExternalPort.Modified) || txtRTSPExternalPort2.Modified)))
            {
                streamLowRes = Camera.GetStream(camerastreamnames.lowRes, true);
                streamLowRes.profiletoken = cmbProfileNameLowRes.Text;
                streamLowRes.externalportSpecified = ushort.TryParse(txtRTSPExternalPort.Text, out var rtspExternalPort);
                streamLowRes.externalport = rtspExternalPort;
                streamLowRes.Value = txtRTSPLowRes.Text;
            }

            // If connection settings have changed => reset InternalPort detection
            if (hasOnvifIp && isModified)
                Array.ForEach(Camera.stream, x => x.ResetInternalPortDetermined());

            // The image selection is saved by the embedded chooser, separately from the stream
            // fields.
            chooseImage.Save();
        }

        public override void Populate()
        {
            // Decided from the model before the fields are filled, then applied once all text is
            // set.
            var selectedTabIndex = (Camera?.onvifhost?.Value ?? "").Length > 0 ? TAB_INDEX_ONVIF : TAB_INDEX_NONONVIF;

            txtLogin.Text = Camera.login ?? "";
            txtPassword.Text = Camera.password ?? "";
            txtOnvifIP.Text = Camera?.onvifhost?.Value ?? "";
            // The box stays empty when the stored port is flagged unspecified.
            txtOnvifExternalPort.Text = Camera?.onvifhost?.externalportSpecified == true ? Camera?.onvifhost?.externalport.ToString() ?? "" : "";

            cmbProfileNameHighRes.Text = Camera.GetStream(camerastreamnames.highRes)?.profiletoken ?? "";
            cmbProfileNameLowRes.Text = Camera.GetStream(camerastreamnames.lowRes)?.profiletoken ?? "";

            // One shared port for all streams: the first stream with a specified port wins, e.g.
            // lowRes 554 specified and highRes unspecified gives "554".
            txtRTSPExternalPort.Text = Camera?.stream?.Where(x => x.externalportSpecified)?.FirstOrDefault()?.externalport.ToString() ?? "";
            txtRTSPExternalPort2.Text = txtRTSPExternalPort.Text;
            txtRTSPHighRes.Text = Camera.GetStream(camerastreamnames.highRes)?.Value ?? "";
            txtRTSPLowRes.Text = Camera.GetStream(camerastreamnames.lowRes)?.Value ?? "";

            tabsCameraTypes.SelectedIndex = selectedTabIndex;
            // Assigning the combo text above raised TextChanged and set these flags; resetting
            // them keeps Save from treating unchanged profiles as edits.
            cmbProfileNameHighResModified = cmbProfileNameLowResModified = false;

            chooseImage.AssociatedTreeNode = AssociatedTreeNode;
            chooseImage.SelectedObject = this.Camera;
            chooseImage.Populate();
        }

        private void tabsCameraTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cmdPreviewRTSP_Click(object sender, EventArgs e)
        {
            var ctl = (Control)sender;
            var streamName = EnumUtils.Parse<camerastreamnames>(ctl.Tag.ToString());
            var mediaUri = streamName == camerastreamnames.lowRes ? txtRTSPLowRes.Text : txtRTSPHighRes.Text;
            var uri = new UriBuilder(mediaUri);
            if (txtLogin.Text.Length > 0)
            {
                uri.UserName = txtLogin.Text;
                uri.Password = txtPassword.Text;
            }
            frmCameraPreview.PreviewStream(uri.ToString());
        }

        private void txtRTSPLowRes_TextChanged(object sender, EventArgs e)
        {
            // Preview is possible only for text the URL checker accepts.
            cmdPreviewRTSPLowRes.Enabled = StreamigUrlChecker.IsMatch(txtRTSPLowRes.Text);
        }

        private void txtRTSPHighRes_TextChanged(object sender, EventArgs e)
        {
            cmdPreviewRTSPHighRes.Enabled = StreamigUrlChecker.IsMatch(txtRTSPHighRes.Text);
        }

        private void cmbProfileNameLowRes_TextChanged(object sender, EventArgs e)
        {
            cmbProfileNameLowResModified = true;
            // ONVIF preview needs both a profile token and a host.
            cmdPreviewOnvifLowRes.Enabled = cmbProfileNameLowRes.Text.Length > 0 && txtOnvifIP.Text.Length > 0;
        }

        private void cmbProfileNameHighRes_TextChanged(object sender, EventArgs e)
        {
            cmbProfileNameHighResModified = true;
            cmdPreviewOnvifHighRes.Enabled = cmbProfileNameHighRes.Text.Length > 0 && txtOnvifIP.Text.Length > 0;
        }

        /// <summary>
        /// Keeps both ONVIF preview buttons and the web-config button in step with whether a host
        /// is entered.
        /// </summary>
        private void txtOnvifIP_TextChanged(object sender, EventArgs e)
        {
            cmdPreviewOnvifHighRes.Enabled = cmbProfileNameHighRes.Text.Length > 0 && txtOnvifIP.Text.Length > 0;
            cmdPreviewOnvifLowRes.Enabled = cmbProfileNameLowRes.Text.Length > 0 && txtOnvifIP.Text.Length > 0;
            cmdOpenWebConfig.Enabled = txtOnvifIP.Text.Length > 0;
        }

        private void cmdOpenWebConfig_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the device's web page through the shell's default handler; any failure to
                // start it is ignored.
                Process.Start(new ProcessStartInfo("http://" + txtOnvifIP.Text + "/") { UseShellExecute = true });
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Connects to the device management URL derived from the host, resolves the chosen
        /// profile's media URI and profile, records the URI's RTSP port as the stream's internal
        /// port, then opens the preview sized to the encoder resolution (0 by 0 when absent). Any
        /// failure is shown in a message box and the cursor is restored in finally.
        /// </summary>
        private async void cmdPreviewProfile_Click(object sender, EventArgs e)
        {
            var ctl = sender as Control;
            var onvif = new OnvifClient(OnvifUtils.GetDeviceMgmtUrl(txtOnvifIP.Text), txtLogin.Text, txtPassword.Text);
            try
            {
                Cursor = Cursors.WaitCursor;
                if (!await onvif.ConnectAsync())
                    throw new InvalidOperationException("Connection failed");

                var streamName = EnumUtils.Parse<camerastreamnames>(ctl.Tag.ToString());
                var profileTokenToPlay = streamName == camerastreamnames.lowRes ? cmbProfileNameLowRes.Text : cmbProfileNameHighRes.Text;
                var mediaUrl = await onvif.GetMediaUriAsync(profileTokenToPlay);
                var profile = await onvif.GetProfileAsync(profileTokenToPlay);

                // The host in the returned media URI is replaced by the host of the media service
                // URL the client reached.
                var mediaUriToPlay = new UriBuilder(mediaUrl)
                { Host = new System.Uri(onvif.MediaServiceUrl).Host };

                var cameraStream = Camera.GetStream(streamName, true);
                var rtspPort = UriRtspPort.GetRtspPort(mediaUriToPlay);
                // This changes the model before playback starts, and the value stays set even if a
                // later step throws.
                cameraStream.SetInternalPort(rtspPort);

                if (txtLogin.Text.Length > 0)
                {
                    mediaUriToPlay.UserName = txtLogin.Text;
                    mediaUriToPlay.Password = txtPassword.Text;
                }

                // With this setting on, the stream's stored URL is overwritten with the previewed
                // one, credentials included; the URL text boxes are not refreshed.
                if (Properties.Settings.Default.CopyOnvifRTSPURLOnPreview)
                {
                    // Update uri fields in model
                    Camera.GetStream(streamName, true).Value = mediaUriToPlay.ToString();
                }

                frmCameraPreview.PreviewStream(mediaUriToPlay.ToString());
                frmCameraPreview.VideoSize = new System.Drawing.Size(profile?.VideoEncoderConfiguration?.Resolution?.Width ?? 0, profile?.VideoEncoderConfiguration?.Resolution?.Height ?? 0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format(Properties.Resources.OnvifPreviewFailed, ex.Message), Properties.Resources.Cameras, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void txtRTSPExternalPort_Leave(object sender, EventArgs e)
        {
            // Copy the external port number to *all* streams, in order to presever data when switching
            // between Onvif and nonOnvif cameras
            if (txtRTSPExternalPort.Modified)
            {
                txtRTSPExternalPort2.Text = txtRTSPExternalPort.Text;
            }
        }

        /// <summary>
        /// Mirrors the non-ONVIF port box back into the ONVIF tab's box, the reverse of the handler
        /// above.
        /// </summary>
        private void txtRTSPExternalPort2_Leave(object sender, EventArgs e)
        {
            if (txtRTSPExternalPort2.Modified)
            {
                txtRTSPExternalPort.Text = txtRTSPExternalPort2.Text;
            }
        }

        private void txtRTSP_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var ctl = sender as Control;
            // Empty text passes; any other text that the checker rejects cancels validation, which
            // keeps focus in the box, and shows a balloon for 3000 ms.
            e.Cancel = ctl.Text != "" && !StreamigUrlChecker.IsMatch(ctl.Text);
            if (e.Cancel)
            {
                ttBalloon.Show(Properties.Resources.StreamingUrlsValidationFailed, ctl, 3000);
            }
        }

        /// <summary>
        /// Shared by both profile combos: the list is cleared and reloaded from the device each
        /// time it opens, holding profile tokens, which is what the combo text stores. With no host
        /// entered the list is left empty and no connection is made.
        /// </summary>
        private async void cmbProfiles_DropDown(object sender, EventArgs e)
        {
            var cmb = sender as ComboBox;
            var onvif = new OnvifClient(OnvifUtils.GetDeviceMgmtUrl(txtOnvifIP.Text), txtLogin.Text, txtPassword.Text);
            cmb.Items.Clear();
            if (txtOnvifIP.Text.Length == 0) return;
            try
            {
                Cursor = Cursors.WaitCursor;
                if (!await onvif.ConnectAsync())
                    throw new InvalidOperationException("Connection failed");

                var profiles = await onvif.GetProfilesAsync();
                cmb.Items.AddRange(profiles.Select(x => x.token).ToArray());
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format(Properties.Resources.GetProfilesFailed, ex.Message), Properties.Resources.Cameras, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
