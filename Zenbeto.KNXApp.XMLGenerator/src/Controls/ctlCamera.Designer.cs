namespace Zenbeto.KNXApp.XMLGenerator.Controls
{
    partial class ctlCamera
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlCamera));
            this.tt = new System.Windows.Forms.ToolTip(this.components);
            this.cmdOpenWebConfig = new System.Windows.Forms.Button();
            this.txtOnvifIP = new System.Windows.Forms.TextBox();
            this.ttBalloon = new System.Windows.Forms.ToolTip(this.components);
            this.tabsGlobal = new System.Windows.Forms.TabControl();
            this.tabSettings = new System.Windows.Forms.TabPage();
            this.grpCredentials = new System.Windows.Forms.GroupBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblLogin = new System.Windows.Forms.Label();
            this.txtLogin = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.tabsCameraTypes = new System.Windows.Forms.TabControl();
            this.tabOnvif = new System.Windows.Forms.TabPage();
            this.tlpOnvif = new System.Windows.Forms.TableLayoutPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txtRTSPExternalPort = new System.Windows.Forms.TextBox();
            this.lblRTSPExternalPort = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.cmbProfileNameHighRes = new System.Windows.Forms.ComboBox();
            this.cmdPreviewOnvifHighRes = new System.Windows.Forms.Button();
            this.lblProfileNameHighRes = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cmbProfileNameLowRes = new System.Windows.Forms.ComboBox();
            this.cmdPreviewOnvifLowRes = new System.Windows.Forms.Button();
            this.lblProfileNameLowRes = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtOnvifExternalPort = new System.Windows.Forms.TextBox();
            this.lblOnvifExternalPort = new System.Windows.Forms.Label();
            this.lblOnvifIP = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabNonONVIF = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.txtRTSPExternalPort2 = new System.Windows.Forms.TextBox();
            this.lblRTSPExternalPort2 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.cmdPreviewRTSPHighRes = new System.Windows.Forms.Button();
            this.txtRTSPHighRes = new System.Windows.Forms.TextBox();
            this.lblRTSPHighRes = new System.Windows.Forms.Label();
            this.lblRTSPLowRes = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.cmdPreviewRTSPLowRes = new System.Windows.Forms.Button();
            this.txtRTSPLowRes = new System.Windows.Forms.TextBox();
            this.tabIcon = new System.Windows.Forms.TabPage();
            this.chooseImage = new ctlChooseImage();
            this.tabsGlobal.SuspendLayout();
            this.tabSettings.SuspendLayout();
            this.grpCredentials.SuspendLayout();
            this.tabsCameraTypes.SuspendLayout();
            this.tabOnvif.SuspendLayout();
            this.tlpOnvif.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabNonONVIF.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.tabIcon.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdOpenWebConfig
            // 
            resources.ApplyResources(this.cmdOpenWebConfig, "cmdOpenWebConfig");
            this.cmdOpenWebConfig.Name = "cmdOpenWebConfig";
            this.tt.SetToolTip(this.cmdOpenWebConfig, resources.GetString("cmdOpenWebConfig.ToolTip"));
            this.cmdOpenWebConfig.UseVisualStyleBackColor = true;
            this.cmdOpenWebConfig.Click += new System.EventHandler(this.cmdOpenWebConfig_Click);
            // 
            // txtOnvifIP
            // 
            resources.ApplyResources(this.txtOnvifIP, "txtOnvifIP");
            this.txtOnvifIP.Name = "txtOnvifIP";
            this.tt.SetToolTip(this.txtOnvifIP, resources.GetString("txtOnvifIP.ToolTip"));
            this.txtOnvifIP.TextChanged += new System.EventHandler(this.txtOnvifIP_TextChanged);
            // 
            // ttBalloon
            // 
            this.ttBalloon.IsBalloon = true;
            // 
            // tabsGlobal
            // 
            resources.ApplyResources(this.tabsGlobal, "tabsGlobal");
            this.tabsGlobal.Controls.Add(this.tabSettings);
            this.tabsGlobal.Controls.Add(this.tabIcon);
            this.tabsGlobal.HotTrack = true;
            this.tabsGlobal.Multiline = true;
            this.tabsGlobal.Name = "tabsGlobal";
            this.tabsGlobal.SelectedIndex = 0;
            // 
            // tabSettings
            // 
            this.tabSettings.Controls.Add(this.grpCredentials);
            this.tabSettings.Controls.Add(this.tabsCameraTypes);
            resources.ApplyResources(this.tabSettings, "tabSettings");
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.UseVisualStyleBackColor = true;
            // 
            // grpCredentials
            // 
            resources.ApplyResources(this.grpCredentials, "grpCredentials");
            this.grpCredentials.Controls.Add(this.txtPassword);
            this.grpCredentials.Controls.Add(this.lblLogin);
            this.grpCredentials.Controls.Add(this.txtLogin);
            this.grpCredentials.Controls.Add(this.lblPassword);
            this.grpCredentials.Name = "grpCredentials";
            this.grpCredentials.TabStop = false;
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.Name = "txtPassword";
            // 
            // lblLogin
            // 
            resources.ApplyResources(this.lblLogin, "lblLogin");
            this.lblLogin.Name = "lblLogin";
            // 
            // txtLogin
            // 
            resources.ApplyResources(this.txtLogin, "txtLogin");
            this.txtLogin.Name = "txtLogin";
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Name = "lblPassword";
            // 
            // tabsCameraTypes
            // 
            resources.ApplyResources(this.tabsCameraTypes, "tabsCameraTypes");
            this.tabsCameraTypes.Controls.Add(this.tabOnvif);
            this.tabsCameraTypes.Controls.Add(this.tabNonONVIF);
            this.tabsCameraTypes.Name = "tabsCameraTypes";
            this.tabsCameraTypes.SelectedIndex = 0;
            this.tabsCameraTypes.SelectedIndexChanged += new System.EventHandler(this.tabsCameraTypes_SelectedIndexChanged);
            // 
            // tabOnvif
            // 
            this.tabOnvif.Controls.Add(this.tlpOnvif);
            resources.ApplyResources(this.tabOnvif, "tabOnvif");
            this.tabOnvif.Name = "tabOnvif";
            this.tabOnvif.UseVisualStyleBackColor = true;
            // 
            // tlpOnvif
            // 
            resources.ApplyResources(this.tlpOnvif, "tlpOnvif");
            this.tlpOnvif.Controls.Add(this.panel5, 1, 4);
            this.tlpOnvif.Controls.Add(this.lblRTSPExternalPort, 0, 4);
            this.tlpOnvif.Controls.Add(this.panel4, 1, 3);
            this.tlpOnvif.Controls.Add(this.lblProfileNameHighRes, 0, 3);
            this.tlpOnvif.Controls.Add(this.panel3, 1, 2);
            this.tlpOnvif.Controls.Add(this.lblProfileNameLowRes, 0, 2);
            this.tlpOnvif.Controls.Add(this.panel2, 1, 1);
            this.tlpOnvif.Controls.Add(this.lblOnvifExternalPort, 0, 1);
            this.tlpOnvif.Controls.Add(this.lblOnvifIP, 0, 0);
            this.tlpOnvif.Controls.Add(this.panel1, 1, 0);
            this.tlpOnvif.Name = "tlpOnvif";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.txtRTSPExternalPort);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // txtRTSPExternalPort
            // 
            resources.ApplyResources(this.txtRTSPExternalPort, "txtRTSPExternalPort");
            this.txtRTSPExternalPort.Name = "txtRTSPExternalPort";
            this.txtRTSPExternalPort.Leave += new System.EventHandler(this.txtRTSPExternalPort_Leave);
            // 
            // lblRTSPExternalPort
            // 
            resources.ApplyResources(this.lblRTSPExternalPort, "lblRTSPExternalPort");
            this.lblRTSPExternalPort.Name = "lblRTSPExternalPort";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.cmbProfileNameHighRes);
            this.panel4.Controls.Add(this.cmdPreviewOnvifHighRes);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // cmbProfileNameHighRes
            // 
            resources.ApplyResources(this.cmbProfileNameHighRes, "cmbProfileNameHighRes");
            this.cmbProfileNameHighRes.FormattingEnabled = true;
            this.cmbProfileNameHighRes.Name = "cmbProfileNameHighRes";
            this.cmbProfileNameHighRes.DropDown += new System.EventHandler(this.cmbProfiles_DropDown);
            this.cmbProfileNameHighRes.TextChanged += new System.EventHandler(this.cmbProfileNameHighRes_TextChanged);
            // 
            // cmdPreviewOnvifHighRes
            // 
            resources.ApplyResources(this.cmdPreviewOnvifHighRes, "cmdPreviewOnvifHighRes");
            this.cmdPreviewOnvifHighRes.Name = "cmdPreviewOnvifHighRes";
            this.cmdPreviewOnvifHighRes.Tag = "highRes";
            this.cmdPreviewOnvifHighRes.UseVisualStyleBackColor = true;
            this.cmdPreviewOnvifHighRes.Click += new System.EventHandler(this.cmdPreviewProfile_Click);
            // 
            // lblProfileNameHighRes
            // 
            resources.ApplyResources(this.lblProfileNameHighRes, "lblProfileNameHighRes");
            this.lblProfileNameHighRes.Name = "lblProfileNameHighRes";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cmbProfileNameLowRes);
            this.panel3.Controls.Add(this.cmdPreviewOnvifLowRes);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // cmbProfileNameLowRes
            // 
            resources.ApplyResources(this.cmbProfileNameLowRes, "cmbProfileNameLowRes");
            this.cmbProfileNameLowRes.FormattingEnabled = true;
            this.cmbProfileNameLowRes.Name = "cmbProfileNameLowRes";
            this.cmbProfileNameLowRes.DropDown += new System.EventHandler(this.cmbProfiles_DropDown);
            this.cmbProfileNameLowRes.TextChanged += new System.EventHandler(this.cmbProfileNameLowRes_TextChanged);
            // 
            // cmdPreviewOnvifLowRes
            // 
            resources.ApplyResources(this.cmdPreviewOnvifLowRes, "cmdPreviewOnvifLowRes");
            this.cmdPreviewOnvifLowRes.Name = "cmdPreviewOnvifLowRes";
            this.cmdPreviewOnvifLowRes.Tag = "lowRes";
            this.cmdPreviewOnvifLowRes.UseVisualStyleBackColor = true;
            this.cmdPreviewOnvifLowRes.Click += new System.EventHandler(this.cmdPreviewProfile_Click);
            // 
            // lblProfileNameLowRes
            // 
            resources.ApplyResources(this.lblProfileNameLowRes, "lblProfileNameLowRes");
            this.lblProfileNameLowRes.Name = "lblProfileNameLowRes";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtOnvifExternalPort);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // txtOnvifExternalPort
            // 
            resources.ApplyResources(this.txtOnvifExternalPort, "txtOnvifExternalPort");
            this.txtOnvifExternalPort.Name = "txtOnvifExternalPort";
            // 
            // lblOnvifExternalPort
            // 
            resources.ApplyResources(this.lblOnvifExternalPort, "lblOnvifExternalPort");
            this.lblOnvifExternalPort.Name = "lblOnvifExternalPort";
            // 
            // lblOnvifIP
            // 
            resources.ApplyResources(this.lblOnvifIP, "lblOnvifIP");
            this.lblOnvifIP.Name = "lblOnvifIP";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmdOpenWebConfig);
            this.panel1.Controls.Add(this.txtOnvifIP);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // tabNonONVIF
            // 
            this.tabNonONVIF.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.tabNonONVIF, "tabNonONVIF");
            this.tabNonONVIF.Name = "tabNonONVIF";
            this.tabNonONVIF.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.panel8, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblRTSPExternalPort2, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.panel9, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblRTSPHighRes, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblRTSPLowRes, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel10, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.txtRTSPExternalPort2);
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            // 
            // txtRTSPExternalPort2
            // 
            resources.ApplyResources(this.txtRTSPExternalPort2, "txtRTSPExternalPort2");
            this.txtRTSPExternalPort2.Name = "txtRTSPExternalPort2";
            this.txtRTSPExternalPort2.Leave += new System.EventHandler(this.txtRTSPExternalPort2_Leave);
            // 
            // lblRTSPExternalPort2
            // 
            resources.ApplyResources(this.lblRTSPExternalPort2, "lblRTSPExternalPort2");
            this.lblRTSPExternalPort2.Name = "lblRTSPExternalPort2";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.cmdPreviewRTSPHighRes);
            this.panel9.Controls.Add(this.txtRTSPHighRes);
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";
            // 
            // cmdPreviewRTSPHighRes
            // 
            resources.ApplyResources(this.cmdPreviewRTSPHighRes, "cmdPreviewRTSPHighRes");
            this.cmdPreviewRTSPHighRes.Name = "cmdPreviewRTSPHighRes";
            this.cmdPreviewRTSPHighRes.Tag = "highRes";
            this.cmdPreviewRTSPHighRes.UseVisualStyleBackColor = true;
            this.cmdPreviewRTSPHighRes.Click += new System.EventHandler(this.cmdPreviewRTSP_Click);
            // 
            // txtRTSPHighRes
            // 
            resources.ApplyResources(this.txtRTSPHighRes, "txtRTSPHighRes");
            this.txtRTSPHighRes.Name = "txtRTSPHighRes";
            this.txtRTSPHighRes.TextChanged += new System.EventHandler(this.txtRTSPHighRes_TextChanged);
            this.txtRTSPHighRes.Validating += new System.ComponentModel.CancelEventHandler(this.txtRTSP_Validating);
            // 
            // lblRTSPHighRes
            // 
            resources.ApplyResources(this.lblRTSPHighRes, "lblRTSPHighRes");
            this.lblRTSPHighRes.Name = "lblRTSPHighRes";
            // 
            // lblRTSPLowRes
            // 
            resources.ApplyResources(this.lblRTSPLowRes, "lblRTSPLowRes");
            this.lblRTSPLowRes.Name = "lblRTSPLowRes";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.cmdPreviewRTSPLowRes);
            this.panel10.Controls.Add(this.txtRTSPLowRes);
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.Name = "panel10";
            // 
            // cmdPreviewRTSPLowRes
            // 
            resources.ApplyResources(this.cmdPreviewRTSPLowRes, "cmdPreviewRTSPLowRes");
            this.cmdPreviewRTSPLowRes.Name = "cmdPreviewRTSPLowRes";
            this.cmdPreviewRTSPLowRes.Tag = "lowRes";
            this.cmdPreviewRTSPLowRes.UseVisualStyleBackColor = true;
            this.cmdPreviewRTSPLowRes.Click += new System.EventHandler(this.cmdPreviewRTSP_Click);
            // 
            // txtRTSPLowRes
            // 
            resources.ApplyResources(this.txtRTSPLowRes, "txtRTSPLowRes");
            this.txtRTSPLowRes.Name = "txtRTSPLowRes";
            this.txtRTSPLowRes.TextChanged += new System.EventHandler(this.txtRTSPLowRes_TextChanged);
            this.txtRTSPLowRes.Validating += new System.ComponentModel.CancelEventHandler(this.txtRTSP_Validating);
            // 
            // tabIcon
            // 
            this.tabIcon.Controls.Add(this.chooseImage);
            resources.ApplyResources(this.tabIcon, "tabIcon");
            this.tabIcon.Name = "tabIcon";
            this.tabIcon.UseVisualStyleBackColor = true;
            // 
            // chooseImage
            // 
            this.chooseImage.AssociatedTreeNode = null;
            resources.ApplyResources(this.chooseImage, "chooseImage");
            this.chooseImage.Configuration = null;
            this.chooseImage.Name = "chooseImage";
            this.chooseImage.SelectedObject = null;
            // 
            // ctlCamera
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.Controls.Add(this.tabsGlobal);
            this.Name = "ctlCamera";
            this.tabsGlobal.ResumeLayout(false);
            this.tabSettings.ResumeLayout(false);
            this.grpCredentials.ResumeLayout(false);
            this.grpCredentials.PerformLayout();
            this.tabsCameraTypes.ResumeLayout(false);
            this.tabOnvif.ResumeLayout(false);
            this.tlpOnvif.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabNonONVIF.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.tabIcon.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ToolTip tt;
        private System.Windows.Forms.TabControl tabsGlobal;
        private System.Windows.Forms.TabPage tabSettings;
        private System.Windows.Forms.GroupBox grpCredentials;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblLogin;
        private System.Windows.Forms.TextBox txtLogin;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TabControl tabsCameraTypes;
        private System.Windows.Forms.TabPage tabOnvif;
        private System.Windows.Forms.TableLayoutPanel tlpOnvif;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TextBox txtRTSPExternalPort;
        private System.Windows.Forms.Label lblRTSPExternalPort;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ComboBox cmbProfileNameHighRes;
        private System.Windows.Forms.Button cmdPreviewOnvifHighRes;
        private System.Windows.Forms.Label lblProfileNameHighRes;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ComboBox cmbProfileNameLowRes;
        private System.Windows.Forms.Button cmdPreviewOnvifLowRes;
        private System.Windows.Forms.Label lblProfileNameLowRes;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtOnvifExternalPort;
        private System.Windows.Forms.Label lblOnvifExternalPort;
        private System.Windows.Forms.Label lblOnvifIP;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button cmdOpenWebConfig;
        private System.Windows.Forms.TextBox txtOnvifIP;
        private System.Windows.Forms.TabPage tabNonONVIF;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.TextBox txtRTSPExternalPort2;
        private System.Windows.Forms.Label lblRTSPExternalPort2;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Button cmdPreviewRTSPHighRes;
        private System.Windows.Forms.TextBox txtRTSPHighRes;
        private System.Windows.Forms.Label lblRTSPHighRes;
        private System.Windows.Forms.Label lblRTSPLowRes;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Button cmdPreviewRTSPLowRes;
        private System.Windows.Forms.TextBox txtRTSPLowRes;
        private System.Windows.Forms.TabPage tabIcon;
        private ctlChooseImage chooseImage;
        private System.Windows.Forms.ToolTip ttBalloon;
    }
}
