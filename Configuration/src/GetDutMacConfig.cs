/*
 * Holds the settings for asking DUTs for their MAC addresses, in three parts: global request
 * settings, one entry per DUT, and a per-port list that joins them. Each entry stores a source
 * MAC, a source IPv4 and a DUT IPv4, and its defaults are built from the port's cid, bid and pid.
 * The port config creates entries through NewDut, which copies the port identity into an entry
 * before defaulting it. Entries can also be built from a TxStreamConfig, one per stream entry.
 * Each class's Clone copies its entry arrays and lists, so a copy shares no arrays or entries with
 * its source.
 */
using System.Linq;

namespace Configuration
{
    #region 全局项配置
    [System.Serializable]
    public class GetDutMacConfig_Global : ConfigBase
    {
        const int MAJOR_VERSION = 0;
        const int MINOR_VERSION = 0;
        System.Version version = new System.Version(MAJOR_VERSION, MINOR_VERSION);

        public GetDutMacConfig_Global Clone()
        {
            GetDutMacConfig_Global value = new GetDutMacConfig_Global();

            value.version = this.version;

            value.count          = this.count         ;
            value.timeout        = this.timeout       ;
            value.interval       = this.interval      ;
            value.packet_length  = this.packet_length ;

            return value;
        }
        public override void SetToDefault()
        {
            count          = 4   ;
            timeout        = 1000;
            interval       = 200 ;
            packet_length  = 60  ;
        }


        public ushort count          = 4   ;
        public uint   timeout        = 1000;
        public uint   interval       = 200 ;
        public ushort packet_length  = 60  ;

        /// <summary>
        /// Reads the stored version before replacing it, so the switch sees the version the object
        /// was loaded with. None of the listed cases changes a setting; only the version moves to
        /// the current value.
        /// </summary>
        public void Compatibility_Process()
        {
            string version = this.version.ToString();

            this.version = new System.Version(MAJOR_VERSION, MINOR_VERSION);

            switch (version)
            {
                case "1.0": //to currently version 
                case "2.0": //to currently version 
                case "3.0": //to currently version 
                    break;
                default:
                    break;
            }
        }
    }
    #endregion

    #region 端口项配置
    [System.Serializable]
    public class GetDutMacConfig_PerDut : ConfigBase
    {
        const int MAJOR_VERSION = 2;
        const int MINOR_VERSION = 0;
        System.Version version = new System.Version(MAJOR_VERSION, MINOR_VERSION);

        /// <summary>指示当前端口是否选中</summary>
        public bool   select;

        public GetDutMacConfig_PerDut Clone()
        {
            GetDutMacConfig_PerDut value = new GetDutMacConfig_PerDut();

            value.version = this.version;

            value.cid     = this.cid    ;
            value.bid     = this.bid    ;
            value.pid     = this.pid    ;

            // Clone carries over the port identity and the dirty flag along with the addresses, so
            // a cloned entry still belongs to the same port.
            value.dirty   = this.dirty  ;

	        value.CardType= this.CardType;
			value.CardName= this.CardName;
			value.PortTag = this.PortTag ;
			value.PortName= this.PortName;

            value.select  = this.select ;

            // Arrays are copied only when present, so a null address stays null in the clone
            // instead of throwing.
            if(this.sa  != null) { value.sa  = (byte[]) this.sa .Clone(); }
            if(this.sip != null) { value.sip = (byte[]) this.sip.Clone(); }
            if(this.dip != null) { value.dip = (byte[]) this.dip.Clone(); }

            return value;
        }
        public override void SetToDefault()
        {
            this.dirty  = true;

            this.select = true;

            this.sa  = new byte[] {0x0, 0x22, 0xA2, (byte)cid, bid, pid};
            this.sip = new byte[] {192, 168,  bid, pid};
            this.dip = new byte[] {192, 168,  bid,   1};
        }

        public byte[] sa  ;     //源MAC
        public byte[] sip ;     //源IP
        public byte[] dip ;     //目的IP

        public void Compatibility_Process()
        {
            string version = this.version.ToString();

            this.version = new System.Version(MAJOR_VERSION, MINOR_VERSION);

            switch (version)
            {
                // Data saved as version 1.0 gets its source MAC and source IP rebuilt from the
                // port ids. The DUT IP is kept as stored.
                case "1.0":
                    sa    = new byte[] { 0x0, 0x22, 0xA2, (byte)this.cid, this.bid, this.pid };
                    sip   = new byte[] { 192, 168, this.bid, this.pid };
                    break;
                case "2.0":
                    break;
                case "3.0": //to currently version 
                    break;
                default:
                    break;
            }
        }

        public GetDutMacConfig_PerDut() {}

        public byte[] GetSA() { return (byte[]) this.sa.Clone(); }
        public byte[] GetSIPv4() { return (byte[])this.sip.Clone(); }
        public byte[] GetDIPv4() { return (byte[])this.dip.Clone(); }
        /// <summary>
        /// The setters silently ignore null or wrong-length input: 6 bytes for the MAC, 4 for each
        /// IPv4. In that case the previous value stays.
        /// </summary>
        public void SetSA(byte[] value) { if (value == null || value.Length != 6) { return; } this.sa = (byte[])value.Clone(); }
        public void SetSIPv4(byte[] value) { if (value == null || value.Length != 4) { return; } this.sip = (byte[])value.Clone(); }
        public void SetDIPv4(byte[] value) { if (value == null || value.Length != 4) { return; } this.dip = (byte[])value.Clone(); }
        /// <summary>
        /// Compares byte by byte, so it is true only when the stored DUT IP and the given address
        /// have the same length and the same bytes.
        /// </summary>
        public bool CompareDutIP(byte[] dut_ip) { return this.dip.SequenceEqual(dut_ip); }
    }
    #endregion
    #region 端口配置
    /// <summary>
    /// One port's list of DUT addresses whose MAC is asked for, with the request settings.
    /// </summary>
    [System.Serializable]
    public class GetDutMacConfig : ConfigBase
    {
        public System.Collections.Generic.List<GetDutMacConfig_PerDut> dut_ips = new System.Collections.Generic.List<GetDutMacConfig_PerDut>();

        public ushort count          = 4   ;
        public uint   timeout        = 1000;
        public uint   interval       = 200 ;
        public ushort packet_length  = 60  ;

        /// <summary>
        /// Setting a larger count appends defaulted entries; a smaller one cuts from the end.
        /// </summary>
        public int Count
        {
            get { return dut_ips.Count; }
            set
            {
                // The Count > 0 guard lets a negative value empty the list without calling
                // RemoveAt on an empty list. Growing from 2 to 5 appends three defaulted entries.
                while (dut_ips.Count > value && dut_ips.Count > 0) { dut_ips.RemoveAt(dut_ips.Count - 1); }
                while (dut_ips.Count < value) { dut_ips.Add(NewDut()); }
            }
        }

        private GetDutMacConfig_PerDut NewDut()
        {
            GetDutMacConfig_PerDut dut = new GetDutMacConfig_PerDut();
            // Init runs before SetToDefault so that the default addresses come from this port's
            // ids.
            dut.Init(cid, bid, pid, CardType, CardName, pidName, PortTag, PortName);
            dut.SetToDefault();
            return dut;
        }

        public GetDutMacConfig Clone()
        {
            // MemberwiseClone copies the settings and the port identity. The list is then replaced
            // with cloned entries, so editing the copy never changes this config's entries.
            GetDutMacConfig value = (GetDutMacConfig)this.MemberwiseClone();
            value.dut_ips = dut_ips.ConvertAll(n => n.Clone());
            return value;
        }

        public override void SetToDefault()
        {
            dirty = true;
            dut_ips.Clear();
            count = 4; timeout = 1000; interval = 200; packet_length = 60;
        }

        public void SelectAll()
        {
            foreach (GetDutMacConfig_PerDut dut in dut_ips) { dut.select = true; }
        }

        public void CopyConfigFrom(GetDutMacConfig config)
        {
            // Only the entries and the four request settings are taken from the source; this
            // port's own identity fields are kept.
            dut_ips = config.dut_ips.ConvertAll(n => n.Clone());
            count = config.count; timeout = config.timeout; interval = config.interval; packet_length = config.packet_length;
            dirty = true;
        }

        /// <summary>
        /// One DUT per stream, addressed from the stream's SA, SIP and DIP.
        /// </summary>
        public void CopyConfigFrom(TxStreamConfig config)
        {
            dut_ips.Clear();
            foreach (TxEntry entry in config.Entries)
            {
                // Each entry starts with this port's defaults. Any stream address of the wrong
                // length is ignored by the setter, so that default stays in place.
                GetDutMacConfig_PerDut dut = NewDut();
                dut.SetSA(entry.GetSA());
                dut.SetSIPv4(entry.GetSIPv4());
                dut.SetDIPv4(entry.GetDIPv4());
                dut_ips.Add(dut);
            }
            dirty = true;
        }
    }
    #endregion
}
