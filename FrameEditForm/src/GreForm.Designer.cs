namespace FrameEditForm
{
    partial class GreForm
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
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType1 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType2 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType3 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.RegularExpressionCellType regularExpressionCellType1 = new FarPoint.Win.Spread.CellType.RegularExpressionCellType();
            this.checkBox_checksum_present = new System.Windows.Forms.CheckBox();
            this.checkBox_routing_present = new System.Windows.Forms.CheckBox();
            this.checkBox_key_present = new System.Windows.Forms.CheckBox();
            this.checkBox_sequence_number_present = new System.Windows.Forms.CheckBox();
            this.checkBox_strict_source_route_present = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown_recursion_control = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDown_flags = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDown_version = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox_protocol_type = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDown_offset = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDown_sequence_number = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.hexTextBox_key = new CommonUse.Controls.HexTextBox();
            this.button_tlvs_remove = new System.Windows.Forms.Button();
            this.button_tlvs_append = new System.Windows.Forms.Button();
            this.cFpSpread_tlvs = new FarPoint.Win.Spread.FpSpread();
            this.cFpSpread_tlvs_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.label8 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_recursion_control)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_flags)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_version)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_offset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sequence_number)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread_tlvs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread_tlvs_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBox_checksum_present
            // 
            this.checkBox_checksum_present.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBox_checksum_present.AutoSize = true;
            this.checkBox_checksum_present.Location = new System.Drawing.Point(3, 3);
            this.checkBox_checksum_present.Name = "checkBox_checksum_present";
            this.checkBox_checksum_present.Size = new System.Drawing.Size(81, 18);
            this.checkBox_checksum_present.TabIndex = 0;
            this.checkBox_checksum_present.Text = "Checksum";
            this.checkBox_checksum_present.UseVisualStyleBackColor = true;
            this.checkBox_checksum_present.CheckedChanged += new System.EventHandler(this.ChangeUI);
            // 
            // checkBox_routing_present
            // 
            this.checkBox_routing_present.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBox_routing_present.AutoSize = true;
            this.checkBox_routing_present.Location = new System.Drawing.Point(319, 3);
            this.checkBox_routing_present.Name = "checkBox_routing_present";
            this.checkBox_routing_present.Size = new System.Drawing.Size(68, 18);
            this.checkBox_routing_present.TabIndex = 0;
            this.checkBox_routing_present.Text = "Routing";
            this.checkBox_routing_present.UseVisualStyleBackColor = true;
            this.checkBox_routing_present.CheckedChanged += new System.EventHandler(this.ChangeUI);
            // 
            // checkBox_key_present
            // 
            this.checkBox_key_present.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBox_key_present.AutoSize = true;
            this.checkBox_key_present.Location = new System.Drawing.Point(3, 27);
            this.checkBox_key_present.Name = "checkBox_key_present";
            this.checkBox_key_present.Size = new System.Drawing.Size(46, 18);
            this.checkBox_key_present.TabIndex = 0;
            this.checkBox_key_present.Text = "Key";
            this.checkBox_key_present.UseVisualStyleBackColor = true;
            this.checkBox_key_present.CheckedChanged += new System.EventHandler(this.ChangeUI);
            // 
            // checkBox_sequence_number_present
            // 
            this.checkBox_sequence_number_present.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBox_sequence_number_present.AutoSize = true;
            this.checkBox_sequence_number_present.Location = new System.Drawing.Point(319, 27);
            this.checkBox_sequence_number_present.Name = "checkBox_sequence_number_present";
            this.checkBox_sequence_number_present.Size = new System.Drawing.Size(128, 18);
            this.checkBox_sequence_number_present.TabIndex = 0;
            this.checkBox_sequence_number_present.Text = "Sequence Number";
            this.checkBox_sequence_number_present.UseVisualStyleBackColor = true;
            this.checkBox_sequence_number_present.CheckedChanged += new System.EventHandler(this.ChangeUI);
            // 
            // checkBox_strict_source_route_present
            // 
            this.checkBox_strict_source_route_present.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBox_strict_source_route_present.AutoSize = true;
            this.checkBox_strict_source_route_present.Location = new System.Drawing.Point(3, 51);
            this.checkBox_strict_source_route_present.Name = "checkBox_strict_source_route_present";
            this.checkBox_strict_source_route_present.Size = new System.Drawing.Size(134, 18);
            this.checkBox_strict_source_route_present.TabIndex = 0;
            this.checkBox_strict_source_route_present.Text = "Strict Source Route";
            this.checkBox_strict_source_route_present.UseVisualStyleBackColor = true;
            this.checkBox_strict_source_route_present.CheckedChanged += new System.EventHandler(this.ChangeUI);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "Recursion Control";
            // 
            // numericUpDown_recursion_control
            // 
            this.numericUpDown_recursion_control.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDown_recursion_control.Location = new System.Drawing.Point(121, 4);
            this.numericUpDown_recursion_control.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_recursion_control.Name = "numericUpDown_recursion_control";
            this.numericUpDown_recursion_control.Size = new System.Drawing.Size(140, 22);
            this.numericUpDown_recursion_control.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(298, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "Flags";
            // 
            // numericUpDown_flags
            // 
            this.numericUpDown_flags.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDown_flags.Location = new System.Drawing.Point(399, 4);
            this.numericUpDown_flags.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_flags.Name = "numericUpDown_flags";
            this.numericUpDown_flags.Size = new System.Drawing.Size(140, 22);
            this.numericUpDown_flags.TabIndex = 10;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 14);
            this.label3.TabIndex = 1;
            this.label3.Text = "Version";
            // 
            // numericUpDown_version
            // 
            this.numericUpDown_version.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDown_version.Location = new System.Drawing.Point(121, 34);
            this.numericUpDown_version.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_version.Name = "numericUpDown_version";
            this.numericUpDown_version.Size = new System.Drawing.Size(140, 22);
            this.numericUpDown_version.TabIndex = 10;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(298, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 14);
            this.label4.TabIndex = 1;
            this.label4.Text = "Protocol Type ";
            // 
            // comboBox_protocol_type
            // 
            this.comboBox_protocol_type.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBox_protocol_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_protocol_type.FormattingEnabled = true;
            this.comboBox_protocol_type.Items.AddRange(new object[] {
            "Null",
            "Correct",
            "Incorrect"});
            this.comboBox_protocol_type.Location = new System.Drawing.Point(399, 65);
            this.comboBox_protocol_type.Name = "comboBox_protocol_type";
            this.comboBox_protocol_type.Size = new System.Drawing.Size(140, 22);
            this.comboBox_protocol_type.TabIndex = 16;
            this.comboBox_protocol_type.SelectedIndexChanged += new System.EventHandler(this.comboBox_protocol_type_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 68);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 14);
            this.label5.TabIndex = 1;
            this.label5.Text = "Offset";
            // 
            // numericUpDown_offset
            // 
            this.numericUpDown_offset.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDown_offset.Location = new System.Drawing.Point(121, 64);
            this.numericUpDown_offset.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_offset.Name = "numericUpDown_offset";
            this.numericUpDown_offset.Size = new System.Drawing.Size(140, 22);
            this.numericUpDown_offset.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(298, 38);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(62, 14);
            this.label6.TabIndex = 1;
            this.label6.Text = "Key (Hex)";
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 99);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(109, 14);
            this.label7.TabIndex = 1;
            this.label7.Text = "Sequence Number";
            // 
            // numericUpDown_sequence_number
            // 
            this.numericUpDown_sequence_number.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDown_sequence_number.Location = new System.Drawing.Point(121, 95);
            this.numericUpDown_sequence_number.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_sequence_number.Name = "numericUpDown_sequence_number";
            this.numericUpDown_sequence_number.Size = new System.Drawing.Size(140, 22);
            this.numericUpDown_sequence_number.TabIndex = 10;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 57.22021F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42.77979F));
            this.tableLayoutPanel1.Controls.Add(this.checkBox_checksum_present, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_routing_present, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_key_present, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_sequence_number_present, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_strict_source_route_present, 0, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(554, 73);
            this.tableLayoutPanel1.TabIndex = 19;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Location = new System.Drawing.Point(7, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(566, 95);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Options ";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40.13378F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 59.86622F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 101F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 181F));
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.numericUpDown_recursion_control, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.numericUpDown_sequence_number, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.label7, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.hexTextBox_key, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.numericUpDown_offset, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.numericUpDown_flags, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.numericUpDown_version, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label5, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.label4, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.label6, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.comboBox_protocol_type, 3, 2);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(7, 111);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(578, 123);
            this.tableLayoutPanel2.TabIndex = 21;
            // 
            // hexTextBox_key
            // 
            this.hexTextBox_key.BackColor = System.Drawing.Color.White;
            this.hexTextBox_key.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.hexTextBox_key.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hexTextBox_key.Length = 4;
            this.hexTextBox_key.Location = new System.Drawing.Point(399, 33);
            this.hexTextBox_key.Name = "hexTextBox_key";
            this.hexTextBox_key.Separator = ':';
            this.hexTextBox_key.Size = new System.Drawing.Size(140, 24);
            this.hexTextBox_key.TabIndex = 1;
            this.hexTextBox_key.Value = new byte[4];
            this.hexTextBox_key.ValueString = "00:00:00:00";
            // 
            // button_tlvs_remove
            // 
            this.button_tlvs_remove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_tlvs_remove.Location = new System.Drawing.Point(551, 289);
            this.button_tlvs_remove.Name = "button_tlvs_remove";
            this.button_tlvs_remove.Size = new System.Drawing.Size(34, 27);
            this.button_tlvs_remove.TabIndex = 8;
            this.button_tlvs_remove.Text = "-";
            this.button_tlvs_remove.UseVisualStyleBackColor = true;
            this.button_tlvs_remove.Click += new System.EventHandler(this.button_tlvs_remove_Click);
            // 
            // button_tlvs_append
            // 
            this.button_tlvs_append.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_tlvs_append.Location = new System.Drawing.Point(551, 257);
            this.button_tlvs_append.Name = "button_tlvs_append";
            this.button_tlvs_append.Size = new System.Drawing.Size(34, 27);
            this.button_tlvs_append.TabIndex = 7;
            this.button_tlvs_append.Text = "+";
            this.button_tlvs_append.UseVisualStyleBackColor = true;
            this.button_tlvs_append.Click += new System.EventHandler(this.button_tlvs_append_Click);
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
            this.cFpSpread_tlvs.Location = new System.Drawing.Point(7, 257);
            this.cFpSpread_tlvs.Name = "cFpSpread_tlvs";
            this.cFpSpread_tlvs.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.cFpSpread_tlvs.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.cFpSpread_tlvs_Sheet1});
            this.cFpSpread_tlvs.Size = new System.Drawing.Size(538, 199);
            this.cFpSpread_tlvs.TabIndex = 6;
            this.cFpSpread_tlvs.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.cFpSpread_tlvs.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.cFpSpread_tlvs_Change);
            // 
            // cFpSpread_tlvs_Sheet1
            // 
            this.cFpSpread_tlvs_Sheet1.Reset();
            this.cFpSpread_tlvs_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.cFpSpread_tlvs_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.cFpSpread_tlvs_Sheet1.ColumnCount = 4;
            this.cFpSpread_tlvs_Sheet1.RowCount = 0;
            this.cFpSpread_tlvs_Sheet1.ActiveColumnIndex = -1;
            this.cFpSpread_tlvs_Sheet1.ActiveRowIndex = -1;
            this.cFpSpread_tlvs_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.cFpSpread_tlvs_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.cFpSpread_tlvs_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.cFpSpread_tlvs_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.cFpSpread_tlvs_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Address Family";
            this.cFpSpread_tlvs_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "SRE Offset";
            this.cFpSpread_tlvs_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "SRE Length";
            this.cFpSpread_tlvs_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "Value (Hex)";
            numberCellType1.AllowEditorVerticalAlign = true;
            numberCellType1.DecimalPlaces = 0;
            numberCellType1.EnableSubEditor = false;
            numberCellType1.MaximumValue = 65535;
            numberCellType1.MinimumValue = 0;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(0).CellType = numberCellType1;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(0).Label = "Address Family";
            this.cFpSpread_tlvs_Sheet1.Columns.Get(0).Locked = false;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(0).Width = 98F;
            numberCellType2.AllowEditorVerticalAlign = true;
            numberCellType2.DecimalPlaces = 0;
            numberCellType2.EnableSubEditor = false;
            numberCellType2.MaximumValue = 255;
            numberCellType2.MinimumValue = 0;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(1).CellType = numberCellType2;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(1).Label = "SRE Offset";
            this.cFpSpread_tlvs_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(1).Width = 81F;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(2).BackColor = System.Drawing.SystemColors.Control;
            numberCellType3.AllowEditorVerticalAlign = true;
            numberCellType3.DecimalPlaces = 0;
            numberCellType3.EnableSubEditor = false;
            numberCellType3.MaximumValue = 255;
            numberCellType3.MinimumValue = 0;
            numberCellType3.NullDisplay = "0";
            this.cFpSpread_tlvs_Sheet1.Columns.Get(2).CellType = numberCellType3;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(2).Label = "SRE Length";
            this.cFpSpread_tlvs_Sheet1.Columns.Get(2).Locked = true;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(2).Width = 80F;
            regularExpressionCellType1.AllowEditorVerticalAlign = true;
            regularExpressionCellType1.RegularExpression = "^[0-9a-fA-F]{1,40}$";
            this.cFpSpread_tlvs_Sheet1.Columns.Get(3).CellType = regularExpressionCellType1;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(3).Label = "Value (Hex)";
            this.cFpSpread_tlvs_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(3).Width = 252F;
            this.cFpSpread_tlvs_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.cFpSpread_tlvs_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.cFpSpread_tlvs_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.cFpSpread_tlvs_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.cFpSpread_tlvs_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.cFpSpread_tlvs_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 240);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(49, 14);
            this.label8.TabIndex = 22;
            this.label8.Text = "Routing";
            // 
            // GreForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(596, 459);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.button_tlvs_remove);
            this.Controls.Add(this.button_tlvs_append);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.cFpSpread_tlvs);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "GreForm";
            this.Text = "GRE";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_recursion_control)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_flags)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_version)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_offset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sequence_number)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread_tlvs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread_tlvs_Sheet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBox_checksum_present;
        private System.Windows.Forms.CheckBox checkBox_routing_present;
		private System.Windows.Forms.CheckBox checkBox_key_present;
        private System.Windows.Forms.CheckBox checkBox_sequence_number_present;
        private System.Windows.Forms.CheckBox checkBox_strict_source_route_present;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDown_recursion_control;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDown_flags;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDown_version;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBox_protocol_type;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numericUpDown_offset;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numericUpDown_sequence_number;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button button_tlvs_remove;
        private System.Windows.Forms.Button button_tlvs_append;
        private FarPoint.Win.Spread.FpSpread cFpSpread_tlvs;
        private FarPoint.Win.Spread.SheetView cFpSpread_tlvs_Sheet1;
        private System.Windows.Forms.Label label8;
        private CommonUse.Controls.HexTextBox hexTextBox_key;
    }
}
