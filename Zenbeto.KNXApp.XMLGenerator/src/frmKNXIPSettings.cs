/*
 * Edits a device's IP settings: read-only identity fields, a DHCP/static choice that enables the
 * three IP controls, and a TTL box. The caller fills the controls before showing the form, and
 * after Load any edit enables OK.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Zenbeto.KNXApp.XMLGenerator.Utilities;

namespace Zenbeto.KNXApp.XMLGenerator
{
  public partial class frmKNXIPSettings : Form
  {
    /// <summary>
    /// Stays false during Load, so change events fired by setup do not enable OK.
    /// </summary>
    private bool loaded = false;

    public frmKNXIPSettings()
    {
      InitializeComponent();
    }

    #region Events handlers
    private void frmKNXIPSettings_Load(object sender, EventArgs e)
    {
      ipAddressConfigured.Enabled = true;
      ipSubnetMaskConfigured.Enabled = true;
      ipDefGatewayConfigured.Enabled = true;

      if (Properties.Settings.Default.HideIPConnection)
      {
        this.tlpLayout.RowStyles[4].Height = 0;
      }

      // Syncs the IP controls with rbStatic; loaded is still false here, so OK is left alone.
      chkIPAssignement_CheckedChanged(null, EventArgs.Empty);

      // byte.Parse throws unless txtTTL already holds 0-255; the button shows only for TTLs below
      // 128, e.g. 64.
      cmdSetTTLToSuggestedValue.Visible = byte.Parse(txtTTL.Text) < 128;

      loaded = true;
    }

    private void chkIPAssignement_CheckedChanged(object sender, EventArgs e)
    {
      if (loaded)
        cmdOK.Enabled = true;

      ipAddressConfigured.Enabled = rbStatic.Checked;
      ipSubnetMaskConfigured.Enabled = rbStatic.Checked;
      ipDefGatewayConfigured.Enabled = rbStatic.Checked;
    }

    private void ipAddressConfigured_TextChanged(object sender, EventArgs e)
    {
      if (loaded)
        cmdOK.Enabled = true;
    }

    private static bool ValidateIPv4Address(IPAddress addr, bool admitEmpty = false)
    {
      var bytes = addr.GetAddressBytes();

      return !((bytes.All(x => x == 0) || bytes[0] == 0) && !admitEmpty ||
                     (bytes.All(x => x == 255) || bytes[0] == 127) ||
                     bytes[0] >= 224 && bytes[0] <= 239);
    }

    private void cmdOK_Click(object sender, EventArgs e)
    {
      if (rbStatic.Checked)
      {
        if (!ValidateIPv4Address(ipAddressConfigured.IPAddress) || !ValidateIPv4Address(ipSubnetMaskConfigured.IPAddress) ||
            !ValidateIPv4Address(ipDefGatewayConfigured.IPAddress, true))
        {
          this.ttTips.Show(new ArgumentException().Message, cmdOK, 3000);
          // Clearing cmdOK's DialogResult keeps the dialog open.
          this.DialogResult = DialogResult.None;
          return;
        }
      }

      TaskDialogs.PrettyMessageBox(this, Properties.Resources.RebootKNXIPInterfaceMsg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
    }

    private void txtTTL_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Backspace and other control characters pass; pasted text is checked in Validating.
      if ((e.KeyChar >= ' ') && ((e.KeyChar < '0') || (e.KeyChar > '9')))
        e.Handled = true;
    }

    private void txtTTL_Validating(object sender, CancelEventArgs e)
    {
      byte ttlValue;
      // TryParse rejects empty text and values above 255, e.g. 300; Cancel keeps focus here.
      e.Cancel = !byte.TryParse(txtTTL.Text, out ttlValue);

      if (e.Cancel)
      {
        TaskDialogs.PrettyMessageBox(this, new FormatException().Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
      }
    }

    private void txtTTL_TextChanged(object sender, EventArgs e)
    {
      if (loaded)
        cmdOK.Enabled = true;
    }

    private void cmdSetTTLToSuggestedValue_Click(object sender, EventArgs e)
    {
      txtTTL.Text = "128";
    }
    #endregion
  }
}
