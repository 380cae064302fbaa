using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace ConfigurationForm
{
    public partial class TxStreamConfigForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel_top = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_load = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_save = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_default = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_add_stream = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_del_stream = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_view = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_length_step = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_transit_to_arp = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_get_dut_mac = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_apply = new System.Windows.Forms.ToolStripButton();
            this.label_titel = new System.Windows.Forms.Label();
            this.panel_tool_and_ctrl = new System.Windows.Forms.Panel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_txrateControl = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_stream_looptime = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox_stream_tx_mode = new System.Windows.Forms.ComboBox();
            this.label_tx_time = new System.Windows.Forms.Label();
            this.numericUpDown_second = new System.Windows.Forms.NumericUpDown();
            this.label_tx_packets = new System.Windows.Forms.Label();
            this.numericUpDown_packets = new System.Windows.Forms.NumericUpDown();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDown_total_line_rate = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDown_total_uti = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.numericUpDown_total_pps = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.hexBox_payload = new Be.Windows.Forms.HexBox();
            this.contextMenuStrip_row = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_add = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_export_stream = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_import_stream = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_copy_stream = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_copy_sel_items = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_paste_stream = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_duplicate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_insert_stream = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_del_stream = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_del_oter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_enable_move = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_sel_all = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_cancel_all = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_length = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_length = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_check = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_enable_all = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_disable_all = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_invert_all = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_alias = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_alias = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_step = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_step2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_step3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_step4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_step5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_step6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_step7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_step8 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_payload = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_all0 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_increase = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_decrease = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_worl_increase = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_word_decrease = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_55aa = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_5555aaaa = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_8081 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_160161 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_320321 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_640641 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_random = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_all1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_line_rate = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_line_rate = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_utlization = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_line_utlization = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_pps = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_pps = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_ifg = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_ifg = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_ibg = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_ibg = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_frames = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_frames = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_xid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_xid = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_error = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_no_error = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_crc_error = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_dribble_bits = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_alignment_error = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ipcs_error = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_da = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_da_config = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_sa = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_sa_config = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_vid1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_configvid1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_dipv4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_dip_config = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_sipv4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_sip_config = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_sipv6 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_sipv6_config = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_tcp_dport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_tcp_dport = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_tcp_sport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_tcp_sport = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_udp_dport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_udp_dport = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_udp_sport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_udp_sport = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_dipv6 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_dipv6_config = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_vid2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_configvid2 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_vid3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_configvid3 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_group = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_group_none = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_stream_group1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_stream_group2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_stream_group3 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_stream_group4 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_stream_group5 = new System.Windows.Forms.ToolStripMenuItem();
            this.panel_top.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel_tool_and_ctrl.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_second)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_packets)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_total_line_rate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_total_uti)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_total_pps)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.contextMenuStrip_row.SuspendLayout();
            this.contextMenuStrip_length.SuspendLayout();
            this.contextMenuStrip_check.SuspendLayout();
            this.contextMenuStrip_alias.SuspendLayout();
            this.contextMenuStrip_step.SuspendLayout();
            this.contextMenuStrip_payload.SuspendLayout();
            this.contextMenuStrip_line_rate.SuspendLayout();
            this.contextMenuStrip_utlization.SuspendLayout();
            this.contextMenuStrip_pps.SuspendLayout();
            this.contextMenuStrip_ifg.SuspendLayout();
            this.contextMenuStrip_ibg.SuspendLayout();
            this.contextMenuStrip_frames.SuspendLayout();
            this.contextMenuStrip_xid.SuspendLayout();
            this.contextMenuStrip_error.SuspendLayout();
            this.contextMenuStrip_da.SuspendLayout();
            this.contextMenuStrip_sa.SuspendLayout();
            this.contextMenuStrip_vid1.SuspendLayout();
            this.contextMenuStrip_dipv4.SuspendLayout();
            this.contextMenuStrip_sipv4.SuspendLayout();
            this.contextMenuStrip_sipv6.SuspendLayout();
            this.contextMenuStrip_tcp_dport.SuspendLayout();
            this.contextMenuStrip_tcp_sport.SuspendLayout();
            this.contextMenuStrip_udp_dport.SuspendLayout();
            this.contextMenuStrip_udp_sport.SuspendLayout();
            this.contextMenuStrip_dipv6.SuspendLayout();
            this.contextMenuStrip_vid2.SuspendLayout();
            this.contextMenuStrip_vid3.SuspendLayout();
            this.contextMenuStrip_group.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_top
            // 
            this.panel_top.Controls.Add(this.toolStrip1);
            this.panel_top.Controls.Add(this.label_titel);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(1160, 51);
            this.panel_top.TabIndex = 5;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_load,
            this.toolStripButton_save,
            this.toolStripButton_default,
            this.toolStripButton_add_stream,
            this.toolStripButton_del_stream,
            this.toolStripButton_view,
            this.toolStripButton_length_step,
            this.toolStripButton_transit_to_arp,
            this.toolStripButton_get_dut_mac,
            this.toolStripButton_apply});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1160, 25);
            this.toolStrip1.TabIndex = 7;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripButton_load
            // 
            this.toolStripButton_load.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_load.Image = global::ConfigurationForm.Properties.Resources.load2;
            this.toolStripButton_load.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_load.Name = "toolStripButton_load";
            this.toolStripButton_load.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_load.Text = "Load";
            // 
            // toolStripButton_save
            // 
            this.toolStripButton_save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_save.Image = global::ConfigurationForm.Properties.Resources.save;
            this.toolStripButton_save.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_save.Name = "toolStripButton_save";
            this.toolStripButton_save.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_save.Text = "Save";
            // 
            // toolStripButton_default
            // 
            this.toolStripButton_default.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_default.Image = global::ConfigurationForm.Properties.Resources.LoadDef;
            this.toolStripButton_default.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_default.Name = "toolStripButton_default";
            this.toolStripButton_default.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_default.Text = "Set to Default";
            // 
            // toolStripButton_add_stream
            // 
            this.toolStripButton_add_stream.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_add_stream.Image = global::ConfigurationForm.Properties.Resources.add;
            this.toolStripButton_add_stream.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_add_stream.Name = "toolStripButton_add_stream";
            this.toolStripButton_add_stream.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_add_stream.Text = "Add Stream";
            // 
            // toolStripButton_del_stream
            // 
            this.toolStripButton_del_stream.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_del_stream.Image = global::ConfigurationForm.Properties.Resources.del;
            this.toolStripButton_del_stream.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_del_stream.Name = "toolStripButton_del_stream";
            this.toolStripButton_del_stream.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_del_stream.Text = "Delete Stream";
            // 
            // toolStripButton_view
            // 
            this.toolStripButton_view.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_view.Image = global::ConfigurationForm.Properties.Resources.view;
            this.toolStripButton_view.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_view.Name = "toolStripButton_view";
            this.toolStripButton_view.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_view.Text = "Column View Setting";
            // 
            // toolStripButton_length_step
            // 
            this.toolStripButton_length_step.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_length_step.Image = global::ConfigurationForm.Properties.Resources.length_setup;
            this.toolStripButton_length_step.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_length_step.Name = "toolStripButton_length_step";
            this.toolStripButton_length_step.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_length_step.Text = "Length Step Setting";
            // 
            // toolStripButton_transit_to_arp
            // 
            this.toolStripButton_transit_to_arp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_transit_to_arp.Image = global::ConfigurationForm.Properties.Resources.arp_config;
            this.toolStripButton_transit_to_arp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_transit_to_arp.Name = "toolStripButton_transit_to_arp";
            this.toolStripButton_transit_to_arp.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_transit_to_arp.Text = "Transit SA and SIP to ARP and NDP Configuration";
            // 
            // toolStripButton_get_dut_mac
            // 
            this.toolStripButton_get_dut_mac.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_get_dut_mac.Image = global::ConfigurationForm.Properties.Resources.get_dut_mac;
            this.toolStripButton_get_dut_mac.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_get_dut_mac.Name = "toolStripButton_get_dut_mac";
            this.toolStripButton_get_dut_mac.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_get_dut_mac.Text = "Get DUT MAC";
            // 
            // toolStripButton_apply
            // 
            this.toolStripButton_apply.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.toolStripButton_apply.Image = global::ConfigurationForm.Properties.Resources.Apply;
            this.toolStripButton_apply.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_apply.Name = "toolStripButton_apply";
            this.toolStripButton_apply.Size = new System.Drawing.Size(61, 22);
            this.toolStripButton_apply.Text = "Apply";
            // 
            // label_titel
            // 
            this.label_titel.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_titel.Font = new System.Drawing.Font("Times New Roman", 15.5F, System.Drawing.FontStyle.Bold);
            this.label_titel.Location = new System.Drawing.Point(0, 0);
            this.label_titel.Name = "label_titel";
            this.label_titel.Size = new System.Drawing.Size(1160, 24);
            this.label_titel.TabIndex = 5;
            this.label_titel.Text = "Stream Generation";
            // 
            // panel_tool_and_ctrl
            // 
            this.panel_tool_and_ctrl.Controls.Add(this.flowLayoutPanel2);
            this.panel_tool_and_ctrl.Controls.Add(this.flowLayoutPanel1);
            this.panel_tool_and_ctrl.Controls.Add(this.label8);
            this.panel_tool_and_ctrl.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_tool_and_ctrl.Location = new System.Drawing.Point(0, 51);
            this.panel_tool_and_ctrl.Name = "panel_tool_and_ctrl";
            this.panel_tool_and_ctrl.Size = new System.Drawing.Size(1160, 64);
            this.panel_tool_and_ctrl.TabIndex = 6;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel2.Controls.Add(this.label1);
            this.flowLayoutPanel2.Controls.Add(this.comboBox_txrateControl);
            this.flowLayoutPanel2.Controls.Add(this.label3);
            this.flowLayoutPanel2.Controls.Add(this.comboBox_stream_looptime);
            this.flowLayoutPanel2.Controls.Add(this.label4);
            this.flowLayoutPanel2.Controls.Add(this.comboBox_stream_tx_mode);
            this.flowLayoutPanel2.Controls.Add(this.label_tx_time);
            this.flowLayoutPanel2.Controls.Add(this.numericUpDown_second);
            this.flowLayoutPanel2.Controls.Add(this.label_tx_packets);
            this.flowLayoutPanel2.Controls.Add(this.numericUpDown_packets);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(4, 3);
            this.flowLayoutPanel2.MinimumSize = new System.Drawing.Size(1150, 28);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(1150, 28);
            this.flowLayoutPanel2.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "Tx Rate Control";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_txrateControl
            // 
            this.comboBox_txrateControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_txrateControl.FormattingEnabled = true;
            this.comboBox_txrateControl.Items.AddRange(new object[] {
            "Auto Generate Tx Rate",
            "Manual Input Rate",
            "Capped Balance Tx Rate",
            "Cluster Balance Tx Rate"});
            this.comboBox_txrateControl.Location = new System.Drawing.Point(102, 3);
            this.comboBox_txrateControl.Name = "comboBox_txrateControl";
            this.comboBox_txrateControl.Size = new System.Drawing.Size(173, 22);
            this.comboBox_txrateControl.TabIndex = 2;
            this.comboBox_txrateControl.SelectedIndexChanged += new System.EventHandler(this.ChangeUI_TxRateControlChanged);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(281, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(128, 14);
            this.label3.TabIndex = 1;
            this.label3.Text = "Streams Loop Time(s)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_stream_looptime
            // 
            this.comboBox_stream_looptime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_stream_looptime.FormattingEnabled = true;
            this.comboBox_stream_looptime.Items.AddRange(new object[] {
            "1",
            "0.1",
            "0.01",
            "0.001",
            "0.0001"});
            this.comboBox_stream_looptime.Location = new System.Drawing.Point(415, 3);
            this.comboBox_stream_looptime.Name = "comboBox_stream_looptime";
            this.comboBox_stream_looptime.Size = new System.Drawing.Size(96, 22);
            this.comboBox_stream_looptime.TabIndex = 2;
            this.comboBox_stream_looptime.SelectedIndexChanged += new System.EventHandler(this.ChangeUI_LoopTimeChanged);
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(517, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(131, 14);
            this.label4.TabIndex = 1;
            this.label4.Text = "Stream Transmit Mode";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_stream_tx_mode
            // 
            this.comboBox_stream_tx_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_stream_tx_mode.FormattingEnabled = true;
            this.comboBox_stream_tx_mode.Items.AddRange(new object[] {
            "Continuous",
            "Packets Limit",
            "Time Mode"});
            this.comboBox_stream_tx_mode.Location = new System.Drawing.Point(654, 3);
            this.comboBox_stream_tx_mode.Name = "comboBox_stream_tx_mode";
            this.comboBox_stream_tx_mode.Size = new System.Drawing.Size(98, 22);
            this.comboBox_stream_tx_mode.TabIndex = 2;
            this.comboBox_stream_tx_mode.SelectedIndexChanged += new System.EventHandler(this.ChangeUI_StreamTxModeChanged);
            // 
            // label_tx_time
            // 
            this.label_tx_time.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_tx_time.AutoSize = true;
            this.label_tx_time.Location = new System.Drawing.Point(758, 7);
            this.label_tx_time.Name = "label_tx_time";
            this.label_tx_time.Size = new System.Drawing.Size(67, 14);
            this.label_tx_time.TabIndex = 0;
            this.label_tx_time.Text = "Tx Time(s)";
            this.label_tx_time.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_second
            // 
            this.numericUpDown_second.Location = new System.Drawing.Point(831, 3);
            this.numericUpDown_second.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_second.Name = "numericUpDown_second";
            this.numericUpDown_second.Size = new System.Drawing.Size(85, 22);
            this.numericUpDown_second.TabIndex = 1;
            this.numericUpDown_second.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_second.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            this.numericUpDown_second.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDown_KeyPress);
            this.numericUpDown_second.Leave += new System.EventHandler(this.numericUpDown_second_ValueChanged);
            // 
            // label_tx_packets
            // 
            this.label_tx_packets.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_tx_packets.AutoSize = true;
            this.label_tx_packets.Location = new System.Drawing.Point(922, 7);
            this.label_tx_packets.Name = "label_tx_packets";
            this.label_tx_packets.Size = new System.Drawing.Size(67, 14);
            this.label_tx_packets.TabIndex = 0;
            this.label_tx_packets.Text = "Tx Packets";
            this.label_tx_packets.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_packets
            // 
            this.numericUpDown_packets.Location = new System.Drawing.Point(995, 3);
            this.numericUpDown_packets.Maximum = new decimal(new int[] {
            0,
            65536,
            0,
            0});
            this.numericUpDown_packets.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_packets.Name = "numericUpDown_packets";
            this.numericUpDown_packets.Size = new System.Drawing.Size(127, 22);
            this.numericUpDown_packets.TabIndex = 1;
            this.numericUpDown_packets.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown_packets.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            this.numericUpDown_packets.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDown_KeyPress);
            this.numericUpDown_packets.Leave += new System.EventHandler(this.numericUpDown_packets_ValueChanged);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.label7);
            this.flowLayoutPanel1.Controls.Add(this.numericUpDown_total_line_rate);
            this.flowLayoutPanel1.Controls.Add(this.label2);
            this.flowLayoutPanel1.Controls.Add(this.numericUpDown_total_uti);
            this.flowLayoutPanel1.Controls.Add(this.label9);
            this.flowLayoutPanel1.Controls.Add(this.numericUpDown_total_pps);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(4, 34);
            this.flowLayoutPanel1.MinimumSize = new System.Drawing.Size(1150, 28);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1150, 28);
            this.flowLayoutPanel1.TabIndex = 9;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(128, 14);
            this.label7.TabIndex = 5;
            this.label7.Text = "Total Line Rate(Mbps)";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_total_line_rate
            // 
            this.numericUpDown_total_line_rate.DecimalPlaces = 2;
            this.numericUpDown_total_line_rate.Location = new System.Drawing.Point(137, 3);
            this.numericUpDown_total_line_rate.Maximum = new decimal(new int[] {
            10010,
            0,
            0,
            0});
            this.numericUpDown_total_line_rate.Name = "numericUpDown_total_line_rate";
            this.numericUpDown_total_line_rate.Size = new System.Drawing.Size(97, 22);
            this.numericUpDown_total_line_rate.TabIndex = 6;
            this.numericUpDown_total_line_rate.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDown_total_line_rate.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            this.numericUpDown_total_line_rate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDown_KeyPress);
            this.numericUpDown_total_line_rate.Leave += new System.EventHandler(this.numericUpDown_total_line_rate_ValueChanged);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(240, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 14);
            this.label2.TabIndex = 5;
            this.label2.Text = "Total Utilization(%)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_total_uti
            // 
            this.numericUpDown_total_uti.DecimalPlaces = 2;
            this.numericUpDown_total_uti.Location = new System.Drawing.Point(358, 3);
            this.numericUpDown_total_uti.Maximum = new decimal(new int[] {
            110,
            0,
            0,
            0});
            this.numericUpDown_total_uti.Name = "numericUpDown_total_uti";
            this.numericUpDown_total_uti.Size = new System.Drawing.Size(97, 22);
            this.numericUpDown_total_uti.TabIndex = 6;
            this.numericUpDown_total_uti.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            this.numericUpDown_total_uti.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDown_KeyPress);
            this.numericUpDown_total_uti.Leave += new System.EventHandler(this.numericUpDown_total_uti_ValueChanged);
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(461, 7);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(136, 14);
            this.label9.TabIndex = 5;
            this.label9.Text = "Total Packet Rate(PPS)";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_total_pps
            // 
            this.numericUpDown_total_pps.Location = new System.Drawing.Point(603, 3);
            this.numericUpDown_total_pps.Maximum = new decimal(new int[] {
            14880952,
            0,
            0,
            0});
            this.numericUpDown_total_pps.Name = "numericUpDown_total_pps";
            this.numericUpDown_total_pps.Size = new System.Drawing.Size(97, 22);
            this.numericUpDown_total_pps.TabIndex = 6;
            this.numericUpDown_total_pps.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            this.numericUpDown_total_pps.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDown_KeyPress);
            this.numericUpDown_total_pps.Leave += new System.EventHandler(this.numericUpDown_total_pps_ValueChanged);
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label8.Location = new System.Drawing.Point(3, 32);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(1158, 2);
            this.label8.TabIndex = 7;
            this.label8.Text = "label8";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label10);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 429);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1160, 46);
            this.panel1.TabIndex = 11;
            this.panel1.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(5, 6);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(312, 14);
            this.label10.TabIndex = 0;
            this.label10.Text = "1.发包过程中执行Apply操作可能导致Counter计数不正确.";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 115);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.fpSpread1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.hexBox_payload);
            this.splitContainer1.Size = new System.Drawing.Size(1160, 314);
            this.splitContainer1.SplitterDistance = 234;
            this.splitContainer1.TabIndex = 12;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "";
            this.fpSpread1.AutoClipboard = false;
            this.fpSpread1.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.Size = new System.Drawing.Size(1160, 234);
            this.fpSpread1.TabIndex = 2;
            this.fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread1.EditModeStarting += new FarPoint.Win.Spread.EditModeStartingEventHandler(this.fpSpread1_EditModeStarting);
            this.fpSpread1.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(this.fpSpread1_SelectionChanged);
            this.fpSpread1.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread1_Change);
            this.fpSpread1.RowDragMoveCompleted += new FarPoint.Win.Spread.DragMoveCompletedEventHandler(this.fpSpread1_RowDragMoveCompleted);
            this.fpSpread1.LeaveCell += new FarPoint.Win.Spread.LeaveCellEventHandler(this.fpSpread1_LeaveCell);
            this.fpSpread1.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpSpread1_EnterCell);
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            this.fpSpread1.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread1_ButtonClicked);
            this.fpSpread1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fpSpread1_MouseDown);
            this.fpSpread1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.fpSpread1_MouseUp);
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.RowHeader.Columns.Get(0).Width = 59F;
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // hexBox_payload
            // 
            this.hexBox_payload.ColumnInfoVisible = true;
            this.hexBox_payload.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hexBox_payload.Font = new System.Drawing.Font("Tahoma", 8F);
            this.hexBox_payload.GroupSeparatorVisible = true;
            this.hexBox_payload.GroupSize = 8;
            this.hexBox_payload.LineInfoVisible = true;
            this.hexBox_payload.Location = new System.Drawing.Point(0, 0);
            this.hexBox_payload.Name = "hexBox_payload";
            this.hexBox_payload.ReadOnly = true;
            this.hexBox_payload.ShadowSelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(60)))), ((int)(((byte)(188)))), ((int)(((byte)(255)))));
            this.hexBox_payload.Size = new System.Drawing.Size(1160, 76);
            this.hexBox_payload.StringViewVisible = true;
            this.hexBox_payload.TabIndex = 1;
            this.hexBox_payload.UseFixedBytesPerLine = true;
            this.hexBox_payload.VScrollBarVisible = true;
            // 
            // contextMenuStrip_row
            // 
            this.contextMenuStrip_row.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_add,
            this.toolStripSeparator1,
            this.toolStripMenuItem_export_stream,
            this.toolStripMenuItem_import_stream,
            this.toolStripSeparator2,
            this.toolStripMenuItem_copy_stream,
            this.toolStripMenuItem_copy_sel_items,
            this.toolStripMenuItem_paste_stream,
            this.toolStripMenuItem_duplicate,
            this.toolStripMenuItem_insert_stream,
            this.toolStripMenuItem_del_stream,
            this.toolStripMenuItem_del_oter,
            this.toolStripSeparator3,
            this.toolStripMenuItem_enable_move,
            this.toolStripSeparator4,
            this.toolStripMenuItem_sel_all,
            this.toolStripMenuItem_cancel_all});
            this.contextMenuStrip_row.Name = "contextMenuStrip1";
            this.contextMenuStrip_row.Size = new System.Drawing.Size(208, 314);
            this.contextMenuStrip_row.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_add
            // 
            this.toolStripMenuItem_add.Name = "toolStripMenuItem_add";
            this.toolStripMenuItem_add.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItem_add.Text = "Add Stream...";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(204, 6);
            // 
            // toolStripMenuItem_export_stream
            // 
            this.toolStripMenuItem_export_stream.Name = "toolStripMenuItem_export_stream";
            this.toolStripMenuItem_export_stream.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItem_export_stream.Text = "Export Stream...";
            // 
            // toolStripMenuItem_import_stream
            // 
            this.toolStripMenuItem_import_stream.Name = "toolStripMenuItem_import_stream";
            this.toolStripMenuItem_import_stream.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItem_import_stream.Text = "Import Stream...";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(204, 6);
            // 
            // toolStripMenuItem_copy_stream
            // 
            this.toolStripMenuItem_copy_stream.Name = "toolStripMenuItem_copy_stream";
            this.toolStripMenuItem_copy_stream.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItem_copy_stream.Text = "Copy";
            // 
            // toolStripMenuItem_copy_sel_items
            // 
            this.toolStripMenuItem_copy_sel_items.Name = "toolStripMenuItem_copy_sel_items";
            this.toolStripMenuItem_copy_sel_items.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItem_copy_sel_items.Text = "Copy Selection Items...";
            // 
            // toolStripMenuItem_paste_stream
            // 
            this.toolStripMenuItem_paste_stream.Name = "toolStripMenuItem_paste_stream";
            this.toolStripMenuItem_paste_stream.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItem_paste_stream.Text = "Paste";
            // 
            // toolStripMenuItem_duplicate
            // 
            this.toolStripMenuItem_duplicate.Name = "toolStripMenuItem_duplicate";
            this.toolStripMenuItem_duplicate.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItem_duplicate.Text = "Duplicate...";
            // 
            // toolStripMenuItem_insert_stream
            // 
            this.toolStripMenuItem_insert_stream.Name = "toolStripMenuItem_insert_stream";
            this.toolStripMenuItem_insert_stream.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItem_insert_stream.Text = "Insert";
            // 
            // toolStripMenuItem_del_stream
            // 
            this.toolStripMenuItem_del_stream.Name = "toolStripMenuItem_del_stream";
            this.toolStripMenuItem_del_stream.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItem_del_stream.Text = "Delete";
            // 
            // toolStripMenuItem_del_oter
            // 
            this.toolStripMenuItem_del_oter.Name = "toolStripMenuItem_del_oter";
            this.toolStripMenuItem_del_oter.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItem_del_oter.Text = "Delete Others";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(204, 6);
            // 
            // toolStripMenuItem_enable_move
            // 
            this.toolStripMenuItem_enable_move.Name = "toolStripMenuItem_enable_move";
            this.toolStripMenuItem_enable_move.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItem_enable_move.Text = "Enable Move";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(204, 6);
            // 
            // toolStripMenuItem_sel_all
            // 
            this.toolStripMenuItem_sel_all.Name = "toolStripMenuItem_sel_all";
            this.toolStripMenuItem_sel_all.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItem_sel_all.Text = "Select All";
            // 
            // toolStripMenuItem_cancel_all
            // 
            this.toolStripMenuItem_cancel_all.Name = "toolStripMenuItem_cancel_all";
            this.toolStripMenuItem_cancel_all.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItem_cancel_all.Text = "Cancel All";
            // 
            // contextMenuStrip_length
            // 
            this.contextMenuStrip_length.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_length});
            this.contextMenuStrip_length.Name = "contextMenuStrip_length";
            this.contextMenuStrip_length.Size = new System.Drawing.Size(287, 26);
            this.contextMenuStrip_length.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_length
            // 
            this.toolStripMenuItem_length.Name = "toolStripMenuItem_length";
            this.toolStripMenuItem_length.Size = new System.Drawing.Size(286, 22);
            this.toolStripMenuItem_length.Text = "Group Length Control Configuration";
            // 
            // contextMenuStrip_check
            // 
            this.contextMenuStrip_check.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_enable_all,
            this.toolStripMenuItem_disable_all,
            this.toolStripMenuItem_invert_all});
            this.contextMenuStrip_check.Name = "contextMenuStrip_check";
            this.contextMenuStrip_check.Size = new System.Drawing.Size(120, 70);
            this.contextMenuStrip_check.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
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
            // contextMenuStrip_alias
            // 
            this.contextMenuStrip_alias.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_alias});
            this.contextMenuStrip_alias.Name = "contextMenuStrip_alias";
            this.contextMenuStrip_alias.Size = new System.Drawing.Size(228, 26);
            this.contextMenuStrip_alias.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_alias
            // 
            this.toolStripMenuItem_alias.Name = "toolStripMenuItem_alias";
            this.toolStripMenuItem_alias.Size = new System.Drawing.Size(227, 22);
            this.toolStripMenuItem_alias.Text = "Group Alias Configuration";
            // 
            // contextMenuStrip_step
            // 
            this.contextMenuStrip_step.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_step2,
            this.toolStripMenuItem_step3,
            this.toolStripMenuItem_step4,
            this.toolStripMenuItem_step5,
            this.toolStripMenuItem_step6,
            this.toolStripMenuItem_step7,
            this.toolStripMenuItem_step8});
            this.contextMenuStrip_step.Name = "contextMenuStrip_step";
            this.contextMenuStrip_step.Size = new System.Drawing.Size(84, 158);
            this.contextMenuStrip_step.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_step2
            // 
            this.toolStripMenuItem_step2.Name = "toolStripMenuItem_step2";
            this.toolStripMenuItem_step2.Size = new System.Drawing.Size(83, 22);
            this.toolStripMenuItem_step2.Text = "2";
            // 
            // toolStripMenuItem_step3
            // 
            this.toolStripMenuItem_step3.Name = "toolStripMenuItem_step3";
            this.toolStripMenuItem_step3.Size = new System.Drawing.Size(83, 22);
            this.toolStripMenuItem_step3.Text = "3";
            // 
            // toolStripMenuItem_step4
            // 
            this.toolStripMenuItem_step4.Name = "toolStripMenuItem_step4";
            this.toolStripMenuItem_step4.Size = new System.Drawing.Size(83, 22);
            this.toolStripMenuItem_step4.Text = "4";
            // 
            // toolStripMenuItem_step5
            // 
            this.toolStripMenuItem_step5.Name = "toolStripMenuItem_step5";
            this.toolStripMenuItem_step5.Size = new System.Drawing.Size(83, 22);
            this.toolStripMenuItem_step5.Text = "5";
            // 
            // toolStripMenuItem_step6
            // 
            this.toolStripMenuItem_step6.Name = "toolStripMenuItem_step6";
            this.toolStripMenuItem_step6.Size = new System.Drawing.Size(83, 22);
            this.toolStripMenuItem_step6.Text = "6";
            // 
            // toolStripMenuItem_step7
            // 
            this.toolStripMenuItem_step7.Name = "toolStripMenuItem_step7";
            this.toolStripMenuItem_step7.Size = new System.Drawing.Size(83, 22);
            this.toolStripMenuItem_step7.Text = "7";
            // 
            // toolStripMenuItem_step8
            // 
            this.toolStripMenuItem_step8.Name = "toolStripMenuItem_step8";
            this.toolStripMenuItem_step8.Size = new System.Drawing.Size(83, 22);
            this.toolStripMenuItem_step8.Text = "8";
            // 
            // contextMenuStrip_payload
            // 
            this.contextMenuStrip_payload.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_all0,
            this.toolStripMenuItem_increase,
            this.toolStripMenuItem_decrease,
            this.toolStripMenuItem_worl_increase,
            this.toolStripMenuItem_word_decrease,
            this.toolStripMenuItem_55aa,
            this.toolStripMenuItem_5555aaaa,
            this.toolStripMenuItem_8081,
            this.toolStripMenuItem_160161,
            this.toolStripMenuItem_320321,
            this.toolStripMenuItem_640641,
            this.toolStripMenuItem_random,
            this.toolStripMenuItem_all1});
            this.contextMenuStrip_payload.Name = "contextMenuStrip_payload";
            this.contextMenuStrip_payload.Size = new System.Drawing.Size(168, 290);
            this.contextMenuStrip_payload.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_all0
            // 
            this.toolStripMenuItem_all0.Name = "toolStripMenuItem_all0";
            this.toolStripMenuItem_all0.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItem_all0.Text = "All 0";
            // 
            // toolStripMenuItem_increase
            // 
            this.toolStripMenuItem_increase.Name = "toolStripMenuItem_increase";
            this.toolStripMenuItem_increase.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItem_increase.Text = "Increase";
            // 
            // toolStripMenuItem_decrease
            // 
            this.toolStripMenuItem_decrease.Name = "toolStripMenuItem_decrease";
            this.toolStripMenuItem_decrease.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItem_decrease.Text = "Decrease";
            // 
            // toolStripMenuItem_worl_increase
            // 
            this.toolStripMenuItem_worl_increase.Name = "toolStripMenuItem_worl_increase";
            this.toolStripMenuItem_worl_increase.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItem_worl_increase.Text = "Word Increase";
            // 
            // toolStripMenuItem_word_decrease
            // 
            this.toolStripMenuItem_word_decrease.Name = "toolStripMenuItem_word_decrease";
            this.toolStripMenuItem_word_decrease.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItem_word_decrease.Text = "Word Decrease";
            // 
            // toolStripMenuItem_55aa
            // 
            this.toolStripMenuItem_55aa.Name = "toolStripMenuItem_55aa";
            this.toolStripMenuItem_55aa.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItem_55aa.Text = "55AA";
            // 
            // toolStripMenuItem_5555aaaa
            // 
            this.toolStripMenuItem_5555aaaa.Name = "toolStripMenuItem_5555aaaa";
            this.toolStripMenuItem_5555aaaa.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItem_5555aaaa.Text = "5555AAAA";
            // 
            // toolStripMenuItem_8081
            // 
            this.toolStripMenuItem_8081.Name = "toolStripMenuItem_8081";
            this.toolStripMenuItem_8081.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItem_8081.Text = "8\'0 8\'1";
            // 
            // toolStripMenuItem_160161
            // 
            this.toolStripMenuItem_160161.Name = "toolStripMenuItem_160161";
            this.toolStripMenuItem_160161.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItem_160161.Text = "16\'0 16\'1";
            // 
            // toolStripMenuItem_320321
            // 
            this.toolStripMenuItem_320321.Name = "toolStripMenuItem_320321";
            this.toolStripMenuItem_320321.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItem_320321.Text = "32\'0 32\'1";
            // 
            // toolStripMenuItem_640641
            // 
            this.toolStripMenuItem_640641.Name = "toolStripMenuItem_640641";
            this.toolStripMenuItem_640641.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItem_640641.Text = "64\'0 64\'1";
            // 
            // toolStripMenuItem_random
            // 
            this.toolStripMenuItem_random.Name = "toolStripMenuItem_random";
            this.toolStripMenuItem_random.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItem_random.Text = "Random";
            // 
            // toolStripMenuItem_all1
            // 
            this.toolStripMenuItem_all1.Name = "toolStripMenuItem_all1";
            this.toolStripMenuItem_all1.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItem_all1.Text = "All 1";
            // 
            // contextMenuStrip_line_rate
            // 
            this.contextMenuStrip_line_rate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_line_rate});
            this.contextMenuStrip_line_rate.Name = "contextMenuStrip_line_rate";
            this.contextMenuStrip_line_rate.Size = new System.Drawing.Size(254, 26);
            this.contextMenuStrip_line_rate.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_line_rate
            // 
            this.toolStripMenuItem_line_rate.Name = "toolStripMenuItem_line_rate";
            this.toolStripMenuItem_line_rate.Size = new System.Drawing.Size(253, 22);
            this.toolStripMenuItem_line_rate.Text = "Group Line Rate Configuration";
            // 
            // contextMenuStrip_utlization
            // 
            this.contextMenuStrip_utlization.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_line_utlization});
            this.contextMenuStrip_utlization.Name = "contextMenuStrip_utlization";
            this.contextMenuStrip_utlization.Size = new System.Drawing.Size(258, 26);
            this.contextMenuStrip_utlization.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_line_utlization
            // 
            this.toolStripMenuItem_line_utlization.Name = "toolStripMenuItem_line_utlization";
            this.toolStripMenuItem_line_utlization.Size = new System.Drawing.Size(257, 22);
            this.toolStripMenuItem_line_utlization.Text = "Group Utilization Configuration";
            // 
            // contextMenuStrip_pps
            // 
            this.contextMenuStrip_pps.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_pps});
            this.contextMenuStrip_pps.Name = "contextMenuStrip_pps";
            this.contextMenuStrip_pps.Size = new System.Drawing.Size(269, 26);
            this.contextMenuStrip_pps.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_pps
            // 
            this.toolStripMenuItem_pps.Name = "toolStripMenuItem_pps";
            this.toolStripMenuItem_pps.Size = new System.Drawing.Size(268, 22);
            this.toolStripMenuItem_pps.Text = "Group Packet Rate Configuration";
            // 
            // contextMenuStrip_ifg
            // 
            this.contextMenuStrip_ifg.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_ifg});
            this.contextMenuStrip_ifg.Name = "contextMenuStrip_ifg";
            this.contextMenuStrip_ifg.Size = new System.Drawing.Size(220, 26);
            this.contextMenuStrip_ifg.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_ifg
            // 
            this.toolStripMenuItem_ifg.Name = "toolStripMenuItem_ifg";
            this.toolStripMenuItem_ifg.Size = new System.Drawing.Size(219, 22);
            this.toolStripMenuItem_ifg.Text = "Group IFG Configuration";
            // 
            // contextMenuStrip_ibg
            // 
            this.contextMenuStrip_ibg.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_ibg});
            this.contextMenuStrip_ibg.Name = "contextMenuStrip1";
            this.contextMenuStrip_ibg.Size = new System.Drawing.Size(222, 26);
            this.contextMenuStrip_ibg.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_ibg
            // 
            this.toolStripMenuItem_ibg.Name = "toolStripMenuItem_ibg";
            this.toolStripMenuItem_ibg.Size = new System.Drawing.Size(221, 22);
            this.toolStripMenuItem_ibg.Text = "Group IBG Configuration";
            // 
            // contextMenuStrip_frames
            // 
            this.contextMenuStrip_frames.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_frames});
            this.contextMenuStrip_frames.Name = "contextMenuStrip_frame";
            this.contextMenuStrip_frames.Size = new System.Drawing.Size(243, 26);
            this.contextMenuStrip_frames.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_frames
            // 
            this.toolStripMenuItem_frames.Name = "toolStripMenuItem_frames";
            this.toolStripMenuItem_frames.Size = new System.Drawing.Size(242, 22);
            this.toolStripMenuItem_frames.Text = "Group Frames Configuration";
            // 
            // contextMenuStrip_xid
            // 
            this.contextMenuStrip_xid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_xid});
            this.contextMenuStrip_xid.Name = "contextMenuStrip_xid";
            this.contextMenuStrip_xid.Size = new System.Drawing.Size(227, 26);
            this.contextMenuStrip_xid.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_xid
            // 
            this.toolStripMenuItem_xid.Name = "toolStripMenuItem_xid";
            this.toolStripMenuItem_xid.Size = new System.Drawing.Size(226, 22);
            this.toolStripMenuItem_xid.Text = "Group X-ID Configuration";
            // 
            // contextMenuStrip_error
            // 
            this.contextMenuStrip_error.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_no_error,
            this.toolStripMenuItem_crc_error,
            this.toolStripMenuItem_dribble_bits,
            this.toolStripMenuItem_alignment_error,
            this.toolStripMenuItem_ipcs_error});
            this.contextMenuStrip_error.Name = "contextMenuStrip_error";
            this.contextMenuStrip_error.Size = new System.Drawing.Size(185, 114);
            this.contextMenuStrip_error.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_no_error
            // 
            this.toolStripMenuItem_no_error.Name = "toolStripMenuItem_no_error";
            this.toolStripMenuItem_no_error.Size = new System.Drawing.Size(184, 22);
            this.toolStripMenuItem_no_error.Text = "No Error";
            // 
            // toolStripMenuItem_crc_error
            // 
            this.toolStripMenuItem_crc_error.Name = "toolStripMenuItem_crc_error";
            this.toolStripMenuItem_crc_error.Size = new System.Drawing.Size(184, 22);
            this.toolStripMenuItem_crc_error.Text = "CRC Error";
            // 
            // toolStripMenuItem_dribble_bits
            // 
            this.toolStripMenuItem_dribble_bits.Name = "toolStripMenuItem_dribble_bits";
            this.toolStripMenuItem_dribble_bits.Size = new System.Drawing.Size(184, 22);
            this.toolStripMenuItem_dribble_bits.Text = "Dribble Bits";
            // 
            // toolStripMenuItem_alignment_error
            // 
            this.toolStripMenuItem_alignment_error.Name = "toolStripMenuItem_alignment_error";
            this.toolStripMenuItem_alignment_error.Size = new System.Drawing.Size(184, 22);
            this.toolStripMenuItem_alignment_error.Text = "Alignment Error";
            // 
            // toolStripMenuItem_ipcs_error
            // 
            this.toolStripMenuItem_ipcs_error.Name = "toolStripMenuItem_ipcs_error";
            this.toolStripMenuItem_ipcs_error.Size = new System.Drawing.Size(184, 22);
            this.toolStripMenuItem_ipcs_error.Text = "IP Checksum Error";
            // 
            // contextMenuStrip_da
            // 
            this.contextMenuStrip_da.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_da_config});
            this.contextMenuStrip_da.Name = "contextMenuStrip_da";
            this.contextMenuStrip_da.Size = new System.Drawing.Size(218, 26);
            this.contextMenuStrip_da.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_da_config
            // 
            this.toolStripMenuItem_da_config.Name = "toolStripMenuItem_da_config";
            this.toolStripMenuItem_da_config.Size = new System.Drawing.Size(217, 22);
            this.toolStripMenuItem_da_config.Text = "Group DA Configuration";
            // 
            // contextMenuStrip_sa
            // 
            this.contextMenuStrip_sa.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_sa_config});
            this.contextMenuStrip_sa.Name = "contextMenuStrip_sa";
            this.contextMenuStrip_sa.Size = new System.Drawing.Size(216, 26);
            this.contextMenuStrip_sa.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_sa_config
            // 
            this.toolStripMenuItem_sa_config.Name = "toolStripMenuItem_sa_config";
            this.toolStripMenuItem_sa_config.Size = new System.Drawing.Size(215, 22);
            this.toolStripMenuItem_sa_config.Text = "Group SA Configuration";
            // 
            // contextMenuStrip_vid1
            // 
            this.contextMenuStrip_vid1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_configvid1});
            this.contextMenuStrip_vid1.Name = "contextMenuStrip_vid";
            this.contextMenuStrip_vid1.Size = new System.Drawing.Size(222, 26);
            this.contextMenuStrip_vid1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_configvid1
            // 
            this.toolStripMenuItem_configvid1.Name = "toolStripMenuItem_configvid1";
            this.toolStripMenuItem_configvid1.Size = new System.Drawing.Size(221, 22);
            this.toolStripMenuItem_configvid1.Text = "Group VID Configuration";
            // 
            // contextMenuStrip_dipv4
            // 
            this.contextMenuStrip_dipv4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_dip_config});
            this.contextMenuStrip_dipv4.Name = "contextMenuStrip_dipv4";
            this.contextMenuStrip_dipv4.Size = new System.Drawing.Size(221, 26);
            this.contextMenuStrip_dipv4.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_dip_config
            // 
            this.toolStripMenuItem_dip_config.Name = "toolStripMenuItem_dip_config";
            this.toolStripMenuItem_dip_config.Size = new System.Drawing.Size(220, 22);
            this.toolStripMenuItem_dip_config.Text = "Group DIP Configuration";
            // 
            // contextMenuStrip_sipv4
            // 
            this.contextMenuStrip_sipv4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_sip_config});
            this.contextMenuStrip_sipv4.Name = "contextMenuStrip_sipv4";
            this.contextMenuStrip_sipv4.Size = new System.Drawing.Size(219, 26);
            this.contextMenuStrip_sipv4.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_sip_config
            // 
            this.toolStripMenuItem_sip_config.Name = "toolStripMenuItem_sip_config";
            this.toolStripMenuItem_sip_config.Size = new System.Drawing.Size(218, 22);
            this.toolStripMenuItem_sip_config.Text = "Group SIP Configuration";
            // 
            // contextMenuStrip_sipv6
            // 
            this.contextMenuStrip_sipv6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_sipv6_config});
            this.contextMenuStrip_sipv6.Name = "contextMenuStrip_sipv6";
            this.contextMenuStrip_sipv6.Size = new System.Drawing.Size(219, 26);
            this.contextMenuStrip_sipv6.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_sipv6_config
            // 
            this.toolStripMenuItem_sipv6_config.Name = "toolStripMenuItem_sipv6_config";
            this.toolStripMenuItem_sipv6_config.Size = new System.Drawing.Size(218, 22);
            this.toolStripMenuItem_sipv6_config.Text = "Group SIP Configuration";
            // 
            // contextMenuStrip_tcp_dport
            // 
            this.contextMenuStrip_tcp_dport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_tcp_dport});
            this.contextMenuStrip_tcp_dport.Name = "contextMenuStrip2";
            this.contextMenuStrip_tcp_dport.Size = new System.Drawing.Size(260, 26);
            this.contextMenuStrip_tcp_dport.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_tcp_dport
            // 
            this.toolStripMenuItem_tcp_dport.Name = "toolStripMenuItem_tcp_dport";
            this.toolStripMenuItem_tcp_dport.Size = new System.Drawing.Size(259, 22);
            this.toolStripMenuItem_tcp_dport.Text = "Group TCP DPort Configuration";
            // 
            // contextMenuStrip_tcp_sport
            // 
            this.contextMenuStrip_tcp_sport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_tcp_sport});
            this.contextMenuStrip_tcp_sport.Name = "contextMenuStrip3";
            this.contextMenuStrip_tcp_sport.Size = new System.Drawing.Size(258, 26);
            this.contextMenuStrip_tcp_sport.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_tcp_sport
            // 
            this.toolStripMenuItem_tcp_sport.Name = "toolStripMenuItem_tcp_sport";
            this.toolStripMenuItem_tcp_sport.Size = new System.Drawing.Size(257, 22);
            this.toolStripMenuItem_tcp_sport.Text = "Group TCP SPort Configuration";
            // 
            // contextMenuStrip_udp_dport
            // 
            this.contextMenuStrip_udp_dport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_udp_dport});
            this.contextMenuStrip_udp_dport.Name = "contextMenuStrip4";
            this.contextMenuStrip_udp_dport.Size = new System.Drawing.Size(263, 26);
            this.contextMenuStrip_udp_dport.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_udp_dport
            // 
            this.toolStripMenuItem_udp_dport.Name = "toolStripMenuItem_udp_dport";
            this.toolStripMenuItem_udp_dport.Size = new System.Drawing.Size(262, 22);
            this.toolStripMenuItem_udp_dport.Text = "Group UDP DPort Configuration";
            // 
            // contextMenuStrip_udp_sport
            // 
            this.contextMenuStrip_udp_sport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_udp_sport});
            this.contextMenuStrip_udp_sport.Name = "contextMenuStrip5";
            this.contextMenuStrip_udp_sport.Size = new System.Drawing.Size(261, 26);
            this.contextMenuStrip_udp_sport.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_udp_sport
            // 
            this.toolStripMenuItem_udp_sport.Name = "toolStripMenuItem_udp_sport";
            this.toolStripMenuItem_udp_sport.Size = new System.Drawing.Size(260, 22);
            this.toolStripMenuItem_udp_sport.Text = "Group UDP SPort Configuration";
            // 
            // contextMenuStrip_dipv6
            // 
            this.contextMenuStrip_dipv6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_dipv6_config});
            this.contextMenuStrip_dipv6.Name = "contextMenuStrip_dipv6";
            this.contextMenuStrip_dipv6.Size = new System.Drawing.Size(221, 26);
            this.contextMenuStrip_dipv6.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_dipv6_config
            // 
            this.toolStripMenuItem_dipv6_config.Name = "toolStripMenuItem_dipv6_config";
            this.toolStripMenuItem_dipv6_config.Size = new System.Drawing.Size(220, 22);
            this.toolStripMenuItem_dipv6_config.Text = "Group DIP Configuration";
            // 
            // contextMenuStrip_vid2
            // 
            this.contextMenuStrip_vid2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_configvid2});
            this.contextMenuStrip_vid2.Name = "contextMenuStrip_vid";
            this.contextMenuStrip_vid2.Size = new System.Drawing.Size(222, 26);
            this.contextMenuStrip_vid2.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_configvid2
            // 
            this.toolStripMenuItem_configvid2.Name = "toolStripMenuItem_configvid2";
            this.toolStripMenuItem_configvid2.Size = new System.Drawing.Size(221, 22);
            this.toolStripMenuItem_configvid2.Text = "Group VID Configuration";
            // 
            // contextMenuStrip_vid3
            // 
            this.contextMenuStrip_vid3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_configvid3});
            this.contextMenuStrip_vid3.Name = "contextMenuStrip_vid";
            this.contextMenuStrip_vid3.Size = new System.Drawing.Size(222, 26);
            this.contextMenuStrip_vid3.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_configvid3
            // 
            this.toolStripMenuItem_configvid3.Name = "toolStripMenuItem_configvid3";
            this.toolStripMenuItem_configvid3.Size = new System.Drawing.Size(221, 22);
            this.toolStripMenuItem_configvid3.Text = "Group VID Configuration";
            // 
            // contextMenuStrip_group
            // 
            this.contextMenuStrip_group.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_group_none,
            this.ToolStripMenuItem_stream_group1,
            this.ToolStripMenuItem_stream_group2,
            this.ToolStripMenuItem_stream_group3,
            this.ToolStripMenuItem_stream_group4,
            this.ToolStripMenuItem_stream_group5});
            this.contextMenuStrip_group.Name = "contextMenuStrip_group";
            this.contextMenuStrip_group.Size = new System.Drawing.Size(153, 158);
            this.contextMenuStrip_group.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // ToolStripMenuItem_group_none
            // 
            this.ToolStripMenuItem_group_none.Name = "ToolStripMenuItem_group_none";
            this.ToolStripMenuItem_group_none.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem_group_none.Text = "None";
            // 
            // ToolStripMenuItem_stream_group1
            // 
            this.ToolStripMenuItem_stream_group1.Name = "ToolStripMenuItem_stream_group1";
            this.ToolStripMenuItem_stream_group1.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem_stream_group1.Text = "Group 1";
            // 
            // ToolStripMenuItem_stream_group2
            // 
            this.ToolStripMenuItem_stream_group2.Name = "ToolStripMenuItem_stream_group2";
            this.ToolStripMenuItem_stream_group2.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem_stream_group2.Text = "Group 2";
            // 
            // ToolStripMenuItem_stream_group3
            // 
            this.ToolStripMenuItem_stream_group3.Name = "ToolStripMenuItem_stream_group3";
            this.ToolStripMenuItem_stream_group3.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem_stream_group3.Text = "Group 3";
            // 
            // ToolStripMenuItem_stream_group4
            // 
            this.ToolStripMenuItem_stream_group4.Name = "ToolStripMenuItem_stream_group4";
            this.ToolStripMenuItem_stream_group4.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem_stream_group4.Text = "Group 4";
            // 
            // ToolStripMenuItem_stream_group5
            // 
            this.ToolStripMenuItem_stream_group5.Name = "ToolStripMenuItem_stream_group5";
            this.ToolStripMenuItem_stream_group5.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem_stream_group5.Text = "Group 5";
            // 
            // TxStreamConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1160, 475);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel_tool_and_ctrl);
            this.Controls.Add(this.panel_top);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "TxStreamConfigForm";
            this.Text = "Stream Generation";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TxStreamConfigForm_FormClosing);
            this.Load += new System.EventHandler(this.TxStreamConfigForm_Load);
            this.panel_top.ResumeLayout(false);
            this.panel_top.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel_tool_and_ctrl.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_second)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_packets)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_total_line_rate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_total_uti)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_total_pps)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.contextMenuStrip_row.ResumeLayout(false);
            this.contextMenuStrip_length.ResumeLayout(false);
            this.contextMenuStrip_check.ResumeLayout(false);
            this.contextMenuStrip_alias.ResumeLayout(false);
            this.contextMenuStrip_step.ResumeLayout(false);
            this.contextMenuStrip_payload.ResumeLayout(false);
            this.contextMenuStrip_line_rate.ResumeLayout(false);
            this.contextMenuStrip_utlization.ResumeLayout(false);
            this.contextMenuStrip_pps.ResumeLayout(false);
            this.contextMenuStrip_ifg.ResumeLayout(false);
            this.contextMenuStrip_ibg.ResumeLayout(false);
            this.contextMenuStrip_frames.ResumeLayout(false);
            this.contextMenuStrip_xid.ResumeLayout(false);
            this.contextMenuStrip_error.ResumeLayout(false);
            this.contextMenuStrip_da.ResumeLayout(false);
            this.contextMenuStrip_sa.ResumeLayout(false);
            this.contextMenuStrip_vid1.ResumeLayout(false);
            this.contextMenuStrip_dipv4.ResumeLayout(false);
            this.contextMenuStrip_sipv4.ResumeLayout(false);
            this.contextMenuStrip_sipv6.ResumeLayout(false);
            this.contextMenuStrip_tcp_dport.ResumeLayout(false);
            this.contextMenuStrip_tcp_sport.ResumeLayout(false);
            this.contextMenuStrip_udp_dport.ResumeLayout(false);
            this.contextMenuStrip_udp_sport.ResumeLayout(false);
            this.contextMenuStrip_dipv6.ResumeLayout(false);
            this.contextMenuStrip_vid2.ResumeLayout(false);
            this.contextMenuStrip_vid3.ResumeLayout(false);
            this.contextMenuStrip_group.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton_load;
        private System.Windows.Forms.ToolStripButton toolStripButton_save;
        private System.Windows.Forms.ToolStripButton toolStripButton_default;
        private System.Windows.Forms.ToolStripButton toolStripButton_add_stream;
        private System.Windows.Forms.ToolStripButton toolStripButton_del_stream;
        private System.Windows.Forms.ToolStripButton toolStripButton_view;
        private System.Windows.Forms.ToolStripButton toolStripButton_length_step;
        private System.Windows.Forms.ToolStripButton toolStripButton_transit_to_arp;
        private System.Windows.Forms.ToolStripButton toolStripButton_get_dut_mac;
        private System.Windows.Forms.ToolStripButton toolStripButton_apply;
        private System.Windows.Forms.Label label_titel;
        private System.Windows.Forms.Panel panel_tool_and_ctrl;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_txrateControl;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox_stream_looptime;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBox_stream_tx_mode;
        private System.Windows.Forms.Label label_tx_time;
        private System.Windows.Forms.NumericUpDown numericUpDown_second;
        private System.Windows.Forms.Label label_tx_packets;
        private System.Windows.Forms.NumericUpDown numericUpDown_packets;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numericUpDown_total_line_rate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDown_total_uti;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown numericUpDown_total_pps;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private Be.Windows.Forms.HexBox hexBox_payload;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_row;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_add;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_export_stream;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_import_stream;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_copy_stream;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_copy_sel_items;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_paste_stream;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_duplicate;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_insert_stream;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_del_stream;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_del_oter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_enable_move;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_sel_all;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_cancel_all;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_length;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_length;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_check;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_enable_all;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_disable_all;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_invert_all;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_alias;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_alias;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_step;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_step2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_step3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_step4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_step5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_step6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_step7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_step8;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_payload;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_all0;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_increase;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_decrease;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_worl_increase;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_word_decrease;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_55aa;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_5555aaaa;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_8081;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_160161;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_320321;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_640641;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_random;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_all1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_line_rate;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_line_rate;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_utlization;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_line_utlization;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_pps;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_pps;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_ifg;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ifg;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_ibg;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ibg;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_frames;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_frames;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_xid;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_xid;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_error;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_no_error;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_crc_error;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_dribble_bits;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_alignment_error;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ipcs_error;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_da;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_da_config;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_sa;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_sa_config;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_vid1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_configvid1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_dipv4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_dip_config;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_sipv4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_sip_config;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_sipv6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_sipv6_config;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_tcp_dport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_tcp_dport;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_tcp_sport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_tcp_sport;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_udp_dport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_udp_dport;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_udp_sport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_udp_sport;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_dipv6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_dipv6_config;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_vid2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_configvid2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_vid3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_configvid3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_group;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_group_none;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_stream_group1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_stream_group2;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_stream_group3;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_stream_group4;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_stream_group5;
    }
}
