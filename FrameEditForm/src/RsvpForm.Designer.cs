namespace FrameEditForm
{
    partial class RsvpForm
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
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType1 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.ComboBoxCellType comboBoxCellType1 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType2 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.RegularExpressionCellType regularExpressionCellType1 = new FarPoint.Win.Spread.CellType.RegularExpressionCellType();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.hexTextBox_flags = new CommonUse.Controls.HexTextBox();
            this.comboBox_message_type = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDown_version = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown_send_tll = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.button_tags_remove = new System.Windows.Forms.Button();
            this.button_tags_append = new System.Windows.Forms.Button();
            this.cFpSpread_tlvs = new FarPoint.Win.Spread.FpSpread();
            this.cFpSpread_tlvs_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.label4 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_version)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_send_tll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread_tlvs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread_tlvs_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 36.43835F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 63.56165F));
            this.tableLayoutPanel1.Controls.Add(this.hexTextBox_flags, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboBox_message_type, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_version, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_send_tll, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(9, 12);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(435, 120);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // hexTextBox_flags
            // 
            this.hexTextBox_flags.BackColor = System.Drawing.Color.White;
            this.hexTextBox_flags.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.hexTextBox_flags.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hexTextBox_flags.Length = 1;
            this.hexTextBox_flags.Location = new System.Drawing.Point(161, 33);
            this.hexTextBox_flags.Name = "hexTextBox_flags";
            this.hexTextBox_flags.Separator = ':';
            this.hexTextBox_flags.Size = new System.Drawing.Size(148, 24);
            this.hexTextBox_flags.TabIndex = 10;
            this.hexTextBox_flags.Value = new byte[1];
            this.hexTextBox_flags.ValueString = "00";
            this.hexTextBox_flags.Leave += new System.EventHandler(this.hexMaskedTextBox_flags_Leave);
            // 
            // comboBox_message_type
            // 
            this.comboBox_message_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_message_type.FormattingEnabled = true;
            this.comboBox_message_type.Location = new System.Drawing.Point(161, 63);
            this.comboBox_message_type.Name = "comboBox_message_type";
            this.comboBox_message_type.Size = new System.Drawing.Size(148, 22);
            this.comboBox_message_type.TabIndex = 12;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 68);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(85, 14);
            this.label5.TabIndex = 5;
            this.label5.Text = "Message Type";
            // 
            // numericUpDown_version
            // 
            this.numericUpDown_version.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDown_version.Location = new System.Drawing.Point(161, 4);
            this.numericUpDown_version.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_version.Name = "numericUpDown_version";
            this.numericUpDown_version.Size = new System.Drawing.Size(148, 22);
            this.numericUpDown_version.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 14);
            this.label2.TabIndex = 0;
            this.label2.Text = "Version";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 98);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Send TTL";
            // 
            // numericUpDown_send_tll
            // 
            this.numericUpDown_send_tll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDown_send_tll.Location = new System.Drawing.Point(161, 94);
            this.numericUpDown_send_tll.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_send_tll.Name = "numericUpDown_send_tll";
            this.numericUpDown_send_tll.Size = new System.Drawing.Size(148, 22);
            this.numericUpDown_send_tll.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 14);
            this.label3.TabIndex = 0;
            this.label3.Text = "Flags (Hex)";
            // 
            // button_tags_remove
            // 
            this.button_tags_remove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_tags_remove.Location = new System.Drawing.Point(634, 193);
            this.button_tags_remove.Name = "button_tags_remove";
            this.button_tags_remove.Size = new System.Drawing.Size(34, 27);
            this.button_tags_remove.TabIndex = 8;
            this.button_tags_remove.Text = "-";
            this.button_tags_remove.UseVisualStyleBackColor = true;
            this.button_tags_remove.Click += new System.EventHandler(this.button_tags_remove_Click);
            // 
            // button_tags_append
            // 
            this.button_tags_append.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_tags_append.Location = new System.Drawing.Point(634, 161);
            this.button_tags_append.Name = "button_tags_append";
            this.button_tags_append.Size = new System.Drawing.Size(34, 27);
            this.button_tags_append.TabIndex = 7;
            this.button_tags_append.Text = "+";
            this.button_tags_append.UseVisualStyleBackColor = true;
            this.button_tags_append.Click += new System.EventHandler(this.button_tags_append_Click);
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
            this.cFpSpread_tlvs.EditModeReplace = true;
            this.cFpSpread_tlvs.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.cFpSpread_tlvs.Location = new System.Drawing.Point(9, 161);
            this.cFpSpread_tlvs.Name = "cFpSpread_tlvs";
            this.cFpSpread_tlvs.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.cFpSpread_tlvs.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.cFpSpread_tlvs_Sheet1});
            this.cFpSpread_tlvs.Size = new System.Drawing.Size(619, 168);
            this.cFpSpread_tlvs.TabIndex = 6;
            this.cFpSpread_tlvs.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.cFpSpread_tlvs.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.cFpSpread_tags_Change);
            // 
            // cFpSpread_tlvs_Sheet1
            // 
            this.cFpSpread_tlvs_Sheet1.Reset();
            this.cFpSpread_tlvs_Sheet1.SheetName = "Sheet1";
            this.cFpSpread_tlvs_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.cFpSpread_tlvs_Sheet1.ColumnCount = 4;
            this.cFpSpread_tlvs_Sheet1.RowCount = 0;
            this.cFpSpread_tlvs_Sheet1.ActiveColumnIndex = -1;
            this.cFpSpread_tlvs_Sheet1.ActiveRowIndex = -1;
            this.cFpSpread_tlvs_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.cFpSpread_tlvs_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.cFpSpread_tlvs_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.cFpSpread_tlvs_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.cFpSpread_tlvs_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Length";
            this.cFpSpread_tlvs_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Class Num";
            this.cFpSpread_tlvs_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "C-Type";
            this.cFpSpread_tlvs_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "Value (Hex)";
            this.cFpSpread_tlvs_Sheet1.Columns.Get(0).BackColor = System.Drawing.SystemColors.Control;
            numberCellType1.AllowEditorVerticalAlign = true;
            numberCellType1.DecimalPlaces = 0;
            numberCellType1.EnableSubEditor = false;
            numberCellType1.MaximumValue = 1048575D;
            numberCellType1.MinimumValue = 0D;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(0).CellType = numberCellType1;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(0).Label = "Length";
            this.cFpSpread_tlvs_Sheet1.Columns.Get(0).Locked = true;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(0).Width = 64F;
            comboBoxCellType1.AllowEditorVerticalAlign = true;
            comboBoxCellType1.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(1).CellType = comboBoxCellType1;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(1).Label = "Class Num";
            this.cFpSpread_tlvs_Sheet1.Columns.Get(1).Locked = false;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(1).Width = 227F;
            numberCellType2.AllowEditorVerticalAlign = true;
            numberCellType2.DecimalPlaces = 0;
            numberCellType2.EnableSubEditor = false;
            numberCellType2.MaximumValue = 255D;
            numberCellType2.MinimumValue = 0D;
            numberCellType2.NullDisplay = "0";
            this.cFpSpread_tlvs_Sheet1.Columns.Get(2).CellType = numberCellType2;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(2).Label = "C-Type";
            this.cFpSpread_tlvs_Sheet1.Columns.Get(2).Locked = false;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(2).Width = 62F;
            regularExpressionCellType1.AllowEditorVerticalAlign = true;
            regularExpressionCellType1.RegularExpression = "^[0-9a-fA-F]{1,40}$";
            this.cFpSpread_tlvs_Sheet1.Columns.Get(3).CellType = regularExpressionCellType1;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(3).Label = "Value (Hex)";
            this.cFpSpread_tlvs_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(3).Width = 285F;
            this.cFpSpread_tlvs_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.cFpSpread_tlvs_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.cFpSpread_tlvs_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.cFpSpread_tlvs_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.cFpSpread_tlvs_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.cFpSpread_tlvs_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 144);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 14);
            this.label4.TabIndex = 9;
            this.label4.Text = "Object";
            // 
            // RsvpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 335);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.button_tags_remove);
            this.Controls.Add(this.button_tags_append);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.cFpSpread_tlvs);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "RsvpForm";
            this.Text = "RSVP";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_version)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_send_tll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread_tlvs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread_tlvs_Sheet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numericUpDown_version;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDown_send_tll;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox_message_type;
        private System.Windows.Forms.Button button_tags_remove;
        private System.Windows.Forms.Button button_tags_append;
        private FarPoint.Win.Spread.FpSpread cFpSpread_tlvs;
        private FarPoint.Win.Spread.SheetView cFpSpread_tlvs_Sheet1;
        private System.Windows.Forms.Label label4;
        private CommonUse.Controls.HexTextBox hexTextBox_flags;
    }
}
