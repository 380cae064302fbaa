/*
 * Dialog that edits a stream counter configuration: a rule drop-down picks which begin-stream
 * field applies, and only that field's panel is shown. Callers pass limits and port data with
 * SetProperty, then load values with SetConfig, show the form modally and, after an OK result,
 * copy the edited values back with GetConfig. Panel switching, the match-VID enable state and
 * block-size locking all go through ChangeUI, which both the rule drop-down and the match-VID
 * checkbox trigger. The two IP boxes share handlers that copy and paste IPv4 addresses through the
 * application clipboard.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonUse.Language;
using Configuration;
using BrineTia;
using CommonUse.Forms;
using CommonUse.Controls;


namespace ConfigurationForm
{
    public partial class StreamCntConfigForm : Form
    {
        /// <summary>
        /// Ordered to match the items of comboBox_rule, so a selected rule index is also the index
        /// of its panel here.
        /// </summary>
        private List<Panel> panels_ = new List<Panel>();
        private Configuration.SCntConfig config_ = new Configuration.SCntConfig();
        /// <summary>
        /// Panel currently visible in flowLayoutPanel1; ChangeUI compares against it to decide
        /// whether to swap panels.
        /// </summary>
        private Panel curpanel_ = null;
        private Property_SCnt property_scnt_;
        private Property_PortConfig property_portcfg_;
        /// <summary>
        /// Block size to restore when leaving the VLAN Priority rule, which forces the visible
        /// value to 8.
        /// </summary>
        private decimal last_block_size;

        public StreamCntConfigForm()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because Init adds the panels it creates.
            Init();
        }

        private void StreamCntConfigForm_Load(object sender, EventArgs e)
        {
            // Runs on Load, so the translation from Simplified Chinese to the current language
            // covers every control built by InitializeComponent.
            LanguageManage.ChangeLanguage(CommonUse.Language.LanguageManage.LanguageType.CHINESE_SIMPLIFIED,
                                         LanguageManage.CurrentLanguageType, this);
        }

        public string Title
        {
            set
            {
                // Keeps the in-form heading and the window caption the same.
                label_titel.Text = value;
                Text = value;
            }
        }

        private void Init()
        {
            panels_.Add(panel_da);
            panels_.Add(panel_sa);
            panels_.Add(panel_vid);
            panels_.Add(panel_vlan_pri);
            panels_.Add(panel_mpls);
            panels_.Add(panel_dip);
            panels_.Add(panel_sip);
            panels_.Add(panel_dp);
            panels_.Add(panel_sp);
            panels_.Add(panel_xid);

            foreach (Panel p in panels_)
            {
                HideTableRow(flowLayoutPanel1, p);
            }

            // Until a rule is chosen, only the X-TAG panel is visible.
            ShowTableRow(flowLayoutPanel1, panel_xid);
            curpanel_ = panel_xid;
        }

        public void SetConfig(Configuration.SCntConfig config)
        {
            // Changing the index raises SelectedIndexChanged, so ChangeUI runs here before the
            // block size below is loaded; setting the same index again raises nothing.
            comboBox_rule.SelectedIndex = config.rx_type;
            numericUpDown_block_size.Value = (decimal) config.rx_block_size;
            macTextBox_da.MAC = config.rx_base_id_da;
            macTextBox_sa.MAC = config.rx_base_id_sa;
            numericUpDown_vid.Value = config.rx_base_id_vid;
            checkBox_match_vid.Checked = config.match_vid;
            numericUpDown_vlan_match_vid.Value = config.rx_base_id_matchvid;
            numericUpDown_mpls_id.Value = config.rx_base_id_mplsid;
            ipTextBox_dip.IP = config.rx_base_id_dip;
            ipTextBox_sip.IP = config.rx_base_id_sip;
            numericUpDown_dport.Value = config.rx_base_id_dp;
            numericUpDown_sport.Value = config.rx_base_id_sp;
            numericUpDown_xid.Value = config.rx_base_id_xid;
            // The X-TAG offset list is bound only when SetProperty has supplied port data;
            // otherwise the designer's fixed items stay.
            if (property_portcfg_ != null)
            {
                Dictionary<string, string> offsets = PortConfig.GetXtagRxOffsetSelections(property_portcfg_);
                BindingSource source = new BindingSource();
                source.DataSource = offsets;
                comboBox_rx_xtag_offset.DataSource = source;
                comboBox_rx_xtag_offset.ValueMember = "Key";
                comboBox_rx_xtag_offset.DisplayMember = "Value";
                // Keys are strings, so the stored byte is matched by its decimal text, e.g. offset
                // 5 selects key "5"; GetConfig converts the key back with Convert.ToByte.
                comboBox_rx_xtag_offset.SelectedValue = config.rx_xtag_offset.ToString();
            }
            // With VLAN Priority, ChangeUI below shows a fixed 8 and stores 1 as the value to
            // restore when another rule is picked; for other rules the stored block size is kept
            // for that case.
            if (config.rx_type == 3)
            {
                last_block_size = 1;
            }
            else
            {
                last_block_size = config.rx_block_size;
            }
            ChangeUI(null, null);
        }

        public void GetConfig(ref Configuration.SCntConfig config)
        {
            config.rx_type = comboBox_rule.SelectedIndex;
            // Under the VLAN Priority rule this reads the forced value of 8.
            config.SetRxBlock(Convert.ToInt32(numericUpDown_block_size.Value), property_scnt_);
            config.SetBaseID_DA(macTextBox_da.MAC);
            config.SetBaseID_SA(macTextBox_sa.MAC);
            // The designer maxima bound these casts: VID 0–4095, MPLS ID 0–1048575, ports 0–65535,
            // X-ID 0–32767.
            config.SetBaseID_VID((UInt32) numericUpDown_vid.Value);
            config.match_vid = checkBox_match_vid.Checked;
            config.rx_base_id_matchvid = (UInt32)numericUpDown_vlan_match_vid.Value;
            config.SetBaseID_MPLSID((UInt32) numericUpDown_mpls_id.Value);
            config.SetBaseID_DIP(ipTextBox_dip.IP);
            config.SetBaseID_SIP(ipTextBox_sip.IP);
            config.SetBaseID_DP((UInt32) numericUpDown_dport.Value);
            config.SetBaseID_SP((UInt32) numericUpDown_sport.Value);
            config.SetBaseID_XID((UInt32) numericUpDown_xid.Value);
            config.rx_xtag_offset = Convert.ToByte(comboBox_rx_xtag_offset.SelectedValue);
        }

        public void SetProperty(Property_SCnt property_scnt, Property_PortConfig property_portcfg)
        {
            property_scnt_ = property_scnt;
            property_portcfg_ = property_portcfg;
            // Should be called before SetConfig, since a block size above this new maximum makes
            // NumericUpDown.Value throw.
            numericUpDown_block_size.Maximum = (decimal)property_scnt.Max_RxSC_Number;
        }

        private void HideTableRow(FlowLayoutPanel tablepanel, Control ctrl)
        {
            ctrl.Hide();
        }

        private void ShowTableRow(FlowLayoutPanel tablepanel, Control ctrl)
        {
            ctrl.Show();
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {  
            if (curpanel_ != null)
            {
                HideTableRow(flowLayoutPanel1, curpanel_);
            }
            curpanel_ = panels_[comboBox_rule.SelectedIndex];
            ShowTableRow(flowLayoutPanel1, curpanel_);
        }

        private void ChangeUI(object sender, EventArgs e)
        {
            if (curpanel_ == panel_vlan_pri)
            {
                // Leaving (or re-entering) VLAN Priority first restores the block size saved when
                // that rule was chosen.
                numericUpDown_block_size.Value = last_block_size;
            }
            if (curpanel_ != panels_[comboBox_rule.SelectedIndex])
            {
                HideTableRow(flowLayoutPanel1, curpanel_);
                curpanel_ = panels_[comboBox_rule.SelectedIndex];
                ShowTableRow(flowLayoutPanel1, curpanel_);
            }
            numericUpDown_vlan_match_vid.Enabled = checkBox_match_vid.Checked;
            // Example: block size 16, pick VLAN Priority, 16 is saved and 8 shown with the box
            // disabled; pick DIP and 16 comes back.
            if (curpanel_ == panel_vlan_pri)
            {
                last_block_size = numericUpDown_block_size.Value;
                numericUpDown_block_size.Value = 8;
            }
            numericUpDown_block_size.Enabled = (curpanel_ != panel_vlan_pri);
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            string title = LanguageManage.L("Message");
            // Only a Yes answer sets DialogResult and closes the modal form; No leaves it open for
            // further edits.
            if (MessageBoxForm.Show(LanguageManage.L("All statistics will be lost! Click YES to clear all the statistics or NO to Cancel."),title,MessageBoxButtons.YesNo,MessageBoxIcon.None) == DialogResult.Yes)
            this.DialogResult = DialogResult.OK;
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        // ip
        private void ipTextBox_CopyIPv4Event(object sender, IPTextBox.ContextMenuEventArgs e)
        {
            // Only a full four-byte address is copied, wrapped as a one-element array for the
            // clipboard's IPv4 format.
            if (e.ipv4 != null && e.ipv4.Length == 4)
            {
                List<object> list = new List<object>();
                list.Add(e.ipv4);
                CommonUse.Clipboard.SetDataObject(CommonUse.Clipboard.DataType.IPv4, list.ToArray());
            }
        }

        private void ipTextBox_FetchIPv4Event(object sender, IPTextBox.ContextMenuEventArgs e)
        {
            // Uses the first copied address; e.ipv4 is set to null whenever no IPv4 data is on the
            // clipboard or the list is empty.
            if (CommonUse.Clipboard.IsIPv4Copied())
            {
                List<byte[]> list = CommonUse.Clipboard.GetDataAsIPv4ByteList();
                if (list != null && list.Count >= 1)
                {
                    e.ipv4 = list[0];
                }
                else
                {
                    e.ipv4 = null;
                }

            }
            else
            {
                e.ipv4 = null;
            }
        }

   }
}
