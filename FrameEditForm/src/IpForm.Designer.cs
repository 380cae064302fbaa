namespace FrameEditForm
{
    partial class IpForm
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
            FarPoint.Win.Spread.CellType.ComboBoxCellType comboBoxCellType4 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType3 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.RegularExpressionCellType regularExpressionCellType1 = new FarPoint.Win.Spread.CellType.RegularExpressionCellType();
            this.panel_not_diffserv = new System.Windows.Forms.Panel();
            this.tableLayoutPanel27 = new System.Windows.Forms.TableLayoutPanel();
            this.label83 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.comboBox_ipv4_precedence = new System.Windows.Forms.ComboBox();
            this.comboBox_ipv4_delay = new System.Windows.Forms.ComboBox();
            this.comboBox_ipv4_throughput = new System.Windows.Forms.ComboBox();
            this.comboBox_ipv4_reliablitity = new System.Windows.Forms.ComboBox();
            this.comboBox_ipv4_cost = new System.Windows.Forms.ComboBox();
            this.comboBox_ipv4_reserved = new System.Windows.Forms.ComboBox();
            this.groupBox30 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel_ipv4_para = new System.Windows.Forms.FlowLayoutPanel();
            this.panel_diffserv = new System.Windows.Forms.Panel();
            this.tableLayoutPanel28 = new System.Windows.Forms.TableLayoutPanel();
            this.hexTextBox_ipv4_dscp = new CommonUse.Controls.HexTextBox();
            this.label89 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.textBox_ipv4_dscp_preview = new System.Windows.Forms.TextBox();
            this.panel_ipv4_para = new System.Windows.Forms.Panel();
            this.tableLayoutPanel29 = new System.Windows.Forms.TableLayoutPanel();
            this.label91 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.numericUpDown_ipv4_indentification = new System.Windows.Forms.NumericUpDown();
            this.comboBox_ipv4_fragment1 = new System.Windows.Forms.ComboBox();
            this.comboBox_ipv4_fragment2 = new System.Windows.Forms.ComboBox();
            this.comboBox_ipv4_protocol = new System.Windows.Forms.ComboBox();
            this.numericUpDown_ipv4_fragment_offset = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ipv4_ttl = new System.Windows.Forms.NumericUpDown();
            this.groupBox29 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel26 = new System.Windows.Forms.TableLayoutPanel();
            this.label81 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.ipTextBox_ipv4_sip = new CommonUse.Controls.IPTextBox();
            this.ipTextBox_ipv4_dip = new CommonUse.Controls.IPTextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.button_lbm_tlvs_remove = new System.Windows.Forms.Button();
            this.fpSpread_tlvs = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread_tlvs_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.button_lbm_tlvs_append = new System.Windows.Forms.Button();
            this.panel_not_diffserv.SuspendLayout();
            this.tableLayoutPanel27.SuspendLayout();
            this.groupBox30.SuspendLayout();
            this.flowLayoutPanel_ipv4_para.SuspendLayout();
            this.panel_diffserv.SuspendLayout();
            this.tableLayoutPanel28.SuspendLayout();
            this.panel_ipv4_para.SuspendLayout();
            this.tableLayoutPanel29.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ipv4_indentification)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ipv4_fragment_offset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ipv4_ttl)).BeginInit();
            this.groupBox29.SuspendLayout();
            this.tableLayoutPanel26.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_tlvs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_tlvs_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_not_diffserv
            // 
            this.panel_not_diffserv.Controls.Add(this.tableLayoutPanel27);
            this.panel_not_diffserv.Location = new System.Drawing.Point(701, 105);
            this.panel_not_diffserv.Name = "panel_not_diffserv";
            this.panel_not_diffserv.Size = new System.Drawing.Size(342, 174);
            this.panel_not_diffserv.TabIndex = 7;
            // 
            // tableLayoutPanel27
            // 
            this.tableLayoutPanel27.ColumnCount = 2;
            this.tableLayoutPanel27.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 46.72619F));
            this.tableLayoutPanel27.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 53.27381F));
            this.tableLayoutPanel27.Controls.Add(this.label83, 0, 0);
            this.tableLayoutPanel27.Controls.Add(this.label84, 0, 1);
            this.tableLayoutPanel27.Controls.Add(this.label85, 0, 2);
            this.tableLayoutPanel27.Controls.Add(this.label86, 0, 3);
            this.tableLayoutPanel27.Controls.Add(this.label87, 0, 4);
            this.tableLayoutPanel27.Controls.Add(this.label88, 0, 5);
            this.tableLayoutPanel27.Controls.Add(this.comboBox_ipv4_precedence, 1, 0);
            this.tableLayoutPanel27.Controls.Add(this.comboBox_ipv4_delay, 1, 1);
            this.tableLayoutPanel27.Controls.Add(this.comboBox_ipv4_throughput, 1, 2);
            this.tableLayoutPanel27.Controls.Add(this.comboBox_ipv4_reliablitity, 1, 3);
            this.tableLayoutPanel27.Controls.Add(this.comboBox_ipv4_cost, 1, 4);
            this.tableLayoutPanel27.Controls.Add(this.comboBox_ipv4_reserved, 1, 5);
            this.tableLayoutPanel27.Location = new System.Drawing.Point(6, 3);
            this.tableLayoutPanel27.Name = "tableLayoutPanel27";
            this.tableLayoutPanel27.RowCount = 6;
            this.tableLayoutPanel27.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel27.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel27.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel27.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel27.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel27.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel27.Size = new System.Drawing.Size(336, 163);
            this.tableLayoutPanel27.TabIndex = 0;
            // 
            // label83
            // 
            this.label83.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(3, 6);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(150, 14);
            this.label83.TabIndex = 2;
            this.label83.Text = "(TOS Bit 0-2) Precedence";
            // 
            // label84
            // 
            this.label84.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(3, 33);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(103, 14);
            this.label84.TabIndex = 2;
            this.label84.Text = "(TOS Bit 3) Delay";
            // 
            // label85
            // 
            this.label85.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(3, 60);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(140, 14);
            this.label85.TabIndex = 2;
            this.label85.Text = "(TOS Bit 4) Throughput";
            // 
            // label86
            // 
            this.label86.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(3, 87);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(122, 14);
            this.label86.TabIndex = 2;
            this.label86.Text = "(TOS Bit 5) Reliability";
            // 
            // label87
            // 
            this.label87.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(3, 114);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(98, 14);
            this.label87.TabIndex = 2;
            this.label87.Text = "(TOS Bit 6) Cost";
            // 
            // label88
            // 
            this.label88.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(3, 142);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(124, 14);
            this.label88.TabIndex = 2;
            this.label88.Text = "(TOS Bit 7) Reserved";
            this.label88.Visible = false;
            // 
            // comboBox_ipv4_precedence
            // 
            this.comboBox_ipv4_precedence.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ipv4_precedence.FormattingEnabled = true;
            this.comboBox_ipv4_precedence.Items.AddRange(new object[] {
            "000 - Routine",
            "001 - Priority",
            "010 - Immediate",
            "011 - Flash",
            "100 - Flash override",
            "101 - CRITIC/ECP",
            "110 - Internetwork control",
            "111 - Network control"});
            this.comboBox_ipv4_precedence.Location = new System.Drawing.Point(159, 3);
            this.comboBox_ipv4_precedence.Name = "comboBox_ipv4_precedence";
            this.comboBox_ipv4_precedence.Size = new System.Drawing.Size(174, 22);
            this.comboBox_ipv4_precedence.TabIndex = 3;
            // 
            // comboBox_ipv4_delay
            // 
            this.comboBox_ipv4_delay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ipv4_delay.FormattingEnabled = true;
            this.comboBox_ipv4_delay.Items.AddRange(new object[] {
            "0 - Normal",
            "1 - Low"});
            this.comboBox_ipv4_delay.Location = new System.Drawing.Point(159, 30);
            this.comboBox_ipv4_delay.Name = "comboBox_ipv4_delay";
            this.comboBox_ipv4_delay.Size = new System.Drawing.Size(174, 22);
            this.comboBox_ipv4_delay.TabIndex = 3;
            // 
            // comboBox_ipv4_throughput
            // 
            this.comboBox_ipv4_throughput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ipv4_throughput.FormattingEnabled = true;
            this.comboBox_ipv4_throughput.Items.AddRange(new object[] {
            "0 - Normal",
            "1 - High"});
            this.comboBox_ipv4_throughput.Location = new System.Drawing.Point(159, 57);
            this.comboBox_ipv4_throughput.Name = "comboBox_ipv4_throughput";
            this.comboBox_ipv4_throughput.Size = new System.Drawing.Size(174, 22);
            this.comboBox_ipv4_throughput.TabIndex = 3;
            // 
            // comboBox_ipv4_reliablitity
            // 
            this.comboBox_ipv4_reliablitity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ipv4_reliablitity.FormattingEnabled = true;
            this.comboBox_ipv4_reliablitity.Items.AddRange(new object[] {
            "0 - Normal",
            "1 - High"});
            this.comboBox_ipv4_reliablitity.Location = new System.Drawing.Point(159, 84);
            this.comboBox_ipv4_reliablitity.Name = "comboBox_ipv4_reliablitity";
            this.comboBox_ipv4_reliablitity.Size = new System.Drawing.Size(174, 22);
            this.comboBox_ipv4_reliablitity.TabIndex = 3;
            // 
            // comboBox_ipv4_cost
            // 
            this.comboBox_ipv4_cost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ipv4_cost.FormattingEnabled = true;
            this.comboBox_ipv4_cost.Items.AddRange(new object[] {
            "0 - Normal",
            "1 - Minimize"});
            this.comboBox_ipv4_cost.Location = new System.Drawing.Point(159, 111);
            this.comboBox_ipv4_cost.Name = "comboBox_ipv4_cost";
            this.comboBox_ipv4_cost.Size = new System.Drawing.Size(174, 22);
            this.comboBox_ipv4_cost.TabIndex = 3;
            // 
            // comboBox_ipv4_reserved
            // 
            this.comboBox_ipv4_reserved.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ipv4_reserved.FormattingEnabled = true;
            this.comboBox_ipv4_reserved.Items.AddRange(new object[] {
            "0",
            "1"});
            this.comboBox_ipv4_reserved.Location = new System.Drawing.Point(159, 138);
            this.comboBox_ipv4_reserved.Name = "comboBox_ipv4_reserved";
            this.comboBox_ipv4_reserved.Size = new System.Drawing.Size(174, 22);
            this.comboBox_ipv4_reserved.TabIndex = 3;
            this.comboBox_ipv4_reserved.Visible = false;
            // 
            // groupBox30
            // 
            this.groupBox30.Controls.Add(this.flowLayoutPanel_ipv4_para);
            this.groupBox30.Location = new System.Drawing.Point(9, 91);
            this.groupBox30.Name = "groupBox30";
            this.groupBox30.Size = new System.Drawing.Size(679, 198);
            this.groupBox30.TabIndex = 9;
            this.groupBox30.TabStop = false;
            // 
            // flowLayoutPanel_ipv4_para
            // 
            this.flowLayoutPanel_ipv4_para.Controls.Add(this.panel_diffserv);
            this.flowLayoutPanel_ipv4_para.Controls.Add(this.panel_ipv4_para);
            this.flowLayoutPanel_ipv4_para.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel_ipv4_para.Location = new System.Drawing.Point(3, 18);
            this.flowLayoutPanel_ipv4_para.Name = "flowLayoutPanel_ipv4_para";
            this.flowLayoutPanel_ipv4_para.Size = new System.Drawing.Size(673, 177);
            this.flowLayoutPanel_ipv4_para.TabIndex = 0;
            // 
            // panel_diffserv
            // 
            this.panel_diffserv.Controls.Add(this.tableLayoutPanel28);
            this.panel_diffserv.Location = new System.Drawing.Point(3, 3);
            this.panel_diffserv.Name = "panel_diffserv";
            this.panel_diffserv.Size = new System.Drawing.Size(342, 174);
            this.panel_diffserv.TabIndex = 1;
            // 
            // tableLayoutPanel28
            // 
            this.tableLayoutPanel28.ColumnCount = 2;
            this.tableLayoutPanel28.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 53.66795F));
            this.tableLayoutPanel28.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 46.33205F));
            this.tableLayoutPanel28.Controls.Add(this.hexTextBox_ipv4_dscp, 1, 0);
            this.tableLayoutPanel28.Controls.Add(this.label89, 0, 0);
            this.tableLayoutPanel28.Controls.Add(this.label90, 0, 1);
            this.tableLayoutPanel28.Controls.Add(this.textBox_ipv4_dscp_preview, 1, 1);
            this.tableLayoutPanel28.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel28.Name = "tableLayoutPanel28";
            this.tableLayoutPanel28.RowCount = 6;
            this.tableLayoutPanel28.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel28.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel28.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel28.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel28.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel28.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel28.Size = new System.Drawing.Size(314, 163);
            this.tableLayoutPanel28.TabIndex = 0;
            // 
            // hexTextBox_ipv4_dscp
            // 
            this.hexTextBox_ipv4_dscp.BackColor = System.Drawing.Color.White;
            this.hexTextBox_ipv4_dscp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.hexTextBox_ipv4_dscp.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hexTextBox_ipv4_dscp.Length = 1;
            this.hexTextBox_ipv4_dscp.Location = new System.Drawing.Point(171, 3);
            this.hexTextBox_ipv4_dscp.Name = "hexTextBox_ipv4_dscp";
            this.hexTextBox_ipv4_dscp.Separator = ':';
            this.hexTextBox_ipv4_dscp.Size = new System.Drawing.Size(100, 21);
            this.hexTextBox_ipv4_dscp.TabIndex = 12;
            this.hexTextBox_ipv4_dscp.Value = new byte[] {
        ((byte)(0))};
            this.hexTextBox_ipv4_dscp.ValueString = "00";
            // 
            // label89
            // 
            this.label89.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(3, 6);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(71, 14);
            this.label89.TabIndex = 2;
            this.label89.Text = "DSCP (Hex)";
            // 
            // label90
            // 
            this.label90.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(3, 33);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(125, 14);
            this.label90.TabIndex = 2;
            this.label90.Text = "DSCP Preview(binary)";
            // 
            // textBox_ipv4_dscp_preview
            // 
            this.textBox_ipv4_dscp_preview.Location = new System.Drawing.Point(171, 30);
            this.textBox_ipv4_dscp_preview.Name = "textBox_ipv4_dscp_preview";
            this.textBox_ipv4_dscp_preview.ReadOnly = true;
            this.textBox_ipv4_dscp_preview.ShortcutsEnabled = false;
            this.textBox_ipv4_dscp_preview.Size = new System.Drawing.Size(100, 22);
            this.textBox_ipv4_dscp_preview.TabIndex = 5;
            // 
            // panel_ipv4_para
            // 
            this.panel_ipv4_para.Controls.Add(this.tableLayoutPanel29);
            this.panel_ipv4_para.Location = new System.Drawing.Point(351, 3);
            this.panel_ipv4_para.Name = "panel_ipv4_para";
            this.panel_ipv4_para.Size = new System.Drawing.Size(319, 174);
            this.panel_ipv4_para.TabIndex = 7;
            // 
            // tableLayoutPanel29
            // 
            this.tableLayoutPanel29.ColumnCount = 2;
            this.tableLayoutPanel29.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42.17252F));
            this.tableLayoutPanel29.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 57.82748F));
            this.tableLayoutPanel29.Controls.Add(this.label91, 0, 0);
            this.tableLayoutPanel29.Controls.Add(this.label92, 0, 1);
            this.tableLayoutPanel29.Controls.Add(this.label93, 0, 3);
            this.tableLayoutPanel29.Controls.Add(this.label94, 0, 4);
            this.tableLayoutPanel29.Controls.Add(this.label95, 0, 5);
            this.tableLayoutPanel29.Controls.Add(this.numericUpDown_ipv4_indentification, 1, 0);
            this.tableLayoutPanel29.Controls.Add(this.comboBox_ipv4_fragment1, 1, 1);
            this.tableLayoutPanel29.Controls.Add(this.comboBox_ipv4_fragment2, 1, 2);
            this.tableLayoutPanel29.Controls.Add(this.comboBox_ipv4_protocol, 1, 5);
            this.tableLayoutPanel29.Controls.Add(this.numericUpDown_ipv4_fragment_offset, 1, 3);
            this.tableLayoutPanel29.Controls.Add(this.numericUpDown_ipv4_ttl, 1, 4);
            this.tableLayoutPanel29.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel29.Name = "tableLayoutPanel29";
            this.tableLayoutPanel29.RowCount = 6;
            this.tableLayoutPanel29.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel29.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel29.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel29.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel29.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel29.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel29.Size = new System.Drawing.Size(313, 163);
            this.tableLayoutPanel29.TabIndex = 0;
            // 
            // label91
            // 
            this.label91.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(3, 6);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(78, 14);
            this.label91.TabIndex = 2;
            this.label91.Text = "Identification";
            // 
            // label92
            // 
            this.label92.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(3, 33);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(59, 14);
            this.label92.TabIndex = 2;
            this.label92.Text = "Fragment";
            // 
            // label93
            // 
            this.label93.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(3, 87);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(120, 14);
            this.label93.TabIndex = 2;
            this.label93.Text = "Fragment Offset(x8)";
            // 
            // label94
            // 
            this.label94.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(3, 114);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(75, 14);
            this.label94.TabIndex = 2;
            this.label94.Text = "Time to Live";
            // 
            // label95
            // 
            this.label95.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(3, 142);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(56, 14);
            this.label95.TabIndex = 2;
            this.label95.Text = "Protocol ";
            // 
            // numericUpDown_ipv4_indentification
            // 
            this.numericUpDown_ipv4_indentification.Location = new System.Drawing.Point(134, 3);
            this.numericUpDown_ipv4_indentification.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_ipv4_indentification.Name = "numericUpDown_ipv4_indentification";
            this.numericUpDown_ipv4_indentification.Size = new System.Drawing.Size(170, 22);
            this.numericUpDown_ipv4_indentification.TabIndex = 3;
            // 
            // comboBox_ipv4_fragment1
            // 
            this.comboBox_ipv4_fragment1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ipv4_fragment1.FormattingEnabled = true;
            this.comboBox_ipv4_fragment1.Items.AddRange(new object[] {
            "May Fragment",
            "Don\'t Fragment"});
            this.comboBox_ipv4_fragment1.Location = new System.Drawing.Point(134, 30);
            this.comboBox_ipv4_fragment1.Name = "comboBox_ipv4_fragment1";
            this.comboBox_ipv4_fragment1.Size = new System.Drawing.Size(170, 22);
            this.comboBox_ipv4_fragment1.TabIndex = 4;
            // 
            // comboBox_ipv4_fragment2
            // 
            this.comboBox_ipv4_fragment2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ipv4_fragment2.FormattingEnabled = true;
            this.comboBox_ipv4_fragment2.Items.AddRange(new object[] {
            "Last Fragment",
            "More Fragment"});
            this.comboBox_ipv4_fragment2.Location = new System.Drawing.Point(134, 57);
            this.comboBox_ipv4_fragment2.Name = "comboBox_ipv4_fragment2";
            this.comboBox_ipv4_fragment2.Size = new System.Drawing.Size(170, 22);
            this.comboBox_ipv4_fragment2.TabIndex = 5;
            // 
            // comboBox_ipv4_protocol
            // 
            this.comboBox_ipv4_protocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ipv4_protocol.FormattingEnabled = true;
            this.comboBox_ipv4_protocol.Location = new System.Drawing.Point(134, 138);
            this.comboBox_ipv4_protocol.Name = "comboBox_ipv4_protocol";
            this.comboBox_ipv4_protocol.Size = new System.Drawing.Size(170, 22);
            this.comboBox_ipv4_protocol.TabIndex = 6;
            // 
            // numericUpDown_ipv4_fragment_offset
            // 
            this.numericUpDown_ipv4_fragment_offset.Location = new System.Drawing.Point(134, 84);
            this.numericUpDown_ipv4_fragment_offset.Maximum = new decimal(new int[] {
            8191,
            0,
            0,
            0});
            this.numericUpDown_ipv4_fragment_offset.Name = "numericUpDown_ipv4_fragment_offset";
            this.numericUpDown_ipv4_fragment_offset.Size = new System.Drawing.Size(170, 22);
            this.numericUpDown_ipv4_fragment_offset.TabIndex = 7;
            // 
            // numericUpDown_ipv4_ttl
            // 
            this.numericUpDown_ipv4_ttl.Location = new System.Drawing.Point(134, 111);
            this.numericUpDown_ipv4_ttl.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_ipv4_ttl.Name = "numericUpDown_ipv4_ttl";
            this.numericUpDown_ipv4_ttl.Size = new System.Drawing.Size(170, 22);
            this.numericUpDown_ipv4_ttl.TabIndex = 8;
            // 
            // groupBox29
            // 
            this.groupBox29.Controls.Add(this.tableLayoutPanel26);
            this.groupBox29.Location = new System.Drawing.Point(9, 8);
            this.groupBox29.Name = "groupBox29";
            this.groupBox29.Size = new System.Drawing.Size(679, 83);
            this.groupBox29.TabIndex = 8;
            this.groupBox29.TabStop = false;
            this.groupBox29.Text = "IPv4 Address ";
            // 
            // tableLayoutPanel26
            // 
            this.tableLayoutPanel26.ColumnCount = 2;
            this.tableLayoutPanel26.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40.33614F));
            this.tableLayoutPanel26.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 59.66386F));
            this.tableLayoutPanel26.Controls.Add(this.label81, 0, 1);
            this.tableLayoutPanel26.Controls.Add(this.label82, 0, 0);
            this.tableLayoutPanel26.Controls.Add(this.ipTextBox_ipv4_sip, 1, 1);
            this.tableLayoutPanel26.Controls.Add(this.ipTextBox_ipv4_dip, 1, 0);
            this.tableLayoutPanel26.Location = new System.Drawing.Point(14, 19);
            this.tableLayoutPanel26.Name = "tableLayoutPanel26";
            this.tableLayoutPanel26.RowCount = 2;
            this.tableLayoutPanel26.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel26.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel26.Size = new System.Drawing.Size(357, 58);
            this.tableLayoutPanel26.TabIndex = 4;
            // 
            // label81
            // 
            this.label81.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(3, 36);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(111, 14);
            this.label81.TabIndex = 1;
            this.label81.Text = "Source IP Address ";
            // 
            // label82
            // 
            this.label82.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(3, 7);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(134, 14);
            this.label82.TabIndex = 0;
            this.label82.Text = "Destination IP Address ";
            // 
            // ipTextBox_ipv4_sip
            // 
            this.ipTextBox_ipv4_sip.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipTextBox_ipv4_sip.EnableContextMenu = true;
            this.ipTextBox_ipv4_sip.IP = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            this.ipTextBox_ipv4_sip.IPString = "...";
            this.ipTextBox_ipv4_sip.Location = new System.Drawing.Point(147, 32);
            this.ipTextBox_ipv4_sip.Name = "ipTextBox_ipv4_sip";
            this.ipTextBox_ipv4_sip.Size = new System.Drawing.Size(124, 22);
            this.ipTextBox_ipv4_sip.TabIndex = 3;
            this.ipTextBox_ipv4_sip.ToolTipText = "";
            this.ipTextBox_ipv4_sip.CopyIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_CopyIPv4Event);
            this.ipTextBox_ipv4_sip.FetchIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_FetchIPv4Event);
            // 
            // ipTextBox_ipv4_dip
            // 
            this.ipTextBox_ipv4_dip.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipTextBox_ipv4_dip.EnableContextMenu = true;
            this.ipTextBox_ipv4_dip.IP = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            this.ipTextBox_ipv4_dip.IPString = "...";
            this.ipTextBox_ipv4_dip.Location = new System.Drawing.Point(147, 3);
            this.ipTextBox_ipv4_dip.Name = "ipTextBox_ipv4_dip";
            this.ipTextBox_ipv4_dip.Size = new System.Drawing.Size(124, 22);
            this.ipTextBox_ipv4_dip.TabIndex = 2;
            this.ipTextBox_ipv4_dip.ToolTipText = "";
            this.ipTextBox_ipv4_dip.CopyIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_CopyIPv4Event);
            this.ipTextBox_ipv4_dip.FetchIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_FetchIPv4Event);
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox6.Controls.Add(this.button_lbm_tlvs_remove);
            this.groupBox6.Controls.Add(this.fpSpread_tlvs);
            this.groupBox6.Controls.Add(this.button_lbm_tlvs_append);
            this.groupBox6.Location = new System.Drawing.Point(8, 295);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(1035, 121);
            this.groupBox6.TabIndex = 17;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Options ";
            // 
            // button_lbm_tlvs_remove
            // 
            this.button_lbm_tlvs_remove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_lbm_tlvs_remove.Location = new System.Drawing.Point(995, 54);
            this.button_lbm_tlvs_remove.Name = "button_lbm_tlvs_remove";
            this.button_lbm_tlvs_remove.Size = new System.Drawing.Size(34, 27);
            this.button_lbm_tlvs_remove.TabIndex = 8;
            this.button_lbm_tlvs_remove.Text = "-";
            this.button_lbm_tlvs_remove.UseVisualStyleBackColor = true;
            this.button_lbm_tlvs_remove.Click += new System.EventHandler(this.button_tlvs_remove_Click);
            // 
            // fpSpread_tlvs
            // 
            this.fpSpread_tlvs.AccessibleDescription = "cFpSpread_tlvs, Sheet1, Row 0, Column 0, ";
            this.fpSpread_tlvs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fpSpread_tlvs.AutoClipboard = false;
            this.fpSpread_tlvs.ButtonDrawMode = FarPoint.Win.Spread.ButtonDrawModes.CellFocus;
            this.fpSpread_tlvs.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread_tlvs.EditModeReplace = true;
            this.fpSpread_tlvs.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpread_tlvs.Location = new System.Drawing.Point(12, 20);
            this.fpSpread_tlvs.Name = "fpSpread_tlvs";
            this.fpSpread_tlvs.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread_tlvs.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread_tlvs_Sheet1});
            this.fpSpread_tlvs.Size = new System.Drawing.Size(977, 95);
            this.fpSpread_tlvs.TabIndex = 6;
            this.fpSpread_tlvs.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpread_tlvs.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread_tlvs_Change);
            // 
            // fpSpread_tlvs_Sheet1
            // 
            this.fpSpread_tlvs_Sheet1.Reset();
            this.fpSpread_tlvs_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpread_tlvs_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread_tlvs_Sheet1.ColumnCount = 3;
            this.fpSpread_tlvs_Sheet1.RowCount = 0;
            this.fpSpread_tlvs_Sheet1.ActiveColumnIndex = -1;
            this.fpSpread_tlvs_Sheet1.ActiveRowIndex = -1;
            this.fpSpread_tlvs_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread_tlvs_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_tlvs_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.fpSpread_tlvs_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread_tlvs_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Type";
            this.fpSpread_tlvs_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Length";
            this.fpSpread_tlvs_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "Value (Hex)";
            comboBoxCellType4.AllowEditorVerticalAlign = true;
            comboBoxCellType4.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            this.fpSpread_tlvs_Sheet1.Columns.Get(0).CellType = comboBoxCellType4;
            this.fpSpread_tlvs_Sheet1.Columns.Get(0).Label = "Type";
            this.fpSpread_tlvs_Sheet1.Columns.Get(0).Locked = false;
            this.fpSpread_tlvs_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_tlvs_Sheet1.Columns.Get(0).Width = 274F;
            this.fpSpread_tlvs_Sheet1.Columns.Get(1).BackColor = System.Drawing.SystemColors.Control;
            numberCellType3.AllowEditorVerticalAlign = true;
            numberCellType3.DecimalPlaces = 0;
            numberCellType3.EnableSubEditor = false;
            numberCellType3.MaximumValue = 1048575D;
            numberCellType3.MinimumValue = 0D;
            this.fpSpread_tlvs_Sheet1.Columns.Get(1).CellType = numberCellType3;
            this.fpSpread_tlvs_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_tlvs_Sheet1.Columns.Get(1).Label = "Length";
            this.fpSpread_tlvs_Sheet1.Columns.Get(1).Locked = true;
            this.fpSpread_tlvs_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_tlvs_Sheet1.Columns.Get(1).Width = 66F;
            regularExpressionCellType1.AllowEditorVerticalAlign = true;
            regularExpressionCellType1.RegularExpression = "^[0-9a-fA-F]{1,40}$";
            this.fpSpread_tlvs_Sheet1.Columns.Get(2).CellType = regularExpressionCellType1;
            this.fpSpread_tlvs_Sheet1.Columns.Get(2).Label = "Value (Hex)";
            this.fpSpread_tlvs_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_tlvs_Sheet1.Columns.Get(2).Width = 355F;
            this.fpSpread_tlvs_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread_tlvs_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_tlvs_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpread_tlvs_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread_tlvs_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread_tlvs_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // button_lbm_tlvs_append
            // 
            this.button_lbm_tlvs_append.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_lbm_tlvs_append.Location = new System.Drawing.Point(995, 21);
            this.button_lbm_tlvs_append.Name = "button_lbm_tlvs_append";
            this.button_lbm_tlvs_append.Size = new System.Drawing.Size(34, 27);
            this.button_lbm_tlvs_append.TabIndex = 7;
            this.button_lbm_tlvs_append.Text = "+";
            this.button_lbm_tlvs_append.UseVisualStyleBackColor = true;
            this.button_lbm_tlvs_append.Click += new System.EventHandler(this.button_tlvs_append_Click);
            // 
            // IpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1052, 418);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.panel_not_diffserv);
            this.Controls.Add(this.groupBox30);
            this.Controls.Add(this.groupBox29);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "IpForm";
            this.Text = "IPv4";
            this.Load += new System.EventHandler(this.IpForm_Load);
            this.panel_not_diffserv.ResumeLayout(false);
            this.tableLayoutPanel27.ResumeLayout(false);
            this.tableLayoutPanel27.PerformLayout();
            this.groupBox30.ResumeLayout(false);
            this.flowLayoutPanel_ipv4_para.ResumeLayout(false);
            this.panel_diffserv.ResumeLayout(false);
            this.tableLayoutPanel28.ResumeLayout(false);
            this.tableLayoutPanel28.PerformLayout();
            this.panel_ipv4_para.ResumeLayout(false);
            this.tableLayoutPanel29.ResumeLayout(false);
            this.tableLayoutPanel29.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ipv4_indentification)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ipv4_fragment_offset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ipv4_ttl)).EndInit();
            this.groupBox29.ResumeLayout(false);
            this.tableLayoutPanel26.ResumeLayout(false);
            this.tableLayoutPanel26.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_tlvs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_tlvs_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public bool diffserv_of_ipv4 = true;

        private System.Windows.Forms.Panel panel_not_diffserv;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel27;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.ComboBox comboBox_ipv4_precedence;
        private System.Windows.Forms.ComboBox comboBox_ipv4_delay;
        private System.Windows.Forms.ComboBox comboBox_ipv4_throughput;
        private System.Windows.Forms.ComboBox comboBox_ipv4_reliablitity;
        private System.Windows.Forms.ComboBox comboBox_ipv4_cost;
        private System.Windows.Forms.ComboBox comboBox_ipv4_reserved;
        private System.Windows.Forms.GroupBox groupBox30;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_ipv4_para;
        private System.Windows.Forms.Panel panel_diffserv;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel28;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.TextBox textBox_ipv4_dscp_preview;
        private System.Windows.Forms.Panel panel_ipv4_para;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel29;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.NumericUpDown numericUpDown_ipv4_indentification;
        private System.Windows.Forms.ComboBox comboBox_ipv4_fragment1;
        private System.Windows.Forms.ComboBox comboBox_ipv4_fragment2;
        private System.Windows.Forms.ComboBox comboBox_ipv4_protocol;
        private System.Windows.Forms.NumericUpDown numericUpDown_ipv4_fragment_offset;
        private System.Windows.Forms.NumericUpDown numericUpDown_ipv4_ttl;
        private System.Windows.Forms.GroupBox groupBox29;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel26;
        private CommonUse.Controls.IPTextBox ipTextBox_ipv4_dip;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label81;
        private CommonUse.Controls.IPTextBox ipTextBox_ipv4_sip;
        private CommonUse.Controls.HexTextBox hexTextBox_ipv4_dscp;

        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button button_lbm_tlvs_remove;
        private FarPoint.Win.Spread.FpSpread fpSpread_tlvs;
        private FarPoint.Win.Spread.SheetView fpSpread_tlvs_Sheet1;
        private System.Windows.Forms.Button button_lbm_tlvs_append;
    }
}
