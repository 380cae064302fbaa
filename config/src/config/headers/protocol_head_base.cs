using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using FrameGenerate;

namespace config.headers
{
    /// <summary>
    /// One protocol header in a ProtocolHeads chain. Each header writes (getData) and reads
    /// (setData) its own bytes and links the header that follows it.
    /// </summary>
    [Serializable]
    public abstract class protocol_head_base
    {
        public bool enable_dscp = true;
        public bool gen_error_ipcs = false;
        public int packet_len = 60;

        /// <summary>
        /// Deep copy through serialization; headers with shared-array copies override it.
        /// </summary>
        public virtual protocol_head_base Clone()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(ms, this);
                ms.Position = 0;
                return (protocol_head_base)bf.Deserialize(ms);
            }
        }

        public virtual string ProtocolName()
        {
            return GetType().Name;
        }

        public virtual byte[] getData(ProtocolHeads heads = null)
        {
            return new byte[0];
        }

        public virtual void setData(ProtocolHeads heads, byte[] data, int offset, int length)
        {
        }

        public virtual int getHeadLength(ProtocolHeads heads = null)
        {
            return getData(heads).Length;
        }

        public virtual void setToDefault(byte[] da = null, byte[] sa = null, byte[] dipv4 = null, byte[] sipv4 = null,
            byte[] dipv6 = null, byte[] sipv6 = null, ushort tcp_dp = 0, ushort tcp_sp = 0, ushort udp_dp = 0, ushort udp_sp = 0)
        {
        }

        public virtual void SetProtocolFlagByTypeName(object obj)
        {
        }

        public virtual bool IsNextHeadSupportable(object obj)
        {
            return false;
        }

        public virtual protocol_head_base CreateNextHead()
        {
            return null;
        }

        /// <summary>
        /// Index where the header after this one sits; with skip_vlan a VLAN or QinQ header right
        /// after this one is passed over.
        /// </summary>
        int NextIndex(ProtocolHeads heads, bool skip_vlan)
        {
            int index = heads.heads.IndexOf(this);
            if (index < 0) return -1;
            int pos = index + 1;
            if (skip_vlan && pos < heads.heads.Count && ProtocolHeads.IsVlan(heads.heads[pos]))
                pos++;
            return pos;
        }

        protocol_head_base NewHead(ProtocolHeads heads, Type type)
        {
            protocol_head_base head = (protocol_head_base)Activator.CreateInstance(type);
            head.setToDefault(heads.da, heads.sa, heads.dipv4, heads.sipv4, heads.dipv6, heads.sipv6,
                heads.tcp_dp, heads.tcp_sp, heads.udp_dp, heads.udp_sp);
            head.packet_len = heads.packet_len;
            head.enable_dscp = heads.enable_dscp;
            return head;
        }

        /// <summary>
        /// Links what follows the new header at pos: its flag is set from the next header, or the
        /// rest of the chain goes when the new header cannot carry it.
        /// </summary>
        void LinkFollowing(ProtocolHeads heads, protocol_head_base head)
        {
            protocol_head_base following = heads.GetNextHead(head, true);
            if (following == null)
                return;
            if (head.IsNextHeadSupportable(following))
                head.SetProtocolFlagByTypeName(following);
            else
            {
                int i = heads.heads.IndexOf(following);
                heads.heads.RemoveRange(i, heads.heads.Count - i);
            }
        }

        /// <summary>
        /// Puts a new header of the given type after this one, in place of the header there. A
        /// header of that type already there is kept as it is. keep_next keeps the headers after
        /// the replaced one; otherwise they are removed. False when the chain is full.
        /// </summary>
        protected bool InsertNextHead(ProtocolHeads heads, Type type, bool skip_vlan = true, bool keep_next = false)
        {
            if (heads == null) return false;
            int pos = NextIndex(heads, skip_vlan);
            if (pos < 0) return false;
            List<protocol_head_base> list = heads.heads;
            if (pos < list.Count && list[pos].GetType() == type)
                return true;

            int count = pos < list.Count ? (keep_next ? list.Count - 1 : pos) : list.Count;
            if (count >= ProtocolHeads.MAX_HEAD_NUMBER)
                return false;

            if (pos < list.Count)
            {
                if (keep_next)
                    list.RemoveAt(pos);
                else
                    list.RemoveRange(pos, list.Count - pos);
            }
            protocol_head_base head = NewHead(heads, type);
            list.Insert(pos, head);
            if (keep_next)
                LinkFollowing(heads, head);
            return true;
        }

        /// <summary>
        /// Puts a tag header (MPLS, XNS) after this one, in front of the header there, which stays
        /// unless keep_next is false. A tag already there is replaced.
        /// </summary>
        protected bool InsertTag(ProtocolHeads heads, Type type, bool skip_vlan = true, bool keep_next = true)
        {
            if (heads == null) return false;
            int pos = NextIndex(heads, skip_vlan);
            if (pos < 0) return false;
            List<protocol_head_base> list = heads.heads;
            if (pos < list.Count && list[pos].GetType() == type)
                return true;

            bool replace = pos < list.Count && (ProtocolHeads.IsTag(list[pos]) || list[pos] is Mpls || list[pos] is Xns);
            int count = replace ? list.Count - 1 : list.Count;
            if (!keep_next)
                count = pos;
            if (count >= ProtocolHeads.MAX_HEAD_NUMBER)
                return false;

            if (replace)
                list.RemoveAt(pos);
            if (!keep_next && pos < list.Count)
                list.RemoveRange(pos, list.Count - pos);
            protocol_head_base head = NewHead(heads, type);
            list.Insert(pos, head);
            LinkFollowing(heads, head);
            return true;
        }

        protected void RemoveNextHeads(ProtocolHeads heads, bool skip_vlan = true)
        {
            if (heads == null) return;
            int pos = NextIndex(heads, skip_vlan);
            if (pos < 0 || pos >= heads.heads.Count) return;
            heads.heads.RemoveRange(pos, heads.heads.Count - pos);
        }

        /// <summary>
        /// Bytes of the frame after this header: heads.packet_len less all header bytes up to and
        /// including this one.
        /// </summary>
        protected int GetPayloadLength(ProtocolHeads heads)
        {
            if (heads == null) return 0;
            int index = heads.heads.IndexOf(this);
            if (index < 0) return 0;
            int end = 0;
            for (int i = 0; i <= index; i++)
                end += heads.heads[i].getHeadLength(heads);
            return Math.Max(0, heads.packet_len - end);
        }

        /// <summary>
        /// The bytes that follow this header in the frame: the later headers, then the padding
        /// taken from heads.padd at the same offsets as GenFrame (zero where padd is short).
        /// </summary>
        protected byte[] GetPayloadData(ProtocolHeads heads)
        {
            List<byte> data = new List<byte>();
            if (heads == null) return data.ToArray();
            int index = heads.heads.IndexOf(this);
            if (index < 0) return data.ToArray();
            for (int i = index + 1; i < heads.heads.Count; i++)
            {
                protocol_head_base head = heads.heads[i];
                if (ProtocolHeads.IsVlan(head))
                    continue;
                data.AddRange(head.getData(heads));
            }
            int head_length = heads.GetProtocolHeadLength();
            for (int i = head_length; i < heads.packet_len; i++)
                data.Add(heads.padd != null && i < heads.padd.Length ? heads.padd[i] : (byte)0);
            return data.ToArray();
        }

        /// <summary>
        /// IPv4 or IPv6 pseudo header (addresses, zero, protocol, length of data plus payload) of
        /// the IP header before this one; empty when there is none.
        /// </summary>
        List<byte> PseudoHeader(ProtocolHeads heads, int length)
        {
            List<byte> ph = new List<byte>();
            protocol_head_base pre_head = heads.GetPreHead(this, true);
            byte[] src = null, dst = null;
            byte protocol = 0;
            if (pre_head is Ip)
            {
                Ip ip = pre_head as Ip;
                src = ip.sip_; dst = ip.dip_; protocol = ip.protocol;
            }
            else if (pre_head is Ipv6)
            {
                Ipv6 ip = pre_head as Ipv6;
                src = ip.src_; dst = ip.dest_; protocol = ip.next_header;
            }
            if (src == null) return ph;
            ph.AddRange(src);
            ph.AddRange(dst);
            ph.Add(0);
            ph.Add(protocol);
            ph.Add((byte)(length >> 8));
            ph.Add((byte)length);
            return ph;
        }

        /// <summary>
        /// Checksum of a TCP/UDP style header: pseudo header of the IP header before it (when
        /// use_header), the header bytes and the payload after it.
        /// </summary>
        protected ushort CalChecksum_Layer3(ProtocolHeads heads, byte[] data, bool use_header)
        {
            if (heads == null) return 0;
            byte[] payload = GetPayloadData(heads);
            List<byte> sum = new List<byte>();
            if (use_header)
                sum.AddRange(PseudoHeader(heads, data.Length + payload.Length));
            sum.AddRange(data);
            sum.AddRange(payload);
            return ChecksumCal.cumulation_checksum_calc(sum.ToArray());
        }

        /// <summary>
        /// Checksum of a message carried straight in IP (IGMP, PIM): with use_header it covers the
        /// payload after it too, and the pseudo header when the IP header before it is IPv6;
        /// without, only the given bytes.
        /// </summary>
        protected ushort CalChecksum_Layer4(ProtocolHeads heads, byte[] data, bool use_header)
        {
            List<byte> sum = new List<byte>();
            if (heads != null && use_header)
            {
                byte[] payload = GetPayloadData(heads);
                if (heads.GetPreHead(this, true) is Ipv6)
                    sum.AddRange(PseudoHeader(heads, data.Length + payload.Length));
                sum.AddRange(data);
                sum.AddRange(payload);
            }
            else
                sum.AddRange(data);
            return ChecksumCal.cumulation_checksum_calc(sum.ToArray());
        }
    }
}
