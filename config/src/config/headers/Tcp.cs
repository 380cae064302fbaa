/*
 * Models a fixed 20-byte TCP header that can be serialized to bytes and parsed back. getData
 * writes the fields in network byte order, packs six booleans into the flag bits and, when given
 * the surrounding heads, inserts a checksum from the base class's layer-3 calculation. The
 * err_tcpcs_ mode can make that checksum correct, zero or deliberately complemented. setData reads
 * the same layout back and also records the ports on the shared ProtocolHeads.
 */
using FrameGenerate;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace config.headers
{
    [Serializable()]
    public class Tcp : protocol_head_base
    {
        public enum Checksum { Null = 0, Correct, Incorrect }

        /// <summary>
        /// These field initializers apply only to new objects; setToDefault takes its port values
        /// from its arguments instead.
        /// </summary>
        public ushort sp_ = 100;
        public ushort dp_ = 60;

        public uint seq_ = 0x00000000;
        public uint ack_ = 0x00000000;

        /// <summary>
        /// The header length counts 32-bit words, so 5 means 20 bytes, matching getHeadLength.
        /// </summary>
        public int hdr_len_ = 5;
        public ushort win_ = 2161;
        public ushort urg_ = 1;

        /// <summary>
        /// Index to bit mapping, as used by getData and setData: 0 URG, 1 RST, 2 ACK, 3 SYN, 4 PSH,
        /// 5 FIN.
        /// </summary>
        public bool[] flags_ = new bool[6];

        public byte[] tcpcs_ = new byte[2];

        /// <summary>
        /// Holds a Tcp.Checksum value that CalChcksum uses to choose the checksum it emits.
        /// </summary>
        public int err_tcpcs_ = (int)Tcp.Checksum.Correct;

        public Tcp()
        {
        }

        public override string ProtocolName()
        {
            return "TCP";
        }

        public override protocol_head_base Clone()
        {
            Tcp tcp = new Tcp();

            tcp.enable_dscp = this.enable_dscp;
            tcp.gen_error_ipcs = this.gen_error_ipcs;
            tcp.packet_len = this.packet_len;
            tcp.sp_ = this.sp_;
            tcp.dp_ = this.dp_;
            tcp.seq_ = this.seq_;
            tcp.ack_ = this.ack_;
            tcp.hdr_len_ = this.hdr_len_;
            tcp.win_ = this.win_;
            tcp.urg_ = this.urg_;
            for (int i = 0; i < 6; i++)
                tcp.flags_[i] = this.flags_[i];
            tcp.tcpcs_ = this.tcpcs_;
            tcp.err_tcpcs_ = this.err_tcpcs_;

            return tcp;
        }

        /// <summary>
        /// Only tcp_sp and tcp_dp are used; the other parameters are ignored for TCP.
        /// </summary>
        public override void setToDefault(byte[] da = null, byte[] sa = null, byte[] dipv4 = null, byte[] sipv4 = null, byte[] dipv6 = null, byte[] sipv6 = null, ushort tcp_dp = 0000, ushort tcp_sp = 0000, ushort udp_dp = 0000, ushort udp_sp = 0000)
        {
            sp_ = tcp_sp;
            dp_ = tcp_dp;
            seq_ = 0x00000000;
            ack_ = 0x00000000;
            hdr_len_ = 5;
            win_ = 2161;
            urg_ = 1;
            for (int i = 0; i < flags_.Length; i++) flags_[i] = false;
            for (int i = 0; i < tcpcs_.Length; i++) tcpcs_[i] = 0;
            err_tcpcs_ = (int)Tcp.Checksum.Correct;
        }

        public ushort CalChcksum(ProtocolHeads heads, byte[] tcp_data)
        {
            ushort cs = CalChecksum_Layer3(heads, tcp_data, true);

            // In Null mode the checksum is forced to 0. In Incorrect mode it is complemented, so
            // 0x1234 becomes 0xEDCB and is sure to differ from the correct value.
            if (err_tcpcs_ == (int)Tcp.Checksum.Null)
                cs = 0;
            if (err_tcpcs_ == (int)Tcp.Checksum.Incorrect)
                cs = (ushort)(~cs);
            return cs;
        }

        public override byte[] getData(ProtocolHeads heads = null)
        {
            List<byte> v = new List<byte>();

            ushort x = Endian.SwapUInt16(sp_);            
            v.AddRange(BitConverter.GetBytes(x));
            x = Endian.SwapUInt16(dp_);
            v.AddRange(BitConverter.GetBytes(x));

            uint y = Endian.SwapUInt32(seq_);            
            v.AddRange(BitConverter.GetBytes(y));
            y = Endian.SwapUInt32(ack_);
            v.AddRange(BitConverter.GetBytes(y));

            // The header length sits in the high nibble and the low nibble is zero, so 5 becomes
            // 0x50.
            byte hd = (byte)(hdr_len_ << 4);
            v.Add(hd);
 
            byte f = (byte)((Convert.ToByte(flags_[0]) << 5) | (Convert.ToByte(flags_[2]) << 4) | (Convert.ToByte(flags_[4]) << 3) | (Convert.ToByte(flags_[1]) << 2) | (Convert.ToByte(flags_[3]) << 1) | Convert.ToByte(flags_[5]));            
            v.Add(f);

            x = Endian.SwapUInt16(win_);
            v.AddRange(BitConverter.GetBytes(x));

            // These two zeros reserve the checksum slot at bytes 16 and 17, which are filled below
            // once the header is complete.
            v.AddRange(new byte[2]);

            // The urgent pointer is only written when the URG flag (index 0) is set; otherwise it
            // goes out as zero.
            if (flags_[0])
            {
                x = Endian.SwapUInt16(urg_);
                v.AddRange(BitConverter.GetBytes(x));
            }
            else
            {
                byte[] b = new byte[2];
                v.AddRange(b);
            }

            if (heads != null)
            {
                ushort cs = CalChcksum(heads, v.ToArray());
                v[16] = (byte)((cs >> 8) & 0x0FF);
                v[17] = (byte)(cs & 0x0FF);
            }

            return v.ToArray();
        }

        /// <summary>
        /// Reads 20 bytes from offset and ignores length and any options. heads must not be null,
        /// since the ports are stored on it.
        /// </summary>
        public override void setData(ProtocolHeads heads, byte[] data, int offset, int length)
        {
            ushort x = BitConverter.ToUInt16(data, offset);
            // Marshal.SizeOf gives 2 for the ushort fields and 4 for the uint fields, matching
            // each field's width on the wire.
            offset += Marshal.SizeOf(sp_);
            sp_ = Endian.SwapUInt16(x);
            x = BitConverter.ToUInt16(data, offset);
            offset += Marshal.SizeOf(dp_);
            dp_ = Endian.SwapUInt16(x);
            heads.tcp_sp = sp_;
            heads.tcp_dp = dp_;

            uint y = BitConverter.ToUInt32(data, offset);
            offset += Marshal.SizeOf(seq_);
            seq_ = Endian.SwapUInt32(y);
            y = BitConverter.ToUInt32(data, offset);
            offset += Marshal.SizeOf(ack_);
            ack_ = Endian.SwapUInt32(y);

            byte hd = data[offset];
            offset += 1;
            // Only the high nibble is kept, so any low reserved bits in this byte are dropped.
            hdr_len_ = hd >> 4;

            byte f = data[offset];
            offset += 1;
            flags_[0] = ((byte)((f >> 5) & 1) != 0);
            flags_[2] = ((byte)((f >> 4) & 1) != 0);
            flags_[4] = ((byte)((f >> 3) & 1) != 0);
            flags_[1] = ((byte)((f >> 2) & 1) != 0);
            flags_[3] = ((byte)((f >> 1) & 1) != 0);
            flags_[5] = ((byte)(f & 1) != 0);

            x = BitConverter.ToUInt16(data, offset);
            offset += Marshal.SizeOf(win_);
            win_ = Endian.SwapUInt16(x);

            // The checksum is stored as raw bytes, and err_tcpcs_ is left unchanged.
            Array.Copy(data, offset, tcpcs_, 0, tcpcs_.Length);
            offset += tcpcs_.Length;

            // The urgent pointer is read whatever the flags say, unlike getData.
            x = BitConverter.ToUInt16(data, offset);
            offset += Marshal.SizeOf(urg_);
            urg_ = Endian.SwapUInt16(x);
        }

        public override int getHeadLength(ProtocolHeads heads = null)
        {
            return 20;
        }
    }
}
