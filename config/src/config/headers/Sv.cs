/*
 * Builds and parses an IEC 61850-9-2 Sampled Values frame body. getData nests BER tag-length-value
 * blocks from the inside out: the measured values, the ASDU fields, the ASDU, the ASDU sequence,
 * and then the savPdu. It then prefixes APPID, total length and reserved bytes. setData walks the
 * same nesting down to the first ASDU and reads its fields back. Quality and SetQuality convert
 * each measurement's validity and flags to and from its 32-bit quality word.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace config.headers
{
    /// <summary>
    /// IEC 61850-9-2 Sampled Values: APPID, length, two reserved words and a savPdu (BER) with one
    /// ASDU whose dataset is a list of measured values, each a 32-bit value and 32-bit quality.
    /// </summary>
    [Serializable]
    public class Sv : protocol_head_base
    {
        [Serializable]
        public class PhsMeas1
        {
            public uint value;
            /// <summary>0 good, 1 invalid, 2 reserved, 3 questionable.</summary>
            public byte validity;
            public bool overflow, outofrange, badreference, oscillatory, failure, olddata,
                inconsistent, inaccurate, source, teset, operatorblocked, derived;

            public void SetToDefault()
            {
                value = 0;
                validity = 0;
                overflow = outofrange = badreference = oscillatory = failure = olddata = false;
                inconsistent = inaccurate = source = teset = operatorblocked = derived = false;
            }

            /// <summary>
            /// This order sets each flag's bit in Quality and must match the assignment order in
            /// SetQuality.
            /// </summary>
            bool[] Flags()
            {
                return new bool[] { overflow, outofrange, badreference, oscillatory, failure, olddata,
                    inconsistent, inaccurate, source, teset, operatorblocked, derived };
            }

            public uint Quality()
            {
                // Validity fills bits 0-1 and flag i fills bit i + 2; e.g. validity 1 with
                // overflow set gives 0x1 | 0x4 = 0x5.
                uint q = (uint)(validity & 3);
                bool[] f = Flags();
                for (int i = 0; i < f.Length; i++)
                    if (f[i]) q |= 1u << (i + 2);
                return q;
            }

            public void SetQuality(uint q)
            {
                validity = (byte)(q & 3);
                bool[] f = new bool[12];
                // Bits above 13 are dropped, so only bits 0-13 survive a read followed by a write.
                for (int i = 0; i < 12; i++) f[i] = (q & (1u << (i + 2))) != 0;
                overflow = f[0]; outofrange = f[1]; badreference = f[2]; oscillatory = f[3];
                failure = f[4]; olddata = f[5]; inconsistent = f[6]; inaccurate = f[7];
                source = f[8]; teset = f[9]; operatorblocked = f[10]; derived = f[11];
            }
        }

        public ushort appid = 0x4000;
        public string sv_id = "SV";
        public ushort smp_cnt = 0;
        public uint conf_rev = 1;
        public byte smp_synch = 0;
        public List<PhsMeas1> phs_meas = new List<PhsMeas1>();

        public override string ProtocolName()
        {
            return "SV";
        }

        static void Tlv(List<byte> v, byte tag, List<byte> value)
        {
            v.Add(tag);
            int n = value.Count;
            // BER length: under 0x80 it is one byte, under 0x100 it is prefixed by 0x81, otherwise
            // 0x82 and two bytes follow. E.g. 200 bytes gives 0x81 0xC8.
            if (n < 0x80) v.Add((byte)n);
            else if (n < 0x100) { v.Add(0x81); v.Add((byte)n); }
            else { v.Add(0x82); v.Add((byte)(n >> 8)); v.Add((byte)n); }
            v.AddRange(value);
        }

        static List<byte> Num(uint value, int n)
        {
            List<byte> v = new List<byte>();
            // Big-endian, keeping only the low n bytes: Num(0x12345678, 2) gives 0x56 0x78.
            for (int i = n - 1; i >= 0; i--) v.Add((byte)(value >> (8 * i)));
            return v;
        }

        public override byte[] getData(ProtocolHeads heads = null)
        {
            // Each measurement adds 8 bytes, value first and then quality.
            List<byte> seq = new List<byte>();
            foreach (PhsMeas1 m in phs_meas)
            {
                seq.AddRange(Num(m.value, 4));
                seq.AddRange(Num(m.Quality(), 4));
            }
            List<byte> asdu = new List<byte>();
            Tlv(asdu, 0x80, new List<byte>(Encoding.ASCII.GetBytes(sv_id ?? "")));
            Tlv(asdu, 0x82, Num(smp_cnt, 2));
            Tlv(asdu, 0x83, Num(conf_rev, 4));
            Tlv(asdu, 0x85, Num(smp_synch, 1));
            Tlv(asdu, 0x87, seq);
            List<byte> seq_asdu = new List<byte>();
            Tlv(seq_asdu, 0x30, asdu);
            List<byte> pdu = new List<byte>();
            // The ASDU count is written as 1, matching the single ASDU built above.
            Tlv(pdu, 0x80, Num(1, 1));
            Tlv(pdu, 0xA2, seq_asdu);
            List<byte> sav = new List<byte>();
            Tlv(sav, 0x60, pdu);

            List<byte> v = new List<byte>();
            v.AddRange(Num(appid, 2));
            // The length covers the 8 bytes of APPID, length and reserved words plus the savPdu.
            v.AddRange(Num((uint)(8 + sav.Count), 2));
            v.AddRange(new byte[4]);
            v.AddRange(sav);
            return v.ToArray();
        }

        /// <summary>
        /// Reads one BER tag and length at i; i moves to the value.
        /// </summary>
        static int ReadTlv(byte[] d, ref int i, out byte tag)
        {
            tag = d[i++];
            int n = d[i++];
            // Handles the short form and the 0x81 and 0x82 long forms.
            if (n == 0x81) n = d[i++];
            else if (n == 0x82) { n = (d[i] << 8) | d[i + 1]; i += 2; }
            return n;
        }

        static uint ToNum(byte[] d, int i, int n)
        {
            uint value = 0;
            for (int k = 0; k < n; k++) value = (value << 8) | d[i + k];
            return value;
        }

        public override void setData(ProtocolHeads heads, byte[] data, int offset, int length)
        {
            appid = (ushort)ToNum(data, offset, 2);
            // Skips APPID, length and the two reserved words.
            int i = offset + 8;
            byte tag;
            ReadTlv(data, ref i, out tag);               // savPdu
            int n = ReadTlv(data, ref i, out tag);       // noASDU
            // Skips the contents of the ASDU count.
            i += n;
            ReadTlv(data, ref i, out tag);               // seqASDU
            int asdu_len = ReadTlv(data, ref i, out tag);  // first ASDU
            // Parsing stays inside the first ASDU, so any further ASDUs are not read.
            int end = Math.Min(length, i + asdu_len);
            // Fields whose tag is absent keep their old values, but the measurement list always
            // starts empty.
            phs_meas.Clear();
            while (i + 2 <= end)
            {
                n = ReadTlv(data, ref i, out tag);
                switch (tag)
                {
                    case 0x80: sv_id = Encoding.ASCII.GetString(data, i, n); break;
                    case 0x82: smp_cnt = (ushort)ToNum(data, i, n); break;
                    case 0x83: conf_rev = ToNum(data, i, n); break;
                    case 0x85: smp_synch = (byte)ToNum(data, i, n); break;
                    case 0x87:
                        // Reads 8-byte value/quality pairs; a trailing part shorter than 8 bytes
                        // is ignored.
                        for (int k = 0; k + 8 <= n; k += 8)
                        {
                            PhsMeas1 m = new PhsMeas1();
                            m.value = ToNum(data, i + k, 4);
                            m.SetQuality(ToNum(data, i + k + 4, 4));
                            phs_meas.Add(m);
                        }
                        break;
                }
                // Tags not handled above are skipped by their length.
                i += n;
            }
        }
    }
}
