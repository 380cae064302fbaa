namespace FrameEditForm
{
    partial class PimAddressForm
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
            FarPoint.Win.Spread.CellType.ComboBoxCellType comboBoxCellType1 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType1 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType1 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType2 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType3 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType2 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.RegularExpressionCellType regularExpressionCellType1 = new FarPoint.Win.Spread.CellType.RegularExpressionCellType();
            FarPoint.Win.Spread.CellType.MaskCellType maskCellType1 = new FarPoint.Win.Spread.CellType.MaskCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType3 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType4 = new FarPoint.Win.Spread.CellType.NumberCellType();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.fpSpread_join_prune = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread_source_address_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.button_remove = new System.Windows.Forms.Button();
            this.button_append = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_join_prune)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_source_address_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.button_cancel);
            this.panel2.Controls.Add(this.button_ok);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 443);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(955, 35);
            this.panel2.TabIndex = 15;
            // 
            // button_cancel
            // 
            this.button_cancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(493, 5);
            this.button_cancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(88, 25);
            this.button_cancel.TabIndex = 11;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_ok
            // 
            this.button_ok.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_ok.Location = new System.Drawing.Point(373, 5);
            this.button_ok.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(88, 25);
            this.button_ok.TabIndex = 10;
            this.button_ok.Text = "Apply";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // fpSpread_join_prune
            // 
            this.fpSpread_join_prune.AccessibleDescription = "cFpSpread_tlvs, Sheet1, Row 0, Column 0, ";
            this.fpSpread_join_prune.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fpSpread_join_prune.AutoClipboard = false;
            this.fpSpread_join_prune.ButtonDrawMode = FarPoint.Win.Spread.ButtonDrawModes.CurrentCellOnly;
            this.fpSpread_join_prune.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread_join_prune.EditModeReplace = true;
            this.fpSpread_join_prune.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpread_join_prune.Location = new System.Drawing.Point(12, 12);
            this.fpSpread_join_prune.Name = "fpSpread_join_prune";
            this.fpSpread_join_prune.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread_join_prune.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread_source_address_Sheet1});
            this.fpSpread_join_prune.Size = new System.Drawing.Size(891, 424);
            this.fpSpread_join_prune.TabIndex = 16;
            this.fpSpread_join_prune.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpread_join_prune.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread_join_prune_Change);
            // 
            // fpSpread_source_address_Sheet1
            // 
            this.fpSpread_source_address_Sheet1.Reset();
            this.fpSpread_source_address_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpread_source_address_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread_source_address_Sheet1.ColumnCount = 10;
            this.fpSpread_source_address_Sheet1.RowCount = 0;
            this.fpSpread_source_address_Sheet1.ActiveColumnIndex = -1;
            this.fpSpread_source_address_Sheet1.ActiveRowIndex = -1;
            this.fpSpread_source_address_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread_source_address_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_source_address_Sheet1.ColumnFooter.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            this.fpSpread_source_address_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.fpSpread_source_address_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread_source_address_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_source_address_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.fpSpread_source_address_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.fpSpread_source_address_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Address Family";
            this.fpSpread_source_address_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Encoding Type";
            this.fpSpread_source_address_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "S";
            this.fpSpread_source_address_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "W";
            this.fpSpread_source_address_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "R";
            this.fpSpread_source_address_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "Mask Length";
            this.fpSpread_source_address_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "Source Address(IPv4)";
            this.fpSpread_source_address_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "Source Address(IPv6)";
            this.fpSpread_source_address_Sheet1.ColumnHeader.Cells.Get(0, 8).Value = "Holdtime";
            this.fpSpread_source_address_Sheet1.ColumnHeader.Cells.Get(0, 9).Value = "Priority";
            this.fpSpread_source_address_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread_source_address_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_source_address_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            this.fpSpread_source_address_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            comboBoxCellType1.AllowEditorVerticalAlign = true;
            comboBoxCellType1.ButtonAlign = FarPoint.Win.ButtonAlign.Left;
            this.fpSpread_source_address_Sheet1.Columns.Get(0).CellType = comboBoxCellType1;
            this.fpSpread_source_address_Sheet1.Columns.Get(0).Label = "Address Family";
            this.fpSpread_source_address_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread_source_address_Sheet1.Columns.Get(0).Width = 114F;
            numberCellType1.AllowEditorVerticalAlign = true;
            numberCellType1.DecimalPlaces = 0;
            numberCellType1.EnableSubEditor = false;
            numberCellType1.MaximumValue = 255D;
            numberCellType1.MinimumValue = 0D;
            numberCellType1.NullDisplay = "0";
            this.fpSpread_source_address_Sheet1.Columns.Get(1).CellType = numberCellType1;
            this.fpSpread_source_address_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_source_address_Sheet1.Columns.Get(1).Label = "Encoding Type";
            this.fpSpread_source_address_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread_source_address_Sheet1.Columns.Get(1).Width = 94F;
            this.fpSpread_source_address_Sheet1.Columns.Get(2).CellType = checkBoxCellType1;
            this.fpSpread_source_address_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_source_address_Sheet1.Columns.Get(2).Label = "S";
            this.fpSpread_source_address_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread_source_address_Sheet1.Columns.Get(2).Width = 37F;
            this.fpSpread_source_address_Sheet1.Columns.Get(3).CellType = checkBoxCellType2;
            this.fpSpread_source_address_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_source_address_Sheet1.Columns.Get(3).Label = "W";
            this.fpSpread_source_address_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread_source_address_Sheet1.Columns.Get(3).Width = 33F;
            this.fpSpread_source_address_Sheet1.Columns.Get(4).CellType = checkBoxCellType3;
            this.fpSpread_source_address_Sheet1.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_source_address_Sheet1.Columns.Get(4).Label = "R";
            this.fpSpread_source_address_Sheet1.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread_source_address_Sheet1.Columns.Get(4).Width = 40F;
            numberCellType2.AllowEditorVerticalAlign = true;
            numberCellType2.DecimalPlaces = 0;
            numberCellType2.EnableSubEditor = false;
            numberCellType2.MaximumValue = 999D;
            numberCellType2.MinimumValue = 0D;
            this.fpSpread_source_address_Sheet1.Columns.Get(5).CellType = numberCellType2;
            this.fpSpread_source_address_Sheet1.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_source_address_Sheet1.Columns.Get(5).Label = "Mask Length";
            this.fpSpread_source_address_Sheet1.Columns.Get(5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread_source_address_Sheet1.Columns.Get(5).Width = 82F;
            regularExpressionCellType1.AllowEditorVerticalAlign = true;
            regularExpressionCellType1.NullDisplay = "0.0.0.0";
            regularExpressionCellType1.RegularExpression = "^((25[0-5]|2[0-4]\\d|[01]?\\d\\d?)\\.){3}(25[0-5]|2[0-4]\\d|[01]?\\d\\d?)$";
            this.fpSpread_source_address_Sheet1.Columns.Get(6).CellType = regularExpressionCellType1;
            this.fpSpread_source_address_Sheet1.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_source_address_Sheet1.Columns.Get(6).Label = "Source Address(IPv4)";
            this.fpSpread_source_address_Sheet1.Columns.Get(6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread_source_address_Sheet1.Columns.Get(6).Width = 140F;
            maskCellType1.AllowEditorVerticalAlign = true;
            maskCellType1.Mask = "HHHH:HHHH:HHHH:HHHH:HHHH:HHHH:HHHH:HHHH";
            maskCellType1.MaskChar = '0';
            maskCellType1.NullDisplay = "0000:0000:0000:0000:0000:0000:0000:0000";
            this.fpSpread_source_address_Sheet1.Columns.Get(7).CellType = maskCellType1;
            this.fpSpread_source_address_Sheet1.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_source_address_Sheet1.Columns.Get(7).Label = "Source Address(IPv6)";
            this.fpSpread_source_address_Sheet1.Columns.Get(7).Locked = false;
            this.fpSpread_source_address_Sheet1.Columns.Get(7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread_source_address_Sheet1.Columns.Get(7).Width = 287F;
            numberCellType3.AllowEditorVerticalAlign = true;
            numberCellType3.DecimalPlaces = 0;
            numberCellType3.EnableSubEditor = false;
            numberCellType3.MaximumValue = 65535D;
            numberCellType3.MinimumValue = 0D;
            numberCellType3.NullDisplay = "0";
            this.fpSpread_source_address_Sheet1.Columns.Get(8).CellType = numberCellType3;
            this.fpSpread_source_address_Sheet1.Columns.Get(8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_source_address_Sheet1.Columns.Get(8).Label = "Holdtime";
            this.fpSpread_source_address_Sheet1.Columns.Get(8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread_source_address_Sheet1.Columns.Get(8).Width = 82F;
            numberCellType4.AllowEditorVerticalAlign = true;
            numberCellType4.DecimalPlaces = 0;
            numberCellType4.EnableSubEditor = false;
            numberCellType4.MaximumValue = 255D;
            numberCellType4.MinimumValue = 0D;
            this.fpSpread_source_address_Sheet1.Columns.Get(9).CellType = numberCellType4;
            this.fpSpread_source_address_Sheet1.Columns.Get(9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_source_address_Sheet1.Columns.Get(9).Label = "Priority";
            this.fpSpread_source_address_Sheet1.Columns.Get(9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread_source_address_Sheet1.Columns.Get(9).Width = 65F;
            this.fpSpread_source_address_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread_source_address_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_source_address_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSpread_source_address_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.fpSpread_source_address_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread_source_address_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_source_address_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefaultEnhanced";
            this.fpSpread_source_address_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.fpSpread_source_address_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread_source_address_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_source_address_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpread_source_address_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.fpSpread_source_address_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread_source_address_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread_source_address_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_source_address_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpread_source_address_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.fpSpread_source_address_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread_source_address_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_source_address_Sheet1.SheetCornerStyle.Parent = "CornerDefaultEnhanced";
            this.fpSpread_source_address_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpread_source_address_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // button_remove
            // 
            this.button_remove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_remove.Location = new System.Drawing.Point(910, 45);
            this.button_remove.Name = "button_remove";
            this.button_remove.Size = new System.Drawing.Size(34, 27);
            this.button_remove.TabIndex = 18;
            this.button_remove.Text = "-";
            this.button_remove.UseVisualStyleBackColor = true;
            this.button_remove.Click += new System.EventHandler(this.button_remove_Click);
            // 
            // button_append
            // 
            this.button_append.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_append.Location = new System.Drawing.Point(910, 12);
            this.button_append.Name = "button_append";
            this.button_append.Size = new System.Drawing.Size(34, 27);
            this.button_append.TabIndex = 17;
            this.button_append.Text = "+";
            this.button_append.UseVisualStyleBackColor = true;
            this.button_append.Click += new System.EventHandler(this.button_append_Click);
            // 
            // PimAddressForm
            // 
            this.AcceptButton = this.button_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(955, 478);
            this.Controls.Add(this.button_remove);
            this.Controls.Add(this.button_append);
            this.Controls.Add(this.fpSpread_join_prune);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MinimizeBox = false;
            this.Name = "PimAddressForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Source Address";
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_join_prune)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_source_address_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;  
        private FarPoint.Win.Spread.FpSpread fpSpread_join_prune;
        private FarPoint.Win.Spread.SheetView fpSpread_source_address_Sheet1;
        private System.Windows.Forms.Button button_remove;
        private System.Windows.Forms.Button button_append;
    }
}
