using System.Runtime.InteropServices;

namespace CommonUse.APIDeclare
{
    /// <summary>
    /// The WAN emulator config mirrors NS_LAN_Config but has no valid flag.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct NS_WAN_Config
    {
        public uint port_id;       // 0--63

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] sa;          // source mac, default : {0x00,0x00,0x00,0x00,0x02,0x20 } +port_id

        /// <summary>
        /// The default is 192.168.100 plus port_id+1 in the last octet; for example, port 0 gives
        /// 192.168.100.1.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] static_ip;    // static ip if dhcp failed, default 192.168.100.port_id+1

        public int udp_sport;       // udp source default : 3000

        public byte enable_vlan;
        public ushort vid;

    }

    //NS_WAN_Result
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct NS_WAN_Result
    {
        public uint port_id;       // 0--63
        public byte valid;         // 1:valid 0:Invalid
 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] 
        public byte[] sa;          // source mac, default : {0x00,0x00,0x00,0x00,0x02,0x20 } +port_id
         
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]  
        public byte[] da;          // destination mac, default : {0x00,0x00,0x00,0x00,0x01,0x20 } +port_id

        public byte enable_vlan;
        public ushort vid;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] sip;        // source ip

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] dip;        // destination ip
        public ushort udp_sport;    // udp source port default : 3000

        public byte rx_udp;
    }
}
