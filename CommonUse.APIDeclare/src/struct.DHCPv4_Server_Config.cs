using System.Runtime.InteropServices;
namespace CommonUse.APIDeclare
{
    /// <summary>
    /// Netmask is one byte even though the comment beside it shows a dotted mask.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DHCPv4_Server_Config
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] SA;              //  ARP_Config

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Server_IP;          // server IP : default  0xC0 A8 00 01    192.168.0.1

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Client_IP;     // IP to be allocated : default 0xC0 A8 00 0A    192.168.0.10

        public byte Netmask;       // netmask : default 0xFF FF FF 00    255.255.255.0

        /// <summary>
        /// Lease_Time is in seconds, so 360 gives 6 minutes.
        /// </summary>
        public uint Lease_Time;    // lease time : unit 1s,default 360 = 6min
    }


    /// <summary>
    /// Host_Name is a 256-byte field sitting between Client_IP and Start_Time in the native layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DHCPv4_Server_Result
    {
        public byte Succeed;                 // the DHCP_Server_Status

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] Client_MAC;            // the client MAC

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Client_IP;             // the client IP

        // host name
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] Host_Name;

        public ulong Start_Time;             // TestResult : start time

        public uint Lease_Time;              // TestResult : lease time
    }
}
