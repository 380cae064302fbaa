/*
 * Describes the packed input and output blocks for a DHCPv4 client run. The caller supplies a
 * source MAC and a 256-byte host-name field, making a 262-byte config. The lease result comes back
 * in a 31-byte block.
 */
using System.Runtime.InteropServices;

namespace CommonUse.APIDeclare
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DHCPv4_Client_Config
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] SA;              //  ARP_Config

        // host name (optional)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] Host_Name;
    };


    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DHCPv4_Client_Result
    {
        public byte Succeed;               // DHCP_Client_Status
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Client_IP;           // client IP

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Subnet_Mask;         // subnet mask

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] Server_MAC;          // server MAC

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Server_IP;           // server IP

        /// <summary>
        /// With Pack = 1, Start_Time sits at offset 19 (1 + 4 + 4 + 6 + 4), and Lease_Time follows
        /// at offset 27.
        /// </summary>
        public ulong Start_Time;            // start time

        public uint Lease_Time;             // lease time
    };
}
