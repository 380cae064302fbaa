/*
 * Builds and parses an 802.3 SNAP header in a ProtocolHeads list. The layout is addresses, an
 * optional tag, a length field, then dsap, ssap, a control byte, a three-byte code and a 16-bit
 * type. getData computes the length field from the list's payload size. setData skips that field
 * and reads the rest, inserting a tag head and the head the type value calls for, then passes the
 * rest of the buffer to the next head. The type tables, SetVlan and SetTag match those of EthII
 * entry for entry, so a mapping change belongs in both classes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FrameGenerate;
using proto;

namespace config.headers
{
    [Serializable]
    public class EthSnap : protocol_head_base
    {
        public Byte[] da = new Byte[6], sa = new Byte[6];
        /// <summary>
        /// setToDefault restores these three values, and setData overwrites them with whatever
        /// bytes the frame holds.
        /// </summary>
        public Byte dsap = 0xAA, ssap = 0xAA, ctrl_field = 0x3;
        /// <summary>
        /// Only the low 24 bits reach a frame, because getData drops the top byte and setData reads
        /// three bytes. Example: 0x00000C is written as 00 00 0C and read back as 12.
        /// </summary>
        public UInt32 code = 0;
        public UInt16 e_type = 65535;

        /// <summary>
        /// Copies every field, including the SNAP ones, and gives the copy its own address arrays.
        /// </summary>
        public override protocol_head_base Clone()
        {
            EthSnap ret = new EthSnap();

            ret.enable_dscp = this.enable_dscp;
            ret.gen_error_ipcs = this.gen_error_ipcs;
            ret.packet_len = this.packet_len;

            ret.da = (byte[])this.da.Clone();
            ret.sa = (byte[])this.sa.Clone();
            ret.dsap = this.dsap;
            ret.ssap = this.ssap;
            ret.ctrl_field = this.ctrl_field;
            ret.code = this.code;
            ret.e_type = this.e_type;

            return ret;
        }
        /// <summary>
        /// 获得协议的名称，用于文件命名
        /// </summary>
        /// <returns></returns>
        public override string ProtocolName()
        {
            return "IEEE 802.3 SNAP";
        }

        /// <summary>
        /// 设置为缺省值
        /// </summary>
        public override void setToDefault(byte[] da = null, byte[] sa = null, byte[] dipv4 = null, byte[] sipv4 = null,
            byte[] dipv6 = null, byte[] sipv6 = null, UInt16 tcp_dp = 0, UInt16 tcp_sp = 0, UInt16 udp_dp = 0, UInt16 udp_sp = 0)
        {
            // Addresses go through SetValueToByteArray. dsap, ssap, the control byte, code and
            // type return to their field defaults, and the list is left alone.
            ProtocolHead.SetValueToByteArray(ref this.sa, sa);
            ProtocolHead.SetValueToByteArray(ref this.da, da);
            this.dsap = 0xAA;
            this.ssap = 0xAA;
            this.ctrl_field = 0x3;
            this.code = 0;
            this.e_type = 65535;
        }

        /// <summary>
        /// 获得协议内容
        /// </summary>
        /// <returns></returns>
        public override byte[] getData(ProtocolHeads heads = null)
        {
            List<byte> data = new List<byte>();
            // These locals share names with the fields; the fields are reached through this below.
            UInt32 code;
            UInt16 length, e_type;

            // mac地址
            protocol_head_base under_layer = heads.GetLayer3Header();
            // heads is dereferenced, so getData needs a list despite the null default. As in
            // EthII, a Pause2 layer-3 head makes a fixed address replace da.
            if (under_layer != null && under_layer is Pause2)
                data.AddRange(new byte[] { 0x01, 0x80, 0xc2, 0x00, 0x00, 0x01 });
            else
                data.AddRange(da);
            data.AddRange(sa);

            // VLAN
            int vlanLength = 0;
            // A tag head directly after this one is written after the source address. Its length
            // is kept for the length field calculation below.
            protocol_head_base upLayerHead = heads.GetNextHead(this, false);
            if (upLayerHead != null && (upLayerHead is Vlan || upLayerHead is QinQ))
            {
                data.AddRange(upLayerHead.getData(null));
                vlanLength = upLayerHead.getHeadLength(null);
            }

            // length
            int payloadLength = GetPayloadLength(heads);
            // The 8 covers dsap, ssap, control, the three-byte code and the type, and the tag
            // length is subtracted. Example: a payload of 100 gives 108 with no tag and 104 with a
            // 4-byte tag. The cast to UInt16 keeps only the low 16 bits of a larger sum.
            int dataLengthFiled = payloadLength + 8 - vlanLength;
            length = Endian.SwapUInt16((UInt16)dataLengthFiled);
            data.AddRange(BitConverter.GetBytes(length));

            // SNAP帧头
            data.Add(this.dsap);
            data.Add(this.ssap);
            data.Add(0x3);
            // The code is appended as four bytes, and RemoveAt then drops the first of those four,
            // leaving three. Example: when the swap yields big-endian order, 0x00123456 is
            // appended as 00 12 34 56 and ends as 12 34 56.
            code = Endian.SwapUInt32(this.code);
            data.AddRange(BitConverter.GetBytes(code));
            data.RemoveAt(data.Count - 4);
            e_type = Endian.SwapUInt16(this.e_type);
            data.AddRange(BitConverter.GetBytes(e_type));

            return data.ToArray();
        }

        /// <summary>
        /// 设置协议内容
        /// </summary>
        /// <returns></returns>
        public override void setData(ProtocolHeads heads, byte[] data, int offset, int length)
        {
            // Reads from offset. heads.da and heads.sa receive copies of the parsed addresses.
            Array.Copy(data, offset, this.da, 0, 6);
            offset += 6;
            Array.Copy(data, offset, this.sa, 0, 6);
            offset += 6;
            heads.da = (byte[])this.da.Clone();
            heads.sa = (byte[])this.sa.Clone();

            // A tag sits before the length field, as in getData.
            switch (Endian.SwapUInt16(BitConverter.ToUInt16(data, offset)))
            {
                // The two bytes peeked at the tag position make sure the matching tag head exists.
                // Any other value leaves the list unchanged here.
                case 0x8100:
                    SetVlan(vlan.VLAN, heads);
                    break;
                case 0x88A8:
                    SetVlan(vlan.QINQ, heads);
                    break;
            }
            // Any tag head that follows, found with the false flag, parses from the tag position,
            // and offset moves past it by its reported length.
            protocol_head_base tag = heads.GetNextHead(this, false);
            if (ProtocolHeads.IsVlan(tag))
            {
                tag.setData(heads, data, offset, length);
                offset += tag.getHeadLength();
            }

            // Skips the two-byte length field without storing it; getData recomputes that field
            // when building a frame.
            offset += 2;
            dsap = data[offset++];
            ssap = data[offset++];
            ctrl_field = data[offset++];
            // A big-endian 24-bit read: bytes 00 00 0C give 12.
            code = (UInt32)((data[offset] << 16) | (data[offset + 1] << 8) | data[offset + 2]);
            offset += 3;
            // As in EthII, an unmapped type keeps the value just read but inserts no head, because
            // SetEType returns without change.
            e_type = Endian.SwapUInt16(BitConverter.ToUInt16(data, offset));
            offset += 2;
            SetEType(e_type, heads);

            // After the length field come 8 fixed bytes, so for an untagged frame starting at
            // offset 0 the next head receives offset 22.
            protocol_head_base next = heads.GetNextHead(this, true);
            if (next != null)
                next.setData(heads, data, offset, length);
        }

        /// <summary>
        /// The fixed 22 leaves out any tag, whose length setData takes from the tag head.
        /// </summary>
        public override int getHeadLength(ProtocolHeads heads = null)
        {
            //d(6) + s(6) + le(2) + dsap(1) + ssap(1) + ctrlfiled(1) + code(3) + ethtype(2)
            return 22;
        }

        /// <summary>
        /// Uses the same 23 class-name mappings as EthII. There is no default branch, but an
        /// unmapped name still leaves 65535 from the reset.
        /// </summary>
        public override void SetProtocolFlagByTypeName(object obj)
        {
            e_type = 65535;
            if (obj == null) return;
            Type underlayer = obj.GetType();
            switch (underlayer.Name)
            {
                case "Ipv42": e_type = 0x0800; break;
                case "Ipv62": e_type = 0x86dd; break;
                case "Arp": e_type = 0x0806; break;
                case "Rarp": e_type = 0x8035; break;
                case "Pause2": e_type = 0x8808; break;
                case "Ipx": e_type = 0x8137; break;
                case "Trill": e_type = 0x22F3; break;
                case "Isis": e_type = 0x22F4; break;
                case "Bpdu": e_type = 0x8181; break;
                case "Slow": e_type = 0x8809; break;
                case "Mplsmulticast": e_type = 0x8848; break;
                case "Mplsunicast": e_type = 0x8847; break;
                case "Pppoediscovery": e_type = 0x8863; break;
                case "PppoeSession": e_type = 0x8864; break;
                case "Goose": e_type = 0x88b8; break;
                case "Sv": e_type = 0x88ba; break;
                case "Lldp": e_type = 0x88cc; break;
                case "Ptpv2": e_type = 0x88F7; break;
                case "Cfm": e_type = 0x8902; break;
                case "Fcoe": e_type = 0x8906; break;
                case "Fip": e_type = 0x8914; break;
                case "Ecp": e_type = 0x8940; break;
                case "Loop": e_type = 0x9000; break;
            }
        }

        /// <summary>
        /// 判断下一层协议是否可插入该层
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool IsNextHeadSupportable(object obj)
        {
            // Uses the same names as SetProtocolFlagByTypeName, so SetTag keeps only a head that
            // maps to a type.
            if (obj == null) return false;
            Type underlayer = obj.GetType();
            switch (underlayer.Name)
            {
                case "Ipv42":
                case "Ipv62":
                case "Arp":
                case "Rarp":
                case "Pause2":
                case "Ipx":
                case "Trill":
                case "Isis":
                case "Bpdu":
                case "Slow":
                case "Mplsmulticast":
                case "Mplsunicast":
                case "Pppoediscovery":
                case "PppoeSession":
                case "Goose":
                case "Sv":
                case "Lldp":
                case "Ptpv2":
                case "Cfm":
                case "Fcoe":
                case "Fip":
                case "Ecp":
                case "Loop":
                    return true;
                default:
                    return false;
            }
        }

        #region set 方法
        /// <summary>
        /// Stores a copy. A null value throws when Clone is called.
        /// </summary>
        public void SetDA(Byte[] value)
        {
            this.da = (byte[])value.Clone();
        }

        public void SetSA(Byte[] value)
        {
            this.sa = (byte[])value.Clone();
        }

        /// <summary>
        ///设置基层协议
        /// </summary>
        /// <param name="value"></param>
        public void SetVlan(vlan value, ProtocolHeads heads)
        {
            // Follows the same rules as EthII.SetVlan. index is the slot after this head, a tag of
            // the other kind is removed before CanAppend is checked, and a matching tag already
            // present is kept unchanged.
            protocol_head_base head = heads.GetNextHead(this, false);
            int index = heads.heads.IndexOf(this) + 1;
            switch (value)
            {
                case vlan.None:
                    if (ProtocolHeads.IsVlan(head))
                        heads.heads.Remove(head);
                    break;
                case vlan.VLAN:
                    if (ProtocolHeads.IsVlan(head) && head is Vlan)
                        return;
                    if (ProtocolHeads.IsVlan(head) && !(head is Vlan))
                        heads.heads.Remove(head);
                    if (!heads.CanAppend()) return;
                    // The new Vlan takes vid1 to vid3 from the list and enables only its first
                    // entry. The QinQ below gets its own defaults instead.
                    Vlan vlanHead = new Vlan();
                    vlanHead.vlan1.enable = true;
                    vlanHead.vlan1.vid = heads.vid1;
                    vlanHead.vlan2.vid = heads.vid2;
                    vlanHead.vlan3.vid = heads.vid3;
                    heads.heads.Insert(index, vlanHead);
                    break;
                case vlan.QINQ:
                    if (ProtocolHeads.IsVlan(head) && head is QinQ)
                        return;
                    if (ProtocolHeads.IsVlan(head) && !(head is QinQ))
                        heads.heads.Remove(head);
                    if (!heads.CanAppend()) return;
                    heads.heads.Insert(index, new QinQ());
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 添加Mpls标签
        /// </summary>
        /// <param name="value"></param>
        public void SetTag(tag_v2 value, ProtocolHeads heads)
        {
            //基层
            switch (value)
            {
                case tag_v2.None:
                    // After an MPLS head directly below is removed, the head now below must pass
                    // IsNextHeadSupportable, or it and every later head are removed. Otherwise
                    // e_type follows that head, or becomes 65535 when nothing follows.
                    protocol_head_base underhead = heads.GetNextHead(this);
                    int index = heads.heads.IndexOf(underhead);
                    if (underhead is Mpls || underhead is Mpls2 || underhead is Mplsmulticast || underhead is Mplsunicast)
                        heads.heads.RemoveRange(index, 1);
                    underhead = heads.GetNextHead(this);
                    index = heads.heads.IndexOf(underhead);
                    if (underhead != null && !(IsNextHeadSupportable(underhead)))
                        heads.heads.RemoveRange(index, heads.heads.Count - index);
                    else
                        SetProtocolFlagByTypeName(underhead);
                    break;
                case tag_v2.MPLS_Multicast:
                    // e_type changes only when InsertTag succeeds.
                    if (InsertTag(heads, typeof(Mplsmulticast)))
                        this.e_type = 0x8848;
                    break;
                case tag_v2.MPLS_Unicast:
                    if (InsertTag(heads, typeof(Mplsunicast)))
                        this.e_type = 0x8847;
                    break;
            }
        }

        /// <summary>
        /// A known value inserts the matching head and stores the value only if the insert
        /// succeeds. 65535 stores the value and removes the heads after this one. Any other value
        /// is ignored.
        /// </summary>
        public void SetEType(UInt16 value, ProtocolHeads heads)
        {
            switch (value)
            {
                case 0x0800: if (InsertNextHead(heads, typeof(Ipv42))) this.e_type = value; break;//Ipv42
                case 0x0806: if (InsertNextHead(heads, typeof(Arp))) this.e_type = value; break; // Arp;
                case 0x22F3: if (InsertNextHead(heads, typeof(Trill))) this.e_type = value; break; // Trill_l2_ip
                case 0x22F4: if (InsertNextHead(heads, typeof(Isis))) this.e_type = value; break; // Isis_l2_ip 
                case 0x8035: if (InsertNextHead(heads, typeof(Rarp))) this.e_type = value; break; // Rarp 
                case 0x8137: if (InsertNextHead(heads, typeof(Ipx))) this.e_type = value; break; // Ipx over ethernet ii
                case 0x8181: if (InsertNextHead(heads, typeof(Bpdu))) this.e_type = value; break; // Bpdu
                case 0x86dd: if (InsertNextHead(heads, typeof(Ipv62))) this.e_type = value; break; // Ipv62
                case 0x8808: if (InsertNextHead(heads, typeof(Pause2))) this.e_type = value; break; // Pause2
                case 0x8809: if (InsertNextHead(heads, typeof(Slow))) this.e_type = value; break; // Slow
                case 0x8847: if (InsertNextHead(heads, typeof(Mplsunicast))) this.e_type = value; break; // Mplsunicast
                case 0x8848: if (InsertNextHead(heads, typeof(Mplsmulticast))) this.e_type = value; break; // Mplsmulticast
                case 0x8863: if (InsertNextHead(heads, typeof(Pppoediscovery))) this.e_type = value; break; // Pppoediscovery
                case 0x8864: if (InsertNextHead(heads, typeof(PppoeSession))) this.e_type = value; break; // PppoeSession
                case 0x88b8: if (InsertNextHead(heads, typeof(Goose))) this.e_type = value; break;// Goose;
                case 0x88ba: if (InsertNextHead(heads, typeof(Sv))) this.e_type = value; break;  // Sv;
                case 0x88cc: if (InsertNextHead(heads, typeof(Lldp))) this.e_type = value; break;  // Lldp;
                case 0x88F7: if (InsertNextHead(heads, typeof(Ptpv2))) this.e_type = value; break;  // Ptpv2;
                case 0x8902: if (InsertNextHead(heads, typeof(Cfm))) this.e_type = value; break;  // Cfm;
                case 0x8906: if (InsertNextHead(heads, typeof(Fcoe))) this.e_type = value; break;  // Fcoe;
                case 0x8914: if (InsertNextHead(heads, typeof(Fip))) this.e_type = value; break;  // Fip;
                case 0x8940: if (InsertNextHead(heads, typeof(Ecp))) this.e_type = value; break; // Ecp
                case 0x9000: if (InsertNextHead(heads, typeof(Loop))) this.e_type = value; break; // Loop
                // Unlike the other cases, this one needs no insertion and always stores the value.
                case 65535: 
                    this.e_type = value;
                    RemoveNextHeads(heads);
                    break;
                default: return;
            }
        }
        #endregion
    }
}
