namespace Zenbeto.KNXApp.XMLGenerator
{
  partial class frmKNXIPSettings
  {
    /// <summary>
    /// Variabile di progettazione necessaria.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Pulire le risorse in uso.
    /// </summary>
    /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Codice generato da Progettazione Windows Form
    /// <summary>
    /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
    /// il contenuto del metodo con l’editor di codice.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKNXIPSettings));
      this.cmdOK = new System.Windows.Forms.Button();
      this.cmdCancel = new System.Windows.Forms.Button();
      this.tlpLayout = new System.Windows.Forms.TableLayoutPanel();
      this.panel2 = new System.Windows.Forms.Panel();
      this.cmdSetTTLToSuggestedValue = new System.Windows.Forms.Button();
      this.txtTTL = new System.Windows.Forms.TextBox();
      this.lblIPDefGatewayConfigured = new System.Windows.Forms.Label();
      this.txtIPAddressConn = new System.Windows.Forms.TextBox();
      this.lblIPAddressCur = new System.Windows.Forms.Label();
      this.txtPhysicalAddress = new System.Windows.Forms.TextBox();
      this.lblPhysicalAddress = new System.Windows.Forms.Label();
      this.txtSerialNumber = new System.Windows.Forms.TextBox();
      this.txtMAC = new System.Windows.Forms.TextBox();
      this.lblMAC = new System.Windows.Forms.Label();
      this.lblSerialNumber = new System.Windows.Forms.Label();
      this.lblIPAddressConn = new System.Windows.Forms.Label();
      this.txtIPAddressCur = new System.Windows.Forms.TextBox();
      this.ipDefGatewayConfigured = new NullFX.Controls.IPAddressControl();
      this.ipSubnetMaskConfigured = new NullFX.Controls.IPAddressControl();
      this.ipAddressConfigured = new NullFX.Controls.IPAddressControl();
      this.lblIPAddressConfigured = new System.Windows.Forms.Label();
      this.lblIPSubnetMaskConfigured = new System.Windows.Forms.Label();
      this.lblIPAssignment = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.rbDHCP = new System.Windows.Forms.RadioButton();
      this.rbStatic = new System.Windows.Forms.RadioButton();
      this.lblName = new System.Windows.Forms.Label();
      this.txtName = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.ttTips = new System.Windows.Forms.ToolTip(this.components);
      this.tlpLayout.SuspendLayout();
      this.panel2.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // cmdOK
      // 
      resources.ApplyResources(this.cmdOK, "cmdOK");
      this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.cmdOK.Name = "cmdOK";
      this.cmdOK.UseVisualStyleBackColor = true;
      this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
      // 
      // cmdCancel
      // 
      resources.ApplyResources(this.cmdCancel, "cmdCancel");
      this.cmdCancel.CausesValidation = false;
      this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cmdCancel.Name = "cmdCancel";
      this.cmdCancel.UseVisualStyleBackColor = true;
      // 
      // tlpLayout
      // 
      resources.ApplyResources(this.tlpLayout, "tlpLayout");
      this.tlpLayout.Controls.Add(this.panel2, 1, 10);
      this.tlpLayout.Controls.Add(this.lblIPDefGatewayConfigured, 0, 9);
      this.tlpLayout.Controls.Add(this.txtIPAddressConn, 1, 4);
      this.tlpLayout.Controls.Add(this.lblIPAddressCur, 0, 5);
      this.tlpLayout.Controls.Add(this.txtPhysicalAddress, 1, 3);
      this.tlpLayout.Controls.Add(this.lblPhysicalAddress, 0, 3);
      this.tlpLayout.Controls.Add(this.txtSerialNumber, 1, 2);
      this.tlpLayout.Controls.Add(this.txtMAC, 1, 1);
      this.tlpLayout.Controls.Add(this.lblMAC, 0, 1);
      this.tlpLayout.Controls.Add(this.lblSerialNumber, 0, 2);
      this.tlpLayout.Controls.Add(this.lblIPAddressConn, 0, 4);
      this.tlpLayout.Controls.Add(this.txtIPAddressCur, 1, 5);
      this.tlpLayout.Controls.Add(this.ipDefGatewayConfigured, 1, 9);
      this.tlpLayout.Controls.Add(this.ipSubnetMaskConfigured, 1, 8);
      this.tlpLayout.Controls.Add(this.ipAddressConfigured, 1, 7);
      this.tlpLayout.Controls.Add(this.lblIPAddressConfigured, 0, 7);
      this.tlpLayout.Controls.Add(this.lblIPSubnetMaskConfigured, 0, 8);
      this.tlpLayout.Controls.Add(this.lblIPAssignment, 0, 6);
      this.tlpLayout.Controls.Add(this.panel1, 1, 6);
      this.tlpLayout.Controls.Add(this.lblName, 0, 0);
      this.tlpLayout.Controls.Add(this.txtName, 1, 0);
      this.tlpLayout.Controls.Add(this.label1, 0, 10);
      this.tlpLayout.Name = "tlpLayout";
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.cmdSetTTLToSuggestedValue);
      this.panel2.Controls.Add(this.txtTTL);
      resources.ApplyResources(this.panel2, "panel2");
      this.panel2.Name = "panel2";
      // 
      // cmdSetTTLToSuggestedValue
      // 
      resources.ApplyResources(this.cmdSetTTLToSuggestedValue, "cmdSetTTLToSuggestedValue");
      this.cmdSetTTLToSuggestedValue.Name = "cmdSetTTLToSuggestedValue";
      this.cmdSetTTLToSuggestedValue.UseVisualStyleBackColor = true;
      this.cmdSetTTLToSuggestedValue.Click += new System.EventHandler(this.cmdSetTTLToSuggestedValue_Click);
      // 
      // txtTTL
      // 
      resources.ApplyResources(this.txtTTL, "txtTTL");
      this.txtTTL.Name = "txtTTL";
      this.txtTTL.TextChanged += new System.EventHandler(this.txtTTL_TextChanged);
      this.txtTTL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTTL_KeyPress);
      this.txtTTL.Validating += new System.ComponentModel.CancelEventHandler(this.txtTTL_Validating);
      // 
      // lblIPDefGatewayConfigured
      // 
      resources.ApplyResources(this.lblIPDefGatewayConfigured, "lblIPDefGatewayConfigured");
      this.lblIPDefGatewayConfigured.Name = "lblIPDefGatewayConfigured";
      // 
      // txtIPAddressConn
      // 
      resources.ApplyResources(this.txtIPAddressConn, "txtIPAddressConn");
      this.txtIPAddressConn.Name = "txtIPAddressConn";
      this.txtIPAddressConn.ReadOnly = true;
      // 
      // lblIPAddressCur
      // 
      resources.ApplyResources(this.lblIPAddressCur, "lblIPAddressCur");
      this.lblIPAddressCur.Name = "lblIPAddressCur";
      // 
      // txtPhysicalAddress
      // 
      resources.ApplyResources(this.txtPhysicalAddress, "txtPhysicalAddress");
      this.txtPhysicalAddress.Name = "txtPhysicalAddress";
      this.txtPhysicalAddress.ReadOnly = true;
      // 
      // lblPhysicalAddress
      // 
      resources.ApplyResources(this.lblPhysicalAddress, "lblPhysicalAddress");
      this.lblPhysicalAddress.Name = "lblPhysicalAddress";
      // 
      // txtSerialNumber
      // 
      resources.ApplyResources(this.txtSerialNumber, "txtSerialNumber");
      this.txtSerialNumber.Name = "txtSerialNumber";
      this.txtSerialNumber.ReadOnly = true;
      // 
      // txtMAC
      // 
      resources.ApplyResources(this.txtMAC, "txtMAC");
      this.txtMAC.Name = "txtMAC";
      this.txtMAC.ReadOnly = true;
      // 
      // lblMAC
      // 
      resources.ApplyResources(this.lblMAC, "lblMAC");
      this.lblMAC.Name = "lblMAC";
      // 
      // lblSerialNumber
      // 
      resources.ApplyResources(this.lblSerialNumber, "lblSerialNumber");
      this.lblSerialNumber.Name = "lblSerialNumber";
      // 
      // lblIPAddressConn
      // 
      resources.ApplyResources(this.lblIPAddressConn, "lblIPAddressConn");
      this.lblIPAddressConn.Name = "lblIPAddressConn";
      // 
      // txtIPAddressCur
      // 
      resources.ApplyResources(this.txtIPAddressCur, "txtIPAddressCur");
      this.txtIPAddressCur.Name = "txtIPAddressCur";
      this.txtIPAddressCur.ReadOnly = true;
      // 
      // ipDefGatewayConfigured
      // 
      resources.ApplyResources(this.ipDefGatewayConfigured, "ipDefGatewayConfigured");
      this.ipDefGatewayConfigured.Name = "ipDefGatewayConfigured";
      this.ipDefGatewayConfigured.TextChanged += new System.EventHandler(this.ipAddressConfigured_TextChanged);
      // 
      // ipSubnetMaskConfigured
      // 
      resources.ApplyResources(this.ipSubnetMaskConfigured, "ipSubnetMaskConfigured");
      this.ipSubnetMaskConfigured.Name = "ipSubnetMaskConfigured";
      this.ipSubnetMaskConfigured.TextChanged += new System.EventHandler(this.ipAddressConfigured_TextChanged);
      // 
      // ipAddressConfigured
      // 
      resources.ApplyResources(this.ipAddressConfigured, "ipAddressConfigured");
      this.ipAddressConfigured.Name = "ipAddressConfigured";
      this.ipAddressConfigured.ReadOnly = true;
      this.ipAddressConfigured.TextChanged += new System.EventHandler(this.ipAddressConfigured_TextChanged);
      // 
      // lblIPAddressConfigured
      // 
      resources.ApplyResources(this.lblIPAddressConfigured, "lblIPAddressConfigured");
      this.lblIPAddressConfigured.Name = "lblIPAddressConfigured";
      // 
      // lblIPSubnetMaskConfigured
      // 
      resources.ApplyResources(this.lblIPSubnetMaskConfigured, "lblIPSubnetMaskConfigured");
      this.lblIPSubnetMaskConfigured.Name = "lblIPSubnetMaskConfigured";
      // 
      // lblIPAssignment
      // 
      resources.ApplyResources(this.lblIPAssignment, "lblIPAssignment");
      this.lblIPAssignment.Name = "lblIPAssignment";
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.rbDHCP);
      this.panel1.Controls.Add(this.rbStatic);
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Name = "panel1";
      // 
      // rbDHCP
      // 
      resources.ApplyResources(this.rbDHCP, "rbDHCP");
      this.rbDHCP.Name = "rbDHCP";
      this.rbDHCP.TabStop = true;
      this.rbDHCP.UseVisualStyleBackColor = true;
      this.rbDHCP.CheckedChanged += new System.EventHandler(this.chkIPAssignement_CheckedChanged);
      // 
      // rbStatic
      // 
      resources.ApplyResources(this.rbStatic, "rbStatic");
      this.rbStatic.Name = "rbStatic";
      this.rbStatic.TabStop = true;
      this.rbStatic.UseVisualStyleBackColor = true;
      this.rbStatic.CheckedChanged += new System.EventHandler(this.chkIPAssignement_CheckedChanged);
      // 
      // lblName
      // 
      resources.ApplyResources(this.lblName, "lblName");
      this.lblName.Name = "lblName";
      // 
      // txtName
      // 
      resources.ApplyResources(this.txtName, "txtName");
      this.txtName.Name = "txtName";
      this.txtName.ReadOnly = true;
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // frmKNXIPSettings
      // 
      this.AcceptButton = this.cmdOK;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.cmdCancel;
      this.Controls.Add(this.tlpLayout);
      this.Controls.Add(this.cmdCancel);
      this.Controls.Add(this.cmdOK);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmKNXIPSettings";
      this.ShowInTaskbar = false;
      this.Load += new System.EventHandler(this.frmKNXIPSettings_Load);
      this.tlpLayout.ResumeLayout(false);
      this.tlpLayout.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion

    private System.Windows.Forms.Button cmdOK;
    private System.Windows.Forms.Button cmdCancel;
    private System.Windows.Forms.TableLayoutPanel tlpLayout;
    private System.Windows.Forms.Label lblPhysicalAddress;
    private System.Windows.Forms.Label lblMAC;
    private System.Windows.Forms.Label lblSerialNumber;
    private System.Windows.Forms.Label lblIPAddressConn;
    internal System.Windows.Forms.TextBox txtPhysicalAddress;
    internal System.Windows.Forms.TextBox txtSerialNumber;
    internal System.Windows.Forms.TextBox txtMAC;
    internal NullFX.Controls.IPAddressControl ipSubnetMaskConfigured;
    internal NullFX.Controls.IPAddressControl ipAddressConfigured;
    private System.Windows.Forms.Label lblIPAddressCur;
    internal NullFX.Controls.IPAddressControl ipDefGatewayConfigured;
    internal System.Windows.Forms.TextBox txtIPAddressConn;
    internal System.Windows.Forms.TextBox txtIPAddressCur;
    private System.Windows.Forms.Label lblIPAddressConfigured;
    private System.Windows.Forms.Label lblIPSubnetMaskConfigured;
    private System.Windows.Forms.Label lblIPDefGatewayConfigured;
    private System.Windows.Forms.Label lblIPAssignment;
    private System.Windows.Forms.Panel panel1;
    internal System.Windows.Forms.RadioButton rbDHCP;
    internal System.Windows.Forms.RadioButton rbStatic;
    private System.Windows.Forms.Label lblName;
    internal System.Windows.Forms.TextBox txtName;
    internal System.Windows.Forms.ToolTip ttTips;
    private System.Windows.Forms.Label label1;
    internal System.Windows.Forms.TextBox txtTTL;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Button cmdSetTTLToSuggestedValue;
  }
}
