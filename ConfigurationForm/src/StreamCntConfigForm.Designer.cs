namespace ConfigurationForm
{
    partial class StreamCntConfigForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel_da = new System.Windows.Forms.Panel();
            this.macTextBox_da = new CommonUse.Controls.FourBytesMACTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel_sa = new System.Windows.Forms.Panel();
            this.macTextBox_sa = new CommonUse.Controls.FourBytesMACTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel_vid = new System.Windows.Forms.Panel();
            this.numericUpDown_vid = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.panel_vlan_pri = new System.Windows.Forms.Panel();
            this.numericUpDown_vlan_match_vid = new System.Windows.Forms.NumericUpDown();
            this.checkBox_match_vid = new System.Windows.Forms.CheckBox();
            this.panel_mpls = new System.Windows.Forms.Panel();
            this.numericUpDown_mpls_id = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.panel_dip = new System.Windows.Forms.Panel();
            this.ipTextBox_dip = new CommonUse.Controls.IPTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.panel_sip = new System.Windows.Forms.Panel();
            this.ipTextBox_sip = new CommonUse.Controls.IPTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.panel_dp = new System.Windows.Forms.Panel();
            this.numericUpDown_dport = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.panel_sp = new System.Windows.Forms.Panel();
            this.numericUpDown_sport = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.panel_xid = new System.Windows.Forms.Panel();
            this.comboBox_rx_xtag_offset = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.numericUpDown_xid = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.numericUpDown_block_size = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_rule = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label_titel = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel_da.SuspendLayout();
            this.panel_sa.SuspendLayout();
            this.panel_vid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_vid)).BeginInit();
            this.panel_vlan_pri.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_vlan_match_vid)).BeginInit();
            this.panel_mpls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_mpls_id)).BeginInit();
            this.panel_dip.SuspendLayout();
            this.panel_sip.SuspendLayout();
            this.panel_dp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_dport)).BeginInit();
            this.panel_sp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sport)).BeginInit();
            this.panel_xid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_xid)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_block_size)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 31);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(427, 614);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.button_cancel);
            this.panel2.Controls.Add(this.button_ok);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 582);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(421, 28);
            this.panel2.TabIndex = 5;
            // 
            // button_cancel
            // 
            this.button_cancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_cancel.Location = new System.Drawing.Point(224, 1);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(87, 27);
            this.button_cancel.TabIndex = 11;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_ok
            // 
            this.button_ok.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_ok.Location = new System.Drawing.Point(109, 1);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(87, 27);
            this.button_ok.TabIndex = 10;
            this.button_ok.Text = "Apply";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox1.Controls.Add(this.flowLayoutPanel1);
            this.groupBox1.Controls.Add(this.panel4);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.groupBox1.Size = new System.Drawing.Size(421, 573);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Stream Counter Mode";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.panel_da);
            this.flowLayoutPanel1.Controls.Add(this.panel_sa);
            this.flowLayoutPanel1.Controls.Add(this.panel_vid);
            this.flowLayoutPanel1.Controls.Add(this.panel_vlan_pri);
            this.flowLayoutPanel1.Controls.Add(this.panel_mpls);
            this.flowLayoutPanel1.Controls.Add(this.panel_dip);
            this.flowLayoutPanel1.Controls.Add(this.panel_sip);
            this.flowLayoutPanel1.Controls.Add(this.panel_dp);
            this.flowLayoutPanel1.Controls.Add(this.panel_sp);
            this.flowLayoutPanel1.Controls.Add(this.panel_xid);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(7, 99);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(397, 456);
            this.flowLayoutPanel1.TabIndex = 4;
            // 
            // panel_da
            // 
            this.panel_da.Controls.Add(this.macTextBox_da);
            this.panel_da.Controls.Add(this.label3);
            this.panel_da.Location = new System.Drawing.Point(3, 3);
            this.panel_da.Name = "panel_da";
            this.panel_da.Size = new System.Drawing.Size(391, 36);
            this.panel_da.TabIndex = 0;
            // 
            // macTextBox_da
            // 
            this.macTextBox_da.BackColor = System.Drawing.SystemColors.Window;
            this.macTextBox_da.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.macTextBox_da.Font = new System.Drawing.Font("Tahoma", 8F);
            this.macTextBox_da.Location = new System.Drawing.Point(202, 3);
            this.macTextBox_da.MAC = new byte[4];
            this.macTextBox_da.MACString = "00-00-00-00";
            this.macTextBox_da.Name = "macTextBox_da";
            this.macTextBox_da.Size = new System.Drawing.Size(148, 23);
            this.macTextBox_da.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 14);
            this.label3.TabIndex = 0;
            this.label3.Text = "Begin Stream DA";
            // 
            // panel_sa
            // 
            this.panel_sa.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel_sa.Controls.Add(this.macTextBox_sa);
            this.panel_sa.Controls.Add(this.label4);
            this.panel_sa.Location = new System.Drawing.Point(3, 45);
            this.panel_sa.Name = "panel_sa";
            this.panel_sa.Size = new System.Drawing.Size(391, 36);
            this.panel_sa.TabIndex = 1;
            // 
            // macTextBox_sa
            // 
            this.macTextBox_sa.BackColor = System.Drawing.SystemColors.Window;
            this.macTextBox_sa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.macTextBox_sa.Font = new System.Drawing.Font("Tahoma", 8F);
            this.macTextBox_sa.Location = new System.Drawing.Point(202, 3);
            this.macTextBox_sa.MAC = new byte[4];
            this.macTextBox_sa.MACString = "00-00-00-00";
            this.macTextBox_sa.Name = "macTextBox_sa";
            this.macTextBox_sa.Size = new System.Drawing.Size(148, 23);
            this.macTextBox_sa.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(99, 14);
            this.label4.TabIndex = 0;
            this.label4.Text = "Begin Stream SA";
            // 
            // panel_vid
            // 
            this.panel_vid.Controls.Add(this.numericUpDown_vid);
            this.panel_vid.Controls.Add(this.label5);
            this.panel_vid.Location = new System.Drawing.Point(3, 87);
            this.panel_vid.Name = "panel_vid";
            this.panel_vid.Size = new System.Drawing.Size(391, 36);
            this.panel_vid.TabIndex = 3;
            // 
            // numericUpDown_vid
            // 
            this.numericUpDown_vid.Location = new System.Drawing.Point(202, 3);
            this.numericUpDown_vid.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.numericUpDown_vid.Name = "numericUpDown_vid";
            this.numericUpDown_vid.Size = new System.Drawing.Size(148, 22);
            this.numericUpDown_vid.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 14);
            this.label5.TabIndex = 0;
            this.label5.Text = "Begin Stream VID";
            // 
            // panel_vlan_pri
            // 
            this.panel_vlan_pri.Controls.Add(this.numericUpDown_vlan_match_vid);
            this.panel_vlan_pri.Controls.Add(this.checkBox_match_vid);
            this.panel_vlan_pri.Location = new System.Drawing.Point(3, 129);
            this.panel_vlan_pri.Name = "panel_vlan_pri";
            this.panel_vlan_pri.Size = new System.Drawing.Size(391, 36);
            this.panel_vlan_pri.TabIndex = 4;
            // 
            // numericUpDown_vlan_match_vid
            // 
            this.numericUpDown_vlan_match_vid.Location = new System.Drawing.Point(202, 3);
            this.numericUpDown_vlan_match_vid.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.numericUpDown_vlan_match_vid.Name = "numericUpDown_vlan_match_vid";
            this.numericUpDown_vlan_match_vid.Size = new System.Drawing.Size(148, 22);
            this.numericUpDown_vlan_match_vid.TabIndex = 2;
            // 
            // checkBox_match_vid
            // 
            this.checkBox_match_vid.AutoSize = true;
            this.checkBox_match_vid.Location = new System.Drawing.Point(6, 8);
            this.checkBox_match_vid.Name = "checkBox_match_vid";
            this.checkBox_match_vid.Size = new System.Drawing.Size(83, 18);
            this.checkBox_match_vid.TabIndex = 1;
            this.checkBox_match_vid.Text = "Match VID";
            this.checkBox_match_vid.UseVisualStyleBackColor = true;
            this.checkBox_match_vid.CheckedChanged += new System.EventHandler(this.ChangeUI);
            // 
            // panel_mpls
            // 
            this.panel_mpls.Controls.Add(this.numericUpDown_mpls_id);
            this.panel_mpls.Controls.Add(this.label7);
            this.panel_mpls.Location = new System.Drawing.Point(3, 171);
            this.panel_mpls.Name = "panel_mpls";
            this.panel_mpls.Size = new System.Drawing.Size(391, 36);
            this.panel_mpls.TabIndex = 5;
            // 
            // numericUpDown_mpls_id
            // 
            this.numericUpDown_mpls_id.Location = new System.Drawing.Point(202, 3);
            this.numericUpDown_mpls_id.Maximum = new decimal(new int[] {
            1048575,
            0,
            0,
            0});
            this.numericUpDown_mpls_id.Name = "numericUpDown_mpls_id";
            this.numericUpDown_mpls_id.Size = new System.Drawing.Size(148, 22);
            this.numericUpDown_mpls_id.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(129, 14);
            this.label7.TabIndex = 0;
            this.label7.Text = "Begin Stream MPLS ID";
            // 
            // panel_dip
            // 
            this.panel_dip.Controls.Add(this.ipTextBox_dip);
            this.panel_dip.Controls.Add(this.label8);
            this.panel_dip.Location = new System.Drawing.Point(3, 213);
            this.panel_dip.Name = "panel_dip";
            this.panel_dip.Size = new System.Drawing.Size(391, 36);
            this.panel_dip.TabIndex = 6;
            // 
            // ipTextBox_dip
            // 
            this.ipTextBox_dip.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipTextBox_dip.EnableContextMenu = true;
            this.ipTextBox_dip.IP = new byte[4];
            this.ipTextBox_dip.IPString = "0.0.0.0";
            this.ipTextBox_dip.Location = new System.Drawing.Point(202, 3);
            this.ipTextBox_dip.Name = "ipTextBox_dip";
            this.ipTextBox_dip.Size = new System.Drawing.Size(148, 25);
            this.ipTextBox_dip.TabIndex = 1;
            this.ipTextBox_dip.ToolTipText = "";
            this.ipTextBox_dip.CopyIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_CopyIPv4Event);
            this.ipTextBox_dip.FetchIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_FetchIPv4Event);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(103, 14);
            this.label8.TabIndex = 0;
            this.label8.Text = "Begin Stream DIP";
            // 
            // panel_sip
            // 
            this.panel_sip.Controls.Add(this.ipTextBox_sip);
            this.panel_sip.Controls.Add(this.label9);
            this.panel_sip.Location = new System.Drawing.Point(3, 255);
            this.panel_sip.Name = "panel_sip";
            this.panel_sip.Size = new System.Drawing.Size(391, 36);
            this.panel_sip.TabIndex = 7;
            // 
            // ipTextBox_sip
            // 
            this.ipTextBox_sip.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipTextBox_sip.EnableContextMenu = true;
            this.ipTextBox_sip.IP = new byte[4];
            this.ipTextBox_sip.IPString = "0.0.0.0";
            this.ipTextBox_sip.Location = new System.Drawing.Point(202, 3);
            this.ipTextBox_sip.Name = "ipTextBox_sip";
            this.ipTextBox_sip.Size = new System.Drawing.Size(148, 25);
            this.ipTextBox_sip.TabIndex = 1;
            this.ipTextBox_sip.ToolTipText = "";
            this.ipTextBox_sip.CopyIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_CopyIPv4Event);
            this.ipTextBox_sip.FetchIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_FetchIPv4Event);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 8);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(102, 14);
            this.label9.TabIndex = 0;
            this.label9.Text = "Begin Stream SIP";
            // 
            // panel_dp
            // 
            this.panel_dp.Controls.Add(this.numericUpDown_dport);
            this.panel_dp.Controls.Add(this.label10);
            this.panel_dp.Location = new System.Drawing.Point(3, 297);
            this.panel_dp.Name = "panel_dp";
            this.panel_dp.Size = new System.Drawing.Size(391, 36);
            this.panel_dp.TabIndex = 8;
            // 
            // numericUpDown_dport
            // 
            this.numericUpDown_dport.Location = new System.Drawing.Point(202, 3);
            this.numericUpDown_dport.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_dport.Name = "numericUpDown_dport";
            this.numericUpDown_dport.Size = new System.Drawing.Size(148, 22);
            this.numericUpDown_dport.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 8);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(115, 14);
            this.label10.TabIndex = 0;
            this.label10.Text = "Begin Stream DPort";
            // 
            // panel_sp
            // 
            this.panel_sp.Controls.Add(this.numericUpDown_sport);
            this.panel_sp.Controls.Add(this.label11);
            this.panel_sp.Location = new System.Drawing.Point(3, 339);
            this.panel_sp.Name = "panel_sp";
            this.panel_sp.Size = new System.Drawing.Size(391, 36);
            this.panel_sp.TabIndex = 9;
            // 
            // numericUpDown_sport
            // 
            this.numericUpDown_sport.Location = new System.Drawing.Point(202, 3);
            this.numericUpDown_sport.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_sport.Name = "numericUpDown_sport";
            this.numericUpDown_sport.Size = new System.Drawing.Size(148, 22);
            this.numericUpDown_sport.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 8);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(114, 14);
            this.label11.TabIndex = 0;
            this.label11.Text = "Begin Stream SPort";
            // 
            // panel_xid
            // 
            this.panel_xid.Controls.Add(this.comboBox_rx_xtag_offset);
            this.panel_xid.Controls.Add(this.label13);
            this.panel_xid.Controls.Add(this.numericUpDown_xid);
            this.panel_xid.Controls.Add(this.label12);
            this.panel_xid.Location = new System.Drawing.Point(3, 381);
            this.panel_xid.Name = "panel_xid";
            this.panel_xid.Size = new System.Drawing.Size(391, 72);
            this.panel_xid.TabIndex = 10;
            // 
            // comboBox_rx_xtag_offset
            // 
            this.comboBox_rx_xtag_offset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_rx_xtag_offset.FormattingEnabled = true;
            this.comboBox_rx_xtag_offset.Items.AddRange(new object[] {
            "Auto Check",
            "41 Bytes",
            "45 Bytes",
            "49 Bytes",
            "53 Bytes",
            "57 Bytes",
            "61 Bytes",
            "65 Bytes",
            "69 Bytes"});
            this.comboBox_rx_xtag_offset.Location = new System.Drawing.Point(202, 40);
            this.comboBox_rx_xtag_offset.Name = "comboBox_rx_xtag_offset";
            this.comboBox_rx_xtag_offset.Size = new System.Drawing.Size(148, 22);
            this.comboBox_rx_xtag_offset.TabIndex = 3;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 44);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(117, 14);
            this.label13.TabIndex = 2;
            this.label13.Text = "Check X-TAG Offset";
            // 
            // numericUpDown_xid
            // 
            this.numericUpDown_xid.Location = new System.Drawing.Point(202, 3);
            this.numericUpDown_xid.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numericUpDown_xid.Name = "numericUpDown_xid";
            this.numericUpDown_xid.Size = new System.Drawing.Size(148, 22);
            this.numericUpDown_xid.TabIndex = 1;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(107, 14);
            this.label12.TabIndex = 0;
            this.label12.Text = "Begin Stream X-ID";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.numericUpDown_block_size);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.comboBox_rule);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Location = new System.Drawing.Point(6, 23);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(409, 70);
            this.panel4.TabIndex = 2;
            // 
            // numericUpDown_block_size
            // 
            this.numericUpDown_block_size.Location = new System.Drawing.Point(206, 44);
            this.numericUpDown_block_size.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numericUpDown_block_size.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_block_size.Name = "numericUpDown_block_size";
            this.numericUpDown_block_size.Size = new System.Drawing.Size(148, 22);
            this.numericUpDown_block_size.TabIndex = 7;
            this.numericUpDown_block_size.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 14);
            this.label2.TabIndex = 6;
            this.label2.Text = "Block Size";
            // 
            // comboBox_rule
            // 
            this.comboBox_rule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_rule.FormattingEnabled = true;
            this.comboBox_rule.Items.AddRange(new object[] {
            "Base on DA",
            "Base on SA",
            "Base on VID",
            "Base on VLAN Priority",
            "Base on MPLS",
            "Base on DIP",
            "Base on SIP",
            "Base on DPort",
            "Base on SPort",
            "Base on X-TAG"});
            this.comboBox_rule.Location = new System.Drawing.Point(206, 7);
            this.comboBox_rule.Name = "comboBox_rule";
            this.comboBox_rule.Size = new System.Drawing.Size(148, 22);
            this.comboBox_rule.TabIndex = 5;
            this.comboBox_rule.SelectedIndexChanged += new System.EventHandler(this.ChangeUI);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 14);
            this.label1.TabIndex = 4;
            this.label1.Text = "Rule";
            // 
            // label14
            // 
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label14.Dock = System.Windows.Forms.DockStyle.Top;
            this.label14.Location = new System.Drawing.Point(0, 24);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(431, 2);
            this.label14.TabIndex = 6;
            this.label14.Text = "label14";
            // 
            // label_titel
            // 
            this.label_titel.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_titel.Font = new System.Drawing.Font("Times New Roman", 15.5F, System.Drawing.FontStyle.Bold);
            this.label_titel.Location = new System.Drawing.Point(0, 0);
            this.label_titel.Name = "label_titel";
            this.label_titel.Size = new System.Drawing.Size(431, 24);
            this.label_titel.TabIndex = 5;
            this.label_titel.Text = "Stream Counter Setting";
            // 
            // StreamCntConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(431, 653);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label_titel);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StreamCntConfigForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Stream Counter Setting";
            this.Load += new System.EventHandler(this.StreamCntConfigForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel_da.ResumeLayout(false);
            this.panel_da.PerformLayout();
            this.panel_sa.ResumeLayout(false);
            this.panel_sa.PerformLayout();
            this.panel_vid.ResumeLayout(false);
            this.panel_vid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_vid)).EndInit();
            this.panel_vlan_pri.ResumeLayout(false);
            this.panel_vlan_pri.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_vlan_match_vid)).EndInit();
            this.panel_mpls.ResumeLayout(false);
            this.panel_mpls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_mpls_id)).EndInit();
            this.panel_dip.ResumeLayout(false);
            this.panel_dip.PerformLayout();
            this.panel_sip.ResumeLayout(false);
            this.panel_sip.PerformLayout();
            this.panel_dp.ResumeLayout(false);
            this.panel_dp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_dport)).EndInit();
            this.panel_sp.ResumeLayout(false);
            this.panel_sp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sport)).EndInit();
            this.panel_xid.ResumeLayout(false);
            this.panel_xid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_xid)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_block_size)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel_da;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel_sa;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel_vid;
        private System.Windows.Forms.NumericUpDown numericUpDown_vid;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel_vlan_pri;
        private System.Windows.Forms.NumericUpDown numericUpDown_vlan_match_vid;
        private System.Windows.Forms.CheckBox checkBox_match_vid;
        private System.Windows.Forms.Panel panel_mpls;
        private System.Windows.Forms.NumericUpDown numericUpDown_mpls_id;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel_dip;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel_sip;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel_dp;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel_sp;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panel_xid;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.NumericUpDown numericUpDown_block_size;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox_rule;
        private System.Windows.Forms.Label label1;
        private CommonUse.Controls.IPTextBox ipTextBox_dip;
        private CommonUse.Controls.IPTextBox ipTextBox_sip;
        private System.Windows.Forms.NumericUpDown numericUpDown_dport;
        private System.Windows.Forms.NumericUpDown numericUpDown_sport;
        private System.Windows.Forms.NumericUpDown numericUpDown_xid;
        private System.Windows.Forms.ComboBox comboBox_rx_xtag_offset;
        private System.Windows.Forms.Label label13;
        private CommonUse.Controls.FourBytesMACTextBox macTextBox_da;
        private CommonUse.Controls.FourBytesMACTextBox macTextBox_sa;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label_titel;
    }
}
