using System.Runtime.InteropServices;

namespace CommonUse.APIDeclare
{
    /// <summary>
    /// The one-byte skip_dhcp_if_valid sits between the two ints, so Pack=1 is needed to avoid
    /// padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DUT_WAN_Config
    {
        public int dhcp_type;            // DhcpType: DHCP = 0, Static_IP = 1

        public byte skip_dhcp_if_valid;        // if valid then skip dhcp step: 0-donnt skip dhcp , 1-skip dhcp step

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] static_ip;         // static ip

        public int dhcp_timeout;
    }

    /// <summary>
    /// Same layout as DUT_LAN_Result.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DUT_WAN_Result
    {
        public byte valid;      // whether dut connected
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] sa;         // dut port mac
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] sip;        // dut port ipv4
    }

}
