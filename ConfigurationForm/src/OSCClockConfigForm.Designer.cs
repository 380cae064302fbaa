using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace ConfigurationForm
{
    partial class OSCClockConfigForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.label_titel = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_default = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_port_map = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_port_reset = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_apply = new System.Windows.Forms.ToolStripButton();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.contextMenuStrip_group_ppm_cfg = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_ppm = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.contextMenuStrip_group_ppm_cfg.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_titel
            // 
            this.label_titel.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_titel.Font = new System.Drawing.Font("Times New Roman", 15.5F, System.Drawing.FontStyle.Bold);
            this.label_titel.Location = new System.Drawing.Point(0, 0);
            this.label_titel.Name = "label_titel";
            this.label_titel.Size = new System.Drawing.Size(435, 24);
            this.label_titel.TabIndex = 6;
            this.label_titel.Text = "OSC Clock Setting";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_default,
            this.toolStripButton_port_map,
            this.toolStripButton_port_reset,
            this.toolStripButton_apply});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(435, 25);
            this.toolStrip1.TabIndex = 8;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripButton_default
            // 
            this.toolStripButton_default.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_default.Image = global::ConfigurationForm.Properties.Resources.LoadDef;
            this.toolStripButton_default.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_default.Name = "toolStripButton_default";
            this.toolStripButton_default.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_default.Text = "Set to Default";
            // 
            // toolStripButton_port_map
            // 
            this.toolStripButton_port_map.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_port_map.Image = global::ConfigurationForm.Properties.Resources.selport;
            this.toolStripButton_port_map.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_port_map.Name = "toolStripButton_port_map";
            this.toolStripButton_port_map.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_port_map.Text = "Assign Port Map";
            this.toolStripButton_port_map.Visible = false;
            // 
            // toolStripButton_port_reset
            // 
            this.toolStripButton_port_reset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_port_reset.Image = global::ConfigurationForm.Properties.Resources.resetport;
            this.toolStripButton_port_reset.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_port_reset.Name = "toolStripButton_port_reset";
            this.toolStripButton_port_reset.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_port_reset.Text = "Reset Port Map";
            this.toolStripButton_port_reset.Visible = false;
            // 
            // toolStripButton_apply
            // 
            this.toolStripButton_apply.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.toolStripButton_apply.Image = global::ConfigurationForm.Properties.Resources.Apply;
            this.toolStripButton_apply.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_apply.Name = "toolStripButton_apply";
            this.toolStripButton_apply.Size = new System.Drawing.Size(61, 22);
            this.toolStripButton_apply.Text = "Apply";
            this.toolStripButton_apply.ToolTipText = "Apply All";
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, ";
            this.fpSpread1.ButtonDrawMode = FarPoint.Win.Spread.ButtonDrawModes.CurrentCell;
            this.fpSpread1.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread1.Location = new System.Drawing.Point(0, 49);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.Size = new System.Drawing.Size(435, 259);
            this.fpSpread1.TabIndex = 28;
            this.fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread1.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread1_Change);
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            this.fpSpread1.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread1_ButtonClicked);
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnCount = 50;
            this.fpSpread1_Sheet1.RowCount = 0;
            this.fpSpread1_Sheet1.ActiveColumnIndex = -1;
            this.fpSpread1_Sheet1.ActiveRowIndex = -1;
            this.fpSpread1_Sheet1.AutoGenerateColumns = false;
            this.fpSpread1_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread1_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.fpSpread1_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread1_Sheet1.ColumnHeader.Rows.Get(0).Height = 23F;
            this.fpSpread1_Sheet1.DataAutoCellTypes = false;
            this.fpSpread1_Sheet1.DataAutoSizeColumns = false;
            this.fpSpread1_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSpread1_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread1_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpread1_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread1_Sheet1.LockFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.fpSpread1_Sheet1.NullFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.RowHeader.Columns.Get(0).Width = 43F;
            this.fpSpread1_Sheet1.SelectionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // contextMenuStrip_group_ppm_cfg
            // 
            this.contextMenuStrip_group_ppm_cfg.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_ppm});
            this.contextMenuStrip_group_ppm_cfg.Name = "contextMenuStrip_group_ppm_cfg";
            this.contextMenuStrip_group_ppm_cfg.Size = new System.Drawing.Size(228, 26);
            this.contextMenuStrip_group_ppm_cfg.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_ppm
            // 
            this.toolStripMenuItem_ppm.Name = "toolStripMenuItem_ppm";
            this.toolStripMenuItem_ppm.Size = new System.Drawing.Size(227, 22);
            this.toolStripMenuItem_ppm.Text = "Group ppm Configuration";
            // 
            // OSCClockConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(435, 308);
            this.Controls.Add(this.fpSpread1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.label_titel);
            this.Name = "OSCClockConfigForm";
            this.Text = "OSC Clock Setting";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BSOSCClockConfigForm_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.contextMenuStrip_group_ppm_cfg.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label_titel;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton_default;
        private System.Windows.Forms.ToolStripButton toolStripButton_port_map;
        private System.Windows.Forms.ToolStripButton toolStripButton_port_reset;
        private System.Windows.Forms.ToolStripButton toolStripButton_apply;

        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_group_ppm_cfg;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ppm;
    }
}
