namespace FrameEditForm
{
    partial class PppoeDiscoveryForm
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
            FarPoint.Win.Spread.CellType.ComboBoxCellType comboBoxCellType1 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType1 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.RegularExpressionCellType regularExpressionCellType1 = new FarPoint.Win.Spread.CellType.RegularExpressionCellType();
            FarPoint.Win.Spread.CellType.ButtonCellType buttonCellType1 = new FarPoint.Win.Spread.CellType.ButtonCellType();
            this.tableLayoutPanel29 = new System.Windows.Forms.TableLayoutPanel();
            this.label91 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.comboBox_code = new System.Windows.Forms.ComboBox();
            this.numericUpDown_session_id = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_tags_remove = new System.Windows.Forms.Button();
            this.button_tags_append = new System.Windows.Forms.Button();
            this.cFpSpread_tags = new FarPoint.Win.Spread.FpSpread();
            this.cFpSpread_tags_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.label1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel29.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_session_id)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread_tags)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread_tags_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel29
            // 
            this.tableLayoutPanel29.ColumnCount = 2;
            this.tableLayoutPanel29.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.78275F));
            this.tableLayoutPanel29.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 64.21725F));
            this.tableLayoutPanel29.Controls.Add(this.label91, 0, 0);
            this.tableLayoutPanel29.Controls.Add(this.label92, 0, 1);
            this.tableLayoutPanel29.Controls.Add(this.comboBox_code, 1, 0);
            this.tableLayoutPanel29.Controls.Add(this.numericUpDown_session_id, 1, 1);
            this.tableLayoutPanel29.Location = new System.Drawing.Point(6, 21);
            this.tableLayoutPanel29.Name = "tableLayoutPanel29";
            this.tableLayoutPanel29.RowCount = 2;
            this.tableLayoutPanel29.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel29.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel29.Size = new System.Drawing.Size(313, 64);
            this.tableLayoutPanel29.TabIndex = 1;
            // 
            // label91
            // 
            this.label91.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(3, 9);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(35, 14);
            this.label91.TabIndex = 2;
            this.label91.Text = "Code";
            // 
            // label92
            // 
            this.label92.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(3, 41);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(63, 14);
            this.label92.TabIndex = 2;
            this.label92.Text = "Session ID";
            // 
            // comboBox_code
            // 
            this.comboBox_code.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_code.FormattingEnabled = true;
            this.comboBox_code.Items.AddRange(new object[] {
            "May Fragment",
            "Don't Fragment"});
            this.comboBox_code.Location = new System.Drawing.Point(115, 3);
            this.comboBox_code.Name = "comboBox_code";
            this.comboBox_code.Size = new System.Drawing.Size(117, 22);
            this.comboBox_code.TabIndex = 4;
            // 
            // numericUpDown_session_id
            // 
            this.numericUpDown_session_id.Location = new System.Drawing.Point(115, 35);
            this.numericUpDown_session_id.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_session_id.Name = "numericUpDown_session_id";
            this.numericUpDown_session_id.Size = new System.Drawing.Size(113, 22);
            this.numericUpDown_session_id.TabIndex = 6;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel29);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(616, 90);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "PPPoE Header";
            // 
            // button_tags_remove
            // 
            this.button_tags_remove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_tags_remove.Location = new System.Drawing.Point(594, 159);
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
            this.button_tags_append.Location = new System.Drawing.Point(594, 126);
            this.button_tags_append.Name = "button_tags_append";
            this.button_tags_append.Size = new System.Drawing.Size(34, 27);
            this.button_tags_append.TabIndex = 7;
            this.button_tags_append.Text = "+";
            this.button_tags_append.UseVisualStyleBackColor = true;
            this.button_tags_append.Click += new System.EventHandler(this.button_tags_append_Click);
            // 
            // cFpSpread_tags
            // 
            this.cFpSpread_tags.AccessibleDescription = "cFpSpread_tags, Sheet1, Row 0, Column 0, ";
            this.cFpSpread_tags.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cFpSpread_tags.AutoClipboard = false;
            this.cFpSpread_tags.ButtonDrawMode = (FarPoint.Win.Spread.ButtonDrawModes)8;
            this.cFpSpread_tags.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.cFpSpread_tags.EditModeReplace = true;
            this.cFpSpread_tags.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.cFpSpread_tags.Location = new System.Drawing.Point(12, 126);
            this.cFpSpread_tags.Name = "cFpSpread_tags";
            this.cFpSpread_tags.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.cFpSpread_tags.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.cFpSpread_tags_Sheet1});
            this.cFpSpread_tags.Size = new System.Drawing.Size(576, 261);
            this.cFpSpread_tags.TabIndex = 6;
            this.cFpSpread_tags.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.cFpSpread_tags.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.cFpSpread_tags_Change);
            this.cFpSpread_tags.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.cFpSpread_tags_ButtonClicked);
            // 
            // cFpSpread_tags_Sheet1
            // 
            this.cFpSpread_tags_Sheet1.Reset();
            this.cFpSpread_tags_Sheet1.SheetName = "Sheet1";
            this.cFpSpread_tags_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.cFpSpread_tags_Sheet1.ColumnCount = 4;
            this.cFpSpread_tags_Sheet1.RowCount = 0;
            this.cFpSpread_tags_Sheet1.ActiveColumnIndex = -1;
            this.cFpSpread_tags_Sheet1.ActiveRowIndex = -1;
            this.cFpSpread_tags_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.cFpSpread_tags_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.cFpSpread_tags_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.cFpSpread_tags_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.cFpSpread_tags_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Type";
            this.cFpSpread_tags_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Length";
            this.cFpSpread_tags_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "Value (Hex)";
            this.cFpSpread_tags_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "Edit";
            comboBoxCellType1.AllowEditorVerticalAlign = true;
            comboBoxCellType1.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            this.cFpSpread_tags_Sheet1.Columns.Get(0).CellType = comboBoxCellType1;
            this.cFpSpread_tags_Sheet1.Columns.Get(0).Label = "Type";
            this.cFpSpread_tags_Sheet1.Columns.Get(0).Locked = false;
            this.cFpSpread_tags_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.cFpSpread_tags_Sheet1.Columns.Get(0).Width = 179F;
            this.cFpSpread_tags_Sheet1.Columns.Get(1).BackColor = System.Drawing.SystemColors.Control;
            numberCellType1.AllowEditorVerticalAlign = true;
            numberCellType1.DecimalPlaces = 0;
            numberCellType1.EnableSubEditor = false;
            numberCellType1.MaximumValue = 1048575D;
            numberCellType1.MinimumValue = 0D;
            this.cFpSpread_tags_Sheet1.Columns.Get(1).CellType = numberCellType1;
            this.cFpSpread_tags_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.cFpSpread_tags_Sheet1.Columns.Get(1).Label = "Length";
            this.cFpSpread_tags_Sheet1.Columns.Get(1).Locked = true;
            this.cFpSpread_tags_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.cFpSpread_tags_Sheet1.Columns.Get(1).Width = 66F;
            regularExpressionCellType1.AllowEditorVerticalAlign = true;
            regularExpressionCellType1.RegularExpression = "^[0-9a-fA-F]{1,40}$";
            this.cFpSpread_tags_Sheet1.Columns.Get(2).CellType = regularExpressionCellType1;
            this.cFpSpread_tags_Sheet1.Columns.Get(2).Label = "Value (Hex)";
            this.cFpSpread_tags_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.cFpSpread_tags_Sheet1.Columns.Get(2).Width = 283F;
            buttonCellType1.ButtonColor2 = System.Drawing.SystemColors.ButtonFace;
            buttonCellType1.Text = "Edit";
            this.cFpSpread_tags_Sheet1.Columns.Get(3).CellType = buttonCellType1;
            this.cFpSpread_tags_Sheet1.Columns.Get(3).Label = "Edit";
            this.cFpSpread_tags_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.cFpSpread_tags_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.cFpSpread_tags_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.cFpSpread_tags_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.cFpSpread_tags_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.cFpSpread_tags_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 109);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 14);
            this.label1.TabIndex = 9;
            this.label1.Text = "Tags ";
            // 
            // PppoeDiscoveryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 390);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button_tags_remove);
            this.Controls.Add(this.button_tags_append);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cFpSpread_tags);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "PppoeDiscoveryForm";
            this.Text = "PPPoE Discovery";
            this.tableLayoutPanel29.ResumeLayout(false);
            this.tableLayoutPanel29.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_session_id)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread_tags)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread_tags_Sheet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel29;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.ComboBox comboBox_code;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown numericUpDown_session_id;
        private System.Windows.Forms.Button button_tags_remove;
        private System.Windows.Forms.Button button_tags_append;
        private FarPoint.Win.Spread.FpSpread cFpSpread_tags;
        private FarPoint.Win.Spread.SheetView cFpSpread_tags_Sheet1;
        private System.Windows.Forms.Label label1;
    }
}
