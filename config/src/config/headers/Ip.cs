/*
 * Builds and parses an IPv4 header with options for a header chain kept in ProtocolHeads. getData
 * lays out the 20 fixed bytes and the padded options, takes the total length from the payload
 * length the base class reports, and writes the checksum last. setData decodes the same fields,
 * rebuilds the option list, then links and parses the next header chosen by the protocol byte.
 * payload_types maps protocol numbers to header classes and is shared with the IPv6 header;
 * SetPayload and SetProtocolFlagByTypeName keep the protocol byte and the following header in
 * step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FrameGenerate;

namespace config.headers
{
    /// <summary>
    /// IPv4 header (RFC 791) with options. The TOS byte carries the DSCP when enable_dscp is set,
    /// else the precedence and TOS bits of tos_arr_.
    /// </summary>
    [Serializable]
    public class Ip : protocol_head_base
    {
        /// <summary>
        /// One IPv4 option: type, length byte (2 + value bytes; 0 for the one-byte options 0 and
        /// 1) and value.
        /// </summary>
        [Serializable]
        public class IpTlv
        {
            /// <summary>
            /// Types 0 and 1 are one-byte options: OptionBytes writes only the type byte for them,
            /// and any other type also gets a length byte and its value.
            /// </summary>
            public byte type = 1;
            public byte length = 0;
            public byte[] value = new byte[0];

            public string getValueString()
            {
                // Uppercase hex with no separators; an empty value gives an empty string.
                return BitConverter.ToString(value).Replace("-", "");
            }

            public void setValueString(string s)
            {
                value = HexToBytes(s);
                // Keeps length in step with the value: type 7 with 3 value bytes gives 5, while
                // types 0 and 1 give 0. OptionBytes recomputes the length byte from the value, so
                // this field does not reach the frame.
                length = (byte)(type <= 1 ? 0 : 2 + value.Length);
            }
        }

        public byte[] sip_ = new byte[4];
        public byte[] dip_ = new byte[4];
        /// <summary>
        /// Written as-is into the Protocol byte; setData changes it only through SetPayload, so
        /// parsing without heads leaves it as it was.
        /// </summary>
        public byte protocol = (byte)IPHeadProtocol.Reserved;
        /// <summary>DSCP, 6 bits.</summary>
        public byte[] codepoint_ = new byte[1];
        /// <summary>precedence (0..7), delay, throughput, reliability, cost, reserved.</summary>
        public int[] tos_arr_ = new int[6];
        /// <summary>DF, MF.</summary>
        public int[] frag_arr_ = new int[2];
        public int frag_off_ = 0;
        public int ident_ = 0;
        public int ttl_ = 64;
        public List<IpTlv> tlvs = new List<IpTlv>();

        public override string ProtocolName()
        {
            return "IPv4";
        }

        public override void setToDefault(byte[] da = null, byte[] sa = null, byte[] dipv4 = null, byte[] sipv4 = null,
            byte[] dipv6 = null, byte[] sipv6 = null, ushort tcp_dp = 0, ushort tcp_sp = 0, ushort udp_dp = 0, ushort udp_sp = 0)
        {
            // Only the addresses that are given are replaced, and the protocol is reset to
            // Reserved so no next protocol is selected.
            if (dipv4 != null) ProtocolHeads.SetValueToByteArray(ref dip_, dipv4);
            if (sipv4 != null) ProtocolHeads.SetValueToByteArray(ref sip_, sipv4);
            protocol = (byte)IPHeadProtocol.Reserved;
        }

        public static byte[] HexToBytes(string s)
        {
            // Null becomes empty, and spaces and dashes are stripped, so "0A-BC" and "0A BC" parse
            // alike. An odd digit count gets a leading zero: "ABC" gives 0x0A, 0xBC. A non-hex
            // pair makes Convert.ToByte throw.
            s = (s ?? "").Replace(" ", "").Replace("-", "");
            if (s.Length % 2 == 1) s = "0" + s;
            byte[] b = new byte[s.Length / 2];
            for (int i = 0; i < b.Length; i++)
                b[i] = Convert.ToByte(s.Substring(i * 2, 2), 16);
            return b;
        }

        /// <summary>
        /// Serializes tlvs in list order and zero-pads to a 4-byte boundary, because IHL counts
        /// 32-bit words. One type 7 option with 3 value bytes takes 5 bytes and is padded to 8, so
        /// the header is 28 bytes.
        /// </summary>
        byte[] OptionBytes()
        {
            List<byte> v = new List<byte>();
            foreach (IpTlv t in tlvs)
            {
                v.Add(t.type);
                if (t.type <= 1) continue;
                v.Add((byte)(2 + t.value.Length));
                v.AddRange(t.value);
            }
            while (v.Count % 4 != 0) v.Add(0);
            return v.ToArray();
        }

        public override int getHeadLength(ProtocolHeads heads = null)
        {
            return 20 + OptionBytes().Length;
        }

        public override byte[] getData(ProtocolHeads heads = null)
        {
            byte[] opt = OptionBytes();
            int hlen = 20 + opt.Length;
            // Total Length is this header plus GetPayloadLength(heads); only its low 16 bits are
            // written.
            int total = hlen + GetPayloadLength(heads);
            // With enable_dscp, the 6-bit codepoint fills the upper bits and the low two are zero.
            // Otherwise the bits are precedence (3 bits), delay, throughput, reliability, cost and
            // reserved: precedence 5 with delay 1 gives 0xA0 | 0x10 = 0xB0.
            byte tos = enable_dscp ? (byte)(codepoint_[0] << 2)
                : (byte)((tos_arr_[0] << 5) | (tos_arr_[1] << 4) | (tos_arr_[2] << 3) | (tos_arr_[3] << 2) | (tos_arr_[4] << 1) | tos_arr_[5]);
            // DF goes at bit 14, MF at bit 13 and the offset in the low 13 bits: DF set with
            // offset 0 gives 0x4000.
            int frag = (frag_arr_[0] << 14) | (frag_arr_[1] << 13) | (frag_off_ & 0x1FFF);
            List<byte> v = new List<byte>();
            // Version 4 goes in the high nibble and IHL in 32-bit words: a 28-byte header gives
            // 0x47.
            v.Add((byte)(0x40 | (hlen / 4)));
            v.Add(tos);
            v.Add((byte)(total >> 8)); v.Add((byte)total);
            v.Add((byte)(ident_ >> 8)); v.Add((byte)ident_);
            v.Add((byte)(frag >> 8)); v.Add((byte)frag);
            v.Add((byte)ttl_);
            v.Add(protocol);
            // The checksum bytes start at zero because ip_sum_calc must run over a zero checksum
            // field; bytes 10 and 11 are overwritten below.
            v.Add(0); v.Add(0);
            v.AddRange(sip_);
            v.AddRange(dip_);
            v.AddRange(opt);
            byte[] r = v.ToArray();
            ushort cs = ChecksumCal.ip_sum_calc(r);
            // The bitwise complement always differs from the computed sum, so gen_error_ipcs
            // yields a frame whose checksum does not match.
            if (gen_error_ipcs)
                cs = (ushort)~cs;
            r[10] = (byte)(cs >> 8);
            r[11] = (byte)cs;
            return r;
        }

        public override void setData(ProtocolHeads heads, byte[] data, int offset, int length)
        {
            // IHL times 4 bounds option parsing and also gives the offset where the next header
            // starts.
            int hlen = (data[offset] & 0x0F) * 4;
            byte tos = data[offset + 1];
            // Both TOS views are filled from the same byte, so the header re-encodes under either
            // enable_dscp setting; the DSCP view drops the low two bits.
            codepoint_[0] = (byte)(tos >> 2);
            for (int i = 0; i < 6; i++)
                tos_arr_[i] = (tos >> (5 - i)) & (i == 0 ? 7 : 1);
            ident_ = (data[offset + 4] << 8) | data[offset + 5];
            int frag = (data[offset + 6] << 8) | data[offset + 7];
            frag_arr_[0] = (frag >> 14) & 1;
            frag_arr_[1] = (frag >> 13) & 1;
            frag_off_ = frag & 0x1FFF;
            ttl_ = data[offset + 8];
            // The protocol byte is applied, through SetPayload, only when heads is given.
            byte p = data[offset + 9];
            Array.Copy(data, offset + 12, sip_, 0, 4);
            Array.Copy(data, offset + 16, dip_, 0, 4);
            tlvs.Clear();
            int i2 = offset + 20;
            // Options run from byte 20 to the IHL end. They stop early at length, which serves
            // here as an end position in data.
            while (i2 < offset + hlen && i2 < length)
            {
                IpTlv t = new IpTlv();
                t.type = data[i2];
                // End-of-list stops parsing and is not kept, so a re-encoded header has only zero
                // padding in its place.
                if (t.type == 0) break;
                if (t.type == 1) { tlvs.Add(t); i2++; continue; }
                // A length below 2 is raised to 2 so the loop still advances. Bytes 07 07 give 5
                // value bytes and move 7 ahead; Take returns fewer bytes if data ends first.
                int l = Math.Max(2, (int)data[i2 + 1]);
                t.value = data.Skip(i2 + 2).Take(l - 2).ToArray();
                t.length = (byte)l;
                tlvs.Add(t);
                i2 += l;
            }
            if (heads == null) return;
            // Only the chain's IPv4 header publishes its addresses to heads, as cloned arrays, so
            // later edits here leave them unchanged.
            if (this is Ipv42) { heads.sipv4 = (byte[])sip_.Clone(); heads.dipv4 = (byte[])dip_.Clone(); }
            // The next header has to be linked before GetNextHead can return it for parsing at
            // offset + hlen.
            SetPayload(p, heads);
            protocol_head_base next = heads.GetNextHead(this, true);
            if (next != null)
                next.setData(heads, data, offset + hlen, length);
        }

        /// <summary>
        /// The header class that each IP protocol number (IPv4 Protocol, IPv6 Next Header) links.
        /// </summary>
        internal static readonly Dictionary<byte, Type> payload_types = new Dictionary<byte, Type>
        {
            { (byte)IPHeadProtocol.ICMP, typeof(Icmp) },
            { (byte)IPHeadProtocol.IGMP, typeof(Igmp) },
            { (byte)IPHeadProtocol.IPv4_in_IP, typeof(Ipv42) },
            { (byte)IPHeadProtocol.TCP, typeof(Tcp) },
            { (byte)IPHeadProtocol.UDP, typeof(Udp) },
            { (byte)IPHeadProtocol.IPv6_in_IP, typeof(Ipv62) },
            { (byte)IPHeadProtocol.RSVP, typeof(Rsvp) },
            { (byte)IPHeadProtocol.GRE, typeof(Gre) },
            { (byte)IPHeadProtocol.ICMPv6, typeof(Icmpv6) },
            { (byte)IPHeadProtocol.OSPFv2, typeof(Ospf) },
            { (byte)IPHeadProtocol.PIM, typeof(Pim) },
            { (byte)IPHeadProtocol.IPX_over_IP, typeof(Ipx) },
            { (byte)IPHeadProtocol.VRRP, typeof(Vrrp) },
            { (byte)IPHeadProtocol.L2TPv3, typeof(L2tpv3) },
            { (byte)IPHeadProtocol.ISIS, typeof(Isis) },
            { (byte)IPHeadProtocol.MPLS, typeof(MplsInIp) },
        };

        /// <summary>
        /// Matches by simple type name rather than Type identity, taking the first hit in
        /// dictionary order. Null or an unmapped class gives false with p = 0.
        /// </summary>
        internal static bool ProtocolOf(object obj, out byte p)
        {
            p = 0;
            if (obj == null) return false;
            foreach (KeyValuePair<byte, Type> kv in payload_types)
                if (kv.Value.Name == obj.GetType().Name) { p = kv.Key; return true; }
            return false;
        }

        /// <summary>
        /// Links the header of protocol p after this one; p is kept only when that works. A number
        /// with no header class drops the headers after this one.
        /// </summary>
        internal void SetPayload(byte p, ProtocolHeads heads)
        {
            Type t;
            if (payload_types.TryGetValue(p, out t))
            {
                // The protocol byte changes only when InsertNextHead reports success, so a failed
                // insert keeps the old protocol and chain.
                if (InsertNextHead(heads, t)) SetNextProtocol(p);
            }
            else
            {
                // An unmapped number is still written, and the headers after this one are removed,
                // since no class represents them.
                SetNextProtocol(p);
                RemoveNextHeads(heads);
            }
        }

        internal virtual void SetNextProtocol(byte p)
        {
            protocol = p;
        }

        public override void SetProtocolFlagByTypeName(object obj)
        {
            byte p;
            // An object whose class is not in payload_types sets Reserved.
            SetNextProtocol(ProtocolOf(obj, out p) ? p : (byte)IPHeadProtocol.Reserved);
        }

        public override bool IsNextHeadSupportable(object obj)
        {
            byte p;
            return ProtocolOf(obj, out p);
        }

        public void CopyFrom(Ip ip)
        {
            if (ip == null) return;
            // Every field is read from ip.Clone() rather than from ip, and the arrays and tlvs
            // list are assigned from that clone by reference.
            Ip c = (Ip)ip.Clone();
            enable_dscp = c.enable_dscp; gen_error_ipcs = c.gen_error_ipcs; packet_len = c.packet_len;
            sip_ = c.sip_; dip_ = c.dip_; protocol = c.protocol; codepoint_ = c.codepoint_;
            tos_arr_ = c.tos_arr_; frag_arr_ = c.frag_arr_; frag_off_ = c.frag_off_;
            ident_ = c.ident_; ttl_ = c.ttl_; tlvs = c.tlvs;
        }
    }

    /// <summary>
    /// IPv4 header of a header chain, with the editing calls of the frame editor.
    /// </summary>
    [Serializable]
    public class Ipv42 : Ip
    {
        public void SetProtocol(byte p, ProtocolHeads heads)
        {
            SetPayload(p, heads);
        }

        public void setDSCP(byte dscp)
        {
            // Masked to 6 bits, so 0x7F is stored as 0x3F.
            codepoint_[0] = (byte)(dscp & 0x3F);
        }

        /// <summary>
        /// tos_arr_[5], the reserved bit, is left unchanged.
        /// </summary>
        public void setTOS(int cost, int reliability, int throughput, int delay, int precedence)
        {
            tos_arr_[0] = precedence;
            tos_arr_[1] = delay;
            tos_arr_[2] = throughput;
            tos_arr_[3] = reliability;
            tos_arr_[4] = cost;
        }

        public void AppendTlv(int n)
        {
            // New options are type 1 with an empty value, so each adds one byte before padding.
            for (int i = 0; i < n; i++) tlvs.Add(new IpTlv());
        }

        public void RemoveTlv(int n)
        {
            // Removes up to n options from the end; an n at or above the count empties the list.
            tlvs.RemoveRange(Math.Max(0, tlvs.Count - n), Math.Min(n, tlvs.Count));
        }
    }
}
