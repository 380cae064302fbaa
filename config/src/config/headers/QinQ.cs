/*
 * Builds and parses a double-tagged Ethernet header: an outer service tag followed by an inner
 * customer tag, each made of a 2-byte tag identifier and a 2-byte control word. getData and
 * setData use the same control-word layout: priority in the top three bits, drop-eligible in the
 * next bit, and a 12-bit VLAN id below. Bytes written by one therefore read back through the
 * other. The header is always 8 bytes long.
 */
using System;
using System.Collections.Generic;
using FrameGenerate;

namespace config.headers
{
    [Serializable]
    public class QinQ :protocol_head_base
    {
        public override string ProtocolName()
        {
            return "Q-in-Q";
        }
        public override protocol_head_base Clone()
        {
            QinQ default_cfg = new QinQ();
            default_cfg.enable_dscp = enable_dscp;
            default_cfg.gen_error_ipcs = gen_error_ipcs;
            default_cfg.packet_len = packet_len;
            // The identifier arrays are cloned so that the copy and the original do not share
            // buffers that setData overwrites in place.
            default_cfg.s_type_ = (byte[])s_type_.Clone();
            default_cfg.ServicePriority = ServicePriority;
            default_cfg.ServiceDropEligible = ServiceDropEligible;
            default_cfg.ServiceVlanId = ServiceVlanId;
            default_cfg.c_type_ = (byte[])c_type_.Clone();
            default_cfg.CustomerPriority = CustomerPriority;
            default_cfg.CustomerDropEligible = CustomerDropEligible;
            default_cfg.CustomerVlanId = CustomerVlanId;
            return default_cfg;
        }

        public byte[] s_type_ = { 0x88, 0xA8 };
        public int ServicePriority = 0;
        public int ServiceDropEligible = 0;
        public int ServiceVlanId = 0;
        public byte[] c_type_ = { 0x81, 0x00 };
        public int CustomerPriority = 0;
        public int CustomerDropEligible = 0;
        public int CustomerVlanId = 0;
        public override byte[] getData(ProtocolHeads heads = null)
        {
            List<byte> data = new List<byte>();
            data.AddRange(s_type_);
            byte bt;
            // Worked case: priority 5, drop-eligible 1 and id 0x123 give (5 << 5) | (1 << 4) | 0x1
            // = 0xB1 here, and 0x23 from the low byte below.
            bt = (byte)(((ServicePriority & 0x7) << 5) | ((ServiceDropEligible & 0x01) << 4) | ((ServiceVlanId >> 8) & 0x0F));
            data.Add(bt);
            bt = (byte)(ServiceVlanId & 0xff);
            data.Add(bt);

            data.AddRange(c_type_);
            bt = (byte)(((CustomerPriority & 0x7) << 5) | ((CustomerDropEligible & 0x01) << 4) | ((CustomerVlanId >> 8) & 0x0F));
            data.Add(bt);
            bt = (byte)(CustomerVlanId & 0xff);
            data.Add(bt);
            byte[] ret = new byte[data.Count];
            data.CopyTo(ret, 0);
            return ret;
        }
        public override void setData(ProtocolHeads heads, byte[] data, int offset, int length)
        {
            // setData does not read length or heads. It reads 8 bytes from offset and copies the
            // two identifiers into the existing arrays.
            Array.Copy(data, offset, s_type_, 0, s_type_.Length);
            offset += s_type_.Length;
            byte tmp = data[offset]; offset++;
            byte tmp2 = data[offset]; offset++;
            ServicePriority = (tmp >> 5) & 7;
            ServiceDropEligible = (tmp >> 4) & 1;
            ServiceVlanId = ((tmp & 0x0F) << 8) | (tmp2);

            Array.Copy(data, offset, c_type_, 0, c_type_.Length);
            offset += c_type_.Length;
            tmp = data[offset]; offset++;
            tmp2 = data[offset]; offset++;
            CustomerPriority = (tmp >> 5) & 7;
            CustomerDropEligible = (tmp >> 4) & 1;
            CustomerVlanId = ((tmp & 0x0F) << 8) | (tmp2);
        }
        public override int getHeadLength(ProtocolHeads heads = null)
        {
            int length = 8;
            return length;
        }
    }
}
