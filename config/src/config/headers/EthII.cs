/*
 * Builds and parses an Ethernet II header inside a ProtocolHeads list: six-byte destination and
 * source addresses followed by a 16-bit type. The type field and the list are kept in step.
 * SetEType inserts the head class that a known type value calls for and records the value only
 * when that insertion succeeds. SetProtocolFlagByTypeName and IsNextHeadSupportable map the other
 * way, from a head's class name to its type. A Vlan or QinQ head directly after this one is
 * written inside this header by getData, and is created by setData or SetVlan. setData fills this
 * head and then passes the rest of the buffer to the head that follows.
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
    public class EthII : protocol_head_base
    {
        #region 敏感属性
        /// <summary>
        /// getData writes these arrays as they are. SetDA and SetSA replace them with copies, so a
        /// caller's array is never shared.
        /// </summary>
        public Byte[] da = new Byte[6], sa = new Byte[6];
        /// <summary>
        /// 65535 stands for no upper protocol. Passing it to SetEType drops the following heads. It
        /// is also the default, and the value left when a class name is not mapped.
        /// </summary>
        public UInt16 e_type = 65535; 
        #endregion

        public enum TagType {None, VLAN, QinQ}

        #region 抽象类接口实现
        /// <summary>
        /// The copy gets its own address arrays, so editing the clone's da or sa leaves this head
        /// unchanged.
        /// </summary>
        public override protocol_head_base Clone()
        {
            EthII ret = new EthII();

            ret.enable_dscp = this.enable_dscp;
            ret.gen_error_ipcs = this.gen_error_ipcs;
            ret.packet_len = this.packet_len;

            ret.da = (byte[])this.da.Clone();
            ret.sa = (byte[])this.sa.Clone();
            ret.e_type = this.e_type;

            return ret;
        }

        /// <summary>
        /// 获得协议的名称，用于文件命名
        /// </summary>
        /// <returns></returns>
        public override string ProtocolName()
        {
            return "Ethernet II";
        }

        /// <summary>
        /// 设置为缺省值
        /// </summary>
        public override void setToDefault(byte[] da = null, byte[] sa = null, byte[] dipv4 = null, byte[] sipv4 = null,
            byte[] dipv6 = null, byte[] sipv6 = null, UInt16 tcp_dp = 0, UInt16 tcp_sp = 0, UInt16 udp_dp = 0, UInt16 udp_sp = 0)
        {
            // The sa and da arguments go through ProtocolHead.SetValueToByteArray. e_type returns
            // to 65535 but the list is not touched, so heads already below stay in place.
            ProtocolHead.SetValueToByteArray(ref this.sa, sa);
            ProtocolHead.SetValueToByteArray(ref this.da, da);
            this.e_type = 65535;
        }

        /// <summary>
        /// 获得协议内容
        /// </summary>
        /// <returns></returns>
        public override byte[] getData(ProtocolHeads heads = null)
        {
            byte[] mac;
            UInt16 type;
            List<byte> data = new List<byte>();

            // heads is dereferenced here, so getData needs a list despite the null default. When
            // the list's layer-3 head is a Pause2, a fixed destination address is written instead
            // of da.
            protocol_head_base under_layer = heads.GetLayer3Header();
            if (under_layer != null && under_layer is Pause2)
                data.AddRange(new byte[] {0x01, 0x80, 0xc2, 0x00, 0x00, 0x01});
            else
                data.AddRange(da);

            data.AddRange(sa);

            // A tag head directly after this one is written between the source address and the
            // type. The output is then 14 bytes plus the tag's bytes, while getHeadLength still
            // reports 14.
            protocol_head_base upLayerHead = heads.GetNextHead(this, false);
            if (upLayerHead != null && (upLayerHead is Vlan || upLayerHead is QinQ))
            {
                mac = upLayerHead.getData(null);
                data.AddRange(mac);
            }

            // The value is swapped before BitConverter.GetBytes, and setData undoes this with the
            // same swap after BitConverter.ToUInt16. The two sides must stay paired or every type
            // value comes out byte-reversed.
            type = Endian.SwapUInt16(e_type);
            data.AddRange(BitConverter.GetBytes(type));

            return data.ToArray();
        }

        /// <summary>
        /// 设置协议内容
        /// </summary>
        /// <returns></returns>
        public override void setData(ProtocolHeads heads, byte[] data, int offset, int length)
        {
            // Reads from offset and advances it. data must hold at least offset + 14 bytes, plus
            // the tag's bytes when a tag is present.
            Array.Copy(data, offset, da, 0, 6);
            offset += 6;
            Array.Copy(data, offset, sa, 0, 6);
            offset += 6;

            // dmac && smac
            heads.da = (Byte[])da.Clone();
            heads.sa = (Byte[])sa.Clone();

            // e_type && Vlan
            this.e_type = BitConverter.ToUInt16(data, offset);
            // This first read only peeks at the tag position and does not advance offset, so a tag
            // head parses from the tag's own type bytes.
            this.e_type = Endian.SwapUInt16(this.e_type);
            protocol_head_base head;
            switch (this.e_type)
            {
                // For 0x8100 or 0x88a8, SetVlan makes sure the matching tag head follows. That
                // head parses from the tag start, and offset moves by its reported length. With a
                // tag head of length L, the real type is then read at 12 + L from the header
                // start.
                case 0x8100:
                    SetVlan(vlan.VLAN, heads);
                    head = heads.GetNextHead(this, false);
                    head.setData(heads, data, offset, length);
                    offset += head.getHeadLength();
                    break;
                case 0x88a8:
                    SetVlan(vlan.QINQ, heads);
                    head = heads.GetNextHead(this, false);
                    head.setData(heads, data, offset, length);
                    offset += head.getHeadLength();
                    break;
                default:
                    break;
            }

            // Reads the type again at the possibly moved offset; for an untagged frame this reads
            // the same two bytes again. Example: an untagged frame starting at offset 0 with
            // 0x0800 yields 0x0800, offset becomes 14, and the Ipv42 head parses from byte 14.
            this.e_type = BitConverter.ToUInt16(data, offset);
            offset += 2;
            this.e_type = Endian.SwapUInt16(this.e_type);
            // For an unmapped value, e_type keeps the number just read, because SetEType returns
            // without changing the field or the list.
            SetEType(this.e_type, heads);

            // The head after this one, looked up with the true flag, gets the buffer from the new
            // offset. If no head follows, parsing ends here.
            head = heads.GetNextHead(this, true);
            if (head != null)
                head.setData(heads, data, offset, length);
        }

        /// <summary>
        /// Fixed at 14 for two addresses plus the type. A tag's bytes are counted by the tag head
        /// itself, which is why setData adds its length separately.
        /// </summary>
        public override int getHeadLength(ProtocolHeads heads = null)
        {
            return 14;
        }

        /// <summary>
        /// Maps a head's runtime class name to a type value, and resets to 65535 first so that null
        /// or an unmapped name leaves it there. Each pair must match SetEType's table and
        /// IsNextHeadSupportable's list.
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
                default: return;
            }
        }

        /// <summary>
        /// 判断下一层协议是否可插入该层
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool IsNextHeadSupportable(object obj)
        {
            // Allows exactly the 23 class names that SetProtocolFlagByTypeName maps. SetTag uses
            // this to decide whether the head left after removing MPLS may stay.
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
        #endregion
        #region set 方法
        /// <summary>
        /// Stores a copy. A null value throws when Clone is called, and the length is not checked,
        /// so getData writes as many bytes as the array holds.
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
            // head is the head directly after this one, found with the false flag. index is the
            // slot just after this head, where a new tag is inserted.
            protocol_head_base head = heads.GetNextHead(this, false);
            int index = heads.heads.IndexOf(this) + 1;
            switch (value)
            {
                // Removes the following head only if IsVlan recognizes it; any other head is kept.
                case vlan.None:
                    if (ProtocolHeads.IsVlan(head))
                        heads.heads.Remove(head);
                    break;
                case vlan.VLAN:
                    if (ProtocolHeads.IsVlan(head) && head is Vlan)
                        return;
                    // A tag of the other kind is removed before CanAppend is checked. If the list
                    // cannot grow, the result is no tag at all.
                    if (ProtocolHeads.IsVlan(head) && !(head is Vlan))
                        heads.heads.Remove(head);
                    if (!heads.CanAppend()) return;
                    // The new Vlan copies the list's vid1, vid2 and vid3 into its three entries
                    // and enables only the first one.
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
                    // QinQ is inserted with its own defaults; the list's vid values are not
                    // applied to it.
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
            // None removes an MPLS head directly below, then checks the head now below. If that
            // head cannot be carried by this header, it and every later head are removed.
            // Otherwise e_type is recomputed from it, or set to 65535 when nothing follows.
            switch (value)
            {
                case tag_v2.None:
                    // When nothing follows, IndexOf gives -1, but the type check stops RemoveRange
                    // from running in that case.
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
                case tag_v2.MPLS_Unicast:
                    // e_type changes only when InsertTag reports success, so a refused insert
                    // leaves the type matching the list as it is.
                    if (InsertTag(heads, typeof(Mplsunicast)))
                        this.e_type = 0x8847;
                    break;
                case tag_v2.MPLS_Multicast:
                    if (InsertTag(heads, typeof(Mplsmulticast)))
                        this.e_type = 0x8848;
                    break;
            }
        }

        /// <summary>
        /// A known value inserts the matching head, and the value is stored only if InsertNextHead
        /// returns true. 65535 is always stored. Any other value leaves both the field and the list
        /// unchanged.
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
                // Setting the no-protocol marker also removes the heads after this one, so the
                // list gets shorter.
                case 65535: this.e_type = value; RemoveNextHeads(heads); break;
                default: return;
            }
        }
        #endregion
    }
}
