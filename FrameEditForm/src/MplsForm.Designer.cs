namespace FrameEditForm
{
    partial class MplsForm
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
            this.button_mpls_remove = new System.Windows.Forms.Button();
            this.button_mpls_append = new System.Windows.Forms.Button();
            this.cFpSpread_mpls = new FarPoint.Win.Spread.FpSpread();
            this.cFpSpread1_Sheet_mpls = new FarPoint.Win.Spread.SheetView();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_type = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread_mpls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread1_Sheet_mpls)).BeginInit();
            this.SuspendLayout();
            // 
            // button_mpls_remove
            // 
            this.button_mpls_remove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_mpls_remove.Location = new System.Drawing.Point(576, 45);
            this.button_mpls_remove.Name = "button_mpls_remove";
            this.button_mpls_remove.Size = new System.Drawing.Size(34, 27);
            this.button_mpls_remove.TabIndex = 5;
            this.button_mpls_remove.Text = "-";
            this.button_mpls_remove.UseVisualStyleBackColor = true;
            this.button_mpls_remove.Click += new System.EventHandler(this.button_mpls_remove_Click);
            // 
            // button_mpls_append
            // 
            this.button_mpls_append.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_mpls_append.Location = new System.Drawing.Point(576, 12);
            this.button_mpls_append.Name = "button_mpls_append";
            this.button_mpls_append.Size = new System.Drawing.Size(34, 27);
            this.button_mpls_append.TabIndex = 4;
            this.button_mpls_append.Text = "+";
            this.button_mpls_append.UseVisualStyleBackColor = true;
            this.button_mpls_append.Click += new System.EventHandler(this.button_mpls_append_Click);
            // 
            // cFpSpread_mpls
            // 
            this.cFpSpread_mpls.AccessibleDescription = "cFpSpread_mpls, Sheet1, Row 0, Column 0, ";
            this.cFpSpread_mpls.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cFpSpread_mpls.AutoClipboard = false;
            this.cFpSpread_mpls.ButtonDrawMode = FarPoint.Win.Spread.ButtonDrawModes.CurrentCell;
            this.cFpSpread_mpls.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.cFpSpread_mpls.EditModeReplace = true;
            this.cFpSpread_mpls.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.cFpSpread_mpls.Location = new System.Drawing.Point(12, 12);
            this.cFpSpread_mpls.Name = "cFpSpread_mpls";
            this.cFpSpread_mpls.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.cFpSpread_mpls.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.cFpSpread1_Sheet_mpls});
            this.cFpSpread_mpls.Size = new System.Drawing.Size(558, 261);
            this.cFpSpread_mpls.TabIndex = 3;
            this.cFpSpread_mpls.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // cFpSpread1_Sheet_mpls
            // 
            this.cFpSpread1_Sheet_mpls.Reset();
            this.cFpSpread1_Sheet_mpls.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.cFpSpread1_Sheet_mpls.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.cFpSpread1_Sheet_mpls.ColumnCount = 4;
            this.cFpSpread1_Sheet_mpls.RowCount = 1;
            this.cFpSpread1_Sheet_mpls.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.cFpSpread1_Sheet_mpls.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.cFpSpread1_Sheet_mpls.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.cFpSpread1_Sheet_mpls.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.cFpSpread1_Sheet_mpls.ColumnHeader.Cells.Get(0, 0).Value = "Label #";
            this.cFpSpread1_Sheet_mpls.ColumnHeader.Cells.Get(0, 1).Value = "MPLS Label";
            this.cFpSpread1_Sheet_mpls.ColumnHeader.Cells.Get(0, 2).Value = "Experiential Use";
            this.cFpSpread1_Sheet_mpls.ColumnHeader.Cells.Get(0, 3).Value = "Time to Live";
            this.cFpSpread1_Sheet_mpls.Columns.Get(0).Label = "Label #";
            this.cFpSpread1_Sheet_mpls.Columns.Get(0).Locked = true;
            this.cFpSpread1_Sheet_mpls.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.cFpSpread1_Sheet_mpls.Columns.Get(0).Width = 87F;
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType1 = new FarPoint.Win.Spread.CellType.NumberCellType();
            numberCellType1.AllowEditorVerticalAlign = true;
            numberCellType1.DecimalPlaces = 0;
            numberCellType1.EnableSubEditor = false;
            numberCellType1.MaximumValue = 1048575D;
            numberCellType1.MinimumValue = 0D;
            this.cFpSpread1_Sheet_mpls.Columns.Get(1).CellType = numberCellType1;
            this.cFpSpread1_Sheet_mpls.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.cFpSpread1_Sheet_mpls.Columns.Get(1).Label = "MPLS Label";
            this.cFpSpread1_Sheet_mpls.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.cFpSpread1_Sheet_mpls.Columns.Get(1).Width = 111F;
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType2 = new FarPoint.Win.Spread.CellType.NumberCellType();
            numberCellType2.AllowEditorVerticalAlign = true;
            numberCellType2.DecimalPlaces = 0;
            numberCellType2.EnableSubEditor = false;
            numberCellType2.MaximumValue = 7D;
            numberCellType2.MinimumValue = 0D;
            this.cFpSpread1_Sheet_mpls.Columns.Get(2).CellType = numberCellType2;
            this.cFpSpread1_Sheet_mpls.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.cFpSpread1_Sheet_mpls.Columns.Get(2).Label = "Experiential Use";
            this.cFpSpread1_Sheet_mpls.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.cFpSpread1_Sheet_mpls.Columns.Get(2).Width = 114F;
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType3 = new FarPoint.Win.Spread.CellType.NumberCellType();
            numberCellType3.AllowEditorVerticalAlign = true;
            numberCellType3.DecimalPlaces = 0;
            numberCellType3.EnableSubEditor = false;
            numberCellType3.MaximumValue = 255D;
            numberCellType3.MinimumValue = 0D;
            this.cFpSpread1_Sheet_mpls.Columns.Get(3).CellType = numberCellType3;
            this.cFpSpread1_Sheet_mpls.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.cFpSpread1_Sheet_mpls.Columns.Get(3).Label = "Time to Live";
            this.cFpSpread1_Sheet_mpls.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.cFpSpread1_Sheet_mpls.Columns.Get(3).Width = 105F;
            this.cFpSpread1_Sheet_mpls.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.cFpSpread1_Sheet_mpls.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.cFpSpread1_Sheet_mpls.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.cFpSpread1_Sheet_mpls.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.cFpSpread1_Sheet_mpls.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.cFpSpread1_Sheet_mpls.RowHeader.Columns.Default.Resizable = false;
            this.cFpSpread1_Sheet_mpls.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 289);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 14);
            this.label1.TabIndex = 6;
            this.label1.Text = "Payload Type";
            // 
            // comboBox_type
            // 
            this.comboBox_type.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_type.FormattingEnabled = true;
            this.comboBox_type.Location = new System.Drawing.Point(98, 286);
            this.comboBox_type.Name = "comboBox_type";
            this.comboBox_type.Size = new System.Drawing.Size(250, 22);
            this.comboBox_type.TabIndex = 7;
            // 
            // MplsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(617, 316);
            this.Controls.Add(this.comboBox_type);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button_mpls_remove);
            this.Controls.Add(this.button_mpls_append);
            this.Controls.Add(this.cFpSpread_mpls);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "MplsForm";
            this.Text = "MPLS";
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread_mpls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread1_Sheet_mpls)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button_mpls_remove;
        private System.Windows.Forms.Button button_mpls_append;
        private FarPoint.Win.Spread.FpSpread cFpSpread_mpls;
        private FarPoint.Win.Spread.SheetView cFpSpread1_Sheet_mpls;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_type;
    }
}
