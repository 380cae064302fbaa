/*
 * IP protocol numbers, the IPv4 Protocol and IPv6 Next Header values. TCP = 6, UDP = 17 and ICMPv6
 * = 58 match the pseudo-header constants in ChecksumCal.
 */
namespace config.headers
{
    public enum IPHeadProtocol : int
    {
        Hop_By_Hop = 0,
        ICMP = 1,
        IGMP = 2,
        IPv4_in_IP = 4,
        TCP = 6,
        UDP = 17,
        IPv6_in_IP = 41,
        RSVP = 46,
        GRE = 47,
        ICMPv6 = 58,
        NoneNextHeader = 59,
        OSPFv2 = 89,
        IP_in_IP = 94,
        PIM = 103,
        IPX_over_IP = 111,
        VRRP = 112,
        L2TPv3 = 115,
        ISIS = 124,
        UDPLITE = 136,
        MPLS = 137,
        Reserved = 255,
    }
}
