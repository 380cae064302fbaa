using System;
using System.Collections.Generic;
using System.Net;
using CommonUse.APIDeclare;
using BrineTia;
using config.headers;

namespace Configuration
{
    /// <summary>
    /// One transmit stream of a port: its header fields (MAC, up to three VLAN tags, IPv4 or
    /// IPv6, TCP or UDP), payload, length control, error mode, hardware variation of the
    /// addresses and its rate (line rate with the frame gap, burst gap and burst size).
    /// </summary>
    [Serializable]
    public class TxEntry : ConfigBase
    {
        public enum PayloadType
        {
            All0, ByteIncreasing, ByteDecreasing, WordIncreasing, WordDecreasing, P0x55AA, P0x5555AAAA,
            P0x80810081, P0x01600161, P0x03200321, P0x06400641, Random, All1,

            ALL_0 = All0, INCREASE = ByteIncreasing, DECREASE = ByteDecreasing, WORD_INCREASE = WordIncreasing,
            WORD_DECREASE = WordDecreasing, WORD_55_AA = P0x55AA, WORD_5555_AAAA = P0x5555AAAA,
            BYTE_WORD_8081 = P0x80810081, BYTE_WORD_160161 = P0x01600161, BYTE_WORD_320321 = P0x03200321,
            BYTE_WORD_640641 = P0x06400641, RANDOM = Random, ALL_1 = All1,
        }

        /// <summary>Step length control uses the first 2..8 lengths of the port's length steps.</summary>
        public enum LengthStep
        {
            Step2, Step3, Step4, Step5, Step6, Step7, Step8,
            STEP_2 = Step2, STEP_3 = Step3, STEP_4 = Step4, STEP_5 = Step5, STEP_6 = Step6, STEP_7 = Step7, STEP_8 = Step8,
        }

        public enum LengthMode { Fix, Random, Increase, Decrease, Step, IMIX }

        public enum Error_Mode
        {
            NoError, CRCError, DribbleBits, AlignmentError, IPChecksErr,
            NO_ERR = NoError, CRC_ERR = CRCError, DIRBBLE_BIT = DribbleBits, ALIGN_ERR = AlignmentError, IPCS_ERR = IPChecksErr,
        }

        public enum Edit_State { Editable, NA, ReadOnlyGeneral, ReadOnlyAndGrayText, ReadOnlyAndGrayBack }

        public byte entry_index;
        /// <summary>The stream's X-ID under the name the counters, the flow wizard and the device read.</summary>
        public int stream_id { get { return xid; } set { xid = value; } }
        public uint to_uid;
        public string alias = string.Empty;
        public bool select = true;
        public bool null_entry;
        public int group;
        public bool enable_xtag = true;
        public int xid;
        public bool append_crc = true;
        public Error_Mode error_mode = Error_Mode.NoError;
        public PayloadType payload = PayloadType.All0;

        public LengthMode length_mode = LengthMode.Fix;
        public int packet_len = 60;
        public LengthStep length_step = LengthStep.Step2;

        /// <summary>Line rate in Mbps; gaps in bit times; loop_cnt is the burst size in frames.</summary>
        public double line_rate = 10;
        public ulong ifg = 96;
        public ulong ibg = 96;
        public int loop_cnt = 1;

        public byte[] da = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
        public byte[] sa = new byte[6];
        public bool[] enable_vlan = new bool[3];
        public ushort[] vid = new ushort[3];
        public bool enable_ipv4;
        public byte[] dipv4 = new byte[4];
        public byte[] sipv4 = new byte[4];
        public byte tos;
        public bool enable_ipv6;
        public byte[] dipv6 = new byte[16];
        public byte[] sipv6 = new byte[16];
        public bool enable_tcp;
        public ushort tcp_dport = 8000;
        public ushort tcp_sport = 8000;
        public bool enable_udp;
        public ushort udp_dport = 8000;
        public ushort udp_sport = 8000;

        /// <summary>Hardware variation (HV) of the addresses: mode 0 is off; limit is the count.</summary>
        public int da_vary_mode, sa_vary_mode, vid_vary_mode, dip_vary_mode, sip_vary_mode;
        public ushort da_vary_limit, sa_vary_limit, vid_vary_limit, dip_vary_limit, sip_vary_limit;

        /// <summary>The frame as the frame editor built it; null while the fields above make the frame.</summary>
        public ProtocolHeads heads;

        public TxEntry Clone()
        {
            TxEntry e = (TxEntry)this.MemberwiseClone();
            e.CopyArraysFrom(this);
            return e;
        }

        protected void CopyArraysFrom(TxEntry src)
        {
            da = (byte[])src.da.Clone(); sa = (byte[])src.sa.Clone();
            enable_vlan = (bool[])src.enable_vlan.Clone(); vid = (ushort[])src.vid.Clone();
            dipv4 = (byte[])src.dipv4.Clone(); sipv4 = (byte[])src.sipv4.Clone();
            dipv6 = (byte[])src.dipv6.Clone(); sipv6 = (byte[])src.sipv6.Clone();
            heads = src.heads == null ? null : src.heads.Clone();
        }

        /// <summary>
        /// The headers of the stream's frame: the edited ones, else Ethernet II made from the fields,
        /// with the fields (addresses, VLAN tags, IP, TCP/UDP) written into them.
        /// </summary>
        public ProtocolHeads GetHeads()
        {
            ProtocolHeads h = heads != null ? heads.Clone() : new ProtocolHeads();
            if (heads == null)
            {
                h.SetToDefault(da, sa, dipv4, sipv4, dipv6, sipv6, tcp_dport, tcp_sport, udp_dport, udp_sport);
                h.SetLayer2(proto.l2.ETHII);
            }
            h.packet_len = packet_len;
            if (h.GetVlan1Enabled() != enable_vlan[0]) h.SetVlan1(enable_vlan[0]);
            if (h.GetVlan2Enabled() != enable_vlan[1]) h.SetVlan2(enable_vlan[1]);
            if (h.GetVlan3Enabled() != enable_vlan[2]) h.SetVlan3(enable_vlan[2]);
            if (h.GetIPv4Enabled() != enable_ipv4) h.SetIPv4(enable_ipv4);
            if (h.GetIPv6Enabled() != enable_ipv6) h.SetIPv6(enable_ipv6);
            if (h.GetTCPEnabled() != enable_tcp) h.SetTCP(enable_tcp);
            if (h.GetUDPEnabled() != enable_udp) h.SetUDP(enable_udp);
            h.SetDA(GetDA()); h.SetSA(GetSA());
            h.SetVid1(vid[0]); h.SetVid2(vid[1]); h.SetVid3(vid[2]);
            h.SetDIPv4(GetDIPv4()); h.SetSIPv4(GetSIPv4()); h.SetDIPv6(GetDIPv6()); h.SetSIPv6(GetSIPv6());
            h.SetTCPDport(tcp_dport); h.SetTCPSport(tcp_sport); h.SetUDPDport(udp_dport); h.SetUDPSport(udp_sport);
            // The TOS as the fields' frame reads it: the code point with dscp, else the whole byte.
            Ip ip = h.GetLayer3Header() as Ip;
            if (ip != null) { ip.codepoint_ = new byte[] { tos }; ip.tos_arr_ = new int[] { tos >> 5, tos >> 4 & 1, tos >> 3 & 1, tos >> 2 & 1, tos >> 1 & 1, tos & 1 }; }
            return h;
        }

        /// <summary>
        /// The frame from the frame editor becomes the stream's; the fields take what its headers
        /// and bytes (frame) hold, and keep their values where it has no such header.
        /// </summary>
        public void SetFrame(ProtocolHeads value, byte[] frame)
        {
            heads = value;
            Array.Copy(frame, 0, da, 0, 6);
            Array.Copy(frame, 6, sa, 0, 6);
            enable_vlan = new bool[] { value.GetVlan1Enabled(), value.GetVlan2Enabled(), value.GetVlan3Enabled() };
            enable_ipv4 = value.GetIPv4Enabled(); enable_ipv6 = value.GetIPv6Enabled();
            enable_tcp = value.GetTCPEnabled(); enable_udp = value.GetUDPEnabled();
            Vlan v = value.GetVlanHeader() as Vlan;
            Ip ip = value.GetLayer3Header() as Ip;
            Ipv6 ipv6 = value.GetLayer3Header() as Ipv6;
            Tcp tcp = value.GetLayer4Header() as Tcp;
            Udp udp = value.GetLayer4Header() as Udp;
            if (v != null) vid = new ushort[] { (ushort)v.vlan1.vid, (ushort)v.vlan2.vid, (ushort)v.vlan3.vid };
            if (ip != null) { dipv4 = (byte[])ip.dip_.Clone(); sipv4 = (byte[])ip.sip_.Clone(); }
            if (ipv6 != null) { dipv6 = (byte[])ipv6.dest_.Clone(); sipv6 = (byte[])ipv6.src_.Clone(); }
            if (tcp != null) { tcp_dport = tcp.dp_; tcp_sport = tcp.sp_; }
            if (udp != null) { udp_dport = udp.dp_; udp_sport = udp.sp_; }
        }

        /// <summary>
        /// Default stream: broadcast DA, SA 00-22-A2-cid-bid-pid, addresses 192.168.bid.pid to
        /// 192.168.bid.1, fixed length 60 at the given line rate (capped at the port speed).
        /// </summary>
        public void SetToDefault(int index, double rate, uint speed)
        {
            dirty = true;
            entry_index = (byte)index;
            stream_id = index;
            xid = index;
            sa = new byte[] { 0x00, 0x22, 0xA2, (byte)cid, bid, pid };
            da = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
            sipv4 = new byte[] { 192, 168, bid, pid };
            dipv4 = new byte[] { 192, 168, bid, 1 };
            sipv6 = CommonUse.Helper_MAC.Mac_To_Link_Local_Address_EUI_64(sa);
            dipv6 = new byte[16];
            length_mode = LengthMode.Fix;
            packet_len = 60;
            line_rate = Math.Min(rate, speed);
        }

        /// <summary>
        /// A stream of the given port with the given addresses; a null address keeps the default.
        /// </summary>
        public static TxEntry GenNewTxEntry(int index, ushort cid, byte bid, byte pid, int card_type, string card_name,
            string pid_name, string port_tag, string port_name, PortProperty property, uint speed, double rate,
            byte[] da, byte[] sa, bool ipv4, byte[] dipv4, byte[] sipv4, bool ipv6, byte[] dipv6, byte[] sipv6,
            bool tcp, ushort tcp_dport, ushort tcp_sport, bool udp, ushort udp_dport, ushort udp_sport)
        {
            TxEntry e = new TxEntry();
            e.Init(cid, bid, pid, card_type, card_name, pid_name, port_tag, port_name);
            e.SetToDefault(index, rate, speed);
            if (da != null) e.SetDA(da, property);
            if (sa != null) e.SetSA(sa, property);
            e.SetIPv4(ipv4);
            if (dipv4 != null) e.SetDIPv4(dipv4, property);
            if (sipv4 != null) e.SetSIPv4(sipv4, property);
            e.SetIPv6(ipv6);
            if (dipv6 != null) e.SetDIPv6(dipv6);
            if (sipv6 != null) e.SetSIPv6(sipv6);
            e.SetTCP(tcp);
            e.SetTCPDport(tcp_dport);
            e.SetTCPSport(tcp_sport);
            e.SetUDP(udp);
            e.SetUDPDport(udp_dport);
            e.SetUDPSport(udp_sport);
            return e;
        }

        public void SetAlias(string value) { alias = value ?? string.Empty; }
        public void SetXTAG(bool value) { enable_xtag = value; }
        public void SetXID(int value) { xid = value; }
        public void SetVlan1(bool value) { enable_vlan[0] = value; }

        // Addresses of the wrong length are ignored.
        public void SetDA(byte[] value, PortProperty property) { if (value != null && value.Length == 6) da = (byte[])value.Clone(); }
        public void SetSA(byte[] value, PortProperty property) { if (value != null && value.Length == 6) sa = (byte[])value.Clone(); }
        public void SetDIPv4(byte[] value, PortProperty property) { if (value != null && value.Length == 4) dipv4 = (byte[])value.Clone(); }
        public void SetSIPv4(byte[] value, PortProperty property) { if (value != null && value.Length == 4) sipv4 = (byte[])value.Clone(); }
        public void SetDIPv6(byte[] value) { if (value != null && value.Length == 16) dipv6 = (byte[])value.Clone(); }
        public void SetSIPv6(byte[] value) { if (value != null && value.Length == 16) sipv6 = (byte[])value.Clone(); }
        public byte[] GetDA() { return (byte[])da.Clone(); }
        public byte[] GetSA() { return (byte[])sa.Clone(); }
        public byte[] GetDIPv4() { return (byte[])dipv4.Clone(); }
        public byte[] GetSIPv4() { return (byte[])sipv4.Clone(); }
        public byte[] GetDIPv6() { return (byte[])dipv6.Clone(); }
        public byte[] GetSIPv6() { return (byte[])sipv6.Clone(); }

        /// <summary>VLAN IDs are 12 bits; larger values are cut to 4095.</summary>
        public void SetVid1(int value, PortProperty property) { vid[0] = (ushort)Math.Min(Math.Max(value, 0), 4095); }
        public void SetVid2(ushort value) { vid[1] = Math.Min(value, (ushort)4095); }
        public void SetVid3(int value) { vid[2] = (ushort)Math.Min(Math.Max(value, 0), 4095); }
        public ushort GetVID1() { return vid[0]; }

        /// <summary>IPv4 and IPv6 exclude each other, and so do TCP and UDP.</summary>
        public void SetIPv4(bool value) { enable_ipv4 = value; if (value) enable_ipv6 = false; }
        public void SetIPv6(bool value) { enable_ipv6 = value; if (value) enable_ipv4 = false; }
        public void SetTCP(bool value) { enable_tcp = value; if (value) enable_udp = false; }
        public void SetUDP(bool value) { enable_udp = value; if (value) enable_tcp = false; }
        public bool GetIPv4Enabled() { return enable_ipv4; }
        public void SetTCPDport(ushort value) { tcp_dport = value; }
        public void SetTCPSport(ushort value) { tcp_sport = value; }
        public void SetUDPDport(ushort value) { udp_dport = value; }
        public void SetUDPSport(ushort value) { udp_sport = value; }
        public ushort GetUDPDP() { return udp_dport; }
        public ushort GetUDPSP() { return udp_sport; }

        /// <summary>
        /// An IPv4 destination outside the source's subnet is reached through the gateway, so the
        /// DA must be the gateway's MAC.
        /// </summary>
        public bool NeedGatewayMAC(IPAddress netmask)
        {
            if (!enable_ipv4)
                return false;
            return !CommonUse.Helper_IP.IsTheSameSubnet(new IPAddress(sipv4), new IPAddress(dipv4), netmask);
        }

        /// <summary>
        /// A fixed length is clamped to the port's MinPgLength..MaxPgLength; other modes keep the
        /// length as it was.
        /// </summary>
        public void SetLengthControl(int mode, int len, PortProperty property)
        {
            length_mode = (LengthMode)mode;
            if (length_mode == LengthMode.Fix)
            {
                len = Math.Min(len, (int)property.TxStream.MaxPgLength);
                packet_len = Math.Max(len, (int)property.TxStream.MinPgLength);
            }
        }

        /// <summary>
        /// The average frame length the rate is worked out with, plus the 4 CRC bytes: the fixed
        /// length, the middle of the port's random range, the mean of the used length steps, or the
        /// IMIX mean (4222 / 12 + 1).
        /// </summary>
        public double get_calc_rate_length(TxStreamConfig config, PortConfig port_cfg)
        {
            double len = packet_len;
            switch (length_mode)
            {
                case LengthMode.Random:
                case LengthMode.Increase:
                case LengthMode.Decrease:
                    len = (port_cfg.max_random_pktlen + port_cfg.min_random_pktlen) / 2;
                    break;
                case LengthMode.Step:
                    int n = (int)length_step + 2;
                    len = 0;
                    for (int i = 0; i < n; i++)
                        len += config.lengthStep[i];
                    len = (int)len / n;
                    break;
                case LengthMode.IMIX:
                    len = 4222 / 12 + 1;
                    break;
            }
            if (port_cfg.enable_random_len)
                len = (port_cfg.max_random_pktlen + port_cfg.min_random_pktlen) / 2;
            return len + 4;
        }

        /// <summary>
        /// Sets the rate corrected for the port speed; a rate that gives 0 frames per second at
        /// this length is raised to 1 fps.
        /// </summary>
        public void SetLineRate(double value, TxStreamConfig config, uint speed, PortConfig port_cfg)
        {
            uint length = (uint)get_calc_rate_length(config, port_cfg);
            line_rate = TxStreamConfig.CorrectInputLineRate(speed, value);
            if (RalteNor_StreamCal.RalteNor_CalPPSbyLineRate(line_rate, length) == 0)
                line_rate = Math.Round(RalteNor_StreamCal.RalteNor_CalLineRatebyPPS(1, length), 2);
        }

        /// <summary>
        /// Whether the cell of a column can be edited for this stream, given the port's abilities
        /// and settings; see GetEditState.
        /// </summary>
        public bool IsEditable(TxStreamConfig.ColType type, TxStreamConfig config, PortProperty property, PortConfig port_cfg)
        {
            return GetEditState(type, config, property, port_cfg) == Edit_State.Editable;
        }

        /// <summary>
        /// Columns a port cannot use are NA; the header fields of a null stream and the fields of a
        /// disabled header (VLAN, IP, TCP/UDP) are read-only; in manual rate control the gaps and
        /// frames are set and the rates read-only, in the other modes the other way round; the
        /// length steps only apply to step length control.
        /// </summary>
        public Edit_State GetEditState(TxStreamConfig.ColType type, TxStreamConfig config, PortProperty property, PortConfig port_cfg)
        {
            Property_TxStream p = property.TxStream;
            bool manual = config.TxRateCtrl == (byte)TxStreamConfig.E_TX_RATE_CTRL.RATE_MANUAL;
            switch (type)
            {
                case TxStreamConfig.ColType.NullStream:
                    return p.UseNullStream ? Edit_State.Editable : Edit_State.NA;
                case TxStreamConfig.ColType.HVMode_DA: case TxStreamConfig.ColType.HVRange_DA:
                    return !p.UseHV_DA ? Edit_State.NA : Header(true);
                case TxStreamConfig.ColType.HVMode_SA: case TxStreamConfig.ColType.HVRange_SA:
                    return !p.UseHV_SA ? Edit_State.NA : Header(true);
                case TxStreamConfig.ColType.HVMode_VID: case TxStreamConfig.ColType.HVRange_VID:
                    return !p.UseHV_VID ? Edit_State.NA : Header(enable_vlan[0]);
                case TxStreamConfig.ColType.HVMode_DIP: case TxStreamConfig.ColType.HVRange_DIP:
                    return !p.UseHV_DIP ? Edit_State.NA : Header(enable_ipv4);
                case TxStreamConfig.ColType.HVMode_SIP: case TxStreamConfig.ColType.HVRange_SIP:
                    return !p.UseHV_SIP ? Edit_State.NA : Header(enable_ipv4);
                case TxStreamConfig.ColType.EnableIPv6:
                    return p.UseIPv6 ? Header(true) : Edit_State.NA;
                case TxStreamConfig.ColType.DIPv6: case TxStreamConfig.ColType.SIPv6:
                    return p.UseIPv6 ? Header(enable_ipv6) : Edit_State.NA;
                case TxStreamConfig.ColType.DA: case TxStreamConfig.ColType.SA:
                case TxStreamConfig.ColType.EnableVLANL1: case TxStreamConfig.ColType.EnableIPv4:
                case TxStreamConfig.ColType.EnableTCP: case TxStreamConfig.ColType.EnableUDP:
                case TxStreamConfig.ColType.Payload: case TxStreamConfig.ColType.Error:
                    return Header(true);
                case TxStreamConfig.ColType.EnableVLANL2:
                    return Header(enable_vlan[0]);
                case TxStreamConfig.ColType.EnableVLANL3:
                    return Header(enable_vlan[1]);
                case TxStreamConfig.ColType.VID1: return Header(enable_vlan[0]);
                case TxStreamConfig.ColType.VID2: return Header(enable_vlan[1]);
                case TxStreamConfig.ColType.VID3: return Header(enable_vlan[2]);
                case TxStreamConfig.ColType.DIPv4: case TxStreamConfig.ColType.SIPv4:
                    return Header(enable_ipv4);
                case TxStreamConfig.ColType.TCPDP: case TxStreamConfig.ColType.TCPSP:
                    return Header(enable_tcp);
                case TxStreamConfig.ColType.UDPDP: case TxStreamConfig.ColType.UDPSP:
                    return Header(enable_udp);
                case TxStreamConfig.ColType.XID:
                    return enable_xtag ? Edit_State.Editable : Edit_State.ReadOnlyAndGrayText;
                case TxStreamConfig.ColType.LengthStep:
                    return length_mode == LengthMode.Step ? Edit_State.Editable : Edit_State.ReadOnlyAndGrayText;
                case TxStreamConfig.ColType.Length:
                    return port_cfg.enable_random_len ? Edit_State.ReadOnlyAndGrayText : Edit_State.Editable;
                case TxStreamConfig.ColType.LineRate: case TxStreamConfig.ColType.Utilization: case TxStreamConfig.ColType.PPS:
                    return manual ? Edit_State.ReadOnlyAndGrayText : Edit_State.Editable;
                case TxStreamConfig.ColType.IFG: case TxStreamConfig.ColType.IBG: case TxStreamConfig.ColType.Frames:
                    return manual ? Edit_State.Editable : Edit_State.ReadOnlyAndGrayText;
                default:
                    return Edit_State.Editable;
            }
        }

        private Edit_State Header(bool enabled)
        {
            if (null_entry)
                return Edit_State.ReadOnlyAndGrayBack;
            return enabled ? Edit_State.Editable : Edit_State.ReadOnlyAndGrayText;
        }

        /// <summary>
        /// The frame without CRC: the edited headers (GetHeads) and the payload, or the Ethernet
        /// header, the enabled VLAN tags, the IPv4 or IPv6 header,
        /// the TCP or UDP header, then the payload pattern up to length bytes. With dscp the TOS
        /// byte is a DiffServ code point and is shifted into the upper six bits.
        /// </summary>
        public byte[] BuildFrame(int length, bool dscp, out int header_len)
        {
            if (heads != null)
            {
                // The edited headers, then the payload pattern.
                ProtocolHeads h = GetHeads();
                header_len = h.GetProtocolHeadLength();
                byte[] pad = new byte[Math.Max(length, header_len)];
                GenPayload(pad.Length - header_len).CopyTo(pad, header_len);
                return h.GenFrame(length, false, dscp, pad, true);
            }
            List<byte> f = new List<byte>();
            f.AddRange(da);
            f.AddRange(sa);
            for (int i = 0; i < 3 && enable_vlan[i]; i++)
            {
                AddWord(f, 0x8100);
                AddWord(f, vid[i]);
            }
            byte proto = (byte)(enable_tcp ? 6 : enable_udp ? 17 : 253);
            int l4_len = enable_tcp ? 20 : enable_udp ? 8 : 0;
            int ip_start = f.Count + 2;
            if (enable_ipv4)
            {
                AddWord(f, 0x0800);
                int total = Math.Max(length - ip_start, 20 + l4_len);
                f.AddRange(new byte[] { 0x45, dscp ? (byte)(tos << 2) : tos, (byte)(total >> 8), (byte)total, 0, 0, 0, 0, 64, proto, 0, 0 });
                f.AddRange(sipv4);
                f.AddRange(dipv4);
                ushort sum = IPv4Checksum(f, ip_start);
                f[ip_start + 10] = (byte)(sum >> 8);
                f[ip_start + 11] = (byte)sum;
            }
            else if (enable_ipv6)
            {
                AddWord(f, 0x86DD);
                int payload_len = Math.Max(length - ip_start - 40, l4_len);
                byte tc = dscp ? (byte)(tos << 2) : tos;
                f.AddRange(new byte[] { (byte)(0x60 | (tc >> 4)), (byte)(tc << 4), 0, 0, (byte)(payload_len >> 8), (byte)payload_len, proto, 64 });
                f.AddRange(sipv6);
                f.AddRange(dipv6);
            }
            else
            {
                AddWord(f, 0x88B5);   // local experimental EtherType
            }
            if (enable_ipv4 || enable_ipv6)
            {
                int l4_start = f.Count;
                if (enable_tcp)
                {
                    AddWord(f, tcp_sport); AddWord(f, tcp_dport);
                    f.AddRange(new byte[] { 0, 0, 0, 0, 0, 0, 0, 0, 0x50, 0x02, 0xFF, 0xFF, 0, 0, 0, 0 });
                }
                else if (enable_udp)
                {
                    int udp_len = Math.Max(length - l4_start, 8);
                    AddWord(f, udp_sport); AddWord(f, udp_dport); AddWord(f, (ushort)udp_len); AddWord(f, 0);
                }
            }
            header_len = f.Count;
            f.AddRange(GenPayload(Math.Max(length - f.Count, 0)));
            return f.ToArray();
        }

        private static void AddWord(List<byte> f, ushort value)
        {
            f.Add((byte)(value >> 8));
            f.Add((byte)value);
        }

        private static ushort IPv4Checksum(List<byte> f, int start)
        {
            uint sum = 0;
            for (int i = start; i < start + 20; i += 2)
                sum += (uint)((f[i] << 8) | f[i + 1]);
            while ((sum >> 16) != 0)
                sum = (sum & 0xFFFF) + (sum >> 16);
            return (ushort)~sum;
        }

        /// <summary>
        /// The payload pattern, e.g. ByteIncreasing gives 00 01 02 .., P0x55AA gives 55 AA 55 AA ..,
        /// P0x80810081 gives 00 80 00 81 ...
        /// </summary>
        public byte[] GenPayload(int length)
        {
            byte[] p = new byte[length];
            Random rnd = new Random(stream_id);
            for (int i = 0; i < length; i++)
            {
                int w = i / 2;
                bool hi = i % 2 == 0;
                switch (payload)
                {
                    case PayloadType.All1: p[i] = 0xFF; break;
                    case PayloadType.ByteIncreasing: p[i] = (byte)i; break;
                    case PayloadType.ByteDecreasing: p[i] = (byte)(0xFF - i); break;
                    case PayloadType.WordIncreasing: p[i] = hi ? (byte)(w >> 8) : (byte)w; break;
                    case PayloadType.WordDecreasing: p[i] = hi ? (byte)((0xFFFF - w) >> 8) : (byte)(0xFFFF - w); break;
                    case PayloadType.P0x55AA: p[i] = hi ? (byte)0x55 : (byte)0xAA; break;
                    case PayloadType.P0x5555AAAA: p[i] = (i % 4) < 2 ? (byte)0x55 : (byte)0xAA; break;
                    case PayloadType.P0x80810081: p[i] = hi ? (byte)0 : (byte)(0x80 + (w % 2)); break;
                    case PayloadType.P0x01600161: p[i] = hi ? (byte)0x01 : (byte)(0x60 + (w % 2)); break;
                    case PayloadType.P0x03200321: p[i] = hi ? (byte)0x03 : (byte)(0x20 + (w % 2)); break;
                    case PayloadType.P0x06400641: p[i] = hi ? (byte)0x06 : (byte)(0x40 + (w % 2)); break;
                    case PayloadType.Random: p[i] = (byte)rnd.Next(256); break;
                    default: p[i] = 0; break;
                }
            }
            return p;
        }
    }
}
