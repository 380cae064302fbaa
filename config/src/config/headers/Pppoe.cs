/*
 * Builds and parses PPPoE headers for a ProtocolHeads chain. Pppoediscovery keeps its tags as a
 * list of Tlv objects: getData writes each tag with a length taken from its value bytes, and
 * setData rebuilds the list from a frame. PppoeSession always writes 8 bytes, and its length field
 * is derived from the frame size. In both classes, setData treats length as an end position in
 * data, not a count.
 */
using System;
using System.Collections.Generic;

namespace config.headers
{
    /// <summary>
    /// PPPoE discovery packet (RFC 2516): version/type 0x11, code, session id, length and the
    /// tags (type, length, value).
    /// </summary>
    [Serializable]
    public class Pppoediscovery : protocol_head_base
    {
        [Serializable]
        public class Tlv
        {
            /// <summary>
            /// Default tag type for entries added through Append.
            /// </summary>
            public ushort type = 0x0101;
            /// <summary>
            /// setValueString keeps this in step with value, and setData sets it from the wire.
            /// getData ignores it and writes value.Length instead.
            /// </summary>
            public ushort length = 0;
            public byte[] value = new byte[0];

            public string getValueString()
            {
                // Value as uppercase hex without separators; e.g. bytes 0xAB 0x01 give "AB01".
                return BitConverter.ToString(value).Replace("-", "");
            }

            public void setValueString(string s)
            {
                value = Ip.HexToBytes(s);
                length = (ushort)value.Length;
            }
        }

        public byte code = 0x09;
        public ushort session_id = 0;
        public List<Tlv> tlvs = new List<Tlv>();

        public override string ProtocolName()
        {
            return "PPPoE Discovery";
        }

        public override byte[] getData(ProtocolHeads heads = null)
        {
            List<byte> tags = new List<byte>();
            foreach (Tlv t in tlvs)
            {
                tags.Add((byte)(t.type >> 8)); tags.Add((byte)t.type);
                tags.Add((byte)(t.value.Length >> 8)); tags.Add((byte)t.value.Length);
                tags.AddRange(t.value);
            }
            List<byte> v = new List<byte>();
            v.Add(0x11);
            v.Add(code);
            v.Add((byte)(session_id >> 8)); v.Add((byte)session_id);
            // The length field is the byte count of all tags together; e.g. one tag with a 2-byte
            // value gives 4 + 2 = 6.
            v.Add((byte)(tags.Count >> 8)); v.Add((byte)tags.Count);
            v.AddRange(tags);
            return v.ToArray();
        }

        public override void setData(ProtocolHeads heads, byte[] data, int offset, int length)
        {
            code = data[offset + 1];
            session_id = (ushort)((data[offset + 2] << 8) | data[offset + 3]);
            // The declared tag length is clipped to length, so a declared length larger than the
            // data stops parsing at length.
            int end = Math.Min(length, offset + 6 + ((data[offset + 4] << 8) | data[offset + 5]));
            tlvs.Clear();
            int i = offset + 6;
            while (i + 4 <= end)
            {
                Tlv t = new Tlv();
                t.type = (ushort)((data[i] << 8) | data[i + 1]);
                t.length = (ushort)((data[i + 2] << 8) | data[i + 3]);
                // A value that runs past end is cut short. i still advances by the declared
                // length, so the loop ends after that tag.
                t.value = new byte[Math.Min(t.length, end - i - 4)];
                Array.Copy(data, i + 4, t.value, 0, t.value.Length);
                tlvs.Add(t);
                i += 4 + t.length;
            }
        }

        public void Append(int n)
        {
            for (int i = 0; i < n; i++) tlvs.Add(new Tlv());
        }

        public void Remove(int n)
        {
            // Removes up to n tags from the end; an n larger than the count empties the list.
            tlvs.RemoveRange(Math.Max(0, tlvs.Count - n), Math.Min(n, tlvs.Count));
        }
    }

    /// <summary>
    /// PPPoE session header (RFC 2516): version/type 0x11, code 0, session id, length of the PPP
    /// payload, and the PPP protocol field.
    /// </summary>
    [Serializable]
    public class PppoeSession : protocol_head_base
    {
        public ushort session_id = 1;
        public ushort ppp_protocol = 0x0021;

        public override string ProtocolName()
        {
            return "PPPoE Session";
        }

        public override int getHeadLength(ProtocolHeads heads = null)
        {
            return 8;
        }

        public override byte[] getData(ProtocolHeads heads = null)
        {
            // The length field covers the 2-byte PPP protocol field plus every frame byte after
            // this header. E.g. with packet_len 60 and 14 header bytes before this one, 60 - 22 =
            // 38, so len is 40. Without heads it is 2.
            int len = 2 + GetPayloadLength(heads);
            return new byte[] { 0x11, 0, (byte)(session_id >> 8), (byte)session_id, (byte)(len >> 8), (byte)len,
                (byte)(ppp_protocol >> 8), (byte)ppp_protocol };
        }

        public override void setData(ProtocolHeads heads, byte[] data, int offset, int length)
        {
            // Version, code and length bytes are not stored, because getData writes a fixed
            // version and code and recomputes the length.
            session_id = (ushort)((data[offset + 2] << 8) | data[offset + 3]);
            ppp_protocol = (ushort)((data[offset + 6] << 8) | data[offset + 7]);
        }
    }
}
