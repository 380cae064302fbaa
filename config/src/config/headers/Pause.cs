using System;

namespace config.headers
{
    /// <summary>
    /// MAC control PAUSE frame body (IEEE 802.3 annex 31B): opcode 0x0001 and the pause time in
    /// quanta. The destination MAC is the fixed 01-80-C2-00-00-01 (see EthII).
    /// </summary>
    [Serializable]
    public class Pause : protocol_head_base
    {
        public ushort opcode = 0x0001;
        public ushort pause_time = 0xFFFF;

        public override string ProtocolName()
        {
            return "PAUSE";
        }

        public override int getHeadLength(ProtocolHeads heads = null)
        {
            return 4;
        }

        public override byte[] getData(ProtocolHeads heads = null)
        {
            return new byte[] { (byte)(opcode >> 8), (byte)opcode, (byte)(pause_time >> 8), (byte)pause_time };
        }

        public override void setData(ProtocolHeads heads, byte[] data, int offset, int length)
        {
            opcode = (ushort)((data[offset] << 8) | data[offset + 1]);
            pause_time = (ushort)((data[offset + 2] << 8) | data[offset + 3]);
        }
    }

    [Serializable]
    public class Pause2 : Pause
    {
        public void CopyFrom(Pause p)
        {
            if (p == null) return;
            enable_dscp = p.enable_dscp; gen_error_ipcs = p.gen_error_ipcs; packet_len = p.packet_len;
            opcode = p.opcode;
            pause_time = p.pause_time;
        }
    }
}
