/*
 * Represents a user-defined frame whose whole content is one raw byte list: getData returns it as
 * is and the head length is its count. The address setters write into its first 12 bytes only when
 * the list is long enough, while setData copies the first 12 input bytes into the chain's address
 * arrays rather than into the list. SetPayload replaces the list and then pads or trims it to the
 * given bounds.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace config.headers
{
    [Serializable]
    public class Udf : protocol_head_base
    {
        public override protocol_head_base Clone()
        {
            // The payload is copied byte by byte, so the clone and the source share no list.
            Udf clone = new Udf();

            clone.enable_dscp = this.enable_dscp;
            clone.gen_error_ipcs = this.gen_error_ipcs;
            clone.packet_len = this.packet_len;

            clone.payload.Clear();
            foreach (byte v in this.payload)
                clone.payload.Add(v);

            return clone;
        }

        public List<byte> payload = new List<byte>();

        public Udf()
        {
        }

        public override string ProtocolName()
        {
            return "User Defined";
        }

        public override void setToDefault(byte[] da = null, byte[] sa = null, byte[] dipv4 = null, byte[] sipv4 = null, byte[] dipv6 = null, byte[] sipv6 = null, ushort tcp_dp = 0, ushort tcp_sp = 0, ushort udp_dp = 0, ushort udp_sp = 0)
        {
            payload.Clear();
            // The default content is 60 zero bytes.
            for (int i = 0; i < 60; i++)
                payload.Add(0);
        }

        public override byte[] getData(ProtocolHeads heads = null)
        {
            return payload.ToArray();
        }

        public override void setData(ProtocolHeads heads, byte[] data, int offset, int length)
        {
            // The chain's da and sa arrays must already exist with room for six bytes each;
            // payload is not changed.
            Array.Copy(data, offset, heads.da, 0, 6);
            offset += 6;

            Array.Copy(data, offset, heads.sa, 0, 6);
            offset += 6;
        }

        public void SetDA(byte[] value)
        {
            // Writes bytes 0 to 5 only when the payload holds at least six bytes; value needs at
            // least six bytes.
            if (payload.Count < 6)
                return;

            for (int i = 0; i < 6; i++)
            {
                payload[i] = value[i];
            }
        }

        public void SetSA(byte[] value)
        {
            // Writes bytes 6 to 11 only when the payload holds at least 12 bytes.
            if (payload.Count < 12)
                return;

            for (int i = 0; i < 6; i++)
            {
                payload[i + 6] = value[i];
            }
        }

        public override int getHeadLength(ProtocolHeads heads = null)
        {
            return payload.Count;
        }

        public void SetPayload(byte[] value, int min_udf_len, int max_udf_len)
        {
            // A null or empty value leaves the current payload untouched.
            if (value == null)
                return;

            if (value.Length == 0)
                return;

            this.payload.Clear();
            this.payload.AddRange(value);
            // Worked example: 10 bytes with min 60 and max 1514 gain 50 zero bytes, giving 60. The
            // padding runs first, so if min exceeds max the result ends at max bytes.
            if (this.payload.Count < min_udf_len)
                this.payload.AddRange(new byte[min_udf_len - this.payload.Count]);
            if (this.payload.Count > max_udf_len)
                this.payload.RemoveRange(max_udf_len, this.payload.Count - max_udf_len);
        }
    }
}
