namespace TaskForm
{
    partial class TrafficFlowConfigForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.listBox_menu = new System.Windows.Forms.ListBox();
            this.tabControl1 = new CommonUse.Controls.NoLabelTabControl();
            this.tabPage_port_map = new System.Windows.Forms.TabPage();
            this.panel_port_map = new System.Windows.Forms.Panel();
            this.panel_port_map_mode = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButton_one_to_many = new System.Windows.Forms.RadioButton();
            this.radioButton_pair = new System.Windows.Forms.RadioButton();
            this.radioButton_rotate = new System.Windows.Forms.RadioButton();
            this.radioButton_mesh = new System.Windows.Forms.RadioButton();
            this.radioButton_many_to_many = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.label_titel = new System.Windows.Forms.Label();
            this.tabPage_protocol = new System.Windows.Forms.TabPage();
            this.radioButton_l3_ipv6 = new System.Windows.Forms.RadioButton();
            this.label12 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tableLayoutPanel_l3 = new System.Windows.Forms.TableLayoutPanel();
            this.radioButton_l3_none = new System.Windows.Forms.RadioButton();
            this.radioButton_l3_ipv4 = new System.Windows.Forms.RadioButton();
            this.checkBox_udp = new System.Windows.Forms.CheckBox();
            this.checkBox_vlan = new System.Windows.Forms.CheckBox();
            this.checkBox_xtag = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPage_port_overview = new System.Windows.Forms.TabPage();
            this.fpSpread_port_overview = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread_port_overview_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_default = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_get_dut_mac = new System.Windows.Forms.ToolStripButton();
            this.label14 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tabPage_stream_overview = new System.Windows.Forms.TabPage();
            this.fpSpread_stream_overview = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread_stream_overview_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.label8 = new System.Windows.Forms.Label();
            this.tabPage_counter = new System.Windows.Forms.TabPage();
            this.fpSpread_custom_counter_preview = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread_custom_counter_preview_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.panel_counter = new System.Windows.Forms.Panel();
            this.panel_sel_counter = new System.Windows.Forms.Panel();
            this.listBox_sel_counter = new System.Windows.Forms.ListBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button_down_sel_counter_item = new System.Windows.Forms.Button();
            this.button_up_sel_counter_item = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.button_cnt_all_to_right = new System.Windows.Forms.Button();
            this.button_cnt_sel_to_left = new System.Windows.Forms.Button();
            this.button_cnt_sel_to_right = new System.Windows.Forms.Button();
            this.button_cnt_all_to_left = new System.Windows.Forms.Button();
            this.panel_unsel_couner = new System.Windows.Forms.Panel();
            this.listBox_unsel_counter = new System.Windows.Forms.ListBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBox_stream_counter_rule = new System.Windows.Forms.ComboBox();
            this.label_stream_counter_rule = new System.Windows.Forms.Label();
            this.checkBox_config_custom_counter = new System.Windows.Forms.CheckBox();
            this.panel_buttom = new System.Windows.Forms.Panel();
            this.button_next = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_back = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.contextMenuStrip_sa = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_sa_config = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_sipv4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_sip_config = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_tcp_sport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_tcp_sport = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_udp_sport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_udp_sport = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_sipv6 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_sipv6_config = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_vid1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_configvid1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_group_gatewayv4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_group_gatewayv4 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_group_netmaskv4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_group_netmask = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage_port_map.SuspendLayout();
            this.panel_port_map_mode.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tabPage_protocol.SuspendLayout();
            this.tableLayoutPanel_l3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage_port_overview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_port_overview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_port_overview_Sheet1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.tabPage_stream_overview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_stream_overview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_stream_overview_Sheet1)).BeginInit();
            this.tabPage_counter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_custom_counter_preview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_custom_counter_preview_Sheet1)).BeginInit();
            this.panel_counter.SuspendLayout();
            this.panel_sel_counter.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel_unsel_couner.SuspendLayout();
            this.panel_buttom.SuspendLayout();
            this.contextMenuStrip_sa.SuspendLayout();
            this.contextMenuStrip_sipv4.SuspendLayout();
            this.contextMenuStrip_tcp_sport.SuspendLayout();
            this.contextMenuStrip_udp_sport.SuspendLayout();
            this.contextMenuStrip_sipv6.SuspendLayout();
            this.contextMenuStrip_vid1.SuspendLayout();
            this.contextMenuStrip_group_gatewayv4.SuspendLayout();
            this.contextMenuStrip_group_netmaskv4.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.listBox_menu);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(1154, 503);
            this.splitContainer1.SplitterDistance = 165;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 1;
            // 
            // listBox_menu
            // 
            this.listBox_menu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_menu.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBox_menu.FormattingEnabled = true;
            this.listBox_menu.IntegralHeight = false;
            this.listBox_menu.ItemHeight = 30;
            this.listBox_menu.Location = new System.Drawing.Point(0, 0);
            this.listBox_menu.Name = "listBox_menu";
            this.listBox_menu.Size = new System.Drawing.Size(165, 503);
            this.listBox_menu.TabIndex = 0;
            this.listBox_menu.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox2_DrawItem);
            this.listBox_menu.SelectedIndexChanged += new System.EventHandler(this.listBox_menu_SelectedIndexChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top 
            | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage_port_map);
            this.tabControl1.Controls.Add(this.tabPage_protocol);
            this.tabControl1.Controls.Add(this.tabPage_port_overview);
            this.tabControl1.Controls.Add(this.tabPage_stream_overview);
            this.tabControl1.Controls.Add(this.tabPage_counter);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(967, 503);
            this.tabControl1.TabIndex = 20;
            // 
            // tabPage_port_map
            // 
            this.tabPage_port_map.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_port_map.Controls.Add(this.panel_port_map);
            this.tabPage_port_map.Controls.Add(this.panel_port_map_mode);
            this.tabPage_port_map.Controls.Add(this.label13);
            this.tabPage_port_map.Controls.Add(this.label_titel);
            this.tabPage_port_map.Location = new System.Drawing.Point(4, 23);
            this.tabPage_port_map.Name = "tabPage_port_map";
            this.tabPage_port_map.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_port_map.Size = new System.Drawing.Size(959, 476);
            this.tabPage_port_map.TabIndex = 0;
            this.tabPage_port_map.Text = "Port Map";
            // 
            // panel_port_map
            // 
            this.panel_port_map.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_port_map.Location = new System.Drawing.Point(3, 68);
            this.panel_port_map.Name = "panel_port_map";
            this.panel_port_map.Size = new System.Drawing.Size(953, 405);
            this.panel_port_map.TabIndex = 17;
            // 
            // panel_port_map_mode
            // 
            this.panel_port_map_mode.Controls.Add(this.flowLayoutPanel1);
            this.panel_port_map_mode.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_port_map_mode.Location = new System.Drawing.Point(3, 40);
            this.panel_port_map_mode.Name = "panel_port_map_mode";
            this.panel_port_map_mode.Size = new System.Drawing.Size(953, 28);
            this.panel_port_map_mode.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.radioButton_one_to_many);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_pair);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_rotate);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_mesh);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_many_to_many);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(953, 28);
            this.flowLayoutPanel1.TabIndex = 4;
            // 
            // radioButton_one_to_many
            // 
            this.radioButton_one_to_many.AutoSize = true;
            this.radioButton_one_to_many.Checked = true;
            this.radioButton_one_to_many.Location = new System.Drawing.Point(3, 3);
            this.radioButton_one_to_many.Name = "radioButton_one_to_many";
            this.radioButton_one_to_many.Size = new System.Drawing.Size(96, 18);
            this.radioButton_one_to_many.TabIndex = 0;
            this.radioButton_one_to_many.TabStop = true;
            this.radioButton_one_to_many.Text = "One to Many";
            this.radioButton_one_to_many.UseVisualStyleBackColor = true;
            this.radioButton_one_to_many.CheckedChanged += new System.EventHandler(this.OnTrafficModeChanged);
            // 
            // radioButton_pair
            // 
            this.radioButton_pair.AutoSize = true;
            this.radioButton_pair.Location = new System.Drawing.Point(105, 3);
            this.radioButton_pair.Name = "radioButton_pair";
            this.radioButton_pair.Size = new System.Drawing.Size(44, 18);
            this.radioButton_pair.TabIndex = 1;
            this.radioButton_pair.TabStop = true;
            this.radioButton_pair.Text = "Pair";
            this.radioButton_pair.UseVisualStyleBackColor = true;
            this.radioButton_pair.CheckedChanged += new System.EventHandler(this.OnTrafficModeChanged);
            // 
            // radioButton_rotate
            // 
            this.radioButton_rotate.AutoSize = true;
            this.radioButton_rotate.Location = new System.Drawing.Point(155, 3);
            this.radioButton_rotate.Name = "radioButton_rotate";
            this.radioButton_rotate.Size = new System.Drawing.Size(62, 18);
            this.radioButton_rotate.TabIndex = 2;
            this.radioButton_rotate.TabStop = true;
            this.radioButton_rotate.Text = "Rotate";
            this.radioButton_rotate.UseVisualStyleBackColor = true;
            this.radioButton_rotate.CheckedChanged += new System.EventHandler(this.OnTrafficModeChanged);
            // 
            // radioButton_mesh
            // 
            this.radioButton_mesh.AutoSize = true;
            this.radioButton_mesh.Location = new System.Drawing.Point(223, 3);
            this.radioButton_mesh.Name = "radioButton_mesh";
            this.radioButton_mesh.Size = new System.Drawing.Size(53, 18);
            this.radioButton_mesh.TabIndex = 3;
            this.radioButton_mesh.TabStop = true;
            this.radioButton_mesh.Text = "Mesh";
            this.radioButton_mesh.UseVisualStyleBackColor = true;
            this.radioButton_mesh.CheckedChanged += new System.EventHandler(this.OnTrafficModeChanged);
            // 
            // radioButton_many_to_many
            // 
            this.radioButton_many_to_many.AutoSize = true;
            this.radioButton_many_to_many.Location = new System.Drawing.Point(282, 3);
            this.radioButton_many_to_many.Name = "radioButton_many_to_many";
            this.radioButton_many_to_many.Size = new System.Drawing.Size(101, 18);
            this.radioButton_many_to_many.TabIndex = 4;
            this.radioButton_many_to_many.TabStop = true;
            this.radioButton_many_to_many.Text = "Many to Many";
            this.radioButton_many_to_many.UseVisualStyleBackColor = true;
            this.radioButton_many_to_many.CheckedChanged += new System.EventHandler(this.OnTrafficModeChanged);
            // 
            // label13
            // 
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label13.Dock = System.Windows.Forms.DockStyle.Top;
            this.label13.Location = new System.Drawing.Point(3, 38);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(953, 2);
            this.label13.TabIndex = 9;
            this.label13.Text = "label13";
            // 
            // label_titel
            // 
            this.label_titel.BackColor = System.Drawing.Color.White;
            this.label_titel.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_titel.Font = new System.Drawing.Font("Times New Roman", 15.5F, System.Drawing.FontStyle.Bold);
            this.label_titel.Location = new System.Drawing.Point(3, 3);
            this.label_titel.Name = "label_titel";
            this.label_titel.Size = new System.Drawing.Size(953, 35);
            this.label_titel.TabIndex = 6;
            this.label_titel.Text = "Port Map";
            this.label_titel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage_protocol
            // 
            this.tabPage_protocol.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_protocol.Controls.Add(this.radioButton_l3_ipv6);
            this.tabPage_protocol.Controls.Add(this.label12);
            this.tabPage_protocol.Controls.Add(this.label6);
            this.tabPage_protocol.Controls.Add(this.tableLayoutPanel_l3);
            this.tabPage_protocol.Controls.Add(this.checkBox_xtag);
            this.tabPage_protocol.Controls.Add(this.groupBox1);
            this.tabPage_protocol.Location = new System.Drawing.Point(4, 23);
            this.tabPage_protocol.Name = "tabPage_protocol";
            this.tabPage_protocol.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_protocol.Size = new System.Drawing.Size(959, 476);
            this.tabPage_protocol.TabIndex = 2;
            this.tabPage_protocol.Text = "Protocol";
            // 
            // radioButton_l3_ipv6
            // 
            this.radioButton_l3_ipv6.AutoSize = true;
            this.radioButton_l3_ipv6.Location = new System.Drawing.Point(15, 263);
            this.radioButton_l3_ipv6.Name = "radioButton_l3_ipv6";
            this.radioButton_l3_ipv6.Size = new System.Drawing.Size(49, 18);
            this.radioButton_l3_ipv6.TabIndex = 10;
            this.radioButton_l3_ipv6.TabStop = true;
            this.radioButton_l3_ipv6.Text = "IPv6";
            this.radioButton_l3_ipv6.UseVisualStyleBackColor = true;
            this.radioButton_l3_ipv6.Visible = false;
            // 
            // label12
            // 
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label12.Dock = System.Windows.Forms.DockStyle.Top;
            this.label12.Location = new System.Drawing.Point(3, 38);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(953, 2);
            this.label12.TabIndex = 9;
            this.label12.Text = "label12";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Font = new System.Drawing.Font("Times New Roman", 15.5F, System.Drawing.FontStyle.Bold);
            this.label6.Location = new System.Drawing.Point(3, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(953, 35);
            this.label6.TabIndex = 7;
            this.label6.Text = "Protocol";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel_l3
            // 
            this.tableLayoutPanel_l3.ColumnCount = 1;
            this.tableLayoutPanel_l3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_l3.Controls.Add(this.radioButton_l3_none, 0, 0);
            this.tableLayoutPanel_l3.Controls.Add(this.radioButton_l3_ipv4, 0, 1);
            this.tableLayoutPanel_l3.Controls.Add(this.checkBox_udp, 0, 2);
            this.tableLayoutPanel_l3.Controls.Add(this.checkBox_vlan, 0, 3);
            this.tableLayoutPanel_l3.Font = new System.Drawing.Font("Tahoma", 8F);
            this.tableLayoutPanel_l3.Location = new System.Drawing.Point(12, 47);
            this.tableLayoutPanel_l3.Name = "tableLayoutPanel_l3";
            this.tableLayoutPanel_l3.RowCount = 6;
            this.tableLayoutPanel_l3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel_l3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel_l3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel_l3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel_l3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel_l3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel_l3.Size = new System.Drawing.Size(109, 174);
            this.tableLayoutPanel_l3.TabIndex = 6;
            // 
            // radioButton_l3_none
            // 
            this.radioButton_l3_none.AutoSize = true;
            this.radioButton_l3_none.Location = new System.Drawing.Point(3, 3);
            this.radioButton_l3_none.Name = "radioButton_l3_none";
            this.radioButton_l3_none.Size = new System.Drawing.Size(78, 17);
            this.radioButton_l3_none.TabIndex = 0;
            this.radioButton_l3_none.TabStop = true;
            this.radioButton_l3_none.Text = "Ethernet II";
            this.radioButton_l3_none.UseVisualStyleBackColor = true;
            this.radioButton_l3_none.CheckedChanged += new System.EventHandler(this.Protocol_CheckedChanged);
            // 
            // radioButton_l3_ipv4
            // 
            this.radioButton_l3_ipv4.AutoSize = true;
            this.radioButton_l3_ipv4.Location = new System.Drawing.Point(3, 31);
            this.radioButton_l3_ipv4.Name = "radioButton_l3_ipv4";
            this.radioButton_l3_ipv4.Size = new System.Drawing.Size(47, 17);
            this.radioButton_l3_ipv4.TabIndex = 1;
            this.radioButton_l3_ipv4.TabStop = true;
            this.radioButton_l3_ipv4.Text = "IPv4";
            this.radioButton_l3_ipv4.UseVisualStyleBackColor = true;
            this.radioButton_l3_ipv4.CheckedChanged += new System.EventHandler(this.Protocol_CheckedChanged);
            // 
            // checkBox_udp
            // 
            this.checkBox_udp.AutoSize = true;
            this.checkBox_udp.Location = new System.Drawing.Point(3, 59);
            this.checkBox_udp.Name = "checkBox_udp";
            this.checkBox_udp.Size = new System.Drawing.Size(46, 17);
            this.checkBox_udp.TabIndex = 0;
            this.checkBox_udp.Text = "UDP";
            this.checkBox_udp.UseVisualStyleBackColor = true;
            this.checkBox_udp.CheckedChanged += new System.EventHandler(this.Protocol_CheckedChanged);
            // 
            // checkBox_vlan
            // 
            this.checkBox_vlan.AutoSize = true;
            this.checkBox_vlan.Location = new System.Drawing.Point(3, 87);
            this.checkBox_vlan.Name = "checkBox_vlan";
            this.checkBox_vlan.Size = new System.Drawing.Size(51, 17);
            this.checkBox_vlan.TabIndex = 0;
            this.checkBox_vlan.Text = "VLAN";
            this.checkBox_vlan.UseVisualStyleBackColor = true;
            this.checkBox_vlan.CheckedChanged += new System.EventHandler(this.Protocol_CheckedChanged);
            // 
            // checkBox_xtag
            // 
            this.checkBox_xtag.AutoSize = true;
            this.checkBox_xtag.Checked = true;
            this.checkBox_xtag.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_xtag.Location = new System.Drawing.Point(12, 240);
            this.checkBox_xtag.Name = "checkBox_xtag";
            this.checkBox_xtag.Size = new System.Drawing.Size(101, 18);
            this.checkBox_xtag.TabIndex = 2;
            this.checkBox_xtag.Text = "Enable X-TAG";
            this.checkBox_xtag.UseVisualStyleBackColor = true;
            this.checkBox_xtag.Visible = false;
            this.checkBox_xtag.CheckedChanged += new System.EventHandler(this.Protocol_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(3, 425);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(953, 48);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Note";
            this.groupBox1.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(596, 14);
            this.label3.TabIndex = 0;
            this.label3.Text = "IPv6 protocol can only be used on XM-RM731, XM-RM871, XM-RM881, XM-RM881-2, XM-RM8" +
                "82, XM-RM891.";
            // 
            // tabPage_port_overview
            // 
            this.tabPage_port_overview.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_port_overview.Controls.Add(this.fpSpread_port_overview);
            this.tabPage_port_overview.Controls.Add(this.toolStrip1);
            this.tabPage_port_overview.Controls.Add(this.label14);
            this.tabPage_port_overview.Controls.Add(this.label7);
            this.tabPage_port_overview.Location = new System.Drawing.Point(4, 23);
            this.tabPage_port_overview.Name = "tabPage_port_overview";
            this.tabPage_port_overview.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_port_overview.Size = new System.Drawing.Size(959, 476);
            this.tabPage_port_overview.TabIndex = 1;
            this.tabPage_port_overview.Text = "Port Overview";
            // 
            // fpSpread_port_overview
            // 
            this.fpSpread_port_overview.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, ";
            this.fpSpread_port_overview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread_port_overview.Location = new System.Drawing.Point(3, 40);
            this.fpSpread_port_overview.Name = "fpSpread_port_overview";
            this.fpSpread_port_overview.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread_port_overview_Sheet1});
            this.fpSpread_port_overview.Size = new System.Drawing.Size(953, 433);
            this.fpSpread_port_overview.TabIndex = 0;
            this.fpSpread_port_overview.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread1_Change);
            this.fpSpread_port_overview.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            // 
            // fpSpread_port_overview_Sheet1
            // 
            this.fpSpread_port_overview_Sheet1.Reset();
            this.fpSpread_port_overview_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpread_port_overview_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread_port_overview_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_port_overview_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_port_overview_Sheet1.ColumnFooter.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            this.fpSpread_port_overview_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_port_overview_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_port_overview_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_port_overview_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.fpSpread_port_overview_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_port_overview_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_port_overview_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_port_overview_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            this.fpSpread_port_overview_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_port_overview_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_port_overview_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_port_overview_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSpread_port_overview_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_port_overview_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_port_overview_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_port_overview_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefaultEnhanced";
            this.fpSpread_port_overview_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_port_overview_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_port_overview_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_port_overview_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpread_port_overview_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_port_overview_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_port_overview_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_port_overview_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpread_port_overview_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_port_overview_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_port_overview_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_port_overview_Sheet1.SheetCornerStyle.Parent = "CornerDefaultEnhanced";
            this.fpSpread_port_overview_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_port_overview_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_default,
            this.toolStripButton_get_dut_mac});
            this.toolStrip1.Location = new System.Drawing.Point(3, 40);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(953, 25);
            this.toolStrip1.TabIndex = 8;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Visible = false;
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripButton_default
            // 
            this.toolStripButton_default.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_default.Image = global::TaskForm.Properties.Resources.LoadDef;
            this.toolStripButton_default.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_default.Name = "toolStripButton_default";
            this.toolStripButton_default.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_default.Text = "Set to Default";
            // 
            // toolStripButton_get_dut_mac
            // 
            this.toolStripButton_get_dut_mac.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_get_dut_mac.Image = global::TaskForm.Properties.Resources.get_dut_mac;
            this.toolStripButton_get_dut_mac.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_get_dut_mac.Name = "toolStripButton_get_dut_mac";
            this.toolStripButton_get_dut_mac.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_get_dut_mac.Text = "Get All DUT MAC";
            // 
            // label14
            // 
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label14.Dock = System.Windows.Forms.DockStyle.Top;
            this.label14.Location = new System.Drawing.Point(3, 38);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(953, 2);
            this.label14.TabIndex = 10;
            this.label14.Text = "label14";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.Dock = System.Windows.Forms.DockStyle.Top;
            this.label7.Font = new System.Drawing.Font("Times New Roman", 15.5F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(3, 3);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(953, 35);
            this.label7.TabIndex = 9;
            this.label7.Text = "Port Overview";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage_stream_overview
            // 
            this.tabPage_stream_overview.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_stream_overview.Controls.Add(this.fpSpread_stream_overview);
            this.tabPage_stream_overview.Controls.Add(this.label8);
            this.tabPage_stream_overview.Location = new System.Drawing.Point(4, 23);
            this.tabPage_stream_overview.Name = "tabPage_stream_overview";
            this.tabPage_stream_overview.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_stream_overview.Size = new System.Drawing.Size(959, 476);
            this.tabPage_stream_overview.TabIndex = 3;
            this.tabPage_stream_overview.Text = "Stream Overview";
            // 
            // fpSpread_stream_overview
            // 
            this.fpSpread_stream_overview.AccessibleDescription = "";
            this.fpSpread_stream_overview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread_stream_overview.Location = new System.Drawing.Point(3, 38);
            this.fpSpread_stream_overview.Name = "fpSpread_stream_overview";
            this.fpSpread_stream_overview.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread_stream_overview_Sheet1});
            this.fpSpread_stream_overview.Size = new System.Drawing.Size(953, 435);
            this.fpSpread_stream_overview.TabIndex = 1;
            this.fpSpread_stream_overview.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread_stream_overview_Change);
            // 
            // fpSpread_stream_overview_Sheet1
            // 
            this.fpSpread_stream_overview_Sheet1.Reset();
            this.fpSpread_stream_overview_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpread_stream_overview_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread_stream_overview_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_stream_overview_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_stream_overview_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.fpSpread_stream_overview_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_stream_overview_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_stream_overview_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_stream_overview_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpread_stream_overview_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_stream_overview_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.Dock = System.Windows.Forms.DockStyle.Top;
            this.label8.Font = new System.Drawing.Font("Times New Roman", 15.5F, System.Drawing.FontStyle.Bold);
            this.label8.Location = new System.Drawing.Point(3, 3);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(953, 35);
            this.label8.TabIndex = 7;
            this.label8.Text = "Stream Overview";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage_counter
            // 
            this.tabPage_counter.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_counter.Controls.Add(this.fpSpread_custom_counter_preview);
            this.tabPage_counter.Controls.Add(this.panel_counter);
            this.tabPage_counter.Controls.Add(this.label10);
            this.tabPage_counter.Controls.Add(this.label9);
            this.tabPage_counter.Controls.Add(this.comboBox_stream_counter_rule);
            this.tabPage_counter.Controls.Add(this.label_stream_counter_rule);
            this.tabPage_counter.Controls.Add(this.checkBox_config_custom_counter);
            this.tabPage_counter.Location = new System.Drawing.Point(4, 23);
            this.tabPage_counter.Name = "tabPage_counter";
            this.tabPage_counter.Size = new System.Drawing.Size(959, 476);
            this.tabPage_counter.TabIndex = 4;
            this.tabPage_counter.Text = "Custom Counter";
            // 
            // fpSpread_custom_counter_preview
            // 
            this.fpSpread_custom_counter_preview.AccessibleDescription = "";
            this.fpSpread_custom_counter_preview.Location = new System.Drawing.Point(811, 403);
            this.fpSpread_custom_counter_preview.Name = "fpSpread_custom_counter_preview";
            this.fpSpread_custom_counter_preview.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread_custom_counter_preview_Sheet1});
            this.fpSpread_custom_counter_preview.Size = new System.Drawing.Size(62, 70);
            this.fpSpread_custom_counter_preview.TabIndex = 18;
            this.fpSpread_custom_counter_preview.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.AsNeeded;
            this.fpSpread_custom_counter_preview.Visible = false;
            // 
            // fpSpread_custom_counter_preview_Sheet1
            // 
            this.fpSpread_custom_counter_preview_Sheet1.Reset();
            this.fpSpread_custom_counter_preview_Sheet1.SheetName = "Sheet1";
            // 
            // panel_counter
            // 
            this.panel_counter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel_counter.Controls.Add(this.panel_sel_counter);
            this.panel_counter.Controls.Add(this.panel3);
            this.panel_counter.Controls.Add(this.panel_unsel_couner);
            this.panel_counter.Location = new System.Drawing.Point(7, 69);
            this.panel_counter.Name = "panel_counter";
            this.panel_counter.Size = new System.Drawing.Size(798, 404);
            this.panel_counter.TabIndex = 16;
            // 
            // panel_sel_counter
            // 
            this.panel_sel_counter.Controls.Add(this.listBox_sel_counter);
            this.panel_sel_counter.Controls.Add(this.panel2);
            this.panel_sel_counter.Controls.Add(this.label16);
            this.panel_sel_counter.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_sel_counter.Location = new System.Drawing.Point(392, 0);
            this.panel_sel_counter.Name = "panel_sel_counter";
            this.panel_sel_counter.Size = new System.Drawing.Size(372, 404);
            this.panel_sel_counter.TabIndex = 11;
            // 
            // listBox_sel_counter
            // 
            this.listBox_sel_counter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_sel_counter.FormattingEnabled = true;
            this.listBox_sel_counter.IntegralHeight = false;
            this.listBox_sel_counter.ItemHeight = 14;
            this.listBox_sel_counter.Location = new System.Drawing.Point(0, 16);
            this.listBox_sel_counter.Name = "listBox_sel_counter";
            this.listBox_sel_counter.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox_sel_counter.Size = new System.Drawing.Size(330, 388);
            this.listBox_sel_counter.TabIndex = 10;
            this.listBox_sel_counter.SelectedIndexChanged += new System.EventHandler(this.listBox_sel_counter_SelectedIndexChanged);
            this.listBox_sel_counter.DoubleClick += new System.EventHandler(this.button_cnt_sel_to_left_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.button_down_sel_counter_item);
            this.panel2.Controls.Add(this.button_up_sel_counter_item);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(330, 16);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(42, 388);
            this.panel2.TabIndex = 16;
            // 
            // button_down_sel_counter_item
            // 
            this.button_down_sel_counter_item.Image = global::TaskForm.Properties.Resources.down;
            this.button_down_sel_counter_item.Location = new System.Drawing.Point(7, 39);
            this.button_down_sel_counter_item.Name = "button_down_sel_counter_item";
            this.button_down_sel_counter_item.Size = new System.Drawing.Size(23, 23);
            this.button_down_sel_counter_item.TabIndex = 0;
            this.button_down_sel_counter_item.UseVisualStyleBackColor = true;
            this.button_down_sel_counter_item.Click += new System.EventHandler(this.button_down_sel_counter_item_Click);
            // 
            // button_up_sel_counter_item
            // 
            this.button_up_sel_counter_item.Image = global::TaskForm.Properties.Resources.up;
            this.button_up_sel_counter_item.Location = new System.Drawing.Point(7, 10);
            this.button_up_sel_counter_item.Name = "button_up_sel_counter_item";
            this.button_up_sel_counter_item.Size = new System.Drawing.Size(23, 23);
            this.button_up_sel_counter_item.TabIndex = 0;
            this.button_up_sel_counter_item.UseVisualStyleBackColor = true;
            this.button_up_sel_counter_item.Click += new System.EventHandler(this.button_up_sel_counter_item_Click);
            // 
            // label16
            // 
            this.label16.Dock = System.Windows.Forms.DockStyle.Top;
            this.label16.Location = new System.Drawing.Point(0, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(372, 16);
            this.label16.TabIndex = 15;
            this.label16.Text = "Selected Counter";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.button_cnt_all_to_right);
            this.panel3.Controls.Add(this.button_cnt_sel_to_left);
            this.panel3.Controls.Add(this.button_cnt_sel_to_right);
            this.panel3.Controls.Add(this.button_cnt_all_to_left);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(316, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(76, 404);
            this.panel3.TabIndex = 10;
            // 
            // button_cnt_all_to_right
            // 
            this.button_cnt_all_to_right.Location = new System.Drawing.Point(17, 106);
            this.button_cnt_all_to_right.Name = "button_cnt_all_to_right";
            this.button_cnt_all_to_right.Size = new System.Drawing.Size(43, 23);
            this.button_cnt_all_to_right.TabIndex = 12;
            this.button_cnt_all_to_right.Text = ">>";
            this.button_cnt_all_to_right.UseVisualStyleBackColor = true;
            this.button_cnt_all_to_right.Click += new System.EventHandler(this.button_cnt_all_to_right_Click);
            // 
            // button_cnt_sel_to_left
            // 
            this.button_cnt_sel_to_left.Location = new System.Drawing.Point(17, 164);
            this.button_cnt_sel_to_left.Name = "button_cnt_sel_to_left";
            this.button_cnt_sel_to_left.Size = new System.Drawing.Size(43, 23);
            this.button_cnt_sel_to_left.TabIndex = 14;
            this.button_cnt_sel_to_left.Text = "<";
            this.button_cnt_sel_to_left.UseVisualStyleBackColor = true;
            this.button_cnt_sel_to_left.Click += new System.EventHandler(this.button_cnt_sel_to_left_Click);
            // 
            // button_cnt_sel_to_right
            // 
            this.button_cnt_sel_to_right.Location = new System.Drawing.Point(17, 135);
            this.button_cnt_sel_to_right.Name = "button_cnt_sel_to_right";
            this.button_cnt_sel_to_right.Size = new System.Drawing.Size(43, 23);
            this.button_cnt_sel_to_right.TabIndex = 11;
            this.button_cnt_sel_to_right.Text = ">";
            this.button_cnt_sel_to_right.UseVisualStyleBackColor = true;
            this.button_cnt_sel_to_right.Click += new System.EventHandler(this.button_cnt_sel_to_right_Click);
            // 
            // button_cnt_all_to_left
            // 
            this.button_cnt_all_to_left.Location = new System.Drawing.Point(17, 193);
            this.button_cnt_all_to_left.Name = "button_cnt_all_to_left";
            this.button_cnt_all_to_left.Size = new System.Drawing.Size(43, 23);
            this.button_cnt_all_to_left.TabIndex = 13;
            this.button_cnt_all_to_left.Text = "<<";
            this.button_cnt_all_to_left.UseVisualStyleBackColor = true;
            this.button_cnt_all_to_left.Click += new System.EventHandler(this.button_cnt_all_to_left_Click);
            // 
            // panel_unsel_couner
            // 
            this.panel_unsel_couner.Controls.Add(this.listBox_unsel_counter);
            this.panel_unsel_couner.Controls.Add(this.label5);
            this.panel_unsel_couner.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_unsel_couner.Location = new System.Drawing.Point(0, 0);
            this.panel_unsel_couner.Name = "panel_unsel_couner";
            this.panel_unsel_couner.Size = new System.Drawing.Size(316, 404);
            this.panel_unsel_couner.TabIndex = 12;
            // 
            // listBox_unsel_counter
            // 
            this.listBox_unsel_counter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_unsel_counter.FormattingEnabled = true;
            this.listBox_unsel_counter.IntegralHeight = false;
            this.listBox_unsel_counter.ItemHeight = 14;
            this.listBox_unsel_counter.Location = new System.Drawing.Point(0, 16);
            this.listBox_unsel_counter.Name = "listBox_unsel_counter";
            this.listBox_unsel_counter.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox_unsel_counter.Size = new System.Drawing.Size(316, 388);
            this.listBox_unsel_counter.TabIndex = 17;
            this.listBox_unsel_counter.DoubleClick += new System.EventHandler(this.button_cnt_sel_to_right_Click);
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(316, 16);
            this.label5.TabIndex = 16;
            this.label5.Text = "Unselected Counter";
            // 
            // label10
            // 
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label10.Dock = System.Windows.Forms.DockStyle.Top;
            this.label10.Location = new System.Drawing.Point(0, 35);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(959, 2);
            this.label10.TabIndex = 8;
            this.label10.Text = "label10";
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.White;
            this.label9.Dock = System.Windows.Forms.DockStyle.Top;
            this.label9.Font = new System.Drawing.Font("Times New Roman", 15.5F, System.Drawing.FontStyle.Bold);
            this.label9.Location = new System.Drawing.Point(0, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(959, 35);
            this.label9.TabIndex = 7;
            this.label9.Text = "Custom Counter";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_stream_counter_rule
            // 
            this.comboBox_stream_counter_rule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_stream_counter_rule.FormattingEnabled = true;
            this.comboBox_stream_counter_rule.Location = new System.Drawing.Point(399, 41);
            this.comboBox_stream_counter_rule.Name = "comboBox_stream_counter_rule";
            this.comboBox_stream_counter_rule.Size = new System.Drawing.Size(146, 22);
            this.comboBox_stream_counter_rule.TabIndex = 3;
            this.comboBox_stream_counter_rule.Visible = false;
            this.comboBox_stream_counter_rule.SelectedIndexChanged += new System.EventHandler(this.On_counter_setting_Changed);
            // 
            // label_stream_counter_rule
            // 
            this.label_stream_counter_rule.AutoSize = true;
            this.label_stream_counter_rule.Location = new System.Drawing.Point(272, 45);
            this.label_stream_counter_rule.Name = "label_stream_counter_rule";
            this.label_stream_counter_rule.Size = new System.Drawing.Size(121, 14);
            this.label_stream_counter_rule.TabIndex = 2;
            this.label_stream_counter_rule.Text = "Stream Counter Rule";
            this.label_stream_counter_rule.Visible = false;
            // 
            // checkBox_config_custom_counter
            // 
            this.checkBox_config_custom_counter.AutoSize = true;
            this.checkBox_config_custom_counter.Location = new System.Drawing.Point(13, 43);
            this.checkBox_config_custom_counter.Name = "checkBox_config_custom_counter";
            this.checkBox_config_custom_counter.Size = new System.Drawing.Size(171, 18);
            this.checkBox_config_custom_counter.TabIndex = 0;
            this.checkBox_config_custom_counter.Text = "Configure Custom Counter";
            this.checkBox_config_custom_counter.UseVisualStyleBackColor = true;
            this.checkBox_config_custom_counter.CheckedChanged += new System.EventHandler(this.On_counter_setting_Changed);
            // 
            // panel_buttom
            // 
            this.panel_buttom.Controls.Add(this.button_next);
            this.panel_buttom.Controls.Add(this.button_cancel);
            this.panel_buttom.Controls.Add(this.button_back);
            this.panel_buttom.Controls.Add(this.button_ok);
            this.panel_buttom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_buttom.Location = new System.Drawing.Point(0, 503);
            this.panel_buttom.Name = "panel_buttom";
            this.panel_buttom.Size = new System.Drawing.Size(1154, 40);
            this.panel_buttom.TabIndex = 17;
            // 
            // button_next
            // 
            this.button_next.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_next.Location = new System.Drawing.Point(880, 8);
            this.button_next.Name = "button_next";
            this.button_next.Size = new System.Drawing.Size(82, 25);
            this.button_next.TabIndex = 11;
            this.button_next.Text = " Next >";
            this.button_next.UseVisualStyleBackColor = true;
            this.button_next.Click += new System.EventHandler(this.button_next_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(1066, 8);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(82, 25);
            this.button_cancel.TabIndex = 13;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_back
            // 
            this.button_back.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_back.Location = new System.Drawing.Point(787, 8);
            this.button_back.Name = "button_back";
            this.button_back.Size = new System.Drawing.Size(82, 25);
            this.button_back.TabIndex = 10;
            this.button_back.Text = " < Back";
            this.button_back.UseVisualStyleBackColor = true;
            this.button_back.Click += new System.EventHandler(this.button_back_Click);
            // 
            // button_ok
            // 
            this.button_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_ok.Location = new System.Drawing.Point(973, 8);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(82, 25);
            this.button_ok.TabIndex = 12;
            this.button_ok.Text = "Apply";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // contextMenuStrip_sa
            // 
            this.contextMenuStrip_sa.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_sa_config});
            this.contextMenuStrip_sa.Name = "contextMenuStrip_sa";
            this.contextMenuStrip_sa.Size = new System.Drawing.Size(281, 26);
            this.contextMenuStrip_sa.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripMenuItem_sa_config
            // 
            this.toolStripMenuItem_sa_config.Name = "toolStripMenuItem_sa_config";
            this.toolStripMenuItem_sa_config.Size = new System.Drawing.Size(280, 22);
            this.toolStripMenuItem_sa_config.Text = "Group MAC Address Configuration";
            // 
            // contextMenuStrip_sipv4
            // 
            this.contextMenuStrip_sipv4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_sip_config});
            this.contextMenuStrip_sipv4.Name = "contextMenuStrip_sipv4";
            this.contextMenuStrip_sipv4.Size = new System.Drawing.Size(277, 26);
            this.contextMenuStrip_sipv4.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripMenuItem_sip_config
            // 
            this.toolStripMenuItem_sip_config.Name = "toolStripMenuItem_sip_config";
            this.toolStripMenuItem_sip_config.Size = new System.Drawing.Size(276, 22);
            this.toolStripMenuItem_sip_config.Text = "Group IPv4 Address Configuration";
            // 
            // contextMenuStrip_tcp_sport
            // 
            this.contextMenuStrip_tcp_sport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_tcp_sport});
            this.contextMenuStrip_tcp_sport.Name = "contextMenuStrip3";
            this.contextMenuStrip_tcp_sport.Size = new System.Drawing.Size(258, 26);
            this.contextMenuStrip_tcp_sport.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripMenuItem_tcp_sport
            // 
            this.toolStripMenuItem_tcp_sport.Name = "toolStripMenuItem_tcp_sport";
            this.toolStripMenuItem_tcp_sport.Size = new System.Drawing.Size(257, 22);
            this.toolStripMenuItem_tcp_sport.Text = "Group TCP SPort Configuration";
            // 
            // contextMenuStrip_udp_sport
            // 
            this.contextMenuStrip_udp_sport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_udp_sport});
            this.contextMenuStrip_udp_sport.Name = "contextMenuStrip5";
            this.contextMenuStrip_udp_sport.Size = new System.Drawing.Size(261, 26);
            this.contextMenuStrip_udp_sport.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripMenuItem_udp_sport
            // 
            this.toolStripMenuItem_udp_sport.Name = "toolStripMenuItem_udp_sport";
            this.toolStripMenuItem_udp_sport.Size = new System.Drawing.Size(260, 22);
            this.toolStripMenuItem_udp_sport.Text = "Group UDP SPort Configuration";
            // 
            // contextMenuStrip_sipv6
            // 
            this.contextMenuStrip_sipv6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_sipv6_config});
            this.contextMenuStrip_sipv6.Name = "contextMenuStrip_sipv6";
            this.contextMenuStrip_sipv6.Size = new System.Drawing.Size(277, 26);
            this.contextMenuStrip_sipv6.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripMenuItem_sipv6_config
            // 
            this.toolStripMenuItem_sipv6_config.Name = "toolStripMenuItem_sipv6_config";
            this.toolStripMenuItem_sipv6_config.Size = new System.Drawing.Size(276, 22);
            this.toolStripMenuItem_sipv6_config.Text = "Group IPv6 Address Configuration";
            // 
            // contextMenuStrip_vid1
            // 
            this.contextMenuStrip_vid1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_configvid1});
            this.contextMenuStrip_vid1.Name = "contextMenuStrip_vid";
            this.contextMenuStrip_vid1.Size = new System.Drawing.Size(222, 26);
            this.contextMenuStrip_vid1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripMenuItem_configvid1
            // 
            this.toolStripMenuItem_configvid1.Name = "toolStripMenuItem_configvid1";
            this.toolStripMenuItem_configvid1.Size = new System.Drawing.Size(221, 22);
            this.toolStripMenuItem_configvid1.Text = "Group VID Configuration";
            // 
            // contextMenuStrip_group_gatewayv4
            // 
            this.contextMenuStrip_group_gatewayv4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_group_gatewayv4});
            this.contextMenuStrip_group_gatewayv4.Name = "contextMenuStrip_group_gatewayv4";
            this.contextMenuStrip_group_gatewayv4.Size = new System.Drawing.Size(250, 26);
            this.contextMenuStrip_group_gatewayv4.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripMenuItem_group_gatewayv4
            // 
            this.toolStripMenuItem_group_gatewayv4.Name = "toolStripMenuItem_group_gatewayv4";
            this.toolStripMenuItem_group_gatewayv4.Size = new System.Drawing.Size(249, 22);
            this.toolStripMenuItem_group_gatewayv4.Text = "Group Gateway Configuration";
            // 
            // contextMenuStrip_group_netmaskv4
            // 
            this.contextMenuStrip_group_netmaskv4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_group_netmask});
            this.contextMenuStrip_group_netmaskv4.Name = "contextMenuStrip_group_gatewayv4";
            this.contextMenuStrip_group_netmaskv4.Size = new System.Drawing.Size(253, 26);
            this.contextMenuStrip_group_netmaskv4.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripMenuItem_group_netmask
            // 
            this.toolStripMenuItem_group_netmask.Name = "toolStripMenuItem_group_netmask";
            this.toolStripMenuItem_group_netmask.Size = new System.Drawing.Size(252, 22);
            this.toolStripMenuItem_group_netmask.Text = "Group Netmask Configuration";
            // 
            // TrafficFlowConfigForm
            // 
            this.AcceptButton = this.button_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(1154, 543);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel_buttom);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1170, 582);
            this.Name = "TrafficFlowConfigForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Traffic Flow Configuration";
            this.Load += new System.EventHandler(this.TrafficFlowConfigForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage_port_map.ResumeLayout(false);
            this.panel_port_map_mode.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tabPage_protocol.ResumeLayout(false);
            this.tabPage_protocol.PerformLayout();
            this.tableLayoutPanel_l3.ResumeLayout(false);
            this.tableLayoutPanel_l3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage_port_overview.ResumeLayout(false);
            this.tabPage_port_overview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_port_overview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_port_overview_Sheet1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabPage_stream_overview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_stream_overview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_stream_overview_Sheet1)).EndInit();
            this.tabPage_counter.ResumeLayout(false);
            this.tabPage_counter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_custom_counter_preview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_custom_counter_preview_Sheet1)).EndInit();
            this.panel_counter.ResumeLayout(false);
            this.panel_sel_counter.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel_unsel_couner.ResumeLayout(false);
            this.panel_buttom.ResumeLayout(false);
            this.contextMenuStrip_sa.ResumeLayout(false);
            this.contextMenuStrip_sipv4.ResumeLayout(false);
            this.contextMenuStrip_tcp_sport.ResumeLayout(false);
            this.contextMenuStrip_udp_sport.ResumeLayout(false);
            this.contextMenuStrip_sipv6.ResumeLayout(false);
            this.contextMenuStrip_vid1.ResumeLayout(false);
            this.contextMenuStrip_group_gatewayv4.ResumeLayout(false);
            this.contextMenuStrip_group_netmaskv4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private CommonUse.Controls.NoLabelTabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_port_map;
        private System.Windows.Forms.Panel panel_port_map_mode;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.RadioButton radioButton_one_to_many;
        private System.Windows.Forms.RadioButton radioButton_pair;
        private System.Windows.Forms.RadioButton radioButton_rotate;
        private System.Windows.Forms.RadioButton radioButton_mesh;
        private System.Windows.Forms.TabPage tabPage_port_overview;
        private System.Windows.Forms.TabPage tabPage_protocol;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_l3;
        private System.Windows.Forms.RadioButton radioButton_l3_none;
        private System.Windows.Forms.RadioButton radioButton_l3_ipv4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabPage tabPage_stream_overview;
        private System.Windows.Forms.TabPage tabPage_counter;
        private System.Windows.Forms.CheckBox checkBox_udp;
        private System.Windows.Forms.CheckBox checkBox_vlan;
        private FarPoint.Win.Spread.FpSpread fpSpread_stream_overview;
        private FarPoint.Win.Spread.SheetView fpSpread_stream_overview_Sheet1;
        private System.Windows.Forms.ComboBox comboBox_stream_counter_rule;
        private System.Windows.Forms.Label label_stream_counter_rule;
        private System.Windows.Forms.CheckBox checkBox_config_custom_counter;
        private FarPoint.Win.Spread.FpSpread fpSpread_port_overview;
        private FarPoint.Win.Spread.SheetView fpSpread_port_overview_Sheet1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton_default;
        private System.Windows.Forms.ToolStripButton toolStripButton_get_dut_mac;
        private System.Windows.Forms.ListBox listBox_menu;
        private System.Windows.Forms.Label label_titel;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel panel_buttom;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_next;
        private System.Windows.Forms.Button button_back;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_sa;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_sa_config;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_sipv4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_sip_config;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_tcp_sport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_tcp_sport;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_udp_sport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_udp_sport;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_sipv6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_sipv6_config;
        private System.Windows.Forms.Panel panel_port_map;
        private System.Windows.Forms.ListBox listBox_sel_counter;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button button_cnt_sel_to_right;
        private System.Windows.Forms.Button button_cnt_all_to_right;
        private System.Windows.Forms.Button button_cnt_all_to_left;
        private System.Windows.Forms.Button button_cnt_sel_to_left;
        private System.Windows.Forms.Panel panel_counter;
        private System.Windows.Forms.Panel panel_sel_counter;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button_down_sel_counter_item;
        private System.Windows.Forms.Button button_up_sel_counter_item;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_vid1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_configvid1;
        private System.Windows.Forms.RadioButton radioButton_l3_ipv6;
        private System.Windows.Forms.Panel panel_unsel_couner;
        private System.Windows.Forms.ListBox listBox_unsel_counter;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox checkBox_xtag;
        private FarPoint.Win.Spread.FpSpread fpSpread_custom_counter_preview;
        private FarPoint.Win.Spread.SheetView fpSpread_custom_counter_preview_Sheet1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_group_gatewayv4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_group_gatewayv4;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_group_netmaskv4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_group_netmask;
        private System.Windows.Forms.RadioButton radioButton_many_to_many;
    }
}
