/*
 * Builds and parses an LLDPDU as a flat list of TLVs. getData writes each TLV with a two-byte
 * header holding a 7-bit type and a 9-bit length, and always ends with the End TLV. setData reads
 * TLVs back until that End TLV or the end of the data. Append and Remove grow and shrink the list
 * at its end.
 */
using System;
using System.Collections.Generic;

namespace config.headers
{
    /// <summary>
    /// LLDPDU (IEEE 802.1AB): TLVs with a 7-bit type and 9-bit length, closed by the End TLV.
    /// </summary>
    [Serializable]
    public class Lldp : protocol_head_base
    {
        [Serializable]
        public class Tlv
        {
            public ushort type = 0;
            public ushort length = 0;
            public byte[] value = new byte[0];

            public string getValueString()
            {
                return BitConverter.ToString(value).Replace("-", "");
            }

            public void setValueString(string s)
            {
                value = Ip.HexToBytes(s);
                // length follows the value, though getData recomputes it from the value anyway.
                length = (ushort)value.Length;
            }
        }

        public List<Tlv> tlvs = new List<Tlv>();

        public override string ProtocolName()
        {
            return "LLDP";
        }

        public override byte[] getData(ProtocolHeads heads = null)
        {
            List<byte> v = new List<byte>();
            foreach (Tlv t in tlvs)
            {
                // Type 0 entries are skipped, since type 0 is the End TLV, which is appended once
                // after the loop.
                if (t.type == 0) continue;
                // Type 1 with 7 value bytes gives 0x0207, written as 02 07.
                int h = (t.type << 9) | (t.value.Length & 0x1FF);
                v.Add((byte)(h >> 8)); v.Add((byte)h);
                v.AddRange(t.value);
            }
            v.Add(0); v.Add(0);
            return v.ToArray();
        }

        public override void setData(ProtocolHeads heads, byte[] data, int offset, int length)
        {
            tlvs.Clear();
            int i = offset;
            while (i + 2 <= length)
            {
                int h = (data[i] << 8) | data[i + 1];
                // The End TLV stops parsing and is not added to tlvs.
                if ((h >> 9) == 0) break;
                Tlv t = new Tlv();
                t.type = (ushort)(h >> 9);
                t.length = (ushort)(h & 0x1FF);
                // A value running past the data is cut to the bytes available, while i still
                // advances by the declared length, which ends the loop.
                t.value = new byte[Math.Min(t.length, length - i - 2)];
                Array.Copy(data, i + 2, t.value, 0, t.value.Length);
                tlvs.Add(t);
                i += 2 + t.length;
            }
        }

        public void Append(int n)
        {
            for (int i = 0; i < n; i++) tlvs.Add(new Tlv());
        }

        public void Remove(int n)
        {
            tlvs.RemoveRange(Math.Max(0, tlvs.Count - n), Math.Min(n, tlvs.Count));
        }
    }
}
