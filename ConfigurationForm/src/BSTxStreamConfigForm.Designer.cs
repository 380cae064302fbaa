namespace ConfigurationForm
{
    partial class BSTxStreamConfigForm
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
            this.components = new System.ComponentModel.Container();
            this.panel_top = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_default = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_port_map = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_port_reset = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_collapse_all = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_expand_all = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_group_view = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_add_stream = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_del_stream = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_traffic_flow = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_view = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_transit_to_arp = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_get_dut_mac = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_apply = new System.Windows.Forms.ToolStripButton();
            this.label_titel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox_tx_control = new System.Windows.Forms.GroupBox();
            this.fpSpread_tx_ctrl = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread_tx_ctrl_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.groupBox_stream_setting = new System.Windows.Forms.GroupBox();
            this.cFpSpread_tx_stream = new CommonUse.Spread9.GroupTreeViewFpSpread();
            this.cFpSpread_tx_stream_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.contextMenuStrip_vid2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_port_vid2_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_stream_vid2_config = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_tcp_dport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_port_tcp_dport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_stream_tcp_dport = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_tcp_sport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_port_tcp_sport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_stream_tcp_sport = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_udp_dport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_port_udp_dport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_stream_udp_dport = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_udp_sport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_port_udp_sport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_stream_udp_sport = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_dipv6 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_port_dipv6_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_stream_dipv6_config = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_error = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_no_error = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_crc_error = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_dribble_bits = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_alignment_error = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ipcs_error = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_da = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_port_da_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_stream_da_config = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_sa = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_port_sa_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_stream_sa_config = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_vid1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_port_vid1_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_stream_vid1_config = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_dipv4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_port_dip_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_stream_dip_config = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_sipv4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_port_sip_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_stream_sip_config = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_vid3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_port_vid3_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_stream_vid3_config = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_sipv6 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_port_sipv6_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_stream_sipv6_config = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_frames = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_frames = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_ifg = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_ifg = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_ibg = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_ibg = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_utlization = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_utlization = new System.Windows.Forms.ToolStripMenuItem();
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
            this.contextMenuStrip_pps = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_pps = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_alias = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_alias = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_check = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_enable_all = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_disable_all = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_invert_all = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_length = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_length = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_xid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_port_xid_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_stream_xid_config = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_tx_rate_control = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_auto = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_manu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_capped = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_cluster_balance = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_loop_time = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_loop_time_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_loop_time_01 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_loop_time_001 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_loop_time_0001 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_loop_time_00001 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_loop_time_000001 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_loop_time_0000001 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_tx_pkt_mode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_continuous = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_pkt_mode = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_time_mode = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_tx_packets = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_tx_packets = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_tx_time = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_tx_time = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_total_line_rate = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_total_line_rate = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_total_uti = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_total_uti = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_total_pps = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_total_pps = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_group_step_packet = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_grout_step_packet = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_row_tx_stream = new System.Windows.Forms.ContextMenuStrip(this.components);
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
            this.contextMenuStrip_row_tx_ctrl = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_copy_txctrl = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_paste_txctrl = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_perport_group_config = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_port_name = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_select = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_select_enable = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_select_disable = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_select_invert = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_alias_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_null_stream_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_null_stream_enalble = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_null_stream_disable = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_null_stream_invert = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_length_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_length_control = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_step_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_step_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_step_3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_step_4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_step_5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_step_6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_step_7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_step_8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_payload_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_payload_all0 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_payload_increase = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_payload_decrease = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_payload_word_increase = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_payload_word_decrease = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_payload_55aa = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_payload_5555aaaa = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_payload_8081 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_payload_160161 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_payload_320321 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_payload_640641 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_payload_random = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_payload_all1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem32 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_line_rate_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_utilization_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_packet_rate_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem33 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ifg_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ibg_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_frames_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.enableXTAGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_enable_xtag = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_disable_xtag = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_invert_xtag = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_xid_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_append_crc = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_enable_append_crc = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_disable_append_crc = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_invert_append_crc = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_gen_error_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_no_err = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_crc_err = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_dribble_bit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_align_err = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ipcs_err = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem72 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_da_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_sa_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem40 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_enable_vlan1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_disable_vlan1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_invert_vlan1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_vid1_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_enable_vlan2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_disable_vlan2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_invert_vlan2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_vid2_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem71 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_enable_vlan3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_disable_vlan3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_invert_vlan3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_vid3_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ipv4_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_enable_ipv4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_disable_ipv4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_invert_ipv4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_dipv4_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_sipv4_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ipv6_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_enable_ipv6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_disable_ipv6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_invert_ipv6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_dipv6_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_sipv6_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_tcp_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_enable_tcp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_disable_tcp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_invert_tcp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_tcp_dp_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_tcp_sp_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_udp_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_enable_udp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_disable_udp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_invert_udp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_udp_dp_config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_udp_sp_config = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_group = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_group_none = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_stream_group1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_stream_group2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_stream_group3 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_stream_group4 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_stream_group5 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_group_tx = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_tx_group1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_start_tx_group1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_stop_tx_group1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_tx_group2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_start_tx_group2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_stop_tx_group2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_tx_group3 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_start_tx_group3 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_stop_tx_group3 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_tx_group4 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_start_tx_group4 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_stop_tx_group4 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_tx_group5 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_start_tx_group5 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_stop_tx_group5 = new System.Windows.Forms.ToolStripMenuItem();
            this.panel_top.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox_tx_control.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_tx_ctrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_tx_ctrl_Sheet1)).BeginInit();
            this.groupBox_stream_setting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread_tx_stream)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread_tx_stream_Sheet1)).BeginInit();
            this.contextMenuStrip_vid2.SuspendLayout();
            this.contextMenuStrip_tcp_dport.SuspendLayout();
            this.contextMenuStrip_tcp_sport.SuspendLayout();
            this.contextMenuStrip_udp_dport.SuspendLayout();
            this.contextMenuStrip_udp_sport.SuspendLayout();
            this.contextMenuStrip_dipv6.SuspendLayout();
            this.contextMenuStrip_error.SuspendLayout();
            this.contextMenuStrip_da.SuspendLayout();
            this.contextMenuStrip_sa.SuspendLayout();
            this.contextMenuStrip_vid1.SuspendLayout();
            this.contextMenuStrip_dipv4.SuspendLayout();
            this.contextMenuStrip_sipv4.SuspendLayout();
            this.contextMenuStrip_vid3.SuspendLayout();
            this.contextMenuStrip_sipv6.SuspendLayout();
            this.contextMenuStrip_frames.SuspendLayout();
            this.contextMenuStrip_ifg.SuspendLayout();
            this.contextMenuStrip_ibg.SuspendLayout();
            this.contextMenuStrip_utlization.SuspendLayout();
            this.contextMenuStrip_step.SuspendLayout();
            this.contextMenuStrip_payload.SuspendLayout();
            this.contextMenuStrip_line_rate.SuspendLayout();
            this.contextMenuStrip_pps.SuspendLayout();
            this.contextMenuStrip_alias.SuspendLayout();
            this.contextMenuStrip_check.SuspendLayout();
            this.contextMenuStrip_length.SuspendLayout();
            this.contextMenuStrip_xid.SuspendLayout();
            this.contextMenuStrip_tx_rate_control.SuspendLayout();
            this.contextMenuStrip_loop_time.SuspendLayout();
            this.contextMenuStrip_tx_pkt_mode.SuspendLayout();
            this.contextMenuStrip_tx_packets.SuspendLayout();
            this.contextMenuStrip_tx_time.SuspendLayout();
            this.contextMenuStrip_total_line_rate.SuspendLayout();
            this.contextMenuStrip_total_uti.SuspendLayout();
            this.contextMenuStrip_total_pps.SuspendLayout();
            this.contextMenuStrip_group_step_packet.SuspendLayout();
            this.contextMenuStrip_row_tx_stream.SuspendLayout();
            this.contextMenuStrip_row_tx_ctrl.SuspendLayout();
            this.contextMenuStrip_perport_group_config.SuspendLayout();
            this.contextMenuStrip_group.SuspendLayout();
            this.contextMenuStrip_group_tx.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_top
            // 
            this.panel_top.Controls.Add(this.toolStrip1);
            this.panel_top.Controls.Add(this.label_titel);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(840, 50);
            this.panel_top.TabIndex = 5;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_default,
            this.toolStripButton_port_map,
            this.toolStripButton_port_reset,
            this.toolStripSeparator11,
            this.toolStripButton_collapse_all,
            this.toolStripButton_expand_all,
            this.toolStripButton_group_view,
            this.toolStripSeparator12,
            this.toolStripButton_add_stream,
            this.toolStripButton_del_stream,
            this.toolStripButton_traffic_flow,
            this.toolStripButton_view,
            this.toolStripButton_transit_to_arp,
            this.toolStripButton_get_dut_mac,
            this.toolStripButton_apply});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(840, 25);
            this.toolStrip1.TabIndex = 7;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripButton_default
            // 
            this.toolStripButton_default.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_default.Image = global::ConfigurationForm.Properties.Resources.LoadDef;
            this.toolStripButton_default.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_default.Name = "toolStripButton_default";
            this.toolStripButton_default.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_default.Text = "Set to Default";
            // 
            // toolStripButton_port_map
            // 
            this.toolStripButton_port_map.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_port_map.Image = global::ConfigurationForm.Properties.Resources.selport;
            this.toolStripButton_port_map.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_port_map.Name = "toolStripButton_port_map";
            this.toolStripButton_port_map.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_port_map.Text = "Assign Port Map";
            // 
            // toolStripButton_port_reset
            // 
            this.toolStripButton_port_reset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_port_reset.Image = global::ConfigurationForm.Properties.Resources.resetport;
            this.toolStripButton_port_reset.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_port_reset.Name = "toolStripButton_port_reset";
            this.toolStripButton_port_reset.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_port_reset.Text = "Reset Port Map";
            this.toolStripButton_port_reset.Visible = false;
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_collapse_all
            // 
            this.toolStripButton_collapse_all.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_collapse_all.Image = global::ConfigurationForm.Properties.Resources.collapse_all;
            this.toolStripButton_collapse_all.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_collapse_all.Name = "toolStripButton_collapse_all";
            this.toolStripButton_collapse_all.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_collapse_all.Text = "Collapse All";
            // 
            // toolStripButton_expand_all
            // 
            this.toolStripButton_expand_all.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_expand_all.Image = global::ConfigurationForm.Properties.Resources.expand_all;
            this.toolStripButton_expand_all.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_expand_all.Name = "toolStripButton_expand_all";
            this.toolStripButton_expand_all.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_expand_all.Text = "Expand All";
            // 
            // toolStripButton_group_view
            // 
            this.toolStripButton_group_view.Checked = true;
            this.toolStripButton_group_view.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripButton_group_view.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_group_view.Image = global::ConfigurationForm.Properties.Resources.group;
            this.toolStripButton_group_view.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_group_view.Name = "toolStripButton_group_view";
            this.toolStripButton_group_view.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_group_view.Text = "Display in Port Grouping";
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 25);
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
            // toolStripButton_traffic_flow
            // 
            this.toolStripButton_traffic_flow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_traffic_flow.Image = global::ConfigurationForm.Properties.Resources.traffic_flow;
            this.toolStripButton_traffic_flow.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_traffic_flow.Name = "toolStripButton_traffic_flow";
            this.toolStripButton_traffic_flow.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_traffic_flow.Text = "Traffic Flow Configuration";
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
            this.toolStripButton_get_dut_mac.ImageTransparentColor = System.Drawing.Color.Magenta;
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
            this.toolStripButton_apply.Size = new System.Drawing.Size(57, 22);
            this.toolStripButton_apply.Text = "Apply";
            // 
            // label_titel
            // 
            this.label_titel.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_titel.Font = new System.Drawing.Font("Times New Roman", 15.5F, System.Drawing.FontStyle.Bold);
            this.label_titel.Location = new System.Drawing.Point(0, 0);
            this.label_titel.Name = "label_titel";
            this.label_titel.Size = new System.Drawing.Size(840, 24);
            this.label_titel.TabIndex = 5;
            this.label_titel.Text = "Stream Generation";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label10);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 416);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(840, 46);
            this.panel1.TabIndex = 12;
            this.panel1.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 17);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 14);
            this.label10.TabIndex = 0;
            this.label10.Text = "//???";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 50);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox_tx_control);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox_stream_setting);
            this.splitContainer1.Size = new System.Drawing.Size(840, 366);
            this.splitContainer1.SplitterDistance = 113;
            this.splitContainer1.TabIndex = 13;
            // 
            // groupBox_tx_control
            // 
            this.groupBox_tx_control.Controls.Add(this.fpSpread_tx_ctrl);
            this.groupBox_tx_control.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_tx_control.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox_tx_control.Location = new System.Drawing.Point(0, 0);
            this.groupBox_tx_control.Name = "groupBox_tx_control";
            this.groupBox_tx_control.Size = new System.Drawing.Size(840, 113);
            this.groupBox_tx_control.TabIndex = 0;
            this.groupBox_tx_control.TabStop = false;
            this.groupBox_tx_control.Text = "Tx Control";
            // 
            // fpSpread_tx_ctrl
            // 
            this.fpSpread_tx_ctrl.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, ";
            this.fpSpread_tx_ctrl.ButtonDrawMode = FarPoint.Win.Spread.ButtonDrawModes.CurrentCell;
            this.fpSpread_tx_ctrl.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread_tx_ctrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread_tx_ctrl.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread_tx_ctrl.Location = new System.Drawing.Point(3, 18);
            this.fpSpread_tx_ctrl.Name = "fpSpread_tx_ctrl";
            this.fpSpread_tx_ctrl.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread_tx_ctrl.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread_tx_ctrl_Sheet1});
            this.fpSpread_tx_ctrl.Size = new System.Drawing.Size(834, 92);
            this.fpSpread_tx_ctrl.TabIndex = 6;
            this.fpSpread_tx_ctrl.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread_tx_ctrl.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread_tx_ctrl_Change);
            this.fpSpread_tx_ctrl.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread_tx_ctrl_CellClick);
            this.fpSpread_tx_ctrl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fpSpread_tx_ctrl_MouseDown_1);
            // 
            // fpSpread_tx_ctrl_Sheet1
            // 
            this.fpSpread_tx_ctrl_Sheet1.Reset();
            this.fpSpread_tx_ctrl_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpread_tx_ctrl_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread_tx_ctrl_Sheet1.AutoGenerateColumns = false;
            this.fpSpread_tx_ctrl_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_tx_ctrl_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_tx_ctrl_Sheet1.ColumnFooter.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            this.fpSpread_tx_ctrl_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_tx_ctrl_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_tx_ctrl_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_tx_ctrl_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.fpSpread_tx_ctrl_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_tx_ctrl_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_tx_ctrl_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_tx_ctrl_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            this.fpSpread_tx_ctrl_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_tx_ctrl_Sheet1.ColumnHeader.Rows.Get(0).Height = 21F;
            this.fpSpread_tx_ctrl_Sheet1.DataAutoCellTypes = false;
            this.fpSpread_tx_ctrl_Sheet1.DataAutoSizeColumns = false;
            this.fpSpread_tx_ctrl_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_tx_ctrl_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_tx_ctrl_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSpread_tx_ctrl_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_tx_ctrl_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_tx_ctrl_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_tx_ctrl_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefaultEnhanced";
            this.fpSpread_tx_ctrl_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_tx_ctrl_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_tx_ctrl_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_tx_ctrl_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpread_tx_ctrl_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_tx_ctrl_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread_tx_ctrl_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_tx_ctrl_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_tx_ctrl_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpread_tx_ctrl_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_tx_ctrl_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_tx_ctrl_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_tx_ctrl_Sheet1.SheetCornerStyle.Parent = "CornerDefaultEnhanced";
            this.fpSpread_tx_ctrl_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_tx_ctrl_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // groupBox_stream_setting
            // 
            this.groupBox_stream_setting.Controls.Add(this.cFpSpread_tx_stream);
            this.groupBox_stream_setting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_stream_setting.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox_stream_setting.Location = new System.Drawing.Point(0, 0);
            this.groupBox_stream_setting.Name = "groupBox_stream_setting";
            this.groupBox_stream_setting.Size = new System.Drawing.Size(840, 249);
            this.groupBox_stream_setting.TabIndex = 0;
            this.groupBox_stream_setting.TabStop = false;
            this.groupBox_stream_setting.Text = "Stream Setting";
            // 
            // cFpSpread_tx_stream
            // 
            this.cFpSpread_tx_stream.AccessibleDescription = "cFpSpread_tx_stream, Sheet1, Row 0, Column 0, ";
            this.cFpSpread_tx_stream.BackColor = System.Drawing.SystemColors.Control;
            this.cFpSpread_tx_stream.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cFpSpread_tx_stream.Location = new System.Drawing.Point(3, 18);
            this.cFpSpread_tx_stream.Name = "cFpSpread_tx_stream";
            this.cFpSpread_tx_stream.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.cFpSpread_tx_stream_Sheet1});
            this.cFpSpread_tx_stream.Size = new System.Drawing.Size(834, 228);
            this.cFpSpread_tx_stream.TabIndex = 5;
            this.cFpSpread_tx_stream.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.cFpSpread_tx_stream_Change);
            this.cFpSpread_tx_stream.RowDragMove += new FarPoint.Win.Spread.DragMoveEventHandler(this.cFpSpread_tx_stream_RowDragMove);
            this.cFpSpread_tx_stream.RowDragMoveCompleted += new FarPoint.Win.Spread.DragMoveCompletedEventHandler(this.cFpSpread_tx_stream_RowDragMoveCompleted);
            this.cFpSpread_tx_stream.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.cFpSpread_tx_stream_CellClick);
            this.cFpSpread_tx_stream.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread_tx_stream_ButtonClicked);
            this.cFpSpread_tx_stream.TopChange += new FarPoint.Win.Spread.TopChangeEventHandler(this.cFpSpread_tx_stream_TopChange);
            this.cFpSpread_tx_stream.SizeChanged += new System.EventHandler(this.cFpSpread_tx_stream_SizeChanged);
            this.cFpSpread_tx_stream.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cFpSpread_tx_stream_MouseDown);
            this.cFpSpread_tx_stream.MouseUp += new System.Windows.Forms.MouseEventHandler(this.fpSpread_tx_stream_MouseUp);
            // 
            // cFpSpread_tx_stream_Sheet1
            // 
            this.cFpSpread_tx_stream_Sheet1.Reset();
            this.cFpSpread_tx_stream_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.cFpSpread_tx_stream_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.cFpSpread_tx_stream_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.cFpSpread_tx_stream_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.cFpSpread_tx_stream_Sheet1.ColumnFooter.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            this.cFpSpread_tx_stream_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.cFpSpread_tx_stream_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.cFpSpread_tx_stream_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.cFpSpread_tx_stream_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.cFpSpread_tx_stream_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.cFpSpread_tx_stream_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.cFpSpread_tx_stream_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.cFpSpread_tx_stream_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            this.cFpSpread_tx_stream_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.cFpSpread_tx_stream_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.cFpSpread_tx_stream_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.cFpSpread_tx_stream_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.cFpSpread_tx_stream_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.cFpSpread_tx_stream_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.cFpSpread_tx_stream_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.cFpSpread_tx_stream_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefaultEnhanced";
            this.cFpSpread_tx_stream_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.cFpSpread_tx_stream_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.cFpSpread_tx_stream_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.cFpSpread_tx_stream_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.cFpSpread_tx_stream_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.cFpSpread_tx_stream_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.cFpSpread_tx_stream_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.cFpSpread_tx_stream_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.cFpSpread_tx_stream_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.cFpSpread_tx_stream_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefaultEnhanced";
            this.cFpSpread_tx_stream_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.cFpSpread_tx_stream_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.cFpSpread_tx_stream_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.cFpSpread_tx_stream_Sheet1.SheetCornerStyle.Parent = "CornerDefaultEnhanced";
            this.cFpSpread_tx_stream_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.cFpSpread_tx_stream_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // contextMenuStrip_vid2
            // 
            this.contextMenuStrip_vid2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_port_vid2_config,
            this.toolStripMenuItem_stream_vid2_config});
            this.contextMenuStrip_vid2.Name = "contextMenuStrip_vid";
            this.contextMenuStrip_vid2.Size = new System.Drawing.Size(328, 48);
            this.contextMenuStrip_vid2.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_port_vid2_config
            // 
            this.toolStripMenuItem_port_vid2_config.Name = "toolStripMenuItem_port_vid2_config";
            this.toolStripMenuItem_port_vid2_config.Size = new System.Drawing.Size(327, 22);
            this.toolStripMenuItem_port_vid2_config.Text = "Group VID Configuration Based On Port";
            // 
            // toolStripMenuItem_stream_vid2_config
            // 
            this.toolStripMenuItem_stream_vid2_config.Name = "toolStripMenuItem_stream_vid2_config";
            this.toolStripMenuItem_stream_vid2_config.Size = new System.Drawing.Size(327, 22);
            this.toolStripMenuItem_stream_vid2_config.Text = "Group VID Configuration Based On Stream";
            // 
            // contextMenuStrip_tcp_dport
            // 
            this.contextMenuStrip_tcp_dport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_port_tcp_dport,
            this.toolStripMenuItem_stream_tcp_dport});
            this.contextMenuStrip_tcp_dport.Name = "contextMenuStrip2";
            this.contextMenuStrip_tcp_dport.Size = new System.Drawing.Size(366, 48);
            this.contextMenuStrip_tcp_dport.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_port_tcp_dport
            // 
            this.toolStripMenuItem_port_tcp_dport.Name = "toolStripMenuItem_port_tcp_dport";
            this.toolStripMenuItem_port_tcp_dport.Size = new System.Drawing.Size(365, 22);
            this.toolStripMenuItem_port_tcp_dport.Text = "Group TCP DPort Configuration Based On Port";
            // 
            // toolStripMenuItem_stream_tcp_dport
            // 
            this.toolStripMenuItem_stream_tcp_dport.Name = "toolStripMenuItem_stream_tcp_dport";
            this.toolStripMenuItem_stream_tcp_dport.Size = new System.Drawing.Size(365, 22);
            this.toolStripMenuItem_stream_tcp_dport.Text = "Group TCP DPort Configuration Based On Stream";
            // 
            // contextMenuStrip_tcp_sport
            // 
            this.contextMenuStrip_tcp_sport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_port_tcp_sport,
            this.toolStripMenuItem_stream_tcp_sport});
            this.contextMenuStrip_tcp_sport.Name = "contextMenuStrip3";
            this.contextMenuStrip_tcp_sport.Size = new System.Drawing.Size(364, 48);
            this.contextMenuStrip_tcp_sport.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_port_tcp_sport
            // 
            this.toolStripMenuItem_port_tcp_sport.Name = "toolStripMenuItem_port_tcp_sport";
            this.toolStripMenuItem_port_tcp_sport.Size = new System.Drawing.Size(363, 22);
            this.toolStripMenuItem_port_tcp_sport.Text = "Group TCP SPort Configuration Based On Port";
            // 
            // toolStripMenuItem_stream_tcp_sport
            // 
            this.toolStripMenuItem_stream_tcp_sport.Name = "toolStripMenuItem_stream_tcp_sport";
            this.toolStripMenuItem_stream_tcp_sport.Size = new System.Drawing.Size(363, 22);
            this.toolStripMenuItem_stream_tcp_sport.Text = "Group TCP SPort Configuration Based On Stream";
            // 
            // contextMenuStrip_udp_dport
            // 
            this.contextMenuStrip_udp_dport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_port_udp_dport,
            this.toolStripMenuItem_stream_udp_dport});
            this.contextMenuStrip_udp_dport.Name = "contextMenuStrip4";
            this.contextMenuStrip_udp_dport.Size = new System.Drawing.Size(369, 48);
            this.contextMenuStrip_udp_dport.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_port_udp_dport
            // 
            this.toolStripMenuItem_port_udp_dport.Name = "toolStripMenuItem_port_udp_dport";
            this.toolStripMenuItem_port_udp_dport.Size = new System.Drawing.Size(368, 22);
            this.toolStripMenuItem_port_udp_dport.Text = "Group UDP DPort Configuration Based On Port";
            // 
            // toolStripMenuItem_stream_udp_dport
            // 
            this.toolStripMenuItem_stream_udp_dport.Name = "toolStripMenuItem_stream_udp_dport";
            this.toolStripMenuItem_stream_udp_dport.Size = new System.Drawing.Size(368, 22);
            this.toolStripMenuItem_stream_udp_dport.Text = "Group UDP DPort Configuration Based On Stream";
            // 
            // contextMenuStrip_udp_sport
            // 
            this.contextMenuStrip_udp_sport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_port_udp_sport,
            this.toolStripMenuItem_stream_udp_sport});
            this.contextMenuStrip_udp_sport.Name = "contextMenuStrip5";
            this.contextMenuStrip_udp_sport.Size = new System.Drawing.Size(367, 48);
            this.contextMenuStrip_udp_sport.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_port_udp_sport
            // 
            this.toolStripMenuItem_port_udp_sport.Name = "toolStripMenuItem_port_udp_sport";
            this.toolStripMenuItem_port_udp_sport.Size = new System.Drawing.Size(366, 22);
            this.toolStripMenuItem_port_udp_sport.Text = "Group UDP SPort Configuration Based On Port";
            // 
            // toolStripMenuItem_stream_udp_sport
            // 
            this.toolStripMenuItem_stream_udp_sport.Name = "toolStripMenuItem_stream_udp_sport";
            this.toolStripMenuItem_stream_udp_sport.Size = new System.Drawing.Size(366, 22);
            this.toolStripMenuItem_stream_udp_sport.Text = "Group UDP SPort Configuration Based On Stream";
            // 
            // contextMenuStrip_dipv6
            // 
            this.contextMenuStrip_dipv6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_port_dipv6_config,
            this.toolStripMenuItem_stream_dipv6_config});
            this.contextMenuStrip_dipv6.Name = "contextMenuStrip_dipv6";
            this.contextMenuStrip_dipv6.Size = new System.Drawing.Size(327, 48);
            this.contextMenuStrip_dipv6.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_port_dipv6_config
            // 
            this.toolStripMenuItem_port_dipv6_config.Name = "toolStripMenuItem_port_dipv6_config";
            this.toolStripMenuItem_port_dipv6_config.Size = new System.Drawing.Size(326, 22);
            this.toolStripMenuItem_port_dipv6_config.Text = "Group DIP Configuration Based On Port";
            // 
            // toolStripMenuItem_stream_dipv6_config
            // 
            this.toolStripMenuItem_stream_dipv6_config.Name = "toolStripMenuItem_stream_dipv6_config";
            this.toolStripMenuItem_stream_dipv6_config.Size = new System.Drawing.Size(326, 22);
            this.toolStripMenuItem_stream_dipv6_config.Text = "Group DIP Configuration Based On Stream";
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
            this.toolStripMenuItem_port_da_config,
            this.toolStripMenuItem_stream_da_config});
            this.contextMenuStrip_da.Name = "contextMenuStrip_da";
            this.contextMenuStrip_da.Size = new System.Drawing.Size(324, 48);
            this.contextMenuStrip_da.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_port_da_config
            // 
            this.toolStripMenuItem_port_da_config.Name = "toolStripMenuItem_port_da_config";
            this.toolStripMenuItem_port_da_config.Size = new System.Drawing.Size(323, 22);
            this.toolStripMenuItem_port_da_config.Text = "Group DA Configuration Based On Port";
            // 
            // toolStripMenuItem_stream_da_config
            // 
            this.toolStripMenuItem_stream_da_config.Name = "toolStripMenuItem_stream_da_config";
            this.toolStripMenuItem_stream_da_config.Size = new System.Drawing.Size(323, 22);
            this.toolStripMenuItem_stream_da_config.Text = "Group DA Configuration Based On Stream";
            // 
            // contextMenuStrip_sa
            // 
            this.contextMenuStrip_sa.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_port_sa_config,
            this.toolStripMenuItem_stream_sa_config});
            this.contextMenuStrip_sa.Name = "contextMenuStrip_sa";
            this.contextMenuStrip_sa.Size = new System.Drawing.Size(322, 48);
            this.contextMenuStrip_sa.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_port_sa_config
            // 
            this.toolStripMenuItem_port_sa_config.Name = "toolStripMenuItem_port_sa_config";
            this.toolStripMenuItem_port_sa_config.Size = new System.Drawing.Size(321, 22);
            this.toolStripMenuItem_port_sa_config.Text = "Group SA Configuration Based On Port";
            // 
            // toolStripMenuItem_stream_sa_config
            // 
            this.toolStripMenuItem_stream_sa_config.Name = "toolStripMenuItem_stream_sa_config";
            this.toolStripMenuItem_stream_sa_config.Size = new System.Drawing.Size(321, 22);
            this.toolStripMenuItem_stream_sa_config.Text = "Group SA Configuration Based On Stream";
            // 
            // contextMenuStrip_vid1
            // 
            this.contextMenuStrip_vid1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_port_vid1_config,
            this.toolStripMenuItem_stream_vid1_config});
            this.contextMenuStrip_vid1.Name = "contextMenuStrip_vid";
            this.contextMenuStrip_vid1.Size = new System.Drawing.Size(328, 48);
            this.contextMenuStrip_vid1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_port_vid1_config
            // 
            this.toolStripMenuItem_port_vid1_config.Name = "toolStripMenuItem_port_vid1_config";
            this.toolStripMenuItem_port_vid1_config.Size = new System.Drawing.Size(327, 22);
            this.toolStripMenuItem_port_vid1_config.Text = "Group VID Configuration Based On Port";
            // 
            // toolStripMenuItem_stream_vid1_config
            // 
            this.toolStripMenuItem_stream_vid1_config.Name = "toolStripMenuItem_stream_vid1_config";
            this.toolStripMenuItem_stream_vid1_config.Size = new System.Drawing.Size(327, 22);
            this.toolStripMenuItem_stream_vid1_config.Text = "Group VID Configuration Based On Stream";
            // 
            // contextMenuStrip_dipv4
            // 
            this.contextMenuStrip_dipv4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_port_dip_config,
            this.toolStripMenuItem_stream_dip_config});
            this.contextMenuStrip_dipv4.Name = "contextMenuStrip_dipv4";
            this.contextMenuStrip_dipv4.Size = new System.Drawing.Size(327, 48);
            this.contextMenuStrip_dipv4.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_port_dip_config
            // 
            this.toolStripMenuItem_port_dip_config.Name = "toolStripMenuItem_port_dip_config";
            this.toolStripMenuItem_port_dip_config.Size = new System.Drawing.Size(326, 22);
            this.toolStripMenuItem_port_dip_config.Text = "Group DIP Configuration Based On Port";
            // 
            // toolStripMenuItem_stream_dip_config
            // 
            this.toolStripMenuItem_stream_dip_config.Name = "toolStripMenuItem_stream_dip_config";
            this.toolStripMenuItem_stream_dip_config.Size = new System.Drawing.Size(326, 22);
            this.toolStripMenuItem_stream_dip_config.Text = "Group DIP Configuration Based On Stream";
            // 
            // contextMenuStrip_sipv4
            // 
            this.contextMenuStrip_sipv4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_port_sip_config,
            this.toolStripMenuItem_stream_sip_config});
            this.contextMenuStrip_sipv4.Name = "contextMenuStrip_sipv4";
            this.contextMenuStrip_sipv4.Size = new System.Drawing.Size(325, 48);
            this.contextMenuStrip_sipv4.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_port_sip_config
            // 
            this.toolStripMenuItem_port_sip_config.Name = "toolStripMenuItem_port_sip_config";
            this.toolStripMenuItem_port_sip_config.Size = new System.Drawing.Size(324, 22);
            this.toolStripMenuItem_port_sip_config.Text = "Group SIP Configuration Based On Port";
            // 
            // toolStripMenuItem_stream_sip_config
            // 
            this.toolStripMenuItem_stream_sip_config.Name = "toolStripMenuItem_stream_sip_config";
            this.toolStripMenuItem_stream_sip_config.Size = new System.Drawing.Size(324, 22);
            this.toolStripMenuItem_stream_sip_config.Text = "Group SIP Configuration Based On Stream";
            // 
            // contextMenuStrip_vid3
            // 
            this.contextMenuStrip_vid3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_port_vid3_config,
            this.toolStripMenuItem_stream_vid3_config});
            this.contextMenuStrip_vid3.Name = "contextMenuStrip_vid";
            this.contextMenuStrip_vid3.Size = new System.Drawing.Size(328, 48);
            this.contextMenuStrip_vid3.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_port_vid3_config
            // 
            this.toolStripMenuItem_port_vid3_config.Name = "toolStripMenuItem_port_vid3_config";
            this.toolStripMenuItem_port_vid3_config.Size = new System.Drawing.Size(327, 22);
            this.toolStripMenuItem_port_vid3_config.Text = "Group VID Configuration Based On Port";
            // 
            // toolStripMenuItem_stream_vid3_config
            // 
            this.toolStripMenuItem_stream_vid3_config.Name = "toolStripMenuItem_stream_vid3_config";
            this.toolStripMenuItem_stream_vid3_config.Size = new System.Drawing.Size(327, 22);
            this.toolStripMenuItem_stream_vid3_config.Text = "Group VID Configuration Based On Stream";
            // 
            // contextMenuStrip_sipv6
            // 
            this.contextMenuStrip_sipv6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_port_sipv6_config,
            this.toolStripMenuItem_stream_sipv6_config});
            this.contextMenuStrip_sipv6.Name = "contextMenuStrip_sipv6";
            this.contextMenuStrip_sipv6.Size = new System.Drawing.Size(325, 48);
            this.contextMenuStrip_sipv6.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_port_sipv6_config
            // 
            this.toolStripMenuItem_port_sipv6_config.Name = "toolStripMenuItem_port_sipv6_config";
            this.toolStripMenuItem_port_sipv6_config.Size = new System.Drawing.Size(324, 22);
            this.toolStripMenuItem_port_sipv6_config.Text = "Group SIP Configuration Based On Port";
            // 
            // toolStripMenuItem_stream_sipv6_config
            // 
            this.toolStripMenuItem_stream_sipv6_config.Name = "toolStripMenuItem_stream_sipv6_config";
            this.toolStripMenuItem_stream_sipv6_config.Size = new System.Drawing.Size(324, 22);
            this.toolStripMenuItem_stream_sipv6_config.Text = "Group SIP Configuration Based On Stream";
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
            // contextMenuStrip_utlization
            // 
            this.contextMenuStrip_utlization.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_utlization});
            this.contextMenuStrip_utlization.Name = "contextMenuStrip_utlization";
            this.contextMenuStrip_utlization.Size = new System.Drawing.Size(258, 26);
            this.contextMenuStrip_utlization.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_utlization
            // 
            this.toolStripMenuItem_utlization.Name = "toolStripMenuItem_utlization";
            this.toolStripMenuItem_utlization.Size = new System.Drawing.Size(257, 22);
            this.toolStripMenuItem_utlization.Text = "Group Utilization Configuration";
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
            // contextMenuStrip_xid
            // 
            this.contextMenuStrip_xid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_port_xid_config,
            this.toolStripMenuItem_stream_xid_config});
            this.contextMenuStrip_xid.Name = "contextMenuStrip_xid";
            this.contextMenuStrip_xid.Size = new System.Drawing.Size(333, 48);
            this.contextMenuStrip_xid.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_port_xid_config
            // 
            this.toolStripMenuItem_port_xid_config.Name = "toolStripMenuItem_port_xid_config";
            this.toolStripMenuItem_port_xid_config.Size = new System.Drawing.Size(332, 22);
            this.toolStripMenuItem_port_xid_config.Text = "Group X-ID Configuration Based On Port";
            // 
            // toolStripMenuItem_stream_xid_config
            // 
            this.toolStripMenuItem_stream_xid_config.Name = "toolStripMenuItem_stream_xid_config";
            this.toolStripMenuItem_stream_xid_config.Size = new System.Drawing.Size(332, 22);
            this.toolStripMenuItem_stream_xid_config.Text = "Group X-ID Configuration Based On Stream";
            // 
            // contextMenuStrip_tx_rate_control
            // 
            this.contextMenuStrip_tx_rate_control.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_auto,
            this.toolStripMenuItem_manu,
            this.toolStripMenuItem_capped,
            this.toolStripMenuItem_cluster_balance});
            this.contextMenuStrip_tx_rate_control.Name = "contextMenuStrip_tx_rate_control";
            this.contextMenuStrip_tx_rate_control.Size = new System.Drawing.Size(219, 92);
            this.contextMenuStrip_tx_rate_control.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_auto
            // 
            this.toolStripMenuItem_auto.Name = "toolStripMenuItem_auto";
            this.toolStripMenuItem_auto.Size = new System.Drawing.Size(218, 22);
            this.toolStripMenuItem_auto.Text = "Auto Generate Tx Rate";
            // 
            // toolStripMenuItem_manu
            // 
            this.toolStripMenuItem_manu.Name = "toolStripMenuItem_manu";
            this.toolStripMenuItem_manu.Size = new System.Drawing.Size(218, 22);
            this.toolStripMenuItem_manu.Text = "Manual Input Rate";
            // 
            // toolStripMenuItem_capped
            // 
            this.toolStripMenuItem_capped.Name = "toolStripMenuItem_capped";
            this.toolStripMenuItem_capped.Size = new System.Drawing.Size(218, 22);
            this.toolStripMenuItem_capped.Text = "Capped Balance Tx Rate";
            // 
            // toolStripMenuItem_cluster_balance
            // 
            this.toolStripMenuItem_cluster_balance.Name = "toolStripMenuItem_cluster_balance";
            this.toolStripMenuItem_cluster_balance.Size = new System.Drawing.Size(218, 22);
            this.toolStripMenuItem_cluster_balance.Text = "Cluster Balance Tx Rate";
            // 
            // contextMenuStrip_loop_time
            // 
            this.contextMenuStrip_loop_time.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_loop_time_1,
            this.toolStripMenuItem_loop_time_01,
            this.toolStripMenuItem_loop_time_001,
            this.toolStripMenuItem_loop_time_0001,
            this.toolStripMenuItem_loop_time_00001,
            this.toolStripMenuItem_loop_time_000001,
            this.toolStripMenuItem_loop_time_0000001});
            this.contextMenuStrip_loop_time.Name = "contextMenuStrip_loop_time";
            this.contextMenuStrip_loop_time.Size = new System.Drawing.Size(129, 158);
            this.contextMenuStrip_loop_time.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_loop_time_1
            // 
            this.toolStripMenuItem_loop_time_1.Name = "toolStripMenuItem_loop_time_1";
            this.toolStripMenuItem_loop_time_1.Size = new System.Drawing.Size(128, 22);
            this.toolStripMenuItem_loop_time_1.Tag = "1";
            this.toolStripMenuItem_loop_time_1.Text = "1";
            // 
            // toolStripMenuItem_loop_time_01
            // 
            this.toolStripMenuItem_loop_time_01.Name = "toolStripMenuItem_loop_time_01";
            this.toolStripMenuItem_loop_time_01.Size = new System.Drawing.Size(128, 22);
            this.toolStripMenuItem_loop_time_01.Tag = "0.1";
            this.toolStripMenuItem_loop_time_01.Text = "0.1";
            // 
            // toolStripMenuItem_loop_time_001
            // 
            this.toolStripMenuItem_loop_time_001.Name = "toolStripMenuItem_loop_time_001";
            this.toolStripMenuItem_loop_time_001.Size = new System.Drawing.Size(128, 22);
            this.toolStripMenuItem_loop_time_001.Tag = "0.01";
            this.toolStripMenuItem_loop_time_001.Text = "0.01";
            // 
            // toolStripMenuItem_loop_time_0001
            // 
            this.toolStripMenuItem_loop_time_0001.Name = "toolStripMenuItem_loop_time_0001";
            this.toolStripMenuItem_loop_time_0001.Size = new System.Drawing.Size(128, 22);
            this.toolStripMenuItem_loop_time_0001.Tag = "0.001";
            this.toolStripMenuItem_loop_time_0001.Text = "0.001";
            // 
            // toolStripMenuItem_loop_time_00001
            // 
            this.toolStripMenuItem_loop_time_00001.Name = "toolStripMenuItem_loop_time_00001";
            this.toolStripMenuItem_loop_time_00001.Size = new System.Drawing.Size(128, 22);
            this.toolStripMenuItem_loop_time_00001.Tag = "0.0001";
            this.toolStripMenuItem_loop_time_00001.Text = "0.0001";
            // 
            // toolStripMenuItem_loop_time_000001
            // 
            this.toolStripMenuItem_loop_time_000001.Name = "toolStripMenuItem_loop_time_000001";
            this.toolStripMenuItem_loop_time_000001.Size = new System.Drawing.Size(128, 22);
            this.toolStripMenuItem_loop_time_000001.Tag = "0.00001";
            this.toolStripMenuItem_loop_time_000001.Text = "0.00001";
            // 
            // toolStripMenuItem_loop_time_0000001
            // 
            this.toolStripMenuItem_loop_time_0000001.Name = "toolStripMenuItem_loop_time_0000001";
            this.toolStripMenuItem_loop_time_0000001.Size = new System.Drawing.Size(128, 22);
            this.toolStripMenuItem_loop_time_0000001.Tag = "0.000001";
            this.toolStripMenuItem_loop_time_0000001.Text = "0.000001";
            // 
            // contextMenuStrip_tx_pkt_mode
            // 
            this.contextMenuStrip_tx_pkt_mode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_continuous,
            this.toolStripMenuItem_pkt_mode,
            this.toolStripMenuItem_time_mode});
            this.contextMenuStrip_tx_pkt_mode.Name = "contextMenuStrip_pkt_mode";
            this.contextMenuStrip_tx_pkt_mode.Size = new System.Drawing.Size(152, 70);
            this.contextMenuStrip_tx_pkt_mode.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_continuous
            // 
            this.toolStripMenuItem_continuous.Name = "toolStripMenuItem_continuous";
            this.toolStripMenuItem_continuous.Size = new System.Drawing.Size(151, 22);
            this.toolStripMenuItem_continuous.Text = "Continuous";
            // 
            // toolStripMenuItem_pkt_mode
            // 
            this.toolStripMenuItem_pkt_mode.Name = "toolStripMenuItem_pkt_mode";
            this.toolStripMenuItem_pkt_mode.Size = new System.Drawing.Size(151, 22);
            this.toolStripMenuItem_pkt_mode.Text = "Packets Limit";
            // 
            // toolStripMenuItem_time_mode
            // 
            this.toolStripMenuItem_time_mode.Name = "toolStripMenuItem_time_mode";
            this.toolStripMenuItem_time_mode.Size = new System.Drawing.Size(151, 22);
            this.toolStripMenuItem_time_mode.Text = "Time Mode";
            // 
            // contextMenuStrip_tx_packets
            // 
            this.contextMenuStrip_tx_packets.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_tx_packets});
            this.contextMenuStrip_tx_packets.Name = "contextMenuStrip_packets";
            this.contextMenuStrip_tx_packets.Size = new System.Drawing.Size(262, 26);
            this.contextMenuStrip_tx_packets.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_tx_packets
            // 
            this.toolStripMenuItem_tx_packets.Name = "toolStripMenuItem_tx_packets";
            this.toolStripMenuItem_tx_packets.Size = new System.Drawing.Size(261, 22);
            this.toolStripMenuItem_tx_packets.Text = "Group Tx Packets Configuration";
            // 
            // contextMenuStrip_tx_time
            // 
            this.contextMenuStrip_tx_time.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_tx_time});
            this.contextMenuStrip_tx_time.Name = "contextMenuStrip_tx_time";
            this.contextMenuStrip_tx_time.Size = new System.Drawing.Size(246, 26);
            this.contextMenuStrip_tx_time.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_tx_time
            // 
            this.toolStripMenuItem_tx_time.Name = "toolStripMenuItem_tx_time";
            this.toolStripMenuItem_tx_time.Size = new System.Drawing.Size(245, 22);
            this.toolStripMenuItem_tx_time.Text = "Group Tx Time Configuration";
            // 
            // contextMenuStrip_total_line_rate
            // 
            this.contextMenuStrip_total_line_rate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_total_line_rate});
            this.contextMenuStrip_total_line_rate.Name = "contextMenuStrip_total_line_rate";
            this.contextMenuStrip_total_line_rate.Size = new System.Drawing.Size(287, 26);
            this.contextMenuStrip_total_line_rate.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_total_line_rate
            // 
            this.toolStripMenuItem_total_line_rate.Name = "toolStripMenuItem_total_line_rate";
            this.toolStripMenuItem_total_line_rate.Size = new System.Drawing.Size(286, 22);
            this.toolStripMenuItem_total_line_rate.Text = "Group Total Line Rate Configuration";
            // 
            // contextMenuStrip_total_uti
            // 
            this.contextMenuStrip_total_uti.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_total_uti});
            this.contextMenuStrip_total_uti.Name = "contextMenuStrip_total_uti";
            this.contextMenuStrip_total_uti.Size = new System.Drawing.Size(291, 26);
            this.contextMenuStrip_total_uti.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_total_uti
            // 
            this.toolStripMenuItem_total_uti.Name = "toolStripMenuItem_total_uti";
            this.toolStripMenuItem_total_uti.Size = new System.Drawing.Size(290, 22);
            this.toolStripMenuItem_total_uti.Text = "Group Total Utilization Configuration";
            // 
            // contextMenuStrip_total_pps
            // 
            this.contextMenuStrip_total_pps.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_total_pps});
            this.contextMenuStrip_total_pps.Name = "contextMenuStrip_total_pps";
            this.contextMenuStrip_total_pps.Size = new System.Drawing.Size(302, 26);
            this.contextMenuStrip_total_pps.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_total_pps
            // 
            this.toolStripMenuItem_total_pps.Name = "toolStripMenuItem_total_pps";
            this.toolStripMenuItem_total_pps.Size = new System.Drawing.Size(301, 22);
            this.toolStripMenuItem_total_pps.Text = "Group Total Packet Rate Configuration";
            // 
            // contextMenuStrip_group_step_packet
            // 
            this.contextMenuStrip_group_step_packet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_grout_step_packet});
            this.contextMenuStrip_group_step_packet.Name = "contextMenuStrip_group_step_packet";
            this.contextMenuStrip_group_step_packet.Size = new System.Drawing.Size(231, 26);
            this.contextMenuStrip_group_step_packet.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_grout_step_packet
            // 
            this.toolStripMenuItem_grout_step_packet.Name = "toolStripMenuItem_grout_step_packet";
            this.toolStripMenuItem_grout_step_packet.Size = new System.Drawing.Size(230, 22);
            this.toolStripMenuItem_grout_step_packet.Text = "Group Length Step Setting";
            // 
            // contextMenuStrip_row_tx_stream
            // 
            this.contextMenuStrip_row_tx_stream.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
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
            this.contextMenuStrip_row_tx_stream.Name = "contextMenuStrip1";
            this.contextMenuStrip_row_tx_stream.Size = new System.Drawing.Size(208, 314);
            this.contextMenuStrip_row_tx_stream.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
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
            // contextMenuStrip_row_tx_ctrl
            // 
            this.contextMenuStrip_row_tx_ctrl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_copy_txctrl,
            this.toolStripMenuItem_paste_txctrl});
            this.contextMenuStrip_row_tx_ctrl.Name = "contextMenuStrip";
            this.contextMenuStrip_row_tx_ctrl.Size = new System.Drawing.Size(108, 48);
            this.contextMenuStrip_row_tx_ctrl.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_copy_txctrl
            // 
            this.toolStripMenuItem_copy_txctrl.Name = "toolStripMenuItem_copy_txctrl";
            this.toolStripMenuItem_copy_txctrl.Size = new System.Drawing.Size(107, 22);
            this.toolStripMenuItem_copy_txctrl.Text = "Copy";
            // 
            // toolStripMenuItem_paste_txctrl
            // 
            this.toolStripMenuItem_paste_txctrl.Name = "toolStripMenuItem_paste_txctrl";
            this.toolStripMenuItem_paste_txctrl.Size = new System.Drawing.Size(107, 22);
            this.toolStripMenuItem_paste_txctrl.Text = "Paste";
            // 
            // contextMenuStrip_perport_group_config
            // 
            this.contextMenuStrip_perport_group_config.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_port_name,
            this.toolStripSeparator5,
            this.toolStripMenuItem_select,
            this.toolStripMenuItem_alias_config,
            this.toolStripMenuItem_null_stream_config,
            this.toolStripMenuItem_length_config,
            this.toolStripMenuItem_payload_config,
            this.toolStripSeparator6,
            this.toolStripMenuItem32,
            this.toolStripMenuItem33,
            this.toolStripSeparator9,
            this.enableXTAGToolStripMenuItem,
            this.toolStripMenuItem_append_crc,
            this.toolStripMenuItem_gen_error_config,
            this.toolStripSeparator10,
            this.toolStripMenuItem72,
            this.toolStripMenuItem40,
            this.toolStripMenuItem19,
            this.toolStripMenuItem71,
            this.toolStripMenuItem_ipv4_config,
            this.toolStripMenuItem_ipv6_config,
            this.toolStripMenuItem_tcp_config,
            this.toolStripMenuItem_udp_config});
            this.contextMenuStrip_perport_group_config.Name = "contextMenuStrip_perport_group_config";
            this.contextMenuStrip_perport_group_config.Size = new System.Drawing.Size(228, 446);
            this.contextMenuStrip_perport_group_config.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_port_ItemClicked);
            // 
            // toolStripMenuItem_port_name
            // 
            this.toolStripMenuItem_port_name.Name = "toolStripMenuItem_port_name";
            this.toolStripMenuItem_port_name.Size = new System.Drawing.Size(227, 22);
            this.toolStripMenuItem_port_name.Text = "Port Name";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(224, 6);
            // 
            // toolStripMenuItem_select
            // 
            this.toolStripMenuItem_select.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_select_enable,
            this.toolStripMenuItem_select_disable,
            this.toolStripMenuItem_select_invert});
            this.toolStripMenuItem_select.Name = "toolStripMenuItem_select";
            this.toolStripMenuItem_select.Size = new System.Drawing.Size(227, 22);
            this.toolStripMenuItem_select.Text = "Select";
            this.toolStripMenuItem_select.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_port_ItemClicked);
            // 
            // toolStripMenuItem_select_enable
            // 
            this.toolStripMenuItem_select_enable.Name = "toolStripMenuItem_select_enable";
            this.toolStripMenuItem_select_enable.Size = new System.Drawing.Size(119, 22);
            this.toolStripMenuItem_select_enable.Text = "Enable";
            // 
            // toolStripMenuItem_select_disable
            // 
            this.toolStripMenuItem_select_disable.Name = "toolStripMenuItem_select_disable";
            this.toolStripMenuItem_select_disable.Size = new System.Drawing.Size(119, 22);
            this.toolStripMenuItem_select_disable.Text = "Disable";
            // 
            // toolStripMenuItem_select_invert
            // 
            this.toolStripMenuItem_select_invert.Name = "toolStripMenuItem_select_invert";
            this.toolStripMenuItem_select_invert.Size = new System.Drawing.Size(119, 22);
            this.toolStripMenuItem_select_invert.Text = "Invert";
            // 
            // toolStripMenuItem_alias_config
            // 
            this.toolStripMenuItem_alias_config.Name = "toolStripMenuItem_alias_config";
            this.toolStripMenuItem_alias_config.Size = new System.Drawing.Size(227, 22);
            this.toolStripMenuItem_alias_config.Text = "Group Alias Configuration";
            // 
            // toolStripMenuItem_null_stream_config
            // 
            this.toolStripMenuItem_null_stream_config.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_null_stream_enalble,
            this.toolStripMenuItem_null_stream_disable,
            this.toolStripMenuItem_null_stream_invert});
            this.toolStripMenuItem_null_stream_config.Name = "toolStripMenuItem_null_stream_config";
            this.toolStripMenuItem_null_stream_config.Size = new System.Drawing.Size(227, 22);
            this.toolStripMenuItem_null_stream_config.Text = "Null Stream";
            this.toolStripMenuItem_null_stream_config.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_port_ItemClicked);
            // 
            // toolStripMenuItem_null_stream_enalble
            // 
            this.toolStripMenuItem_null_stream_enalble.Name = "toolStripMenuItem_null_stream_enalble";
            this.toolStripMenuItem_null_stream_enalble.Size = new System.Drawing.Size(119, 22);
            this.toolStripMenuItem_null_stream_enalble.Text = "Enable";
            // 
            // toolStripMenuItem_null_stream_disable
            // 
            this.toolStripMenuItem_null_stream_disable.Name = "toolStripMenuItem_null_stream_disable";
            this.toolStripMenuItem_null_stream_disable.Size = new System.Drawing.Size(119, 22);
            this.toolStripMenuItem_null_stream_disable.Text = "Disable";
            // 
            // toolStripMenuItem_null_stream_invert
            // 
            this.toolStripMenuItem_null_stream_invert.Name = "toolStripMenuItem_null_stream_invert";
            this.toolStripMenuItem_null_stream_invert.Size = new System.Drawing.Size(119, 22);
            this.toolStripMenuItem_null_stream_invert.Text = "Invert";
            // 
            // toolStripMenuItem_length_config
            // 
            this.toolStripMenuItem_length_config.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_length_control,
            this.toolStripMenuItem_step_config});
            this.toolStripMenuItem_length_config.Name = "toolStripMenuItem_length_config";
            this.toolStripMenuItem_length_config.Size = new System.Drawing.Size(227, 22);
            this.toolStripMenuItem_length_config.Text = "Length(w/o CRC)";
            this.toolStripMenuItem_length_config.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_port_ItemClicked);
            // 
            // toolStripMenuItem_length_control
            // 
            this.toolStripMenuItem_length_control.Name = "toolStripMenuItem_length_control";
            this.toolStripMenuItem_length_control.Size = new System.Drawing.Size(286, 22);
            this.toolStripMenuItem_length_control.Text = "Group Length Control Configuration";
            this.toolStripMenuItem_length_control.Click += new System.EventHandler(this.toolStripMenuItem_perport_group_config_Click);
            // 
            // toolStripMenuItem_step_config
            // 
            this.toolStripMenuItem_step_config.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_step_2,
            this.toolStripMenuItem_step_3,
            this.toolStripMenuItem_step_4,
            this.toolStripMenuItem_step_5,
            this.toolStripMenuItem_step_6,
            this.toolStripMenuItem_step_7,
            this.toolStripMenuItem_step_8});
            this.toolStripMenuItem_step_config.Name = "toolStripMenuItem_step_config";
            this.toolStripMenuItem_step_config.Size = new System.Drawing.Size(286, 22);
            this.toolStripMenuItem_step_config.Text = "Step";
            this.toolStripMenuItem_step_config.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_port_ItemClicked);
            // 
            // toolStripMenuItem_step_2
            // 
            this.toolStripMenuItem_step_2.Name = "toolStripMenuItem_step_2";
            this.toolStripMenuItem_step_2.Size = new System.Drawing.Size(83, 22);
            this.toolStripMenuItem_step_2.Text = "2";
            // 
            // toolStripMenuItem_step_3
            // 
            this.toolStripMenuItem_step_3.Name = "toolStripMenuItem_step_3";
            this.toolStripMenuItem_step_3.Size = new System.Drawing.Size(83, 22);
            this.toolStripMenuItem_step_3.Text = "3";
            // 
            // toolStripMenuItem_step_4
            // 
            this.toolStripMenuItem_step_4.Name = "toolStripMenuItem_step_4";
            this.toolStripMenuItem_step_4.Size = new System.Drawing.Size(83, 22);
            this.toolStripMenuItem_step_4.Text = "4";
            // 
            // toolStripMenuItem_step_5
            // 
            this.toolStripMenuItem_step_5.Name = "toolStripMenuItem_step_5";
            this.toolStripMenuItem_step_5.Size = new System.Drawing.Size(83, 22);
            this.toolStripMenuItem_step_5.Text = "5";
            // 
            // toolStripMenuItem_step_6
            // 
            this.toolStripMenuItem_step_6.Name = "toolStripMenuItem_step_6";
            this.toolStripMenuItem_step_6.Size = new System.Drawing.Size(83, 22);
            this.toolStripMenuItem_step_6.Text = "6";
            // 
            // toolStripMenuItem_step_7
            // 
            this.toolStripMenuItem_step_7.Name = "toolStripMenuItem_step_7";
            this.toolStripMenuItem_step_7.Size = new System.Drawing.Size(83, 22);
            this.toolStripMenuItem_step_7.Text = "7";
            // 
            // toolStripMenuItem_step_8
            // 
            this.toolStripMenuItem_step_8.Name = "toolStripMenuItem_step_8";
            this.toolStripMenuItem_step_8.Size = new System.Drawing.Size(83, 22);
            this.toolStripMenuItem_step_8.Text = "8";
            // 
            // toolStripMenuItem_payload_config
            // 
            this.toolStripMenuItem_payload_config.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_payload_all0,
            this.toolStripMenuItem_payload_increase,
            this.toolStripMenuItem_payload_decrease,
            this.toolStripMenuItem_payload_word_increase,
            this.toolStripMenuItem_payload_word_decrease,
            this.toolStripMenuItem_payload_55aa,
            this.toolStripMenuItem_payload_5555aaaa,
            this.toolStripMenuItem_payload_8081,
            this.toolStripMenuItem_payload_160161,
            this.toolStripMenuItem_payload_320321,
            this.toolStripMenuItem_payload_640641,
            this.toolStripMenuItem_payload_random,
            this.toolStripMenuItem_payload_all1});
            this.toolStripMenuItem_payload_config.Name = "toolStripMenuItem_payload_config";
            this.toolStripMenuItem_payload_config.Size = new System.Drawing.Size(227, 22);
            this.toolStripMenuItem_payload_config.Text = "Frame Payload";
            this.toolStripMenuItem_payload_config.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_port_ItemClicked);
            // 
            // toolStripMenuItem_payload_all0
            // 
            this.toolStripMenuItem_payload_all0.Name = "toolStripMenuItem_payload_all0";
            this.toolStripMenuItem_payload_all0.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItem_payload_all0.Text = "All 0";
            // 
            // toolStripMenuItem_payload_increase
            // 
            this.toolStripMenuItem_payload_increase.Name = "toolStripMenuItem_payload_increase";
            this.toolStripMenuItem_payload_increase.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItem_payload_increase.Text = "Increase";
            // 
            // toolStripMenuItem_payload_decrease
            // 
            this.toolStripMenuItem_payload_decrease.Name = "toolStripMenuItem_payload_decrease";
            this.toolStripMenuItem_payload_decrease.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItem_payload_decrease.Text = "Decrease";
            // 
            // toolStripMenuItem_payload_word_increase
            // 
            this.toolStripMenuItem_payload_word_increase.Name = "toolStripMenuItem_payload_word_increase";
            this.toolStripMenuItem_payload_word_increase.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItem_payload_word_increase.Text = "Word Increase";
            // 
            // toolStripMenuItem_payload_word_decrease
            // 
            this.toolStripMenuItem_payload_word_decrease.Name = "toolStripMenuItem_payload_word_decrease";
            this.toolStripMenuItem_payload_word_decrease.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItem_payload_word_decrease.Text = "Word Decrease";
            // 
            // toolStripMenuItem_payload_55aa
            // 
            this.toolStripMenuItem_payload_55aa.Name = "toolStripMenuItem_payload_55aa";
            this.toolStripMenuItem_payload_55aa.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItem_payload_55aa.Text = "55AA";
            // 
            // toolStripMenuItem_payload_5555aaaa
            // 
            this.toolStripMenuItem_payload_5555aaaa.Name = "toolStripMenuItem_payload_5555aaaa";
            this.toolStripMenuItem_payload_5555aaaa.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItem_payload_5555aaaa.Text = "5555AAAA";
            // 
            // toolStripMenuItem_payload_8081
            // 
            this.toolStripMenuItem_payload_8081.Name = "toolStripMenuItem_payload_8081";
            this.toolStripMenuItem_payload_8081.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItem_payload_8081.Text = "8\'0 8\'1";
            // 
            // toolStripMenuItem_payload_160161
            // 
            this.toolStripMenuItem_payload_160161.Name = "toolStripMenuItem_payload_160161";
            this.toolStripMenuItem_payload_160161.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItem_payload_160161.Text = "16\'0 16\'1";
            // 
            // toolStripMenuItem_payload_320321
            // 
            this.toolStripMenuItem_payload_320321.Name = "toolStripMenuItem_payload_320321";
            this.toolStripMenuItem_payload_320321.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItem_payload_320321.Text = "32\'0 32\'1";
            // 
            // toolStripMenuItem_payload_640641
            // 
            this.toolStripMenuItem_payload_640641.Name = "toolStripMenuItem_payload_640641";
            this.toolStripMenuItem_payload_640641.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItem_payload_640641.Text = "64\'0 64\'1";
            // 
            // toolStripMenuItem_payload_random
            // 
            this.toolStripMenuItem_payload_random.Name = "toolStripMenuItem_payload_random";
            this.toolStripMenuItem_payload_random.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItem_payload_random.Text = "Random";
            // 
            // toolStripMenuItem_payload_all1
            // 
            this.toolStripMenuItem_payload_all1.Name = "toolStripMenuItem_payload_all1";
            this.toolStripMenuItem_payload_all1.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItem_payload_all1.Text = "All 1";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(224, 6);
            // 
            // toolStripMenuItem32
            // 
            this.toolStripMenuItem32.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_line_rate_config,
            this.toolStripMenuItem_utilization_config,
            this.toolStripMenuItem_packet_rate_config});
            this.toolStripMenuItem32.Name = "toolStripMenuItem32";
            this.toolStripMenuItem32.Size = new System.Drawing.Size(227, 22);
            this.toolStripMenuItem32.Text = "Rate";
            this.toolStripMenuItem32.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_port_ItemClicked);
            // 
            // toolStripMenuItem_line_rate_config
            // 
            this.toolStripMenuItem_line_rate_config.Name = "toolStripMenuItem_line_rate_config";
            this.toolStripMenuItem_line_rate_config.Size = new System.Drawing.Size(268, 22);
            this.toolStripMenuItem_line_rate_config.Text = "Group Line Rate Configuration";
            this.toolStripMenuItem_line_rate_config.Click += new System.EventHandler(this.toolStripMenuItem_perport_group_config_Click);
            // 
            // toolStripMenuItem_utilization_config
            // 
            this.toolStripMenuItem_utilization_config.Name = "toolStripMenuItem_utilization_config";
            this.toolStripMenuItem_utilization_config.Size = new System.Drawing.Size(268, 22);
            this.toolStripMenuItem_utilization_config.Text = "Group Utilization Configuration";
            this.toolStripMenuItem_utilization_config.Click += new System.EventHandler(this.toolStripMenuItem_perport_group_config_Click);
            // 
            // toolStripMenuItem_packet_rate_config
            // 
            this.toolStripMenuItem_packet_rate_config.Name = "toolStripMenuItem_packet_rate_config";
            this.toolStripMenuItem_packet_rate_config.Size = new System.Drawing.Size(268, 22);
            this.toolStripMenuItem_packet_rate_config.Text = "Group Packet Rate Configuration";
            this.toolStripMenuItem_packet_rate_config.Click += new System.EventHandler(this.toolStripMenuItem_perport_group_config_Click);
            // 
            // toolStripMenuItem33
            // 
            this.toolStripMenuItem33.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_ifg_config,
            this.toolStripMenuItem_ibg_config,
            this.toolStripMenuItem_frames_config});
            this.toolStripMenuItem33.Name = "toolStripMenuItem33";
            this.toolStripMenuItem33.Size = new System.Drawing.Size(227, 22);
            this.toolStripMenuItem33.Text = "Tx Frame/Gap Control";
            this.toolStripMenuItem33.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_port_ItemClicked);
            // 
            // toolStripMenuItem_ifg_config
            // 
            this.toolStripMenuItem_ifg_config.Name = "toolStripMenuItem_ifg_config";
            this.toolStripMenuItem_ifg_config.Size = new System.Drawing.Size(242, 22);
            this.toolStripMenuItem_ifg_config.Text = "Group IFG Configuration";
            this.toolStripMenuItem_ifg_config.Click += new System.EventHandler(this.toolStripMenuItem_perport_group_config_Click);
            // 
            // toolStripMenuItem_ibg_config
            // 
            this.toolStripMenuItem_ibg_config.Name = "toolStripMenuItem_ibg_config";
            this.toolStripMenuItem_ibg_config.Size = new System.Drawing.Size(242, 22);
            this.toolStripMenuItem_ibg_config.Text = "Group IBG Configuration";
            this.toolStripMenuItem_ibg_config.Click += new System.EventHandler(this.toolStripMenuItem_perport_group_config_Click);
            // 
            // toolStripMenuItem_frames_config
            // 
            this.toolStripMenuItem_frames_config.Name = "toolStripMenuItem_frames_config";
            this.toolStripMenuItem_frames_config.Size = new System.Drawing.Size(242, 22);
            this.toolStripMenuItem_frames_config.Text = "Group Frames Configuration";
            this.toolStripMenuItem_frames_config.Click += new System.EventHandler(this.toolStripMenuItem_perport_group_config_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(224, 6);
            // 
            // enableXTAGToolStripMenuItem
            // 
            this.enableXTAGToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_enable_xtag,
            this.toolStripMenuItem_disable_xtag,
            this.toolStripMenuItem_invert_xtag,
            this.toolStripSeparator16,
            this.toolStripMenuItem_xid_config});
            this.enableXTAGToolStripMenuItem.Name = "enableXTAGToolStripMenuItem";
            this.enableXTAGToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.enableXTAGToolStripMenuItem.Text = "X-TAG";
            this.enableXTAGToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_port_ItemClicked);
            // 
            // toolStripMenuItem_enable_xtag
            // 
            this.toolStripMenuItem_enable_xtag.Name = "toolStripMenuItem_enable_xtag";
            this.toolStripMenuItem_enable_xtag.Size = new System.Drawing.Size(226, 22);
            this.toolStripMenuItem_enable_xtag.Text = "Enable";
            // 
            // toolStripMenuItem_disable_xtag
            // 
            this.toolStripMenuItem_disable_xtag.Name = "toolStripMenuItem_disable_xtag";
            this.toolStripMenuItem_disable_xtag.Size = new System.Drawing.Size(226, 22);
            this.toolStripMenuItem_disable_xtag.Text = "Disable";
            // 
            // toolStripMenuItem_invert_xtag
            // 
            this.toolStripMenuItem_invert_xtag.Name = "toolStripMenuItem_invert_xtag";
            this.toolStripMenuItem_invert_xtag.Size = new System.Drawing.Size(226, 22);
            this.toolStripMenuItem_invert_xtag.Text = "Invert";
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(223, 6);
            // 
            // toolStripMenuItem_xid_config
            // 
            this.toolStripMenuItem_xid_config.Name = "toolStripMenuItem_xid_config";
            this.toolStripMenuItem_xid_config.Size = new System.Drawing.Size(226, 22);
            this.toolStripMenuItem_xid_config.Text = "Group X-ID Configuration";
            this.toolStripMenuItem_xid_config.Click += new System.EventHandler(this.toolStripMenuItem_perport_group_config_Click);
            // 
            // toolStripMenuItem_append_crc
            // 
            this.toolStripMenuItem_append_crc.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_enable_append_crc,
            this.toolStripMenuItem_disable_append_crc,
            this.toolStripMenuItem_invert_append_crc});
            this.toolStripMenuItem_append_crc.Name = "toolStripMenuItem_append_crc";
            this.toolStripMenuItem_append_crc.Size = new System.Drawing.Size(227, 22);
            this.toolStripMenuItem_append_crc.Text = "Append CRC";
            this.toolStripMenuItem_append_crc.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_port_ItemClicked);
            // 
            // toolStripMenuItem_enable_append_crc
            // 
            this.toolStripMenuItem_enable_append_crc.Name = "toolStripMenuItem_enable_append_crc";
            this.toolStripMenuItem_enable_append_crc.Size = new System.Drawing.Size(119, 22);
            this.toolStripMenuItem_enable_append_crc.Text = "Enable";
            // 
            // toolStripMenuItem_disable_append_crc
            // 
            this.toolStripMenuItem_disable_append_crc.Name = "toolStripMenuItem_disable_append_crc";
            this.toolStripMenuItem_disable_append_crc.Size = new System.Drawing.Size(119, 22);
            this.toolStripMenuItem_disable_append_crc.Text = "Disable";
            // 
            // toolStripMenuItem_invert_append_crc
            // 
            this.toolStripMenuItem_invert_append_crc.Name = "toolStripMenuItem_invert_append_crc";
            this.toolStripMenuItem_invert_append_crc.Size = new System.Drawing.Size(119, 22);
            this.toolStripMenuItem_invert_append_crc.Text = "Invert";
            // 
            // toolStripMenuItem_gen_error_config
            // 
            this.toolStripMenuItem_gen_error_config.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_no_err,
            this.toolStripMenuItem_crc_err,
            this.toolStripMenuItem_dribble_bit,
            this.toolStripMenuItem_align_err,
            this.toolStripMenuItem_ipcs_err});
            this.toolStripMenuItem_gen_error_config.Name = "toolStripMenuItem_gen_error_config";
            this.toolStripMenuItem_gen_error_config.Size = new System.Drawing.Size(227, 22);
            this.toolStripMenuItem_gen_error_config.Text = "Error Generation";
            this.toolStripMenuItem_gen_error_config.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_port_ItemClicked);
            // 
            // toolStripMenuItem_no_err
            // 
            this.toolStripMenuItem_no_err.Name = "toolStripMenuItem_no_err";
            this.toolStripMenuItem_no_err.Size = new System.Drawing.Size(184, 22);
            this.toolStripMenuItem_no_err.Text = "No Error";
            // 
            // toolStripMenuItem_crc_err
            // 
            this.toolStripMenuItem_crc_err.Name = "toolStripMenuItem_crc_err";
            this.toolStripMenuItem_crc_err.Size = new System.Drawing.Size(184, 22);
            this.toolStripMenuItem_crc_err.Text = "CRC Error";
            // 
            // toolStripMenuItem_dribble_bit
            // 
            this.toolStripMenuItem_dribble_bit.Name = "toolStripMenuItem_dribble_bit";
            this.toolStripMenuItem_dribble_bit.Size = new System.Drawing.Size(184, 22);
            this.toolStripMenuItem_dribble_bit.Text = "Dribble Bits";
            // 
            // toolStripMenuItem_align_err
            // 
            this.toolStripMenuItem_align_err.Name = "toolStripMenuItem_align_err";
            this.toolStripMenuItem_align_err.Size = new System.Drawing.Size(184, 22);
            this.toolStripMenuItem_align_err.Text = "Alignment Error";
            // 
            // toolStripMenuItem_ipcs_err
            // 
            this.toolStripMenuItem_ipcs_err.Name = "toolStripMenuItem_ipcs_err";
            this.toolStripMenuItem_ipcs_err.Size = new System.Drawing.Size(184, 22);
            this.toolStripMenuItem_ipcs_err.Text = "IP Checksum Error";
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(224, 6);
            // 
            // toolStripMenuItem72
            // 
            this.toolStripMenuItem72.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_da_config,
            this.toolStripMenuItem_sa_config});
            this.toolStripMenuItem72.Name = "toolStripMenuItem72";
            this.toolStripMenuItem72.Size = new System.Drawing.Size(227, 22);
            this.toolStripMenuItem72.Text = "MAC";
            this.toolStripMenuItem72.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_port_ItemClicked);
            // 
            // toolStripMenuItem_da_config
            // 
            this.toolStripMenuItem_da_config.Name = "toolStripMenuItem_da_config";
            this.toolStripMenuItem_da_config.Size = new System.Drawing.Size(217, 22);
            this.toolStripMenuItem_da_config.Text = "Group DA Configuration";
            this.toolStripMenuItem_da_config.Click += new System.EventHandler(this.toolStripMenuItem_perport_group_config_Click);
            // 
            // toolStripMenuItem_sa_config
            // 
            this.toolStripMenuItem_sa_config.Name = "toolStripMenuItem_sa_config";
            this.toolStripMenuItem_sa_config.Size = new System.Drawing.Size(217, 22);
            this.toolStripMenuItem_sa_config.Text = "Group SA Configuration";
            this.toolStripMenuItem_sa_config.Click += new System.EventHandler(this.toolStripMenuItem_perport_group_config_Click);
            // 
            // toolStripMenuItem40
            // 
            this.toolStripMenuItem40.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_enable_vlan1,
            this.toolStripMenuItem_disable_vlan1,
            this.toolStripMenuItem_invert_vlan1,
            this.toolStripSeparator15,
            this.toolStripMenuItem_vid1_config});
            this.toolStripMenuItem40.Name = "toolStripMenuItem40";
            this.toolStripMenuItem40.Size = new System.Drawing.Size(227, 22);
            this.toolStripMenuItem40.Text = "VLAN L1";
            this.toolStripMenuItem40.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_port_ItemClicked);
            // 
            // toolStripMenuItem_enable_vlan1
            // 
            this.toolStripMenuItem_enable_vlan1.Name = "toolStripMenuItem_enable_vlan1";
            this.toolStripMenuItem_enable_vlan1.Size = new System.Drawing.Size(221, 22);
            this.toolStripMenuItem_enable_vlan1.Text = "Enable";
            // 
            // toolStripMenuItem_disable_vlan1
            // 
            this.toolStripMenuItem_disable_vlan1.Name = "toolStripMenuItem_disable_vlan1";
            this.toolStripMenuItem_disable_vlan1.Size = new System.Drawing.Size(221, 22);
            this.toolStripMenuItem_disable_vlan1.Text = "Disable";
            // 
            // toolStripMenuItem_invert_vlan1
            // 
            this.toolStripMenuItem_invert_vlan1.Name = "toolStripMenuItem_invert_vlan1";
            this.toolStripMenuItem_invert_vlan1.Size = new System.Drawing.Size(221, 22);
            this.toolStripMenuItem_invert_vlan1.Text = "Invert";
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(218, 6);
            // 
            // toolStripMenuItem_vid1_config
            // 
            this.toolStripMenuItem_vid1_config.Name = "toolStripMenuItem_vid1_config";
            this.toolStripMenuItem_vid1_config.Size = new System.Drawing.Size(221, 22);
            this.toolStripMenuItem_vid1_config.Text = "Group VID Configuration";
            this.toolStripMenuItem_vid1_config.Click += new System.EventHandler(this.toolStripMenuItem_perport_group_config_Click);
            // 
            // toolStripMenuItem19
            // 
            this.toolStripMenuItem19.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_enable_vlan2,
            this.toolStripMenuItem_disable_vlan2,
            this.toolStripMenuItem_invert_vlan2,
            this.toolStripSeparator14,
            this.toolStripMenuItem_vid2_config});
            this.toolStripMenuItem19.Name = "toolStripMenuItem19";
            this.toolStripMenuItem19.Size = new System.Drawing.Size(227, 22);
            this.toolStripMenuItem19.Text = "VLAN L2";
            this.toolStripMenuItem19.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_port_ItemClicked);
            // 
            // toolStripMenuItem_enable_vlan2
            // 
            this.toolStripMenuItem_enable_vlan2.Name = "toolStripMenuItem_enable_vlan2";
            this.toolStripMenuItem_enable_vlan2.Size = new System.Drawing.Size(221, 22);
            this.toolStripMenuItem_enable_vlan2.Text = "Enable";
            // 
            // toolStripMenuItem_disable_vlan2
            // 
            this.toolStripMenuItem_disable_vlan2.Name = "toolStripMenuItem_disable_vlan2";
            this.toolStripMenuItem_disable_vlan2.Size = new System.Drawing.Size(221, 22);
            this.toolStripMenuItem_disable_vlan2.Text = "Disable";
            // 
            // toolStripMenuItem_invert_vlan2
            // 
            this.toolStripMenuItem_invert_vlan2.Name = "toolStripMenuItem_invert_vlan2";
            this.toolStripMenuItem_invert_vlan2.Size = new System.Drawing.Size(221, 22);
            this.toolStripMenuItem_invert_vlan2.Text = "Invert";
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(218, 6);
            // 
            // toolStripMenuItem_vid2_config
            // 
            this.toolStripMenuItem_vid2_config.Name = "toolStripMenuItem_vid2_config";
            this.toolStripMenuItem_vid2_config.Size = new System.Drawing.Size(221, 22);
            this.toolStripMenuItem_vid2_config.Text = "Group VID Configuration";
            this.toolStripMenuItem_vid2_config.Click += new System.EventHandler(this.toolStripMenuItem_perport_group_config_Click);
            // 
            // toolStripMenuItem71
            // 
            this.toolStripMenuItem71.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_enable_vlan3,
            this.toolStripMenuItem_disable_vlan3,
            this.toolStripMenuItem_invert_vlan3,
            this.toolStripSeparator13,
            this.toolStripMenuItem_vid3_config});
            this.toolStripMenuItem71.Name = "toolStripMenuItem71";
            this.toolStripMenuItem71.Size = new System.Drawing.Size(227, 22);
            this.toolStripMenuItem71.Text = "VLAN L3";
            this.toolStripMenuItem71.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_port_ItemClicked);
            // 
            // toolStripMenuItem_enable_vlan3
            // 
            this.toolStripMenuItem_enable_vlan3.Name = "toolStripMenuItem_enable_vlan3";
            this.toolStripMenuItem_enable_vlan3.Size = new System.Drawing.Size(221, 22);
            this.toolStripMenuItem_enable_vlan3.Text = "Enable";
            // 
            // toolStripMenuItem_disable_vlan3
            // 
            this.toolStripMenuItem_disable_vlan3.Name = "toolStripMenuItem_disable_vlan3";
            this.toolStripMenuItem_disable_vlan3.Size = new System.Drawing.Size(221, 22);
            this.toolStripMenuItem_disable_vlan3.Text = "Disable";
            // 
            // toolStripMenuItem_invert_vlan3
            // 
            this.toolStripMenuItem_invert_vlan3.Name = "toolStripMenuItem_invert_vlan3";
            this.toolStripMenuItem_invert_vlan3.Size = new System.Drawing.Size(221, 22);
            this.toolStripMenuItem_invert_vlan3.Text = "Invert";
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(218, 6);
            // 
            // toolStripMenuItem_vid3_config
            // 
            this.toolStripMenuItem_vid3_config.Name = "toolStripMenuItem_vid3_config";
            this.toolStripMenuItem_vid3_config.Size = new System.Drawing.Size(221, 22);
            this.toolStripMenuItem_vid3_config.Text = "Group VID Configuration";
            this.toolStripMenuItem_vid3_config.Click += new System.EventHandler(this.toolStripMenuItem_perport_group_config_Click);
            // 
            // toolStripMenuItem_ipv4_config
            // 
            this.toolStripMenuItem_ipv4_config.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_enable_ipv4,
            this.toolStripMenuItem_disable_ipv4,
            this.toolStripMenuItem_invert_ipv4,
            this.toolStripSeparator8,
            this.toolStripMenuItem_dipv4_config,
            this.toolStripMenuItem_sipv4_config});
            this.toolStripMenuItem_ipv4_config.Name = "toolStripMenuItem_ipv4_config";
            this.toolStripMenuItem_ipv4_config.Size = new System.Drawing.Size(227, 22);
            this.toolStripMenuItem_ipv4_config.Text = "IPv4";
            this.toolStripMenuItem_ipv4_config.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_port_ItemClicked);
            // 
            // toolStripMenuItem_enable_ipv4
            // 
            this.toolStripMenuItem_enable_ipv4.Name = "toolStripMenuItem_enable_ipv4";
            this.toolStripMenuItem_enable_ipv4.Size = new System.Drawing.Size(220, 22);
            this.toolStripMenuItem_enable_ipv4.Text = "Enable";
            // 
            // toolStripMenuItem_disable_ipv4
            // 
            this.toolStripMenuItem_disable_ipv4.Name = "toolStripMenuItem_disable_ipv4";
            this.toolStripMenuItem_disable_ipv4.Size = new System.Drawing.Size(220, 22);
            this.toolStripMenuItem_disable_ipv4.Text = "Disable";
            // 
            // toolStripMenuItem_invert_ipv4
            // 
            this.toolStripMenuItem_invert_ipv4.Name = "toolStripMenuItem_invert_ipv4";
            this.toolStripMenuItem_invert_ipv4.Size = new System.Drawing.Size(220, 22);
            this.toolStripMenuItem_invert_ipv4.Text = "Invert";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(217, 6);
            // 
            // toolStripMenuItem_dipv4_config
            // 
            this.toolStripMenuItem_dipv4_config.Name = "toolStripMenuItem_dipv4_config";
            this.toolStripMenuItem_dipv4_config.Size = new System.Drawing.Size(220, 22);
            this.toolStripMenuItem_dipv4_config.Text = "Group DIP Configuration";
            this.toolStripMenuItem_dipv4_config.Click += new System.EventHandler(this.toolStripMenuItem_perport_group_config_Click);
            // 
            // toolStripMenuItem_sipv4_config
            // 
            this.toolStripMenuItem_sipv4_config.Name = "toolStripMenuItem_sipv4_config";
            this.toolStripMenuItem_sipv4_config.Size = new System.Drawing.Size(220, 22);
            this.toolStripMenuItem_sipv4_config.Text = "Group SIP Configuration";
            this.toolStripMenuItem_sipv4_config.Click += new System.EventHandler(this.toolStripMenuItem_perport_group_config_Click);
            // 
            // toolStripMenuItem_ipv6_config
            // 
            this.toolStripMenuItem_ipv6_config.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_enable_ipv6,
            this.toolStripMenuItem_disable_ipv6,
            this.toolStripMenuItem_invert_ipv6,
            this.toolStripSeparator7,
            this.toolStripMenuItem_dipv6_config,
            this.toolStripMenuItem_sipv6_config});
            this.toolStripMenuItem_ipv6_config.Name = "toolStripMenuItem_ipv6_config";
            this.toolStripMenuItem_ipv6_config.Size = new System.Drawing.Size(227, 22);
            this.toolStripMenuItem_ipv6_config.Text = "IPv6";
            this.toolStripMenuItem_ipv6_config.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_port_ItemClicked);
            // 
            // toolStripMenuItem_enable_ipv6
            // 
            this.toolStripMenuItem_enable_ipv6.Name = "toolStripMenuItem_enable_ipv6";
            this.toolStripMenuItem_enable_ipv6.Size = new System.Drawing.Size(220, 22);
            this.toolStripMenuItem_enable_ipv6.Text = "Enable";
            // 
            // toolStripMenuItem_disable_ipv6
            // 
            this.toolStripMenuItem_disable_ipv6.Name = "toolStripMenuItem_disable_ipv6";
            this.toolStripMenuItem_disable_ipv6.Size = new System.Drawing.Size(220, 22);
            this.toolStripMenuItem_disable_ipv6.Text = "Disable";
            // 
            // toolStripMenuItem_invert_ipv6
            // 
            this.toolStripMenuItem_invert_ipv6.Name = "toolStripMenuItem_invert_ipv6";
            this.toolStripMenuItem_invert_ipv6.Size = new System.Drawing.Size(220, 22);
            this.toolStripMenuItem_invert_ipv6.Text = "Invert";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(217, 6);
            // 
            // toolStripMenuItem_dipv6_config
            // 
            this.toolStripMenuItem_dipv6_config.Name = "toolStripMenuItem_dipv6_config";
            this.toolStripMenuItem_dipv6_config.Size = new System.Drawing.Size(220, 22);
            this.toolStripMenuItem_dipv6_config.Text = "Group DIP Configuration";
            this.toolStripMenuItem_dipv6_config.Click += new System.EventHandler(this.toolStripMenuItem_perport_group_config_Click);
            // 
            // toolStripMenuItem_sipv6_config
            // 
            this.toolStripMenuItem_sipv6_config.Name = "toolStripMenuItem_sipv6_config";
            this.toolStripMenuItem_sipv6_config.Size = new System.Drawing.Size(220, 22);
            this.toolStripMenuItem_sipv6_config.Text = "Group SIP Configuration";
            this.toolStripMenuItem_sipv6_config.Click += new System.EventHandler(this.toolStripMenuItem_perport_group_config_Click);
            // 
            // toolStripMenuItem_tcp_config
            // 
            this.toolStripMenuItem_tcp_config.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_enable_tcp,
            this.toolStripMenuItem_disable_tcp,
            this.toolStripMenuItem_invert_tcp,
            this.toolStripSeparator17,
            this.toolStripMenuItem_tcp_dp_config,
            this.toolStripMenuItem_tcp_sp_config});
            this.toolStripMenuItem_tcp_config.Name = "toolStripMenuItem_tcp_config";
            this.toolStripMenuItem_tcp_config.Size = new System.Drawing.Size(227, 22);
            this.toolStripMenuItem_tcp_config.Text = "TCP";
            this.toolStripMenuItem_tcp_config.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_port_ItemClicked);
            // 
            // toolStripMenuItem_enable_tcp
            // 
            this.toolStripMenuItem_enable_tcp.Name = "toolStripMenuItem_enable_tcp";
            this.toolStripMenuItem_enable_tcp.Size = new System.Drawing.Size(260, 22);
            this.toolStripMenuItem_enable_tcp.Text = "Enable";
            // 
            // toolStripMenuItem_disable_tcp
            // 
            this.toolStripMenuItem_disable_tcp.Name = "toolStripMenuItem_disable_tcp";
            this.toolStripMenuItem_disable_tcp.Size = new System.Drawing.Size(260, 22);
            this.toolStripMenuItem_disable_tcp.Text = "Disable";
            // 
            // toolStripMenuItem_invert_tcp
            // 
            this.toolStripMenuItem_invert_tcp.Name = "toolStripMenuItem_invert_tcp";
            this.toolStripMenuItem_invert_tcp.Size = new System.Drawing.Size(260, 22);
            this.toolStripMenuItem_invert_tcp.Text = "Invert";
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(257, 6);
            // 
            // toolStripMenuItem_tcp_dp_config
            // 
            this.toolStripMenuItem_tcp_dp_config.Name = "toolStripMenuItem_tcp_dp_config";
            this.toolStripMenuItem_tcp_dp_config.Size = new System.Drawing.Size(260, 22);
            this.toolStripMenuItem_tcp_dp_config.Text = "Group TCP Dport Configuration";
            this.toolStripMenuItem_tcp_dp_config.Click += new System.EventHandler(this.toolStripMenuItem_perport_group_config_Click);
            // 
            // toolStripMenuItem_tcp_sp_config
            // 
            this.toolStripMenuItem_tcp_sp_config.Name = "toolStripMenuItem_tcp_sp_config";
            this.toolStripMenuItem_tcp_sp_config.Size = new System.Drawing.Size(260, 22);
            this.toolStripMenuItem_tcp_sp_config.Text = "Group TCP SPort Configuration";
            this.toolStripMenuItem_tcp_sp_config.Click += new System.EventHandler(this.toolStripMenuItem_perport_group_config_Click);
            // 
            // toolStripMenuItem_udp_config
            // 
            this.toolStripMenuItem_udp_config.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_enable_udp,
            this.toolStripMenuItem_disable_udp,
            this.toolStripMenuItem_invert_udp,
            this.toolStripSeparator18,
            this.toolStripMenuItem_udp_dp_config,
            this.toolStripMenuItem_udp_sp_config});
            this.toolStripMenuItem_udp_config.Name = "toolStripMenuItem_udp_config";
            this.toolStripMenuItem_udp_config.Size = new System.Drawing.Size(227, 22);
            this.toolStripMenuItem_udp_config.Text = "UDP";
            this.toolStripMenuItem_udp_config.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_port_ItemClicked);
            // 
            // toolStripMenuItem_enable_udp
            // 
            this.toolStripMenuItem_enable_udp.Name = "toolStripMenuItem_enable_udp";
            this.toolStripMenuItem_enable_udp.Size = new System.Drawing.Size(262, 22);
            this.toolStripMenuItem_enable_udp.Text = "Enable";
            // 
            // toolStripMenuItem_disable_udp
            // 
            this.toolStripMenuItem_disable_udp.Name = "toolStripMenuItem_disable_udp";
            this.toolStripMenuItem_disable_udp.Size = new System.Drawing.Size(262, 22);
            this.toolStripMenuItem_disable_udp.Text = "Disable";
            // 
            // toolStripMenuItem_invert_udp
            // 
            this.toolStripMenuItem_invert_udp.Name = "toolStripMenuItem_invert_udp";
            this.toolStripMenuItem_invert_udp.Size = new System.Drawing.Size(262, 22);
            this.toolStripMenuItem_invert_udp.Text = "Invert";
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(259, 6);
            // 
            // toolStripMenuItem_udp_dp_config
            // 
            this.toolStripMenuItem_udp_dp_config.Name = "toolStripMenuItem_udp_dp_config";
            this.toolStripMenuItem_udp_dp_config.Size = new System.Drawing.Size(262, 22);
            this.toolStripMenuItem_udp_dp_config.Text = "Group UDP DPort Configuration";
            this.toolStripMenuItem_udp_dp_config.Click += new System.EventHandler(this.toolStripMenuItem_perport_group_config_Click);
            // 
            // toolStripMenuItem_udp_sp_config
            // 
            this.toolStripMenuItem_udp_sp_config.Name = "toolStripMenuItem_udp_sp_config";
            this.toolStripMenuItem_udp_sp_config.Size = new System.Drawing.Size(262, 22);
            this.toolStripMenuItem_udp_sp_config.Text = "Group UDP SPort Configuration";
            this.toolStripMenuItem_udp_sp_config.Click += new System.EventHandler(this.toolStripMenuItem_perport_group_config_Click);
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
            this.contextMenuStrip_group.Size = new System.Drawing.Size(125, 136);
            this.contextMenuStrip_group.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // ToolStripMenuItem_group_none
            // 
            this.ToolStripMenuItem_group_none.Name = "ToolStripMenuItem_group_none";
            this.ToolStripMenuItem_group_none.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_group_none.Text = "None";
            // 
            // ToolStripMenuItem_stream_group1
            // 
            this.ToolStripMenuItem_stream_group1.Name = "ToolStripMenuItem_stream_group1";
            this.ToolStripMenuItem_stream_group1.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_stream_group1.Text = "Group 1";
            // 
            // ToolStripMenuItem_stream_group2
            // 
            this.ToolStripMenuItem_stream_group2.Name = "ToolStripMenuItem_stream_group2";
            this.ToolStripMenuItem_stream_group2.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_stream_group2.Text = "Group 2";
            // 
            // ToolStripMenuItem_stream_group3
            // 
            this.ToolStripMenuItem_stream_group3.Name = "ToolStripMenuItem_stream_group3";
            this.ToolStripMenuItem_stream_group3.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_stream_group3.Text = "Group 3";
            // 
            // ToolStripMenuItem_stream_group4
            // 
            this.ToolStripMenuItem_stream_group4.Name = "ToolStripMenuItem_stream_group4";
            this.ToolStripMenuItem_stream_group4.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_stream_group4.Text = "Group 4";
            // 
            // ToolStripMenuItem_stream_group5
            // 
            this.ToolStripMenuItem_stream_group5.Name = "ToolStripMenuItem_stream_group5";
            this.ToolStripMenuItem_stream_group5.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_stream_group5.Text = "Group 5";
            // 
            // contextMenuStrip_group_tx
            // 
            this.contextMenuStrip_group_tx.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_tx_group1,
            this.ToolStripMenuItem_tx_group2,
            this.ToolStripMenuItem_tx_group3,
            this.ToolStripMenuItem_tx_group4,
            this.ToolStripMenuItem_tx_group5});
            this.contextMenuStrip_group_tx.Name = "contextMenuStrip_group_tx";
            this.contextMenuStrip_group_tx.Size = new System.Drawing.Size(153, 136);
            this.contextMenuStrip_group_tx.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // ToolStripMenuItem_tx_group1
            // 
            this.ToolStripMenuItem_tx_group1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_start_tx_group1,
            this.ToolStripMenuItem_stop_tx_group1});
            this.ToolStripMenuItem_tx_group1.Name = "ToolStripMenuItem_tx_group1";
            this.ToolStripMenuItem_tx_group1.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem_tx_group1.Text = "Group 1";
            this.ToolStripMenuItem_tx_group1.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // ToolStripMenuItem_start_tx_group1
            // 
            this.ToolStripMenuItem_start_tx_group1.Name = "ToolStripMenuItem_start_tx_group1";
            this.ToolStripMenuItem_start_tx_group1.Size = new System.Drawing.Size(157, 22);
            this.ToolStripMenuItem_start_tx_group1.Text = "Start Transmit";
            // 
            // ToolStripMenuItem_stop_tx_group1
            // 
            this.ToolStripMenuItem_stop_tx_group1.Name = "ToolStripMenuItem_stop_tx_group1";
            this.ToolStripMenuItem_stop_tx_group1.Size = new System.Drawing.Size(157, 22);
            this.ToolStripMenuItem_stop_tx_group1.Text = "Stop Transmit";
            // 
            // ToolStripMenuItem_tx_group2
            // 
            this.ToolStripMenuItem_tx_group2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_start_tx_group2,
            this.ToolStripMenuItem_stop_tx_group2});
            this.ToolStripMenuItem_tx_group2.Name = "ToolStripMenuItem_tx_group2";
            this.ToolStripMenuItem_tx_group2.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem_tx_group2.Text = "Group 2";
            this.ToolStripMenuItem_tx_group2.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // ToolStripMenuItem_start_tx_group2
            // 
            this.ToolStripMenuItem_start_tx_group2.Name = "ToolStripMenuItem_start_tx_group2";
            this.ToolStripMenuItem_start_tx_group2.Size = new System.Drawing.Size(157, 22);
            this.ToolStripMenuItem_start_tx_group2.Text = "Start Transmit";
            // 
            // ToolStripMenuItem_stop_tx_group2
            // 
            this.ToolStripMenuItem_stop_tx_group2.Name = "ToolStripMenuItem_stop_tx_group2";
            this.ToolStripMenuItem_stop_tx_group2.Size = new System.Drawing.Size(157, 22);
            this.ToolStripMenuItem_stop_tx_group2.Text = "Stop Transmit";
            // 
            // ToolStripMenuItem_tx_group3
            // 
            this.ToolStripMenuItem_tx_group3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_start_tx_group3,
            this.ToolStripMenuItem_stop_tx_group3});
            this.ToolStripMenuItem_tx_group3.Name = "ToolStripMenuItem_tx_group3";
            this.ToolStripMenuItem_tx_group3.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem_tx_group3.Text = "Group 3";
            this.ToolStripMenuItem_tx_group3.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // ToolStripMenuItem_start_tx_group3
            // 
            this.ToolStripMenuItem_start_tx_group3.Name = "ToolStripMenuItem_start_tx_group3";
            this.ToolStripMenuItem_start_tx_group3.Size = new System.Drawing.Size(157, 22);
            this.ToolStripMenuItem_start_tx_group3.Text = "Start Transmit";
            // 
            // ToolStripMenuItem_stop_tx_group3
            // 
            this.ToolStripMenuItem_stop_tx_group3.Name = "ToolStripMenuItem_stop_tx_group3";
            this.ToolStripMenuItem_stop_tx_group3.Size = new System.Drawing.Size(157, 22);
            this.ToolStripMenuItem_stop_tx_group3.Text = "Stop Transmit";
            // 
            // ToolStripMenuItem_tx_group4
            // 
            this.ToolStripMenuItem_tx_group4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_start_tx_group4,
            this.ToolStripMenuItem_stop_tx_group4});
            this.ToolStripMenuItem_tx_group4.Name = "ToolStripMenuItem_tx_group4";
            this.ToolStripMenuItem_tx_group4.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem_tx_group4.Text = "Group 4";
            this.ToolStripMenuItem_tx_group4.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // ToolStripMenuItem_start_tx_group4
            // 
            this.ToolStripMenuItem_start_tx_group4.Name = "ToolStripMenuItem_start_tx_group4";
            this.ToolStripMenuItem_start_tx_group4.Size = new System.Drawing.Size(157, 22);
            this.ToolStripMenuItem_start_tx_group4.Text = "Start Transmit";
            // 
            // ToolStripMenuItem_stop_tx_group4
            // 
            this.ToolStripMenuItem_stop_tx_group4.Name = "ToolStripMenuItem_stop_tx_group4";
            this.ToolStripMenuItem_stop_tx_group4.Size = new System.Drawing.Size(157, 22);
            this.ToolStripMenuItem_stop_tx_group4.Text = "Stop Transmit";
            // 
            // ToolStripMenuItem_tx_group5
            // 
            this.ToolStripMenuItem_tx_group5.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_start_tx_group5,
            this.ToolStripMenuItem_stop_tx_group5});
            this.ToolStripMenuItem_tx_group5.Name = "ToolStripMenuItem_tx_group5";
            this.ToolStripMenuItem_tx_group5.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem_tx_group5.Text = "Group 5";
            this.ToolStripMenuItem_tx_group5.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // ToolStripMenuItem_start_tx_group5
            // 
            this.ToolStripMenuItem_start_tx_group5.Name = "ToolStripMenuItem_start_tx_group5";
            this.ToolStripMenuItem_start_tx_group5.Size = new System.Drawing.Size(157, 22);
            this.ToolStripMenuItem_start_tx_group5.Text = "Start Transmit";
            // 
            // ToolStripMenuItem_stop_tx_group5
            // 
            this.ToolStripMenuItem_stop_tx_group5.Name = "ToolStripMenuItem_stop_tx_group5";
            this.ToolStripMenuItem_stop_tx_group5.Size = new System.Drawing.Size(157, 22);
            this.ToolStripMenuItem_stop_tx_group5.Text = "Stop Transmit";
            // 
            // BSTxStreamConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(840, 462);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel_top);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "BSTxStreamConfigForm";
            this.Text = "Stream Generation";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BSTxStreamConfigForm_FormClosing);
            this.Load += new System.EventHandler(this.BSTxStreamConfigForm_Load);
            this.panel_top.ResumeLayout(false);
            this.panel_top.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox_tx_control.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_tx_ctrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_tx_ctrl_Sheet1)).EndInit();
            this.groupBox_stream_setting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread_tx_stream)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread_tx_stream_Sheet1)).EndInit();
            this.contextMenuStrip_vid2.ResumeLayout(false);
            this.contextMenuStrip_tcp_dport.ResumeLayout(false);
            this.contextMenuStrip_tcp_sport.ResumeLayout(false);
            this.contextMenuStrip_udp_dport.ResumeLayout(false);
            this.contextMenuStrip_udp_sport.ResumeLayout(false);
            this.contextMenuStrip_dipv6.ResumeLayout(false);
            this.contextMenuStrip_error.ResumeLayout(false);
            this.contextMenuStrip_da.ResumeLayout(false);
            this.contextMenuStrip_sa.ResumeLayout(false);
            this.contextMenuStrip_vid1.ResumeLayout(false);
            this.contextMenuStrip_dipv4.ResumeLayout(false);
            this.contextMenuStrip_sipv4.ResumeLayout(false);
            this.contextMenuStrip_vid3.ResumeLayout(false);
            this.contextMenuStrip_sipv6.ResumeLayout(false);
            this.contextMenuStrip_frames.ResumeLayout(false);
            this.contextMenuStrip_ifg.ResumeLayout(false);
            this.contextMenuStrip_ibg.ResumeLayout(false);
            this.contextMenuStrip_utlization.ResumeLayout(false);
            this.contextMenuStrip_step.ResumeLayout(false);
            this.contextMenuStrip_payload.ResumeLayout(false);
            this.contextMenuStrip_line_rate.ResumeLayout(false);
            this.contextMenuStrip_pps.ResumeLayout(false);
            this.contextMenuStrip_alias.ResumeLayout(false);
            this.contextMenuStrip_check.ResumeLayout(false);
            this.contextMenuStrip_length.ResumeLayout(false);
            this.contextMenuStrip_xid.ResumeLayout(false);
            this.contextMenuStrip_tx_rate_control.ResumeLayout(false);
            this.contextMenuStrip_loop_time.ResumeLayout(false);
            this.contextMenuStrip_tx_pkt_mode.ResumeLayout(false);
            this.contextMenuStrip_tx_packets.ResumeLayout(false);
            this.contextMenuStrip_tx_time.ResumeLayout(false);
            this.contextMenuStrip_total_line_rate.ResumeLayout(false);
            this.contextMenuStrip_total_uti.ResumeLayout(false);
            this.contextMenuStrip_total_pps.ResumeLayout(false);
            this.contextMenuStrip_group_step_packet.ResumeLayout(false);
            this.contextMenuStrip_row_tx_stream.ResumeLayout(false);
            this.contextMenuStrip_row_tx_ctrl.ResumeLayout(false);
            this.contextMenuStrip_perport_group_config.ResumeLayout(false);
            this.contextMenuStrip_group.ResumeLayout(false);
            this.contextMenuStrip_group_tx.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.Label label_titel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_da;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_port_da_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_stream_da_config;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox_tx_control;
        private System.Windows.Forms.GroupBox groupBox_stream_setting;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_sa;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_port_sa_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_stream_sa_config;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_vid1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_port_vid1_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_stream_vid1_config;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_vid2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_port_vid2_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_stream_vid2_config;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_dipv4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_port_dip_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_stream_dip_config;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_sipv4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_port_sip_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_stream_sip_config;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_vid3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_port_vid3_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_stream_vid3_config;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_dipv6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_port_dipv6_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_stream_dipv6_config;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_sipv6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_port_sipv6_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_stream_sipv6_config;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_tcp_dport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_port_tcp_dport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_stream_tcp_dport;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_tcp_sport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_port_tcp_sport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_stream_tcp_sport;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_udp_dport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_port_udp_dport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_stream_udp_dport;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_udp_sport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_port_udp_sport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_stream_udp_sport;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_frames;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_frames;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_ifg;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ifg;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_ibg;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ibg;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_utlization;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_utlization;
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
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_pps;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_pps;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_alias;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_alias;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_error;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_no_error;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_crc_error;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_dribble_bits;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_alignment_error;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ipcs_error;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_check;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_enable_all;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_disable_all;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_invert_all;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_length;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_length;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_xid;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_port_xid_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_stream_xid_config;
        private System.Windows.Forms.ToolStripButton toolStripButton_default;
        private System.Windows.Forms.ToolStripButton toolStripButton_port_map;
        private System.Windows.Forms.ToolStripButton toolStripButton_port_reset;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton toolStripButton_collapse_all;
        private System.Windows.Forms.ToolStripButton toolStripButton_expand_all;
        private System.Windows.Forms.ToolStripButton toolStripButton_group_view;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripButton toolStripButton_add_stream;
        private System.Windows.Forms.ToolStripButton toolStripButton_del_stream;
        private System.Windows.Forms.ToolStripButton toolStripButton_traffic_flow;
        private System.Windows.Forms.ToolStripButton toolStripButton_view;
        private System.Windows.Forms.ToolStripButton toolStripButton_transit_to_arp;
        private System.Windows.Forms.ToolStripButton toolStripButton_get_dut_mac;
        private System.Windows.Forms.ToolStripButton toolStripButton_apply;
        private FarPoint.Win.Spread.FpSpread fpSpread_tx_ctrl;
        private FarPoint.Win.Spread.SheetView fpSpread_tx_ctrl_Sheet1;
        private CommonUse.Spread9.GroupTreeViewFpSpread cFpSpread_tx_stream;
        private FarPoint.Win.Spread.SheetView cFpSpread_tx_stream_Sheet1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_group;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_group_none;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_stream_group1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_stream_group2;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_stream_group3;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_stream_group4;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_stream_group5;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_group_tx;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_tx_group1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_start_tx_group1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_stop_tx_group1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_tx_group2;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_start_tx_group2;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_stop_tx_group2;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_tx_group3;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_start_tx_group3;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_stop_tx_group3;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_tx_group4;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_start_tx_group4;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_stop_tx_group4;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_tx_group5;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_start_tx_group5;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_stop_tx_group5;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_tx_rate_control;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_auto;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_manu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_capped;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_cluster_balance;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_loop_time;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_loop_time_1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_loop_time_01;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_loop_time_001;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_loop_time_0001;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_loop_time_00001;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_loop_time_000001;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_loop_time_0000001;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_tx_pkt_mode;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_continuous;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_pkt_mode;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_time_mode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_xid_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_enable_xtag;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_disable_xtag;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_invert_xtag;
        private System.Windows.Forms.ToolStripMenuItem enableXTAGToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_tx_packets;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_tx_packets;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_tx_time;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_tx_time;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_total_line_rate;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_total_line_rate;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_total_uti;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_total_uti;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_total_pps;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_total_pps;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_group_step_packet;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_grout_step_packet;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_row_tx_stream;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_duplicate;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_insert_stream;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_del_stream;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_del_oter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_enable_move;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_sel_all;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_cancel_all;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_row_tx_ctrl;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_copy_txctrl;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_paste_txctrl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_export_stream;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_import_stream;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_copy_stream;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_paste_stream;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_add;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_perport_group_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_port_name;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_alias_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_length_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_length_control;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_step_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_step_2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_step_3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_step_4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_step_5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_step_6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_step_7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_step_8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_payload_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_payload_all0;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_payload_increase;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_payload_decrease;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_payload_word_increase;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_payload_word_decrease;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_payload_55aa;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_payload_5555aaaa;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_payload_8081;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_payload_160161;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_payload_320321;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_payload_640641;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_payload_random;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_payload_all1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem32;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_line_rate_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_utilization_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_packet_rate_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem33;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ifg_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ibg_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_frames_config;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_append_crc;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_gen_error_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_enable_append_crc;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_disable_append_crc;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_invert_append_crc;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_no_err;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_crc_err;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_dribble_bit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_align_err;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ipcs_err;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem40;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_enable_vlan1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_disable_vlan1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_invert_vlan1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_vid1_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem19;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_enable_vlan2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_disable_vlan2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_invert_vlan2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_vid2_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem71;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_enable_vlan3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_disable_vlan3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_invert_vlan3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_vid3_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ipv4_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_enable_ipv4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_disable_ipv4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_invert_ipv4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_dipv4_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_sipv4_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ipv6_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_enable_ipv6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_disable_ipv6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_invert_ipv6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_dipv6_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_sipv6_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_tcp_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_enable_tcp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_disable_tcp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_invert_tcp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_tcp_dp_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_tcp_sp_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_udp_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_enable_udp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_disable_udp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_invert_udp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_udp_dp_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_udp_sp_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_select;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_select_enable;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_select_disable;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_select_invert;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_null_stream_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_null_stream_enalble;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_null_stream_disable;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_null_stream_invert;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_copy_sel_items;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem72;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_da_config;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_sa_config;
    }
}
