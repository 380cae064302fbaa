using System.Runtime.InteropServices;

namespace CommonUse.APIDeclare
{
    /// <summary>
    /// With Pack=1 this struct is 2+4+4+2+6+4+4 = 26 bytes with no gaps.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ARP_Request_Config
    {
        public ushort Count;            // u16  Count
        public uint Timeout;            // u32  Timeout
        public uint Interval;           // u32  Interval
        public ushort PacketLength;     // u16  PacketLength

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] SA;               // byte sa[6]

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] SIP;              // byte sip[4]

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] DUT_IP;           // byte dut_ip[4]
    }

    /// <summary>
    /// Finished and Succeed are separate flags, so Succeed is only meaningful once Finished is set.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ARP_Request_Result
    {
        public byte Finished;   // byte Finished; 
        public byte Succeed;    // byte Succeed;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] DUT_MAC;  // byte dut_mac[6]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] DUT_IP;   // byte dut_ip[4]
    };
}
