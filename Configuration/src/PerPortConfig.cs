/*
 * Gathers every configuration part of one port and handles them as one. InitConfig names the port
 * and creates the parts, SetToDefault and SetNullConfigToDefault fill them, Clone copies them
 * deeply, and Dirty reads or sets the change flag across all of them. Parts is the list that the
 * flag and the compatibility pass walk, so a new part field has to be added there and in
 * CreateNullParts, Clone, SetToDefault and SetNullConfigToDefault alike. The whole object is
 * written with BinaryFormatter to a per-port file. LoadLastConfigFromFile reads it back, checks
 * the card type, and upgrades and completes the read copy before taking its fields.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using BrineTia;

namespace Configuration
{
    /// <summary>
    /// Every configuration of one port. The parts are fields so that forms can hand them back by
    /// ref. The last configuration of a port is kept in Config\Port_cid_bid_pid.cfg.
    /// </summary>
    [Serializable]
    public class PerPortConfig : ConfigBase
    {
        private const int MAJOR_VERSION = 1;
        private const int MINOR_VERSION = 0;
        /// <summary>
        /// This field is private, so it is serialized with the object but never copied across by
        /// the reflection loop in LoadLastConfigFromFile; Compatibility_Process resets it to the
        /// current values.
        /// </summary>
        private System.Version version = new System.Version(MAJOR_VERSION, MINOR_VERSION);

        public TxStreamConfig TxStream;
        public PortConfig PortConfig;
        public SCntConfig SCnt;
        public CaptureConfig Capture;
        public MediaTypeConfig MediaType;
        public ArpConfig ARP;
        public PingIPv4Config PingIpv4;
        public PingIPv6Config PingIpv6;
        public Dhcpv4ClientConfig Dhcpv4Client;
        public Dhcpv6ClientConfig Dhcpv6Client;
        public Dhcpv4ServerConfig Dhcpv4Server;
        public Dhcpv6ServerConfig Dhcpv6Server;
        public GroupIDConfig Group;
        public PerPortChartConfig Chart;
        public GetDutMacConfig GetDutMac;
        public LoopbackConfig Loopback;
        public TrafficFlowPortOverViewConfig PortOverView;
        public PerPortRouterNatConfig RouterNat;
        public PerPortRouterNatStreamConfig RouterNatStream;
        public PerPortSendMessageConfig SendMessage;
        public TxScntConfig TxScnt;
        public RxScntConfig_General RxScnt_General;
        public RxScntConfig_XTAG RxScnt_XTAG;
        public DutClockTestConfig DutClockTest;
        public PhyConfig Phy;
        public LowRateTxConfig LowRateTx;
        public OSCClockConfig Osc;

        /// <summary>
        /// Built anew on every read, so it always holds the current field values. Entries can be
        /// null before CreateNullParts runs, and every user of the list skips them.
        /// </summary>
        private ConfigBase[] Parts
        {
            get
            {
                return new ConfigBase[] { TxStream, PortConfig, SCnt, Capture, MediaType, ARP, PingIpv4, PingIpv6, Dhcpv4Client,
                    Dhcpv6Client, Dhcpv4Server, Dhcpv6Server, Group, Chart, GetDutMac, Loopback, PortOverView, RouterNat,
                    RouterNatStream, SendMessage, TxScnt, RxScnt_General, RxScnt_XTAG, DutClockTest, Phy, LowRateTx, Osc };
            }
        }

        /// <summary>True while any part has changes not yet applied; setting it sets every part.</summary>
        public bool Dirty
        {
            get
            {
                // One changed part is enough for the whole port to count as changed; with every
                // part null the result is false.
                foreach (ConfigBase c in Parts)
                    if (c != null && c.dirty) return true;
                return false;
            }
            set
            {
                // Null parts are skipped, so setting the flag before the parts exist does not
                // reach them.
                foreach (ConfigBase c in Parts)
                    if (c != null) c.dirty = value;
            }
        }

        /// <summary>Names the port and creates every part, each named after the port.</summary>
        public void InitConfig(ushort cid, byte bid, byte pid, int card_type, string card_name, string pid_name, string port_tag, string port_name)
        {
            // Init has to run first, because CreateNullParts names each new part from the identity
            // Init stores.
            Init(cid, bid, pid, card_type, card_name, pid_name, port_tag, port_name);
            CreateNullParts();
        }

        /// <summary>
        /// Returns an existing part untouched and only builds a missing one, copying this port's
        /// identity into it, so that identity must already be set.
        /// </summary>
        private T Part<T>(T part) where T : ConfigBase, new()
        {
            if (part != null)
                return part;
            T p = new T();
            p.Init(cid, bid, pid, CardType, CardName, pidName, PortTag, PortName);
            return p;
        }

        private void CreateNullParts()
        {
            // Each result is assigned back to its field, because Part hands back a new object only
            // when the field is null.
            TxStream = Part(TxStream); PortConfig = Part(PortConfig); SCnt = Part(SCnt); Capture = Part(Capture);
            MediaType = Part(MediaType); ARP = Part(ARP); PingIpv4 = Part(PingIpv4); PingIpv6 = Part(PingIpv6);
            Dhcpv4Client = Part(Dhcpv4Client); Dhcpv6Client = Part(Dhcpv6Client); Dhcpv4Server = Part(Dhcpv4Server);
            Dhcpv6Server = Part(Dhcpv6Server); Group = Part(Group); Chart = Part(Chart); GetDutMac = Part(GetDutMac);
            Loopback = Part(Loopback); PortOverView = Part(PortOverView); RouterNat = Part(RouterNat);
            RouterNatStream = Part(RouterNatStream); SendMessage = Part(SendMessage); TxScnt = Part(TxScnt);
            RxScnt_General = Part(RxScnt_General); RxScnt_XTAG = Part(RxScnt_XTAG); DutClockTest = Part(DutClockTest);
            Phy = Part(Phy); LowRateTx = Part(LowRateTx); Osc = Part(Osc);
        }

        public PerPortConfig Clone()
        {
            // MemberwiseClone leaves every part shared with the original. Each part is then
            // replaced by its own Clone, so editing the copy leaves this object unchanged; a null
            // part stays null through ?.
            PerPortConfig c = (PerPortConfig)this.MemberwiseClone();
            c.TxStream = TxStream?.Clone(); c.PortConfig = PortConfig?.Clone(); c.SCnt = SCnt?.Clone(); c.Capture = Capture?.Clone();
            c.MediaType = MediaType?.Clone(); c.ARP = ARP?.Clone(); c.PingIpv4 = PingIpv4?.Clone(); c.PingIpv6 = PingIpv6?.Clone();
            c.Dhcpv4Client = Dhcpv4Client?.Clone(); c.Dhcpv6Client = Dhcpv6Client?.Clone(); c.Dhcpv4Server = Dhcpv4Server?.Clone();
            c.Dhcpv6Server = Dhcpv6Server?.Clone(); c.Group = Group?.Clone(); c.Chart = Chart?.Clone(); c.GetDutMac = GetDutMac?.Clone();
            c.Loopback = Loopback?.Clone(); c.PortOverView = PortOverView?.Clone(); c.RouterNat = RouterNat?.Clone();
            c.RouterNatStream = RouterNatStream?.Clone(); c.SendMessage = SendMessage?.Clone(); c.TxScnt = TxScnt?.Clone();
            c.RxScnt_General = RxScnt_General?.Clone(); c.RxScnt_XTAG = RxScnt_XTAG?.Clone(); c.DutClockTest = DutClockTest?.Clone();
            c.Phy = Phy?.Clone(); c.LowRateTx = LowRateTx?.Clone(); c.Osc = Osc?.Clone();
            return c;
        }

        /// <summary>Every part to its defaults for a port of this speed (Mbps) and kind.</summary>
        public override void SetToDefault(uint speed, PortProperty property)
        {
            // Missing parts are created first, so none of the calls below meets a null.
            CreateNullParts();
            TxStream.SetToDefault(speed, property, PortConfig);
            PortConfig.SetToDefault(speed, property);
            SCnt.SetToDefault(property);
            // Runs after SCnt.SetToDefault, so what PortConfig carries into SCnt is not
            // overwritten by SCnt's own defaults. Because SCnt is passed by ref, the call may also
            // replace the field's object.
            PortConfig.TansferToScntConfig(ref SCnt);
            Capture.SetToDefault(property);
            MediaType.SetToDefault(property);
            ARP.SetToDefault(property);
            DutClockTest.SetToDefault(property);
            PortOverView.SetToDefault(property);
            Phy.SetToDefault(property);
            // These parts have defaults that do not depend on the port's speed.
            foreach (ConfigBase c in new ConfigBase[] { PingIpv4, PingIpv6, Dhcpv4Client, Dhcpv6Client, Dhcpv4Server, Dhcpv6Server, Group,
                                                        Chart, GetDutMac, Loopback, RouterNat, RouterNatStream, SendMessage, TxScnt,
                                                        RxScnt_General, RxScnt_XTAG, LowRateTx, Osc })
                c.SetToDefault();
            // Set last, so every part, including those just created, is flagged as changed.
            Dirty = true;
        }

        public void LoadDefaultConfig(uint speed, PortProperty property)
        {
            SetToDefault(speed, property);
        }

        /// <summary>Parts missing from an older file are created and given their defaults.</summary>
        public void SetNullConfigToDefault(ushort cid, byte bid, byte pid, uint speed, PortProperty property)
        {
            // A full default configuration is built for the port, and its parts are taken only
            // where this object's field is null, so parts read from a file keep their values. The
            // card type and names come from this object, while cid, bid and pid come from the
            // arguments. The defaults object is dropped afterwards, so the parts taken from it are
            // not shared.
            PerPortConfig defaults = new PerPortConfig();
            defaults.InitConfig(cid, bid, pid, CardType, CardName, pidName, PortTag, PortName);
            defaults.SetToDefault(speed, property);
            TxStream = TxStream ?? defaults.TxStream; PortConfig = PortConfig ?? defaults.PortConfig; SCnt = SCnt ?? defaults.SCnt;
            Capture = Capture ?? defaults.Capture; MediaType = MediaType ?? defaults.MediaType; ARP = ARP ?? defaults.ARP;
            PingIpv4 = PingIpv4 ?? defaults.PingIpv4; PingIpv6 = PingIpv6 ?? defaults.PingIpv6; Dhcpv4Client = Dhcpv4Client ?? defaults.Dhcpv4Client;
            Dhcpv6Client = Dhcpv6Client ?? defaults.Dhcpv6Client; Dhcpv4Server = Dhcpv4Server ?? defaults.Dhcpv4Server;
            Dhcpv6Server = Dhcpv6Server ?? defaults.Dhcpv6Server; Group = Group ?? defaults.Group; Chart = Chart ?? defaults.Chart;
            GetDutMac = GetDutMac ?? defaults.GetDutMac; Loopback = Loopback ?? defaults.Loopback; PortOverView = PortOverView ?? defaults.PortOverView;
            RouterNat = RouterNat ?? defaults.RouterNat; RouterNatStream = RouterNatStream ?? defaults.RouterNatStream;
            SendMessage = SendMessage ?? defaults.SendMessage; TxScnt = TxScnt ?? defaults.TxScnt; RxScnt_General = RxScnt_General ?? defaults.RxScnt_General;
            RxScnt_XTAG = RxScnt_XTAG ?? defaults.RxScnt_XTAG; DutClockTest = DutClockTest ?? defaults.DutClockTest; Phy = Phy ?? defaults.Phy;
            LowRateTx = LowRateTx ?? defaults.LowRateTx; Osc = Osc ?? defaults.Osc;
        }

        /// <summary>
        /// The parts are brought up to date only with the port's property; AllConfig passes null
        /// while loading, before the ports are known, and the controller calls again with it.
        /// </summary>
        public override void Compatibility_Process(PortProperty portProperty)
        {
            // The version is updated even when portProperty is null, so an object loaded by
            // AllConfig already carries it before the second call.
            version = new System.Version(MAJOR_VERSION, MINOR_VERSION);
            if (portProperty == null)
                return;
            // Null parts are passed over; SetNullConfigToDefault is what fills them.
            foreach (ConfigBase c in Parts)
                if (c != null) c.Compatibility_Process(portProperty);
        }

        /// <summary>
        /// The streams have to be sent to the device again when a port setting they are built with
        /// changes: random length and its range, the Tx X-Tag offset, UDF mode or Tx DI.
        /// </summary>
        public bool CheckNeedToReApplyTxStream(PortConfig new_cfg, PortProperty property)
        {
            PortConfig old = PortConfig;
            // If either side is missing there is nothing to compare, and this counts as a change.
            if (old == null || new_cfg == null)
                return true;
            // Any one differing field is enough. Changes to other PortConfig fields never cause a
            // re-send from here.
            return old.enable_random_len != new_cfg.enable_random_len || old.soft_random_len != new_cfg.soft_random_len
                || old.min_random_pktlen != new_cfg.min_random_pktlen || old.max_random_pktlen != new_cfg.max_random_pktlen
                || old.tx_xtag_offset != new_cfg.tx_xtag_offset || old.udf_mode != new_cfg.udf_mode
                || old.append_tx_di != new_cfg.append_tx_di;
        }

        private string LastConfigFileName
        {
            // For example, cid 1, bid 2 and pid 3 give Config\Port_1_2_3.cfg under the
            // application's start-up folder.
            get { return Path.Combine(Application.StartupPath, "Config", string.Format("Port_{0}_{1}_{2}.cfg", cid, bid, pid)); }
        }

        /// <summary>Saves the configuration as the port's last one; nothing is written without the Config folder.</summary>
        public void SaveLastConfigToFile()
        {
            string file_name = LastConfigFileName;
            if (!Directory.Exists(Path.GetDirectoryName(file_name)))
                return;
            // FileMode.Create empties an existing file before writing. The whole object graph is
            // serialized, every part included, so each part type has to be serializable.
            using (FileStream fs = new FileStream(file_name, FileMode.Create, FileAccess.Write))
            {
                try
                {
                    // An exception during serialization is caught and ignored, so the caller is
                    // never told whether the save worked.
                    new BinaryFormatter().Serialize(fs, this);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Takes the port's last configuration when there is one saved for the same kind of card;
        /// parts it lacks get their defaults.
        /// </summary>
        public bool LoadLastConfigFromFile(uint speed, PortProperty property)
        {
            string file_name = LastConfigFileName;
            if (!File.Exists(file_name))
                return false;
            // Stays null when reading throws or when the file holds something other than a
            // PerPortConfig, since as returns null then.
            PerPortConfig last = null;
            using (FileStream fs = new FileStream(file_name, FileMode.Open, FileAccess.Read))
            {
                try
                {
                    last = new BinaryFormatter().Deserialize(fs) as PerPortConfig;
                }
                catch (Exception)
                {
                }
            }
            // A file saved for another card type is refused, and this object is left unchanged.
            if (last == null || last.CardType != CardType)
                return false;
            // The read copy is upgraded and then completed with this port's defaults before any
            // field is taken, so no null part reaches this object.
            last.Compatibility_Process(property);
            last.SetNullConfigToDefault(cid, bid, pid, speed, property);
            // Copies every public field by reference from the read copy: the parts and any public
            // fields ConfigBase declares. This stays the same instance, so code already holding it
            // sees the loaded values.
            foreach (System.Reflection.FieldInfo f in typeof(PerPortConfig).GetFields())
                f.SetValue(this, f.GetValue(last));
            return true;
        }
    }
}
