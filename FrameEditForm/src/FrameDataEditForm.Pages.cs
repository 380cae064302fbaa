/*
 * Edits a frame header by header on a private copy of a ProtocolHeads. SetConfig clones the
 * caller's frame, and ShowConfig fills the layer radio buttons and every header page from it while
 * updating_ is set. ChangeUI then shows only the pages of the headers present, rebuilds the
 * protocol tree and redraws the frame bytes. Edits live in the controls until SaveConfig writes
 * them back, which happens before a layer change, a tab switch, OK and GetConfig. A layer radio
 * button goes through ChangeLayer, which saves, lets heads_ rebuild its header list and shows
 * everything again.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Be.Windows.Forms;
using CommonUse.Controls;
using config.headers;

namespace FrameEditForm
{
    /// <summary>
    /// Frame editor: one radio group per layer chooses the headers of the frame, one tab page per
    /// header edits its fields, and the frame view shows the bytes. The form works on a copy of the
    /// frame; GetConfig hands back that copy with the controls' values written into it.
    /// </summary>
    public partial class FrameDataEditForm : Form
    {
        /// <summary>
        /// Holds the frame being edited; SetConfig puts a clone of the caller's frame here.
        /// </summary>
        private ProtocolHeads heads_ = new ProtocolHeads();

        /// <summary>
        /// Padding source of the frame view and of the conversion to user-defined data; zeros
        /// when null.
        /// </summary>
        public byte[] padd = null;
        /// <summary>
        /// MinUDFLength and MaxUDFLength are cast to int and passed to TransferToUDF whenever the
        /// frame becomes user-defined data.
        /// </summary>
        public uint MinUDFLength = 48;
        public uint MaxUDFLength = 60;

        /// <summary>
        /// Every tab page the designer created, taken before ChangeUI removes any, so a page taken
        /// out of the tab control can be put back later.
        /// </summary>
        private List<TabPage> all_pages_;
        /// <summary>
        /// True while controls are filled from heads_ or tab pages are moved; the change handlers
        /// return at once so these changes are not taken for user edits.
        /// </summary>
        private bool updating_ = false;

        public FrameDataEditForm()
        {
            InitializeComponent();
            // The designer shows the RARP choice but does not wire it like the other layer 3 choices.
            radioButton_l3_rarp.CheckedChanged += new EventHandler(RadioButton_Click_L3);
            // Until SetConfig hands over a frame, the editor holds the default one.
            heads_.SetToDefault(null, null, null, null, null, null, 0, 0, 0, 0);
            all_pages_ = new List<TabPage>();
            foreach (TabPage page in tabControl_protocol.TabPages)
                all_pages_.Add(page);
        }

        /// <summary>
        /// A null frame is ignored and the editor keeps what it holds.
        /// </summary>
        public void SetConfig(ProtocolHeads heads)
        {
            if (heads == null)
                return;
            // Cloned so the editor's changes stay off the caller's object until GetConfig.
            heads_ = heads.Clone();
            ShowConfig();
        }

        public void GetConfig(ref ProtocolHeads heads)
        {
            // Controls are written back first, so edits not yet saved by a tab switch are
            // included.
            SaveConfig();
            // The caller receives the editor's own object, not a further copy.
            heads = heads_;
        }

        /// <summary>The bytes of the frame as it stands in the editor.</summary>
        public byte[] GetFrame()
        {
            // The frame length comes from heads_; padd is used only if it covers that length.
            // Example: packet_len 60 with padd null gives a zeroed pad of max(60, 64) + 64 = 128
            // bytes.
            int len = heads_.packet_len;
            byte[] pad = padd;
            if (pad == null || pad.Length < len)
                pad = new byte[Math.Max(len, 64) + 64];
            return heads_.GenFrame(len, false, heads_.enable_dscp, pad, false);
        }

        #region show / save

        private void ShowConfig()
        {
            // Set before the radio buttons and fields are filled, because each of those
            // assignments can raise a change event that would otherwise rebuild layers, switch
            // layer 4 or rewrite MAC addresses.
            updating_ = true;
            try
            {
                ShowLayers();
                ShowHeaders();
            }
            finally
            {
                // Cleared in finally so an exception while showing does not leave every handler
                // blocked.
                updating_ = false;
            }
            // Called after the flag is cleared, since ChangeUI returns early while updating_ is
            // set.
            ChangeUI(null, EventArgs.Empty);
        }

        /// <summary>
        /// Each group's radio buttons are set to the current layer; if a layer value matches none
        /// of them, every button in that group ends up unchecked.
        /// </summary>
        private void ShowLayers()
        {
            proto.l2 l2 = heads_.GetLayer2Protocol();
            radioButton_l2_none.Checked = l2 == proto.l2.None;
            radioButton_l2_ethII.Checked = l2 == proto.l2.ETHII;
            radioButton_l2_ipx.Checked = l2 == proto.l2.ETH8022;
            radioButton_l2_udf.Checked = l2 == proto.l2.UDF;

            proto.vlan vlan = heads_.GetVlanProtocol();
            proto.tag_v2 tag = heads_.GetTagProtocol();
            radioButton_tag_vlan.Checked = vlan == proto.vlan.VLAN;
            radioButton_tag_qinq.Checked = vlan == proto.vlan.QINQ;
            // MPLS is shown only when there is no VLAN or QinQ tag; with a VLAN tag the MPLS
            // choice stays unchecked whatever the tag protocol.
            radioButton_tag_mpls.Checked = vlan == proto.vlan.None && (tag == proto.tag_v2.MPLS_Unicast || tag == proto.tag_v2.MPLS_Multicast);
            // None requires both no VLAN and no tag.
            radioButton_tag_none.Checked = vlan == proto.vlan.None && tag == proto.tag_v2.None;

            proto.l3 l3 = heads_.GetLayer3Protocol();
            radioButton_l3_none.Checked = l3 == proto.l3.None;
            radioButton_l3_ipv4.Checked = l3 == proto.l3.IPv4;
            radioButton_l3_ipv6.Checked = l3 == proto.l3.IPv6;
            radioButton_l3_ipx.Checked = l3 == proto.l3.IPX;
            radioButton_l3_pause.Checked = l3 == proto.l3.PAUSE;
            radioButton_l3_arp.Checked = l3 == proto.l3.ARP;
            radioButton_l3_rarp.Checked = l3 == proto.l3.RARP;

            proto.l4 l4 = heads_.GetLayer4Protocol();
            radioButton_l4_none.Checked = l4 == proto.l4.None;
            radioButton_l4_tcp.Checked = l4 == proto.l4.TCP;
            radioButton_l4_udp.Checked = l4 == proto.l4.UDP;
            radioButton_l4_icmp.Checked = l4 == proto.l4.ICMP;
            radioButton_l4_igmp.Checked = l4 == proto.l4.IGMP;
            radioButton_l4_icmpv6.Checked = l4 == proto.l4.ICMPV6;
        }

        /// <summary>
        /// Fills only the pages of the headers present in the frame; the pages of absent headers
        /// keep their earlier values.
        /// </summary>
        private void ShowHeaders()
        {
            foreach (protocol_head_base head in heads_.heads)
            {
                // The first matching test wins. Rarp is tested before Arp and Icmpv6 before Icmp,
                // so each of these reaches its own page's controls even if it would also pass the
                // later test.
                if (head is EthII) ShowEthII((EthII)head);
                else if (head is Eth8022) ShowEth8022((Eth8022)head);
                else if (head is Udf) ShowUdf((Udf)head);
                else if (head is Vlan) ShowVlan((Vlan)head);
                else if (head is QinQ) ShowQinQ((QinQ)head);
                else if (head is Mpls) ShowMpls((Mpls)head);
                else if (head is Ip) ShowIpv4((Ip)head);
                else if (head is Ipv6) ShowIpv6((Ipv6)head);
                else if (head is Rarp) ShowArp((Arp)head, comboBox_rarp_hardeare_type, hexMaskedTextBox_rarp_protocol_type, numericUpDown_rarp_hw_add_len, numericUpDown_rarp_pro_add_len, comboBox_rarp_operation, macTextBox_rarp_sender_hw_add, ipTextBox_rarp_sender_pro_add, macTextBox_rarp_target_hw_add, ipTextBox_rarp_target_pro_add);
                else if (head is Arp) ShowArp((Arp)head, comboBox_arp_hardeare_type, hexMaskedTextBox_arp_protocol_type, numericUpDown_arp_hw_add_len, numericUpDown_arp_pro_add_len, comboBox_arp_operation, macTextBox_arp_sender_hw_add, ipTextBox_arp_sender_pro_add, macTextBox_arp_target_hw_add, ipTextBox_arp_target_pro_add);
                else if (head is Pause) ShowPause((Pause)head);
                else if (head is Ipx) ShowIpx((Ipx)head);
                else if (head is Tcp) ShowTcp((Tcp)head);
                else if (head is Udp) ShowUdp((Udp)head);
                else if (head is Icmpv6) ShowIcmp((Icmp)head, comboBox_icmpv6_type, numericUpDown_icmpv6_code, numericUpDown_icmpv6_id, numericUpDown_icmpv6_seq);
                else if (head is Icmp) ShowIcmp((Icmp)head, comboBox_icmp_type, numericUpDown_icmp_code, numericUpDown_icmp_id, numericUpDown_icmp_seq);
                else if (head is Igmp) ShowIgmp((Igmp)head);
            }
        }

        /// <summary>Writes every control of the headers in the frame back into heads_.</summary>
        private void SaveConfig()
        {
            // Uses the same test order as ShowHeaders, so every header is saved from the controls
            // it was shown in.
            foreach (protocol_head_base head in heads_.heads)
            {
                if (head is EthII) SaveEthII((EthII)head);
                else if (head is Eth8022) SaveEth8022((Eth8022)head);
                else if (head is Udf) SaveUdf((Udf)head);
                else if (head is Vlan) SaveVlan((Vlan)head);
                else if (head is QinQ) SaveQinQ((QinQ)head);
                else if (head is Mpls) SaveMpls((Mpls)head);
                else if (head is Ip) SaveIpv4((Ip)head);
                else if (head is Ipv6) SaveIpv6((Ipv6)head);
                else if (head is Rarp) SaveArp((Arp)head, comboBox_rarp_hardeare_type, hexMaskedTextBox_rarp_protocol_type, numericUpDown_rarp_hw_add_len, numericUpDown_rarp_pro_add_len, comboBox_rarp_operation, macTextBox_rarp_sender_hw_add, ipTextBox_rarp_sender_pro_add, macTextBox_rarp_target_hw_add, ipTextBox_rarp_target_pro_add);
                else if (head is Arp) SaveArp((Arp)head, comboBox_arp_hardeare_type, hexMaskedTextBox_arp_protocol_type, numericUpDown_arp_hw_add_len, numericUpDown_arp_pro_add_len, comboBox_arp_operation, macTextBox_arp_sender_hw_add, ipTextBox_arp_sender_pro_add, macTextBox_arp_target_hw_add, ipTextBox_arp_target_pro_add);
                else if (head is Pause) SavePause((Pause)head);
                else if (head is Ipx) SaveIpx((Ipx)head);
                else if (head is Tcp) SaveTcp((Tcp)head);
                else if (head is Udp) SaveUdp((Udp)head);
                else if (head is Icmpv6) SaveIcmp((Icmp)head, comboBox_icmpv6_type, numericUpDown_icmpv6_code, numericUpDown_icmpv6_id, numericUpDown_icmpv6_seq);
                else if (head is Icmp) SaveIcmp((Icmp)head, comboBox_icmp_type, numericUpDown_icmp_code, numericUpDown_icmp_id, numericUpDown_icmp_seq);
                else if (head is Igmp) SaveIgmp((Igmp)head);
            }
        }

        /// <summary>
        /// The same addresses go to the pause page and layer 3 IPX page boxes so those pages show
        /// them too; SaveEthII reads only the EthII boxes.
        /// </summary>
        private void ShowEthII(EthII h)
        {
            macTextBox_ehtii_da.MAC = h.da;
            macTextBox_ehtii_sa.MAC = h.sa;
            macTextBox_pause_da.MAC = h.da;
            macTextBox_pause_sa.MAC = h.sa;
            macTextBox_l3_ipx_da.MAC = h.da;
            macTextBox_l3_ipx_sa.MAC = h.sa;
        }

        private void SaveEthII(EthII h)
        {
            h.da = macTextBox_ehtii_da.MAC;
            h.sa = macTextBox_ehtii_sa.MAC;
        }

        private void ShowEth8022(Eth8022 h)
        {
            macTextBox_l2_ipx_da.MAC = h.da;
            macTextBox_l2_ipx_sa.MAC = h.sa;
            // SetHex writes the value big-endian into as many bytes as the box holds.
            SetHex(hexMaskedTextBox_dsap, h.dsap);
            SetHex(hexMaskedTextBox_ssap, h.ssap);
            SetHex(hexMaskedTextBox_ctrl_field, h.ctrl_field);
            // The length is computed from the whole frame and only shown; SaveEth8022 does not
            // read it back.
            SetNumber(numericUpDown_l2_ipx_length, h.getHeadLength(heads_));
        }

        private void SaveEth8022(Eth8022 h)
        {
            h.da = macTextBox_l2_ipx_da.MAC;
            h.sa = macTextBox_l2_ipx_sa.MAC;
            // GetHex folds the box bytes big-endian; the cast to byte keeps the lowest byte.
            h.dsap = (byte)GetHex(hexMaskedTextBox_dsap);
            h.ssap = (byte)GetHex(hexMaskedTextBox_ssap);
            h.ctrl_field = (byte)GetHex(hexMaskedTextBox_ctrl_field);
        }

        private void ShowUdf(Udf h)
        {
            // The hex box gets its own array of the payload bytes; edits reach the header only
            // through SaveUdf.
            hexBox_udf.ByteProvider = new DynamicByteProvider(h.payload.ToArray());
            // The length box shows the payload size, clamped to its range by SetNumber.
            SetNumber(numericUpDown_udf_len, h.payload.Count);
        }

        private void SaveUdf(Udf h)
        {
            // If the hex box holds another kind of provider, the payload is left as it is.
            DynamicByteProvider bytes = hexBox_udf.ByteProvider as DynamicByteProvider;
            if (bytes != null)
                h.payload = new List<byte>(bytes.Bytes);
        }

        private void ShowVlan(Vlan h)
        {
            ShowVlanTag(h.vlan1, comboBox_vlan_pri_l1, comboBox_vlan_cfi_l1, numericUpDown_vlan_vid_l1);
            ShowVlanTag(h.vlan2, comboBox_vlan_pri_l2, comboBox_vlan_cfi_l2, numericUpDown_vlan_vid_l2);
            ShowVlanTag(h.vlan3, comboBox_vlan_pri_l3, comboBox_vlan_cfi_l3, numericUpDown_vlan_vid_l3);
            // Only tags 2 and 3 have an enable box; tag 1 is always enabled when saved.
            checkBox_enable_l2.Checked = h.vlan2.enable;
            checkBox_enable_l3.Checked = h.vlan3.enable;
        }

        private void ShowVlanTag(Vlan.Tag_T tag, ComboBox pri, ComboBox cfi, NumericUpDown vid)
        {
            SetIndex(pri, tag.pri);
            SetIndex(cfi, tag.cfi);
            SetNumber(vid, tag.vid);
        }

        private void SaveVlan(Vlan h)
        {
            // The updated tag is assigned back to the header, so the change lands whether Tag_T is
            // shared or copied.
            h.vlan1 = SaveVlanTag(h.vlan1, true, comboBox_vlan_pri_l1, comboBox_vlan_cfi_l1, numericUpDown_vlan_vid_l1);
            h.vlan2 = SaveVlanTag(h.vlan2, checkBox_enable_l2.Checked, comboBox_vlan_pri_l2, comboBox_vlan_cfi_l2, numericUpDown_vlan_vid_l2);
            // Tag 3 counts as enabled only while tag 2 is enabled too, matching what
            // ChangeUI_Page_VLAN lets the user edit.
            h.vlan3 = SaveVlanTag(h.vlan3, checkBox_enable_l2.Checked && checkBox_enable_l3.Checked, comboBox_vlan_pri_l3, comboBox_vlan_cfi_l3, numericUpDown_vlan_vid_l3);
        }

        private Vlan.Tag_T SaveVlanTag(Vlan.Tag_T tag, bool enable, ComboBox pri, ComboBox cfi, NumericUpDown vid)
        {
            tag.enable = enable;
            // No selection (-1) is saved as 0.
            tag.pri = Math.Max(0, pri.SelectedIndex);
            tag.cfi = Math.Max(0, cfi.SelectedIndex);
            tag.vid = (int)vid.Value;
            return tag;
        }

        private void ShowQinQ(QinQ h)
        {
            // The ethertype of each tag moves between header and hex box as raw bytes.
            hexMaskedTextBox_qinq_etype_stag.Value = h.s_type_;
            SetIndex(comboBox_qinq_pri_stag, h.ServicePriority);
            SetIndex(comboBox_qinq_cfi_stag, h.ServiceDropEligible);
            SetNumber(numericUpDown_qinq_vid_stag, h.ServiceVlanId);
            hexMaskedTextBox_qinq_etype_ctag.Value = h.c_type_;
            SetIndex(comboBox_qinq_pri_ctag, h.CustomerPriority);
            SetIndex(comboBox_qinq_cfi_ctag, h.CustomerDropEligible);
            SetNumber(numericUpDown_qinq_vid_ctag, h.CustomerVlanId);
        }

        private void SaveQinQ(QinQ h)
        {
            h.s_type_ = hexMaskedTextBox_qinq_etype_stag.Value;
            h.ServicePriority = Math.Max(0, comboBox_qinq_pri_stag.SelectedIndex);
            h.ServiceDropEligible = Math.Max(0, comboBox_qinq_cfi_stag.SelectedIndex);
            h.ServiceVlanId = (int)numericUpDown_qinq_vid_stag.Value;
            h.c_type_ = hexMaskedTextBox_qinq_etype_ctag.Value;
            h.CustomerPriority = Math.Max(0, comboBox_qinq_pri_ctag.SelectedIndex);
            h.CustomerDropEligible = Math.Max(0, comboBox_qinq_cfi_ctag.SelectedIndex);
            h.CustomerVlanId = (int)numericUpDown_qinq_vid_ctag.Value;
        }

        /// <summary>Grid columns: number, label, experimental use, time to live.</summary>
        private void ShowMpls(Mpls h)
        {
            // One row per label entry; column 0 numbers the rows from 1.
            cFpSpread1_Sheet_mpls.RowCount = h.getCount();
            for (int i = 0; i < h.getCount(); i++)
            {
                cFpSpread1_Sheet_mpls.Cells[i, 0].Value = i + 1;
                cFpSpread1_Sheet_mpls.Cells[i, 1].Value = h[i].label;
                cFpSpread1_Sheet_mpls.Cells[i, 2].Value = h[i].exp;
                cFpSpread1_Sheet_mpls.Cells[i, 3].Value = h[i].ttl;
            }
        }

        private void SaveMpls(Mpls h)
        {
            // The header is first resized to the sheet's row count, then every row is copied in.
            // Example: 2 entries and 3 rows append one entry; 3 entries and 2 rows remove one.
            int rows = cFpSpread1_Sheet_mpls.RowCount;
            if (h.getCount() < rows) h.append(rows - h.getCount());
            if (h.getCount() > rows) h.remove(h.getCount() - rows);
            for (int i = 0; i < h.getCount(); i++)
            {
                // An empty cell is saved as 0.
                h[i].label = Convert.ToInt32(cFpSpread1_Sheet_mpls.Cells[i, 1].Value ?? 0);
                h[i].exp = Convert.ToInt32(cFpSpread1_Sheet_mpls.Cells[i, 2].Value ?? 0);
                h[i].ttl = Convert.ToInt32(cFpSpread1_Sheet_mpls.Cells[i, 3].Value ?? 0);
            }
        }

        private void ShowIpv4(Ip h)
        {
            ipTextBox_ipv4_sip.IP = h.sip_;
            ipTextBox_ipv4_dip.IP = h.dip_;
            hexMaskedTextBox_ipv4_dscp.Value = h.codepoint_;
            // tos_arr_ and frag_arr_ values are used as combo indexes; a value outside a combo's
            // item range leaves it unselected.
            SetIndex(comboBox_ipv4_precedence, h.tos_arr_[0]);
            SetIndex(comboBox_ipv4_delay, h.tos_arr_[1]);
            SetIndex(comboBox_ipv4_throughput, h.tos_arr_[2]);
            SetIndex(comboBox_ipv4_reliablitity, h.tos_arr_[3]);
            SetIndex(comboBox_ipv4_cost, h.tos_arr_[4]);
            SetIndex(comboBox_ipv4_reserved, h.tos_arr_[5]);
            SetIndex(comboBox_ipv4_fragment1, h.frag_arr_[0]);
            SetIndex(comboBox_ipv4_fragment2, h.frag_arr_[1]);
            SetNumber(numericUpDown_ipv4_fragment_offset, h.frag_off_);
            SetNumber(numericUpDown_ipv4_indentification, h.ident_);
            SetNumber(numericUpDown_ipv4_ttl, h.ttl_);
            // The protocol combo is matched by the number its items start with; SelectNumber
            // leaves the choice as it is when none matches.
            SelectNumber(comboBox_ipv4_protocol, h.protocol);
            // The router alert box is checked whenever the header carries any option.
            checkBox_router_alert.Checked = h.tlvs.Count > 0;
            // Only one of the DSCP and TOS panels is visible, chosen by the header's enable_dscp.
            panel_diffserv.Visible = h.enable_dscp;
            panel_not_diffserv.Visible = !h.enable_dscp;
        }

        /// <summary>
        /// The protocol number is not stored here; choosing it changes layer 4 through
        /// SelectLayer4.
        /// </summary>
        private void SaveIpv4(Ip h)
        {
            h.sip_ = ipTextBox_ipv4_sip.IP;
            h.dip_ = ipTextBox_ipv4_dip.IP;
            h.codepoint_ = hexMaskedTextBox_ipv4_dscp.Value;
            h.tos_arr_[0] = Math.Max(0, comboBox_ipv4_precedence.SelectedIndex);
            h.tos_arr_[1] = Math.Max(0, comboBox_ipv4_delay.SelectedIndex);
            h.tos_arr_[2] = Math.Max(0, comboBox_ipv4_throughput.SelectedIndex);
            h.tos_arr_[3] = Math.Max(0, comboBox_ipv4_reliablitity.SelectedIndex);
            h.tos_arr_[4] = Math.Max(0, comboBox_ipv4_cost.SelectedIndex);
            h.tos_arr_[5] = Math.Max(0, comboBox_ipv4_reserved.SelectedIndex);
            h.frag_arr_[0] = Math.Max(0, comboBox_ipv4_fragment1.SelectedIndex);
            h.frag_arr_[1] = Math.Max(0, comboBox_ipv4_fragment2.SelectedIndex);
            h.frag_off_ = (int)numericUpDown_ipv4_fragment_offset.Value;
            h.ident_ = (int)numericUpDown_ipv4_indentification.Value;
            h.ttl_ = (int)numericUpDown_ipv4_ttl.Value;
        }

        private void ShowIpv6(Ipv6 h)
        {
            iPv6TextBox_ipv6_sip.IPv6 = h.src_;
            iPv6TextBox_ipv6_dip.IPv6 = h.dest_;
            SetNumber(numericUpDown_ipv6_traffic_class, h.traffic_class);
            SetNumber(numericUpDown_ipv6_flow_label, h.flow_label);
            SetNumber(numericUpDown_ipv6_hop_limit, h.hop_limit);
            // The next header shown is derived from the current layer 4, not read from the IPv6
            // header. Example: a UDP layer 4 selects the item starting with 17; no listed layer 4
            // selects 255.
            proto.l4 l4 = heads_.GetLayer4Protocol();
            SelectNumber(comboBox_ipv6_next_header, l4 == proto.l4.ICMP ? 1 : l4 == proto.l4.IGMP ? 2 : l4 == proto.l4.TCP ? 6 : l4 == proto.l4.UDP ? 17 : l4 == proto.l4.ICMPV6 ? 58 : 255);
        }

        private void SaveIpv6(Ipv6 h)
        {
            h.src_ = iPv6TextBox_ipv6_sip.IPv6;
            h.dest_ = iPv6TextBox_ipv6_dip.IPv6;
            h.traffic_class = (byte)numericUpDown_ipv6_traffic_class.Value;
            h.flow_label = (int)numericUpDown_ipv6_flow_label.Value;
            h.hop_limit = (byte)numericUpDown_ipv6_hop_limit.Value;
        }

        /// <summary>
        /// The ARP and RARP pages share this code; the caller passes in that page's controls.
        /// </summary>
        private void ShowArp(Arp h, ComboBox hw, HexMaskedTextBox pro, NumericUpDown hw_len, NumericUpDown pro_len, ComboBox opr,
            MACTextBox shw, IPTextBox spro, MACTextBox thw, IPTextBox tpro)
        {
            SelectNumber(hw, h.hw_);
            pro.Value = h.pro_;
            SetNumber(hw_len, h.hw_len_);
            SetNumber(pro_len, h.pro_len_);
            // The operation combo lists codes shifted by h.OprCodeOffset, and SaveArp subtracts it
            // again. Example: with an offset of k, an opr_ of 2 selects the item numbered 2 + k.
            SelectNumber(opr, h.opr_ + h.OprCodeOffset);
            shw.MAC = h.shw_addr_;
            spro.IP = h.spro_addr_;
            thw.MAC = h.thw_addr_;
            tpro.IP = h.tpro_addr_;
        }

        private void SaveArp(Arp h, ComboBox hw, HexMaskedTextBox pro, NumericUpDown hw_len, NumericUpDown pro_len, ComboBox opr,
            MACTextBox shw, IPTextBox spro, MACTextBox thw, IPTextBox tpro)
        {
            // With no item selected, ComboNumber returns the current value, so the field is left
            // unchanged.
            h.hw_ = ComboNumber(hw, h.hw_);
            h.pro_ = pro.Value;
            h.hw_len_ = (int)hw_len.Value;
            h.pro_len_ = (int)pro_len.Value;
            h.opr_ = ComboNumber(opr, h.opr_ + h.OprCodeOffset) - h.OprCodeOffset;
            h.shw_addr_ = shw.MAC;
            h.spro_addr_ = spro.IP;
            h.thw_addr_ = thw.MAC;
            h.tpro_addr_ = tpro.IP;
        }

        private void ShowPause(Pause h)
        {
            // The type box always shows this fixed value; SavePause does not read it.
            SetHex(hexMaskedTextBox_pause_type, 0x8808);
            SetHex(hexMaskedTextBox_pause_opcode, h.opcode);
            SetNumber(numericUpDown_pause, h.pause_time);
        }

        private void SavePause(Pause h)
        {
            h.opcode = (ushort)GetHex(hexMaskedTextBox_pause_opcode);
            h.pause_time = (ushort)numericUpDown_pause.Value;
        }

        private void ShowIpx(Ipx h)
        {
            // As on the 802.2 page, the length is computed and only shown.
            SetNumber(numericUpDown_l3_ipx_len, h.getHeadLength(heads_));
            SetNumber(numericUpDown_l3_ipx_tx_ctrl, h.tx_ctrl);
            SetNumber(numericUpDown_l3_ipx_type, h.type);
            ipTextBox_l3_ipx_des_net.IP = h.dest_network;
            macTextBox_l3_ipx_des_node.MAC = h.dest_node;
            ipTextBox_l3_ipx_src_net.IP = h.src_network;
            macTextBox_l3_ipx_src_node.MAC = h.src_node;
        }

        private void SaveIpx(Ipx h)
        {
            h.tx_ctrl = (int)numericUpDown_l3_ipx_tx_ctrl.Value;
            h.type = (int)numericUpDown_l3_ipx_type.Value;
            h.dest_network = ipTextBox_l3_ipx_des_net.IP;
            h.dest_node = macTextBox_l3_ipx_des_node.MAC;
            h.src_network = ipTextBox_l3_ipx_src_net.IP;
            h.src_node = macTextBox_l3_ipx_src_node.MAC;
        }

        /// <summary>flags_: urgent, acknowledge, push, reset, synchronize, no more data.</summary>
        private void ShowTcp(Tcp h)
        {
            SetNumber(numericUpDown_tcp_sp, h.sp_);
            SetNumber(numericUpDown_tcp_dp, h.dp_);
            SetNumber(numericUpDown_tcp_seq_number, h.seq_);
            SetNumber(numericUpDown_tcp_ack_number, h.ack_);
            SetNumber(numericUpDown_tcp_header_len, h.hdr_len_);
            SetNumber(numericUpDown_tcp_window, h.win_);
            SetNumber(numericUpDown_tcp_urgent_pointer, h.urg_);
            checkBox_tcp_urgent.Checked = h.flags_[0];
            checkBox_tcp_ack.Checked = h.flags_[1];
            checkBox_tcp_push.Checked = h.flags_[2];
            checkBox_tcp_reset_conn.Checked = h.flags_[3];
            checkBox_tcp_syn_seq.Checked = h.flags_[4];
            checkBox_tcp_no_more_data.Checked = h.flags_[5];
            SetIndex(comboBox_tcp_checksum, h.err_tcpcs_);
            // The urgent pointer is editable only while the urgent flag is set;
            // checkBox_tcp_urgent_CheckedChanged keeps this in step afterwards.
            numericUpDown_tcp_urgent_pointer.Enabled = checkBox_tcp_urgent.Checked;
        }

        private void SaveTcp(Tcp h)
        {
            h.sp_ = (ushort)numericUpDown_tcp_sp.Value;
            h.dp_ = (ushort)numericUpDown_tcp_dp.Value;
            // The decimal box values are cast straight to the header's field types.
            h.seq_ = (uint)numericUpDown_tcp_seq_number.Value;
            h.ack_ = (uint)numericUpDown_tcp_ack_number.Value;
            h.hdr_len_ = (int)numericUpDown_tcp_header_len.Value;
            h.win_ = (ushort)numericUpDown_tcp_window.Value;
            h.urg_ = (ushort)numericUpDown_tcp_urgent_pointer.Value;
            h.flags_[0] = checkBox_tcp_urgent.Checked;
            h.flags_[1] = checkBox_tcp_ack.Checked;
            h.flags_[2] = checkBox_tcp_push.Checked;
            h.flags_[3] = checkBox_tcp_reset_conn.Checked;
            h.flags_[4] = checkBox_tcp_syn_seq.Checked;
            h.flags_[5] = checkBox_tcp_no_more_data.Checked;
            h.err_tcpcs_ = Math.Max(0, comboBox_tcp_checksum.SelectedIndex);
        }

        private void ShowUdp(Udp h)
        {
            SetNumber(numericUpDown_l4_udp_sp, h.sp_);
            SetNumber(numericUpDown_l4_udp_dp, h.dp_);
            // The length is shown only; SaveUdp does not read it back.
            SetNumber(numericUpDown_udp_len, h.hdr_len_);
            SetIndex(comboBox_udp_checksum, h.err_udpcs_);
        }

        private void SaveUdp(Udp h)
        {
            h.sp_ = (ushort)numericUpDown_l4_udp_sp.Value;
            h.dp_ = (ushort)numericUpDown_l4_udp_dp.Value;
            h.err_udpcs_ = Math.Max(0, comboBox_udp_checksum.SelectedIndex);
        }

        private void ShowIcmp(Icmp h, ComboBox type, NumericUpDown code, NumericUpDown id, NumericUpDown seq)
        {
            SelectNumber(type, h.type);
            SetNumber(code, h.code_);
            SetNumber(id, h.id_);
            SetNumber(seq, h.seq_);
        }

        private void SaveIcmp(Icmp h, ComboBox type, NumericUpDown code, NumericUpDown id, NumericUpDown seq)
        {
            // type and type_[0] are both set so the two stay in step.
            h.type = (byte)ComboNumber(type, h.type);
            h.type_[0] = h.type;
            h.code_ = (byte)code.Value;
            h.id_ = (ushort)id.Value;
            h.seq_ = (ushort)seq.Value;
        }

        private void ShowIgmp(Igmp h)
        {
            // The version is a combo index: 0, 1 or 2 for versions 0, 1 and 2.
            SetIndex(comboBox_igmp_version, h.versionNo_);
            SelectNumber(comboBox_igmp_type_v0, h.v0_type);
            SelectNumber(comboBox_igmp_type_v1, h.v1_type);
            SelectNumber(comboBox_igmp_type_v2, h.v2_type);
            SetNumber(numericUpDown_igmp_code, h.v0_code_);
            SetNumber(numericUpDown_igmp_max_response_time, h.maxRT_);
            hexMaskedTextBox_igmp_identifier.Value = h.v0_ident_;
            hexMaskedTextBox_igmp_access_key.Value = h.v0_key_;
            ipTextBox_igmp_group_add.IP = h.grp_addr_;
            // Sets which IGMP panels are visible for the version just shown.
            ChangeUI_Page_IGMP(null, EventArgs.Empty);
        }

        private void SaveIgmp(Igmp h)
        {
            h.versionNo_ = Math.Max(0, comboBox_igmp_version.SelectedIndex);
            // Each version keeps its own type, and all three are saved whichever version is
            // chosen.
            h.v0_type = (byte)ComboNumber(comboBox_igmp_type_v0, h.v0_type);
            h.v1_type = (byte)ComboNumber(comboBox_igmp_type_v1, h.v1_type);
            h.v2_type = (byte)ComboNumber(comboBox_igmp_type_v2, h.v2_type);
            h.v0_code_ = (byte)numericUpDown_igmp_code.Value;
            h.maxRT_ = (int)numericUpDown_igmp_max_response_time.Value;
            h.v0_ident_ = hexMaskedTextBox_igmp_identifier.Value;
            h.v0_key_ = hexMaskedTextBox_igmp_access_key.Value;
            h.grp_addr_ = ipTextBox_igmp_group_add.IP;
        }

        #endregion

        #region control helpers

        /// <summary>
        /// Clamps into the box's range, since setting NumericUpDown.Value outside it throws.
        /// Example: 70000 into a box with a maximum of 65535 shows 65535.
        /// </summary>
        private static void SetNumber(NumericUpDown ctrl, decimal value)
        {
            ctrl.Value = Math.Min(ctrl.Maximum, Math.Max(ctrl.Minimum, value));
        }

        private static void SetIndex(ComboBox combo, int index)
        {
            // An index outside the items clears the selection instead of throwing.
            combo.SelectedIndex = (index >= 0 && index < combo.Items.Count) ? index : -1;
        }

        /// <summary>The number an item like "17 - UDP" or "0x11 - Query" starts with.</summary>
        private static int ItemNumber(object item)
        {
            // Only the text before the first space counts. Example: "0x11 - Query" gives 0x11,
            // which is 17; "17 - UDP" gives 17; "UDP" gives -1.
            string text = item.ToString().Split(' ')[0];
            int value;
            if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                return int.Parse(text.Substring(2), NumberStyles.HexNumber);
            return int.TryParse(text, out value) ? value : -1;
        }

        private static int ComboNumber(ComboBox combo, int default_value)
        {
            // Returns default_value when nothing is selected, so callers keep the stored value.
            return combo.SelectedItem == null ? default_value : ItemNumber(combo.SelectedItem);
        }

        /// <summary>
        /// The first item whose leading number equals value is selected; no match leaves the
        /// selection unchanged.
        /// </summary>
        private static void SelectNumber(ComboBox combo, int value)
        {
            for (int i = 0; i < combo.Items.Count; i++)
            {
                if (ItemNumber(combo.Items[i]) == value)
                {
                    combo.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Folds the bytes big-endian. Example: {0x12, 0x34} gives 0x1234; with more than eight
        /// bytes, the first ones shift out.
        /// </summary>
        private static ulong GetHex(HexTextBox box)
        {
            ulong value = 0;
            foreach (byte b in box.Value)
                value = (value << 8) | b;
            return value;
        }

        /// <summary>
        /// Fills the box's byte count from the end with the lowest bytes, dropping higher bytes
        /// that do not fit. Example: 0x1234 into a 3-byte box gives {0x00, 0x12, 0x34}, and into a
        /// 1-byte box gives {0x34}.
        /// </summary>
        private static void SetHex(HexTextBox box, ulong value)
        {
            byte[] bytes = new byte[box.Length];
            for (int i = bytes.Length - 1; i >= 0; i--, value >>= 8)
                bytes[i] = (byte)value;
            box.Value = bytes;
        }

        #endregion

        #region event handlers

        /// <summary>
        /// The form shows its frame when loaded, whether or not SetConfig ran.
        /// </summary>
        private void FrameDataEditForm_Load(object sender, EventArgs e)
        {
            ShowConfig();
        }

        /// <summary>
        /// Shows the tab page of each header in the frame, in frame order, the protocol tree and
        /// the frame bytes.
        /// </summary>
        private void ChangeUI(object sender, EventArgs e)
        {
            if (updating_)
                return;
            // The pages to show, in the order of the headers in the frame.
            List<TabPage> pages = new List<TabPage>();
            treeView_protocol.Nodes.Clear();
            // Each header's node hangs under the previous header's node, so the tree is one chain
            // from the first header inward.
            TreeNode parent = null;
            foreach (protocol_head_base head in heads_.heads)
            {
                // Headers without a page are left out of both the tabs and the tree.
                TabPage page = PageOf(head);
                if (page == null)
                    continue;
                pages.Add(page);
                TreeNode node = new TreeNode(head.ProtocolName());
                node.Tag = page;
                if (parent == null) treeView_protocol.Nodes.Add(node);
                else parent.Nodes.Add(node);
                parent = node;
            }
            // The frame view page is always last.
            pages.Add(tabPage_frame_view);
            treeView_protocol.ExpandAll();

            // Removing the selected page selects another one; that is no edit to keep.
            updating_ = true;
            tabControl_protocol.SuspendLayout();
            // Unwanted pages are removed first, so the insert positions below count only the pages
            // kept.
            foreach (TabPage page in all_pages_)
            {
                if (!pages.Contains(page) && tabControl_protocol.TabPages.Contains(page))
                    tabControl_protocol.TabPages.Remove(page);
            }
            // A missing page goes in at its wanted position, clamped to the current count; pages
            // already present stay where they are. Example: wanting EthII, IPv4, UDP and frame
            // view while EthII and frame view are present inserts IPv4 at 1 and UDP at 2.
            for (int i = 0; i < pages.Count; i++)
            {
                if (!tabControl_protocol.TabPages.Contains(pages[i]))
                    tabControl_protocol.TabPages.Insert(Math.Min(i, tabControl_protocol.TabPages.Count), pages[i]);
            }
            tabControl_protocol.ResumeLayout();
            updating_ = false;

            // Each choice is enabled only when heads_ allows that protocol with the frame as it
            // stands; the none choices are not touched.
            radioButton_l2_ethII.Enabled = heads_.IsEditable(proto.l2.ETHII);
            radioButton_l2_ipx.Enabled = heads_.IsEditable(proto.l2.ETH8022);
            radioButton_tag_vlan.Enabled = heads_.IsEditable(proto.vlan.VLAN);
            radioButton_tag_qinq.Enabled = heads_.IsEditable(proto.vlan.QINQ);
            radioButton_tag_mpls.Enabled = heads_.IsEditable(proto.tag_v2.MPLS_Unicast);
            radioButton_l3_ipv4.Enabled = heads_.IsEditable(proto.l3.IPv4);
            radioButton_l3_ipv6.Enabled = heads_.IsEditable(proto.l3.IPv6);
            radioButton_l3_ipx.Enabled = heads_.IsEditable(proto.l3.IPX);
            radioButton_l3_pause.Enabled = heads_.IsEditable(proto.l3.PAUSE);
            radioButton_l3_arp.Enabled = heads_.IsEditable(proto.l3.ARP);
            radioButton_l3_rarp.Enabled = heads_.IsEditable(proto.l3.RARP);
            radioButton_l4_tcp.Enabled = heads_.IsEditable(proto.l4.TCP);
            radioButton_l4_udp.Enabled = heads_.IsEditable(proto.l4.UDP);
            radioButton_l4_icmp.Enabled = heads_.IsEditable(proto.l4.ICMP);
            radioButton_l4_igmp.Enabled = heads_.IsEditable(proto.l4.IGMP);
            radioButton_l4_icmpv6.Enabled = heads_.IsEditable(proto.l4.ICMPV6);

            // Refreshes the VLAN groups' enabled state for the tag boxes just shown.
            ChangeUI_Page_VLAN(null, EventArgs.Empty);
            ShowFrameView();
        }

        /// <summary>
        /// Same type test order as ShowHeaders; a header type not listed here gets no page.
        /// </summary>
        private TabPage PageOf(protocol_head_base head)
        {
            if (head is EthII) return tabPage_l2_ethii;
            if (head is Eth8022) return tabPage_l2_ipx;
            if (head is Udf) return tabPage_udf;
            if (head is Vlan) return tabPage_vlan;
            if (head is QinQ) return tabPage_qinq;
            if (head is Mpls) return tabPage_mpls;
            if (head is Ip) return tabPage_ipv4;
            if (head is Ipv6) return tabPage_ipv6;
            if (head is Rarp) return tabPage_rarp;
            if (head is Arp) return tabPage_arp;
            if (head is Pause) return tabPage_pause;
            if (head is Ipx) return tabPage_l3_ipx;
            if (head is Tcp) return tabPage_tcp;
            if (head is Udp) return tabPage_udp;
            if (head is Icmpv6) return tabPage_icmpv6;
            if (head is Icmp) return tabPage_icmp;
            if (head is Igmp) return tabPage_igmp;
            return null;
        }

        private void ShowFrameView()
        {
            // The frame view gets a fresh provider on each call, built from heads_; edits still
            // held in controls appear only after they are saved.
            hexBox_payload.ByteProvider = new DynamicByteProvider(GetFrame());
        }

        /// <summary>
        /// A change of layer keeps what the controls hold, rebuilds the headers from that layer on
        /// and shows the new frame.
        /// </summary>
        private void ChangeLayer(object sender, Action change)
        {
            RadioButton radio = sender as RadioButton;
            // Only a button that is now checked acts, so the one losing its check does nothing;
            // nothing happens while updating_ is set.
            if (updating_ || radio == null || !radio.Checked)
                return;
            // Saving first keeps the user's field edits in heads_ before it rebuilds its headers.
            SaveConfig();
            change();
            // ShowConfig refills the radio buttons, pages and frame from the rebuilt heads_.
            ShowConfig();
        }

        private void RadioButton_Click_L2(object sender, EventArgs e)
        {
            ChangeLayer(sender, () =>
            {
                if (radioButton_l2_none.Checked) heads_.SetLayer2(proto.l2.None);
                if (radioButton_l2_ethII.Checked) heads_.SetLayer2(proto.l2.ETHII);
                if (radioButton_l2_ipx.Checked) heads_.SetLayer2(proto.l2.ETH8022);
                // Choosing user-defined data turns the whole frame into bytes, using the current
                // length, the padding and the UDF length bounds.
                if (radioButton_l2_udf.Checked)
                    heads_.TransferToUDF(heads_.packet_len, PaddingBytes(), (int)MinUDFLength, (int)MaxUDFLength);
            });
        }

        private void RadioButton_Click_Tag(object sender, EventArgs e)
        {
            ChangeLayer(sender, () =>
            {
                // Tags are cleared first and set afterwards, so switching from a VLAN tag to MPLS
                // drops the VLAN tag before adding MPLS, and the reverse drops MPLS.
                if (radioButton_tag_none.Checked || radioButton_tag_mpls.Checked)
                    heads_.SetVlan(proto.vlan.None);
                if (radioButton_tag_none.Checked || radioButton_tag_vlan.Checked || radioButton_tag_qinq.Checked)
                    heads_.SetTag(proto.tag_v2.None);
                if (radioButton_tag_vlan.Checked) heads_.SetVlan(proto.vlan.VLAN);
                if (radioButton_tag_qinq.Checked) heads_.SetVlan(proto.vlan.QINQ);
                if (radioButton_tag_mpls.Checked) heads_.SetTag(proto.tag_v2.MPLS_Unicast);
            });
        }

        private void RadioButton_Click_L3(object sender, EventArgs e)
        {
            ChangeLayer(sender, () =>
            {
                if (radioButton_l3_none.Checked) heads_.SetLayer3(proto.l3.None);
                if (radioButton_l3_ipv4.Checked) heads_.SetLayer3(proto.l3.IPv4);
                if (radioButton_l3_ipv6.Checked) heads_.SetLayer3(proto.l3.IPv6);
                if (radioButton_l3_ipx.Checked) heads_.SetLayer3(proto.l3.IPX);
                if (radioButton_l3_pause.Checked) heads_.SetLayer3(proto.l3.PAUSE);
                if (radioButton_l3_arp.Checked) heads_.SetLayer3(proto.l3.ARP);
                if (radioButton_l3_rarp.Checked) heads_.SetLayer3(proto.l3.RARP);
            });
        }

        private void RadioButton_Click_L4(object sender, EventArgs e)
        {
            ChangeLayer(sender, () =>
            {
                if (radioButton_l4_none.Checked) heads_.SetLayer4(proto.l4.None);
                if (radioButton_l4_tcp.Checked) heads_.SetLayer4(proto.l4.TCP);
                if (radioButton_l4_udp.Checked) heads_.SetLayer4(proto.l4.UDP);
                if (radioButton_l4_icmp.Checked) heads_.SetLayer4(proto.l4.ICMP);
                if (radioButton_l4_igmp.Checked) heads_.SetLayer4(proto.l4.IGMP);
                if (radioButton_l4_icmpv6.Checked) heads_.SetLayer4(proto.l4.ICMPV6);
            });
        }

        private byte[] PaddingBytes()
        {
            // Covers both the frame length and the length of all headers. Example: packet_len 64
            // with 78 header bytes needs 78 bytes, and a shorter padd is replaced by 78 zeros.
            int len = Math.Max(heads_.packet_len, heads_.GetProtocolHeadLength());
            return (padd != null && padd.Length >= len) ? padd : new byte[len];
        }

        /// <summary>Commits the edits before the frame is turned into user-defined data.</summary>
        private void radioButton_l2_udf_MouseDown(object sender, MouseEventArgs e)
        {
            // Saves only on the way into user-defined data; a click on the choice already checked
            // saves nothing.
            if (!radioButton_l2_udf.Checked)
                SaveConfig();
        }

        private void ChangeUI_Page_VLAN(object sender, EventArgs e)
        {
            // Tag 3 can be edited only while tag 2 is enabled, and its own enable box is usable
            // only then.
            groupBox_vlan_l2.Enabled = checkBox_enable_l2.Checked;
            checkBox_enable_l3.Enabled = checkBox_enable_l2.Checked;
            groupBox_vlan_l3.Enabled = checkBox_enable_l2.Checked && checkBox_enable_l3.Checked;
        }

        /// <summary>
        /// Version 0 has its own types, code, identifier and access key; version 1 and 2 have
        /// their types, and only version 2 the max response time.
        /// </summary>
        private void ChangeUI_Page_IGMP(object sender, EventArgs e)
        {
            // A version index of -1 (nothing selected) hides every version-specific panel.
            int version = comboBox_igmp_version.SelectedIndex;
            panel_igmp_type_v0.Visible = version == 0;
            panel_igmp_type_v1.Visible = version == 1;
            panel_igmp_type_v2.Visible = version == 2;
            panel_igmp_code.Visible = version == 0;
            panel_igmp_indentifier.Visible = version == 0;
            panel_igmp_access_key.Visible = version == 0;
            panel_igmp_max_response_time.Visible = version == 2;
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // The controls are saved before the result is set, so GetConfig after OK sees the
            // edits.
            SaveConfig();
            DialogResult = DialogResult.OK;
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Cloned on every use so a MAC box never holds this shared array.
        /// </summary>
        private static readonly byte[] broadcast_ = { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };

        private void button_eth_da_broadcast_Click(object sender, EventArgs e)
        {
            macTextBox_ehtii_da.MAC = (byte[])broadcast_.Clone();
        }

        private void button_l2_ipx_broadcast_Click(object sender, EventArgs e)
        {
            macTextBox_l2_ipx_da.MAC = (byte[])broadcast_.Clone();
        }

        private void button_mpls_append_Click(object sender, EventArgs e)
        {
            // The sheet's entries are saved first because ShowMpls rewrites every cell; the append
            // is skipped when the header reports it cannot grow.
            Mpls mpls = heads_.GetTagHeader() as Mpls;
            if (mpls == null || !mpls.canAppend())
                return;
            SaveMpls(mpls);
            mpls.append(1);
            ShowMpls(mpls);
            ShowFrameView();
        }

        private void button_mpls_remove_Click(object sender, EventArgs e)
        {
            Mpls mpls = heads_.GetTagHeader() as Mpls;
            // At least one entry is always kept.
            if (mpls == null || mpls.getCount() <= 1)
                return;
            SaveMpls(mpls);
            mpls.remove(1);
            ShowMpls(mpls);
            ShowFrameView();
        }

        /// <summary>Sizes the user-defined bytes to the length set, keeping the bytes that stay.</summary>
        private void button_udf_len_set_Click(object sender, EventArgs e)
        {
            DynamicByteProvider bytes = hexBox_udf.ByteProvider as DynamicByteProvider;
            List<byte> data = bytes == null ? new List<byte>() : new List<byte>(bytes.Bytes);
            int len = (int)numericUpDown_udf_len.Value;
            // Truncates or pads with zeros to the chosen length. Example: 6 bytes and a length of
            // 4 keep the first 4; a length of 8 adds 2 zero bytes.
            if (data.Count > len) data.RemoveRange(len, data.Count - len);
            while (data.Count < len) data.Add(0);
            hexBox_udf.ByteProvider = new DynamicByteProvider(data);
            // Commits the resized bytes to the header and redraws the frame view, as leaving the
            // box does.
            hexBox_udf_Leave(sender, e);
        }

        private void hexBox_udf_Leave(object sender, EventArgs e)
        {
            // Only a frame whose layer 2 header is user-defined data takes the hex box's bytes.
            Udf udf = heads_.GetLayer2Header() as Udf;
            if (udf == null)
                return;
            SaveUdf(udf);
            ShowFrameView();
        }

        private void checkBox_tcp_urgent_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDown_tcp_urgent_pointer.Enabled = checkBox_tcp_urgent.Checked;
        }

        /// <summary>Choosing the protocol of the IP header chooses the layer 4 header.</summary>
        private void comboBox_ipv4_protocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectLayer4(ComboNumber(comboBox_ipv4_protocol, 255));
        }

        private void comboBox_ipv6_next_header_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectLayer4(ComboNumber(comboBox_ipv6_next_header, 255));
        }

        private void SelectLayer4(int protocol)
        {
            // Ignored while ShowIpv4 or ShowIpv6 fill the combos, which raises this same event.
            if (updating_)
                return;
            // Example: "6 - TCP" gives 6 and checks the TCP choice, and any number not listed
            // checks none. Checking it raises RadioButton_Click_L4, which rebuilds the frame
            // through ChangeLayer.
            RadioButton radio = protocol == 1 ? radioButton_l4_icmp : protocol == 2 ? radioButton_l4_igmp
                : protocol == 6 ? radioButton_l4_tcp : protocol == 17 ? radioButton_l4_udp
                : protocol == 58 ? radioButton_l4_icmpv6 : radioButton_l4_none;
            // A layer 4 that heads_ does not allow here leaves the layer as it is.
            if (radio.Enabled)
                radio.Checked = true;
        }

        /// <summary>Shows the 6 DSCP bits in binary.</summary>
        private void hexMaskedTextBox1_TextChanged(object sender, EventArgs e)
        {
            byte[] dscp = hexMaskedTextBox_ipv4_dscp.Value;
            // Example: a first byte of 0x2E gives 46 and shows 101110; an empty box shows 000000.
            int value = dscp.Length > 0 ? dscp[0] & 0x3F : 0;
            textBox_ipv4_dscp_preview.Text = Convert.ToString(value, 2).PadLeft(6, '0');
        }

        /// <summary>A new destination or source MAC goes to every header that carries it.</summary>
        private void macTextBox_ehtii_da_ValueChanged(object sender, EventArgs e)
        {
            // SetDA goes through heads_ so every header carrying the address gets it at once.
            if (!updating_)
                heads_.SetDA(macTextBox_ehtii_da.MAC);
        }

        private void macTextBox_ehtii_sa_ValueChanged(object sender, EventArgs e)
        {
            if (!updating_)
                heads_.SetSA(macTextBox_ehtii_sa.MAC);
        }

        /// <summary>Keeps the edits of the page left and shows the frame when its page is chosen.</summary>
        private void tabControl_protocol_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (updating_)
                return;
            // The page being left is saved before the switch, so its edits are not lost when
            // another page is refreshed.
            SaveConfig();
            if (e.TabPage == tabPage_frame_view)
                ShowFrameView();
        }

        private void treeView_protocol_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Each tree node's Tag is the page set in ChangeUI; a page that is no longer shown is
            // not selected.
            TabPage page = e.Node == null ? null : e.Node.Tag as TabPage;
            if (page != null && tabControl_protocol.TabPages.Contains(page))
                tabControl_protocol.SelectedTab = page;
        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == toolStripButton_load)
            {
                using (OpenFileDialog dlg = new OpenFileDialog())
                {
                    if (dlg.ShowDialog(this) != DialogResult.OK)
                        return;
                    // The file's bytes replace the frame; heads_.SetData decides how they are
                    // read.
                    heads_.SetData(File.ReadAllBytes(dlg.FileName));
                }
            }
            else if (e.ClickedItem == toolStripButton_set_to_default)
            {
                // Returns to the default frame but keeps the current addresses and ports.
                heads_.SetToDefault(heads_.da, heads_.sa, heads_.dipv4, heads_.sipv4, heads_.dipv6, heads_.sipv6,
                    heads_.tcp_dp, heads_.tcp_sp, heads_.udp_dp, heads_.udp_sp);
            }
            else if (e.ClickedItem == toolStripButton_to_udf)
            {
                // Edits are saved first so they are part of the bytes that become user-defined
                // data.
                SaveConfig();
                heads_.TransferToUDF(heads_.packet_len, PaddingBytes(), (int)MinUDFLength, (int)MaxUDFLength);
            }
            else
            {
                // Other buttons leave the frame and controls as they are.
                return;
            }
            // Shows the changed frame in every control and page.
            ShowConfig();
        }

        private void macTextBox_CopyMACEvent(object sender, MACTextBox.ContextMenuEventArgs e)
        {
            // Only a complete 6-byte address is copied; the IPv4 and IPv6 handlers below require 4
            // and 16 bytes.
            if (e.mac != null && e.mac.Length == 6)
                CommonUse.Clipboard.SetDataObject(CommonUse.Clipboard.DataType.MAC, new object[] { e.mac });
        }

        private void macTextBox_FetchMACEvent(object sender, MACTextBox.ContextMenuEventArgs e)
        {
            List<byte[]> list = CommonUse.Clipboard.IsMacCopied() ? CommonUse.Clipboard.GetDataAsMACByteList() : null;
            // The first copied address is fetched; with nothing of that kind copied, null is
            // handed back.
            e.mac = (list != null && list.Count != 0) ? list[0] : null;
        }

        private void ipTextBox_CopyIPv4Event(object sender, IPTextBox.ContextMenuEventArgs e)
        {
            if (e.ipv4 != null && e.ipv4.Length == 4)
                CommonUse.Clipboard.SetDataObject(CommonUse.Clipboard.DataType.IPv4, new object[] { e.ipv4 });
        }

        private void ipTextBox_FetchIPv4Event(object sender, IPTextBox.ContextMenuEventArgs e)
        {
            List<byte[]> list = CommonUse.Clipboard.IsIPv4Copied() ? CommonUse.Clipboard.GetDataAsIPv4ByteList() : null;
            e.ipv4 = (list != null && list.Count != 0) ? list[0] : null;
        }

        private void iPv6TextBox_CopyIPv6Event(object sender, IPv6TextBox.ContextMenuEventArgs e)
        {
            if (e.ipv6 != null && e.ipv6.Length == 16)
                CommonUse.Clipboard.SetDataObject(CommonUse.Clipboard.DataType.IPv6, new object[] { e.ipv6 });
        }

        private void iPv6TextBox_FetchIPv6Event(object sender, IPv6TextBox.ContextMenuEventArgs e)
        {
            List<byte[]> list = CommonUse.Clipboard.IsIPv6Copied() ? CommonUse.Clipboard.GetDataAsByteList(CommonUse.Clipboard.DataType.IPv6) : null;
            e.ipv6 = (list != null && list.Count != 0) ? list[0] : null;
        }

        #endregion
    }
}
