namespace proto
{
    /// <summary>
    /// These enums are the program's own selection codes, not wire values. l3.IPv4 is
    /// 1 while its EtherType is 0x0800, and l4.TCP is 1 while its IP protocol number
    /// is 6. Map through EthIIType or IPHeadProtocol rather than casting.
    /// </summary>
    public enum l2 : int
    {
        None = 0,
        ETHII = 1,
        ETH8022 = 2,
        UDF = 3,
        ETHSNAP = 4,
    }

    public enum l3 : int
    {
        None = 0,
        IPv4 = 1,
        IPv6 = 2,
        ARP = 3,
        IPX = 4,
        PAUSE = 5,
        RARP = 6,
        TRILL = 7,
        BPDU = 8,
        SLOW = 9,
        PPPoE_Discovery = 10,
        PPPoE_Session = 11,
        LLDP = 12,
        PTPv2 = 13,
        CFM = 14,
        FCoE = 15,
        FIP = 16,
        ECP = 17,
        LOOP = 18,
        ISIS = 19,
        GOOSE = 20,
        SV = 21,
    }

    public enum l4 : int
    {
        None = 0,
        TCP = 1,
        UDP = 2,
        ICMP = 3,
        IGMP = 4,
        ICMPV6 = 5,
        IPv6inIP = 6,
        IPv4inIP = 7,
        RSVP = 8,
        GRE = 9,
        OSPFv2 = 10,
        PIM = 11,
        L2TPv3 = 12,
        IPX = 13,
        ISIS = 14,
        MPLS = 15,
        Unkown = 16,
        VRRP = 17,
    }

    public enum l5 : int
    {
        None = 0,
        DHCP = 1,
        DHCPv6 = 2,
        RIP = 3,
        L2TPv3 = 4,
        LISP = 5,
        Unkown = 6,
    }

    /// <summary>
    /// TagType includes MPLS beside VLAN and QINQ; vlan covers only the two VLAN forms.
    /// </summary>
    public enum TagType : int
    {
        None = 0,
        VLAN = 1,
        QINQ = 2,
        MPLS = 3,
    }

    public enum tag_v2 : int
    {
        None = 0,
        XNS = 1,
        MPLS_Unicast = 2,
        MPLS_Multicast = 3,
    }

    public enum vlan : int
    {
        None = 0,
        VLAN = 1,
        QINQ = 2,
    }
}
