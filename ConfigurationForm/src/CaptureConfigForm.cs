/*
 * Edits a device's packet-capture criteria in a dialog with three tabs. The Protocol tab holds
 * checkboxes plus length, X-TAG and capture-mode settings, the SDFR tab holds a 25-row checkbox
 * grid of field combinations, and each field (DA, SA, VID, DIP, SIP, DPort, SPort) gets a
 * Single/Pair/Range value editor. SetProperty must come before SetConfig: it hides what the
 * hardware lacks and fills the capture-mode list whose keys SetConfig selects. SetConfig and
 * GetConfig share one fixed mapping between controls and the flat cap_sdfr bool array. ChangeUI
 * and its three parts keep the enabled, locked and visible states consistent, and they run from
 * checkbox, combo and grid edits. Apply checks the capture state and IsRuleOK before returning OK,
 * and each tab switch rebuilds the Result text from the current controls.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Configuration;
using FarPoint.Win.Spread.CellType;
using CommonUse.Language;
using CommonUse.Controls;
using CommonUse.Forms;
using CommonUse;
using BrineTia;


namespace ConfigurationForm
{
    public partial class CaptureConfigForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set by the owner of the form; while it is true, Apply shows a message and leaves the
        /// dialog open instead of returning OK.
        /// </summary>
        public bool cap_state;
        /// <summary>
        /// Capability flags that the UI is filtered by. It starts as a default instance so
        /// ChangeUI_Protocol and the Result tab have an object to query before SetProperty replaces
        /// it with the caller's instance.
        /// </summary>
        private Property_Capture property_ = new Property_Capture();

        /// <summary>
        /// Builds the designer controls, then hooks the grid's checkbox column so that ticking a
        /// filter row immediately re-runs row locking and range-panel enabling.
        /// </summary>
        public CaptureConfigForm()
        {
            InitializeComponent();

            //
            //用于控制SDFR页面的显示内容
            //
            CheckBoxCellType checkBoxCellType = fpSpread1_Sheet1.Columns.Get(0).CellType as CheckBoxCellType;
            // If column 0 no longer holds a CheckBoxCellType, the cast gives null and no handler
            // is attached, so grid ticks stop refreshing the locks and range panels.
            if (checkBoxCellType != null)
            {
                checkBoxCellType.EditorValueChanged += new System.EventHandler(CheckBoxCellType_EditorValueChanged);
            }

            // Column 1 holds the filter names, and ChangeUI_SDFRGrid and ChangeUI_RangeMode match
            // against this text. Editing a name would change which rows get locked and which range
            // panels get enabled.
            fpSpread1_Sheet1.Columns[1].Locked = true;//第1列的筛选条件名称不可编辑，因为这些名称不是点击复选框后弹出的
        }

        /// <summary>
        /// Translates the designer's English texts into the current language once the form loads.
        /// Texts that ChangeUI_PertRangeMode sets later are translated there through
        /// LanguageManage.L.
        /// </summary>
        private void CaptureConfigForm_Load(object sender, EventArgs e)
        {
            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType, this);
        }

        /// <summary>
        /// Write-only; it sets the header label and the window caption to the same string.
        /// </summary>
        public string Title
        {
            set
            {
                label_titel.Text = value;
                this.Text = value;
            }
        }

        //初始化 抓取模式 的下拉列表
        private void InitCaptureModeCombox()
        {
            // Fills the capture-mode selector from the hardware flags. With no property object, or
            // with UseCapMode off, it returns early and the combo keeps its two designer items;
            // HideProtocolPageCtrl_Protocol then hides the combo.
            if (property_ == null)
            {
                return;
            }

            if (property_.UseCapMode == false)
            {
                return;
            }

            // Each key is a mode code, not a list position: it becomes cap_mode in GetConfig and
            // is the argument GetMaxCapPacketNumber receives. For example, if only the 2000/32 and
            // 16004/4 flags are set, the list has two entries with keys 0 and 1. Each flag adds a
            // different key, so Add never meets a duplicate.
            Dictionary<int, string> pkt_num_dic = new Dictionary<int, string>();

            if (property_.UseCapMode_PktLen_112_PktNum_256)
            {
                string str = LanguageManage.L("Capture Buffer") + ": 112 " + LanguageManage.L("Bytes") + ", " + LanguageManage.L("Packet Number") + ": 256";
                pkt_num_dic.Add(2, str);
            }
            if (property_.UseCapMode_PktLen_240_PktNum_128)
            {
                string str = LanguageManage.L("Capture Buffer") + ": 240 " + LanguageManage.L("Bytes") + ", " + LanguageManage.L("Packet Number") + ": 128";
                pkt_num_dic.Add(3, str);
            }
            if (property_.UseCapMode_PktLen_2032_PktNum_16)
            {
                string str = LanguageManage.L("Capture Buffer") + ": 2032 " + LanguageManage.L("Bytes") + ", " + LanguageManage.L("Packet Number") + ": 16";
                pkt_num_dic.Add(4, str);
            }
            if (property_.UseCapMode_PktLen_2000_PktNum_4)
            {
                string str = LanguageManage.L("Capture Buffer") + ": 2000 " + LanguageManage.L("Bytes") + ", " + LanguageManage.L("Packet Number") + ": 4";
                pkt_num_dic.Add(6, str);
            }
            if (property_.UseCapMode_PktLen_2000_PktNum_32768)
            {
                string str = LanguageManage.L("Capture Buffer") + ": 2000 " + LanguageManage.L("Bytes") + ", " + LanguageManage.L("Packet Number") + ": 32768";
                pkt_num_dic.Add(7, str);
            }
            if (property_.UseCapMode_PktLen_2000_PktNum_32)
            {
                string str = LanguageManage.L("Capture Buffer") + ": 2000 " + LanguageManage.L("Bytes") + ", " + LanguageManage.L("Packet Number") + ": 32";
                pkt_num_dic.Add(0, str);
            }
            if (property_.UseCapMode_PktLen_16368_PktNum_2)
            {
                string str = LanguageManage.L("Capture Buffer") + ": 16368 " + LanguageManage.L("Bytes") + ", " + LanguageManage.L("Packet Number") + ": 2";
                pkt_num_dic.Add(5, str);
            }
            if (property_.UseCapMode_PktLen_16004_PktNum_4)
            {
                string str = LanguageManage.L("Capture Buffer") + ": 16004 " + LanguageManage.L("Bytes") + ", " + LanguageManage.L("Packet Number") + ": 4";
                pkt_num_dic.Add(1, str);
            }

            // Binding a data source selects an entry and raises SelectedIndexChanged; detaching
            // ChangeUI here keeps that selection from running the whole UI sync partway through
            // SetProperty.
            comboBox_cap_mode.SelectedIndexChanged -= ChangeUI; //防止下面语句改变CheckBox状态时修改了多余的ctrl
            
            // A BindingSource over the dictionary exposes KeyValuePair items. ValueMember "Key"
            // makes SelectedValue the mode code, and DisplayMember "Value" shows the localized
            // text.
            BindingSource ds = new BindingSource();
            ds.DataSource = pkt_num_dic;
            comboBox_cap_mode.DataSource = ds;
            comboBox_cap_mode.ValueMember = "Key";
            comboBox_cap_mode.DisplayMember = "Value";
            // Reattached so later user changes of the capture mode update the packet-number
            // maximum through ChangeUI.
            comboBox_cap_mode.SelectedIndexChanged += ChangeUI;
        }

        //根据产品硬件功能修改MAC协议界面
        private void HideProtocolPageCtrl_MAC(Property_Capture Property)
        {
            // Each row pairs a hardware flag with its MAC checkbox. Unsupported boxes are removed
            // from the flow panel rather than hidden, so the remaining ones close up. Removed
            // boxes stay as fields: SetConfig and GetConfig still read and write their Checked
            // state, but ChangeUI_Protocol's loop over the panel no longer reaches them.
            Object[,] ctrlHideFlagList =
            {
                {Property.UseCapBroadcast,      checkBox_broadcast},
                {Property.UseCapMulticast,      checkBox_multicast},
                {Property.UseCapUnicast,        checkBox_unicast},
                {Property.UseCapVLAN,           checkBox_vlan},
                {Property.UseCapCRCError,       checkBox_crc_error},
                {Property.UseCapOverSize,       checkBox_over_size},
                {Property.UseCapUnder64Bytes,   checkBox_under_size},
                {Property.UseCapPause,          checkBox_pause},
            };

            for (int i = 0; i < ctrlHideFlagList.GetLength(0); i++)
            {
                // The flags were boxed into the object array; Convert.ToBoolean unboxes them. The
                // cast of column 1 to Control pulls out the paired checkbox.
                bool availability = Convert.ToBoolean(ctrlHideFlagList[i, 0]);
                Control ctrl = ctrlHideFlagList[i, 1] as Control;

                if (!availability)
                {
                    flowLayoutPanel_mac.Controls.Remove(ctrl);
                }
            }
        }

        //根据产品硬件功能修改Network界面
        private void HideProtocolPageCtrl_Network(Property_Capture Property)
        {
            // Same flag/control pattern as the MAC page, for the twelve Network checkboxes.
            Object[,] ctrlHideFlagList =
            {
                {Property.UseCapEthII,          checkBox_eth_ii},
                {Property.UseCapARP,            checkBox_arp},
                {Property.UseCapIPv4,           checkBox_ipv4},
                {Property.UseCapIPv6,           checkBox_ipv6},
                {Property.UseCapIPX,            checkBox_ipx},
                {Property.UseCapICMP,           checkBox_icmp},
                {Property.UseCapIGMP,           checkBox_igmp},
                {Property.UseCapSNAP,           checkBox_snap},
                {Property.UseCapBPDU,           checkBox_bpdu},
                {Property.UseCapNoneIPv4,       checkBox_none_ipv4},
                {Property.UseCapIPv4WithExtHead,checkBox_ipv4_with_ext_head},
                {Property.UseCapIPv4ChecksumError,checkBox_ipv4_checksum_error},
            };

            for (int i = 0; i < ctrlHideFlagList.GetLength(0); i++)
            {
                bool availability = Convert.ToBoolean(ctrlHideFlagList[i, 0]);
                Control ctrl = ctrlHideFlagList[i, 1] as Control;

                if (!availability)
                {
                    flowLayoutPanel_network.Controls.Remove(ctrl);
                }
            }
        }

        //根据产品硬件功能修改Protocol界面
        private void HideProtocolPageCtrl_Protocol(Property_Capture Property)
        {
            // Same pattern for the six transport and application protocol checkboxes, followed by
            // the capture-mode controls.
            Object[,] ctrlHideFlagList =
            {
                {Property.UseCapTCP,            checkBox_tcp},
                {Property.UseCapUDP,            checkBox_udp},
                {Property.UseCapFTP,            checkBox_ftp},
                {Property.UseCapRTP,            checkBox_rtp},
                {Property.UseCapOSPF,           checkBox_ospf},
                {Property.UseCapRSVP,           checkBox_rsvp},
            };

            for (int i = 0; i < ctrlHideFlagList.GetLength(0); i++)
            {
                bool availability = Convert.ToBoolean(ctrlHideFlagList[i, 0]);
                Control ctrl = ctrlHideFlagList[i, 1] as Control;

                if (!availability)
                {
                    flowLayoutPanel_protocol.Controls.Remove(ctrl);
                }
            }

            //是否使用抓取模式
            label_cap_max_buf.Visible = Property.UseCapMode;
            // Together with the label above, the mode selector is shown only when the hardware has
            // capture modes; the packet-number spinner stays visible either way.
            comboBox_cap_mode.Visible = Property.UseCapMode;
        }

        //用于控制SDFR页面的显示内容
        private void HideSDFRPageCtrl_Grid(Property_Capture Property)
        {
            // The second value is the grid row whose column-1 text names the combination, for
            // example row 9 is "DA & DIP". Rows are hidden, not removed, so indexes stay fixed and
            // the row-to-cap_sdfr mapping (row + 28) keeps holding.
            Object[,] CondHideFlagList =
            {
                {Property.UseCapSDFR_DA,                    0},
                {Property.UseCapSDFR_SA,                    1},
                {Property.UseCapSDFR_VID,                   2},
                {Property.UseCapSDFR_DIP,                   3},
                {Property.UseCapSDFR_SIP,                   4},
                {Property.UseCapSDFR_DP,                    5},
                {Property.UseCapSDFR_SP,                    6},
                {Property.UseCapSDFR_DA_SA,                 7},
                {Property.UseCapSDFR_DA_SA_VID,             8},
                {Property.UseCapSDFR_DA_DIP,                9},
                {Property.UseCapSDFR_DA_SIP,                10},
                {Property.UseCapSDFR_SA_DIP,                11},
                {Property.UseCapSDFR_SA_SIP,                12},
                {Property.UseCapSDFR_SIP_DIP,               13},
                {Property.UseCapSDFR_DIP_DP,                14},
                {Property.UseCapSDFR_DIP_SP,                15},
                {Property.UseCapSDFR_SIP_DP,                16},
                {Property.UseCapSDFR_SIP_SP,                17},
                {Property.UseCapSDFR_SIP_DIP_DP,            18},
                {Property.UseCapSDFR_SIP_DIP_SP,            19},
                {Property.UseCapSDFR_SIP_DIP_SP_DP,         20},
                {Property.UseCapSDFR_VID_SIP_DIP_SP_DP,     21},
                {Property.UseCapSDFR_DA_SA_SIP_DIP,         22},
                {Property.UseCapSDFR_DA_SA_SIP_DIP_SP_DP,   23},
                {Property.UseCapSDFR_DA_SA_VID_SIP_DIP_SP_DP,24},
            };

            for (int i = 0; i < CondHideFlagList.GetLength(0); i++)
            {
                bool availability = Convert.ToBoolean(CondHideFlagList[i, 0]);

                int row = Convert.ToInt32(CondHideFlagList[i, 1]);

                if (!availability)
                {
                    // Hidden rows are skipped by the locking loop in ChangeUI_SDFRGrid. They are
                    // still cleared under "Capture All Packets" and still read by GetConfig and
                    // ChangeUI_RangeMode.
                    fpSpread1_Sheet1.Rows[row].Visible = false;
                }
            }
        }

        //用于控制SDFR页面的显示内容
        private void HideSDFRPageCtrl_Range(Property_Capture Property)
        {
            // Removes the value editor row of each field the hardware cannot filter on.
            // ChangeUI_RangeMode still sets Enabled on removed panels, which has no visible
            // effect.
            Object[,] RangeHideFlagList =
            {
                {Property.UseCapSDFR_DA,                    tableLayoutPanel_sdfr_da},
                {Property.UseCapSDFR_SA,                    tableLayoutPanel_sdfr_sa},
                {Property.UseCapSDFR_VID,                   tableLayoutPanel_sdfr_vid},
                {Property.UseCapSDFR_DIP,                   tableLayoutPanel_sdfr_dip},
                {Property.UseCapSDFR_SIP,                   tableLayoutPanel_sdfr_sip},
                {Property.UseCapSDFR_DP,                    tableLayoutPanel_sdfr_dp},
                {Property.UseCapSDFR_SP,                    tableLayoutPanel_sdfr_sp},
            };

            for (int i = 0; i < RangeHideFlagList.GetLength(0); i++)
            {
                bool availability = Convert.ToBoolean(RangeHideFlagList[i, 0]);
                Control ctrl = RangeHideFlagList[i, 1] as Control;

                if (!availability)
                {
                    flowLayoutPanel_sdfr_range.Controls.Remove(ctrl);
                }
            }
        }

        //用于控制SDFR页面的显示内容
        private void HideSDFRPageCtrl_Glossary(Property_Capture Property)
        {
            // Removes the glossary line of each unsupported field. The SDFR heading line is not in
            // the table, so it always stays.
            Object[,] RangeHideFlagList =
            {
                {Property.UseCapSDFR_DA,                    tableLayoutPanel_glossary_da},
                {Property.UseCapSDFR_SA,                    tableLayoutPanel_glossary_sa},
                {Property.UseCapSDFR_VID,                   tableLayoutPanel_glossary_vid},
                {Property.UseCapSDFR_DIP,                   tableLayoutPanel_glossary_dip},
                {Property.UseCapSDFR_SIP,                   tableLayoutPanel_glossary_sip},
                {Property.UseCapSDFR_DP,                    tableLayoutPanel_glossary_dp},
                {Property.UseCapSDFR_SP,                    tableLayoutPanel_glossary_sp},
            };

            for (int i = 0; i < RangeHideFlagList.GetLength(0); i++)
            {
                bool availability = Convert.ToBoolean(RangeHideFlagList[i, 0]);
                Control ctrl = RangeHideFlagList[i, 1] as Control;

                if (!availability)
                {
                    flowLayoutPanel_glossary.Controls.Remove(ctrl);
                }
            }
        }

        //根据产品选项修改控件
        public void SetProperty(Property_Capture property)
        {
            // Stores the flags, then shapes the UI to them. The spinner maximum set here is later
            // replaced in ChangeUI_Protocol by the per-mode value from GetMaxCapPacketNumber.
            // Removal is one-way: calling this again with more flags set does not bring removed
            // controls back.
            property_ = property;

            checkBox_xtag.Visible = property.UseCapXTAG;
            groupBox_packet_length_filter.Visible = property.UseCapByLength;
            numericUpDown_cap_num.Maximum = property.max_cap_pkt_num;

            InitCaptureModeCombox();
            HideProtocolPageCtrl_MAC(property);
            HideProtocolPageCtrl_Network(property);
            HideProtocolPageCtrl_Protocol(property);
            HideSDFRPageCtrl_Grid(property);
            HideSDFRPageCtrl_Range(property);
            HideSDFRPageCtrl_Glossary(property);
        }

        //将配置的内容赋予界面
        public void SetConfig(CaptureConfig Config)
        {
            //
            //协议页面
            //
            checkBox_cap_all.Checked = Config.cap_sdfr[0];
            // cap_sdfr layout shared with GetConfig: 0 is Capture All, 1–8 are MAC, 9–20 Network,
            // 21–26 Protocol, 27 X-TAG, and 28–52 are grid rows 0–24. The capture mode is set
            // below through SelectedValue, so it needs the keys bound by InitCaptureModeCombox.
            // Each assignment can raise a CheckedChanged or SelectedIndexChanged handler midway,
            // before the rest is loaded; the final ChangeUI call recomputes everything once all
            // values are in place.
            checkBox_broadcast.Checked = Config.cap_sdfr[1];
            checkBox_multicast.Checked = Config.cap_sdfr[2];
            checkBox_unicast.Checked = Config.cap_sdfr[3];
            checkBox_vlan.Checked = Config.cap_sdfr[4];
            checkBox_crc_error.Checked = Config.cap_sdfr[5];
            checkBox_over_size.Checked = Config.cap_sdfr[6];
            checkBox_under_size.Checked = Config.cap_sdfr[7];
            checkBox_pause.Checked = Config.cap_sdfr[8];
            //
            checkBox_eth_ii.Checked = Config.cap_sdfr[9];
            checkBox_arp.Checked = Config.cap_sdfr[10];
            checkBox_ipv4.Checked = Config.cap_sdfr[11];
            checkBox_ipv6.Checked = Config.cap_sdfr[12];
            checkBox_ipx.Checked = Config.cap_sdfr[13];
            checkBox_icmp.Checked = Config.cap_sdfr[14];
            checkBox_igmp.Checked = Config.cap_sdfr[15];
            checkBox_snap.Checked = Config.cap_sdfr[16];
            checkBox_bpdu.Checked = Config.cap_sdfr[17];
            checkBox_none_ipv4.Checked = Config.cap_sdfr[18];
            checkBox_ipv4_with_ext_head.Checked = Config.cap_sdfr[19];
            checkBox_ipv4_checksum_error.Checked = Config.cap_sdfr[20];
            //
            checkBox_tcp.Checked = Config.cap_sdfr[21];
            checkBox_udp.Checked = Config.cap_sdfr[22];
            checkBox_ftp.Checked = Config.cap_sdfr[23];
            checkBox_rtp.Checked = Config.cap_sdfr[24];
            checkBox_ospf.Checked = Config.cap_sdfr[25];
            checkBox_rsvp.Checked = Config.cap_sdfr[26];
            //
            checkBox_xtag.Checked = Config.cap_sdfr[27];
            //
            checkBox_filter_length.Checked = Config.length_select;
            // Index 0–3 selects "=", "<", ">" or "!=" in that order.
            comboBox_filter_length_mode.SelectedIndex = Config.cap_len_mode;
            ControlHelper.SetValue(numericUpDown_filter_length, Config.cap_len);
            //
            comboBox_cap_mode.SelectedValue = Config.cap_mode;
            ControlHelper.SetValue(numericUpDown_cap_num, Config.cap_num);

            //
            //SDFR页面
            //
            fpSpread1_Sheet1.Cells.Get(0, 0).Value = Config.cap_sdfr[28];
            // Grid checkbox cells take cap_sdfr[row + 28]; for example row 7 ("DA & SA") reads
            // cap_sdfr[35].
            fpSpread1_Sheet1.Cells.Get(1, 0).Value = Config.cap_sdfr[29];
            fpSpread1_Sheet1.Cells.Get(2, 0).Value = Config.cap_sdfr[30];
            fpSpread1_Sheet1.Cells.Get(3, 0).Value = Config.cap_sdfr[31];
            fpSpread1_Sheet1.Cells.Get(4, 0).Value = Config.cap_sdfr[32];
            fpSpread1_Sheet1.Cells.Get(5, 0).Value = Config.cap_sdfr[33];
            fpSpread1_Sheet1.Cells.Get(6, 0).Value = Config.cap_sdfr[34];
            fpSpread1_Sheet1.Cells.Get(7, 0).Value = Config.cap_sdfr[35];
            fpSpread1_Sheet1.Cells.Get(8, 0).Value = Config.cap_sdfr[36];
            fpSpread1_Sheet1.Cells.Get(9, 0).Value = Config.cap_sdfr[37];
            fpSpread1_Sheet1.Cells.Get(10, 0).Value = Config.cap_sdfr[38];
            fpSpread1_Sheet1.Cells.Get(11, 0).Value = Config.cap_sdfr[39];
            fpSpread1_Sheet1.Cells.Get(12, 0).Value = Config.cap_sdfr[40];
            fpSpread1_Sheet1.Cells.Get(13, 0).Value = Config.cap_sdfr[41];
            fpSpread1_Sheet1.Cells.Get(14, 0).Value = Config.cap_sdfr[42];
            fpSpread1_Sheet1.Cells.Get(15, 0).Value = Config.cap_sdfr[43];
            fpSpread1_Sheet1.Cells.Get(16, 0).Value = Config.cap_sdfr[44];
            fpSpread1_Sheet1.Cells.Get(17, 0).Value = Config.cap_sdfr[45];
            fpSpread1_Sheet1.Cells.Get(18, 0).Value = Config.cap_sdfr[46];
            fpSpread1_Sheet1.Cells.Get(19, 0).Value = Config.cap_sdfr[47];
            fpSpread1_Sheet1.Cells.Get(20, 0).Value = Config.cap_sdfr[48];
            fpSpread1_Sheet1.Cells.Get(21, 0).Value = Config.cap_sdfr[49];
            fpSpread1_Sheet1.Cells.Get(22, 0).Value = Config.cap_sdfr[50];
            fpSpread1_Sheet1.Cells.Get(23, 0).Value = Config.cap_sdfr[51];
            fpSpread1_Sheet1.Cells.Get(24, 0).Value = Config.cap_sdfr[52];

            //
            //范围模式页面
            //
            comboBox_da.SelectedIndex = Config.sdfr_state_da;
            // Index 0 is Single, 1 is Pair, 2 is Range. Each assignment that changes the index
            // raises ChangeUI_RangeMode while later fields are still unloaded.
            comboBox_sa.SelectedIndex = Config.sdfr_state_sa;
            comboBox_vid.SelectedIndex = Config.sdfr_state_vid;
            comboBox_dip.SelectedIndex = Config.sdfr_state_dip;
            comboBox_sip.SelectedIndex = Config.sdfr_state_sip;
            comboBox_dp.SelectedIndex = Config.sdfr_state_dp;
            comboBox_sp.SelectedIndex = Config.sdfr_state_sp;

            // Begin and end addresses go into the address controls as byte arrays; the end values
            // are shown only in Pair or Range mode.
            macTextBox_da_begin.MAC = Config.da_beg;
            macTextBox_da_end.MAC = Config.da_end;
            macTextBox_sa_begin.MAC = Config.sa_beg;
            macTextBox_sa_end.MAC = Config.sa_end;
            ControlHelper.SetValue(numericUpDown_vid_begin, Config.vid_beg);
            ControlHelper.SetValue(numericUpDown_vid_end, Config.vid_end);
            ipTextBox_dip_begin.IP = Config.dip_beg;
            ipTextBox_dip_end.IP = Config.dip_end;
            ipTextBox_sip_begin.IP = Config.sip_beg;
            ipTextBox_sip_end.IP = Config.sip_end;
            ControlHelper.SetValue(numericUpDown_dp_begin, Config.dp_beg);
            ControlHelper.SetValue(numericUpDown_dp_end, Config.dp_end);
            ControlHelper.SetValue(numericUpDown_sp_begin, Config.sp_beg);
            ControlHelper.SetValue(numericUpDown_sp_end, Config.sp_end);

            // A null sender and null args are enough because none of the ChangeUI parts reads
            // them.
            ChangeUI(null, null);
        }

        //返回界面上的配置信息
        public void GetConfig(ref CaptureConfig Config)
        {
            //
            //协议页面
            //
            Config.cap_sdfr[0] = checkBox_cap_all.Checked;
            // Writes into the caller's object. cap_sdfr must already exist with at least 53
            // entries, since the highest index written is 52. Hidden or removed controls are still
            // copied, so unsupported options keep whatever state they last had.
            Config.cap_sdfr[1] = checkBox_broadcast.Checked;
            Config.cap_sdfr[2] = checkBox_multicast.Checked;
            Config.cap_sdfr[3] = checkBox_unicast.Checked;
            Config.cap_sdfr[4] = checkBox_vlan.Checked;
            Config.cap_sdfr[5] = checkBox_crc_error.Checked;
            Config.cap_sdfr[6] = checkBox_over_size.Checked;
            Config.cap_sdfr[7] = checkBox_under_size.Checked;
            Config.cap_sdfr[8] = checkBox_pause.Checked;
            //
            Config.cap_sdfr[9] = checkBox_eth_ii.Checked;
            Config.cap_sdfr[10] = checkBox_arp.Checked;
            Config.cap_sdfr[11] = checkBox_ipv4.Checked;
            Config.cap_sdfr[12] = checkBox_ipv6.Checked;
            Config.cap_sdfr[13] = checkBox_ipx.Checked;
            Config.cap_sdfr[14] = checkBox_icmp.Checked;
            Config.cap_sdfr[15] = checkBox_igmp.Checked;
            Config.cap_sdfr[16] = checkBox_snap.Checked;
            Config.cap_sdfr[17] = checkBox_bpdu.Checked;
            Config.cap_sdfr[18] = checkBox_none_ipv4.Checked;
            Config.cap_sdfr[19] = checkBox_ipv4_with_ext_head.Checked;
            Config.cap_sdfr[20] = checkBox_ipv4_checksum_error.Checked;
            //
            Config.cap_sdfr[21] = checkBox_tcp.Checked;
            Config.cap_sdfr[22] = checkBox_udp.Checked;
            Config.cap_sdfr[23] = checkBox_ftp.Checked;
            Config.cap_sdfr[24] = checkBox_rtp.Checked;
            Config.cap_sdfr[25] = checkBox_ospf.Checked;
            Config.cap_sdfr[26] = checkBox_rsvp.Checked;
            //
            Config.cap_sdfr[27] = checkBox_xtag.Checked;
            //
            Config.length_select = checkBox_filter_length.Checked;
            // SelectedIndex is -1 if no comparison was chosen, and that value is stored as is.
            Config.cap_len_mode = comboBox_filter_length_mode.SelectedIndex;
            Config.cap_len = Convert.ToInt32(numericUpDown_filter_length.Value);
            //
            Config.cap_mode = Convert.ToInt32(comboBox_cap_mode.SelectedValue);
            // cap_mode, on the line above, is the dictionary key of the selected mode; a null
            // SelectedValue converts to 0.
            Config.cap_num = Convert.ToInt32(numericUpDown_cap_num.Value);

            //
            //SDFR页面
            //
            Config.cap_sdfr[28] = Convert.ToBoolean(fpSpread1_Sheet1.Cells.Get(0, 0).Value);
            Config.cap_sdfr[29] = Convert.ToBoolean(fpSpread1_Sheet1.Cells.Get(1, 0).Value);
            Config.cap_sdfr[30] = Convert.ToBoolean(fpSpread1_Sheet1.Cells.Get(2, 0).Value);
            Config.cap_sdfr[31] = Convert.ToBoolean(fpSpread1_Sheet1.Cells.Get(3, 0).Value);
            Config.cap_sdfr[32] = Convert.ToBoolean(fpSpread1_Sheet1.Cells.Get(4, 0).Value);
            Config.cap_sdfr[33] = Convert.ToBoolean(fpSpread1_Sheet1.Cells.Get(5, 0).Value);
            Config.cap_sdfr[34] = Convert.ToBoolean(fpSpread1_Sheet1.Cells.Get(6, 0).Value);
            Config.cap_sdfr[35] = Convert.ToBoolean(fpSpread1_Sheet1.Cells.Get(7, 0).Value);
            Config.cap_sdfr[36] = Convert.ToBoolean(fpSpread1_Sheet1.Cells.Get(8, 0).Value);
            Config.cap_sdfr[37] = Convert.ToBoolean(fpSpread1_Sheet1.Cells.Get(9, 0).Value);
            Config.cap_sdfr[38] = Convert.ToBoolean(fpSpread1_Sheet1.Cells.Get(10, 0).Value);
            Config.cap_sdfr[39] = Convert.ToBoolean(fpSpread1_Sheet1.Cells.Get(11, 0).Value);
            Config.cap_sdfr[40] = Convert.ToBoolean(fpSpread1_Sheet1.Cells.Get(12, 0).Value);
            Config.cap_sdfr[41] = Convert.ToBoolean(fpSpread1_Sheet1.Cells.Get(13, 0).Value);
            Config.cap_sdfr[42] = Convert.ToBoolean(fpSpread1_Sheet1.Cells.Get(14, 0).Value);
            Config.cap_sdfr[43] = Convert.ToBoolean(fpSpread1_Sheet1.Cells.Get(15, 0).Value);
            Config.cap_sdfr[44] = Convert.ToBoolean(fpSpread1_Sheet1.Cells.Get(16, 0).Value);
            Config.cap_sdfr[45] = Convert.ToBoolean(fpSpread1_Sheet1.Cells.Get(17, 0).Value);
            Config.cap_sdfr[46] = Convert.ToBoolean(fpSpread1_Sheet1.Cells.Get(18, 0).Value);
            Config.cap_sdfr[47] = Convert.ToBoolean(fpSpread1_Sheet1.Cells.Get(19, 0).Value);
            Config.cap_sdfr[48] = Convert.ToBoolean(fpSpread1_Sheet1.Cells.Get(20, 0).Value);
            Config.cap_sdfr[49] = Convert.ToBoolean(fpSpread1_Sheet1.Cells.Get(21, 0).Value);
            Config.cap_sdfr[50] = Convert.ToBoolean(fpSpread1_Sheet1.Cells.Get(22, 0).Value);
            Config.cap_sdfr[51] = Convert.ToBoolean(fpSpread1_Sheet1.Cells.Get(23, 0).Value);
            Config.cap_sdfr[52] = Convert.ToBoolean(fpSpread1_Sheet1.Cells.Get(24, 0).Value);

            //
            //范围模式页面
            //
            Config.sdfr_state_da = Convert.ToByte(comboBox_da.SelectedIndex);
            // Each range combo needs a selection here: Convert.ToByte of -1 throws an
            // OverflowException.
            Config.sdfr_state_sa = Convert.ToByte(comboBox_sa.SelectedIndex);
            Config.sdfr_state_vid = Convert.ToByte(comboBox_vid.SelectedIndex);
            Config.sdfr_state_dip = Convert.ToByte(comboBox_dip.SelectedIndex);
            Config.sdfr_state_sip = Convert.ToByte(comboBox_sip.SelectedIndex);
            Config.sdfr_state_dp = Convert.ToByte(comboBox_dp.SelectedIndex);
            Config.sdfr_state_sp = Convert.ToByte(comboBox_sp.SelectedIndex);

            // The MAC and IP arrays are taken as the controls return them and stored by reference.
            Config.da_beg = macTextBox_da_begin.MAC;
            Config.da_end = macTextBox_da_end.MAC;
            Config.sa_beg = macTextBox_sa_begin.MAC;
            Config.sa_end = macTextBox_sa_end.MAC;
            Config.vid_beg = Convert.ToInt32(numericUpDown_vid_begin.Value);
            Config.vid_end = Convert.ToInt32(numericUpDown_vid_end.Value);
            Config.dip_beg = ipTextBox_dip_begin.IP;
            Config.dip_end = ipTextBox_dip_end.IP;
            Config.sip_beg = ipTextBox_sip_begin.IP;
            Config.sip_end = ipTextBox_sip_end.IP;
            Config.dp_beg = Convert.ToInt32(numericUpDown_dp_begin.Value);
            Config.dp_end = Convert.ToInt32(numericUpDown_dp_end.Value);
            Config.sp_beg = Convert.ToInt32(numericUpDown_sp_begin.Value);
            Config.sp_end = Convert.ToInt32(numericUpDown_sp_end.Value);
        }


        //
        //同步界面
        //
        public void ChangeUI(object sender, EventArgs e)
        {
            // The grid step runs before the range step, so rows cleared under "Capture All
            // Packets" are already unticked when the range panels are enabled from the ticked
            // rows.
            ChangeUI_Protocol(sender, e);
            ChangeUI_SDFRGrid(sender, e);
            ChangeUI_RangeMode(sender, e);
        }

        //
        //根据设置捕获全部文件改变 MAC, Network, Protocol 页面CheckBox状态
        //
        private void ChangeUI_Protocol(object sender, EventArgs e)
        {
            // When Capture All is ticked, every checkbox still inside the three flow panels is
            // cleared, along with X-TAG and the length filter. Boxes removed by SetProperty are
            // not in the panels and keep their state.
            if (checkBox_cap_all.Checked)
            {
                foreach (object obj in flowLayoutPanel_mac.Controls)
                {
                    CheckBox ctrl = obj as CheckBox;
                    if (ctrl != null)
                    {
                        ctrl.Checked = false;
                    }
                }

                foreach (object obj in flowLayoutPanel_network.Controls)
                {
                    CheckBox ctrl = obj as CheckBox;
                    if (ctrl != null)
                    {
                        ctrl.Checked = false;
                    }
                }

                foreach (object obj in flowLayoutPanel_protocol.Controls)
                {
                    CheckBox ctrl = obj as CheckBox;
                    if (ctrl != null)
                    {
                        ctrl.Checked = false;
                    }
                }

                // Clearing X-TAG and the length filter here must not be skipped: with Capture All
                // on they are disabled, so the user could not clear them.
                checkBox_xtag.Checked = false;
                // If this box was ticked, clearing it raises CheckedChanged, which runs ChangeUI
                // again; the nested call finds it already false, so it does not recurse further.
                checkBox_filter_length.Checked = false;
            }

            // Capture All disables all the specific filters; unticking it re-enables the groups
            // but does not restore the boxes it cleared.
            groupBox_mac.Enabled = !checkBox_cap_all.Checked;
            groupBox_network.Enabled = !checkBox_cap_all.Checked;
            groupBox_protocol.Enabled = !checkBox_cap_all.Checked;
            checkBox_xtag.Enabled = !checkBox_cap_all.Checked;
            groupBox_packet_length_filter.Enabled = !checkBox_cap_all.Checked;
            // The comparison combo and length spinner are usable only when the group is enabled
            // and the length filter is ticked. Visibility from UseCapByLength plays no part here.
            comboBox_filter_length_mode.Enabled = groupBox_packet_length_filter.Enabled && checkBox_filter_length.Checked;
            numericUpDown_filter_length.Enabled = groupBox_packet_length_filter.Enabled && checkBox_filter_length.Checked;

            //
            //得到抓包模式最大能抓取的报文个数
            //
            int capture_mode = Convert.ToInt32(comboBox_cap_mode.SelectedValue);
            // The maximum follows the selected mode code. With no selection the code is 0, so the
            // spinner gets the limit for mode 0.
            numericUpDown_cap_num.Maximum = (decimal)property_.GetMaxCapPacketNumber(capture_mode);
        }

        //
        //根据SDFR Grid中选择的筛选条件改变 范围设置页面 的UI
        //
        private void ChangeUI_RangeMode(object sender, EventArgs e)
        {
            // Joins the names of all ticked grid rows with no separator, then enables each field's
            // value editor if its name occurs anywhere in that text. For example, ticking "SA &
            // DIP" and "DPort" gives "SA & DIPDPort", which enables SA, DIP and DPort and leaves
            // DA, VID, SIP and SPort disabled.
            string selections = string.Empty;
            for (int i = 0; i < fpSpread1_Sheet1.Rows.Count; i++)
            {
                if (Convert.ToBoolean(fpSpread1_Sheet1.Cells.Get(i, 0).Value))
                {
                    selections += fpSpread1_Sheet1.Cells.Get(i, 1).Value;
                }
            }

            // A substring test, so a field counts as selected when any ticked combination mentions
            // it; the ternary just yields the test's result.
            tableLayoutPanel_sdfr_da.Enabled = (selections.IndexOf("DA") != -1) ? true : false;
            tableLayoutPanel_sdfr_sa.Enabled = (selections.IndexOf("SA") != -1) ? true : false;
            tableLayoutPanel_sdfr_vid.Enabled = (selections.IndexOf("VID") != -1) ? true : false;
            tableLayoutPanel_sdfr_dip.Enabled = (selections.IndexOf("DIP") != -1) ? true : false;
            tableLayoutPanel_sdfr_sip.Enabled = (selections.IndexOf("SIP") != -1) ? true : false;
            tableLayoutPanel_sdfr_dp.Enabled = (selections.IndexOf("DPort") != -1) ? true : false;
            tableLayoutPanel_sdfr_sp.Enabled = (selections.IndexOf("SPort") != -1) ? true : false;

            // The whole value-editor area is disabled under Capture All, on top of the per-field
            // Enabled flags set above.
            flowLayoutPanel_sdfr_range.Enabled = !checkBox_cap_all.Checked;

            // Each call passes the field's text for Range mode and the controls that hold its end
            // value.
            ChangeUI_PertRangeMode("DA", comboBox_da, pictureBox_da_left, label_da, pictureBox_da_right, macTextBox_da_end);
            ChangeUI_PertRangeMode("SA", comboBox_sa, pictureBox_sa_left, label_sa, pictureBox_sa_right, macTextBox_sa_end);
            ChangeUI_PertRangeMode("VID", comboBox_vid, pictureBox_vid_left, label_vid, pictureBox_vid_right, numericUpDown_vid_end);
            ChangeUI_PertRangeMode("DIP", comboBox_dip, pictureBox_dip_left, label_dip, pictureBox_dip_right, ipTextBox_dip_end);
            ChangeUI_PertRangeMode("SIP", comboBox_sip, pictureBox_sip_left, label_sip, pictureBox_sip_right, ipTextBox_sip_end);
            ChangeUI_PertRangeMode("DPort", comboBox_dp, pictureBox_dp_left, label_dp, pictureBox_dp_right, numericUpDown_dp_end);
            ChangeUI_PertRangeMode("SPort", comboBox_sp, pictureBox_sp_left, label_sp, pictureBox_sp_right, numericUpDown_sp_end);
        }

        /// <summary>
        /// Shows the parts of one field's editor that its mode needs. Only the end control's
        /// visibility changes; the begin control is always shown. A SelectedIndex of -1 matches no
        /// case and leaves the visibility as it was.
        /// </summary>
        private void ChangeUI_PertRangeMode(string name, ComboBox combo, PictureBox picleft, Label namectrl, PictureBox picright, Control end_ctrl)
        {
            switch (combo.SelectedIndex)
            {
                // Single: only the begin value is shown.
                case 0:
                    picleft.Visible = false;
                    namectrl.Visible = false;
                    picright.Visible = false;

                    end_ctrl.Visible = false;
                    break;
                // Pair: the middle label shows the localized "or" between two separate values,
                // with no arrow images.
                case 1:
                    picleft.Visible = false;
                    namectrl.Visible = true;
                    namectrl.Text = LanguageManage.L("or");
                    picright.Visible = false;

                    end_ctrl.Visible = true;
                    break;
                // Range: the arrows and the field name sit between begin and end, as in "begin ←
                // DA → end".
                case 2:
                    picleft.Visible = true;
                    namectrl.Visible = true;
                    namectrl.Text = name;
                    picright.Visible = true;

                    end_ctrl.Visible = true;
                    break;
            }
        }

        //
        //根据SDFR Grid中选择的筛选条件改变SDFRGrid UI
        //
        private void ChangeUI_SDFRGrid(object sender, EventArgs e)
        {
            // Under Capture All every grid tick is cleared and the grid is disabled. Otherwise, an
            // unticked visible row is locked when it shares a field with a ticked row, so each
            // field can be ticked in only one combination at a time.
            if (checkBox_cap_all.Checked)
            {
                for (int i = 0; i < fpSpread1_Sheet1.Rows.Count; i++)
                {
                    fpSpread1_Sheet1.Cells.Get(i, 0).Value = false;
                }
            }

            fpSpread_sdfr.Enabled = !checkBox_cap_all.Checked;

            for (int i = 0; i < fpSpread1_Sheet1.Rows.Count; i++)
            {
                #region "处理成原始状态"
                // Every row is unlocked first so that locks from an earlier selection do not
                // remain after the user unticks the row that caused them.
                fpSpread1_Sheet1.Rows[i].Locked = false; //处理成原始状态
                #endregion
            }

            #region "检测并对一部分SDFR选项不可编辑"
            // Collects each ticked row's name followed by "&" and remembers its index; ticked rows
            // are never locked below.
            string selections = string.Empty;
            List<int> checkBoxId = new List<int>();
            for (int i = 0; i < fpSpread1_Sheet1.Rows.Count; i++)
            {
                if (Convert.ToBoolean(fpSpread1_Sheet1.Cells.Get(i, 0).Value))
                {
                    selections += fpSpread1_Sheet1.Cells.Get(i, 1).Value + "&";
                    checkBoxId.Add(i);
                }
            }
            // Removes spaces, so "DA & SA" contributes "DA&SA&".
            selections = selections.Replace(" ", string.Empty);
            // With nothing ticked every row stays unlocked; returning here also keeps Substring
            // from running on an empty string.
            if (selections == string.Empty)
            {
                return;
            }
            // Drops the trailing "&". For example, ticking "DA & SA" and "DIP" gives "DA&SA&DIP",
            // which splits into DA, SA and DIP.
            selections = selections.Substring(0, selections.Length - 1);

            // A field named by several ticked rows appears more than once in the split; repeating
            // it only relocks the same rows.
            foreach (string sel in selections.Split("&".ToCharArray()))
            {
                for (int i = 0; i < fpSpread1_Sheet1.Rows.Count; i++)
                {
                    if (fpSpread1_Sheet1.Rows[i].Visible)//此行是否可见
                    {
                        if (checkBoxId.IndexOf(i) == -1)//此项目未被选择
                        {
                            // Substring match against the spaced name. With DA ticked, the
                            // unticked rows "DA & SA", "DA & DIP" and so on are locked, while "SA"
                            // alone stays editable.
                            if (fpSpread1_Sheet1.Cells.Get(i, 1).Value.ToString().IndexOf(sel) != -1)//和选中的项目相同，不允许被操作
                            {
                                fpSpread1_Sheet1.Rows[i].Locked = true;
                            }
                        }
                    }
                }
            }
            #endregion
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each tab switch builds a fresh config from the current controls, without touching
            // the caller's config, and shows its text form using the current capability flags.
            CaptureConfig config = new CaptureConfig();
            GetConfig(ref config);
            textBox_result.Text = config.GetMultilineResultString(property_);
        }

        //检查是否是CheckBox控件被修改
        private void CheckBoxCellType_EditorValueChanged(object sender, EventArgs e)
        {
            // Runs on every edit through the checkbox column's shared cell type. The active cell
            // must lie inside the sheet, and its column must use this very cell type, before the
            // grid is re-evaluated.
            int rowIndex = fpSpread1_Sheet1.ActiveRowIndex;
            int colIndex = fpSpread1_Sheet1.ActiveColumnIndex;

            if (colIndex < 0 || colIndex > fpSpread1_Sheet1.ColumnCount - 1)
            {
                return;
            }

            if (rowIndex < 0 || rowIndex > fpSpread1_Sheet1.RowCount - 1)
            {
                return;
            }

            // Only column 0 has this CheckBoxCellType instance, so edits in other columns stop
            // here.
            if (fpSpread1_Sheet1.Columns.Get(colIndex).CellType != sender)
            {
                return;
            }

            // Only the grid locks and range panels depend on grid ticks; the protocol page is not
            // refreshed here.
            ChangeUI_SDFRGrid(sender, null);
            ChangeUI_RangeMode(sender, null);
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // While the capture buffer is in use the settings are refused and the dialog stays
            // open.
            if (cap_state)
            {
                string title = LanguageManage.L("Message");
                MessageBoxForm.Show(LanguageManage.L("Can't apply setting when capturing buffer."), title, MessageBoxButtons.OK, MessageBoxIcon.None);
                return;
            }

            CaptureConfig config = new CaptureConfig();
            GetConfig(ref config);
            // The rules are checked against the capability flags; a config that fails keeps the
            // dialog open so the user can add conditions.
            if (!config.IsRuleOK(property_))
            {
                string title = LanguageManage.L("Message");
                MessageBoxForm.Show(LanguageManage.L("No conditions selected for capture criteria."), title, MessageBoxButtons.OK, MessageBoxIcon.None);
                return;
            }

            // Setting DialogResult closes the dialog when it is shown modally. This button is the
            // AcceptButton, so Enter follows the same checks.
            this.DialogResult = DialogResult.OK;
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            // The designer already gives this button DialogResult.Cancel, and it is also the
            // form's CancelButton, so Escape closes the dialog the same way.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void macTextBox_CopyMACEvent(object sender, MACTextBox.ContextMenuEventArgs e)
        {
            // Only a non-null 6-byte address is put on the shared clipboard, tagged as MAC data;
            // anything else leaves the clipboard unchanged.
            if (e.mac != null && e.mac.Length == 6)
            {//输入值不是空且长度为6，则允许拷贝
                List<object> list = new List<object>();
                list.Add(e.mac);
                CommonUse.Clipboard.SetDataObject(CommonUse.Clipboard.DataType.MAC, list.ToArray());
            }
        }

        private void macTextBox_FetchMACEvent(object sender, MACTextBox.ContextMenuEventArgs e)
        {
            // Gives the control the first MAC in the clipboard list. A null result tells the
            // control there is nothing to paste.
            if (CommonUse.Clipboard.IsMacCopied())
            {
                List<byte[]> str_list = CommonUse.Clipboard.GetDataAsMACByteList();
                if (str_list != null && str_list.Count != 0)
                {
                    e.mac = str_list[0];
                }
                else
                {
                    e.mac = null;//如果剪贴板不正确，则什么也不做
                }
            }
            else
            {
                e.mac = null;//如果剪贴板不正确，则什么也不做
            }
        }

        private void ipTextBox_CopyIPv4Event(object sender, IPTextBox.ContextMenuEventArgs e)
        {
            // Only a non-null 4-byte address is put on the clipboard, tagged as IPv4 data.
            if (e.ipv4 != null && e.ipv4.Length == 4)
            {
                List<object> list = new List<object>();
                list.Add(e.ipv4);
                CommonUse.Clipboard.SetDataObject(CommonUse.Clipboard.DataType.IPv4, list.ToArray());
            }
        }

        private void ipTextBox_FetchIPv4Event(object sender, IPTextBox.ContextMenuEventArgs e)
        {
            // Same as the MAC paste: it takes the first IPv4 entry, or sets null when the
            // clipboard holds no usable IPv4 data.
            if (CommonUse.Clipboard.IsIPv4Copied())
            {
                List<byte[]> str_list = CommonUse.Clipboard.GetDataAsIPv4ByteList();
                if (str_list != null && str_list.Count != 0)
                {
                    e.ipv4 = str_list[0];
                }
                else
                {
                    e.ipv4 = null;//如果剪贴板不正确，则什么也不做
                }
            }
            else
            {
                e.ipv4 = null;//如果剪贴板不正确，则什么也不做
            }
        }
    }
}
