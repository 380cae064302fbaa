/*
 * Builds the top-level NAT test blocks passed by ref to NPI_SetConfig and NPI_GetStatus. Each
 * block nests the device WAN and LAN structs and one tester WAN struct, followed by a fixed array
 * of 64 tester LAN entries, all packed.
 */
using System.Runtime.InteropServices;

namespace CommonUse.APIDeclare
{
    /// <summary>
    /// The dhcp_type fields of the device WAN and LAN configs store this enum's value as an int.
    /// </summary>
    public enum DhcpType
    {
        DHCP = 0,
        Static_IP
    };

    //03.Begin test NAT with config
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct NAT_Config
    {
        public byte keep_alive;
        public byte wan_first;

        public DUT_WAN_Config dut_wan;
        public DUT_LAN_Config dut_lan;
        
        public NS_WAN_Config ns_wan;

        /// <summary>
        /// Always marshals as exactly 64 NS_LAN_Config entries, so the native layout of this field
        /// is fixed at that count.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public NS_LAN_Config[] ns_lan;

    };

    //06.Get status
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct NAT_Status
    {
        public byte finished;   // 1(PASS or Fail), 0(Running)
        public byte pass;       // 1(Pass), 0(Fail)
        public byte status;     // addtask 0, setconfig 1, start 2, run 3, (stop 4)
        public byte task_error;  // NAT_TASK_ERROR_*

        public DUT_WAN_Result dut_wan;
        public DUT_LAN_Result dut_lan;

        public NS_WAN_Result ns_wan;

        /// <summary>
        /// Marshals as exactly 64 entries, matching the 64 slots of ns_lan in NAT_Config.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public NS_LAN_Result[] ns_lan;
    };
}
