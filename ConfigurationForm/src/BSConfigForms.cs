/*
 * Defines the batch configuration pages. There is one subclass of BSConfigFormBase per config
 * type, and each page lists every port as a grid row whose columns are built from getter and
 * setter lambdas. Getters turn a config field into text, usually by casting a stored uint to its
 * enum and printing the name. Setters parse edited text back with ParseEnum or Convert, and some
 * clamp or reject it. Data the controller sends later, such as speeds or generated address lists,
 * goes either into dictionaries keyed by the port uid from PortBase.encodeUid or into the port's
 * live config. Toolbar buttons and double clicks raise EventType values through PostEvent,
 * carrying either one port's cid, bid and pid or an array of all ports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonUse;
using CommonUse.Language;
using Configuration;
using BrineTia;

namespace ConfigurationForm
{
    /// <summary>Batch media-type page: auto/force mode, forced speed, link, MDI, copper/fiber, master/slave.</summary>
    public class BSMediaTypeConfigForm : BSConfigFormBase<MediaTypeConfig>
    {
        /// <summary>
        /// The values are cast to int when posted, so renumbering them changes what every receiver
        /// of this page's events sees.
        /// </summary>
        public enum EventType { LoadDefault = 0, Apply = 1 }

        /// <summary>
        /// Per-port speed text keyed by the uid from PortBase.encodeUid. SetSpeed writes it, and
        /// only the Speed column reads it, through Lookup.
        /// </summary>
        private Dictionary<uint, string> speed_ = new Dictionary<uint, string>();
        /// <summary>
        /// Per-port link partner text keyed by port uid. SetLinkPartnerAbility writes it, and only
        /// the Link Partner Ability column reads it.
        /// </summary>
        private Dictionary<uint, string> link_partner_ = new Dictionary<uint, string>();
        /// <summary>
        /// Media type property per port uid, written by SetProperty. A later call for the same cid,
        /// bid and pid replaces the earlier value.
        /// </summary>
        private Dictionary<uint, Property_MediaType> property_ = new Dictionary<uint, Property_MediaType>();

        public bool ShowLinkPartnerAbility = false;
        public bool ShowCopperFiber = false;

        public BSMediaTypeConfigForm()
        {
            Text = "Media Type Configuration";
            // The Auto Negotiation setter also writes Is_Force as the opposite of Is_Auto, so the
            // two flags always disagree after an edit here. The enum columns keep a uint on the
            // config and cast it to the enum only to print it. Edited text goes back through
            // ParseEnum and a uint cast. Speed and Link Partner Ability supply only a getter and
            // read the dictionaries, so they show empty text until the controller has sent a
            // value.
            InitColumns(
                new Column("Auto Negotiation", (c, i) => c.Is_Auto, (c, i, s) => { c.Is_Auto = Convert.ToBoolean(s); c.Is_Force = !c.Is_Auto; }),
                new Column("Force Type", (c, i) => ((MediaTypeConfig.EnumForceType)c.ForceType).ToString(), (c, i, s) => c.ForceType = (uint)ParseEnum<MediaTypeConfig.EnumForceType>(s)),
                new Column("Link", (c, i) => ((MediaTypeConfig.EnumLinkType)c.LinkType).ToString(), (c, i, s) => c.LinkType = (uint)ParseEnum<MediaTypeConfig.EnumLinkType>(s)),
                new Column("MDI/MDIX", (c, i) => ((MediaTypeConfig.EnumMDIType)c.MDIType).ToString(), (c, i, s) => c.MDIType = (uint)ParseEnum<MediaTypeConfig.EnumMDIType>(s)),
                new Column("Copper/Fiber", (c, i) => ((MediaTypeConfig.EnumCopperFiberType)c.CopperFiberType).ToString(), (c, i, s) => c.CopperFiberType = (uint)ParseEnum<MediaTypeConfig.EnumCopperFiberType>(s)),
                new Column("Master/Slave", (c, i) => ((MediaTypeConfig.EnumMasterSlaveMode)c.MasterSlaveMode).ToString(), (c, i, s) => c.MasterSlaveMode = (uint)ParseEnum<MediaTypeConfig.EnumMasterSlaveMode>(s)),
                new Column("Speed", (c, i) => Lookup(speed_, c.uid)),
                new Column("Link Partner Ability", (c, i) => Lookup(link_partner_, c.uid)));
        }

        /// <summary>
        /// Returns the stored text for uid, or string.Empty when no entry exists, so a port whose
        /// speed or ability has not arrived yet shows a blank cell rather than null.
        /// </summary>
        private static string Lookup(Dictionary<uint, string> d, uint uid)
        {
            string s;
            return d.TryGetValue(uid, out s) ? s : string.Empty;
        }

        protected override MediaTypeConfig CloneConfig(MediaTypeConfig config) { return config.Clone(); }

        /// <summary>
        /// Stores the property without redrawing the grid. SetSpeed and SetLinkPartnerAbility, by
        /// contrast, call TransferDataToWindow.
        /// </summary>
        public void SetProperty(ushort cid, byte bid, byte pid, Property_MediaType property)
        {
            property_[PortBase.encodeUid(cid, bid, pid)] = property;
        }

        /// <summary>
        /// Each call replaces one port's speed text and then redraws the whole grid, so updating N
        /// ports one by one redraws N times.
        /// </summary>
        public void SetSpeed(ushort cid, byte bid, byte pid, string speed)
        {
            speed_[PortBase.encodeUid(cid, bid, pid)] = speed;
            TransferDataToWindow();
        }

        /// <summary>
        /// Same pattern as SetSpeed, for the link partner text shown in the last column.
        /// </summary>
        public void SetLinkPartnerAbility(ushort cid, byte bid, byte pid, string ability)
        {
            link_partner_[PortBase.encodeUid(cid, bid, pid)] = ability;
            TransferDataToWindow();
        }
    }

    /// <summary>Batch port-configuration page: flow control, X-Tag offsets, UDF mode, receive bit rate.</summary>
    public class BSPortConfigForm : BSConfigFormBase<PortConfig>
    {
        /// <summary>
        /// Posted as int through PostEvent, like the media type page's events.
        /// </summary>
        public enum EventType { LoadDefault = 0, Apply = 1 }

        /// <summary>
        /// Port config property per port uid, replaced on each SetProperty call for the same port.
        /// </summary>
        private Dictionary<uint, Property_PortConfig> property_ = new Dictionary<uint, Property_PortConfig>();
        /// <summary>
        /// Port speed per uid. SpeedOf reads it as the upper bound for the Max Rx Bit Rate column,
        /// which is labelled in Mbps.
        /// </summary>
        private Dictionary<uint, uint> speed_ = new Dictionary<uint, uint>();

        public bool ShowSFPNetworkDriverMode = true;

        public BSPortConfigForm()
        {
            Text = "Port Configuration";
            InitColumns(
                new Column("Flow Control", (c, i) => c.enable_flow_control, (c, i, s) => c.enable_flow_control = Convert.ToBoolean(s)),
                new Column("Tx X-Tag Offset", (c, i) => ((PortConfig.TxXtagOffset)c.tx_xtag_offset).ToString(), (c, i, s) => c.tx_xtag_offset = (ushort)ParseEnum<PortConfig.TxXtagOffset>(s)),
                new Column("Rx X-Tag Offset", (c, i) => ((PortConfig.RxXtagOffset)c.rx_xtag_offset).ToString(), (c, i, s) => c.rx_xtag_offset = (ushort)ParseEnum<PortConfig.RxXtagOffset>(s)),
                new Column("UDF Mode", (c, i) => c.udf_mode.ToString(), (c, i, s) => c.udf_mode = ParseEnum<PortConfig.UDFModeType>(s)),
                new Column("Rx Bit Rate Limit", (c, i) => c.enable_rx_bitrate, (c, i, s) => c.enable_rx_bitrate = Convert.ToBoolean(s)),
                new Column("Max Rx Bit Rate (Mbps)", (c, i) => c.max_rx_bitrate, (c, i, s) => c.max_rx_bitrate = Math.Min(Math.Max(Convert.ToDouble(s), 0), SpeedOf(c))));
        }

        /// <summary>
        /// Gives the clamp bound for max_rx_bitrate: the speed stored by SetSpeed, or
        /// double.MaxValue when none is known, so a port with unknown speed keeps only the lower
        /// bound of 0.
        /// </summary>
        private double SpeedOf(PortConfig c)
        {
            uint speed;
            return speed_.TryGetValue(c.uid, out speed) ? speed : double.MaxValue;
        }

        protected override PortConfig CloneConfig(PortConfig config) { return config.Clone(); }

        public void SetProperty(ushort cid, byte bid, byte pid, Property_PortConfig property)
        {
            property_[PortBase.encodeUid(cid, bid, pid)] = property;
        }

        /// <summary>
        /// Unlike the media type page's SetSpeed, this stores the speed without redrawing. It only
        /// changes the clamp used the next time the Max Rx Bit Rate cell is edited.
        /// </summary>
        public void SetSpeed(ushort cid, byte bid, byte pid, uint speed)
        {
            speed_[PortBase.encodeUid(cid, bid, pid)] = speed;
        }
    }

    /// <summary>
    /// Batch capture page: shows each port's capture settings; the settings are edited in the
    /// capture dialog, which the controller opens for one port (double click) or for all (Setup).
    /// </summary>
    public class BSCaptureConfigForm : BSConfigFormBase<CaptureConfig>
    {
        /// <summary>
        /// ShowConfig carries one port's address, and ShowMultiConfig carries the whole port array.
        /// </summary>
        public enum EventType { LoadDefault = 0, ShowConfig = 1, ShowMultiConfig = 2, LoadFile = 3 }

        private Dictionary<uint, Property_Capture> property_ = new Dictionary<uint, Property_Capture>();
        /// <summary>
        /// Extra toolbar button. The constructor adds it to the inherited toolStrip1 after the
        /// Apply button is hidden.
        /// </summary>
        private ToolStripButton toolStripButton_setup = new ToolStripButton();

        public BSCaptureConfigForm()
        {
            Text = "Capture Configuration";
            // Every column on this page supplies only a getter, so the grid holds no edits for
            // Apply to send.
            toolStripButton_apply.Visible = false;
            toolStripButton_setup.Text = "Setup";
            // Setup posts every port in all_ports_, not just selected ones. ToArray takes a
            // snapshot at click time.
            toolStripButton_setup.Click += (s, e) => PostEvent((int)EventType.ShowMultiConfig, all_ports_.Values.ToArray());
            toolStrip1.Items.Add(toolStripButton_setup);
            InitColumns(
                new Column("Capture Mode", (c, i) => ((CaptureConfig.CAP_BUFF_Mode)c.cap_mode).ToString()),
                new Column("Capture Length", (c, i) => c.cap_len),
                new Column("Capture Number", (c, i) => c.cap_num),
                new Column("Instant Capture", (c, i) => c.instance_cap),
                new Column("Auto Save", (c, i) => c.auto_save));
        }

        protected override CaptureConfig CloneConfig(CaptureConfig config) { return config.Clone(); }

        /// <summary>
        /// Sends the port's cid, bid and pid rather than the Port object, so the receiver
        /// identifies the port by that triple.
        /// </summary>
        protected override void OnPortDoubleClick(Port pt)
        {
            PostEvent((int)EventType.ShowConfig, pt.cid, pt.bid, pt.pid);
        }

        public void SetProperty(ushort cid, byte bid, byte pid, Property_Capture property)
        {
            property_[PortBase.encodeUid(cid, bid, pid)] = property;
        }
    }

    /// <summary>
    /// Batch ARP page: one row an ARP node of a port. Default SA/SIPv4/SIPv6 lists are generated
    /// by the controller for all ports (SetSAList/SetSIPv4List/SetSIPv6List bring them back).
    /// </summary>
    public class BSArpConfigForm : BSConfigFormBase<ArpConfig>
    {
        /// <summary>
        /// Apply is 4 on this page, not 1 as elsewhere, which is why ApplyEventType is overridden
        /// below to return it.
        /// </summary>
        public enum EventType { LoadDefault = 0, SetSA = 1, SetSIPv4 = 2, SetSIPv6 = 3, Apply = 4 }

        private Dictionary<uint, Property_Arp> property_ = new Dictionary<uint, Property_Arp>();

        public BSArpConfigForm()
        {
            Text = "ARP Configuration";
            // One toolbar button per generated list type. Each button posts its type with the full
            // port array, and the controller answers through SetSAList, SetSIPv4List or
            // SetSIPv6List.
            foreach (EventType type in new[] { EventType.SetSA, EventType.SetSIPv4, EventType.SetSIPv6 })
            {
                // The copy into t gives each click handler its own value, which also holds under
                // compilers where foreach shares one variable across iterations.
                EventType t = type;
                ToolStripButton b = new ToolStripButton(t.ToString());
                b.Click += (s, e) => PostEvent((int)t, all_ports_.Values.ToArray());
                toolStrip1.Items.Add(b);
            }
            // Each column indexes c.nodes by the row index i, so a port contributes one row per
            // node, as RowCount returns. The address setters parse text with the helper and pass
            // the result through Bytes, which requires exactly 6 bytes for a MAC, 4 for IPv4 and
            // 16 for IPv6.
            InitColumns(
                new Column("Enable", (c, i) => c.nodes[i].enable, (c, i, s) => c.nodes[i].enable = Convert.ToBoolean(s)),
                new Column("MAC", (c, i) => MAC(c.nodes[i].mymac), (c, i, s) => c.nodes[i].mymac = Bytes(Helper_MAC.MACStringToByteArray(s), 6)),
                new Column("IPv4", (c, i) => IPv4(c.nodes[i].network_v4), (c, i, s) => c.nodes[i].network_v4 = Bytes(Helper_IP.IPv4StringToByteArray(s), 4)),
                new Column("IPv4 Gateway", (c, i) => IPv4(c.nodes[i].gateway_v4), (c, i, s) => c.nodes[i].gateway_v4 = Bytes(Helper_IP.IPv4StringToByteArray(s), 4)),
                new Column("IPv6", (c, i) => IPv6(c.nodes[i].network_v6), (c, i, s) => c.nodes[i].network_v6 = Bytes(Helper_IP.IPv6StringToByteArray(s), 16)),
                new Column("IPv6 Gateway", (c, i) => IPv6(c.nodes[i].gateway_v6), (c, i, s) => c.nodes[i].gateway_v6 = Bytes(Helper_IP.IPv6StringToByteArray(s), 16)));
        }

        /// <summary>
        /// Throws FormatException when the parse result is null or has the wrong length. The
        /// assignment in the setter then never runs and the node keeps its old address; for
        /// example, an IPv4 cell given text that parses to 16 bytes is rejected.
        /// </summary>
        private static byte[] Bytes(byte[] value, int length)
        {
            if (value == null || value.Length != length)
            {
                throw new FormatException();
            }
            return value;
        }

        protected override ArpConfig CloneConfig(ArpConfig config) { return config.Clone(); }

        /// <summary>
        /// A port with 3 nodes gives rows with i = 0, 1 and 2, and a port with an empty node list
        /// contributes no rows.
        /// </summary>
        protected override int RowCount(ArpConfig config) { return config.nodes.Count; }

        /// <summary>
        /// Lets the shared Apply post EventType.Apply, which is 4 here.
        /// </summary>
        protected override int ApplyEventType { get { return (int)EventType.Apply; } }

        public void SetProperty(ushort cid, byte bid, byte pid, Property_Arp property)
        {
            property_[PortBase.encodeUid(cid, bid, pid)] = property;
        }

        /// <summary>
        /// Common body of the three list setters. It finds the port, applies the change to its live
        /// config, marks it dirty so it is counted as changed, and redraws. A port that is not
        /// found, or has no config, is ignored without error.
        /// </summary>
        private void SetList(ushort cid, byte bid, byte pid, Action<ArpConfig> set)
        {
            Port pt = FindPort(cid, bid, pid);
            if (pt != null && pt.config != null)
            {
                set(pt.config);
                // Marked dirty because the list came from the controller rather than a grid edit,
                // so no cell setter would have flagged it.
                pt.config.dirty = true;
                TransferDataToWindow();
            }
        }

        /// <summary>
        /// Receives the generated source MAC list for one port. What the list does to the nodes is
        /// left to ArpConfig.SetSAList.
        /// </summary>
        public void SetSAList(ushort cid, byte bid, byte pid, List<byte[]> list)
        {
            SetList(cid, bid, pid, c => c.SetSAList(list));
        }

        public void SetSIPv4List(ushort cid, byte bid, byte pid, List<byte[]> list)
        {
            SetList(cid, bid, pid, c => c.SetSIPv4List(list));
        }

        public void SetSIPv6List(ushort cid, byte bid, byte pid, List<byte[]> list)
        {
            SetList(cid, bid, pid, c => c.SetSIPv6List(list));
        }
    }

    /// <summary>
    /// Batch stream-counter page: shows each port's receive counting rule; the rule is edited in
    /// the stream counter dialog, which the controller opens for one port (double click) or for
    /// all (Setup).
    /// </summary>
    public class BSStreamCounterConfigForm : BSConfigFormBase<SCntConfig>
    {
        /// <summary>
        /// ShowSummary and SetConfig exist only on this page. Only the first three values plus
        /// ShowSummary are posted from this class.
        /// </summary>
        public enum EventType { LoadDefault = 0, ShowConfig = 1, ShowMultiConfig = 2, ShowSummary = 3, SetConfig = 4 }

        private Dictionary<uint, Property_SCnt> property_ = new Dictionary<uint, Property_SCnt>();

        public BSStreamCounterConfigForm()
        {
            Text = "Stream Counter Configuration";
            // Apply is hidden because every column below is read only here.
            toolStripButton_apply.Visible = false;
            // Setup and Summary both post the full port array at click time, and neither changes
            // any config in this form.
            ToolStripButton setup = new ToolStripButton("Setup");
            setup.Click += (s, e) => PostEvent((int)EventType.ShowMultiConfig, all_ports_.Values.ToArray());
            ToolStripButton summary = new ToolStripButton("Summary");
            summary.Click += (s, e) => PostEvent((int)EventType.ShowSummary, all_ports_.Values.ToArray());
            toolStrip1.Items.Add(setup);
            toolStrip1.Items.Add(summary);
            InitColumns(
                new Column("Rule", (c, i) => ((SCntConfig.Rule)c.rx_type).ToString()),
                new Column("Block Size", (c, i) => c.rx_block_size),
                new Column("Base X-ID", (c, i) => c.rx_base_id_xid));
        }

        protected override SCntConfig CloneConfig(SCntConfig config) { return config.Clone(); }

        protected override void OnPortDoubleClick(Port pt)
        {
            PostEvent((int)EventType.ShowConfig, pt.cid, pt.bid, pt.pid);
        }

        /// <summary>
        /// Only the counter property is kept in property_, keyed by the port uid.
        /// </summary>
        public void SetProperty(ushort cid, byte bid, byte pid, Property_SCnt property, Property_PortConfig property_port_cfg)
        {
            property_[PortBase.encodeUid(cid, bid, pid)] = property;
        }
    }

    /// <summary>Batch loopback page: the loopback mode of each port.</summary>
    public class BSLoopbackConfigForm : BSConfigFormBase<LoopbackConfig>
    {
        public enum EventType { LoadDefault = 0, Apply = 1 }

        public BSLoopbackConfigForm()
        {
            Text = "Loopback Configuration";
            // The mode is parsed with Convert.ToUInt16, so non-numeric text or a number outside 0
            // to 65535 throws inside the setter and the config keeps its old mode.
            InitColumns(new Column("Loopback Mode", (c, i) => c.mode, (c, i, s) => c.mode = Convert.ToUInt16(s)));
        }

        protected override LoopbackConfig CloneConfig(LoopbackConfig config) { return config.Clone(); }
    }

    /// <summary>The group ID of each port; Apply hands each changed port's config on by itself.</summary>
    public class GroupIDSetupForm : BSConfigFormBase<GroupIDConfig>
    {
        public enum EventType { LoadDefault = 0, Apply = 1 }

        public GroupIDSetupForm()
        {
            Text = "Group ID Setup";
            // Shown as the enum's byte value and parsed back with Convert.ToByte, then cast to
            // GroupIDConfig.GroupID. The cast accepts any byte from 0 to 255.
            InitColumns(new Column("Group ID", (c, i) => (byte)c.group_id, (c, i, s) => c.group_id = (GroupIDConfig.GroupID)Convert.ToByte(s)));
        }

        protected override GroupIDConfig CloneConfig(GroupIDConfig config) { return config.Clone(); }

        /// <summary>
        /// Replaces the shared Apply and posts one Apply event per dirty port. Each event carries a
        /// clone, so later grid edits do not change a config that has already been posted.
        /// </summary>
        protected override void Apply()
        {
            // Commits a cell that is still in edit mode, so its value reaches the config and sets
            // dirty before the scan below.
            grid.EndEdit();
            // ToArray fixes the set of dirty ports before the loop clears their flags.
            foreach (Port pt in all_ports_.Values.Where(p => p.config != null && p.config.dirty).ToArray())
            {
                PostEvent((int)EventType.Apply, pt.cid, pt.bid, pt.pid, pt.config.Clone());
                // With dirty cleared after posting, a second Apply with no new edits posts
                // nothing.
                pt.config.dirty = false;
            }
            TransferDataToWindow();
        }
    }
}
