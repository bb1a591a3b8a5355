/*
 * Panel that edits an installation's name, its passwords, its expiration date and its options for
 * sending date and time. Populate copies the configuration into the controls and enables only the
 * fields the configuration can support. Save reports whether anything changed, writes the values
 * back and renames the associated tree node. Save compares the controls against the stored values,
 * so Populate must run first.
 */
using Zenbeto.KNXApp.XMLGenerator.Utilities;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zenbeto.KNXApp.XMLGenerator.Controls
{
    public class ctlInstallationOptions : GenericConfigurationPanel
    {
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel2;
        private TextBox txtBurglarAlarmPassword;
        private Label lblBurglarAlarmPassword;
        private Label lblPassword;
        private Panel panel1;
        private TextBox txtPassword;
        private GroupBox grpSendDateTime;
        private CheckBox chkSendAfterModification;
        private CheckBox chkSendAtStartup;
        private Label lblExpirationDate;
        private Panel panel3;
        private DateTimePicker dtpExpiration;
        private CheckBox chkDoesExpire;
        private Label lblInstallationName;
        private Panel panel4;
        private TextBox txtInstallationName;
        private IContainer components = null;

        public ctlInstallationOptions()
        {
            this.InitializeComponent();
        }

        public override void Save()
        {
            // The value passed is true if any text box was edited or any check state differs from
            // the stored one. A date difference counts only while expiry is checked; for example,
            // unchecked and not specified with different dates gives false. The send flags count
            // only while their group is enabled.
            Util.SetModified((this.txtInstallationName.Modified || this.txtPassword.Modified || this.txtBurglarAlarmPassword.Modified || this.chkDoesExpire.Checked != this.Configuration.options.expirationdateSpecified || this.chkDoesExpire.Checked && this.dtpExpiration.Value != this.Configuration.options.expirationdate || this.grpSendDateTime.Enabled && (this.chkSendAtStartup.Checked != this.Configuration.options.senddatetime.atstartup || this.chkSendAfterModification.Checked != this.Configuration.options.senddatetime.aftermodification)));
            this.Configuration.name = this.txtInstallationName.Text.Trim();
            this.Configuration.options.password = this.txtPassword.Text;
            this.Configuration.options.burglaralarmpassword = this.txtBurglarAlarmPassword.Text;
            this.Configuration.options.expirationdateSpecified = this.chkDoesExpire.Checked;
            // The picker's date is stored even when expiry is unchecked; the flag on the line
            // above says whether that date applies.
            this.Configuration.options.expirationdate = this.dtpExpiration.Value;
            // When the group is disabled, senddatetime may be null, so skipping this block avoids
            // reading it and leaves the stored flags as they were.
            if (this.grpSendDateTime.Enabled)
            {
                this.Configuration.options.senddatetime.atstartup = this.chkSendAtStartup.Checked;
                this.Configuration.options.senddatetime.aftermodification = this.chkSendAfterModification.Checked;
            }
            // The node caption is the resource prefix followed by the trimmed name, so
            // AssociatedTreeNode must be set before Save runs.
            this.AssociatedTreeNode.Text = Zenbeto.KNXApp.XMLGenerator.Properties.Resources.InstallationColon + this.Configuration.name;
        }

        public override void Populate()
        {
            this.txtInstallationName.Text = this.Configuration.name;
            this.txtPassword.Text = this.Configuration.options.password;
            this.txtBurglarAlarmPassword.Text = this.Configuration.options.burglaralarmpassword;
            // Enabled only when the burglar alarm has at least one general entry and at least one
            // area entry. The && chain stops at the first null.
            this.txtBurglarAlarmPassword.Enabled = (this.Configuration.burglaralarm != null && this.Configuration.burglaralarm.general != null && this.Configuration.burglaralarm.general.Length > 0 && this.Configuration.burglaralarm.area != null && this.Configuration.burglaralarm.area.Length > 0);
            this.lblBurglarAlarmPassword.Enabled = this.txtBurglarAlarmPassword.Enabled;
            // Enabled only when at least one communication object is configured for sending date
            // and time.
            this.grpSendDateTime.Enabled = (this.Configuration.options.senddatetime != null && this.Configuration.options.senddatetime.comobj != null && this.Configuration.options.senddatetime.comobj.Length > 0);
            // If the group is disabled, the && stops before senddatetime is read, so the box is
            // unchecked even when senddatetime is null.
            this.chkSendAfterModification.Checked = (this.grpSendDateTime.Enabled && this.Configuration.options.senddatetime.aftermodification);
            this.chkSendAtStartup.Checked = (this.grpSendDateTime.Enabled && this.Configuration.options.senddatetime.atstartup);
            this.chkDoesExpire.Checked = this.Configuration.options.expirationdateSpecified;
            // The picker keeps its current value when no date is specified, because the stored
            // date does not apply then.
            if (this.chkDoesExpire.Checked)
            {
                this.dtpExpiration.Value = this.Configuration.options.expirationdate;
            }
            this.dtpExpiration.Enabled = this.chkDoesExpire.Checked;
        }

        /// <summary>
        /// Keeps the picker usable only while expiry is checked, the same rule Populate applies.
        /// </summary>
        private void chkDoesExpire_CheckedChanged(object sender, EventArgs e)
        {
            this.dtpExpiration.Enabled = this.chkDoesExpire.Checked;
        }

        private void txtInstallationName_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A blank or whitespace-only name cancels validation, which keeps focus in the box. Save
        /// trims the name the same way.
        /// </summary>
        private void txtInstallationName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = (this.txtInstallationName.Text.Trim() == "");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ctlInstallationOptions));
            this.grpSendDateTime = new GroupBox();
            this.chkSendAfterModification = new CheckBox();
            this.chkSendAtStartup = new CheckBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lblInstallationName = new Label();
            this.lblExpirationDate = new Label();
            this.panel2 = new Panel();
            this.txtBurglarAlarmPassword = new TextBox();
            this.lblBurglarAlarmPassword = new Label();
            this.lblPassword = new Label();
            this.panel1 = new Panel();
            this.txtPassword = new TextBox();
            this.panel3 = new Panel();
            this.chkDoesExpire = new CheckBox();
            this.dtpExpiration = new DateTimePicker();
            this.panel4 = new Panel();
            this.txtInstallationName = new TextBox();
            this.grpSendDateTime.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            //
            // grpSendDateTime
            //
            resources.ApplyResources(this.grpSendDateTime, "grpSendDateTime");
            this.grpSendDateTime.Controls.Add(this.chkSendAfterModification);
            this.grpSendDateTime.Controls.Add(this.chkSendAtStartup);
            this.grpSendDateTime.Name = "grpSendDateTime";
            this.grpSendDateTime.TabStop = false;
            //
            // chkSendAfterModification
            //
            resources.ApplyResources(this.chkSendAfterModification, "chkSendAfterModification");
            this.chkSendAfterModification.Name = "chkSendAfterModification";
            this.chkSendAfterModification.UseVisualStyleBackColor = true;
            //
            // chkSendAtStartup
            //
            resources.ApplyResources(this.chkSendAtStartup, "chkSendAtStartup");
            this.chkSendAtStartup.Name = "chkSendAtStartup";
            this.chkSendAtStartup.UseVisualStyleBackColor = true;
            //
            // tableLayoutPanel1
            //
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblInstallationName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblExpirationDate, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblBurglarAlarmPassword, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblPassword, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            //
            // lblInstallationName
            //
            resources.ApplyResources(this.lblInstallationName, "lblInstallationName");
            this.lblInstallationName.Name = "lblInstallationName";
            //
            // lblExpirationDate
            //
            resources.ApplyResources(this.lblExpirationDate, "lblExpirationDate");
            this.lblExpirationDate.Name = "lblExpirationDate";
            //
            // panel2
            //
            this.panel2.Controls.Add(this.txtBurglarAlarmPassword);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            //
            // txtBurglarAlarmPassword
            //
            resources.ApplyResources(this.txtBurglarAlarmPassword, "txtBurglarAlarmPassword");
            this.txtBurglarAlarmPassword.Name = "txtBurglarAlarmPassword";
            //
            // lblBurglarAlarmPassword
            //
            resources.ApplyResources(this.lblBurglarAlarmPassword, "lblBurglarAlarmPassword");
            this.lblBurglarAlarmPassword.Name = "lblBurglarAlarmPassword";
            //
            // lblPassword
            //
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Name = "lblPassword";
            //
            // panel1
            //
            this.panel1.Controls.Add(this.txtPassword);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            //
            // txtPassword
            //
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.Name = "txtPassword";
            //
            // panel3
            //
            this.panel3.Controls.Add(this.chkDoesExpire);
            this.panel3.Controls.Add(this.dtpExpiration);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            //
            // chkDoesExpire
            //
            resources.ApplyResources(this.chkDoesExpire, "chkDoesExpire");
            this.chkDoesExpire.Name = "chkDoesExpire";
            this.chkDoesExpire.UseVisualStyleBackColor = true;
            this.chkDoesExpire.CheckedChanged += new EventHandler(this.chkDoesExpire_CheckedChanged);
            //
            // dtpExpiration
            //
            resources.ApplyResources(this.dtpExpiration, "dtpExpiration");
            this.dtpExpiration.Name = "dtpExpiration";
            //
            // panel4
            //
            this.panel4.Controls.Add(this.txtInstallationName);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            //
            // txtInstallationName
            //
            resources.ApplyResources(this.txtInstallationName, "txtInstallationName");
            this.txtInstallationName.Name = "txtInstallationName";
            this.txtInstallationName.Leave += new EventHandler(this.txtInstallationName_Leave);
            this.txtInstallationName.Validating += new CancelEventHandler(this.txtInstallationName_Validating);
            //
            // ctlInstallationOptions
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grpSendDateTime);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ctlInstallationOptions";
            this.grpSendDateTime.ResumeLayout(false);
            this.grpSendDateTime.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
