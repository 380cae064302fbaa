/*
 * Lays out one host's IPv4 and IPv6 addressing settings, plus a block holding 64 of them, packed
 * with no padding.
 */
using System.Runtime.InteropServices;

namespace CommonUse.APIDeclare
{
    /// <summary>
    /// With Pack = 1 each entry is 50 bytes: 6 + 1 + 4 + 4 + 1 + 1 + 16 + 16 + 1.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ARP_Config
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] SA;               // byte sa[6]
        public byte EnableIPv4;         // byte EnableIPv4
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] SIP;              // byte sip[4]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Gateway;          // byte Gateway[4]
        public byte Netmask;            // byte Netmask
        public byte EnableIPv6;         // byte EnableIPv6
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] SIPv6;            // byte SIPv6[16]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Gatewayv6;        // byte Gatewayv6[16]
        public byte Netmaskv6;          // byte Netmaskv6
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ARP_Configs
    {
        /// <summary>
        /// The config array marshals as 64 entries whatever value conig_number holds, giving 4 + 64
        /// × 50 = 3204 bytes.
        /// </summary>
        public int conig_number;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public ARP_Config[] config;             // ARP_Config config[64]
    }
}
