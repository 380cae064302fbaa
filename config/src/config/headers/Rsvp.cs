/*
 * Builds and parses an RSVP message for a ProtocolHeads chain, with the objects held as a list of
 * RsvpTlv. getHeadLength sizes the message from the object values. getData writes the message with
 * that length and then fills in a checksum over the finished bytes. setData rebuilds the fields
 * and the object list from a frame, treating length as an end position in data.
 */
using System;
using System.Collections.Generic;

namespace config.headers
{
    /// <summary>
    /// RSVP message (RFC 2205): common header (version, flags, type, checksum, send TTL, length)
    /// and the objects (length, class number, C-type, contents).
    /// </summary>
    [Serializable]
    public class Rsvp : protocol_head_base
    {
        [Serializable]
        public class RsvpTlv
        {
            public byte class_num = 0;
            public byte c_type = 0;
            /// <summary>
            /// Object length including its 4-byte header, so an empty object is 4. getData
            /// recomputes it from value rather than reading this field.
            /// </summary>
            public ushort length = 4;
            public byte[] value = new byte[0];

            public string getValueString()
            {
                return BitConverter.ToString(value).Replace("-", "");
            }

            public void setValueString(string s)
            {
                value = Ip.HexToBytes(s);
                length = (ushort)(4 + value.Length);
            }
        }

        public byte version = 1;
        public byte flags = 0;
        public byte message_type = 1;
        public byte send_tll = 64;
        public List<RsvpTlv> tlvs = new List<RsvpTlv>();

        public override string ProtocolName()
        {
            return "RSVP";
        }

        public override int getHeadLength(ProtocolHeads heads = null)
        {
            int len = 8;
            // Each object takes 4 header bytes plus its contents; e.g. two objects with 4-byte
            // values give 8 + 8 + 8 = 24.
            foreach (RsvpTlv t in tlvs) len += 4 + t.value.Length;
            return len;
        }

        public override byte[] getData(ProtocolHeads heads = null)
        {
            int len = getHeadLength(heads);
            List<byte> v = new List<byte>();
            v.Add((byte)((version << 4) | (flags & 0x0F)));
            v.Add(message_type);
            // The checksum bytes stay zero while the sum is taken and are overwritten at the end.
            v.Add(0); v.Add(0);
            v.Add(send_tll);
            v.Add(0);
            v.Add((byte)(len >> 8)); v.Add((byte)len);
            foreach (RsvpTlv t in tlvs)
            {
                int l = 4 + t.value.Length;
                v.Add((byte)(l >> 8)); v.Add((byte)l);
                v.Add(t.class_num);
                v.Add(t.c_type);
                v.AddRange(t.value);
            }
            // With use_header false, only these message bytes are summed, so the result does not
            // depend on heads or on the frame bytes after this header.
            ushort cs = CalChecksum_Layer4(heads, v.ToArray(), false);
            v[2] = (byte)(cs >> 8);
            v[3] = (byte)cs;
            return v.ToArray();
        }

        public override void setData(ProtocolHeads heads, byte[] data, int offset, int length)
        {
            version = (byte)(data[offset] >> 4);
            flags = (byte)(data[offset] & 0x0F);
            message_type = data[offset + 1];
            send_tll = data[offset + 4];
            int end = Math.Min(length, offset + ((data[offset + 6] << 8) | data[offset + 7]));
            tlvs.Clear();
            int i = offset + 8;
            while (i + 4 <= end)
            {
                int l = (data[i] << 8) | data[i + 1];
                // A length under 4 would not move i past the object header, so parsing stops
                // there.
                if (l < 4) break;
                RsvpTlv t = new RsvpTlv();
                t.class_num = data[i + 2];
                t.c_type = data[i + 3];
                // Contents are cut at end. The loop condition guarantees end - i is at least 4, so
                // this size is never negative.
                t.value = new byte[Math.Min(l, end - i) - 4];
                Array.Copy(data, i + 4, t.value, 0, t.value.Length);
                t.length = (ushort)l;
                tlvs.Add(t);
                i += l;
            }
        }

        public void AppendTlv(int n)
        {
            for (int i = 0; i < n; i++) tlvs.Add(new RsvpTlv());
        }

        public void RemoveTlv(int n)
        {
            tlvs.RemoveRange(Math.Max(0, tlvs.Count - n), Math.Min(n, tlvs.Count));
        }
    }
}
