/*
 * Builds and parses ARP packets as a protocol_head_base: getData writes the fields in wire order,
 * big-endian, and setData reads them back, taking address lengths from the parsed hw_len_ and
 * pro_len_. The defaults describe an Ethernet/IPv4 request with zeroed addresses, and setToDefault
 * fills in only the sender hardware and both protocol addresses. Rarp reuses the whole layout and
 * shifts the operation code through OprCodeOffset, so opr_ is stored relative to that offset in
 * both directions.
 */
using System;
using System.Collections.Generic;

namespace config.headers
{
    /// <summary>
    /// ARP packet (RFC 826) for Ethernet and IPv4: hardware and protocol types and lengths,
    /// operation, sender and target addresses.
    /// </summary>
    [Serializable]
    public class Arp : protocol_head_base
    {
        /// <summary>
        /// Written as two bytes, high byte first.
        /// </summary>
        public int hw_ = 1;
        /// <summary>
        /// The two protocol-type bytes, written as they are.
        /// </summary>
        public byte[] pro_ = new byte[] { 0x08, 0x00 };
        /// <summary>
        /// Written as one byte each; on parse they set how many bytes each address takes, while
        /// getData writes the address arrays at their own lengths.
        /// </summary>
        public int hw_len_ = 6;
        public int pro_len_ = 4;
        public int opr_ = 1;
        public byte[] shw_addr_ = new byte[6];
        public byte[] spro_addr_ = new byte[4];
        public byte[] thw_addr_ = new byte[6];
        public byte[] tpro_addr_ = new byte[4];

        /// <summary>
        /// What is added to opr_ to give the operation code on the wire.
        /// </summary>
        public virtual int OprCodeOffset
        {
            get { return 0; }
        }

        public override string ProtocolName()
        {
            return "ARP";
        }

        public override void setToDefault(byte[] da = null, byte[] sa = null, byte[] dipv4 = null, byte[] sipv4 = null,
            byte[] dipv6 = null, byte[] sipv6 = null, ushort tcp_dp = 0, ushort tcp_sp = 0, ushort udp_dp = 0, ushort udp_sp = 0)
        {
            // Each address argument given replaces the matching bytes; the target hardware address
            // and any address left null keep their current values.
            if (sa != null) ProtocolHeads.SetValueToByteArray(ref shw_addr_, sa);
            if (sipv4 != null) ProtocolHeads.SetValueToByteArray(ref spro_addr_, sipv4);
            if (dipv4 != null) ProtocolHeads.SetValueToByteArray(ref tpro_addr_, dipv4);
        }

        public override int getHeadLength(ProtocolHeads heads = null)
        {
            // Eight fixed bytes plus the four addresses: with the defaults 8 + 6 + 4 + 6 + 4 = 28.
            return 8 + shw_addr_.Length + spro_addr_.Length + thw_addr_.Length + tpro_addr_.Length;
        }

        public override byte[] getData(ProtocolHeads heads = null)
        {
            List<byte> v = new List<byte>();
            v.Add((byte)(hw_ >> 8)); v.Add((byte)hw_);
            v.AddRange(pro_);
            v.Add((byte)hw_len_);
            v.Add((byte)pro_len_);
            // For Rarp the offset is 3, so opr_ 0 goes out as code 3 and opr_ 1 as code 4.
            int opr = opr_ + OprCodeOffset;
            v.Add((byte)(opr >> 8)); v.Add((byte)opr);
            v.AddRange(shw_addr_);
            v.AddRange(spro_addr_);
            v.AddRange(thw_addr_);
            v.AddRange(tpro_addr_);
            return v.ToArray();
        }

        public override void setData(ProtocolHeads heads, byte[] data, int offset, int length)
        {
            hw_ = (data[offset] << 8) | data[offset + 1];
            pro_ = new byte[] { data[offset + 2], data[offset + 3] };
            hw_len_ = data[offset + 4];
            pro_len_ = data[offset + 5];
            // Subtracting the offset lets opr_ round-trip: a RARP reply with code 4 reads back as
            // opr_ 1.
            opr_ = ((data[offset + 6] << 8) | data[offset + 7]) - OprCodeOffset;
            int i = offset + 8;
            shw_addr_ = Take(data, ref i, hw_len_);
            spro_addr_ = Take(data, ref i, pro_len_);
            thw_addr_ = Take(data, ref i, hw_len_);
            tpro_addr_ = Take(data, ref i, pro_len_);
        }

        static byte[] Take(byte[] data, ref int i, int n)
        {
            byte[] b = new byte[n];
            // Copies only the bytes that remain and leaves the rest zero, yet always advances by
            // n; e.g. n 6 with 2 bytes left gives those 2 bytes and four zeros.
            Array.Copy(data, i, b, 0, Math.Max(0, Math.Min(n, data.Length - i)));
            i += n;
            return b;
        }
    }

    /// <summary>
    /// Reverse ARP (RFC 903): the ARP layout under EtherType 0x8035. As RarpForm reads it, opr_ is
    /// the position in the operation list: 0 is code 3 (request), 1 is code 4 (reply).
    /// </summary>
    [Serializable]
    public class Rarp : Arp
    {
        public Rarp()
        {
            // Starts at position 0 in the operation list, which goes out as code 3.
            opr_ = 0;
        }

        public override int OprCodeOffset
        {
            get { return 3; }
        }

        public override string ProtocolName()
        {
            return "RARP";
        }
    }
}
