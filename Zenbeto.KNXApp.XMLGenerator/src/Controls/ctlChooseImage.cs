/*
 * Lets the user pick an icon for the selected object. Populate copies its icon path into fileName,
 * shows a preview and fills a five-column grid with related icons, or with all icons when
 * chkShowAll is checked. Save writes fileName back. Grid selection, the browse dialog and
 * ResetIcon change only fileName and then call UpdatePreview, which also swaps the image of
 * AssociatedTreeNode. populationInProgress is a counter, so nested Populate and PopulateIconList
 * calls keep the grid and checkbox handlers idle until the outermost call ends.
 */
using Zenbeto.KNXApp.XMLGenerator.Utilities;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Zenbeto.KNXApp.XMLGenerator.Controls
{
    public partial class ctlChooseImage : GenericConfigurationPanel
    {
        /// <summary>
        /// Destination is dynamic, so icon and name are resolved at run time on whatever
        /// SelectedObject holds.
        /// </summary>
        dynamic Destination => SelectedObject;

        const int CELL_WIDTH = 110;
        const int CELL_HEIGHT = 110;
        const int CELLS_PER_ROW = 5;

        string fileName;

        /// <summary>
        /// deselectFirst is true while the delayed DoDeselect is pending. deselected stays true
        /// once DoDeselect has run, so the delayed deselect happens only once per control instance.
        /// </summary>
        bool deselectFirst;
        bool deselected;
        int populationInProgress;

        public ctlChooseImage()
        {
            InitializeComponent();

            // Keeps the cell template and style of the designer's first image column, then
            // replaces both designer columns with CELLS_PER_ROW columns of CELL_WIDTH.
            var template = dgvImages.Columns[0].CellTemplate;
            var style = dgvImages.Columns[0].DefaultCellStyle;
            dgvImages.Columns.Clear();
            for (int i = 0; i < CELLS_PER_ROW; i++)
            {
                dgvImages.Columns.Add(new DataGridViewColumn(template) { Width = CELL_WIDTH, DefaultCellStyle = style });
            }
            dgvImages.RowTemplate.Height = CELL_HEIGHT;
            dgvImages.RowTemplate.DefaultCellStyle.BackColor = Color.FromArgb(240, 240, 240);

            cmdDeleteIcon.Visible = Properties.Settings.Default.AllowEmptyIcons;
        }

        public override void Save()
        {
            // The comparison has to run before the assignment, or the object would never be marked
            // modified.
            Util.SetModified(Destination.icon != fileName);
            Destination.icon = fileName;
        }

        public override void Populate()
        {
            // The counter keeps chkShowAll_CheckedChanged from refilling the grid when the box is
            // unchecked below.
            populationInProgress++;
            fileName = Destination.icon;

            chkShowAll.Checked = false;
            UpdatePreview();
            PopulateIconList();
            // An empty preview means fileName is null or points to no file, so the grid tab opens
            // instead.
            tabsSelectImage.SelectedTab = tabsSelectImage.TabPages[tabPreview.BackgroundImage == null ? "tabGrid" : "tabPreview"];
            chkShowAll.Visible = tabsSelectImage.SelectedIndex == 1;
            populationInProgress--;
        }

        void PopulateIconList(bool related = true)
        {
            populationInProgress++;
            dgvImages.Rows.Clear();
            int i = 0;
            DataGridViewCell currCell = null;

            dgvImages.SuspendLayout();
            foreach (var iconPath in related ? IconUtil.EnumRelatedIcons(Destination) : IconUtil.AllIcons)
            {
                // Icon i goes to row i / 5, column i % 5. For example, i = 7 lands at row 1,
                // column 2, and a new row is added whenever i is a multiple of 5.
                if (i % CELLS_PER_ROW == 0) dgvImages.Rows.Add();
                var cell = dgvImages.Rows[i / CELLS_PER_ROW].Cells[i % CELLS_PER_ROW];
                cell.Value = IconUtil.CreateButton(IconUtil.LoadPicture(iconPath), 0.6, Properties.Settings.Default.HideNamesInList ? "" : Destination.name);
                dgvImages.Rows[i / CELLS_PER_ROW].Cells[i % CELLS_PER_ROW].Tag = iconPath;
                if (iconPath.Equals(Destination.icon, StringComparison.CurrentCultureIgnoreCase)) { currCell = dgvImages.Rows[i / CELLS_PER_ROW].Cells[i % CELLS_PER_ROW]; }
                i++;
            }
            if (dgvImages.Rows.Count > 0 )
            {
                // Cell [0,0] is cleared so that only the current icon's cell, if one matched,
                // stays selected. On the first fill the control is disabled and DoDeselect is
                // queued through DelayedInvoke with 100 to clear it again.
                dgvImages.Rows[0].Cells[0].Selected = false;
                if(currCell != null) currCell.Selected = true;
                if(!deselected)
                {
                    deselectFirst = true;
                    Enabled = false;
                    this.DelayedInvoke(100, DoDeselect);
                }                
            }

            // Pads the last row with NilButton. With 7 icons, columns 2 to 4 of row 1 get it, and
            // these cells have no Tag.
            if (i % CELLS_PER_ROW != 0)
            {
                for (int j = i % CELLS_PER_ROW; j < dgvImages.Columns.Count; j++)
                {
                    dgvImages.Rows[i / CELLS_PER_ROW].Cells[j].Value = IconUtil.NilButton;
                }
            }
            dgvImages.ResumeLayout();
            populationInProgress--;
        }

        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            // Defaults to the icons folder only when no initial directory is set.
            if (ofdSelectImage.InitialDirectory == "") ofdSelectImage.InitialDirectory = IconUtil.IconsDirFullPath;
            ofdSelectImage.FileName = fileName;
            // On cancel, fileName and the preview stay as they were. Otherwise the preview tab
            // shows the chosen file.
            if (ofdSelectImage.ShowDialog() == DialogResult.Cancel) return;
            tabsSelectImage.SelectedIndex = 0;
            fileName = ofdSelectImage.FileName;
            UpdatePreview();
        }

        void UpdatePreview()
        {
            // A null or missing path clears the preview and sets both node image keys to
            // "no_icon".
            if (fileName != null && File.Exists(fileName))
            {
                Image img = IconUtil.LoadPicture(fileName);
                tabPreview.BackgroundImage = IconUtil.CreateButton(img, 1, Destination.name);

                // gestisco l'icona nel treeview accanto
                Bitmap iconTV = IconUtil.LoadPicture(fileName, 16, 16);
                int imgIndex = AssociatedTreeNode.ImageIndex;
                // A node showing "no_icon" gets a new image appended and points to its index.
                // Otherwise the image at the node's current index is overwritten in place.
                if (AssociatedTreeNode.ImageKey == "no_icon")
                {
                    AssociatedTreeNode.TreeView.ImageList.Images.Add(IconUtil.CreateTreeviewIcon(iconTV));
                    imgIndex = AssociatedTreeNode.TreeView.ImageList.Images.Count - 1;
                }
                else
                {
                    AssociatedTreeNode.TreeView.ImageList.Images[imgIndex] = IconUtil.CreateTreeviewIcon(iconTV);
                }
                AssociatedTreeNode.SelectedImageIndex = AssociatedTreeNode.ImageIndex = imgIndex;
            }
            else
            {
                tabPreview.BackgroundImage = null;
                AssociatedTreeNode.SelectedImageKey = AssociatedTreeNode.ImageKey = "no_icon";
            }
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            ResetIcon();
        }

        public void ResetIcon()
        {
            // Only fileName is cleared; Destination.icon keeps its value until Save runs.
            fileName = null;
            UpdatePreview();
        }

        #region Handlers

        private void DoDeselect()
        {
            // Clears the first cell once and re-enables the control, which PopulateIconList
            // disabled.
            if (deselectFirst)
            {
                if (dgvImages.Rows.Count > 0) dgvImages.Rows[0].Cells[0].Selected = false;
                deselectFirst = false;
                deselected = true;
            }
            Enabled = true;
        }

        private void tabsSelectImage_SelectedIndexChanged(object sender, EventArgs e)
        {
            chkShowAll.Visible = tabsSelectImage.SelectedIndex == 1;
        }

        private void chkShowAll_CheckedChanged(object sender, EventArgs e)
        {
            // A checked box lists all icons and an unchecked one lists related icons only.
            if (populationInProgress > 0) return;
            Cursor = Cursors.WaitCursor;
            PopulateIconList(!chkShowAll.Checked);
            Cursor = Cursors.Default;
        }

        private void flpBottomBar_Resize(object sender, EventArgs e)
        {
            // The checkbox fills the space right of cmdBrowse minus 10. For example, a client
            // width of 400 and cmdBrowse.Right of 90 give 300.
            chkShowAll.Width = flpBottomBar.ClientSize.Width - cmdBrowse.Right - 10;
        }

        private void dgvImages_SelectionChanged(object sender, EventArgs e)
        {
            // Ignored while the delayed deselect is pending or the grid is being filled.
            if (!deselectFirst && populationInProgress == 0 && dgvImages.SelectedCells.Count > 0)
            {
                // Clicking a padding cell, which has no Tag, moves the selection to [0,0]. That
                // raises this handler again and picks that cell's icon.
                if (dgvImages.SelectedCells[0].Tag == null && (dgvImages.SelectedCells[0].RowIndex != 0 || dgvImages.SelectedCells[0].ColumnIndex != 0))
                {
                    dgvImages.Rows[0].Cells[0].Selected = true;
                }
                else
                {
                    fileName = dgvImages.SelectedCells[0].Tag as string;
                    UpdatePreview();
                }
            }
            System.Diagnostics.Debug.Print("SelectionChanged");
        }
        #endregion

    }
}
