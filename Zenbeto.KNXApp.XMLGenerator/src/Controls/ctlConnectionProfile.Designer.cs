namespace Zenbeto.KNXApp.XMLGenerator.Controls
{
	partial class ctlConnectionProfile
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlConnectionProfile));
			this.tlpGrid = new System.Windows.Forms.TableLayoutPanel();
			this.lblWiFiSSID = new System.Windows.Forms.Label();
			this.lblAskPassword = new System.Windows.Forms.Label();
			this.lblNAT = new System.Windows.Forms.Label();
			this.lblVPN = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.cmdSetup = new System.Windows.Forms.Button();
			this.cmbHost = new System.Windows.Forms.ComboBox();
			this.cmdScan = new System.Windows.Forms.Button();
			this.lblHost = new System.Windows.Forms.Label();
			this.lblProfileName = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtProfileName = new System.Windows.Forms.TextBox();
			this.panVPN = new System.Windows.Forms.Panel();
			this.chkVPN = new System.Windows.Forms.CheckBox();
			this.panNAT = new System.Windows.Forms.Panel();
			this.chkNAT = new System.Windows.Forms.CheckBox();
			this.panel5 = new System.Windows.Forms.Panel();
			this.chkAskPassword = new System.Windows.Forms.CheckBox();
			this.panWiFiSSID = new System.Windows.Forms.Panel();
			this.cmdUpdateSSIDList = new System.Windows.Forms.Button();
			this.cmbSSID = new System.Windows.Forms.ComboBox();
			this.tt = new System.Windows.Forms.ToolTip(this.components);
			this.lblHouseInternetAddress = new System.Windows.Forms.Label();
			this.tlpGrid.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panVPN.SuspendLayout();
			this.panNAT.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panWiFiSSID.SuspendLayout();
			this.SuspendLayout();
			// 
			// tlpGrid
			// 
			resources.ApplyResources(this.tlpGrid, "tlpGrid");
			this.tlpGrid.Controls.Add(this.lblWiFiSSID, 0, 5);
			this.tlpGrid.Controls.Add(this.lblAskPassword, 0, 4);
			this.tlpGrid.Controls.Add(this.lblNAT, 0, 3);
			this.tlpGrid.Controls.Add(this.lblVPN, 0, 2);
			this.tlpGrid.Controls.Add(this.panel2, 1, 1);
			this.tlpGrid.Controls.Add(this.lblHost, 0, 1);
			this.tlpGrid.Controls.Add(this.lblProfileName, 0, 0);
			this.tlpGrid.Controls.Add(this.panel1, 1, 0);
			this.tlpGrid.Controls.Add(this.panVPN, 1, 2);
			this.tlpGrid.Controls.Add(this.panNAT, 1, 3);
			this.tlpGrid.Controls.Add(this.panel5, 1, 4);
			this.tlpGrid.Controls.Add(this.panWiFiSSID, 1, 5);
			this.tlpGrid.Name = "tlpGrid";
			// 
			// lblWiFiSSID
			// 
			resources.ApplyResources(this.lblWiFiSSID, "lblWiFiSSID");
			this.lblWiFiSSID.Name = "lblWiFiSSID";
			// 
			// lblAskPassword
			// 
			resources.ApplyResources(this.lblAskPassword, "lblAskPassword");
			this.lblAskPassword.Name = "lblAskPassword";
			// 
			// lblNAT
			// 
			resources.ApplyResources(this.lblNAT, "lblNAT");
			this.lblNAT.Name = "lblNAT";
			// 
			// lblVPN
			// 
			resources.ApplyResources(this.lblVPN, "lblVPN");
			this.lblVPN.Name = "lblVPN";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.cmdSetup);
			this.panel2.Controls.Add(this.cmbHost);
			this.panel2.Controls.Add(this.cmdScan);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// cmdSetup
			// 
			resources.ApplyResources(this.cmdSetup, "cmdSetup");
			this.cmdSetup.Name = "cmdSetup";
			this.cmdSetup.UseVisualStyleBackColor = true;
			this.cmdSetup.Click += new System.EventHandler(this.cmdSetup_Click);
			// 
			// cmbHost
			// 
			resources.ApplyResources(this.cmbHost, "cmbHost");
			this.cmbHost.FormattingEnabled = true;
			this.cmbHost.Name = "cmbHost";
			this.tt.SetToolTip(this.cmbHost, resources.GetString("cmbHost.ToolTip"));
			this.cmbHost.TextChanged += new System.EventHandler(this.cmbHost_TextChanged);
			// 
			// cmdScan
			// 
			resources.ApplyResources(this.cmdScan, "cmdScan");
			this.cmdScan.Name = "cmdScan";
			this.cmdScan.UseVisualStyleBackColor = true;
			this.cmdScan.Click += new System.EventHandler(this.cmdScan_Click);
			// 
			// lblHost
			// 
			resources.ApplyResources(this.lblHost, "lblHost");
			this.lblHost.Name = "lblHost";
			// 
			// lblProfileName
			// 
			resources.ApplyResources(this.lblProfileName, "lblProfileName");
			this.lblProfileName.Name = "lblProfileName";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.txtProfileName);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// txtProfileName
			// 
			resources.ApplyResources(this.txtProfileName, "txtProfileName");
			this.txtProfileName.Name = "txtProfileName";
			this.txtProfileName.ReadOnly = true;
			// 
			// panVPN
			// 
			this.panVPN.Controls.Add(this.chkVPN);
			resources.ApplyResources(this.panVPN, "panVPN");
			this.panVPN.Name = "panVPN";
			// 
			// chkVPN
			// 
			resources.ApplyResources(this.chkVPN, "chkVPN");
			this.chkVPN.Name = "chkVPN";
			this.chkVPN.UseVisualStyleBackColor = true;
			this.chkVPN.CheckedChanged += new System.EventHandler(this.chkVPN_CheckedChanged);
			// 
			// panNAT
			// 
			this.panNAT.Controls.Add(this.chkNAT);
			resources.ApplyResources(this.panNAT, "panNAT");
			this.panNAT.Name = "panNAT";
			// 
			// chkNAT
			// 
			resources.ApplyResources(this.chkNAT, "chkNAT");
			this.chkNAT.Name = "chkNAT";
			this.chkNAT.UseVisualStyleBackColor = true;
			this.chkNAT.CheckedChanged += new System.EventHandler(this.chkNAT_CheckedChanged);
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.chkAskPassword);
			resources.ApplyResources(this.panel5, "panel5");
			this.panel5.Name = "panel5";
			// 
			// chkAskPassword
			// 
			resources.ApplyResources(this.chkAskPassword, "chkAskPassword");
			this.chkAskPassword.Name = "chkAskPassword";
			this.chkAskPassword.UseVisualStyleBackColor = true;
			// 
			// panWiFiSSID
			// 
			this.panWiFiSSID.Controls.Add(this.cmdUpdateSSIDList);
			this.panWiFiSSID.Controls.Add(this.cmbSSID);
			resources.ApplyResources(this.panWiFiSSID, "panWiFiSSID");
			this.panWiFiSSID.Name = "panWiFiSSID";
			// 
			// cmdUpdateSSIDList
			// 
			resources.ApplyResources(this.cmdUpdateSSIDList, "cmdUpdateSSIDList");
			this.cmdUpdateSSIDList.Name = "cmdUpdateSSIDList";
			this.cmdUpdateSSIDList.UseVisualStyleBackColor = true;
			this.cmdUpdateSSIDList.Click += new System.EventHandler(this.cmdUpdateSSIDList_Click);
			// 
			// cmbSSID
			// 
			resources.ApplyResources(this.cmbSSID, "cmbSSID");
			this.cmbSSID.FormattingEnabled = true;
			this.cmbSSID.Name = "cmbSSID";
			// 
			// lblHouseInternetAddress
			// 
			resources.ApplyResources(this.lblHouseInternetAddress, "lblHouseInternetAddress");
			this.lblHouseInternetAddress.Name = "lblHouseInternetAddress";
			// 
			// ctlConnectionProfile
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblHouseInternetAddress);
			this.Controls.Add(this.tlpGrid);
			this.Name = "ctlConnectionProfile";
			this.Load += new System.EventHandler(this.ctlConnectionProfile_Load);
			this.tlpGrid.ResumeLayout(false);
			this.tlpGrid.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panVPN.ResumeLayout(false);
			this.panVPN.PerformLayout();
			this.panNAT.ResumeLayout(false);
			this.panNAT.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.panWiFiSSID.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tlpGrid;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblHost;
		private System.Windows.Forms.Label lblProfileName;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox txtProfileName;
		private System.Windows.Forms.Label lblAskPassword;
		private System.Windows.Forms.Label lblNAT;
		private System.Windows.Forms.Label lblVPN;
		private System.Windows.Forms.Panel panVPN;
		private System.Windows.Forms.CheckBox chkVPN;
		private System.Windows.Forms.Panel panNAT;
		private System.Windows.Forms.CheckBox chkNAT;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.CheckBox chkAskPassword;
		private System.Windows.Forms.Label lblWiFiSSID;
		private System.Windows.Forms.Panel panWiFiSSID;
		private System.Windows.Forms.Button cmdUpdateSSIDList;
		private System.Windows.Forms.ComboBox cmbSSID;
		private System.Windows.Forms.Button cmdScan;
		private System.Windows.Forms.Button cmdSetup;
		private System.Windows.Forms.ComboBox cmbHost;
		private System.Windows.Forms.ToolTip tt;
		private System.Windows.Forms.Label lblHouseInternetAddress;
	}
}
