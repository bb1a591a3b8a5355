namespace Zenbeto.KNXApp.XMLGenerator
{
	partial class frmAddCameraWizard
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddCameraWizard));
			this.wc = new AeroWizard.WizardControl();
			this.wpIntro = new AeroWizard.WizardPage();
			this.picCameraStart = new System.Windows.Forms.PictureBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.wpSelectCamera = new AeroWizard.WizardPage();
			this.cmbDiscoveryInterface = new System.Windows.Forms.ComboBox();
			this.lblDiscoveryInterface = new System.Windows.Forms.Label();
			this.flpCameraAddress = new System.Windows.Forms.FlowLayoutPanel();
			this.lblOnvifIP = new System.Windows.Forms.Label();
			this.txtOnvifIP = new System.Windows.Forms.TextBox();
			this.cmdAddOnvif = new System.Windows.Forms.Button();
			this.panAuthenticate = new System.Windows.Forms.Panel();
			this.chkAuthenticate = new System.Windows.Forms.CheckBox();
			this.picSpinner = new System.Windows.Forms.PictureBox();
			this.lblDiscoveryInProgress = new System.Windows.Forms.Label();
			this.lvDiscoveredCameras = new System.Windows.Forms.ListView();
			this.colIcon = new System.Windows.Forms.ColumnHeader();
			this.colIP = new System.Windows.Forms.ColumnHeader();
			this.colManufacturer = new System.Windows.Forms.ColumnHeader();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.colWebConfig = new System.Windows.Forms.ColumnHeader();
			this.ilWizard = new System.Windows.Forms.ImageList(this.components);
			this.rbNonOnvif = new System.Windows.Forms.RadioButton();
			this.rbOnvif = new System.Windows.Forms.RadioButton();
			this.wpAuth = new AeroWizard.WizardPage();
			this.lblONVIFCredentialsNote = new System.Windows.Forms.Label();
			this.lblEnterONVIFCredentials = new System.Windows.Forms.Label();
			this.lblPassword = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.txtLogin = new System.Windows.Forms.TextBox();
			this.lblLogin = new System.Windows.Forms.Label();
			this.wpConfigProfiles = new AeroWizard.WizardPage();
			this.grpRecording = new System.Windows.Forms.GroupBox();
			this.cmdFTP = new System.Windows.Forms.Button();
			this.chkRecordStop = new System.Windows.Forms.CheckBox();
			this.cmdDeleteAll = new System.Windows.Forms.Button();
			this.cmdPlay = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.cmbRecordings = new System.Windows.Forms.ComboBox();
			this.lblRecordingEnabled = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblQualityHigh = new System.Windows.Forms.Label();
			this.lblQualityHighText = new System.Windows.Forms.Label();
			this.lblAudioHigh = new System.Windows.Forms.Label();
			this.lblAudioTextHigh = new System.Windows.Forms.Label();
			this.lblEncoderHigh = new System.Windows.Forms.Label();
			this.lblFrameRateHigh = new System.Windows.Forms.Label();
			this.lblEncoderTextHigh = new System.Windows.Forms.Label();
			this.lblFrameRateTextHigh = new System.Windows.Forms.Label();
			this.lblResolutionHigh = new System.Windows.Forms.Label();
			this.lblResolutionTextHigh = new System.Windows.Forms.Label();
			this.grpInfoLow = new System.Windows.Forms.GroupBox();
			this.lblQualityLow = new System.Windows.Forms.Label();
			this.lblAudioLow = new System.Windows.Forms.Label();
			this.lblQualityLowText = new System.Windows.Forms.Label();
			this.lblAudioTextLow = new System.Windows.Forms.Label();
			this.lblEncoderLow = new System.Windows.Forms.Label();
			this.lblFrameRateLow = new System.Windows.Forms.Label();
			this.lblEncoderTextLow = new System.Windows.Forms.Label();
			this.lblFrameRateTextLow = new System.Windows.Forms.Label();
			this.lblResolutionLow = new System.Windows.Forms.Label();
			this.lblResolutionTextLow = new System.Windows.Forms.Label();
			this.cmdDeleteProfile = new System.Windows.Forms.Button();
			this.cmdNewProfile = new System.Windows.Forms.Button();
			this.lblHighResProfile = new System.Windows.Forms.Label();
			this.lblLowResProfile = new System.Windows.Forms.Label();
			this.lstHighResProfile = new System.Windows.Forms.ListBox();
			this.lstLowResProfile = new System.Windows.Forms.ListBox();
			this.wpCameraFinish = new AeroWizard.WizardPage();
			this.txtCameraName = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.wpRTSPURLs = new AeroWizard.WizardPage();
			this.cmdShowSSDPDevices = new System.Windows.Forms.Button();
			this.cmdRTSPHighResPreview = new System.Windows.Forms.Button();
			this.cmdRTSPLowResPreview = new System.Windows.Forms.Button();
			this.txtRTSPHighRes = new System.Windows.Forms.TextBox();
			this.lblRTSPHighRes = new System.Windows.Forms.Label();
			this.txtRTSPLowRes = new System.Windows.Forms.TextBox();
			this.lblRTSPLowRes = new System.Windows.Forms.Label();
			this.tt = new System.Windows.Forms.ToolTip(this.components);
			this.ctxMenuDeleteProfiles = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ttBalloon = new System.Windows.Forms.ToolTip(this.components);
			this.ctxMenuSSDPDevices = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tmrCheckRecordingStatus = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.wc)).BeginInit();
			this.wpIntro.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picCameraStart)).BeginInit();
			this.wpSelectCamera.SuspendLayout();
			this.flpCameraAddress.SuspendLayout();
			this.panAuthenticate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picSpinner)).BeginInit();
			this.wpAuth.SuspendLayout();
			this.wpConfigProfiles.SuspendLayout();
			this.grpRecording.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.grpInfoLow.SuspendLayout();
			this.wpCameraFinish.SuspendLayout();
			this.wpRTSPURLs.SuspendLayout();
			this.SuspendLayout();
			// 
			// wc
			// 
			this.wc.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.wc, "wc");
			this.wc.Name = "wc";
			this.wc.Pages.Add(this.wpIntro);
			this.wc.Pages.Add(this.wpSelectCamera);
			this.wc.Pages.Add(this.wpAuth);
			this.wc.Pages.Add(this.wpConfigProfiles);
			this.wc.Pages.Add(this.wpRTSPURLs);
			this.wc.Pages.Add(this.wpCameraFinish);
			this.wc.Finished += new System.EventHandler(this.wc_Finished);
			this.wc.SelectedPageChanged += new System.EventHandler(this.wc_SelectedPageChanged);
			// 
			// wpIntro
			// 
			this.wpIntro.Controls.Add(this.picCameraStart);
			this.wpIntro.Controls.Add(this.label2);
			this.wpIntro.Controls.Add(this.label1);
			this.wpIntro.Name = "wpIntro";
			resources.ApplyResources(this.wpIntro, "wpIntro");
			// 
			// picCameraStart
			// 
			resources.ApplyResources(this.picCameraStart, "picCameraStart");
			this.picCameraStart.Name = "picCameraStart";
			this.picCameraStart.TabStop = false;
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.ForeColor = System.Drawing.Color.Blue;
			this.label2.Name = "label2";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = System.Drawing.Color.DimGray;
			this.label1.Name = "label1";
			// 
			// wpSelectCamera
			// 
			this.wpSelectCamera.AllowNext = false;
			this.wpSelectCamera.Controls.Add(this.cmbDiscoveryInterface);
			this.wpSelectCamera.Controls.Add(this.lblDiscoveryInterface);
			this.wpSelectCamera.Controls.Add(this.flpCameraAddress);
			this.wpSelectCamera.Controls.Add(this.panAuthenticate);
			this.wpSelectCamera.Controls.Add(this.picSpinner);
			this.wpSelectCamera.Controls.Add(this.lblDiscoveryInProgress);
			this.wpSelectCamera.Controls.Add(this.lvDiscoveredCameras);
			this.wpSelectCamera.Controls.Add(this.rbNonOnvif);
			this.wpSelectCamera.Controls.Add(this.rbOnvif);
			this.wpSelectCamera.Name = "wpSelectCamera";
			resources.ApplyResources(this.wpSelectCamera, "wpSelectCamera");
			this.wpSelectCamera.Commit += new System.EventHandler<AeroWizard.WizardPageConfirmEventArgs>(this.wpSelectCamera_Commit);
			// 
			// cmbDiscoveryInterface
			// 
			this.cmbDiscoveryInterface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDiscoveryInterface.DropDownWidth = 250;
			resources.ApplyResources(this.cmbDiscoveryInterface, "cmbDiscoveryInterface");
			this.cmbDiscoveryInterface.FormattingEnabled = true;
			this.cmbDiscoveryInterface.Name = "cmbDiscoveryInterface";
			this.cmbDiscoveryInterface.SelectedIndexChanged += new System.EventHandler(this.cmbDiscoveryInterface_SelectedIndexChanged);
			// 
			// lblDiscoveryInterface
			// 
			this.lblDiscoveryInterface.AutoEllipsis = true;
			resources.ApplyResources(this.lblDiscoveryInterface, "lblDiscoveryInterface");
			this.lblDiscoveryInterface.Name = "lblDiscoveryInterface";
			// 
			// flpCameraAddress
			// 
			resources.ApplyResources(this.flpCameraAddress, "flpCameraAddress");
			this.flpCameraAddress.Controls.Add(this.lblOnvifIP);
			this.flpCameraAddress.Controls.Add(this.txtOnvifIP);
			this.flpCameraAddress.Controls.Add(this.cmdAddOnvif);
			this.flpCameraAddress.Name = "flpCameraAddress";
			// 
			// lblOnvifIP
			// 
			resources.ApplyResources(this.lblOnvifIP, "lblOnvifIP");
			this.lblOnvifIP.Name = "lblOnvifIP";
			// 
			// txtOnvifIP
			// 
			resources.ApplyResources(this.txtOnvifIP, "txtOnvifIP");
			this.txtOnvifIP.Name = "txtOnvifIP";
			this.tt.SetToolTip(this.txtOnvifIP, resources.GetString("txtOnvifIP.ToolTip"));
			this.txtOnvifIP.TextChanged += new System.EventHandler(this.txtOnvifIP_TextChanged);
			// 
			// cmdAddOnvif
			// 
			resources.ApplyResources(this.cmdAddOnvif, "cmdAddOnvif");
			this.cmdAddOnvif.Name = "cmdAddOnvif";
			this.tt.SetToolTip(this.cmdAddOnvif, resources.GetString("cmdAddOnvif.ToolTip"));
			this.cmdAddOnvif.UseVisualStyleBackColor = true;
			this.cmdAddOnvif.Click += new System.EventHandler(this.cmdAddOnvif_Click);
			// 
			// panAuthenticate
			// 
			resources.ApplyResources(this.panAuthenticate, "panAuthenticate");
			this.panAuthenticate.Controls.Add(this.chkAuthenticate);
			this.panAuthenticate.Name = "panAuthenticate";
			// 
			// chkAuthenticate
			// 
			resources.ApplyResources(this.chkAuthenticate, "chkAuthenticate");
			this.chkAuthenticate.Name = "chkAuthenticate";
			this.tt.SetToolTip(this.chkAuthenticate, resources.GetString("chkAuthenticate.ToolTip"));
			this.chkAuthenticate.UseVisualStyleBackColor = true;
			this.chkAuthenticate.CheckedChanged += new System.EventHandler(this.chkAuthenticate_CheckedChanged);
			// 
			// picSpinner
			// 
			resources.ApplyResources(this.picSpinner, "picSpinner");
			this.picSpinner.Name = "picSpinner";
			this.picSpinner.TabStop = false;
			// 
			// lblDiscoveryInProgress
			// 
			resources.ApplyResources(this.lblDiscoveryInProgress, "lblDiscoveryInProgress");
			this.lblDiscoveryInProgress.Name = "lblDiscoveryInProgress";
			// 
			// lvDiscoveredCameras
			// 
			resources.ApplyResources(this.lvDiscoveredCameras, "lvDiscoveredCameras");
			this.lvDiscoveredCameras.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colIcon,
			this.colIP,
			this.colManufacturer,
			this.colName,
			this.colWebConfig});
			this.lvDiscoveredCameras.FullRowSelect = true;
			this.lvDiscoveredCameras.GridLines = true;
			this.lvDiscoveredCameras.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvDiscoveredCameras.HideSelection = false;
			this.lvDiscoveredCameras.MultiSelect = false;
			this.lvDiscoveredCameras.Name = "lvDiscoveredCameras";
			this.lvDiscoveredCameras.SmallImageList = this.ilWizard;
			this.lvDiscoveredCameras.UseCompatibleStateImageBehavior = false;
			this.lvDiscoveredCameras.View = System.Windows.Forms.View.Details;
			this.lvDiscoveredCameras.SelectedIndexChanged += new System.EventHandler(this.lvDiscoveredCameras_SelectedIndexChanged);
			this.lvDiscoveredCameras.DoubleClick += new System.EventHandler(this.lvDiscoveredCameras_DoubleClick);
			// 
			// colIcon
			// 
			resources.ApplyResources(this.colIcon, "colIcon");
			// 
			// colIP
			// 
			resources.ApplyResources(this.colIP, "colIP");
			// 
			// colManufacturer
			// 
			resources.ApplyResources(this.colManufacturer, "colManufacturer");
			// 
			// colName
			// 
			resources.ApplyResources(this.colName, "colName");
			// 
			// colWebConfig
			// 
			resources.ApplyResources(this.colWebConfig, "colWebConfig");
			// 
			// ilWizard
			// 
			this.ilWizard.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilWizard.ImageStream")));
			this.ilWizard.TransparentColor = System.Drawing.Color.Transparent;
			this.ilWizard.Images.SetKeyName(0, "CCTV-Camera-icon.png");
			// 
			// rbNonOnvif
			// 
			resources.ApplyResources(this.rbNonOnvif, "rbNonOnvif");
			this.rbNonOnvif.Name = "rbNonOnvif";
			this.rbNonOnvif.UseVisualStyleBackColor = true;
			this.rbNonOnvif.CheckedChanged += new System.EventHandler(this.rbNonOnvif_CheckedChanged);
			this.rbNonOnvif.Leave += new System.EventHandler(this.rbNonOnvif_Leave);
			// 
			// rbOnvif
			// 
			this.rbOnvif.Checked = true;
			resources.ApplyResources(this.rbOnvif, "rbOnvif");
			this.rbOnvif.Name = "rbOnvif";
			this.rbOnvif.TabStop = true;
			this.rbOnvif.UseVisualStyleBackColor = true;
			this.rbOnvif.CheckedChanged += new System.EventHandler(this.rbOnvif_CheckedChanged);
			this.rbOnvif.Leave += new System.EventHandler(this.rbOnvif_Leave);
			// 
			// wpAuth
			// 
			this.wpAuth.Controls.Add(this.lblONVIFCredentialsNote);
			this.wpAuth.Controls.Add(this.lblEnterONVIFCredentials);
			this.wpAuth.Controls.Add(this.lblPassword);
			this.wpAuth.Controls.Add(this.txtPassword);
			this.wpAuth.Controls.Add(this.txtLogin);
			this.wpAuth.Controls.Add(this.lblLogin);
			this.wpAuth.Name = "wpAuth";
			resources.ApplyResources(this.wpAuth, "wpAuth");
			this.wpAuth.Commit += new System.EventHandler<AeroWizard.WizardPageConfirmEventArgs>(this.wpAuth_Commit);
			this.wpAuth.Initialize += new System.EventHandler<AeroWizard.WizardPageInitEventArgs>(this.wpAuth_Initialize);
			// 
			// lblONVIFCredentialsNote
			// 
			resources.ApplyResources(this.lblONVIFCredentialsNote, "lblONVIFCredentialsNote");
			this.lblONVIFCredentialsNote.Name = "lblONVIFCredentialsNote";
			// 
			// lblEnterONVIFCredentials
			// 
			resources.ApplyResources(this.lblEnterONVIFCredentials, "lblEnterONVIFCredentials");
			this.lblEnterONVIFCredentials.Name = "lblEnterONVIFCredentials";
			// 
			// lblPassword
			// 
			resources.ApplyResources(this.lblPassword, "lblPassword");
			this.lblPassword.Name = "lblPassword";
			// 
			// txtPassword
			// 
			resources.ApplyResources(this.txtPassword, "txtPassword");
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.UseSystemPasswordChar = true;
			this.txtPassword.TextChanged += new System.EventHandler(this.txtLoginPassword_TextChanged);
			// 
			// txtLogin
			// 
			resources.ApplyResources(this.txtLogin, "txtLogin");
			this.txtLogin.Name = "txtLogin";
			this.txtLogin.TextChanged += new System.EventHandler(this.txtLoginPassword_TextChanged);
			// 
			// lblLogin
			// 
			resources.ApplyResources(this.lblLogin, "lblLogin");
			this.lblLogin.Name = "lblLogin";
			// 
			// wpConfigProfiles
			// 
			this.wpConfigProfiles.Controls.Add(this.grpRecording);
			this.wpConfigProfiles.Controls.Add(this.groupBox1);
			this.wpConfigProfiles.Controls.Add(this.grpInfoLow);
			this.wpConfigProfiles.Controls.Add(this.cmdDeleteProfile);
			this.wpConfigProfiles.Controls.Add(this.cmdNewProfile);
			this.wpConfigProfiles.Controls.Add(this.lblHighResProfile);
			this.wpConfigProfiles.Controls.Add(this.lblLowResProfile);
			this.wpConfigProfiles.Controls.Add(this.lstHighResProfile);
			this.wpConfigProfiles.Controls.Add(this.lstLowResProfile);
			this.wpConfigProfiles.Name = "wpConfigProfiles";
			this.wpConfigProfiles.NextPage = this.wpCameraFinish;
			resources.ApplyResources(this.wpConfigProfiles, "wpConfigProfiles");
			this.wpConfigProfiles.VisibleChanged += new System.EventHandler(this.wpConfigProfiles_VisibleChanged);
			// 
			// grpRecording
			// 
			resources.ApplyResources(this.grpRecording, "grpRecording");
			this.grpRecording.Controls.Add(this.cmdFTP);
			this.grpRecording.Controls.Add(this.chkRecordStop);
			this.grpRecording.Controls.Add(this.cmdDeleteAll);
			this.grpRecording.Controls.Add(this.cmdPlay);
			this.grpRecording.Controls.Add(this.label4);
			this.grpRecording.Controls.Add(this.cmbRecordings);
			this.grpRecording.Controls.Add(this.lblRecordingEnabled);
			this.grpRecording.Name = "grpRecording";
			this.grpRecording.TabStop = false;
			// 
			// cmdFTP
			// 
			resources.ApplyResources(this.cmdFTP, "cmdFTP");
			this.cmdFTP.Name = "cmdFTP";
			this.cmdFTP.UseVisualStyleBackColor = true;
			this.cmdFTP.Click += new System.EventHandler(this.cmdFTP_Click);
			// 
			// chkRecordStop
			// 
			resources.ApplyResources(this.chkRecordStop, "chkRecordStop");
			this.chkRecordStop.Image = global::Zenbeto.KNXApp.XMLGenerator.Properties.Resources.RecordIcon;
			this.chkRecordStop.Name = "chkRecordStop";
			this.chkRecordStop.UseVisualStyleBackColor = true;
			this.chkRecordStop.CheckedChanged += new System.EventHandler(this.chkRecordStop_CheckedChanged);
			// 
			// cmdDeleteAll
			// 
			resources.ApplyResources(this.cmdDeleteAll, "cmdDeleteAll");
			this.cmdDeleteAll.Name = "cmdDeleteAll";
			this.cmdDeleteAll.UseVisualStyleBackColor = true;
			this.cmdDeleteAll.Click += new System.EventHandler(this.cmdDeleteAll_Click);
			// 
			// cmdPlay
			// 
			resources.ApplyResources(this.cmdPlay, "cmdPlay");
			this.cmdPlay.Image = global::Zenbeto.KNXApp.XMLGenerator.Properties.Resources.PlayIcon;
			this.cmdPlay.Name = "cmdPlay";
			this.cmdPlay.UseVisualStyleBackColor = true;
			this.cmdPlay.Click += new System.EventHandler(this.cmdPlay_Click);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// cmbRecordings
			// 
			resources.ApplyResources(this.cmbRecordings, "cmbRecordings");
			this.cmbRecordings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRecordings.FormattingEnabled = true;
			this.cmbRecordings.Name = "cmbRecordings";
			this.cmbRecordings.SelectedIndexChanged += new System.EventHandler(this.cmbRecordings_SelectedIndexChanged);
			// 
			// lblRecordingEnabled
			// 
			resources.ApplyResources(this.lblRecordingEnabled, "lblRecordingEnabled");
			this.lblRecordingEnabled.Name = "lblRecordingEnabled";
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.lblQualityHigh);
			this.groupBox1.Controls.Add(this.lblQualityHighText);
			this.groupBox1.Controls.Add(this.lblAudioHigh);
			this.groupBox1.Controls.Add(this.lblAudioTextHigh);
			this.groupBox1.Controls.Add(this.lblEncoderHigh);
			this.groupBox1.Controls.Add(this.lblFrameRateHigh);
			this.groupBox1.Controls.Add(this.lblEncoderTextHigh);
			this.groupBox1.Controls.Add(this.lblFrameRateTextHigh);
			this.groupBox1.Controls.Add(this.lblResolutionHigh);
			this.groupBox1.Controls.Add(this.lblResolutionTextHigh);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// lblQualityHigh
			// 
			this.lblQualityHigh.AutoEllipsis = true;
			resources.ApplyResources(this.lblQualityHigh, "lblQualityHigh");
			this.lblQualityHigh.Name = "lblQualityHigh";
			// 
			// lblQualityHighText
			// 
			resources.ApplyResources(this.lblQualityHighText, "lblQualityHighText");
			this.lblQualityHighText.Name = "lblQualityHighText";
			// 
			// lblAudioHigh
			// 
			this.lblAudioHigh.AutoEllipsis = true;
			resources.ApplyResources(this.lblAudioHigh, "lblAudioHigh");
			this.lblAudioHigh.Name = "lblAudioHigh";
			// 
			// lblAudioTextHigh
			// 
			resources.ApplyResources(this.lblAudioTextHigh, "lblAudioTextHigh");
			this.lblAudioTextHigh.Name = "lblAudioTextHigh";
			// 
			// lblEncoderHigh
			// 
			this.lblEncoderHigh.AutoEllipsis = true;
			resources.ApplyResources(this.lblEncoderHigh, "lblEncoderHigh");
			this.lblEncoderHigh.Name = "lblEncoderHigh";
			// 
			// lblFrameRateHigh
			// 
			this.lblFrameRateHigh.AutoEllipsis = true;
			resources.ApplyResources(this.lblFrameRateHigh, "lblFrameRateHigh");
			this.lblFrameRateHigh.Name = "lblFrameRateHigh";
			// 
			// lblEncoderTextHigh
			// 
			resources.ApplyResources(this.lblEncoderTextHigh, "lblEncoderTextHigh");
			this.lblEncoderTextHigh.Name = "lblEncoderTextHigh";
			// 
			// lblFrameRateTextHigh
			// 
			resources.ApplyResources(this.lblFrameRateTextHigh, "lblFrameRateTextHigh");
			this.lblFrameRateTextHigh.Name = "lblFrameRateTextHigh";
			// 
			// lblResolutionHigh
			// 
			this.lblResolutionHigh.AutoEllipsis = true;
			resources.ApplyResources(this.lblResolutionHigh, "lblResolutionHigh");
			this.lblResolutionHigh.Name = "lblResolutionHigh";
			// 
			// lblResolutionTextHigh
			// 
			resources.ApplyResources(this.lblResolutionTextHigh, "lblResolutionTextHigh");
			this.lblResolutionTextHigh.Name = "lblResolutionTextHigh";
			// 
			// grpInfoLow
			// 
			resources.ApplyResources(this.grpInfoLow, "grpInfoLow");
			this.grpInfoLow.Controls.Add(this.lblQualityLow);
			this.grpInfoLow.Controls.Add(this.lblAudioLow);
			this.grpInfoLow.Controls.Add(this.lblQualityLowText);
			this.grpInfoLow.Controls.Add(this.lblAudioTextLow);
			this.grpInfoLow.Controls.Add(this.lblEncoderLow);
			this.grpInfoLow.Controls.Add(this.lblFrameRateLow);
			this.grpInfoLow.Controls.Add(this.lblEncoderTextLow);
			this.grpInfoLow.Controls.Add(this.lblFrameRateTextLow);
			this.grpInfoLow.Controls.Add(this.lblResolutionLow);
			this.grpInfoLow.Controls.Add(this.lblResolutionTextLow);
			this.grpInfoLow.Name = "grpInfoLow";
			this.grpInfoLow.TabStop = false;
			// 
			// lblQualityLow
			// 
			this.lblQualityLow.AutoEllipsis = true;
			resources.ApplyResources(this.lblQualityLow, "lblQualityLow");
			this.lblQualityLow.Name = "lblQualityLow";
			// 
			// lblAudioLow
			// 
			this.lblAudioLow.AutoEllipsis = true;
			resources.ApplyResources(this.lblAudioLow, "lblAudioLow");
			this.lblAudioLow.Name = "lblAudioLow";
			// 
			// lblQualityLowText
			// 
			resources.ApplyResources(this.lblQualityLowText, "lblQualityLowText");
			this.lblQualityLowText.Name = "lblQualityLowText";
			// 
			// lblAudioTextLow
			// 
			resources.ApplyResources(this.lblAudioTextLow, "lblAudioTextLow");
			this.lblAudioTextLow.Name = "lblAudioTextLow";
			// 
			// lblEncoderLow
			// 
			this.lblEncoderLow.AutoEllipsis = true;
			resources.ApplyResources(this.lblEncoderLow, "lblEncoderLow");
			this.lblEncoderLow.Name = "lblEncoderLow";
			// 
			// lblFrameRateLow
			// 
			this.lblFrameRateLow.AutoEllipsis = true;
			resources.ApplyResources(this.lblFrameRateLow, "lblFrameRateLow");
			this.lblFrameRateLow.Name = "lblFrameRateLow";
			// 
			// lblEncoderTextLow
			// 
			resources.ApplyResources(this.lblEncoderTextLow, "lblEncoderTextLow");
			this.lblEncoderTextLow.Name = "lblEncoderTextLow";
			// 
			// lblFrameRateTextLow
			// 
			resources.ApplyResources(this.lblFrameRateTextLow, "lblFrameRateTextLow");
			this.lblFrameRateTextLow.Name = "lblFrameRateTextLow";
			// 
			// lblResolutionLow
			// 
			this.lblResolutionLow.AutoEllipsis = true;
			resources.ApplyResources(this.lblResolutionLow, "lblResolutionLow");
			this.lblResolutionLow.Name = "lblResolutionLow";
			// 
			// lblResolutionTextLow
			// 
			resources.ApplyResources(this.lblResolutionTextLow, "lblResolutionTextLow");
			this.lblResolutionTextLow.Name = "lblResolutionTextLow";
			// 
			// cmdDeleteProfile
			// 
			resources.ApplyResources(this.cmdDeleteProfile, "cmdDeleteProfile");
			this.cmdDeleteProfile.Name = "cmdDeleteProfile";
			this.cmdDeleteProfile.UseVisualStyleBackColor = true;
			this.cmdDeleteProfile.Click += new System.EventHandler(this.cmdDeleteProfile_Click);
			// 
			// cmdNewProfile
			// 
			resources.ApplyResources(this.cmdNewProfile, "cmdNewProfile");
			this.cmdNewProfile.Name = "cmdNewProfile";
			this.cmdNewProfile.UseVisualStyleBackColor = true;
			this.cmdNewProfile.Click += new System.EventHandler(this.cmdNewProfile_Click);
			// 
			// lblHighResProfile
			// 
			resources.ApplyResources(this.lblHighResProfile, "lblHighResProfile");
			this.lblHighResProfile.Name = "lblHighResProfile";
			// 
			// lblLowResProfile
			// 
			resources.ApplyResources(this.lblLowResProfile, "lblLowResProfile");
			this.lblLowResProfile.Name = "lblLowResProfile";
			// 
			// lstHighResProfile
			// 
			resources.ApplyResources(this.lstHighResProfile, "lstHighResProfile");
			this.lstHighResProfile.FormattingEnabled = true;
			this.lstHighResProfile.Name = "lstHighResProfile";
			this.lstHighResProfile.SelectedIndexChanged += new System.EventHandler(this.lstProfile_SelectedIndexChanged);
			// 
			// lstLowResProfile
			// 
			resources.ApplyResources(this.lstLowResProfile, "lstLowResProfile");
			this.lstLowResProfile.FormattingEnabled = true;
			this.lstLowResProfile.Name = "lstLowResProfile";
			this.lstLowResProfile.SelectedIndexChanged += new System.EventHandler(this.lstProfile_SelectedIndexChanged);
			// 
			// wpCameraFinish
			// 
			this.wpCameraFinish.AllowNext = false;
			this.wpCameraFinish.Controls.Add(this.txtCameraName);
			this.wpCameraFinish.Controls.Add(this.label3);
			this.wpCameraFinish.IsFinishPage = true;
			this.wpCameraFinish.Name = "wpCameraFinish";
			resources.ApplyResources(this.wpCameraFinish, "wpCameraFinish");
			// 
			// txtCameraName
			// 
			resources.ApplyResources(this.txtCameraName, "txtCameraName");
			this.txtCameraName.Name = "txtCameraName";
			this.txtCameraName.TextChanged += new System.EventHandler(this.txtCameraName_TextChanged);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// wpRTSPURLs
			// 
			this.wpRTSPURLs.AllowNext = false;
			this.wpRTSPURLs.Controls.Add(this.cmdShowSSDPDevices);
			this.wpRTSPURLs.Controls.Add(this.cmdRTSPHighResPreview);
			this.wpRTSPURLs.Controls.Add(this.cmdRTSPLowResPreview);
			this.wpRTSPURLs.Controls.Add(this.txtRTSPHighRes);
			this.wpRTSPURLs.Controls.Add(this.lblRTSPHighRes);
			this.wpRTSPURLs.Controls.Add(this.txtRTSPLowRes);
			this.wpRTSPURLs.Controls.Add(this.lblRTSPLowRes);
			this.wpRTSPURLs.Name = "wpRTSPURLs";
			this.wpRTSPURLs.NextPage = this.wpCameraFinish;
			resources.ApplyResources(this.wpRTSPURLs, "wpRTSPURLs");
			// 
			// cmdShowSSDPDevices
			// 
			resources.ApplyResources(this.cmdShowSSDPDevices, "cmdShowSSDPDevices");
			this.cmdShowSSDPDevices.Name = "cmdShowSSDPDevices";
			this.cmdShowSSDPDevices.Tag = "";
			this.cmdShowSSDPDevices.UseVisualStyleBackColor = true;
			this.cmdShowSSDPDevices.Click += new System.EventHandler(this.cmdShowuPNPDevices_Click);
			// 
			// cmdRTSPHighResPreview
			// 
			resources.ApplyResources(this.cmdRTSPHighResPreview, "cmdRTSPHighResPreview");
			this.cmdRTSPHighResPreview.Name = "cmdRTSPHighResPreview";
			this.cmdRTSPHighResPreview.Tag = "highRes";
			this.cmdRTSPHighResPreview.UseVisualStyleBackColor = true;
			this.cmdRTSPHighResPreview.Click += new System.EventHandler(this.cmdPreviewRTSP_Click);
			// 
			// cmdRTSPLowResPreview
			// 
			resources.ApplyResources(this.cmdRTSPLowResPreview, "cmdRTSPLowResPreview");
			this.cmdRTSPLowResPreview.Name = "cmdRTSPLowResPreview";
			this.cmdRTSPLowResPreview.Tag = "lowRes";
			this.cmdRTSPLowResPreview.UseVisualStyleBackColor = true;
			this.cmdRTSPLowResPreview.Click += new System.EventHandler(this.cmdPreviewRTSP_Click);
			// 
			// txtRTSPHighRes
			// 
			resources.ApplyResources(this.txtRTSPHighRes, "txtRTSPHighRes");
			this.txtRTSPHighRes.Name = "txtRTSPHighRes";
			this.txtRTSPHighRes.TextChanged += new System.EventHandler(this.txtRTSPURLs_TextChanged);
			this.txtRTSPHighRes.Validating += new System.ComponentModel.CancelEventHandler(this.txtRTSPURLs_Validating);
			// 
			// lblRTSPHighRes
			// 
			resources.ApplyResources(this.lblRTSPHighRes, "lblRTSPHighRes");
			this.lblRTSPHighRes.Name = "lblRTSPHighRes";
			// 
			// txtRTSPLowRes
			// 
			resources.ApplyResources(this.txtRTSPLowRes, "txtRTSPLowRes");
			this.txtRTSPLowRes.Name = "txtRTSPLowRes";
			this.txtRTSPLowRes.TextChanged += new System.EventHandler(this.txtRTSPURLs_TextChanged);
			this.txtRTSPLowRes.Validating += new System.ComponentModel.CancelEventHandler(this.txtRTSPURLs_Validating);
			// 
			// lblRTSPLowRes
			// 
			resources.ApplyResources(this.lblRTSPLowRes, "lblRTSPLowRes");
			this.lblRTSPLowRes.Name = "lblRTSPLowRes";
			// 
			// ctxMenuDeleteProfiles
			// 
			this.ctxMenuDeleteProfiles.Name = "ctxMenuDeleteProfiles";
			resources.ApplyResources(this.ctxMenuDeleteProfiles, "ctxMenuDeleteProfiles");
			// 
			// ttBalloon
			// 
			this.ttBalloon.IsBalloon = true;
			// 
			// ctxMenuSSDPDevices
			// 
			this.ctxMenuSSDPDevices.Name = "ctxMenuuPNPDevices";
			resources.ApplyResources(this.ctxMenuSSDPDevices, "ctxMenuSSDPDevices");
			// 
			// tmrCheckRecordingStatus
			// 
			this.tmrCheckRecordingStatus.Interval = 2000;
			this.tmrCheckRecordingStatus.Tick += new System.EventHandler(this.tmrCheckRecordingStatus_Tick);
			// 
			// frmAddCameraWizard
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.wc);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAddCameraWizard";
			this.ShowInTaskbar = false;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAddCameraWizard_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.wc)).EndInit();
			this.wpIntro.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picCameraStart)).EndInit();
			this.wpSelectCamera.ResumeLayout(false);
			this.wpSelectCamera.PerformLayout();
			this.flpCameraAddress.ResumeLayout(false);
			this.flpCameraAddress.PerformLayout();
			this.panAuthenticate.ResumeLayout(false);
			this.panAuthenticate.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picSpinner)).EndInit();
			this.wpAuth.ResumeLayout(false);
			this.wpAuth.PerformLayout();
			this.wpConfigProfiles.ResumeLayout(false);
			this.wpConfigProfiles.PerformLayout();
			this.grpRecording.ResumeLayout(false);
			this.grpRecording.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.grpInfoLow.ResumeLayout(false);
			this.grpInfoLow.PerformLayout();
			this.wpCameraFinish.ResumeLayout(false);
			this.wpCameraFinish.PerformLayout();
			this.wpRTSPURLs.ResumeLayout(false);
			this.wpRTSPURLs.PerformLayout();
			this.ResumeLayout(false);
		}

		private AeroWizard.WizardControl wc;
		private AeroWizard.WizardPage wpIntro;
		private System.Windows.Forms.PictureBox picCameraStart;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private AeroWizard.WizardPage wpSelectCamera;
		private System.Windows.Forms.Label lblDiscoveryInProgress;
		private System.Windows.Forms.ListView lvDiscoveredCameras;
		private System.Windows.Forms.TextBox txtOnvifIP;
		private System.Windows.Forms.Label lblOnvifIP;
		private System.Windows.Forms.RadioButton rbNonOnvif;
		private System.Windows.Forms.RadioButton rbOnvif;
		private System.Windows.Forms.Button cmdAddOnvif;
		private System.Windows.Forms.ColumnHeader colIcon;
		private System.Windows.Forms.ColumnHeader colIP;
		private System.Windows.Forms.ColumnHeader colName;
		private System.Windows.Forms.ColumnHeader colWebConfig;
		private System.Windows.Forms.ImageList ilWizard;
		private System.Windows.Forms.ColumnHeader colManufacturer;
		private System.Windows.Forms.ToolTip tt;
		private AeroWizard.WizardPage wpAuth;
		private System.Windows.Forms.PictureBox picSpinner;
		private AeroWizard.WizardPage wpConfigProfiles;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.TextBox txtLogin;
		private System.Windows.Forms.Label lblLogin;
		private AeroWizard.WizardPage wpRTSPURLs;
		private System.Windows.Forms.Label lblLowResProfile;
		private System.Windows.Forms.ListBox lstHighResProfile;
		private System.Windows.Forms.ListBox lstLowResProfile;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblAudioHigh;
		private System.Windows.Forms.Label lblAudioTextHigh;
		private System.Windows.Forms.Label lblEncoderHigh;
		private System.Windows.Forms.Label lblFrameRateHigh;
		private System.Windows.Forms.Label lblEncoderTextHigh;
		private System.Windows.Forms.Label lblFrameRateTextHigh;
		private System.Windows.Forms.Label lblResolutionHigh;
		private System.Windows.Forms.Label lblResolutionTextHigh;
		private System.Windows.Forms.GroupBox grpInfoLow;
		private System.Windows.Forms.Label lblAudioLow;
		private System.Windows.Forms.Label lblAudioTextLow;
		private System.Windows.Forms.Label lblEncoderLow;
		private System.Windows.Forms.Label lblFrameRateLow;
		private System.Windows.Forms.Label lblEncoderTextLow;
		private System.Windows.Forms.Label lblFrameRateTextLow;
		private System.Windows.Forms.Label lblResolutionLow;
		private System.Windows.Forms.Label lblResolutionTextLow;
		private System.Windows.Forms.Button cmdDeleteProfile;
		private System.Windows.Forms.Button cmdNewProfile;
		private System.Windows.Forms.Label lblHighResProfile;
		private System.Windows.Forms.ContextMenuStrip ctxMenuDeleteProfiles;
		private System.Windows.Forms.Label lblQualityHigh;
		private System.Windows.Forms.Label lblQualityHighText;
		private System.Windows.Forms.Label lblQualityLow;
		private System.Windows.Forms.Label lblQualityLowText;
		private AeroWizard.WizardPage wpCameraFinish;
		private System.Windows.Forms.TextBox txtCameraName;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtRTSPLowRes;
		private System.Windows.Forms.Label lblRTSPLowRes;
		private System.Windows.Forms.TextBox txtRTSPHighRes;
		private System.Windows.Forms.Label lblRTSPHighRes;
		private System.Windows.Forms.Button cmdRTSPHighResPreview;
		private System.Windows.Forms.Button cmdRTSPLowResPreview;
		private System.Windows.Forms.GroupBox grpRecording;
		private System.Windows.Forms.Label lblRecordingEnabled;
		private System.Windows.Forms.CheckBox chkAuthenticate;
		private System.Windows.Forms.ToolTip ttBalloon;
		private System.Windows.Forms.Button cmdShowSSDPDevices;
		private System.Windows.Forms.ContextMenuStrip ctxMenuSSDPDevices;
		private System.Windows.Forms.Label lblEnterONVIFCredentials;
		private System.Windows.Forms.Label lblONVIFCredentialsNote;
		private System.Windows.Forms.FlowLayoutPanel flpCameraAddress;
		private System.Windows.Forms.Panel panAuthenticate;
		private System.Windows.Forms.Button cmdPlay;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox cmbRecordings;
		private System.Windows.Forms.Button cmdDeleteAll;
		private System.Windows.Forms.CheckBox chkRecordStop;
		private System.Windows.Forms.Timer tmrCheckRecordingStatus;
		private System.Windows.Forms.Button cmdFTP;
		private System.Windows.Forms.Label lblDiscoveryInterface;
		private System.Windows.Forms.ComboBox cmbDiscoveryInterface;
	}
}
