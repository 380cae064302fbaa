/*
 * Builds and parses the 8-byte UDP header and links it to the application head that follows.
 * getData writes the ports, a length counting header plus payload and a checksum from
 * CalChecksum_Layer3, which err_udpcs_ can force to zero or invert. setData reads the header and
 * records the ports in heads. It then chooses a payload type from well-known port numbers, inserts
 * the matching head through SetPayloadType, and passes the remaining bytes on to that head.
 * SetProtocolFlagByTypeName and IsNextHeadSupportable map head class names onto the same five
 * payload types.
 */
using FrameGenerate;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace config.headers
{
    /// <summary>
    /// 8-byte UDP header. payload_type picks the protocol head that follows and the ports that go
    /// with it.
    /// </summary>
    [Serializable()]
    public class Udp : protocol_head_base
    {
        public enum Checksum { Null = 0, Correct, Incorrect }

        public ushort sp_ = 100;
        public ushort dp_ = 80;
        /// <summary>
        /// setData overwrites this with the wire length field; getData does not read it and uses
        /// getHeadLength instead.
        /// </summary>
        public int hdr_len_ = 8;

        public byte[] udpcs_ = new byte[2];
        /// <summary>
        /// The default Null makes getData send a zero checksum even when heads is given.
        /// </summary>
        public int err_udpcs_ = (int)Udp.Checksum.Null;

        public enum PayloadType : int { None = 0, DHCP, DHCPv6, RIP, L2TPv3, LISP }
        /// <summary>
        /// SetPayloadType changes this together with the ports and heads, while
        /// SetProtocolFlagByTypeName changes only this flag.
        /// </summary>
        public byte payload_type = (byte)Udp.PayloadType.None;

        public Udp()
        {
        }

        public override string ProtocolName()
        {
            return "UDP";
        }

        /// <summary>
        /// udpcs_ is shared with the clone.
        /// </summary>
        public override protocol_head_base Clone()
        {
            Udp udp = new Udp();

            udp.enable_dscp = this.enable_dscp;
            udp.gen_error_ipcs = this.gen_error_ipcs;
            udp.packet_len = this.packet_len;
            udp.sp_ = this.sp_;
            udp.dp_ = this.dp_;
            udp.hdr_len_ = this.hdr_len_;
            udp.udpcs_ = this.udpcs_;
            udp.err_udpcs_ = this.err_udpcs_;
            udp.payload_type = this.payload_type;

            return udp;
        }

        public override void setToDefault(byte[] da = null, byte[] sa = null, byte[] dipv4 = null, byte[] sipv4 = null, byte[] dipv6 = null, byte[] sipv6 = null, ushort tcp_dp = 0000, ushort tcp_sp = 0000, ushort udp_dp = 0000, ushort udp_sp = 0000)
        {
            // Ports come from the udp_sp and udp_dp arguments, which default to 0. The checksum
            // array is zeroed in place, so a clone sharing it sees the zeros. payload_type is
            // reset without removing heads that follow.
            sp_ = udp_sp;
            dp_ = udp_dp;
            hdr_len_ = 8;
            for (int i = 0; i < udpcs_.Length; i++) udpcs_[i] = 0;
            err_udpcs_ = (int)Udp.Checksum.Null;
            payload_type = (byte)Udp.PayloadType.None;
        }

        /// <summary>
        /// Takes the sum from CalChecksum_Layer3, then Null gives 0 and Incorrect flips every bit,
        /// e.g. 0x1234 becomes 0xEDCB.
        /// </summary>
        public ushort CalChcksum(ProtocolHeads heads, byte[] udp_data)
        {
            ushort cs = CalChecksum_Layer3(heads, udp_data, true);

            if (err_udpcs_ == (int)Udp.Checksum.Null)
                cs = 0;
            if (err_udpcs_ == (int)Udp.Checksum.Incorrect)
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
            // The length field counts header and payload, e.g. 8 + 300 = 308. Values above 65535
            // wrap in the ushort cast.
            int udp_len = this.getHeadLength() + GetPayloadLength(heads);
            x = Endian.SwapUInt16((ushort)(udp_len));
            v.AddRange(BitConverter.GetBytes(x));
            // Zero placeholder for the checksum at offsets 6 and 7, filled in high byte first
            // below.
            v.AddRange(new byte[2]);

            if (heads != null)
            {
                ushort cs = CalChcksum(heads, v.ToArray());
                v[6] = (byte)((cs >> 8) & 0x0FF);
                v[7] = (byte)(cs & 0x0FF);
            }

            return v.ToArray();
        }

        /// <summary>
        /// heads must not be null. The length field read into hdr_len_ is the full UDP length, not
        /// the header size.
        /// </summary>
        public override void setData(ProtocolHeads heads, byte[] data, int offset, int length)
        {
            ushort x = BitConverter.ToUInt16(data, offset);
            offset += Marshal.SizeOf(sp_);
            ushort srcport = Endian.SwapUInt16(x);
            x = BitConverter.ToUInt16(data, offset);
            offset += Marshal.SizeOf(dp_);
            ushort dstport = Endian.SwapUInt16(x);
            heads.udp_sp = srcport;
            heads.udp_dp = dstport;

            // The length is read as a signed value, so a wire length above 32767, e.g. 0x8000,
            // ends up negative in hdr_len_.
            short h = BitConverter.ToInt16(data, offset);
            offset += 2;
            hdr_len_ = Endian.SwapInt16(h);

            Array.Copy(data, offset, udpcs_, 0, udpcs_.Length);
            offset += udpcs_.Length;

            // The checks run in order, and a later match calls SetPayloadType again, so the last
            // matching port wins.
            if (srcport == 67 || srcport == 68 || dstport == 67)
                SetPayloadType((byte)Udp.PayloadType.DHCP, heads);

            // Destination 547 and destination 68 are not tested, so those alone match no payload
            // type.
            if (srcport == 546 || srcport == 547 || dstport == 546)
                SetPayloadType((byte)Udp.PayloadType.DHCPv6, heads);

            if (srcport == 520 || dstport == 520)
                SetPayloadType((byte)Udp.PayloadType.RIP, heads);

            if (srcport == 1701 || dstport == 1701)
                SetPayloadType((byte)Udp.PayloadType.L2TPv3, heads);

            if (srcport == 4341 || dstport == 4341)
                SetPayloadType((byte)Udp.PayloadType.LISP, heads);

            // The captured ports are set after SetPayloadType so they replace the default ports it
            // assigns.
            sp_ = srcport;
            dp_ = dstport;
            // Parsing goes on into the inserted payload head, starting right after the 8 header
            // bytes.
            protocol_head_base nexthead = heads.GetNextHead(this, false);
            // With no following head, parsing stops at the UDP header.
            if (nexthead != null)
                nexthead.setData(heads, data, offset, length);
        }

        public override int getHeadLength(ProtocolHeads heads = null)
        {
            return 8;
        }

        /// <summary>
        /// Matches by the plain type name only, so any class called Dhcp in any namespace counts.
        /// </summary>
        public override void SetProtocolFlagByTypeName(object obj)
        {
            // Reset first so a null or unlisted object leaves the flag at None.
            payload_type = (byte)Udp.PayloadType.None;

            if (obj == null)
                return;

            Type t = obj.GetType();
            switch (t.Name)
            {
                case "Dhcp":
                    payload_type = (byte)Udp.PayloadType.DHCP;
                    break;
                case "Dhcpv6":
                    payload_type = (byte)Udp.PayloadType.DHCPv6;
                    break;
                case "Rip":
                    payload_type = (byte)Udp.PayloadType.RIP;
                    break;
                case "L2tpv3":
                    payload_type = (byte)Udp.PayloadType.L2TPv3;
                    break;
                case "Lisp":
                    payload_type = (byte)Udp.PayloadType.LISP;
                    break;
            }
        }

        public override bool IsNextHeadSupportable(Object obj)
        {
            // Accepts exactly the five class names SetProtocolFlagByTypeName maps; the two lists
            // must stay matched.
            if (obj == null)
                return false;

            Type t = obj.GetType();
            switch (t.Name)
            {
                case "Dhcp":
                case "Dhcpv6":
                case "Rip":
                case "L2tpv3":
                case "Lisp":
                    return true;

            }
            return false;
        }

        /// <summary>
        /// Ports and payload_type change only when InsertNextHead succeeds. None also removes the
        /// following heads and sets ports 9 and 80.
        /// </summary>
        public void SetPayloadType(byte value, ProtocolHeads heads)
        {
            // An unknown value falls through with no case and changes nothing.
            switch (value)
            {
                case (byte)Udp.PayloadType.None:
                    payload_type = value;
                    sp_ = 9;
                    dp_ = 80;
                    RemoveNextHeads(heads, false);
                    break;

                case (byte)Udp.PayloadType.DHCP:
                    // If the insert fails, payload_type and both ports keep their previous values.
                    if (InsertNextHead(heads, typeof(config.headers.Dhcp), false, false))
                    {
                        payload_type = value;
                        sp_ = 68;
                        dp_ = 67;
                    }
                    break;

                case (byte)Udp.PayloadType.DHCPv6:
                    if (InsertNextHead(heads, typeof(config.headers.Dhcpv6), false, false))
                    {
                        payload_type = value;
                        sp_ = 546;
                        dp_ = 547;
                    }
                    break;

                case (byte)Udp.PayloadType.RIP:
                    if (InsertNextHead(heads, typeof(config.headers.Rip), false, false))
                    {
                        payload_type = value;
                        sp_ = 520;
                        dp_ = 520;
                    }
                    break;

                case (byte)Udp.PayloadType.L2TPv3:
                    if (InsertNextHead(heads, typeof(config.headers.L2tpv3), false, false))
                    {
                        payload_type = value;
                        sp_ = 1701;
                        dp_ = 1701;
                    }
                    break;

                case (byte)Udp.PayloadType.LISP:
                    if (InsertNextHead(heads, typeof(config.headers.Lisp), false, false))
                    {
                        payload_type = value;
                        sp_ = 4341;
                        dp_ = 4341;
                    }
                    break;
            }
        }
    }
}
