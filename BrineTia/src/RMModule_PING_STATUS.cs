namespace BrineTia
{
    /// <summary>
    /// ping_status of an IPv6 ping report. IPv4 reports use 0 to 3 for the ICMP and ARP replies
    /// and timeouts, 6 for an error and 255 at the end; IPv6 takes the codes after them.
    /// </summary>
    public enum RMModule_PING_STATUS
    {
        RMMODULE_GOT_NEIGHBOR_ADVERTISEMENT = 4,
        RMMODULE_NEIGHBOR_SOLICITATIEON_TIMEOUT = 5,
        RMMODULE_PING_ERROR = 6,
        RMMODULE_GOT_ICMPv6_REPLY = 7,
        RMMODULE_ICMPv6_TIMEOUT = 8,
        RMMODULE_PING_FINISH = 255,
    }
}
