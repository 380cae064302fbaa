/*
 * Turns test commands into calls on a set of virtual Nu_* methods, either at once on the caller's
 * thread or later through a FIFO queue drained by one worker thread. Init registers the receive
 * handler and starts that worker. Send stamps each command with a shared 16-bit sequence number
 * and then either runs handleCommand under lock_obj or queues a CommandData for the worker;
 * Release closes the queue and blocks until the worker signals thread_event. handleCommand
 * switches on the CmdID, unpacks the boxed config into the type each command needs, and in most
 * cases counts a Nu_* return of 1 as success. Helper methods convert between PortBase lists and
 * the bitmaps and structures used by port-lock and global commands. In this class Nu_SYS_Init is
 * empty and every other Nu_* method returns 0, so working behavior comes from subclasses that
 * override them.
 */
using System.Threading;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using CommonUse;

namespace BrineTia
{
    /// <summary>
    /// Init must run before queued sends or Release can work, because it creates thread_event and
    /// starts the worker that drains blocking_collection_cmds.
    /// </summary>
    public class RalteNor_Normal : RalteNor
    {
        /// <summary>
        /// Holds one queued command with the arguments Send received, so the worker thread can
        /// later call handleCommand with exactly those values.
        /// </summary>
        public class CommandData
        {
            public CmdID cmd_id;     //!< command ID
            /// <summary>
            /// A copy of the shared counter taken when Send queued the command; later Send calls
            /// advance the counter without changing this copy.
            /// </summary>
            public UInt16 sequence;     //!< sequence
            public UInt16 cid;
            public byte bid;
            public byte pid;
            /// <summary>
            /// Passed through to handleCommand, where only the EEPROM and debug-read cases use it
            /// to look up port properties.
            /// </summary>
            public int card_type;
            /// <summary>
            /// handleCommand casts this to the struct or array type its command expects, so a value
            /// of any other type throws at that cast. The GC cases are the exception: they use an
            /// as-cast.
            /// </summary>
            public Object config;   //!< command parameter
        }

        /// <summary>
        /// A BlockingCollection created without arguments wraps a ConcurrentQueue, so queued
        /// commands run in the order Send added them; Release closes it with CompleteAdding.
        /// </summary>
        BlockingCollection<CommandData> blocking_collection_cmds = new BlockingCollection<CommandData>();

        /// <summary>
        /// Created unsignaled in Init and set by the worker thread as its last step; Release waits
        /// on it to learn that the worker has finished.
        /// </summary>
        AutoResetEvent thread_event;
        /// <summary>
        /// Serializes Send, so that reading and advancing sequence and running or queuing the
        /// command happen as one step for each caller.
        /// </summary>
        object lock_obj = new object();
        /// <summary>
        /// Starts at 0. Send advances it after each command and wraps it from 65535 back to 0.
        /// </summary>
        UInt16 sequence;

        #region Function
        /// <summary>
        /// Returns false without starting anything when the handler is null. Otherwise it passes
        /// the handler to Nu_SYS_Init with ap_type 255 and a buffer size of 5242880 (5 × 1024 ×
        /// 1024), the same values as that method's defaults. It then starts the worker that drains
        /// the queue.
        /// </summary>
        public override bool Init(Nu_SYS_API.usr_rxpkt_handler event_handler)
        {
            if (event_handler == null)
                return false;

            Nu_SYS_Init(event_handler, 255, 5242880);

            // The event must exist before the thread starts, because the worker sets it when it
            // exits and Release waits on it.
            thread_event = new AutoResetEvent(false);       {
                // A Thread created with default settings is a foreground thread, so it keeps the
                // process alive until Release closes the queue and the consuming loop ends.
                Thread thread = new Thread(Send_Command_Thread);
                thread.Start();
            }
            return true;
        }

        #region Port Translation
        /// <summary>
        /// Copies the first port_number entries of cfg.ports.port into PortBase objects, in array
        /// order. handleCommand uses the result only to log which ports a lock or unlock command
        /// names.
        /// </summary>
        PortBase[] LockCmdCfgToPorts(BM_SETUPPORTSTATUS_T cfg)
        {
            List<PortBase> ports = new List<PortBase>();
            for (int i = 0; i < cfg.ports.port_number; i++)
            {
                PortBase port = new PortBase(cfg.ports.port[i].chasid, cfg.ports.port[i].boardid, cfg.ports.port[i].portid);
                ports.Add(port);
            }

            return ports.ToArray();
        }

        /// <summary>
        /// Expands a four-word lock bitmap into ports. Word i covers four boards starting at board
        /// 2 + 4i with eight bits per board, so bit j maps to board startbid + j / 8 and port j % 8
        /// + 1. Example: membermap[1] with bit 10 set gives startbid 6, board 7, port 3. Ports come
        /// out ordered by word and then by bit; membermap needs at least four elements.
        /// </summary>
        PortBase[] LockCmdMapToPorts(UInt16 cid, UInt32[] membermap)
        {
            List<PortBase> ports = new List<PortBase>();
            byte bid, pid;
            byte startbid;
            // The four words start at boards 2, 6, 10 and 14, so together they cover boards 2
            // through 17.
            for (int i = 0; i < 4; i++)
            {
                startbid = (byte)(2 + i * 4);
                // 4 * 8 = 32 bits per word: eight ports on each of four boards.
                for (int j = 0; j < 4 * 8; j++)
                {
                    if (((membermap[i] >> j) & 0x01) == 0x01)
                    {
                        // Integer division picks the board within the word and the remainder picks
                        // the port; bit 31 lands on the word's fourth board, port 8.
                        bid = (byte)(startbid + (j / 8));
                        pid = (byte)((j % 8) + 1);

                        PortBase port = new PortBase(cid, bid, pid);

                        ports.Add(port);
                    }
                }
            }
            return ports.ToArray();
        }

        /// <summary>
        /// Expands a 64-bit global map that holds four ports per board, starting at board 2. Bit i
        /// maps to board 2 + i / 4 and port i % 4 + 1, covering boards 2 through 17. Example: bit
        /// 13 gives board 5, port 2. Ports come out in ascending bit order, and a map of 0 gives an
        /// empty array.
        /// </summary>
        PortBase[] GlobalCmdMapToPorts(UInt16 cid, UInt64 portmap)
        {
            List<PortBase> ports = new List<PortBase>();
            byte bid, pid;

            byte startbid = 2;
            for (int i = 0; i < 4 * 16; i++)
            {
                if (((portmap >> i) & 0x01) == 0x01)
                {
                    // Bit 63 lands on board 17, port 4, the last position this layout can express.
                    bid = (byte)(startbid + (i / 4));
                    pid = (byte)((i % 4) + 1);

                    PortBase port = new PortBase(cid, bid, pid);

                    ports.Add(port);
                }
            }
            return ports.ToArray();
        }

        /// <summary>
        /// Reverses GlobalCmdMapToPorts: each port sets bit (bid - 2) * 4 + pid - 1. Example: board
        /// 5, port 2 gives offset 12 + 1 = 13, so bit 13 is set. Duplicate ports set the same bit
        /// only once, and an empty array gives 0.
        /// </summary>
        UInt64 PortsToGlobalCmdMap(PortBase[] ports)
        {
            UInt64 map = 0;
            foreach (PortBase port in ports)
            {
                int offset = (port.bid - 2) * 4 + port.pid - 1;
                // Math.Pow returns a double. Powers of two up to 2^63 are exact in a double, so
                // for offsets 0 to 63 the cast to UInt64 yields a single set bit.
                map = (UInt64)(map | (UInt64)(Math.Pow(2, offset)));
            }
            return map;
        }

        /// <summary>
        /// Reverses LockCmdMapToPorts. The word is chosen as (bid - 2) / 4, and the bit inside it
        /// is (bid - first board of that word) * 8 + pid - 1. Example: board 7, port 3 gives slot
        /// 1, first board 6 and bit 1 * 8 + 2 = 10, so map[1] gets 1 &lt;&lt; 10. Always returns
        /// four words, all zero for an empty array.
        /// </summary>
        UInt32[] PortsToLockCmdMap(PortBase[] ports)
        {
            UInt32[] map = new UInt32[4];
            byte slot, i;
            for (i = 0; i < 4; i++)
            {
                map[i] = 0;
            }

            foreach (PortBase port in ports)
            {
                uint value = 1;

                slot = (byte)((port.bid - 2) / 4);
                byte startbid = (byte)(slot * 4 + 2);

                // C# masks a uint shift count to its low five bits, so the offset must stay within
                // 0 to 31 for the bit to land where the layout puts it, which holds for pid 1 to
                // 8.
                value = (uint)(value << ((port.bid - startbid) * 8 + (port.pid - 1)));

                map[slot] |= value;
            }

            return map;
        }

        /// <summary>
        /// Builds the global-command structure. Utility.InitStructure prepares it, the header takes
        /// the addressed cid/bid/pid, and the ports are copied in order while port_number counts
        /// them, so port_number equals ports.Length on return. ports must not be null, because its
        /// Length is read.
        /// </summary>
        XMSModule_GLOBALCMD_T PortsToGlobalCmd(UInt16 cid, byte bid, byte pid, PortBase[] ports)
        {
            XMSModule_GLOBALCMD_T global_cmd = new XMSModule_GLOBALCMD_T();
            global_cmd = Utility.InitStructure(global_cmd);

            global_cmd.chasid = cid;
            global_cmd.boardid = bid;
            global_cmd.portid = pid;

            global_cmd.ports.port_number = 0;
            // Each port is written at the same index it has in the input array.
            for (int i = 0; i < ports.Length; i++)
            {
                PortBase port = ports[i];
                global_cmd.ports.port_number++;
                global_cmd.ports.port[i].chasid = port.cid;
                global_cmd.ports.port[i].boardid = port.bid;
                global_cmd.ports.port[i].portid = port.pid;
            }

            return global_cmd;
        }
        #endregion

        /// <summary> 
        /// Handle command 
        /// and send to the module card 
        /// </summary>
        /// <param name="card_type"></param>
        /// <param name="cid"></param>
        /// <param name="bid"></param>
        /// <param name="pid"></param>
        /// <param name="cmd"></param>
        /// <param name="config"></param>
        /// <param name="sequence"></param>
        /// return: whether the command could be sent or not;
        ///         true: send successfully;
        ///         false: send failed;
        public bool handleCommand(UInt16 cid, byte bid, byte pid, CmdID cmd, UInt16 sequence, Object config = null, int card_type = 0)
        {
            // Starts as false, so a command that matches no case, or a case that never sets it,
            // reports failure.
            bool valid = false;

            // Logged before dispatch. The cases that return early on a null config skip the
            // matching result line at the end of the method.
            LogFile.WriteLog(String.Format("Send {0} ({1},{2},{3}), sequence = {4}...", cmd.ToString(), cid, bid, pid, sequence));

            switch (cmd)
            {
                // config must be non-null here, because its ToString supplies the server address.
                // Success requires a return of exactly 1, and any other value is logged as the
                // error code; with the base stub that is error code 0.
                case CmdID.CONN_SERVER:
                    {
                        String server_addr = config.ToString();
                        LogFile.WriteLog("Connect to server " + server_addr);
                        UInt32 r = Nu_SYS_ConnectToServer(server_addr);
                        valid = r == 1;
                        if (valid)
                            LogFile.WriteLog("Connect server successful");
                        else
                            LogFile.WriteLog("Connect server fail, error code = " + r);
                    }
                    break;
                // Uses neither the port address nor config; success is a return of 1.
                case CmdID.DISCONN_SERVER:
                    valid = Nu_SYS_TerminateProcess() == 1;
                    break;
                // Unlike most cases, any nonzero client count counts as success. The count itself
                // does not reach the caller, only the true/false outcome.
                case CmdID.GET_CLIENT_NUM:
                    {
                        if(Nu_SYS_QueryNumOfClient() != 0)
                            valid = true;
                    }
                    break;
                case CmdID.TERMINATE_SERVER:
                    valid = Nu_SYS_TerminateServer() == 1;
                    break;
                #region XMS module
                // The as-cast yields null when config is not a PortBase[], and PortsToGlobalCmd
                // then throws when it reads Length, so callers must pass the array of ports to act
                // on. The other GC cases below follow the same pattern with a different
                // Nu_XMSModule call.
                case CmdID.GC_TX_START:
                    {
                        PortBase[] ports = config as PortBase[];
                        XMSModule_GLOBALCMD_T global_cmd = PortsToGlobalCmd(cid, bid, pid, ports);

                        valid = Nu_XMSModule_GlobalCmd_StartTx(cid, bid, pid, global_cmd) == 1;
                    }
                    break;
                case CmdID.GC_TX_STOP:
                    {
                        PortBase[] ports = config as PortBase[];
                        XMSModule_GLOBALCMD_T global_cmd = PortsToGlobalCmd(cid, bid, pid, ports);
                        valid = Nu_XMSModule_GlobalCmd_StopTx(cid, bid, pid, global_cmd) == 1;
                    }
                    break;
                case CmdID.GC_TX_PAUSE:
                    {
                        PortBase[] ports = config as PortBase[];
                        XMSModule_GLOBALCMD_T global_cmd = PortsToGlobalCmd(cid, bid, pid, ports);
                        valid = Nu_XMSModule_GlobalCmd_PauseTx(cid, bid, pid, global_cmd) == 1;
                    }
                    break;
                case CmdID.GC_TX_RESUME:
                    {
                        PortBase[] ports = config as PortBase[];
                        XMSModule_GLOBALCMD_T global_cmd = PortsToGlobalCmd(cid, bid, pid, ports);
                        valid = Nu_XMSModule_GlobalCmd_ResumeTx(cid, bid, pid, global_cmd) == 1;
                    }
                    break;
                case CmdID.GC_CLEAR_TIMESTAMP:
                    {
                        PortBase[] ports = config as PortBase[];
                        XMSModule_GLOBALCMD_T global_cmd = PortsToGlobalCmd(cid, bid, pid, ports);
                        valid = Nu_XMSModule_GlobalCmd_ClearTS(cid, bid, pid, global_cmd) == 1;
                    }
                    break;
                // config must hold a BM_SETUPPORTSTATUS_T. A null config throws either at the cast
                // or when LockCmdCfgToPorts reads it. The port list exists only for the log line;
                // the structure itself goes to the hardware call. The force and unlock cases below
                // differ only in which call they make.
                case CmdID.LOCK_PORTS:
                    {
                        BM_SETUPPORTSTATUS_T status = (BM_SETUPPORTSTATUS_T)config;
                        PortBase[] ports = LockCmdCfgToPorts(status);

                        LogFile.WriteLog(string.Format("Send {0},{1}...", cmd.ToString(), Helper_Port.PortsArrayToLongString(ports)));

                        valid = Nu_LockPortStatus(status) == 1;
                    }
                    break;

                case CmdID.FORCE_LOCK_PORTS:
                    {
                        BM_SETUPPORTSTATUS_T status = (BM_SETUPPORTSTATUS_T)config;
                        PortBase[] ports = LockCmdCfgToPorts(status);

                        LogFile.WriteLog(string.Format("Send {0},{1}...", cmd.ToString(), Helper_Port.PortsArrayToLongString(ports)));

                        valid = Nu_ForceLockPortStatus(status) == 1;
                    }
                    break;

                case CmdID.UNLOCK_PORTS:
                    {
                        BM_SETUPPORTSTATUS_T status = (BM_SETUPPORTSTATUS_T)config;
                        PortBase[] ports = LockCmdCfgToPorts(status);

                        LogFile.WriteLog(string.Format("Send {0},{1}...", cmd.ToString(), Helper_Port.PortsArrayToLongString(ports)));

                        valid = Nu_UnLockPortStatus(status) == 1;
                    }
                    break;

                case CmdID.FORCE_UNLOCK_PORTS:
                    {
                        BM_SETUPPORTSTATUS_T status = (BM_SETUPPORTSTATUS_T)config;
                        PortBase[] ports = LockCmdCfgToPorts(status);

                        LogFile.WriteLog(string.Format("Send {0},{1}...", cmd.ToString(), Helper_Port.PortsArrayToLongString(ports)));

                        valid = Nu_ForceUnLockPortStatus(status) == 1;
                    }
                    break;
                #endregion

                #region Transmit Module
                // Returns false at once for a null config, before the final log line; most cases
                // that carry a struct below use the same guard.
                case CmdID.TX_START:
                    {
                        if (config == null)
                            return false;

                        RMModule_STARTTXPKT_T starttx = (RMModule_STARTTXPKT_T)config;
                        valid = Nu_RMModule_StartTxPkt(cid, bid, pid, starttx) == 1;
                    }
                    break;
                // Stop, pause and resume need only the port address; config is ignored.
                case CmdID.TX_STOP:
                    valid = Nu_RMModule_StopTxPkt(cid, bid, pid) == 1;
                    break;
                case CmdID.TX_PAUSE:
                    valid = Nu_RMModule_PauseTxPkt(cid, bid, pid) == 1;
                    break;
                case CmdID.TX_RESUME:
                    valid = Nu_RMModule_ResumeTxPkt(cid, bid, pid) == 1;
                    break;
                #endregion

                #region Statistic Counter
                case CmdID.CNT_STOP:
                    valid = Nu_RMModule_StopCounterStatistics(cid, bid, pid) == 1;
                    break;
                // Starts counter statistics with fixed arguments: t_interval 1 and mode 0.
                case CmdID.CNT_START:
                    valid = Nu_RMModule_StartCounterStatistics(cid, bid, pid, 1, 0) == 1;
                    break;
                case CmdID.CNT_CLEAR:
                    valid = Nu_RMModule_ClearCounterStatistics(cid, bid, pid) == 1;
                    break;
                #endregion

                #region Stream Counter
                // The stream-counter clear cases read only the port address.
                case CmdID.SCNT_CLEAR:
					valid = Nu_RMModule_ClearAllStreamCounter(cid, bid, pid) == 1;
                    break;
				case CmdID.SCNT_CLEAR_TX:
					valid = Nu_RMModule_ClearTxStreamCounter(cid, bid, pid) == 1;
					break;
				case CmdID.SCNT_CLEAR_RX0:
					valid = Nu_RMModule_ClearRx0StreamCounter(cid, bid, pid) == 1;
					break;
                // Starts the stream counter with a fixed t_interval of 2.
                case CmdID.SCNT_START:
                    valid = Nu_RMModule_StartStreamCounter(cid, bid, pid, 2) == 1;
                    break;
                case CmdID.SCNT_STOP:
                    valid = Nu_RMModule_StopStreamCounter(cid, bid, pid) == 1;
                    break;
                case CmdID.SCNT_SET:
                    {
                        if (config == null)
                            return false;

                        RMModule_SETSTREAMCOUNTER_T stream = (RMModule_SETSTREAMCOUNTER_T)config;
                        valid = Nu_RMModule_SetStreamCounter(cid, bid, pid, stream) == 1;
                    }
                    break;
                #endregion

                #region EEPROM
                // Properties are looked up by card_type as well as board and port, so the
                // card_type given to Send decides which property set is used. IsControlCard then
                // selects the XMS or RM read routine in ReadEeprom.
                case CmdID.READ_EEPROM:
                    {
                        PortProperty property = AllPortsProperties.GetProperty(card_type, bid, pid);
                        valid = ReadEeprom(cid, bid, pid, property.IsControlCard);
                    }
                    break;
                // config is passed through unchanged. WriteEeprom returns false for null or for
                // any length other than 256, and throws for an object that is not a byte[].
                case CmdID.WRITE_EEPROM:
                    {
                        PortProperty property = AllPortsProperties.GetProperty(card_type, bid, pid);
                        valid = WriteEeprom(cid, bid, pid, config, property.IsControlCard);
                    }
                    break;
                #endregion

                #region RM module
                case CmdID.BOARD_STATUS:
                    valid = Nu_RMModule_BoardStatus(cid, bid, pid) == 1;
                    break;

                case CmdID.PORT_CONFIG:
                    {
                        if (config == null)
                            return false;

                        RMModule_PORTCONFIG_T portconfig = (RMModule_PORTCONFIG_T)config;
                        valid = Nu_RMModule_PortConfig(cid, bid, pid, portconfig) == 1;

                    }
                    break;

                case CmdID.RX_DI_SET:
                    {
                        if (config == null)
                            return false;

                        RMModule_SETRXXTRAILER_T xtrailer = (RMModule_SETRXXTRAILER_T)config;
                        valid = Nu_RMModule_SetRxXTrailer(cid, bid, pid, xtrailer) == 1;
                    }
                    break;

                case CmdID.RX_BERT_SET:
                    {
                        if (config == null)
                            return false;

                        RMModule_SETRXBERT_T rxbert = (RMModule_SETRXBERT_T)config;
                        valid = Nu_RMModule_SetBERTReceivedCheck(cid, bid, pid, rxbert) == 1;
                    }
                    break;

                // A node_number of 0 turns this into a stop, so one command both starts and clears
                // automatic ARP replies; any other count passes the whole structure to the start
                // call.
                case CmdID.SET_AUTO_ARP:
                    {
                        if (config == null)
                            return false;

                        RMModule_STARTAUTOARPREPLY_NEW_T arpreply = (RMModule_STARTAUTOARPREPLY_NEW_T)config;
                        if (arpreply.node_number == 0)
                            valid = Nu_RMModule_StopAutoARPReply(cid, bid, pid) == 1;
                        else
                            valid = Nu_RMModule_StartAutoARPReply(cid, bid, pid, arpreply) == 1;
                    }
                    break;
                case CmdID.STOP_AUTO_ARP:
                    {
                        valid = Nu_RMModule_StopAutoARPReply(cid, bid, pid) == 1;
                    }
                    break;
                case CmdID.PING_SET:
                    {
                        if (config == null)
                            return false;

                        RMModule_PING_T ping = (RMModule_PING_T)config;
                        valid = Nu_RMModule_Ping(cid, bid, pid, ping) == 1;

                    }
                    break;
                case CmdID.PING_V6_SET:
                    {
                        if (config == null)
                            return false;

                        RMModule_PINGv6_T pingv6 = (RMModule_PINGv6_T)config;
                        valid = Nu_RMModule_Pingv6(cid, bid, pid, pingv6) == 1;

                    }
                    break;
                case CmdID.LOOPBACK:
                    {
                        if (config == null)
                            return false;

                        RMModule_SETLOOPBACK_T loopback = (RMModule_SETLOOPBACK_T)config;
                        valid = Nu_RMModule_SetLoopBack(cid, bid, pid, loopback) == 1;
                    }
                    break;

                case CmdID.OSC_CLOCK:
                    {
                        if (config == null)
                            return false;
                        RMModule_OSC_CLOCK_T osc_clock = (RMModule_OSC_CLOCK_T)config;
                        valid = Nu_RMModule_Set_OSC_Clock(cid, bid, pid, osc_clock) == 1;
                    }
                    break;
                // The register address comes from the port's ClockTest properties. It is
                // byte-swapped before BitConverter.GetBytes, which writes in host order, so on a
                // little-endian host the four bytes come out most significant first. Example:
                // 0x12345678 swaps to 0x78563412, which GetBytes lays out as 12 34 56 78.
                case CmdID.DBG_READ_VCXO:
                    {
                        RMModule_DBGREADCFG_T dbg;

                        dbg = new RMModule_DBGREADCFG_T();
                        dbg.addr = new byte[4];

                        uint addr = AllPortsProperties.GetProperty(card_type, bid, pid).ClockTest.GetAddress(pid);

                        dbg.chasid = cid;
                        dbg.boardid = bid;
                        dbg.portid = pid;
                        UInt32 temp = Helper_Endian.SwapUInt32((UInt32)addr);
                        dbg.addr = BitConverter.GetBytes(temp);
                        valid = Nu_RMModule_DBGRead(cid, bid, pid, dbg) == 1;
                    }
                    break;
                // Only the media and mediamode fields of the config reach the hardware call.
                case CmdID.MEDIATYPE:
                    {
                        if (config == null)
                            return false;
                        Mediatype_Simple_Config_T mediatype = (Mediatype_Simple_Config_T)config;
                        valid = Nu_RMModule_MediaType(cid, bid, pid, mediatype.media, mediatype.mediamode) == 1;
                    }
                    break;
                case CmdID.MEDIATYPE_CHANGE:
                    {
                        if (config == null)
                            return false;

                        MediaType_Change_Config_T mediatypeChange = (MediaType_Change_Config_T)config;
                        valid = Nu_RMModule_MediaTypeChange(cid, bid, pid, mediatypeChange.media, mediatypeChange.mediamode) == 1;
                    }
                    break;

                case CmdID.ADD_ENTRY:
                    {
                        if (config == null)
                            return false;

                        RMModule_FILLTXPKT_ADDENTRY_T add_entry = (RMModule_FILLTXPKT_ADDENTRY_T)config;
                        valid = Nu_RMModule_FillTxPkt_AddEntry(cid, bid, pid, add_entry) == 1;
                    }
                    break;
                // Sends the entries one call at a time, in order, and stops at the first call that
                // returns 0; entries sent before it stay sent. Only 0 counts as failure here,
                // whereas the single-entry case requires exactly 1. An empty array sends nothing
                // and reports true.
                case CmdID.ADD_ENTRY_ALL:
                    {
                        if (config == null)
                            return false;

                        RMModule_FILLTXPKT_ADDENTRY_T[] entry_all = (RMModule_FILLTXPKT_ADDENTRY_T[])config;

                        valid = true;
                        for (int i = 0; i < entry_all.Length; i++)
                        {
                            RMModule_FILLTXPKT_ADDENTRY_T add_entry = entry_all[i];
                            if (Nu_RMModule_FillTxPkt_AddEntry(cid, bid, pid, add_entry) == 0)
                            {
                                valid = false;
                                break;
                            }
                        }
                    }
                    break;

                case CmdID.ADD_ENTRY_EX:
                    {
                        if (config == null)
                            return false;

                        RMModule_FILLTXPKT_ADDENTRY_EX_T add_entry = (RMModule_FILLTXPKT_ADDENTRY_EX_T)config;
                        valid = Nu_RMModule_FillTxPkt_AddEntryEx(cid, bid, pid, ref add_entry) == 1;
                    }
                    break;

                // Uses the same stop-at-first-zero loop as ADD_ENTRY_ALL, with the extended entry
                // call.
                case CmdID.ADD_ENTRY_EX_ALL:
                    {
                        if (config == null)
                            return false;

                        RMModule_FILLTXPKT_ADDENTRY_EX_T[] entry_all = (RMModule_FILLTXPKT_ADDENTRY_EX_T[])config;

                        valid = true;
                        for (int i = 0; i < entry_all.Length; i++)
                        {
                            RMModule_FILLTXPKT_ADDENTRY_EX_T add_entry = entry_all[i];

                            if (Nu_RMModule_FillTxPkt_AddEntryEx(cid, bid, pid, ref add_entry) == 0)
                            {
                                valid = false;
                                break;
                            }
                        }
                    }
                    break;

                case CmdID.TX_CONFIG:
                    {
                        if (config == null)
                            return false;

                        RMModule_FILLTXPKT_TXCONFIG_T tx_config = (RMModule_FILLTXPKT_TXCONFIG_T)config;
                        valid = Nu_RMModule_FillTxPkt_TxConfig(cid, bid, pid, tx_config) == 1;
                    }
                    break;

                case CmdID.LINK_STATUS:
                    valid = Nu_RMModule_LinkStatus(cid, bid, pid) == 1;
                    break;

                case CmdID.DBG_READ_CAP:
                    {
                        RMModule_DBGREADCFG_T dbg;

                        dbg = new RMModule_DBGREADCFG_T();
                        dbg.addr = new byte[4];

                        // Handles the address the same way as DBG_READ_VCXO, but takes it from the
                        // port's Capture properties.
                        uint addr = AllPortsProperties.GetProperty(card_type, bid, pid).Capture.GetAddress(pid);

                        dbg.chasid = cid;
                        dbg.boardid = bid;
                        dbg.portid = pid;
                        UInt32 temp = Helper_Endian.SwapUInt32((UInt32)addr);
                        dbg.addr = BitConverter.GetBytes(temp);

                        valid = Nu_RMModule_DBGRead(cid, bid, pid, dbg) == 1;
                    }
                    break;

                case CmdID.RX_CAP_START:
                    {
                        if (config == null)
                            return false;

                        RMModule_RXOP_T rxop = (RMModule_RXOP_T)config;
                        valid = Nu_RMModule_StartRxCapture(cid, bid, pid, rxop) == 1;
                    }
                    break;
                case CmdID.RX_CAP_STOP:
                    valid = Nu_RMModule_StopRxCapture(cid, bid, pid) == 1;
                    break;
                // Only the rest_pkt field is used; it becomes the count passed to
                // StopRxCaptureNext.
                case CmdID.RX_CAP_STOP_NEXT:
                    {
                        if (config == null)
                            return false;

                        UInt32 num = ((Capture_Next_Config_T)config).rest_pkt;
                        valid = Nu_RMModule_StopRxCaptureNext(cid, bid, pid, num) == 1;
                    }
                    break;

                case CmdID.RX_SDFR_SET:
                    {
                        if (config == null)
                            return false;

                        RMModule_RXCONFIGUE_SETSDFR_T setsdfr = (RMModule_RXCONFIGUE_SETSDFR_T)config;
                        valid = Nu_RMModule_RxConfiguration_SetSDFR(cid, bid, pid, setsdfr) == 1;
                    }
                    break;

                case CmdID.NIC_SEND:
                    {
                        if (config == null)
                            return false;

                        RMModule_NICMODESEND_T nicsend = (RMModule_NICMODESEND_T)config;
                        valid = Nu_RMModule_NICModeSend(cid, bid, pid, nicsend) == 1;
                    }
                    break;
                case CmdID.NIC_FAST_SEND:
                    {
                        if (config == null)
                            return false;

                        RMModule_NICMODESEND_T nicsend = (RMModule_NICMODESEND_T)config;
                        valid = Nu_RMModule_NICModeFastSend(cid, bid, pid, nicsend) == 1;
                    }
                    break;
                // Uses the same stop-at-first-zero loop as ADD_ENTRY_ALL, with one LRPG entry per
                // call; an empty array reports true.
                case CmdID.NIC_LRPG_ENTRY:
                    {
                        if (config == null)
                            return false;

                        RMModule_NICMOD_LRPG_ENTRY_T[] lrpg_entrys = (RMModule_NICMOD_LRPG_ENTRY_T[])config;

                        valid = true;
                        for (int i = 0; i < lrpg_entrys.Length; i++)
                        {
                            RMModule_NICMOD_LRPG_ENTRY_T lrpg_entry = lrpg_entrys[i];
                            if (Nu_RMModule_NICModeLRPGEntry(cid, bid, pid, lrpg_entry) == 0)
                            {
                                valid = false;
                                break;
                            }
                        }
                    }
                    break;

                case CmdID.NIC_LRPG_START_TX:
                    {
                        if (config == null)
                            return false;

                        RMModule_NICMOD_LRPG_ENTRYMAP_T lrpg_start_tx = (RMModule_NICMOD_LRPG_ENTRYMAP_T)config;
                        valid = Nu_RMModule_NICModeLRPGStartTx(cid, bid, pid, lrpg_start_tx) == 1;
                    }
                    break;

                case CmdID.NIC_LRPG_STOP_TX:
                    {
                        if (config == null)
                            return false;

                        RMModule_NICMOD_LRPG_ENTRYMAP_T lrpg_stop_tx = (RMModule_NICMOD_LRPG_ENTRYMAP_T)config;
                        valid = Nu_RMModule_NICModeLRPGStopTx(cid, bid, pid, lrpg_stop_tx) == 1;
                    }
                    break;

                case CmdID.NIC_LRPG_CLEAR_CNT:
                    {
                        if (config == null)
                            return false;

                        RMModule_NICMOD_LRPG_ENTRYMAP_T lrpg_clear_cnt = (RMModule_NICMOD_LRPG_ENTRYMAP_T)config;
                        valid = Nu_RMModule_NICModeLRPGClearCounter(cid, bid, pid, lrpg_clear_cnt) == 1;
                    }
                    break;

                case CmdID.NIC_LRPG_START_CNT:
                    {
                        if (config == null)
                            return false;

                        // config must be a boxed UInt16. Unboxing a boxed int or any other numeric
                        // type throws InvalidCastException, even when the value would fit.
                        UInt16 interval = (UInt16)config;
                        valid = Nu_RMModule_NICModeLRPGStartCounter(cid, bid, pid, interval) == 1;
                    }
                    break;

                case CmdID.NIC_LRPG_STOP_CNT:
                    valid = Nu_RMModule_NICModeLRPGStopCounter(cid, bid, pid) == 1;
                    break;

                case CmdID.NIC_SET:
                    {
                        if (config == null)
                            return false;

                        RMModule_NICMODESET_T nicset = (RMModule_NICMODESET_T)config;
                        valid = Nu_RMModule_NICModeSet(cid, bid, pid, nicset) == 1;
                    }
                    break;

                // Groups the addresses into batches of at most 30 and makes one MultiReadPhy call
                // per batch, stopping at the first call that returns 0.
                case CmdID.MULTI_READ_PHY:
                    {
                        if (config == null)
                            return false;

                        RMModule_READPHY_ADDR_T[] readphys = (RMModule_READPHY_ADDR_T[])config;

                        valid = true;

                        // One structure is reused for every batch; only addr and addr_num change
                        // between calls.
                        RMModule_MultiREADPHY_T multi_readphy = new RMModule_MultiREADPHY_T();
                        multi_readphy.chasid = cid;
                        multi_readphy.boardid = bid;
                        multi_readphy.portid = pid;
                        multi_readphy.addr = new RMModule_READPHY_ADDR_T[30];
                        for (int i = 0; i < readphys.Length; i++)
                        {
                            // addr_num counts the entries in the current batch and runs from 1 to
                            // 30.
                            multi_readphy.addr_num = (byte)((i % 30) + 1);

                            multi_readphy.addr[i % 30] = readphys[i];


                            // Sends when the batch is full or the input is used up. Example with
                            // 65 addresses: i = 29 and i = 59 send full batches of 30, and i = 64
                            // sends the last 5. An empty array makes no call and reports true.
                            if (((multi_readphy.addr_num % 30) == 0) ||
                                (i == readphys.Length - 1))
                            {
                                if (Nu_RMModule_MultiReadPhy(cid, bid, pid, multi_readphy) == 0)
                                {
                                    valid = false;
                                    break;
                                }
                                // Each following batch starts with a fresh array, so a short final
                                // batch carries no entries left over from the one before.
                                multi_readphy.addr = new RMModule_READPHY_ADDR_T[30];
                            }
                        }
                    }
                    break;

                // Writes each PHY setting with its own call, in order, and stops at the first call
                // that returns 0.
                case CmdID.MULTI_WRITE_PHY:
                    {
                        if (config == null)
                            return false;

                        RMModule_WRITEPHY_T[] writephys = (RMModule_WRITEPHY_T[])config;

                        valid = true;
                        for (int i = 0; i < writephys.Length; i++)
                        {
                            RMModule_WRITEPHY_T writephy = writephys[i];
                            if (Nu_RMModule_WritePhy(cid, bid, pid, writephy) == 0)
                            {
                                valid = false;
                                break;
                            }
                        }
                    }
                    break;

                case CmdID.TAP_CONFIG:
                    {
                        if (config == null)
                            return false;

                        RMModule_TAP_CONFIG_T tap_cfg = (RMModule_TAP_CONFIG_T)config;
                        valid = Nu_RMModule_TAP_Config(cid, bid, pid, tap_cfg) == 1;
                    }
                    break;
                // The delay runs inside handleCommand. On the synchronous path it therefore also
                // holds lock_obj, and on the queued path it holds up every command behind it.
                case CmdID.READ_PHY_BRIEF:
                    SysFunction.Delay(100);
                    valid = Nu_RMModule_ReadPHY_Brief(cid, bid, pid) == 1;
                    break;
                #endregion
            }
            // Logs the outcome with the sequence number, so each run can be matched to its Send or
            // Append Cmd log line.
            LogFile.WriteLog(String.Format("Send {0} ({1},{2},{3}), sequence = {4},result={5}", cmd.ToString(), cid, bid, pid, sequence, valid.ToString()));
            return valid;
        }

        /// <summary>
        /// Control cards use the XMS read with chip id 0, and other cards use the RM read; success
        /// is a return of 1.
        /// </summary>
        public bool ReadEeprom(UInt16 cid, byte bid, byte pid, bool is_ctrl_card)
        {
            bool ret = false;
            if (is_ctrl_card)
                ret = Nu_XMSModule_93C56_Read(cid, bid, pid, 0) == 1;
            else
                ret = Nu_RMModule_93C56_Read(cid, bid, pid) == 1;

            return ret;
        }

        /// <summary>
        /// Takes a byte[] of exactly 256 bytes and returns false for null or any other length; an
        /// object that is not a byte[] throws InvalidCastException at the cast. The bytes become
        /// 128 16-bit words, staged one at a time with SetData at word offsets 0 to 127. Only the
        /// final Write call decides the result, because the SetData return values are not checked.
        /// </summary>
        public bool WriteEeprom(UInt16 cid, byte bid, byte pid, object data, bool is_ctrl_card)
        {
            if (data == null)
                return false;

            int max_length = 128;
            byte[] input = (byte[])data;

            if (input == null)
                return false;
            if (input.Length != 256)
                return false;

            bool ret = false;
            if (is_ctrl_card)
            {
                for (byte i = 0; i < max_length; i++)
                {
                    // ToUInt16 reads in host order and the swap reverses it, so on a little-endian
                    // host the first byte of each pair becomes the high byte. Example: bytes 12 34
                    // read as 0x3412 and swap to 0x1234.
                    UInt16 val = BitConverter.ToUInt16(input, i * 2);
                    val = Helper_Endian.SwapUInt16(val);
                    Nu_XMSModule_93C56_SetData(cid, bid, pid, i, val);
                }
                // Control-card write: chip id 0, start offset 0, and a length of 128 words.
                ret = Nu_XMSModule_93C56_Write(cid, bid, pid, 0, 0, (byte)max_length) == 1;
            }
            else
            {
                for (byte i = 0; i < max_length; i++)
                {
                    UInt16 val = BitConverter.ToUInt16(input, i * 2);
                    val = Helper_Endian.SwapUInt16(val);
                    Nu_RMModule_93C56_SetData(cid, bid, pid, i, val);
                }
                // Write used for every other card: start offset 0 and a length of 128 words, with
                // no chip id.
                ret = Nu_RMModule_93C56_Write(cid, bid, pid, 0, (byte)max_length) == 1;
            }

            return ret;
        }
        
        /// <summary> 
        /// Send test command 
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="sync_send"></param>
        /// <param name="config"></param>
        public override bool Send(CmdID cmd, bool sync_send = true, object config = null)
        {
            // Delegates with UInt16.MaxValue and 255 as the address fields and 255 as the card
            // type. The system cases in handleCommand use the address only in their log lines.
            return Send(UInt16.MaxValue, Byte.MaxValue, Byte.MaxValue, 255, cmd, sync_send, config);
        }

        /// <summary> 
        /// Send test command 
        /// </summary>
        /// <param name="card_type"></param>
        /// <param name="cid"></param>
        /// <param name="bid"></param>
        /// <param name="pid"></param>
        /// <param name="cmd"></param>
        /// <param name="sync_send"></param>
        /// <param name="config"></param>
        public override bool Send(UInt16 cid, byte bid, byte pid, int card_type, CmdID cmd, bool sync_send = true, object config = null)
        {
            // The lock also covers the synchronous call, so a slow hardware call blocks every
            // other Send until it returns. The worker thread calls handleCommand without this
            // lock, so a synchronous command can run while a queued one is in progress.
            lock (lock_obj)
            {
                if (sync_send)
                {
                    // The result of handleCommand is dropped. Send returns true for a synchronous
                    // command whether or not it succeeded, and the outcome appears only in the
                    // log.
                    handleCommand(cid, bid, pid, cmd, sequence, config, card_type);
                }
                else
                {
                    // After Release has closed the queue, Add would throw
                    // InvalidOperationException, so new queued commands are refused with false
                    // instead.
                    if (blocking_collection_cmds.IsAddingCompleted)
                        return false;

                    CommandData cd = new CommandData();
                    cd.cmd_id = cmd;
                    // The command keeps the sequence it gets now, even if the worker runs it much
                    // later.
                    cd.sequence = sequence;
                    cd.cid = cid;
                    cd.bid = bid;
                    cd.pid = pid;
                    cd.card_type = card_type;
                    cd.config = config;

                    // Count is read before Add, so the logged number does not include this
                    // command.
                    LogFile.WriteLog(String.Format("Append Cmd {0} ({1},{2},{3}), cmd_num_in_the_que = {4}，sequence = {5}", cmd.ToString(), cid, bid, pid, blocking_collection_cmds.Count, sequence));

                    blocking_collection_cmds.Add(cd);
                }
                // Wraps 65535 to 0 for every command, LOG_CONFIG included. Otherwise LOG_CONFIG
                // leaves the number unchanged, so the next command reuses it. Example: the command
                // that follows one sent at 65535 gets 0.
                if (sequence == UInt16.MaxValue)
                    sequence = 0;
                else if (cmd != CmdID.LOG_CONFIG)
                    sequence++;
            }


            return true;
        }

        /// <summary>
        /// Runs on the thread that Init starts. GetConsumingEnumerable blocks while the queue is
        /// empty and hands out commands in FIFO order; each one runs through handleCommand with its
        /// stored arguments, and its result is not kept.
        /// </summary>
        void Send_Command_Thread()
        {
            foreach (var cmd_data in blocking_collection_cmds.GetConsumingEnumerable())
            {
                handleCommand(cmd_data.cid, cmd_data.bid, cmd_data.pid,
                    cmd_data.cmd_id, cmd_data.sequence, cmd_data.config, cmd_data.card_type);
                // After CompleteAdding, the loop stops as soon as the current command finishes, so
                // commands still waiting in the queue at that moment are never run.
                if (blocking_collection_cmds.IsAddingCompleted)
                    break;
            }
            // Tells Release that the worker has left the loop. This is the only place thread_event
            // is set.
            thread_event.Set();
        }

        /// <summary>
        /// Reports 0 once the queue is closed, even if commands are still in it. Otherwise the
        /// count leaves out a command the worker has already taken and is running.
        /// </summary>
        public override int CmdNumberWaitingToBeSend()
        {
            if (blocking_collection_cmds.IsAddingCompleted)
                return 0;

            return blocking_collection_cmds.Count;
        }

        /// <summary> 
        /// Release 
        /// </summary>
        public override void Release()
        {
            // IsAddingCompleted becomes true once the queue is closed, so a second call finds it
            // true and returns without waiting.
            if (blocking_collection_cmds.IsAddingCompleted == false)
            {
                // After this, Send refuses queued commands, and the worker leaves its loop after
                // its current command.
                blocking_collection_cmds.CompleteAdding();
                // Blocks until the worker has exited. thread_event is created only in Init, so
                // Init must have run first.
                thread_event.WaitOne();
            }
        }
        #endregion

        #region Simulation
        /// <summary>
        /// Empty here, like the behavior of every Nu_* method below: each is virtual and returns 0
        /// where it returns a value, so subclasses override them to give handleCommand real
        /// results. The default arguments match the values Init passes.
        /// </summary>
        public virtual void Nu_SYS_Init(Nu_SYS_API.usr_rxpkt_handler rx_handler, byte ap_type = 255, uint rx_pkt_buffer_size = 5242880)
        { }

        /// <summary>
        /// With this stub, CONN_SERVER logs a failed connection with error code 0.
        /// </summary>
        public virtual UInt32 Nu_SYS_ConnectToServer(String server_addr) { return 0; }
        public virtual UInt16 Nu_SYS_TerminateProcess() { return 0; }
        /// <summary>
        /// Returning 0 makes GET_CLIENT_NUM report false unless a subclass overrides this.
        /// </summary>
        public virtual byte Nu_SYS_QueryNumOfClient() { return 0; }
        public virtual UInt16 Nu_SYS_TerminateServer() { return 0; }

        #region Port Status
        /// <summary>
        /// The port-status calls receive the whole structure passed to the lock and unlock cases.
        /// </summary>
        public virtual UInt16 Nu_LockPortStatus(BM_SETUPPORTSTATUS_T status) { return 0; }

        public virtual UInt16 Nu_ForceLockPortStatus(BM_SETUPPORTSTATUS_T status) { return 0; }

        public virtual UInt16 Nu_UnLockPortStatus(BM_SETUPPORTSTATUS_T status) { return 0; }

        public virtual UInt16 Nu_ForceUnLockPortStatus(BM_SETUPPORTSTATUS_T status) { return 0; }
        #endregion

        #region TxPacket Module
        public virtual UInt16 Nu_RMModule_MediaTypeChange(UInt16 chasid, byte boardid, byte portid, RMModule_MEDIATYPE_T media, byte mediamode)
        { return 0; }

        public virtual UInt16 Nu_RMModule_MediaType(UInt16 chasid, byte boardid, byte portid, UInt16 mtype, byte mediamode)
        { return 0; }

        public virtual UInt16 Nu_RMModule_PortConfig(UInt16 chasid, byte boardid, byte portid, RMModule_PORTCONFIG_T portconfig)
        { return 0; }

        /// <summary>
        /// Returning 0 here makes ADD_ENTRY_ALL stop after its first entry and report false.
        /// </summary>
        public virtual UInt16 Nu_RMModule_FillTxPkt_AddEntry(UInt16 chasid, byte boardid, byte portid, RMModule_FILLTXPKT_ADDENTRY_T add_entry)
        { return 0; }

        /// <summary>
        /// Takes the entry by ref, matching the ADD_ENTRY_EX cases, which pass their local
        /// variable.
        /// </summary>
        public virtual UInt16 Nu_RMModule_FillTxPkt_AddEntryEx(UInt16 chasid, byte boardid, byte portid, ref RMModule_FILLTXPKT_ADDENTRY_EX_T add_entry)
        { return 0; }

        public virtual UInt16 Nu_RMModule_FillTxPkt_TxConfig(UInt16 chasid, byte boardid, byte portid, RMModule_FILLTXPKT_TXCONFIG_T tx_config)
        { return 0; }

        public virtual UInt16 Nu_RMModule_FillTxPkt_CreditControl(UInt16 chasid, byte boardid, byte portid, RMModule_FILLTXPKT_CREDITCONTROL_T credit_ctrl)
        { return 0; }

        public virtual UInt16 Nu_RMModule_FillTxPkt_ModifyEntry(UInt16 chasid, byte boardid, byte portid, RMModule_FILLTXPKT_MODIFYENTRY_T modify_entry)
        { return 0; }
        #endregion

        #region Transmit Module
        public virtual UInt16 Nu_RMModule_StartTxPkt(UInt16 chasid, byte boardid, byte portid, RMModule_STARTTXPKT_T start_tx)
        { return 0; }

        public virtual UInt16 Nu_RMModule_StartIMIXTxPkt(UInt16 chasid, byte boardid, byte portid, RMModule_STARTIMIXTXPKT_T start_imixtx)
        { return 0; }

        public virtual UInt16 Nu_RMModule_StopTxPkt(UInt16 chasid, byte boardid, byte portid)
        { return 0; }

        public virtual UInt16 Nu_RMModule_PauseTxPkt(UInt16 chasid, byte boardid, byte portid)
        { return 0; }

        public virtual UInt16 Nu_RMModule_ResumeTxPkt(UInt16 chasid, byte boardid, byte portid)
        { return 0; }
        #endregion

        #region Receiver Module
        public virtual UInt16 Nu_RMModule_StopRxCapture(UInt16 chasid, byte boardid, byte portid)
        { return 0; }

        public virtual UInt16 Nu_RMModule_StopRxCaptureNext(UInt16 chasid, byte boardid, byte portid, UInt32 num)
        { return 0; }

        public virtual UInt16 Nu_RMModule_StopRxCaptureLatest(UInt16 chasid, byte boardid, byte portid)
        { return 0; }
        #endregion

        #region Statistic Counter
        /// <summary>
        /// handleCommand calls this for CNT_START with t_interval 1 and mode 0.
        /// </summary>
        public virtual UInt16 Nu_RMModule_StartCounterStatistics(UInt16 chasid, byte boardid, byte portid, UInt16 t_interval, byte mode)
        { return 0; }

        public virtual UInt16 Nu_RMModule_StopCounterStatistics(UInt16 chasid, byte boardid, byte portid)
        { return 0; }

        public virtual UInt16 Nu_RMModule_ReadCounterStatistics(UInt16 chasid, byte boardid, byte portid, byte mode)
        { return 0; }

        public virtual UInt16 Nu_RMModule_ClearCounterStatistics(UInt16 chasid, byte boardid, byte portid)
        { return 0; }
        #endregion

        public virtual UInt16 Nu_RMModule_DownLoadFW(UInt16 chasid, byte boardid, byte portid, RMModule_DOWNLOADFW_T firmware)
        { return 0; }

        public virtual UInt16 Nu_RMModule_LinkStatus(UInt16 chasid, byte boardid, byte portid)
        { return 0; }

        public virtual UInt16 Nu_RMModule_BoardStatus(UInt16 chasid, byte boardid, byte portid)
        { return 0; }

        public virtual UInt16 Nu_RMModule_WritePhy(UInt16 chasid, byte boardid, byte portid, RMModule_WRITEPHY_T phy)
        { return 0; }

        public virtual UInt16 Nu_RMModule_ReadPhy(UInt16 chasid, byte boardid, byte portid, RMModule_READPHY_T readphy)
        { return 0; }

        /// <summary>
        /// Called once per batch of up to 30 addresses from MULTI_READ_PHY; addr_num tells how many
        /// entries of addr are filled.
        /// </summary>
        public virtual UInt16 Nu_RMModule_MultiReadPhy(UInt16 chasid, byte boardid, byte portid, RMModule_MultiREADPHY_T readphy)
        { return 0; }

        public virtual UInt16 Nu_RMModule_Ping(UInt16 chasid, byte boardid, byte portid, RMModule_PING_T ping)
        { return 0; }

        public virtual UInt16 Nu_RMModule_Ping_Send(UInt16 chasid, byte boardid, byte portid)
        { return 0; }

        public virtual UInt16 Nu_RMModule_Ping_Stop(UInt16 chasid, byte boardid, byte portid)
        { return 0; }

        public virtual UInt16 Nu_RMModule_Pingv6(UInt16 chasid, byte boardid, byte portid, RMModule_PINGv6_T ping)
        { return 0; }

        public virtual UInt16 Nu_RMModule_Pingv6_Send(UInt16 chasid, byte boardid, byte portid)
        { return 0; }

        public virtual UInt16 Nu_RMModule_Pingv6_Stop(UInt16 chasid, byte boardid, byte portid)
        { return 0; }

        public virtual UInt16 Nu_RMModule_MultiPing(UInt16 chasid, byte boardid, byte portid, RMModule_MULTIPING_T multiping)
        { return 0; }

        public virtual UInt16 Nu_RMModule_MultiPingv6(UInt16 chasid, byte boardid, byte portid, RMModule_MULTIPINGv6_T multipingv6)
        { return 0; }

        public virtual UInt16 Nu_RMModule_MultiPing_Send(UInt16 chasid, byte boardid, byte portid, RMModule_MULTIPINGTYPE_T pingsend)
        { return 0; }

        public virtual UInt16 Nu_RMModule_MultiPing_Stop(UInt16 chasid, byte boardid, byte portid, RMModule_MULTIPINGTYPE_T pingstop)
        { return 0; }

        public virtual UInt16 Nu_RMModule_MultiPingv6_Send(UInt16 chasid, byte boardid, byte portid, RMModule_MULTIPINGTYPE_T pingsend)
        { return 0; }

        public virtual UInt16 Nu_RMModule_MultiPingv6_Stop(UInt16 chasid, byte boardid, byte portid, RMModule_MULTIPINGTYPE_T pingstop)
        { return 0; }

        public virtual UInt16 Nu_RMModule_DBGWrite(UInt16 chasid, byte boardid, byte portid, RMModule_DBGWRITE_T dbgwr)
        { return 0; }

        public virtual UInt16 Nu_RMModule_MultiDBGWrite(UInt16 chasid, byte boardid, byte portid, RMModule_MultiDBGWRITE_T dbgwr)
        { return 0; }

        /// <summary>
        /// Receives the four-byte, byte-swapped address built by the DBG_READ_VCXO and DBG_READ_CAP
        /// cases.
        /// </summary>
        public virtual UInt16 Nu_RMModule_DBGRead(UInt16 chasid, byte boardid, byte portid, RMModule_DBGREADCFG_T dbg)
        { return 0; }

        public virtual UInt16 Nu_RMModule_DBGRead2(UInt16 chasid, byte boardid, byte portid)
        { return 0; }

        public virtual UInt16 Nu_RMModule_MultiDBGRead(UInt16 chasid, byte boardid, byte portid, RMModule_MultiDBGREADCFG_T dbg)
        { return 0; }

        public virtual UInt16 Nu_RMModule_GetGroup(UInt16 chasid, byte boardid, byte portid)
        { return 0; }

        public virtual UInt16 Nu_RMModule_SetGroup(UInt16 chasid, byte boardid, byte portid, RMModule_SETGROUP_T setgroup)
        { return 0; }

        public virtual UInt16 Nu_RMModule_ClearTimeStampID(UInt16 chasid, byte boardid, byte portid)
        { return 0; }

        public virtual UInt16 Nu_RMModule_SetRxXTrailer(UInt16 chasid, byte boardid, byte portid, RMModule_SETRXXTRAILER_T xtrailer)
        { return 0; }

        public virtual UInt16 Nu_RMModule_SetLoopBack(UInt16 chasid, byte boardid, byte portid, RMModule_SETLOOPBACK_T loopback)
        { return 0; }

        /// <summary>
        /// Called only when node_number is nonzero; otherwise SET_AUTO_ARP calls the stop method
        /// instead.
        /// </summary>
        public virtual UInt16 Nu_RMModule_StartAutoARPReply(UInt16 chasid, byte boardid, byte portid, RMModule_STARTAUTOARPREPLY_NEW_T arp)
        { return 0; }

        public virtual UInt16 Nu_RMModule_StartAutoARPReply_old(UInt16 chasid, byte boardid, byte portid, RMModule_STARTAUTOARPREPLY_T arp)
        { return 0; }

        public virtual UInt16 Nu_RMModule_StopAutoARPReply(UInt16 chasid, byte boardid, byte portid)
        { return 0; }

        public virtual UInt16 Nu_RMModule_ClearARPTable(UInt16 chasid, byte boardid, byte portid)
        { return 0; }

        public virtual UInt16 Nu_RMModule_ClearNDPTable(UInt16 chasid, byte boardid, byte portid)
        { return 0; }

        public virtual UInt16 Nu_RMModule_DownLoadFPGA(UInt16 chasid, byte boardid, byte portid, RMModule_DOWNLOADFPGA_T fpga)
        { return 0; }

        #region 2010-7-9, for RFC-2544
        public virtual UInt16 Nu_RMModule_NICModeSet(UInt16 chasid, byte boardid, byte portid, RMModule_NICMODESET_T nicmodeset)
        { return 0; }

        public virtual UInt16 Nu_RMModule_NICModeSend(UInt16 chasid, byte boardid, byte portid, RMModule_NICMODESEND_T nicmodesend)
        { return 0; }

        public virtual UInt16 Nu_RMModule_NICModeFastSend(UInt16 chasid, byte boardid, byte portid, RMModule_NICMODESEND_T nicmodesend)
        { return 0; }

        public virtual UInt16 Nu_RMModule_NICModifySend(UInt16 chasid, byte boardid, byte portid, RMModule_NICMODIFYSEND_T nicmodifysend)
        { return 0; }

        public virtual UInt16 Nu_RMModule_NICModePGSend(UInt16 chasid, byte boardid, byte portid, RMModule_NICMODEPGSEND_T nicmodepgsend)
        { return 0; }

        public virtual UInt16 Nu_RMModule_NICModeStopSend(UInt16 chasid, byte boardid, byte portid)
        { return 0; }
        public virtual UInt16 Nu_RMModule_NICModeSetTimestampCaptureNo(UInt16 chasid, byte boardid, byte portid, UInt32 timetstampNo)
        { return 0; }
        public virtual UInt16 Nu_RMModule_NICModeGetTimestampCap(UInt16 chasid, byte boardid, byte portid)
        { return 0; }

        /// <summary>
        /// Called once per entry by NIC_LRPG_ENTRY, and a 0 from it ends that loop.
        /// </summary>
        public virtual UInt16 Nu_RMModule_NICModeLRPGEntry(UInt16 chasid, byte boardid, byte portid, RMModule_NICMOD_LRPG_ENTRY_T lrpg_entry)
        { return 0; }

        public virtual UInt16 Nu_RMModule_NICModeLRPGStartTx(UInt16 chasid, byte boardid, byte portid, RMModule_NICMOD_LRPG_ENTRYMAP_T lrpg_ctrl)
        { return 0; }

        public virtual UInt16 Nu_RMModule_NICModeLRPGStopTx(UInt16 chasid, byte boardid, byte portid, RMModule_NICMOD_LRPG_ENTRYMAP_T lrpg_ctrl)
        { return 0; }

        /// <summary>
        /// interval arrives unboxed from a UInt16 config in NIC_LRPG_START_CNT.
        /// </summary>
        public virtual UInt16 Nu_RMModule_NICModeLRPGStartCounter(UInt16 chasid, byte boardid, byte portid, UInt16 interval)
        { return 0; }

        public virtual UInt16 Nu_RMModule_NICModeLRPGStopCounter(UInt16 chasid, byte boardid, byte portid)
        { return 0; }

        public virtual UInt16 Nu_RMModule_NICModeLRPGClearCounter(UInt16 chasid, byte boardid, byte portid, RMModule_NICMOD_LRPG_ENTRYMAP_T lrpg_ctrl)
        { return 0; }

        public virtual UInt16 Nu_RMModule_SetStreamCounter(UInt16 chasid, byte boardid, byte portid, RMModule_SETSTREAMCOUNTER_T stream)
        { return 0; }

        /// <summary>
        /// SCNT_START calls this with a t_interval of 2.
        /// </summary>
        public virtual UInt16 Nu_RMModule_StartStreamCounter(UInt16 chasid, byte boardid, byte portid, UInt16 t_interval)
        { return 0; }

        public virtual UInt16 Nu_RMModule_StopStreamCounter(UInt16 chasid, byte boardid, byte portid)
        { return 0; }

        public virtual UInt16 Nu_RMModule_ReadStreamCounter(UInt16 chasid, byte boardid, byte portid)
        { return 0; }

		public virtual UInt16 Nu_RMModule_ClearAllStreamCounter(UInt16 chasid, byte boardid, byte portid)
		{ return 0; }

		public virtual UInt16 Nu_RMModule_ClearTxStreamCounter(UInt16 chasid, byte boardid, byte portid)
		{ return 0; }

		public virtual UInt16 Nu_RMModule_ClearRx0StreamCounter(UInt16 chasid, byte boardid, byte portid)
		{ return 0; }

		public virtual UInt16 Nu_RMModule_ClearRx1StreamCounter(UInt16 chasid, byte boardid, byte portid)
		{ return 0; }

		public virtual UInt16 Nu_RMModule_ClearLatencyStreamCounter(UInt16 chasid, byte boardid, byte portid)
		{ return 0; }

		

        public virtual UInt16 Nu_RMModule_RxConfiguration_SetSDFR(UInt16 chasid, byte boardid, byte portid, RMModule_RXCONFIGUE_SETSDFR_T rxconfigure_setsdfr)
        { return 0; }

        public virtual UInt16 Nu_RMModule_SetBERTReceivedCheck(UInt16 chasid, byte boardid, byte portid, RMModule_SETRXBERT_T rxbert)
        { return 0; }

        public virtual UInt16 Nu_RMModule_StartRxCapture(UInt16 chasid, byte boardid, byte portid, RMModule_RXOP_T rxop)
        { return 0; }
        #endregion

        #region 2011-8-8, for avoid simultaneously tx operation
        public virtual UInt16 Nu_RMModule_CheckTxEnd(UInt16 chasid, byte boardid, byte portid, UInt32 t_interval)
        { return 0; }
        #endregion

        #region 2013-4-22, for internal use
        public virtual UInt16 Nu_RMModule_93C56_ShowData()
        { return 0; }

        public virtual UInt16 Nu_RMModule_93C56_Read(UInt16 chasid, byte boardid, byte portid)
        { return 0; }

        public virtual UInt16 Nu_RMModule_93C56_Write(UInt16 chasid, byte boardid, byte portid, byte addr_offset, byte length)
        { return 0; }

        /// <summary>
        /// WriteEeprom calls this 128 times, once per word at offsets 0 to 127, before a single
        /// Write with offset 0 and length 128.
        /// </summary>
        public virtual UInt16 Nu_RMModule_93C56_SetData(UInt16 chasid, byte boardid, byte portid,
            byte addr_offset, UInt16 Data)
        { return 0; }

        public virtual UInt16 Nu_RMModule_LLDP_Config(UInt16 chasid, byte boardid, byte portid, RMModule_LLDPCONFIG_T tx_config)
        { return 0; }

        public virtual UInt16 Nu_RMModule_LLDP_Send(UInt16 chasid, byte boardid, byte portid, UInt32 number, UInt32 delay)
        { return 0; }

        public virtual UInt16 Nu_RMModule_LLDP_Stop(UInt16 chasid, byte boardid, byte portid)
        { return 0; }

        public virtual UInt16 Nu_RMModule_IGMP_Send(UInt16 chasid, byte boardid, byte portid, RMModule_IGMP_START_T igmpstart)
        { return 0; }

        public virtual UInt16 Nu_RMModule_IGMP_Stop(UInt16 chasid, byte boardid, byte portid)
        { return 0; }

        public virtual UInt16 Nu_RMModule_UDP_Send(UInt16 chasid, byte boardid, byte portid, RMModule_UDP_START_T udpstart)
        { return 0; }

        public virtual UInt16 Nu_RMModule_UDP_Stop(UInt16 chasid, byte boardid, byte portid)
        { return 0; }

        public virtual UInt16 Nu_RMModule_DHCP_Config(UInt16 chasid, byte boardid, byte portid, RMModule_DHCPCONFIG_T dhcpconfig)
        { return 0; }

        public virtual UInt16 Nu_RMModule_DHCP_Discover(UInt16 chasid, byte boardid, byte portid, RMModule_DHCPDISCOVER_T dhcpdiscover)
        { return 0; }
        public virtual UInt16 Nu_RMModule_DHCP_Release(UInt16 chasid, byte boardid, byte portid, RMModule_DHCPNORMAL_T dhcpnormal)
        { return 0; }
        public virtual UInt16 Nu_RMModule_DHCP_Renew(UInt16 chasid, byte boardid, byte portid, RMModule_DHCPNORMAL_T dhcpnormal)
        { return 0; }
        public virtual UInt16 Nu_RMModule_DHCP_Inform(UInt16 chasid, byte boardid, byte portid, RMModule_DHCPNORMAL_T dhcpnormal)
        { return 0; }
        public virtual UInt16 Nu_RMModule_DHCP_Stop(UInt16 chasid, byte boardid, byte portid)
        { return 0; }

        public virtual UInt16 Nu_RMModule_SetFiberOrCopprtMedia(UInt16 FiberOrCopper)
        { return 0; }
        public virtual UInt16 Nu_RMModule_Set_OSC_Clock(UInt16 chasid, byte boardid, byte portid, RMModule_OSC_CLOCK_T cfg)
        { return 0; }

        public virtual UInt16 Nu_RMModule_TAP_Config(UInt16 chasid, byte boardid, byte portid, RMModule_TAP_CONFIG_T tap_cfg)
        { return 0; }

        public virtual UInt16 Nu_RMModule_ReadPHY_Brief(UInt16 chasid, byte boardid, byte portid)
        { return 0; }
        #endregion

        #region XMSModule
        /// <summary>
        /// These global-command calls receive the addressed port both as arguments and in the
        /// header of the structure built by PortsToGlobalCmd.
        /// </summary>
        public virtual UInt16 Nu_XMSModule_GlobalCmd_StartTx(UInt16 chasid, byte boardid, byte portid, XMSModule_GLOBALCMD_T global_cmd) { return 0; }
        public virtual UInt16 Nu_XMSModule_GlobalCmd_StopTx(UInt16 chasid, byte boardid, byte portid, XMSModule_GLOBALCMD_T global_cmd) { return 0; }
        public virtual UInt16 Nu_XMSModule_GlobalCmd_ClearTS(UInt16 chasid, byte boardid, byte portid, XMSModule_GLOBALCMD_T global_cmd) { return 0; }
        public virtual UInt16 Nu_XMSModule_GlobalCmd_PauseTx(UInt16 chasid, byte boardid, byte portid, XMSModule_GLOBALCMD_T global_cmd) { return 0; }
        public virtual UInt16 Nu_XMSModule_GlobalCmd_ResumeTx(UInt16 chasid, byte boardid, byte portid, XMSModule_GLOBALCMD_T global_cmd) { return 0; }
        /// <summary>
        /// ReadEeprom and WriteEeprom use these EEPROM calls for control cards, always with chip id
        /// 0.
        /// </summary>
        public virtual UInt16 Nu_XMSModule_93C56_Read(UInt16 chasid, byte boardid, byte portid, UInt16 chipid) { return 0; }
        public virtual UInt16 Nu_XMSModule_93C56_Write(UInt16 chasid, byte boardid, byte portid, UInt16 chipid, byte addr_offset, byte length) { return 0; }
        public virtual UInt16 Nu_XMSModule_93C56_SetData(UInt16 chasid, byte boardid, byte portid, byte addr_offset, UInt16 Data) { return 0; }
        #endregion
        #endregion

    }
}
