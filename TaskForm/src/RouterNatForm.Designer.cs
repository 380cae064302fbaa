namespace TaskForm {
    partial class RouterNatForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.panel_top = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_default = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_clear = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_port_map = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_port_reset = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_start = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_set = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_keep_alive = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_stop = new System.Windows.Forms.ToolStripButton();
            this.label_titel = new System.Windows.Forms.Label();
            this.label_note_1 = new System.Windows.Forms.Label();
            this.checkBox_wan_first = new System.Windows.Forms.CheckBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBox_note = new System.Windows.Forms.GroupBox();
            this.label_note_2 = new System.Windows.Forms.Label();
            this.fpSpread_ns = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet_ns = new FarPoint.Win.Spread.SheetView();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.fpSpread_dut = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet_dut = new FarPoint.Win.Spread.SheetView();
            this.groupBox_ns_setting = new System.Windows.Forms.GroupBox();
            this.groupBox_dut = new System.Windows.Forms.GroupBox();
            this.contextMenuStrip_dhcp_type = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_dhcp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_static_ip = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_dhcp_timeout = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_dhcp_timeout = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_conn_to_router = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_wan = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_lan = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_sa = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_sa_config = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_check = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_enable_all = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_disable_all = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_invert_all = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_vid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_configvid = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_sipv4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_sip_config = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_udp_sport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_udp_sport = new System.Windows.Forms.ToolStripMenuItem();
            this.panel_top.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.groupBox_note.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_ns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet_ns)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_dut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet_dut)).BeginInit();
            this.groupBox_ns_setting.SuspendLayout();
            this.groupBox_dut.SuspendLayout();
            this.contextMenuStrip_dhcp_type.SuspendLayout();
            this.contextMenuStrip_dhcp_timeout.SuspendLayout();
            this.contextMenuStrip_conn_to_router.SuspendLayout();
            this.contextMenuStrip_sa.SuspendLayout();
            this.contextMenuStrip_check.SuspendLayout();
            this.contextMenuStrip_vid.SuspendLayout();
            this.contextMenuStrip_sipv4.SuspendLayout();
            this.contextMenuStrip_udp_sport.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_top
            // 
            this.panel_top.Controls.Add(this.toolStrip1);
            this.panel_top.Controls.Add(this.label_titel);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(1161, 54);
            this.panel_top.TabIndex = 21;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_default,
            this.toolStripButton_clear,
            this.toolStripButton_port_map,
            this.toolStripButton_port_reset,
            this.toolStripButton_start,
            this.toolStripButton_set,
            this.toolStripButton_keep_alive,
            this.toolStripButton_stop});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1161, 25);
            this.toolStrip1.TabIndex = 6;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripButton_default
            // 
            this.toolStripButton_default.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_default.Image = global::TaskForm.Properties.Resources.LoadDef;
            this.toolStripButton_default.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_default.Name = "toolStripButton_default";
            this.toolStripButton_default.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_default.Text = "Set to Default";
            // 
            // toolStripButton_clear
            // 
            this.toolStripButton_clear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_clear.Image = global::TaskForm.Properties.Resources.clear;
            this.toolStripButton_clear.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolStripButton_clear.Name = "toolStripButton_clear";
            this.toolStripButton_clear.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_clear.Text = "Clear";
            // 
            // toolStripButton_port_map
            // 
            this.toolStripButton_port_map.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_port_map.Image = global::TaskForm.Properties.Resources.selport;
            this.toolStripButton_port_map.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_port_map.Name = "toolStripButton_port_map";
            this.toolStripButton_port_map.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_port_map.Text = "Assign Port Map";
            // 
            // toolStripButton_port_reset
            // 
            this.toolStripButton_port_reset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_port_reset.Image = global::TaskForm.Properties.Resources.resetport;
            this.toolStripButton_port_reset.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_port_reset.Name = "toolStripButton_port_reset";
            this.toolStripButton_port_reset.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_port_reset.Text = "Reset Port Map";
            this.toolStripButton_port_reset.Visible = false;
            // 
            // toolStripButton_start
            // 
            this.toolStripButton_start.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_start.Image = global::TaskForm.Properties.Resources.Start;
            this.toolStripButton_start.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_start.Name = "toolStripButton_start";
            this.toolStripButton_start.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_start.Text = "Start";
            // 
            // toolStripButton_set
            // 
            this.toolStripButton_set.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_set.Image = global::TaskForm.Properties.Resources.set_dut_mac;
            this.toolStripButton_set.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_set.Name = "toolStripButton_set";
            this.toolStripButton_set.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_set.Text = "Set to Stream";
            // 
            // toolStripButton_keep_alive
            // 
            this.toolStripButton_keep_alive.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_keep_alive.Image = global::TaskForm.Properties.Resources.keep_alive_grey;
            this.toolStripButton_keep_alive.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_keep_alive.Name = "toolStripButton_keep_alive";
            this.toolStripButton_keep_alive.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_keep_alive.Text = "Keep Alive";
            // 
            // toolStripButton_stop
            // 
            this.toolStripButton_stop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_stop.Image = global::TaskForm.Properties.Resources.Stop;
            this.toolStripButton_stop.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_stop.Name = "toolStripButton_stop";
            this.toolStripButton_stop.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_stop.Text = "Stop";
            this.toolStripButton_stop.Visible = false;
            // 
            // label_titel
            // 
            this.label_titel.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_titel.Font = new System.Drawing.Font("Times New Roman", 15.5F, System.Drawing.FontStyle.Bold);
            this.label_titel.Location = new System.Drawing.Point(0, 0);
            this.label_titel.Name = "label_titel";
            this.label_titel.Size = new System.Drawing.Size(1161, 24);
            this.label_titel.TabIndex = 5;
            this.label_titel.Text = "Router NAT";
            // 
            // label_note_1
            // 
            this.label_note_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_note_1.Location = new System.Drawing.Point(3, 18);
            this.label_note_1.Name = "label_note_1";
            this.label_note_1.Size = new System.Drawing.Size(1155, 19);
            this.label_note_1.TabIndex = 25;
            // 
            // checkBox_wan_first
            // 
            this.checkBox_wan_first.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox_wan_first.AutoSize = true;
            this.checkBox_wan_first.Location = new System.Drawing.Point(3, 3);
            this.checkBox_wan_first.Name = "checkBox_wan_first";
            this.checkBox_wan_first.Size = new System.Drawing.Size(162, 18);
            this.checkBox_wan_first.TabIndex = 27;
            this.checkBox_wan_first.Text = "WAN Port First Obtain IP";
            this.checkBox_wan_first.UseVisualStyleBackColor = true;
            this.checkBox_wan_first.CheckedChanged += new System.EventHandler(this.checkBox_wan_first_CheckedChanged);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // groupBox_note
            // 
            this.groupBox_note.Controls.Add(this.label_note_2);
            this.groupBox_note.Controls.Add(this.label_note_1);
            this.groupBox_note.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox_note.Location = new System.Drawing.Point(0, 522);
            this.groupBox_note.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.groupBox_note.Name = "groupBox_note";
            this.groupBox_note.Size = new System.Drawing.Size(1161, 75);
            this.groupBox_note.TabIndex = 29;
            this.groupBox_note.TabStop = false;
            this.groupBox_note.Text = "Note";
            // 
            // label_note_2
            // 
            this.label_note_2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_note_2.Location = new System.Drawing.Point(3, 37);
            this.label_note_2.Name = "label_note_2";
            this.label_note_2.Size = new System.Drawing.Size(1155, 35);
            this.label_note_2.TabIndex = 26;
            // 
            // fpSpread_ns
            // 
            this.fpSpread_ns.AccessibleDescription = "";
            this.fpSpread_ns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread_ns.Location = new System.Drawing.Point(3, 18);
            this.fpSpread_ns.Name = "fpSpread_ns";
            this.fpSpread_ns.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet_ns});
            this.fpSpread_ns.Size = new System.Drawing.Size(1155, 307);
            this.fpSpread_ns.TabIndex = 31;
            this.fpSpread_ns.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread_ns_Change);
            this.fpSpread_ns.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread_ns_CellClick);
            this.fpSpread_ns.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fpSpread_ns_MouseDown);
            // 
            // fpSpread1_Sheet_ns
            // 
            this.fpSpread1_Sheet_ns.Reset();
            this.fpSpread1_Sheet_ns.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpread1_Sheet_ns.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet_ns.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Numbers;
            this.fpSpread1_Sheet_ns.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet_ns.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.checkBox_wan_first);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 494);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1161, 28);
            this.flowLayoutPanel1.TabIndex = 32;
            // 
            // fpSpread_dut
            // 
            this.fpSpread_dut.AccessibleDescription = "";
            this.fpSpread_dut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread_dut.Location = new System.Drawing.Point(3, 18);
            this.fpSpread_dut.Name = "fpSpread_dut";
            this.fpSpread_dut.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet_dut});
            this.fpSpread_dut.Size = new System.Drawing.Size(1155, 91);
            this.fpSpread_dut.TabIndex = 33;
            this.fpSpread_dut.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread_dut_Change);
            this.fpSpread_dut.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread_dut_CellClick);
            this.fpSpread_dut.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fpSpread_dut_MouseDown);
            // 
            // fpSpread1_Sheet_dut
            // 
            this.fpSpread1_Sheet_dut.Reset();
            this.fpSpread1_Sheet_dut.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpread1_Sheet_dut.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet_dut.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Numbers;
            this.fpSpread1_Sheet_dut.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet_dut.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // groupBox_ns_setting
            // 
            this.groupBox_ns_setting.Controls.Add(this.fpSpread_ns);
            this.groupBox_ns_setting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_ns_setting.Font = new System.Drawing.Font("Tahoma", 9.00F, System.Drawing.FontStyle.Bold);
            this.groupBox_ns_setting.Location = new System.Drawing.Point(0, 166);
            this.groupBox_ns_setting.Name = "groupBox_ns_setting";
            this.groupBox_ns_setting.Size = new System.Drawing.Size(1161, 328);
            this.groupBox_ns_setting.TabIndex = 34;
            this.groupBox_ns_setting.TabStop = false;
            this.groupBox_ns_setting.Text = "Instrument Setting";
            // 
            // groupBox_dut
            // 
            this.groupBox_dut.Controls.Add(this.fpSpread_dut);
            this.groupBox_dut.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_dut.Font = new System.Drawing.Font("Tahoma", 9.00F, System.Drawing.FontStyle.Bold);
            this.groupBox_dut.Location = new System.Drawing.Point(0, 54);
            this.groupBox_dut.Name = "groupBox_dut";
            this.groupBox_dut.Size = new System.Drawing.Size(1161, 112);
            this.groupBox_dut.TabIndex = 35;
            this.groupBox_dut.TabStop = false;
            this.groupBox_dut.Text = "Router Setting";
            // 
            // contextMenuStrip_dhcp_type
            // 
            this.contextMenuStrip_dhcp_type.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_dhcp,
            this.toolStripMenuItem_static_ip});
            this.contextMenuStrip_dhcp_type.Name = "contextMenuStrip_error";
            this.contextMenuStrip_dhcp_type.Size = new System.Drawing.Size(123, 48);
            this.contextMenuStrip_dhcp_type.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_dut_ItemClicked);
            // 
            // toolStripMenuItem_dhcp
            // 
            this.toolStripMenuItem_dhcp.Name = "toolStripMenuItem_dhcp";
            this.toolStripMenuItem_dhcp.Size = new System.Drawing.Size(122, 22);
            this.toolStripMenuItem_dhcp.Text = "DHCP";
            // 
            // toolStripMenuItem_static_ip
            // 
            this.toolStripMenuItem_static_ip.Name = "toolStripMenuItem_static_ip";
            this.toolStripMenuItem_static_ip.Size = new System.Drawing.Size(122, 22);
            this.toolStripMenuItem_static_ip.Text = "Static IP";
            // 
            // contextMenuStrip_dhcp_timeout
            // 
            this.contextMenuStrip_dhcp_timeout.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_dhcp_timeout});
            this.contextMenuStrip_dhcp_timeout.Name = "contextMenuStrip_line_rate";
            this.contextMenuStrip_dhcp_timeout.Size = new System.Drawing.Size(285, 26);
            this.contextMenuStrip_dhcp_timeout.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_dut_ItemClicked);
            // 
            // toolStripMenuItem_dhcp_timeout
            // 
            this.toolStripMenuItem_dhcp_timeout.Name = "toolStripMenuItem_dhcp_timeout";
            this.toolStripMenuItem_dhcp_timeout.Size = new System.Drawing.Size(284, 22);
            this.toolStripMenuItem_dhcp_timeout.Text = "Group DHCP Timeout Configuration";
            // 
            // contextMenuStrip_conn_to_router
            // 
            this.contextMenuStrip_conn_to_router.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_wan,
            this.toolStripMenuItem_lan});
            this.contextMenuStrip_conn_to_router.Name = "contextMenuStrip_error";
            this.contextMenuStrip_conn_to_router.Size = new System.Drawing.Size(107, 48);
            this.contextMenuStrip_conn_to_router.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ns_ItemClicked);
            // 
            // toolStripMenuItem_wan
            // 
            this.toolStripMenuItem_wan.Name = "toolStripMenuItem_wan";
            this.toolStripMenuItem_wan.Size = new System.Drawing.Size(106, 22);
            this.toolStripMenuItem_wan.Text = "WAN";
            // 
            // toolStripMenuItem_lan
            // 
            this.toolStripMenuItem_lan.Name = "toolStripMenuItem_lan";
            this.toolStripMenuItem_lan.Size = new System.Drawing.Size(106, 22);
            this.toolStripMenuItem_lan.Text = "LAN";
            // 
            // contextMenuStrip_sa
            // 
            this.contextMenuStrip_sa.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_sa_config});
            this.contextMenuStrip_sa.Name = "contextMenuStrip_sa";
            this.contextMenuStrip_sa.Size = new System.Drawing.Size(273, 26);
            this.contextMenuStrip_sa.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ns_ItemClicked);
            // 
            // toolStripMenuItem_sa_config
            // 
            this.toolStripMenuItem_sa_config.Name = "toolStripMenuItem_sa_config";
            this.toolStripMenuItem_sa_config.Size = new System.Drawing.Size(272, 22);
            this.toolStripMenuItem_sa_config.Text = "Group Source MAC Configuration";
            // 
            // contextMenuStrip_check
            // 
            this.contextMenuStrip_check.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_enable_all,
            this.toolStripMenuItem_disable_all,
            this.toolStripMenuItem_invert_all});
            this.contextMenuStrip_check.Name = "contextMenuStrip_check";
            this.contextMenuStrip_check.Size = new System.Drawing.Size(120, 70);
            this.contextMenuStrip_check.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ns_ItemClicked);
            // 
            // toolStripMenuItem_enable_all
            // 
            this.toolStripMenuItem_enable_all.Name = "toolStripMenuItem_enable_all";
            this.toolStripMenuItem_enable_all.Size = new System.Drawing.Size(119, 22);
            this.toolStripMenuItem_enable_all.Text = "Enable";
            // 
            // toolStripMenuItem_disable_all
            // 
            this.toolStripMenuItem_disable_all.Name = "toolStripMenuItem_disable_all";
            this.toolStripMenuItem_disable_all.Size = new System.Drawing.Size(119, 22);
            this.toolStripMenuItem_disable_all.Text = "Disable";
            // 
            // toolStripMenuItem_invert_all
            // 
            this.toolStripMenuItem_invert_all.Name = "toolStripMenuItem_invert_all";
            this.toolStripMenuItem_invert_all.Size = new System.Drawing.Size(119, 22);
            this.toolStripMenuItem_invert_all.Text = "Invert";
            // 
            // contextMenuStrip_vid
            // 
            this.contextMenuStrip_vid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_configvid});
            this.contextMenuStrip_vid.Name = "contextMenuStrip_vid";
            this.contextMenuStrip_vid.Size = new System.Drawing.Size(222, 26);
            this.contextMenuStrip_vid.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ns_ItemClicked);
            // 
            // toolStripMenuItem_configvid
            // 
            this.toolStripMenuItem_configvid.Name = "toolStripMenuItem_configvid";
            this.toolStripMenuItem_configvid.Size = new System.Drawing.Size(221, 22);
            this.toolStripMenuItem_configvid.Text = "Group VID Configuration";
            // 
            // contextMenuStrip_sipv4
            // 
            this.contextMenuStrip_sipv4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_sip_config});
            this.contextMenuStrip_sipv4.Name = "contextMenuStrip_sipv4";
            this.contextMenuStrip_sipv4.Size = new System.Drawing.Size(256, 26);
            this.contextMenuStrip_sipv4.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ns_ItemClicked);
            // 
            // toolStripMenuItem_sip_config
            // 
            this.toolStripMenuItem_sip_config.Name = "toolStripMenuItem_sip_config";
            this.toolStripMenuItem_sip_config.Size = new System.Drawing.Size(255, 22);
            this.toolStripMenuItem_sip_config.Text = "Group Source IP Configuration";
            // 
            // contextMenuStrip_udp_sport
            // 
            this.contextMenuStrip_udp_sport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_udp_sport});
            this.contextMenuStrip_udp_sport.Name = "contextMenuStrip5";
            this.contextMenuStrip_udp_sport.Size = new System.Drawing.Size(261, 26);
            this.contextMenuStrip_udp_sport.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ns_ItemClicked);
            // 
            // toolStripMenuItem_udp_sport
            // 
            this.toolStripMenuItem_udp_sport.Name = "toolStripMenuItem_udp_sport";
            this.toolStripMenuItem_udp_sport.Size = new System.Drawing.Size(260, 22);
            this.toolStripMenuItem_udp_sport.Text = "Group UDP SPort Configuration";
            // 
            // RouterNatForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1161, 597);
            this.Controls.Add(this.groupBox_ns_setting);
            this.Controls.Add(this.groupBox_dut);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.groupBox_note);
            this.Controls.Add(this.panel_top);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "RouterNatForm";
            this.Text = "Router NAT";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RouterNatForm_FormClosing);
            this.Load += new System.EventHandler(this.RouterNatForm_Load);
            this.panel_top.ResumeLayout(false);
            this.panel_top.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox_note.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_ns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet_ns)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_dut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet_dut)).EndInit();
            this.groupBox_ns_setting.ResumeLayout(false);
            this.groupBox_dut.ResumeLayout(false);
            this.contextMenuStrip_dhcp_type.ResumeLayout(false);
            this.contextMenuStrip_dhcp_timeout.ResumeLayout(false);
            this.contextMenuStrip_conn_to_router.ResumeLayout(false);
            this.contextMenuStrip_sa.ResumeLayout(false);
            this.contextMenuStrip_check.ResumeLayout(false);
            this.contextMenuStrip_vid.ResumeLayout(false);
            this.contextMenuStrip_sipv4.ResumeLayout(false);
            this.contextMenuStrip_udp_sport.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public void ChangeLanguage(CommonUse.Language.LanguageManage.LanguageType old_lng, CommonUse.Language.LanguageManage.LanguageType new_lng) {
            CommonUse.Language.LanguageManage.ChangeLanguage_SheetColumnHead(old_lng, new_lng, this.fpSpread1_Sheet_dut);
            CommonUse.Language.LanguageManage.ChangeLanguage_SheetColumnHeadType(old_lng, new_lng, this.fpSpread1_Sheet_dut);

            CommonUse.Language.LanguageManage.ChangeLanguage_SheetColumnHead(old_lng, new_lng, fpSpread1_Sheet_ns);
            CommonUse.Language.LanguageManage.ChangeLanguage_SheetColumnHeadType(old_lng, new_lng, fpSpread1_Sheet_ns);

            CommonUse.Language.LanguageManage.ChangeLanguage_MenuStrip(old_lng, new_lng, contextMenuStrip_dhcp_type.Items);
            CommonUse.Language.LanguageManage.ChangeLanguage_MenuStrip(old_lng, new_lng, contextMenuStrip_dhcp_timeout.Items);
            CommonUse.Language.LanguageManage.ChangeLanguage_MenuStrip(old_lng, new_lng, contextMenuStrip_conn_to_router.Items);
            CommonUse.Language.LanguageManage.ChangeLanguage_MenuStrip(old_lng, new_lng, contextMenuStrip_sa.Items);
            CommonUse.Language.LanguageManage.ChangeLanguage_MenuStrip(old_lng, new_lng, contextMenuStrip_check.Items);
            CommonUse.Language.LanguageManage.ChangeLanguage_MenuStrip(old_lng, new_lng, contextMenuStrip_vid.Items);
            CommonUse.Language.LanguageManage.ChangeLanguage_MenuStrip(old_lng, new_lng, contextMenuStrip_sipv4.Items);
            CommonUse.Language.LanguageManage.ChangeLanguage_MenuStrip(old_lng, new_lng, contextMenuStrip_udp_sport.Items);

            update_config_dut = true;
            update_config_ns = true;
            foreach (Port pt in sel_ports_.Values) {
                pt.update_config = true;
            }

            TransferDataToWindow();

            this.fpSpread_dut.Refresh();
            this.fpSpread_ns.Refresh();
        }

        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Label label_titel;
        private System.Windows.Forms.Label label_note_1;
        private System.Windows.Forms.ToolStripButton toolStripButton_clear;
        private System.Windows.Forms.ToolStripButton toolStripButton_start;
        private System.Windows.Forms.ToolStripButton toolStripButton_stop;
        private System.Windows.Forms.ToolStripButton toolStripButton_set;
        private System.Windows.Forms.CheckBox checkBox_wan_first;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripButton toolStripButton_keep_alive;
        private System.Windows.Forms.GroupBox groupBox_note;
        private System.Windows.Forms.Label label_note_2;
        private FarPoint.Win.Spread.FpSpread fpSpread_ns;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet_ns;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.ToolStripButton toolStripButton_port_reset;
        private System.Windows.Forms.ToolStripButton toolStripButton_port_map;
        private FarPoint.Win.Spread.FpSpread fpSpread_dut;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet_dut;
        private System.Windows.Forms.GroupBox groupBox_ns_setting;
        private System.Windows.Forms.GroupBox groupBox_dut;
        private System.Windows.Forms.ToolStripButton toolStripButton_default;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_dhcp_type;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_dhcp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_static_ip;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_dhcp_timeout;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_dhcp_timeout;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_conn_to_router;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_wan;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_lan;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_sa;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_sa_config;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_check;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_enable_all;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_disable_all;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_invert_all;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_vid;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_configvid;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_sipv4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_sip_config;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_udp_sport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_udp_sport;
    }
}
