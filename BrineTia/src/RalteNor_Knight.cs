/*
 * Declares the managed bindings and buffer-size constants for RalteNor-Knight.dll, which drive
 * network test ports through the native library. Init registers a receive callback, the server
 * discovery and connect calls take no port address, and the remaining calls configure, start,
 * stop, read or clear a feature on one port. No state lives on the managed side: each method is an
 * extern binding with no managed body, so nothing here checks arguments, ranges or call order
 * before the native code sees them. Several groups of calls share one argument type, so one filled
 * value can feed every call in its group.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Reflection;
using CommonUse;

namespace BrineTia
{
    /// <summary>
    /// Static P/Invoke surface over RalteNor-Knight.dll. Every call except the init, discovery,
    /// connect, version and a few global calls addresses one port as chassis id, board id and port
    /// id. Most calls return a UInt16 status code from the native library.
    /// </summary>
    public class RalteNor_Knight
    {
        #region MISC
        /// <summary>
        /// Length in bytes of an Ethernet MAC address, so a MAC field holds six bytes.
        /// </summary>
        public const int MAC_LEN                =  6;
        /// <summary>
        /// Size in bytes of one 802.1Q VLAN tag inserted into an Ethernet header.
        /// </summary>
        public const int VLAN_TAG               =  4;
        /// <summary>
        /// Byte lengths of IPv4 and IPv6 addresses; IPv6 uses sixteen bytes against four for IPv4.
        /// </summary>
        public const int IPV4_LEN               =  4;
        public const int IPV6_LEN               =  16;

        /// <summary>
        /// Pad pattern length for the plain AddEntry call; the Ex variant's constant below is far
        /// larger, so buffers sized for one form are not interchangeable with the other.
        /// </summary>
        public const int Knight_ADDENTY_PADPATTERN_LEN = 2048;
        /// <summary>
        /// Pad pattern length for the AddEntryEx form, which passes its argument by ref rather than
        /// by value.
        /// </summary>
        public const int Knight_ADDENTY_PADPATTERN_EX_LEN = 16000;
        /// <summary>
        /// Equal to ETHERNET_PKT_LEN, so a pad pattern can span a whole maximum-size untagged
        /// frame: 1500 payload bytes plus the 14-byte Ethernet header, with no frame check
        /// sequence.
        /// </summary>
        public const int Knight_PADPATTERN_LEN = 1514;
        /// <summary>
        /// Largest untagged Ethernet frame without its four-byte FCS: 14 header bytes plus 1500
        /// payload bytes gives 1514.
        /// </summary>
        public const int ETHERNET_PKT_LEN = 1514;
        /// <summary>
        /// 16384 bytes, that is 16 KiB, for capture buffers.
        /// </summary>
        public const int CAPTURE_BUFFER_LEN = 16384;
        
        /// <summary>
        /// Count of member-map entries; the value is used as given.
        /// </summary>
        public const int NU_NUM_OF_MEMBERMAP    =  4;

        // Total Port Number of One Module
        public const int Knight_TOTAL_PORT_NUM      =  4;

        /// <summary>
        /// Callback shape for received packets: the native side passes a pointer to a buffer it
        /// owns and the buffer length in bytes. Copy the data out with Marshal.Copy before
        /// returning rather than keeping the pointer.
        /// </summary>
        public delegate void usr_rxpkt_handler(IntPtr buffer_address, UInt32 buff_len);

        /// <summary>
        /// Each binding here has no EntryPoint setting, so the export is looked up by the method's
        /// own name on first call. Renaming a method raises EntryPointNotFoundException, and a
        /// missing DLL raises DllNotFoundException at that first call. The callback's type is
        /// Nu_SYS_API.usr_rxpkt_handler. The delegate is turned into a native function pointer, so
        /// keep a managed reference to it for as long as the library may call it, or the garbage
        /// collector can reclaim it. It runs on the native caller's thread, so Windows Forms
        /// controls must be reached through Invoke. ap_type defaults to 0xFF when omitted.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern void Nu_Knight_Init(Nu_SYS_API.usr_rxpkt_handler rx_handler, byte ap_type = 0xFF);

        /// <summary>
        /// Takes no arguments and returns a UInt32, wider than the UInt16 status the per-port calls
        /// return.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt32 Nu_Knight_FindNuServer();

        /// <summary>
        /// The string is marshaled as a null-terminated ANSI string, the default character set for
        /// DllImport. The result is a UInt32, like FindNuServer's.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt32 Nu_Knight_ConnectToServer(string server_addr);

        /// <summary>
        /// The byte array is pinned and handed over as a pointer, so the caller must allocate it
        /// large enough for whatever the native side writes; nothing here passes its length.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern void Nu_Knight_GetVerNum(Byte[] version);

        /// <summary>
        /// Takes no port address and no arguments, and returns a status code.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_TerminateProcess();

        /// <summary>
        /// The lock, force-lock, unlock and force-unlock calls, plus the force-unlock query and
        /// response, all take the same Knight_SETUPPORTSTATUS_T and no chassis, board or port
        /// arguments. Whatever they act on is described only by that value.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_LockPortStatus(Knight_SETUPPORTSTATUS_T status);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_ForceLockPortStatus(Knight_SETUPPORTSTATUS_T status);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_UnLockPortStatus(Knight_SETUPPORTSTATUS_T status);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_ForceUnLockPortStatus(Knight_SETUPPORTSTATUS_T status);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_ForceUnLockPortQuery(Knight_SETUPPORTSTATUS_T status);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_ForceUnLockPortResponse(Knight_SETUPPORTSTATUS_T status);

        /// <summary>
        /// Takes the media selection as a Knight_MEDIATYPE_T, while MediaType below takes it as a
        /// raw UInt16; both carry a separate mediamode byte.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_MediaTypeChange(UInt16 chasid, byte boardid, byte portid, Knight_MEDIATYPE_T media, byte mediamode);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_MediaType(UInt16 chasid, byte boardid, byte portid, UInt16 mtype, byte mediamode);

        /// <summary>
        /// Port settings are passed whole in one Knight_PORTCONFIG_T value, not as separate
        /// parameters.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_PortConfig(UInt16 chasid, byte boardid, byte portid, Knight_PORTCONFIG_T portconfig);

        /// <summary>
        /// Passed by value, so changes the native side makes to the argument are not returned. The
        /// Ex form below differs.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_FillTxPkt_AddEntry(UInt16 chasid, byte boardid, byte portid, Knight_FILLTXPKT_ADDENTRY_T add_entry);

        /// <summary>
        /// Unlike every other configuration argument here, this one is passed with ref. The caller
        /// must supply an assignable variable, and anything the native code writes into it is
        /// visible after the call.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_FillTxPkt_AddEntryEx(UInt16 chasid, byte boardid, byte portid, ref Knight_FILLTXPKT_ADDENTRY_EX_T add_entry);

        /// <summary>
        /// The transmit entry, transmit configuration, credit-control and modify-entry calls each
        /// take their own argument type, so a value built for one cannot be passed to another.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_FillTxPkt_TxConfig(UInt16 chasid, byte boardid, byte portid, Knight_FILLTXPKT_TXCONFIG_T tx_config);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_FillTxPkt_CreditControl(UInt16 chasid, byte boardid, byte portid, Knight_FILLTXPKT_CREDITCONTROL_T credit_ctrl);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_FillTxPkt_ModifyEntry(UInt16 chasid, byte boardid, byte portid, Knight_FILLTXPKT_MODIFYENTRY_T modify_entry);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_StartTxPkt(UInt16 chasid, byte boardid, byte portid, Knight_STARTTXPKT_T start_tx);

        /// <summary>
        /// Separate start call for IMIX transmission, taking its own Knight_STARTIMIXTXPKT_T rather
        /// than the Knight_STARTTXPKT_T used by StartTxPkt.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_StartIMIXTxPkt(UInt16 chasid, byte boardid, byte portid, Knight_STARTIMIXTXPKT_T start_imixtx);

        /// <summary>
        /// Stop, pause and resume take only the port address and no settings.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_StopTxPkt(UInt16 chasid, byte boardid, byte portid);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_PauseTxPkt(UInt16 chasid, byte boardid, byte portid);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_ResumeTxPkt(UInt16 chasid, byte boardid, byte portid);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_StopRxCapture(UInt16 chasid, byte boardid, byte portid);

        /// <summary>
        /// Variant of StopRxCapture with an extra UInt32 count; the Latest variant below takes no
        /// count.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_StopRxCaptureNext(UInt16 chasid, byte boardid, byte portid, UInt32 num);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_StopRxCaptureLatest(UInt16 chasid, byte boardid, byte portid);

        /// <summary>
        /// Interval and mode are passed straight through; their units and accepted values are not
        /// checked here.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_StartCounterStatistics(UInt16 chasid, byte boardid, byte portid, UInt16 t_interval, byte mode);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_StopCounterStatistics(UInt16 chasid, byte boardid, byte portid);

        /// <summary>
        /// The signature has no output buffer, so only the UInt16 status returns through this call
        /// itself.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_ReadCounterStatistics(UInt16 chasid, byte boardid, byte portid, byte mode);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_ClearCounterStatistics(UInt16 chasid, byte boardid, byte portid);

        /// <summary>
        /// Firmware download takes a Knight_DOWNLOADFW_T, distinct from the Knight_DOWNLOADFPGA_T
        /// used by DownLoadFPGA.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_DownLoadFW(UInt16 chasid, byte boardid, byte portid, Knight_DOWNLOADFW_T firmware);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_LinkStatus(UInt16 chasid, byte boardid, byte portid);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_BoardStatus(UInt16 chasid, byte boardid, byte portid);

        /// <summary>
        /// PHY writes take Knight_WRITEPHY_T, single reads take Knight_READPHY_T and multi-reads
        /// take Knight_MultiREADPHY_T. The read calls have no output parameter, so only the status
        /// comes back here.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_WritePhy(UInt16 chasid, byte boardid, byte portid,Knight_WRITEPHY_T phy);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_ReadPhy(UInt16 chasid, byte boardid, byte portid, Knight_READPHY_T readphy);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_MultiReadPhy(UInt16 chasid, byte boardid, byte portid, Knight_MultiREADPHY_T readphy);

        /// <summary>
        /// Ping takes its settings in a Knight_PING_T, while Ping_Send and Ping_Stop take only the
        /// port address. The IPv6 trio below has the same split.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_Ping(UInt16 chasid, byte boardid, byte portid, Knight_PING_T ping);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_Ping_Send(UInt16 chasid, byte boardid, byte portid);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_Ping_Stop(UInt16 chasid, byte boardid, byte portid);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_Pingv6(UInt16 chasid, byte boardid, byte portid, Knight_PINGv6_T ping);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_Pingv6_Send(UInt16 chasid, byte boardid, byte portid);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_Pingv6_Stop(UInt16 chasid, byte boardid, byte portid);

        /// <summary>
        /// The IPv4 and IPv6 multi-ping calls take different configuration types. Their send and
        /// stop calls all share Knight_MULTIPINGTYPE_T.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_MultiPing(UInt16 chasid, byte boardid, byte portid, Knight_MULTIPING_T multiping);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_MultiPingv6(UInt16 chasid, byte boardid, byte portid, Knight_MULTIPINGv6_T multipingv6);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_MultiPing_Send(UInt16 chasid, byte boardid, byte portid, Knight_MULTIPINGTYPE_T pingsend);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_MultiPing_Stop(UInt16 chasid, byte boardid, byte portid, Knight_MULTIPINGTYPE_T pingstop);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_MultiPingv6_Send(UInt16 chasid, byte boardid, byte portid, Knight_MULTIPINGTYPE_T pingsend);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_MultiPingv6_Stop(UInt16 chasid, byte boardid, byte portid, Knight_MULTIPINGTYPE_T pingstop);

        /// <summary>
        /// Single and multi debug writes take separate argument types. DBGRead takes a read
        /// configuration, while DBGRead2 takes only the port address.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_DBGWrite(UInt16 chasid, byte boardid, byte portid, Knight_DBGWRITE_T dbgwr);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_MultiDBGWrite(UInt16 chasid, byte boardid, byte portid, Knight_MultiDBGWRITE_T dbgwr);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_DBGRead(UInt16 chasid, byte boardid, byte portid, Knight_DBGREADCFG_T dbg);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_DBGRead2(UInt16 chasid, byte boardid, byte portid);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_MultiDBGRead(UInt16 chasid, byte boardid, byte portid, Knight_MultiDBGREADCFG_T dbg);

        /// <summary>
        /// GetGroup takes only the port address. SetGroup takes a Knight_SETGROUP_T.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_GetGroup(UInt16 chasid, byte boardid, byte portid);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_SetGroup(UInt16 chasid, byte boardid, byte portid, Knight_SETGROUP_T setgroup);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_ClearTimeStampID(UInt16 chasid, byte boardid, byte portid);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_SetRxXTrailer(UInt16 chasid, byte boardid, byte portid, Knight_SETRXXTRAILER_T xtrailer);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_SetLoopBack(UInt16 chasid, byte boardid, byte portid, Knight_SETLOOPBACK_T loopback);

        /// <summary>
        /// Two entry points start automatic ARP reply: this one takes
        /// Knight_STARTAUTOARPREPLY_NEW_T and the _old one takes Knight_STARTAUTOARPREPLY_T. Both
        /// are stopped by the same StopAutoARPReply.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_StartAutoARPReply(UInt16 chasid, byte boardid, byte portid, Knight_STARTAUTOARPREPLY_NEW_T arp);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_StartAutoARPReply_old(UInt16 chasid, byte boardid, byte portid, Knight_STARTAUTOARPREPLY_T arp);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_StopAutoARPReply(UInt16 chasid, byte boardid, byte portid);

        /// <summary>
        /// The ARP table and the NDP table are cleared by separate calls; neither takes arguments
        /// beyond the port address.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_ClearARPTable(UInt16 chasid, byte boardid, byte portid);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_ClearNDPTable(UInt16 chasid, byte boardid, byte portid);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_DownLoadFPGA(UInt16 chasid, byte boardid, byte portid, Knight_DOWNLOADFPGA_T fpga);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_NICModeSet(UInt16 chasid, byte boardid, byte portid, Knight_NICMODESET_T nicmodeset);

        /// <summary>
        /// NICModeSend and NICModeFastSend share Knight_NICMODESEND_T, so one filled value can be
        /// passed to either.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_NICModeSend(UInt16 chasid, byte boardid, byte portid, Knight_NICMODESEND_T nicmodesend);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_NICModeFastSend(UInt16 chasid, byte boardid, byte portid, Knight_NICMODESEND_T nicmodesend);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_NICModifySend(UInt16 chasid, byte boardid, byte portid, Knight_NICMODIFYSEND_T nicmodifysend);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_NICModePGSend(UInt16 chasid, byte boardid, byte portid, Knight_NICMODEPGSEND_T nicmodepgsend);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_NICModeStopSend(UInt16 chasid, byte boardid, byte portid);

        /// <summary>
        /// The capture number is a UInt32. The matching get call returns only a status and has no
        /// output buffer.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_NICModeSetTimestampCaptureNo(UInt16 chasid, byte boardid, byte portid, UInt32 timetstampNo);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_NICModeGetTimestampCap(UInt16 chasid, byte boardid, byte portid);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_NICModeLRPGEntry(UInt16 chasid, byte boardid, byte portid, Knight_NICMOD_LRPG_ENTRY_T lrpg_entry);

        /// <summary>
        /// The LRPG start-transmit, stop-transmit and clear-counter calls share
        /// Knight_NICMOD_LRPG_CTRL_T. The start-counter call takes a UInt16 interval instead.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_NICModeLRPGStartTx(UInt16 chasid, byte boardid, byte portid, Knight_NICMOD_LRPG_CTRL_T lrpg_ctrl);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_NICModeLRPGStopTx(UInt16 chasid, byte boardid, byte portid, Knight_NICMOD_LRPG_CTRL_T lrpg_ctrl);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_NICModeLRPGStartCounter(UInt16 chasid, byte boardid, byte portid, UInt16 interval);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_NICModeLRPGStopCounter(UInt16 chasid, byte boardid, byte portid);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_NICModeLRPGClearCounter(UInt16 chasid, byte boardid, byte portid, Knight_NICMOD_LRPG_CTRL_T lrpg_ctrl);

        /// <summary>
        /// Stream counters are set with a Knight_SETSTREAMCOUNTER_T, started with a UInt16
        /// interval, and stopped, read or cleared with only the port address.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_SetStreamCounter(UInt16 chasid, byte boardid, byte portid, Knight_SETSTREAMCOUNTER_T stream);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_StartStreamCounter(UInt16 chasid, byte boardid, byte portid, UInt16 t_interval);
       
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_StopStreamCounter(UInt16 chasid, byte boardid, byte portid);
       
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_ReadStreamCounter(UInt16 chasid, byte boardid, byte portid);
        
        /// <summary>
        /// ClearAll covers all stream counters at once, while the four calls below clear the Tx,
        /// Rx0, Rx1 and latency counters one at a time.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_ClearAllStreamCounter(UInt16 chasid, byte boardid, byte portid);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_ClearTxStreamCounter(UInt16 chasid, byte boardid, byte portid);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_ClearRx0StreamCounter(UInt16 chasid, byte boardid, byte portid);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_ClearRx1StreamCounter(UInt16 chasid, byte boardid, byte portid);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_ClearLatencyStreamCounter(UInt16 chasid, byte boardid, byte portid);       

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_RxConfiguration_SetSDFR(UInt16 chasid, byte boardid, byte portid, Knight_RXCONFIGUE_SETSDFR_T rxconfigure_setsdfr);

        /// <summary>
        /// BERT receive checking takes its own Knight_SETRXBERT_T.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_SetBERTReceivedCheck(UInt16 chasid, byte boardid, byte portid, Knight_SETRXBERT_T rxbert);

        /// <summary>
        /// StartRxCapture takes a Knight_RXOP_T, while the three stop variants above take only the
        /// port address or a count.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_StartRxCapture(UInt16 chasid, byte boardid, byte portid, Knight_RXOP_T rxop);

        /// <summary>
        /// The interval here is a UInt32, wider than the UInt16 intervals taken by the counter
        /// start calls.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_CheckTxEnd(UInt16 chasid, byte boardid, byte portid, UInt32 t_interval);

        /// <summary>
        /// The 93C56 calls drive a serial EEPROM of that part number. ShowData takes no port
        /// address, unlike the read, write and set-data calls.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_93C56_ShowData();

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_93C56_Read(UInt16 chasid, byte boardid, byte portid);

        /// <summary>
        /// addr_offset and length are single bytes, so neither can exceed 255.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_93C56_Write(UInt16 chasid, byte boardid, byte portid, byte addr_offset, byte length);

        /// <summary>
        /// Sets one 16-bit value at a byte-sized offset. Write above takes an offset and a length
        /// instead of the data.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_93C56_SetData(UInt16 chasid, byte boardid, byte portid, byte addr_offset, UInt16 Data);

        /// <summary>
        /// LLDP is configured with a Knight_LLDPCONFIG_T, sent with a UInt32 count and UInt32
        /// delay, and stopped with only the port address.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_LLDP_Config(UInt16 chasid, byte boardid, byte portid, Knight_LLDPCONFIG_T tx_config);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_LLDP_Send(UInt16 chasid, byte boardid, byte portid, UInt32 number, UInt32 delay);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_LLDP_Stop(UInt16 chasid, byte boardid, byte portid);

        /// <summary>
        /// IGMP and UDP sending each take a start value of their own type, and their stop calls
        /// take only the port address.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_IGMP_Send(UInt16 chasid, byte boardid, byte portid, Knight_IGMP_START_T igmpstart);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_IGMP_Stop(UInt16 chasid, byte boardid, byte portid);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_UDP_Send(UInt16 chasid, byte boardid, byte portid, Knight_UDP_START_T udpstart);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_UDP_Stop(UInt16 chasid, byte boardid, byte portid);

        /// <summary>
        /// DHCP Release, Renew and Inform share Knight_DHCPNORMAL_T, while Config and Discover each
        /// take their own type.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_DHCP_Config(UInt16 chasid, byte boardid, byte portid, Knight_DHCPCONFIG_T dhcpconfig);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_DHCP_Discover(UInt16 chasid, byte boardid, byte portid, Knight_DHCPDISCOVER_T dhcpdiscover);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_DHCP_Release(UInt16 chasid, byte boardid, byte portid, Knight_DHCPNORMAL_T dhcpnormal);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_DHCP_Renew(UInt16 chasid, byte boardid, byte portid, Knight_DHCPNORMAL_T dhcpnormal);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_DHCP_Inform(UInt16 chasid, byte boardid, byte portid, Knight_DHCPNORMAL_T dhcpnormal);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_DHCP_Stop(UInt16 chasid, byte boardid, byte portid);

        /// <summary>
        /// Takes no chassis, board or port address, only a UInt16 selector, and returns a status.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_SetFiberOrCopprtMedia(UInt16 FiberOrCopper);

        /// <summary>
        /// The EEPROM read takes only the port address. The write passes its contents in a
        /// Knight_STM32_EEPROM_T.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_STM32_EEPROM_Read(UInt16 chasid, byte boardid, byte portid);

        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_STM32_EEPROM_Write(UInt16 chasid, byte boardid, byte portid, Knight_STM32_EEPROM_T stm32_eeprom);

        /// <summary>
        /// TAP configuration passes its settings in one Knight_TAP_CONFIG_T.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_TAP_Config(UInt16 chasid, byte boardid, byte portid, Knight_TAP_CONFIG_T cfg);

        /// <summary>
        /// Takes only the port address and has no output buffer, so only the status returns through
        /// this call.
        /// </summary>
        [DllImport("RalteNor-Knight.dll")]
        public static extern UInt16 Nu_Knight_ReadPHY_Brief(UInt16 chasid, byte boardid, byte portid);
        #endregion

    }
}
