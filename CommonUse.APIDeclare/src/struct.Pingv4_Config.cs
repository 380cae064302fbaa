using System.Runtime.InteropServices;

namespace CommonUse.APIDeclare
{
    /// <summary>
    /// Trailing comments give the typical values. Interval and timeout appear to be in
    /// milliseconds, but the code does not confirm this.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Pingv4_Config
    {
        public int Ping_Count;      //10
        public int Ping_Interval;   //100
        public int Ping_Timeout;    //1000

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] SA;               // byte sa[6]
        
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] DIP;           // byte dip[4]
        
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] SIP;            // byte sip[4]
        
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Gateway;        //byte gateway[4]
        public byte Netmask;            //netmask
    };
    //Pingv4_Result
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Pingv4_Result
    {
        public byte Finished;  //byte[1] // Finished
        public byte Succeed;   //byte[1] //Succeed
        public int Icmp_Reply;  //icmp_reply;Number of ICMP reply reveived
        public int Icmp_Timeout;//icmp_timeout; Number of ICMP reply timeout
        public int Arp_Reply;   //arp_reply;Number of ARP reply reveived
        public int Arp_Timeout; // arp_timeout; Number of ARP reply timeout

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] DUT_MAC;  //dut_mac
    };
}
