/*
 * EtherType values carried in the 16-bit type field of an Ethernet II frame. Vlan, for example,
 * compares each type word it reads against VLAN (0x8100). Reserved holds 0xFFFF.
 */
namespace config.headers
{
    public enum EthIIType : int
    {
        IPv4 = 0x0800,
        ARP = 0x0806,
        TRILL = 0x22F3,
        L2ISIS = 0x22F4,
        RARP = 0x8035,
        VLAN = 0x8100,
        IPX = 0x8137,
        BPDU = 0x8181,
        IPv6 = 0x86DD,
        MACC = 0x8808,
        SLOW = 0x8809,
        MPLS_Unicast = 0x8847,
        MPLS_Multicast = 0x8848,
        PPPoE_Discovery = 0x8863,
        PPPoE_Session = 0x8864,
        GOOSE = 0x88B8,
        SV = 0x88BA,
        QinQ = 0x88A8,
        LLDP = 0x88CC,
        PTPv2 = 0x88F7,
        CFM = 0x8902,
        FCoE = 0x8906,
        FCoE_Initialization_Protocol = 0x8914,
        ECP = 0x8940,
        LOOP = 0x9000,
        Reserved = 0xFFFF,
    }
}
