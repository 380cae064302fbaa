/*
 * Declares fixed-layout structures and enums for passing data to and from unmanaged code: an IPv6
 * ping configuration and its result, status and error codes for a NAT task, and per-stream
 * throughput settings. Each structure uses sequential layout with one-byte packing, so fields sit
 * back to back in declared order with no padding.
 */
using System.Runtime.InteropServices;



namespace CommonUse.APIDeclare
{
    /// <summary>
    /// With Pack = 1 the marshalled size is 3×4 + 6 + 3×16 + 1 = 67 bytes, so any change to field
    /// order or type changes the unmanaged layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Pingv6_Config
    {
        public int Ping_Count;
        public int Ping_Interval;
        public int Ping_Timeout;
        /// <summary>
        /// ByValArray places the array inline, so each array field must be assigned an array of its
        /// SizeConst length before marshalling.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] SA;//源MAC
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] DIP;//目的IP
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] SIP;//源IP
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Gateway;
        public byte Netmask;
    };
    /// <summary>
    /// The marshalled size is 2 + 4×4 + 6 = 24 bytes, and Finished and Succeed are plain bytes
    /// rather than bool.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Pingv6_Result
    {
        public byte Finished;
        public byte Succeed;
        public int Icmpv6_Reply;
        public int Icmpv6_Timeout;
        public int Neighbor_Advertisement;
        public int Neighbor_Solicitation_Timeout;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] DUT_MAC;
    };
    #region NAT
    /// <summary>
    /// Values are implicit from 0, so TASK_RTNAT_ERROR_END equals 7, and inserting a member shifts
    /// every later value.
    /// </summary>
    public enum Task_Error
    {
        TASK_RTNAT_ERROR_INIT,                              //初始化失败
        TASK_RTNAT_ERROR_WAN_DHCP_DISCOVER,                 //发送DHCP DISCOVER包失败
        TASK_RTNAT_ERROR_GET_DUT_WAN_MAC,                   //获取DUT WAN口MAC地址失败
        TASK_RTNAT_ERROR_GET_DUT_LAN_MAC,                   //获取DUT LAN口MAC地址失败
        TASK_RTNAT_ERROR_LAN_DHCP_REQUEST,                  //发送DHCP REQUEST失败
        TASK_RTNAT_ERROR_LAN_SEND_PKT,                      //LAN侧发包失败
        TASK_RTNAT_ERROR_WAN_SEND_PKT,                      //WAN侧发包失败
        TASK_RTNAT_ERROR_END
    }
    /// <summary>
    /// Values run from 0 to TASK_RTNAT_STATUS_END, which equals 10.
    /// </summary>
    public enum Task_Status
    {
        TASK_RTNAT_STATUS_CREATED,                          //Task创建
        TASK_RTNAT_STATUS_INITIALIZED,                      //设备初始化
        TASK_RTNAT_STATUS_WAN_DHCP_DISCOVER_BEGIN,          //WAN口DHCP开始
        TASK_RTNAT_STATUS_GET_DUT_WAN_PORT_MAC,             //获取DUT WAN口MAC地址
        TASK_RTNAT_STATUS_GET_DUT_LAN_PORT_MAC,             //获取DUT LAN口MAC地址
        TASK_RTNAT_STATUS_LAN_DHCP_BEGIN,                   //LAN口DHCP开始
        TASK_RTNAT_STATUS_LAN_SEND_PKT,                     //LAN侧发送UDP包
        TASK_RTNAT_STATUS_WAN_SEND_PKT,                     //WAN侧发送UDP包
        TASK_RTNAT_STATUS_NAT_FINISHED,                     //收到UDP包完成
        TASK_RTNAT_STATUS_KEEP_ALIVE,                       //定时补包状态
        TASK_RTNAT_STATUS_END
    }
    #endregion

    #region ThroughPut
    /// <summary>
    /// Each entry marshals to 8 + 8 + 4 + 4 + 8 + 8 + 4 = 44 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Stream_Info_T
    {    
        public double line_rate;          /* bps */
        public double utilization;
        public uint pps;
        public uint pkt_len;  
        public ulong ifg;             /* ns */
        public ulong ibg;             /* ns */
        public uint burst_cnt;
    };
    /// <summary>
    /// The structure always marshals all 512 entries, 2 + 512×44 = 22530 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Streams
    {
        public ushort stream_number;  
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
        public Stream_Info_T[] stream;
    };
    #endregion
}
