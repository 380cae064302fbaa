namespace FrameEditForm
{
    partial class FrameDataEditForm

    {
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox_l4 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_l4 = new System.Windows.Forms.TableLayoutPanel();
            this.radioButton_l4_none = new System.Windows.Forms.RadioButton();
            this.radioButton_l4_udp = new System.Windows.Forms.RadioButton();
            this.radioButton_l4_tcp = new System.Windows.Forms.RadioButton();
            this.radioButton_l4_icmp = new System.Windows.Forms.RadioButton();
            this.radioButton_l4_igmp = new System.Windows.Forms.RadioButton();
            this.radioButton_l4_icmpv6 = new System.Windows.Forms.RadioButton();
            this.groupBox_l3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_l3 = new System.Windows.Forms.TableLayoutPanel();
            this.radioButton_l3_none = new System.Windows.Forms.RadioButton();
            this.radioButton_l3_ipv6 = new System.Windows.Forms.RadioButton();
            this.radioButton_l3_ipv4 = new System.Windows.Forms.RadioButton();
            this.radioButton_l3_ipx = new System.Windows.Forms.RadioButton();
            this.radioButton_l3_pause = new System.Windows.Forms.RadioButton();
            this.radioButton_l3_arp = new System.Windows.Forms.RadioButton();
            this.radioButton_l3_rarp = new System.Windows.Forms.RadioButton();
            this.groupBox_tag = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_tag = new System.Windows.Forms.TableLayoutPanel();
            this.radioButton_tag_none = new System.Windows.Forms.RadioButton();
            this.radioButton_tag_vlan = new System.Windows.Forms.RadioButton();
            this.radioButton_tag_qinq = new System.Windows.Forms.RadioButton();
            this.radioButton_tag_mpls = new System.Windows.Forms.RadioButton();
            this.groupBox_l2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_l2 = new System.Windows.Forms.TableLayoutPanel();
            this.radioButton_l2_none = new System.Windows.Forms.RadioButton();
            this.radioButton_l2_ethII = new System.Windows.Forms.RadioButton();
            this.radioButton_l2_ipx = new System.Windows.Forms.RadioButton();
            this.radioButton_l2_udf = new System.Windows.Forms.RadioButton();
            this.tabControl_protocol = new System.Windows.Forms.TabControl();
            this.tabPage_l2_ethii = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel23 = new System.Windows.Forms.TableLayoutPanel();
            this.button_eth_da_broadcast = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.macTextBox_ehtii_sa = new CommonUse.Controls.MACTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.macTextBox_ehtii_da = new CommonUse.Controls.MACTextBox();
            this.tabPage_l2_ipx = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.button_l2_ipx_broadcast = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.macTextBox_l2_ipx_sa = new CommonUse.Controls.MACTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.macTextBox_l2_ipx_da = new CommonUse.Controls.MACTextBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel22 = new System.Windows.Forms.TableLayoutPanel();
            this.numericUpDown_l2_ipx_length = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.hexMaskedTextBox_dsap = new CommonUse.Controls.HexMaskedTextBox();
            this.hexMaskedTextBox_ssap = new CommonUse.Controls.HexMaskedTextBox();
            this.hexMaskedTextBox_ctrl_field = new CommonUse.Controls.HexMaskedTextBox();
            this.tabPage_vlan = new System.Windows.Forms.TabPage();
            this.groupBox_vlan_l3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.comboBox_vlan_pri_l3 = new System.Windows.Forms.ComboBox();
            this.comboBox_vlan_cfi_l3 = new System.Windows.Forms.ComboBox();
            this.numericUpDown_vlan_vid_l3 = new System.Windows.Forms.NumericUpDown();
            this.groupBox_vlan_l2 = new System.Windows.Forms.GroupBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.checkBox_enable_l3 = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.comboBox_vlan_pri_l2 = new System.Windows.Forms.ComboBox();
            this.comboBox_vlan_cfi_l2 = new System.Windows.Forms.ComboBox();
            this.numericUpDown_vlan_vid_l2 = new System.Windows.Forms.NumericUpDown();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.checkBox_enable_l2 = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBox_vlan_pri_l1 = new System.Windows.Forms.ComboBox();
            this.comboBox_vlan_cfi_l1 = new System.Windows.Forms.ComboBox();
            this.numericUpDown_vlan_vid_l1 = new System.Windows.Forms.NumericUpDown();
            this.tabPage_qinq = new System.Windows.Forms.TabPage();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.label26 = new System.Windows.Forms.Label();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.comboBox_qinq_pri_ctag = new System.Windows.Forms.ComboBox();
            this.comboBox_qinq_cfi_ctag = new System.Windows.Forms.ComboBox();
            this.numericUpDown_qinq_vid_ctag = new System.Windows.Forms.NumericUpDown();
            this.label25 = new System.Windows.Forms.Label();
            this.hexMaskedTextBox_qinq_etype_ctag = new CommonUse.Controls.HexMaskedTextBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.comboBox_qinq_pri_stag = new System.Windows.Forms.ComboBox();
            this.comboBox_qinq_cfi_stag = new System.Windows.Forms.ComboBox();
            this.numericUpDown_qinq_vid_stag = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.hexMaskedTextBox_qinq_etype_stag = new CommonUse.Controls.HexMaskedTextBox();
            this.tabPage_mpls = new System.Windows.Forms.TabPage();
            this.button_mpls_remove = new System.Windows.Forms.Button();
            this.button_mpls_append = new System.Windows.Forms.Button();
            this.cFpSpread_mpls = new FarPoint.Win.Spread.FpSpread();
            this.cFpSpread1_Sheet_mpls = new FarPoint.Win.Spread.SheetView();
            this.tabPage_ipv4 = new System.Windows.Forms.TabPage();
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
            this.groupBox32 = new System.Windows.Forms.GroupBox();
            this.label96 = new System.Windows.Forms.Label();
            this.groupBox31 = new System.Windows.Forms.GroupBox();
            this.checkBox_router_alert = new System.Windows.Forms.CheckBox();
            this.groupBox30 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel_ipv4_para = new System.Windows.Forms.FlowLayoutPanel();
            this.panel_diffserv = new System.Windows.Forms.Panel();
            this.tableLayoutPanel28 = new System.Windows.Forms.TableLayoutPanel();
            this.label89 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.textBox_ipv4_dscp_preview = new System.Windows.Forms.TextBox();
            this.hexMaskedTextBox_ipv4_dscp = new CommonUse.Controls.HexMaskedTextBox();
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
            this.ipTextBox_ipv4_dip = new CommonUse.Controls.IPTextBox();
            this.label82 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.ipTextBox_ipv4_sip = new CommonUse.Controls.IPTextBox();
            this.tabPage_ipv6 = new System.Windows.Forms.TabPage();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.numericUpDown_ipv6_traffic_class = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ipv6_hop_limit = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ipv6_flow_label = new System.Windows.Forms.NumericUpDown();
            this.comboBox_ipv6_next_header = new System.Windows.Forms.ComboBox();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel25 = new System.Windows.Forms.TableLayoutPanel();
            this.label28 = new System.Windows.Forms.Label();
            this.iPv6TextBox_ipv6_dip = new CommonUse.Controls.IPv6TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.iPv6TextBox_ipv6_sip = new CommonUse.Controls.IPv6TextBox();
            this.tabPage_arp = new System.Windows.Forms.TabPage();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.comboBox_arp_hardeare_type = new System.Windows.Forms.ComboBox();
            this.comboBox_arp_operation = new System.Windows.Forms.ComboBox();
            this.numericUpDown_arp_hw_add_len = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_arp_pro_add_len = new System.Windows.Forms.NumericUpDown();
            this.macTextBox_arp_sender_hw_add = new CommonUse.Controls.MACTextBox();
            this.ipTextBox_arp_sender_pro_add = new CommonUse.Controls.IPTextBox();
            this.macTextBox_arp_target_hw_add = new CommonUse.Controls.MACTextBox();
            this.ipTextBox_arp_target_pro_add = new CommonUse.Controls.IPTextBox();
            this.hexMaskedTextBox_arp_protocol_type = new CommonUse.Controls.HexMaskedTextBox();
            this.tabPage_rarp = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label105 = new System.Windows.Forms.Label();
            this.label106 = new System.Windows.Forms.Label();
            this.label107 = new System.Windows.Forms.Label();
            this.label108 = new System.Windows.Forms.Label();
            this.label109 = new System.Windows.Forms.Label();
            this.label110 = new System.Windows.Forms.Label();
            this.comboBox_rarp_hardeare_type = new System.Windows.Forms.ComboBox();
            this.comboBox_rarp_operation = new System.Windows.Forms.ComboBox();
            this.numericUpDown_rarp_hw_add_len = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_rarp_pro_add_len = new System.Windows.Forms.NumericUpDown();
            this.macTextBox_rarp_sender_hw_add = new CommonUse.Controls.MACTextBox();
            this.ipTextBox_rarp_sender_pro_add = new CommonUse.Controls.IPTextBox();
            this.macTextBox_rarp_target_hw_add = new CommonUse.Controls.MACTextBox();
            this.ipTextBox_rarp_target_pro_add = new CommonUse.Controls.IPTextBox();
            this.hexMaskedTextBox_rarp_protocol_type = new CommonUse.Controls.HexMaskedTextBox();
            this.tabPage_tcp = new System.Windows.Forms.TabPage();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBox_tcp_urgent = new System.Windows.Forms.CheckBox();
            this.checkBox_tcp_no_more_data = new System.Windows.Forms.CheckBox();
            this.checkBox_tcp_ack = new System.Windows.Forms.CheckBox();
            this.checkBox_tcp_push = new System.Windows.Forms.CheckBox();
            this.checkBox_tcp_syn_seq = new System.Windows.Forms.CheckBox();
            this.checkBox_tcp_reset_conn = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.numericUpDown_tcp_sp = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_tcp_dp = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_tcp_seq_number = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_tcp_ack_number = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_tcp_header_len = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_tcp_window = new System.Windows.Forms.NumericUpDown();
            this.comboBox_tcp_checksum = new System.Windows.Forms.ComboBox();
            this.numericUpDown_tcp_urgent_pointer = new System.Windows.Forms.NumericUpDown();
            this.tabPage_udp = new System.Windows.Forms.TabPage();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.numericUpDown_l4_udp_sp = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_l4_udp_dp = new System.Windows.Forms.NumericUpDown();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.numericUpDown_udp_len = new System.Windows.Forms.NumericUpDown();
            this.comboBox_udp_checksum = new System.Windows.Forms.ComboBox();
            this.tabPage_icmp = new System.Windows.Forms.TabPage();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.numericUpDown_icmp_code = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_icmp_id = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_icmp_seq = new System.Windows.Forms.NumericUpDown();
            this.comboBox_icmp_type = new System.Windows.Forms.ComboBox();


            this.tabPage_igmp = new System.Windows.Forms.TabPage();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel_igmp = new System.Windows.Forms.FlowLayoutPanel();
            this.panel_igmp_version = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label97 = new System.Windows.Forms.Label();
            this.comboBox_igmp_version = new System.Windows.Forms.ComboBox();
            this.panel_igmp_type_v0 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label98 = new System.Windows.Forms.Label();
            this.comboBox_igmp_type_v0 = new System.Windows.Forms.ComboBox();
            this.panel_igmp_type_v1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label99 = new System.Windows.Forms.Label();
            this.comboBox_igmp_type_v1 = new System.Windows.Forms.ComboBox();
            this.panel_igmp_type_v2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel24 = new System.Windows.Forms.TableLayoutPanel();
            this.label100 = new System.Windows.Forms.Label();
            this.comboBox_igmp_type_v2 = new System.Windows.Forms.ComboBox();
            this.panel_igmp_code = new System.Windows.Forms.Panel();
            this.tableLayoutPanel30 = new System.Windows.Forms.TableLayoutPanel();
            this.label101 = new System.Windows.Forms.Label();
            this.numericUpDown_igmp_code = new System.Windows.Forms.NumericUpDown();
            this.panel_igmp_indentifier = new System.Windows.Forms.Panel();
            this.tableLayoutPanel31 = new System.Windows.Forms.TableLayoutPanel();
            this.label102 = new System.Windows.Forms.Label();
            this.hexMaskedTextBox_igmp_identifier = new CommonUse.Controls.HexMaskedTextBox();
            this.panel_igmp_group_add = new System.Windows.Forms.Panel();
            this.tableLayoutPanel32 = new System.Windows.Forms.TableLayoutPanel();
            this.label103 = new System.Windows.Forms.Label();
            this.ipTextBox_igmp_group_add = new CommonUse.Controls.IPTextBox();
            this.panel_igmp_access_key = new System.Windows.Forms.Panel();
            this.tableLayoutPanel33 = new System.Windows.Forms.TableLayoutPanel();
            this.label104 = new System.Windows.Forms.Label();
            this.hexMaskedTextBox_igmp_access_key = new CommonUse.Controls.HexMaskedTextBox();
            this.panel_igmp_max_response_time = new System.Windows.Forms.Panel();
            this.tableLayoutPanel34 = new System.Windows.Forms.TableLayoutPanel();
            this.label60 = new System.Windows.Forms.Label();
            this.numericUpDown_igmp_max_response_time = new System.Windows.Forms.NumericUpDown();
            

            this.tabPage_pause = new System.Windows.Forms.TabPage();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel18 = new System.Windows.Forms.TableLayoutPanel();
            this.label64 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.numericUpDown_pause = new System.Windows.Forms.NumericUpDown();
            this.hexMaskedTextBox_pause_type = new CommonUse.Controls.HexMaskedTextBox();
            this.hexMaskedTextBox_pause_opcode = new CommonUse.Controls.HexMaskedTextBox();

            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel17 = new System.Windows.Forms.TableLayoutPanel();
            this.macTextBox_pause_sa = new CommonUse.Controls.MACTextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.macTextBox_pause_da = new CommonUse.Controls.MACTextBox();
            this.tabPage_l3_ipx = new System.Windows.Forms.TabPage();
            this.groupBox27 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel20 = new System.Windows.Forms.TableLayoutPanel();
            this.label69 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.macTextBox_l3_ipx_src_node = new CommonUse.Controls.MACTextBox();
            this.macTextBox_l3_ipx_des_node = new CommonUse.Controls.MACTextBox();
            this.numericUpDown_l3_ipx_len = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_l3_ipx_tx_ctrl = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_l3_ipx_type = new System.Windows.Forms.NumericUpDown();
            this.ipTextBox_l3_ipx_des_net = new CommonUse.Controls.IPTextBox();
            this.ipTextBox_l3_ipx_src_net = new CommonUse.Controls.IPTextBox();
            this.groupBox26 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel19 = new System.Windows.Forms.TableLayoutPanel();
            this.macTextBox_l3_ipx_sa = new CommonUse.Controls.MACTextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.macTextBox_l3_ipx_da = new CommonUse.Controls.MACTextBox();
            this.tabPage_icmpv6 = new System.Windows.Forms.TabPage();
            this.groupBox28 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel21 = new System.Windows.Forms.TableLayoutPanel();
            this.label76 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.numericUpDown_icmpv6_id = new System.Windows.Forms.NumericUpDown();
            this.comboBox_icmpv6_type = new System.Windows.Forms.ComboBox();
            this.label79 = new System.Windows.Forms.Label();
            this.numericUpDown_icmpv6_code = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_icmpv6_seq = new System.Windows.Forms.NumericUpDown();
            this.tabPage_udf = new System.Windows.Forms.TabPage();
            this.hexBox_udf = new Be.Windows.Forms.HexBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.button_udf_len_set = new System.Windows.Forms.Button();
            this.numericUpDown_udf_len = new System.Windows.Forms.NumericUpDown();
            this.label80 = new System.Windows.Forms.Label();
            this.tabPage_frame_view = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeView_protocol = new System.Windows.Forms.TreeView();
            this.hexBox_payload = new Be.Windows.Forms.HexBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_load = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_set_to_default = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_to_udf = new System.Windows.Forms.ToolStripButton();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox_l4.SuspendLayout();
            this.tableLayoutPanel_l4.SuspendLayout();
            this.groupBox_l3.SuspendLayout();
            this.tableLayoutPanel_l3.SuspendLayout();
            this.groupBox_tag.SuspendLayout();
            this.tableLayoutPanel_tag.SuspendLayout();
            this.groupBox_l2.SuspendLayout();
            this.tableLayoutPanel_l2.SuspendLayout();
            this.tabControl_protocol.SuspendLayout();
            this.tabPage_l2_ethii.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tableLayoutPanel23.SuspendLayout();
            this.tabPage_l2_ipx.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tableLayoutPanel22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_l2_ipx_length)).BeginInit();
            this.tabPage_vlan.SuspendLayout();
            this.groupBox_vlan_l3.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_vlan_vid_l3)).BeginInit();
            this.groupBox_vlan_l2.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_vlan_vid_l2)).BeginInit();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_vlan_vid_l1)).BeginInit();
            this.tabPage_qinq.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_qinq_vid_ctag)).BeginInit();
            this.groupBox13.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_qinq_vid_stag)).BeginInit();
            this.tabPage_mpls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread_mpls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread1_Sheet_mpls)).BeginInit();
            this.tabPage_ipv4.SuspendLayout();
            this.panel_not_diffserv.SuspendLayout();
            this.tableLayoutPanel27.SuspendLayout();
            this.groupBox32.SuspendLayout();
            this.groupBox31.SuspendLayout();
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
            this.tabPage_ipv6.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ipv6_traffic_class)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ipv6_hop_limit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ipv6_flow_label)).BeginInit();
            this.groupBox16.SuspendLayout();
            this.tableLayoutPanel25.SuspendLayout();
            this.tabPage_arp.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_arp_hw_add_len)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_arp_pro_add_len)).BeginInit();
            this.tabPage_rarp.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rarp_hw_add_len)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rarp_pro_add_len)).BeginInit();
            this.tabPage_tcp.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tcp_sp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tcp_dp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tcp_seq_number)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tcp_ack_number)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tcp_header_len)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tcp_window)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tcp_urgent_pointer)).BeginInit();
            this.tabPage_udp.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_l4_udp_sp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_l4_udp_dp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_udp_len)).BeginInit();
            this.tabPage_icmp.SuspendLayout();
            this.groupBox22.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_icmp_code)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_icmp_id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_icmp_seq)).BeginInit();
            this.tabPage_igmp.SuspendLayout();
            this.groupBox23.SuspendLayout();
            this.flowLayoutPanel_igmp.SuspendLayout();
            this.panel_igmp_version.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel_igmp_type_v0.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel_igmp_type_v1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel_igmp_type_v2.SuspendLayout();
            this.tableLayoutPanel24.SuspendLayout();
            this.panel_igmp_code.SuspendLayout();
            this.tableLayoutPanel30.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_igmp_code)).BeginInit();
            this.panel_igmp_indentifier.SuspendLayout();
            this.tableLayoutPanel31.SuspendLayout();
            this.panel_igmp_group_add.SuspendLayout();
            this.tableLayoutPanel32.SuspendLayout();
            this.panel_igmp_access_key.SuspendLayout();
            this.tableLayoutPanel33.SuspendLayout();
            this.panel_igmp_max_response_time.SuspendLayout();
            this.tableLayoutPanel34.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_igmp_max_response_time)).BeginInit();
            this.tabPage_pause.SuspendLayout();
            this.groupBox25.SuspendLayout();
            this.tableLayoutPanel18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pause)).BeginInit();
            this.groupBox24.SuspendLayout();
            this.tableLayoutPanel17.SuspendLayout();
            this.tabPage_l3_ipx.SuspendLayout();
            this.groupBox27.SuspendLayout();
            this.tableLayoutPanel20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_l3_ipx_len)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_l3_ipx_tx_ctrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_l3_ipx_type)).BeginInit();
            this.groupBox26.SuspendLayout();
            this.tableLayoutPanel19.SuspendLayout();
            this.tabPage_icmpv6.SuspendLayout();
            this.groupBox28.SuspendLayout();
            this.tableLayoutPanel21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_icmpv6_id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_icmpv6_code)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_icmpv6_seq)).BeginInit();
            this.tabPage_udf.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_udf_len)).BeginInit();
            this.tabPage_frame_view.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();

            //
            // panel2
            //
            this.panel2.Controls.Add(this.button_cancel);
            this.panel2.Controls.Add(this.button_ok);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 466);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1226, 31);
            this.panel2.TabIndex = 5;
            //
            // button_cancel
            //
            this.button_cancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_cancel.Location = new System.Drawing.Point(626, 2);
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
            this.button_ok.Location = new System.Drawing.Point(512, 2);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(87, 27);
            this.button_ok.TabIndex = 10;
            this.button_ok.Text = "Apply";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            //
            // panel1
            //
            this.panel1.Controls.Add(this.groupBox_l4);
            this.panel1.Controls.Add(this.groupBox_l3);
            this.panel1.Controls.Add(this.groupBox_tag);
            this.panel1.Controls.Add(this.groupBox_l2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(201, 441);
            this.panel1.TabIndex = 7;

            //
            // groupBox_l4
            //
            this.groupBox_l4.Controls.Add(this.tableLayoutPanel_l4);
            this.groupBox_l4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_l4.Location = new System.Drawing.Point(0, 257);
            this.groupBox_l4.Name = "groupBox_l4";
            this.groupBox_l4.Size = new System.Drawing.Size(201, 96);
            this.groupBox_l4.TabIndex = 3;
            this.groupBox_l4.TabStop = false;
            this.groupBox_l4.Text = "Layer 4 Header";
            //
            // tableLayoutPanel_l4
            //
            this.tableLayoutPanel_l4.ColumnCount = 2;
            this.tableLayoutPanel_l4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_l4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.tableLayoutPanel_l4.Controls.Add(this.radioButton_l4_none, 0, 0);
            this.tableLayoutPanel_l4.Controls.Add(this.radioButton_l4_udp, 0, 2);
            this.tableLayoutPanel_l4.Controls.Add(this.radioButton_l4_tcp, 0, 1);
            this.tableLayoutPanel_l4.Controls.Add(this.radioButton_l4_icmp, 1, 0);
            this.tableLayoutPanel_l4.Controls.Add(this.radioButton_l4_igmp, 1, 1);
            this.tableLayoutPanel_l4.Controls.Add(this.radioButton_l4_icmpv6, 1, 2);
            this.tableLayoutPanel_l4.Font = new System.Drawing.Font("Tahoma", 8F);
            this.tableLayoutPanel_l4.Location = new System.Drawing.Point(7, 15);
            this.tableLayoutPanel_l4.Name = "tableLayoutPanel_l4";
            this.tableLayoutPanel_l4.RowCount = 3;
            this.tableLayoutPanel_l4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel_l4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel_l4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel_l4.Size = new System.Drawing.Size(182, 76);
            this.tableLayoutPanel_l4.TabIndex = 7;
            //
            // radioButton_l4_none
            //
            this.radioButton_l4_none.AutoSize = true;
            this.radioButton_l4_none.Location = new System.Drawing.Point(3, 3);
            this.radioButton_l4_none.Name = "radioButton_l4_none";
            this.radioButton_l4_none.Size = new System.Drawing.Size(50, 17);
            this.radioButton_l4_none.TabIndex = 0;
            this.radioButton_l4_none.TabStop = true;
            this.radioButton_l4_none.Text = "None";
            this.radioButton_l4_none.UseVisualStyleBackColor = true;
            this.radioButton_l4_none.CheckedChanged += new System.EventHandler(this.RadioButton_Click_L4);
            this.radioButton_l4_none.Click += new System.EventHandler(this.ChangeUI);
            //
            // radioButton_l4_udp
            //
            this.radioButton_l4_udp.AutoSize = true;
            this.radioButton_l4_udp.Location = new System.Drawing.Point(3, 53);
            this.radioButton_l4_udp.Name = "radioButton_l4_udp";
            this.radioButton_l4_udp.Size = new System.Drawing.Size(59, 17);
            this.radioButton_l4_udp.TabIndex = 2;
            this.radioButton_l4_udp.TabStop = true;
            this.radioButton_l4_udp.Text = "UDP/IP";
            this.radioButton_l4_udp.UseVisualStyleBackColor = true;
            this.radioButton_l4_udp.CheckedChanged += new System.EventHandler(this.RadioButton_Click_L4);
            this.radioButton_l4_udp.Click += new System.EventHandler(this.ChangeUI);
            //
            // radioButton_l4_tcp
            //
            this.radioButton_l4_tcp.AutoSize = true;
            this.radioButton_l4_tcp.Location = new System.Drawing.Point(3, 28);
            this.radioButton_l4_tcp.Name = "radioButton_l4_tcp";
            this.radioButton_l4_tcp.Size = new System.Drawing.Size(58, 17);
            this.radioButton_l4_tcp.TabIndex = 1;
            this.radioButton_l4_tcp.TabStop = true;
            this.radioButton_l4_tcp.Text = "TCP/IP";
            this.radioButton_l4_tcp.UseVisualStyleBackColor = true;
            this.radioButton_l4_tcp.CheckedChanged += new System.EventHandler(this.RadioButton_Click_L4);
            this.radioButton_l4_tcp.Click += new System.EventHandler(this.ChangeUI);
            //
            // radioButton_l4_icmp
            //
            this.radioButton_l4_icmp.AutoSize = true;
            this.radioButton_l4_icmp.Location = new System.Drawing.Point(94, 3);
            this.radioButton_l4_icmp.Name = "radioButton_l4_icmp";
            this.radioButton_l4_icmp.Size = new System.Drawing.Size(64, 17);
            this.radioButton_l4_icmp.TabIndex = 3;
            this.radioButton_l4_icmp.TabStop = true;
            this.radioButton_l4_icmp.Text = "ICMP/IP";
            this.radioButton_l4_icmp.UseVisualStyleBackColor = true;
            this.radioButton_l4_icmp.CheckedChanged += new System.EventHandler(this.RadioButton_Click_L4);
            this.radioButton_l4_icmp.Click += new System.EventHandler(this.ChangeUI);
            //
            // radioButton_l4_igmp
            //
            this.radioButton_l4_igmp.AutoSize = true;
            this.radioButton_l4_igmp.Location = new System.Drawing.Point(94, 28);
            this.radioButton_l4_igmp.Name = "radioButton_l4_igmp";
            this.radioButton_l4_igmp.Size = new System.Drawing.Size(64, 17);
            this.radioButton_l4_igmp.TabIndex = 5;
            this.radioButton_l4_igmp.TabStop = true;
            this.radioButton_l4_igmp.Text = "IGMP/IP";
            this.radioButton_l4_igmp.UseVisualStyleBackColor = true;
            this.radioButton_l4_igmp.CheckedChanged += new System.EventHandler(this.RadioButton_Click_L4);
            this.radioButton_l4_igmp.Click += new System.EventHandler(this.ChangeUI);
            //
            // radioButton_l4_icmpv6
            //
            this.radioButton_l4_icmpv6.AutoSize = true;
            this.radioButton_l4_icmpv6.Location = new System.Drawing.Point(94, 53);
            this.radioButton_l4_icmpv6.Name = "radioButton_l4_icmpv6";
            this.radioButton_l4_icmpv6.Size = new System.Drawing.Size(62, 17);
            this.radioButton_l4_icmpv6.TabIndex = 4;
            this.radioButton_l4_icmpv6.TabStop = true;
            this.radioButton_l4_icmpv6.Text = "ICMPv6";
            this.radioButton_l4_icmpv6.UseVisualStyleBackColor = true;
            this.radioButton_l4_icmpv6.CheckedChanged += new System.EventHandler(this.RadioButton_Click_L4);
            this.radioButton_l4_icmpv6.Click += new System.EventHandler(this.ChangeUI);

            //
            // groupBox_l3
            //
            this.groupBox_l3.Controls.Add(this.tableLayoutPanel_l3);
            this.groupBox_l3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_l3.Location = new System.Drawing.Point(0, 142);
            this.groupBox_l3.Name = "groupBox_l3";
            this.groupBox_l3.Size = new System.Drawing.Size(201, 115);
            this.groupBox_l3.TabIndex = 2;
            this.groupBox_l3.TabStop = false;
            this.groupBox_l3.Text = "Layer 3 Header";
            //
            // tableLayoutPanel_l3
            //
            this.tableLayoutPanel_l3.ColumnCount = 2;
            this.tableLayoutPanel_l3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_l3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tableLayoutPanel_l3.Controls.Add(this.radioButton_l3_none, 0, 0);
            this.tableLayoutPanel_l3.Controls.Add(this.radioButton_l3_ipv6, 0, 2);
            this.tableLayoutPanel_l3.Controls.Add(this.radioButton_l3_ipv4, 0, 1);
            this.tableLayoutPanel_l3.Controls.Add(this.radioButton_l3_ipx, 1, 1);
            this.tableLayoutPanel_l3.Controls.Add(this.radioButton_l3_pause, 1, 2);
            this.tableLayoutPanel_l3.Controls.Add(this.radioButton_l3_arp, 0, 3);
            this.tableLayoutPanel_l3.Controls.Add(this.radioButton_l3_rarp, 1, 0);
            this.tableLayoutPanel_l3.Font = new System.Drawing.Font("Tahoma", 8F);
            this.tableLayoutPanel_l3.Location = new System.Drawing.Point(7, 14);
            this.tableLayoutPanel_l3.Name = "tableLayoutPanel_l3";
            this.tableLayoutPanel_l3.RowCount = 4;
            this.tableLayoutPanel_l3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel_l3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel_l3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel_l3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel_l3.Size = new System.Drawing.Size(182, 95);
            this.tableLayoutPanel_l3.TabIndex = 6;
            //
            // radioButton_l3_none
            //
            this.radioButton_l3_none.AutoSize = true;
            this.radioButton_l3_none.Location = new System.Drawing.Point(3, 3);
            this.radioButton_l3_none.Name = "radioButton_l3_none";
            this.radioButton_l3_none.Size = new System.Drawing.Size(50, 17);
            this.radioButton_l3_none.TabIndex = 0;
            this.radioButton_l3_none.TabStop = true;
            this.radioButton_l3_none.Text = "None";
            this.radioButton_l3_none.UseVisualStyleBackColor = true;
            this.radioButton_l3_none.CheckedChanged += new System.EventHandler(this.RadioButton_Click_L3);
            this.radioButton_l3_none.Click += new System.EventHandler(this.ChangeUI);
            //
            // radioButton_l3_ipv6
            //
            this.radioButton_l3_ipv6.AutoSize = true;
            this.radioButton_l3_ipv6.Location = new System.Drawing.Point(3, 49);
            this.radioButton_l3_ipv6.Name = "radioButton_l3_ipv6";
            this.radioButton_l3_ipv6.Size = new System.Drawing.Size(47, 17);
            this.radioButton_l3_ipv6.TabIndex = 2;
            this.radioButton_l3_ipv6.TabStop = true;
            this.radioButton_l3_ipv6.Text = "IPv6";
            this.radioButton_l3_ipv6.UseVisualStyleBackColor = true;
            this.radioButton_l3_ipv6.CheckedChanged += new System.EventHandler(this.RadioButton_Click_L3);
            this.radioButton_l3_ipv6.Click += new System.EventHandler(this.ChangeUI);
            //
            // radioButton_l3_ipv4
            //
            this.radioButton_l3_ipv4.AutoSize = true;
            this.radioButton_l3_ipv4.Location = new System.Drawing.Point(3, 26);
            this.radioButton_l3_ipv4.Name = "radioButton_l3_ipv4";
            this.radioButton_l3_ipv4.Size = new System.Drawing.Size(47, 17);
            this.radioButton_l3_ipv4.TabIndex = 1;
            this.radioButton_l3_ipv4.TabStop = true;
            this.radioButton_l3_ipv4.Text = "IPv4";
            this.radioButton_l3_ipv4.UseVisualStyleBackColor = true;
            this.radioButton_l3_ipv4.CheckedChanged += new System.EventHandler(this.RadioButton_Click_L3);
            this.radioButton_l3_ipv4.Click += new System.EventHandler(this.ChangeUI);
            //
            // radioButton_l3_ipx
            //
            this.radioButton_l3_ipx.AutoSize = true;
            this.radioButton_l3_ipx.Location = new System.Drawing.Point(93, 26);
            this.radioButton_l3_ipx.Name = "radioButton_l3_ipx";
            this.radioButton_l3_ipx.Size = new System.Drawing.Size(41, 17);
            this.radioButton_l3_ipx.TabIndex = 5;
            this.radioButton_l3_ipx.TabStop = true;
            this.radioButton_l3_ipx.Text = "IPX";
            this.radioButton_l3_ipx.UseVisualStyleBackColor = true;
            this.radioButton_l3_ipx.CheckedChanged += new System.EventHandler(this.RadioButton_Click_L3);
            this.radioButton_l3_ipx.Click += new System.EventHandler(this.ChangeUI);
            //
            // radioButton_l3_pause
            //
            this.radioButton_l3_pause.AutoSize = true;
            this.radioButton_l3_pause.Location = new System.Drawing.Point(93, 49);
            this.radioButton_l3_pause.Name = "radioButton_l3_pause";
            this.radioButton_l3_pause.Size = new System.Drawing.Size(54, 17);
            this.radioButton_l3_pause.TabIndex = 4;
            this.radioButton_l3_pause.TabStop = true;
            this.radioButton_l3_pause.Text = "Pause";
            this.radioButton_l3_pause.UseVisualStyleBackColor = true;
            this.radioButton_l3_pause.CheckedChanged += new System.EventHandler(this.RadioButton_Click_L3);
            this.radioButton_l3_pause.Click += new System.EventHandler(this.ChangeUI);
            //
            // radioButton_l3_arp
            //
            this.radioButton_l3_arp.AutoSize = true;
            this.radioButton_l3_arp.Location = new System.Drawing.Point(3, 72);
            this.radioButton_l3_arp.Name = "radioButton_l3_arp";
            this.radioButton_l3_arp.Size = new System.Drawing.Size(45, 17);
            this.radioButton_l3_arp.TabIndex = 3;
            this.radioButton_l3_arp.TabStop = true;
            this.radioButton_l3_arp.Text = "ARP";
            this.radioButton_l3_arp.UseVisualStyleBackColor = true;
            this.radioButton_l3_arp.CheckedChanged += new System.EventHandler(this.RadioButton_Click_L3);
            this.radioButton_l3_arp.Click += new System.EventHandler(this.ChangeUI);
            //
            // radioButton_l3_rarp
            //
            this.radioButton_l3_rarp.AutoSize = true;
            this.radioButton_l3_rarp.Location = new System.Drawing.Point(93, 3);
            this.radioButton_l3_rarp.Name = "radioButton_l3_rarp";
            this.radioButton_l3_rarp.Size = new System.Drawing.Size(52, 17);
            this.radioButton_l3_rarp.TabIndex = 6;
            this.radioButton_l3_rarp.TabStop = true;
            this.radioButton_l3_rarp.Text = "RARP";
            this.radioButton_l3_rarp.UseVisualStyleBackColor = true;

            //
            // groupBox_tag
            //
            this.groupBox_tag.Controls.Add(this.tableLayoutPanel_tag);
            this.groupBox_tag.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_tag.Location = new System.Drawing.Point(0, 71);
            this.groupBox_tag.Name = "groupBox_tag";
            this.groupBox_tag.Size = new System.Drawing.Size(201, 71);
            this.groupBox_tag.TabIndex = 1;
            this.groupBox_tag.TabStop = false;
            this.groupBox_tag.Text = "Tags";
            //
            // tableLayoutPanel_tag
            //
            this.tableLayoutPanel_tag.ColumnCount = 2;
            this.tableLayoutPanel_tag.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_tag.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
            this.tableLayoutPanel_tag.Controls.Add(this.radioButton_tag_none, 0, 0);
            this.tableLayoutPanel_tag.Controls.Add(this.radioButton_tag_vlan, 0, 1);
            this.tableLayoutPanel_tag.Controls.Add(this.radioButton_tag_qinq, 1, 0);
            this.tableLayoutPanel_tag.Controls.Add(this.radioButton_tag_mpls, 1, 1);
            this.tableLayoutPanel_tag.Font = new System.Drawing.Font("Tahoma", 8F);
            this.tableLayoutPanel_tag.Location = new System.Drawing.Point(7, 16);
            this.tableLayoutPanel_tag.Name = "tableLayoutPanel_tag";
            this.tableLayoutPanel_tag.RowCount = 2;
            this.tableLayoutPanel_tag.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel_tag.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel_tag.Size = new System.Drawing.Size(183, 50);
            this.tableLayoutPanel_tag.TabIndex = 5;
            //
            // radioButton_tag_none
            //
            this.radioButton_tag_none.AutoSize = true;
            this.radioButton_tag_none.Location = new System.Drawing.Point(3, 3);
            this.radioButton_tag_none.Name = "radioButton_tag_none";
            this.radioButton_tag_none.Size = new System.Drawing.Size(50, 17);
            this.radioButton_tag_none.TabIndex = 0;
            this.radioButton_tag_none.TabStop = true;
            this.radioButton_tag_none.Text = "None";
            this.radioButton_tag_none.UseVisualStyleBackColor = true;
            this.radioButton_tag_none.CheckedChanged += new System.EventHandler(this.RadioButton_Click_Tag);
            this.radioButton_tag_none.Click += new System.EventHandler(this.ChangeUI);
            //
            // radioButton_tag_vlan
            //
            this.radioButton_tag_vlan.AutoSize = true;
            this.radioButton_tag_vlan.Location = new System.Drawing.Point(3, 28);
            this.radioButton_tag_vlan.Name = "radioButton_tag_vlan";
            this.radioButton_tag_vlan.Size = new System.Drawing.Size(50, 17);
            this.radioButton_tag_vlan.TabIndex = 1;
            this.radioButton_tag_vlan.TabStop = true;
            this.radioButton_tag_vlan.Text = "VLAN";
            this.radioButton_tag_vlan.UseVisualStyleBackColor = true;
            this.radioButton_tag_vlan.CheckedChanged += new System.EventHandler(this.RadioButton_Click_Tag);
            this.radioButton_tag_vlan.Click += new System.EventHandler(this.ChangeUI);
            //
            // radioButton_tag_qinq
            //
            this.radioButton_tag_qinq.AutoSize = true;
            this.radioButton_tag_qinq.Location = new System.Drawing.Point(93, 3);
            this.radioButton_tag_qinq.Name = "radioButton_tag_qinq";
            this.radioButton_tag_qinq.Size = new System.Drawing.Size(57, 17);
            this.radioButton_tag_qinq.TabIndex = 2;
            this.radioButton_tag_qinq.TabStop = true;
            this.radioButton_tag_qinq.Text = "Q-in-Q";
            this.radioButton_tag_qinq.UseVisualStyleBackColor = true;
            this.radioButton_tag_qinq.CheckedChanged += new System.EventHandler(this.RadioButton_Click_Tag);
            this.radioButton_tag_qinq.Click += new System.EventHandler(this.ChangeUI);
            //
            // radioButton_tag_mpls
            //
            this.radioButton_tag_mpls.AutoSize = true;
            this.radioButton_tag_mpls.Location = new System.Drawing.Point(93, 28);
            this.radioButton_tag_mpls.Name = "radioButton_tag_mpls";
            this.radioButton_tag_mpls.Size = new System.Drawing.Size(50, 17);
            this.radioButton_tag_mpls.TabIndex = 3;
            this.radioButton_tag_mpls.TabStop = true;
            this.radioButton_tag_mpls.Text = "MPLS";
            this.radioButton_tag_mpls.UseVisualStyleBackColor = true;
            this.radioButton_tag_mpls.CheckedChanged += new System.EventHandler(this.RadioButton_Click_Tag);
            this.radioButton_tag_mpls.Click += new System.EventHandler(this.ChangeUI);

            //
            // groupBox_l2
            //
            this.groupBox_l2.Controls.Add(this.tableLayoutPanel_l2);
            this.groupBox_l2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_l2.Location = new System.Drawing.Point(0, 0);
            this.groupBox_l2.Name = "groupBox_l2";
            this.groupBox_l2.Size = new System.Drawing.Size(201, 71);
            this.groupBox_l2.TabIndex = 0;
            this.groupBox_l2.TabStop = false;
            this.groupBox_l2.Text = "Link Layer Type";
            //
            // tableLayoutPanel_l2
            //
            this.tableLayoutPanel_l2.ColumnCount = 2;
            this.tableLayoutPanel_l2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel_l2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel_l2.Controls.Add(this.radioButton_l2_none, 0, 0);
            this.tableLayoutPanel_l2.Controls.Add(this.radioButton_l2_ethII, 0, 1);
            this.tableLayoutPanel_l2.Controls.Add(this.radioButton_l2_ipx, 1, 0);
            this.tableLayoutPanel_l2.Controls.Add(this.radioButton_l2_udf, 1, 1);
            this.tableLayoutPanel_l2.Font = new System.Drawing.Font("Tahoma", 8F);
            this.tableLayoutPanel_l2.Location = new System.Drawing.Point(7, 17);
            this.tableLayoutPanel_l2.Name = "tableLayoutPanel_l2";
            this.tableLayoutPanel_l2.RowCount = 2;
            this.tableLayoutPanel_l2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_l2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_l2.Size = new System.Drawing.Size(183, 50);
            this.tableLayoutPanel_l2.TabIndex = 4;
            //
            // radioButton_l2_none
            //
            this.radioButton_l2_none.AutoSize = true;
            this.radioButton_l2_none.Location = new System.Drawing.Point(3, 3);
            this.radioButton_l2_none.Name = "radioButton_l2_none";
            this.radioButton_l2_none.Size = new System.Drawing.Size(50, 17);
            this.radioButton_l2_none.TabIndex = 0;
            this.radioButton_l2_none.TabStop = true;
            this.radioButton_l2_none.Text = "None";
            this.radioButton_l2_none.UseVisualStyleBackColor = true;
            this.radioButton_l2_none.CheckedChanged += new System.EventHandler(this.RadioButton_Click_L2);
            this.radioButton_l2_none.Click += new System.EventHandler(this.ChangeUI);
            //
            // radioButton_l2_ethII
            //
            this.radioButton_l2_ethII.AutoSize = true;
            this.radioButton_l2_ethII.Location = new System.Drawing.Point(3, 28);
            this.radioButton_l2_ethII.Name = "radioButton_l2_ethII";
            this.radioButton_l2_ethII.Size = new System.Drawing.Size(78, 17);
            this.radioButton_l2_ethII.TabIndex = 1;
            this.radioButton_l2_ethII.TabStop = true;
            this.radioButton_l2_ethII.Text = "Ethernet II";
            this.radioButton_l2_ethII.UseVisualStyleBackColor = true;
            this.radioButton_l2_ethII.CheckedChanged += new System.EventHandler(this.RadioButton_Click_L2);
            this.radioButton_l2_ethII.Click += new System.EventHandler(this.ChangeUI);
            //
            // radioButton_l2_ipx
            //
            this.radioButton_l2_ipx.AutoSize = true;
            this.radioButton_l2_ipx.Location = new System.Drawing.Point(93, 3);
            this.radioButton_l2_ipx.Name = "radioButton_l2_ipx";
            this.radioButton_l2_ipx.Size = new System.Drawing.Size(41, 17);
            this.radioButton_l2_ipx.TabIndex = 2;
            this.radioButton_l2_ipx.TabStop = true;
            this.radioButton_l2_ipx.Text = "IPX";
            this.radioButton_l2_ipx.UseVisualStyleBackColor = true;
            this.radioButton_l2_ipx.CheckedChanged += new System.EventHandler(this.RadioButton_Click_L2);
            this.radioButton_l2_ipx.Click += new System.EventHandler(this.ChangeUI);
            //
            // radioButton_l2_udf
            //
            this.radioButton_l2_udf.AutoSize = true;
            this.radioButton_l2_udf.Location = new System.Drawing.Point(93, 28);
            this.radioButton_l2_udf.Name = "radioButton_l2_udf";
            this.radioButton_l2_udf.Size = new System.Drawing.Size(87, 17);
            this.radioButton_l2_udf.TabIndex = 3;
            this.radioButton_l2_udf.TabStop = true;
            this.radioButton_l2_udf.Text = "User Defined";
            this.radioButton_l2_udf.UseVisualStyleBackColor = true;
            this.radioButton_l2_udf.CheckedChanged += new System.EventHandler(this.RadioButton_Click_L2);
            this.radioButton_l2_udf.MouseDown += new System.Windows.Forms.MouseEventHandler(this.radioButton_l2_udf_MouseDown);

            //
            // tabControl_protocol
            //
            this.tabControl_protocol.Controls.Add(this.tabPage_l2_ethii);
            this.tabControl_protocol.Controls.Add(this.tabPage_l2_ipx);
            this.tabControl_protocol.Controls.Add(this.tabPage_vlan);
            this.tabControl_protocol.Controls.Add(this.tabPage_qinq);
            this.tabControl_protocol.Controls.Add(this.tabPage_mpls);
            this.tabControl_protocol.Controls.Add(this.tabPage_ipv4);
            this.tabControl_protocol.Controls.Add(this.tabPage_ipv6);
            this.tabControl_protocol.Controls.Add(this.tabPage_arp);
            this.tabControl_protocol.Controls.Add(this.tabPage_rarp);
            this.tabControl_protocol.Controls.Add(this.tabPage_tcp);
            this.tabControl_protocol.Controls.Add(this.tabPage_udp);
            this.tabControl_protocol.Controls.Add(this.tabPage_icmp);
            this.tabControl_protocol.Controls.Add(this.tabPage_igmp);
            this.tabControl_protocol.Controls.Add(this.tabPage_pause);
            this.tabControl_protocol.Controls.Add(this.tabPage_l3_ipx);
            this.tabControl_protocol.Controls.Add(this.tabPage_icmpv6);
            this.tabControl_protocol.Controls.Add(this.tabPage_udf);
            this.tabControl_protocol.Controls.Add(this.tabPage_frame_view);
            this.tabControl_protocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_protocol.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl_protocol.Location = new System.Drawing.Point(201, 25);
            this.tabControl_protocol.Name = "tabControl_protocol";
            this.tabControl_protocol.SelectedIndex = 0;
            this.tabControl_protocol.Size = new System.Drawing.Size(1025, 441);
            this.tabControl_protocol.TabIndex = 8;
            this.tabControl_protocol.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl_protocol_Selecting);



            //
            // tabPage_l2_ethii
            //
            this.tabPage_l2_ethii.Controls.Add(this.groupBox5);
            this.tabPage_l2_ethii.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage_l2_ethii.Location = new System.Drawing.Point(4, 23);
            this.tabPage_l2_ethii.Name = "tabPage_l2_ethii";
            this.tabPage_l2_ethii.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_l2_ethii.Size = new System.Drawing.Size(1017, 414);
            this.tabPage_l2_ethii.TabIndex = 0;
            this.tabPage_l2_ethii.Text = "Ethernet II";
            this.tabPage_l2_ethii.UseVisualStyleBackColor = true;
            //
            // groupBox5
            //
            this.groupBox5.Controls.Add(this.tableLayoutPanel23);
            this.groupBox5.Location = new System.Drawing.Point(6, 6);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(476, 97);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
