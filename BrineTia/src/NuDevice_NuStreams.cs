/*
 * Adapts the abstract device interface of RalteNor_Normal to a set of static API classes, and
 * defines card property records for three card types. RalteNor_Normal_NuStreams overrides each of
 * its methods with a one-line call into Nu_SYS_API, Nu_BM_API, Nu_RMModule_API or
 * Nu_XMSModule_API. It passes the arguments in the same order and hands the result back untouched,
 * so code holding a RalteNor_Normal reference reaches these APIs through virtual dispatch. The
 * wrapper keeps no state, and any call order the APIs expect is not enforced here. Each property
 * class hides the static CardID and GenProperty of a parent property class, builds the parent's
 * PortProperty and then overwrites its type ID, name and usable flag.
 */
using System.Security.Cryptography;
using System.Windows.Forms;

namespace BrineTia
{
    #region ==== mKIT ====

    #region -- RalteNor Normal --
    /// <summary>
    /// Every member is an override that forwards to the static method of the same name, and the
    /// name prefix picks the API class. Nu_SYS_ methods go to Nu_SYS_API, the four port-status lock
    /// methods go to Nu_BM_API, Nu_RMModule_ methods go to Nu_RMModule_API and Nu_XMSModule_
    /// methods go to Nu_XMSModule_API. No method checks its arguments, catches exceptions or looks
    /// at the returned status, so errors and exceptions reach the caller exactly as the API
    /// produces them. A signature change in the base class has to be made in the matching override
    /// and in the API call here.
    /// </summary>
    class RalteNor_Normal_NuStreams : RalteNor_Normal
    {
        /// <summary>
        /// C# default values are bound at the call site from the static type of the reference. A
        /// call through a RalteNor_Normal reference uses that class's defaults, not the 0xFF and
        /// 0x500000 written here. 0x500000 is 5,242,880.
        /// </summary>
        public override void Nu_SYS_Init(Nu_SYS_API.usr_rxpkt_handler rx_handler, byte ap_type = 0xFF, uint rx_pkt_buffer_size = 0x500000)
        {
            // Unlike the other system calls, this one returns nothing, so the wrapper has no
            // status to pass back. The handler delegate is passed on as given, and any later
            // receive callbacks come from Nu_SYS_API rather than from this class.
            Nu_SYS_API.Nu_SYS_Init(rx_handler, ap_type, rx_pkt_buffer_size);
        }

        /// <summary>
        /// The server address string is passed on unchanged; the wrapper does not parse it or check
        /// it for null. The uint that comes back is returned as is.
        /// </summary>
        public override uint Nu_SYS_ConnectToServer(string server_addr)
        {
            return Nu_SYS_API.Nu_SYS_ConnectToServer(server_addr);
        }

        /// <summary>
        /// Takes no port address; the call acts on whatever the system API has set up, and its
        /// ushort status is returned unchanged.
        /// </summary>
        public override ushort Nu_SYS_TerminateProcess()
        {
            return Nu_SYS_API.Nu_SYS_TerminateProcess();
        }

        /// <summary>
        /// The array reference itself is handed over, so whatever the API writes into it shows up
        /// in the caller's array. The method returns nothing, so any version data can only reach
        /// the caller through that array. Its length and non-null state are not checked here.
        /// </summary>
        public override void Nu_SYS_GetVerNum(byte[] version)
        {
            Nu_SYS_API.Nu_SYS_GetVerNum(version);
        }

        /// <summary>
        /// This is the only wrapper in the class that returns a byte. The value comes straight from
        /// the API with no conversion.
        /// </summary>
        public override byte Nu_SYS_QueryNumOfClient()
        {
            return Nu_SYS_API.Nu_SYS_QueryNumOfClient();
        }

        public override ushort Nu_SYS_TerminateServer()
        {
            return Nu_SYS_API.Nu_SYS_TerminateServer();
        }

        /// <summary>
        /// The four lock and unlock calls go to Nu_BM_API, not to the module API, and take a whole
        /// BM_SETUPPORTSTATUS_T instead of a chassis, board and port triple. The Force variants are
        /// separate API entry points; the wrapper does not turn one kind into the other.
        /// </summary>
        public override ushort Nu_LockPortStatus(BM_SETUPPORTSTATUS_T status)
        {
            return Nu_BM_API.Nu_LockPortStatus(status);
        }

        public override ushort Nu_ForceLockPortStatus(BM_SETUPPORTSTATUS_T status)
        {
            return Nu_BM_API.Nu_ForceLockPortStatus(status);
        }

        public override ushort Nu_UnLockPortStatus(BM_SETUPPORTSTATUS_T status)
        {
            return Nu_BM_API.Nu_UnLockPortStatus(status);
        }

        public override ushort Nu_ForceUnLockPortStatus(BM_SETUPPORTSTATUS_T status)
        {
            return Nu_BM_API.Nu_ForceUnLockPortStatus(status);
        }

        /// <summary>
        /// Two media-type calls exist side by side. This one takes the typed RMModule_MEDIATYPE_T.
        /// The next one takes a raw ushort mtype. Both pass mediamode through unchanged.
        /// </summary>
        public override ushort Nu_RMModule_MediaTypeChange(ushort chasid, byte boardid, byte portid, RMModule_MEDIATYPE_T media, byte mediamode)
        {
            return Nu_RMModule_API.Nu_RMModule_MediaTypeChange(chasid, boardid, portid, media, mediamode);
        }

        public override ushort Nu_RMModule_MediaType(ushort chasid, byte boardid, byte portid, ushort mtype, byte mediamode)
        {
            return Nu_RMModule_API.Nu_RMModule_MediaType(chasid, boardid, portid, mtype, mediamode);
        }

        public override ushort Nu_RMModule_PortConfig(ushort chasid, byte boardid, byte portid, RMModule_PORTCONFIG_T portconfig)
        {
            return Nu_RMModule_API.Nu_RMModule_PortConfig(chasid, boardid, portid, portconfig);
        }

        public override ushort Nu_RMModule_FillTxPkt_AddEntry(ushort chasid, byte boardid, byte portid, RMModule_FILLTXPKT_ADDENTRY_T add_entry)
        {
            return Nu_RMModule_API.Nu_RMModule_FillTxPkt_AddEntry(chasid, boardid, portid, add_entry);
        }

        /// <summary>
        /// This is the only wrapper in the class with a ref parameter. The ref is carried through
        /// to the API, so any field the API writes into add_entry is visible in the caller's
        /// variable when this returns. Callers must pass an assignable variable, not a value.
        /// </summary>
        public override ushort Nu_RMModule_FillTxPkt_AddEntryEx(ushort chasid, byte boardid, byte portid, ref RMModule_FILLTXPKT_ADDENTRY_EX_T add_entry)
        {
            return Nu_RMModule_API.Nu_RMModule_FillTxPkt_AddEntryEx(chasid, boardid, portid, ref add_entry);
        }

        /// <summary>
        /// The fill-transmit calls (AddEntry, TxConfig, CreditControl, ModifyEntry) each hand one
        /// configuration value to the API for the addressed port. Any required order between them
        /// and StartTxPkt is up to the caller, since nothing here tracks which steps have run.
        /// </summary>
        public override ushort Nu_RMModule_FillTxPkt_TxConfig(ushort chasid, byte boardid, byte portid, RMModule_FILLTXPKT_TXCONFIG_T tx_config)
        {
            return Nu_RMModule_API.Nu_RMModule_FillTxPkt_TxConfig(chasid, boardid, portid, tx_config);
        }

        public override ushort Nu_RMModule_FillTxPkt_CreditControl(ushort chasid, byte boardid, byte portid, RMModule_FILLTXPKT_CREDITCONTROL_T credit_ctrl)
        {
            return Nu_RMModule_API.Nu_RMModule_FillTxPkt_CreditControl(chasid, boardid, portid, credit_ctrl);
        }

        public override ushort Nu_RMModule_FillTxPkt_ModifyEntry(ushort chasid, byte boardid, byte portid, RMModule_FILLTXPKT_MODIFYENTRY_T modify_entry)
        {
            return Nu_RMModule_API.Nu_RMModule_FillTxPkt_ModifyEntry(chasid, boardid, portid, modify_entry);
        }

        /// <summary>
        /// Plain and IMIX transmit start are separate API calls with separate parameter types.
        /// Stop, Pause and Resume below take only the port address and apply to whichever transmit
        /// is running on that port on the API side.
        /// </summary>
        public override ushort Nu_RMModule_StartTxPkt(ushort chasid, byte boardid, byte portid, RMModule_STARTTXPKT_T start_tx)
        {
            return Nu_RMModule_API.Nu_RMModule_StartTxPkt(chasid, boardid, portid, start_tx);
        }

        public override ushort Nu_RMModule_StartIMIXTxPkt(ushort chasid, byte boardid, byte portid, RMModule_STARTIMIXTXPKT_T start_imixtx)
        {
            return Nu_RMModule_API.Nu_RMModule_StartIMIXTxPkt(chasid, boardid, portid, start_imixtx);
        }

        public override ushort Nu_RMModule_StopTxPkt(ushort chasid, byte boardid, byte portid)
        {
            return Nu_RMModule_API.Nu_RMModule_StopTxPkt(chasid, boardid, portid);
        }

        public override ushort Nu_RMModule_PauseTxPkt(ushort chasid, byte boardid, byte portid)
        {
            return Nu_RMModule_API.Nu_RMModule_PauseTxPkt(chasid, boardid, portid);
        }

        public override ushort Nu_RMModule_ResumeTxPkt(ushort chasid, byte boardid, byte portid)
        {
            return Nu_RMModule_API.Nu_RMModule_ResumeTxPkt(chasid, boardid, portid);
        }

        public override ushort Nu_RMModule_StopRxCapture(ushort chasid, byte boardid, byte portid)
        {
            return Nu_RMModule_API.Nu_RMModule_StopRxCapture(chasid, boardid, portid);
        }

        /// <summary>
        /// num is a uint handed to the API unchanged. No range check is made, so a value of 0 or
        /// uint.MaxValue reaches the API as given.
        /// </summary>
        public override ushort Nu_RMModule_StopRxCaptureNext(ushort chasid, byte boardid, byte portid, uint num)
        {
            return Nu_RMModule_API.Nu_RMModule_StopRxCaptureNext(chasid, boardid, portid, num);
        }

        public override ushort Nu_RMModule_StopRxCaptureLatest(ushort chasid, byte boardid, byte portid)
        {
            return Nu_RMModule_API.Nu_RMModule_StopRxCaptureLatest(chasid, boardid, portid);
        }

        /// <summary>
        /// Here t_interval is a ushort, so the largest value a caller can pass is 65535. CheckTxEnd
        /// further down takes a uint interval instead.
        /// </summary>
        public override ushort Nu_RMModule_StartCounterStatistics(ushort chasid, byte boardid, byte portid, ushort t_interval, byte mode)
        {
            return Nu_RMModule_API.Nu_RMModule_StartCounterStatistics(chasid, boardid, portid, t_interval, mode);
        }

        public override ushort Nu_RMModule_StopCounterStatistics(ushort chasid, byte boardid, byte portid)
        {
            return Nu_RMModule_API.Nu_RMModule_StopCounterStatistics(chasid, boardid, portid);
        }

        /// <summary>
        /// Reading counters returns only a ushort status. Any counter values must come back by
        /// another route, such as the receive handler given to Nu_SYS_Init, and not through this
        /// method.
        /// </summary>
        public override ushort Nu_RMModule_ReadCounterStatistics(ushort chasid, byte boardid, byte portid, byte mode)
        {
            return Nu_RMModule_API.Nu_RMModule_ReadCounterStatistics(chasid, boardid, portid, mode);
        }

        public override ushort Nu_RMModule_ClearCounterStatistics(ushort chasid, byte boardid, byte portid)
        {
            return Nu_RMModule_API.Nu_RMModule_ClearCounterStatistics(chasid, boardid, portid);
        }

        public override ushort Nu_RMModule_DownLoadFW(ushort chasid, byte boardid, byte portid, RMModule_DOWNLOADFW_T firmware)
        {
            return Nu_RMModule_API.Nu_RMModule_DownLoadFW(chasid, boardid, portid, firmware);
        }

        public override ushort Nu_RMModule_LinkStatus(ushort chasid, byte boardid, byte portid)
        {
            return Nu_RMModule_API.Nu_RMModule_LinkStatus(chasid, boardid, portid);
        }

        public override ushort Nu_RMModule_BoardStatus(ushort chasid, byte boardid, byte portid)
        {
            return Nu_RMModule_API.Nu_RMModule_BoardStatus(chasid, boardid, portid);
        }

        public override ushort Nu_RMModule_WritePhy(ushort chasid, byte boardid, byte portid, RMModule_WRITEPHY_T phy)
        {
            return Nu_RMModule_API.Nu_RMModule_WritePhy(chasid, boardid, portid, phy);
        }

        /// <summary>
        /// ReadPhy and MultiReadPhy take different request types, and ReadPHY_Brief near the end of
        /// the class takes no request at all. The wrapper maps each one to its own API call and
        /// does not fall back from one to another.
        /// </summary>
        public override ushort Nu_RMModule_ReadPhy(ushort chasid, byte boardid, byte portid, RMModule_READPHY_T readphy)
        {
            return Nu_RMModule_API.Nu_RMModule_ReadPhy(chasid, boardid, portid, readphy);
        }

        public override ushort Nu_RMModule_MultiReadPhy(ushort chasid, byte boardid, byte portid, RMModule_MultiREADPHY_T readphy)
        {
            return Nu_RMModule_API.Nu_RMModule_MultiReadPhy(chasid, boardid, portid, readphy);
        }

        /// <summary>
        /// The IPv4 and IPv6 ping families each have a configure call that takes a request value
        /// and Send and Stop calls that take only the port address. Send and Stop carry no ping
        /// settings, so they act on what the configure call last gave the API.
        /// </summary>
        public override ushort Nu_RMModule_Ping(ushort chasid, byte boardid, byte portid, RMModule_PING_T ping)
        {
            return Nu_RMModule_API.Nu_RMModule_Ping(chasid, boardid, portid, ping);
        }

        public override ushort Nu_RMModule_Ping_Send(ushort chasid, byte boardid, byte portid)
        {
            return Nu_RMModule_API.Nu_RMModule_Ping_Send(chasid, boardid, portid);
        }

        public override ushort Nu_RMModule_Ping_Stop(ushort chasid, byte boardid, byte portid)
        {
            return Nu_RMModule_API.Nu_RMModule_Ping_Stop(chasid, boardid, portid);
        }

        public override ushort Nu_RMModule_Pingv6(ushort chasid, byte boardid, byte portid, RMModule_PINGv6_T ping)
        {
            return Nu_RMModule_API.Nu_RMModule_Pingv6(chasid, boardid, portid, ping);
        }

        public override ushort Nu_RMModule_Pingv6_Send(ushort chasid, byte boardid, byte portid)
        {
            return Nu_RMModule_API.Nu_RMModule_Pingv6_Send(chasid, boardid, portid);
        }

        public override ushort Nu_RMModule_Pingv6_Stop(ushort chasid, byte boardid, byte portid)
        {
            return Nu_RMModule_API.Nu_RMModule_Pingv6_Stop(chasid, boardid, portid);
        }

        public override ushort Nu_RMModule_MultiPing(ushort chasid, byte boardid, byte portid, RMModule_MULTIPING_T multiping)
        {
            return Nu_RMModule_API.Nu_RMModule_MultiPing(chasid, boardid, portid, multiping);
        }

        public override ushort Nu_RMModule_MultiPingv6(ushort chasid, byte boardid, byte portid, RMModule_MULTIPINGv6_T multipingv6)
        {
            return Nu_RMModule_API.Nu_RMModule_MultiPingv6(chasid, boardid, portid, multipingv6);
        }

        /// <summary>
        /// The IPv4 and IPv6 multi-ping Send and Stop calls share the RMModule_MULTIPINGTYPE_T
        /// parameter type. The address family is chosen only by which of the four methods is
        /// called, not by the argument.
        /// </summary>
        public override ushort Nu_RMModule_MultiPing_Send(ushort chasid, byte boardid, byte portid, RMModule_MULTIPINGTYPE_T pingsend)
        {
            return Nu_RMModule_API.Nu_RMModule_MultiPing_Send(chasid, boardid, portid, pingsend);
        }

        public override ushort Nu_RMModule_MultiPing_Stop(ushort chasid, byte boardid, byte portid, RMModule_MULTIPINGTYPE_T pingstop)
        {
            return Nu_RMModule_API.Nu_RMModule_MultiPing_Stop(chasid, boardid, portid, pingstop);
        }

        public override ushort Nu_RMModule_MultiPingv6_Send(ushort chasid, byte boardid, byte portid, RMModule_MULTIPINGTYPE_T pingsend)
        {
            return Nu_RMModule_API.Nu_RMModule_MultiPingv6_Send(chasid, boardid, portid, pingsend);
        }

        public override ushort Nu_RMModule_MultiPingv6_Stop(ushort chasid, byte boardid, byte portid, RMModule_MULTIPINGTYPE_T pingstop)
        {
            return Nu_RMModule_API.Nu_RMModule_MultiPingv6_Stop(chasid, boardid, portid, pingstop);
        }

        public override ushort Nu_RMModule_DBGWrite(ushort chasid, byte boardid, byte portid, RMModule_DBGWRITE_T dbgwr)
        {
            return Nu_RMModule_API.Nu_RMModule_DBGWrite(chasid, boardid, portid, dbgwr);
        }

        public override ushort Nu_RMModule_MultiDBGWrite(ushort chasid, byte boardid, byte portid, RMModule_MultiDBGWRITE_T dbgwr)
        {
            return Nu_RMModule_API.Nu_RMModule_MultiDBGWrite(chasid, boardid, portid, dbgwr);
        }

        public override ushort Nu_RMModule_DBGRead(ushort chasid, byte boardid, byte portid, RMModule_DBGREADCFG_T dbg)
        {
            return Nu_RMModule_API.Nu_RMModule_DBGRead(chasid, boardid, portid, dbg);
        }

        /// <summary>
        /// DBGRead2 takes no read configuration, unlike DBGRead and MultiDBGRead above and below
        /// it, and passes only the port address.
        /// </summary>
        public override ushort Nu_RMModule_DBGRead2(ushort chasid, byte boardid, byte portid)
        {
            return Nu_RMModule_API.Nu_RMModule_DBGRead2(chasid, boardid, portid);
        }

        public override ushort Nu_RMModule_MultiDBGRead(ushort chasid, byte boardid, byte portid, RMModule_MultiDBGREADCFG_T dbg)
        {
            return Nu_RMModule_API.Nu_RMModule_MultiDBGRead(chasid, boardid, portid, dbg);
        }

        public override ushort Nu_RMModule_GetGroup(ushort chasid, byte boardid, byte portid)
        {
            return Nu_RMModule_API.Nu_RMModule_GetGroup(chasid, boardid, portid);
        }

        public override ushort Nu_RMModule_SetGroup(ushort chasid, byte boardid, byte portid, RMModule_SETGROUP_T setgroup)
        {
            return Nu_RMModule_API.Nu_RMModule_SetGroup(chasid, boardid, portid, setgroup);
        }

        /// <summary>
        /// Takes only the port address; no timestamp ID value is passed, so the API decides what to
        /// clear.
        /// </summary>
        public override ushort Nu_RMModule_ClearTimeStampID(ushort chasid, byte boardid, byte portid)
        {
            return Nu_RMModule_API.Nu_RMModule_ClearTimeStampID(chasid, boardid, portid);
        }

        public override ushort Nu_RMModule_SetRxXTrailer(ushort chasid, byte boardid, byte portid, RMModule_SETRXXTRAILER_T xtrailer)
        {
            return Nu_RMModule_API.Nu_RMModule_SetRxXTrailer(chasid, boardid, portid, xtrailer);
        }

        public override ushort Nu_RMModule_SetLoopBack(ushort chasid, byte boardid, byte portid, RMModule_SETLOOPBACK_T loopback)
        {
            return Nu_RMModule_API.Nu_RMModule_SetLoopBack(chasid, boardid, portid, loopback);
        }

        /// <summary>
        /// The current ARP auto-reply call takes RMModule_STARTAUTOARPREPLY_NEW_T. The _old variant
        /// after it takes RMModule_STARTAUTOARPREPLY_T and calls a separate API method. The two
        /// parameter types are not interchangeable, so a caller must pick the method that matches
        /// the value it built.
        /// </summary>
        public override ushort Nu_RMModule_StartAutoARPReply(ushort chasid, byte boardid, byte portid, RMModule_STARTAUTOARPREPLY_NEW_T arp)
        {
            return Nu_RMModule_API.Nu_RMModule_StartAutoARPReply(chasid, boardid, portid, arp);
        }

        public override ushort Nu_RMModule_StartAutoARPReply_old(ushort chasid, byte boardid, byte portid, RMModule_STARTAUTOARPREPLY_T arp)
        {
            return Nu_RMModule_API.Nu_RMModule_StartAutoARPReply_old(chasid, boardid, portid, arp);
        }

        public override ushort Nu_RMModule_StopAutoARPReply(ushort chasid, byte boardid, byte portid)
        {
            return Nu_RMModule_API.Nu_RMModule_StopAutoARPReply(chasid, boardid, portid);
        }

        /// <summary>
        /// ARP and NDP tables are cleared by separate calls. Clearing one does not clear the other
        /// as far as this wrapper is concerned.
        /// </summary>
        public override ushort Nu_RMModule_ClearARPTable(ushort chasid, byte boardid, byte portid)
        {
            return Nu_RMModule_API.Nu_RMModule_ClearARPTable(chasid, boardid, portid);
        }

        public override ushort Nu_RMModule_ClearNDPTable(ushort chasid, byte boardid, byte portid)
        {
            return Nu_RMModule_API.Nu_RMModule_ClearNDPTable(chasid, boardid, portid);
        }

        public override ushort Nu_RMModule_DownLoadFPGA(ushort chasid, byte boardid, byte portid, RMModule_DOWNLOADFPGA_T fpga)
        {
            return Nu_RMModule_API.Nu_RMModule_DownLoadFPGA(chasid, boardid, portid, fpga);
        }

        public override ushort Nu_RMModule_NICModeSet(ushort chasid, byte boardid, byte portid, RMModule_NICMODESET_T nicmodeset)
        {
            return Nu_RMModule_API.Nu_RMModule_NICModeSet(chasid, boardid, portid, nicmodeset);
        }

        public override ushort Nu_RMModule_NICModeSend(ushort chasid, byte boardid, byte portid, RMModule_NICMODESEND_T nicmodesend)
        {
            return Nu_RMModule_API.Nu_RMModule_NICModeSend(chasid, boardid, portid, nicmodesend);
        }

        /// <summary>
        /// FastSend takes the same RMModule_NICMODESEND_T as NICModeSend. Only the API method
        /// reached differs, so the same value can be passed to either.
        /// </summary>
        public override ushort Nu_RMModule_NICModeFastSend(ushort chasid, byte boardid, byte portid, RMModule_NICMODESEND_T nicmodesend)
        {
            return Nu_RMModule_API.Nu_RMModule_NICModeFastSend(chasid, boardid, portid, nicmodesend);
        }

        public override ushort Nu_RMModule_NICModifySend(ushort chasid, byte boardid, byte portid, RMModule_NICMODIFYSEND_T nicmodifysend)
        {
            return Nu_RMModule_API.Nu_RMModule_NICModifySend(chasid, boardid, portid, nicmodifysend);
        }

        public override ushort Nu_RMModule_NICModePGSend(ushort chasid, byte boardid, byte portid, RMModule_NICMODEPGSEND_T nicmodepgsend)
        {
            return Nu_RMModule_API.Nu_RMModule_NICModePGSend(chasid, boardid, portid, nicmodepgsend);
        }

        public override ushort Nu_RMModule_NICModeStopSend(ushort chasid, byte boardid, byte portid)
        {
            return Nu_RMModule_API.Nu_RMModule_NICModeStopSend(chasid, boardid, portid);
        }

        /// <summary>
        /// The timestamp capture number is a uint passed through unchanged. Reading the captures
        /// back is a separate call with no count argument.
        /// </summary>
        public override ushort Nu_RMModule_NICModeSetTimestampCaptureNo(ushort chasid, byte boardid, byte portid, uint timetstampNo)
        {
            return Nu_RMModule_API.Nu_RMModule_NICModeSetTimestampCaptureNo(chasid, boardid, portid, timetstampNo);
        }

        public override ushort Nu_RMModule_NICModeGetTimestampCap(ushort chasid, byte boardid, byte portid)
        {
            return Nu_RMModule_API.Nu_RMModule_NICModeGetTimestampCap(chasid, boardid, portid);
        }

        public override ushort Nu_RMModule_NICModeLRPGEntry(ushort chasid, byte boardid, byte portid, RMModule_NICMOD_LRPG_ENTRY_T lrpg_entry)
        {
            return Nu_RMModule_API.Nu_RMModule_NICModeLRPGEntry(chasid, boardid, portid, lrpg_entry);
        }

        /// <summary>
        /// LRPG start, stop and clear all take RMModule_NICMOD_LRPG_ENTRYMAP_T, while the counter
        /// start and stop calls take an interval or nothing. Which entries are affected is decided
        /// by the map value and the API, not here.
        /// </summary>
        public override ushort Nu_RMModule_NICModeLRPGStartTx(ushort chasid, byte boardid, byte portid, RMModule_NICMOD_LRPG_ENTRYMAP_T lrpg_ctrl)
        {
            return Nu_RMModule_API.Nu_RMModule_NICModeLRPGStartTx(chasid, boardid, portid, lrpg_ctrl);
        }

        public override ushort Nu_RMModule_NICModeLRPGStopTx(ushort chasid, byte boardid, byte portid, RMModule_NICMOD_LRPG_ENTRYMAP_T lrpg_ctrl)
        {
            return Nu_RMModule_API.Nu_RMModule_NICModeLRPGStopTx(chasid, boardid, portid, lrpg_ctrl);
        }

        public override ushort Nu_RMModule_NICModeLRPGStartCounter(ushort chasid, byte boardid, byte portid, ushort interval)
        {
            return Nu_RMModule_API.Nu_RMModule_NICModeLRPGStartCounter(chasid, boardid, portid, interval);
        }

        public override ushort Nu_RMModule_NICModeLRPGStopCounter(ushort chasid, byte boardid, byte portid)
        {
            return Nu_RMModule_API.Nu_RMModule_NICModeLRPGStopCounter(chasid, boardid, portid);
        }

        public override ushort Nu_RMModule_NICModeLRPGClearCounter(ushort chasid, byte boardid, byte portid, RMModule_NICMOD_LRPG_ENTRYMAP_T lrpg_ctrl)
        {
            return Nu_RMModule_API.Nu_RMModule_NICModeLRPGClearCounter(chasid, boardid, portid, lrpg_ctrl);
        }

        public override ushort Nu_RMModule_SetStreamCounter(ushort chasid, byte boardid, byte portid, RMModule_SETSTREAMCOUNTER_T stream)
        {
            return Nu_RMModule_API.Nu_RMModule_SetStreamCounter(chasid, boardid, portid, stream);
        }

        public override ushort Nu_RMModule_StartStreamCounter(ushort chasid, byte boardid, byte portid, ushort t_interval)
        {
            return Nu_RMModule_API.Nu_RMModule_StartStreamCounter(chasid, boardid, portid, t_interval);
        }

        public override ushort Nu_RMModule_StopStreamCounter(ushort chasid, byte boardid, byte portid)
        {
            return Nu_RMModule_API.Nu_RMModule_StopStreamCounter(chasid, boardid, portid);
        }

        public override ushort Nu_RMModule_ReadStreamCounter(ushort chasid, byte boardid, byte portid)
        {
            return Nu_RMModule_API.Nu_RMModule_ReadStreamCounter(chasid, boardid, portid);
        }

        /// <summary>
        /// ClearAll and the four targeted clears (Tx, Rx0, Rx1, Latency) are separate API calls.
        /// The wrapper never builds ClearAll out of the others or the other way round, so each call
        /// does exactly one API request.
        /// </summary>
        public override ushort Nu_RMModule_ClearAllStreamCounter(ushort chasid, byte boardid, byte portid)
        {
            return Nu_RMModule_API.Nu_RMModule_ClearAllStreamCounter(chasid, boardid, portid);
        }

        public override ushort Nu_RMModule_ClearTxStreamCounter(ushort chasid, byte boardid, byte portid)
        {
            return Nu_RMModule_API.Nu_RMModule_ClearTxStreamCounter(chasid, boardid, portid);
        }

        public override ushort Nu_RMModule_ClearRx0StreamCounter(ushort chasid, byte boardid, byte portid)
        {
            return Nu_RMModule_API.Nu_RMModule_ClearRx0StreamCounter(chasid, boardid, portid);
        }

        public override ushort Nu_RMModule_ClearRx1StreamCounter(ushort chasid, byte boardid, byte portid)
        {
            return Nu_RMModule_API.Nu_RMModule_ClearRx1StreamCounter(chasid, boardid, portid);
        }

        public override ushort Nu_RMModule_ClearLatencyStreamCounter(ushort chasid, byte boardid, byte portid)
        {
            return Nu_RMModule_API.Nu_RMModule_ClearLatencyStreamCounter(chasid, boardid, portid);
        }

        public override ushort Nu_RMModule_RxConfiguration_SetSDFR(ushort chasid, byte boardid, byte portid, RMModule_RXCONFIGUE_SETSDFR_T rxconfigure_setsdfr)
        {
            return Nu_RMModule_API.Nu_RMModule_RxConfiguration_SetSDFR(chasid, boardid, portid, rxconfigure_setsdfr);
        }

        public override ushort Nu_RMModule_SetBERTReceivedCheck(ushort chasid, byte boardid, byte portid, RMModule_SETRXBERT_T rxbert)
        {
            return Nu_RMModule_API.Nu_RMModule_SetBERTReceivedCheck(chasid, boardid, portid, rxbert);
        }

        public override ushort Nu_RMModule_StartRxCapture(ushort chasid, byte boardid, byte portid, RMModule_RXOP_T rxop)
        {
            return Nu_RMModule_API.Nu_RMModule_StartRxCapture(chasid, boardid, portid, rxop);
        }

        /// <summary>
        /// The interval here is a uint, wider than the ushort intervals taken by the counter-start
        /// calls. It is passed to the API unchanged.
        /// </summary>
        public override ushort Nu_RMModule_CheckTxEnd(ushort chasid, byte boardid, byte portid, uint t_interval)
        {
            return Nu_RMModule_API.Nu_RMModule_CheckTxEnd(chasid, boardid, portid, t_interval);
        }

        /// <summary>
        /// The only module wrapper with no chassis, board or port argument. It acts on whatever
        /// state the API keeps from earlier 93C56 calls.
        /// </summary>
        public override ushort Nu_RMModule_93C56_ShowData()
        {
            return Nu_RMModule_API.Nu_RMModule_93C56_ShowData();
        }

        public override ushort Nu_RMModule_93C56_Read(ushort chasid, byte boardid, byte portid)
        {
            return Nu_RMModule_API.Nu_RMModule_93C56_Read(chasid, boardid, portid);
        }

        /// <summary>
        /// addr_offset and length are both bytes, so each can be at most 255. Any check that offset
        /// plus length fits the device is left to the API.
        /// </summary>
        public override ushort Nu_RMModule_93C56_Write(ushort chasid, byte boardid, byte portid, byte addr_offset, byte length)
        {
            return Nu_RMModule_API.Nu_RMModule_93C56_Write(chasid, boardid, portid, addr_offset, length);
        }

        public override ushort Nu_RMModule_93C56_SetData(ushort chasid, byte boardid, byte portid, byte addr_offset, ushort Data)
        {
            return Nu_RMModule_API.Nu_RMModule_93C56_SetData(chasid, boardid, portid, addr_offset, Data);
        }

        public override ushort Nu_RMModule_LLDP_Config(ushort chasid, byte boardid, byte portid, RMModule_LLDPCONFIG_T tx_config)
        {
            return Nu_RMModule_API.Nu_RMModule_LLDP_Config(chasid, boardid, portid, tx_config);
        }

        /// <summary>
        /// number and delay are passed as given. A zero for either is not treated specially here.
        /// </summary>
        public override ushort Nu_RMModule_LLDP_Send(ushort chasid, byte boardid, byte portid, uint number, uint delay)
        {
            return Nu_RMModule_API.Nu_RMModule_LLDP_Send(chasid, boardid, portid, number, delay);
        }

        public override ushort Nu_RMModule_LLDP_Stop(ushort chasid, byte boardid, byte portid)
        {
            return Nu_RMModule_API.Nu_RMModule_LLDP_Stop(chasid, boardid, portid);
        }

        public override ushort Nu_RMModule_IGMP_Send(ushort chasid, byte boardid, byte portid, RMModule_IGMP_START_T igmpstart)
        {
            return Nu_RMModule_API.Nu_RMModule_IGMP_Send(chasid, boardid, portid, igmpstart);
        }

        public override ushort Nu_RMModule_IGMP_Stop(ushort chasid, byte boardid, byte portid)
        {
            return Nu_RMModule_API.Nu_RMModule_IGMP_Stop(chasid, boardid, portid);
        }

        public override ushort Nu_RMModule_UDP_Send(ushort chasid, byte boardid, byte portid, RMModule_UDP_START_T udpstart)
        {
            return Nu_RMModule_API.Nu_RMModule_UDP_Send(chasid, boardid, portid, udpstart);
        }

        public override ushort Nu_RMModule_UDP_Stop(ushort chasid, byte boardid, byte portid)
        {
            return Nu_RMModule_API.Nu_RMModule_UDP_Stop(chasid, boardid, portid);
        }

        public override ushort Nu_RMModule_DHCP_Config(ushort chasid, byte boardid, byte portid, RMModule_DHCPCONFIG_T dhcpconfig)
        {
            return Nu_RMModule_API.Nu_RMModule_DHCP_Config(chasid, boardid, portid, dhcpconfig);
        }

        public override ushort Nu_RMModule_DHCP_Discover(ushort chasid, byte boardid, byte portid, RMModule_DHCPDISCOVER_T dhcpdiscover)
        {
            return Nu_RMModule_API.Nu_RMModule_DHCP_Discover(chasid, boardid, portid, dhcpdiscover);
        }

        public override ushort Nu_RMModule_DHCP_Release(ushort chasid, byte boardid, byte portid, RMModule_DHCPNORMAL_T dhcpnormal)
        {
            return Nu_RMModule_API.Nu_RMModule_DHCP_Release(chasid, boardid, portid, dhcpnormal);
        }

        public override ushort Nu_RMModule_DHCP_Renew(ushort chasid, byte boardid, byte portid, RMModule_DHCPNORMAL_T dhcpnormal)
        {
            return Nu_RMModule_API.Nu_RMModule_DHCP_Renew(chasid, boardid, portid, dhcpnormal);
        }

        public override ushort Nu_RMModule_DHCP_Inform(ushort chasid, byte boardid, byte portid, RMModule_DHCPNORMAL_T dhcpnormal)
        {
            return Nu_RMModule_API.Nu_RMModule_DHCP_Inform(chasid, boardid, portid, dhcpnormal);
        }

        public override ushort Nu_RMModule_DHCP_Stop(ushort chasid, byte boardid, byte portid)
        {
            return Nu_RMModule_API.Nu_RMModule_DHCP_Stop(chasid, boardid, portid);
        }

        /// <summary>
        /// Takes a single ushort and no port address, so the choice applies to whatever scope the
        /// API gives it rather than to one port. The value's meaning is defined by the API, and no
        /// range check happens here.
        /// </summary>
        public override ushort Nu_RMModule_SetFiberOrCopprtMedia(ushort FiberOrCopper)
        {
            return Nu_RMModule_API.Nu_RMModule_SetFiberOrCopprtMedia(FiberOrCopper);
        }

        public override ushort Nu_RMModule_Set_OSC_Clock(ushort chasid, byte boardid, byte portid, RMModule_OSC_CLOCK_T cfg)
        {
            return Nu_RMModule_API.Nu_RMModule_Set_OSC_Clock(chasid, boardid, portid, cfg);
        }

        public override ushort Nu_RMModule_TAP_Config(ushort chasid, byte boardid, byte portid, RMModule_TAP_CONFIG_T tap_cfg)
        {
            return Nu_RMModule_API.Nu_RMModule_TAP_Config(chasid, boardid, portid, tap_cfg);
        }

        public override ushort Nu_RMModule_ReadPHY_Brief(ushort chasid, byte boardid, byte portid)
        {
            return Nu_RMModule_API.Nu_RMModule_ReadPHY_Brief(chasid, boardid, portid);
        }

        /// <summary>
        /// The five XMS global commands share the XMSModule_GLOBALCMD_T parameter type and differ
        /// only in which API method is reached. The port address and command value are passed
        /// through together without being checked against each other.
        /// </summary>
        public override ushort Nu_XMSModule_GlobalCmd_StartTx(ushort chasid, byte boardid, byte portid, XMSModule_GLOBALCMD_T global_cmd)
        {
            return Nu_XMSModule_API.Nu_XMSModule_GlobalCmd_StartTx(chasid, boardid, portid, global_cmd);
        }

        public override ushort Nu_XMSModule_GlobalCmd_StopTx(ushort chasid, byte boardid, byte portid, XMSModule_GLOBALCMD_T global_cmd)
        {
            return Nu_XMSModule_API.Nu_XMSModule_GlobalCmd_StopTx(chasid, boardid, portid, global_cmd);
        }

        public override ushort Nu_XMSModule_GlobalCmd_ClearTS(ushort chasid, byte boardid, byte portid, XMSModule_GLOBALCMD_T global_cmd)
        {
            return Nu_XMSModule_API.Nu_XMSModule_GlobalCmd_ClearTS(chasid, boardid, portid, global_cmd);
        }

        public override ushort Nu_XMSModule_GlobalCmd_PauseTx(ushort chasid, byte boardid, byte portid, XMSModule_GLOBALCMD_T global_cmd)
        {
            return Nu_XMSModule_API.Nu_XMSModule_GlobalCmd_PauseTx(chasid, boardid, portid, global_cmd);
        }

        public override ushort Nu_XMSModule_GlobalCmd_ResumeTx(ushort chasid, byte boardid, byte portid, XMSModule_GLOBALCMD_T global_cmd)
        {
            return Nu_XMSModule_API.Nu_XMSModule_GlobalCmd_ResumeTx(chasid, boardid, portid, global_cmd);
        }

        /// <summary>
        /// The XMS 93C56 Read and Write calls add a chipid that the RMModule versions lack, and it
        /// is passed through unchanged.
        /// </summary>
        public override ushort Nu_XMSModule_93C56_Read(ushort chasid, byte boardid, byte portid, ushort chipid)
        {
            return Nu_XMSModule_API.Nu_XMSModule_93C56_Read(chasid, boardid, portid, chipid);
        }

        public override ushort Nu_XMSModule_93C56_Write(ushort chasid, byte boardid, byte portid, ushort chipid, byte addr_offset, byte length)
        {
            return Nu_XMSModule_API.Nu_XMSModule_93C56_Write(chasid, boardid, portid, chipid, addr_offset, length);
        }

        /// <summary>
        /// Unlike Read and Write just above, this XMS SetData takes no chipid. Its parameters match
        /// the RMModule SetData, but it is routed to Nu_XMSModule_API.
        /// </summary>
        public override ushort Nu_XMSModule_93C56_SetData(ushort chasid, byte boardid, byte portid, byte addr_offset, ushort Data)
        {
            return Nu_XMSModule_API.Nu_XMSModule_93C56_SetData(chasid, boardid, portid, addr_offset, Data);
        }        
    }
    #endregion

    #region -- Abnormal (250, FA hex) --
    /// <summary>
    /// Inherits everything from Properties_Viscount_x4T's generated PortProperty except the card
    /// type ID, display name and usable flag.
    /// </summary>
    class Properties_Abnormal : Properties_Viscount_x4T
    {
        /// <summary>
        /// This hides the parent's CardID with new static; it does not override it. Which ID a
        /// caller gets depends on the class named at the call site, so
        /// Properties_Viscount_x4T.CardID still returns the parent's value.
        /// </summary>
        public new static ushort CardID
        {
            get { return (ushort)CardType.Abnormal; }
        }
        public new static PortProperty GenProperty()
        {
            // Static members cannot use base, so the parent generator is named directly. Every
            // field this method does not set afterwards keeps the value the parent produced.
            PortProperty property = Properties_Viscount_x4T.GenProperty();

            property.CardTypeID = (ushort)CardType.Abnormal;
            property.CardName = "Abnormal";
            // Marks this card type as not usable even though its other settings come from a
            // usable-looking parent; callers that check CardUseable will skip it.
            property.CardUseable = false;

            return property;
        }
    }
    #endregion

    #region -- Baron i4S (Viscount i4S)(242) --
    /// <summary>
    /// Unlike the other two property classes here, this one starts from Properties_Viscount_i4S
    /// rather than Properties_Viscount_x4T, so its inherited port settings are the i4S ones.
    /// </summary>
    class Properties_Baron_i4S : Properties_Viscount_i4S
    {
        public new static ushort CardID
        {
            get { return (ushort)CardType.Baron_i4S; }
        }
        /// <summary>
        /// Uses the same pattern as the other hidden generators: build the parent's PortProperty,
        /// then overwrite only the ID, name and usable flag. The name string set here is what
        /// callers see as CardName.
        /// </summary>
        public new static PortProperty GenProperty()
        {
            PortProperty property = Properties_Viscount_i4S.GenProperty();

            property.CardTypeID = (ushort)CardType.Baron_i4S;
            property.CardName = "Baron i4S";
            property.CardUseable = false;

            return property;
        }
    }
    #endregion

    #region -- Bart x4T (Viscount x4T)(203) --
    /// <summary>
    /// Shares its parent with Properties_Abnormal, so the two generated PortProperty values differ
    /// only in CardTypeID and CardName, since both set CardUseable to false.
    /// </summary>
    class Properties_Bart_x4T : Properties_Viscount_x4T
    {
        public new static ushort CardID
        {
            get { return (ushort)CardType.Bart_x4T; }
        }
        public new static PortProperty GenProperty()
        {
            // The parent is named explicitly here as well. Changing the base class in the
            // declaration does not change this call, so both must be edited together.
            PortProperty property = Properties_Viscount_x4T.GenProperty();

            property.CardTypeID = (ushort)CardType.Bart_x4T;
            property.CardName = "Bart x4T";
            property.CardUseable = false;

            return property;
        }
    }
    #endregion

    #endregion
}
