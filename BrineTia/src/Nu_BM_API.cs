/*
 * Declares managed entry points into the native RalteNor.dll for group-scoped operations: group
 * and port setup, port locking, media type, packet fill and transmit, capture, counters, ARP,
 * loopback, PHY and debug access, and FPGA or firmware download. Every member is a static extern
 * method that returns the native ushort status unchanged. Most calls take a byte groupid first.
 * The class keeps no managed state, so call order comes only from the notes beside the
 * declarations, such as calling Nu_SetupGroup before anything else and preferring the RM-prefixed
 * variants. No EntryPoint is set, so each method binds to the native export with the same name
 * when it is first called.
 */
using System.Runtime.InteropServices;
namespace BrineTia
{
    /// <summary>
    /// Static P/Invoke surface over RalteNor.dll; each call returns a ushort status from the native
    /// side, so callers must check it themselves because no exception is raised on failure.
    /// </summary>
    public class Nu_BM_API
    {
        /// <summary>
        /// Because these are const, their values are compiled into every assembly that reads them,
        /// so changing one means rebuilding those callers too. BM_MAX_CHASSIS_PORT_NUM folds to 8 *
        /// 4 * 10 = 320 at compile time.
        /// </summary>
        public const int
            NU_NUM_OF_MEMBERMAP = 4,
            NU_MFILLTXPKT_NODE_LEN = 1204,
            BM_MAX_CHASSIS_PORT_NUM = (8 * 4 * 10);

        // Function interface

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_ConnectRefresh();

        /// <summary>
        /// The DLL is loaded when the first method in this class is called. If the file or an
        /// export is missing, that call throws DllNotFoundException or EntryPointNotFoundException
        /// instead of returning a status.
        /// </summary>
        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_MediaType(byte groupid, ushort mtype, byte mediamode); // MUST USE Nu_BM_API.Nu_RMMediaType(byte groupid, ushort mtype, byte rmmediamode)

        /// <summary>
        /// There are no MarshalAs attributes, so arguments go to native code in declaration order
        /// at their plain sizes: here byte, ushort, byte. Reordering or retyping a parameter still
        /// compiles but makes the native side misread its arguments.
        /// </summary>
        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_RMMediaType(byte groupid, ushort mtype, byte rmmediamode);

        /// <summary>
        /// This variant takes a ushort capability as its third argument, where the other two
        /// media-type calls take a byte mode.
        /// </summary>
        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_TCL_MediaType(byte groupid, ushort mtype, ushort capability);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_FillTxPkt(byte groupid); // MUST USE Nu_MFillTxPkt

        /// <summary>
        /// t_interval is a ushort, so it cannot be larger than 65535. Nu_CheckTxEnd further down
        /// takes its interval as a uint instead.
        /// </summary>
        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_StartTxPkt(byte groupid, ushort t_interval); // MUST USE Nu_RMStartTXPkt

        /// <summary>
        /// The native side reads whatever the layout of BM_RMSTARTTXPKT_T produces, so that type's
        /// field order and sizes must match the native definition exactly.
        /// </summary>
        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_RMStartTxPkt(byte groupid, BM_RMSTARTTXPKT_T starttx);

        /// <summary>
        /// The mass start takes its own BM_RMMASSSTARTTXPKT_T rather than the single-start type, so
        /// the two cannot be swapped.
        /// </summary>
        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_RMMassStartTxPkt(byte groupid, BM_RMMASSSTARTTXPKT_T massstarttx);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_StopTxPkt(byte groupid); // MUST USE Nu_RMStopTxPkt

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_RMStopTxPkt(byte groupid);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_PauseTxPkt(byte groupid); // MUST USE Nu_RMPauseTxPkt

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_RMPauseTxPkt(byte groupid);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_ResumeTxPkt(byte groupid); // MUST USE Nu_RMResumeTxPkt

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_RMResumeTxPkt(byte groupid);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_StopRxCapture(byte groupid); // MUST USE Nu_RMStopRxCapture

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_RMStopRxCapture(byte groupid);

        /// <summary>
        /// num is a uint passed by value alongside the group, unlike the plain Nu_RMStopRxCapture,
        /// which takes only the group.
        /// </summary>
        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_RMStopRxCaptureNext(byte groupid, uint num);

        /// <summary>
        /// Both start-counter calls share the signature (byte, ushort), and neither carries a
        /// replacement note. The matching stop, read and clear calls are the RM-prefixed ones.
        /// </summary>
        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_RMStartCounterStatistics(byte groupid, ushort t_interval);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_StartCounterStatistics(byte groupid, ushort t_interval);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_StopCounterStatistics(byte groupid); // MUST USE Nu_RMStopCounterStatistics

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_RMStopCounterStatistics(byte groupid);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_ReadCounterStatistics(byte groupid); // MUST USE Nu_RMReadCounterStatistics

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_RMReadCounterStatistics(byte groupid);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_ClearCounterStatistics(byte groupid); // MUST USE Nu_RMClearCounterStatistics

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_RMClearCounterStatistics(byte groupid);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_LinkStatus(byte groupid); // MUST USE Nu_RMLinkStatus

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_RMLinkStatus(byte groupid);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_BoardStatus(byte groupid); // MUST USE Nu_RMBoardStatus

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_RMBoardStatus(byte groupid);

        /// <summary>
        /// The data comes before the register address. Both are ushort, so swapping them compiles
        /// without warning but writes the address as data.
        /// </summary>
        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_WritePhy(byte groupid, ushort phy_data, ushort reg_addr);

        /// <summary>
        /// The read takes only a register address, and the ushort return is the only value this
        /// declaration gives back.
        /// </summary>
        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_ReadPhy(byte groupid, ushort reg_addr);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_Pingv6_Send(byte groupid); // MUST USE Nu_RMLet_FillTxPacketLite with ping v6, inner/outer turn on with ping v6, then start to tx

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_Ping_Send(byte groupid); // MUST USE Nu_RMLet_FillTxPacketLite with ping v4, inner/outer turn on with ping v4, then start to tx

        /// <summary>
        /// Unlike Nu_Ping_Send and Nu_Pingv6_Send above and below, this call carries no replacement
        /// note.
        /// </summary>
        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_Ping(byte groupid);

        /// <summary>
        /// The debug write takes its address as a uint, while Nu_DBGRead takes its address as a
        /// byte[]. A caller therefore cannot pass the same address value to both without converting
        /// it.
        /// </summary>
        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_DBGWrite(byte groupid, uint addr, uint data); // Debug Cmd

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_DBGRead(byte groupid, byte[] addr); // Debug Cmd

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_SetRxXTrailer(byte groupid, BM_SETRXXTRAILER_T xtrailer); // MUST USE Nu_RMSetRxXTrailer

        /// <summary>
        /// Nu_GetRxXTrailer below takes only the group, so nothing set through this struct comes
        /// back through that declaration.
        /// </summary>
        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_RMSetRxXTrailer(byte groupid, BM_RMSETRXXTRAILER_T xtrailer);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_GetRxXTrailer(byte groupid);

        /// <summary>
        /// The trigger counter starts with a BM_STARTTGRCTR_T and is stopped by
        /// Nu_StopTriggerCounter, which takes just the group.
        /// </summary>
        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_StartTriggerCounter(byte groupid, BM_STARTTGRCTR_T trigger);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_PortConfig(byte groupid, BM_PORTCONFIG_T portconfig);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_RMRxConfiguration_SetSDFR(byte groupid, BM_RMRXCONFIGUE_SETSDFR_T rxconfigure_setsdfr);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_RMStartCapture(byte groupid, BM_RMStartCapture_T rxop); //MUST Config Filter into one of capture_predump、capture_stream、capture_trigger

        /// <summary>
        /// This is the counterpart to Nu_RMStartCapture and needs nothing but the group.
        /// </summary>
        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_RMStopCapture(byte groupid);

        /// <summary>
        /// The interval is a ushort, capped at 65535. The read and clear calls that follow take
        /// only the group.
        /// </summary>
        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_RMStartStreamCounter(byte groupid, ushort interval);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_RMStopStreamCounter(byte groupid);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_RMReadStreamCounter(byte groupid);

        /// <summary>
        /// Besides this call, which clears all stream counters, there are separate calls for the
        /// Tx, Rx0, Rx1 and latency counters.
        /// </summary>
        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_RMClearAllStreamCounter(byte groupid);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_RMClearTxStreamCounter(byte groupid);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_RMClearRx0StreamCounter(byte groupid);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_RMClearRx1StreamCounter(byte groupid);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_RMClearLatencyStreamCounter(byte groupid);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_StopTriggerCounter(byte groupid);

        /// <summary>
        /// The timestamp is a 32-bit unsigned value, so the largest value that can be passed is
        /// 4294967295.
        /// </summary>
        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_SetTimeStamp(byte groupid, uint timestamp);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_SetLoopBack(byte groupid, BM_SETLOOPBACK_T loopback); //Set Loopback config

        /// <summary>
        /// Filenames are passed as raw byte arrays, not strings. The marshaler adds no encoding or
        /// terminator, so the caller must build the exact bytes the native side expects.
        /// </summary>
        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_SetupGroup_RdFile(byte[] filename);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_SetupGroup(BM_SETUPGROUP_T group); //Client use this Command at first of All,Or Nothing work

        /// <summary>
        /// Without a MarshalAs attribute, a bool parameter is marshaled as a 4-byte Win32 BOOL, so
        /// force_flag arrives as a 32-bit zero or nonzero value.
        /// </summary>
        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_SetupPortStatus(BM_SETUPPORTSTATUS_T status, bool force_flag, ushort status_cmd);

        /// <summary>
        /// Each lock, unlock and force operation from here on comes in two forms: one takes a
        /// BM_SETUPPORTSTATUS_T, and one takes a filename as bytes under the _RdFile suffix.
        /// </summary>
        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_LockPortStatus(BM_SETUPPORTSTATUS_T status);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_LockPortStatus_RdFile(byte[] filename);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_ForceLockPortStatus(BM_SETUPPORTSTATUS_T status);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_ForceLockPortStatus_RdFile(byte[] filename);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_UnLockPortStatus(BM_SETUPPORTSTATUS_T status);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_UnLockPortStatus_RdFile(byte[] filename);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_ForceUnLockPortStatus(BM_SETUPPORTSTATUS_T status);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_ForceUnLockPortStatus_RdFile(byte[] filename);

        /// <summary>
        /// The force-unlock query and response share the struct and file forms of the lock calls,
        /// so the same BM_SETUPPORTSTATUS_T can be passed to either.
        /// </summary>
        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_ForceUnLockPortQuery(BM_SETUPPORTSTATUS_T status);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_ForceUnLockPortQuery_RdFile(byte[] filename);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_ForceUnLockPortResponse(BM_SETUPPORTSTATUS_T status);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_ForceUnLockPortResponse_RdFile(byte[] filename);

        /// <summary>
        /// This is one of the two calls in the class that take no arguments at all.
        /// </summary>
        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_AutoUnlock_AllSelfLockedPortStatus();

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_StartAutoARPReply(byte groupid); //Start Port Autu ARP Resoponse, Client use it for talking with ohter's chassis

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_StopAutoARPReply(byte groupid); //Stop Port Auto ARP Response

        /// <summary>
        /// Auto ARP has an RM-prefixed stop but no RM-prefixed start, so starting always goes
        /// through Nu_StartAutoARPReply.
        /// </summary>
        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_RMStopAutoARPReply(byte groupid);

        /// <summary>
        /// flag is a bool, so it is marshaled as a 4-byte BOOL in the same way as force_flag above.
        /// </summary>
        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_PauseControl(byte groupid, bool flag);

        /// <summary>
        /// The note on Nu_FillTxPkt names this method as its replacement. Unlike the older call, it
        /// also takes a BM_MFILLTXPKT_T describing the packets.
        /// </summary>
        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_MFillTxPkt(byte groupid, BM_MFILLTXPKT_T mtxop);

        /// <summary>
        /// Learning and test each have a start and a stop, and all four take only the group.
        /// </summary>
        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_MPTStartLearning(byte groupid);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_MPTStopLearning(byte groupid);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_MPTStartTest(byte groupid);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_MPTStopTest(byte groupid);

        /// <summary>
        /// The interval here is a uint, which allows larger values than the ushort intervals used
        /// by the start calls.
        /// </summary>
        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_CheckTxEnd(byte groupid, uint t_interval);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_RM93C56_Read(byte groupid);

        /// <summary>
        /// The two AddEntry calls take different struct types, so an entry built for one cannot be
        /// passed to the other.
        /// </summary>
        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_RMFillTxPkt_AddEntry(byte groupid, BM_RMFILLTXPKT_ADDENTRY_T add_entry);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_RMFillTxPkt_AddEntry2(byte groupid, BM_RMFILLTXPKT_ADDENTRY2_T add_entry);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_RMFillTxPkt_TxConfig(byte groupid, BM_RMFILLTXPKT_TXCONFIG_T rm_txconfig);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_RMSetStreamCounter(byte groupid, BM_RMSETSTREAMCOUNTER_T stream);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_RMLLDP_Config(byte groupid, BM_LLDPCONFIG_T lldpconfig);

        /// <summary>
        /// Both number and delay are uint, and they are passed after the group in that order.
        /// </summary>
        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_RMLLDP_Send(byte groupid, uint number, uint delay);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_RMSequenceStartTx(byte groupid, BM_SEQUENCE_STARTTXPKT_T seqstart_tx);

        /// <summary>
        /// The FPGA and firmware downloads take the same BM_DOWNLOAD_T and differ only in which
        /// native export is called.
        /// </summary>
        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_RMDownloadFPGA(byte groupid, BM_DOWNLOAD_T fpga);

        [DllImport(@"RalteNor.dll")]
        public static extern ushort Nu_RMDownloadFW(byte groupid, BM_DOWNLOAD_T fw);
    }
}
