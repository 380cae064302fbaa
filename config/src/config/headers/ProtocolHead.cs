using System;
using System.Collections.Generic;

namespace config.headers
{
    /// <summary>
    /// Selector values of the single-frame configuration ProtocolHead (ui_l2_, ui_tag_, ui_l3_,
    /// ui_l4_) and of ProtocolHeads.error_type.
    /// </summary>
    public class l2
    {
        public enum l2_type_list { ETHERNET_NONE, ETHERNET_II, ETHERNET_802_3_RAW, UDF_L2 }
        public enum tag_type_list { NONE, VLAN, QINQ, MPLS_MULTICAST }
        public enum l3_type_list { none, ipv4, ipv6, ARP, IPX, PAUSE }
        public enum l4_type_list { none, tcp, udp, ICMP, IGMP, ICMPV6 }
        public enum err_type_list { none, ippayloadlen }
    }

    /// <summary>
    /// Single-frame configuration: one selector per layer and one header object per protocol.
    /// ProtocolHeads.CopyFrom turns it into a header chain.
    /// </summary>
    [Serializable]
    public class ProtocolHead
    {
        public int ui_l2_ = (int)l2.l2_type_list.ETHERNET_II;
        public int ui_tag_ = (int)l2.tag_type_list.NONE;
        public int ui_l3_ = (int)l2.l3_type_list.none;
        public int ui_l4_ = (int)l2.l4_type_list.none;

        public byte[] da_ = new byte[6];
        public byte[] sa_ = new byte[6];
        public List<byte> payload_ = new List<byte>();

        public Vlan vlan = new Vlan();
        public QinQ qinq = new QinQ();
        public Mpls mpls = new Mpls();
        public Ip ip = new Ip();
        public Ipv6 ipv6 = new Ipv6();
        public Arp arp = new Arp();
        public Ipx ipxl3 = new Ipx();
        public Pause pause = new Pause();
        public Tcp tcp = new Tcp();
        public Udp udp = new Udp();
        public Icmp icmp = new Icmp();
        public Igmp igmp = new Igmp();
        public Icmpv6 icmpv6 = new Icmpv6();

        public byte[] GetDA() { return da_; }
        public byte[] GetSA() { return sa_; }
        public int GetVID1() { return vlan.vlan1.vid; }
        public int GetVID2() { return vlan.vlan2.vid; }
        public int GetVID3() { return vlan.vlan3.vid; }
        public byte[] GetDIPv4() { return ip.dip_; }
        public byte[] GetSIPv4() { return ip.sip_; }
        public byte[] GetDIPv6() { return ipv6.dest_; }
        public byte[] GetSIPv6() { return ipv6.src_; }
        public ushort GetTCPDP() { return tcp.dp_; }
        public ushort GetTCPSP() { return tcp.sp_; }
        public ushort GetUDPDP() { return udp.dp_; }
        public ushort GetUDPSP() { return udp.sp_; }

        /// <summary>
        /// As ProtocolHeads.SetValueToByteArray, but a null value leaves arr as it is (the headers'
        /// setToDefault gets null for the addresses it should keep).
        /// </summary>
        public static void SetValueToByteArray(ref byte[] arr, byte[] value)
        {
            if (value != null)
                ProtocolHeads.SetValueToByteArray(ref arr, value);
        }

        public void SetVlan1(bool enable)
        {
            ui_tag_ = (int)(enable ? l2.tag_type_list.VLAN : l2.tag_type_list.NONE);
            vlan.vlan1.enable = enable;
        }

        public void SetVid1(int vid)
        {
            vlan.vlan1.vid = Math.Min(0xFFF, Math.Max(0, vid));
        }

        /// <summary>
        /// The frame of this configuration, len bytes long, padded with zeros.
        /// </summary>
        public byte[] GenPacketPayload(int len, bool gen_error_ipcs, bool enable_dscp)
        {
            ProtocolHeads heads = new ProtocolHeads();
            heads.CopyFrom(this);
            return heads.GenFrame(len, gen_error_ipcs, enable_dscp, new byte[len], true);
        }
    }
}
