/*
 * Holds a traffic-flow test setup and turns it into per-port transmit stream and receive counter
 * configurations. The setup covers the flow mode, the ports chosen for each mode, header options,
 * counter columns and the receive counting rule. Callers pass dictionaries of PerPortData keyed by
 * port uid for the locked ports, and every generator first narrows the chosen ports to those.
 * GenTxStreamsConfigs gets sender/receiver address pairs from GeneratePairs, builds one TxEntry
 * per direction through GenTxEntry, then balances line rates and assigns XIDs. GenScntConfigs
 * reads the tx_stream_cfg already stored on each PerPortData to size and map receive counters,
 * while CorrectSetting and Compatibility_Process realign stored settings with the current options
 * and version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Net;

using BrineTia;

namespace Configuration
{
    /// <summary>
    /// Serializable settings object whose public fields are the stored state. Each port list is
    /// read only while network_flow selects the mode that owns it, so switching modes keeps the
    /// other modes' selections.
    /// </summary>
    [Serializable]
    public class BSTrafficFlowConfig
    {
        /// <summary>
        /// Version the stored data carries; Compatibility_Process compares its text form, such as
        /// "1.0", and then overwrites it with MAJOR_VERSION.MINOR_VERSION.
        /// </summary>
        private System.Version version = new System.Version(2, 0);
        private const int MAJOR_VERSION = 2;
        private const int MINOR_VERSION = 0;

        /// <summary>
        /// Counter columns the user picked, in display order; AddCounterItem keeps it free of
        /// duplicates and CorrectSetting drops items the current receive rule does not offer.
        /// </summary>
        public List<CustomCounterConfig.CounterItem> sel_counter_items = new List<CustomCounterConfig.CounterItem>();

        /// <summary>
        /// Traffic pattern; it picks which port list GeneratePairs, SelPorts and the Tx/Rx port
        /// queries read.
        /// </summary>
        public enum TxFlowMode
        {
            OneToMany,
            Pair,
            Rotate,
            Mesh,
            ManyToMany,
            /// <summary>
            /// The upper-case and underscore names are aliases that share the values above, so text
            /// in either spelling parses to the same mode.
            /// </summary>
            ONE_TO_MANY = OneToMany, One_To_Many = OneToMany, PAIR = Pair, ROTATE = Rotate, FULL_MESH = Mesh, MANY_TO_MANY = ManyToMany, Many_To_Many = ManyToMany,
        }

        public TxFlowMode network_flow = TxFlowMode.OneToMany;

        /// <summary>
        /// Sender in OneToMany mode; null means no root is selected, which makes GeneratePairs
        /// return null.
        /// </summary>
        public CommonUse.PortBase root_port = null;
        /// <summary>
        /// Receivers of the root in OneToMany mode, each paired two-way with it.
        /// </summary>
        public List<CommonUse.PortBase> member_ports = new List<CommonUse.PortBase>();
        /// <summary>
        /// Pair mode ports, taken two at a time in list order: entries 0 and 1 form one pair, 2 and
        /// 3 the next.
        /// </summary>
        public List<CommonUse.PortBase> pair_ports = new List<CommonUse.PortBase>();
        /// <summary>
        /// Rotate mode ring order: each port sends to the next and the last sends to the first.
        /// </summary>
        public List<CommonUse.PortBase> rotate_ports = new List<CommonUse.PortBase>();
        /// <summary>
        /// Mesh mode ports; every one sends to every other.
        /// </summary>
        public List<CommonUse.PortBase> mesh_ports = new List<CommonUse.PortBase>();
        /// <summary>
        /// ManyToMany pairs chosen directly; each carries left and right port addresses and a
        /// twoway flag.
        /// </summary>
        public List<CommonUse.PortAddressPair> pair = new List<CommonUse.PortAddressPair>();

        /// <summary>
        /// Header options. The IPv4, IPv6, TCP, UDP and VLAN flags feed GenTxEntry, and together
        /// with enable_xtag they decide which receive rules GetRxScntRule offers.
        /// </summary>
        public bool enable_xtag = true;
        public bool enable_vlan = false;
        public bool enable_ipv4 = false;
        public bool enable_ipv6 = false;
        public bool enable_tcp = false;
        public bool enable_udp = false;
        public bool config_custmon_counter = true;

        /// <summary>
        /// Receive counting rule key, matching the keys of GetRxScntRule. Rule 9 is the only one
        /// that makes GenTxStreamsConfigs assign XIDs and GenScntConfigs build stream mappings.
        /// </summary>
        public int rx_scnt_rule = 9;  // Base On XID

        /// <summary>
        /// Per-port bundle that callers supply keyed by uid. It holds the identity from PortBase,
        /// hardware property and speed, the overview entries that hold addresses, the current
        /// stream, port and counter configs, and an optional gateway MAC.
        /// </summary>
        public class PerPortData : CommonUse.PortBase
        {
            public BrineTia.PortProperty property;
            public uint speed;
            public TrafficFlowPortOverViewConfig port_overview_cfg;
            public TxStreamConfig tx_stream_cfg;
            public PortConfig port_cfg;
            public SCntConfig scnt_cfg;
            /// <summary>
            /// When true, GenTxEntry uses gateway_mac as the destination MAC for IPv4 traffic whose
            /// receiver lies in another subnet.
            /// </summary>
            public bool gateway_mac_available;
            public byte[] gateway_mac;
        }

        /// <summary>
        /// Returns a copy whose port lists and pairs hold clones of each element, so editing the
        /// copy's ports leaves this object's ports untouched. Counter items are enum values and
        /// copy as such.
        /// </summary>
        public BSTrafficFlowConfig Clone()
        {
            BSTrafficFlowConfig cfg = new BSTrafficFlowConfig();
            // System.Version is immutable, so sharing the instance is enough.
            cfg.version = this.version;
            cfg.network_flow = this.network_flow;
            cfg.sel_counter_items.Clear();
            foreach (CustomCounterConfig.CounterItem cc_item in this.sel_counter_items)
            {
                cfg.sel_counter_items.Add(cc_item);
            }
            cfg.enable_xtag = this.enable_xtag;
            cfg.enable_vlan = this.enable_vlan;
            cfg.enable_ipv4 = this.enable_ipv4;
            cfg.enable_ipv6 = this.enable_ipv6;
            cfg.enable_tcp = this.enable_tcp;
            cfg.enable_udp = this.enable_udp;
            cfg.config_custmon_counter = this.config_custmon_counter;
            cfg.rx_scnt_rule = this.rx_scnt_rule;

            if (null == this.root_port)
            {
                cfg.root_port = null;
            }
            else
            {
                cfg.root_port = this.root_port.Clone();
            }
            cfg.member_ports.Clear();
            foreach (CommonUse.PortBase port in this.member_ports)
            {
                cfg.member_ports.Add(port.Clone());
            }
            cfg.pair_ports.Clear();
            foreach (CommonUse.PortBase port in this.pair_ports)
            {
                cfg.pair_ports.Add(port.Clone());
            }
            cfg.rotate_ports.Clear();
            foreach (CommonUse.PortBase port in this.rotate_ports)
            {
                cfg.rotate_ports.Add(port.Clone());
            }
            cfg.mesh_ports.Clear();
            foreach (CommonUse.PortBase port in this.mesh_ports)
            {
                cfg.mesh_ports.Add(port.Clone());
            }
            cfg.pair.Clear();
            // Stored data may leave pair null (Compatibility_Process also guards this), so it is
            // checked before copying; the copy then gets an empty list.
            if (null != this.pair)
            {
                foreach (CommonUse.PortAddressPair _pair in this.pair)
                {
                    cfg.pair.Add(_pair.Clone());
                }
            }
            return cfg;
        }
        /// <summary>
        /// Restores the starting state: OneToMany, no ports, only the X-tag header option, custom
        /// counters on, rule 9, and eight counter columns in the order added here, which is their
        /// display order.
        /// </summary>
        public void SetToDefault()
        {
            this.network_flow = TxFlowMode.OneToMany;
            this.sel_counter_items.Clear();
            this.sel_counter_items.Add(CustomCounterConfig.CounterItem.StreamAlias);
            this.sel_counter_items.Add(CustomCounterConfig.CounterItem.TxPort);
            this.sel_counter_items.Add(CustomCounterConfig.CounterItem.RxPort);
            this.sel_counter_items.Add(CustomCounterConfig.CounterItem.Tx_Scnt_Packet);
            this.sel_counter_items.Add(CustomCounterConfig.CounterItem.Rx_Scnt_LineRate);
            this.sel_counter_items.Add(CustomCounterConfig.CounterItem.Rx_Scnt_Packet);
            this.sel_counter_items.Add(CustomCounterConfig.CounterItem.Rx_Scnt_LossPackets);
            this.sel_counter_items.Add(CustomCounterConfig.CounterItem.Rx_Scnt_LossPacketsRate);
            this.root_port = null;
            this.member_ports.Clear();
            this.pair_ports.Clear();
            this.rotate_ports.Clear();
            this.mesh_ports.Clear();
            this.pair.Clear();
            this.enable_xtag = true;
            this.enable_vlan = false;
            this.enable_ipv4 = false;
            this.enable_ipv6 = false;
            this.enable_tcp = false;
            this.enable_udp = false;
            this.config_custmon_counter = true;
            this.rx_scnt_rule = 9;
        }
        /// <summary>
        /// Upgrades data read from storage. It captures the stored version text before stamping the
        /// current version. Data marked "1.0" has its port lists, counter items and options reset,
        /// with an empty counter list and config_custmon_counter off. "2.0", "3.0" and any other
        /// text are kept unchanged.
        /// </summary>
        public void Compatibility_Process()
        {
            string _old_version = this.version.ToString();
            this.version = new System.Version(MAJOR_VERSION, MINOR_VERSION);
            // add some compatibility process.............
            switch (_old_version)
            {
                case "1.0":
                    // for new elements
                    this.rx_scnt_rule = 9;
                    this.sel_counter_items = new List<CustomCounterConfig.CounterItem>();
                    this.root_port = null;
                    this.member_ports = new List<CommonUse.PortBase>();
                    this.pair_ports = new List<CommonUse.PortBase>();
                    this.rotate_ports = new List<CommonUse.PortBase>();
                    this.mesh_ports = new List<CommonUse.PortBase>();
                    this.pair = new List<CommonUse.PortAddressPair>();
                    this.enable_xtag = true;
                    this.enable_vlan = false;
                    this.enable_ipv4 = false;
                    this.enable_ipv6 = false;
                    this.enable_tcp = false;
                    this.enable_udp = false;
                    this.config_custmon_counter = false;
                    this.rx_scnt_rule = 9;
                    break;
                //-----------------------------------------------------------------------------------
                case "2.0":
                    break;
                //-----------------------------------------------------------------------------------
                case "3.0":
                    break;
            }

            // Runs for every version, so a missing pair list is replaced before SelPortCount,
            // GeneratePairs or RemovePort iterate it.
            if (null == this.pair)
            {
                this.pair = new List<CommonUse.PortAddressPair>();
            }
        }
        // Ports Operation......
        public int SelPortCount
        {
            // Counts the ports the current mode uses, reading that mode's list only. OneToMany
            // counts the root when set plus the members, and Pair counts every pair port even when
            // the count is odd. ManyToMany counts distinct uids at either end of any pair, so
            // pairs A-B and B-C give 3. The result equals the length of SelPorts.
            get
            {
                int ret = 0;
                switch (this.network_flow)
                {
                    case TxFlowMode.OneToMany:
                        if (null != root_port)
                        {
                            ret++;
                        }
                        ret += this.member_ports.Count;
                        break;
                    case TxFlowMode.Pair:
                        ret = this.pair_ports.Count;
                        break;
                    case TxFlowMode.Rotate:
                        ret = this.rotate_ports.Count;
                        break;
                    case TxFlowMode.Mesh:
                        ret = this.mesh_ports.Count;
                        break;
                    case TxFlowMode.ManyToMany:
                        // The sorted dictionary serves as a set of uids, so a port that appears in
                        // several pairs counts once.
                        SortedDictionary<uint, uint> port_uids = new SortedDictionary<uint, uint>();
                        foreach (CommonUse.PortAddressPair pair in this.pair)
                        {
                            if (!port_uids.ContainsKey(pair.left_port.uid))
                            {
                                port_uids.Add(pair.left_port.uid, pair.left_port.uid);
                            }
                            if (!port_uids.ContainsKey(pair.right_port.uid))
                            {
                                port_uids.Add(pair.right_port.uid, pair.right_port.uid);
                            }
                        }
                        ret = port_uids.Count;
                        break;
                }
                return ret;
            }
        }
        /// <summary>
        /// Lists the ports the current mode uses, in list order with the root first in OneToMany.
        /// ManyToMany gives one port object per distinct uid, ordered by uid and taken from the
        /// first pair that names it. GetPairModeDesPortUID and GetRotateModeDesPortUID index into
        /// this array.
        /// </summary>
        public CommonUse.PortBase[] SelPorts()
        {
            List<CommonUse.PortBase> sel_ports = new List<CommonUse.PortBase>();
            switch (this.network_flow)
            {
                case TxFlowMode.OneToMany:
                    if (null != root_port)
                    {
                        sel_ports.Add(root_port);
                    }
                    if (0 != member_ports.Count)
                    {
                        sel_ports.AddRange(member_ports);
                    }
                    break;
                case TxFlowMode.Pair:
                    if (0 != pair_ports.Count)
                    {
                        sel_ports.AddRange(pair_ports);
                    }
                    break;
                case TxFlowMode.Rotate:
                    if (0 != rotate_ports.Count)
                    {
                        sel_ports.AddRange(rotate_ports);
                    }
                    break;
                case TxFlowMode.Mesh:
                    if (0 != mesh_ports.Count)
                    {
                        sel_ports.AddRange(mesh_ports);
                    }
                    break;
                case TxFlowMode.ManyToMany:
                    SortedDictionary<uint, CommonUse.PortBase> porta_uids = new SortedDictionary<uint, CommonUse.PortBase>();
                    foreach (CommonUse.PortAddressPair pair in this.pair)
                    {
                        if (!porta_uids.ContainsKey(pair.left_port.uid))
                        {
                            porta_uids.Add(pair.left_port.uid, pair.left_port);
                        }
                        if (!porta_uids.ContainsKey(pair.right_port.uid))
                        {
                            porta_uids.Add(pair.right_port.uid, pair.right_port);
                        }
                    }
                    sel_ports.AddRange(porta_uids.Values.ToArray());
                    break;
            }
            return sel_ports.ToArray();
        }
        /// <summary>
        /// Lists the ports that transmit in the current mode. Pair mode drops the final port when
        /// the list is odd, because it has no partner: 5 pair ports give 4 senders. ManyToMany
        /// takes every left end plus the right end of two-way pairs, one object per uid, ordered by
        /// uid.
        /// </summary>
        public CommonUse.PortBase[] AllTxPorts()
        {
            List<CommonUse.PortBase> tx_ports = new List<CommonUse.PortBase>();
            switch (this.network_flow)
            {
                case TxFlowMode.OneToMany:
                    if (null != root_port)
                    {
                        tx_ports.Add(root_port);
                    }
                    if (0 != member_ports.Count)
                    {
                        tx_ports.AddRange(member_ports);
                    }
                    break;
                case TxFlowMode.Pair:
                    if (0 != pair_ports.Count)
                    {
                        tx_ports.AddRange(pair_ports);
                    }
                    if (0 != pair_ports.Count % 2)
                    {
                        // An odd count means at least one port was added, so there is a last
                        // element to remove.
                        tx_ports.RemoveAt(tx_ports.Count - 1);
                    }
                    break;
                case TxFlowMode.Rotate:
                    if (0 != rotate_ports.Count)
                    {
                        tx_ports.AddRange(rotate_ports);
                    }
                    break;
                case TxFlowMode.Mesh:
                    if (0 != mesh_ports.Count)
                    {
                        tx_ports.AddRange(mesh_ports);
                    }
                    break;
                case TxFlowMode.ManyToMany:
                    SortedDictionary<uint, CommonUse.PortBase> porta_uids = new SortedDictionary<uint, CommonUse.PortBase>();
                    foreach (CommonUse.PortAddressPair pair in this.pair)
                    {
                        if (!porta_uids.ContainsKey(pair.left_port.uid))
                        {
                            porta_uids.Add(pair.left_port.uid, pair.left_port);
                        }
                        if (pair.twoway && !porta_uids.ContainsKey(pair.right_port.uid))
                        {
                            porta_uids.Add(pair.right_port.uid, pair.right_port);
                        }
                    }
                    tx_ports.AddRange(porta_uids.Values.ToArray());
                    break;
            }
            return tx_ports.ToArray();
        }
        /// <summary>
        /// Mirror of AllTxPorts for receivers. It matches it for the symmetric modes, while
        /// ManyToMany takes every right end plus the left ends of two-way pairs; a single one-way
        /// pair A to B gives senders [A] and receivers [B].
        /// </summary>
        public CommonUse.PortBase[] AllRxPorts()
        {
            List<CommonUse.PortBase> rx_ports = new List<CommonUse.PortBase>();
            switch (this.network_flow)
            {
                case TxFlowMode.OneToMany:
                    if (null != root_port)
                    {
                        rx_ports.Add(root_port);
                    }
                    if (0 != member_ports.Count)
                    {
                        rx_ports.AddRange(member_ports);
                    }
                    break;
                case TxFlowMode.Pair:
                    if (0 != pair_ports.Count)
                    {
                        rx_ports.AddRange(pair_ports);
                    }
                    if (0 != pair_ports.Count % 2)
                    {
                        rx_ports.RemoveAt(rx_ports.Count - 1);
                    }
                    break;
                case TxFlowMode.Rotate:
                    if (0 != rotate_ports.Count)
                    {
                        rx_ports.AddRange(rotate_ports);
                    }
                    break;
                case TxFlowMode.Mesh:
                    if (0 != mesh_ports.Count)
                    {
                        rx_ports.AddRange(mesh_ports);
                    }
                    break;
                case TxFlowMode.ManyToMany:
                    SortedDictionary<uint, CommonUse.PortBase> porta_uids = new SortedDictionary<uint, CommonUse.PortBase>();
                    foreach (CommonUse.PortAddressPair pair in this.pair)
                    {
                        if (!porta_uids.ContainsKey(pair.right_port.uid))
                        {
                            porta_uids.Add(pair.right_port.uid, pair.right_port);
                        }
                        if (pair.twoway && !porta_uids.ContainsKey(pair.left_port.uid))
                        {
                            porta_uids.Add(pair.left_port.uid, pair.left_port);
                        }
                    }
                    rx_ports.AddRange(porta_uids.Values.ToArray());
                    break;
            }
            return rx_ports.ToArray();
        }
        /// <summary>
        /// Returns the senders among the locked ports, kept in sender order and matched by uid. In
        /// Pair mode the locked filter runs before pairing, so pairs form among locked ports only,
        /// as in GeneratePairs: with pair_ports A,B,C,D and C not locked the result is A,B rather
        /// than A,B,D.
        /// </summary>
        public CommonUse.PortBase[] CheckOutAllTxPorts(CommonUse.PortBase[] locked_ports)
        {
            List<CommonUse.PortBase> ret = new List<CommonUse.PortBase>();
            CommonUse.PortBase[] all_tx_ports = (TxFlowMode.Pair == this.network_flow) ? this.LockedPairPorts(locked_ports) : this.AllTxPorts();
            for (int i = 0; i < all_tx_ports.Length; i++)
            {
                CommonUse.PortBase tx_port = all_tx_ports[i];
                if (Array.Exists(locked_ports, p => p.uid == tx_port.uid))
                {
                    ret.Add(tx_port);
                }
            }
            return ret.ToArray();
        }
        /// <summary>
        /// Receive counterpart of CheckOutAllTxPorts with the same Pair mode handling, so in Pair
        /// mode senders and receivers come from the same even-length list of locked ports.
        /// </summary>
        public CommonUse.PortBase[] CheckOutAllRxPorts(CommonUse.PortBase[] locked_ports)
        {
            List<CommonUse.PortBase> ret = new List<CommonUse.PortBase>();
            CommonUse.PortBase[] all_rx_ports = (TxFlowMode.Pair == this.network_flow) ? this.LockedPairPorts(locked_ports) : this.AllRxPorts();
            for (int i = 0; i < all_rx_ports.Length; i++)
            {
                CommonUse.PortBase rx_port = all_rx_ports[i];
                if (Array.Exists(locked_ports, p => p.uid == rx_port.uid))
                {
                    ret.Add(rx_port);
                }
            }
            return ret.ToArray();
        }

        /// <summary>
        /// Returns the locked pair ports cut to an even length: 5 locked ports keep the first 4,
        /// and 0 or 1 locked port gives an empty array.
        /// </summary>
        private CommonUse.PortBase[] LockedPairPorts(CommonUse.PortBase[] locked_ports)
        {
            CommonUse.PortBase[] ports = CheckOutLockedPorts(this.pair_ports.ToArray(), locked_ports);
            return ports.Take(ports.Length - ports.Length % 2).ToArray();
        }

        /// <summary>
        /// Clears the port choices of every mode and leaves the options, counter columns and rule
        /// as they are.
        /// </summary>
        public void ResetPorts()
        {
            this.root_port = null;
            this.member_ports.Clear();
            this.pair_ports.Clear();
            this.rotate_ports.Clear();
            this.mesh_ports.Clear();
            this.pair.Clear();
        }

        /// <summary>
        /// Drops a port from every mode's selection at once, not only the active one, plus any
        /// ManyToMany pair that has it at either end. An unknown uid changes nothing.
        /// </summary>
        public void RemovePort(uint uid)
        {
            if (null != this.root_port && this.root_port.uid == uid)
            {
                this.root_port = null;
            }
            this.member_ports.RemoveAll(n => (n.uid == uid));
            this.pair_ports.RemoveAll(n => (n.uid == uid));
            this.rotate_ports.RemoveAll(n => (n.uid == uid));
            this.mesh_ports.RemoveAll(n => (n.uid == uid));
            this.pair.RemoveAll(n => (n.left_port.uid == uid || n.right_port.uid == uid));
        }

        /// <summary>
        /// Builds the sender/receiver address pairs for the current mode from locked ports only.
        /// For OneToMany, Pair, Rotate and Mesh the addresses come from the first overview entry of
        /// each port, in the form GetShowAddressMode picks. OneToMany returns null when the root is
        /// unset or not locked, and GenTxStreamsConfigs passes that null on; the other modes return
        /// an empty array when no pair forms.
        /// </summary>
        public CommonUse.PortAddressPair[] GeneratePairs(Dictionary<uint, PerPortData> locked_ports_data)
        {
            List<CommonUse.PortAddressPair> ret = new List<CommonUse.PortAddressPair>();
            // The PerPortData values serve as the locked port list, since PerPortData derives from
            // PortBase.
            CommonUse.PortBase[] locked_ports = locked_ports_data.Values.ToArray();
            CommonUse.ShowAddress show_address_place = this.GetShowAddressMode();
            switch (this.network_flow)
            {
                case TxFlowMode.OneToMany:
                    if (null == this.root_port)
                    {
                        return null;
                    }
                    if (!locked_ports_data.ContainsKey(this.root_port.uid))
                    {
                        return null;
                    }
                    // Every member pair is two-way, so the root both sends to and receives from
                    // each locked member.
                    CommonUse.PortAddress root_port = locked_ports_data[this.root_port.uid].port_overview_cfg[0].GetAddress(show_address_place);
                    {
                        CommonUse.PortBase[] _member_ports = CheckOutLockedPorts(this.member_ports.ToArray(), locked_ports);
                        foreach (CommonUse.PortBase port in _member_ports)
                        {
                            CommonUse.PortAddress port_new = locked_ports_data[port.uid].port_overview_cfg[0].GetAddress(show_address_place);
                            ret.Add(new CommonUse.PortAddressPair(true, root_port, port_new));
                        }                        
                    }
                    break;
                case TxFlowMode.Pair:
                    {
                        CommonUse.PortBase[] _pair_ports = CheckOutLockedPorts(this.pair_ports.ToArray(), locked_ports);
                        // Consecutive locked ports pair up two-way: A,B,C,D,E give A-B and C-D,
                        // and E is left out because i+1 must stay in range.
                        for (int i = 0; (i + 1) < _pair_ports.Length; i += 2)
                        {
                            CommonUse.PortBase port_s = _pair_ports[i];
                            CommonUse.PortBase port_d = _pair_ports[i + 1];
                            TrafficFlowPortOverViewConfig cfg_s = locked_ports_data[port_s.uid].port_overview_cfg;
                            TrafficFlowPortOverViewConfig cfg_d = locked_ports_data[port_d.uid].port_overview_cfg;
                            CommonUse.PortAddress port_new_s = cfg_s[0].GetAddress(show_address_place);
                            CommonUse.PortAddress port_new_d = cfg_d[0].GetAddress(show_address_place);
                            ret.Add(new CommonUse.PortAddressPair(true, port_new_s, port_new_d));
                        }
                    }
                    break;
                case TxFlowMode.Rotate:
                    {
                        CommonUse.PortBase[] _rot_ports = CheckOutLockedPorts(this.rotate_ports.ToArray(), locked_ports);
                        // Forms a one-way ring: A,B,C give A to B, B to C and C to A, and a single
                        // locked port pairs with itself.
                        for (int i = 0; i < _rot_ports.Length; i++)
                        {
                            CommonUse.PortBase port_src = _rot_ports[i];
                            CommonUse.PortBase port_des;
                            if (i == (_rot_ports.Length - 1))
                            {
                                port_des = _rot_ports[0];
                            }
                            else
                            {
                                port_des = _rot_ports[i + 1];
                            }
                            TrafficFlowPortOverViewConfig cfg_src = locked_ports_data[port_src.uid].port_overview_cfg;
                            TrafficFlowPortOverViewConfig cfg_des = locked_ports_data[port_des.uid].port_overview_cfg;
                            CommonUse.PortAddress port_new_src = cfg_src[0].GetAddress(show_address_place);
                            CommonUse.PortAddress port_new_des = cfg_des[0].GetAddress(show_address_place);
                            ret.Add(new CommonUse.PortAddressPair(false, port_new_src, port_new_des));
                        }
                    }
                    break;
                case TxFlowMode.Mesh:
                    {
                        CommonUse.PortBase[] _mesh_ports = CheckOutLockedPorts(this.mesh_ports.ToArray(), locked_ports);
                        // Builds every ordered pair of distinct uids, one-way each: n ports give
                        // n*(n-1) pairs, so 3 ports give 6, and each reverse direction is its own
                        // pair.
                        for (int i = 0; i < _mesh_ports.Length; i++)
                        {
                            CommonUse.PortBase port_src = _mesh_ports[i];
                            for (int j = 0; j < _mesh_ports.Length; j++)
                            {
                                CommonUse.PortBase port_des = _mesh_ports[j];
                                if (port_src.uid != port_des.uid)
                                {
                                    TrafficFlowPortOverViewConfig cfg_src = locked_ports_data[port_src.uid].port_overview_cfg;
                                    TrafficFlowPortOverViewConfig cfg_des = locked_ports_data[port_des.uid].port_overview_cfg;
                                    CommonUse.PortAddress port_new_src = cfg_src[0].GetAddress(show_address_place);
                                    CommonUse.PortAddress port_new_des = cfg_des[0].GetAddress(show_address_place);
                                    ret.Add(new CommonUse.PortAddressPair(false, port_new_src, port_new_des));
                                }
                            }
                        }
                    }
                    break;
                case TxFlowMode.ManyToMany:
                    // Stored pairs are kept with their twoway flag and addresses. A pair is
                    // dropped when either end is not locked, and it is not rebuilt from the
                    // overview entries.
                    foreach (CommonUse.PortAddressPair pair in this.pair)
                    {
                        if (Array.Exists(locked_ports, n => n.uid == pair.left_port.uid) && Array.Exists(locked_ports, n => n.uid == pair.right_port.uid))
                        {
                            ret.Add(new CommonUse.PortAddressPair(pair.twoway, pair.left_port, pair.right_port));
                        }
                    }
                    break;
            }
            return ret.ToArray();
        }
        /// <summary>
        /// Picks the address form the mode uses. Every mode except ManyToMany uses the physical
        /// address. ManyToMany uses the login address, or its IPv4 or IPv6 form; IPv6 is tested
        /// last, so it wins when both IP options are on.
        /// </summary>
        public CommonUse.ShowAddress GetShowAddressMode()
        {
            CommonUse.ShowAddress ret = CommonUse.ShowAddress.PhysicalAddress;
            if (this.network_flow == TxFlowMode.ManyToMany)
            {
                ret = CommonUse.ShowAddress.LoginAddress;
                if (this.enable_ipv4)
                {
                    ret = CommonUse.ShowAddress.LoginIPv4Address;
                }
                if (this.enable_ipv6)
                {
                    ret = CommonUse.ShowAddress.LoginIPv6Address;
                }
            }
            return ret;
        }
        /// <summary>
        /// Builds the label "sender -&gt; receiver" from each side's alias, or from its PortTag
        /// when the alias is the empty string.
        /// </summary>
        public string GenPairAlias(TrafficFlowPortOverViewEntry tx_cfg, TrafficFlowPortOverViewEntry rx_cfg)
        {
            string res;
            if (tx_cfg.alias != string.Empty)
            {
                res = tx_cfg.alias;
            }
            else
            {
                res = tx_cfg.PortTag;
            }
            res += " -> ";
            if (rx_cfg.alias != string.Empty)
            {
                res += rx_cfg.alias;
            }
            else
            {
                res += rx_cfg.PortTag;
            }
            return res;
        }
        /// <summary>
        /// Builds the TxEntry for one direction of a pair. The PortAddress uid picks the
        /// PerPortData and its index picks the overview entry, so the addresses need not come from
        /// the first entry. Returns null when either port is missing from ports_data, has a null
        /// overview config or yields a null entry at that index, and the caller then skips that
        /// direction.
        /// </summary>
        public TxEntry GenTxEntry(int index, CommonUse.PortAddress tx_port_add, CommonUse.PortAddress rx_port_add, Dictionary<uint, PerPortData> ports_data)
        {
            if (!ports_data.ContainsKey(tx_port_add.uid) || !ports_data.ContainsKey(rx_port_add.uid))
            {
                return null;
            }
            // Identity, card data, property and speed come from the sender; MAC, IP and port
            // values come from both overview entries.
            PerPortData tx_port_data = ports_data[tx_port_add.uid];
            TrafficFlowPortOverViewConfig tx_port_config = ports_data[tx_port_add.uid].port_overview_cfg;
            TrafficFlowPortOverViewConfig rx_port_config = ports_data[rx_port_add.uid].port_overview_cfg;
            if (null == tx_port_config || null == rx_port_config)
            {
                return null;
            }
            TrafficFlowPortOverViewEntry tx_cfg = tx_port_config[tx_port_add.index];
            TrafficFlowPortOverViewEntry rx_cfg = rx_port_config[rx_port_add.index];
            if (null == tx_cfg || null == rx_cfg)
            {
                return null;
            }
            // ---------------------------------------------------
            TxEntry ret = TxEntry.GenNewTxEntry(index,
                                                tx_port_data.cid,                                                
                                                tx_port_data.bid,
                                                tx_port_data.pid,
                                                tx_port_data.CardType,
                                                tx_port_data.CardName,
                                                tx_port_data.pidName,
                                                tx_port_data.PortTag,
                                                tx_port_data.PortName,
                                                tx_port_data.property,
                                                tx_port_data.speed,
                                                tx_port_data.speed,
                                                rx_cfg.mac,
                                                tx_cfg.mac,
                                                this.enable_ipv4,
                                                rx_cfg.ipv4,
                                                tx_cfg.ipv4,
                                                this.enable_ipv6,
                                                rx_cfg.ipv6,
                                                tx_cfg.ipv6,
                                                this.enable_tcp,
                                                rx_cfg.tcp_port,
                                                tx_cfg.tcp_port,
                                                this.enable_udp,
                                                rx_cfg.udp_port,
                                                tx_cfg.udp_port);
            ret.SetAlias(this.GenPairAlias(tx_cfg, rx_cfg));
            // to_uid records the receiver. GenTxStreamsConfigs groups entries by it to cap rates
            // and assign XIDs, and GenScntConfigs uses it to find the receiving counter.
            ret.to_uid = rx_port_add.uid;
            // Tag keeps a clone of the sender's overview entry rather than the shared one.
            ret.Tag = tx_cfg.Clone();
            // With IPv4 on, the destination MAC follows routing. It is the receiver's MAC when
            // both IPs fall in one subnet under the sender's mask. Otherwise it is the gateway MAC
            // when one is known, and the receiver's MAC as a fallback.
            if (this.enable_ipv4)
            {
                if (CommonUse.Helper_IP.IsTheSameSubnet(new IPAddress(tx_cfg.ipv4), new IPAddress(rx_cfg.ipv4), new IPAddress(tx_cfg.mask_v4)))
                {
                    ret.SetDA(rx_cfg.mac, tx_port_data.property);
                }
                else
                {
                    if (tx_port_data.gateway_mac_available)
                    {
                        ret.SetDA(tx_port_data.gateway_mac, tx_port_data.property);
                    }
                    else
                    {
                        ret.SetDA(rx_cfg.mac, tx_port_data.property);
                    }
                }
            }
            // VLAN tag 1 is switched on with the sender entry's VID.
            if (this.enable_vlan)
            {
                ret.SetVlan1(true);
                ret.SetVid1(tx_cfg.vid, tx_port_data.property);
            }
            return ret;
        }

        /// <summary>
        /// Keeps the entries of sel_ports whose uid appears in locked_ports, in sel_ports order.
        /// Duplicates in sel_ports stay duplicated, and empty input gives an empty array.
        /// </summary>
        public CommonUse.PortBase[] CheckOutLockedPorts(CommonUse.PortBase[] sel_ports, CommonUse.PortBase[] locked_ports)
        {
            List<CommonUse.PortBase> ret = new List<CommonUse.PortBase>();
            foreach (CommonUse.PortBase sel_port in sel_ports)
            {
                if (Array.Exists(locked_ports, n => n.uid == sel_port.uid))
                {
                    ret.Add(sel_port);
                }
            }
            return ret.ToArray();
        }
        /// <summary>
        /// Builds a fresh TxStreamConfig for each locked sender, keyed and sorted by port uid, and
        /// fills it from GeneratePairs. The steps run in this order: create streams, append one
        /// entry per pair direction, drop empty streams, split each port's speed among its entries,
        /// cap entries by their receiver's share, then give XIDs. Returns null when GeneratePairs
        /// does, as in OneToMany without a locked root. With gen_new_stream_alias false, entries
        /// reuse the aliases of the previous streams by position.
        /// </summary>
        public SortedDictionary<uint, TxStreamConfig> GenTxStreamsConfigs(Dictionary<uint, PerPortData> locked_ports_data, bool gen_new_stream_alias)
        {
            SortedDictionary<uint, TxStreamConfig> ret = new SortedDictionary<uint, TxStreamConfig>();
            // -- First Init All Tx Stream Configs
            CommonUse.PortBase[] locked_tx_ports = this.CheckOutAllTxPorts(locked_ports_data.Values.ToArray());
            CommonUse.PortBase[] locked_rx_ports = this.CheckOutAllRxPorts(locked_ports_data.Values.ToArray());

            foreach (CommonUse.PortBase tx_port in locked_tx_ports)
            {
                // A sender whose data lacks property, port config or overview config gets no
                // stream, and the pair loop later skips it because ret has no key for it.
                PerPortData per_port_data = locked_ports_data[tx_port.uid];
                // 1. Init
                if (null != per_port_data && null != per_port_data.property && null != per_port_data.port_cfg && null != per_port_data.port_overview_cfg)
                {
                    // 2. SetToDefault
                    TxStreamConfig tx_stream_cfg = new TxStreamConfig();
                    tx_stream_cfg.Init(per_port_data.cid, per_port_data.bid, per_port_data.pid, per_port_data.CardType, per_port_data.CardName, per_port_data.pidName, per_port_data.PortTag, per_port_data.PortName);
                    tx_stream_cfg.SetToDefault(per_port_data.speed, per_port_data.property, per_port_data.port_cfg);
                    // 3. Check And Remove All Streams;
                    tx_stream_cfg.RemoveAll(per_port_data.speed, per_port_data.property, per_port_data.port_cfg);
                    tx_stream_cfg.dirty = false;

                    // -- At last Set TxRateControl
                    tx_stream_cfg.SetTxRateControl(3, per_port_data.speed, per_port_data.property, per_port_data.port_cfg);

                    // -- Add To Return value
                    ret.Add(per_port_data.uid, tx_stream_cfg);

                }
            }
            // -- Second Add All Entries To Tx Stream Configs
            CommonUse.PortAddressPair[] pairs = GeneratePairs(locked_ports_data);
            if (null == pairs)
            {
                return null;
            }
            // GenTxEntry gets the stream's current Count as the new entry's index, so a port's
            // entries are numbered from 0 in pair order.
            foreach (CommonUse.PortAddressPair pair in pairs)
            {
                // The left end always sends and the right end sends back only for two-way pairs.
                // Each direction is built only if its sender has a stream in ret and data in
                // locked_ports_data.
                if (ret.ContainsKey(pair.left_port.uid) && locked_ports_data.ContainsKey(pair.left_port.uid))
                {
                    PerPortData left_ports_data = locked_ports_data[pair.left_port.uid];
                    TxStreamConfig left_tx_stream_config = ret[pair.left_port.uid];
                    TxEntry left_tx_entry = this.GenTxEntry(left_tx_stream_config.Count, pair.left_port, pair.right_port, locked_ports_data);
                    if (null != left_tx_entry)
                    {
                        // ************************************************************************
                        // 2010-01-11
                        // Fix entry Alias to pair alias, for regenerate only when active mode changed!!
                        if (!gen_new_stream_alias && null != left_ports_data.tx_stream_cfg && left_tx_stream_config.Count < left_ports_data.tx_stream_cfg.Count)
                        {
                            // Keeps the alias the user already sees. It is read from the port's
                            // previous stream config at the position the new entry will take,
                            // when the old config has an entry there.
                            left_tx_entry.alias = left_ports_data.tx_stream_cfg[left_tx_stream_config.Count].alias;
                        }
                        left_tx_stream_config.Append(left_tx_entry, left_ports_data.speed, left_ports_data.property, left_ports_data.port_cfg);
                    }
                    // Reverse direction of a two-way pair: the right port becomes the sender, and
                    // the reused left_ variables now hold the right port's data.
                    if (pair.twoway && ret.ContainsKey(pair.right_port.uid) && locked_ports_data.ContainsKey(pair.right_port.uid))
                    {
                        left_ports_data = locked_ports_data[pair.right_port.uid];
                        left_tx_stream_config = ret[pair.right_port.uid];
                        left_tx_entry = this.GenTxEntry(left_tx_stream_config.Count, pair.right_port, pair.left_port, locked_ports_data);
                        if (null != left_tx_entry)
                        {
                            // ************************************************************************
                            // 2010-01-11
                            // Fix entry Alias to pair alias, for regenerate only when active mode changed!!
                            if (!gen_new_stream_alias && null != left_ports_data.tx_stream_cfg && left_tx_stream_config.Count < left_ports_data.tx_stream_cfg.Count)
                            {
                                // Same alias reuse as the forward direction, by position in the
                                // right port's previous stream.
                                left_tx_entry.alias = left_ports_data.tx_stream_cfg[left_tx_stream_config.Count].alias;
                            }
                            left_tx_stream_config.Append(left_tx_entry, left_ports_data.speed, left_ports_data.property, left_ports_data.port_cfg);
                        }
                    }
                }
            }

            // 1. 删除没有Entries的Streams
            List<uint> remove_stream_uids = new List<uint>();
            // Senders that ended up with no entry, for example when GenTxEntry returned null for
            // each of their pairs, are removed so the rate steps below never divide by a zero
            // count.
            foreach (TxStreamConfig tx_stream_cfg in ret.Values)
            {
                if (0 == tx_stream_cfg.Count)
                {                    
                    remove_stream_uids.Add(tx_stream_cfg.uid);
                }
            }
            // Removal waits until after the scan because a SortedDictionary cannot change while it
            // is being enumerated.
            foreach (uint remove_stream_uid in remove_stream_uids)
            {
                ret.Remove(remove_stream_uid);
            }
            
            // 2. 修改线速(如果有重复的)
            foreach (TxStreamConfig tx_stream_cfg in ret.Values)
            {
                // Each sender's speed is split evenly across its entries: speed 1000 with 4
                // entries gives 250 per entry, replacing whatever rate the defaults set.
                PerPortData per_port_data = locked_ports_data[tx_stream_cfg.uid];
                double av_linerate = (double)per_port_data.speed / (double)tx_stream_cfg.Count;
                foreach (TxEntry tx_entry in tx_stream_cfg.Entries)
                {
                    tx_stream_cfg.SetLineRate(tx_entry.entry_index, av_linerate, per_port_data.speed, per_port_data.property, per_port_data.port_cfg);
                }
            }
            // 其他情况的坏包结构产生，出现拥挤的情况，需要修改线速

            // 3. 修改对端Port上的线速设定！
            // 对于每个TX Entry都需要一个对应于TX DEs PORT上的一个预留。
            SortedDictionary<uint, List<TxEntry>> tx_entries = new SortedDictionary<uint, List<TxEntry>>();
            // Entries are regrouped by receiver uid, in ascending order, so each receiver's
            // incoming load can be checked.
            foreach (TxStreamConfig tx_stream_cfg in ret.Values)
            {
                for (int entry_index = 0; entry_index < tx_stream_cfg.Count; entry_index++)
                {
                    TxEntry tx_entry = tx_stream_cfg[entry_index];
                    uint des_port_uid = tx_entry.to_uid;
                    if (!tx_entries.ContainsKey(des_port_uid))
                    {
                        tx_entries.Add(des_port_uid, new List<TxEntry>());
                    }
                    tx_entries[des_port_uid].Add(tx_entry);
                }
            }
            foreach (KeyValuePair<uint, List<TxEntry>> pair in tx_entries)
            {
                uint des_port_uid = pair.Key;
                List<TxEntry> _tx_entries = pair.Value;
                // A receiver takes at most its speed split over its incoming entries. With speed
                // 1000 and 5 entries the cap is 200, so an entry at 250 is lowered to 200 and one
                // at 100 is left alone; this step never raises a rate.
                double av_linerate = (double)locked_ports_data[des_port_uid].speed / (double)_tx_entries.Count;
                foreach (TxEntry _tx_entry in _tx_entries)
                {
                    uint src_port_uid = _tx_entry.uid;
                    // The code treats the entry's uid as the sending port, whose stream and port
                    // data are needed to change the rate.
                    PerPortData per_port_data = locked_ports_data[src_port_uid];
                    if (av_linerate < _tx_entry.line_rate)
                    {
                        ret[src_port_uid].SetLineRate(_tx_entry.entry_index, av_linerate, per_port_data.speed, per_port_data.property, per_port_data.port_cfg);
                    }
                }
            }

            // 4. 根据Rx Cnt Rule(当前=XID)来设定XTAG and XID.
            if (9 == this.rx_scnt_rule) // XID
            {
                // XIDs count up from 0 across all entries, walking receivers by ascending uid, so
                // the entries bound for one receiver get one unbroken run. For example, receiver 3
                // with two entries gets 0 and 1, and receiver 7 with three entries gets 2, 3 and
                // 4.
                int NEW_XID = 0;
                foreach (KeyValuePair<uint, List<TxEntry>> pair in tx_entries)
                {
                    foreach (TxEntry _tx_entry in pair.Value)
                    {
                        _tx_entry.SetXTAG(true);
                        _tx_entry.SetXID(NEW_XID++);                        
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Returns the first overview entry with the given uid, or the default value when none
        /// matches; the array is copied into a list only to use Find.
        /// </summary>
        public TrafficFlowPortOverViewEntry FindOverViewConfig(uint uid, TrafficFlowPortOverViewEntry[] over_view_config)
        {
            List<TrafficFlowPortOverViewEntry> over_view_config_list = new List<TrafficFlowPortOverViewEntry>();
            over_view_config_list.AddRange(over_view_config);
            return over_view_config_list.Find(n => n.uid == uid);
        }
        /// <summary>
        /// Returns the position of the first overview entry with the uid, or -1 when none matches.
        /// </summary>
        public int FindOverViewIndex(uint uid, TrafficFlowPortOverViewEntry[] over_view_config)
        {
            List<TrafficFlowPortOverViewEntry> over_view_config_list = new List<TrafficFlowPortOverViewEntry>();
            over_view_config_list.AddRange(over_view_config);
            return over_view_config_list.FindIndex(n => n.uid == uid);
        }

        /// <summary>
        /// Returns a port's partner in Pair mode from its position in SelPorts, which reads
        /// whatever list the current mode selects. A port at an even position pairs with the next
        /// port and one at an odd position with the previous. It returns 0 when the port is not
        /// selected or is the unpaired last port: with A,B,C, A gives B, B gives A and C gives 0.
        /// </summary>
        public uint GetPairModeDesPortUID(uint uid)
        {
            CommonUse.PortBase[] ports = this.SelPorts();
            int index = Array.FindIndex(ports, n => n.uid == uid);
            if (-1 == index)
            {
                return 0;
            }
            int des_index = -1;
            // index+1 being even means index is odd, so the port is the second of its pair.
            if (0 == (index + 1) % 2)
            {
                des_index = index - 1;
            }
            else
            {
                if ((index + 1) < ports.Length)
                {
                    des_index = index + 1;
                }
            }
            if (-1 == des_index)
            {
                return 0;
            }
            return ports[des_index].uid;
        }
        /// <summary>
        /// Returns the next port in SelPorts order, wrapping from the last back to the first: with
        /// A,B,C, A gives B and C gives A. A lone port maps to itself, and an unselected port gives
        /// 0.
        /// </summary>
        public uint GetRotateModeDesPortUID(uint uid)
        {
            CommonUse.PortBase[] ports = this.SelPorts();
            int index = Array.FindIndex(ports, n => n.uid == uid);
            if (-1 == index)
            {
                return 0;
            }
            int des_index = 0;
            if ((index + 1) < ports.Length)
            {
                des_index = index + 1;
            }
            return ports[des_index].uid;
        }
        /// <summary>
        /// Lists the receive counting rules valid for the current mode and options, keyed by rule
        /// number with translated text. SA (1) is added in every case, so the result is never
        /// empty. DA (0) needs Pair or Rotate, VID (2) needs VLAN, DIP/SIP (5, 6) need IPv4,
        /// DPort/SPort (7, 8) need IPv4 and UDP, and X-TAG (9) needs the X-tag option.
        /// </summary>
        public Dictionary<byte, string> GetRxScntRule()
        {
            Dictionary<byte, string> sel_rules = new Dictionary<byte, string>();

            if (TxFlowMode.Pair == network_flow || TxFlowMode.Rotate == network_flow)
            {
                sel_rules.Add(0, CommonUse.Language.LanguageManage.L("Base on DA"));
            }
            sel_rules.Add(1, CommonUse.Language.LanguageManage.L("Base on SA"));

            if (this.enable_vlan)
            {
                sel_rules.Add(2, CommonUse.Language.LanguageManage.L("Base on VID"));
            }

            if (this.enable_ipv4)
            {
                sel_rules.Add(5, CommonUse.Language.LanguageManage.L("Base on DIP"));
                sel_rules.Add(6, CommonUse.Language.LanguageManage.L("Base on SIP"));
            }
            if (this.enable_ipv4 && this.enable_udp)
            {
                sel_rules.Add(7, CommonUse.Language.LanguageManage.L("Base on DPort"));
                sel_rules.Add(8, CommonUse.Language.LanguageManage.L("Base on SPort"));
            }
            if (this.enable_xtag)
            {
                sel_rules.Add(9, CommonUse.Language.LanguageManage.L("Base on X - TAG"));
            }

            return sel_rules;
        }

        /// <summary>
        /// Adds a counter column at the end unless it is already chosen.
        /// </summary>
        public void AddCounterItem(CustomCounterConfig.CounterItem item)
        {
            if (this.sel_counter_items.Exists(n => n == item))
            {
                return;
            }
            this.sel_counter_items.Add(item);
        }
        /// <summary>
        /// Removes the first occurrence of the item, and does nothing if it is not chosen.
        /// </summary>
        public void DelCounterItem(CustomCounterConfig.CounterItem item)
        {
            this.sel_counter_items.Remove(item);
        }
        /// <summary>
        /// Returns seven fixed columns with their texts. The SortedDictionary orders them by enum
        /// value, not by the order of this array.
        /// </summary>
        public SortedDictionary<CustomCounterConfig.CounterItem, string> GetOthersItems()
        {
            CustomCounterConfig.CounterItem[] others_items = {   CustomCounterConfig.CounterItem.TxPort, 
                                                                 CustomCounterConfig.CounterItem.RxPort, 
                                                                 CustomCounterConfig.CounterItem.StreamAlias, 
                                                                 CustomCounterConfig.CounterItem.TxScntCondition,
                                                                 CustomCounterConfig.CounterItem.RxScntCondition, 
                                                                 CustomCounterConfig.CounterItem.Rx_Scnt_LossPackets, 
                                                                 CustomCounterConfig.CounterItem.Rx_Scnt_LossPacketsRate
                                                             };
            SortedDictionary<CustomCounterConfig.CounterItem, string> ret = new SortedDictionary<CustomCounterConfig.CounterItem, string>();
            foreach (CustomCounterConfig.CounterItem item in others_items)
            {
                ret.Add(item, CustomCounterConfig.GetCounterItemText(item));
            }
            return ret;
        }
        /// <summary>
        /// Lists every counter column the current receive rule can show, in display order. The
        /// first seven columns and the Rx packet, byte, line rate, IPCSError and loss columns
        /// appear under any rule. Rule 9 adds LossEvent, SNMiss and four latency columns, while
        /// other rules add broadcast, multicast and CRC error columns instead.
        /// </summary>
        public List<CustomCounterConfig.CounterItem> GetAllCounterItems()
        {
            List<CustomCounterConfig.CounterItem> ret = new List<CustomCounterConfig.CounterItem>();
            ret.Add(CustomCounterConfig.CounterItem.StreamAlias);
            ret.Add(CustomCounterConfig.CounterItem.TxPort);
            ret.Add(CustomCounterConfig.CounterItem.RxPort);
            ret.Add(CustomCounterConfig.CounterItem.TxScntCondition);
            ret.Add(CustomCounterConfig.CounterItem.RxScntCondition);
            ret.Add(CustomCounterConfig.CounterItem.Tx_Scnt_Packet);
            ret.Add(CustomCounterConfig.CounterItem.Tx_Scnt_Byte);
            if (9 == this.rx_scnt_rule)  // Base On X-TAG
            {
                ret.Add(CustomCounterConfig.CounterItem.Rx_Scnt_Packet);
                ret.Add(CustomCounterConfig.CounterItem.Rx_Scnt_Byte);
                ret.Add(CustomCounterConfig.CounterItem.Rx_Scnt_LineRate);
                ret.Add(CustomCounterConfig.CounterItem.Rx_Scnt_LossEvent);
                ret.Add(CustomCounterConfig.CounterItem.Rx_Scnt_IPCSError);
                ret.Add(CustomCounterConfig.CounterItem.Rx_Scnt_SNMiss);
                ret.Add(CustomCounterConfig.CounterItem.Rx_Scnt_LossPackets);
                ret.Add(CustomCounterConfig.CounterItem.Rx_Scnt_LossPacketsRate);
                ret.Add(CustomCounterConfig.CounterItem.Rx_Scnt_Latency_cur);            
                ret.Add(CustomCounterConfig.CounterItem.Rx_Scnt_Latency_min);
                ret.Add(CustomCounterConfig.CounterItem.Rx_Scnt_Latency_max);
                ret.Add(CustomCounterConfig.CounterItem.Rx_Scnt_Latency_avg);
            }
            else
            {
                ret.Add(CustomCounterConfig.CounterItem.Rx_Scnt_Packet);
                ret.Add(CustomCounterConfig.CounterItem.Rx_Scnt_Byte);
                ret.Add(CustomCounterConfig.CounterItem.Rx_Scnt_LineRate);
                ret.Add(CustomCounterConfig.CounterItem.Rx_Scnt_Broadcast);
                ret.Add(CustomCounterConfig.CounterItem.Rx_Scnt_Multicast);
                ret.Add(CustomCounterConfig.CounterItem.Rx_Scnt_IPCSError);
                ret.Add(CustomCounterConfig.CounterItem.Rx_Scnt_CRCError);
                ret.Add(CustomCounterConfig.CounterItem.Rx_Scnt_LossPackets);
                ret.Add(CustomCounterConfig.CounterItem.Rx_Scnt_LossPacketsRate);
            }
            return ret;
        }
        /// <summary>
        /// Returns the columns the rule offers but the user has not picked, in GetAllCounterItems
        /// order, each as its text plus the enum value cast to uint.
        /// </summary>
        public List<CommonUse.ItemInfo> GetUnselCounterItems()
        {
            List<CommonUse.ItemInfo> ret = new List<CommonUse.ItemInfo>();
            foreach (CustomCounterConfig.CounterItem item in this.GetAllCounterItems())
            {
                if (!this.sel_counter_items.Contains(item))
                {
                    ret.Add(new CommonUse.ItemInfo(CustomCounterConfig.GetCounterItemText(item), (uint)item));
                }
            }
            return ret;
        }
        /// <summary>
        /// Returns the chosen columns in the user's order, each as its text plus the enum value.
        /// </summary>
        public List<CommonUse.ItemInfo> GetSelCounterItems()
        {
            List<CommonUse.ItemInfo> ret = new List<CommonUse.ItemInfo>();
            foreach (CustomCounterConfig.CounterItem item in this.sel_counter_items)
            {
                ret.Add(new CommonUse.ItemInfo(CustomCounterConfig.GetCounterItemText(item), (uint)item));
            }
            return ret;
        }
        /// <summary>
        /// Brings stored choices back in line with the options. It first drops chosen counter
        /// columns the current rule does not offer, such as latency columns after leaving rule 9.
        /// It then checks rx_scnt_rule against the same conditions GetRxScntRule uses. A rule that
        /// is no longer offered is replaced with the first key of that dictionary, which always
        /// holds at least rule 1.
        /// </summary>
        public void CorrectSetting()
        {
            // TX Port RX Port TX X-Tag Sum, RX X-Tag Sum, TX Packet Sum, TX Byte Sum, RX Packet, Rx Byte, Rx LineRate, Rx LossEvent, Rx IPCS, Rx SE, Rx LossPacket, Rx Loss(%), Alias
            List<CustomCounterConfig.CounterItem> all_items = this.GetAllCounterItems();
            // Remove All items in sel_counter_items which in not exist in all_items;
            List<CustomCounterConfig.CounterItem> not_exist_items = new List<CustomCounterConfig.CounterItem>();
            // Items are collected first and removed afterwards because the list cannot change
            // while foreach walks it.
            foreach (CustomCounterConfig.CounterItem item in this.sel_counter_items)
            {
                if (!all_items.Contains(item))
                {
                    not_exist_items.Add(item);
                }
            }
            foreach (CustomCounterConfig.CounterItem item in not_exist_items)
            {
                this.sel_counter_items.Remove(item);
            }
            // -------------------------------------
            // We Must see whether rx_scnt_rule Exist in Rx Scnt Rules...
            Dictionary<byte, string> rx_scnt_rules = this.GetRxScntRule();
            bool if_default = false;
            // Rule 0 (DA) stays valid only in Pair and Rotate modes, matching GetRxScntRule.
            if (!(TxFlowMode.Pair == this.network_flow || TxFlowMode.Rotate == this.network_flow))
            {
                if (0 == this.rx_scnt_rule)
                {
                    if_default = true;
                }
            }
            if (!(this.enable_vlan) && (2 == this.rx_scnt_rule))
            {
                if_default = true;
            }
            if (!(this.enable_ipv4))
            {
                if (5 == this.rx_scnt_rule || 6 == this.rx_scnt_rule)
                {
                    if_default = true;
                }
            }
            if (!(this.enable_ipv4 && this.enable_udp))
            {
                if (7 == this.rx_scnt_rule || 8 == this.rx_scnt_rule)
                {
                    if_default = true;
                }
            }
            if (!this.enable_xtag)
            {
                if (9 == this.rx_scnt_rule)
                {
                    if_default = true;
                }
            }
            if (if_default)
            {
                this.rx_scnt_rule = rx_scnt_rules.Keys.First<byte>();
            }
        }
        /// <summary>
        /// Returns an XID's position inside a counter's receive block [base, base+block size-1], or
        /// -1 when it falls outside. A base of 10 with block 4 covers 10 to 13, so 12 gives 2 and
        /// 14 gives -1.
        /// </summary>
        private int RxScntIndexInRxStream(SCntConfig scnt_cfg, int xid)
        {
            int rx_base_id_xid = (int)(scnt_cfg.rx_base_id_xid);
            int rx_end_id_xid = (int)(scnt_cfg.rx_base_id_xid) + scnt_cfg.rx_block_size - 1;
            if (xid >= rx_base_id_xid && xid <= rx_end_id_xid)
            {
                return (xid - rx_base_id_xid);
            }
            return -1;
        }
        /// <summary>
        /// Builds one receive counter config for each locked receiving port that has at least one
        /// incoming entry. It reads the tx_stream_cfg already stored on each sender's PerPortData,
        /// not a fresh GenTxStreamsConfigs result, so those stored streams decide the outcome.
        /// Rules other than 9 get default counters only. Rule 9 also gets a receive block and a
        /// mapping from each sender entry to its slot.
        /// </summary>
        public SCntConfig[] GenScntConfigs(Dictionary<uint, PerPortData> locked_ports_data)
        {
            Dictionary<uint, SCntConfig> ret = new Dictionary<uint, SCntConfig>();
            CommonUse.PortBase[] a_tx_ports = this.CheckOutAllTxPorts(locked_ports_data.Values.ToArray());
            CommonUse.PortBase[] a_rx_ports = this.CheckOutAllRxPorts(locked_ports_data.Values.ToArray());
            List<TxStreamConfig> a_tx_stream_configs = new List<TxStreamConfig>();
            foreach (CommonUse.PortBase port in a_tx_ports)
            {
                // A sender with no stored stream is skipped, and its entries count toward no
                // receiver.
                TxStreamConfig tx_stream_config = locked_ports_data[port.uid].tx_stream_cfg;
                if (null != tx_stream_config)
                {
                    a_tx_stream_configs.Add(tx_stream_config);
                }
            }
            Dictionary<uint, List<int>> rx_stream_des_mapping = new Dictionary<uint, List<int>>();
            Dictionary<uint, TxStreamConfig> tx_stream_ids_mapping = new Dictionary<uint, TxStreamConfig>();
            // Collects, for each receiver uid, the stream_id of every entry sent to it.
            foreach (TxStreamConfig tx_stream_cfg in a_tx_stream_configs)
            {
                tx_stream_ids_mapping.Add(tx_stream_cfg.uid, tx_stream_cfg);
                for (int i = 0; i < tx_stream_cfg.Count; i++)
                {
                    TxEntry tx_entry = tx_stream_cfg[i];
                    uint port_uid = tx_entry.to_uid;
                    if (!rx_stream_des_mapping.ContainsKey(port_uid))
                    {
                        rx_stream_des_mapping.Add(port_uid, new List<int>());
                    }
                    rx_stream_des_mapping[port_uid].Add(tx_entry.stream_id);
                }
            }
            foreach (CommonUse.PortBase port in a_rx_ports)
            {
                // A receiver with no incoming entry gets no counter config at all.
                if (rx_stream_des_mapping.ContainsKey(port.uid))
                {
                    SCntConfig scnt_config = new SCntConfig();
                    scnt_config.Init(port.cid, port.bid, port.pid, port.CardType, port.CardName, port.pidName, port.PortTag, port.PortName);
                    scnt_config.SetToDefault(locked_ports_data[port.uid].property);
                    ret.Add(port.uid, scnt_config);
                    switch (this.rx_scnt_rule)
                    {
                        case 0:     // Base On DA
                        case 1:     // Base On SA
                        case 2:     // Base On VID
                        case 3:     // Base On DMAC
                        case 4:     // Base On SMAC
                        case 5:     // Base On DIP
                        case 6:     // Base On SIP
                        case 7:     // Base On DP
                        case 8:     // Base On SP
                            break;
                        // The block starts at the smallest stream_id sent to this port and holds
                        // one slot per entry: ids 7, 5, 6 give base 5 and block 3, covering 5 to
                        // 7. Only ids inside that range get a mapping in the loop below.
                        case 9:     // Base On XID
                            List<int> rx_des_data = rx_stream_des_mapping[port.uid];
                            rx_des_data.Sort();
                            int MIN_XID = rx_des_data[0];
                            scnt_config.SetRxType(9);
                            scnt_config.SetBaseID_XID((uint)MIN_XID);
                            scnt_config.SetRxBlock(rx_des_data.Count, locked_ports_data[port.uid].property.SCnt);
                            scnt_config.GenStreamMap();
                            break;
                    }
                }
            }
            // Stream mappings are built only for rule 9, so other rules return the default
            // counters here.
            if (9 != this.rx_scnt_rule)
            {
                return ret.Values.ToArray();
            }

            // 之前Streams的配置对于Rx Stream来说还是不够的.还需要进行一些配置
            // the mapping of entry in tx stream and entry in rx stream....
            foreach (TxStreamConfig tx_stream_cfg in a_tx_stream_configs)
            {
                // Each sender entry whose stream_id falls inside its receiver's block is mapped
                // from its index in the sending stream to its index in the receive block. With
                // base 5, id 6 maps to receive slot 1.
                for (int tx_entry_index = 0; tx_entry_index < tx_stream_cfg.Count; tx_entry_index++)
                {
                    int tx_index_in_tx_stream = tx_entry_index;
                    TxEntry tx_entry = tx_stream_cfg[tx_entry_index];
                    int tx_stream_id = tx_entry.stream_id;
                    uint rx_port_uid = tx_entry.to_uid;
                    if (ret.ContainsKey(rx_port_uid))
                    {
                        SCntConfig rx_scnt_config = ret[rx_port_uid];
                        int tx_index_in_rx_stream = this.RxScntIndexInRxStream(rx_scnt_config, tx_stream_id);
                        if (-1 != tx_index_in_rx_stream)
                        {
                            rx_scnt_config.SetMapping(tx_entry.uid, tx_index_in_tx_stream, tx_index_in_rx_stream);
                        }
                    }
                }
            }
            return ret.Values.ToArray();
        }
    }
}
