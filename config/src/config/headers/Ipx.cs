/*
 * Builds and parses a 30-byte IPX header. getData writes the fixed 0xFFFF checksum and a length
 * covering this header and its payload, then the six address parts, destination first. setData
 * reads transport control, type and the address parts back, but passes nothing on to a following
 * header. setToDefault fills the node fields from the MAC addresses it is given.
 */
using System;
using System.Collections.Generic;

namespace config.headers
{
    /// <summary>
    /// IPX header (30 bytes): checksum 0xFFFF, packet length, transport control, packet type,
    /// destination and source network, node and socket.
    /// </summary>
    [Serializable]
    public class Ipx : protocol_head_base
    {
        public int tx_ctrl = 0;
        public int type = 0;
        public byte[] dest_network = new byte[4];
        public byte[] dest_node = new byte[6];
        public byte[] dest_socket = new byte[2];
        public byte[] src_network = new byte[4];
        public byte[] src_node = new byte[6];
        public byte[] src_socket = new byte[2];

        public override string ProtocolName()
        {
            return "IPX";
        }

        public override void setToDefault(byte[] da = null, byte[] sa = null, byte[] dipv4 = null, byte[] sipv4 = null,
            byte[] dipv6 = null, byte[] sipv6 = null, ushort tcp_dp = 0, ushort tcp_sp = 0, ushort udp_dp = 0, ushort udp_sp = 0)
        {
            if (da != null) ProtocolHeads.SetValueToByteArray(ref dest_node, da);
            if (sa != null) ProtocolHeads.SetValueToByteArray(ref src_node, sa);
        }

        public override int getHeadLength(ProtocolHeads heads = null)
        {
            return 30;
        }

        public override byte[] getData(ProtocolHeads heads = null)
        {
            // Packet Length counts the 30 header bytes plus GetPayloadLength(heads), keeping only
            // the low 16 bits.
            int len = 30 + GetPayloadLength(heads);
            List<byte> v = new List<byte>();
            v.Add(0xFF); v.Add(0xFF);
            v.Add((byte)(len >> 8)); v.Add((byte)len);
            // Both are one-byte fields, so values above 255 keep only their low 8 bits.
            v.Add((byte)tx_ctrl);
            v.Add((byte)type);
            v.AddRange(dest_network); v.AddRange(dest_node); v.AddRange(dest_socket);
            v.AddRange(src_network); v.AddRange(src_node); v.AddRange(src_socket);
            return v.ToArray();
        }

        public override void setData(ProtocolHeads heads, byte[] data, int offset, int length)
        {
            // The checksum and length at bytes 0 to 3 are skipped, because getData rewrites them.
            tx_ctrl = data[offset + 4];
            type = data[offset + 5];
            int i = offset + 6;
            // Copies consecutive slices into the existing arrays in wire order, so each field
            // keeps its size: network 4, node 6, socket 2.
            foreach (byte[] b in new byte[][] { dest_network, dest_node, dest_socket, src_network, src_node, src_socket })
            {
                Array.Copy(data, i, b, 0, b.Length);
                i += b.Length;
            }
        }

        public void CopyFrom(Ipx ipx)
        {
            if (ipx == null) return;
            // Fields are taken from ipx.Clone(), with arrays assigned by reference from that
            // clone.
            Ipx c = (Ipx)ipx.Clone();
            enable_dscp = c.enable_dscp; gen_error_ipcs = c.gen_error_ipcs; packet_len = c.packet_len;
            tx_ctrl = c.tx_ctrl; type = c.type;
            dest_network = c.dest_network; dest_node = c.dest_node; dest_socket = c.dest_socket;
            src_network = c.src_network; src_node = c.src_node; src_socket = c.src_socket;
        }
    }
}
