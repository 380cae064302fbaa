/*
 * Packed blocks for the device's LAN side, nested in NAT_Config and NAT_Status. The config chooses
 * DHCP or a static IPv4 address. The result reports whether the device is connected, with its MAC
 * and address.
 */
using System.Runtime.InteropServices;

namespace CommonUse.APIDeclare
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DUT_LAN_Config
    {
        /// <summary>
        /// Holds a DhcpType value stored as int, so it marshals as 4 bytes.
        /// </summary>
        public int dhcp_type;            // DhcpType: DHCP = 0, Static_IP = 1

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] static_ip;         // static ip

        public int dhcp_timeout;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DUT_LAN_Result
    {
        public byte valid;      // whether dut connected
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] sa;         // dut port mac
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] sip;        // dut port ipv4
    }

}
