using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Configuration;
using ConfigurationForm;
using BrineTia;

namespace ConfigurationForm
{
    public partial class BSTxStreamConfigForm : Form
    { 
        public event CommonUse.CommonUseEventArgs.EventHandler EventHandler;
        /// <summary>
        /// This starts false. By its name it marks that config data is being written into the
        /// window, which is separate from a user edit.
        /// </summary>
        private bool trasfering_data_to_window = false;

        /// <summary>
        /// All three start null and are not created in the constructor. Check them for null before
        /// use.
        /// </summary>
        private BSTxStreamConfig bs_tx_stream_config_ = null;
        private BSTrafficFlowConfig bs_traffic_flow_config_ = null;
        private BSTrafficConfigForm bs_traffic_config_dlg = null;
        /// <summary>
        /// This and the other update_* flags all start true, so the first refresh updates every
        /// part of the form.
        /// </summary>
        private bool update_stream_grid = true;
        /// <summary>
        /// This and the next field start false. They hold a checkbox value kept per grid, one for
        /// tx control and one for tx stream.
        /// </summary>
        private bool cur_checkbox_value_tx_ctrl = false;
        private bool cur_checkbox_value_tx_stream = false;

        private IContainer components;
        private Panel panel_top;
        private Label label_titel;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton_view;
        private ToolStripButton toolStripButton_default;
        private ToolStripButton toolStripButton_apply;
        private ToolStripButton toolStripButton_expand_all;
        private ToolStripButton toolStripButton_collapse_all;
        private ToolStripButton toolStripButton_add_stream;
        private ToolStripButton toolStripButton_del_stream;
        private Panel panel1;
        private Label label10;
        private SplitContainer splitContainer1;
        private GroupBox groupBox_tx_control;
        private FarPoint.Win.Spread.FpSpread fpSpread_tx_ctrl;
        private FarPoint.Win.Spread.SheetView fpSpread_tx_ctrl_Sheet1;
        private GroupBox groupBox_stream_setting;
        private ContextMenuStrip contextMenuStrip_vid2;
        private ToolStripMenuItem toolStripMenuItem_port_vid2_config;
        private ContextMenuStrip contextMenuStrip_tcp_dport;
        private ToolStripMenuItem toolStripMenuItem_stream_tcp_dport;
        private ContextMenuStrip contextMenuStrip_tcp_sport;
        private ToolStripMenuItem toolStripMenuItem_stream_tcp_sport;
        private ContextMenuStrip contextMenuStrip_udp_dport;
        private ToolStripMenuItem toolStripMenuItem_stream_udp_dport;
        private ContextMenuStrip contextMenuStrip_udp_sport;
        private ToolStripMenuItem toolStripMenuItem_stream_udp_sport;
        private ContextMenuStrip contextMenuStrip_dipv6;
        private ToolStripMenuItem toolStripMenuItem_stream_dipv6_config;
        private ContextMenuStrip contextMenuStrip_error;
        private ToolStripMenuItem toolStripMenuItem_no_error;
        private ToolStripMenuItem toolStripMenuItem_crc_error;
        private ToolStripMenuItem toolStripMenuItem_dribble_bits;
        private ToolStripMenuItem toolStripMenuItem_alignment_error;
        private ToolStripMenuItem toolStripMenuItem_ipcs_error;
        private ContextMenuStrip contextMenuStrip_da;
        private ToolStripMenuItem toolStripMenuItem_stream_da_config;
        private ContextMenuStrip contextMenuStrip_sa;
        private ToolStripMenuItem toolStripMenuItem_stream_sa_config;
        private ContextMenuStrip contextMenuStrip_vid1;
        private ToolStripMenuItem toolStripMenuItem_port_vid1_config;
        private ContextMenuStrip contextMenuStrip_dipv4;
        private ToolStripMenuItem toolStripMenuItem_stream_dip_config;
        private ContextMenuStrip contextMenuStrip_sipv4;
        private ToolStripMenuItem toolStripMenuItem_stream_sip_config;
        private ContextMenuStrip contextMenuStrip_vid3;
        private ToolStripMenuItem toolStripMenuItem_port_vid3_config;
        private ContextMenuStrip contextMenuStrip_sipv6;
        private ToolStripMenuItem toolStripMenuItem_stream_sipv6_config;
        private ContextMenuStrip contextMenuStrip_frames;
        private ToolStripMenuItem toolStripMenuItem_frames;
        private ContextMenuStrip contextMenuStrip_ifg;
        private ToolStripMenuItem toolStripMenuItem_ifg;
        private ContextMenuStrip contextMenuStrip_ibg;
        private ToolStripMenuItem toolStripMenuItem_ibg;
        private ContextMenuStrip contextMenuStrip_utlization;
        private ToolStripMenuItem toolStripMenuItem_utlization;
        private ContextMenuStrip contextMenuStrip_step;
        private ToolStripMenuItem toolStripMenuItem_step2;
        private ToolStripMenuItem toolStripMenuItem_step3;
        private ToolStripMenuItem toolStripMenuItem_step4;
        private ToolStripMenuItem toolStripMenuItem_step5;
        private ToolStripMenuItem toolStripMenuItem_step6;
        private ToolStripMenuItem toolStripMenuItem_step7;
        private ToolStripMenuItem toolStripMenuItem_step8;
        private ContextMenuStrip contextMenuStrip_payload;
        private ToolStripMenuItem toolStripMenuItem_all0;
        private ToolStripMenuItem toolStripMenuItem_increase;
        private ToolStripMenuItem toolStripMenuItem_decrease;
        private ToolStripMenuItem toolStripMenuItem_worl_increase;
        private ToolStripMenuItem toolStripMenuItem_word_decrease;
        private ToolStripMenuItem toolStripMenuItem_55aa;
        private ToolStripMenuItem toolStripMenuItem_5555aaaa;
        private ToolStripMenuItem toolStripMenuItem_8081;
        private ToolStripMenuItem toolStripMenuItem_160161;
        private ToolStripMenuItem toolStripMenuItem_320321;
        private ToolStripMenuItem toolStripMenuItem_640641;
        private ToolStripMenuItem toolStripMenuItem_random;
        private ToolStripMenuItem toolStripMenuItem_all1;
        private ContextMenuStrip contextMenuStrip_line_rate;
        private ToolStripMenuItem toolStripMenuItem_line_rate;
        private ContextMenuStrip contextMenuStrip_pps;
        private ToolStripMenuItem toolStripMenuItem_pps;
        private ContextMenuStrip contextMenuStrip_alias;
        private ToolStripMenuItem toolStripMenuItem_alias;
        private ContextMenuStrip contextMenuStrip_check;
        private ToolStripMenuItem toolStripMenuItem_enable_all;
        private ToolStripMenuItem toolStripMenuItem_disable_all;
        private ToolStripMenuItem toolStripMenuItem_invert_all;
        private ContextMenuStrip contextMenuStrip_length;
        private ToolStripMenuItem toolStripMenuItem_length;
        private ContextMenuStrip contextMenuStrip_xid;
        private ToolStripMenuItem toolStripMenuItem_port_xid_config;
        private ContextMenuStrip contextMenuStrip_tx_rate_control;
        private ToolStripMenuItem toolStripMenuItem_auto;
        private ToolStripMenuItem toolStripMenuItem_manu;
        private ToolStripMenuItem toolStripMenuItem_capped;
        private ContextMenuStrip contextMenuStrip_loop_time;
        private ToolStripMenuItem toolStripMenuItem_loop_time_1;
        private ToolStripMenuItem toolStripMenuItem_loop_time_01;
        private ToolStripMenuItem toolStripMenuItem_loop_time_001;
        private ToolStripMenuItem toolStripMenuItem_loop_time_0001;
        private ToolStripMenuItem toolStripMenuItem_loop_time_00001;
        private ToolStripMenuItem toolStripMenuItem_loop_time_000001;
        private ContextMenuStrip contextMenuStrip_tx_pkt_mode;
        private ToolStripMenuItem toolStripMenuItem_continuous;
        private ToolStripMenuItem toolStripMenuItem_pkt_mode;
        private ToolStripMenuItem toolStripMenuItem_time_mode;
        private ContextMenuStrip contextMenuStrip_tx_packets;
        private ContextMenuStrip contextMenuStrip_tx_time;
        private ToolStripMenuItem toolStripMenuItem_tx_time;
        private ToolStripMenuItem toolStripMenuItem_tx_packets;
        private ContextMenuStrip contextMenuStrip_total_line_rate;
        private ToolStripMenuItem toolStripMenuItem_total_line_rate;
        private ContextMenuStrip contextMenuStrip_total_uti;
        private ToolStripMenuItem toolStripMenuItem_total_uti;
        private ContextMenuStrip contextMenuStrip_total_pps;
        private ToolStripMenuItem toolStripMenuItem_total_pps;
        private ContextMenuStrip contextMenuStrip_group_step_packet;
        private ToolStripMenuItem toolStripMenuItem_grout_step_packet;
        private ToolStripMenuItem toolStripMenuItem_port_da_config;
        private ToolStripMenuItem toolStripMenuItem_port_sa_config;
        private ToolStripMenuItem toolStripMenuItem_port_dip_config;
        private ToolStripMenuItem toolStripMenuItem_port_sip_config;
        private ToolStripMenuItem toolStripMenuItem_port_sipv6_config;
        private ToolStripMenuItem toolStripMenuItem_port_dipv6_config;
        private ToolStripMenuItem toolStripMenuItem_port_tcp_dport;
        private ToolStripMenuItem toolStripMenuItem_port_tcp_sport;
        private ToolStripMenuItem toolStripMenuItem_port_udp_dport;
        private ToolStripMenuItem toolStripMenuItem_port_udp_sport;
        private ToolStripButton toolStripButton_port_map;
        private ToolStripButton toolStripButton_port_reset;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripButton toolStripButton_group_view;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem toolStripMenuItem_stream_vid1_config;
        private ToolStripMenuItem toolStripMenuItem_stream_vid2_config;
        private ToolStripMenuItem toolStripMenuItem_stream_vid3_config;
        private CommonUse.Spread9.GroupTreeViewFpSpread cFpSpread_tx_stream;
        private FarPoint.Win.Spread.SheetView cFpSpread_tx_stream_Sheet1;
        private ContextMenuStrip contextMenuStrip_row_tx_stream;
        private ToolStripMenuItem toolStripMenuItem_add;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItem_export_stream;
        private ToolStripMenuItem toolStripMenuItem_import_stream;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItem_copy_stream;
        private ToolStripMenuItem toolStripMenuItem_copy_sel_items;
        private ToolStripMenuItem toolStripMenuItem_paste_stream;
        private ToolStripMenuItem toolStripMenuItem_insert_stream;
        private ToolStripMenuItem toolStripMenuItem_del_stream;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem toolStripMenuItem_enable_move;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem toolStripMenuItem_sel_all;
        private ToolStripMenuItem toolStripMenuItem_cancel_all;
        private ToolStripMenuItem toolStripMenuItem_duplicate;
        private ToolStripMenuItem toolStripMenuItem_del_oter;
        private ContextMenuStrip contextMenuStrip_row_tx_ctrl;
        private ToolStripMenuItem toolStripMenuItem_copy_txctrl;
        private ToolStripMenuItem toolStripMenuItem_paste_txctrl;
        private ToolStripButton toolStripButton_traffic_flow;
        private ToolStripMenuItem toolStripMenuItem_stream_xid_config;
        private ContextMenuStrip contextMenuStrip_perport_group_config;
        private ToolStripMenuItem toolStripMenuItem_port_name;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem toolStripMenuItem_alias_config;
        private ToolStripMenuItem toolStripMenuItem_null_stream_config;
        private ToolStripMenuItem toolStripMenuItem_null_stream_enalble;
        private ToolStripMenuItem toolStripMenuItem_null_stream_disable;
        private ToolStripMenuItem toolStripMenuItem_null_stream_invert;
        private ToolStripMenuItem toolStripMenuItem_payload_config;
        private ToolStripMenuItem toolStripMenuItem_payload_all0;
        private ToolStripMenuItem toolStripMenuItem_payload_increase;
        private ToolStripMenuItem toolStripMenuItem_payload_decrease;
        private ToolStripMenuItem toolStripMenuItem_payload_word_increase;
        private ToolStripMenuItem toolStripMenuItem_payload_word_decrease;
        private ToolStripMenuItem toolStripMenuItem_payload_55aa;
        private ToolStripMenuItem toolStripMenuItem_payload_5555aaaa;
        private ToolStripMenuItem toolStripMenuItem_payload_8081;
        private ToolStripMenuItem toolStripMenuItem_payload_160161;
        private ToolStripMenuItem toolStripMenuItem_payload_320321;
        private ToolStripMenuItem toolStripMenuItem_payload_640641;
        private ToolStripMenuItem toolStripMenuItem_payload_random;
        private ToolStripMenuItem toolStripMenuItem_payload_all1;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem enableXTAGToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem_enable_xtag;
        private ToolStripMenuItem toolStripMenuItem_xid_config;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem toolStripMenuItem_append_crc;
        private ToolStripMenuItem toolStripMenuItem_enable_append_crc;
        private ToolStripMenuItem toolStripMenuItem_disable_append_crc;
        private ToolStripMenuItem toolStripMenuItem_invert_append_crc;
        private ToolStripMenuItem toolStripMenuItem_gen_error_config;
        private ToolStripMenuItem toolStripMenuItem_no_err;
        private ToolStripMenuItem toolStripMenuItem_crc_err;
        private ToolStripMenuItem toolStripMenuItem_dribble_bit;
        private ToolStripMenuItem toolStripMenuItem_align_err;
        private ToolStripMenuItem toolStripMenuItem_ipcs_err;
        private ToolStripMenuItem toolStripMenuItem_length_config;
        private ToolStripMenuItem toolStripMenuItem_length_control;
        private ToolStripMenuItem toolStripMenuItem_step_config;
        private ToolStripMenuItem toolStripMenuItem_step_2;
        private ToolStripMenuItem toolStripMenuItem_step_3;
        private ToolStripMenuItem toolStripMenuItem_step_4;
        private ToolStripMenuItem toolStripMenuItem_step_5;
        private ToolStripMenuItem toolStripMenuItem_step_6;
        private ToolStripMenuItem toolStripMenuItem_step_7;
        private ToolStripMenuItem toolStripMenuItem_step_8;
        private ToolStripMenuItem toolStripMenuItem32;
        private ToolStripMenuItem toolStripMenuItem_line_rate_config;
        private ToolStripMenuItem toolStripMenuItem_utilization_config;
        private ToolStripMenuItem toolStripMenuItem_packet_rate_config;
        private ToolStripMenuItem toolStripMenuItem33;
        private ToolStripMenuItem toolStripMenuItem_ifg_config;
        private ToolStripMenuItem toolStripMenuItem_ibg_config;
        private ToolStripMenuItem toolStripMenuItem_frames_config;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem toolStripMenuItem72;
        private ToolStripMenuItem toolStripMenuItem_da_config;
        private ToolStripMenuItem toolStripMenuItem_sa_config;
        private ToolStripMenuItem toolStripMenuItem40;
        private ToolStripMenuItem toolStripMenuItem_vid1_config;
        private ToolStripMenuItem toolStripMenuItem19;
        private ToolStripMenuItem toolStripMenuItem_vid2_config;
        private ToolStripMenuItem toolStripMenuItem71;
        private ToolStripMenuItem toolStripMenuItem_vid3_config;
        private ToolStripMenuItem toolStripMenuItem_ipv4_config;
        private ToolStripMenuItem toolStripMenuItem_dipv4_config;
        private ToolStripMenuItem toolStripMenuItem_sipv4_config;
        private ToolStripMenuItem toolStripMenuItem_ipv6_config;
        private ToolStripMenuItem toolStripMenuItem_dipv6_config;
        private ToolStripMenuItem toolStripMenuItem_sipv6_config;
        private ToolStripMenuItem toolStripMenuItem_tcp_config;
        private ToolStripMenuItem toolStripMenuItem_tcp_dp_config;
        private ToolStripMenuItem toolStripMenuItem_tcp_sp_config;
        private ToolStripMenuItem toolStripMenuItem_udp_config;
        private ToolStripMenuItem toolStripMenuItem_udp_dp_config;
        private ToolStripMenuItem toolStripMenuItem_udp_sp_config;
        private ToolStripMenuItem toolStripMenuItem_disable_xtag;
        private ToolStripMenuItem toolStripMenuItem_invert_xtag;
        private ToolStripMenuItem toolStripMenuItem_enable_vlan1;
        private ToolStripMenuItem toolStripMenuItem_disable_vlan1;
        private ToolStripMenuItem toolStripMenuItem_invert_vlan1;
        private ToolStripMenuItem toolStripMenuItem_enable_vlan2;
        private ToolStripMenuItem toolStripMenuItem_disable_vlan2;
        private ToolStripMenuItem toolStripMenuItem_invert_vlan2;
        private ToolStripMenuItem toolStripMenuItem_enable_vlan3;
        private ToolStripMenuItem toolStripMenuItem_disable_vlan3;
        private ToolStripMenuItem toolStripMenuItem_invert_vlan3;
        private ToolStripMenuItem toolStripMenuItem_enable_ipv4;
        private ToolStripMenuItem toolStripMenuItem_disable_ipv4;
        private ToolStripMenuItem toolStripMenuItem_invert_ipv4;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem toolStripMenuItem_enable_ipv6;
        private ToolStripMenuItem toolStripMenuItem_disable_ipv6;
        private ToolStripMenuItem toolStripMenuItem_invert_ipv6;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem toolStripMenuItem_enable_tcp;
        private ToolStripMenuItem toolStripMenuItem_disable_tcp;
        private ToolStripMenuItem toolStripMenuItem_invert_tcp;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripMenuItem toolStripMenuItem_enable_udp;
        private ToolStripMenuItem toolStripMenuItem_disable_udp;
        private ToolStripMenuItem toolStripMenuItem_invert_udp;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripMenuItem toolStripMenuItem_select;
        private ToolStripMenuItem toolStripMenuItem_select_enable;
        private ToolStripMenuItem toolStripMenuItem_select_disable;
        private ToolStripMenuItem toolStripMenuItem_select_invert;
        private ToolStripMenuItem toolStripMenuItem_loop_time_0000001;
        private ToolStripButton toolStripButton_transit_to_arp;
        private ToolStripButton toolStripButton_get_dut_mac;
        private ToolStripMenuItem toolStripMenuItem_cluster_balance;
        private ContextMenuStrip contextMenuStrip_group;
        private ToolStripMenuItem ToolStripMenuItem_stream_group1;
        private ToolStripMenuItem ToolStripMenuItem_stream_group2;
        private ToolStripMenuItem ToolStripMenuItem_stream_group3;
        private ToolStripMenuItem ToolStripMenuItem_stream_group4;
        private ToolStripMenuItem ToolStripMenuItem_stream_group5;
        private ToolStripMenuItem ToolStripMenuItem_group_none;
        private ContextMenuStrip contextMenuStrip_group_tx;
        private ToolStripMenuItem ToolStripMenuItem_tx_group1;
        private ToolStripMenuItem ToolStripMenuItem_start_tx_group1;
        private ToolStripMenuItem ToolStripMenuItem_stop_tx_group1;
        private ToolStripMenuItem ToolStripMenuItem_tx_group2;
        private ToolStripMenuItem ToolStripMenuItem_tx_group3;
        private ToolStripMenuItem ToolStripMenuItem_tx_group4;
        private ToolStripMenuItem ToolStripMenuItem_tx_group5;
        private ToolStripMenuItem ToolStripMenuItem_start_tx_group2;
        private ToolStripMenuItem ToolStripMenuItem_stop_tx_group2;
        private ToolStripMenuItem ToolStripMenuItem_start_tx_group3;
        private ToolStripMenuItem ToolStripMenuItem_stop_tx_group3;
        private ToolStripMenuItem ToolStripMenuItem_start_tx_group4;
        private ToolStripMenuItem ToolStripMenuItem_stop_tx_group4;
        private ToolStripMenuItem ToolStripMenuItem_start_tx_group5;
        private ToolStripMenuItem ToolStripMenuItem_stop_tx_group5;

        //ports uid to ports
        public SortedList<uint, Port> all_ports_ = new SortedList<uint, Port>();
        /// <summary>
        /// This is keyed by port uid, the same key as all_ports_.
        /// </summary>
        public SortedList<uint, Port> sel_ports_ = new SortedList<uint, Port>();
        /// <summary>
        /// This is keyed by port uid, with an int value per port already present in the grid.
        /// </summary>
        private SortedList<uint, int> ports_shown_in_grid = new SortedList<uint, int>();
        /// <summary>
        /// These two lists hold port uids, one for ports to add to the grid and one for ports to
        /// remove from it.
        /// </summary>
        private List<uint> add_ports_uid_to_grid = new List<uint>();
        private List<uint> del_ports_uid_from_grid = new List<uint>();

        /// <summary>
        /// This maps each stream-grid column type to its column index. It is empty until
        /// InitColIndex runs.
        /// </summary>
        private Dictionary<TxStreamConfig.ColType, int> tx_stream_cols_index_ = new Dictionary<TxStreamConfig.ColType, int>();
        /// <summary>
        /// This maps each tx-control grid column type to its column index. It is empty until
        /// InitColIndex runs.
        /// </summary>
        private Dictionary<BSTxStreamConfig.TxCtrl_ColType, int> tx_ctrl_cols_index_ = new Dictionary<BSTxStreamConfig.TxCtrl_ColType, int>();

        /// <summary>
        /// Both stream grouping and the group view start enabled.
        /// </summary>
        private bool use_stream_group = true;
        private bool group_view = true;
        public bool Enabled_DSCP = true;

        private bool update_toolbar = true;
        private bool update_group = true;
        private bool update_min_utilization = true;
        private bool update_tx_ctrl_grid = true;
        private bool update_grid_col_visible = true;

        /// <summary>
        /// These start as empty strings. They hold a combo-box text kept per grid, one for tx
        /// control and one for tx stream.
        /// </summary>
        private string cur_combox_text_tx_ctrl = string.Empty;
        private string cur_combox_text_tx_stream = string.Empty;

        private List<TxStreamConfig.ColType> col_types_for_change_ui = new List<TxStreamConfig.ColType>();

        /// <summary>
        /// The constructor's steps run in a fixed order. The column-type list is filled before the
        /// toolbar is set up. Both column-index maps are filled before the grid is set up. Language
        /// switching runs last, after every control exists.
        /// </summary>
        public BSTxStreamConfigForm()
        {
            InitializeComponent();

            // This fills col_types_for_change_ui, which starts empty, before ChangeUI_Toolbar
            // runs, so the toolbar setup sees the complete list.
            InitColTypesForChangeUI();
            ChangeUI_Toolbar();

            // This must stay ahead of InitGrid, because the two column-index dictionaries start
            // empty and are only filled here.
            InitColIndex();
            InitGrid();

            // The first call switches language for the form as a whole through the shared manager.
            // The second call then runs this form's own ChangeLanguage with the same language type
            // and current language.
            CommonUse.Language.LanguageManage.ChangeLanguage(CommonUse.Language.LanguageManage.LanguageType.OBJECT, CommonUse.Language.LanguageManage.CurrentLanguageType, this);
            ChangeLanguage(CommonUse.Language.LanguageManage.LanguageType.OBJECT, CommonUse.Language.LanguageManage.CurrentLanguageType);
        }

        private void BSTxStreamConfigForm_Load(object sender, EventArgs e)
        {
            
        }

        ~BSTxStreamConfigForm()
        {
            
        }

        #region initilaze func
        /// <summary>
        /// Both dictionaries are passed by ref, so the static helpers may replace them as well as
        /// fill them. Code that caches either dictionary should read it only after this returns.
        /// This method is public, so calling it again redoes the column mapping.
        /// </summary>
        public void InitColIndex()
        {
            BSTxStreamConfig.InitColIndex_TxCtrl(ref tx_ctrl_cols_index_);
            BSTxStreamConfig.InitColIndex_TxStreams(ref tx_stream_cols_index_);
        }
        #endregion
    }
}
