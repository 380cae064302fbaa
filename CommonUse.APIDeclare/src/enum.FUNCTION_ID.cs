/*
 * Numbers the ARP reply, ping v4/v6, DHCP server and client v4/v6, and ARP request functions as
 * explicit integer codes.
 */
namespace CommonUse.APIDeclare
{
    public enum  FUNCTION_ID
    {
        ARP_AUTO_REPLY = 0,
        PINGIPv4 = 1,
        PINGIPv6 = 2,
        DHCPServerv4 = 3,
        DHCPClientv4 = 4,
        DHCPServerv6 = 5,
        DHCPClientv6 = 6,
        ARP_REQUEST = 7,
    }
}
