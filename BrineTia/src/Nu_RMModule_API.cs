/*
 * Declares the managed entry points and fixed buffer-size constants for one native library, so C#
 * callers can drive it without writing their own interop code. Each extern method binds by name to
 * the export of the same name in RalteNor.dll the first time it is called, using the platform
 * default calling convention because none is given. No state is kept on the managed side, and the
 * returned status is handed back untouched, so each caller has to test it. Several features are
 * split into one call that takes a settings struct and separate Send or Stop calls that take only
 * the port address.
 */
using System;
using System.Runtime.InteropServices;
namespace BrineTia
{
    /// <summary>
    /// Static P/Invoke surface over RalteNor.dll. Every port-level call is addressed by the same
    /// chasid, boardid and portid triple and returns a UInt16 status. Structs passed by value are
    /// copied into the call, so nothing the native side writes into them comes back to the caller.
    /// </summary>
    public class Nu_RMModule_API
    {
        /// <summary>
        /// Byte length of an Ethernet MAC address, six octets.
        /// </summary>
        public const Int32 MAC_LEN = 6;
        /// <summary>
        /// Byte length of an IEEE 802.1Q VLAN tag: two bytes of tag protocol identifier plus two
        /// bytes of tag control information.
        /// </summary>
        public const Int32 VLAN_TAG = 4;
        /// <summary>
        /// IPv4 and IPv6 address lengths in bytes, 4 and 16, which are 32 and 128 bits.
        /// </summary>
        public const Int32 IPV4_LEN = 4;
        public const Int32 IPV6_LEN = 16;
        /// <summary>
        /// Pad pattern length named for the plain add-entry path. The 16000 below is named for the
        /// Ex path, which is also the only declaration in this class that takes its struct by ref.
        /// </summary>
        public const Int32 RMModule_ADDENTY_PADPATTERN_LEN = 2048;
        public const Int32 RMModule_ADDENTY_PADPATTERN_EX_LEN = 16000;
        /// <summary>
        /// Same value as ETHERNET_PKT_LEN, but kept as its own constant, so changing one does not
        /// change the other.
        /// </summary>
        public const Int32 RMModule_PADPATTERN_LEN = 1514;
        /// <summary>
        /// 1514 is a 14-byte Ethernet header plus a 1500-byte payload, without the 4-byte FCS. The
        /// header is 6 bytes of destination MAC, 6 of source MAC and 2 of EtherType.
        /// </summary>
        public const Int32 ETHERNET_PKT_LEN = 1514;
        /// <summary>
        /// 16384 is 2^14, or 16 KiB. It holds ten full 1514-byte frames (15140 bytes) with 1244
        /// bytes to spare.
        /// </summary>
        public const Int32 CAPTURE_BUFFER_LEN = 16384;

        /// <summary>
        /// No EntryPoint is set, so the runtime looks for an export named exactly
        /// Nu_RMModule_MediaTypeChange, and renaming the C# method breaks the binding. A missing
        /// DLL or export shows up as DllNotFoundException or EntryPointNotFoundException on the
        /// first call, not when the class loads. The enum is marshaled as its underlying integer
        /// type, which must match the width the native function expects.
        /// </summary>
        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_MediaTypeChange(UInt16 chasid, Byte boardid, Byte portid, RMModule_MEDIATYPE_T media, Byte mediamode);

        /// <summary>
        /// Unlike MediaTypeChange, the media type here is a plain UInt16, so a caller needs no enum
        /// value. The rest of the parameter list is the same.
        /// </summary>
        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_MediaType(UInt16 chasid, Byte boardid, Byte portid, UInt16 mtype, Byte mediamode);

        /// <summary>
        /// chasid spans 0–65535, while boardid and portid are Byte and span 0–255. Callers holding
        /// int indexes must cast them, and out-of-range values wrap; for example, a port index of
        /// 256 becomes 0.
        /// </summary>
        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_PortConfig(UInt16 chasid, Byte boardid, Byte portid, RMModule_PORTCONFIG_T portconfig);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_FillTxPkt_AddEntry(UInt16 chasid, Byte boardid, Byte portid, RMModule_FILLTXPKT_ADDENTRY_T add_entry);

        /// <summary>
        /// This is the only declaration here that passes its struct by ref. A ref parameter is
        /// marshaled in and out, so the native side gets a pointer, and whatever it writes into
        /// add_entry is copied back to the caller's variable. Switching between ref and by-value
        /// changes what the native function receives, so the choice must match the native
        /// prototype.
        /// </summary>
        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_FillTxPkt_AddEntryEx(UInt16 chasid, Byte boardid, Byte portid, ref RMModule_FILLTXPKT_ADDENTRY_EX_T add_entry);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_FillTxPkt_TxConfig(UInt16 chasid, Byte boardid, Byte portid, RMModule_FILLTXPKT_TXCONFIG_T tx_config);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_FillTxPkt_CreditControl(UInt16 chasid, Byte boardid, Byte portid, RMModule_FILLTXPKT_CREDITCONTROL_T credit_ctrl);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_FillTxPkt_ModifyEntry(UInt16 chasid, Byte boardid, Byte portid, RMModule_FILLTXPKT_MODIFYENTRY_T modify_entry);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_StartTxPkt(UInt16 chasid, Byte boardid, Byte portid, RMModule_STARTTXPKT_T start_tx);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_StartIMIXTxPkt(UInt16 chasid, Byte boardid, Byte portid, RMModule_STARTIMIXTXPKT_T start_imixtx);

        /// <summary>
        /// Stop, Pause and Resume take only the port address, so the UInt16 return is their only
        /// result.
        /// </summary>
        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_StopTxPkt(UInt16 chasid, Byte boardid, Byte portid);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_PauseTxPkt(UInt16 chasid, Byte boardid, Byte portid);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_ResumeTxPkt(UInt16 chasid, Byte boardid, Byte portid);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_StopRxCapture(UInt16 chasid, Byte boardid, Byte portid);

        /// <summary>
        /// num is a UInt32. An int from the caller needs an explicit cast, which wraps silently in
        /// the default unchecked context; for example, -1 becomes 4,294,967,295.
        /// </summary>
        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_StopRxCaptureNext(UInt16 chasid, Byte boardid, Byte portid, UInt32 num);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_StopRxCaptureLatest(UInt16 chasid, Byte boardid, Byte portid);

        /// <summary>
        /// t_interval is a UInt16 here, so it tops out at 65535. Casting a larger int wraps
        /// silently; for example, 70000 becomes 4464.
        /// </summary>
        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_StartCounterStatistics(UInt16 chasid, Byte boardid, Byte portid, UInt16 t_interval, Byte mode);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_StopCounterStatistics(UInt16 chasid, Byte boardid, Byte portid);

        /// <summary>
        /// No output buffer or out parameter is declared, so the counters themselves do not come
        /// back through this call. The UInt16 return is the only value it yields.
        /// </summary>
        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_ReadCounterStatistics(UInt16 chasid, Byte boardid, Byte portid, Byte mode);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_ClearCounterStatistics(UInt16 chasid, Byte boardid, Byte portid);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_DownLoadFW(UInt16 chasid,Byte boardid,Byte portid,RMModule_DOWNLOADFW_T firmware);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_LinkStatus(UInt16 chasid, Byte boardid, Byte portid);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_BoardStatus(UInt16 chasid, Byte boardid, Byte portid);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_WritePhy(UInt16 chasid, Byte boardid, Byte portid, RMModule_WRITEPHY_T phy);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_ReadPhy(UInt16 chasid, Byte boardid, Byte portid, RMModule_READPHY_T readphy);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_MultiReadPhy(UInt16 chasid, Byte boardid, Byte portid, RMModule_MultiREADPHY_T readphy);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_Ping(UInt16 chasid, Byte boardid, Byte portid, RMModule_PING_T ping);

        /// <summary>
        /// Ping_Send and Ping_Stop carry no settings. In this class, only Nu_RMModule_Ping passes a
        /// RMModule_PING_T, and the v6 trio below follows the same split with RMModule_PINGv6_T.
        /// </summary>
        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_Ping_Send(UInt16 chasid, Byte boardid, Byte portid);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_Ping_Stop(UInt16 chasid, Byte boardid, Byte portid);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_Pingv6(UInt16 chasid, Byte boardid, Byte portid, RMModule_PINGv6_T ping);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_Pingv6_Send(UInt16 chasid, Byte boardid, Byte portid);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_Pingv6_Stop(UInt16 chasid, Byte boardid, Byte portid);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_MultiPing(UInt16 chasid, Byte boardid, Byte portid, RMModule_MULTIPING_T multiping);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_MultiPingv6(UInt16 chasid, Byte boardid, Byte portid, RMModule_MULTIPINGv6_T multipingv6);

        /// <summary>
        /// MultiPing_Send, MultiPing_Stop, MultiPingv6_Send and MultiPingv6_Stop all take
        /// RMModule_MULTIPINGTYPE_T. One value of that type can be built once and passed to any of
        /// the four.
        /// </summary>
        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_MultiPing_Send(UInt16 chasid, Byte boardid, Byte portid, RMModule_MULTIPINGTYPE_T pingsend);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_MultiPing_Stop(UInt16 chasid, Byte boardid, Byte portid, RMModule_MULTIPINGTYPE_T pingstop);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_MultiPingv6_Send(UInt16 chasid, Byte boardid, Byte portid, RMModule_MULTIPINGTYPE_T pingsend);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_MultiPingv6_Stop(UInt16 chasid, Byte boardid, Byte portid, RMModule_MULTIPINGTYPE_T pingstop);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_DBGWrite(UInt16 chasid, Byte boardid, Byte portid, RMModule_DBGWRITE_T dbgwr);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_MultiDBGWrite(UInt16 chasid, Byte boardid, Byte portid, RMModule_MultiDBGWRITE_T dbgwr);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_DBGRead(UInt16 chasid, Byte boardid, Byte portid, RMModule_DBGREADCFG_T dbg);

        /// <summary>
        /// DBGRead2 takes no read configuration. DBGRead and MultiDBGRead, by contrast, take
        /// RMModule_DBGREADCFG_T and RMModule_MultiDBGREADCFG_T.
        /// </summary>
        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_DBGRead2(UInt16 chasid, Byte boardid, Byte portid);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_MultiDBGRead(UInt16 chasid, Byte boardid, Byte portid, RMModule_MultiDBGREADCFG_T dbg);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_GetGroup(UInt16 chasid, Byte boardid, Byte portid);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_SetGroup(UInt16 chasid, Byte boardid, Byte portid, RMModule_SETGROUP_T setgroup);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_ClearTimeStampID(UInt16 chasid, Byte boardid, Byte portid);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_SetRxXTrailer(UInt16 chasid, Byte boardid, Byte portid, RMModule_SETRXXTRAILER_T xtrailer);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_SetLoopBack(UInt16 chasid, Byte boardid, Byte portid, RMModule_SETLOOPBACK_T loopback);
        
        /// <summary>
        /// StartAutoARPReply and StartAutoARPReply_old bind to two separate exports and take
        /// different struct types: RMModule_STARTAUTOARPREPLY_NEW_T and
        /// RMModule_STARTAUTOARPREPLY_T. A value built for one will not compile as an argument to
        /// the other.
        /// </summary>
        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_StartAutoARPReply(UInt16 chasid, Byte boardid, Byte portid, RMModule_STARTAUTOARPREPLY_NEW_T arp);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_StartAutoARPReply_old(UInt16 chasid, Byte boardid, Byte portid, RMModule_STARTAUTOARPREPLY_T arp);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_StopAutoARPReply(UInt16 chasid, Byte boardid, Byte portid);
        
        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_ClearARPTable(UInt16 chasid, Byte boardid, Byte portid);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_ClearNDPTable(UInt16 chasid, Byte boardid, Byte portid);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_DownLoadFPGA(UInt16 chasid, Byte boardid, Byte portid, RMModule_DOWNLOADFPGA_T fpga);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_NICModeSet(UInt16 chasid, Byte boardid, Byte portid, RMModule_NICMODESET_T nicmodeset);

        /// <summary>
        /// NICModeSend and NICModeFastSend take the same RMModule_NICMODESEND_T, so one struct
        /// value can be passed to either export.
        /// </summary>
        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_NICModeSend(UInt16 chasid, Byte boardid, Byte portid, RMModule_NICMODESEND_T nicmodesend);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_NICModeFastSend(UInt16 chasid, Byte boardid, Byte portid, RMModule_NICMODESEND_T nicmodesend);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_NICModifySend(UInt16 chasid, Byte boardid, Byte portid, RMModule_NICMODIFYSEND_T nicmodifysend);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_NICModePGSend(UInt16 chasid, Byte boardid, Byte portid, RMModule_NICMODEPGSEND_T nicmodepgsend);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_NICModeStopSend(UInt16 chasid, Byte boardid, Byte portid);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_NICModeSetTimestampCaptureNo(UInt16 chasid, Byte boardid, Byte portid, UInt32 timetstampNo);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_NICModeGetTimestampCap(UInt16 chasid, Byte boardid, Byte portid);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_NICModeLRPGEntry(UInt16 chasid, Byte boardid, Byte portid, RMModule_NICMOD_LRPG_ENTRY_T lrpg_entry);

        /// <summary>
        /// LRPG StartTx, StopTx and ClearCounter all take RMModule_NICMOD_LRPG_ENTRYMAP_T.
        /// StartCounter takes only a UInt16 interval, and StopCounter takes nothing beyond the port
        /// address.
        /// </summary>
        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_NICModeLRPGStartTx(UInt16 chasid, Byte boardid, Byte portid, RMModule_NICMOD_LRPG_ENTRYMAP_T lrpg_ctrl);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_NICModeLRPGStopTx(UInt16 chasid, Byte boardid, Byte portid, RMModule_NICMOD_LRPG_ENTRYMAP_T lrpg_ctrl);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_NICModeLRPGStartCounter(UInt16 chasid, Byte boardid, Byte portid, UInt16 interval);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_NICModeLRPGStopCounter(UInt16 chasid, Byte boardid, Byte portid);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_NICModeLRPGClearCounter(UInt16 chasid, Byte boardid, Byte portid, RMModule_NICMOD_LRPG_ENTRYMAP_T lrpg_ctrl);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_SetStreamCounter(UInt16 chasid, Byte boardid, Byte portid, RMModule_SETSTREAMCOUNTER_T stream);

        /// <summary>
        /// Same UInt16 interval width as StartCounterStatistics, so the same 0–65535 limit and the
        /// same wrapping cast apply.
        /// </summary>
        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_StartStreamCounter(UInt16 chasid, Byte boardid, Byte portid, UInt16 t_interval);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_StopStreamCounter(UInt16 chasid, Byte boardid, Byte portid);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_ReadStreamCounter(UInt16 chasid, Byte boardid, Byte portid);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_ClearAllStreamCounter(UInt16 chasid, Byte boardid, Byte portid);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_ClearTxStreamCounter(UInt16 chasid, Byte boardid, Byte portid);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_ClearRx0StreamCounter(UInt16 chasid, Byte boardid, Byte portid);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_ClearRx1StreamCounter(UInt16 chasid, Byte boardid, Byte portid);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_ClearLatencyStreamCounter(UInt16 chasid, Byte boardid, Byte portid);
        
        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_RxConfiguration_SetSDFR(UInt16 chasid, Byte boardid, Byte portid, RMModule_RXCONFIGUE_SETSDFR_T rxconfigure_setsdfr);
        
        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_SetBERTReceivedCheck(UInt16 chasid, Byte boardid, Byte portid, RMModule_SETRXBERT_T rxbert);
        
        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_StartRxCapture(UInt16 chasid, Byte boardid, Byte portid, RMModule_RXOP_T rxop);

        /// <summary>
        /// t_interval is a UInt32 here, unlike the UInt16 intervals of StartCounterStatistics and
        /// StartStreamCounter. The same int value can fit here yet wrap when passed to those.
        /// </summary>
        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_CheckTxEnd(UInt16 chasid, Byte boardid, Byte portid, UInt32 t_interval);
        
        /// <summary>
        /// One of two declarations in this class with no chasid, boardid or portid; the other is
        /// Nu_RMModule_SetFiberOrCopprtMedia.
        /// </summary>
        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_93C56_ShowData();

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_93C56_Read(UInt16 chasid, Byte boardid, Byte portid);

        /// <summary>
        /// addr_offset and length are Byte, so each is limited to 0–255. A larger int cast to Byte
        /// keeps only its low 8 bits; for example, 300 becomes 44.
        /// </summary>
        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_93C56_Write(UInt16 chasid, Byte boardid, Byte portid, Byte addr_offset, Byte length);

        /// <summary>
        /// Data is a UInt16 while addr_offset stays a Byte, so each call carries one 16-bit value
        /// to an offset in 0–255.
        /// </summary>
        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_93C56_SetData(UInt16 chasid, Byte boardid, Byte portid, Byte addr_offset, UInt16 Data);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_LLDP_Config(UInt16 chasid, Byte boardid, Byte portid, RMModule_LLDPCONFIG_T tx_config);

        /// <summary>
        /// number and delay are both UInt32 and are passed straight through, with no managed check
        /// on either.
        /// </summary>
        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_LLDP_Send(UInt16 chasid, Byte boardid, Byte portid, UInt32 number, UInt32 delay);
        
        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_LLDP_Stop(UInt16 chasid, Byte boardid, Byte portid);
        
        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_IGMP_Send(UInt16 chasid, Byte boardid, Byte portid, RMModule_IGMP_START_T igmpstart);
        
        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_IGMP_Stop(UInt16 chasid, Byte boardid, Byte portid);
        
        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_UDP_Send(UInt16 chasid, Byte boardid, Byte portid, RMModule_UDP_START_T udpstart);
        
        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_UDP_Stop(UInt16 chasid, Byte boardid, Byte portid);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_DHCP_Config(UInt16 chasid, Byte boardid, Byte portid, RMModule_DHCPCONFIG_T dhcpconfig);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_DHCP_Discover(UInt16 chasid, Byte boardid, Byte portid, RMModule_DHCPDISCOVER_T dhcpdiscover);

        /// <summary>
        /// Release, Renew and Inform share RMModule_DHCPNORMAL_T, while Config and Discover each
        /// take their own struct type.
        /// </summary>
        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_DHCP_Release(UInt16 chasid, Byte boardid, Byte portid, RMModule_DHCPNORMAL_T dhcpnormal);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_DHCP_Renew(UInt16 chasid, Byte boardid, Byte portid, RMModule_DHCPNORMAL_T dhcpnormal);

        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_DHCP_Inform(UInt16 chasid, Byte boardid, Byte portid, RMModule_DHCPNORMAL_T dhcpnormal);
        
        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_DHCP_Stop(UInt16 chasid, Byte boardid, Byte portid);
        
        /// <summary>
        /// Takes no port address, only a UInt16. The C# name must keep exactly the export's
        /// spelling, because the name alone is how the entry point is found.
        /// </summary>
        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_SetFiberOrCopprtMedia(UInt16 FiberOrCopper);
        
        /// <summary>
        /// Set_OSC_Clock and TAP_Config both name their parameter cfg, but they take different
        /// types: RMModule_OSC_CLOCK_T and RMModule_TAP_CONFIG_T.
        /// </summary>
        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_Set_OSC_Clock(UInt16 chasid, Byte boardid, Byte portid, RMModule_OSC_CLOCK_T cfg);
        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_TAP_Config(UInt16 chasid, Byte boardid, Byte portid, RMModule_TAP_CONFIG_T cfg);
        /// <summary>
        /// Like LinkStatus and BoardStatus, this takes only the port address and yields only the
        /// UInt16 return.
        /// </summary>
        [DllImport("RalteNor.dll")]
        public extern static UInt16 Nu_RMModule_ReadPHY_Brief(UInt16 chasid, Byte boardid, Byte portid);

    }
}
