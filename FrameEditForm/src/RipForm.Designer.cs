namespace FrameEditForm
{
    partial class RipForm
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
            FarPoint.Win.Spread.CellType.RegularExpressionCellType regularExpressionCellType1 = new FarPoint.Win.Spread.CellType.RegularExpressionCellType();
            FarPoint.Win.Spread.CellType.RegularExpressionCellType regularExpressionCellType2 = new FarPoint.Win.Spread.CellType.RegularExpressionCellType();
            FarPoint.Win.Spread.CellType.RegularExpressionCellType regularExpressionCellType3 = new FarPoint.Win.Spread.CellType.RegularExpressionCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType2 = new FarPoint.Win.Spread.CellType.NumberCellType();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBox_version = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_command = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.button_tlv_remove = new System.Windows.Forms.Button();
            this.button_tlv_append = new System.Windows.Forms.Button();
            this.cFpSpread_tlvs = new FarPoint.Win.Spread.FpSpread();
            this.cFpSpread_tlvs_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.label1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread_tlvs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread_tlvs_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.78595F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 64.21405F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 231F));
            this.tableLayoutPanel1.Controls.Add(this.comboBox_version, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBox_command, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label4, 2, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(608, 32);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // comboBox_version
            // 
            this.comboBox_version.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBox_version.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_version.FormattingEnabled = true;
            this.comboBox_version.Location = new System.Drawing.Point(379, 6);
            this.comboBox_version.Name = "comboBox_version";
            this.comboBox_version.Size = new System.Drawing.Size(175, 22);
            this.comboBox_version.TabIndex = 13;
            this.comboBox_version.SelectedIndexChanged += new System.EventHandler(this.comboBox_version_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 14);
            this.label3.TabIndex = 1;
            this.label3.Text = "Command";
            // 
            // comboBox_command
            // 
            this.comboBox_command.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBox_command.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_command.FormattingEnabled = true;
            this.comboBox_command.Location = new System.Drawing.Point(105, 6);
            this.comboBox_command.Name = "comboBox_command";
            this.comboBox_command.Size = new System.Drawing.Size(175, 22);
            this.comboBox_command.TabIndex = 12;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(288, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 14);
            this.label4.TabIndex = 2;
            this.label4.Text = "Version";
            // 
            // button_tlv_remove
            // 
            this.button_tlv_remove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_tlv_remove.Location = new System.Drawing.Point(636, 86);
            this.button_tlv_remove.Name = "button_tlv_remove";
            this.button_tlv_remove.Size = new System.Drawing.Size(34, 27);
            this.button_tlv_remove.TabIndex = 8;
            this.button_tlv_remove.Text = "-";
            this.button_tlv_remove.UseVisualStyleBackColor = true;
            this.button_tlv_remove.Click += new System.EventHandler(this.button_tlv_remove_Click);
            // 
            // button_tlv_append
            // 
            this.button_tlv_append.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_tlv_append.Location = new System.Drawing.Point(636, 54);
            this.button_tlv_append.Name = "button_tlv_append";
            this.button_tlv_append.Size = new System.Drawing.Size(34, 27);
            this.button_tlv_append.TabIndex = 7;
            this.button_tlv_append.Text = "+";
            this.button_tlv_append.UseVisualStyleBackColor = true;
            this.button_tlv_append.Click += new System.EventHandler(this.button_tlv_append_Click);
            // 
            // cFpSpread_tlvs
            // 
            this.cFpSpread_tlvs.AccessibleDescription = "cFpSpread_tlvs, Sheet1, Row 0, Column 0, ";
            this.cFpSpread_tlvs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cFpSpread_tlvs.AutoClipboard = false;
            this.cFpSpread_tlvs.ButtonDrawMode = FarPoint.Win.Spread.ButtonDrawModes.CurrentCell;
            this.cFpSpread_tlvs.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.cFpSpread_tlvs.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.cFpSpread_tlvs.Location = new System.Drawing.Point(9, 54);
            this.cFpSpread_tlvs.Name = "cFpSpread_tlvs";
            this.cFpSpread_tlvs.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.cFpSpread_tlvs.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.cFpSpread_tlvs_Sheet1});
            this.cFpSpread_tlvs.Size = new System.Drawing.Size(621, 271);
            this.cFpSpread_tlvs.TabIndex = 6;
            this.cFpSpread_tlvs.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // cFpSpread_tlvs_Sheet1
            // 
            this.cFpSpread_tlvs_Sheet1.Reset();
            this.cFpSpread_tlvs_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.cFpSpread_tlvs_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.cFpSpread_tlvs_Sheet1.ColumnCount = 6;
            this.cFpSpread_tlvs_Sheet1.RowCount = 0;
            this.cFpSpread_tlvs_Sheet1.ActiveColumnIndex = -1;
            this.cFpSpread_tlvs_Sheet1.ActiveRowIndex = -1;
            this.cFpSpread_tlvs_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.cFpSpread_tlvs_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.cFpSpread_tlvs_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.cFpSpread_tlvs_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.cFpSpread_tlvs_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Address Family";
            this.cFpSpread_tlvs_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Route Tag";
            this.cFpSpread_tlvs_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "IP Address";
            this.cFpSpread_tlvs_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "Netmask";
            this.cFpSpread_tlvs_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "Next Hop";
            this.cFpSpread_tlvs_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "Metric";
            comboBoxCellType1.AllowEditorVerticalAlign = true;
            comboBoxCellType1.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(0).CellType = comboBoxCellType1;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(0).Label = "Address Family";
            this.cFpSpread_tlvs_Sheet1.Columns.Get(0).Locked = false;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(0).Width = 114F;
            numberCellType1.AllowEditorVerticalAlign = true;
            numberCellType1.DecimalPlaces = 0;
            numberCellType1.EnableSubEditor = false;
            numberCellType1.MaximumValue = 65535D;
            numberCellType1.MinimumValue = 0D;
            numberCellType1.NullDisplay = "0";
            this.cFpSpread_tlvs_Sheet1.Columns.Get(1).CellType = numberCellType1;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(1).Label = "Route Tag";
            this.cFpSpread_tlvs_Sheet1.Columns.Get(1).Locked = false;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(1).Width = 94F;
            regularExpressionCellType1.AllowEditorVerticalAlign = true;
            regularExpressionCellType1.NullDisplay = "0.0.0.0";
            regularExpressionCellType1.RegularExpression = "^((25[0-5]|2[0-4]\\d|[01]?\\d\\d?)\\.){3}(25[0-5]|2[0-4]\\d|[01]?\\d\\d?)$";
            this.cFpSpread_tlvs_Sheet1.Columns.Get(2).CellType = regularExpressionCellType1;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(2).Label = "IP Address";
            this.cFpSpread_tlvs_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(2).Width = 108F;
            regularExpressionCellType2.AllowEditorVerticalAlign = true;
            regularExpressionCellType2.NullDisplay = "0.0.0.0";
            regularExpressionCellType2.RegularExpression = "^((25[0-5]|2[0-4]\\d|[01]?\\d\\d?)\\.){3}(25[0-5]|2[0-4]\\d|[01]?\\d\\d?)$";
            this.cFpSpread_tlvs_Sheet1.Columns.Get(3).CellType = regularExpressionCellType2;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(3).Label = "Netmask";
            this.cFpSpread_tlvs_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(3).Width = 108F;
            regularExpressionCellType3.AllowEditorVerticalAlign = true;
            regularExpressionCellType3.NullDisplay = "0.0.0.0";
            regularExpressionCellType3.RegularExpression = "^((25[0-5]|2[0-4]\\d|[01]?\\d\\d?)\\.){3}(25[0-5]|2[0-4]\\d|[01]?\\d\\d?)$";
            this.cFpSpread_tlvs_Sheet1.Columns.Get(4).CellType = regularExpressionCellType3;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(4).Label = "Next Hop";
            this.cFpSpread_tlvs_Sheet1.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(4).Width = 115F;
            numberCellType2.AllowEditorVerticalAlign = true;
            numberCellType2.DecimalPlaces = 0;
            numberCellType2.EnableSubEditor = false;
            numberCellType2.MaximumValue = 4294967295D;
            numberCellType2.MinimumValue = 0D;
            numberCellType2.NullDisplay = "0";
            this.cFpSpread_tlvs_Sheet1.Columns.Get(5).CellType = numberCellType2;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(5).Label = "Metric";
            this.cFpSpread_tlvs_Sheet1.Columns.Get(5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(5).Width = 122F;
            this.cFpSpread_tlvs_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.cFpSpread_tlvs_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.cFpSpread_tlvs_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.cFpSpread_tlvs_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.cFpSpread_tlvs_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.cFpSpread_tlvs_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 14);
            this.label1.TabIndex = 7;
            this.label1.Text = "Route Entry";
            // 
            // RipForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 329);
            this.Controls.Add(this.button_tlv_remove);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button_tlv_append);
            this.Controls.Add(this.cFpSpread_tlvs);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "RipForm";
            this.Text = "RIP";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread_tlvs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread_tlvs_Sheet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ComboBox comboBox_version;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox_command;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button_tlv_remove;
        private System.Windows.Forms.Button button_tlv_append;
        private FarPoint.Win.Spread.FpSpread cFpSpread_tlvs;
        private FarPoint.Win.Spread.SheetView cFpSpread_tlvs_Sheet1;
        private System.Windows.Forms.Label label1;
    }
}
