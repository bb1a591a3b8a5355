namespace Zenbeto.KNXApp.XMLGenerator
{
	partial class frmEditGroupAddresses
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditGroupAddresses));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			this.label1 = new System.Windows.Forms.Label();
			this.dgvComobjs = new System.Windows.Forms.DataGridView();
			this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colType = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.colDirection = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.colSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colAddresses = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colMeta = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cmdApply = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdAddHVACStatus = new System.Windows.Forms.Button();
			this.ctxmenuHvacValve = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ctxmnuHeatCoolState = new System.Windows.Forms.ToolStripMenuItem();
			this.ctxmnuHeatState = new System.Windows.Forms.ToolStripMenuItem();
			this.ctxmnuCoolState = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.dgvComobjs)).BeginInit();
			this.ctxmenuHvacValve.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// dgvComobjs
			// 
			this.dgvComobjs.AllowUserToAddRows = false;
			this.dgvComobjs.AllowUserToDeleteRows = false;
			this.dgvComobjs.AllowUserToResizeRows = false;
			resources.ApplyResources(this.dgvComobjs, "dgvComobjs");
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvComobjs.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvComobjs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvComobjs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colType,
            this.colDirection,
            this.colSize,
            this.colAddresses,
            this.colUnit,
            this.colMeta});
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvComobjs.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgvComobjs.MultiSelect = false;
			this.dgvComobjs.Name = "dgvComobjs";
			this.dgvComobjs.RowHeadersVisible = false;
			this.dgvComobjs.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvComobjs_CellEndEdit);
			// 
			// colIndex
			// 
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.colIndex.DefaultCellStyle = dataGridViewCellStyle3;
			this.colIndex.FillWeight = 30F;
			this.colIndex.Frozen = true;
			resources.ApplyResources(this.colIndex, "colIndex");
			this.colIndex.Name = "colIndex";
			this.colIndex.ReadOnly = true;
			this.colIndex.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// colType
			// 
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.colType.DefaultCellStyle = dataGridViewCellStyle4;
			this.colType.FillWeight = 150F;
			resources.ApplyResources(this.colType, "colType");
			this.colType.Name = "colType";
			this.colType.ReadOnly = true;
			// 
			// colDirection
			// 
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.colDirection.DefaultCellStyle = dataGridViewCellStyle5;
			this.colDirection.FillWeight = 60F;
			resources.ApplyResources(this.colDirection, "colDirection");
			this.colDirection.Name = "colDirection";
			this.colDirection.ReadOnly = true;
			// 
			// colSize
			// 
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.colSize.DefaultCellStyle = dataGridViewCellStyle6;
			resources.ApplyResources(this.colSize, "colSize");
			this.colSize.Name = "colSize";
			this.colSize.ReadOnly = true;
			// 
			// colAddresses
			// 
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.colAddresses.DefaultCellStyle = dataGridViewCellStyle7;
			this.colAddresses.FillWeight = 150F;
			resources.ApplyResources(this.colAddresses, "colAddresses");
			this.colAddresses.Name = "colAddresses";
			// 
			// colUnit
			// 
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.colUnit.DefaultCellStyle = dataGridViewCellStyle8;
			this.colUnit.FillWeight = 70F;
			resources.ApplyResources(this.colUnit, "colUnit");
			this.colUnit.Name = "colUnit";
			this.colUnit.ReadOnly = true;
			// 
			// colMeta
			// 
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.colMeta.DefaultCellStyle = dataGridViewCellStyle9;
			this.colMeta.FillWeight = 200F;
			resources.ApplyResources(this.colMeta, "colMeta");
			this.colMeta.Name = "colMeta";
			this.colMeta.ReadOnly = true;
			// 
			// cmdApply
			// 
			resources.ApplyResources(this.cmdApply, "cmdApply");
			this.cmdApply.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdApply.Name = "cmdApply";
			this.cmdApply.UseVisualStyleBackColor = true;
			// 
			// cmdCancel
			// 
			resources.ApplyResources(this.cmdCancel, "cmdCancel");
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
			// 
			// cmdAddHVACStatus
			// 
			resources.ApplyResources(this.cmdAddHVACStatus, "cmdAddHVACStatus");
			this.cmdAddHVACStatus.Name = "cmdAddHVACStatus";
			this.cmdAddHVACStatus.UseVisualStyleBackColor = true;
			this.cmdAddHVACStatus.Click += new System.EventHandler(this.cmdAddHVACStatus_Click);
			// 
			// ctxmenuHvacValve
			// 
			this.ctxmenuHvacValve.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctxmnuHeatCoolState,
            this.ctxmnuHeatState,
            this.ctxmnuCoolState});
			this.ctxmenuHvacValve.Name = "ctxmenuHvacValve";
			resources.ApplyResources(this.ctxmenuHvacValve, "ctxmenuHvacValve");
			// 
			// ctxmnuHeatCoolState
			// 
			this.ctxmnuHeatCoolState.Name = "ctxmnuHeatCoolState";
			resources.ApplyResources(this.ctxmnuHeatCoolState, "ctxmnuHeatCoolState");
			this.ctxmnuHeatCoolState.Click += new System.EventHandler(this.ctxmnuHeatCoolState_Click);
			// 
			// ctxmnuHeatState
			// 
			this.ctxmnuHeatState.Name = "ctxmnuHeatState";
			resources.ApplyResources(this.ctxmnuHeatState, "ctxmnuHeatState");
			this.ctxmnuHeatState.Click += new System.EventHandler(this.ctxmnuHeatState_Click);
			// 
			// ctxmnuCoolState
			// 
			this.ctxmnuCoolState.Name = "ctxmnuCoolState";
			resources.ApplyResources(this.ctxmnuCoolState, "ctxmnuCoolState");
			this.ctxmnuCoolState.Click += new System.EventHandler(this.ctxmnuCoolState_Click);
			// 
			// frmEditGroupAddresses
			// 
			this.AcceptButton = this.cmdApply;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cmdCancel;
			this.Controls.Add(this.cmdAddHVACStatus);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdApply);
			this.Controls.Add(this.dgvComobjs);
			this.Controls.Add(this.label1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmEditGroupAddresses";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.dgvComobjs)).EndInit();
			this.ctxmenuHvacValve.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DataGridView dgvComobjs;
		private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
		private System.Windows.Forms.DataGridViewComboBoxColumn colType;
		private System.Windows.Forms.DataGridViewComboBoxColumn colDirection;
		private System.Windows.Forms.DataGridViewTextBoxColumn colSize;
		private System.Windows.Forms.DataGridViewTextBoxColumn colAddresses;
		private System.Windows.Forms.DataGridViewTextBoxColumn colUnit;
		private System.Windows.Forms.DataGridViewTextBoxColumn colMeta;
		private System.Windows.Forms.Button cmdApply;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdAddHVACStatus;
		private System.Windows.Forms.ContextMenuStrip ctxmenuHvacValve;
		private System.Windows.Forms.ToolStripMenuItem ctxmnuHeatCoolState;
		private System.Windows.Forms.ToolStripMenuItem ctxmnuHeatState;
		private System.Windows.Forms.ToolStripMenuItem ctxmnuCoolState;
	}
}
