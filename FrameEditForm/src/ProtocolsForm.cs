/*
 * Shows the protocol layers of a ProtocolHeads as radio groups and edits that object in place.
 * SetConfig stores the object in the inherited heads_ field and calls TransferDataToWindow. That
 * call runs ShowConfig, which detaches the handlers, sets each radio from heads_ and attaches them
 * again, and then ChangeUI, which enables each radio from IsEditable. A user click goes through
 * CheckedChanged to SaveConfig, which writes only the clicked layer. The form is then refreshed
 * from heads_ and PostEvent is raised. GetConfig copies the checked radios into a second
 * ProtocolHeads, and padd and the UDF bounds feed the user-defined conversion.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using proto;

namespace FrameEditForm
{
    /// <summary>
    /// Dialog page that shows a ProtocolHeads as one radio group per layer: data link, VLAN, tags,
    /// and layers 3 to 5. Each flow layout panel is its own container, so radio buttons are
    /// mutually exclusive only within their own layer. A click writes the choice into heads_ at
    /// once and redraws every group, because one layer's choice can change other layers and what
    /// they may take.
    /// </summary>
    public class ProtocolsForm : ProtocolPageFormBase
    {
        /// <summary>
        /// Each group box wraps one FlowLayoutPanel. The panel, not the box, is the parent that
        /// makes its radios exclusive, and it is the control that SetEventHandler walks.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_l5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_l5;
        /// <summary>
        /// Every group has a None radio. For example, when GetLayer5Protocol returns proto.l5.None,
        /// ShowConfig checks only this radio in flowLayoutPanel_l5.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_l5_none;
        private System.Windows.Forms.RadioButton radioButton_l5_dhcp;
        private System.Windows.Forms.RadioButton radioButton_l5_dhcpv6;
        private System.Windows.Forms.RadioButton radioButton_l5_rip;
        /// <summary>
        /// The designer sets Visible to false, but the radio stays in flowLayoutPanel_l5.
        /// SetEventHandler still wires it, and ShowConfig still checks it when the layer-5 value is
        /// L2TPv3, so no visible radio in the group looks selected.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_l5_l2tpv3;
        private System.Windows.Forms.RadioButton radioButton_l5_lisp;
        private System.Windows.Forms.GroupBox groupBox_l4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_l4;
        private System.Windows.Forms.RadioButton radioButton_l4_none;
        private System.Windows.Forms.RadioButton radioButton_l4_tcp;
        private System.Windows.Forms.RadioButton radioButton_l4_udp;
        private System.Windows.Forms.RadioButton radioButton_l4_icmp;
        private System.Windows.Forms.RadioButton radioButton_l4_igmp;
        private System.Windows.Forms.RadioButton radioButton_l4_icmpv6;
        private System.Windows.Forms.RadioButton radioButton_l4_rsvp;
        private System.Windows.Forms.RadioButton radioButton_l4_gre;
        private System.Windows.Forms.RadioButton radioButton_l4_ospfv2;
        private System.Windows.Forms.RadioButton radioButton_l4_pim;
        /// <summary>
        /// Like its layer-5 namesake, this radio is hidden by the designer but still sits in
        /// flowLayoutPanel_l4. It is still wired, saved and shown.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_l4_l2tpv3;
        private System.Windows.Forms.RadioButton radioButton_l4_isis;
        private System.Windows.Forms.GroupBox groupBox_l3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_l3;
        private System.Windows.Forms.RadioButton radioButton_l3_none;
        private System.Windows.Forms.RadioButton radioButton_l3_ipv4;
        /// <summary>
        /// Declared among the layer-3 fields but added to flowLayoutPanel_l4, so it is exclusive
        /// with the layer-4 radios and maps to proto.l4.IPv4inIP. radioButton_l4_ipv6oip is the
        /// same. Exclusivity follows the parent panel, not the order of these fields.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_l4_ipv4inip;
        private System.Windows.Forms.RadioButton radioButton_l3_ipv6;
        private System.Windows.Forms.RadioButton radioButton_l4_ipv6oip;
        private System.Windows.Forms.RadioButton radioButton_l3_arp;
        private System.Windows.Forms.RadioButton radioButton_l3_rarp;
        private System.Windows.Forms.RadioButton radioButton_l3_pause;
        private System.Windows.Forms.RadioButton radioButton_l3_ipx;
        private System.Windows.Forms.RadioButton radioButton_l3_trill;
        private System.Windows.Forms.RadioButton radioButton_l3_bpdu;
        private System.Windows.Forms.RadioButton radioButton_l3_slow;
        private System.Windows.Forms.RadioButton radioButton_l3_pppoe_discovery;
        private System.Windows.Forms.RadioButton radioButton_l3_lldp;
        private System.Windows.Forms.RadioButton radioButton_l3_ptpv2;
        private System.Windows.Forms.RadioButton radioButton_l3_cfm;
        private System.Windows.Forms.RadioButton radioButton_l3_fcoe;
        private System.Windows.Forms.RadioButton radioButton_l3_fip;
        private System.Windows.Forms.RadioButton radioButton_l3_ecp;
        private System.Windows.Forms.RadioButton radioButton_l3_loop;
        /// <summary>
        /// Added to flowLayoutPanel_tag with the other tag radios, and maps to proto.tag_v2.XNS in
        /// every method, whatever its place in this list.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_tag_xns;
        private System.Windows.Forms.RadioButton radioButton_l3_isis;
        /// <summary>
        /// This box is titled VLAN and holds flowLayoutPanel_vlan. The tag radios sit in groupBox1
        /// instead.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_tag;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_vlan;
        /// <summary>
        /// Maps to proto.vlan.None in GetConfig, ShowConfig, SaveConfig and ChangeUI.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_vlna_none;
        private System.Windows.Forms.RadioButton radioButton_vlan_vlan;
        private System.Windows.Forms.RadioButton radioButton_vlan_qinq;
        private System.Windows.Forms.GroupBox groupBox_l2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_l2;
        private System.Windows.Forms.RadioButton radioButton_l2_none;
        private System.Windows.Forms.RadioButton radioButton_l2_ethII;
        private System.Windows.Forms.RadioButton radioButton_8023_snap;
        private System.Windows.Forms.RadioButton radioButton_8023_sap;
        /// <summary>
        /// Choosing this radio never calls SetLayer2. SaveConfig converts heads_ through
        /// TransferToUDF, and GetConfig writes generated bytes into the target through
        /// SetToUDFWithPayload.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_udf;
        /// <summary>
        /// Added to flowLayoutPanel_l4 and maps to proto.l4.IPX. Its label reads IPX in IP.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_l4_ipx;
        /// <summary>
        /// The designer hides this panel, so the Apply and Cancel buttons inside it are not shown.
        /// Each edit reaches heads_ through the radio handlers instead.
        /// </summary>
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        /// <summary>
        /// Titled Tags and holds flowLayoutPanel_tag, the group that GetConfig and SaveConfig map
        /// to proto.tag_v2 values.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_tag;
        /// <summary>
        /// Tag radios exclude only each other. Choosing an MPLS tag does not clear the VLAN group,
        /// whose radios live in a different panel.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_tag_mpls_unicast;
        private System.Windows.Forms.RadioButton radioButton_tag_none;
        private System.Windows.Forms.RadioButton radioButton_tag_mpls_multicast;
        private System.Windows.Forms.RadioButton radioButton_l3_pppoe_session;
        private System.Windows.Forms.RadioButton radioButton_l4_mpls;
        private System.Windows.Forms.RadioButton radioButton_l4_vrrp;
        /// <summary>
        /// GOOSE and SV sit in flowLayoutPanel_l3 beside the PPPoE radios and map to proto.l3.GOOSE
        /// and proto.l3.SV.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_l3_goose;
        private System.Windows.Forms.RadioButton radioButton_l3_sv;

        /// <summary>
        /// Passed unchanged to GenProtocolHead and TransferToUDF when a frame is turned into
        /// user-defined data. It stays null unless a caller assigns it.
        /// </summary>
        public byte[] padd = null;
        /// <summary>
        /// Lower and upper bounds passed to SetToUDFWithPayload and TransferToUDF. They are cast to
        /// int at each call, so they must stay within int range.
        /// </summary>
        public uint MinUDFLength = 48;
        /// <summary>
        /// The casts at the call sites are unchecked by default in C#. A value such as 3000000000
        /// would therefore reach the callee as a negative int, while the defaults 48 and 60 pass
        /// through unchanged.
        /// </summary>
        public uint MaxUDFLength = 60;

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose does not
        /// call its Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls only. No CheckedChanged handler is attached until the first
        /// ShowConfig that runs with a non-null heads_, so radio clicks before SetConfig change
        /// nothing in any model.
        /// </summary>
        public ProtocolsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Entry point from the host. It stores the headers this page edits and syncs the controls
        /// to them. Until this runs, heads_ is null, and ShowConfig, SaveConfig and
        /// TransferDataToWindow all do nothing.
        /// </summary>
        public override void SetConfig(config.headers.ProtocolHeads heads, config.headers.protocol_head_base head)
        {
            // heads_ is compared with null throughout, so it holds a reference. SaveConfig later
            // edits that same object on each click, and the caller's instance changes as the user
            // works.
            heads_ = heads;
            head_ = head;
            // With a null heads this returns at once and leaves the radios, their Enabled states
            // and their handlers as they were.
            TransferDataToWindow();
        }

        /// <summary>
        /// Copies the checked radio of every group into another ProtocolHeads. Groups are applied
        /// in order: layer 2, VLAN, tag, then layers 3, 4 and 5. If a group has no checked radio,
        /// that layer of config is left as it was.
        /// </summary>
        public void GetConfig(ref config.headers.ProtocolHeads config)
        {
            // Each line tests one radio and calls that layer's setter. A panel keeps at most one
            // radio checked, so at most one setter per group runs.
            if (radioButton_l2_none.Checked) config.SetLayer2(l2.None);
            if (radioButton_l2_ethII.Checked) config.SetLayer2(l2.ETHII);
            if (radioButton_8023_snap.Checked) config.SetLayer2(l2.ETHSNAP);
            if (radioButton_8023_sap.Checked) config.SetLayer2(l2.ETH8022);
            // The user-defined bytes come from this form's heads_, not from config, but their
            // length comes from config.packet_len. heads_ must therefore be set before this branch
            // can run.
            if (radioButton_udf.Checked)
            {
                // Both flags are passed as false. The stack that is read is this form's heads_, so
                // the bytes reflect the page's model, sized by the target's packet_len.
                byte[] buf = heads_.GenProtocolHead(config.packet_len, false, false, padd);
                // The target receives the bytes with the bounds cast to int, for example 48 and 60
                // with the defaults.
                config.SetToUDFWithPayload(buf, (int)MinUDFLength, (int)MaxUDFLength);
            }
            // The remaining groups are applied after the UDF conversion above. When User Defined
            // is checked, the target still receives the VLAN, tag and layer-3 to layer-5 setter
            // calls afterwards.
            if (radioButton_vlna_none.Checked) config.SetVlan(proto.vlan.None);
            if (radioButton_vlan_vlan.Checked) config.SetVlan(proto.vlan.VLAN);
            if (radioButton_vlan_qinq.Checked) config.SetVlan(proto.vlan.QINQ);
            // For example, with Q-in-Q and MPLS Unicast checked, the target gets SetVlan(QINQ)
            // first and then SetTag(MPLS_Unicast).
            if (radioButton_tag_none.Checked) config.SetTag(proto.tag_v2.None);
            if (radioButton_tag_xns.Checked) config.SetTag(proto.tag_v2.XNS);
            if (radioButton_tag_mpls_multicast.Checked) config.SetTag(proto.tag_v2.MPLS_Multicast);
            if (radioButton_tag_mpls_unicast.Checked) config.SetTag(proto.tag_v2.MPLS_Unicast);
            if (radioButton_l3_none.Checked) config.SetLayer3(proto.l3.None);
            if (radioButton_l3_ipv4.Checked) config.SetLayer3(proto.l3.IPv4);
            if (radioButton_l3_ipv6.Checked) config.SetLayer3(proto.l3.IPv6);
            if (radioButton_l3_arp.Checked) config.SetLayer3(proto.l3.ARP);
            if (radioButton_l3_rarp.Checked) config.SetLayer3(proto.l3.RARP);
            if (radioButton_l3_pause.Checked) config.SetLayer3(proto.l3.PAUSE);
            if (radioButton_l3_ipx.Checked) config.SetLayer3(proto.l3.IPX);
            if (radioButton_l3_bpdu.Checked) config.SetLayer3(proto.l3.BPDU);
            if (radioButton_l3_slow.Checked) config.SetLayer3(proto.l3.SLOW);
            if (radioButton_l3_pppoe_discovery.Checked) config.SetLayer3(proto.l3.PPPoE_Discovery);
            if (radioButton_l3_pppoe_session.Checked) config.SetLayer3(proto.l3.PPPoE_Session);
            if (radioButton_l3_goose.Checked) config.SetLayer3(proto.l3.GOOSE);
            if (radioButton_l3_sv.Checked) config.SetLayer3(proto.l3.SV);
            if (radioButton_l3_lldp.Checked) config.SetLayer3(proto.l3.LLDP);
            if (radioButton_l3_ptpv2.Checked) config.SetLayer3(proto.l3.PTPv2);
            if (radioButton_l3_cfm.Checked) config.SetLayer3(proto.l3.CFM);
            if (radioButton_l3_fcoe.Checked) config.SetLayer3(proto.l3.FCoE);
            if (radioButton_l3_fip.Checked) config.SetLayer3(proto.l3.FIP);
            if (radioButton_l3_ecp.Checked) config.SetLayer3(proto.l3.ECP);
            if (radioButton_l3_loop.Checked) config.SetLayer3(proto.l3.LOOP);
            if (radioButton_l3_isis.Checked) config.SetLayer3(proto.l3.ISIS);
            if (radioButton_l3_trill.Checked) config.SetLayer3(proto.l3.TRILL);
            if (radioButton_l4_none.Checked) config.SetLayer4(proto.l4.None);
            if (radioButton_l4_tcp.Checked) config.SetLayer4(proto.l4.TCP);
            if (radioButton_l4_udp.Checked) config.SetLayer4(proto.l4.UDP);
            if (radioButton_l4_icmp.Checked) config.SetLayer4(proto.l4.ICMP);
            if (radioButton_l4_igmp.Checked) config.SetLayer4(proto.l4.IGMP);
            if (radioButton_l4_icmpv6.Checked) config.SetLayer4(proto.l4.ICMPV6);
            if (radioButton_l4_ipv4inip.Checked) config.SetLayer4(proto.l4.IPv4inIP);
            if (radioButton_l4_ipv6oip.Checked) config.SetLayer4(proto.l4.IPv6inIP);
            if (radioButton_l4_rsvp.Checked) config.SetLayer4(proto.l4.RSVP);
            if (radioButton_l4_gre.Checked) config.SetLayer4(proto.l4.GRE);
            if (radioButton_l4_ospfv2.Checked) config.SetLayer4(proto.l4.OSPFv2);
            if (radioButton_l4_pim.Checked) config.SetLayer4(proto.l4.PIM);
            if (radioButton_l4_vrrp.Checked) config.SetLayer4(proto.l4.VRRP);
            if (radioButton_l4_l2tpv3.Checked) config.SetLayer4(proto.l4.L2TPv3);
            if (radioButton_l4_isis.Checked) config.SetLayer4(proto.l4.ISIS);
            if (radioButton_l4_ipx.Checked) config.SetLayer4(proto.l4.IPX);
            if (radioButton_l4_mpls.Checked) config.SetLayer4(proto.l4.MPLS);
            if (radioButton_l5_none.Checked) config.SetLayer5(proto.l5.None);
            if (radioButton_l5_dhcp.Checked) config.SetLayer5(proto.l5.DHCP);
            if (radioButton_l5_dhcpv6.Checked) config.SetLayer5(proto.l5.DHCPv6);
            if (radioButton_l5_rip.Checked) config.SetLayer5(proto.l5.RIP);
            if (radioButton_l5_l2tpv3.Checked) config.SetLayer5(proto.l5.L2TPv3);
            if (radioButton_l5_lisp.Checked) config.SetLayer5(proto.l5.LISP);
        }

        /// <summary>
        /// Sets each radio from the current headers. If a layer's value matches none of its radios,
        /// every radio in that group ends up unchecked. Setting Checked does not test Enabled, so a
        /// disabled option can still show as the current one.
        /// </summary>
        public void ShowConfig()
        {
            // Returning here also skips RemoveEventHandler and AddEventHandler. Handler state
            // stays as it was: none before the first real call, and attached after one.
            if (heads_ == null) return;

            // Handlers are detached first. Otherwise each Checked assignment below would raise
            // CheckedChanged, write back into heads_ and call ShowConfig again from inside itself.
            RemoveEventHandler();

            // Each getter is read once, just before its group is set, so the group reflects heads_
            // at that moment. Nothing in this method writes back into heads_.
            proto.l2 l2p = heads_.GetLayer2Protocol();
            // Assigning true also clears the other radios in the same panel, and assigning false
            // clears nothing. With at most one true comparison per group, the group settles on the
            // matching radio whatever the order of these lines.
            radioButton_l2_none.Checked = (l2p == proto.l2.None);
            radioButton_l2_ethII.Checked = (l2p == proto.l2.ETHII);
            radioButton_8023_snap.Checked = (l2p == proto.l2.ETHSNAP);
            radioButton_8023_sap.Checked = (l2p == proto.l2.ETH8022);
            radioButton_udf.Checked = (l2p == proto.l2.UDF);

            proto.vlan vlanp = heads_.GetVlanProtocol();
            radioButton_vlna_none.Checked = (vlanp == proto.vlan.None);
            radioButton_vlan_vlan.Checked = (vlanp == proto.vlan.VLAN);
            radioButton_vlan_qinq.Checked = (vlanp == proto.vlan.QINQ);

            proto.tag_v2 tagp = heads_.GetTagProtocol();
            radioButton_tag_none.Checked = (tagp == proto.tag_v2.None);
            radioButton_tag_xns.Checked = (tagp == proto.tag_v2.XNS);
            radioButton_tag_mpls_multicast.Checked = (tagp == proto.tag_v2.MPLS_Multicast);
            radioButton_tag_mpls_unicast.Checked = (tagp == proto.tag_v2.MPLS_Unicast);

            proto.l3 l3p = heads_.GetLayer3Protocol();
            radioButton_l3_none.Checked = (l3p == proto.l3.None);
            radioButton_l3_ipv4.Checked = (l3p == proto.l3.IPv4);
            radioButton_l3_ipv6.Checked = (l3p == proto.l3.IPv6);
            radioButton_l3_arp.Checked = (l3p == proto.l3.ARP);
            radioButton_l3_rarp.Checked = (l3p == proto.l3.RARP);
            radioButton_l3_pause.Checked = (l3p == proto.l3.PAUSE);
            radioButton_l3_ipx.Checked = (l3p == proto.l3.IPX);
            radioButton_l3_bpdu.Checked = (l3p == proto.l3.BPDU);
            radioButton_l3_slow.Checked = (l3p == proto.l3.SLOW);
            radioButton_l3_pppoe_discovery.Checked = (l3p == proto.l3.PPPoE_Discovery);
            radioButton_l3_pppoe_session.Checked = (l3p == proto.l3.PPPoE_Session);
            radioButton_l3_goose.Checked = (l3p == proto.l3.GOOSE);
            radioButton_l3_sv.Checked = (l3p == proto.l3.SV);
            radioButton_l3_lldp.Checked = (l3p == proto.l3.LLDP);
            radioButton_l3_ptpv2.Checked = (l3p == proto.l3.PTPv2);
            radioButton_l3_cfm.Checked = (l3p == proto.l3.CFM);
            radioButton_l3_fcoe.Checked = (l3p == proto.l3.FCoE);
            radioButton_l3_fip.Checked = (l3p == proto.l3.FIP);
            radioButton_l3_ecp.Checked = (l3p == proto.l3.ECP);
            radioButton_l3_loop.Checked = (l3p == proto.l3.LOOP);
            radioButton_l3_isis.Checked = (l3p == proto.l3.ISIS);
            radioButton_l3_trill.Checked = (l3p == proto.l3.TRILL);

            proto.l4 l4p = heads_.GetLayer4Protocol();
            radioButton_l4_none.Checked = (l4p == proto.l4.None);
            radioButton_l4_tcp.Checked = (l4p == proto.l4.TCP);
            radioButton_l4_udp.Checked = (l4p == proto.l4.UDP);
            radioButton_l4_icmp.Checked = (l4p == proto.l4.ICMP);
            radioButton_l4_igmp.Checked = (l4p == proto.l4.IGMP);
            radioButton_l4_icmpv6.Checked = (l4p == proto.l4.ICMPV6);
            radioButton_l4_ipv4inip.Checked = (l4p == proto.l4.IPv4inIP);
            radioButton_l4_ipv6oip.Checked = (l4p == proto.l4.IPv6inIP);
            radioButton_l4_rsvp.Checked = (l4p == proto.l4.RSVP);
            radioButton_l4_gre.Checked = (l4p == proto.l4.GRE);
            radioButton_l4_ospfv2.Checked = (l4p == proto.l4.OSPFv2);
            radioButton_l4_pim.Checked = (l4p == proto.l4.PIM);
            radioButton_l4_vrrp.Checked = (l4p == proto.l4.VRRP);
            radioButton_l4_l2tpv3.Checked = (l4p == proto.l4.L2TPv3);
            radioButton_l4_isis.Checked = (l4p == proto.l4.ISIS);
            radioButton_l4_ipx.Checked = (l4p == proto.l4.IPX);
            radioButton_l4_mpls.Checked = (l4p == proto.l4.MPLS);

            proto.l5 l5p = heads_.GetLayer5Protocol();
            radioButton_l5_none.Checked = (l5p == proto.l5.None);
            radioButton_l5_dhcp.Checked = (l5p == proto.l5.DHCP);
            radioButton_l5_dhcpv6.Checked = (l5p == proto.l5.DHCPv6);
            radioButton_l5_rip.Checked = (l5p == proto.l5.RIP);
            radioButton_l5_l2tpv3.Checked = (l5p == proto.l5.L2TPv3);
            radioButton_l5_lisp.Checked = (l5p == proto.l5.LISP);

            // Reattaches the handlers detached above. Every path through this method removes once
            // and then adds once, so each radio never holds more than one copy of the handler.
            AddEventHandler();
        }

        /// <summary>
        /// Writes only the layer that the given radio belongs to into heads_. A null heads_, a null
        /// radio or an unchecked radio is ignored. Exactly one branch below can match, since the
        /// radio is compared by reference.
        /// </summary>
        public void SaveConfig(RadioButton radio)
        {
            // heads_ can be null here if SetConfig was later given null while handlers were still
            // attached. The write is then skipped, but CheckedChanged still goes on to PostEvent.
            if (heads_ == null) return;
            if (radio == null) return;

            // Because of this guard, the Checked tests in the lines below always hold when they
            // are reached, and only the reference comparison selects the branch.
            if (radio.Checked == false) return;
            // For example, clicking Ethernet II makes radio equal radioButton_l2_ethII, so only
            // heads_.SetLayer2(l2.ETHII) runs. No other group is written in this call.
            if ((radio == radioButton_l2_none) && radioButton_l2_none.Checked) heads_.SetLayer2(l2.None);
            if ((radio == radioButton_l2_ethII) && radioButton_l2_ethII.Checked) heads_.SetLayer2(l2.ETHII);
            if ((radio == radioButton_8023_snap) && radioButton_8023_snap.Checked) heads_.SetLayer2(l2.ETHSNAP);
            if ((radio == radioButton_8023_sap) && radioButton_8023_sap.Checked) heads_.SetLayer2(l2.ETH8022);
            // Choosing User Defined converts the whole stack to raw data of the current packet
            // length, using padd and the UDF length bounds.
            if ((radio == radioButton_udf) && radioButton_udf.Checked)
                heads_.TransferToUDF(heads_.packet_len, padd, (int)MinUDFLength, (int)MaxUDFLength);
            if ((radio == radioButton_vlna_none) && radioButton_vlna_none.Checked) heads_.SetVlan(proto.vlan.None);
            if ((radio == radioButton_vlan_vlan) && radioButton_vlan_vlan.Checked) heads_.SetVlan(proto.vlan.VLAN);
            if ((radio == radioButton_vlan_qinq) && radioButton_vlan_qinq.Checked) heads_.SetVlan(proto.vlan.QINQ);
            if ((radio == radioButton_tag_none) && radioButton_tag_none.Checked) heads_.SetTag(proto.tag_v2.None);
            if ((radio == radioButton_tag_xns) && radioButton_tag_xns.Checked) heads_.SetTag(proto.tag_v2.XNS);
            if ((radio == radioButton_tag_mpls_multicast) && radioButton_tag_mpls_multicast.Checked) heads_.SetTag(proto.tag_v2.MPLS_Multicast);
            if ((radio == radioButton_tag_mpls_unicast) && radioButton_tag_mpls_unicast.Checked) heads_.SetTag(proto.tag_v2.MPLS_Unicast);
            // Layer-3 writes go through SetLayer3 only. Any effect on layers 4 and 5 is decided
            // inside ProtocolHeads, and the TransferDataToWindow that follows in CheckedChanged
            // displays whatever it decided.
            if ((radio == radioButton_l3_none) && radioButton_l3_none.Checked) heads_.SetLayer3(proto.l3.None);
            if ((radio == radioButton_l3_ipv4) && radioButton_l3_ipv4.Checked) heads_.SetLayer3(proto.l3.IPv4);
            if ((radio == radioButton_l3_ipv6) && radioButton_l3_ipv6.Checked) heads_.SetLayer3(proto.l3.IPv6);
            if ((radio == radioButton_l3_arp) && radioButton_l3_arp.Checked) heads_.SetLayer3(proto.l3.ARP);
            if ((radio == radioButton_l3_rarp) && radioButton_l3_rarp.Checked) heads_.SetLayer3(proto.l3.RARP);
            if ((radio == radioButton_l3_pause) && radioButton_l3_pause.Checked) heads_.SetLayer3(proto.l3.PAUSE);
            if ((radio == radioButton_l3_ipx) && radioButton_l3_ipx.Checked) heads_.SetLayer3(proto.l3.IPX);
            if ((radio == radioButton_l3_bpdu) && radioButton_l3_bpdu.Checked) heads_.SetLayer3(proto.l3.BPDU);
            if ((radio == radioButton_l3_slow) && radioButton_l3_slow.Checked) heads_.SetLayer3(proto.l3.SLOW);
            if ((radio == radioButton_l3_pppoe_discovery) && radioButton_l3_pppoe_discovery.Checked) heads_.SetLayer3(proto.l3.PPPoE_Discovery);
            if ((radio == radioButton_l3_pppoe_session) && radioButton_l3_pppoe_session.Checked) heads_.SetLayer3(proto.l3.PPPoE_Session);
            if ((radio == radioButton_l3_goose) && radioButton_l3_goose.Checked) heads_.SetLayer3(proto.l3.GOOSE);
            if ((radio == radioButton_l3_sv) && radioButton_l3_sv.Checked) heads_.SetLayer3(proto.l3.SV);
            if ((radio == radioButton_l3_lldp) && radioButton_l3_lldp.Checked) heads_.SetLayer3(proto.l3.LLDP);
            if ((radio == radioButton_l3_ptpv2) && radioButton_l3_ptpv2.Checked) heads_.SetLayer3(proto.l3.PTPv2);
            if ((radio == radioButton_l3_cfm) && radioButton_l3_cfm.Checked) heads_.SetLayer3(proto.l3.CFM);
            if ((radio == radioButton_l3_fcoe) && radioButton_l3_fcoe.Checked) heads_.SetLayer3(proto.l3.FCoE);
            if ((radio == radioButton_l3_fip) && radioButton_l3_fip.Checked) heads_.SetLayer3(proto.l3.FIP);
            if ((radio == radioButton_l3_ecp) && radioButton_l3_ecp.Checked) heads_.SetLayer3(proto.l3.ECP);
            if ((radio == radioButton_l3_loop) && radioButton_l3_loop.Checked) heads_.SetLayer3(proto.l3.LOOP);
            if ((radio == radioButton_l3_isis) && radioButton_l3_isis.Checked) heads_.SetLayer3(proto.l3.ISIS);
            if ((radio == radioButton_l3_trill) && radioButton_l3_trill.Checked) heads_.SetLayer3(proto.l3.TRILL);
            if ((radio == radioButton_l4_none) && radioButton_l4_none.Checked) heads_.SetLayer4(proto.l4.None);
            if ((radio == radioButton_l4_tcp) && radioButton_l4_tcp.Checked) heads_.SetLayer4(proto.l4.TCP);
            if ((radio == radioButton_l4_udp) && radioButton_l4_udp.Checked) heads_.SetLayer4(proto.l4.UDP);
            if ((radio == radioButton_l4_icmp) && radioButton_l4_icmp.Checked) heads_.SetLayer4(proto.l4.ICMP);
            if ((radio == radioButton_l4_igmp) && radioButton_l4_igmp.Checked) heads_.SetLayer4(proto.l4.IGMP);
            if ((radio == radioButton_l4_icmpv6) && radioButton_l4_icmpv6.Checked) heads_.SetLayer4(proto.l4.ICMPV6);
            if ((radio == radioButton_l4_ipv4inip) && radioButton_l4_ipv4inip.Checked) heads_.SetLayer4(proto.l4.IPv4inIP);
            if ((radio == radioButton_l4_ipv6oip) && radioButton_l4_ipv6oip.Checked) heads_.SetLayer4(proto.l4.IPv6inIP);
            if ((radio == radioButton_l4_rsvp) && radioButton_l4_rsvp.Checked) heads_.SetLayer4(proto.l4.RSVP);
            if ((radio == radioButton_l4_gre) && radioButton_l4_gre.Checked) heads_.SetLayer4(proto.l4.GRE);
            if ((radio == radioButton_l4_ospfv2) && radioButton_l4_ospfv2.Checked) heads_.SetLayer4(proto.l4.OSPFv2);
            if ((radio == radioButton_l4_pim) && radioButton_l4_pim.Checked) heads_.SetLayer4(proto.l4.PIM);
            if ((radio == radioButton_l4_vrrp) && radioButton_l4_vrrp.Checked) heads_.SetLayer4(proto.l4.VRRP);
            if ((radio == radioButton_l4_l2tpv3) && radioButton_l4_l2tpv3.Checked) heads_.SetLayer4(proto.l4.L2TPv3);
            if ((radio == radioButton_l4_isis) && radioButton_l4_isis.Checked) heads_.SetLayer4(proto.l4.ISIS);
            if ((radio == radioButton_l4_ipx) && radioButton_l4_ipx.Checked) heads_.SetLayer4(proto.l4.IPX);
            if ((radio == radioButton_l4_mpls) && radioButton_l4_mpls.Checked) heads_.SetLayer4(proto.l4.MPLS);
            if ((radio == radioButton_l5_none) && radioButton_l5_none.Checked) heads_.SetLayer5(proto.l5.None);
            if ((radio == radioButton_l5_dhcp) && radioButton_l5_dhcp.Checked) heads_.SetLayer5(proto.l5.DHCP);
            if ((radio == radioButton_l5_dhcpv6) && radioButton_l5_dhcpv6.Checked) heads_.SetLayer5(proto.l5.DHCPv6);
            if ((radio == radioButton_l5_rip) && radioButton_l5_rip.Checked) heads_.SetLayer5(proto.l5.RIP);
            if ((radio == radioButton_l5_l2tpv3) && radioButton_l5_l2tpv3.Checked) heads_.SetLayer5(proto.l5.L2TPv3);
            if ((radio == radioButton_l5_lisp) && radioButton_l5_lisp.Checked) heads_.SetLayer5(proto.l5.LISP);
        }

        /// <summary>
        /// Shared refresh after any change. ShowConfig runs before ChangeUI, and ChangeUI relies on
        /// the null check made here.
        /// </summary>
        private void TransferDataToWindow()
        {
            // This guard also protects ChangeUI, whose IsEditable calls dereference heads_ with no
            // check of their own.
            if (heads_ == null) return;
            ShowConfig();
            // ChangeUI runs with the handlers attached again. Changing Enabled does not change
            // Checked, so it raises no CheckedChanged and triggers no save.
            ChangeUI();
        }

        /// <summary>
        /// Only radios that sit directly in these six panels are wired up. A radio added anywhere
        /// else will not update heads_.
        /// </summary>
        private void AddEventHandler()
        {
            // The order of the panels has no effect. Each call walks one panel's direct children
            // and adds one delegate per RadioButton.
            SetEventHandler(flowLayoutPanel_l2, true);
            SetEventHandler(flowLayoutPanel_vlan, true);
            SetEventHandler(flowLayoutPanel_tag, true);
            SetEventHandler(flowLayoutPanel_l3, true);
            SetEventHandler(flowLayoutPanel_l4, true);
            SetEventHandler(flowLayoutPanel_l5, true);
        }

        private void RemoveEventHandler()
        {
            // Covers the same six panels as AddEventHandler. A panel left out here but kept there
            // would gain one more handler copy on every ShowConfig, so a single click would save
            // and refresh several times.
            SetEventHandler(flowLayoutPanel_l2, false);
            SetEventHandler(flowLayoutPanel_vlan, false);
            SetEventHandler(flowLayoutPanel_tag, false);
            SetEventHandler(flowLayoutPanel_l3, false);
            SetEventHandler(flowLayoutPanel_l4, false);
            SetEventHandler(flowLayoutPanel_l5, false);
        }

        /// <summary>
        /// A RadioButton only counts if it is a direct child of the given control, because nested
        /// containers are not searched. Removing works because a new delegate for the same target
        /// and method is equal to the one added earlier. Removing a handler that was never added
        /// does nothing, which is why the first ShowConfig can safely remove before it adds.
        /// </summary>
        private void SetEventHandler(Control control, bool add)
        {
            // Controls lists direct children only. In this form every child of the six panels is a
            // radio, so each one is subscribed, hidden ones included.
            foreach (Control c in control.Controls)
            {
                // The as cast yields null for any child that is not a RadioButton, and the next
                // line skips such children.
                RadioButton radio = c as RadioButton;
                if (radio == null) continue;
                if (add)
                    radio.CheckedChanged += new EventHandler(CheckedChanged);
                else
                    radio.CheckedChanged -= new EventHandler(CheckedChanged);
            }
        }

        /// <summary>
        /// Switching the choice raises CheckedChanged twice, once for the radio being cleared and
        /// once for the radio being set. The Checked test lets only the newly set radio through, so
        /// each click saves once.
        /// </summary>
        void CheckedChanged(object sender, EventArgs e)
        {
            // sender is the radio whose Checked value changed. Anything else returns before heads_
            // is touched.
            RadioButton radio = sender as RadioButton;
            if (radio == null) return;
            if (radio.Checked == false) return;

            // The order here matters. The model is saved first, then every group is reread from
            // heads_, because a change to one layer may reset or disable others. PostEvent runs
            // only after heads_ and the controls agree again.
            SaveConfig(radio);
            // The refresh runs while the clicked radio's event is still being raised. ShowConfig
            // removes and re-adds this handler, but that does not affect the call in progress,
            // because the delegate being invoked was fixed when raising began.
            TransferDataToWindow();
            // PostEvent comes from the base class. It receives null, and it is called even when
            // SaveConfig returned early because heads_ was null.
            PostEvent(null);
        }

        /// <summary>
        /// Greys out each option according to heads_.IsEditable for the current stack. This code
        /// needs heads_ to be non-null, and it is reached only through TransferDataToWindow.
        /// </summary>
        private void ChangeUI()
        {
            // IsEditable receives only the enum value and no layer number, so the value's type
            // alone tells which layer is being asked about.
            radioButton_l2_none.Enabled = heads_.IsEditable(l2.None);
            radioButton_l2_ethII.Enabled = heads_.IsEditable(l2.ETHII);
            radioButton_8023_snap.Enabled = heads_.IsEditable(l2.ETHSNAP);
            radioButton_8023_sap.Enabled = heads_.IsEditable(l2.ETH8022);
            // The User Defined radio gets Enabled from IsEditable(l2.UDF) like the other layer-2
            // radios, even though its choice is saved through TransferToUDF.
            radioButton_udf.Enabled = heads_.IsEditable(l2.UDF);

            radioButton_vlna_none.Enabled = heads_.IsEditable(proto.vlan.None);
            radioButton_vlan_vlan.Enabled = heads_.IsEditable(proto.vlan.VLAN);
            radioButton_vlan_qinq.Enabled = heads_.IsEditable(proto.vlan.QINQ);

            radioButton_tag_none.Enabled = heads_.IsEditable(proto.tag_v2.None);
            radioButton_tag_xns.Enabled = heads_.IsEditable(proto.tag_v2.XNS);
            radioButton_tag_mpls_unicast.Enabled = heads_.IsEditable(proto.tag_v2.MPLS_Unicast);
            radioButton_tag_mpls_multicast.Enabled = heads_.IsEditable(proto.tag_v2.MPLS_Multicast);

            radioButton_l3_none.Enabled = heads_.IsEditable(proto.l3.None);
            radioButton_l3_ipv4.Enabled = heads_.IsEditable(proto.l3.IPv4);
            radioButton_l3_ipv6.Enabled = heads_.IsEditable(proto.l3.IPv6);
            radioButton_l3_arp.Enabled = heads_.IsEditable(proto.l3.ARP);
            radioButton_l3_rarp.Enabled = heads_.IsEditable(proto.l3.RARP);
            radioButton_l3_pause.Enabled = heads_.IsEditable(proto.l3.PAUSE);
            radioButton_l3_ipx.Enabled = heads_.IsEditable(proto.l3.IPX);
            radioButton_l3_bpdu.Enabled = heads_.IsEditable(proto.l3.BPDU);
            radioButton_l3_slow.Enabled = heads_.IsEditable(proto.l3.SLOW);
            radioButton_l3_pppoe_discovery.Enabled = heads_.IsEditable(proto.l3.PPPoE_Discovery);
            radioButton_l3_pppoe_session.Enabled = heads_.IsEditable(proto.l3.PPPoE_Session);
            radioButton_l3_goose.Enabled = heads_.IsEditable(proto.l3.GOOSE);
            radioButton_l3_sv.Enabled = heads_.IsEditable(proto.l3.SV);

            radioButton_l3_lldp.Enabled = heads_.IsEditable(proto.l3.LLDP);
            radioButton_l3_ptpv2.Enabled = heads_.IsEditable(proto.l3.PTPv2);
            radioButton_l3_cfm.Enabled = heads_.IsEditable(proto.l3.CFM);
            radioButton_l3_fcoe.Enabled = heads_.IsEditable(proto.l3.FCoE);
            radioButton_l3_fip.Enabled = heads_.IsEditable(proto.l3.FIP);
            radioButton_l3_ecp.Enabled = heads_.IsEditable(proto.l3.ECP);
            radioButton_l3_loop.Enabled = heads_.IsEditable(proto.l3.LOOP);
            radioButton_l3_isis.Enabled = heads_.IsEditable(proto.l3.ISIS);
            radioButton_l3_trill.Enabled = heads_.IsEditable(proto.l3.TRILL);

            radioButton_l4_none.Enabled = heads_.IsEditable(proto.l4.None);
            radioButton_l4_tcp.Enabled = heads_.IsEditable(proto.l4.TCP);
            radioButton_l4_udp.Enabled = heads_.IsEditable(proto.l4.UDP);
            radioButton_l4_icmp.Enabled = heads_.IsEditable(proto.l4.ICMP);
            radioButton_l4_igmp.Enabled = heads_.IsEditable(proto.l4.IGMP);
            radioButton_l4_icmpv6.Enabled = heads_.IsEditable(proto.l4.ICMPV6);
            radioButton_l4_ipv4inip.Enabled = heads_.IsEditable(proto.l4.IPv4inIP);
            radioButton_l4_ipv6oip.Enabled = heads_.IsEditable(proto.l4.IPv6inIP);
            radioButton_l4_rsvp.Enabled = heads_.IsEditable(proto.l4.RSVP);
            radioButton_l4_gre.Enabled = heads_.IsEditable(proto.l4.GRE);
            radioButton_l4_ospfv2.Enabled = heads_.IsEditable(proto.l4.OSPFv2);
            radioButton_l4_pim.Enabled = heads_.IsEditable(proto.l4.PIM);
            radioButton_l4_vrrp.Enabled = heads_.IsEditable(proto.l4.VRRP);
            // The hidden L2TPv3 radio also gets Enabled set, which has no visible effect while its
            // Visible is false.
            radioButton_l4_l2tpv3.Enabled = heads_.IsEditable(proto.l4.L2TPv3);
            radioButton_l4_isis.Enabled = heads_.IsEditable(proto.l4.ISIS);
            radioButton_l4_ipx.Enabled = heads_.IsEditable(proto.l4.IPX);
            radioButton_l4_mpls.Enabled = heads_.IsEditable(proto.l4.MPLS);

            radioButton_l5_none.Enabled = heads_.IsEditable(proto.l5.None);
            radioButton_l5_dhcp.Enabled = heads_.IsEditable(proto.l5.DHCP);
            radioButton_l5_dhcpv6.Enabled = heads_.IsEditable(proto.l5.DHCPv6);
            radioButton_l5_rip.Enabled = heads_.IsEditable(proto.l5.RIP);
            radioButton_l5_l2tpv3.Enabled = heads_.IsEditable(proto.l5.L2TPv3);
            radioButton_l5_lisp.Enabled = heads_.IsEditable(proto.l5.LISP);
        }

        /// <summary>
        /// Setting DialogResult closes the form when it is shown modally, and heads_ already holds
        /// every change. The Cancel button also has DialogResult.Cancel set in the designer, so it
        /// closes the form even without this handler. Changes saved to heads_ on each click are not
        /// undone by either button.
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            // Both buttons sit in panel2, which the designer hides, so the user cannot reach them
            // while it stays hidden.
            DialogResult = DialogResult.OK;
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            // A form closed after ShowDialog is hidden, not disposed, so GetConfig can still read
            // the radios until Dispose runs.
            DialogResult = DialogResult.Cancel;
        }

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
            // base.Dispose disposes the child controls, including every group box, panel, radio
            // and button created in InitializeComponent.
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_l5 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel_l5 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButton_l5_none = new System.Windows.Forms.RadioButton();
            this.radioButton_l5_dhcp = new System.Windows.Forms.RadioButton();
            this.radioButton_l5_dhcpv6 = new System.Windows.Forms.RadioButton();
            this.radioButton_l5_rip = new System.Windows.Forms.RadioButton();
            this.radioButton_l5_l2tpv3 = new System.Windows.Forms.RadioButton();
            this.radioButton_l5_lisp = new System.Windows.Forms.RadioButton();
            this.groupBox_l4 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel_l4 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButton_l4_none = new System.Windows.Forms.RadioButton();
            this.radioButton_l4_tcp = new System.Windows.Forms.RadioButton();
            this.radioButton_l4_udp = new System.Windows.Forms.RadioButton();
            this.radioButton_l4_icmp = new System.Windows.Forms.RadioButton();
            this.radioButton_l4_igmp = new System.Windows.Forms.RadioButton();
            this.radioButton_l4_icmpv6 = new System.Windows.Forms.RadioButton();
            this.radioButton_l4_ipv4inip = new System.Windows.Forms.RadioButton();
            this.radioButton_l4_ipv6oip = new System.Windows.Forms.RadioButton();
            this.radioButton_l4_rsvp = new System.Windows.Forms.RadioButton();
            this.radioButton_l4_gre = new System.Windows.Forms.RadioButton();
            this.radioButton_l4_ospfv2 = new System.Windows.Forms.RadioButton();
            this.radioButton_l4_pim = new System.Windows.Forms.RadioButton();
            this.radioButton_l4_l2tpv3 = new System.Windows.Forms.RadioButton();
            this.radioButton_l4_ipx = new System.Windows.Forms.RadioButton();
            this.radioButton_l4_vrrp = new System.Windows.Forms.RadioButton();
            this.radioButton_l4_isis = new System.Windows.Forms.RadioButton();
            this.radioButton_l4_mpls = new System.Windows.Forms.RadioButton();
            this.groupBox_l3 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel_l3 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButton_l3_none = new System.Windows.Forms.RadioButton();
            this.radioButton_l3_ipv4 = new System.Windows.Forms.RadioButton();
            this.radioButton_l3_ipv6 = new System.Windows.Forms.RadioButton();
            this.radioButton_l3_arp = new System.Windows.Forms.RadioButton();
            this.radioButton_l3_trill = new System.Windows.Forms.RadioButton();
            this.radioButton_l3_isis = new System.Windows.Forms.RadioButton();
            this.radioButton_l3_rarp = new System.Windows.Forms.RadioButton();
            this.radioButton_l3_ipx = new System.Windows.Forms.RadioButton();
            this.radioButton_l3_bpdu = new System.Windows.Forms.RadioButton();
            this.radioButton_l3_pause = new System.Windows.Forms.RadioButton();
            this.radioButton_l3_slow = new System.Windows.Forms.RadioButton();
            this.radioButton_l3_pppoe_discovery = new System.Windows.Forms.RadioButton();
            this.radioButton_l3_pppoe_session = new System.Windows.Forms.RadioButton();
            this.radioButton_l3_goose = new System.Windows.Forms.RadioButton();
            this.radioButton_l3_sv = new System.Windows.Forms.RadioButton();
            this.radioButton_l3_lldp = new System.Windows.Forms.RadioButton();
            this.radioButton_l3_ptpv2 = new System.Windows.Forms.RadioButton();
            this.radioButton_l3_cfm = new System.Windows.Forms.RadioButton();
            this.radioButton_l3_fcoe = new System.Windows.Forms.RadioButton();
            this.radioButton_l3_fip = new System.Windows.Forms.RadioButton();
            this.radioButton_l3_ecp = new System.Windows.Forms.RadioButton();
            this.radioButton_l3_loop = new System.Windows.Forms.RadioButton();
            this.radioButton_tag_xns = new System.Windows.Forms.RadioButton();
            this.groupBox_tag = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel_vlan = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButton_vlna_none = new System.Windows.Forms.RadioButton();
            this.radioButton_vlan_vlan = new System.Windows.Forms.RadioButton();
            this.radioButton_vlan_qinq = new System.Windows.Forms.RadioButton();
            this.groupBox_l2 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel_l2 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButton_l2_none = new System.Windows.Forms.RadioButton();
            this.radioButton_l2_ethII = new System.Windows.Forms.RadioButton();
            this.radioButton_8023_sap = new System.Windows.Forms.RadioButton();
            this.radioButton_8023_snap = new System.Windows.Forms.RadioButton();
            this.radioButton_udf = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel_tag = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButton_tag_none = new System.Windows.Forms.RadioButton();
            this.radioButton_tag_mpls_unicast = new System.Windows.Forms.RadioButton();
            this.radioButton_tag_mpls_multicast = new System.Windows.Forms.RadioButton();
            this.groupBox_l5.SuspendLayout();
            this.flowLayoutPanel_l5.SuspendLayout();
            this.groupBox_l4.SuspendLayout();
            this.flowLayoutPanel_l4.SuspendLayout();
            this.groupBox_l3.SuspendLayout();
            this.flowLayoutPanel_l3.SuspendLayout();
            this.groupBox_tag.SuspendLayout();
            this.flowLayoutPanel_vlan.SuspendLayout();
            this.groupBox_l2.SuspendLayout();
            this.flowLayoutPanel_l2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.flowLayoutPanel_tag.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBox_l5
            //
            this.groupBox_l5.Controls.Add(this.flowLayoutPanel_l5);
            this.groupBox_l5.Location = new System.Drawing.Point(704, 12);
            this.groupBox_l5.Name = "groupBox_l5";
            this.groupBox_l5.Size = new System.Drawing.Size(123, 300);
            this.groupBox_l5.TabIndex = 12;
            this.groupBox_l5.TabStop = false;
            this.groupBox_l5.Text = "Layer 5 Protocol";
            //
            // flowLayoutPanel_l5
            //
            this.flowLayoutPanel_l5.Controls.Add(this.radioButton_l5_none);
            this.flowLayoutPanel_l5.Controls.Add(this.radioButton_l5_dhcp);
            this.flowLayoutPanel_l5.Controls.Add(this.radioButton_l5_dhcpv6);
            this.flowLayoutPanel_l5.Controls.Add(this.radioButton_l5_rip);
            this.flowLayoutPanel_l5.Controls.Add(this.radioButton_l5_l2tpv3);
            this.flowLayoutPanel_l5.Controls.Add(this.radioButton_l5_lisp);
            this.flowLayoutPanel_l5.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel_l5.Location = new System.Drawing.Point(6, 15);
            this.flowLayoutPanel_l5.Name = "flowLayoutPanel_l5";
            this.flowLayoutPanel_l5.Size = new System.Drawing.Size(107, 275);
            this.flowLayoutPanel_l5.TabIndex = 10;
            //
            // radioButton_l5_none
            //
            this.radioButton_l5_none.AutoSize = true;
            this.radioButton_l5_none.Location = new System.Drawing.Point(3, 3);
            this.radioButton_l5_none.Name = "radioButton_l5_none";
            this.radioButton_l5_none.Size = new System.Drawing.Size(54, 18);
            this.radioButton_l5_none.TabIndex = 0;
            this.radioButton_l5_none.TabStop = true;
            this.radioButton_l5_none.Text = "None";
            this.radioButton_l5_none.UseVisualStyleBackColor = true;
            //
            // radioButton_l5_dhcp
            //
            this.radioButton_l5_dhcp.AutoSize = true;
            this.radioButton_l5_dhcp.Location = new System.Drawing.Point(3, 27);
            this.radioButton_l5_dhcp.Name = "radioButton_l5_dhcp";
            this.radioButton_l5_dhcp.Size = new System.Drawing.Size(55, 18);
            this.radioButton_l5_dhcp.TabIndex = 1;
            this.radioButton_l5_dhcp.TabStop = true;
            this.radioButton_l5_dhcp.Text = "DHCP";
            this.radioButton_l5_dhcp.UseVisualStyleBackColor = true;
            //
            // radioButton_l5_dhcpv6
            //
            this.radioButton_l5_dhcpv6.AutoSize = true;
            this.radioButton_l5_dhcpv6.Location = new System.Drawing.Point(3, 51);
            this.radioButton_l5_dhcpv6.Name = "radioButton_l5_dhcpv6";
            this.radioButton_l5_dhcpv6.Size = new System.Drawing.Size(68, 18);
            this.radioButton_l5_dhcpv6.TabIndex = 2;
            this.radioButton_l5_dhcpv6.TabStop = true;
            this.radioButton_l5_dhcpv6.Text = "DHCPv6";
            this.radioButton_l5_dhcpv6.UseVisualStyleBackColor = true;
            //
            // radioButton_l5_rip
            //
            this.radioButton_l5_rip.AutoSize = true;
            this.radioButton_l5_rip.Location = new System.Drawing.Point(3, 75);
            this.radioButton_l5_rip.Name = "radioButton_l5_rip";
            this.radioButton_l5_rip.Size = new System.Drawing.Size(43, 18);
            this.radioButton_l5_rip.TabIndex = 4;
            this.radioButton_l5_rip.TabStop = true;
            this.radioButton_l5_rip.Text = "RIP";
            this.radioButton_l5_rip.UseVisualStyleBackColor = true;
            //
            // radioButton_l5_l2tpv3
            //
            this.radioButton_l5_l2tpv3.AutoSize = true;
            this.radioButton_l5_l2tpv3.Location = new System.Drawing.Point(3, 99);
            this.radioButton_l5_l2tpv3.Name = "radioButton_l5_l2tpv3";
            this.radioButton_l5_l2tpv3.Size = new System.Drawing.Size(66, 18);
            this.radioButton_l5_l2tpv3.TabIndex = 3;
            this.radioButton_l5_l2tpv3.TabStop = true;
            this.radioButton_l5_l2tpv3.Text = "L2TPv3";
            this.radioButton_l5_l2tpv3.UseVisualStyleBackColor = true;
            this.radioButton_l5_l2tpv3.Visible = false;
            //
            // radioButton_l5_lisp
            //
            this.radioButton_l5_lisp.AutoSize = true;
            this.radioButton_l5_lisp.Location = new System.Drawing.Point(3, 123);
            this.radioButton_l5_lisp.Name = "radioButton_l5_lisp";
            this.radioButton_l5_lisp.Size = new System.Drawing.Size(49, 18);
            this.radioButton_l5_lisp.TabIndex = 5;
            this.radioButton_l5_lisp.TabStop = true;
            this.radioButton_l5_lisp.Text = "LISP";
            this.radioButton_l5_lisp.UseVisualStyleBackColor = true;
            //
            // groupBox_l4
            //
            this.groupBox_l4.Controls.Add(this.flowLayoutPanel_l4);
            this.groupBox_l4.Location = new System.Drawing.Point(486, 12);
            this.groupBox_l4.Name = "groupBox_l4";
            this.groupBox_l4.Size = new System.Drawing.Size(202, 300);
            this.groupBox_l4.TabIndex = 11;
            this.groupBox_l4.TabStop = false;
            this.groupBox_l4.Text = "Layer 4 Protocol";
            //
            // flowLayoutPanel_l4
            //
            this.flowLayoutPanel_l4.Controls.Add(this.radioButton_l4_none);
            this.flowLayoutPanel_l4.Controls.Add(this.radioButton_l4_tcp);
            this.flowLayoutPanel_l4.Controls.Add(this.radioButton_l4_udp);
            this.flowLayoutPanel_l4.Controls.Add(this.radioButton_l4_icmp);
            this.flowLayoutPanel_l4.Controls.Add(this.radioButton_l4_igmp);
            this.flowLayoutPanel_l4.Controls.Add(this.radioButton_l4_icmpv6);
            this.flowLayoutPanel_l4.Controls.Add(this.radioButton_l4_ipv4inip);
            this.flowLayoutPanel_l4.Controls.Add(this.radioButton_l4_ipv6oip);
            this.flowLayoutPanel_l4.Controls.Add(this.radioButton_l4_rsvp);
            this.flowLayoutPanel_l4.Controls.Add(this.radioButton_l4_gre);
            this.flowLayoutPanel_l4.Controls.Add(this.radioButton_l4_ospfv2);
            this.flowLayoutPanel_l4.Controls.Add(this.radioButton_l4_pim);
            this.flowLayoutPanel_l4.Controls.Add(this.radioButton_l4_l2tpv3);
            this.flowLayoutPanel_l4.Controls.Add(this.radioButton_l4_ipx);
            this.flowLayoutPanel_l4.Controls.Add(this.radioButton_l4_vrrp);
            this.flowLayoutPanel_l4.Controls.Add(this.radioButton_l4_isis);
            this.flowLayoutPanel_l4.Controls.Add(this.radioButton_l4_mpls);
            this.flowLayoutPanel_l4.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel_l4.Location = new System.Drawing.Point(6, 15);
            this.flowLayoutPanel_l4.Name = "flowLayoutPanel_l4";
            this.flowLayoutPanel_l4.Size = new System.Drawing.Size(188, 275);
            this.flowLayoutPanel_l4.TabIndex = 10;
            //
            // radioButton_l4_none
            //
            this.radioButton_l4_none.AutoSize = true;
            this.radioButton_l4_none.Location = new System.Drawing.Point(3, 3);
            this.radioButton_l4_none.Name = "radioButton_l4_none";
            this.radioButton_l4_none.Size = new System.Drawing.Size(54, 18);
            this.radioButton_l4_none.TabIndex = 0;
            this.radioButton_l4_none.TabStop = true;
            this.radioButton_l4_none.Text = "None";
            this.radioButton_l4_none.UseVisualStyleBackColor = true;
            //
            // radioButton_l4_tcp
            //
            this.radioButton_l4_tcp.AutoSize = true;
            this.radioButton_l4_tcp.Location = new System.Drawing.Point(3, 27);
            this.radioButton_l4_tcp.Name = "radioButton_l4_tcp";
            this.radioButton_l4_tcp.Size = new System.Drawing.Size(47, 18);
            this.radioButton_l4_tcp.TabIndex = 1;
            this.radioButton_l4_tcp.TabStop = true;
            this.radioButton_l4_tcp.Text = "TCP";
            this.radioButton_l4_tcp.UseVisualStyleBackColor = true;
            //
            // radioButton_l4_udp
            //
            this.radioButton_l4_udp.AutoSize = true;
            this.radioButton_l4_udp.Location = new System.Drawing.Point(3, 51);
            this.radioButton_l4_udp.Name = "radioButton_l4_udp";
            this.radioButton_l4_udp.Size = new System.Drawing.Size(48, 18);
            this.radioButton_l4_udp.TabIndex = 2;
            this.radioButton_l4_udp.TabStop = true;
            this.radioButton_l4_udp.Text = "UDP";
            this.radioButton_l4_udp.UseVisualStyleBackColor = true;
            //
            // radioButton_l4_icmp
            //
            this.radioButton_l4_icmp.AutoSize = true;
            this.radioButton_l4_icmp.Location = new System.Drawing.Point(3, 75);
            this.radioButton_l4_icmp.Name = "radioButton_l4_icmp";
            this.radioButton_l4_icmp.Size = new System.Drawing.Size(52, 18);
            this.radioButton_l4_icmp.TabIndex = 3;
            this.radioButton_l4_icmp.TabStop = true;
            this.radioButton_l4_icmp.Text = "ICMP";
            this.radioButton_l4_icmp.UseVisualStyleBackColor = true;
            //
            // radioButton_l4_igmp
            //
            this.radioButton_l4_igmp.AutoSize = true;
            this.radioButton_l4_igmp.Location = new System.Drawing.Point(3, 99);
            this.radioButton_l4_igmp.Name = "radioButton_l4_igmp";
            this.radioButton_l4_igmp.Size = new System.Drawing.Size(53, 18);
            this.radioButton_l4_igmp.TabIndex = 5;
            this.radioButton_l4_igmp.TabStop = true;
            this.radioButton_l4_igmp.Text = "IGMP";
            this.radioButton_l4_igmp.UseVisualStyleBackColor = true;
            //
            // radioButton_l4_icmpv6
            //
            this.radioButton_l4_icmpv6.AutoSize = true;
            this.radioButton_l4_icmpv6.Location = new System.Drawing.Point(3, 123);
            this.radioButton_l4_icmpv6.Name = "radioButton_l4_icmpv6";
            this.radioButton_l4_icmpv6.Size = new System.Drawing.Size(65, 18);
            this.radioButton_l4_icmpv6.TabIndex = 4;
            this.radioButton_l4_icmpv6.TabStop = true;
            this.radioButton_l4_icmpv6.Text = "ICMPv6";
            this.radioButton_l4_icmpv6.UseVisualStyleBackColor = true;
            //
            // radioButton_l4_ipv4inip
            //
            this.radioButton_l4_ipv4inip.AutoSize = true;
            this.radioButton_l4_ipv4inip.Location = new System.Drawing.Point(3, 147);
            this.radioButton_l4_ipv4inip.Name = "radioButton_l4_ipv4inip";
            this.radioButton_l4_ipv4inip.Size = new System.Drawing.Size(77, 18);
            this.radioButton_l4_ipv4inip.TabIndex = 7;
            this.radioButton_l4_ipv4inip.TabStop = true;
            this.radioButton_l4_ipv4inip.Text = "IPv4 in IP";
            this.radioButton_l4_ipv4inip.UseVisualStyleBackColor = true;
            //
            // radioButton_l4_ipv6oip
            //
            this.radioButton_l4_ipv6oip.AutoSize = true;
            this.radioButton_l4_ipv6oip.Location = new System.Drawing.Point(3, 171);
            this.radioButton_l4_ipv6oip.Name = "radioButton_l4_ipv6oip";
            this.radioButton_l4_ipv6oip.Size = new System.Drawing.Size(77, 18);
            this.radioButton_l4_ipv6oip.TabIndex = 8;
            this.radioButton_l4_ipv6oip.TabStop = true;
            this.radioButton_l4_ipv6oip.Text = "IPv6 in IP";
            this.radioButton_l4_ipv6oip.UseVisualStyleBackColor = true;
            //
            // radioButton_l4_rsvp
            //
            this.radioButton_l4_rsvp.AutoSize = true;
            this.radioButton_l4_rsvp.Location = new System.Drawing.Point(3, 195);
            this.radioButton_l4_rsvp.Name = "radioButton_l4_rsvp";
            this.radioButton_l4_rsvp.Size = new System.Drawing.Size(54, 18);
            this.radioButton_l4_rsvp.TabIndex = 6;
            this.radioButton_l4_rsvp.TabStop = true;
            this.radioButton_l4_rsvp.Text = "RSVP";
            this.radioButton_l4_rsvp.UseVisualStyleBackColor = true;
            //
            // radioButton_l4_gre
            //
            this.radioButton_l4_gre.AutoSize = true;
            this.radioButton_l4_gre.Location = new System.Drawing.Point(3, 219);
            this.radioButton_l4_gre.Name = "radioButton_l4_gre";
            this.radioButton_l4_gre.Size = new System.Drawing.Size(47, 18);
            this.radioButton_l4_gre.TabIndex = 9;
            this.radioButton_l4_gre.TabStop = true;
            this.radioButton_l4_gre.Text = "GRE";
            this.radioButton_l4_gre.UseVisualStyleBackColor = true;
            //
            // radioButton_l4_ospfv2
            //
            this.radioButton_l4_ospfv2.AutoSize = true;
            this.radioButton_l4_ospfv2.Location = new System.Drawing.Point(3, 243);
            this.radioButton_l4_ospfv2.Name = "radioButton_l4_ospfv2";
            this.radioButton_l4_ospfv2.Size = new System.Drawing.Size(67, 18);
            this.radioButton_l4_ospfv2.TabIndex = 8;
            this.radioButton_l4_ospfv2.TabStop = true;
            this.radioButton_l4_ospfv2.Text = "OSPFv2";
            this.radioButton_l4_ospfv2.UseVisualStyleBackColor = true;
            //
            // radioButton_l4_pim
            //
            this.radioButton_l4_pim.AutoSize = true;
            this.radioButton_l4_pim.Location = new System.Drawing.Point(86, 3);
            this.radioButton_l4_pim.Name = "radioButton_l4_pim";
            this.radioButton_l4_pim.Size = new System.Drawing.Size(45, 18);
            this.radioButton_l4_pim.TabIndex = 10;
            this.radioButton_l4_pim.TabStop = true;
            this.radioButton_l4_pim.Text = "PIM";
            this.radioButton_l4_pim.UseVisualStyleBackColor = true;
            //
            // radioButton_l4_l2tpv3
            //
            this.radioButton_l4_l2tpv3.AutoSize = true;
            this.radioButton_l4_l2tpv3.Location = new System.Drawing.Point(86, 27);
            this.radioButton_l4_l2tpv3.Name = "radioButton_l4_l2tpv3";
            this.radioButton_l4_l2tpv3.Size = new System.Drawing.Size(66, 18);
            this.radioButton_l4_l2tpv3.TabIndex = 11;
            this.radioButton_l4_l2tpv3.TabStop = true;
            this.radioButton_l4_l2tpv3.Text = "L2TPv3";
            this.radioButton_l4_l2tpv3.UseVisualStyleBackColor = true;
            this.radioButton_l4_l2tpv3.Visible = false;
            //
            // radioButton_l4_ipx
            //
            this.radioButton_l4_ipx.AutoSize = true;
            this.radioButton_l4_ipx.Location = new System.Drawing.Point(86, 51);
            this.radioButton_l4_ipx.Name = "radioButton_l4_ipx";
            this.radioButton_l4_ipx.Size = new System.Drawing.Size(71, 18);
            this.radioButton_l4_ipx.TabIndex = 12;
            this.radioButton_l4_ipx.TabStop = true;
            this.radioButton_l4_ipx.Text = "IPX in IP";
            this.radioButton_l4_ipx.UseVisualStyleBackColor = true;
            //
            // radioButton_l4_vrrp
            //
            this.radioButton_l4_vrrp.AutoSize = true;
            this.radioButton_l4_vrrp.Location = new System.Drawing.Point(86, 75);
            this.radioButton_l4_vrrp.Name = "radioButton_l4_vrrp";
            this.radioButton_l4_vrrp.Size = new System.Drawing.Size(54, 18);
            this.radioButton_l4_vrrp.TabIndex = 7;
            this.radioButton_l4_vrrp.TabStop = true;
            this.radioButton_l4_vrrp.Text = "VRRP";
            this.radioButton_l4_vrrp.UseVisualStyleBackColor = true;
            //
            // radioButton_l4_isis
            //
            this.radioButton_l4_isis.AutoSize = true;
            this.radioButton_l4_isis.Location = new System.Drawing.Point(86, 99);
            this.radioButton_l4_isis.Name = "radioButton_l4_isis";
            this.radioButton_l4_isis.Size = new System.Drawing.Size(90, 18);
            this.radioButton_l4_isis.TabIndex = 7;
            this.radioButton_l4_isis.TabStop = true;
            this.radioButton_l4_isis.Text = "ISIS over IP";
            this.radioButton_l4_isis.UseVisualStyleBackColor = true;
            //
            // radioButton_l4_mpls
            //
            this.radioButton_l4_mpls.AutoSize = true;
            this.radioButton_l4_mpls.Location = new System.Drawing.Point(86, 123);
            this.radioButton_l4_mpls.Name = "radioButton_l4_mpls";
            this.radioButton_l4_mpls.Size = new System.Drawing.Size(82, 18);
            this.radioButton_l4_mpls.TabIndex = 7;
            this.radioButton_l4_mpls.TabStop = true;
            this.radioButton_l4_mpls.Text = "MPLS in IP";
            this.radioButton_l4_mpls.UseVisualStyleBackColor = true;
            //
            // groupBox_l3
            //
            this.groupBox_l3.Controls.Add(this.flowLayoutPanel_l3);
            this.groupBox_l3.Location = new System.Drawing.Point(238, 12);
            this.groupBox_l3.Name = "groupBox_l3";
            this.groupBox_l3.Size = new System.Drawing.Size(235, 300);
            this.groupBox_l3.TabIndex = 10;
            this.groupBox_l3.TabStop = false;
            this.groupBox_l3.Text = "Layer 3 Protocol";
            //
            // flowLayoutPanel_l3
            //
            this.flowLayoutPanel_l3.Controls.Add(this.radioButton_l3_none);
            this.flowLayoutPanel_l3.Controls.Add(this.radioButton_l3_ipv4);
            this.flowLayoutPanel_l3.Controls.Add(this.radioButton_l3_ipv6);
            this.flowLayoutPanel_l3.Controls.Add(this.radioButton_l3_arp);
            this.flowLayoutPanel_l3.Controls.Add(this.radioButton_l3_trill);
            this.flowLayoutPanel_l3.Controls.Add(this.radioButton_l3_isis);
            this.flowLayoutPanel_l3.Controls.Add(this.radioButton_l3_rarp);
            this.flowLayoutPanel_l3.Controls.Add(this.radioButton_l3_ipx);
            this.flowLayoutPanel_l3.Controls.Add(this.radioButton_l3_bpdu);
            this.flowLayoutPanel_l3.Controls.Add(this.radioButton_l3_pause);
            this.flowLayoutPanel_l3.Controls.Add(this.radioButton_l3_slow);
            this.flowLayoutPanel_l3.Controls.Add(this.radioButton_l3_pppoe_discovery);
            this.flowLayoutPanel_l3.Controls.Add(this.radioButton_l3_pppoe_session);
            this.flowLayoutPanel_l3.Controls.Add(this.radioButton_l3_goose);
            this.flowLayoutPanel_l3.Controls.Add(this.radioButton_l3_sv);
            this.flowLayoutPanel_l3.Controls.Add(this.radioButton_l3_lldp);
            this.flowLayoutPanel_l3.Controls.Add(this.radioButton_l3_ptpv2);
            this.flowLayoutPanel_l3.Controls.Add(this.radioButton_l3_cfm);
            this.flowLayoutPanel_l3.Controls.Add(this.radioButton_l3_fcoe);
            this.flowLayoutPanel_l3.Controls.Add(this.radioButton_l3_fip);
            this.flowLayoutPanel_l3.Controls.Add(this.radioButton_l3_ecp);
            this.flowLayoutPanel_l3.Controls.Add(this.radioButton_l3_loop);
            this.flowLayoutPanel_l3.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel_l3.Location = new System.Drawing.Point(6, 15);
            this.flowLayoutPanel_l3.Name = "flowLayoutPanel_l3";
            this.flowLayoutPanel_l3.Size = new System.Drawing.Size(223, 275);
            this.flowLayoutPanel_l3.TabIndex = 10;
            //
            // radioButton_l3_none
            //
            this.radioButton_l3_none.AutoSize = true;
            this.radioButton_l3_none.Location = new System.Drawing.Point(3, 3);
            this.radioButton_l3_none.Name = "radioButton_l3_none";
            this.radioButton_l3_none.Size = new System.Drawing.Size(54, 18);
            this.radioButton_l3_none.TabIndex = 0;
            this.radioButton_l3_none.TabStop = true;
            this.radioButton_l3_none.Text = "None";
            this.radioButton_l3_none.UseVisualStyleBackColor = true;
            //
            // radioButton_l3_ipv4
            //
            this.radioButton_l3_ipv4.AutoSize = true;
            this.radioButton_l3_ipv4.Location = new System.Drawing.Point(3, 27);
            this.radioButton_l3_ipv4.Name = "radioButton_l3_ipv4";
            this.radioButton_l3_ipv4.Size = new System.Drawing.Size(49, 18);
            this.radioButton_l3_ipv4.TabIndex = 1;
            this.radioButton_l3_ipv4.TabStop = true;
            this.radioButton_l3_ipv4.Text = "IPv4";
            this.radioButton_l3_ipv4.UseVisualStyleBackColor = true;
            //
            // radioButton_l3_ipv6
            //
            this.radioButton_l3_ipv6.AutoSize = true;
            this.radioButton_l3_ipv6.Location = new System.Drawing.Point(3, 51);
            this.radioButton_l3_ipv6.Name = "radioButton_l3_ipv6";
            this.radioButton_l3_ipv6.Size = new System.Drawing.Size(49, 18);
            this.radioButton_l3_ipv6.TabIndex = 2;
            this.radioButton_l3_ipv6.TabStop = true;
            this.radioButton_l3_ipv6.Text = "IPv6";
            this.radioButton_l3_ipv6.UseVisualStyleBackColor = true;
            //
            // radioButton_l3_arp
            //
            this.radioButton_l3_arp.AutoSize = true;
            this.radioButton_l3_arp.Location = new System.Drawing.Point(3, 75);
            this.radioButton_l3_arp.Name = "radioButton_l3_arp";
            this.radioButton_l3_arp.Size = new System.Drawing.Size(47, 18);
            this.radioButton_l3_arp.TabIndex = 3;
            this.radioButton_l3_arp.TabStop = true;
            this.radioButton_l3_arp.Text = "ARP";
            this.radioButton_l3_arp.UseVisualStyleBackColor = true;
            //
            // radioButton_l3_trill
            //
            this.radioButton_l3_trill.AutoSize = true;
            this.radioButton_l3_trill.Location = new System.Drawing.Point(3, 99);
            this.radioButton_l3_trill.Name = "radioButton_l3_trill";
            this.radioButton_l3_trill.Size = new System.Drawing.Size(56, 18);
            this.radioButton_l3_trill.TabIndex = 21;
            this.radioButton_l3_trill.TabStop = true;
            this.radioButton_l3_trill.Text = "TRILL";
            this.radioButton_l3_trill.UseVisualStyleBackColor = true;
            //
            // radioButton_l3_isis
            //
            this.radioButton_l3_isis.AutoSize = true;
            this.radioButton_l3_isis.Location = new System.Drawing.Point(3, 123);
            this.radioButton_l3_isis.Name = "radioButton_l3_isis";
            this.radioButton_l3_isis.Size = new System.Drawing.Size(47, 18);
            this.radioButton_l3_isis.TabIndex = 7;
            this.radioButton_l3_isis.TabStop = true;
            this.radioButton_l3_isis.Text = "ISIS";
            this.radioButton_l3_isis.UseVisualStyleBackColor = true;
            //
            // radioButton_l3_rarp
            //
            this.radioButton_l3_rarp.AutoSize = true;
            this.radioButton_l3_rarp.Location = new System.Drawing.Point(3, 147);
            this.radioButton_l3_rarp.Name = "radioButton_l3_rarp";
            this.radioButton_l3_rarp.Size = new System.Drawing.Size(54, 18);
            this.radioButton_l3_rarp.TabIndex = 6;
            this.radioButton_l3_rarp.TabStop = true;
            this.radioButton_l3_rarp.Text = "RARP";
            this.radioButton_l3_rarp.UseVisualStyleBackColor = true;
            //
            // radioButton_l3_ipx
            //
            this.radioButton_l3_ipx.AutoSize = true;
            this.radioButton_l3_ipx.Location = new System.Drawing.Point(3, 171);
            this.radioButton_l3_ipx.Name = "radioButton_l3_ipx";
            this.radioButton_l3_ipx.Size = new System.Drawing.Size(43, 18);
            this.radioButton_l3_ipx.TabIndex = 5;
            this.radioButton_l3_ipx.TabStop = true;
            this.radioButton_l3_ipx.Text = "IPX";
            this.radioButton_l3_ipx.UseVisualStyleBackColor = true;
            //
            // radioButton_l3_bpdu
            //
            this.radioButton_l3_bpdu.AutoSize = true;
            this.radioButton_l3_bpdu.Location = new System.Drawing.Point(3, 195);
            this.radioButton_l3_bpdu.Name = "radioButton_l3_bpdu";
            this.radioButton_l3_bpdu.Size = new System.Drawing.Size(55, 18);
            this.radioButton_l3_bpdu.TabIndex = 9;
            this.radioButton_l3_bpdu.TabStop = true;
            this.radioButton_l3_bpdu.Text = "BPDU";
            this.radioButton_l3_bpdu.UseVisualStyleBackColor = true;
            //
            // radioButton_l3_pause
            //
            this.radioButton_l3_pause.AutoSize = true;
            this.radioButton_l3_pause.Location = new System.Drawing.Point(3, 219);
            this.radioButton_l3_pause.Name = "radioButton_l3_pause";
            this.radioButton_l3_pause.Size = new System.Drawing.Size(92, 18);
            this.radioButton_l3_pause.TabIndex = 4;
            this.radioButton_l3_pause.TabStop = true;
            this.radioButton_l3_pause.Text = "MAC Control";
            this.radioButton_l3_pause.UseVisualStyleBackColor = true;
            //
            // radioButton_l3_slow
            //
            this.radioButton_l3_slow.AutoSize = true;
            this.radioButton_l3_slow.Location = new System.Drawing.Point(3, 243);
            this.radioButton_l3_slow.Name = "radioButton_l3_slow";
            this.radioButton_l3_slow.Size = new System.Drawing.Size(59, 18);
            this.radioButton_l3_slow.TabIndex = 10;
            this.radioButton_l3_slow.TabStop = true;
            this.radioButton_l3_slow.Text = "SLOW";
            this.radioButton_l3_slow.UseVisualStyleBackColor = true;
            //
            // radioButton_l3_pppoe_discovery
            //
            this.radioButton_l3_pppoe_discovery.AutoSize = true;
            this.radioButton_l3_pppoe_discovery.Location = new System.Drawing.Point(101, 3);
            this.radioButton_l3_pppoe_discovery.Name = "radioButton_l3_pppoe_discovery";
            this.radioButton_l3_pppoe_discovery.Size = new System.Drawing.Size(115, 18);
            this.radioButton_l3_pppoe_discovery.TabIndex = 11;
            this.radioButton_l3_pppoe_discovery.TabStop = true;
            this.radioButton_l3_pppoe_discovery.Text = "PPPoE Discovery";
            this.radioButton_l3_pppoe_discovery.UseVisualStyleBackColor = true;
            //
            // radioButton_l3_pppoe_session
            //
            this.radioButton_l3_pppoe_session.AutoSize = true;
            this.radioButton_l3_pppoe_session.Location = new System.Drawing.Point(101, 27);
            this.radioButton_l3_pppoe_session.Name = "radioButton_l3_pppoe_session";
            this.radioButton_l3_pppoe_session.Size = new System.Drawing.Size(104, 18);
            this.radioButton_l3_pppoe_session.TabIndex = 11;
            this.radioButton_l3_pppoe_session.TabStop = true;
            this.radioButton_l3_pppoe_session.Text = "PPPoE Session";
            this.radioButton_l3_pppoe_session.UseVisualStyleBackColor = true;
            //
            // radioButton_l3_goose
            //
            this.radioButton_l3_goose.AutoSize = true;
            this.radioButton_l3_goose.Location = new System.Drawing.Point(101, 51);
            this.radioButton_l3_goose.Name = "radioButton_l3_goose";
            this.radioButton_l3_goose.Size = new System.Drawing.Size(65, 18);
            this.radioButton_l3_goose.TabIndex = 22;
            this.radioButton_l3_goose.TabStop = true;
            this.radioButton_l3_goose.Text = "GOOSE";
            this.radioButton_l3_goose.UseVisualStyleBackColor = true;
            //
            // radioButton_l3_sv
            //
            this.radioButton_l3_sv.AutoSize = true;
            this.radioButton_l3_sv.Location = new System.Drawing.Point(101, 75);
            this.radioButton_l3_sv.Name = "radioButton_l3_sv";
            this.radioButton_l3_sv.Size = new System.Drawing.Size(40, 18);
            this.radioButton_l3_sv.TabIndex = 23;
            this.radioButton_l3_sv.TabStop = true;
            this.radioButton_l3_sv.Text = "SV";
            this.radioButton_l3_sv.UseVisualStyleBackColor = true;
            //
            // radioButton_l3_lldp
            //
            this.radioButton_l3_lldp.AutoSize = true;
            this.radioButton_l3_lldp.Location = new System.Drawing.Point(101, 99);
            this.radioButton_l3_lldp.Name = "radioButton_l3_lldp";
            this.radioButton_l3_lldp.Size = new System.Drawing.Size(52, 18);
            this.radioButton_l3_lldp.TabIndex = 12;
            this.radioButton_l3_lldp.TabStop = true;
            this.radioButton_l3_lldp.Text = "LLDP";
            this.radioButton_l3_lldp.UseVisualStyleBackColor = true;
            //
            // radioButton_l3_ptpv2
            //
            this.radioButton_l3_ptpv2.AutoSize = true;
            this.radioButton_l3_ptpv2.Location = new System.Drawing.Point(101, 123);
            this.radioButton_l3_ptpv2.Name = "radioButton_l3_ptpv2";
            this.radioButton_l3_ptpv2.Size = new System.Drawing.Size(60, 18);
            this.radioButton_l3_ptpv2.TabIndex = 13;
            this.radioButton_l3_ptpv2.TabStop = true;
            this.radioButton_l3_ptpv2.Text = "PTPv2";
            this.radioButton_l3_ptpv2.UseVisualStyleBackColor = true;
            //
            // radioButton_l3_cfm
            //
            this.radioButton_l3_cfm.AutoSize = true;
            this.radioButton_l3_cfm.Location = new System.Drawing.Point(101, 147);
            this.radioButton_l3_cfm.Name = "radioButton_l3_cfm";
            this.radioButton_l3_cfm.Size = new System.Drawing.Size(47, 18);
            this.radioButton_l3_cfm.TabIndex = 14;
            this.radioButton_l3_cfm.TabStop = true;
            this.radioButton_l3_cfm.Text = "CFM";
            this.radioButton_l3_cfm.UseVisualStyleBackColor = true;
            //
            // radioButton_l3_fcoe
            //
            this.radioButton_l3_fcoe.AutoSize = true;
            this.radioButton_l3_fcoe.Location = new System.Drawing.Point(101, 171);
            this.radioButton_l3_fcoe.Name = "radioButton_l3_fcoe";
            this.radioButton_l3_fcoe.Size = new System.Drawing.Size(52, 18);
            this.radioButton_l3_fcoe.TabIndex = 15;
            this.radioButton_l3_fcoe.TabStop = true;
            this.radioButton_l3_fcoe.Text = "FCoE";
            this.radioButton_l3_fcoe.UseVisualStyleBackColor = true;
            //
            // radioButton_l3_fip
            //
            this.radioButton_l3_fip.AutoSize = true;
            this.radioButton_l3_fip.Location = new System.Drawing.Point(101, 195);
            this.radioButton_l3_fip.Name = "radioButton_l3_fip";
            this.radioButton_l3_fip.Size = new System.Drawing.Size(42, 18);
            this.radioButton_l3_fip.TabIndex = 19;
            this.radioButton_l3_fip.TabStop = true;
            this.radioButton_l3_fip.Text = "FIP";
            this.radioButton_l3_fip.UseVisualStyleBackColor = true;
            //
            // radioButton_l3_ecp
            //
            this.radioButton_l3_ecp.AutoSize = true;
            this.radioButton_l3_ecp.Location = new System.Drawing.Point(101, 219);
            this.radioButton_l3_ecp.Name = "radioButton_l3_ecp";
            this.radioButton_l3_ecp.Size = new System.Drawing.Size(46, 18);
            this.radioButton_l3_ecp.TabIndex = 16;
            this.radioButton_l3_ecp.TabStop = true;
            this.radioButton_l3_ecp.Text = "ECP";
            this.radioButton_l3_ecp.UseVisualStyleBackColor = true;
            //
            // radioButton_l3_loop
            //
            this.radioButton_l3_loop.AutoSize = true;
            this.radioButton_l3_loop.Location = new System.Drawing.Point(101, 243);
            this.radioButton_l3_loop.Name = "radioButton_l3_loop";
            this.radioButton_l3_loop.Size = new System.Drawing.Size(56, 18);
            this.radioButton_l3_loop.TabIndex = 17;
            this.radioButton_l3_loop.TabStop = true;
            this.radioButton_l3_loop.Text = "LOOP";
            this.radioButton_l3_loop.UseVisualStyleBackColor = true;
            //
            // radioButton_tag_xns
            //
            this.radioButton_tag_xns.AutoSize = true;
            this.radioButton_tag_xns.Location = new System.Drawing.Point(3, 27);
            this.radioButton_tag_xns.Name = "radioButton_tag_xns";
            this.radioButton_tag_xns.Size = new System.Drawing.Size(82, 18);
            this.radioButton_tag_xns.TabIndex = 22;
            this.radioButton_tag_xns.TabStop = true;
            this.radioButton_tag_xns.Text = "3Com XNS";
            this.radioButton_tag_xns.UseVisualStyleBackColor = true;
            //
            // groupBox_tag
            //
            this.groupBox_tag.Controls.Add(this.flowLayoutPanel_vlan);
            this.groupBox_tag.Location = new System.Drawing.Point(7, 155);
            this.groupBox_tag.Name = "groupBox_tag";
            this.groupBox_tag.Size = new System.Drawing.Size(219, 77);
            this.groupBox_tag.TabIndex = 9;
            this.groupBox_tag.TabStop = false;
            this.groupBox_tag.Text = "VLAN";
            //
            // flowLayoutPanel_vlan
            //
            this.flowLayoutPanel_vlan.Controls.Add(this.radioButton_vlna_none);
            this.flowLayoutPanel_vlan.Controls.Add(this.radioButton_vlan_vlan);
            this.flowLayoutPanel_vlan.Controls.Add(this.radioButton_vlan_qinq);
            this.flowLayoutPanel_vlan.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel_vlan.Location = new System.Drawing.Point(6, 17);
            this.flowLayoutPanel_vlan.Name = "flowLayoutPanel_vlan";
            this.flowLayoutPanel_vlan.Size = new System.Drawing.Size(207, 56);
            this.flowLayoutPanel_vlan.TabIndex = 10;
            //
            // radioButton_vlna_none
            //
            this.radioButton_vlna_none.AutoSize = true;
            this.radioButton_vlna_none.Location = new System.Drawing.Point(3, 3);
            this.radioButton_vlna_none.Name = "radioButton_vlna_none";
            this.radioButton_vlna_none.Size = new System.Drawing.Size(54, 18);
            this.radioButton_vlna_none.TabIndex = 0;
            this.radioButton_vlna_none.TabStop = true;
            this.radioButton_vlna_none.Text = "None";
            this.radioButton_vlna_none.UseVisualStyleBackColor = true;
            //
            // radioButton_vlan_vlan
            //
            this.radioButton_vlan_vlan.AutoSize = true;
            this.radioButton_vlan_vlan.Location = new System.Drawing.Point(3, 27);
            this.radioButton_vlan_vlan.Name = "radioButton_vlan_vlan";
            this.radioButton_vlan_vlan.Size = new System.Drawing.Size(55, 18);
            this.radioButton_vlan_vlan.TabIndex = 1;
            this.radioButton_vlan_vlan.TabStop = true;
            this.radioButton_vlan_vlan.Text = "VLAN";
            this.radioButton_vlan_vlan.UseVisualStyleBackColor = true;
            //
            // radioButton_vlan_qinq
            //
            this.radioButton_vlan_qinq.AutoSize = true;
            this.radioButton_vlan_qinq.Location = new System.Drawing.Point(64, 3);
            this.radioButton_vlan_qinq.Name = "radioButton_vlan_qinq";
            this.radioButton_vlan_qinq.Size = new System.Drawing.Size(60, 18);
            this.radioButton_vlan_qinq.TabIndex = 2;
            this.radioButton_vlan_qinq.TabStop = true;
            this.radioButton_vlan_qinq.Text = "Q-in-Q";
            this.radioButton_vlan_qinq.UseVisualStyleBackColor = true;
            //
            // groupBox_l2
            //
            this.groupBox_l2.Controls.Add(this.flowLayoutPanel_l2);
            this.groupBox_l2.Location = new System.Drawing.Point(7, 12);
            this.groupBox_l2.Name = "groupBox_l2";
            this.groupBox_l2.Size = new System.Drawing.Size(219, 140);
            this.groupBox_l2.TabIndex = 8;
            this.groupBox_l2.TabStop = false;
            this.groupBox_l2.Text = "Data Link Layer";
            //
            // flowLayoutPanel_l2
            //
            this.flowLayoutPanel_l2.Controls.Add(this.radioButton_l2_none);
            this.flowLayoutPanel_l2.Controls.Add(this.radioButton_l2_ethII);
            this.flowLayoutPanel_l2.Controls.Add(this.radioButton_8023_sap);
            this.flowLayoutPanel_l2.Controls.Add(this.radioButton_8023_snap);
            this.flowLayoutPanel_l2.Controls.Add(this.radioButton_udf);
            this.flowLayoutPanel_l2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel_l2.Location = new System.Drawing.Point(9, 15);
            this.flowLayoutPanel_l2.Name = "flowLayoutPanel_l2";
            this.flowLayoutPanel_l2.Size = new System.Drawing.Size(204, 120);
            this.flowLayoutPanel_l2.TabIndex = 10;
            //
            // radioButton_l2_none
            //
            this.radioButton_l2_none.AutoSize = true;
            this.radioButton_l2_none.Location = new System.Drawing.Point(3, 3);
            this.radioButton_l2_none.Name = "radioButton_l2_none";
            this.radioButton_l2_none.Size = new System.Drawing.Size(54, 18);
            this.radioButton_l2_none.TabIndex = 0;
            this.radioButton_l2_none.TabStop = true;
            this.radioButton_l2_none.Text = "None";
            this.radioButton_l2_none.UseVisualStyleBackColor = true;
            //
            // radioButton_l2_ethII
            //
            this.radioButton_l2_ethII.AutoSize = true;
            this.radioButton_l2_ethII.Location = new System.Drawing.Point(3, 27);
            this.radioButton_l2_ethII.Name = "radioButton_l2_ethII";
            this.radioButton_l2_ethII.Size = new System.Drawing.Size(86, 18);
            this.radioButton_l2_ethII.TabIndex = 1;
            this.radioButton_l2_ethII.TabStop = true;
            this.radioButton_l2_ethII.Text = "Ethernet II";
            this.radioButton_l2_ethII.UseVisualStyleBackColor = true;
            //
            // radioButton_8023_sap
            //
            this.radioButton_8023_sap.AutoSize = true;
            this.radioButton_8023_sap.Location = new System.Drawing.Point(3, 51);
            this.radioButton_8023_sap.Name = "radioButton_8023_sap";
            this.radioButton_8023_sap.Size = new System.Drawing.Size(112, 18);
            this.radioButton_8023_sap.TabIndex = 4;
            this.radioButton_8023_sap.TabStop = true;
            this.radioButton_8023_sap.Text = "IEEE 802.3 SAP";
            this.radioButton_8023_sap.UseVisualStyleBackColor = true;
            //
            // radioButton_8023_snap
            //
            this.radioButton_8023_snap.AutoSize = true;
            this.radioButton_8023_snap.Location = new System.Drawing.Point(3, 75);
            this.radioButton_8023_snap.Name = "radioButton_8023_snap";
            this.radioButton_8023_snap.Size = new System.Drawing.Size(120, 18);
            this.radioButton_8023_snap.TabIndex = 2;
            this.radioButton_8023_snap.TabStop = true;
            this.radioButton_8023_snap.Text = "IEEE 802.3 SNAP";
            this.radioButton_8023_snap.UseVisualStyleBackColor = true;
            //
            // radioButton_udf
            //
            this.radioButton_udf.AutoSize = true;
            this.radioButton_udf.Location = new System.Drawing.Point(3, 99);
            this.radioButton_udf.Name = "radioButton_udf";
            this.radioButton_udf.Size = new System.Drawing.Size(95, 18);
            this.radioButton_udf.TabIndex = 5;
            this.radioButton_udf.TabStop = true;
            this.radioButton_udf.Text = "User Defined";
            this.radioButton_udf.UseVisualStyleBackColor = true;
            //
            // panel2
            //
            this.panel2.Controls.Add(this.button_cancel);
            this.panel2.Controls.Add(this.button_ok);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 316);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(837, 35);
            this.panel2.TabIndex = 16;
            this.panel2.Visible = false;
            //
            // button_cancel
            //
            this.button_cancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(434, 5);
            this.button_cancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(88, 25);
            this.button_cancel.TabIndex = 11;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            //
            // button_ok
            //
            this.button_ok.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_ok.Location = new System.Drawing.Point(314, 5);
            this.button_ok.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(88, 25);
            this.button_ok.TabIndex = 10;
            this.button_ok.Text = "Apply";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.flowLayoutPanel_tag);
            this.groupBox1.Location = new System.Drawing.Point(7, 236);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(219, 76);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tags";
            //
            // flowLayoutPanel_tag
            //
            this.flowLayoutPanel_tag.Controls.Add(this.radioButton_tag_none);
            this.flowLayoutPanel_tag.Controls.Add(this.radioButton_tag_xns);
            this.flowLayoutPanel_tag.Controls.Add(this.radioButton_tag_mpls_unicast);
            this.flowLayoutPanel_tag.Controls.Add(this.radioButton_tag_mpls_multicast);
            this.flowLayoutPanel_tag.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel_tag.Location = new System.Drawing.Point(12, 18);
            this.flowLayoutPanel_tag.Name = "flowLayoutPanel_tag";
            this.flowLayoutPanel_tag.Size = new System.Drawing.Size(201, 48);
            this.flowLayoutPanel_tag.TabIndex = 10;
            //
            // radioButton_tag_none
            //
            this.radioButton_tag_none.AutoSize = true;
            this.radioButton_tag_none.Location = new System.Drawing.Point(3, 3);
            this.radioButton_tag_none.Name = "radioButton_tag_none";
            this.radioButton_tag_none.Size = new System.Drawing.Size(54, 18);
            this.radioButton_tag_none.TabIndex = 22;
            this.radioButton_tag_none.TabStop = true;
            this.radioButton_tag_none.Text = "None";
            this.radioButton_tag_none.UseVisualStyleBackColor = true;
            //
            // radioButton_tag_mpls_unicast
            //
            this.radioButton_tag_mpls_unicast.AutoSize = true;
            this.radioButton_tag_mpls_unicast.Location = new System.Drawing.Point(91, 3);
            this.radioButton_tag_mpls_unicast.Name = "radioButton_tag_mpls_unicast";
            this.radioButton_tag_mpls_unicast.Size = new System.Drawing.Size(97, 18);
            this.radioButton_tag_mpls_unicast.TabIndex = 22;
            this.radioButton_tag_mpls_unicast.TabStop = true;
            this.radioButton_tag_mpls_unicast.Text = "MPLS Unicast";
            this.radioButton_tag_mpls_unicast.UseVisualStyleBackColor = true;
            //
            // radioButton_tag_mpls_multicast
            //
            this.radioButton_tag_mpls_multicast.AutoSize = true;
            this.radioButton_tag_mpls_multicast.Location = new System.Drawing.Point(91, 27);
            this.radioButton_tag_mpls_multicast.Name = "radioButton_tag_mpls_multicast";
            this.radioButton_tag_mpls_multicast.Size = new System.Drawing.Size(105, 18);
            this.radioButton_tag_mpls_multicast.TabIndex = 22;
            this.radioButton_tag_mpls_multicast.TabStop = true;
            this.radioButton_tag_mpls_multicast.Text = "MPLS Multicast";
            this.radioButton_tag_mpls_multicast.UseVisualStyleBackColor = true;
            //
            // ProtocolsForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(837, 351);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.groupBox_l5);
            this.Controls.Add(this.groupBox_l4);
            this.Controls.Add(this.groupBox_l3);
            this.Controls.Add(this.groupBox_tag);
            this.Controls.Add(this.groupBox_l2);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProtocolsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Protocol Quick Select";
            this.groupBox_l5.ResumeLayout(false);
            this.flowLayoutPanel_l5.ResumeLayout(false);
            this.flowLayoutPanel_l5.PerformLayout();
            this.groupBox_l4.ResumeLayout(false);
            this.flowLayoutPanel_l4.ResumeLayout(false);
            this.flowLayoutPanel_l4.PerformLayout();
            this.groupBox_l3.ResumeLayout(false);
            this.flowLayoutPanel_l3.ResumeLayout(false);
            this.flowLayoutPanel_l3.PerformLayout();
            this.groupBox_tag.ResumeLayout(false);
            this.flowLayoutPanel_vlan.ResumeLayout(false);
            this.flowLayoutPanel_vlan.PerformLayout();
            this.groupBox_l2.ResumeLayout(false);
            this.flowLayoutPanel_l2.ResumeLayout(false);
            this.flowLayoutPanel_l2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.flowLayoutPanel_tag.ResumeLayout(false);
            this.flowLayoutPanel_tag.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
