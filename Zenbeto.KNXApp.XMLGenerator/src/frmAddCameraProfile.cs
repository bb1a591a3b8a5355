/*
 * Builds a new media profile on an ONVIF camera through the client in cli, which the caller must
 * set before the form loads. On load the form queries the camera for sources and configurations,
 * wraps each result so the combo boxes show a readable label while keeping the token, and fills
 * the lists. A failed query leaves its list empty. The video encoder group lets the user edit the
 * selected encoder configuration, rename it, or halve or double its resolution. On OK the edited
 * encoder configuration is written back, a profile with a unique name and token is created, each
 * selected configuration is attached to it in turn, and the profile is deleted if any step throws.
 */
#pragma warning disable CA1303

namespace Zenbeto.KNXApp.XMLGenerator
	{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Linq;
	using System.Threading.Tasks;
	using System.Windows.Forms;

	using Utilities;
	using static Utilities.TaskDialogs;

	using OnvifNET;
	using OnvifNET.Onvif.Media;
	using OnvifNET.Onvif.PTZ;

	public partial class frmAddCameraProfile : Form
		{
		/// <summary>
		/// Load and every handler dereference this without a null check, so it must be assigned
		/// before the form is shown.
		/// </summary>
		public OnvifClient cli;

		/// <summary>
		/// Keyed by source token and filled in Load; the source configuration wrappers look sources
		/// up here for their labels. Stays null if the query fails.
		/// </summary>
		Dictionary<String, VideoSource> videoSources;
		Dictionary<String, AudioSource> audioSources;

		public frmAddCameraProfile()
			{
			this.InitializeComponent();

			// cmdOK_Click turns the chosen text back into a VideoEncoding with Enum.Parse, so
			// these entries must stay the exact enum names.
			this.cmbCodec.Items.AddRange(Enum.GetNames(typeof(VideoEncoding)));
			}

		/// <summary>
		/// Keeps focus in the field while it is empty; this text becomes the profile name and, with
		/// spaces replaced, its token.
		/// </summary>
		void txtProfileName_Validating(Object sender, System.ComponentModel.CancelEventArgs e) => e.Cancel = (this.txtProfileName.Text.Length == 0);


		// ==================================================

		async void frmAddCameraProfile_Load(Object sender, EventArgs e)
			{
			// Each query below has its own try, so one unsupported service does not stop the rest;
			// only the video source failure is shown to the user.
			this.Cursor = Cursors.WaitCursor;

			try
				{
				GetVideoSourcesResponse vsr = await this.cli.Media.GetVideoSourcesAsync();
				// A duplicate token keeps the first source. If the query fails, the catch below reports
				// it and leaves the dictionary unset.
				this.videoSources = vsr.VideoSources.GroupBy(x => x.token).ToDictionary(g => g.Key, g => g.First());
				}
			catch (Exception ex)
				{
				PrettyMessageBox(this, String.Format(Properties.Resources.RemoteOperationFailed, ex.Message), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

			try
				{
				GetAudioSourcesResponse asr = await this.cli.Media.GetAudioSourcesAsync();
				this.audioSources = asr.AudioSources.GroupBy(x => x.token).ToDictionary(g => g.Key, g => g.First());
				}
			catch (Exception)
				{
				}

			// Source configurations are listed only when their sources were read, because each
			// wrapper's label looks up its source in the dictionary.
			try
				{
				if (this.videoSources != null)
					this.cmbVideoSource.Items.AddRange(VideoSourceConfigurationWrapper.Wrap(
									this.videoSources, (await this.cli.Media.GetVideoSourceConfigurationsAsync()).Configurations
				));
				// If nothing was added, setting index 0 throws ArgumentOutOfRangeException, which
				// the empty catch absorbs, leaving no selection.
				this.cmbVideoSource.SelectedIndex = 0;
				}
			catch (Exception)
				{
				}

			try
				{
				if (this.audioSources != null)
					this.cmbAudioSource.Items.AddRange(AudioSourceConfigurationWrapper.Wrap(
									this.audioSources, (await this.cli.Media.GetAudioSourceConfigurationsAsync()).Configurations
				));
				}
			catch (Exception)
				{
				}

			try
				{
				this.cmbAudioEncoder.Items.AddRange(GenericWrapper.Wrap((await this.cli.Media.GetAudioEncoderConfigurationsAsync()).Configurations));
				}
			catch (Exception)
				{
				}

			try
				{
				this.cmbAudioOutput.Items.AddRange(GenericWrapper.Wrap((await this.cli.Media.GetAudioOutputConfigurationsAsync()).Configurations));
				}
			catch (Exception)
				{
				}

			// PTZ configurations are queried only when the client exposes a PTZ service.
			if (this.cli.PTZ != null) {
				try
					{
					this.cmbPTZ.Items.AddRange(GenericWrapper.Wrap((await this.cli.PTZ.GetConfigurationsAsync()).PTZConfiguration));
					}
				catch (Exception)
					{
					}
				}

			// Analytics configurations are queried only when the client reports support for them.
			if (this.cli.SupportsAnalytics) {
				try
					{
					this.cmbVideoAnalytics.Items.AddRange(GenericWrapper.Wrap((await this.cli.Media.GetVideoAnalyticsConfigurationsAsync()).Configurations));
					}
				catch (Exception)
					{
					}
				}

			try
				{
				this.cmbVideoEncoding.Items.AddRange(GenericWrapper.Wrap((await this.cli.Media.GetVideoEncoderConfigurationsAsync()).Configurations));
				// Selecting the first entry raises cmbVideoEncoding_SelectedIndexChanged, which
				// fills the edit fields below.
				this.cmbVideoEncoding.SelectedIndex = 0;
				}
			catch (Exception)
				{
				}

			this.Cursor = Cursors.Default;
			}


		void cmbVideoEncoding_SelectedIndexChanged(Object sender, EventArgs e)
			{
			// An index of -1 means nothing is selected, so there is nothing to show.
			if (cmbVideoEncoding.SelectedIndex == -1)
				return;

			try
				{
				VideoEncoderConfiguration conf = (cmbVideoEncoding.SelectedItem as GenericWrapper).wrappedObject;

				this.txtWidth.Text = conf.Resolution.Width.ToString();
				this.txtHeight.Text = conf.Resolution.Height.ToString();
				this.cmbCodec.Text = conf.Encoding.ToString();
				this.txtQuality.Text = conf.Quality.ToString();
				this.txtFramerate.Text = conf.RateControl.FrameRateLimit.ToString();
				// Shows the UseCount value the camera reports for this configuration.
				this.lblVideoEncConfNumUsages.Text = conf.UseCount.ToString();
				}
			catch (Exception)
				{
				}
			}


		async void cmdOK_Click(Object sender, EventArgs e)
			{
			// Declared outside the try so the catch can delete the profile; it stays null if the
			// failure comes before a token is chosen.
			String newToken = null;

			this.Cursor = Cursors.WaitCursor;
			// Disabling the form blocks a second click and further edits while the awaits below
			// run.
			this.Enabled = false;
			this.pb.Visible = true;

			try
				{
				// Any parse failure here throws into the catch and is reported just like a camera
				// error.
				VideoEncoderConfiguration conf = (cmbVideoEncoding.SelectedItem as GenericWrapper).wrappedObject;
				conf.Resolution.Width = int.Parse(this.txtWidth.Text);
				conf.Resolution.Height = int.Parse(this.txtHeight.Text);
				conf.Quality = float.Parse(this.txtQuality.Text);
				conf.RateControl.FrameRateLimit = int.Parse(this.txtFramerate.Text);
				conf.Encoding = (VideoEncoding)Enum.Parse(typeof(VideoEncoding), this.cmbCodec.Text);

				this.pb.Value = 5;

				// The encoder configuration is written before the profile exists, so this change
				// stays on the camera even when a later step fails and the profile is deleted.
				await this.cli.Media.SetVideoEncoderConfigurationAsync(conf, true);

				this.pb.Value = 10;

				// Spaces become underscores, then _1, _2 and so on are appended until no existing
				// token matches case-insensitively; for example "Front Door" with "front_door"
				// already taken becomes "Front_Door_1".
				String desiredNewToken = this.txtProfileName.Text.Replace(' ', '_');
				int i = 0;
				newToken = desiredNewToken;
				while (this.cli.CameraProfiles.Any(x => (x.token.ToLower() == newToken.ToLower()))) {
					newToken = desiredNewToken + "_" + (++i);
					}

				// The name is made unique the same way with a space and counter, "Front Door"
				// giving "Front Door 1", and written back so the user sees the final name.
				String desiredNewName = this.txtProfileName.Text;
				String newName = desiredNewName;
				i = 0;
				while (this.cli.CameraProfiles.Any(x => (x.Name.ToLower() == newName.ToLower()))) {
					newName = desiredNewName + " " + (++i);
					}
				this.txtProfileName.Text = newName;

				await this.cli.Media.CreateProfileAsync(newName, newToken);

				this.pb.Value = 20;

				// Video source and encoder are attached unconditionally; with no selection the
				// cast yields null, reading token throws, and the catch handles it.
				await this.cli.Media.AddVideoSourceConfigurationAsync(newToken, ((GenericWrapper)cmbVideoSource.SelectedItem).token);

				this.pb.Value = 30;

				await this.cli.Media.AddVideoEncoderConfigurationAsync(newToken, ((GenericWrapper)this.cmbVideoEncoding.SelectedItem).token);

				this.pb.Value = 40;

				// Optional parts are attached only when selected, so the progress bar skips the
				// steps for those left empty.
				if (this.cmbAudioSource.SelectedItem != null) {
					await this.cli.Media.AddAudioSourceConfigurationAsync(newToken, ((GenericWrapper)this.cmbAudioSource.SelectedItem).token);
					this.pb.Value = 50;
					}

				if (this.cmbAudioOutput.SelectedItem != null) {
					await this.cli.Media.AddAudioOutputConfigurationAsync(newToken, ((GenericWrapper)this.cmbAudioOutput.SelectedItem).token);
					this.pb.Value = 60;
					}

				if (this.cmbAudioEncoder.SelectedItem != null) {
					await this.cli.Media.AddAudioEncoderConfigurationAsync(newToken, ((GenericWrapper)this.cmbAudioEncoder.SelectedItem).token);
					this.pb.Value = 70;
					}

				if (this.cmbPTZ.SelectedItem != null) {
					await this.cli.Media.AddPTZConfigurationAsync(newToken, ((GenericWrapper)this.cmbPTZ.SelectedItem).token);
					this.pb.Value = 80;
					}

				if (this.cmbVideoAnalytics.SelectedItem != null) {
					await this.cli.Media.AddVideoAnalyticsConfigurationAsync(newToken, ((GenericWrapper)this.cmbVideoAnalytics.SelectedItem).token);
					this.pb.Value = 90;
					}

				this.pb.Value = 100;
				// Holds the full bar on screen for a second before setting DialogResult closes the
				// modal dialog.
				await Task.Delay(1000);

				this.DialogResult = DialogResult.OK;
				}
			catch (Exception ex)
				{
				PrettyMessageBox(this, String.Format(Properties.Resources.CreateCameraProfileError, ex.Message), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

				try
					{
					// Removes the partly built profile; an error from this call, including one
					// caused by a null token, is ignored.
					this.cli.Media.DeleteProfile(newToken);
					}
				catch (Exception)
					{
					}
				}
			finally
				{
				// Runs on success too, restoring the form just before it closes.
				this.Cursor = Cursors.Default;
				this.Enabled = true;
				this.pb.Visible = false;
				}
			}


		/// <summary>
		/// Shared by width, height and frame rate: each must parse as an integer greater than zero.
		/// </summary>
		void txtResolution_Validating(Object sender, System.ComponentModel.CancelEventArgs e) => e.Cancel = !int.TryParse((sender as TextBox).Text, out int i) || ((i) <= 0);
		/// <summary>
		/// Accepts any float in the current culture's format, with no range check.
		/// </summary>
		void txtQuality_Validating(Object sender, System.ComponentModel.CancelEventArgs e) => e.Cancel = !float.TryParse((sender as TextBox).Text, out float i);


		/// <summary>
		/// Swaps the combo for an edit box holding the current name; OK stays disabled until
		/// txtEncProfileName_Leave swaps them back.
		/// </summary>
		void cmdRenameEncProfile_Click(Object sender, EventArgs e)
			{
			this.cmbVideoEncoding.Visible = false;
			this.cmdRenameEncProfile.Visible = false;

			this.txtEncProfileName.Text = this.cmbVideoEncoding.Text;
			this.txtEncProfileName.Visible = true;

			this.txtEncProfileName.Select();
			this.txtEncProfileName.SelectAll();

			this.cmdOK.Enabled = false;
			}


		async void txtEncProfileName_Leave(Object sender, EventArgs e)
			{
			// Leaving the box empty cancels the rename and only restores the controls.
			if (this.txtEncProfileName.Text.Length > 0) {
				VideoEncoderConfiguration conf = (cmbVideoEncoding.SelectedItem as GenericWrapper).wrappedObject;
				conf.Name = this.txtEncProfileName.Text;

				this.Cursor = Cursors.WaitCursor;
				try
					{
					await this.cli.Media.SetVideoEncoderConfigurationAsync(conf, true);
					}
				catch (Exception ex)
					{
					PrettyMessageBox(this, String.Format(Properties.Resources.RemoteOperationFailed, ex.Message), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}

				// The item is replaced with a fresh wrapper even when the write failed, so the
				// list shows the new name either way.
				this.cmbVideoEncoding.Items[this.cmbVideoEncoding.SelectedIndex] = new GenericWrapper(conf);

				this.Cursor = Cursors.Default;
				}

			this.cmbVideoEncoding.Visible = true;
			this.cmdRenameEncProfile.Visible = true;

			this.txtEncProfileName.Visible = false;

			this.cmdOK.Enabled = true;
			}


		void txtEncProfileName_TextChanged(Object sender, EventArgs e)
			{
			}


		/// <summary>
		/// Halves each dimension independently, keeping it unchanged when half would fall below 50;
		/// with integer division 641x90 becomes 320x90.
		/// </summary>
		void cmdDivide2_Click(Object sender, EventArgs e)
			{
			int oldW = int.Parse(this.txtWidth.Text);
			this.txtWidth.Text = ((oldW / 2) < 50 ? oldW : oldW / 2).ToString();

			int oldH = int.Parse(this.txtHeight.Text);
			this.txtHeight.Text = ((oldH / 2) < 50 ? oldH : oldH / 2).ToString();
			}


		/// <summary>
		/// Doubles both dimensions with no upper limit.
		/// </summary>
		void cmdResX2_Click(Object sender, EventArgs e)
			{
			this.txtWidth.Text = (2 * int.Parse(this.txtWidth.Text)).ToString();
			this.txtHeight.Text = (2 * int.Parse(this.txtHeight.Text)).ToString();
			}

		void txtEncProfileName_KeyPress(Object sender, KeyPressEventArgs e) => Debug.Print($"Key Pressed: {Convert.ToInt32(e.KeyChar)}");

		/// <summary>
		/// Uses dynamic, so any ONVIF configuration with token and Name members can be wrapped; a
		/// missing member fails only at run time. ToString supplies the text the combo box shows.
		/// </summary>
		class GenericWrapper
			{
			public readonly dynamic wrappedObject;
			public String token => this.wrappedObject.token;

			#pragma warning disable IDE0051		// Remove unused private members (Base ToString() is not set to new, because is used like an interface for ComboBox controls.)
			public override String ToString() => this.wrappedObject.Name;						// override (base)
			#pragma warning restore IDE0051

			public GenericWrapper(Object obj)
				{
				this.wrappedObject = obj;
				}

			/// <summary>
			/// A null array throws from Select; Load catches it and leaves that list empty.
			/// </summary>
			public static GenericWrapper[] Wrap(Object[] coll) => coll.Select(x => new GenericWrapper(x)).ToArray();
			}


		class VideoSourceConfigurationWrapper : GenericWrapper
			{
			Dictionary<String, VideoSource> videoSources;
			/// <summary>
			/// Set when only one configuration exists; the label then drops the name, giving
			/// "1920x1080 (25 fps)" instead of "1920x1080 (25 fps): Main".
			/// </summary>
			Boolean Concise;

			public VideoSourceConfigurationWrapper(VideoSourceConfiguration obj, Dictionary<String, VideoSource> videoSources) : base(obj) => this.videoSources = videoSources;

			/// <summary>
			/// Falls back to the first source when the token is not in the dictionary; with an
			/// empty dictionary this yields null and ToString would throw.
			/// </summary>
			public VideoSource Source => this.videoSources.ContainsKey(this.wrappedObject.SourceToken) ? this.videoSources[this.wrappedObject.SourceToken] : this.videoSources.FirstOrDefault().Value;

#pragma warning disable IDE0051		// Remove unused private members (Base ToString() is not set to new, because is used like an interface for ComboBox controls.)
			public override String ToString() =>
					(this.Concise ?
					 $"{this.Source.Resolution.Width}x{this.Source.Resolution.Height} ({this.Source.Framerate} fps)"
					 : $"{this.Source.Resolution.Width}x{this.Source.Resolution.Height} ({this.Source.Framerate} fps): {this.wrappedObject.Name}")
			;													// override (derived)
#pragma warning restore IDE0051

			/// <summary>
			/// Hides the base Wrap with a version that also takes the source dictionary, which
			/// every wrapper shares.
			/// </summary>
			public static new GenericWrapper[] Wrap(Dictionary<String, VideoSource> videoSources, Object[] coll) => coll.Select(x => new VideoSourceConfigurationWrapper((VideoSourceConfiguration)x, videoSources) { Concise = (coll.Length == 1) }).ToArray();
			}


		class AudioSourceConfigurationWrapper : GenericWrapper
			{
			Dictionary<String, AudioSource> audioSources;
			Boolean Concise;

			public AudioSourceConfigurationWrapper(AudioSourceConfiguration obj, Dictionary<String, AudioSource> audioSources) : base(obj) => this.audioSources = audioSources;

			/// <summary>
			/// Same token lookup and fallback as the video wrapper.
			/// </summary>
			public AudioSource Source => this.audioSources.ContainsKey(this.wrappedObject.SourceToken) ? this.audioSources[this.wrappedObject.SourceToken] : this.audioSources.FirstOrDefault().Value;

#pragma warning disable IDE0051		// Remove unused private members (Base ToString() is not set to new, because is used like an interface for ComboBox controls.)
			/// <summary>
			/// Shows the channel count, for example "2 ch", adding the configuration name only when
			/// there is more than one entry.
			/// </summary>
			public override String ToString() =>
					(this.Concise ?
					 $"{this.Source.Channels} ch"
					 : $"{this.Source.Channels} ch: {this.wrappedObject.Name}")
			;													// override (derived)
#pragma warning restore IDE0051

			public static new GenericWrapper[] Wrap(Dictionary<String, AudioSource> audioSources, Object[] coll) => coll.Select(x => new AudioSourceConfigurationWrapper((AudioSourceConfiguration)x, audioSources) { Concise = (coll.Length == 1) }).ToArray();
			}

		}
	}
