/*
 * Builds and parses an IEEE 802.3 frame header with an 802.2 LLC part (two six-byte addresses, a
 * two-byte length field, then DSAP, SSAP and control bytes) as one head in a ProtocolHeads chain.
 * getData writes this layout and computes the length field from the payload length plus the LLC
 * length. A VLAN or Q-in-Q head that follows in the chain has its bytes placed right after the
 * addresses. setData reads the same layout, inserting a VLAN head when the type field shows a tag,
 * then uses DSAP to choose and parse the next head. SetDSAP, SetTag and SetProtocolFlagByTypeName
 * keep DSAP and the next head in step, and ip_type picks between Ipv42 and Ipv62 for DSAP 0x06.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FrameGenerate;

namespace config.headers
{
    [Serializable]
    public class Eth8022 : protocol_head_base
    {
        /// <summary>
        /// SAP values that SetDSAP maps to next-head types; 0x06 serves both IPv4 and IPv6, told
        /// apart by ip_type.
        /// </summary>
        public enum DSAPType
        {
            None = 0,
            IP = 0x06,
            BPDU = 0x42,
            XNS = 0x80,
            ARP = 0x98,
            IPX = 0xe0,
            ISIS = 0xfe
        }

        public enum IPType
        {
            IPv4 = 0,
            IPv6 = 1
        }

        public byte[] da = new byte[6];
        public byte[] sa = new byte[6];

        public byte dsap = 0x00;
        public byte ssap = 0x00;

        /// <summary>
        /// Used as the control byte only while ctrl_field_bytes is null or empty; otherwise the
        /// list is written and counted instead.
        /// </summary>
        public byte ctrl_field = 0x03;
        public List<byte> ctrl_field_bytes = new List<byte>();

        public IPType ip_type = IPType.IPv4;

        public Eth8022()
        {
        }

        public override string ProtocolName()
        {
            return "IEEE 802.3 SAP";
        }

        /// <summary>
        /// The clone's ctrl_field_bytes starts empty from the constructor, so an empty or null
        /// source list becomes a one-byte list holding ctrl_field. The addresses and the list are
        /// copied, so the two objects share no arrays.
        /// </summary>
        public override protocol_head_base Clone()
        {
            Eth8022 clone = new Eth8022();

            clone.enable_dscp = this.enable_dscp;
            clone.gen_error_ipcs = this.gen_error_ipcs;
            clone.packet_len = this.packet_len;
            clone.da = (byte[])this.da.Clone();
            clone.sa = (byte[])this.sa.Clone();
            clone.dsap = this.dsap;
            clone.ssap = this.ssap;
            clone.ctrl_field = this.ctrl_field;

            if (this.ctrl_field_bytes == null || this.ctrl_field_bytes.Count == 0)
                clone.ctrl_field_bytes.Add(this.ctrl_field);
            else
                clone.ctrl_field_bytes.AddRange(this.ctrl_field_bytes.ToArray());

            clone.ip_type = this.ip_type;

            return clone;
        }

        /// <summary>
        /// Only da and sa are taken from the arguments; the LLC fields return to DSAP 0, SSAP 0 and
        /// control 0x03, and the IP and port arguments are ignored.
        /// </summary>
        public override void setToDefault(byte[] da = null, byte[] sa = null, byte[] dipv4 = null, byte[] sipv4 = null, byte[] dipv6 = null, byte[] sipv6 = null, ushort tcp_dp = 0, ushort tcp_sp = 0, ushort udp_dp = 0, ushort udp_sp = 0)
        {
            ProtocolHead.SetValueToByteArray(ref this.sa, sa);
            ProtocolHead.SetValueToByteArray(ref this.da, da);
            this.dsap = 0x00;
            this.ssap = 0x00;
            this.ctrl_field = 0x03;
            this.ctrl_field_bytes = new List<byte>();
            this.ctrl_field_bytes.Add(0x03);
            this.ip_type = IPType.IPv4;
        }

        public override byte[] getData(ProtocolHeads heads = null)
        {
            List<byte> data = new List<byte>();
            ushort type;
            // heads is dereferenced here, so getData needs a non-null chain despite the null
            // default.
            protocol_head_base head = heads.GetLayer3Header();
            // When the layer-3 head is a Pause2, a fixed six-byte address is written in place of
            // da.
            if (head != null && head is Pause2)
                data.AddRange(new byte[] { 0x01, 0x80, 0xC2, 0x00, 0x00, 0x01 });
            else
                data.AddRange(da);
            data.AddRange(sa);

            int eth_type_len = 0;
            // if there is VLAN Tag in 802.3 SAP, need to include vlan data
            protocol_head_base next = heads.GetNextHead(this, false);
            if (next != null && (next is Vlan || next is QinQ))
            {
                data.AddRange(next.getData());
                eth_type_len = next.getHeadLength();
            }

            int payload_len = GetPayloadLength(heads);

            // Worked example: payload length 46, one control byte (LLC length 3), no tag gives 49,
            // or 0x0031. With a tag, the tag head's own length is subtracted from this count.
            int len = payload_len + getLLCLength() - eth_type_len;

            // The byte order is swapped before BitConverter writes the host-order bytes, so a
            // little-endian host emits 0x00 0x31 for 49.
            type = Endian.SwapUInt16((ushort)len);
            data.AddRange(BitConverter.GetBytes(type));

            data.Add(dsap);
            data.Add(ssap);
            // This mirrors getLLCLength, so the bytes written always match the length counted
            // above.
            if (ctrl_field_bytes == null || ctrl_field_bytes.Count == 0)
                data.Add(ctrl_field);
            else data.AddRange(ctrl_field_bytes);


            return data.ToArray();
        }

        public override void setData(ProtocolHeads heads, byte[] data, int offset, int length)
        {
            // Needs at least 12 bytes from offset; Array.Copy throws on a shorter buffer.
            Array.Copy(data, offset, this.da, 0, 6);

            offset += 6;

            Array.Copy(data, offset, this.sa, 0, 6);

            offset += 6;

            // The chain gets its own copies, so later changes to this head's arrays do not alter
            // it.
            heads.da = (byte[])this.da.Clone();
            heads.sa = (byte[])this.sa.Clone();

            // The two bytes after the addresses are read as a type to detect a tag before the real
            // length field.
            ushort eth_t = BitConverter.ToUInt16(data, offset);

            switch (Endian.SwapUInt16(eth_t))
            {
                case 0x8100:
                    //Eth 802.1q(regular VLAN)
                    SetVlan(proto.vlan.VLAN, heads);
                    protocol_head_base nvlan_0 = heads.GetNextHead(this, false);
                    // The tag head parses from the type field itself, and offset then moves past
                    // its whole length, landing on the length field that follows the tag.
                    nvlan_0.setData(heads, data, offset, length);
                    offset += nvlan_0.getHeadLength();
                    break;
                case 0x88A8:
                    //Eth 802.1qinq(Q-In-Q VLAN)
                    SetVlan(proto.vlan.QINQ, heads);
                    protocol_head_base nvlan_1 = heads.GetNextHead(this, false);
                    nvlan_1.setData(heads, data, offset, length);
                    offset += nvlan_1.getHeadLength();
                    break;
            }

            // Skips the two-byte length field without storing it; getData recomputes it on output.
            offset += 2;

            dsap = data[offset];
            offset++;
            ssap = data[offset];
            offset++;
            // Parsing reads a single control byte, and ctrl_field_bytes is set to hold just that byte.
            ctrl_field = data[offset];
            ConvertControlField();
            offset++;

            // dsap is already set above, so a value with no case in SetDSAP is kept as read and
            // the chain is left as it is.
            SetDSAP(dsap, heads);

            // Parsing continues into whatever head SetDSAP placed after this one; if there is
            // none, parsing stops here.
            protocol_head_base next = heads.GetNextHead(this, true);
            if (next != null)
                next.setData(heads, data, offset, length);
        }

        /// <summary>
        /// Worked example: one control byte gives 6+6+2+2+1 = 17.
        /// </summary>
        public override int getHeadLength(ProtocolHeads heads = null)
        {
            int len = 16; // 6(da)+6(sa)+2(length)+2(dsap/ssap)

            // ctrl field
            if (ctrl_field_bytes == null || ctrl_field_bytes.Count == 0)
                len += 1;
            else
                len += ctrl_field_bytes.Count;

            return len;

        }

        /// <summary>
        /// Counts only DSAP, SSAP and control bytes (3 with one control byte), the part the length
        /// field must cover.
        /// </summary>
        public int getLLCLength()
        {
            int len = 2; // dsap/ssap

            // ctrl field
            if (ctrl_field_bytes == null || ctrl_field_bytes.Count == 0)
                len += 1;
            else
                len += ctrl_field_bytes.Count;

            return len;
        }

        // 当第三层协议类型改变时
        public override void SetProtocolFlagByTypeName(object obj)
        {
            // Both SAPs are cleared first, so a null or unlisted object leaves DSAP and SSAP at 0,
            // and SSAP is 0 after every call.
            dsap = 0;
            ssap = 0;


            if (obj == null)
                return;

            Type type = obj.GetType();
            string name = type.Name;
            // Matching is by the runtime type's simple name, so a subclass or another type with a
            // different name falls through unchanged.
            switch (name)
            {
                case "Ipv42":
                    ip_type = IPType.IPv4;
                    dsap = 0x06;
                    break;
                case "Ipv62":
                    ip_type = IPType.IPv6;
                    dsap = 0x06;
                    break;
                case "Bpdu":
                    dsap = 0x42;
                    break;
                case "Xns":
                    dsap = 0x80;
                    break;
                case "Arp":
                    dsap = 0x98;
                    break;
                case "Ipx":
                    dsap = 0xE0;
                    break;
                case "Isis":
                    dsap = 0xFE;
                    break;

            }
        }

        public override bool IsNextHeadSupportable(object obj)
        {
            if (obj == null)
                return false;
            Type type = obj.GetType();
            string name = type.Name;
            // The same seven type names accepted by SetProtocolFlagByTypeName; anything else,
            // including null, is refused.
            switch (name)
            {
                case "Ipv42":
                case "Ipv62":
                case "Bpdu":
                case "Xns":
                case "Arp":
                case "Ipx":
                case "Isis":
                    return true;

            }

            return false;
        }

        /// <summary>
        /// Copies the array so later changes to the caller's array do not reach this head; value
        /// must not be null, and its length is not checked.
        /// </summary>
        public void SetDA(byte[] value)
        {
            this.da = (byte[])value.Clone();
        }

        public void SetSA(byte[] value)
        {
            this.sa = (byte[])value.Clone();
        }


        public void SetVlan(proto.vlan value, ProtocolHeads heads)
        {
            protocol_head_base next = heads.GetNextHead(this, false);
            // The position right after this head is taken before any removal, and the new tag is
            // inserted there.
            int index = heads.heads.IndexOf(this) + 1;
            switch (value)
            {
                case proto.vlan.None:
                    if (ProtocolHeads.IsVlan(next))
                        heads.heads.Remove(next);
                    break;
                case proto.vlan.VLAN:
                    // A tag of the requested kind already present is kept as is, with its settings
                    // untouched.
                    if (ProtocolHeads.IsVlan(next) &&
                        next is Vlan)
                        return;
                    if (ProtocolHeads.IsVlan(next) &&
                        !(next is Vlan))
                        heads.heads.Remove(next);

                    // If the chain refuses another head, the old tag of the other kind has already
                    // been removed and nothing replaces it.
                    if (heads.CanAppend() == false)
                        return;

                    Vlan vln = new Vlan();
                    // The new Vlan gets its first tag enabled and all three VIDs taken from the
                    // chain's stored vid1 to vid3.
                    vln.vlan1.enable = true;
                    vln.vlan1.vid = heads.vid1;
                    vln.vlan2.vid = heads.vid2;
                    vln.vlan3.vid = heads.vid3;
                    heads.heads.Insert(index, vln);
                    break;
                case proto.vlan.QINQ:
                    if (ProtocolHeads.IsVlan(next) &&
                        next is QinQ)
                        return;
                    if (ProtocolHeads.IsVlan(next) &&
                        !(next is QinQ))
                        heads.heads.Remove(next);

                    if (heads.CanAppend() == false)
                        return;

                    heads.heads.Insert(index, new QinQ());
                    break;
            }
        }

        public void SetTag(proto.tag_v2 value, ProtocolHeads heads)
        {
            switch (value)
            {
                case proto.tag_v2.None:
                    // Removing a following Xns head reverts the tag; the next head is then fetched
                    // again because the chain has changed.
                    protocol_head_base old = heads.GetNextHead(this, true);
                    int index = heads.heads.IndexOf(old);
                    if (old is Xns)
                        heads.heads.RemoveRange(index, 1);

                    old = heads.GetNextHead(this, true);
                    int index_1 = heads.heads.IndexOf(old);
                    // An unsupported next head is dropped with every head after it; otherwise DSAP
                    // is reset from that head's type, which also clears SSAP.
                    if (old != null && !this.IsNextHeadSupportable(old))
                        heads.heads.RemoveRange(index_1, heads.heads.Count - index_1);
                    else this.SetProtocolFlagByTypeName(old);
                    break;
                case proto.tag_v2.XNS:
                    if (InsertTag(heads, typeof(Xns), true, true))
                        dsap = (byte)DSAPType.XNS;
                    break;
            }
        }

        public void SetDSAP(byte value, ProtocolHeads heads)
        {
            // For every value except None, dsap changes only when the matching head is inserted,
            // so a refused insert keeps the old DSAP. A value with no case does nothing.
            switch (value)
            {
                case (byte)DSAPType.None:
                    this.dsap = value;
                    RemoveNextHeads(heads, true);
                    break;
                case (byte)DSAPType.IP:
                    if (this.ip_type == IPType.IPv4)
                    {
                        // For DSAP 0x06 the head type follows ip_type: IPv4 inserts Ipv42,
                        // anything else inserts Ipv62.
                        if (InsertNextHead(heads, typeof(Ipv42), true, true)) this.dsap = value;
                    }
                    else if (InsertNextHead(heads, typeof(Ipv62), true, true)) this.dsap = value;
                    break;
                case (byte)DSAPType.BPDU:
                    if (InsertNextHead(heads, typeof(Bpdu), true, true)) this.dsap = value;
                    break;
                case (byte)DSAPType.XNS:
                    if (InsertNextHead(heads, typeof(Xns), true, true)) this.dsap = value;
                    break;
                case (byte)DSAPType.ARP:
                    if (InsertNextHead(heads, typeof(Arp), true, true)) this.dsap = value;
                    break;
                case (byte)DSAPType.IPX:
                    if (InsertNextHead(heads, typeof(Ipx), true, true)) this.dsap = value;
                    break;
                case (byte)DSAPType.ISIS:
                    if (InsertNextHead(heads, typeof(Isis), true, true)) this.dsap = value;
                    break;
            }
        }

        public void SetSSAP(byte value)
        {
            this.ssap = value;
        }

        /// <summary>
        /// Changing the IP version swaps the next head only while DSAP is already the IP value;
        /// otherwise only ip_type is stored.
        /// </summary>
        public void SetIPType(IPType value, ProtocolHeads heads)
        {
            this.ip_type = value;
            if (this.dsap == (byte)DSAPType.IP)
                SetDSAP((byte)DSAPType.IP, heads);
        }

        /// <summary>
        /// Replaces the list rather than clearing it, leaving exactly one byte equal to ctrl_field.
        /// </summary>
        public void ConvertControlField()
        {
            this.ctrl_field_bytes = new List<byte>();
            this.ctrl_field_bytes.Add(ctrl_field);
        }
    }
}
