/*
 * Builds and parses a GRE header and links the payload header after it. getHeadLength and getData
 * follow the same flag rules: 4 base bytes, 4 for checksum and offset when either checksum or
 * routing is set, 4 each for key and sequence number, and with routing a 4-byte header plus value
 * per SRE and a 4-byte null SRE. setData reads the same layout, gathers SREs until the null one,
 * then calls SetProtocol to place the header class for the protocol type next in heads and hands
 * it the rest of the data. payload_types is the one table of which protocol types get a following
 * header.
 */
using System;
using System.Collections.Generic;
using FrameGenerate;

namespace config.headers
{
    /// <summary>
    /// GRE header (RFC 1701): flag bits, recursion control, flags, version and protocol type;
    /// checksum and offset when checksum or routing is present, key, sequence number and the
    /// routing SREs ending with a null SRE.
    /// </summary>
    [Serializable]
    public class Gre : protocol_head_base
    {
        [Serializable]
        public class GreTlv
        {
            public ushort address_family = 0x0800;
            public byte sre_offset = 0;
            /// <summary>
            /// setValueString and setData keep this length, but getData writes value.Length
            /// instead, so the written length always follows value.
            /// </summary>
            public byte sre_length = 0;
            public byte[] value = new byte[0];

            public string getValueString()
            {
                // Bytes 0x0A and 0x01 give "0A01".
                return BitConverter.ToString(value).Replace("-", "");
            }

            public void setValueString(string s)
            {
                value = Ip.HexToBytes(s);
                sre_length = (byte)value.Length;
            }
        }

        public bool checksum_present = false;
        public bool routing_present = false;
        public bool key_present = false;
        public bool sequence_number_present = false;
        public bool strict_source_route_present = false;
        /// <summary>
        /// recursion_control and version use three bits and flags five; getData masks off anything
        /// wider.
        /// </summary>
        public byte recursion_control = 0;
        public byte flags = 0;
        public byte version = 0;
        public ushort protocol_type = 0;
        /// <summary>
        /// Written and read only when checksum or routing is present.
        /// </summary>
        public ushort offset = 0;
        public byte[] key = new byte[4];
        /// <summary>
        /// Sits in the low two bytes of its 4-byte field; getData writes the upper two as zero and
        /// setData ignores them.
        /// </summary>
        public ushort sequence_number = 0;
        public List<GreTlv> tlvs = new List<GreTlv>();

        /// <summary>
        /// Protocol types that get a following header class; any other type is kept as a bare
        /// number.
        /// </summary>
        static readonly Dictionary<ushort, Type> payload_types = new Dictionary<ushort, Type>
        {
            { (ushort)EthIIType.IPv4, typeof(Ipv42) },
            { (ushort)EthIIType.IPv6, typeof(Ipv62) },
            { (ushort)EthIIType.IPX, typeof(Ipx) },
        };

        public override string ProtocolName()
        {
            return "GRE";
        }

        public override int getHeadLength(ProtocolHeads heads = null)
        {
            int len = 4;
            // Worked example: checksum and key on, routing off gives 4 + 4 + 4 = 12; routing on
            // with one 4-byte SRE gives 4 + 4 + (4 + 4) + 4 = 20.
            if (checksum_present || routing_present) len += 4;
            if (key_present) len += 4;
            if (sequence_number_present) len += 4;
            if (routing_present)
            {
                foreach (GreTlv t in tlvs) len += 4 + t.value.Length;
                len += 4;
            }
            return len;
        }

        public override byte[] getData(ProtocolHeads heads = null)
        {
            List<byte> v = new List<byte>();
            // First byte: checksum 0x80, routing 0x40, key 0x20, sequence 0x10, strict source
            // route 0x08, then recursion control in the low three bits.
            v.Add((byte)((checksum_present ? 0x80 : 0) | (routing_present ? 0x40 : 0) | (key_present ? 0x20 : 0)
                | (sequence_number_present ? 0x10 : 0) | (strict_source_route_present ? 0x08 : 0) | (recursion_control & 0x07)));
            // Second byte: flags in the upper five bits, version in the lower three.
            v.Add((byte)(((flags & 0x1F) << 3) | (version & 0x07)));
            v.Add((byte)(protocol_type >> 8)); v.Add((byte)protocol_type);
            if (checksum_present || routing_present)
            {
                // Zero checksum placeholder at bytes 4 and 5, filled in below once the whole
                // header exists.
                v.Add(0); v.Add(0);
                v.Add((byte)(offset >> 8)); v.Add((byte)offset);
            }
            if (key_present) v.AddRange(key);
            if (sequence_number_present)
            {
                v.Add(0); v.Add(0);
                v.Add((byte)(sequence_number >> 8)); v.Add((byte)sequence_number);
            }
            if (routing_present)
            {
                foreach (GreTlv t in tlvs)
                {
                    v.Add((byte)(t.address_family >> 8)); v.Add((byte)t.address_family);
                    v.Add(t.sre_offset);
                    v.Add((byte)t.value.Length);
                    v.AddRange(t.value);
                }
                v.AddRange(new byte[4]);
            }
            // The checksum is computed over the header with its field still zero and then written
            // into bytes 4 and 5; without heads it stays zero.
            if (checksum_present && heads != null)
            {
                ushort cs = CalChecksum_Layer3(heads, v.ToArray(), false);
                v[4] = (byte)(cs >> 8);
                v[5] = (byte)cs;
            }
            return v.ToArray();
        }

        public override void setData(ProtocolHeads heads, byte[] data, int offset, int length)
        {
            byte b = data[offset];
            checksum_present = (b & 0x80) != 0;
            routing_present = (b & 0x40) != 0;
            key_present = (b & 0x20) != 0;
            sequence_number_present = (b & 0x10) != 0;
            strict_source_route_present = (b & 0x08) != 0;
            recursion_control = (byte)(b & 0x07);
            // Shifting right by three drops the version bits and leaves the five flag bits.
            flags = (byte)(data[offset + 1] >> 3);
            version = (byte)(data[offset + 1] & 0x07);
            ushort type = (ushort)((data[offset + 2] << 8) | data[offset + 3]);
            int i = offset + 4;
            if (checksum_present || routing_present)
            {
                // The checksum bytes are skipped and only the offset is kept; getData computes the
                // checksum afresh.
                this.offset = (ushort)((data[i + 2] << 8) | data[i + 3]);
                i += 4;
            }
            if (key_present) { Array.Copy(data, i, key, 0, 4); i += 4; }
            if (sequence_number_present) { sequence_number = (ushort)((data[i + 2] << 8) | data[i + 3]); i += 4; }
            tlvs.Clear();
            if (routing_present)
            {
                while (i + 4 <= length)
                {
                    GreTlv t = new GreTlv();
                    t.address_family = (ushort)((data[i] << 8) | data[i + 1]);
                    t.sre_offset = data[i + 2];
                    t.sre_length = data[i + 3];
                    i += 4;
                    // The null SRE ends the list and is not stored, but its 4 bytes are consumed
                    // so i points at the payload.
                    if (t.address_family == 0 && t.sre_length == 0) break;
                    t.value = new byte[t.sre_length];
                    // Copies as much of the value as remains; a short value stays zero-padded
                    // while i still advances by the full length.
                    Array.Copy(data, i, t.value, 0, Math.Min(t.value.Length, length - i));
                    i += t.sre_length;
                    tlvs.Add(t);
                }
            }
            // Without heads only this header is parsed and no payload header is linked.
            if (heads == null) return;
            SetProtocol(type, heads);
            protocol_head_base next = heads.GetNextHead(this, true);
            if (next != null)
                next.setData(heads, data, i, length);
        }

        /// <summary>
        /// Links the header of protocol type value after this one; a type with no header class
        /// drops the headers after this one.
        /// </summary>
        public void SetProtocol(ushort value, ProtocolHeads heads)
        {
            Type t;
            if (payload_types.TryGetValue(value, out t))
            {
                // protocol_type changes only when InsertNextHead returns true.
                if (InsertNextHead(heads, t)) protocol_type = value;
            }
            else
            {
                protocol_type = value;
                RemoveNextHeads(heads);
            }
        }

        public override void SetProtocolFlagByTypeName(object obj)
        {
            // Starts from 0, which stays when obj is null or matches no class; matching compares
            // type names only.
            protocol_type = 0;
            if (obj == null) return;
            foreach (KeyValuePair<ushort, Type> kv in payload_types)
                if (kv.Value.Name == obj.GetType().Name) protocol_type = kv.Key;
        }

        public override bool IsNextHeadSupportable(object obj)
        {
            if (obj == null) return false;
            foreach (KeyValuePair<ushort, Type> kv in payload_types)
                if (kv.Value.Name == obj.GetType().Name) return true;
            return false;
        }

        public void AppendTlv(int n)
        {
            // Adds n default SREs; n of 0 or less adds none.
            for (int i = 0; i < n; i++) tlvs.Add(new GreTlv());
        }

        public void RemoveTlv(int n)
        {
            // Removes up to n SREs from the end: with three SREs, n 1 removes the last and n 5
            // removes all three.
            tlvs.RemoveRange(Math.Max(0, tlvs.Count - n), Math.Min(n, tlvs.Count));
        }
    }
}
