/*
 * Defines packed IPv4 and MAC structs that marshal as 4 and 6 inline bytes; IP is passed by value
 * to RalteNor_GetMAC.
 */
using System.Runtime.InteropServices;

namespace CommonUse.APIDeclare
{
    [StructLayout(LayoutKind.Sequential,Pack =1)]  
    public struct IP
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] ip;
    }

    [StructLayout(LayoutKind.Sequential,Pack =1)]  
    public struct MAC
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] mac;
    }
}
