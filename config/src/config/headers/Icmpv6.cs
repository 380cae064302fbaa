/*
 * Models an 8-byte ICMPv6 echo header that can be turned into wire bytes and parsed back from
 * them. The byte field type is what gets written out, type_ holds the raw type byte read by
 * setData, and typeNo_ is a 0/1 request/reply index that ConvertTypeNoToNew maps back to a type
 * byte. getData lays out the fields and, when given the surrounding ProtocolHeads, fills in the
 * checksum through CalChcksum. CalChcksum builds a pseudo-header from whichever IP head comes
 * before this one.
 */
using FrameGenerate;
using System;
using System.Collections.Generic;

namespace config.headers
{
    [Serializable()]
    public class Icmpv6 : Icmp
    {
        public enum V6Type { Echo_Request = 128, Echo_Reply = 129 };

        public Icmpv6()
        {
            // A new header defaults to an echo request (128).
            type = (byte)Icmpv6.V6Type.Echo_Request;
        }

        public override string ProtocolName()
        {
            return "ICMPv6";
        }

        public override protocol_head_base Clone()
        {
            Icmpv6 icmpv6 = new Icmpv6();

            icmpv6.enable_dscp = this.enable_dscp;
            icmpv6.gen_error_ipcs = this.gen_error_ipcs;
            icmpv6.packet_len = this.packet_len;
            icmpv6.typeNo_ = this.typeNo_;
            icmpv6.type_ = this.type_;
            icmpv6.code_ = this.code_;
            icmpv6.icmpcs_ = this.icmpcs_;
            icmpv6.id_ = this.id_;
            icmpv6.seq_ = this.seq_;
            icmpv6.type = this.type;

            return icmpv6;
        }

        /// <summary>
        /// The address and port parameters are not used here; only the ICMP fields are reset. This
        /// also gives type_ and icmpcs_ the 1- and 2-byte arrays that setData copies into.
        /// </summary>
        public override void setToDefault(byte[] da = null, byte[] sa = null, byte[] dipv4 = null, byte[] sipv4 = null, byte[] dipv6 = null, byte[] sipv6 = null, ushort tcp_dp = 0000, ushort tcp_sp = 0000, ushort udp_dp = 0000, ushort udp_sp = 0000)
        {
            typeNo_ = 0;
            type_ = new byte[1];
            code_ = 0;
            icmpcs_ = new byte[2];
            id_ = 0;
            seq_ = 0;
            type = (byte)Icmpv6.V6Type.Echo_Request;
        }

        /// <summary>
        /// Returns 0 with no heads, so getData leaves the checksum at zero in that case.
        /// </summary>
        public ushort CalChcksum(ProtocolHeads heads, byte[] icmpv6_data)
        {
            if (heads == null)
                return 0;

            // The pseudo-header depends on the head before this one; if it is neither Ipv42 nor
            // Ipv62, no pseudo-header is added and the sum covers only the ICMP bytes and payload.
            protocol_head_base pre_head = heads.GetPreHead(this, true);
            List<byte> pseduo_head = new List<byte>();
            byte[] payload = this.GetPayloadData(heads);
            // The length counts the 8 header bytes plus the payload. For example, 8 + 32 = 40
            // (0x0028), which is swapped so GetBytes emits 0x00 0x28 on a little-endian host.
            int chsum_data_length = icmpv6_data.Length + payload.Length;
            if (pre_head is Ipv42)
            {
                Ipv42 ip = pre_head as Ipv42;
                pseduo_head.AddRange(ip.sip_);
                pseduo_head.AddRange(ip.dip_);
                pseduo_head.Add(0);
                pseduo_head.Add(ip.protocol);
                // BitConverter emits host order, so the swap makes the length big-endian on a
                // little-endian host.
                ushort len = Endian.SwapUInt16((ushort)chsum_data_length);
                pseduo_head.AddRange(BitConverter.GetBytes(len));
            }
            else if (pre_head is Ipv62)
            {
                Ipv62 ipv6 = pre_head as Ipv62;
                pseduo_head.AddRange(ipv6.src_);
                pseduo_head.AddRange(ipv6.dest_);
                pseduo_head.Add(0);
                pseduo_head.Add(ipv6.next_header);
                ushort len = Endian.SwapUInt16((ushort)chsum_data_length);
                pseduo_head.AddRange(BitConverter.GetBytes(len));
            }
            pseduo_head.AddRange(icmpv6_data);
            pseduo_head.AddRange(payload);
            // The header bytes passed in still hold zeros where the checksum goes, so the old
            // checksum does not feed into the new sum.
            ushort cs = ChecksumCal.cumulation_checksum_calc(pseduo_head.ToArray());
            return cs;
        }

        /// <summary>
        /// The checksum bytes are written as zero for the sum, then replaced at offsets 2 and 3.
        /// </summary>
        public override byte[] getData(ProtocolHeads heads = null)
        {
            List<byte> v = new List<byte>();

            // The output uses type, not type_, so a type set by ConvertTypeNoToNew or the
            // constructor is what goes on the wire.
            v.Add(type);
            v.Add(code_);
            v.AddRange(new byte[2]);
            // The id and sequence fields are written high byte first, which is network order.
            v.Add((byte)((id_ >> 8) & 0xFF));
            v.Add((byte)(id_ & 0xFF));
            v.Add((byte)((seq_ >> 8) & 0xFF));
            v.Add((byte)(seq_ & 0xFF));

            if (heads != null)
            {
                ushort cs = CalChcksum(heads, v.ToArray());
                v[2] = (byte)((cs >> 8) & 0xFF);
                v[3] = (byte)(cs & 0xFF);
            }

            byte[] r = new byte[v.Count];
            v.CopyTo(r, 0);
            return r;
        }

        /// <summary>
        /// Reads exactly 8 bytes starting at offset. type_ and icmpcs_ must already be sized (1 and
        /// 2 bytes), as setToDefault leaves them.
        /// </summary>
        public override void setData(ProtocolHeads heads, byte[] data, int offset, int length)
        {
            Array.Copy(data, offset, type_, 0, type_.Length);
            offset += type_.Length;

            code_ = data[offset];
            offset += 1;

            Array.Copy(data, offset, icmpcs_, 0, icmpcs_.Length);
            offset += icmpcs_.Length;

            // The 16-bit values are read in host order and then swapped to undo network byte
            // order.
            ushort v = BitConverter.ToUInt16(data, offset);
            offset += 2;
            id_ = Endian.SwapUInt16(v);

            v = BitConverter.ToUInt16(data, offset);
            offset += 2;
            seq_ = Endian.SwapUInt16(v);

            // typeNo_ uses 0 for a request and 1 for a reply, as ConvertTypeNoToNew reads it;
            // unknown types fall to 0.
            switch (type_[0])
            {
                case (byte)Icmpv6.V6Type.Echo_Reply:
                    typeNo_ = 1;
                    break;
                case (byte)Icmpv6.V6Type.Echo_Request:
                    typeNo_ = 0;
                    break;
                default:
                    typeNo_ = 0;
                    break;
            }
            // This keeps the output type equal to the parsed byte, even for types that typeNo_
            // maps to 0.
            type = type_[0];
        }

        public override int getHeadLength(ProtocolHeads heads = null)
        {
            return 8;
        }

        /// <summary>
        /// 0 gives an echo request, and 1 or any other value gives an echo reply. Unknown values
        /// therefore land on reply here, while setData maps unknown types to 0.
        /// </summary>
        public void ConvertTypeNoToNew(int type_no)
        {
            switch (type_no)
            {
                case 0:
                    type = (byte)Icmpv6.V6Type.Echo_Request;
                    break;
                case 1:
                    type = (byte)Icmpv6.V6Type.Echo_Reply;
                    break;
                default:
                    type = (byte)Icmpv6.V6Type.Echo_Reply;
                    break;
            }
        }

        /// <summary>
        /// The type and checksum arrays are cloned, so this header does not share them with the
        /// source.
        /// </summary>
        public void CopyFrom(Icmpv6 icmp)
        {
            this.enable_dscp = icmp.enable_dscp;
            this.gen_error_ipcs = icmp.gen_error_ipcs;
            this.packet_len = icmp.packet_len;

            this.typeNo_ = icmp.typeNo_;
            this.type_ = (byte[])icmp.type_.Clone();
            this.code_ = icmp.code_;
            this.icmpcs_ = (byte[])icmp.icmpcs_.Clone();
            this.id_ = icmp.id_;
            this.seq_ = icmp.seq_;
            // type is rebuilt from typeNo_ rather than copied. A source with type 128 but typeNo_
            // 1 therefore ends up with type 129.
            ConvertTypeNoToNew(icmp.typeNo_);
        }

    }
}
