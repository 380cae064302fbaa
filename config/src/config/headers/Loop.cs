/*
 * Builds and parses a loopback frame body made of an optional forward message followed by the
 * reply message. getHeadLength and getData agree on 6 or 14 bytes through forward_data. setData
 * sets forward_data from the function code of the first message.
 */
using System;
using System.Collections.Generic;

namespace config.headers
{
    /// <summary>
    /// Ethernet configuration testing (loopback, EtherType 0x9000): skip count, then an optional
    /// forward message (function 2, forwarding address) and the reply message (function 1,
    /// receipt number).
    /// </summary>
    [Serializable]
    public class Loop : protocol_head_base
    {
        public ushort skip_count = 0;
        public bool forward_data = false;
        public byte[] forwarding_address = new byte[6];
        public ushort receipt_number = 0;

        public override string ProtocolName()
        {
            return "LOOP";
        }

        public override int getHeadLength(ProtocolHeads heads = null)
        {
            // Skip count (2 bytes) plus the reply (4 bytes), plus 8 more for the forward message.
            return forward_data ? 14 : 6;
        }

        public override byte[] getData(ProtocolHeads heads = null)
        {
            List<byte> v = new List<byte>();
            v.Add((byte)(skip_count >> 8)); v.Add((byte)skip_count);
            if (forward_data)
            {
                v.Add(0); v.Add(2);
                v.AddRange(forwarding_address);
            }
            v.Add(0); v.Add(1);
            v.Add((byte)(receipt_number >> 8)); v.Add((byte)receipt_number);
            return v.ToArray();
        }

        public override void setData(ProtocolHeads heads, byte[] data, int offset, int length)
        {
            skip_count = (ushort)((data[offset] << 8) | data[offset + 1]);
            int i = offset + 2;
            // Only the low byte of the first function code is checked. A value of 2 means a
            // forward message, whose 8 bytes are stepped over to reach the reply.
            forward_data = data[i + 1] == 2;
            if (forward_data)
            {
                Array.Copy(data, i + 2, forwarding_address, 0, 6);
                i += 8;
            }
            // The reply's function code is not checked; the receipt number sits 2 bytes after the
            // reply begins.
            receipt_number = (ushort)((data[i + 2] << 8) | data[i + 3]);
        }
    }
}
