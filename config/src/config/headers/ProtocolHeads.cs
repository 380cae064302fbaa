/*
 * Keeps an ordered list of protocol header objects that describe one packet, alongside plain
 * copies of key addresses, VLAN ids and ports, and turns that list into frame bytes. Position in
 * the list carries meaning: entry 0 is a DataLinkLayer and entry 1 the layer-2 header. After that
 * comes an optional Vlan or QinQ, then an optional tag such as MPLS or Xns, then layers 3, 4 and
 * 5; the GetLayerNHeader methods find each one by counting the optional entries. The SetLayerN,
 * SetVlan and SetTag methods pass each choice to a header one level down, handing it this object.
 * Because the locators depend on lower layers, layers must be chosen from layer 2 upward, as
 * CopyFrom does, and the list must be filled before methods that read heads[0].
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace config.headers
{
    [Serializable]
    public class ProtocolHeads
    {
        /// <summary>
        /// Upper bound on the number of entries in heads, counting the DataLinkLayer at index 0;
        /// CanAppend reports whether the list is below it, and CreateHeadsByChangedHeadsetting will
        /// not insert once it is reached.
        /// </summary>
        public const int MAX_HEAD_NUMBER = 11;


        //protocol head
        public List<protocol_head_base> heads = new List<protocol_head_base>();

        /// <summary>
        /// Shadow copies of the layer-2 addresses, kept beside the headers: SetDA and SetSA write
        /// them and forward to the layer-2 header, while GetDA and GetSA return these fields rather
        /// than reading the headers back. The setters accept exactly six bytes.
        /// </summary>
        public byte[] da = new byte[6];
        public byte[] sa = new byte[6];
        /// <summary>
        /// VLAN ids as last given to SetVid1..3, already clamped to 0..0xFFF; they are kept even
        /// when no Vlan header exists.
        /// </summary>
        public int vid1 = 0;
        public int vid2 = 0;
        public int vid3 = 0;

        /// <summary>
        /// Four-byte IPv4 shadows, mirrored into an Ipv42 layer-3 header by SetDIPv4 and SetSIPv4.
        /// </summary>
        public byte[] dipv4 = new byte[4];
        public byte[] sipv4 = new byte[4];

        /// <summary>
        /// Sixteen-byte IPv6 shadows, mirrored into an Ipv62 layer-3 header by SetDIPv6 and
        /// SetSIPv6.
        /// </summary>
        public byte[] dipv6 = new byte[16];
        public byte[] sipv6 = new byte[16];

        /// <summary>
        /// Port shadows for TCP and, below, UDP; they hold the last value given to the setters even
        /// when the layer-4 header is of another type.
        /// </summary>
        public ushort tcp_dp = 0;
        public ushort tcp_sp = 0;

        public ushort udp_dp = 0;
        public ushort udp_sp = 0;

        /// <summary>
        /// Frame length in bytes; it is 60 until GenProtocolHead or SetData overwrite it with the
        /// length they were given.
        /// </summary>
        public int packet_len = 60;

        /// <summary>
        /// Passed to GenProtocolHead by TransferToUDF; GenFrame takes its own enable_dscp argument
        /// instead of this field.
        /// </summary>
        public bool enable_dscp = true;
        /// <summary>
        /// GenFrame and TransferToUDF compare this with l2.err_type_list.ippayloadlen to decide the
        /// error flag handed to every header.
        /// </summary>
        public int error_type = 0;

        /// <summary>
        /// Padding source stored by GenProtocolHead. Headers can read it through the ProtocolHeads
        /// instance passed to their getData. It is null until the first call.
        /// </summary>
        public byte[] padd = null;
        

        /// <summary>
        /// Leaves heads empty. SetLayer2 and SetToUDFWithPayload read heads[0] directly, so
        /// CopyFrom, SetToDefault or SetData must run first; each of those leaves a DataLinkLayer
        /// at index 0.
        /// </summary>
        public ProtocolHeads()
        {
        }

        /// <summary>
        /// Builds a new instance whose header list holds, in the same order, the result of each
        /// header's own Clone. The byte-array fields (da, sa, the IP addresses and padd) are
        /// assigned, not copied. The clone and the original therefore share those arrays until a
        /// setter replaces one, and writing into one of them in place shows up in both.
        /// </summary>
        public ProtocolHeads Clone()
        {
            ProtocolHeads n = new ProtocolHeads();
            
            foreach (protocol_head_base head in this.heads)
                n.heads.Add(head.Clone());
            n.da = this.da;
            n.sa = this.sa;
            n.vid1 = this.vid1;
            n.vid2 = this.vid2;
            n.vid3 = this.vid3;

            n.dipv4 = this.dipv4;
            n.sipv4 = this.sipv4;

            n.dipv6 = this.dipv6;
            n.sipv6 = this.sipv6;

            n.tcp_dp = this.tcp_dp;
            n.tcp_sp = this.tcp_sp;

            n.udp_dp = this.udp_dp;
            n.udp_sp = this.udp_sp;

            n.packet_len = this.packet_len;

            n.enable_dscp = this.enable_dscp;
            n.error_type = this.error_type;

            n.padd = this.padd;
            return n;
        }

        /// <summary>
        /// Rebuilds this object from a ProtocolHead settings object; a null argument changes
        /// nothing. Shadow fields come from its getters. The header list is then cleared and
        /// regrown from one new DataLinkLayer by choosing layer 2, then VLAN or tag, then layer 3,
        /// then layer 4, each from the matching ui_ selector. The order matters because every step
        /// finds its target header by position, and those positions depend on what the earlier
        /// steps created. A selector value with no case leaves that layer as the earlier steps left
        /// it.
        /// </summary>
        public void CopyFrom(ProtocolHead config)
        {
            if (config == null) return;
            //copy l2 l3 l4....
            da = config.GetDA();
            sa = config.GetSA();
            vid1 = config.GetVID1();
            vid2 = config.GetVID2();
            vid3 = config.GetVID3();

            dipv4 = config.GetDIPv4();
            sipv4 = config.GetSIPv4();

            dipv6 = config.GetDIPv6();
            sipv6 = config.GetSIPv6();

            tcp_dp = config.GetTCPDP();
            tcp_sp = config.GetTCPSP();

            udp_dp = config.GetUDPDP();
            udp_sp = config.GetUDPSP();

            // From here on the header stack is rebuilt from the selectors alone; no header that
            // existed before this call survives.
            heads.Clear();

            DataLinkLayer head1 = new DataLinkLayer();
            heads.Add(head1);

            int index;
            switch (config.ui_l2_)
            {
                case (int)l2.l2_type_list.ETHERNET_NONE:
                    this.SetLayer2(proto.l2.None);
                    // GetNextHead is called with skip_vlan false because right after SetLayer2 the
                    // entry following the DataLinkLayer is the new layer-2 header itself. The
                    // addresses come from config's raw da_ and sa_ fields.
                    EthNone l2_none = GetNextHead(head1, false) as EthNone;
                    l2_none.da = config.da_;
                    l2_none.sa = config.sa_;
                    break;
                case (int)l2.l2_type_list.ETHERNET_II:
                    this.SetLayer2(proto.l2.ETHII);
                    EthII l2_2 = GetNextHead(head1, false) as EthII;
                    l2_2.da = config.da_;
                    l2_2.sa = config.sa_;
                    break;
                case (int)l2.l2_type_list.ETHERNET_802_3_RAW:
                    this.SetLayer2(proto.l2.ETH8022);
                    Eth8022 l2_8022 = GetNextHead(head1, false) as Eth8022;
                    l2_8022.da = config.da_;
                    l2_8022.sa = config.sa_;
                    break;
                case (int)l2.l2_type_list.UDF_L2:
                    this.SetLayer2(proto.l2.UDF);
                    Udf l2_udf = GetNextHead(head1, false) as Udf;
                    // Passing the payload count as both minimum and maximum length keeps the UDF
                    // payload at exactly the size stored in config; a 64-byte payload gives limits
                    // of 64 and 64.
                    l2_udf.SetPayload(config.payload_.ToArray(), config.payload_.Count, config.payload_.Count);
                    break;
            }

            // For VLAN and QinQ, the header that SetVlan placed at the VLAN position is swapped
            // for a clone of config's own header, so every field comes from config. MPLS multicast
            // instead keeps the created header and copies into it. The swap happens only if the
            // located header is actually in the list.
            switch (config.ui_tag_)
            {
                case (int)l2.tag_type_list.NONE:
                    this.SetVlan(proto.vlan.None);
                    break;
                case (int)l2.tag_type_list.VLAN:
                    this.SetVlan(proto.vlan.VLAN);
                    protocol_head_base vlan_head_vlan = GetVlanHeader();
                    index = heads.IndexOf(vlan_head_vlan);
                    if( index != -1)
                        heads[index] = config.vlan.Clone();

                    //set enabled
                    vlan_head_vlan = GetVlanHeader();
                    // The header is looked up again because the slot now holds the clone. Forcing
                    // vlan1 on matters for SetVlan2, which does nothing while vlan1 is disabled.
                    Vlan vlan_vlan = vlan_head_vlan as Vlan;
                    vlan_vlan.vlan1.enable = true;
                    break;
                case (int)l2.tag_type_list.QINQ:
                    this.SetVlan(proto.vlan.QINQ);
                    protocol_head_base vlan_head_qinq = GetVlanHeader();
                    index = heads.IndexOf(vlan_head_qinq);
                    if (index != -1)
                        heads[index] = config.qinq.Clone();
                    break;
                case (int)l2.tag_type_list.MPLS_MULTICAST:
                    // MPLS multicast goes through SetTag rather than SetVlan. If the header found
                    // at the tag position is not an Mplsmulticast, nothing is copied.
                    this.SetTag(proto.tag_v2.MPLS_Multicast);
                    protocol_head_base tag_2 = GetTagHeader();
                    if (tag_2 != null && tag_2 is Mplsmulticast)
                    {
                        Mplsmulticast mpls_2 = tag_2 as Mplsmulticast;
                        mpls_2.CopyFrom(config.mpls);
                    }
                    break;

            }

            // Layer 3 is placed only after VLAN and tag are settled, since GetLayer3Header counts
            // them. IPv4, IPv6, IPX and PAUSE copy into the header that SetLayer3 produced, behind
            // a type check; ARP swaps the list slot for a clone of config.arp instead.
            switch (config.ui_l3_)
            {
                case (int)l2.l3_type_list.none:
                    break;
                case (int)l2.l3_type_list.ipv4:
                    this.SetLayer3(proto.l3.IPv4);
                    protocol_head_base l3_ip = GetLayer3Header();
                    if (l3_ip != null && l3_ip is Ipv42)
                    {
                        Ipv42 l3_ip_2 = l3_ip as Ipv42;
                        l3_ip_2.CopyFrom(config.ip);
                    }
                    break;
                case (int)l2.l3_type_list.ipv6:
                    this.SetLayer3(proto.l3.IPv6);
                    protocol_head_base l3_ipv6 = GetLayer3Header();
                    if (l3_ipv6 != null && l3_ipv6 is Ipv62)
                    {
                        Ipv62 l3_ipv6_2 = l3_ipv6 as Ipv62;
                        l3_ipv6_2.CopyFrom(config.ipv6);
                    }
                    break;
                case (int)l2.l3_type_list.ARP:
                    this.SetLayer3(proto.l3.ARP);
                    protocol_head_base l3_arp = GetLayer3Header();
                    index = heads.IndexOf(l3_arp);
                    if (index != -1)
                        heads[index] = config.arp.Clone();
                    break;
                case (int)l2.l3_type_list.IPX:
                    this.SetLayer3(proto.l3.IPX);
                    protocol_head_base l3_ipx = GetLayer3Header();
                    if (l3_ipx != null && l3_ipx is Ipx)
                    {
                        Ipx l3_ipx_2 = l3_ipx as Ipx;
                        l3_ipx_2.CopyFrom(config.ipxl3);
                    }
                    break;
                case (int)l2.l3_type_list.PAUSE:
                    this.SetLayer3(proto.l3.PAUSE);
                    protocol_head_base l3_p = GetLayer3Header();
                    if (l3_p != null && l3_p is Pause2)
                    {
                        Pause2 l3_p_2 = l3_p as Pause2;
                        l3_p_2.CopyFrom(config.pause);
                    }
                    break;
               
            }

            // Layer 4 follows the same split: the TCP and UDP slots are replaced by clones of
            // config's headers, while ICMP, IGMP and ICMPv6 copy into the header that SetLayer4
            // produced. A selector of none, or any value without a case, leaves layer 4 untouched.
            switch (config.ui_l4_)
            {
                case (int)l2.l4_type_list.none:
                    break;
                case (int)l2.l4_type_list.tcp:
                    this.SetLayer4(proto.l4.TCP);
                    protocol_head_base l4_tcp = GetLayer4Header();
                    index = heads.IndexOf(l4_tcp);
                    if (index != -1)
                        heads[index] = config.tcp.Clone();
                    break;
                case (int)l2.l4_type_list.udp:
                    this.SetLayer4(proto.l4.UDP);
                    protocol_head_base l4_udp = GetLayer4Header();
                    index = heads.IndexOf(l4_udp);
                    if (index != -1)
                        heads[index] = config.udp.Clone();
                    break;
                case (int)l2.l4_type_list.ICMP:
                    this.SetLayer4(proto.l4.ICMP);
                    protocol_head_base l4_icmp = GetLayer4Header();
                    index = heads.IndexOf(l4_icmp);
                    if (index != -1)
                    {
                        Icmp l4_icmp_2 = l4_icmp as Icmp;
                        l4_icmp_2.CopyFrom(config.icmp);
                    }
                    break;
                case (int)l2.l4_type_list.IGMP:
                    this.SetLayer4(proto.l4.IGMP);
                    protocol_head_base l4_igmp = GetLayer4Header();
                    index = heads.IndexOf(l4_igmp);
                    if (index != -1)
                    {
                        Igmp l4_igmp_2 = l4_igmp as Igmp;
                        l4_igmp_2.CopyFrom(config.igmp);
                    }
                    break;
                case (int)l2.l4_type_list.ICMPV6:
                    this.SetLayer4(proto.l4.ICMPV6);
                    protocol_head_base l4_icmpv6 = GetLayer4Header();
                    index = heads.IndexOf(l4_icmpv6);
                    if (index != -1)
                    {
                        Icmpv6 l4_icmpv6_2 = l4_icmpv6 as Icmpv6;
                        l4_icmpv6_2.CopyFrom(config.icmpv6);
                    }
                    break;
            }

        }

        /// <summary>
        /// Copies value into arr element by element, allocating a fresh array first when arr is
        /// null or its length differs. With a matching length the existing array is overwritten in
        /// place, so other holders of that array see the change. value must not be null. Example: a
        /// 4-byte arr and a 6-byte value give a new 6-byte arr.
        /// </summary>
        public static void SetValueToByteArray(ref byte[] arr, byte[] value)
        {
            if (arr == null || arr.Length != value.Length)
                arr = new byte[value.Length];
            for (int i = 0; i < value.Length; i++)
                arr[i] = value[i];
        }

        //set some key attribute of the packet
        public void SetToDefault(byte[] da, byte[] sa,
            byte[] dipv4, byte[] sipv4, byte[] dipv6,
            byte[] sipv6, ushort tcp_dp, ushort tcp_sp,
            ushort udp_dp, ushort udp_sp)
        {
            // Trims the list to its DataLinkLayer, or creates one if the list is empty, so the
            // header stack restarts from nothing. The DataLinkLayer is reset with all-null
            // arguments and switched to type None. The entry right after it, read as EthNone, then
            // receives da and sa.
            if (heads.Count > 1)
                heads.RemoveRange(1, heads.Count - 1);
            if (heads.Count < 1)
                heads.Add(new DataLinkLayer());
            DataLinkLayer dl = heads[0] as DataLinkLayer;
            dl.setToDefault(null, null, null, null, null,
                null, 0, 0, 0, 0);
            dl.SetType(DataLinkLayer.DataLinkLayerType.None, this);
            EthNone n = GetNextHead(dl, false) as EthNone;
            n.setToDefault(da, sa, null, null, null, null, 0, 0, 0, 0);
            // A null array leaves the matching shadow field as it was; a non-null one is cloned,
            // so later changes to the caller's array do not reach this object. VLAN ids are always
            // reset to 0, and the four ports are always taken as given.
            if (da != null)
                this.da = (byte[])da.Clone();
            if (sa != null)
                this.sa = (byte[])sa.Clone();
            this.vid1 = 0;
            this.vid2 = 0;
            this.vid3 = 0;
            if (dipv4 != null)
                this.dipv4 = (byte[])dipv4.Clone();
            if (sipv4 != null)
                this.sipv4 = (byte[]) sipv4.Clone();
            if (dipv6 != null)
                this.dipv6 = (byte[])dipv6.Clone();
            if (sipv6 != null)
                this.sipv6 = (byte[]) sipv6.Clone();
            this.tcp_dp = tcp_dp;
            this.tcp_sp = tcp_sp;
            this.udp_dp = udp_dp;
            this.udp_sp = udp_sp;
        }

        //get the head length suppose to be
        public int GetProtocolHeadLength()
        {
            // Sums getHeadLength over every entry, Vlan and QinQ included, and each call receives
            // this object. GenFrame compares the sum with packet_len to size the padding, and
            // RemoveHeadToFitUDFLength keeps removing headers while the sum exceeds its limit.
            int length = 0;
            foreach (protocol_head_base obj in heads)
                length += obj.getHeadLength(this);
            return length;
        }

        //generate the protocol head
        public byte[] GenProtocolHead(int packet_len, bool gen_error_ipcs,
            bool enable_dscp, byte[] padd)
        {
            // padd and packet_len are stored on this object before the loop because every header's
            // getData receives this object; storing them first means each header sees the values
            // of this call.
            System.Collections.Generic.List<byte> arr = new System.Collections.Generic.List<byte>();
            this.padd = padd;//set this to ProtolHead
            this.packet_len = packet_len;
            for (int i = 0; i < heads.Count; i++ )
            {
                protocol_head_base head = heads[i];
                protocol_head_base next_head = null;
                if (i < heads.Count - 2)
                    next_head = heads[i + 1];

                // Vlan and QinQ entries are skipped, so they emit no bytes of their own here,
                // though GetProtocolHeadLength still counts their getHeadLength.
                if (head is Vlan)
                    continue;
                if (head is QinQ)
                    continue;

                // Every emitted header gets the same length, error flag and DSCP setting before
                // producing its bytes, and the bytes are appended in list order.
                head.packet_len = packet_len;
                head.gen_error_ipcs = gen_error_ipcs;
                head.enable_dscp = enable_dscp;
                arr.AddRange(head.getData(this));
                
            }

            return arr.ToArray();
        }

        //this is to generate the packet frame.
        public byte[] GenFrame(int packet_len, bool gen_ipcs_error,
            bool enable_dscp, byte[] padd, bool allways_use_padd)
        {
            // Header bytes come first. The error flag handed to the headers is true only when
            // error_type equals l2.err_type_list.ippayloadlen.
            System.Collections.Generic.List<byte> arr = new System.Collections.Generic.List<byte>();
            arr.AddRange(GenProtocolHead(packet_len, error_type == (int)l2.err_type_list.ippayloadlen, enable_dscp, padd));

            int head_length = GetProtocolHeadLength();
            // UDF stacks get no padding here. For other stacks the gap is filled only when
            // packet_len exceeds the summed header length.
            if (IsUDF() == false)
            {
                if (packet_len > head_length)
                {
                    int padd_length = packet_len - head_length;
                    // Padding is read from padd at the same offsets it will occupy in the frame,
                    // so padd must cover at least packet_len bytes. Example: packet_len 60 and a
                    // 42-byte header give padd_length 18, and padd[42] through padd[59] are
                    // appended.
                    if (allways_use_padd)
                    {
                        for (int i = head_length; i < head_length + padd_length; i++)
                            arr.Add(padd[i]);
                    }
                    else
                    {
                        // Without allways_use_padd, a header longer than 64 bytes is followed by
                        // zero bytes instead; at 64 bytes or fewer, padd is still used as above.
                        if (head_length > 64)
                        {
                            byte[] value = new byte[padd_length];
                            arr.AddRange(value);
                        }
                        else
                        {
                            for (int i = head_length; i < head_length + padd_length; i++)
                                arr.Add(padd[i]);
                        }
                    }
                }
            }

            // When packet_len does not exceed the header length, the result is the header bytes
            // alone; nothing is cut down to packet_len.
            return arr.ToArray();
        }

        //after modify the protocode head data.
        public void SetData(byte[] data)
        {
            // Parses raw frame bytes back into headers. Null input, or input under 16 bytes,
            // leaves the object untouched. Otherwise the stack is reset through SetToDefault with
            // null arrays, so the shadow addresses keep their old values while the ports and VLAN
            // ids become 0.
            if (data == null) return;
            if (data.Length < 16) return;
            SetToDefault(null, null, null, null, null, null, 0, 0, 0, 0);
            this.packet_len = data.Length;
            // Only the DataLinkLayer is called, with the whole buffer from offset 0. Building any
            // further headers is left to its setData, which receives this object.
            heads[0].setData(this, data, 0, data.Length);
        }

        //get the last heads' protocol string
        public string GetProtocolString()
        {
            // Uses the last entry in heads, whatever its layer; the LINQ Last call throws
            // InvalidOperationException if the list is empty.
            protocol_head_base head = heads.Last<protocol_head_base>();
            return head.ProtocolName();
        }

        //can append stream head or not.
        public bool CanAppend()
        {
            // With 11 as the cap, a list of 10 entries still allows one more header.
            return this.heads.Count < MAX_HEAD_NUMBER;
        }

        public bool IsUDF()
        {
            // Looks for a Udf anywhere in the list, not only at the layer-2 position.
            protocol_head_base prototype_and_head = heads.Find(n => n is Udf);
            return prototype_and_head != null;
        }

        public int GetUDFLength()
        {
            // Returns the payload size of the first Udf in the list. Check IsUDF first, because
            // with no Udf the cast yields null.
            protocol_head_base u = heads.Find(n => n is Udf);
            Udf uu = u as Udf;

            return uu.payload.Count;
        }

        public void RemoveHeadToFitUDFLength(int min_udf_len, int max_udf_len)
        {
            // For a UDF layer 2, the existing payload is applied again with the new limits, and
            // the header's packet_len is set to the resulting payload count. For any other stack,
            // headers are dropped from the end until GetProtocolHeadLength is at most max_udf_len;
            // min_udf_len plays no part in that branch.
            if (this.GetLayer2Protocol() == proto.l2.UDF)
            {
                protocol_head_base l2 = this.GetLayer2Header();
                Udf l2udf = l2 as Udf;
                l2udf.SetPayload(l2udf.payload.ToArray(), min_udf_len, max_udf_len);
                l2.packet_len = l2udf.payload.Count;
            }
            else
            {
                while (GetProtocolHeadLength() > max_udf_len)
                {
                    // After each removal, the new last header is passed null through
                    // SetProtocolFlagByTypeName. Example: if header lengths sum to 54 and
                    // max_udf_len is 40, dropping a 20-byte last header leaves 34 and the loop
                    // ends.
                    heads.RemoveAt(heads.Count - 1);
                    //set the last protocol flag to none
                    if (heads.Count > 0)
                    {
                        protocol_head_base last2 = heads[heads.Count - 1];
                        last2.SetProtocolFlagByTypeName(null);
                    }
                }
            }
        }

        public Ip GetLastIpv4Head()
        {
            // Finds the last entry that is an Ip or an Ipv6, then returns it as Ip. The result is
            // null when no entry matches or when that last match is not an Ip.
            protocol_head_base head = heads.FindLast(n =>( n is Ip || n is Ipv6));
            if (head == null) return null;
            return head as Ip;
        }

        public Ip GetLastIpv6Head()
        {
            // Finds the last entry that is an Ip and returns it, or null when the list holds none.
            protocol_head_base head = heads.FindLast(n =>( n is Ip ));
            if (head == null) return null;
            return head as Ip;
        }

        public void SetToUDFWithPayload(byte[] payload, int min_udf_len, int max_udf_len)
        {
            // Switches the DataLinkLayer to UDF and fills the Udf that follows it with payload,
            // within min_udf_len and max_udf_len. heads[0] must already exist.
            DataLinkLayer prototype_and_head = heads[0] as DataLinkLayer;
            prototype_and_head.SetType(DataLinkLayer.DataLinkLayerType.UDF,this);

            Udf udf = GetNextHead(prototype_and_head) as Udf;

            udf.SetPayload(payload, min_udf_len, max_udf_len);

            // The shadow da and sa are then overwritten in place from the first 12 payload bytes,
            // and each loop stops before the last payload byte. Example: a 9-byte payload fills
            // all of da from bytes 0..5, but only sa[0..1] from bytes 6..7, leaving sa[2..5]
            // unchanged. Because the arrays are written in place, a Clone that shares them sees
            // the change.
            for (int i = 0; i < 6 && i < payload.Length - 1; i++)
                da[i] = payload[i];
            for (int i = 0; i < 6 && i + 6 < payload.Length - 1; i++)
                sa[i] = payload[i + 6];
        }

        public void TransferToUDF(int packet_len, byte[] padd,
            int min_udf_len, int max_udf_len)
        {
            // Renders the current stack to bytes, pads it from padd at matching offsets up to
            // packet_len, and hands the result to SetToUDFWithPayload. The header length here is
            // the number of bytes actually produced, which leaves out Vlan and QinQ entries.
            // Unlike GenFrame, padding is applied even to UDF stacks, and the rule for headers
            // over 64 bytes does not apply.
            List<byte> arr = new System.Collections.Generic.List<byte>();
            arr.AddRange(GenProtocolHead(packet_len, error_type == (int)l2.err_type_list.ippayloadlen, enable_dscp, padd));
            int head_length = arr.Count;
            if (packet_len > head_length)
            {
                int padd_length = packet_len - arr.Count;
                for (int i = head_length; i < head_length + padd_length; i++)
                    arr.Add(padd[i]);
            }
            SetToUDFWithPayload(arr.ToArray(), min_udf_len, max_udf_len);
        }

        /// <summary>
        /// Position 1 holds the layer-2 header; the result is null when the list has only the
        /// DataLinkLayer or is empty.
        /// </summary>
        public protocol_head_base GetLayer2Header()
        {
            int index = 1;
            if (heads.Count <= index)
                return null;

            protocol_head_base head = heads[index];
            return head;
        }

        public protocol_head_base GetVlanHeader()
        {
            // Position 2 is returned whatever it holds; GetVlanProtocol decides by type name
            // whether it really is a Vlan or QinQ.
            int index = 2;
            if (heads.Count <= index)
                return null;

            protocol_head_base head = heads[index];
            return head;
        }

        public protocol_head_base GetTagHeader()
        {
            // Starts at 2 and moves past a VLAN entry if one is present. Example: EthII with a
            // Vlan gives index 3. Without a VLAN the index is 2, which may be the layer-3 header;
            // GetTagProtocol then maps it to None if its type is not a tag type.
            int index = 2;
            proto.vlan vlan = GetVlanProtocol();
            if (vlan != proto.vlan.None)
                index++;
            if (heads.Count <= index)
                return null;

            protocol_head_base head = heads[index];
            return head;
        }

        public protocol_head_base GetLayer3Header()
        {
            // Index 2, plus one for a VLAN entry and one for a tag. Example: EthII with QinQ and
            // MPLS unicast puts layer 3 at index 4; with neither, it is at 2.
            int index = 2;
            proto.vlan vlan = GetVlanProtocol();
            if (vlan != proto.vlan.None)
                index++;
            proto.tag_v2 tag = GetTagProtocol();
            if (tag != proto.tag_v2.None)
                index++;
            if (heads.Count <= index)
                return null;

            protocol_head_base head = heads[index];
            return head;
        }

        public protocol_head_base GetLayer4Header()
        {
            // Same counting one step higher: with no VLAN and no tag, layer 4 sits at 3; with a
            // Vlan but no tag, at 4. The count assumes a layer-3 entry sits before it.
            int index = 3;
            proto.vlan vlan = GetVlanProtocol();
            if (vlan != proto.vlan.None)
                index++;
            proto.tag_v2 tag = GetTagProtocol();
            if (tag != proto.tag_v2.None)
                index++;
            if (heads.Count <= index)
                return null;

            protocol_head_base head = heads[index];
            return head;
        }

        public protocol_head_base GetLayer5Header()
        {
            // Layer 5 sits one further: at 4 with neither VLAN nor tag, up to 6 with both.
            int index = 4;
            proto.vlan vlan = GetVlanProtocol();
            if (vlan != proto.vlan.None)
                index++;
            proto.tag_v2 tag = GetTagProtocol();
            if (tag != proto.tag_v2.None)
                index++;
            if (heads.Count <= index)
                return null;

            protocol_head_base head = heads[index];
            return head;
        }

        public void SetLayer2(proto.l2 value)
        {
            // Translates the layer-2 choice into a DataLinkLayer type and passes it, with this
            // object, to the DataLinkLayer at index 0. Values outside the five mapped ones are
            // ignored. The map is rebuilt on every call.
            Dictionary<proto.l2, DataLinkLayer.DataLinkLayerType> dict = new Dictionary<proto.l2, DataLinkLayer.DataLinkLayerType>();
            dict.Add(proto.l2.None, DataLinkLayer.DataLinkLayerType.None);
            dict.Add(proto.l2.ETHII, DataLinkLayer.DataLinkLayerType.EthII);
            dict.Add(proto.l2.ETH8022, DataLinkLayer.DataLinkLayerType.Eth8022);
            dict.Add(proto.l2.ETHSNAP, DataLinkLayer.DataLinkLayerType.EthSnap);
            dict.Add(proto.l2.UDF, DataLinkLayer.DataLinkLayerType.UDF);

            if (dict.ContainsKey(value) == false)
                return;

            DataLinkLayer dl = heads[0] as DataLinkLayer;
            dl.SetType(dict[value], this);
        }

        public void SetVlan(proto.vlan value)
        {
            // Forwarded to the layer-2 header only when it is EthII, EthSnap or Eth8022; with
            // EthNone, Udf or no layer-2 header, the call does nothing.
            protocol_head_base head = GetLayer2Header();
            if (head == null) return;

            if (head is EthII)
            {
                EthII p = head as EthII;
                p.SetVlan(value, this);
            }
            if (head is EthSnap)
            {
                EthSnap p = head as EthSnap;
                p.SetVlan(value, this);
            }
            if (head is Eth8022)
            {
                Eth8022 p = head as Eth8022;
                p.SetVlan(value, this);
            }
        }

        public void SetTag(proto.tag_v2 value)
        {
            // Same dispatch as SetVlan. Whether a tag suits the layer-2 type is not checked here;
            // IsEditable(proto.tag_v2) reports that.
            protocol_head_base head = GetLayer2Header();
            if (head == null) return;

            if (head is EthII)
            {
                EthII p = head as EthII;
                p.SetTag(value, this);
            }
            if (head is EthSnap)
            {
                EthSnap p = head as EthSnap;
                p.SetTag(value, this);
            }
            if (head is Eth8022)
            {
                Eth8022 p = head as Eth8022;
                p.SetTag(value, this);
            }
        }

        public void SetLayer3(proto.l3 value)
        {
            // Needs a layer-2 header, or nothing happens. Three maps translate the choice:
            // EtherType values for EthII and EthSnap, MPLS payload types when an MPLS header
            // follows them, and DSAP values for Eth8022.
            protocol_head_base head = GetLayer2Header();
            if (head == null)
                return;

            Dictionary<proto.l3, EthIIType> dict = new Dictionary<proto.l3, EthIIType>();
            dict.Add(proto.l3.None, EthIIType.Reserved);
            dict.Add(proto.l3.IPv4, EthIIType.IPv4);
            dict.Add(proto.l3.IPv6, EthIIType.IPv6);
            dict.Add(proto.l3.ARP, EthIIType.ARP);
            dict.Add(proto.l3.TRILL, EthIIType.TRILL);
            dict.Add(proto.l3.ISIS, EthIIType.L2ISIS);
            dict.Add(proto.l3.RARP, EthIIType.RARP);
            dict.Add(proto.l3.IPX, EthIIType.IPX);
            dict.Add(proto.l3.BPDU, EthIIType.BPDU);
            dict.Add(proto.l3.PAUSE, EthIIType.MACC);
            dict.Add(proto.l3.SLOW, EthIIType.SLOW);
            dict.Add(proto.l3.PPPoE_Discovery,EthIIType.PPPoE_Discovery);
            dict.Add(proto.l3.PPPoE_Session,EthIIType.PPPoE_Session);
            dict.Add(proto.l3.GOOSE, EthIIType.GOOSE);
            dict.Add(proto.l3.SV, EthIIType.SV);
            dict.Add(proto.l3.LLDP, EthIIType.LLDP);
            dict.Add(proto.l3.PTPv2, EthIIType.PTPv2);
            dict.Add(proto.l3.CFM, EthIIType.CFM);
            dict.Add(proto.l3.FCoE, EthIIType.FCoE);
            dict.Add(proto.l3.FIP, EthIIType.FCoE_Initialization_Protocol);
            dict.Add(proto.l3.ECP, EthIIType.ECP);
            dict.Add(proto.l3.LOOP, EthIIType.LOOP);

            // Only None, IPv4 and IPv6 can go under MPLS here; any other layer-3 choice is ignored
            // when an MPLS tag is present.
            Dictionary<proto.l3, Mpls2.PayloadType> dict_mpls = new Dictionary<proto.l3, Mpls2.PayloadType>();

            dict_mpls.Add(proto.l3.None, Mpls2.PayloadType.None);
            dict_mpls.Add(proto.l3.IPv4, Mpls2.PayloadType.IPv4);
            dict_mpls.Add(proto.l3.IPv6, Mpls2.PayloadType.IPv6);
            
            // IPv4 and IPv6 share one DSAP value, so for Eth8022 the IP version is set separately
            // below.
            Dictionary<proto.l3, Eth8022.DSAPType> dict_8022 = new Dictionary<proto.l3, Eth8022.DSAPType>();
            dict_8022.Add(proto.l3.None, Eth8022.DSAPType.None);
            dict_8022.Add(proto.l3.IPv4, Eth8022.DSAPType.IP);
            dict_8022.Add(proto.l3.IPv6, Eth8022.DSAPType.IP);
            dict_8022.Add(proto.l3.IPX, Eth8022.DSAPType.IPX);
            dict_8022.Add(proto.l3.BPDU, Eth8022.DSAPType.BPDU);
            dict_8022.Add(proto.l3.ISIS, Eth8022.DSAPType.ISIS);

            // The header at the tag position decides whether layer 3 is announced by the tag or by
            // the layer-2 header itself.
            protocol_head_base head2 = GetTagHeader();
            if (head is EthII)
            {
                if (head2 is Mplsmulticast || head2 is Mplsunicast)
                {
                    if (dict_mpls.ContainsKey(value) == true)
                    {
                        Mpls2 p = head2 as Mpls2;
                        p.SetPayloadType((byte)dict_mpls[value], this);
                    }
                }
                else
                {
                    if (dict.ContainsKey(value) == true)
                    {
                        EthII p = head as EthII;
                        p.SetEType((ushort)dict[value], this);
                    }
                }
            }

            if (head is EthSnap)
            {
                if (head2 is Mplsmulticast || head2 is Mplsunicast)
                {
                    if (dict_mpls.ContainsKey(value) == true)
                    {
                        Mpls2 p = head2 as Mpls2;
                        p.SetPayloadType((byte)dict_mpls[value], this);
                    }
                }
                else
                {
                    if (dict.ContainsKey(value) == true)
                    {
                        EthSnap p = head as EthSnap;
                        p.SetEType((ushort)dict[value], this);
                    }
                }
            }

            if (head is Eth8022)
            {
                // Under an Xns tag, the EtherType map is used and its value is written as the Xns
                // type. Otherwise Eth8022 takes the DSAP value, plus an IP type for IPv4 and IPv6.
                if (head2 is Xns)
                {
                    if (dict.ContainsKey(value) == true)
                    {
                        Xns p = head2 as Xns;
                        p.SetType((ushort)dict[value], this);
                    }
                }
                else
                {
                    if (dict_8022.ContainsKey(value) == true)
                    {
                        Eth8022 p = head as Eth8022;
                        p.SetDSAP((byte)dict_8022[value], this);
                        if (value == proto.l3.IPv4)
                            p.SetIPType(Eth8022.IPType.IPv4, this);
                        if (value == proto.l3.IPv6)
                            p.SetIPType(Eth8022.IPType.IPv6, this);
                    }
                }
            }
      }

        public void SetLayer4(proto.l4 value)
        {
            // Maps the layer-4 choice to an IP protocol number and writes it into the layer-3
            // header. For Ipv42, unmapped values are ignored. Layer-3 headers other than Ipv42 and
            // Ipv62 are left alone.
            Dictionary<proto.l4, IPHeadProtocol> dict = new Dictionary<proto.l4, IPHeadProtocol>();
            dict.Add(proto.l4.None, IPHeadProtocol.Reserved);
            dict.Add(proto.l4.TCP, IPHeadProtocol.TCP);
            dict.Add(proto.l4.UDP, IPHeadProtocol.UDP);
            dict.Add(proto.l4.ICMP, IPHeadProtocol.ICMP);
            dict.Add(proto.l4.IGMP, IPHeadProtocol.IGMP);
            dict.Add(proto.l4.ICMPV6, IPHeadProtocol.ICMPv6);
            dict.Add(proto.l4.IPv4inIP, IPHeadProtocol.IPv4_in_IP);
            dict.Add(proto.l4.IPv6inIP, IPHeadProtocol.IPv6_in_IP);
            dict.Add(proto.l4.RSVP, IPHeadProtocol.RSVP);
            dict.Add(proto.l4.GRE, IPHeadProtocol.GRE);
            dict.Add(proto.l4.OSPFv2, IPHeadProtocol.OSPFv2);
            dict.Add(proto.l4.PIM, IPHeadProtocol.PIM);
            dict.Add(proto.l4.VRRP, IPHeadProtocol.VRRP);
            dict.Add(proto.l4.L2TPv3, IPHeadProtocol.L2TPv3);
            dict.Add(proto.l4.ISIS, IPHeadProtocol.ISIS);
            dict.Add(proto.l4.IPX, IPHeadProtocol.IPX_over_IP);
            dict.Add(proto.l4.MPLS, IPHeadProtocol.MPLS);

            protocol_head_base head = GetLayer3Header();
            if (head is Ipv42)
            {
                Ipv42 p = head as Ipv42;
                if( dict.ContainsKey(value) == true)
                    p.SetProtocol((byte)dict[value],this);
            }
            if (head is Ipv62)
            {
                Ipv62 p = head as Ipv62;
                // For Ipv62, None is written as 59, the IPv6 No Next Header value. Other values
                // are read from the map without a ContainsKey check, so an unmapped value throws
                // KeyNotFoundException.
                if (value == proto.l4.None)
                    p.SetProtocol(59, this);
                else
                    p.SetProtocol((byte)dict[value], this);

            }
        }

        public void SetLayer5(proto.l5 value)
        {
           // Finds the first entry, at any position, whose runtime type name is exactly Udp, and
           // sets its payload type to the numeric value of the proto.l5 choice. Without such a
           // header nothing happens; a subclass of Udp would not pass the name test.
           Udp udp = heads.Find(n => n.GetType().Name == "Udp") as Udp;
            if (udp == null)
                return;
            udp.SetPayloadType((byte)value, this);
        }

        public proto.l2 GetLayer2Protocol()
        {
            // Maps the layer-2 header back to proto.l2 by its runtime type name. EthNone is not in
            // the map, so an EthNone stack reports None, the same as an empty one. That is why
            // SetVlan1, SetIPv4 and SetIPv6 switch such a stack to ETHII.
            protocol_head_base head = GetLayer2Header();
            if (head == null)
                return proto.l2.None;
            Dictionary<String, proto.l2> dict = new Dictionary<string, proto.l2>();
            dict.Add(typeof(EthII).Name,proto.l2.ETHII);
            dict.Add(typeof(EthSnap).Name,proto.l2.ETHSNAP);
            dict.Add(typeof(Eth8022).Name,proto.l2.ETH8022);
            dict.Add(typeof(Udf).Name,proto.l2.UDF);

            if (dict.ContainsKey(head.GetType().Name) == false)
                return proto.l2.None;

            return dict[head.GetType().Name];
        }

        public proto.vlan GetVlanProtocol()
        {
            protocol_head_base head = GetVlanHeader();
            if (head == null)
                return proto.vlan.None;
            Dictionary<String, proto.vlan> dict = new Dictionary<string, proto.vlan>();
            dict.Add(typeof(Vlan).Name, proto.vlan.VLAN);
            dict.Add(typeof(QinQ).Name, proto.vlan.QINQ);
            if (dict.ContainsKey(head.GetType().Name) == false)
                return proto.vlan.None;

            return dict[head.GetType().Name];
        }

        public proto.tag_v2 GetTagProtocol()
        {
            // Mpls, Mpls2 and Mplsunicast all report MPLS_Unicast, and only Mplsmulticast reports
            // MPLS_Multicast. A layer-3 header at the tag position is not in the map and gives
            // None.
            protocol_head_base head = GetTagHeader();
            if (head == null)
                return proto.tag_v2.None;
            Dictionary<String, proto.tag_v2> dict = new Dictionary<string, proto.tag_v2>();
            dict.Add(typeof(Mpls).Name, proto.tag_v2.MPLS_Unicast);
            dict.Add(typeof(Mpls2).Name, proto.tag_v2.MPLS_Unicast);
            dict.Add(typeof(Mplsunicast).Name, proto.tag_v2.MPLS_Unicast);
            dict.Add(typeof(Mplsmulticast).Name, proto.tag_v2.MPLS_Multicast);
            dict.Add(typeof(Xns).Name, proto.tag_v2.XNS);
            if (dict.ContainsKey(head.GetType().Name) == false)
                return proto.tag_v2.None;

            return dict[head.GetType().Name];
        }

        public proto.l3 GetLayer3Protocol()
        {
            // Paired classes (Ip and Ipv42, Ipv6 and Ipv62, Pause and Pause2) map to the same
            // value. An unlisted type, like a missing header, gives None.
            protocol_head_base head = GetLayer3Header();
            if (head == null)
                return proto.l3.None;
            Dictionary<String, proto.l3> dict = new Dictionary<string, proto.l3>();
            dict.Add(typeof(Ip).Name, proto.l3.IPv4);
            dict.Add(typeof(Ipv42).Name, proto.l3.IPv4);
            dict.Add(typeof(Ipv6).Name, proto.l3.IPv6);
            dict.Add(typeof(Ipv62).Name, proto.l3.IPv6);
            dict.Add(typeof(Arp).Name, proto.l3.ARP);
            dict.Add(typeof(Ipx).Name, proto.l3.IPX);
            dict.Add(typeof(Trill).Name, proto.l3.TRILL);
            dict.Add(typeof(Pause).Name, proto.l3.PAUSE);
            dict.Add(typeof(Pause2).Name, proto.l3.PAUSE);
            dict.Add(typeof(Rarp).Name, proto.l3.RARP);
            dict.Add(typeof(Bpdu).Name, proto.l3.BPDU);
            dict.Add(typeof(Slow).Name, proto.l3.SLOW);
            dict.Add(typeof(Pppoediscovery).Name, proto.l3.PPPoE_Discovery);
            dict.Add(typeof(PppoeSession).Name, proto.l3.PPPoE_Session);
            dict.Add(typeof(Goose).Name, proto.l3.GOOSE);
            dict.Add(typeof(Sv).Name, proto.l3.SV);
            dict.Add(typeof(Lldp).Name, proto.l3.LLDP);
            dict.Add(typeof(Ptpv2).Name, proto.l3.PTPv2);
            dict.Add(typeof(Cfm).Name, proto.l3.CFM);
            dict.Add(typeof(Fcoe).Name, proto.l3.FCoE);
            dict.Add(typeof(Fip).Name, proto.l3.FIP);
            dict.Add(typeof(Ecp).Name, proto.l3.ECP);
            dict.Add(typeof(Loop).Name, proto.l3.LOOP);
            dict.Add(typeof(Isis).Name, proto.l3.ISIS);

            proto.l3 rzt = proto.l3.None;
            if (dict.ContainsKey(head.GetType().Name) == true)
                rzt = dict[head.GetType().Name];

            return rzt;
        }

        public proto.l4 GetLayer4Protocol()
        {
            // Separates an absent layer-4 header, which gives None, from one whose type is not
            // listed, which gives Unkown. IP headers at this position are reported as IP-in-IP.
            protocol_head_base head = GetLayer4Header();
            if (head == null)
                return proto.l4.None;
            Dictionary<String, proto.l4> dict = new Dictionary<string, proto.l4>();
            dict.Add(typeof(Tcp).Name, proto.l4.TCP);
            dict.Add(typeof(Udp).Name, proto.l4.UDP);
            dict.Add(typeof(Icmp).Name, proto.l4.ICMP);
            dict.Add(typeof(Igmp).Name, proto.l4.IGMP);
            dict.Add(typeof(Icmpv6).Name, proto.l4.ICMPV6);
            dict.Add(typeof(Ip).Name, proto.l4.IPv4inIP);
            dict.Add(typeof(Ipv42).Name, proto.l4.IPv4inIP);
            dict.Add(typeof(Ipv6).Name, proto.l4.IPv6inIP);
            dict.Add(typeof(Ipv62).Name, proto.l4.IPv6inIP);
            dict.Add(typeof(Rsvp).Name, proto.l4.RSVP);
            dict.Add(typeof(Gre).Name, proto.l4.GRE);
            dict.Add(typeof(Ospf).Name, proto.l4.OSPFv2);
            dict.Add(typeof(Pim).Name, proto.l4.PIM);
            dict.Add(typeof(Vrrp).Name, proto.l4.VRRP);
            dict.Add(typeof(L2tpv3).Name, proto.l4.L2TPv3);
            dict.Add(typeof(Isis).Name, proto.l4.ISIS);
            dict.Add(typeof(Ipx).Name, proto.l4.IPX);
            dict.Add(typeof(MplsInIp).Name, proto.l4.MPLS);

            if (dict.ContainsKey(head.GetType().Name) == false)
                return proto.l4.Unkown;

            return dict[head.GetType().Name];
        }

        public proto.l5 GetLayer5Protocol()
        {
            // Same pattern: None when there is no header at the layer-5 position, Unkown for an
            // unlisted type. L2tpv3 appears in both the layer-4 and layer-5 maps, so what it
            // reports depends on its position.
            protocol_head_base head = GetLayer5Header();
            if (head == null)
                return proto.l5.None;
            Dictionary<String, proto.l5> dict = new Dictionary<string, proto.l5>();
            dict.Add(typeof(Dhcp).Name, proto.l5.DHCP);
            dict.Add(typeof(Dhcpv6).Name, proto.l5.DHCPv6);
            dict.Add(typeof(Rip).Name, proto.l5.RIP);
            dict.Add(typeof(L2tpv3).Name, proto.l5.L2TPv3);
            dict.Add(typeof(Lisp).Name, proto.l5.LISP);

            if (dict.ContainsKey(head.GetType().Name) == false)
                return proto.l5.Unkown;

            return dict[head.GetType().Name];
        }

        public bool UpperLayerProtocolSelected()
        {
            // Scans every entry regardless of position, first for a listed layer-4 type, then for
            // a listed layer-5 type, and returns true on the first match. IP-in-IP, Isis, Ipx and
            // MplsInIp are not in this layer-4 list, so a stack whose only upper header is one of
            // those returns false.
            Dictionary<String, proto.l4> dict_l4 = new Dictionary<string, proto.l4>();
            dict_l4.Add(typeof(Tcp).Name, proto.l4.TCP);
            dict_l4.Add(typeof(Udp).Name, proto.l4.UDP);
            dict_l4.Add(typeof(Icmp).Name, proto.l4.ICMP);
            dict_l4.Add(typeof(Igmp).Name, proto.l4.IGMP);
            dict_l4.Add(typeof(Icmpv6).Name, proto.l4.ICMPV6);
            dict_l4.Add(typeof(Rsvp).Name, proto.l4.RSVP);
            dict_l4.Add(typeof(Gre).Name, proto.l4.GRE);
            dict_l4.Add(typeof(Ospf).Name, proto.l4.OSPFv2);
            dict_l4.Add(typeof(Pim).Name, proto.l4.PIM);
            dict_l4.Add(typeof(Vrrp).Name, proto.l4.VRRP);
            dict_l4.Add(typeof(L2tpv3).Name, proto.l4.L2TPv3);

            for (int i = 0; i < heads.Count ; i++ )
            {
                protocol_head_base head = heads[i] ;
                if (dict_l4.ContainsKey(head.GetType().Name) == true)
                    return true;
            }
            Dictionary<String, proto.l5> dict_l5 = new Dictionary<string, proto.l5>();
            dict_l5.Add(typeof(Dhcp).Name, proto.l5.DHCP);
            dict_l5.Add(typeof(Dhcpv6).Name, proto.l5.DHCPv6);
            dict_l5.Add(typeof(Rip).Name, proto.l5.RIP);
            dict_l5.Add(typeof(L2tpv3).Name, proto.l5.L2TPv3);
            dict_l5.Add(typeof(Lisp).Name, proto.l5.LISP);

            for (int i = 0; i < heads.Count; i++)
            {
                protocol_head_base head = heads[i];
                if (dict_l5.ContainsKey(head.GetType().Name) == true)
                    return true;
            }
            return false;
        }

        public bool IsEditable(proto.l2 value)
        {
            
            // Any layer-2 choice is allowed, whatever the stack currently holds.
            return true;
        }

        public bool IsEditable(proto.vlan value)
        {
            // Every VLAN choice, None included, is allowed only over EthII, EthSnap or Eth8022;
            // with UDF or no layer 2, all are refused.
            proto.l2 l2_protocol = GetLayer2Protocol();
            switch(value)
            {
                case proto.vlan.None:
                case proto.vlan.VLAN:
                case proto.vlan.QINQ:
                    if (l2_protocol == proto.l2.ETHII || l2_protocol == proto.l2.ETHSNAP || l2_protocol == proto.l2.ETH8022)
                        return true;
                    break;
            }
            return false;
        }

        public bool IsEditable(proto.tag_v2 value)
        {
            // None is allowed over any of the three Ethernet types, MPLS only over EthII and
            // EthSnap, and XNS only over Eth8022.
            proto.l2 l2_protocol = GetLayer2Protocol();
            switch(value)
            {
                case proto.tag_v2.None:
                    if (l2_protocol == proto.l2.ETHII || l2_protocol == proto.l2.ETHSNAP || l2_protocol == proto.l2.ETH8022)
                        return true;
                    break;
                case proto.tag_v2.MPLS_Unicast:
                case proto.tag_v2.MPLS_Multicast:
                    if (l2_protocol == proto.l2.ETHII  || l2_protocol == proto.l2.ETHSNAP)
                        return true;
                    break;
                case proto.tag_v2.XNS:
                    if (l2_protocol == proto.l2.ETH8022)
                        return true;
                    break;
            }
            return false;
        }

        public bool IsEditable(proto.l3 value)
        {

            // None, IPv4 and IPv6 need one of the three Ethernet layer-2 types. Every other choice
            // is refused under an MPLS tag. ISIS, BPDU and IPX also accept Eth8022 directly; the
            // rest need EthII, EthSnap or an XNS tag. Example: Eth8022 with no tag allows BPDU but
            // refuses ARP, and adding an XNS tag allows ARP.
            proto.l2 l2_protocol = GetLayer2Protocol();
            proto.tag_v2 tag_protocol = GetTagProtocol();
            switch(value)
            {
                case proto.l3.None:
                    if (l2_protocol == proto.l2.ETHII || l2_protocol == proto.l2.ETHSNAP || l2_protocol == proto.l2.ETH8022)
                        return true;
                    break;
                case proto.l3.IPv4:
                    if (l2_protocol == proto.l2.ETHII  || l2_protocol == proto.l2.ETHSNAP || l2_protocol == proto.l2.ETH8022)
                        return true;
                    break;
                case proto.l3.IPv6:
                    if (l2_protocol == proto.l2.ETHII || l2_protocol == proto.l2.ETHSNAP || l2_protocol == proto.l2.ETH8022)
                        return true;
                    break;
                case proto.l3.ARP:
                    if ((l2_protocol == proto.l2.ETHII || l2_protocol == proto.l2.ETHSNAP || tag_protocol == proto.tag_v2.XNS)
                        && tag_protocol != proto.tag_v2.MPLS_Multicast && tag_protocol != proto.tag_v2.MPLS_Unicast)
                        return true;
                    break;
                case proto.l3.IPX:
                    if ((l2_protocol == proto.l2.ETHII || l2_protocol == proto.l2.ETHSNAP || l2_protocol == proto.l2.ETH8022 || tag_protocol == proto.tag_v2.XNS)
                        && tag_protocol != proto.tag_v2.MPLS_Multicast && tag_protocol != proto.tag_v2.MPLS_Unicast)
                        return true;
                    break;
                case proto.l3.PAUSE:
                    if ((l2_protocol == proto.l2.ETHII || l2_protocol == proto.l2.ETHSNAP || tag_protocol == proto.tag_v2.XNS)
                        && tag_protocol != proto.tag_v2.MPLS_Multicast && tag_protocol != proto.tag_v2.MPLS_Unicast)
                        return true;
                    break;
                case proto.l3.RARP:
                    if ((l2_protocol == proto.l2.ETHII || l2_protocol == proto.l2.ETHSNAP || tag_protocol == proto.tag_v2.XNS)
                        && tag_protocol != proto.tag_v2.MPLS_Multicast && tag_protocol != proto.tag_v2.MPLS_Unicast)
                        return true;
                    break;
                case proto.l3.ISIS:
                    if ((l2_protocol == proto.l2.ETHII || l2_protocol == proto.l2.ETHSNAP || l2_protocol == proto.l2.ETH8022)
                        && tag_protocol != proto.tag_v2.MPLS_Multicast && tag_protocol != proto.tag_v2.MPLS_Unicast)
                        return true;
                    break;
                case proto.l3.BPDU:
                    if ((l2_protocol == proto.l2.ETHII || l2_protocol == proto.l2.ETHSNAP || l2_protocol == proto.l2.ETH8022)
                        && tag_protocol != proto.tag_v2.MPLS_Multicast && tag_protocol != proto.tag_v2.MPLS_Unicast)
                        return true;
                    break;
                case proto.l3.SLOW:
                    if ((l2_protocol == proto.l2.ETHII || l2_protocol == proto.l2.ETHSNAP || tag_protocol == proto.tag_v2.XNS)
                        && tag_protocol != proto.tag_v2.MPLS_Multicast && tag_protocol != proto.tag_v2.MPLS_Unicast)
                        return true;
                    break;
                case proto.l3.PPPoE_Discovery:
                case proto.l3.PPPoE_Session:
                    if ((l2_protocol == proto.l2.ETHII || l2_protocol == proto.l2.ETHSNAP || tag_protocol == proto.tag_v2.XNS)
                        && tag_protocol != proto.tag_v2.MPLS_Multicast && tag_protocol != proto.tag_v2.MPLS_Unicast)
                        return true;
                    break;
                case proto.l3.GOOSE:
                case proto.l3.SV:
                    if ((l2_protocol == proto.l2.ETHII || l2_protocol == proto.l2.ETHSNAP || tag_protocol == proto.tag_v2.XNS)
                        && tag_protocol != proto.tag_v2.MPLS_Multicast && tag_protocol != proto.tag_v2.MPLS_Unicast)
                        return true;
                    break;
                case proto.l3.LLDP:
                    if ((l2_protocol == proto.l2.ETHII || l2_protocol == proto.l2.ETHSNAP || tag_protocol == proto.tag_v2.XNS)
                        && tag_protocol != proto.tag_v2.MPLS_Multicast && tag_protocol != proto.tag_v2.MPLS_Unicast)
                        return true;
                    break;
                case proto.l3.PTPv2:
                    if ((l2_protocol == proto.l2.ETHII || l2_protocol == proto.l2.ETHSNAP || tag_protocol == proto.tag_v2.XNS)
                        && tag_protocol != proto.tag_v2.MPLS_Multicast && tag_protocol != proto.tag_v2.MPLS_Unicast)
                        return true;
                    break;
                case proto.l3.CFM:
                    if ((l2_protocol == proto.l2.ETHII || l2_protocol == proto.l2.ETHSNAP || tag_protocol == proto.tag_v2.XNS)
                        && tag_protocol != proto.tag_v2.MPLS_Multicast && tag_protocol != proto.tag_v2.MPLS_Unicast)
                        return true;
                    break;
                case proto.l3.FCoE:
                    if ((l2_protocol == proto.l2.ETHII || l2_protocol == proto.l2.ETHSNAP || tag_protocol == proto.tag_v2.XNS)
                        && tag_protocol != proto.tag_v2.MPLS_Multicast && tag_protocol != proto.tag_v2.MPLS_Unicast)
                        return true;
                    break;
                case proto.l3.FIP:
                    if ((l2_protocol == proto.l2.ETHII || l2_protocol == proto.l2.ETHSNAP || tag_protocol == proto.tag_v2.XNS)
                        && tag_protocol != proto.tag_v2.MPLS_Multicast && tag_protocol != proto.tag_v2.MPLS_Unicast)
                        return true;
                    break;
                case proto.l3.ECP:
                    if ((l2_protocol == proto.l2.ETHII || l2_protocol == proto.l2.ETHSNAP || tag_protocol == proto.tag_v2.XNS)
                        && tag_protocol != proto.tag_v2.MPLS_Multicast && tag_protocol != proto.tag_v2.MPLS_Unicast)
                        return true;
                    break;
                case proto.l3.LOOP:
                    if ((l2_protocol == proto.l2.ETHII || l2_protocol == proto.l2.ETHSNAP || tag_protocol == proto.tag_v2.XNS)
                        && tag_protocol != proto.tag_v2.MPLS_Multicast && tag_protocol != proto.tag_v2.MPLS_Unicast)
                        return true;
                    break;
                case proto.l3.TRILL:
                    if ((l2_protocol == proto.l2.ETHII || l2_protocol == proto.l2.ETHSNAP || tag_protocol == proto.tag_v2.XNS)
                        && tag_protocol != proto.tag_v2.MPLS_Multicast && tag_protocol != proto.tag_v2.MPLS_Unicast)
                        return true;
                    break;
                    
            }
            return false;
        }

        public bool IsEditable(proto.l4 value)
        {
            // Any layer-4 choice is allowed exactly when layer 3 reports IPv4 or IPv6.
            proto.l3 l3_protocol = GetLayer3Protocol();
            if (l3_protocol == proto.l3.IPv4 || l3_protocol == proto.l3.IPv6)
                return true;
            return false;
        }

        public bool IsEditable(proto.l5 value)
        {
            // Layer-5 choices need a UDP layer-4 header, the only header type SetLayer5 writes to.
            proto.l4 l4_protocol = GetLayer4Protocol();
            if (l4_protocol == proto.l4.UDP)
                return true;
            return false;
        }

        /// <summary>
        /// Asks the changed header, through CreateNextHead, which header should follow it, and
        /// makes the list agree at the next position only. If the current follower has the same
        /// type name it is kept with its settings. Otherwise it is removed, and the new header,
        /// when not null, is inserted if the list is below MAX_HEAD_NUMBER. Entries further down
        /// stay as they were. A null header, or one not in the list, changes nothing.
        /// </summary>
        public void CreateHeadsByChangedHeadsetting(protocol_head_base changed_head)
        {
            if (changed_head == null)
                return;

            int index = heads.IndexOf(changed_head);
            if (index == -1)
                return;

            protocol_head_base this_header = changed_head.CreateNextHead();

            if (index < heads.Count - 1)
            {
                protocol_head_base head = heads[index + 1];
                if (IsTheSameClassObject(this_header, head) == true)
                    return;
                heads.RemoveRange(index + 1, 1);
            }

            if (this_header != null && heads.Count < MAX_HEAD_NUMBER)
                heads.Insert(index + 1, this_header);
        }

        /// <summary>
        /// Passes each header the entry after it, and the last header null, through
        /// SetProtocolFlagByTypeName. Positions come from IndexOf, which finds the first occurrence
        /// of each instance.
        /// </summary>
        public void SetProtocolFlagByTheNextHead()
        {
            foreach (protocol_head_base head in heads)
            {
                int index = heads.IndexOf(head);
                protocol_head_base next_head = null;
                if (index < heads.Count - 1)
                    next_head = heads[index + 1];
                head.SetProtocolFlagByTypeName(next_head);
            }
        }

        /// <summary>
        /// Returns the entry after head, or null if head is absent or last. With skip_vlan true, a
        /// single Vlan or QinQ in between is stepped over. Example: in [DataLinkLayer, EthII, Vlan,
        /// Ipv42], the next of EthII is Ipv42, or the Vlan when skip_vlan is false.
        /// </summary>
        public protocol_head_base GetNextHead(protocol_head_base head,bool skip_vlan = true)
        {
            int index = heads.IndexOf(head);
            if (index == -1)
                return null;
            if (index >= heads.Count - 1)
                return null;

            protocol_head_base h = heads[index + 1];
            if (skip_vlan == true)
            {

                if (IsVlan(h) == true)
                {
                    if (index + 2 <= heads.Count - 1)
                        h = heads[index + 2];
                    else
                        h = null;
                }
            }
            return h;
        }

        /// <summary>
        /// Mirror of GetNextHead: the entry before head, stepping back over one Vlan or QinQ when
        /// skip_vlan is true; null for an absent head or the one at index 0.
        /// </summary>
        public protocol_head_base GetPreHead(protocol_head_base head, bool skip_vlan = true)
        {
            int index = heads.IndexOf(head);
            if (index == -1 || index == 0)
                return null;

            protocol_head_base h = heads[index - 1];
            if (skip_vlan == true)
            {
                if (IsVlan(h) == true)
                {
                    if (index - 2 >= 0)
                        h = heads[index - 2];
                    else
                        h = null;
                }
            }
            return h;
        }

        public static bool IsVlan(protocol_head_base head)
        {
            if (head == null)
                return false;

            return head is Vlan || head is QinQ;
        }

        public static bool IsTag(protocol_head_base head)
        {
            if (head == null)
                return false;

            // Only the two MPLS classes count as tags here; Xns, Mpls and Mpls2 do not, although
            // GetTagProtocol recognises them.
            return head is Mplsmulticast || head is Mplsunicast;
        }

        public bool IsTheSameClassObject(object ob1,object ob2)
        {
            if (ob1 == null || ob2 == null) return false;
            Type type1 = ob1.GetType();
            Type type2 = ob2.GetType();
            // Compares type names only, so two distinct types with the same name in different
            // namespaces count as the same class; if either argument is null, the result is false.
            return type1.Name == type2.Name;
        }
        #region Setter

        public void SetDA(byte[] value)
        {
            // Ignored while layer 3 is PAUSE, matching GetDA, which returns a fixed address in
            // that case. Also ignored for a value that is not six bytes, or when there is no
            // layer-2 header.
            if (GetLayer3Protocol() ==  proto.l3.PAUSE)
                 return;
            if( value == null || value.Length != 6 )
                return;
            protocol_head_base head = GetLayer2Header();
            if (head == null) return;

            // The caller's array is stored without copying and then forwarded to whichever layer-2
            // header type is present.
            da = value;
            proto.l3 l3_protocol = GetLayer3Protocol();
            if (head is EthNone)
            {
                EthNone h = head as EthNone;
                h.SetDA(value);
            }
            if (head is EthII)
            {
                EthII h = head as EthII;
                if( l3_protocol != proto.l3.PAUSE)
                    h.SetDA(value);
            }
            if (head is EthSnap)
            {
                EthSnap h = head as EthSnap;
                if( l3_protocol != proto.l3.PAUSE)
                    h.SetDA(value);
            }
            if (head is Eth8022)
            {
                Eth8022 h = head as Eth8022;
                h.SetDA(value); ;
            }
            if (head is Udf)
            {
                Udf h = head as Udf;
                h.SetDA(value); ;
            }
        }

        public void SetSA(byte[] value)
        {
            // Same as SetDA without the PAUSE rule; the array is stored by reference and forwarded
            // to the layer-2 header.
            if (value == null || value.Length != 6)
                return;
            protocol_head_base head = GetLayer2Header();
            if (head == null) return;

            sa = value;
            if (head is EthNone)
            {
                EthNone h = head as EthNone;
                h.SetSA(value);
            }
            if (head is EthII)
            {
                EthII h = head as EthII;
                h.SetSA(value);
            }
            if (head is EthSnap)
            {
                EthSnap h = head as EthSnap;
                h.SetSA(value);
            }
            if (head is Eth8022)
            {
                Eth8022 h = head as Eth8022;
                h.SetSA(value);
            }
            if (head is Udf)
            {
                Udf h = head as Udf;
                h.SetSA(value); ;
            }
        }

        public void SetVlan1(bool enable)
        {
            // Enabling on a stack whose layer 2 reports None first switches it to EthII, since
            // SetVlan ignores EthNone. Disabling clears the VLAN choice through SetVlan(None).
            if (enable)
            {
                if (GetLayer2Protocol() == proto.l2.None)
                    SetLayer2(proto.l2.ETHII);
                SetVlan(proto.vlan.VLAN);
            }
            else
                SetVlan(proto.vlan.None);
        }
        public void SetVid1(int value)
        {
            // Clamps to the 12-bit range 0..0xFFF before storing, so 5000 becomes 4095 and -3
            // becomes 0. The shadow vid1 is kept even without a Vlan header, and only a Vlan
            // header, not a QinQ, receives it.
            value = Math.Max(0, value);
            value = Math.Min(0xFFF, value);
            vid1 = value;
            protocol_head_base head = GetVlanHeader();
            if (head == null) return;
            if (head is Vlan == false) return;
            Vlan v = head as Vlan;
            v.vlan1.vid = value;
        }

        public void SetVlan2(bool value)
        {
            protocol_head_base head = GetVlanHeader();
            if (head == null) return;
            if (head is Vlan == false) return;
            Vlan v = head as Vlan;
            // The second level can change only while the first is enabled, and turning it off also
            // turns off the third. Through these setters, the enabled levels stay a prefix: 1, 1-2
            // or 1-2-3.
            if (v.vlan1.enable == false)
                return;
            v.vlan2.enable = value;
            if (value == false)
            {
                v.vlan3.enable = false;
            }
        }

        public void SetVid2(int value)
        {
            value = Math.Max(0, value);
            // Same clamping as SetVid1, applied to the second level of a Vlan header.
            value = Math.Min(0xFFF, value);

            vid2 = value;
            protocol_head_base head = GetVlanHeader();
            if (head == null) return;
            if (head is Vlan == false) return;
            Vlan v = head as Vlan;
            v.vlan2.vid = value;
        }

        public void SetVlan3(bool enable)
        {
            protocol_head_base head = GetVlanHeader();
            if (head == null) return;
            if (head is Vlan == false) return;
            Vlan v = head as Vlan;
            // The third level can change only while the second is enabled.
            if (v.vlan2.enable == false)
                return;
            v.vlan3.enable = enable;
        }

        public void SetVid3(int value)
        {
            // Same 0..0xFFF clamp, written to the third level of a Vlan header.
            value = Math.Max(0, value);
            value = Math.Min(0xFFF, value);

            vid3 = value;
            protocol_head_base head = GetVlanHeader();
            if (head == null) return;
            if (head is Vlan == false) return;
            Vlan v = head as Vlan;
            v.vlan3.vid = value;
        }

        public void SetIPv4(bool enable)
        {
            // Enabling forces EthII when layer 2 reports None. Disabling clears layer 3 only when
            // IPv4 is the current choice, so turning IPv4 off leaves an IPv6 or other layer 3 in
            // place.
            if (enable)
            {
                if (GetLayer2Protocol() == proto.l2.None)
                    SetLayer2(proto.l2.ETHII);
                SetLayer3(proto.l3.IPv4);
            }
            else
            {
                if (GetIPv4Enabled() == false)
                    return;
                SetLayer3(proto.l3.None);
            }
        }
        public void SetDIPv4(byte[] value)
        {
            if (value == null || value.Length != 4)
                return;

            // The shadow field keeps the caller's array, while the Ipv42 header gets its own copy.
            // Wrong-length input is dropped, and a layer 3 other than Ipv42 receives nothing.
            dipv4 = value;
            protocol_head_base head = GetLayer3Header();
            if (head == null) return;
            if (head is Ipv42 == false) return;
            Ipv42 ipv4 = head as Ipv42;
            ipv4.dip_ = (byte[])value.Clone();
        }

        public void SetSIPv4(byte[] value)
        {
            if (value == null || value.Length != 4)
                return;

            // Same rules as SetDIPv4, for the source address.
            sipv4 = value;
            protocol_head_base head = GetLayer3Header();
            if (head == null) return;
            if (head is Ipv42 == false) return;
            Ipv42 ipv4 = head as Ipv42;
            ipv4.sip_ = (byte[])value.Clone();
        }

        public void SetIPv6(bool enable)
        {
            // Mirrors SetIPv4 for IPv6, clearing layer 3 only when IPv6 is the current choice.
            if (enable)
            {
                if (GetLayer2Protocol() == proto.l2.None)
                    SetLayer2(proto.l2.ETHII);
                SetLayer3(proto.l3.IPv6);
            }
            else
            {
                if (GetIPv6Enabled() == false)
                    return;
                SetLayer3(proto.l3.None);
            }
        }

        public void SetDIPv6(byte[] value)
        {
            if (value == null || value.Length != 16)
                return;

            // Sixteen-byte values only; the array is stored by reference in the shadow field and
            // cloned into the Ipv62 destination.
            dipv6 = value;
            protocol_head_base head = GetLayer3Header();
            if (head == null) return;
            if (head is Ipv62 == false) return;
            Ipv62 ipv6 = head as Ipv62;
            ipv6.dest_ = (byte[])value.Clone();
        }

        public void SetSIPv6(byte[] value)
        {
            if (value == null || value.Length != 16)
                return;

            // Same rules as SetDIPv6, for the source address.
            sipv6 = value;
            protocol_head_base head = GetLayer3Header();
            if (head == null) return;
            if (head is Ipv62 == false) return;
            Ipv62 ipv6 = head as Ipv62;
            ipv6.src_ = (byte[])value.Clone();
        }

        public void SetTCP(bool enable)
        {
            // Unlike the IP switches, enabling forces no layer 2 or layer 3; SetLayer4 writes only
            // into an existing Ipv42 or Ipv62. Disabling clears layer 4 only when TCP is current.
            if (enable)
                SetLayer4(proto.l4.TCP);
            else
            {
                if (GetTCPEnabled() == false)
                    return;
                SetLayer4(proto.l4.None);
            }
        }
        public void SetTCPDport(ushort value)
        {
            // Any ushort is accepted. The value is always stored, but it reaches the layer-4
            // header only when that header is a Tcp.
            value = Math.Max((ushort)0, value);
            value = Math.Min((ushort)0xFFFF, value);

            tcp_dp = value;
            protocol_head_base head = GetLayer4Header();
            if (head == null) return;
            if (head is Tcp == false) return;
            Tcp tcp = head as Tcp;
            tcp.dp_ = (ushort)value;
        }

        public void SetTCPSport(ushort value)
        {
            value = Math.Max((ushort)0, value);
            value = Math.Min((ushort)0xFFFF, value);

            tcp_sp = value;
            protocol_head_base head = GetLayer4Header();
            if (head == null) return;
            if (head is Tcp == false) return;
            Tcp tcp = head as Tcp;
            tcp.sp_ = (ushort)value;
        }

        public void SetUDP(bool enable)
        {
            // Same pattern as SetTCP for UDP: disabling clears layer 4 only when UDP is current.
            if (enable)
                SetLayer4(proto.l4.UDP);
            else
            {
                if (GetUDPEnabled() == false)
                    return;
                SetLayer4(proto.l4.None);
            }
        }
        public void SetUDPDport(ushort value)
        {
            // Any ushort is accepted; the header is updated only when layer 4 is a Udp.
            value = Math.Max((ushort)0, value);
            value = Math.Min((ushort)0xFFFF, value);

            udp_dp = value;
            protocol_head_base head = GetLayer4Header();
            if (head == null) return;
            if (head is Udp == false) return;
            Udp udp = head as Udp;
            udp.dp_ = value;
        }

        public void SetUDPSport(ushort value)
        {
            // Same as SetUDPDport, for the source port.
            value = Math.Max((ushort)0, value);
            value = Math.Min((ushort)0xFFFF, value);

            udp_sp = value;
            protocol_head_base head = GetLayer4Header();
            if (head == null) return;
            if (head is Udp == false) return;
            Udp udp = head as Udp;
            udp.sp_ = value;
        }
        #endregion

        #region Getter
        public byte[] GetDA()
        {
            // With a PAUSE layer 3, a fixed six-byte address is returned instead of the shadow da.
            // It is a new array on each call, so callers may change it.
            if (GetLayer3Protocol() == proto.l3.PAUSE)
                return new byte[] { 0x01, 0x80, 0xC2, 0, 0, 0x01 };
            return da;
        }

        public byte[] GetSA()
        {
            return sa;
        }
        public bool GetQinQEnabled()
        {
            // True only for a QinQ at the VLAN position; a Vlan header reports false here and true
            // from GetVlan1Enabled.
            return GetVlanProtocol() == proto.vlan.QINQ;
        }
        public bool GetVlan1Enabled()
        {
            return GetVlanProtocol() == proto.vlan.VLAN;
        }

        /// <summary>
        /// Returns the shadow value, not the id held in the Vlan header.
        /// </summary>
        public int GetVID1()
        {
            return vid1;
        }

        public bool GetVlan2Enabled()
        {
            // Read from the Vlan header itself; false when there is no header or it is a QinQ.
            protocol_head_base head = GetVlanHeader();
            if (head == null) return false;
            if (head is Vlan == false) return false;
            Vlan v = head as Vlan;

            return v.vlan2.enable;
        }

        public int GetVID2()
        {
            return vid2;
        }

        public bool GetVlan3Enabled()
        {
            protocol_head_base head = GetVlanHeader();
            if (head == null) return false;
            if (head is Vlan == false) return false;
            Vlan v = head as Vlan;

            return v.vlan3.enable;
        }

        public int GetVID3()
        {
            return vid3;
        }

        public bool GetIPv4Enabled()
        {
            // True when layer 3 reports IPv4, which covers the Ip class as well as Ipv42.
            return GetLayer3Protocol() == proto.l3.IPv4;
        }
        public byte[] GetDIPv4()
        {
            // Shadow value as last set, not read back from the Ipv42 header.
            return dipv4;
        }

        public byte[] GetSIPv4()
        {
            return sipv4;
        }

        public bool GetIPv6Enabled()
        {
            return GetLayer3Protocol() == proto.l3.IPv6;
        }

        public byte[] GetDIPv6()
        {
            return dipv6;
        }

        public byte[] GetSIPv6()
        {
            return sipv6;
        }

        public bool GetTCPEnabled()
        {
            // True when the layer-4 position holds a Tcp.
            return GetLayer4Protocol() == proto.l4.TCP;
        }

        public ushort GetTCPDP()
        {
            // Shadow port from the setters or CopyFrom, not read from the Tcp header.
            return tcp_dp;
        }

        public ushort GetTCPSP()
        {
            return tcp_sp;
        }

        public bool GetUDPEnabled()
        {
            return GetLayer4Protocol() == proto.l4.UDP;
        }

        public ushort GetUDPDP()
        {
            return udp_dp;
        }

        public ushort GetUDPSP()
        {
            return udp_sp;
        }
        #endregion

    }
}
