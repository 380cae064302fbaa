/*
 * Builds and parses an 8-byte ICMP echo header. getData writes type, code, a zero checksum,
 * identifier and sequence number big-endian, and when heads is given fills the checksum from
 * CalChecksum_Layer4. setData reads all fields and derives typeNo_ from the type byte, and
 * CopyFrom takes fields from another Icmp and rebuilds type from typeNo_.
 */
using System;
using System.Collections.Generic;
using FrameGenerate;

namespace config.headers
{
    /// <summary>
    /// ICMP echo header (RFC 792): type, code, checksum over the message and its payload,
    /// identifier and sequence number.
    /// </summary>
    [Serializable]
    public class Icmp : protocol_head_base
    {
        public enum V4Type { Echo_Reply = 0, Echo_Request = 8 };

        /// <summary>0 for an echo request, 1 for an echo reply.</summary>
        public int typeNo_ = 0;
        public byte[] type_ = new byte[1];
        public byte code_ = 0;
        public byte[] icmpcs_ = new byte[2];
        public ushort id_ = 0;
        public ushort seq_ = 0;
        /// <summary>
        /// The byte getData writes; setData and CopyFrom keep it in step with type_ and typeNo_.
        /// </summary>
        public byte type = (byte)V4Type.Echo_Request;

        public override string ProtocolName()
        {
            return "ICMP";
        }

        public override int getHeadLength(ProtocolHeads heads = null)
        {
            return 8;
        }

        public override byte[] getData(ProtocolHeads heads = null)
        {
            List<byte> v = new List<byte>();
            v.Add(type);
            v.Add(code_);
            v.Add(0); v.Add(0);
            v.Add((byte)(id_ >> 8)); v.Add((byte)id_);
            v.Add((byte)(seq_ >> 8)); v.Add((byte)seq_);
            if (heads != null)
            {
                // The checksum is computed with its field still zero and then written into bytes 2
                // and 3.
                ushort cs = CalChecksum_Layer4(heads, v.ToArray(), true);
                v[2] = (byte)(cs >> 8);
                v[3] = (byte)cs;
            }
            return v.ToArray();
        }

        public override void setData(ProtocolHeads heads, byte[] data, int offset, int length)
        {
            type = data[offset];
            type_[0] = type;
            code_ = data[offset + 1];
            Array.Copy(data, offset + 2, icmpcs_, 0, 2);
            id_ = (ushort)((data[offset + 4] << 8) | data[offset + 5]);
            seq_ = (ushort)((data[offset + 6] << 8) | data[offset + 7]);
            // Any type other than 0 gives typeNo_ 0; e.g. a parsed type 3 becomes type 8 after
            // CopyFrom.
            typeNo_ = type == (byte)V4Type.Echo_Reply ? 1 : 0;
        }

        public void CopyFrom(Icmp icmp)
        {
            if (icmp == null) return;
            // The base-class settings are copied along with the ICMP fields.
            enable_dscp = icmp.enable_dscp; gen_error_ipcs = icmp.gen_error_ipcs; packet_len = icmp.packet_len;
            typeNo_ = icmp.typeNo_;
            // The arrays are cloned, so the two headers do not share them.
            type_ = (byte[])icmp.type_.Clone();
            code_ = icmp.code_;
            icmpcs_ = (byte[])icmp.icmpcs_.Clone();
            id_ = icmp.id_;
            seq_ = icmp.seq_;
            // type is rebuilt from typeNo_ rather than copied: 0 gives 8, anything else 0.
            type = (byte)(typeNo_ == 0 ? V4Type.Echo_Request : V4Type.Echo_Reply);
        }
    }
}
