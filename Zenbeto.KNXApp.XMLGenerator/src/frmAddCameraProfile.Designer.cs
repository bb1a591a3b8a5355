namespace Zenbeto.KNXApp.XMLGenerator
	{
	partial class frmAddCameraProfile
		{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
			{
			if (disposing && (this.components != null)) {
				this.components.Dispose();
				}
			base.Dispose(disposing);
			}

		private void InitializeComponent()
			{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddCameraProfile));
			this.lblProfileName = new System.Windows.Forms.Label();
			this.txtProfileName = new System.Windows.Forms.TextBox();
			this.lblVideoSource = new System.Windows.Forms.Label();
			this.cmbVideoSource = new System.Windows.Forms.ComboBox();
			this.lblAudioSource = new System.Windows.Forms.Label();
			this.cmbAudioSource = new System.Windows.Forms.ComboBox();
			this.lblAudioEncoder = new System.Windows.Forms.Label();
			this.cmbAudioEncoder = new System.Windows.Forms.ComboBox();
			this.lblAudioOutput = new System.Windows.Forms.Label();
			this.cmbAudioOutput = new System.Windows.Forms.ComboBox();
			this.lblPTZ = new System.Windows.Forms.Label();
			this.cmbPTZ = new System.Windows.Forms.ComboBox();
			this.lblVideoAnalytics = new System.Windows.Forms.Label();
			this.cmbVideoAnalytics = new System.Windows.Forms.ComboBox();
			this.grpVideoEncConf = new System.Windows.Forms.GroupBox();
			this.cmdDivide2 = new System.Windows.Forms.Button();
			this.cmdResX2 = new System.Windows.Forms.Button();
			this.cmdRenameEncProfile = new System.Windows.Forms.Button();
			this.txtHeight = new System.Windows.Forms.TextBox();
			this.txtQuality = new System.Windows.Forms.TextBox();
			this.txtFramerate = new System.Windows.Forms.TextBox();
			this.txtWidth = new System.Windows.Forms.TextBox();
			this.lblCodec = new System.Windows.Forms.Label();
			this.lblFps = new System.Windows.Forms.Label();
			this.lblVideoEncConfNumUsages = new System.Windows.Forms.Label();
			this.lblVideoEncConfNumUsagesText = new System.Windows.Forms.Label();
			this.lblQuality = new System.Windows.Forms.Label();
			this.lblFramerate = new System.Windows.Forms.Label();
			this.lblX = new System.Windows.Forms.Label();
			this.lblResolution = new System.Windows.Forms.Label();
			this.lblVideoConfWarning = new System.Windows.Forms.Label();
			this.cmbCodec = new System.Windows.Forms.ComboBox();
			this.cmbVideoEncoding = new System.Windows.Forms.ComboBox();
			this.lblVideoEncoding = new System.Windows.Forms.Label();
			this.txtEncProfileName = new System.Windows.Forms.TextBox();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.pb = new System.Windows.Forms.ProgressBar();
			this.tt = new System.Windows.Forms.ToolTip(this.components);
			this.grpVideoEncConf.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblProfileName
			// 
			resources.ApplyResources(this.lblProfileName, "lblProfileName");
			this.lblProfileName.Name = "lblProfileName";
			// 
			// txtProfileName
			// 
			resources.ApplyResources(this.txtProfileName, "txtProfileName");
			this.txtProfileName.Name = "txtProfileName";
			this.txtProfileName.Validating += new System.ComponentModel.CancelEventHandler(this.txtProfileName_Validating);
			// 
			// lblVideoSource
			// 
			resources.ApplyResources(this.lblVideoSource, "lblVideoSource");
			this.lblVideoSource.Name = "lblVideoSource";
			// 
			// cmbVideoSource
			// 
			this.cmbVideoSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbVideoSource.FormattingEnabled = true;
			resources.ApplyResources(this.cmbVideoSource, "cmbVideoSource");
			this.cmbVideoSource.Name = "cmbVideoSource";
			// 
			// lblAudioSource
			// 
			resources.ApplyResources(this.lblAudioSource, "lblAudioSource");
			this.lblAudioSource.Name = "lblAudioSource";
			// 
			// cmbAudioSource
			// 
			this.cmbAudioSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAudioSource.FormattingEnabled = true;
			resources.ApplyResources(this.cmbAudioSource, "cmbAudioSource");
			this.cmbAudioSource.Name = "cmbAudioSource";
			// 
			// lblAudioEncoder
			// 
			resources.ApplyResources(this.lblAudioEncoder, "lblAudioEncoder");
			this.lblAudioEncoder.Name = "lblAudioEncoder";
			// 
			// cmbAudioEncoder
			// 
			this.cmbAudioEncoder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAudioEncoder.FormattingEnabled = true;
			resources.ApplyResources(this.cmbAudioEncoder, "cmbAudioEncoder");
			this.cmbAudioEncoder.Name = "cmbAudioEncoder";
			// 
			// lblAudioOutput
			// 
			resources.ApplyResources(this.lblAudioOutput, "lblAudioOutput");
			this.lblAudioOutput.Name = "lblAudioOutput";
			// 
			// cmbAudioOutput
			// 
			this.cmbAudioOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAudioOutput.FormattingEnabled = true;
			resources.ApplyResources(this.cmbAudioOutput, "cmbAudioOutput");
			this.cmbAudioOutput.Name = "cmbAudioOutput";
			// 
			// lblPTZ
			// 
			resources.ApplyResources(this.lblPTZ, "lblPTZ");
			this.lblPTZ.Name = "lblPTZ";
			// 
			// cmbPTZ
			// 
			this.cmbPTZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPTZ.FormattingEnabled = true;
			resources.ApplyResources(this.cmbPTZ, "cmbPTZ");
			this.cmbPTZ.Name = "cmbPTZ";
			// 
			// lblVideoAnalytics
			// 
			resources.ApplyResources(this.lblVideoAnalytics, "lblVideoAnalytics");
			this.lblVideoAnalytics.Name = "lblVideoAnalytics";
			// 
			// cmbVideoAnalytics
			// 
			this.cmbVideoAnalytics.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbVideoAnalytics.FormattingEnabled = true;
			resources.ApplyResources(this.cmbVideoAnalytics, "cmbVideoAnalytics");
			this.cmbVideoAnalytics.Name = "cmbVideoAnalytics";
			// 
			// grpVideoEncConf
			// 
			this.grpVideoEncConf.Controls.Add(this.cmdDivide2);
			this.grpVideoEncConf.Controls.Add(this.cmdResX2);
			this.grpVideoEncConf.Controls.Add(this.cmdRenameEncProfile);
			this.grpVideoEncConf.Controls.Add(this.txtHeight);
			this.grpVideoEncConf.Controls.Add(this.txtQuality);
			this.grpVideoEncConf.Controls.Add(this.txtFramerate);
			this.grpVideoEncConf.Controls.Add(this.txtWidth);
			this.grpVideoEncConf.Controls.Add(this.lblCodec);
			this.grpVideoEncConf.Controls.Add(this.lblFps);
			this.grpVideoEncConf.Controls.Add(this.lblVideoEncConfNumUsages);
			this.grpVideoEncConf.Controls.Add(this.lblVideoEncConfNumUsagesText);
			this.grpVideoEncConf.Controls.Add(this.lblQuality);
			this.grpVideoEncConf.Controls.Add(this.lblFramerate);
			this.grpVideoEncConf.Controls.Add(this.lblX);
			this.grpVideoEncConf.Controls.Add(this.lblResolution);
			this.grpVideoEncConf.Controls.Add(this.lblVideoConfWarning);
			this.grpVideoEncConf.Controls.Add(this.cmbCodec);
			this.grpVideoEncConf.Controls.Add(this.cmbVideoEncoding);
			this.grpVideoEncConf.Controls.Add(this.lblVideoEncoding);
			this.grpVideoEncConf.Controls.Add(this.txtEncProfileName);
			resources.ApplyResources(this.grpVideoEncConf, "grpVideoEncConf");
			this.grpVideoEncConf.Name = "grpVideoEncConf";
			this.grpVideoEncConf.TabStop = false;
			// 
			// cmdDivide2
			// 
			resources.ApplyResources(this.cmdDivide2, "cmdDivide2");
			this.cmdDivide2.Name = "cmdDivide2";
			this.cmdDivide2.UseVisualStyleBackColor = true;
			this.cmdDivide2.Click += new System.EventHandler(this.cmdDivide2_Click);
			// 
			// cmdResX2
			// 
			resources.ApplyResources(this.cmdResX2, "cmdResX2");
			this.cmdResX2.Name = "cmdResX2";
			this.cmdResX2.UseVisualStyleBackColor = true;
			this.cmdResX2.Click += new System.EventHandler(this.cmdResX2_Click);
			// 
			// cmdRenameEncProfile
			// 
			resources.ApplyResources(this.cmdRenameEncProfile, "cmdRenameEncProfile");
			this.cmdRenameEncProfile.Name = "cmdRenameEncProfile";
			this.cmdRenameEncProfile.UseVisualStyleBackColor = true;
			this.cmdRenameEncProfile.Click += new System.EventHandler(this.cmdRenameEncProfile_Click);
			// 
			// txtHeight
			// 
			resources.ApplyResources(this.txtHeight, "txtHeight");
			this.txtHeight.Name = "txtHeight";
			this.tt.SetToolTip(this.txtHeight, resources.GetString("txtHeight.ToolTip"));
			this.txtHeight.Validating += new System.ComponentModel.CancelEventHandler(this.txtResolution_Validating);
			// 
			// txtQuality
			// 
			resources.ApplyResources(this.txtQuality, "txtQuality");
			this.txtQuality.Name = "txtQuality";
			this.txtQuality.Validating += new System.ComponentModel.CancelEventHandler(this.txtQuality_Validating);
			// 
			// txtFramerate
			// 
			resources.ApplyResources(this.txtFramerate, "txtFramerate");
			this.txtFramerate.Name = "txtFramerate";
			this.txtFramerate.Validating += new System.ComponentModel.CancelEventHandler(this.txtResolution_Validating);
			// 
			// txtWidth
			// 
			resources.ApplyResources(this.txtWidth, "txtWidth");
			this.txtWidth.Name = "txtWidth";
			this.tt.SetToolTip(this.txtWidth, resources.GetString("txtWidth.ToolTip"));
			this.txtWidth.Validating += new System.ComponentModel.CancelEventHandler(this.txtResolution_Validating);
			// 
			// lblCodec
			// 
			resources.ApplyResources(this.lblCodec, "lblCodec");
			this.lblCodec.Name = "lblCodec";
			// 
			// lblFps
			// 
			resources.ApplyResources(this.lblFps, "lblFps");
			this.lblFps.Name = "lblFps";
			// 
			// lblVideoEncConfNumUsages
			// 
			this.lblVideoEncConfNumUsages.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.lblVideoEncConfNumUsages, "lblVideoEncConfNumUsages");
			this.lblVideoEncConfNumUsages.Name = "lblVideoEncConfNumUsages";
			// 
			// lblVideoEncConfNumUsagesText
			// 
			resources.ApplyResources(this.lblVideoEncConfNumUsagesText, "lblVideoEncConfNumUsagesText");
			this.lblVideoEncConfNumUsagesText.Name = "lblVideoEncConfNumUsagesText";
			// 
			// lblQuality
			// 
			resources.ApplyResources(this.lblQuality, "lblQuality");
			this.lblQuality.Name = "lblQuality";
			// 
			// lblFramerate
			// 
			resources.ApplyResources(this.lblFramerate, "lblFramerate");
			this.lblFramerate.Name = "lblFramerate";
			// 
			// lblX
			// 
			resources.ApplyResources(this.lblX, "lblX");
			this.lblX.Name = "lblX";
			// 
			// lblResolution
			// 
			resources.ApplyResources(this.lblResolution, "lblResolution");
			this.lblResolution.Name = "lblResolution";
			// 
			// lblVideoConfWarning
			// 
			this.lblVideoConfWarning.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.lblVideoConfWarning, "lblVideoConfWarning");
			this.lblVideoConfWarning.Name = "lblVideoConfWarning";
			// 
			// cmbCodec
			// 
			this.cmbCodec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCodec.FormattingEnabled = true;
			resources.ApplyResources(this.cmbCodec, "cmbCodec");
			this.cmbCodec.Name = "cmbCodec";
			// 
			// cmbVideoEncoding
			// 
			this.cmbVideoEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbVideoEncoding.FormattingEnabled = true;
			resources.ApplyResources(this.cmbVideoEncoding, "cmbVideoEncoding");
			this.cmbVideoEncoding.Name = "cmbVideoEncoding";
			this.cmbVideoEncoding.SelectedIndexChanged += new System.EventHandler(this.cmbVideoEncoding_SelectedIndexChanged);
			// 
			// lblVideoEncoding
			// 
			resources.ApplyResources(this.lblVideoEncoding, "lblVideoEncoding");
			this.lblVideoEncoding.Name = "lblVideoEncoding";
			// 
			// txtEncProfileName
			// 
			resources.ApplyResources(this.txtEncProfileName, "txtEncProfileName");
			this.txtEncProfileName.Name = "txtEncProfileName";
			this.txtEncProfileName.TextChanged += new System.EventHandler(this.txtEncProfileName_TextChanged);
			this.txtEncProfileName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEncProfileName_KeyPress);
			this.txtEncProfileName.Leave += new System.EventHandler(this.txtEncProfileName_Leave);
			// 
			// cmdOK
			// 
			resources.ApplyResources(this.cmdOK, "cmdOK");
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.UseVisualStyleBackColor = true;
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// cmdCancel
			// 
			resources.ApplyResources(this.cmdCancel, "cmdCancel");
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
			// 
			// pb
			// 
			resources.ApplyResources(this.pb, "pb");
			this.pb.Name = "pb";
			// 
			// frmAddCameraProfile
			// 
			this.AcceptButton = this.cmdOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cmdCancel;
			this.Controls.Add(this.pb);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.grpVideoEncConf);
			this.Controls.Add(this.cmbVideoAnalytics);
			this.Controls.Add(this.cmbPTZ);
			this.Controls.Add(this.lblVideoAnalytics);
			this.Controls.Add(this.cmbAudioOutput);
			this.Controls.Add(this.lblPTZ);
			this.Controls.Add(this.cmbAudioEncoder);
			this.Controls.Add(this.lblAudioOutput);
			this.Controls.Add(this.cmbAudioSource);
			this.Controls.Add(this.lblAudioEncoder);
			this.Controls.Add(this.cmbVideoSource);
			this.Controls.Add(this.lblAudioSource);
			this.Controls.Add(this.txtProfileName);
			this.Controls.Add(this.lblVideoSource);
			this.Controls.Add(this.lblProfileName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAddCameraProfile";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmAddCameraProfile_Load);
			this.grpVideoEncConf.ResumeLayout(false);
			this.grpVideoEncConf.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
			}

		private System.Windows.Forms.Label lblProfileName;
		private System.Windows.Forms.TextBox txtProfileName;
		private System.Windows.Forms.Label lblVideoSource;
		private System.Windows.Forms.ComboBox cmbVideoSource;
		private System.Windows.Forms.Label lblAudioSource;
		private System.Windows.Forms.ComboBox cmbAudioSource;
		private System.Windows.Forms.Label lblAudioEncoder;
		private System.Windows.Forms.ComboBox cmbAudioEncoder;
		private System.Windows.Forms.Label lblAudioOutput;
		private System.Windows.Forms.ComboBox cmbAudioOutput;
		private System.Windows.Forms.Label lblPTZ;
		private System.Windows.Forms.ComboBox cmbPTZ;
		private System.Windows.Forms.Label lblVideoAnalytics;
		private System.Windows.Forms.ComboBox cmbVideoAnalytics;
		private System.Windows.Forms.GroupBox grpVideoEncConf;
		private System.Windows.Forms.Label lblVideoConfWarning;
		private System.Windows.Forms.ComboBox cmbVideoEncoding;
		private System.Windows.Forms.Label lblVideoEncoding;
		private System.Windows.Forms.Label lblResolution;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.TextBox txtHeight;
		private System.Windows.Forms.TextBox txtWidth;
		private System.Windows.Forms.Label lblX;
		private System.Windows.Forms.TextBox txtQuality;
		private System.Windows.Forms.Label lblCodec;
		private System.Windows.Forms.Label lblQuality;
		private System.Windows.Forms.ComboBox cmbCodec;
		private System.Windows.Forms.TextBox txtFramerate;
		private System.Windows.Forms.Label lblFps;
		private System.Windows.Forms.Label lblFramerate;
		private System.Windows.Forms.TextBox txtEncProfileName;
		private System.Windows.Forms.Button cmdRenameEncProfile;
		private System.Windows.Forms.ProgressBar pb;
		private System.Windows.Forms.Label lblVideoEncConfNumUsages;
		private System.Windows.Forms.Label lblVideoEncConfNumUsagesText;
		private System.Windows.Forms.Button cmdDivide2;
		private System.Windows.Forms.Button cmdResX2;
		private System.Windows.Forms.ToolTip tt;
		}
	}
