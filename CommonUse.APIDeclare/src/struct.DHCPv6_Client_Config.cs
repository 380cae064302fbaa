/*
 * Defines the packed DHCPv6 client input, which holds only a source MAC. The result block has
 * 16-byte client and server addresses, the server MAC and lease times, for 51 bytes in total.
 */
using System.Runtime.InteropServices;

namespace CommonUse.APIDeclare
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DHCPv6_Client_Config
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] SA;              //  ARP_Config
    };


    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DHCPv6_Client_Result
    {
        public byte Succeed;          //DHCP_Client_Status
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Client_IP;      // client IP
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] Server_MAC;     // server MAC
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Server_IP;      // server IP

        /// <summary>
        /// Start_Time begins at offset 39: 1 + 16 + 6 + 16.
        /// </summary>
        public ulong Start_Time;        // start time
        public uint Lease_Time;         // lease time
    };
}
