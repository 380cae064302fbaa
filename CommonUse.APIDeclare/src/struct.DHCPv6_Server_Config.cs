using System.Runtime.InteropServices;

namespace CommonUse.APIDeclare
{
    /// <summary>
    /// Addresses are 16 raw bytes in network order. Prefix_Length is one byte.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DHCPv6_Server_Config
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] SA;              //  ARP_Config
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Server_IP;               // server ip: default FE80:0000:0000:0000:0000:0000:0000:0001
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Client_IP;               // IP to be allocated: default FE80:0000:0000:0000:0000:0000:0000:0002
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Prefix_Address;          // IANA: Prefix: default 2001:0000:0000:0000:0000:0000:0000:0000
        public byte Prefix_Length;             // IAPD: Prefix length: default 4
        /// <summary>
        /// Lifetimes are in seconds: 270 gives 4.5 minutes and 360 gives 6 minutes.
        /// </summary>
        public uint Preferred_Lifetime;        // preferred Lifetime: unit 1s,default 270=4.5min
        public uint Valid_Lifetime;            // valid Lifetime: unit 1s,default 360=6min
    }


    /// <summary>
    /// Client_IP and the prefix fields are meaningful only when IANA_Available or IAPD_Available is
    /// 1.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DHCPv6_Server_Result
    {
        public byte Succeed;               //DHCP_Server_Status
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] Client_MAC;          // client MAC
        public byte IANA_Available;       // If 1, return valid IA_NA address, default 0
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Client_IP;           // client IP
        public byte IAPD_Available;       // If 1, return valid IA_PD prefix, default 0
        public byte Prefix_Length;             // IA_PD Prefix length
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Prefix_Address;          // IA_PD prefix

        public ulong Start_Time;           // start time
        public uint Valid_Lifetime;        // valid Lifetime
    }
}
