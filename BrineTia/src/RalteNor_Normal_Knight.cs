/*
 * Adapts the board-neutral RalteNor_Normal API to Knight boards by forwarding each call to the
 * static RalteNor_Knight library. Where a call carries a structure, the generic RMModule_ or BM_
 * value is first converted to its Knight_ counterpart with CommonUse.Utility.StructureToStructure.
 * The Knight call's UInt16 or UInt32 result is returned unchanged. The class keeps no fields of
 * its own, so any state lives behind RalteNor_Knight. Nu_XMSModule_GlobalCmd_ClearTS loops over a
 * port list and stops on the first failure. Nu_RMModule_FillTxPkt_AddEntryEx is the only method
 * that converts a value back to the caller.
 */
using System;

namespace BrineTia
{
    // Knight类型的板卡实现
    class RalteNor_Normal_Knight : RalteNor_Normal
    {
        /// <summary>
        /// Initialises the Knight board library with the receive callback and ap_type only.
        /// rx_pkt_buffer_size (default 5 * 1024 * 1024 = 5242880 bytes) is not forwarded, so
        /// changing it has no effect on Knight boards. Every other member of this class is a
        /// one-to-one pass-through to RalteNor_Knight, so the rules below concern conversion and
        /// argument forwarding.
        /// </summary>
        public override void Nu_SYS_Init(Nu_SYS_API.usr_rxpkt_handler rx_handler, byte ap_type = 0xff, uint rx_pkt_buffer_size = 5 * 1024 * 1024)
        {
            // Only rx_handler and ap_type reach the Knight library. With the default ap_type the
            // value 0xff is forwarded unchanged; nothing is validated or stored here.
            RalteNor_Knight.Nu_Knight_Init(rx_handler, ap_type);
        }

        /// <summary>
        /// server_addr goes through as given, with no null or format check. The UInt32 result is
        /// returned unchanged, so callers read success or failure from the Knight library's own
        /// codes.
        /// </summary>
        public override UInt32 Nu_SYS_ConnectToServer(string server_addr)
        {
            return RalteNor_Knight.Nu_Knight_ConnectToServer(server_addr);
        }

        /// <summary>
        /// Takes no port address and forwards straight to the Knight library, returning its UInt16
        /// status.
        /// </summary>
        public override UInt16 Nu_SYS_TerminateProcess()
        {
            return RalteNor_Knight.Nu_Knight_TerminateProcess();
        }

        /// <summary>
        /// The same array reference is handed on, so any bytes the Knight call writes land in the
        /// caller's buffer. The buffer's length is not checked here, so the caller must size it for
        /// whatever the Knight call writes.
        /// </summary>
        public override void Nu_SYS_GetVerNum(byte[] version)
        {
            RalteNor_Knight.Nu_Knight_GetVerNum(version);
        }

        /// <summary>
        /// Each call builds a fresh Knight_SETUPPORTSTATUS_T from status. Unlike AddEntryEx,
        /// nothing is converted back afterwards, so the method reports only through its UInt16
        /// return.
        /// </summary>
        public override UInt16 Nu_LockPortStatus(BM_SETUPPORTSTATUS_T status)
        {
            return RalteNor_Knight.Nu_Knight_LockPortStatus(CommonUse.Utility.StructureToStructure<BM_SETUPPORTSTATUS_T, Knight_SETUPPORTSTATUS_T>(status));
        }

        /// <summary>
        /// Same conversion as LockPortStatus but a separate Knight entry point. Which of the two to
        /// call is up to the caller; this method makes no choice between them.
        /// </summary>
        public override UInt16 Nu_ForceLockPortStatus(BM_SETUPPORTSTATUS_T status)
        {
            return RalteNor_Knight.Nu_Knight_ForceLockPortStatus(CommonUse.Utility.StructureToStructure<BM_SETUPPORTSTATUS_T, Knight_SETUPPORTSTATUS_T>(status));
        }

        /// <summary>
        /// The unlock mirror of LockPortStatus. It converts status the same way and returns the
        /// Knight result unchanged.
        /// </summary>
        public override UInt16 Nu_UnLockPortStatus(BM_SETUPPORTSTATUS_T status)
        {
            return RalteNor_Knight.Nu_Knight_UnLockPortStatus(CommonUse.Utility.StructureToStructure<BM_SETUPPORTSTATUS_T, Knight_SETUPPORTSTATUS_T>(status));
        }

        /// <summary>
        /// The unlock mirror of ForceLockPortStatus. Like the other three port-status calls, it
        /// takes a BM_ structure rather than a chassis, board and port triple.
        /// </summary>
        public override UInt16 Nu_ForceUnLockPortStatus(BM_SETUPPORTSTATUS_T status)
        {
            return RalteNor_Knight.Nu_Knight_ForceUnLockPortStatus(CommonUse.Utility.StructureToStructure<BM_SETUPPORTSTATUS_T, Knight_SETUPPORTSTATUS_T>(status));
        }

        /// <summary>
        /// Only media is converted. chasid, boardid, portid and mediamode are primitive values and
        /// pass through untouched.
        /// </summary>
        public override UInt16 Nu_RMModule_MediaTypeChange(UInt16 chasid, byte boardid, byte portid, RMModule_MEDIATYPE_T media, byte mediamode)
        {
            Knight_MEDIATYPE_T knight_media = CommonUse.Utility.StructureToStructure<RMModule_MEDIATYPE_T, Knight_MEDIATYPE_T>(media);

            return RalteNor_Knight.Nu_Knight_MediaTypeChange(chasid, boardid, portid, knight_media, mediamode);
        }

        /// <summary>
        /// Unlike MediaTypeChange, the media type arrives as a raw UInt16 (mtype) and is forwarded
        /// without any structure conversion.
        /// </summary>
        public override UInt16 Nu_RMModule_MediaType(UInt16 chasid, byte boardid, byte portid, UInt16 mtype, byte mediamode)
        {
            return RalteNor_Knight.Nu_Knight_MediaType(chasid, boardid, portid, mtype, mediamode);
        }

        /// <summary>
        /// portconfig is converted to Knight_PORTCONFIG_T before the call. Changes the Knight
        /// library makes to its argument are not copied back into portconfig.
        /// </summary>
        public override UInt16 Nu_RMModule_PortConfig(UInt16 chasid, byte boardid, byte portid, RMModule_PORTCONFIG_T portconfig)
        {
            Knight_PORTCONFIG_T knight_portconfig = CommonUse.Utility.StructureToStructure<RMModule_PORTCONFIG_T, Knight_PORTCONFIG_T>(portconfig);
            return RalteNor_Knight.Nu_Knight_PortConfig(chasid, boardid, portid, knight_portconfig);
        }

        /// <summary>
        /// This is the one-way variant of the fill-packet entry call. The converted entry is passed
        /// by value, and add_entry is never updated, unlike AddEntryEx.
        /// </summary>
        public override UInt16 Nu_RMModule_FillTxPkt_AddEntry(UInt16 chasid, byte boardid, byte portid, RMModule_FILLTXPKT_ADDENTRY_T add_entry)
        {
            Knight_FILLTXPKT_ADDENTRY_T knight_add_entry = CommonUse.Utility.StructureToStructure<RMModule_FILLTXPKT_ADDENTRY_T, Knight_FILLTXPKT_ADDENTRY_T>(add_entry);
            return RalteNor_Knight.Nu_Knight_FillTxPkt_AddEntry(chasid, boardid, portid, knight_add_entry);
        }

        /// <summary>
        /// The converted entry is passed by ref to the Knight call. The board's output is then
        /// converted back into add_entry, so the caller receives the returned values.
        /// </summary>
        public override UInt16 Nu_RMModule_FillTxPkt_AddEntryEx(UInt16 chasid, byte boardid, byte portid, ref RMModule_FILLTXPKT_ADDENTRY_EX_T add_entry)
        {
            Knight_FILLTXPKT_ADDENTRY_EX_T knight_add_entry = CommonUse.Utility.StructureToStructure<RMModule_FILLTXPKT_ADDENTRY_EX_T, Knight_FILLTXPKT_ADDENTRY_EX_T>(add_entry);
            // ret is saved before add_entry is overwritten so that the Knight status code is still
            // available to return after the conversion back.
            UInt16 ret = RalteNor_Knight.Nu_Knight_FillTxPkt_AddEntryEx(chasid, boardid, portid, ref knight_add_entry);
            // This runs whatever ret holds, so add_entry is overwritten from knight_add_entry even
            // when the Knight call reports a failure.
            add_entry = CommonUse.Utility.StructureToStructure<Knight_FILLTXPKT_ADDENTRY_EX_T, RMModule_FILLTXPKT_ADDENTRY_EX_T>(knight_add_entry);
            return ret;
        }

        /// <summary>
        /// tx_config is converted and forwarded. Like the other FillTxPkt calls, it addresses one
        /// port through the chassis, board and port triple.
        /// </summary>
        public override UInt16 Nu_RMModule_FillTxPkt_TxConfig(UInt16 chasid, byte boardid, byte portid, RMModule_FILLTXPKT_TXCONFIG_T tx_config)
        {
            Knight_FILLTXPKT_TXCONFIG_T knight_tx_config = CommonUse.Utility.StructureToStructure<RMModule_FILLTXPKT_TXCONFIG_T, Knight_FILLTXPKT_TXCONFIG_T>(tx_config);
            return RalteNor_Knight.Nu_Knight_FillTxPkt_TxConfig(chasid, boardid, portid, knight_tx_config);
        }

        /// <summary>
        /// credit_ctrl is converted to the Knight layout and forwarded, and the Knight status is
        /// returned unchanged.
        /// </summary>
        public override UInt16 Nu_RMModule_FillTxPkt_CreditControl(UInt16 chasid, byte boardid, byte portid, RMModule_FILLTXPKT_CREDITCONTROL_T credit_ctrl)
        {
            Knight_FILLTXPKT_CREDITCONTROL_T knight_credit_ctrl = CommonUse.Utility.StructureToStructure<RMModule_FILLTXPKT_CREDITCONTROL_T, Knight_FILLTXPKT_CREDITCONTROL_T>(credit_ctrl);
            return RalteNor_Knight.Nu_Knight_FillTxPkt_CreditControl(chasid, boardid, portid, knight_credit_ctrl);
        }

        /// <summary>
        /// modify_entry is converted and forwarded one way, so nothing the Knight call changes
        /// comes back to the caller.
        /// </summary>
        public override UInt16 Nu_RMModule_FillTxPkt_ModifyEntry(UInt16 chasid, byte boardid, byte portid, RMModule_FILLTXPKT_MODIFYENTRY_T modify_entry)
        {
            Knight_FILLTXPKT_MODIFYENTRY_T knight_modify_entry = CommonUse.Utility.StructureToStructure<RMModule_FILLTXPKT_MODIFYENTRY_T, Knight_FILLTXPKT_MODIFYENTRY_T>(modify_entry);
            return RalteNor_Knight.Nu_Knight_FillTxPkt_ModifyEntry(chasid, boardid, portid, knight_modify_entry);
        }

        /// <summary>
        /// start_tx is converted before the call. Any ordering against the FillTxPkt calls is left
        /// to the caller and the Knight library.
        /// </summary>
        public override UInt16 Nu_RMModule_StartTxPkt(UInt16 chasid, byte boardid, byte portid, RMModule_STARTTXPKT_T start_tx)
        {
            Knight_STARTTXPKT_T knight_start_tx = CommonUse.Utility.StructureToStructure<RMModule_STARTTXPKT_T, Knight_STARTTXPKT_T>(start_tx);
            return RalteNor_Knight.Nu_Knight_StartTxPkt(chasid, boardid, portid, knight_start_tx);
        }

        /// <summary>
        /// The IMIX start converts its own structure type, separate from StartTxPkt, and calls a
        /// separate Knight entry point.
        /// </summary>
        public override UInt16 Nu_RMModule_StartIMIXTxPkt(UInt16 chasid, byte boardid, byte portid, RMModule_STARTIMIXTXPKT_T start_imixtx)
        {
            Knight_STARTIMIXTXPKT_T knight_start_imixtx = CommonUse.Utility.StructureToStructure<RMModule_STARTIMIXTXPKT_T, Knight_STARTIMIXTXPKT_T>(start_imixtx);
            return RalteNor_Knight.Nu_Knight_StartIMIXTxPkt(chasid, boardid, portid, knight_start_imixtx);
        }

        /// <summary>
        /// Stop, Pause and Resume carry only the port address and no settings, so each forwards its
        /// three identifiers as they are.
        /// </summary>
        public override UInt16 Nu_RMModule_StopTxPkt(UInt16 chasid, byte boardid, byte portid)
        {
            return RalteNor_Knight.Nu_Knight_StopTxPkt(chasid, boardid, portid);
        }

        public override UInt16 Nu_RMModule_PauseTxPkt(UInt16 chasid, byte boardid, byte portid)
        {
            return RalteNor_Knight.Nu_Knight_PauseTxPkt(chasid, boardid, portid);
        }

        public override UInt16 Nu_RMModule_ResumeTxPkt(UInt16 chasid, byte boardid, byte portid)
        {
            return RalteNor_Knight.Nu_Knight_ResumeTxPkt(chasid, boardid, portid);
        }

        public override UInt16 Nu_RMModule_StopRxCapture(UInt16 chasid, byte boardid, byte portid)
        {
            return RalteNor_Knight.Nu_Knight_StopRxCapture(chasid, boardid, portid);
        }

        /// <summary>
        /// num is forwarded as an unchecked UInt32, so zero or very large counts reach the Knight
        /// library as given.
        /// </summary>
        public override UInt16 Nu_RMModule_StopRxCaptureNext(UInt16 chasid, byte boardid, byte portid, UInt32 num)
        {
            return RalteNor_Knight.Nu_Knight_StopRxCaptureNext(chasid, boardid, portid, num);
        }

        public override UInt16 Nu_RMModule_StopRxCaptureLatest(UInt16 chasid, byte boardid, byte portid)
        {
            return RalteNor_Knight.Nu_Knight_StopRxCaptureLatest(chasid, boardid, portid);
        }

        /// <summary>
        /// t_interval (UInt16) and mode (byte) are passed on raw, with no range check at this
        /// layer.
        /// </summary>
        public override UInt16 Nu_RMModule_StartCounterStatistics(UInt16 chasid, byte boardid, byte portid, UInt16 t_interval, byte mode)
        {
            return RalteNor_Knight.Nu_Knight_StartCounterStatistics(chasid, boardid, portid, t_interval, mode);
        }

        public override UInt16 Nu_RMModule_StopCounterStatistics(UInt16 chasid, byte boardid, byte portid)
        {
            return RalteNor_Knight.Nu_Knight_StopCounterStatistics(chasid, boardid, portid);
        }

        /// <summary>
        /// mode is forwarded as it is. Counter data comes back through the Knight library and not
        /// through this method's parameters.
        /// </summary>
        public override UInt16 Nu_RMModule_ReadCounterStatistics(UInt16 chasid, byte boardid, byte portid, byte mode)
        {
            return RalteNor_Knight.Nu_Knight_ReadCounterStatistics(chasid, boardid, portid, mode);
        }

        public override UInt16 Nu_RMModule_ClearCounterStatistics(UInt16 chasid, byte boardid, byte portid)
        {
            return RalteNor_Knight.Nu_Knight_ClearCounterStatistics(chasid, boardid, portid);
        }

        /// <summary>
        /// firmware is converted to Knight_DOWNLOADFW_T, and only the UInt16 status comes back.
        /// </summary>
        public override UInt16 Nu_RMModule_DownLoadFW(UInt16 chasid, byte boardid, byte portid, RMModule_DOWNLOADFW_T firmware)
        {
            Knight_DOWNLOADFW_T knight_firmware = CommonUse.Utility.StructureToStructure<RMModule_DOWNLOADFW_T, Knight_DOWNLOADFW_T>(firmware);
            return RalteNor_Knight.Nu_Knight_DownLoadFW(chasid, boardid, portid, knight_firmware);
        }

        /// <summary>
        /// LinkStatus and BoardStatus take only the port address and return the Knight result as
        /// the status value.
        /// </summary>
        public override UInt16 Nu_RMModule_LinkStatus(UInt16 chasid, byte boardid, byte portid)
        {
            return RalteNor_Knight.Nu_Knight_LinkStatus(chasid, boardid, portid);
        }

        public override UInt16 Nu_RMModule_BoardStatus(UInt16 chasid, byte boardid, byte portid)
        {
            return RalteNor_Knight.Nu_Knight_BoardStatus(chasid, boardid, portid);
        }

        /// <summary>
        /// phy is converted and written through the Knight library, with no copy back.
        /// </summary>
        public override UInt16 Nu_RMModule_WritePhy(UInt16 chasid, byte boardid, byte portid, RMModule_WRITEPHY_T phy)
        {
            Knight_WRITEPHY_T knight_phy = CommonUse.Utility.StructureToStructure<RMModule_WRITEPHY_T, Knight_WRITEPHY_T>(phy);
            return RalteNor_Knight.Nu_Knight_WritePhy(chasid, boardid, portid, knight_phy);
        }

        /// <summary>
        /// The converted read request is passed by value and this method does not convert it back,
        /// so readphy stays as the caller passed it. Only the UInt16 return reports the outcome.
        /// </summary>
        public override UInt16 Nu_RMModule_ReadPhy(UInt16 chasid, byte boardid, byte portid, RMModule_READPHY_T readphy)
        {
            Knight_READPHY_T knight_readphy = CommonUse.Utility.StructureToStructure<RMModule_READPHY_T, Knight_READPHY_T>(readphy);
            return RalteNor_Knight.Nu_Knight_ReadPhy(chasid, boardid, portid, knight_readphy);
        }

        /// <summary>
        /// Same one-way conversion as ReadPhy but with the multi-read structure types.
        /// </summary>
        public override UInt16 Nu_RMModule_MultiReadPhy(UInt16 chasid, byte boardid, byte portid, RMModule_MultiREADPHY_T readphy)
        {
            Knight_MultiREADPHY_T knight_readphy = CommonUse.Utility.StructureToStructure<RMModule_MultiREADPHY_T, Knight_MultiREADPHY_T>(readphy);
            return RalteNor_Knight.Nu_Knight_MultiReadPhy(chasid, boardid, portid, knight_readphy);
        }

        /// <summary>
        /// Ping converts the request settings. Ping_Send and Ping_Stop below take only the port
        /// address.
        /// </summary>
        public override UInt16 Nu_RMModule_Ping(UInt16 chasid, byte boardid, byte portid, RMModule_PING_T ping)
        {
            Knight_PING_T knight_ping = CommonUse.Utility.StructureToStructure<RMModule_PING_T, Knight_PING_T>(ping);
            return RalteNor_Knight.Nu_Knight_Ping(chasid, boardid, portid, knight_ping);
        }

        public override UInt16 Nu_RMModule_Ping_Send(UInt16 chasid, byte boardid, byte portid)
        {
            return RalteNor_Knight.Nu_Knight_Ping_Send(chasid, boardid, portid);
        }

        public override UInt16 Nu_RMModule_Ping_Stop(UInt16 chasid, byte boardid, byte portid)
        {
            return RalteNor_Knight.Nu_Knight_Ping_Stop(chasid, boardid, portid);
        }

        /// <summary>
        /// The IPv6 variant uses its own PINGv6 structure pair but otherwise follows Ping.
        /// </summary>
        public override UInt16 Nu_RMModule_Pingv6(UInt16 chasid, byte boardid, byte portid, RMModule_PINGv6_T ping)
        {
            Knight_PINGv6_T knight_ping = CommonUse.Utility.StructureToStructure<RMModule_PINGv6_T, Knight_PINGv6_T>(ping);
            return RalteNor_Knight.Nu_Knight_Pingv6(chasid, boardid, portid, knight_ping);
        }

        public override UInt16 Nu_RMModule_Pingv6_Send(UInt16 chasid, byte boardid, byte portid)
        {
            return RalteNor_Knight.Nu_Knight_Pingv6_Send(chasid, boardid, portid);
        }

        public override UInt16 Nu_RMModule_Pingv6_Stop(UInt16 chasid, byte boardid, byte portid)
        {
            return RalteNor_Knight.Nu_Knight_Pingv6_Stop(chasid, boardid, portid);
        }

        /// <summary>
        /// The IPv4 multi-ping settings are converted to Knight_MULTIPING_T.
        /// </summary>
        public override UInt16 Nu_RMModule_MultiPing(UInt16 chasid, byte boardid, byte portid, RMModule_MULTIPING_T multiping)
        {
            Knight_MULTIPING_T knight_multiping = CommonUse.Utility.StructureToStructure<RMModule_MULTIPING_T, Knight_MULTIPING_T>(multiping);
            return RalteNor_Knight.Nu_Knight_MultiPing(chasid, boardid, portid, knight_multiping);
        }

        /// <summary>
        /// The IPv6 multi-ping settings are converted to Knight_MULTIPINGv6_T.
        /// </summary>
        public override UInt16 Nu_RMModule_MultiPingv6(UInt16 chasid, byte boardid, byte portid, RMModule_MULTIPINGv6_T multipingv6)
        {
            Knight_MULTIPINGv6_T knight_multipingv6 = CommonUse.Utility.StructureToStructure<RMModule_MULTIPINGv6_T, Knight_MULTIPINGv6_T>(multipingv6);
            return RalteNor_Knight.Nu_Knight_MultiPingv6(chasid, boardid, portid, knight_multipingv6);
        }

        /// <summary>
        /// Send and Stop, for both IPv4 and IPv6, all convert the same RMModule_MULTIPINGTYPE_T to
        /// Knight_MULTIPINGTYPE_T. They differ only in which Knight entry point receives it.
        /// </summary>
        public override UInt16 Nu_RMModule_MultiPing_Send(UInt16 chasid, byte boardid, byte portid, RMModule_MULTIPINGTYPE_T pingsend)
        {
            Knight_MULTIPINGTYPE_T knight_pingsend = CommonUse.Utility.StructureToStructure<RMModule_MULTIPINGTYPE_T, Knight_MULTIPINGTYPE_T>(pingsend);
            return RalteNor_Knight.Nu_Knight_MultiPing_Send(chasid, boardid, portid, knight_pingsend);
        }

        public override UInt16 Nu_RMModule_MultiPing_Stop(UInt16 chasid, byte boardid, byte portid, RMModule_MULTIPINGTYPE_T pingstop)
        {
            Knight_MULTIPINGTYPE_T knight_pingstop = CommonUse.Utility.StructureToStructure<RMModule_MULTIPINGTYPE_T, Knight_MULTIPINGTYPE_T>(pingstop);
            return RalteNor_Knight.Nu_Knight_MultiPing_Stop(chasid, boardid, portid, knight_pingstop);
        }

        /// <summary>
        /// The IPv6 send reuses the IPv4 MULTIPINGTYPE conversion and forwards to the v6 Knight
        /// call.
        /// </summary>
        public override UInt16 Nu_RMModule_MultiPingv6_Send(UInt16 chasid, byte boardid, byte portid, RMModule_MULTIPINGTYPE_T pingsend)
        {
            Knight_MULTIPINGTYPE_T knight_pingsend = CommonUse.Utility.StructureToStructure<RMModule_MULTIPINGTYPE_T, Knight_MULTIPINGTYPE_T>(pingsend);
            return RalteNor_Knight.Nu_Knight_MultiPingv6_Send(chasid, boardid, portid, knight_pingsend);
        }
        /// <summary>
        /// The IPv6 stop also shares the MULTIPINGTYPE conversion and calls the v6 stop entry
        /// point.
        /// </summary>
        public override UInt16 Nu_RMModule_MultiPingv6_Stop(UInt16 chasid, byte boardid, byte portid, RMModule_MULTIPINGTYPE_T pingstop)
        {
            Knight_MULTIPINGTYPE_T knight_pingstop = CommonUse.Utility.StructureToStructure<RMModule_MULTIPINGTYPE_T, Knight_MULTIPINGTYPE_T>(pingstop);
            return RalteNor_Knight.Nu_Knight_MultiPingv6_Stop(chasid, boardid, portid, knight_pingstop);
        }

        /// <summary>
        /// dbgwr is converted and forwarded one way, and the Knight status is returned.
        /// </summary>
        public override UInt16 Nu_RMModule_DBGWrite(UInt16 chasid, byte boardid, byte portid, RMModule_DBGWRITE_T dbgwr)
        {
            Knight_DBGWRITE_T knight_dbgwrite = CommonUse.Utility.StructureToStructure<RMModule_DBGWRITE_T, Knight_DBGWRITE_T>(dbgwr);
            return RalteNor_Knight.Nu_Knight_DBGWrite(chasid, boardid, portid, knight_dbgwrite);
        }

        /// <summary>
        /// The multi-write structure pair is converted the same way as DBGWrite, and nothing is
        /// copied back.
        /// </summary>
        public override UInt16 Nu_RMModule_MultiDBGWrite(UInt16 chasid, byte boardid, byte portid, RMModule_MultiDBGWRITE_T dbgwr)
        {
            Knight_MultiDBGWRITE_T knight_dbgwrite = CommonUse.Utility.StructureToStructure<RMModule_MultiDBGWRITE_T, Knight_MultiDBGWRITE_T>(dbgwr);
            return RalteNor_Knight.Nu_Knight_MultiDBGWrite(chasid, boardid, portid, knight_dbgwrite);
        }


        /// <summary>
        /// The read configuration is converted and forwarded, and no read data is copied back into
        /// dbg.
        /// </summary>
        public override UInt16 Nu_RMModule_DBGRead(UInt16 chasid, byte boardid, byte portid, RMModule_DBGREADCFG_T dbg)
        {
            Knight_DBGREADCFG_T knight_dbgread = CommonUse.Utility.StructureToStructure<RMModule_DBGREADCFG_T, Knight_DBGREADCFG_T>(dbg);
            return RalteNor_Knight.Nu_Knight_DBGRead(chasid, boardid, portid, knight_dbgread);
        }

        /// <summary>
        /// DBGRead2 takes no configuration, only the port address.
        /// </summary>
        public override UInt16 Nu_RMModule_DBGRead2(UInt16 chasid, byte boardid, byte portid)
        {
            return RalteNor_Knight.Nu_Knight_DBGRead2(chasid, boardid, portid);
        }

        /// <summary>
        /// The multi-read configuration is converted and forwarded one way.
        /// </summary>
        public override UInt16 Nu_RMModule_MultiDBGRead(UInt16 chasid, byte boardid, byte portid, RMModule_MultiDBGREADCFG_T dbg)
        {
            Knight_MultiDBGREADCFG_T knight_dbgread = CommonUse.Utility.StructureToStructure<RMModule_MultiDBGREADCFG_T, Knight_MultiDBGREADCFG_T>(dbg);
            return RalteNor_Knight.Nu_Knight_MultiDBGRead(chasid, boardid, portid, knight_dbgread);
        }

        /// <summary>
        /// GetGroup forwards only the address. SetGroup below converts a Knight_SETGROUP_T first.
        /// </summary>
        public override UInt16 Nu_RMModule_GetGroup(UInt16 chasid, byte boardid, byte portid)
        {
            return RalteNor_Knight.Nu_Knight_GetGroup(chasid, boardid, portid);
        }

        public override UInt16 Nu_RMModule_SetGroup(UInt16 chasid, byte boardid, byte portid, RMModule_SETGROUP_T setgroup)
        {
            Knight_SETGROUP_T knight_setgroup = CommonUse.Utility.StructureToStructure<RMModule_SETGROUP_T, Knight_SETGROUP_T>(setgroup);
            return RalteNor_Knight.Nu_Knight_SetGroup(chasid, boardid, portid, knight_setgroup);
        }

        /// <summary>
        /// Clears one port's timestamp ID. Nu_XMSModule_GlobalCmd_ClearTS calls the same Knight
        /// function once for each port in its list.
        /// </summary>
        public override UInt16 Nu_RMModule_ClearTimeStampID(UInt16 chasid, byte boardid, byte portid)
        {
            return RalteNor_Knight.Nu_Knight_ClearTimeStampID(chasid, boardid, portid);
        }

        /// <summary>
        /// xtrailer is converted to the Knight layout and forwarded.
        /// </summary>
        public override UInt16 Nu_RMModule_SetRxXTrailer(UInt16 chasid, byte boardid, byte portid, RMModule_SETRXXTRAILER_T xtrailer)
        {
            Knight_SETRXXTRAILER_T knight_xtrailer = CommonUse.Utility.StructureToStructure<RMModule_SETRXXTRAILER_T, Knight_SETRXXTRAILER_T>(xtrailer);
            return RalteNor_Knight.Nu_Knight_SetRxXTrailer(chasid, boardid, portid, knight_xtrailer);
        }

        /// <summary>
        /// loopback is converted to the Knight layout and forwarded.
        /// </summary>
        public override UInt16 Nu_RMModule_SetLoopBack(UInt16 chasid, byte boardid, byte portid, RMModule_SETLOOPBACK_T loopback)
        {
            Knight_SETLOOPBACK_T knight_loopback = CommonUse.Utility.StructureToStructure<RMModule_SETLOOPBACK_T, Knight_SETLOOPBACK_T>(loopback);
            return RalteNor_Knight.Nu_Knight_SetLoopBack(chasid, boardid, portid, knight_loopback);
        }

        /// <summary>
        /// The _NEW_T structure pair maps to Nu_Knight_StartAutoARPReply.
        /// </summary>
        public override UInt16 Nu_RMModule_StartAutoARPReply(UInt16 chasid, byte boardid, byte portid, RMModule_STARTAUTOARPREPLY_NEW_T arp)
        {
            Knight_STARTAUTOARPREPLY_NEW_T knight_arp = CommonUse.Utility.StructureToStructure<RMModule_STARTAUTOARPREPLY_NEW_T, Knight_STARTAUTOARPREPLY_NEW_T>(arp);
            return RalteNor_Knight.Nu_Knight_StartAutoARPReply(chasid, boardid, portid, knight_arp);
        }

        /// <summary>
        /// The older structure pair maps to a separate Knight entry point,
        /// Nu_Knight_StartAutoARPReply_old, so the two layouts are never mixed.
        /// </summary>
        public override UInt16 Nu_RMModule_StartAutoARPReply_old(UInt16 chasid, byte boardid, byte portid, RMModule_STARTAUTOARPREPLY_T arp)
        {
            Knight_STARTAUTOARPREPLY_T knight_arp = CommonUse.Utility.StructureToStructure<RMModule_STARTAUTOARPREPLY_T, Knight_STARTAUTOARPREPLY_T>(arp);
            return RalteNor_Knight.Nu_Knight_StartAutoARPReply_old(chasid, boardid, portid, knight_arp);
        }

        /// <summary>
        /// StopAutoARPReply and the ARP and NDP table clears each take only the port address.
        /// </summary>
        public override UInt16 Nu_RMModule_StopAutoARPReply(UInt16 chasid, byte boardid, byte portid)
        {
            return RalteNor_Knight.Nu_Knight_StopAutoARPReply(chasid, boardid, portid);
        }

        public override UInt16 Nu_RMModule_ClearARPTable(UInt16 chasid, byte boardid, byte portid)
        {
            return RalteNor_Knight.Nu_Knight_ClearARPTable(chasid, boardid, portid);
        }

        public override UInt16 Nu_RMModule_ClearNDPTable(UInt16 chasid, byte boardid, byte portid)
        {
            return RalteNor_Knight.Nu_Knight_ClearNDPTable(chasid, boardid, portid);
        }

        /// <summary>
        /// fpga is converted to Knight_DOWNLOADFPGA_T, and only the status is returned.
        /// </summary>
        public override UInt16 Nu_RMModule_DownLoadFPGA(UInt16 chasid, byte boardid, byte portid, RMModule_DOWNLOADFPGA_T fpga)
        {
            Knight_DOWNLOADFPGA_T knight_fpga = CommonUse.Utility.StructureToStructure<RMModule_DOWNLOADFPGA_T, Knight_DOWNLOADFPGA_T>(fpga);
            return RalteNor_Knight.Nu_Knight_DownLoadFPGA(chasid, boardid, portid, knight_fpga);
        }

        /// <summary>
        /// nicmodeset is converted and forwarded, and the Knight status is returned unchanged.
        /// </summary>
        public override UInt16 Nu_RMModule_NICModeSet(UInt16 chasid, byte boardid, byte portid, RMModule_NICMODESET_T nicmodeset)
        {
            Knight_NICMODESET_T knight_nicmodeset = CommonUse.Utility.StructureToStructure<RMModule_NICMODESET_T, Knight_NICMODESET_T>(nicmodeset);
            return RalteNor_Knight.Nu_Knight_NICModeSet(chasid, boardid, portid, knight_nicmodeset);
        }

        /// <summary>
        /// NICModeSend and NICModeFastSend convert the same RMModule_NICMODESEND_T. They differ
        /// only in the Knight function they call.
        /// </summary>
        public override UInt16 Nu_RMModule_NICModeSend(UInt16 chasid, byte boardid, byte portid, RMModule_NICMODESEND_T nicmodesend)
        {
            Knight_NICMODESEND_T knight_nicmodesend = CommonUse.Utility.StructureToStructure<RMModule_NICMODESEND_T, Knight_NICMODESEND_T>(nicmodesend);
            return RalteNor_Knight.Nu_Knight_NICModeSend(chasid, boardid, portid, knight_nicmodesend);
        }

        public override UInt16 Nu_RMModule_NICModeFastSend(UInt16 chasid, byte boardid, byte portid, RMModule_NICMODESEND_T nicmodesend)
        {
            Knight_NICMODESEND_T knight_nicmodesend = CommonUse.Utility.StructureToStructure<RMModule_NICMODESEND_T, Knight_NICMODESEND_T>(nicmodesend);
            return RalteNor_Knight.Nu_Knight_NICModeFastSend(chasid, boardid, portid, knight_nicmodesend);
        }

        /// <summary>
        /// nicmodifysend has its own structure pair and is forwarded one way.
        /// </summary>
        public override UInt16 Nu_RMModule_NICModifySend(UInt16 chasid, byte boardid, byte portid, RMModule_NICMODIFYSEND_T nicmodifysend)
        {
            Knight_NICMODIFYSEND_T knight_nicmodifysend = CommonUse.Utility.StructureToStructure<RMModule_NICMODIFYSEND_T, Knight_NICMODIFYSEND_T>(nicmodifysend);
            return RalteNor_Knight.Nu_Knight_NICModifySend(chasid, boardid, portid, knight_nicmodifysend);
        }

        /// <summary>
        /// nicmodepgsend is converted and forwarded, and nothing is returned through the parameter.
        /// </summary>
        public override UInt16 Nu_RMModule_NICModePGSend(UInt16 chasid, byte boardid, byte portid, RMModule_NICMODEPGSEND_T nicmodepgsend)
        {
            Knight_NICMODEPGSEND_T knight_nicmodepgsend = CommonUse.Utility.StructureToStructure<RMModule_NICMODEPGSEND_T, Knight_NICMODEPGSEND_T>(nicmodepgsend);
            return RalteNor_Knight.Nu_Knight_NICModePGSend(chasid, boardid, portid, knight_nicmodepgsend);
        }

        public override UInt16 Nu_RMModule_NICModeStopSend(UInt16 chasid, byte boardid, byte portid)
        {
            return RalteNor_Knight.Nu_Knight_NICModeStopSend(chasid, boardid, portid);
        }

        /// <summary>
        /// timetstampNo is forwarded as an unchecked UInt32.
        /// </summary>
        public override UInt16 Nu_RMModule_NICModeSetTimestampCaptureNo(UInt16 chasid, byte boardid, byte portid, UInt32 timetstampNo)
        {
            return RalteNor_Knight.Nu_Knight_NICModeSetTimestampCaptureNo(chasid, boardid, portid, timetstampNo);
        }

        /// <summary>
        /// Takes only the port address. Any captured timestamps come through the Knight library,
        /// not through this method.
        /// </summary>
        public override UInt16 Nu_RMModule_NICModeGetTimestampCap(UInt16 chasid, byte boardid, byte portid)
        {
            return RalteNor_Knight.Nu_Knight_NICModeGetTimestampCap(chasid, boardid, portid);
        }

        /// <summary>
        /// lrpg_entry is converted to Knight_NICMOD_LRPG_ENTRY_T and forwarded.
        /// </summary>
        public override UInt16 Nu_RMModule_NICModeLRPGEntry(UInt16 chasid, byte boardid, byte portid, RMModule_NICMOD_LRPG_ENTRY_T lrpg_entry)
        {
            Knight_NICMOD_LRPG_ENTRY_T knight_lrpgentry = CommonUse.Utility.StructureToStructure<RMModule_NICMOD_LRPG_ENTRY_T, Knight_NICMOD_LRPG_ENTRY_T>(lrpg_entry);
            return RalteNor_Knight.Nu_Knight_NICModeLRPGEntry(chasid, boardid, portid, knight_lrpgentry);
        }

        /// <summary>
        /// The source and target types have different names (ENTRYMAP versus CTRL). The mapping
        /// between them rests entirely on StructureToStructure, and StartTx, StopTx and
        /// ClearCounter share it.
        /// </summary>
        public override UInt16 Nu_RMModule_NICModeLRPGStartTx(UInt16 chasid, byte boardid, byte portid, RMModule_NICMOD_LRPG_ENTRYMAP_T lrpg_ctrl)
        {
            Knight_NICMOD_LRPG_CTRL_T knight_lrpgctrl = CommonUse.Utility.StructureToStructure<RMModule_NICMOD_LRPG_ENTRYMAP_T, Knight_NICMOD_LRPG_CTRL_T>(lrpg_ctrl);
            return RalteNor_Knight.Nu_Knight_NICModeLRPGStartTx(chasid, boardid, portid, knight_lrpgctrl);
        }

        public override UInt16 Nu_RMModule_NICModeLRPGStopTx(UInt16 chasid, byte boardid, byte portid, RMModule_NICMOD_LRPG_ENTRYMAP_T lrpg_ctrl)
        {
            Knight_NICMOD_LRPG_CTRL_T knight_lrpgctrl = CommonUse.Utility.StructureToStructure<RMModule_NICMOD_LRPG_ENTRYMAP_T, Knight_NICMOD_LRPG_CTRL_T>(lrpg_ctrl);
            return RalteNor_Knight.Nu_Knight_NICModeLRPGStopTx(chasid, boardid, portid, knight_lrpgctrl);
        }

        /// <summary>
        /// interval is a UInt16 passed on unchanged. StopCounter below takes no settings.
        /// </summary>
        public override UInt16 Nu_RMModule_NICModeLRPGStartCounter(UInt16 chasid, byte boardid, byte portid, UInt16 interval)
        {
            return RalteNor_Knight.Nu_Knight_NICModeLRPGStartCounter(chasid, boardid, portid, interval);
        }

        public override UInt16 Nu_RMModule_NICModeLRPGStopCounter(UInt16 chasid, byte boardid, byte portid)
        {
            return RalteNor_Knight.Nu_Knight_NICModeLRPGStopCounter(chasid, boardid, portid);
        }

        /// <summary>
        /// Uses the same ENTRYMAP-to-CTRL conversion as StartTx and StopTx.
        /// </summary>
        public override UInt16 Nu_RMModule_NICModeLRPGClearCounter(UInt16 chasid, byte boardid, byte portid, RMModule_NICMOD_LRPG_ENTRYMAP_T lrpg_ctrl)
        {
            Knight_NICMOD_LRPG_CTRL_T knight_lrpgctrl = CommonUse.Utility.StructureToStructure<RMModule_NICMOD_LRPG_ENTRYMAP_T, Knight_NICMOD_LRPG_CTRL_T>(lrpg_ctrl);
            return RalteNor_Knight.Nu_Knight_NICModeLRPGClearCounter(chasid, boardid, portid, knight_lrpgctrl);
        }

        /// <summary>
        /// stream is converted and forwarded. Start, Stop, Read and the Clear calls that follow
        /// take only the port address, apart from Start's interval.
        /// </summary>
        public override UInt16 Nu_RMModule_SetStreamCounter(UInt16 chasid, byte boardid, byte portid, RMModule_SETSTREAMCOUNTER_T stream)
        {
            Knight_SETSTREAMCOUNTER_T knight_stream = CommonUse.Utility.StructureToStructure<RMModule_SETSTREAMCOUNTER_T, Knight_SETSTREAMCOUNTER_T>(stream);
            return RalteNor_Knight.Nu_Knight_SetStreamCounter(chasid, boardid, portid, knight_stream);
        }

        /// <summary>
        /// t_interval is a UInt16 and is forwarded as it is.
        /// </summary>
        public override UInt16 Nu_RMModule_StartStreamCounter(UInt16 chasid, byte boardid, byte portid, UInt16 t_interval)
        {
            return RalteNor_Knight.Nu_Knight_StartStreamCounter(chasid, boardid, portid, t_interval);
        }

        public override UInt16 Nu_RMModule_StopStreamCounter(UInt16 chasid, byte boardid, byte portid)
        {
            return RalteNor_Knight.Nu_Knight_StopStreamCounter(chasid, boardid, portid);
        }

        public override UInt16 Nu_RMModule_ReadStreamCounter(UInt16 chasid, byte boardid, byte portid)
        {
            return RalteNor_Knight.Nu_Knight_ReadStreamCounter(chasid, boardid, portid);
        }

        /// <summary>
        /// ClearAll and the four targeted clears (Tx, Rx0, Rx1, Latency) each call their own Knight
        /// function with the same address triple.
        /// </summary>
        public override UInt16 Nu_RMModule_ClearAllStreamCounter(UInt16 chasid, byte boardid, byte portid)
        {
            return RalteNor_Knight.Nu_Knight_ClearAllStreamCounter(chasid, boardid, portid);
        }

        public override UInt16 Nu_RMModule_ClearTxStreamCounter(UInt16 chasid, byte boardid, byte portid)
        {
            return RalteNor_Knight.Nu_Knight_ClearTxStreamCounter(chasid, boardid, portid);
        }

        public override UInt16 Nu_RMModule_ClearRx0StreamCounter(UInt16 chasid, byte boardid, byte portid)
        {
            return RalteNor_Knight.Nu_Knight_ClearRx0StreamCounter(chasid, boardid, portid);
        }

        public override UInt16 Nu_RMModule_ClearRx1StreamCounter(UInt16 chasid, byte boardid, byte portid)
        {
            return RalteNor_Knight.Nu_Knight_ClearRx1StreamCounter(chasid, boardid, portid);
        }

        public override UInt16 Nu_RMModule_ClearLatencyStreamCounter(UInt16 chasid, byte boardid, byte portid)
        {
            return RalteNor_Knight.Nu_Knight_ClearLatencyStreamCounter(chasid, boardid, portid);
        }

        /// <summary>
        /// rxconfigure_setsdfr is converted to its Knight counterpart and forwarded.
        /// </summary>
        public override UInt16 Nu_RMModule_RxConfiguration_SetSDFR(UInt16 chasid, byte boardid, byte portid, RMModule_RXCONFIGUE_SETSDFR_T rxconfigure_setsdfr)
        {
            Knight_RXCONFIGUE_SETSDFR_T knight_rxconfigure_setsdfr = CommonUse.Utility.StructureToStructure<RMModule_RXCONFIGUE_SETSDFR_T, Knight_RXCONFIGUE_SETSDFR_T>(rxconfigure_setsdfr);
            return RalteNor_Knight.Nu_Knight_RxConfiguration_SetSDFR(chasid, boardid, portid, knight_rxconfigure_setsdfr);
        }

        /// <summary>
        /// rxbert is converted and forwarded one way.
        /// </summary>
        public override UInt16 Nu_RMModule_SetBERTReceivedCheck(UInt16 chasid, byte boardid, byte portid, RMModule_SETRXBERT_T rxbert)
        {
            Knight_SETRXBERT_T knight_rxbert = CommonUse.Utility.StructureToStructure<RMModule_SETRXBERT_T, Knight_SETRXBERT_T>(rxbert);
            return RalteNor_Knight.Nu_Knight_SetBERTReceivedCheck(chasid, boardid, portid, knight_rxbert);
        }

        /// <summary>
        /// rxop is converted to Knight_RXOP_T. The three StopRxCapture variants above take no
        /// structure.
        /// </summary>
        public override UInt16 Nu_RMModule_StartRxCapture(UInt16 chasid, byte boardid, byte portid, RMModule_RXOP_T rxop)
        {
            Knight_RXOP_T knight_rxop = CommonUse.Utility.StructureToStructure<RMModule_RXOP_T, Knight_RXOP_T>(rxop);
            return RalteNor_Knight.Nu_Knight_StartRxCapture(chasid, boardid, portid, knight_rxop);
        }

        /// <summary>
        /// Here t_interval is a UInt32, unlike the UInt16 interval of the counter calls. It is
        /// forwarded unchanged.
        /// </summary>
        public override UInt16 Nu_RMModule_CheckTxEnd(UInt16 chasid, byte boardid, byte portid, UInt32 t_interval)
        {
            return RalteNor_Knight.Nu_Knight_CheckTxEnd(chasid, boardid, portid, t_interval);
        }

        /// <summary>
        /// Takes no chassis, board or port, so the call is not tied to a port at this layer.
        /// </summary>
        public override UInt16 Nu_RMModule_93C56_ShowData()
        {
            return RalteNor_Knight.Nu_Knight_93C56_ShowData();
        }

        public override UInt16 Nu_RMModule_93C56_Read(UInt16 chasid, byte boardid, byte portid)
        {
            return RalteNor_Knight.Nu_Knight_93C56_Read(chasid, boardid, portid);
        }

        /// <summary>
        /// addr_offset and length are bytes forwarded without any range check.
        /// </summary>
        public override UInt16 Nu_RMModule_93C56_Write(UInt16 chasid, byte boardid, byte portid, byte addr_offset, byte length)
        {
            return RalteNor_Knight.Nu_Knight_93C56_Write(chasid, boardid, portid, addr_offset, length);
        }

        /// <summary>
        /// Data is a UInt16 written at addr_offset. No bounds are checked here.
        /// </summary>
        public override UInt16 Nu_RMModule_93C56_SetData(UInt16 chasid, byte boardid, byte portid, byte addr_offset, UInt16 Data)
        {
            return RalteNor_Knight.Nu_Knight_93C56_SetData(chasid, boardid, portid, addr_offset, Data);
        }

        /// <summary>
        /// The parameter is named tx_config but holds the LLDP settings. It is converted to
        /// Knight_LLDPCONFIG_T.
        /// </summary>
        public override UInt16 Nu_RMModule_LLDP_Config(UInt16 chasid, byte boardid, byte portid, RMModule_LLDPCONFIG_T tx_config)
        {
            Knight_LLDPCONFIG_T knight_tx_config = CommonUse.Utility.StructureToStructure<RMModule_LLDPCONFIG_T, Knight_LLDPCONFIG_T>(tx_config);
            return RalteNor_Knight.Nu_Knight_LLDP_Config(chasid, boardid, portid, knight_tx_config);
        }

        /// <summary>
        /// number and delay are forwarded as given, so zero or large values reach the Knight
        /// library unchanged.
        /// </summary>
        public override UInt16 Nu_RMModule_LLDP_Send(UInt16 chasid, byte boardid, byte portid, UInt32 number, uint delay)
        {
            return RalteNor_Knight.Nu_Knight_LLDP_Send(chasid, boardid, portid, number, delay);
        }

        public override UInt16 Nu_RMModule_LLDP_Stop(UInt16 chasid, byte boardid, byte portid)
        {
            return RalteNor_Knight.Nu_Knight_LLDP_Stop(chasid, boardid, portid);
        }

        /// <summary>
        /// igmpstart is converted to the Knight layout. IGMP_Stop takes only the port address.
        /// </summary>
        public override UInt16 Nu_RMModule_IGMP_Send(UInt16 chasid, byte boardid, byte portid, RMModule_IGMP_START_T igmpstart)
        {
            Knight_IGMP_START_T knight_igmpstart = CommonUse.Utility.StructureToStructure<RMModule_IGMP_START_T, Knight_IGMP_START_T>(igmpstart);
            return RalteNor_Knight.Nu_Knight_IGMP_Send(chasid, boardid, portid, knight_igmpstart);
        }

        public override UInt16 Nu_RMModule_IGMP_Stop(UInt16 chasid, byte boardid, byte portid)
        {
            return RalteNor_Knight.Nu_Knight_IGMP_Stop(chasid, boardid, portid);
        }

        /// <summary>
        /// udpstart is converted to the Knight layout. UDP_Stop takes only the port address.
        /// </summary>
        public override UInt16 Nu_RMModule_UDP_Send(UInt16 chasid, byte boardid, byte portid, RMModule_UDP_START_T udpstart)
        {
            Knight_UDP_START_T knight_udpstart = CommonUse.Utility.StructureToStructure<RMModule_UDP_START_T, Knight_UDP_START_T>(udpstart);
            return RalteNor_Knight.Nu_Knight_UDP_Send(chasid, boardid, portid, knight_udpstart);
        }
        public override UInt16 Nu_RMModule_UDP_Stop(UInt16 chasid, byte boardid, byte portid)
        {
            return RalteNor_Knight.Nu_Knight_UDP_Stop(chasid, boardid, portid);
        }

        /// <summary>
        /// dhcpconfig is converted and forwarded, and the status is returned.
        /// </summary>
        public override UInt16 Nu_RMModule_DHCP_Config(UInt16 chasid, byte boardid, byte portid, RMModule_DHCPCONFIG_T dhcpconfig)
        {
            Knight_DHCPCONFIG_T knight_dhcpconfig = CommonUse.Utility.StructureToStructure<RMModule_DHCPCONFIG_T, Knight_DHCPCONFIG_T>(dhcpconfig);
            return RalteNor_Knight.Nu_Knight_DHCP_Config(chasid, boardid, portid, knight_dhcpconfig);
        }

        /// <summary>
        /// dhcpdiscover has its own structure pair and is forwarded one way.
        /// </summary>
        public override UInt16 Nu_RMModule_DHCP_Discover(UInt16 chasid, byte boardid, byte portid, RMModule_DHCPDISCOVER_T dhcpdiscover)
        {
            Knight_DHCPDISCOVER_T knight_dhcpdiscover = CommonUse.Utility.StructureToStructure<RMModule_DHCPDISCOVER_T, Knight_DHCPDISCOVER_T>(dhcpdiscover);
            return RalteNor_Knight.Nu_Knight_DHCP_Discover(chasid, boardid, portid, knight_dhcpdiscover);
        }

        /// <summary>
        /// Release, Renew and Inform all convert the same RMModule_DHCPNORMAL_T. Only the Knight
        /// entry point differs.
        /// </summary>
        public override UInt16 Nu_RMModule_DHCP_Release(UInt16 chasid, byte boardid, byte portid, RMModule_DHCPNORMAL_T dhcpnormal)
        {
            Knight_DHCPNORMAL_T knight_dhcpnormal = CommonUse.Utility.StructureToStructure<RMModule_DHCPNORMAL_T, Knight_DHCPNORMAL_T>(dhcpnormal);
            return RalteNor_Knight.Nu_Knight_DHCP_Release(chasid, boardid, portid, knight_dhcpnormal);
        }

        public override UInt16 Nu_RMModule_DHCP_Renew(UInt16 chasid, byte boardid, byte portid, RMModule_DHCPNORMAL_T dhcpnormal)
        {
            Knight_DHCPNORMAL_T knight_dhcpnormal = CommonUse.Utility.StructureToStructure<RMModule_DHCPNORMAL_T, Knight_DHCPNORMAL_T>(dhcpnormal);
            return RalteNor_Knight.Nu_Knight_DHCP_Renew(chasid, boardid, portid, knight_dhcpnormal);
        }

        public override UInt16 Nu_RMModule_DHCP_Inform(UInt16 chasid, byte boardid, byte portid, RMModule_DHCPNORMAL_T dhcpnormal)
        {
            Knight_DHCPNORMAL_T knight_dhcpnormal = CommonUse.Utility.StructureToStructure<RMModule_DHCPNORMAL_T, Knight_DHCPNORMAL_T>(dhcpnormal);
            return RalteNor_Knight.Nu_Knight_DHCP_Inform(chasid, boardid, portid, knight_dhcpnormal);
        }

        public override UInt16 Nu_RMModule_DHCP_Stop(UInt16 chasid, byte boardid, byte portid)
        {
            return RalteNor_Knight.Nu_Knight_DHCP_Stop(chasid, boardid, portid);
        }

        /// <summary>
        /// Takes no port address, only the FiberOrCopper value, which is forwarded unchanged.
        /// </summary>
        public override UInt16 Nu_RMModule_SetFiberOrCopprtMedia(UInt16 FiberOrCopper)
        {
            return RalteNor_Knight.Nu_Knight_SetFiberOrCopprtMedia(FiberOrCopper);
        }

        /// <summary>
        /// tap_cfg is converted and forwarded, and the Knight status is returned.
        /// </summary>
        public override UInt16 Nu_RMModule_TAP_Config(UInt16 chasid, byte boardid, byte portid, RMModule_TAP_CONFIG_T tap_cfg)
        {
            Knight_TAP_CONFIG_T knight_tap_cfg = CommonUse.Utility.StructureToStructure<RMModule_TAP_CONFIG_T, Knight_TAP_CONFIG_T>(tap_cfg);
            return RalteNor_Knight.Nu_Knight_TAP_Config(chasid, boardid, portid, knight_tap_cfg);
        }

        /// <summary>
        /// Takes only the port address and returns the Knight result.
        /// </summary>
        public override UInt16 Nu_RMModule_ReadPHY_Brief(UInt16 chasid, byte boardid, byte portid)
        {
            return RalteNor_Knight.Nu_Knight_ReadPHY_Brief(chasid, boardid, portid);
        }

        /// <summary>
        /// The chasid, boardid and portid parameters are not used. Each target comes from
        /// global_cmd.ports.port[i] for i = 0 to port_number - 1, so the port array must hold at
        /// least port_number entries.
        /// </summary>
        public override UInt16 Nu_XMSModule_GlobalCmd_ClearTS(UInt16 chasid, byte boardid, byte portid, XMSModule_GLOBALCMD_T global_cmd)
        {
            for (int i = 0; i < global_cmd.ports.port_number; i++)
            {
                // Any result other than 1 returns 0 at once. Ports already cleared stay cleared
                // and later ones are skipped. With port_number = 3 and a failure at i = 1, port 0
                // is cleared and port 2 is untouched.
                if (RalteNor_Knight.Nu_Knight_ClearTimeStampID(global_cmd.ports.port[i].chasid, global_cmd.ports.port[i].boardid, global_cmd.ports.port[i].portid) != 1)
                    return 0;
            }

            // Reached only if every listed port returned 1. With port_number = 0 the loop never
            // runs and the method returns 1.
            return 1;
        }

        /// <summary>
        /// chipid is accepted but not forwarded. The call is the same as Nu_RMModule_93C56_Read.
        /// </summary>
        public override UInt16 Nu_XMSModule_93C56_Read(UInt16 chasid, byte boardid, byte portid, UInt16 chipid)
        {
            return RalteNor_Knight.Nu_Knight_93C56_Read(chasid, boardid, portid);
        }

        /// <summary>
        /// chipid is dropped here too, and the remaining arguments go to the same Knight write as
        /// the RMModule variant.
        /// </summary>
        public override UInt16 Nu_XMSModule_93C56_Write(UInt16 chasid, byte boardid, byte portid, UInt16 chipid, byte addr_offset, byte length)
        {
            return RalteNor_Knight.Nu_Knight_93C56_Write(chasid, boardid, portid, addr_offset, length);
        }

        /// <summary>
        /// Identical to Nu_RMModule_93C56_SetData. The Knight call is the same, and so are the
        /// unchecked addr_offset and Data values.
        /// </summary>
        public override UInt16 Nu_XMSModule_93C56_SetData(UInt16 chasid, byte boardid, byte portid, byte addr_offset, UInt16 Data)
        {
            return RalteNor_Knight.Nu_Knight_93C56_SetData(chasid, boardid, portid, addr_offset, Data);
        }


    }
}
