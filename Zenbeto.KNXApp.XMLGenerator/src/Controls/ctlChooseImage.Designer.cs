namespace Zenbeto.KNXApp.XMLGenerator.Controls
{
    partial class ctlChooseImage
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlChooseImage));
            this.cmdBrowse = new System.Windows.Forms.Button();
            this.ofdSelectImage = new System.Windows.Forms.OpenFileDialog();
            this.cmdDeleteIcon = new System.Windows.Forms.Button();
            this.flpBottomBar = new System.Windows.Forms.FlowLayoutPanel();
            this.chkShowAll = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabsSelectImage = new System.Windows.Forms.TabControl();
            this.tabPreview = new System.Windows.Forms.TabPage();
            this.tabGrid = new System.Windows.Forms.TabPage();
            this.dgvImages = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.ttBaloon = new System.Windows.Forms.ToolTip(this.components);
            this.flpBottomBar.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabsSelectImage.SuspendLayout();
            this.tabGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvImages)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdBrowse
            // 
            resources.ApplyResources(this.cmdBrowse, "cmdBrowse");
            this.cmdBrowse.Name = "cmdBrowse";
            this.ttBaloon.SetToolTip(this.cmdBrowse, resources.GetString("cmdBrowse.ToolTip"));
            this.cmdBrowse.UseVisualStyleBackColor = true;
            this.cmdBrowse.Click += new System.EventHandler(this.cmdBrowse_Click);
            // 
            // ofdSelectImage
            // 
            this.ofdSelectImage.DefaultExt = "png";
            resources.ApplyResources(this.ofdSelectImage, "ofdSelectImage");
            // 
            // cmdDeleteIcon
            // 
            resources.ApplyResources(this.cmdDeleteIcon, "cmdDeleteIcon");
            this.cmdDeleteIcon.Name = "cmdDeleteIcon";
            this.cmdDeleteIcon.UseVisualStyleBackColor = true;
            this.cmdDeleteIcon.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // flpBottomBar
            // 
            this.flpBottomBar.Controls.Add(this.cmdBrowse);
            this.flpBottomBar.Controls.Add(this.cmdDeleteIcon);
            this.flpBottomBar.Controls.Add(this.chkShowAll);
            resources.ApplyResources(this.flpBottomBar, "flpBottomBar");
            this.flpBottomBar.Name = "flpBottomBar";
            this.flpBottomBar.Resize += new System.EventHandler(this.flpBottomBar_Resize);
            // 
            // chkShowAll
            // 
            this.chkShowAll.AutoEllipsis = true;
            resources.ApplyResources(this.chkShowAll, "chkShowAll");
            this.chkShowAll.Name = "chkShowAll";
            this.chkShowAll.UseVisualStyleBackColor = true;
            this.chkShowAll.CheckedChanged += new System.EventHandler(this.chkShowAll_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tabsSelectImage);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // tabsSelectImage
            // 
            this.tabsSelectImage.Controls.Add(this.tabPreview);
            this.tabsSelectImage.Controls.Add(this.tabGrid);
            resources.ApplyResources(this.tabsSelectImage, "tabsSelectImage");
            this.tabsSelectImage.Name = "tabsSelectImage";
            this.tabsSelectImage.SelectedIndex = 0;
            this.tabsSelectImage.SelectedIndexChanged += new System.EventHandler(this.tabsSelectImage_SelectedIndexChanged);
            // 
            // tabPreview
            // 
            resources.ApplyResources(this.tabPreview, "tabPreview");
            this.tabPreview.Name = "tabPreview";
            this.tabPreview.UseVisualStyleBackColor = true;
            // 
            // tabGrid
            // 
            this.tabGrid.Controls.Add(this.dgvImages);
            resources.ApplyResources(this.tabGrid, "tabGrid");
            this.tabGrid.Name = "tabGrid";
            this.tabGrid.UseVisualStyleBackColor = true;
            // 
            // dgvImages
            // 
            this.dgvImages.AllowUserToAddRows = false;
            this.dgvImages.AllowUserToDeleteRows = false;
            this.dgvImages.AllowUserToResizeColumns = false;
            this.dgvImages.AllowUserToResizeRows = false;
            this.dgvImages.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvImages.ColumnHeadersVisible = false;
            this.dgvImages.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            resources.ApplyResources(this.dgvImages, "dgvImages");
            this.dgvImages.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvImages.MultiSelect = false;
            this.dgvImages.Name = "dgvImages";
            this.dgvImages.ReadOnly = true;
            this.dgvImages.RowHeadersVisible = false;
            this.dgvImages.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dgvImages.RowTemplate.Height = 100;
            this.dgvImages.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvImages.ShowEditingIcon = false;
            this.dgvImages.StandardTab = true;
            this.dgvImages.SelectionChanged += new System.EventHandler(this.dgvImages_SelectionChanged);
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // ttBaloon
            // 
            this.ttBaloon.AutoPopDelay = 5000;
            this.ttBaloon.InitialDelay = 100;
            this.ttBaloon.IsBalloon = true;
            this.ttBaloon.ReshowDelay = 100;
            // 
            // ctlChooseImage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.flpBottomBar);
            this.Name = "ctlChooseImage";
            this.flpBottomBar.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabsSelectImage.ResumeLayout(false);
            this.tabGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvImages)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button cmdBrowse;
        private System.Windows.Forms.OpenFileDialog ofdSelectImage;
        private System.Windows.Forms.Button cmdDeleteIcon;
        private System.Windows.Forms.FlowLayoutPanel flpBottomBar;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabControl tabsSelectImage;
        private System.Windows.Forms.TabPage tabPreview;
        private System.Windows.Forms.TabPage tabGrid;
        private System.Windows.Forms.DataGridView dgvImages;
        private System.Windows.Forms.DataGridViewImageColumn Column1;
        private System.Windows.Forms.DataGridViewImageColumn Column2;
        private System.Windows.Forms.ToolTip ttBaloon;
        private System.Windows.Forms.CheckBox chkShowAll;
    }
}
