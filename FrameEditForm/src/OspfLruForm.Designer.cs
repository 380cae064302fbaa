namespace FrameEditForm
{
    partial class OspfLruForm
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
            FarPoint.Win.Spread.CellType.RegularExpressionCellType regularExpressionCellType1 = new FarPoint.Win.Spread.CellType.RegularExpressionCellType();
            FarPoint.Win.Spread.CellType.RegularExpressionCellType regularExpressionCellType2 = new FarPoint.Win.Spread.CellType.RegularExpressionCellType();
            FarPoint.Win.Spread.CellType.ComboBoxCellType comboBoxCellType1 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType1 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.ButtonCellType buttonCellType1 = new FarPoint.Win.Spread.CellType.ButtonCellType();
            FarPoint.Win.Spread.CellType.RegularExpressionCellType regularExpressionCellType3 = new FarPoint.Win.Spread.CellType.RegularExpressionCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType2 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType3 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType4 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType5 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType1 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType6 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType7 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.RegularExpressionCellType regularExpressionCellType4 = new FarPoint.Win.Spread.CellType.RegularExpressionCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType8 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType2 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType9 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType10 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.RegularExpressionCellType regularExpressionCellType5 = new FarPoint.Win.Spread.CellType.RegularExpressionCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType11 = new FarPoint.Win.Spread.CellType.NumberCellType();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.button_router_remove = new System.Windows.Forms.Button();
            this.button_router_append = new System.Windows.Forms.Button();
            this.fpSpread_router_linkinfo = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread_router_linkinfo_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBox_router_b = new System.Windows.Forms.CheckBox();
            this.checkBox_router_e = new System.Windows.Forms.CheckBox();
            this.checkBox_router_v = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.ipTextBox_network_netmask = new CommonUse.Controls.IPTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_network_remove = new System.Windows.Forms.Button();
            this.button_network_append = new System.Windows.Forms.Button();
            this.fpSpread_network = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread_network_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.fpSpread_summary = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread_summary_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.button_summary_remove = new System.Windows.Forms.Button();
            this.button_summary_append = new System.Windows.Forms.Button();
            this.numericUpDown_summary_metric = new System.Windows.Forms.NumericUpDown();
            this.ipTextBox_summary_netmask = new CommonUse.Controls.IPTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.fpSpread_summary_asbr = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread_summary_asbr_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.button_summary_asbr_remove = new System.Windows.Forms.Button();
            this.button_summary_asbr_append = new System.Windows.Forms.Button();
            this.numericUpDown_summary_asbr_metric = new System.Windows.Forms.NumericUpDown();
            this.ipTextBox_summary_asbr_netmask = new CommonUse.Controls.IPTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.label9 = new System.Windows.Forms.Label();
            this.numericUpDown_as_external_metric = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_as_external_external_route_tag = new System.Windows.Forms.NumericUpDown();
            this.checkBox_as_external_e = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.button_as_external_remove = new System.Windows.Forms.Button();
            this.button_as_external_append = new System.Windows.Forms.Button();
            this.fpSpread_as_external = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread_as_external_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.ipTextBox_as_external_forwarding_address = new CommonUse.Controls.IPTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.ipTextBox_as_external_netmask = new CommonUse.Controls.IPTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.numericUpDown_nssaexternal_metric = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.numericUpDown_nssaexternal_external_route_tag = new System.Windows.Forms.NumericUpDown();
            this.checkBox_nssaexternal_e = new System.Windows.Forms.CheckBox();
            this.ipTextBox_nssaexternal_forwarding_address = new CommonUse.Controls.IPTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.ipTextBox_nssaexternal_netmask = new CommonUse.Controls.IPTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.button_nssaexternal_remove = new System.Windows.Forms.Button();
            this.button_nssaexternal_append = new System.Windows.Forms.Button();
            this.fpSpread_nssa_external = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread_nssa_external_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_router_linkinfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_router_linkinfo_Sheet1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_network)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_network_Sheet1)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_summary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_summary_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_summary_metric)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_summary_asbr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_summary_asbr_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_summary_asbr_metric)).BeginInit();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_as_external_metric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_as_external_external_route_tag)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_as_external)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_as_external_Sheet1)).BeginInit();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_nssaexternal_metric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_nssaexternal_external_route_tag)).BeginInit();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_nssa_external)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_nssa_external_Sheet1)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            //
            // tabControl1
            //
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(768, 423);
            this.tabControl1.TabIndex = 0;
            //
            // tabPage1
            //
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(760, 396);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.UseVisualStyleBackColor = true;
            //
            // groupBox3
            //
            this.groupBox3.Controls.Add(this.button_router_remove);
            this.groupBox3.Controls.Add(this.button_router_append);
            this.groupBox3.Controls.Add(this.fpSpread_router_linkinfo);
            this.groupBox3.Location = new System.Drawing.Point(4, 57);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(749, 338);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Link Information";
            //
            // button_router_remove
            //
            this.button_router_remove.Location = new System.Drawing.Point(715, 54);
            this.button_router_remove.Name = "button_router_remove";
            this.button_router_remove.Size = new System.Drawing.Size(27, 27);
            this.button_router_remove.TabIndex = 11;
            this.button_router_remove.Text = "-";
            this.button_router_remove.UseVisualStyleBackColor = true;
            this.button_router_remove.Click += new System.EventHandler(this.button_router_remove_Click);
            //
            // button_router_append
            //
            this.button_router_append.Location = new System.Drawing.Point(715, 21);
            this.button_router_append.Name = "button_router_append";
            this.button_router_append.Size = new System.Drawing.Size(27, 27);
            this.button_router_append.TabIndex = 10;
            this.button_router_append.Text = "+";
            this.button_router_append.UseVisualStyleBackColor = true;
            this.button_router_append.Click += new System.EventHandler(this.button_router_append_Click);
            //
            // fpSpread_router_linkinfo
            //
            this.fpSpread_router_linkinfo.AccessibleDescription = "cFpSpread_tlvs, Sheet1, Row 0, Column 0, ";
            this.fpSpread_router_linkinfo.AutoClipboard = false;
            this.fpSpread_router_linkinfo.ButtonDrawMode = FarPoint.Win.Spread.ButtonDrawModes.CenteredOnCell;
            this.fpSpread_router_linkinfo.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread_router_linkinfo.EditModeReplace = true;
            this.fpSpread_router_linkinfo.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpread_router_linkinfo.Location = new System.Drawing.Point(10, 21);
            this.fpSpread_router_linkinfo.Name = "fpSpread_router_linkinfo";
            this.fpSpread_router_linkinfo.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread_router_linkinfo.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread_router_linkinfo_Sheet1});
            this.fpSpread_router_linkinfo.Size = new System.Drawing.Size(699, 311);
            this.fpSpread_router_linkinfo.TabIndex = 9;
            this.fpSpread_router_linkinfo.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpread_router_linkinfo.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread_router_linkinfo_ButtonClicked);
            //
            // fpSpread_router_linkinfo_Sheet1
            //
            this.fpSpread_router_linkinfo_Sheet1.Reset();
            this.fpSpread_router_linkinfo_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style

            this.fpSpread_router_linkinfo_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread_router_linkinfo_Sheet1.ColumnCount = 5;
            this.fpSpread_router_linkinfo_Sheet1.RowCount = 0;
            this.fpSpread_router_linkinfo_Sheet1.ActiveColumnIndex = -1;
            this.fpSpread_router_linkinfo_Sheet1.ActiveRowIndex = -1;
            this.fpSpread_router_linkinfo_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_router_linkinfo_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_router_linkinfo_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.fpSpread_router_linkinfo_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_router_linkinfo_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Link ID";
            this.fpSpread_router_linkinfo_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Link Data";
            this.fpSpread_router_linkinfo_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "Link Type";
            this.fpSpread_router_linkinfo_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "TOS 0 Metric";
            this.fpSpread_router_linkinfo_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "Metric";
            regularExpressionCellType1.AllowEditorVerticalAlign = true;
            regularExpressionCellType1.RegularExpression = "^((25[0-5]|2[0-4]\\d|[01]?\\d\\d?)\\.){3}(25[0-5]|2[0-4]\\d|[01]?\\d\\d?)$";
            this.fpSpread_router_linkinfo_Sheet1.Columns.Get(0).CellType = regularExpressionCellType1;
            this.fpSpread_router_linkinfo_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_router_linkinfo_Sheet1.Columns.Get(0).Label = "Link ID";
            this.fpSpread_router_linkinfo_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_router_linkinfo_Sheet1.Columns.Get(0).Width = 117F;
            regularExpressionCellType2.AllowEditorVerticalAlign = true;
            regularExpressionCellType2.NullDisplay = "0.0.0.0";
            regularExpressionCellType2.RegularExpression = "^((25[0-5]|2[0-4]\\d|[01]?\\d\\d?)\\.){3}(25[0-5]|2[0-4]\\d|[01]?\\d\\d?)$";
            this.fpSpread_router_linkinfo_Sheet1.Columns.Get(1).CellType = regularExpressionCellType2;
            this.fpSpread_router_linkinfo_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_router_linkinfo_Sheet1.Columns.Get(1).Label = "Link Data";
            this.fpSpread_router_linkinfo_Sheet1.Columns.Get(1).Locked = false;
            this.fpSpread_router_linkinfo_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_router_linkinfo_Sheet1.Columns.Get(1).Width = 108F;
            comboBoxCellType1.AllowEditorVerticalAlign = true;
            comboBoxCellType1.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            this.fpSpread_router_linkinfo_Sheet1.Columns.Get(2).CellType = comboBoxCellType1;
            this.fpSpread_router_linkinfo_Sheet1.Columns.Get(2).Label = "Link Type";
            this.fpSpread_router_linkinfo_Sheet1.Columns.Get(2).Width = 265F;
            numberCellType1.AllowEditorVerticalAlign = true;
            numberCellType1.DecimalPlaces = 0;
            numberCellType1.EnableSubEditor = false;
            numberCellType1.MaximumValue = 65535D;
            numberCellType1.MinimumValue = 0D;
            this.fpSpread_router_linkinfo_Sheet1.Columns.Get(3).CellType = numberCellType1;
            this.fpSpread_router_linkinfo_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_router_linkinfo_Sheet1.Columns.Get(3).Label = "TOS 0 Metric";
            this.fpSpread_router_linkinfo_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_router_linkinfo_Sheet1.Columns.Get(3).Width = 96F;
            buttonCellType1.ButtonColor2 = System.Drawing.SystemColors.ButtonFace;
            buttonCellType1.Text = "Edit";
            this.fpSpread_router_linkinfo_Sheet1.Columns.Get(4).CellType = buttonCellType1;
            this.fpSpread_router_linkinfo_Sheet1.Columns.Get(4).Label = "Metric";
            this.fpSpread_router_linkinfo_Sheet1.Columns.Get(4).Width = 67F;
            this.fpSpread_router_linkinfo_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_router_linkinfo_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_router_linkinfo_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpread_router_linkinfo_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_router_linkinfo_Sheet1.RowHeader.Columns.Default.Resizable = false;
            // Formulas and custom names must be loaded with R1C1 reference style

            this.fpSpread_router_linkinfo_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            //
            // groupBox2
            //
            this.groupBox2.Controls.Add(this.checkBox_router_b);
            this.groupBox2.Controls.Add(this.checkBox_router_e);
            this.groupBox2.Controls.Add(this.checkBox_router_v);
            this.groupBox2.Location = new System.Drawing.Point(4, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(749, 41);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Flag";
            //
            // checkBox_router_b
            //
            this.checkBox_router_b.AutoSize = true;
            this.checkBox_router_b.Location = new System.Drawing.Point(121, 16);
            this.checkBox_router_b.Name = "checkBox_router_b";
            this.checkBox_router_b.Size = new System.Drawing.Size(33, 18);
            this.checkBox_router_b.TabIndex = 2;
            this.checkBox_router_b.Text = "B";
            this.checkBox_router_b.UseVisualStyleBackColor = true;
            //
            // checkBox_router_e
            //
            this.checkBox_router_e.AutoSize = true;
            this.checkBox_router_e.Location = new System.Drawing.Point(66, 16);
            this.checkBox_router_e.Name = "checkBox_router_e";
            this.checkBox_router_e.Size = new System.Drawing.Size(33, 18);
            this.checkBox_router_e.TabIndex = 1;
            this.checkBox_router_e.Text = "E";
            this.checkBox_router_e.UseVisualStyleBackColor = true;
            //
            // checkBox_router_v
            //
            this.checkBox_router_v.AutoSize = true;
            this.checkBox_router_v.Location = new System.Drawing.Point(10, 16);
            this.checkBox_router_v.Name = "checkBox_router_v";
            this.checkBox_router_v.Size = new System.Drawing.Size(34, 18);
            this.checkBox_router_v.TabIndex = 0;
            this.checkBox_router_v.Text = "V";
            this.checkBox_router_v.UseVisualStyleBackColor = true;
            //
            // tabPage2
            //
            this.tabPage2.Controls.Add(this.ipTextBox_network_netmask);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(760, 396);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.UseVisualStyleBackColor = true;
            //
            // ipTextBox_network_netmask
            //
            this.ipTextBox_network_netmask.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipTextBox_network_netmask.EnableContextMenu = true;
            this.ipTextBox_network_netmask.IP = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            this.ipTextBox_network_netmask.IPString = "...";
            this.ipTextBox_network_netmask.Location = new System.Drawing.Point(71, 19);
            this.ipTextBox_network_netmask.Name = "ipTextBox_network_netmask";
            this.ipTextBox_network_netmask.Size = new System.Drawing.Size(124, 22);
            this.ipTextBox_network_netmask.TabIndex = 5;
            this.ipTextBox_network_netmask.ToolTipText = "";
            this.ipTextBox_network_netmask.CopyIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_CopyIPv4Event);
            this.ipTextBox_network_netmask.FetchIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_FetchIPv4Event);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 14);
            this.label1.TabIndex = 4;
            this.label1.Text = "Netmask";
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.button_network_remove);
            this.groupBox1.Controls.Add(this.button_network_append);
            this.groupBox1.Controls.Add(this.fpSpread_network);
            this.groupBox1.Location = new System.Drawing.Point(11, 45);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(732, 348);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Attached Router";
            //
            // button_network_remove
            //
            this.button_network_remove.Location = new System.Drawing.Point(699, 54);
            this.button_network_remove.Name = "button_network_remove";
            this.button_network_remove.Size = new System.Drawing.Size(27, 27);
            this.button_network_remove.TabIndex = 11;
            this.button_network_remove.Text = "-";
            this.button_network_remove.UseVisualStyleBackColor = true;
            this.button_network_remove.Click += new System.EventHandler(this.button_network_remove_Click);
            //
            // button_network_append
            //
            this.button_network_append.Location = new System.Drawing.Point(699, 21);
            this.button_network_append.Name = "button_network_append";
            this.button_network_append.Size = new System.Drawing.Size(27, 27);
            this.button_network_append.TabIndex = 10;
            this.button_network_append.Text = "+";
            this.button_network_append.UseVisualStyleBackColor = true;
            this.button_network_append.Click += new System.EventHandler(this.button_network_append_Click);
            //
            // fpSpread_network
            //
            this.fpSpread_network.AccessibleDescription = "cFpSpread_tlvs, Sheet1, Row 0, Column 0, ";
            this.fpSpread_network.AutoClipboard = false;
            this.fpSpread_network.ButtonDrawMode = FarPoint.Win.Spread.ButtonDrawModes.CenteredOnCell;
            this.fpSpread_network.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread_network.EditModeReplace = true;
            this.fpSpread_network.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpread_network.Location = new System.Drawing.Point(10, 21);
            this.fpSpread_network.Name = "fpSpread_network";
            this.fpSpread_network.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread_network.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread_network_Sheet1});
            this.fpSpread_network.Size = new System.Drawing.Size(683, 321);
            this.fpSpread_network.TabIndex = 9;
            this.fpSpread_network.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            //
            // fpSpread_network_Sheet1
            //
            this.fpSpread_network_Sheet1.Reset();
            this.fpSpread_network_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style

            this.fpSpread_network_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread_network_Sheet1.ColumnCount = 1;
            this.fpSpread_network_Sheet1.RowCount = 0;
            this.fpSpread_network_Sheet1.ActiveColumnIndex = -1;
            this.fpSpread_network_Sheet1.ActiveRowIndex = -1;
            this.fpSpread_network_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_network_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_network_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.fpSpread_network_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_network_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Address ";
            regularExpressionCellType3.AllowEditorVerticalAlign = true;
            regularExpressionCellType3.RegularExpression = "^((25[0-5]|2[0-4]\\d|[01]?\\d\\d?)\\.){3}(25[0-5]|2[0-4]\\d|[01]?\\d\\d?)$";
            this.fpSpread_network_Sheet1.Columns.Get(0).CellType = regularExpressionCellType3;
            this.fpSpread_network_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_network_Sheet1.Columns.Get(0).Label = "Address ";
            this.fpSpread_network_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_network_Sheet1.Columns.Get(0).Width = 117F;
            this.fpSpread_network_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_network_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_network_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpread_network_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_network_Sheet1.RowHeader.Columns.Default.Resizable = false;
            // Formulas and custom names must be loaded with R1C1 reference style

            this.fpSpread_network_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            //
            // tabPage3
            //
            this.tabPage3.Controls.Add(this.groupBox4);
            this.tabPage3.Controls.Add(this.numericUpDown_summary_metric);
            this.tabPage3.Controls.Add(this.ipTextBox_summary_netmask);
            this.tabPage3.Controls.Add(this.label3);
            this.tabPage3.Controls.Add(this.label2);
            this.tabPage3.Location = new System.Drawing.Point(4, 23);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(760, 396);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.UseVisualStyleBackColor = true;
            //
            // groupBox4
            //
            this.groupBox4.Controls.Add(this.fpSpread_summary);
            this.groupBox4.Controls.Add(this.button_summary_remove);
            this.groupBox4.Controls.Add(this.button_summary_append);
            this.groupBox4.Location = new System.Drawing.Point(11, 46);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(733, 344);
            this.groupBox4.TabIndex = 22;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "TOS/Metric";
            //
            // fpSpread_summary
            //
            this.fpSpread_summary.AccessibleDescription = "cFpSpread_tlvs, Sheet1, Row 0, Column 0, ";
            this.fpSpread_summary.AutoClipboard = false;
            this.fpSpread_summary.ButtonDrawMode = FarPoint.Win.Spread.ButtonDrawModes.CenteredOnCell;
            this.fpSpread_summary.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread_summary.EditModeReplace = true;
            this.fpSpread_summary.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpread_summary.Location = new System.Drawing.Point(7, 21);
            this.fpSpread_summary.Name = "fpSpread_summary";
            this.fpSpread_summary.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread_summary.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread_summary_Sheet1});
            this.fpSpread_summary.Size = new System.Drawing.Size(687, 317);
            this.fpSpread_summary.TabIndex = 19;
            this.fpSpread_summary.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            //
            // fpSpread_summary_Sheet1
            //
            this.fpSpread_summary_Sheet1.Reset();
            this.fpSpread_summary_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style

            this.fpSpread_summary_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread_summary_Sheet1.ColumnCount = 2;
            this.fpSpread_summary_Sheet1.RowCount = 0;
            this.fpSpread_summary_Sheet1.ActiveColumnIndex = -1;
            this.fpSpread_summary_Sheet1.ActiveRowIndex = -1;
            this.fpSpread_summary_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_summary_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_summary_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.fpSpread_summary_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_summary_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "TOS";
            this.fpSpread_summary_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Metric";
            numberCellType2.AllowEditorVerticalAlign = true;
            numberCellType2.DecimalPlaces = 0;
            numberCellType2.EnableSubEditor = false;
            numberCellType2.MaximumValue = 255D;
            numberCellType2.MinimumValue = 0D;
            this.fpSpread_summary_Sheet1.Columns.Get(0).CellType = numberCellType2;
            this.fpSpread_summary_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_summary_Sheet1.Columns.Get(0).Label = "TOS";
            this.fpSpread_summary_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_summary_Sheet1.Columns.Get(0).Width = 117F;
            numberCellType3.AllowEditorVerticalAlign = true;
            numberCellType3.DecimalPlaces = 0;
            numberCellType3.EnableSubEditor = false;
            numberCellType3.MaximumValue = 16777215D;
            numberCellType3.MinimumValue = 0D;
            this.fpSpread_summary_Sheet1.Columns.Get(1).CellType = numberCellType3;
            this.fpSpread_summary_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_summary_Sheet1.Columns.Get(1).Label = "Metric";
            this.fpSpread_summary_Sheet1.Columns.Get(1).Locked = false;
            this.fpSpread_summary_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_summary_Sheet1.Columns.Get(1).Width = 108F;
            this.fpSpread_summary_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_summary_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_summary_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpread_summary_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_summary_Sheet1.RowHeader.Columns.Default.Resizable = false;
            // Formulas and custom names must be loaded with R1C1 reference style

            this.fpSpread_summary_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            //
            // button_summary_remove
            //
            this.button_summary_remove.Location = new System.Drawing.Point(700, 54);
            this.button_summary_remove.Name = "button_summary_remove";
            this.button_summary_remove.Size = new System.Drawing.Size(27, 27);
            this.button_summary_remove.TabIndex = 21;
            this.button_summary_remove.Text = "-";
            this.button_summary_remove.UseVisualStyleBackColor = true;
            this.button_summary_remove.Click += new System.EventHandler(this.button_summary_remove_Click);
            //
            // button_summary_append
            //
            this.button_summary_append.Location = new System.Drawing.Point(700, 21);
            this.button_summary_append.Name = "button_summary_append";
            this.button_summary_append.Size = new System.Drawing.Size(27, 27);
            this.button_summary_append.TabIndex = 20;
            this.button_summary_append.Text = "+";
            this.button_summary_append.UseVisualStyleBackColor = true;
            this.button_summary_append.Click += new System.EventHandler(this.button_summary_append_Click);
            //
            // numericUpDown_summary_metric
            //
            this.numericUpDown_summary_metric.Location = new System.Drawing.Point(300, 17);
            this.numericUpDown_summary_metric.Maximum = new decimal(new int[] {16777215, 0, 0, 0});
            this.numericUpDown_summary_metric.Name = "numericUpDown_summary_metric";
            this.numericUpDown_summary_metric.Size = new System.Drawing.Size(120, 22);
            this.numericUpDown_summary_metric.TabIndex = 8;
            //
            // ipTextBox_summary_netmask
            //
            this.ipTextBox_summary_netmask.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipTextBox_summary_netmask.EnableContextMenu = true;
            this.ipTextBox_summary_netmask.IP = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            this.ipTextBox_summary_netmask.IPString = "...";
            this.ipTextBox_summary_netmask.Location = new System.Drawing.Point(68, 17);
            this.ipTextBox_summary_netmask.Name = "ipTextBox_summary_netmask";
            this.ipTextBox_summary_netmask.Size = new System.Drawing.Size(124, 22);
            this.ipTextBox_summary_netmask.TabIndex = 7;
            this.ipTextBox_summary_netmask.ToolTipText = "";
            this.ipTextBox_summary_netmask.CopyIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_CopyIPv4Event);
            this.ipTextBox_summary_netmask.FetchIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_FetchIPv4Event);
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(246, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 14);
            this.label3.TabIndex = 6;
            this.label3.Text = "Metric";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 14);
            this.label2.TabIndex = 6;
            this.label2.Text = "Netmask";
            //
            // tabPage4
            //
            this.tabPage4.Controls.Add(this.label5);
            this.tabPage4.Controls.Add(this.groupBox5);
            this.tabPage4.Controls.Add(this.numericUpDown_summary_asbr_metric);
            this.tabPage4.Controls.Add(this.ipTextBox_summary_asbr_netmask);
            this.tabPage4.Controls.Add(this.label4);
            this.tabPage4.Location = new System.Drawing.Point(4, 23);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(760, 396);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.UseVisualStyleBackColor = true;
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(256, 17);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 14);
            this.label5.TabIndex = 27;
            this.label5.Text = "Metric";
            //
            // groupBox5
            //
            this.groupBox5.Controls.Add(this.fpSpread_summary_asbr);
            this.groupBox5.Controls.Add(this.button_summary_asbr_remove);
            this.groupBox5.Controls.Add(this.button_summary_asbr_append);
            this.groupBox5.Location = new System.Drawing.Point(15, 41);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(733, 344);
            this.groupBox5.TabIndex = 26;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "TOS/Metric";
            //
            // fpSpread_summary_asbr
            //
            this.fpSpread_summary_asbr.AccessibleDescription = "cFpSpread_tlvs, Sheet1, Row 0, Column 0, ";
            this.fpSpread_summary_asbr.AutoClipboard = false;
            this.fpSpread_summary_asbr.ButtonDrawMode = FarPoint.Win.Spread.ButtonDrawModes.CenteredOnCell;
            this.fpSpread_summary_asbr.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread_summary_asbr.EditModeReplace = true;
            this.fpSpread_summary_asbr.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpread_summary_asbr.Location = new System.Drawing.Point(7, 21);
            this.fpSpread_summary_asbr.Name = "fpSpread_summary_asbr";
            this.fpSpread_summary_asbr.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread_summary_asbr.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread_summary_asbr_Sheet1});
            this.fpSpread_summary_asbr.Size = new System.Drawing.Size(687, 317);
            this.fpSpread_summary_asbr.TabIndex = 19;
            this.fpSpread_summary_asbr.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            //
            // fpSpread_summary_asbr_Sheet1
            //
            this.fpSpread_summary_asbr_Sheet1.Reset();
            this.fpSpread_summary_asbr_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style

            this.fpSpread_summary_asbr_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread_summary_asbr_Sheet1.ColumnCount = 2;
            this.fpSpread_summary_asbr_Sheet1.RowCount = 0;
            this.fpSpread_summary_asbr_Sheet1.ActiveColumnIndex = -1;
            this.fpSpread_summary_asbr_Sheet1.ActiveRowIndex = -1;
            this.fpSpread_summary_asbr_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_summary_asbr_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_summary_asbr_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.fpSpread_summary_asbr_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_summary_asbr_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "TOS";
            this.fpSpread_summary_asbr_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Metric";
            numberCellType4.AllowEditorVerticalAlign = true;
            numberCellType4.DecimalPlaces = 0;
            numberCellType4.EnableSubEditor = false;
            numberCellType4.MaximumValue = 255D;
            numberCellType4.MinimumValue = 0D;
            this.fpSpread_summary_asbr_Sheet1.Columns.Get(0).CellType = numberCellType4;
            this.fpSpread_summary_asbr_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_summary_asbr_Sheet1.Columns.Get(0).Label = "TOS";
            this.fpSpread_summary_asbr_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_summary_asbr_Sheet1.Columns.Get(0).Width = 117F;
            numberCellType5.AllowEditorVerticalAlign = true;
            numberCellType5.DecimalPlaces = 0;
            numberCellType5.EnableSubEditor = false;
            numberCellType5.MaximumValue = 65535D;
            numberCellType5.MinimumValue = 0D;
            this.fpSpread_summary_asbr_Sheet1.Columns.Get(1).CellType = numberCellType5;
            this.fpSpread_summary_asbr_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_summary_asbr_Sheet1.Columns.Get(1).Label = "Metric";
            this.fpSpread_summary_asbr_Sheet1.Columns.Get(1).Locked = false;
            this.fpSpread_summary_asbr_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_summary_asbr_Sheet1.Columns.Get(1).Width = 108F;
            this.fpSpread_summary_asbr_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_summary_asbr_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_summary_asbr_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpread_summary_asbr_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_summary_asbr_Sheet1.RowHeader.Columns.Default.Resizable = false;
            // Formulas and custom names must be loaded with R1C1 reference style

            this.fpSpread_summary_asbr_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            //
            // button_summary_asbr_remove
            //
            this.button_summary_asbr_remove.Location = new System.Drawing.Point(700, 54);
            this.button_summary_asbr_remove.Name = "button_summary_asbr_remove";
            this.button_summary_asbr_remove.Size = new System.Drawing.Size(27, 27);
            this.button_summary_asbr_remove.TabIndex = 21;
            this.button_summary_asbr_remove.Text = "-";
            this.button_summary_asbr_remove.UseVisualStyleBackColor = true;
            this.button_summary_asbr_remove.Click += new System.EventHandler(this.button_summary_asbr_remove_Click);
            //
            // button_summary_asbr_append
            //
            this.button_summary_asbr_append.Location = new System.Drawing.Point(700, 21);
            this.button_summary_asbr_append.Name = "button_summary_asbr_append";
            this.button_summary_asbr_append.Size = new System.Drawing.Size(27, 27);
            this.button_summary_asbr_append.TabIndex = 20;
            this.button_summary_asbr_append.Text = "+";
            this.button_summary_asbr_append.UseVisualStyleBackColor = true;
            this.button_summary_asbr_append.Click += new System.EventHandler(this.button_summary_asbr_append_Click);
            //
            // numericUpDown_summary_asbr_metric
            //
            this.numericUpDown_summary_asbr_metric.Location = new System.Drawing.Point(304, 12);
            this.numericUpDown_summary_asbr_metric.Maximum = new decimal(new int[] {-1, 0, 0, 0});
            this.numericUpDown_summary_asbr_metric.Name = "numericUpDown_summary_asbr_metric";
            this.numericUpDown_summary_asbr_metric.Size = new System.Drawing.Size(120, 22);
            this.numericUpDown_summary_asbr_metric.TabIndex = 25;
            //
            // ipTextBox_summary_asbr_netmask
            //
            this.ipTextBox_summary_asbr_netmask.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipTextBox_summary_asbr_netmask.EnableContextMenu = true;
            this.ipTextBox_summary_asbr_netmask.IP = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            this.ipTextBox_summary_asbr_netmask.IPString = "...";
            this.ipTextBox_summary_asbr_netmask.Location = new System.Drawing.Point(72, 12);
            this.ipTextBox_summary_asbr_netmask.Name = "ipTextBox_summary_asbr_netmask";
            this.ipTextBox_summary_asbr_netmask.Size = new System.Drawing.Size(124, 22);
            this.ipTextBox_summary_asbr_netmask.TabIndex = 24;
            this.ipTextBox_summary_asbr_netmask.ToolTipText = "";
            this.ipTextBox_summary_asbr_netmask.CopyIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_CopyIPv4Event);
            this.ipTextBox_summary_asbr_netmask.FetchIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_FetchIPv4Event);
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 14);
            this.label4.TabIndex = 23;
            this.label4.Text = "Netmask";
            //
            // tabPage5
            //
            this.tabPage5.Controls.Add(this.label9);
            this.tabPage5.Controls.Add(this.numericUpDown_as_external_metric);
            this.tabPage5.Controls.Add(this.numericUpDown_as_external_external_route_tag);
            this.tabPage5.Controls.Add(this.checkBox_as_external_e);
            this.tabPage5.Controls.Add(this.groupBox6);
            this.tabPage5.Controls.Add(this.ipTextBox_as_external_forwarding_address);
            this.tabPage5.Controls.Add(this.label12);
            this.tabPage5.Controls.Add(this.label8);
            this.tabPage5.Controls.Add(this.ipTextBox_as_external_netmask);
            this.tabPage5.Controls.Add(this.label6);
            this.tabPage5.Location = new System.Drawing.Point(4, 23);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(760, 396);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.UseVisualStyleBackColor = true;
            //
            // label9
            //
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(424, 48);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(113, 14);
            this.label9.TabIndex = 29;
            this.label9.Text = "External Route Tag";
            //
            // numericUpDown_as_external_metric
            //
            this.numericUpDown_as_external_metric.Location = new System.Drawing.Point(559, 18);
            this.numericUpDown_as_external_metric.Maximum = new decimal(new int[] {16777215, 0, 0, 0});
            this.numericUpDown_as_external_metric.Name = "numericUpDown_as_external_metric";
            this.numericUpDown_as_external_metric.Size = new System.Drawing.Size(120, 22);
            this.numericUpDown_as_external_metric.TabIndex = 28;
            //
            // numericUpDown_as_external_external_route_tag
            //
            this.numericUpDown_as_external_external_route_tag.Location = new System.Drawing.Point(559, 46);
            this.numericUpDown_as_external_external_route_tag.Maximum = new decimal(new int[] {-1, 0, 0, 0});
            this.numericUpDown_as_external_external_route_tag.Name = "numericUpDown_as_external_external_route_tag";
            this.numericUpDown_as_external_external_route_tag.Size = new System.Drawing.Size(120, 22);
            this.numericUpDown_as_external_external_route_tag.TabIndex = 28;
            //
            // checkBox_as_external_e
            //
            this.checkBox_as_external_e.AutoSize = true;
            this.checkBox_as_external_e.Location = new System.Drawing.Point(319, 18);
            this.checkBox_as_external_e.Name = "checkBox_as_external_e";
            this.checkBox_as_external_e.Size = new System.Drawing.Size(33, 18);
            this.checkBox_as_external_e.TabIndex = 9;
            this.checkBox_as_external_e.Text = "E";
            this.checkBox_as_external_e.UseVisualStyleBackColor = true;
            //
            // groupBox6
            //
            this.groupBox6.Controls.Add(this.button_as_external_remove);
            this.groupBox6.Controls.Add(this.button_as_external_append);
            this.groupBox6.Controls.Add(this.fpSpread_as_external);
            this.groupBox6.Location = new System.Drawing.Point(5, 70);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(749, 299);
            this.groupBox6.TabIndex = 8;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Route Information";
            //
            // button_as_external_remove
            //
            this.button_as_external_remove.Location = new System.Drawing.Point(715, 54);
            this.button_as_external_remove.Name = "button_as_external_remove";
            this.button_as_external_remove.Size = new System.Drawing.Size(27, 27);
            this.button_as_external_remove.TabIndex = 11;
            this.button_as_external_remove.Text = "-";
            this.button_as_external_remove.UseVisualStyleBackColor = true;
            this.button_as_external_remove.Click += new System.EventHandler(this.button_as_external_remove_Click);
            //
            // button_as_external_append
            //
            this.button_as_external_append.Location = new System.Drawing.Point(715, 21);
            this.button_as_external_append.Name = "button_as_external_append";
            this.button_as_external_append.Size = new System.Drawing.Size(27, 27);
            this.button_as_external_append.TabIndex = 10;
            this.button_as_external_append.Text = "+";
            this.button_as_external_append.UseVisualStyleBackColor = true;
            this.button_as_external_append.Click += new System.EventHandler(this.button_as_external_append_Click);
            //
            // fpSpread_as_external
            //
            this.fpSpread_as_external.AccessibleDescription = "cFpSpread_tlvs, Sheet1, Row 0, Column 0, ";
            this.fpSpread_as_external.AutoClipboard = false;
            this.fpSpread_as_external.ButtonDrawMode = FarPoint.Win.Spread.ButtonDrawModes.CenteredOnCell;
            this.fpSpread_as_external.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread_as_external.EditModeReplace = true;
            this.fpSpread_as_external.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpread_as_external.Location = new System.Drawing.Point(10, 21);
            this.fpSpread_as_external.Name = "fpSpread_as_external";
            this.fpSpread_as_external.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread_as_external.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread_as_external_Sheet1});
            this.fpSpread_as_external.Size = new System.Drawing.Size(699, 311);
            this.fpSpread_as_external.TabIndex = 9;
            this.fpSpread_as_external.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            //
            // fpSpread_as_external_Sheet1
            //
            this.fpSpread_as_external_Sheet1.Reset();
            this.fpSpread_as_external_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style

            this.fpSpread_as_external_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread_as_external_Sheet1.ColumnCount = 5;
            this.fpSpread_as_external_Sheet1.RowCount = 0;
            this.fpSpread_as_external_Sheet1.ActiveColumnIndex = -1;
            this.fpSpread_as_external_Sheet1.ActiveRowIndex = -1;
            this.fpSpread_as_external_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_as_external_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_as_external_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.fpSpread_as_external_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_as_external_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "E";
            this.fpSpread_as_external_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "TOS";
            this.fpSpread_as_external_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "Metric";
            this.fpSpread_as_external_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "Forwarding Address";
            this.fpSpread_as_external_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "External Route Tag";
            this.fpSpread_as_external_Sheet1.Columns.Get(0).CellType = checkBoxCellType1;
            this.fpSpread_as_external_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_as_external_Sheet1.Columns.Get(0).Label = "E";
            this.fpSpread_as_external_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_as_external_Sheet1.Columns.Get(0).Width = 42F;
            numberCellType6.AllowEditorVerticalAlign = true;
            numberCellType6.DecimalPlaces = 0;
            numberCellType6.EnableSubEditor = false;
            numberCellType6.MaximumValue = 127D;
            numberCellType6.MinimumValue = 0D;
            this.fpSpread_as_external_Sheet1.Columns.Get(1).CellType = numberCellType6;
            this.fpSpread_as_external_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_as_external_Sheet1.Columns.Get(1).Label = "TOS";
            this.fpSpread_as_external_Sheet1.Columns.Get(1).Locked = false;
            this.fpSpread_as_external_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_as_external_Sheet1.Columns.Get(1).Width = 85F;
            numberCellType7.AllowEditorVerticalAlign = true;
            numberCellType7.DecimalPlaces = 0;
            numberCellType7.EnableSubEditor = false;
            numberCellType7.MaximumValue = 16777215D;
            numberCellType7.MinimumValue = 0D;
            this.fpSpread_as_external_Sheet1.Columns.Get(2).CellType = numberCellType7;
            this.fpSpread_as_external_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_as_external_Sheet1.Columns.Get(2).Label = "Metric";
            this.fpSpread_as_external_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_as_external_Sheet1.Columns.Get(2).Width = 78F;
            regularExpressionCellType4.AllowEditorVerticalAlign = true;
            regularExpressionCellType4.NullDisplay = "0.0.0.0";
            regularExpressionCellType4.RegularExpression = "^((25[0-5]|2[0-4]\\d|[01]?\\d\\d?)\\.){3}(25[0-5]|2[0-4]\\d|[01]?\\d\\d?)$";
            this.fpSpread_as_external_Sheet1.Columns.Get(3).CellType = regularExpressionCellType4;
            this.fpSpread_as_external_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_as_external_Sheet1.Columns.Get(3).Label = "Forwarding Address";
            this.fpSpread_as_external_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_as_external_Sheet1.Columns.Get(3).Width = 119F;
            numberCellType8.AllowEditorVerticalAlign = true;
            numberCellType8.DecimalPlaces = 0;
            numberCellType8.EnableSubEditor = false;
            numberCellType8.MaximumValue = 4294967295D;
            numberCellType8.MinimumValue = 0D;
            this.fpSpread_as_external_Sheet1.Columns.Get(4).CellType = numberCellType8;
            this.fpSpread_as_external_Sheet1.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_as_external_Sheet1.Columns.Get(4).Label = "External Route Tag";
            this.fpSpread_as_external_Sheet1.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_as_external_Sheet1.Columns.Get(4).Width = 118F;
            this.fpSpread_as_external_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_as_external_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_as_external_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpread_as_external_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_as_external_Sheet1.RowHeader.Columns.Default.Resizable = false;
            // Formulas and custom names must be loaded with R1C1 reference style

            this.fpSpread_as_external_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            //
            // ipTextBox_as_external_forwarding_address
            //
            this.ipTextBox_as_external_forwarding_address.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipTextBox_as_external_forwarding_address.EnableContextMenu = true;
            this.ipTextBox_as_external_forwarding_address.IP = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            this.ipTextBox_as_external_forwarding_address.IPString = "...";
            this.ipTextBox_as_external_forwarding_address.Location = new System.Drawing.Point(143, 46);
            this.ipTextBox_as_external_forwarding_address.Name = "ipTextBox_as_external_forwarding_address";
            this.ipTextBox_as_external_forwarding_address.Size = new System.Drawing.Size(124, 22);
            this.ipTextBox_as_external_forwarding_address.TabIndex = 7;
            this.ipTextBox_as_external_forwarding_address.ToolTipText = "";
            this.ipTextBox_as_external_forwarding_address.CopyIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_CopyIPv4Event);
            this.ipTextBox_as_external_forwarding_address.FetchIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_FetchIPv4Event);
            //
            // label12
            //
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(424, 18);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(40, 14);
            this.label12.TabIndex = 6;
            this.label12.Text = "Metric";
            //
            // label8
            //
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 46);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(114, 14);
            this.label8.TabIndex = 6;
            this.label8.Text = "Forwarding Address";
            //
            // ipTextBox_as_external_netmask
            //
            this.ipTextBox_as_external_netmask.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipTextBox_as_external_netmask.EnableContextMenu = true;
            this.ipTextBox_as_external_netmask.IP = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            this.ipTextBox_as_external_netmask.IPString = "...";
            this.ipTextBox_as_external_netmask.Location = new System.Drawing.Point(143, 14);
            this.ipTextBox_as_external_netmask.Name = "ipTextBox_as_external_netmask";
            this.ipTextBox_as_external_netmask.Size = new System.Drawing.Size(124, 22);
            this.ipTextBox_as_external_netmask.TabIndex = 7;
            this.ipTextBox_as_external_netmask.ToolTipText = "";
            this.ipTextBox_as_external_netmask.CopyIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_CopyIPv4Event);
            this.ipTextBox_as_external_netmask.FetchIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_FetchIPv4Event);
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 14);
            this.label6.TabIndex = 6;
            this.label6.Text = "Netmask";
            //
            // tabPage6
            //
            this.tabPage6.Controls.Add(this.numericUpDown_nssaexternal_metric);
            this.tabPage6.Controls.Add(this.label13);
            this.tabPage6.Controls.Add(this.label10);
            this.tabPage6.Controls.Add(this.numericUpDown_nssaexternal_external_route_tag);
            this.tabPage6.Controls.Add(this.checkBox_nssaexternal_e);
            this.tabPage6.Controls.Add(this.ipTextBox_nssaexternal_forwarding_address);
            this.tabPage6.Controls.Add(this.label11);
            this.tabPage6.Controls.Add(this.ipTextBox_nssaexternal_netmask);
            this.tabPage6.Controls.Add(this.label7);
            this.tabPage6.Controls.Add(this.groupBox7);
            this.tabPage6.Location = new System.Drawing.Point(4, 23);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(760, 396);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.UseVisualStyleBackColor = true;
            //
            // numericUpDown_nssaexternal_metric
            //
            this.numericUpDown_nssaexternal_metric.Location = new System.Drawing.Point(561, 16);
            this.numericUpDown_nssaexternal_metric.Maximum = new decimal(new int[] {16777215, 0, 0, 0});
            this.numericUpDown_nssaexternal_metric.Name = "numericUpDown_nssaexternal_metric";
            this.numericUpDown_nssaexternal_metric.Size = new System.Drawing.Size(120, 22);
            this.numericUpDown_nssaexternal_metric.TabIndex = 36;
            //
            // label13
            //
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(424, 18);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(40, 14);
            this.label13.TabIndex = 35;
            this.label13.Text = "Metric";
            //
            // label10
            //
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(424, 48);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(113, 14);
            this.label10.TabIndex = 34;
            this.label10.Text = "External Route Tag";
            //
            // numericUpDown_nssaexternal_external_route_tag
            //
            this.numericUpDown_nssaexternal_external_route_tag.Location = new System.Drawing.Point(561, 46);
            this.numericUpDown_nssaexternal_external_route_tag.Maximum = new decimal(new int[] {-1, 0, 0, 0});
            this.numericUpDown_nssaexternal_external_route_tag.Name = "numericUpDown_nssaexternal_external_route_tag";
            this.numericUpDown_nssaexternal_external_route_tag.Size = new System.Drawing.Size(120, 22);
            this.numericUpDown_nssaexternal_external_route_tag.TabIndex = 33;
            //
            // checkBox_nssaexternal_e
            //
            this.checkBox_nssaexternal_e.AutoSize = true;
            this.checkBox_nssaexternal_e.Location = new System.Drawing.Point(319, 18);
            this.checkBox_nssaexternal_e.Name = "checkBox_nssaexternal_e";
            this.checkBox_nssaexternal_e.Size = new System.Drawing.Size(33, 18);
            this.checkBox_nssaexternal_e.TabIndex = 32;
            this.checkBox_nssaexternal_e.Text = "E";
            this.checkBox_nssaexternal_e.UseVisualStyleBackColor = true;
            //
            // ipTextBox_nssaexternal_forwarding_address
            //
            this.ipTextBox_nssaexternal_forwarding_address.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipTextBox_nssaexternal_forwarding_address.EnableContextMenu = true;
            this.ipTextBox_nssaexternal_forwarding_address.IP = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            this.ipTextBox_nssaexternal_forwarding_address.IPString = "...";
            this.ipTextBox_nssaexternal_forwarding_address.Location = new System.Drawing.Point(143, 46);
            this.ipTextBox_nssaexternal_forwarding_address.Name = "ipTextBox_nssaexternal_forwarding_address";
            this.ipTextBox_nssaexternal_forwarding_address.Size = new System.Drawing.Size(124, 22);
            this.ipTextBox_nssaexternal_forwarding_address.TabIndex = 31;
            this.ipTextBox_nssaexternal_forwarding_address.ToolTipText = "";
            //
            // label11
            //
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 46);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(114, 14);
            this.label11.TabIndex = 30;
            this.label11.Text = "Forwarding Address";
            //
            // ipTextBox_nssaexternal_netmask
            //
            this.ipTextBox_nssaexternal_netmask.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipTextBox_nssaexternal_netmask.EnableContextMenu = true;
            this.ipTextBox_nssaexternal_netmask.IP = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            this.ipTextBox_nssaexternal_netmask.IPString = "...";
            this.ipTextBox_nssaexternal_netmask.Location = new System.Drawing.Point(143, 14);
            this.ipTextBox_nssaexternal_netmask.Name = "ipTextBox_nssaexternal_netmask";
            this.ipTextBox_nssaexternal_netmask.Size = new System.Drawing.Size(124, 22);
            this.ipTextBox_nssaexternal_netmask.TabIndex = 10;
            this.ipTextBox_nssaexternal_netmask.ToolTipText = "";
            this.ipTextBox_nssaexternal_netmask.CopyIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_CopyIPv4Event);
            this.ipTextBox_nssaexternal_netmask.FetchIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_FetchIPv4Event);
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 14);
            this.label7.TabIndex = 9;
            this.label7.Text = "Netmask";
            //
            // groupBox7
            //
            this.groupBox7.Controls.Add(this.button_nssaexternal_remove);
            this.groupBox7.Controls.Add(this.button_nssaexternal_append);
            this.groupBox7.Controls.Add(this.fpSpread_nssa_external);
            this.groupBox7.Location = new System.Drawing.Point(5, 70);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(749, 305);
            this.groupBox7.TabIndex = 11;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Route Information";
            //
            // button_nssaexternal_remove
            //
            this.button_nssaexternal_remove.Location = new System.Drawing.Point(715, 54);
            this.button_nssaexternal_remove.Name = "button_nssaexternal_remove";
            this.button_nssaexternal_remove.Size = new System.Drawing.Size(27, 27);
            this.button_nssaexternal_remove.TabIndex = 11;
            this.button_nssaexternal_remove.Text = "-";
            this.button_nssaexternal_remove.UseVisualStyleBackColor = true;
            this.button_nssaexternal_remove.Click += new System.EventHandler(this.button_nssaexternal_remove_Click);
            //
            // button_nssaexternal_append
            //
            this.button_nssaexternal_append.Location = new System.Drawing.Point(715, 21);
            this.button_nssaexternal_append.Name = "button_nssaexternal_append";
            this.button_nssaexternal_append.Size = new System.Drawing.Size(27, 27);
            this.button_nssaexternal_append.TabIndex = 10;
            this.button_nssaexternal_append.Text = "+";
            this.button_nssaexternal_append.UseVisualStyleBackColor = true;
            this.button_nssaexternal_append.Click += new System.EventHandler(this.button_nssaexternal_append_Click);
            //
            // fpSpread_nssa_external
            //
            this.fpSpread_nssa_external.AccessibleDescription = "fpSpread1, Sheet1";
            this.fpSpread_nssa_external.AutoClipboard = false;
            this.fpSpread_nssa_external.ButtonDrawMode = FarPoint.Win.Spread.ButtonDrawModes.CenteredOnCell;
            this.fpSpread_nssa_external.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread_nssa_external.EditModeReplace = true;
            this.fpSpread_nssa_external.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpread_nssa_external.Location = new System.Drawing.Point(10, 21);
            this.fpSpread_nssa_external.Name = "fpSpread_nssa_external";
            this.fpSpread_nssa_external.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread_nssa_external.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread_nssa_external_Sheet1});
            this.fpSpread_nssa_external.Size = new System.Drawing.Size(699, 311);
            this.fpSpread_nssa_external.TabIndex = 9;
            this.fpSpread_nssa_external.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            //
            // fpSpread_nssa_external_Sheet1
            //
            this.fpSpread_nssa_external_Sheet1.Reset();
            this.fpSpread_nssa_external_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style

            this.fpSpread_nssa_external_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread_nssa_external_Sheet1.ColumnCount = 5;
            this.fpSpread_nssa_external_Sheet1.RowCount = 0;
            this.fpSpread_nssa_external_Sheet1.ActiveColumnIndex = -1;
            this.fpSpread_nssa_external_Sheet1.ActiveRowIndex = -1;
            this.fpSpread_nssa_external_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_nssa_external_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_nssa_external_Sheet1.ColumnFooter.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            this.fpSpread_nssa_external_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_nssa_external_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_nssa_external_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_nssa_external_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.fpSpread_nssa_external_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_nssa_external_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "E";
            this.fpSpread_nssa_external_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "TOS";
            this.fpSpread_nssa_external_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "Metric";
            this.fpSpread_nssa_external_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "Forwarding Address";
            this.fpSpread_nssa_external_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "External Route Tag";
            this.fpSpread_nssa_external_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_nssa_external_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_nssa_external_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            this.fpSpread_nssa_external_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_nssa_external_Sheet1.Columns.Get(0).CellType = checkBoxCellType2;
            this.fpSpread_nssa_external_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_nssa_external_Sheet1.Columns.Get(0).Label = "E";
            this.fpSpread_nssa_external_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_nssa_external_Sheet1.Columns.Get(0).Width = 42F;
            numberCellType9.AllowEditorVerticalAlign = true;
            numberCellType9.DecimalPlaces = 0;
            numberCellType9.EnableSubEditor = false;
            numberCellType9.MaximumValue = 127D;
            numberCellType9.MinimumValue = 0D;
            this.fpSpread_nssa_external_Sheet1.Columns.Get(1).CellType = numberCellType9;
            this.fpSpread_nssa_external_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_nssa_external_Sheet1.Columns.Get(1).Label = "TOS";
            this.fpSpread_nssa_external_Sheet1.Columns.Get(1).Locked = false;
            this.fpSpread_nssa_external_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_nssa_external_Sheet1.Columns.Get(1).Width = 85F;
            numberCellType10.AllowEditorVerticalAlign = true;
            numberCellType10.DecimalPlaces = 0;
            numberCellType10.EnableSubEditor = false;
            numberCellType10.MaximumValue = 16777215D;
            numberCellType10.MinimumValue = 0D;
            this.fpSpread_nssa_external_Sheet1.Columns.Get(2).CellType = numberCellType10;
            this.fpSpread_nssa_external_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_nssa_external_Sheet1.Columns.Get(2).Label = "Metric";
            this.fpSpread_nssa_external_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_nssa_external_Sheet1.Columns.Get(2).Width = 78F;
            regularExpressionCellType5.AllowEditorVerticalAlign = true;
            regularExpressionCellType5.RegularExpression = "^((25[0-5]|2[0-4]\\d|[01]?\\d\\d?)\\.){3}(25[0-5]|2[0-4]\\d|[01]?\\d\\d?)$";
            this.fpSpread_nssa_external_Sheet1.Columns.Get(3).CellType = regularExpressionCellType5;
            this.fpSpread_nssa_external_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_nssa_external_Sheet1.Columns.Get(3).Label = "Forwarding Address";
            this.fpSpread_nssa_external_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_nssa_external_Sheet1.Columns.Get(3).Width = 119F;
            numberCellType11.AllowEditorVerticalAlign = true;
            numberCellType11.DecimalPlaces = 0;
            numberCellType11.EnableSubEditor = false;
            numberCellType11.MaximumValue = 4294967295D;
            numberCellType11.MinimumValue = 0D;
            this.fpSpread_nssa_external_Sheet1.Columns.Get(4).CellType = numberCellType11;
            this.fpSpread_nssa_external_Sheet1.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_nssa_external_Sheet1.Columns.Get(4).Label = "External Route Tag";
            this.fpSpread_nssa_external_Sheet1.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_nssa_external_Sheet1.Columns.Get(4).Width = 118F;
            this.fpSpread_nssa_external_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_nssa_external_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_nssa_external_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSpread_nssa_external_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_nssa_external_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_nssa_external_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_nssa_external_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefaultEnhanced";
            this.fpSpread_nssa_external_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_nssa_external_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_nssa_external_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_nssa_external_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpread_nssa_external_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_nssa_external_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread_nssa_external_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_nssa_external_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_nssa_external_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpread_nssa_external_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_nssa_external_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_nssa_external_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_nssa_external_Sheet1.SheetCornerStyle.Parent = "CornerDefaultEnhanced";
            this.fpSpread_nssa_external_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            // Formulas and custom names must be loaded with R1C1 reference style

            this.fpSpread_nssa_external_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            //
            // panel2
            //
            this.panel2.Controls.Add(this.button_cancel);
            this.panel2.Controls.Add(this.button_ok);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 423);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(768, 35);
            this.panel2.TabIndex = 14;
            //
            // button_cancel
            //
            this.button_cancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(400, 5);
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
            this.button_ok.Location = new System.Drawing.Point(280, 5);
            this.button_ok.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(88, 25);
            this.button_ok.TabIndex = 10;
            this.button_ok.Text = "Apply";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            //
            // OspfLruForm
            //
            this.AcceptButton = this.button_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(768, 460);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OspfLruForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Link Information";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_router_linkinfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_router_linkinfo_Sheet1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_network)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_network_Sheet1)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_summary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_summary_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_summary_metric)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_summary_asbr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_summary_asbr_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_summary_asbr_metric)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_as_external_metric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_as_external_external_route_tag)).EndInit();
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_as_external)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_as_external_Sheet1)).EndInit();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_nssaexternal_metric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_nssaexternal_external_route_tag)).EndInit();
            this.groupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_nssa_external)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_nssa_external_Sheet1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBox_router_b;
        private System.Windows.Forms.CheckBox checkBox_router_e;
        private System.Windows.Forms.CheckBox checkBox_router_v;
        private System.Windows.Forms.Button button_router_remove;
        private System.Windows.Forms.Button button_router_append;
        private FarPoint.Win.Spread.FpSpread fpSpread_router_linkinfo;
        private FarPoint.Win.Spread.SheetView fpSpread_router_linkinfo_Sheet1;
        private CommonUse.Controls.IPTextBox ipTextBox_network_netmask;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button_network_remove;
        private System.Windows.Forms.Button button_network_append;
        private FarPoint.Win.Spread.FpSpread fpSpread_network;
        private FarPoint.Win.Spread.SheetView fpSpread_network_Sheet1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.NumericUpDown numericUpDown_summary_metric;
        private CommonUse.Controls.IPTextBox ipTextBox_summary_netmask;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox4;
        private FarPoint.Win.Spread.FpSpread fpSpread_summary;
        private FarPoint.Win.Spread.SheetView fpSpread_summary_Sheet1;
        private System.Windows.Forms.Button button_summary_remove;
        private System.Windows.Forms.Button button_summary_append;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox5;
        private FarPoint.Win.Spread.FpSpread fpSpread_summary_asbr;
        private FarPoint.Win.Spread.SheetView fpSpread_summary_asbr_Sheet1;
        private System.Windows.Forms.Button button_summary_asbr_remove;
        private System.Windows.Forms.Button button_summary_asbr_append;
        private System.Windows.Forms.NumericUpDown numericUpDown_summary_asbr_metric;
        private CommonUse.Controls.IPTextBox ipTextBox_summary_asbr_netmask;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button button_as_external_remove;
        private System.Windows.Forms.Button button_as_external_append;
        private FarPoint.Win.Spread.FpSpread fpSpread_as_external;
        private FarPoint.Win.Spread.SheetView fpSpread_as_external_Sheet1;
        private CommonUse.Controls.IPTextBox ipTextBox_as_external_netmask;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabPage tabPage6;
        private CommonUse.Controls.IPTextBox ipTextBox_nssaexternal_netmask;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Button button_nssaexternal_remove;
        private System.Windows.Forms.Button button_nssaexternal_append;
        private FarPoint.Win.Spread.FpSpread fpSpread_nssa_external;
        private FarPoint.Win.Spread.SheetView fpSpread_nssa_external_Sheet1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown numericUpDown_as_external_external_route_tag;
        private System.Windows.Forms.CheckBox checkBox_as_external_e;
        private CommonUse.Controls.IPTextBox ipTextBox_as_external_forwarding_address;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown numericUpDown_nssaexternal_external_route_tag;
        private System.Windows.Forms.CheckBox checkBox_nssaexternal_e;
        private CommonUse.Controls.IPTextBox ipTextBox_nssaexternal_forwarding_address;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown numericUpDown_as_external_metric;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown numericUpDown_nssaexternal_metric;
        private System.Windows.Forms.Label label13;


    }
}
