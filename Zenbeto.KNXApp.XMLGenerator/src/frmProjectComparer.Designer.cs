namespace Zenbeto.KNXApp.XMLGenerator
{
    partial class frmProjectComparer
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProjectComparer));
            this.lblDiff = new System.Windows.Forms.Label();
            this.tvDiff = new System.Windows.Forms.TreeView();
            this.cmdApplyChanges = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdSelectAll = new System.Windows.Forms.Button();
            this.cmdDeselectAll = new System.Windows.Forms.Button();
            this.chkShowNameChanges = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblDiff
            // 
            resources.ApplyResources(this.lblDiff, "lblDiff");
            this.lblDiff.Name = "lblDiff";
            // 
            // tvDiff
            // 
            resources.ApplyResources(this.tvDiff, "tvDiff");
            this.tvDiff.CheckBoxes = true;
            this.tvDiff.Name = "tvDiff";
            this.tvDiff.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvDiff_AfterCheck);
            // 
            // cmdApplyChanges
            // 
            resources.ApplyResources(this.cmdApplyChanges, "cmdApplyChanges");
            this.cmdApplyChanges.Name = "cmdApplyChanges";
            this.cmdApplyChanges.UseVisualStyleBackColor = true;
            this.cmdApplyChanges.Click += new System.EventHandler(this.cmdApplyChanges_Click);
            // 
            // cmdCancel
            // 
            resources.ApplyResources(this.cmdCancel, "cmdCancel");
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // cmdSelectAll
            // 
            resources.ApplyResources(this.cmdSelectAll, "cmdSelectAll");
            this.cmdSelectAll.Name = "cmdSelectAll";
            this.cmdSelectAll.UseVisualStyleBackColor = true;
            this.cmdSelectAll.Click += new System.EventHandler(this.cmdSelectAll_Click);
            // 
            // cmdDeselectAll
            // 
            resources.ApplyResources(this.cmdDeselectAll, "cmdDeselectAll");
            this.cmdDeselectAll.Name = "cmdDeselectAll";
            this.cmdDeselectAll.UseVisualStyleBackColor = true;
            this.cmdDeselectAll.Click += new System.EventHandler(this.cmdDeselectAll_Click);
            // 
            // chkShowNameChanges
            // 
            resources.ApplyResources(this.chkShowNameChanges, "chkShowNameChanges");
            this.chkShowNameChanges.Checked = true;
            this.chkShowNameChanges.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowNameChanges.Name = "chkShowNameChanges";
            this.chkShowNameChanges.UseVisualStyleBackColor = true;
            this.chkShowNameChanges.CheckedChanged += new System.EventHandler(this.chkShowNameChanges_CheckedChanged);
            // 
            // frmProjectComparer
            // 
            this.AcceptButton = this.cmdApplyChanges;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.Controls.Add(this.chkShowNameChanges);
            this.Controls.Add(this.cmdDeselectAll);
            this.Controls.Add(this.cmdSelectAll);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdApplyChanges);
            this.Controls.Add(this.tvDiff);
            this.Controls.Add(this.lblDiff);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProjectComparer";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblDiff;
        private System.Windows.Forms.TreeView tvDiff;
        private System.Windows.Forms.Button cmdApplyChanges;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdSelectAll;
        private System.Windows.Forms.Button cmdDeselectAll;
        private System.Windows.Forms.CheckBox chkShowNameChanges;
    }
}
