/*
 * Builds and parses the 40-byte IPv6 fixed header. getData packs version, traffic class and flow
 * label into the first four bytes and writes the payload length of the following headers. setData
 * decodes the same layout, publishes the addresses to heads, links the header chosen by the Next
 * Header byte through Ip.payload_types, then parses that header at offset 40. Ipv62 is the chain
 * variant and has no members of its own.
 */
using System;
using System.Collections.Generic;

namespace config.headers
{
    /// <summary>
    /// IPv6 fixed header (RFC 8200). The payload length counts the bytes after it.
    /// </summary>
    [Serializable]
    public class Ipv6 : protocol_head_base
    {
        public byte traffic_class = 0;
        public int flow_label = 0;
        public byte next_header = (byte)IPHeadProtocol.NoneNextHeader;
        public byte hop_limit = 64;
        public byte[] src_ = new byte[16];
        public byte[] dest_ = new byte[16];

        public override string ProtocolName()
        {
            return "IPv6";
        }

        public override void setToDefault(byte[] da = null, byte[] sa = null, byte[] dipv4 = null, byte[] sipv4 = null,
            byte[] dipv6 = null, byte[] sipv6 = null, ushort tcp_dp = 0, ushort tcp_sp = 0, ushort udp_dp = 0, ushort udp_sp = 0)
        {
            if (dipv6 != null) ProtocolHeads.SetValueToByteArray(ref dest_, dipv6);
            if (sipv6 != null) ProtocolHeads.SetValueToByteArray(ref src_, sipv6);
            // Resets next_header to No Next Header, so a fresh header has nothing linked after it.
            next_header = (byte)IPHeadProtocol.NoneNextHeader;
        }

        public override int getHeadLength(ProtocolHeads heads = null)
        {
            return 40;
        }

        public override byte[] getData(ProtocolHeads heads = null)
        {
            int plen = GetPayloadLength(heads);
            List<byte> v = new List<byte>();
            // Version 6 goes in the high nibble, and the traffic class is split across bytes 0 and
            // 1. Traffic class 0xB8 gives 0x6B, then 0x80 ORed with bits 16 to 19 of the flow
            // label.
            v.Add((byte)(0x60 | (traffic_class >> 4)));
            v.Add((byte)((traffic_class << 4) | ((flow_label >> 16) & 0x0F)));
            // Only the low 20 bits of flow_label reach the frame.
            v.Add((byte)(flow_label >> 8)); v.Add((byte)flow_label);
            // Payload Length excludes these 40 bytes and keeps only its low 16 bits.
            v.Add((byte)(plen >> 8)); v.Add((byte)plen);
            v.Add(next_header);
            v.Add(hop_limit);
            v.AddRange(src_);
            v.AddRange(dest_);
            return v.ToArray();
        }

        public override void setData(ProtocolHeads heads, byte[] data, int offset, int length)
        {
            // Reverses the packing in getData. Payload Length at bytes 4 and 5 is not read, since
            // getData recomputes it.
            traffic_class = (byte)(((data[offset] & 0x0F) << 4) | (data[offset + 1] >> 4));
            flow_label = ((data[offset + 1] & 0x0F) << 16) | (data[offset + 2] << 8) | data[offset + 3];
            byte nh = data[offset + 6];
            hop_limit = data[offset + 7];
            Array.Copy(data, offset + 8, src_, 0, 16);
            Array.Copy(data, offset + 24, dest_, 0, 16);
            if (heads == null) return;
            // Unlike the IPv4 header, every IPv6 header writes its addresses to heads, as cloned
            // arrays.
            heads.sipv6 = (byte[])src_.Clone();
            heads.dipv6 = (byte[])dest_.Clone();
            SetProtocol(nh, heads);
            protocol_head_base next = heads.GetNextHead(this, true);
            if (next != null)
                next.setData(heads, data, offset + 40, length);
        }

        /// <summary>
        /// Links the header of next header value p after this one (see Ip.SetPayload).
        /// </summary>
        public void SetProtocol(byte p, ProtocolHeads heads)
        {
            Type t;
            if (Ip.payload_types.TryGetValue(p, out t))
            {
                // next_header changes only when InsertNextHead succeeds. An unmapped value is kept
                // and ends the chain here.
                if (InsertNextHead(heads, t)) next_header = p;
            }
            else
            {
                next_header = p;
                RemoveNextHeads(heads);
            }
        }

        public override void SetProtocolFlagByTypeName(object obj)
        {
            byte p;
            // Unmapped objects set No Next Header rather than Reserved.
            next_header = Ip.ProtocolOf(obj, out p) ? p : (byte)IPHeadProtocol.NoneNextHeader;
        }

        public override bool IsNextHeadSupportable(object obj)
        {
            byte p;
            return Ip.ProtocolOf(obj, out p);
        }

        public void CopyFrom(Ipv6 ip)
        {
            if (ip == null) return;
            // Fields come from ip.Clone(), and its arrays are assigned by reference from that
            // clone.
            Ipv6 c = (Ipv6)ip.Clone();
            enable_dscp = c.enable_dscp; gen_error_ipcs = c.gen_error_ipcs; packet_len = c.packet_len;
            traffic_class = c.traffic_class; flow_label = c.flow_label; next_header = c.next_header;
            hop_limit = c.hop_limit; src_ = c.src_; dest_ = c.dest_;
        }
    }

    /// <summary>
    /// IPv6 header of a header chain.
    /// </summary>
    [Serializable]
    public class Ipv62 : Ipv6
    {
    }
}
