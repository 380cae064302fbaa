/*
 * Builds and parses up to three stacked 802.1Q tags, held in the value-type fields vlan1 to vlan3.
 * getData writes four bytes for each enabled tag in the order vlan1, vlan2, vlan3. getHeadLength
 * counts the same four bytes per enabled tag, so both agree on the header size. setData walks the
 * buffer from offset, enabling one tag for each 0x8100 identifier it finds and recording each id
 * in heads.vid1 to vid3.
 */
using System;
using System.Collections.Generic;
using FrameGenerate;

namespace config.headers
{
    [Serializable]
    public class Vlan: protocol_head_base
    {
        /// <summary>
        /// pri, cfi and vid are the three parts of the control word. type is set to 0x8100 by this
        /// class, but getData writes 0x81 0x00 without reading it.
        /// </summary>
        [Serializable]
        public struct Tag_T
        {
            public Tag_T(bool en, int ty, int pr = 0, int cf = 0, int id = 0)
            {
                enable = en;
                type = ty;
                pri = pr;
                cfi = cf;
                vid = id;
            }
            public bool enable;
            public int type;
            public int pri;
            public int cfi;
            public int vid;
        };
        public Vlan()
        {
            SetToDefault();
        }
        public override string ProtocolName()
        {
            return "VLAN";
        }
        public override protocol_head_base Clone()
        {
            Vlan default_cfg = new Vlan();
            default_cfg.enable_dscp = enable_dscp;
            default_cfg.gen_error_ipcs = gen_error_ipcs;
            default_cfg.packet_len = packet_len;
            // Tag_T is a struct, so these assignments copy each tag and the clone is independent
            // of the original.
            default_cfg.vlan1 = vlan1;
            default_cfg.vlan2 = vlan2;
            default_cfg.vlan3 = vlan3;
            return default_cfg;
        }
        public Tag_T vlan1;
        public Tag_T vlan2;
        public Tag_T vlan3;
        /// <summary>
        /// Resets all three tags to disabled, with type 0x8100 and zeroed fields; the constructor
        /// calls it.
        /// </summary>
        public void SetToDefault()
        {
            vlan1.enable = false;
            vlan1.type = (int)EthIIType.VLAN;
            vlan1.pri = 0;
            vlan1.cfi = 0;
            vlan1.vid = 0;
            vlan2.enable = false;
            vlan2.type = (int)EthIIType.VLAN;
            vlan2.pri = 0;
            vlan2.cfi = 0;
            vlan2.vid = 0;
            vlan3.enable = false;
            vlan3.type = (int)EthIIType.VLAN;
            vlan3.pri = 0;
            vlan3.cfi = 0;
            vlan3.vid = 0;
        }

        public override byte[] getData(ProtocolHeads heads = null)
        {
            List<byte> data = new List<byte>();
            byte bt;
            if (vlan1.enable)
            {
                data.Add(0x81);
                data.Add(0x00);
                // Worked case: pri = 3, cfi = 0, vid = 100 (0x064) gives (3 << 5) | 0 | 0x0 = 0x60
                // here and 0x64 below, so the tag is 81 00 60 64.
                bt = (byte)(((vlan1.pri & 0x0F) << 5) | ((vlan1.cfi & 0x01) << 4) | (vlan1.vid >> 8));
                data.Add(bt);
                bt = (byte)(vlan1.vid & 0xff);
                data.Add(bt);
            }
            if (vlan2.enable)
            {
                data.Add(0x81);
                data.Add(0x00);
                bt = (byte)(((vlan2.pri & 0x0F) << 5) | ((vlan2.cfi & 0x01) << 4) | (vlan2.vid >> 8));
                data.Add(bt);
                bt = (byte)(vlan2.vid & 0xff);
                data.Add(bt);
            }
            if (vlan3.enable)
            {
                data.Add(0x81);
                data.Add(0x00);
                bt = (byte)(((vlan3.pri & 0x0F) << 5) | ((vlan3.cfi & 0x01) << 4) | (vlan3.vid >> 8));
                data.Add(bt);
                bt = (byte)(vlan3.vid & 0xff);
                data.Add(bt);
            }
            byte[] ret = new byte[data.Count];
            data.CopyTo(ret, 0);
            return ret;
        }
        public override void setData(ProtocolHeads heads, byte[] data, int offset, int length)
        {
            int end = offset + length;
            for (int i = 0; i < 3; i++)
            {
                // Parsing stops once fewer than four bytes (identifier plus control word) remain
                // before offset + length.
                if ((offset + 2 + 2) > end)
                {
                    return;
                }
                UInt16 type = BitConverter.ToUInt16(data, offset);
                type = Endian.SwapUInt16(type);
                // Any other identifier, including the 0x88A8 outer tag, ends the scan. Tags not
                // reached keep their earlier values.
                if (type != (int)EthIIType.VLAN)
                {
                    return;
                }
                offset += 2;
                byte[] data_bytes = new byte[2];
                Array.Copy(data, offset, data_bytes, 0, data_bytes.Length);
                offset += data_bytes.Length;
                switch (i)
                {
                    case 0:
                        vlan1.enable = true;
                        vlan1.type = (int)EthIIType.VLAN;
                        vlan1.pri = (data_bytes[0] >> 5) & 0x07;
                        vlan1.cfi = (data_bytes[0] >> 4) & 0x01;
                        vlan1.vid = ((data_bytes[0] & 0x0F) << 8) | data_bytes[1];
                        // heads must be non-null whenever a tag is found, because the parsed id is
                        // also stored in heads.vid1.
                        heads.vid1 = vlan1.vid;
                        break;
                    case 1:
                        vlan2.enable = true;
                        vlan2.type = (int)EthIIType.VLAN;
                        vlan2.pri = (data_bytes[0] >> 5) & 0x07;
                        vlan2.cfi = (data_bytes[0] >> 4) & 0x01;
                        vlan2.vid = ((data_bytes[0] & 0x0F) << 8) | data_bytes[1];
                        heads.vid2 = vlan2.vid;
                        break;
                    case 2:
                        vlan3.enable = true;
                        vlan3.type = (int)EthIIType.VLAN;
                        vlan3.pri = (data_bytes[0] >> 5) & 0x07;
                        vlan3.cfi = (data_bytes[0] >> 4) & 0x01;
                        vlan3.vid = ((data_bytes[0] & 0x0F) << 8) | data_bytes[1];
                        heads.vid3 = vlan3.vid;
                        break;
                }
            }
        }
        /// <summary>
        /// Returns a copy of the selected tag. An index outside 0..2 returns a zeroed Tag_T whose
        /// enable is false.
        /// </summary>
        public Tag_T this[int index]
        {
            get
            {
                Tag_T ret = new Tag_T();
                switch (index)
                {
                    case 0:
                        return this.vlan1;
                    case 1:
                        return this.vlan2;
                    case 2:
                        return this.vlan3;
                    default:
                        return ret;
                }
            }
        }

        public override int getHeadLength(ProtocolHeads heads = null)
        {
            int length = 0;
            if (vlan1.enable) length += 4;
            if (vlan2.enable) length += 4;
            if (vlan3.enable) length += 4;
            return length;
        }
    }
}
