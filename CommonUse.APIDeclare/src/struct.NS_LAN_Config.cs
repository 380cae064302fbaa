using System.Runtime.InteropServices;

namespace CommonUse.APIDeclare
{
    /// <summary>
    /// port_id ranges over 0 to 63, within the 64 ns_lan slots.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct NS_LAN_Config
    {
        public uint port_id;       // 0--63

        public byte valid;         // 1:valid 0:Invalid

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] sa;          // source mac, default : {0x00,0x00,0x00,0x00,0x01,0x10 } +port_id

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] static_ip;    // static ip if dhcp failed, default 192.168.0.port_id+1

        /// <summary>
        /// Config udp_sport is an int, but the result reports udp_sport as a ushort.
        /// </summary>
        public int udp_sport;       // udp source port default : 2000

        public byte enable_vlan;
        /// <summary>
        /// vid is used only when enable_vlan is nonzero.
        /// </summary>
        public ushort vid;

    }

    //NS_LAN_Result
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct NS_LAN_Result
    {
        public uint port_id;       // 0--63

        public byte valid;         // 1:valid 0:Invalid

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] sa;          // source mac, default : {0x00,0x00,0x00,0x00,0x01,0x10 } +port_id
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] da;          // destination mac, default : {0x00,0x00,0x00,0x00,0x00,0x20 } +port_id

        public byte enable_vlan;
        public ushort vid;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] sip;        // source ip

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] dip;        // destination ip
        public ushort udp_sport;    // udp source port default : 2000

        public ushort udp_dport;    // udp destination port

        /// <summary>
        /// Holds the source port as seen from the WAN side after translation.
        /// </summary>
        public ushort udp_sport_map;  // udp source port : map from wan

        /// <summary>
        /// These are separate receive flags for the WAN side and the LAN side.
        /// </summary>
        public byte wan_rx_udp;
        public byte lan_rx_udp;
    }
}
