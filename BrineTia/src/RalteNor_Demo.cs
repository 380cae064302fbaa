/*
 * Simulates a chassis of test ports in software. Commands sent through Send are handled at once by
 * handleCommand, which updates per-port state and answers by writing binary reports into one
 * unmanaged buffer and passing it to the receive callback given to Init. Ports are built from demo
 * board lists set through the static setters and rebuilt on each server connect: control cards are
 * keyed by chassis, and other cards by chassis and then port uid. Work that repeats or is delayed,
 * such as counters, transmit progress, capture replay, pings and debug reads, is flagged on the
 * port and done by a one-second UI timer. Each tick advances transmit counters, derives receive
 * counters from each locked port's partner, sends the reports whose states are on, and keeps
 * ticking only while some port still needs work. Init must run before any command, since every
 * report is built in the buffer it allocates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CommonUse;
using System.Timers;
using System.Runtime.InteropServices;
using System.Net.NetworkInformation;
using static CommonUse.CommonUseEventArgs;

using System.Windows.Forms;

namespace BrineTia
{
    public class RalteNor_Demo : RalteNor
    {
        /// <summary>
        /// Largest length, in bytes, of one counter or stream report flush. reportStreamCounter
        /// splits its output so no single callback gets more than this, and Init allocates at least
        /// this much, or more when a capture report needs it.
        /// </summary>
        private const int BUFFER_SIZE = 16380;
        /// <summary>
        /// Unmanaged buffer allocated once in Init and reused by every report and acknowledgement.
        /// Each report rewrites its header and body here just before the callback runs, so a
        /// receiver must consume or copy the bytes before the next report is built. Nested reports
        /// sent from inside a callback overwrite the bytes the outer report was using.
        /// </summary>
        private IntPtr buff_intptr_;

        /// <summary>
        /// Per-port state of the simulation: the last configuration each command stored, the demo
        /// counter generators, capture bookkeeping, and flags that tell the timer which delayed
        /// replies are still owed. Commands in the outer class set these fields and OnTimer reads
        /// them on each tick, so the two sides meet only through this object.
        /// </summary>
        public class Port : CommonUse.PortBase
        {
            public enum MainCounterState { Stop, Start };
            public enum LrpgCounterState { Stop, Start};
            public enum StreamCounterState { Stop, Start };
            public enum CapState { Stop, Start };
            /// <summary>
            /// MyLock marks the ports this client holds. Only MyLock ports are advanced, paired and
            /// reported by the timer. A new port starts as UnLock, the first value of the enum.
            /// </summary>
            public enum PortLockStatus { UnLock, MyLock, OtherLock };

            /// <summary>
            /// Configurations stored by the matching commands so later reports can read or echo
            /// them. PORT_CONFIG, SET_AUTO_ARP, PING_SET and PING_V6_SET write their fields here,
            /// and the ping handlers read the ARP and ping settings back on the next tick.
            /// </summary>
            public RMModule_PORTCONFIG_T port_cfg;
            public RMModule_SETRXXTRAILER_T rx_xtrailer_cfg;
            public RMModule_SETRXBERT_T rx_bert_cfg;
            public RMModule_STARTAUTOARPREPLY_NEW_T arp_cfg;
            public RMModule_PING_T ping_cfg;
            public RMModule_PINGv6_T pingv6_cfg;
            /// <summary>
            /// Media type last set by MEDIATYPE, MEDIATYPE_CHANGE or the connect defaults.
            /// LINK_STATUS replays it, together with media_mode, as a link status report.
            /// </summary>
            public RMModule_MEDIATYPE_T media_cfg;
            /// <summary>
            /// Media mode stored next to media_cfg. The media commands copy the same value into the
            /// three demo counter objects so all of them hold one mode.
            /// </summary>
            public int media_mode;
            /// <summary>
            /// AddSubPort sets linkstatus to 1 on every sub port it creates.
            /// </summary>
            public RMModule_LINKSTATUSREPORT_T link_status;
            public RMModule_BOARDSTATUSREPORT_T board_status;
            public RMModule_EEPROMREPORT_T eeprom_report;

           
            /// <summary>
            /// Looked up again on every access from the card type, board id and port id, so a
            /// change to CardType or the ids shows up at once. It returns whatever
            /// AllPortsProperties has, which can be null for an unknown card type.
            /// </summary>
            public PortProperty Property { get { return AllPortsProperties.GetProperty(CardType, bid, pid); } }

            //Main Counter
            public HandleReport_MainCounter main_cnt_report = new HandleReport_MainCounter();
            //Main Counter Demo
            public DemoReport_MainCounter demo_cnt = new DemoReport_MainCounter();
            /// <summary>
            /// LRPG counter generator, initialised from the port properties in AddSubPort and
            /// called on every timer tick for locked ports.
            /// </summary>
            public DemoReport_LRPGCounter demo_lrpg_cnt = new DemoReport_LRPGCounter();


            //TxScnt Demo
            public DemoReport_TxScnt demo_txscnt = new DemoReport_TxScnt();
            //RxScnt Demo
            public DemoReport_RxScnt demo_rxscnt = new DemoReport_RxScnt();


            public HandleReport_MainCounter.Report counter;

            public GenericPktCaptured last_cap;
            /// <summary>
            /// Number of captured packets still to send. RX_CAP_STOP_NEXT sets it, and OnTimer
            /// copies it, resets it to 0 and hands the copy to handleCommand_Cap_Next on the next
            /// tick.
            /// </summary>
            public int cap_number;
            /// <summary>
            /// Capture settings from RX_CAP_START. Its jumbo mode selects the buffer size that
            /// CapMax returns.
            /// </summary>
            public RMModule_RXOP_T cap_cfg;
            // RxGoodpkt when the capture started; once it stops, the packets it captured.
            public ulong cap_rx;
            // The captured packets already posted.
            public int cap_sent;

            /// <summary>
            /// Capacity of the capture buffer for the current jumbo mode, as the card's capture
            /// properties give it. CapCount and the converted capture count both depend on it.
            /// </summary>
            public uint CapMax { get { return Property.Capture.GetMaxCapPacketNumber(cap_cfg.jumbo_mode); } }

            /// <summary>The packets received since the capture started, as many as its buffer mode holds.</summary>
            public uint CapCount()
            {
                // While capturing, the count is the receive packets since the start, and a counter
                // that fell below the baseline, as after a clear, counts as 0. After a stop,
                // cap_rx already holds the frozen count. For example, a baseline of 100, RxGoodpkt
                // of 250 and CapMax of 120 give min(150, 120) = 120, and a RxGoodpkt of 50 gives
                // 0.
                ulong rx = demo_cnt.counter.RxGoodpkt;
                return (uint)Math.Min(cap_state == CapState.Start ? rx - Math.Min(cap_rx, rx) : cap_rx, CapMax);
            }
  

            public ulong Speed;

            /// <summary>
            /// Start only between RX_CAP_START and RX_CAP_STOP. CapCount reads it to choose between
            /// the live count and the frozen count.
            /// </summary>
            public CapState cap_state;
            /// <summary>
            /// Set only by the group lock command. It decides which ports GetMyLockPorts returns
            /// and so which ports the timer works on.
            /// </summary>
            public PortLockStatus lock_status;
            /// <summary>
            /// Each of these three states is Start while its periodic report is wanted. OnTimer
            /// sends the report on each tick, and the timer's keep-running check also tests them.
            /// </summary>
            public MainCounterState counter_state;
            public LrpgCounterState lrpg_counter_state;
            public StreamCounterState stream_count_state;
            /// <summary>
            /// One-shot request flags. A command sets one, OnTimer sends the matching reply on its
            /// next tick and clears it, and SomePortsPerformTask keeps the timer running while any
            /// of them is set.
            /// </summary>
            public bool report_vcxo;
            public bool report_cap_num;
            public bool report_ping_ipv4;
            public bool report_ping_ipv6;


            /// <summary>
            /// Passes the same transmit configuration to the main, transmit-stream and
            /// receive-stream generators, so all three start from one setup.
            /// </summary>
            public void StartTx(RMModule_STARTTXPKT_T cfg)
            {
                demo_cnt.StartTx(cfg);
                demo_txscnt.StartTx(cfg);
                demo_rxscnt.StartTx(cfg);
            }
            /// <summary>
            /// Stops the three generators together. TX_STOP and the end-of-transmission path in
            /// OnTimer both call this, so the stream counters stop with the main counter.
            /// </summary>
            public void StopTx()
            {
                demo_cnt.StopTx();
                demo_txscnt.StopTx();
                demo_rxscnt.StopTx();
            }
            /// <summary>
            /// Pause and resume also reach all three generators, so the stream counters and the
            /// main counter stay in step across a pause.
            /// </summary>
            public void PauseTx()
            {
                demo_cnt.PauseTx();
                demo_txscnt.PauseTx();
                demo_rxscnt.PauseTx();
            }
            public void ResumeTx()
            {
                demo_cnt.ResumeTx();
                demo_txscnt.ResumeTx();
                demo_rxscnt.ResumeTx();
            }

            /// <summary>
            /// LRPG transmission is separate from the main transmit generators. Only the LRPG
            /// counter receives this entry map, and only the entries it names are started or
            /// stopped.
            /// </summary>
            public void StartLrpgTx(RMModule_NICMOD_LRPG_ENTRYMAP_T cfg)
            {
                demo_lrpg_cnt.StartTx(cfg);
            }

            public void StopLrpgTx(RMModule_NICMOD_LRPG_ENTRYMAP_T cfg)
            {
                demo_lrpg_cnt.StopTx(cfg);
            }
        }

        //Chassid(16b) boardid:portid(8b:8b) <--> Port
        public SortedDictionary<ushort, SortedDictionary<uint, Port>> Sub_Ports = new SortedDictionary<ushort, SortedDictionary<uint, Port>>();
        //Chassid(16) <--> Port
        public SortedDictionary<ushort, Port> Contrl_Ports = new SortedDictionary<ushort, Port>();


        //For demo only
        protected static List<Board> demo_cards;
        /// <summary>
        /// Optional EEPROM images. handleCommand_Read_EEPROM sends the first one matching the
        /// chassis and board instead of building one. Like demo_cards, the list is static and
        /// shared by every instance.
        /// </summary>
        protected static List<RMModule_EEPROMREPORT_T> demo_eeprom;
        /// <summary>
        /// Optional board status records. handleCommand_Board_Status sends the first one matching
        /// the chassis and board, swapped for the wire, instead of a generated one.
        /// </summary>
        protected static List<RMModule_BOARDSTATUSREPORT_T> demo_board_status;

        /// <summary>
        /// Source of the simulated VCXO readings, one per DBG_READ_VCXO request.
        /// </summary>
        private Random random_ = new Random();
        /// <summary>
        /// A Windows Forms timer raises Tick through the message loop of the thread that owns it,
        /// so OnTimer runs on the UI thread, one tick at a time.
        /// </summary>
        private System.Windows.Forms.Timer timer_ = new System.Windows.Forms.Timer();

        public event CommonUseEventArgs.EventHandler EventHandler;

        /// <summary>
        /// Receive callback set by Init. Every report passes it the shared buffer pointer and the
        /// number of valid bytes, and each send checks it for null first.
        /// </summary>
        private event Nu_SYS_API.usr_rxpkt_handler raltenor_rxkt_handler_;

        #region Init

        /// <summary>
        /// Fails when no receive handler is given. Otherwise it allocates the single shared buffer
        /// that every report is built in, so each report overwrites the one before.
        /// </summary>
        public override bool Init(Nu_SYS_API.usr_rxpkt_handler event_handler)
        {
            // Without a handler no report could be delivered, so Init refuses and leaves the
            // buffer unallocated.
            if (event_handler == null)
            {
                return false;
            }
            raltenor_rxkt_handler_ = event_handler;

            // The timer starts off. The first command that needs periodic or delayed work turns it
            // on through StartTimer.
            timer_.Enabled = false;
            timer_.Tick += new System.EventHandler(this.OnTimer);
            // One tick per second, so counters advance and delayed replies go out in one-second
            // steps.
            timer_.Interval = 1000;
            // A captured-packet report (its 16 KB frame buffer after the 20-byte header) is longer
            // than BUFFER_SIZE, which splits the counter reports.
            buff_intptr_ = Marshal.AllocHGlobal(Math.Max(BUFFER_SIZE, 20 + Marshal.SizeOf(typeof(RMModule_PKTCAPTURED_T))));
            return true;
        }

        /// <summary>
        /// The list is static, so the demo boards are shared by every instance. Each call replaces
        /// the previous list, and the new boards take effect on the next CreateDemoPorts, which a
        /// server connect runs.
        /// </summary>
        public static void SetDemoBoards(Board[] cards)
        {
            demo_cards = new List<Board>();
            demo_cards.AddRange(cards);
        }

        /// <summary>
        /// Replaces the whole static EEPROM list. Reads made after this use it at once, with no
        /// reconnect.
        /// </summary>
        public static void SetDemoEeprom(RMModule_EEPROMREPORT_T[] eeprom)
        {
            demo_eeprom = new List<RMModule_EEPROMREPORT_T>();
            demo_eeprom.AddRange(eeprom);
        }

        /// <summary>
        /// Replaces the whole static board status list. Later BOARD_STATUS commands use it at once.
        /// </summary>
        public static void SetDemoBoardStatus(RMModule_BOARDSTATUSREPORT_T[] board_status)
        {
            demo_board_status = new List<RMModule_BOARDSTATUSREPORT_T>();
            demo_board_status.AddRange(board_status);
        }

        /// <summary>
        /// Registers only one control port per chassis, always with port id 1. A second control
        /// card on the same chassis is ignored.
        /// </summary>
        public void AddChassidPort(ushort cid, byte bid, int card_type)
        {
            // CreateDemoPorts calls this only after it has found properties for the card, since
            // CardName below is read from those properties without a null check.
            if(Contrl_Ports.ContainsKey(cid))
            {
                return;
            }

            Port port = new Port();
            port.CardType = card_type;
            port.cid = cid;
            port.bid = bid;
            // The control port always uses port id 1, the same id used for the property lookup
            // below.
            port.pid = 1;
            port.CardName = AllPortsProperties.GetProperty(port.CardType, bid, 1).CardName;

            Contrl_Ports.Add(cid, port);
        }

        /// <summary>
        /// Creates every port of the board from its properties, with the link up. A board already
        /// added, or a card type with no properties, is skipped.
        /// </summary>
        public void AddSubPort(ushort cid, byte bid, int card_type)
        {
            // The per-chassis map is created the first time any board of that chassis is added.
            SortedDictionary<uint, Port> ports = null;
            if (!Sub_Ports.ContainsKey(cid))
            {
                ports = new SortedDictionary<uint, Port>();
                Sub_Ports.Add(cid, ports);
            }
            // Lookup of the map for this chassis, whether it was just created or already existed.
            ports = Sub_Ports[cid];
            // Only port 1 of the board is tested. If it is there, the whole board was added
            // earlier and nothing is done.
            uint uid = PortBase.encodeUid(cid, bid, 1);
            if (ports.ContainsKey(uid))
            {
                return;
            }

            // Properties are looked up for port 1 and then applied to every port of the board.
            PortProperty property = AllPortsProperties.GetProperty(card_type, bid, 1);
            if (property == null)
            {
                return;
            }
            // Port ids run from 1 to TotalPortNumber under the same chassis and board. For
            // example, a board with four ports gets ports 1, 2, 3 and 4, each with its own uid.
            for (byte portid = 1; portid <= property.TotalPortNumber; portid++)
            {
                Port port = new Port();
                uid = PortBase.encodeUid(cid, bid, portid);

                port.CardType = card_type;
                port.CardName = property.CardName;
                // Name overrides are copied only when the property asks for them. Otherwise the
                // port keeps the default names from PortBase.
                if (property.Custom_pidName)
                {
                    port.pidName = property.pidName;
                }
                if (property.Custom_PortTag)
                {
                    port.PortTag = property.PortTag;
                }
                if (property.Custom_PortName)
                {
                    port.PortName = property.PortName;
                }
                port.cid = cid;
                port.bid = bid;
                port.pid = portid;
                // New ports report an active link before any media command has been sent.
                port.link_status.linkstatus = 1;

                // The line rate unit is stored in the generator. OnTimer later passes it, from the
                // sending port, to the partner port's receive counter.
                port.demo_cnt.Line_Rate_Unit = property.Counter.Line_Rate_Unit;
                // The LRPG generator is set up from the same card properties, once per port.
                port.demo_lrpg_cnt.Init(property);

                ports.Add(uid, port);
            }
        }

        /// <summary>
        /// Does nothing until SetDemoBoards has been called. Otherwise it throws away all existing
        /// ports, with their locks and counters.
        /// </summary>
        public virtual void CreateDemoPorts()
        {
            // Nothing is cleared while no boards are set, so an earlier set of ports survives a
            // connect with no demo boards.
            if (demo_cards != null)
            {
                Contrl_Ports.Clear();
                Sub_Ports.Clear();

                for (int i = 0; i < demo_cards.Count; i++)
                {
                    ushort cid = demo_cards[i].cid;
                    byte bid = demo_cards[i].bid;
                    int card_type = demo_cards[i].CardType;
                    // The card is classed by the properties of its port 1. A card type with no
                    // properties is skipped, so no port is made for it.
                    PortProperty property = AllPortsProperties.GetProperty(card_type, bid, 1);
                    if (property != null)
                    {
                        // Control cards go to the per-chassis control map. Every other card adds
                        // its ports to the sub-port map.
                        if (property.IsControlCard)
                        {
                            AddChassidPort(cid, bid, card_type);
                        }
                        else
                        {
                            AddSubPort(cid, bid, card_type);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ports are paired by their position in the array: 0 with 1, 2 with 3, and so on. Returns
        /// the partner of the port with this uid. Returns null if the uid is not in the array, or
        /// if it is the last port of an odd-length array and so has no partner.
        /// </summary>
        public Port GetPairModeSrcPort(uint uid, Port[] ports)
        {
            // Copies the array into a list to use FindIndex.
            List<Port> list = new List<Port>();
            list.AddRange(ports);
            // Ports are matched by uid, so any port object with the same uid matches.
            int index = list.FindIndex((n) => { return n.uid == uid; });
            if (index == -1)
            {
                return null;
            }

            // For example, in a five-port array index 4 is even and there is no index 5, so source
            // stays -1 and null is returned.
            int source = -1;
            // An odd index (index+1 even) is the second of its pair and takes the one before it.
            // An even index takes the one after it, if there is one.
            if ((index + 1) % 2 == 0)
            {
                source = index - 1;
            }
            else if (index + 1 < list.Count)
            {
                source = index + 1;
            }
            if (source == -1)
            {
                return null;
            }
            return list[source];
        }

        /// <summary>
        /// Runs once a second on the UI thread. The timer is turned off at entry and turned on
        /// again only if some port still needs work, so the ticks stop by themselves once
        /// everything is idle.
        /// </summary>
        private void OnTimer(Object source, EventArgs e)
        {
            timer_.Enabled = false;
            // Only this client's locked ports are advanced and reported. Their array order,
            // chassis id and then uid, also fixes the pairs used below.
            Port[] ports = GetMyLockPorts();
            foreach(Port port in ports)
            {
                // A changed receive stream setup renumbers the receive streams before this tick
                // generates any counts, and the change flag is cleared so it runs once.
                if(port.demo_rxscnt.sc_cfg_changed)
                {
                    port.demo_rxscnt.ReSetRxScnNumber();
                    port.demo_rxscnt.sc_cfg_changed = false;
                }

                // Paused and stopped ports keep their counts. Only a running transmission advances
                // the main and stream generators.
                if(port.demo_cnt.tx_state == DemoReport_MainCounter.TxState.Start)
                {
                    port.demo_cnt.GenTxCounter();
                    port.demo_txscnt.GenTxCounter();
                    port.demo_rxscnt.GenRxCounter();
                }

                // The LRPG generator is called on every tick, whatever the main transmit state is.
                port.demo_lrpg_cnt.GenTxCounter();
            }

            // Receive counters are made in a second pass, after every port's transmit counters
            // have been advanced this tick, so that each port reads its partner's up-to-date
            // count.
            foreach (Port port in ports)
            {
                // Only ports locked by this client take part, so a port's partner is looked up
                // inside that same locked set, not among all ports.
                Port src = GetPairModeSrcPort(port.uid, ports);
                // A port with no partner in the locked set, such as the last of an odd count, gets
                // no receive counts this tick.
                if (src != null)
                {
                    // The partner's line rate unit goes along with its counters, so the receive
                    // side is computed in the sender's unit.
                    port.demo_cnt.GenRxCounter(src.demo_cnt.counter, src.demo_cnt.Line_Rate_Unit);
                }
            }

            foreach (Port port in ports)
            {
                // Reports are sent in this third pass, after the transmit and receive counters
                // have both been updated, so each report shows this tick's values.
                if(port.counter_state == Port.MainCounterState.Start)
                {
                    // The report handler looks the port up again by its ids and finds this sub
                    // port, since sub ports are searched before control ports.
                    reportCounter(port.cid, port.bid, port.pid);
                }
                if (port.lrpg_counter_state == Port.LrpgCounterState.Start)
                {
                    reportLrpgCounter(port.cid, port.bid, port.pid);
                }
                if(port.stream_count_state == Port.StreamCounterState.Start)
                {
                    reportStreamCounter(port.cid, port.bid, port.pid);
                }
                if (port.demo_cnt.tx_state == DemoReport_MainCounter.TxState.Start)
                {
                    // When a transmission reaches its end, it is stopped and the end report is
                    // posted on the same tick.
                    if (port.demo_cnt.tx_end)
                    {
                        port.StopTx();
                        PostAck(port.cid, port.bid, port.pid,(ushort)port.CardType, ReportID.RMModule_TXENDREPORT_ID);
                    }
                      
                }
                if (port.report_vcxo)
                {
                    handleCommand_Read_VCXO(port.cid, port.bid, port.pid);
                    port.report_vcxo = false;
                }
                // The flag is cleared before the reply, so a new request made from the receive
                // callback during the reply stays set for the next tick.
                if (port.report_cap_num)
                {
                    port.report_cap_num = false;
                    handleCommand_DBG_Read_CapNum(port.cid, port.bid, port.pid);
                }
                // The count is copied and zeroed before sending, so a new count set from inside
                // the callback is kept for the next tick and not wiped out afterwards.
                if (port.cap_number > 0)
                {
                    uint cap_number = (uint)port.cap_number;
                    port.cap_number = 0;
                    handleCommand_Cap_Next(port.cid, port.bid, port.pid, cap_number);
                }
                // All reports of one ping, from start to final, go out within this tick.
                if (port.report_ping_ipv4)
                {
                    handleCommand_Ping(port.cid, port.bid, port.pid);
                    port.report_ping_ipv4 = false;
                }
                if (port.report_ping_ipv6)
                {
                    handleCommand_Ping_v6(port.cid, port.bid, port.pid);
                    port.report_ping_ipv6 = false;
                }
            }

            // These are the same conditions StopTimer checks. Both lists must be kept in step, or
            // the timer can stop while some work is still pending.
            if (SomePortsTxState(DemoReport_MainCounter.TxState.Start) ||
                SomePortsLrpgTxState(DemoReport_LRPGCounter.TxState.Start) ||
                SomePortsCounterState(Port.MainCounterState.Start) ||
                SomePortsLrpgCounterState(Port.LrpgCounterState.Start) ||
                SomePortsStreamCounterState(Port.StreamCounterState.Start) ||
                SomePortsPerformTask())
            {
                // The checks scan every sub port, not only the locked ones this tick worked on, so
                // an active port that is not locked also keeps the timer running.
                timer_.Enabled = true;
            }
        }

        #region timer
        /// <summary>
        /// Returns at the first match, and an empty set of maps gives false. The other SomePorts
        /// helpers below scan the same way over all sub ports.
        /// </summary>
        private bool SomePortsTxState(DemoReport_MainCounter.TxState tx_state)
        {
            foreach (SortedDictionary<uint, Port> ports in Sub_Ports.Values)
            {
                foreach (Port port in ports.Values)
                {
                    if (port.demo_cnt.tx_state == tx_state)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The state test is handed to each port's LRPG generator, which answers for the port as a
        /// whole.
        /// </summary>
        private bool SomePortsLrpgTxState(DemoReport_LRPGCounter.TxState tx_state)
        {
            foreach (SortedDictionary<uint, Port> ports in Sub_Ports.Values)
            {
                foreach (Port port in ports.Values)
                {
                    if (port.demo_lrpg_cnt.SomePortsTxState(tx_state))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Tests the main counter report state of all sub ports.
        /// </summary>
        private bool SomePortsCounterState(Port.MainCounterState cnt_state)
        {
            foreach (SortedDictionary<uint, Port> ports in Sub_Ports.Values)
            {
                foreach (Port port in ports.Values)
                {
                    if (port.counter_state == cnt_state)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private bool SomePortsLrpgCounterState(Port.LrpgCounterState cnt_state)
        {
            foreach (SortedDictionary<uint, Port> ports in Sub_Ports.Values)
            {
                foreach (Port port in ports.Values)
                {
                    if (port.lrpg_counter_state == cnt_state)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Tests the stream counter report state of all sub ports.
        /// </summary>
        private bool SomePortsStreamCounterState(Port.StreamCounterState scnt_state)
        {
            foreach (SortedDictionary<uint, Port> ports in Sub_Ports.Values)
            {
                foreach (Port port in ports.Values)
                {
                    if (port.stream_count_state == scnt_state)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// True while any sub port still owes a delayed reply: a VCXO read, an IPv4 or IPv6 ping, a
        /// capture count, or captured packets.
        /// </summary>
        private bool SomePortsPerformTask()
        {
            foreach (SortedDictionary<uint, Port> ports in Sub_Ports.Values)
            {
                foreach (Port port in ports.Values)
                {
                    if (port.report_vcxo || port.report_ping_ipv4 || port.report_ping_ipv6 || port.cap_number > 0 || port.report_cap_num)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Starts the timer only when it is off, so repeated start commands do not restart the
        /// count.
        /// </summary>
        private void StartTimer()
        {
            // Start also sets Enabled, so the first tick comes one full interval after the
            // command.
            if(!timer_.Enabled)
            {
                timer_.Start();
            }
        }

        /// <summary>
        /// Stops only when no port still needs per-tick work.
        /// </summary>
        private void StopTimer()
        {
            // Any of these conditions keeps the timer running, even if the command that called
            // this just stopped its own port.
            if(SomePortsTxState(DemoReport_MainCounter.TxState.Start) ||
                SomePortsLrpgTxState(DemoReport_LRPGCounter.TxState.Start) ||
                SomePortsCounterState(Port.MainCounterState.Start) ||
                SomePortsLrpgCounterState(Port.LrpgCounterState.Start) ||
                SomePortsStreamCounterState(Port.StreamCounterState.Start) ||
                SomePortsPerformTask())
            {
                return;
            }
            if(timer_.Enabled)
            {
                timer_.Stop();
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Called on each connect after the ports are rebuilt, so every sub port's media type
        /// starts from its card's maximum speed. Control ports are not touched.
        /// </summary>
        private void SetDefaultMediaConfig()
        {
            foreach (SortedDictionary<uint, Port> map in Sub_Ports.Values)
            {
                foreach (Port port in map.Values)
                {
                    PortProperty property = AllPortsProperties.GetProperty(port.CardType, port.bid, port.pid);
                    // Only the media type field changes. The rest of media_cfg keeps its default
                    // values.
                    port.media_cfg.mediatype = MaxSpeedConfig(property.Media.MaxSpeed);
                }
            }
        }
        /// <summary>
        /// Turns a maximum speed into the default media type code. Speeds not in the list fall back
        /// to the 1000 code.
        /// </summary>
        private ushort MaxSpeedConfig(int max_speed)
        {
            // For example, a card whose maximum speed is 20000 has no case and gets the same code
            // as a 1000 card.
            switch (max_speed)
            {
                case 10: return 5;
                case 100: return 7;
                case 1000: return 11;
                case 2500: return 15;
                case 5000: return 17;
                case 10000: return 13;
                case 25000: return 19;
                case 40000: return 21;
                case 50000: return 23;
                case 100000: return 25;
                case 200000: return 27;
                case 400000: return 29;
                case 1000000: return 33;
                default: return 11;
            }
        }
        #region port-related functions



        /// <summary>
        /// Returns null when the chassis has no sub-port map or the uid is not in it. TryGetValue
        /// leaves port null on a miss.
        /// </summary>
        public Port GetSubPort(ushort cid, byte bid, byte pid)
        {
            SortedDictionary<uint, Port> ports = GetChassisSubPorts(cid);
            if (ports == null)
            {
                return null;
            }
            uint uid = PortBase.encodeUid(cid, bid, pid);
            Port port;
            ports.TryGetValue(uid, out port);
            return port;
        }

        /// <summary>
        /// ExistChassis is checked first so a missing key gives null instead of an exception from
        /// the indexer.
        /// </summary>
        public Port GetControlPort(ushort cid)
        {
            if (!ExistChassis(cid))
            {
                return null;
            }
            return Contrl_Ports[cid];
        }

        /// <summary>
        /// Looks up the sub port first. If there is none, any address on the chassis resolves to
        /// its control port.
        /// </summary>
        public Port GetPort(ushort cid, byte bid, byte pid)
        {
            // find the sub port first, then the chassis control port
            Port port = GetSubPort(cid, bid, pid);
            // A real sub port always wins over the chassis control port.
            if (port != null)
            {
                return port;
            }

            port = GetControlPort(cid);
            if (port != null)
            {
                return port;
            }

            return null;
        }

        /// <summary>
        /// SortedDictionary enumerates in key order, so this is the control port with the lowest
        /// chassis id, or null when there is none.
        /// </summary>
        public Port GetFirstControlPort()
        {
            foreach(Port port in Contrl_Ports.Values)
            {
                return port;
            }
            return null;
        }

        public bool ExistSubPort(ushort cid, byte bid, byte pid)
        {
            return GetSubPort(cid, bid, pid) != null;
        }

        /// <summary>
        /// Only sub ports can be locked, so control ports are never included.
        /// </summary>
        public Port[] GetMyLockPorts()
        {
            // The order is chassis id and then uid, from the two sorted maps. GetPairModeSrcPort
            // pairs ports by this order, so locking or unlocking one port shifts the pairs of
            // every locked port after it.
            List<Port> ports = new List<Port>();
            foreach (SortedDictionary<uint, Port> map in Sub_Ports.Values)
            {
                foreach (Port port in map.Values)
                {
                    if (port.lock_status == Port.PortLockStatus.MyLock)
                    {
                        ports.Add(port);
                    }
                }
            }
            return ports.ToArray();
        }
        /// <summary>
        /// Null when no sub port was ever added on this chassis.
        /// </summary>
        public SortedDictionary<uint, Port> GetChassisSubPorts(ushort cid)
        {
            SortedDictionary<uint, Port> map;
            Sub_Ports.TryGetValue(cid, out map);
            return map;
        }

        /// <summary>
        /// A chassis counts as present only if it has a control port. A chassis with sub ports but
        /// no control card is not counted, and GetPort then has no fallback for it.
        /// </summary>
        public bool ExistChassis(ushort cid)
        {
            return Contrl_Ports.ContainsKey(cid);
        }

        #endregion port-related functions

        #region lock/unlock ports or port groups-related functions

        #endregion lock/unlock ports or port groups-related functions

        #region mapping cmd to ports-related functions
        /// <summary>
        /// Each of the 4 words covers one board group of 32 bits, with 8 ports per board. Group g
        /// starts at board 2+4g. For example, bit 10 of word 1 gives board 6+1=7, port 3. Ports
        /// that do not exist come back as null entries in the array.
        /// </summary>
        private Port[] LockCmdMapToPorts(ushort cid, uint[] membermap)
        {
            //chassId -> A set of bit that specifies the ports
            List<Port> ports = new List<Port>();
            {
                // Word portloop1 covers boards 2+4*portloop1 through 5+4*portloop1. The last word,
                // 3, covers boards 14 to 17, so bit 31 of word 3 is board 17, port 8.
                for (int portloop1 = 0; portloop1 < 4; portloop1++)
                {
                    const byte PORT_ADDR_OF_FIRST_BOARD = 2;
                    const int ADDR_INCREMENT = 4;
                    const int MAX_PORT_ID_BIT = 32;

                    byte cur_bid;
                    byte cur_pid;
                    byte card_addr = (byte)(PORT_ADDR_OF_FIRST_BOARD + portloop1 * ADDR_INCREMENT);
                    for (int bit_index = 0; bit_index < MAX_PORT_ID_BIT; bit_index++)
                    {
                        // membermap must hold at least 4 words. Bits are read from the lowest up,
                        // so ports come out in board and then port order within each word.
                        if (((membermap[portloop1] >> bit_index) & 0x0001) == 1)
                        {
                            cur_bid = (byte)(card_addr + bit_index / 8);
                            cur_pid = (byte)(bit_index % 8 + 1);

                            // GetSubPort returns null for a port that was not created, and the
                            // null is still added to the list.
                            Port port = GetSubPort(cid, cur_bid, cur_pid);
                            //Insert the port to port list
                            ports.Add(port);
                        }
                    }
                }
            }
            return ports.ToArray();
        }
        /// <summary>
        /// Bits map four ports per board, starting at board 2. For example, bit 9 gives board
        /// 2+2=4, port 2. Ports that do not exist come back as null entries in the array.
        /// </summary>
        private Port[] GlobalCmdMapToPorts(ushort cid, UInt64 portmap)
        {
            const byte PORT_ADDR_OF_FIRST_BOARD = 2;
            List<Port> ports = new List<Port>();

            byte cur_bid;
            byte cur_pid;
            byte card_addr = (byte)PORT_ADDR_OF_FIRST_BOARD;

            const int MAX_PORT_ID_BIT = 64;
            const int PORTS_NUMBER_PER_CARD = 4;

            // The 64 bits span boards 2 to 17. Bit 63 gives board 2+15=17, port 4.
            for (int bit_index = 0; bit_index < MAX_PORT_ID_BIT; bit_index++)
            {
                //Get the bit that performs such port
                if (((portmap >> bit_index) & 0x0001) == 1)
                {
                    cur_bid = (byte)(card_addr + bit_index / PORTS_NUMBER_PER_CARD);
                    cur_pid = (byte)(bit_index % PORTS_NUMBER_PER_CARD + 1);

                    Port port = GetSubPort(cid, cur_bid, cur_pid);
                    ports.Add(port);
                }
            }
            return ports.ToArray();
        }
        #endregion mapping cmd to ports-related functions

        /// <summary>
        /// Returns bits 32-47 of the value. Bits 48-63 are dropped, so counters at or above 2^48
        /// wrap when reported through the _H/_L pair.
        /// </summary>
        private ushort GetUInt64_HightBytes(UInt64 value)
        {
            return (ushort)((value >> 32) & 0x0000FFFF);
        }

        /// <summary>
        /// Keeps bits 0 to 31. Together with GetUInt64_HightBytes, 0x0001_2345_6789_ABCD splits
        /// into a high part of 0x2345 and a low part of 0x6789ABCD.
        /// </summary>
        private uint GetUInt64_LowBytes(UInt64 value)
        {
            return (uint)(value & 0xFFFFFFFF);
        }

        /// <summary>
        /// Sends a header-only acknowledgement with the given report ID. The 40 bytes after the
        /// 20-byte header are whatever the shared buffer already holds from earlier reports.
        /// </summary>
        public void PostAck(ushort cid, byte bid, byte pid, ushort card_type, ReportID id)
        {
            const int HEADERLEN = 20;
            const int PAYLOAD = 40;

            // Every acknowledgement has the same length, 60 bytes, whatever its report ID.
            int pkt_len = HEADERLEN + PAYLOAD;
            
            // Header fields not set here, such as the sub command, keep the zero of a new
            // structure.
            NU_SYS_PKT_FORMAT_T resp_header = new NU_SYS_PKT_FORMAT_T();
            resp_header.reserved1 = new byte[7];
            // Multi-byte header fields are stored byte-swapped for the receiver. Single-byte ids
            // are left as they are.
            resp_header.cmdid = Helper_Endian.SwapUInt16((ushort)id);
            resp_header.cardtype = Helper_Endian.SwapUInt16(card_type);
            resp_header.para.simple.chasid = Helper_Endian.SwapUInt16(cid);
            resp_header.para.simple.boardid = bid;
            resp_header.para.simple.portid = (byte)pid;

            Utility.StructureToIntPtr<NU_SYS_PKT_FORMAT_T>(resp_header, buff_intptr_, 0, pkt_len);
            // Without a handler the acknowledgement is built but not delivered.
            if (raltenor_rxkt_handler_ != null)
            {
                raltenor_rxkt_handler_((IntPtr)buff_intptr_, (ushort)pkt_len);
            }
        }

        #region Handle Commands (Pack and response)

        /// <summary>
        /// Handles a command at once and answers through the receive callback. Returns false when
        /// the target port does not exist. Group commands return false if any of their ports fail.
        /// Unknown commands are accepted and do nothing.
        /// </summary>
        private bool handleCommand(ushort cid, byte bid, byte pid, CmdID cmd, object config = null, int card_type = 0)
        {
            // Stays true unless a group member fails. A single-port command whose port is missing
            // returns false at once instead.
            bool ret = true;
            switch (cmd)
            {
                #region A. Server
                case CmdID.CONN_SERVER:
                    {
                        // Connecting rebuilds all ports and sends the port list in the same call.
                        handleCommand_System_ConnServer();
                        ret = true;
                        break;
                    }

                case CmdID.DISCONN_SERVER:
                    {
                        //return false for it will case GUI to exit, use the code behind to handle other stuff
                        ret = true;
                        break;
                    }

                // Answered at once with a fixed client count.
                case CmdID.GET_CLIENT_NUM:
                    {
                        //How many GUI is connect to the nx api
                        handleCommand_System_GetNumOfClient();
                        break;
                    }

                case CmdID.TERMINATE_SERVER:
                    {
                        ret = true;
                        break;
                    }
                #endregion

                #region B. server-wide command
                // Each listed port is restarted through the single-port TX_START case, so it gets
                // its own acknowledgement and the timer is started.
                case CmdID.GC_TX_START:
                    {
                        // config must be a PortBase array. Any other type throws at this cast.
                        foreach (PortBase port in (PortBase[])config)
                        {
                            Port myPort = GetPort(port.cid, port.bid, port.pid);
                            // Unlike the other group commands, a port that does not exist is
                            // skipped here without making the result false.
                            if (myPort == null) continue;

                            // Starts again with the port's stored transmit configuration, with the
                            // start flag forced on.
                            RMModule_STARTTXPKT_T cfg = myPort.demo_cnt.start_tx;
                            cfg.start_tx = 1;
                            // The recursion is one level deep, since TX_START itself calls no
                            // other command.
                            if (!handleCommand(port.cid, port.bid, port.pid, CmdID.TX_START, cfg))
                            {
                                ret = false;
                            }
                        }
                        break;
                    }

                case CmdID.GC_TX_STOP:
                    {
                        // A missing port makes TX_STOP return false, which turns the group result
                        // false, while the other listed ports are still stopped.
                        foreach (PortBase port in (PortBase[])config)
                        {
                            if (!handleCommand(port.cid, port.bid, port.pid, CmdID.TX_STOP))
                            {
                                ret = false;
                            }
                        }
                        break;
                    }
                case CmdID.GC_TX_PAUSE:
                    {
                        foreach (PortBase port in (PortBase[])config)
                        {
                            if (!handleCommand(port.cid, port.bid, port.pid, CmdID.TX_PAUSE))
                            {
                                ret = false;
                            }
                        }
                        break;
                    }
                case CmdID.GC_TX_RESUME:
                    {
                        foreach (PortBase port in (PortBase[])config)
                        {
                            if (!handleCommand(port.cid, port.bid, port.pid, CmdID.TX_RESUME))
                            {
                                ret = false;
                            }
                        }
                        break;
                    }
                // Each port goes through the single CLEAR_TIMESTAMP case, which falls to default
                // and does nothing, so only missing ports can change the result.
                case CmdID.GC_CLEAR_TIMESTAMP:
                    {
                        foreach (PortBase port in (PortBase[])config)
                        {
                            if (!handleCommand(port.cid, port.bid, port.pid, CmdID.CLEAR_TIMESTAMP))
                            {
                                ret = false;
                            }
                        }
                        break;
                    }
                #endregion

                #region C. Port Group level command
                // The force and normal variants are handled the same way. The lock helper's result
                // is not used, so these commands return true.
                case CmdID.LOCK_PORTS: //Lock ports or port groups
                case CmdID.FORCE_LOCK_PORTS:
                    {
                        BM_SETUPPORTSTATUS_T cfg = (BM_SETUPPORTSTATUS_T)config;
                        handleCommand_Group_Lock_Unlock(cfg, 1);
                        break;
                    }
                case CmdID.UNLOCK_PORTS:  //Unlock ports or port groups
                case CmdID.FORCE_UNLOCK_PORTS:
                    {
                        BM_SETUPPORTSTATUS_T cfg = (BM_SETUPPORTSTATUS_T)config;
                        handleCommand_Group_Lock_Unlock(cfg, 0);
                        break;
                    }
                #endregion

                #region port level command
                #region C.1 Basic Command
                case CmdID.TX_START:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }

                        RMModule_STARTTXPKT_T cfg = (RMModule_STARTTXPKT_T)config;

                        // The acknowledgement goes out before the generators start. Counting
                        // begins at the next timer tick, up to one second later.
                        PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_STARTTXPKT_ACK_ID);
                        port.StartTx(cfg);
                        StartTimer();
                        break;
                    }
                case CmdID.TX_STOP:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        // The stop acknowledgement is sent before the counters stop. The
                        // end-of-transmit report is sent after StopTimer, so the caller always
                        // gets both.
                        PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_STOPTXPKT_ACK_ID);
                        // The generators stop between the two messages, so the end report follows
                        // the stop.
                        port.StopTx();
                        StopTimer();
                        PostAck(port.cid, port.bid, port.pid, (ushort)port.CardType, ReportID.RMModule_TXENDREPORT_ID);
                        break;
                    }

                case CmdID.TX_PAUSE:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }

                        // Pausing a port that is already paused sends no acknowledgement.
                        if (port.demo_cnt.tx_state != DemoReport_MainCounter.TxState.Pause)
                        {
                            PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_PAUSETXPKT_ACK_ID);
                            port.PauseTx();
                        }
                        break;
                    }

                case CmdID.TX_RESUME:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }

                        // Resume is acted on only when the port is paused. Any other state is
                        // ignored without an acknowledgement.
                        if (port.demo_cnt.tx_state == DemoReport_MainCounter.TxState.Pause)
                        {
                            port.ResumeTx();
                            PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_RESUMETXPKT_ACK_ID);
                        }
                        break;
                    }

                case CmdID.RX_CAP_START:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }

                        RMModule_RXOP_T cfg = (RMModule_RXOP_T)config;
                        // Capture restarts from the current receive count, and cap_sent goes back
                        // to 0 so replayed frames begin again from the first stream.
                        PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_STARTRXCAP_ACK_ID);
                        port.cap_cfg = cfg;
                        port.cap_state = Port.CapState.Start;
                        port.cap_rx = port.demo_cnt.counter.RxGoodpkt;
                        port.cap_sent = 0;
                        break;
                    }
                case CmdID.RX_CAP_STOP:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        PostAck(port.cid, port.bid, port.pid, (ushort)port.CardType, ReportID.RMModule_STOPRXCAP_ACK_ID);
                        // The order matters. CapCount still sees the Start state and returns the
                        // live count, which is then frozen in cap_rx. With the state set first,
                        // the old baseline would be stored instead.
                        port.cap_rx = port.CapCount();
                        port.cap_state = Port.CapState.Stop;
                        break;
                    }
                case CmdID.RX_CAP_STOP_NEXT:
                    {
                        // Checked before the cast, so a missing configuration returns false
                        // instead of throwing.
                        if(config == null)
                        {
                            return false;
                        }
                        Capture_Next_Config_T cfg = (Capture_Next_Config_T)config;
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        // The packets go out on the next timer tick, after this command returns,
                        // as a device sends them.
                        port.cap_number = (int)cfg.rest_pkt;
                        // A rest_pkt of 0 leaves cap_number at 0, and OnTimer then sends nothing.
                        StartTimer();
                        break;
                    }
                case CmdID.CNT_STOP:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        // The state is cleared before StopTimer, which would otherwise still count
                        // this port as active and keep the timer on.
                        port.counter_state = Port.MainCounterState.Stop;
                        PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_STOPCTRSTAT_ACK_ID);
                        StopTimer();
                        break;
                    }
                case CmdID.CNT_START:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        // The first counter report comes on the next tick, and one follows every
                        // second until CNT_STOP or an unlock.
                        port.counter_state = Port.MainCounterState.Start;
                        PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_STARTCTRSTAT_ACK_ID);
                        StartTimer();
                        break;
                    }
                case CmdID.CNT_CLEAR:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        // Clearing does not touch the timer, so a running report keeps going with
                        // the cleared values.
                        port.demo_cnt.Clear();
                        PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_CLEARCTRSTAT_ACK_ID);
                        break;
                    }

                #endregion

                #region C.1.1 stream counter commands
                case CmdID.SCNT_CLEAR_TX:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        // Only the transmit stream counters are cleared here. SCNT_CLEAR_RX0
                        // clears the receive ones, and SCNT_CLEAR clears both. All three use the
                        // same acknowledgement ID.
                        port.demo_txscnt.Clear();
                        PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_CLEARSTREAMCTR_ACK_ID);
                        break;
                    }

                case CmdID.SCNT_CLEAR_RX0:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        port.demo_rxscnt.Clear();
                        PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_CLEARSTREAMCTR_ACK_ID);
                        break;
                    }
                case CmdID.SCNT_CLEAR:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        port.demo_txscnt.Clear();
                        port.demo_rxscnt.Clear();
                        PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_CLEARSTREAMCTR_ACK_ID);
                        break;
                    }
                case CmdID.SCNT_START:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        // Each tick's stream report holds every transmitting entry and every
                        // receive stream of the port.
                        port.stream_count_state = Port.StreamCounterState.Start;
                        PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_STARTSTREAMCTR_ACK_ID);
                        StartTimer();
                        break;
                    }
                case CmdID.SCNT_STOP:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        port.stream_count_state = Port.StreamCounterState.Stop;
                        PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_STOPSTREAMCTR_ACK_ID);
                        StopTimer();
                        break;
                    }
                case CmdID.SCNT_SET:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        // The new stream setup goes only to the receive generator. The transmit
                        // stream counters are unchanged.
                        RMModule_SETSTREAMCOUNTER_T cfg = (RMModule_SETSTREAMCOUNTER_T)config;
                        port.demo_rxscnt.SetStreamConfig(cfg);
                        PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_SETSTREAMCTR_ACK_ID);
                        break;
                    }
                #endregion

                #region C.2 Module config related
                case CmdID.BOARD_STATUS:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        // The acknowledgement and then the board status report are sent within
                        // this one call.
                        PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_BOARDSTATUS_ACK_ID);
                        handleCommand_Board_Status(cid, bid, pid);
                        break;
                    }
                case CmdID.READ_EEPROM:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_EEPROMREAD_ACK_ID);
                        handleCommand_Read_EEPROM(cid, bid, pid);
                        break;
                    }
                case CmdID.PORT_CONFIG:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        RMModule_PORTCONFIG_T cfg = (RMModule_PORTCONFIG_T)config;
                        port.port_cfg = cfg;
                        PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_PORTCONFIG_ACK_ID);
                        break;
                    }
                case CmdID.RX_DI_SET:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_SETRXXTRAILER_ACK_ID);
                        break;
                    }
                case CmdID.RX_BERT_SET:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_RXBERT_ACK_ID);
                        break;
                    }
                case CmdID.SET_AUTO_ARP:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        // The ARP node list stored here supplies the address and gateway that
                        // later ping replies carry.
                        RMModule_STARTAUTOARPREPLY_NEW_T cfg = (RMModule_STARTAUTOARPREPLY_NEW_T)config;
                        port.arp_cfg = cfg;
                        PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_STARTAUTOARPREPLY_ACK_ID);
                        break;
                    }
                case CmdID.STOP_AUTO_ARP:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_STOPAUTOARPREPLY_ACK_ID);
                        break;
                    }
                case CmdID.PING_SET:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        // num_of_ping in this config sets how many reply reports the next tick
                        // sends between the start and final reports.
                        RMModule_PING_T cfg = (RMModule_PING_T)config;
                        port.ping_cfg = cfg;
                        PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_PING_ACK_ID);
                        // The ping replies are sent on the next tick, not inside the command
                        // handler.
                        port.report_ping_ipv4 = true;
                        StartTimer();
                        break;
                    }
                case CmdID.PING_V6_SET:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        RMModule_PINGv6_T cfg = (RMModule_PINGv6_T)config;
                        port.pingv6_cfg = cfg;
                        // IPv6 pings are acknowledged with the same ID as IPv4 pings.
                        PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_PING_ACK_ID);
                        port.report_ping_ipv6 = true;
                        StartTimer();
                        break;
                    }
                case CmdID.LOOPBACK:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_SETLOOPBACK_ACK_ID);
                        break;
                    }
                case CmdID.OSC_CLOCK:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_SET_OSC_CLOCK_ACK_ID);
                        break;
                    }
                case CmdID.DBG_READ_VCXO:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        // Nothing is sent now. The VCXO read is answered on the next timer tick.
                        port.report_vcxo = true;
                        StartTimer();
                        break;
                    }
                case CmdID.DBG_READ_CAP:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_DBGREAD_ACK_ID);
                        // The count is answered on the next timer tick: a reader that asks again
                        // on each answer would otherwise nest without end.
                        port.report_cap_num = true;
                        StartTimer();
                        break;
                    }
              
                case CmdID.MEDIATYPE:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        // config must be a Mediatype_Simple_Config_T. Its media value replaces
                        // only the media type, not the rest of media_cfg.
                        Mediatype_Simple_Config_T cfg = (Mediatype_Simple_Config_T)config;
                        int mediatype = cfg.media;
                        int mediamode = cfg.mediamode;

                        // The mode is stored on the port and in all three generators before the
                        // link report is built.
                        port.media_mode = mediamode;

                        port.demo_cnt.media_mode = mediamode;
                        port.demo_txscnt.media_mode = mediamode;
                        port.demo_rxscnt.media_mode = mediamode;

                        PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_MEDIATYPE_ACK_ID);
                        handleCommand_MediaType(cid, bid, pid, mediatype, mediamode);
                        break;
                    }

                case CmdID.MEDIATYPE_CHANGE:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        MediaType_Change_Config_T cfg = (MediaType_Change_Config_T)config;
                        // This single combination of media type and capability is reported as type
                        // 0x00ff.
                        if (cfg.media.mediatype == 0xA00D && cfg.media.capability == 0x0040)
                        {
                            cfg.media.mediatype = 0x00ff;
                        }

                        int mediamode = cfg.mediamode;

                        //Set Demo Port media config
                        port.media_cfg = cfg.media;

                        port.media_mode = mediamode;

                        port.demo_cnt.media_mode = mediamode;
                        port.demo_cnt.SetMediaTypeConfig(cfg.media);
                        port.demo_txscnt.media_mode = mediamode;
                        port.demo_txscnt.SetMediaTypeConfig(cfg.media);
                        port.demo_rxscnt.media_mode = mediamode;
                        port.demo_rxscnt.SetMediaTypeConfig(cfg.media);

                        PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_MEDIATYPE_ACK_ID);
                        handleCommand_MediaType_Change(cid, bid, pid, cfg.media, mediamode);
                        break;
                    }
                case CmdID.ADD_ENTRY:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        RMModule_FILLTXPKT_ADDENTRY_T cfg = (RMModule_FILLTXPKT_ADDENTRY_T)config;

                        // The entry goes to the main and transmit-stream generators. The
                        // receive-stream generator does not get entries.
                        port.demo_cnt.SetAddEntry(cfg);
                        port.demo_txscnt.SetAddEntry(cfg);

                        PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_FILLTXPKT_ACK_ID);
                        break;
                    }
                case CmdID.ADD_ENTRY_ALL:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }

                        // One acknowledgement per entry, so an array of 5 entries gives 5
                        // acknowledgements. An empty array gives none, and the command still
                        // returns true.
                        foreach (RMModule_FILLTXPKT_ADDENTRY_T cfg in (RMModule_FILLTXPKT_ADDENTRY_T[])config)
                        {
                            port.demo_cnt.SetAddEntry(cfg);
                            port.demo_txscnt.SetAddEntry(cfg);

                            PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_FILLTXPKT_ACK_ID);
                        }
                        break;
                    }
                case CmdID.ADD_ENTRY_EX:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        // The extended entry form is stored in the same two generators as the
                        // plain form.
                        RMModule_FILLTXPKT_ADDENTRY_EX_T cfg = (RMModule_FILLTXPKT_ADDENTRY_EX_T)config;

                        port.demo_cnt.SetAddEntry(cfg);
                        port.demo_txscnt.SetAddEntry(cfg);

                        PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_FILLTXPKT_ACK_ID);
                        break;
                    }
                case CmdID.ADD_ENTRY_EX_ALL:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }

                        foreach (RMModule_FILLTXPKT_ADDENTRY_EX_T cfg in (RMModule_FILLTXPKT_ADDENTRY_EX_T[])config)
                        {
                            port.demo_cnt.SetAddEntry(cfg);
                            port.demo_txscnt.SetAddEntry(cfg);

                            PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_FILLTXPKT_ACK_ID);
                        }
                        break;
                    }

                case CmdID.TX_CONFIG:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        RMModule_FILLTXPKT_TXCONFIG_T cfg = (RMModule_FILLTXPKT_TXCONFIG_T)config;

                        // The transmit config reaches the same two generators as the entries.
                        port.demo_cnt.SetTxConfig(cfg);
                        port.demo_txscnt.SetTxConfig(cfg);

                        PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_FILLTXPKT_ACK_ID);
                        break;
                    }
                case CmdID.LINK_STATUS:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_LINKSTATUS_ACK_ID);
                        // No new state is set. The stored media type and mode are reported again
                        // as a link status report.
                        handleCommand_MediaType_Change(cid, bid, pid, port.media_cfg, port.media_mode);
                        break;
                    }

                case CmdID.NIC_LRPG_ENTRY:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        RMModule_NICMOD_LRPG_ENTRY_T[] cfgs = (RMModule_NICMOD_LRPG_ENTRY_T[])config;
                        // One acknowledgement per entry, as with ADD_ENTRY_ALL.
                        foreach (RMModule_NICMOD_LRPG_ENTRY_T cfg in cfgs)
                        {
                            port.demo_lrpg_cnt.SetLrpgEntry(cfg);
                            PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_NICMODE_ACK_ID);
                        }
                        break;
                    }
                case CmdID.NIC_LRPG_START_TX:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        RMModule_NICMOD_LRPG_ENTRYMAP_T cfg = (RMModule_NICMOD_LRPG_ENTRYMAP_T)config;
                        // The number passed here is the subcommand echoed back in the entry-map
                        // report. The stop and clear cases pass their own numbers.
                        handleCommand_NICMode_LRPG_EntryMap(cid, bid, pid, 9, cfg);
                        // The entry-map echo is sent before the LRPG transmission starts.
                        port.StartLrpgTx(cfg);
                        StartTimer();
                        break;
                    }
                case CmdID.NIC_LRPG_STOP_TX:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        RMModule_NICMOD_LRPG_ENTRYMAP_T cfg = (RMModule_NICMOD_LRPG_ENTRYMAP_T)config;
                        handleCommand_NICMode_LRPG_EntryMap(cid, bid, pid, 10, cfg);
                        // StopTimer comes after the stop, so it can see whether any LRPG entry
                        // still runs.
                        port.StopLrpgTx(cfg);
                        StopTimer();
                        break;
                    }
                case CmdID.NIC_LRPG_STOP_CNT:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        // The state is cleared before StopTimer so this port no longer counts as
                        // active.
                        port.lrpg_counter_state = Port.LrpgCounterState.Stop;
                        PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_NICMODE_ACK_ID);
                        StopTimer();
                        break;
                    }
                case CmdID.NIC_LRPG_START_CNT:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        port.lrpg_counter_state = Port.LrpgCounterState.Start;
                        PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_NICMODE_ACK_ID);
                        StartTimer();
                        break;
                    }
                case CmdID.NIC_LRPG_CLEAR_CNT:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        RMModule_NICMOD_LRPG_ENTRYMAP_T cfg = (RMModule_NICMOD_LRPG_ENTRYMAP_T)config;
                        // The counts are cleared first and then the map is echoed with its own sub
                        // command.
                        port.demo_lrpg_cnt.Clear(cfg);
                        handleCommand_NICMode_LRPG_EntryMap(cid, bid, pid, 13, cfg);
                        break;
                    }
                case CmdID.TAP_CONFIG:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_TAP_CONFIG_ACK_ID);
                        break;
                    }

                case CmdID.READ_PHY_BRIEF:
                    {
                        Port port = GetPort(cid, bid, pid);
                        if (port == null)
                        {
                            return false;
                        }
                        PostAck(cid, bid, pid, (ushort)port.CardType, ReportID.RMModule_DPHYBRIEF_ACK_ID);
                        handleCommand_Read_PHY_Brief(cid, bid, pid);
                        break;
                    }
                default:
                    {
                        // Unknown commands leave ret true and send nothing.
                        break;
                    }
                #endregion
                #endregion port level command
            }
            return ret;
        }
#region Chassis Management
        /// <summary>
        /// Rebuilds every port from the demo boards and resets the media settings. Then it sends
        /// one port-info packet: a 22-byte header, then one record per port, control ports first
        /// and then sub ports in sorted key order.
        /// </summary>
        public void handleCommand_System_ConnServer()
        {
            // The ports are rebuilt first, so the list and the default media describe the new set.
            CreateDemoPorts();
            SetDefaultMediaConfig();

            ushort port_number = 0;
            // The count is a ushort, and the packet length comes from it, so the whole list has to
            // fit in BUFFER_SIZE.
            port_number += (ushort)Contrl_Ports.Values.Count;
            foreach (SortedDictionary<uint, Port> sub_map in Sub_Ports.Values)
            {
                port_number += (ushort)sub_map.Values.Count;
            }

            NU_SYS_QUERY_T port_comp = new NU_SYS_QUERY_T();
            // The length is 22 header bytes plus one record per port. For example, 1 control port
            // and 8 sub ports with records of size S give 22 + 9*S bytes.
            int pkt_len = 22 + Marshal.SizeOf(port_comp) * port_number;

            NU_SYS_PKT_FORMAT_T resp_header = new NU_SYS_PKT_FORMAT_T();
            resp_header.reserved1 = new byte[7];
            resp_header.cmdid = Helper_Endian.SwapUInt16((ushort)MsgSystem.Response_Port_Info);
            resp_header.para.port_number = Helper_Endian.SwapUInt16(port_number);
            // This packet's header block is 22 bytes long, against 20 in the other reports, and
            // records start right after it.
            Utility.StructureToIntPtr<NU_SYS_PKT_FORMAT_T>(resp_header, buff_intptr_, 0, 22);

            int index = 0;
            IntPtr ptr = new IntPtr(buff_intptr_.ToInt64() + 22);
            foreach (Port port in Contrl_Ports.Values)
            {
                // The same record structure is reused, and every field is set again for each port,
                // so nothing carries over from the port before.
                port_comp.chasid = Helper_Endian.SwapUInt16(port.cid);
                port_comp.boardid = port.bid;
                port_comp.portid = port.pid;
                port_comp.cardtype = (byte)port.CardType;
                port_comp.portstatus = 0;
                // Record i starts i record sizes after the first record.
                IntPtr port_item_ptr = new IntPtr(ptr.ToInt64() + index * Marshal.SizeOf(port_comp));
                Utility.StructureToIntPtr<NU_SYS_QUERY_T>(port_comp, port_item_ptr, 0, Marshal.SizeOf(port_comp));
                index++;
            }

            index = 0;
            // Sub-port records start right after the last control-port record.
            ptr = new IntPtr(buff_intptr_.ToInt64() + 22 + Contrl_Ports.Count * Marshal.SizeOf(port_comp));
            foreach (SortedDictionary<uint, Port> map in Sub_Ports.Values)
            {
                foreach (Port port in map.Values)
                {
                    port_comp.chasid = Helper_Endian.SwapUInt16(port.cid);
                    port_comp.boardid = port.bid;
                    port_comp.portid = port.pid;
                    port_comp.cardtype = (byte)port.CardType;
                    port_comp.portstatus = 0;
                    // Sub ports are numbered from 0 again, counted from the new base pointer.
                    IntPtr port_item_ptr = new IntPtr(ptr.ToInt64() + index * Marshal.SizeOf(port_comp));
                    Utility.StructureToIntPtr<NU_SYS_QUERY_T>(port_comp, port_item_ptr, 0, Marshal.SizeOf(port_comp));
                    index++;
                }
            }

            if (raltenor_rxkt_handler_ != null)
            {
                raltenor_rxkt_handler_((IntPtr)buff_intptr_, (ushort)pkt_len);
            }
        }

        /// <summary>
        /// Builds a header and one client-count record at once and sends them together.
        /// </summary>
        private bool handleCommand_System_GetNumOfClient()
        {
            QUERYNUMOFCLIENT_RPT_T num_of_client = new QUERYNUMOFCLIENT_RPT_T();
            int pkt_len = 20 + Marshal.SizeOf(num_of_client);

            NU_SYS_PKT_FORMAT_T header = new NU_SYS_PKT_FORMAT_T();
            header.reserved1 = new byte[7];
            header.cmdid = Helper_Endian.SwapUInt16((ushort)MsgSystem.RMModule_QUERYNUMOFCLIENT_ID);
            Utility.StructureToIntPtr<NU_SYS_PKT_FORMAT_T>(header, buff_intptr_, 0, 20);

            // Always reports two connected clients.
            num_of_client.num_of_client = 2;
            {
                IntPtr config_ptr = new IntPtr(buff_intptr_.ToInt64() + 20);
                Utility.StructureToIntPtr<QUERYNUMOFCLIENT_RPT_T>(num_of_client, config_ptr, 0, Marshal.SizeOf(num_of_client));

                #region Fire returning event to rxcallback handler
                if (raltenor_rxkt_handler_ != null)
                {
                    raltenor_rxkt_handler_((IntPtr)buff_intptr_, (ushort)pkt_len);
                }
                #endregion Fire returning event to rxcallback handler

                return true;
            }
        }
        #endregion
        #region ğŸ§© HANDLE COMMANDS

        #region ğŸ’¨ COUNTERS

        #endregion

        #region Port Group Management

        #endregion

        #region Device

        
        /// <summary>
        /// Sends a start report, then num_of_ping reply reports, then a final report marked 255.
        /// All of them come from the same buffer, with only the status changed. The reply data
        /// holds the address and gateway IP of the first ARP node, when arp_cfg has one.
        /// </summary>
        private bool handleCommand_Ping(ushort cid, byte bid, byte pid)
        {
            Port port = GetPort(cid, bid, pid);
            if (port == null)
            {
                return false;
            }

            RMModule_STARTAUTOARPREPLY_NEW_T arp_reply = port.arp_cfg;
            RMModule_PING_T ping = port.ping_cfg;

            RMModule_PINGREPOR_T ping_reply = new RMModule_PINGREPOR_T();
            // reply_data is sized at 64 bytes. Without a node config it stays all zero.
            ping_reply.reply_data = new byte[64];

            int pkt_len = 20 + Marshal.SizeOf(ping_reply);

            {
                #region An header to both the device info report and the link status report
                NU_SYS_PKT_FORMAT_T header = new NU_SYS_PKT_FORMAT_T();
                header.reserved1 = new byte[7];
                header.cmdid = Helper_Endian.SwapUInt16((ushort)ReportID.RMModule_PINGREPORT_ID);
                header.cardtype = Helper_Endian.SwapUInt16((ushort)port.CardType);
                Utility.StructureToIntPtr<NU_SYS_PKT_FORMAT_T>(header, buff_intptr_, 0, 20);
                #endregion

                ping_reply.chassis_id = Helper_Endian.SwapUInt16(cid);
                ping_reply.board_id = bid;
                ping_reply.port_id = pid;
                // Status 1 marks the start report. Replies use 0 and the final report 255, and
                // report_index stays 0 in all of them.
                ping_reply.ping_status = Helper_Endian.SwapUInt16(1);
                ping_reply.report_index = 0;
                // Bytes 0-5 hold the node address, bytes 6-7 are 0x0022, and bytes 8-11 hold the
                // gateway IP.
                if (arp_reply.node_config != null && arp_reply.node_config.Length > 0)
                {
                    arp_reply.node_config[0].SA.CopyTo(ping_reply.reply_data, 0);
                    ping_reply.reply_data[6] = 0;
                    ping_reply.reply_data[7] = 0x22;
                    byte[] ip = new byte[4];
                    // gateway_IP must hold at most 4 bytes, or CopyTo throws because the
                    // destination array is too short.
                    arp_reply.node_config[0].gateway_IP.CopyTo(ip, 0);
                    ping_reply.reply_data[8] = ip[0];
                    ping_reply.reply_data[9] = ip[1];
                    ping_reply.reply_data[10] = ip[2];
                    ping_reply.reply_data[11] = ip[3];
                }

                IntPtr config_ptr = new IntPtr(buff_intptr_.ToInt64() + 20);
                Utility.StructureToIntPtr<RMModule_PINGREPOR_T>(ping_reply, config_ptr, 0, Marshal.SizeOf(ping_reply));

                #region 1st ping reply
                if (raltenor_rxkt_handler_ != null)
                {
                    raltenor_rxkt_handler_((IntPtr)buff_intptr_, (ushort)pkt_len);
                }
                #endregion
                ping_reply.ping_status = Helper_Endian.SwapUInt16(0);
                // Only the status field changes between reports, but the whole record is written
                // again each time.
                Utility.StructureToIntPtr<RMModule_PINGREPOR_T>(ping_reply, config_ptr, 0, Marshal.SizeOf(ping_reply));

                #region ping replies
                // For example, num_of_ping 3 gives five reports: the start, three replies and the
                // final one. A num_of_ping of 0 gives only the start and the final report.
                for (int i = 0; i < ping.num_of_ping; i++)
                {
                    if (raltenor_rxkt_handler_ != null)
                    {
                        raltenor_rxkt_handler_((IntPtr)buff_intptr_, (ushort)pkt_len);
                    }
                }
                #endregion

                ping_reply.ping_status = Helper_Endian.SwapUInt16(255);
                Utility.StructureToIntPtr<RMModule_PINGREPOR_T>(ping_reply, config_ptr, 0, Marshal.SizeOf(ping_reply));
                #region final report
                if (raltenor_rxkt_handler_ != null)
                {
                    raltenor_rxkt_handler_((IntPtr)buff_intptr_, (ushort)pkt_len);
                }
                #endregion
                return true;
            }
        }

        /// <summary>
        /// Same sequence as the IPv4 ping, but the start and reply statuses are 4 and 7. It still
        /// reuses the IPv4 gateway from the ARP config.
        /// </summary>
        private bool handleCommand_Ping_v6(ushort cid, byte bid, byte pid)
        {
            Port port = GetPort(cid, bid, pid);
            if (port == null)
            {
                return false;
            }

            RMModule_STARTAUTOARPREPLY_NEW_T arp_reply = port.arp_cfg;
            RMModule_PINGv6_T ping = port.pingv6_cfg;

            RMModule_PINGREPOR_T ping_reply = new RMModule_PINGREPOR_T();
            ping_reply.reply_data = new byte[64];

            int pkt_len = 20 + Marshal.SizeOf(ping_reply);

            {
                #region An header to both the device info report and the link status report
                NU_SYS_PKT_FORMAT_T header = new NU_SYS_PKT_FORMAT_T();
                header.reserved1 = new byte[7];
                header.cmdid = Helper_Endian.SwapUInt16((ushort)ReportID.RMModule_PINGREPORT_ID);
                header.cardtype = Helper_Endian.SwapUInt16((ushort)port.CardType);
                Utility.StructureToIntPtr<NU_SYS_PKT_FORMAT_T>(header, buff_intptr_, 0, 20);
                #endregion

                ping_reply.chassis_id = Helper_Endian.SwapUInt16(cid);
                ping_reply.board_id = bid;
                ping_reply.port_id = pid;
                ping_reply.ping_status = Helper_Endian.SwapUInt16(4);
                ping_reply.report_index = 0;
                if (arp_reply.node_config != null && arp_reply.node_config.Length > 0)
                {
                    arp_reply.node_config[0].SA.CopyTo(ping_reply.reply_data, 0);
                    ping_reply.reply_data[6] = 0;
                    ping_reply.reply_data[7] = 0x22;
                    byte[] ip = new byte[4];
                    arp_reply.node_config[0].gateway_IP.CopyTo(ip, 0);
                    ping_reply.reply_data[8] = ip[0];
                    ping_reply.reply_data[9] = ip[1];
                    ping_reply.reply_data[10] = ip[2];
                    ping_reply.reply_data[11] = ip[3];
                }

                IntPtr config_ptr = new IntPtr(buff_intptr_.ToInt64() + 20);
                Utility.StructureToIntPtr<RMModule_PINGREPOR_T>(ping_reply, config_ptr, 0, Marshal.SizeOf(ping_reply));

                #region 1st ping reply
                if (raltenor_rxkt_handler_ != null)
                {
                    raltenor_rxkt_handler_((IntPtr)buff_intptr_, (ushort)pkt_len);
                }
                #endregion
                // For example, num_of_ping 2 gives statuses 4, 7, 7 and then 255.
                ping_reply.ping_status = Helper_Endian.SwapUInt16(7);
                Utility.StructureToIntPtr<RMModule_PINGREPOR_T>(ping_reply, config_ptr, 0, Marshal.SizeOf(ping_reply));

                #region ping replies
                for (int i = 0; i < ping.num_of_ping; i++)
                {
                    if (raltenor_rxkt_handler_ != null)
                    {
                        raltenor_rxkt_handler_((IntPtr)buff_intptr_, (ushort)pkt_len);
                    }
                }
                #endregion

                ping_reply.ping_status = Helper_Endian.SwapUInt16(255);
                Utility.StructureToIntPtr<RMModule_PINGREPOR_T>(ping_reply, config_ptr, 0, Marshal.SizeOf(ping_reply));
                #region final report
                if (raltenor_rxkt_handler_ != null)
                {
                    raltenor_rxkt_handler_((IntPtr)buff_intptr_, (ushort)pkt_len);
                }
                #endregion
                return true;
            }
        }

        private bool handleCommand_MediaType(ushort cid, byte bid, byte pid, int mediatype, int mediamode)
        {
            Port port = GetPort(cid, bid, pid);
            if (port == null)
            {
                return false;
            }
            // Only the media type field changes. Capability and the other media fields keep their
            // stored values for the link report.
            port.media_cfg.mediatype = (ushort)mediatype;
            port.media_mode = (ushort)mediamode;

            handleCommand_MediaType_Change(cid, bid, pid, port.media_cfg, mediamode);
            return true;
        }

        private bool handleCommand_MediaType_Change(ushort cid, byte bid, byte pid, RMModule_MEDIATYPE_T cfg, int mediamode)
        {
            Port port = GetPort(cid, bid, pid);
            if (port == null)
            {
                return false;
            }
            RMModule_LINKSTATUSREPORT_T link_status = new RMModule_LINKSTATUSREPORT_T();

            int pkt_len = 20 + Marshal.SizeOf(link_status);

            {
                #region An header to both the device info report and the link status report
                NU_SYS_PKT_FORMAT_T header = new NU_SYS_PKT_FORMAT_T();
                header.reserved1 = new byte[7];
                header.cmdid = Helper_Endian.SwapUInt16((ushort)ReportID.RMModule_LINKSTATUSREPORT_ID);
                header.cardtype = Helper_Endian.SwapUInt16((ushort)port.CardType);
                Utility.StructureToIntPtr<NU_SYS_PKT_FORMAT_T>(header, buff_intptr_, 0, 20);
                #endregion

                link_status.chasid = Helper_Endian.SwapUInt16(cid);
                link_status.boardid = bid;
                link_status.portid = pid;
                // For example, media type 0x000C in a mode other than the two symmetric ones gives
                // 0x000C | 0x4000, and its low byte 12 adds 0x8000, giving 0xC00C.
                ushort value = cfg.mediatype;
                // The top bits of the link status carry the link mode: 0x9000 for symmetric
                // master, 0x8000 for symmetric slave, 0x4000 for everything else. Types whose low
                // byte is 12 or 13 always get 0x8000 as well.
                if (mediamode == (int)RM_MPI_LinkMediaMode_T.RM_MPI_MEDIA_SYMMASTER)
                {
                    value |= ((ushort)0x9000);
                }
                else if (mediamode == (int)RM_MPI_LinkMediaMode_T.RM_MPI_MEDIA_SYMSLAVE)
                {
                    value |= ((ushort)0x8000);
                }
                else
                {
                    value |= ((ushort)0x4000);
                }

                ushort basic_type = (ushort)(cfg.mediatype & 0x00FF);
                if (basic_type == 12 || basic_type == 13)
                {
                    value |= ((ushort)0x8000);
                }

                link_status.linkstatus = Helper_Endian.SwapUInt16(value);
                // These types clear the force flag and the next group sets it. Any other type
                // keeps the zero it started with.
                if (cfg.mediatype == 4 ||
                    cfg.mediatype == 5 ||
                    cfg.mediatype == 6 ||
                    cfg.mediatype == 7 ||
                    cfg.mediatype == 10 ||
                    cfg.mediatype == 11 ||
                    cfg.mediatype == 13)
                {
                    link_status.force_flag = 0;
                }
                if (cfg.mediatype == 0 ||
                    cfg.mediatype == 1 ||
                    cfg.mediatype == 2 ||
                    cfg.mediatype == 3 ||
                    cfg.mediatype == 8 ||
                    cfg.mediatype == 9 ||
                    cfg.mediatype == 12)
                {
                    link_status.force_flag = Helper_Endian.SwapUInt16((ushort)1);
                }

                IntPtr config_ptr = new IntPtr(buff_intptr_.ToInt64() + 20);
                Utility.StructureToIntPtr<RMModule_LINKSTATUSREPORT_T>(link_status, config_ptr, 0, Marshal.SizeOf(link_status));

                #region Fire returning event to rxcallback handler
                if (raltenor_rxkt_handler_ != null)
                {
                    raltenor_rxkt_handler_((IntPtr)buff_intptr_, (ushort)pkt_len);
                }
                #endregion Fire returning event to rxcallback handler

                return true;
            }
        }

        private bool handleCommand_Read_VCXO(ushort cid, byte bid, byte pid)
        {
            Port port = GetPort(cid, bid, pid);
            if (port == null)
            {
                return false;
            }

            DBG_REPORT_T read_result = new DBG_REPORT_T();

            int pkt_len = 20 + Marshal.SizeOf(read_result);

            {
                #region An header to both the device info report and the link status report
                NU_SYS_PKT_FORMAT_T header = new NU_SYS_PKT_FORMAT_T();
                header.reserved1 = new byte[7];
                header.cmdid = Helper_Endian.SwapUInt16((ushort)ReportID.RMModule_DBGREPORT_ID);
                header.cardtype = Helper_Endian.SwapUInt16((ushort)port.CardType);
                Utility.StructureToIntPtr<NU_SYS_PKT_FORMAT_T>(header, buff_intptr_, 0, 20);
                #endregion

                PortProperty property = AllPortsProperties.GetProperty(port.CardType, port.bid, port.pid);

                // The address comes from the card's clock-test properties for this port id.
                uint address = property.ClockTest.GetAddress(pid);
                // The standard clock is cast to int below, so the stated range holds only for
                // clocks within int range.
                uint standard_clock = property.ClockTest.Standard_Clock;

                read_result.chasid = Helper_Endian.SwapUInt16(cid);
                read_result.boardid = bid;
                read_result.portid = pid;

                // The reading is a random value near the standard clock, from 3500 below it up to
                // 2499 above it, since the upper bound of Random.Next is excluded.
                read_result.data = Helper_Endian.SwapUInt32((uint)random_.Next((int)standard_clock - 3500, (int)standard_clock + 2500));
                read_result.addr = Helper_Endian.SwapUInt32(address);

                IntPtr config_ptr = new IntPtr(buff_intptr_.ToInt64() + 20);
                Utility.StructureToIntPtr<DBG_REPORT_T>(read_result, config_ptr, 0, Marshal.SizeOf(read_result));

                #region Fire returning event to rxcallback handler
                if (raltenor_rxkt_handler_ != null)
                {
                    raltenor_rxkt_handler_((IntPtr)buff_intptr_, (ushort)pkt_len);
                }
                #endregion

                return true;
            }
        }

        private bool handleCommand_DBG_Read_CapNum(ushort cid, byte bid, byte pid)
        {
            Port port = GetPort(cid, bid, pid);
            if (port == null)
            {
                return false;
            }

            DBG_REPORT_T read_result = new DBG_REPORT_T();

            int pkt_len = 20 + Marshal.SizeOf(read_result);

            {
                #region An header to both the device info report and the link status report
                NU_SYS_PKT_FORMAT_T header = new NU_SYS_PKT_FORMAT_T();
                header.reserved1 = new byte[7];
                header.cmdid = Helper_Endian.SwapUInt16((ushort)ReportID.RMModule_DBGREPORT_ID);
                header.cardtype = Helper_Endian.SwapUInt16((ushort)port.CardType);
                Utility.StructureToIntPtr<NU_SYS_PKT_FORMAT_T>(header, buff_intptr_, 0, 20);
                #endregion

                PortProperty property = AllPortsProperties.GetProperty(port.CardType, port.bid, port.pid);

                // The address comes from the card's capture properties for this port id.
                uint address = property.Capture.GetAddress(pid);

                read_result.chasid = Helper_Endian.SwapUInt16(cid);
                read_result.boardid = bid;
                read_result.portid = pid;

                // A converted count holds the buffer's free places in its high 16 bits.
                uint count = port.CapCount();
                // For example, a CapMax of 1000 and a count of 300 give 700 << 16 = 0x02BC0000
                // when converted, or 300 when not.
                read_result.data = Helper_Endian.SwapUInt32(property.Capture.dbp_data_to_cap_cnt_must_be_converted ? (port.CapMax - count) << 16 : count);
                read_result.addr = Helper_Endian.SwapUInt32(address);

                IntPtr config_ptr = new IntPtr(buff_intptr_.ToInt64() + 20);
                Utility.StructureToIntPtr<DBG_REPORT_T>(read_result, config_ptr, 0, Marshal.SizeOf(read_result));

                #region Fire returning event to rxcallback handler
                if (raltenor_rxkt_handler_ != null)
                {
                    raltenor_rxkt_handler_((IntPtr)buff_intptr_, (ushort)pkt_len);
                }
                #endregion

                return true;
            }
        }
        private bool handleCommand_Board_Status(ushort cid, byte bid, byte pid)
        {
            Port port = GetPort(cid, bid, pid);
            if (port == null)
            {
                return false;
            }

            RMModule_BOARDSTATUSREPORT_T report = new RMModule_BOARDSTATUSREPORT_T();
            report.MAC = new byte[6];
            int pkt_len = 20 + Marshal.SizeOf(report);

            {
                #region An header to both the device info report and the link status report
                NU_SYS_PKT_FORMAT_T header = new NU_SYS_PKT_FORMAT_T();
                header.reserved1 = new byte[7];
                header.cmdid = Helper_Endian.SwapUInt16((ushort)ReportID.RMModule_BOARDSTATUSREPORT_ID);
                header.cardtype = Helper_Endian.SwapUInt16((ushort)port.CardType);
                Utility.StructureToIntPtr<NU_SYS_PKT_FORMAT_T>(header, buff_intptr_, 0, 20);
                #endregion

                #region User-Defined Device Info
                // A board status given through SetDemoBoardStatus takes priority. Its fields are
                // stored in host order and are swapped here, each time a report is sent.
                if (demo_board_status != null && demo_board_status.Exists((n) => { return n.chassis_id == cid && n.board_id == bid; }))
                {
                    // Find repeats the test of Exists. The first board status with this chassis
                    // and board is used, so later duplicates are ignored.
                    report = demo_board_status.Find((n) => { return n.chassis_id == cid && n.board_id == bid; });
                    report.chassis_id = Helper_Endian.SwapUInt16(report.chassis_id);
                    report.generalstatus = Helper_Endian.SwapUInt32(report.generalstatus);
                    report.FWMajorVersion = Helper_Endian.SwapUInt16(report.FWMajorVersion);
                    report.FWMinorVersion = Helper_Endian.SwapUInt16(report.FWMinorVersion);
                    report.PROMMajorVersion = Helper_Endian.SwapUInt16(report.PROMMajorVersion);
                    report.PROMMinorVersion = Helper_Endian.SwapUInt16(report.PROMMinorVersion);
                    report.HWMajorVersion = Helper_Endian.SwapUInt16(report.HWMajorVersion);
                    report.HWMinorVersion = Helper_Endian.SwapUInt16(report.HWMinorVersion);
                    report.HWBuildNo = Helper_Endian.SwapUInt16(report.HWBuildNo);
                    report.FWBuildNo = Helper_Endian.SwapUInt16(report.FWBuildNo);
                    report.PROMBuildNo = Helper_Endian.SwapUInt16(report.PROMBuildNo);
                    report.PCBVersion = Helper_Endian.SwapUInt16(report.PCBVersion);
                    report.HWDate = Helper_Endian.SwapUInt32(report.HWDate);
                    report.PROMDate = Helper_Endian.SwapUInt32(report.PROMDate);
                    report.FWDate = Helper_Endian.SwapUInt32(report.FWDate);
                    report.CtrlCardFPGAMajorVersion = Helper_Endian.SwapUInt16(report.CtrlCardFPGAMajorVersion);
                    report.CtrlCardFPGAMinorVersion = Helper_Endian.SwapUInt16(report.CtrlCardFPGAMinorVersion);
                    report.CtrlCardFPGABuildNo = Helper_Endian.SwapUInt16(report.CtrlCardFPGABuildNo);
                    report.Reserved = Helper_Endian.SwapUInt16(report.Reserved);
                    report.BackboneVersion = Helper_Endian.SwapUInt16(report.BackboneVersion);
                    report.DetailError = Helper_Endian.SwapUInt32(report.DetailError);
                    report.my_chassis_id = Helper_Endian.SwapUInt16(report.my_chassis_id);
                    report.signature = Helper_Endian.SwapUInt16(report.signature);
                }
                else
                {
                    PortProperty property = AllPortsProperties.GetProperty(port.CardType, port.bid, port.pid);

                    report.chassis_id = Helper_Endian.SwapUInt16(cid);
                    // The board and port ids are single bytes and go out as they are.
                    report.board_id = bid;
                    report.port_id = pid;
                    // Reports one minor step above the valid version. A minor that reaches 10
                    // rolls over to the next major with minor 0. For example, 3.9 becomes 4.0 and
                    // 3.4 becomes 3.5.
                    if (property.Valid_Version_FPGA.Minor + 1 >= 10)
                    {
                        report.HWMajorVersion = Helper_Endian.SwapUInt16((ushort)(property.Valid_Version_FPGA.Major + 1));
                        report.HWMinorVersion = 0;
                    }
                    else
                    {
                        report.HWMajorVersion = Helper_Endian.SwapUInt16((ushort)(property.Valid_Version_FPGA.Major));
                        report.HWMinorVersion = Helper_Endian.SwapUInt16((ushort)(property.Valid_Version_FPGA.Minor + 1));
                    }
                    if (property.Valid_Version_FW.Minor + 1 >= 10)
                    {
                        report.FWMajorVersion = Helper_Endian.SwapUInt16((ushort)(property.Valid_Version_FW.Major + 1));
                        report.FWMinorVersion = 0;
                    }
                    else
                    {
                        report.FWMajorVersion = Helper_Endian.SwapUInt16((ushort)(property.Valid_Version_FW.Major));
                        report.FWMinorVersion = Helper_Endian.SwapUInt16((ushort)(property.Valid_Version_FW.Minor + 1));
                    }
                    if (property.Valid_Version_PROM.Minor + 1 >= 10)
                    {
                        report.PROMMajorVersion = Helper_Endian.SwapUInt16((ushort)(property.Valid_Version_PROM.Major + 1));
                        report.PROMMinorVersion = 0;
                    }
                    else
                    {
                        report.PROMMajorVersion = Helper_Endian.SwapUInt16((ushort)(property.Valid_Version_PROM.Major));
                        report.PROMMinorVersion = Helper_Endian.SwapUInt16((ushort)(property.Valid_Version_PROM.Minor + 1));
                    }
                    // PCB and backbone versions are fixed for every generated report.
                    report.PCBVersion = Helper_Endian.SwapUInt16(1);
                    report.BackboneVersion = Helper_Endian.SwapUInt16(2);
                    report.MAC[0] = 0x00;
                    report.MAC[1] = 0x22;
                    report.MAC[2] = 0xA2;
                    // The MAC ends with the low byte of the chassis id, then the board and port
                    // ids, so it is unique for each port only while chassis ids stay below 256.
                    report.MAC[3] = (byte)cid;
                    report.MAC[4] = bid;
                    report.MAC[5] = pid;
                }
                #endregion User-Defined Device Info

                IntPtr config_ptr = new IntPtr(buff_intptr_.ToInt64() + 20);
                Utility.StructureToIntPtr<RMModule_BOARDSTATUSREPORT_T>(report, config_ptr, 0, Marshal.SizeOf(report));

                #region Fire returning event to rxcallback handler
                if (raltenor_rxkt_handler_ != null)
                {
                    raltenor_rxkt_handler_((IntPtr)buff_intptr_, (ushort)pkt_len);
                }
                #endregion Fire returning event to rxcallback handler

                return true;
            }
        }

        private bool handleCommand_Read_EEPROM(ushort cid, byte bid, byte pid)
        {
            Port port = GetPort(cid, bid, pid);
            if (port == null)
            {
                return false;
            }

            RMModule_EEPROMREPORT_T report = new RMModule_EEPROMREPORT_T();
            report.Data = new byte[256];
            int pkt_len = 20 + Marshal.SizeOf(report);

            {
                #region An header to both the device info report and the link status report
                NU_SYS_PKT_FORMAT_T header = new NU_SYS_PKT_FORMAT_T();
                header.reserved1 = new byte[7];
                header.cmdid = Helper_Endian.SwapUInt16((ushort)ReportID.RMModule_EEPROMREPORT_ID);
                header.cardtype = Helper_Endian.SwapUInt16((ushort)port.CardType);
                Utility.StructureToIntPtr<NU_SYS_PKT_FORMAT_T>(header, buff_intptr_, 0, 20);
                #endregion

                #region User-Defined Device Info
                // EEPROM data given through SetDemoEeprom takes priority. Only its chassis id and
                // success flag are swapped.
                if (demo_eeprom != null && demo_eeprom.Exists((n) => { return n.chasid == cid && n.boardid == bid; }))
                {
                    // The first stored EEPROM image for this chassis and board is sent. Its board
                    // and port ids go out as stored.
                    report = demo_eeprom.Find((n) => { return n.chasid == cid && n.boardid == bid; });
                    report.chasid = Helper_Endian.SwapUInt16(report.chasid);
                    report.Success_Flag = Helper_Endian.SwapUInt16(report.Success_Flag);
                }
                else
                {
                    report.chasid = Helper_Endian.SwapUInt16(cid);
                    report.boardid = bid;
                    report.portid = pid;
                    report.Success_Flag = Helper_Endian.SwapUInt16(1);

                    // The serial number is built from the card name with separators and some fixed
                    // substrings removed, cut to 6 characters and padded with '0'. The board id
                    // follows as two digits, and the whole is cut to 12 characters.
                    string building = port.CardName;
                    building = building.Replace("-", "");
                    building = building.Replace(" ", "");
                    building = building.Replace("XM", "");
                    building = building.Replace("Viscount", "Vc");
                    if (building.Length > 6)
                    {
                        building = building.Remove(6);
                    }

                    // For example, a card name of "AB-12 XM" becomes "AB12", is padded to
                    // "00AB12", and with board 5 gives "0KNS00AB1205". A board id of 123 makes 13
                    // characters, which are cut back to 12 below.
                    string board_sn = String.Format("0KNS{0}{1:D2}", building.ToString().PadLeft(6, '0'), (int)bid);

                    byte[] ecid_ver = Utility.StringToByteArr("0.17");
                    // Control cards are named by their chassis name, other cards by their card
                    // name.
                    byte[] name = port.Property.IsControlCard ? Utility.StringToByteArr(port.Property.ChassisName) :
                                                                Utility.StringToByteArr(port.Property.CardName);

                    // These address bytes match the MAC in the generated board status report for
                    // the same port.
                    byte[] da = new byte[] { 0x00, 0x22, 0xA2, (byte)cid, bid, pid };
                    byte[] capability = new byte[] { 0x80, 0x6C };
                    byte[] device_id = new byte[] { 0x00, 0x01 };
                    byte[] dhcp = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF };
                    byte[] vendor_id = new byte[] { 0x80, 0x6C };

                    byte[] date = new byte[] { 0x32, 0x30, 0x31, 0x36, 0x30, 0x31, 0x30, 0x31, 0x30, 0x30, 0x30, 0x30 };

                    // The first four bytes of the date field are overwritten with the current
                    // year. The other bytes keep their fixed values.
                    byte[] year = Utility.StringToByteArr(DateTime.Now.Year.ToString());
                    // Array.Copy copies as many bytes as the year text has, 4 for years 1000 to
                    // 9999.
                    Array.Copy(year, date, year.Length);
                    {
                        ushort tp = 0x8000;
                        ushort revision = (ushort)(DateTime.Now.Year - 2010);
                        ushort year_val = 12;
                        // Packs 0x8000, the years since 2010 shifted left by 4, and 12. For
                        // example, year 2024 gives 0x8000|0xE0|0x0C = 0x80EC. The years since 2010
                        // must stay below 2048 so they do not run into the top bit.
                        ushort d = (ushort)(tp | revision << 4 | year_val);
                        ushort id = Helper_Endian.SwapUInt16(d);
                        // On a little-endian host, GetBytes of the swapped value puts the high
                        // byte first, so 0x80EC becomes 0x80, 0xEC. Both capability and vendor_id
                        // are replaced by these two bytes.
                        capability = BitConverter.GetBytes(id);
                        vendor_id = BitConverter.GetBytes(id);
                    }

                    if (board_sn.Length > 12)
                    {
                        board_sn = board_sn.Remove(12);
                    }

                    byte[] board_sn_array = Utility.StringToByteArr(board_sn);

                    // Each field is copied at a fixed offset into the 256-byte Data array, and
                    // bytes not written stay zero.
                    Utility.CopyBytesTo(ecid_ver, 0, ref report.Data, 64, ecid_ver.Length);
                    Utility.CopyBytesTo(name, 0, ref report.Data, 32, name.Length);
                    Utility.CopyBytesTo(board_sn_array, 0, ref report.Data, 76, board_sn_array.Length);
                    /* 128 ~ 133 */
                    Utility.CopyBytesTo(da, 0, ref report.Data, 128, da.Length);
                    /* 110 ~ 111 */
                    Utility.CopyBytesTo(capability, 0, ref report.Data, 110, capability.Length);
                    /* 70 ~ 71 */
                    Utility.CopyBytesTo(device_id, 0, ref report.Data, 70, device_id.Length);
                    /* 184 ~ 187 */
                    Utility.CopyBytesTo(dhcp, 0, ref report.Data, 184, dhcp.Length);
                    /* 196 ~ 197 */
                    Utility.CopyBytesTo(vendor_id, 0, ref report.Data, 196, vendor_id.Length);
                    /* 96 ~ 107*/
                    Utility.CopyBytesTo(date, 0, ref report.Data, 96, date.Length);
                }
                #endregion User-Defined Device Info

                IntPtr config_ptr = new IntPtr(buff_intptr_.ToInt64() + 20);
                Utility.StructureToIntPtr<RMModule_EEPROMREPORT_T>(report, config_ptr, 0, Marshal.SizeOf(report));
                #region Fire returning event to rxcallback handler
                if (raltenor_rxkt_handler_ != null)
                {
                    raltenor_rxkt_handler_((IntPtr)buff_intptr_, (ushort)pkt_len);
                }
                #endregion Fire returning event to rxcallback handler

                return true;
            }
        }
        #endregion

        #region Group Control
        private bool handleCommand_Group_Lock_Unlock(BM_SETUPPORTSTATUS_T cfg, byte portstatus)
        {
            bool ret = true;
            // One status record is reused for every port, and all its fields are set again before
            // each send.
            PortStatus_T lock_status = new PortStatus_T();

            int pkt_len = 20 + Marshal.SizeOf(lock_status);

            // Ports that do not exist are skipped and get no status report. The method still
            // returns true.
            for (int i = 0; i < cfg.ports.port_number; i++)
            {

                // port_number must not exceed the length of cfg.ports.port.
                Port port = GetPort(cfg.ports.port[i].chasid, cfg.ports.port[i].boardid, cfg.ports.port[i].portid);
                if (port == null)
                {
                    continue;
                }


                // Unlocking also stops all counters, transmission and pending tasks on the port,
                // so the timer checks no longer see it as active.
                if (portstatus == 0x01)
                {
                    // Locking changes only the lock state. The port's other state is left as it
                    // was and takes part in the next tick.
                    port.lock_status = Port.PortLockStatus.MyLock;
                }
                else
                {
                    port.lock_status = Port.PortLockStatus.UnLock;
                    port.counter_state = Port.MainCounterState.Stop;
                    port.stream_count_state = Port.StreamCounterState.Stop;
                    port.demo_cnt.tx_state = DemoReport_MainCounter.TxState.Stop;
                    port.report_vcxo = false;
                    port.report_ping_ipv4 = false;
                    port.report_ping_ipv6 = false;
                }
                {
                    #region An header to both the device info report and the link status report
                    // The header is rewritten for each port because the card type can differ
                    // between ports.
                    NU_SYS_PKT_FORMAT_T header = new NU_SYS_PKT_FORMAT_T();
                    header.reserved1 = new byte[7];
                    header.cmdid = Helper_Endian.SwapUInt16((ushort)ReportID.RMModule_PORTSTATUSREPORT_ID);
                    header.cardtype = Helper_Endian.SwapUInt16((ushort)port.CardType);
                    Utility.StructureToIntPtr<NU_SYS_PKT_FORMAT_T>(header, buff_intptr_, 0, 20);
                    #endregion

                    lock_status.chasid = Helper_Endian.SwapUInt16(port.cid);
                    lock_status.boardid = port.bid;
                    lock_status.portid = port.pid;
                    lock_status.cardtype = (byte)port.CardType;
                    // The status sent back is the requested one, 1 for lock and 0 for unlock.
                    lock_status.portstatus = portstatus;

                    IntPtr config_ptr = new IntPtr(buff_intptr_.ToInt64() + 20);
                    Utility.StructureToIntPtr<PortStatus_T>(lock_status, config_ptr, 0, Marshal.SizeOf(lock_status));

                    #region Fire returning event to rxcallback handler
                    if (raltenor_rxkt_handler_ != null)
                    {
                        raltenor_rxkt_handler_((IntPtr)buff_intptr_, (ushort)pkt_len);
                    }
                    #endregion Fire returning event to rxcallback handler
                }
            }
            return ret;
        }
#region Counter api

#endregion
#region Capture api
        private bool handleCommand_Cap_Next(ushort cid, byte bid, byte pid, uint pkt_num)
        {
            Port port = GetPort(cid, bid, pid);
            if (port == null)
            {
                return false;
            }

             RMModule_PKTCAPTURED_T cap = new RMModule_PKTCAPTURED_T();
            // The frames received are those of the streams that the partner port sends, in turn.
            Port src = GetPairModeSrcPort(port.uid, GetMyLockPorts());
            // Frames are the partner's non-null entries whose index lies in the range of its last
            // transmit start. With no partner or no such entry, no report is sent at all, and the
            // method still returns true.
            List<RMModule_FILLTXPKT_ADDENTRY_EX_T> frames = src == null ? new List<RMModule_FILLTXPKT_ADDENTRY_EX_T>() : src.demo_cnt.entries_cfg.Values.Where(n => n.null_entry == 0
                && n.entry_index >= src.demo_cnt.start_tx.begin_entry_index && n.entry_index <= src.demo_cnt.start_tx.end_entry_index).ToList();
            // One report for each packet asked for; remaining_capture counts down to 1 on the last.
            for (uint remaining = pkt_num; remaining > 0 && frames.Count > 0; remaining--)
            {
                #region An header to both the device info report and the link status report
                NU_SYS_PKT_FORMAT_T header = new NU_SYS_PKT_FORMAT_T();
                header.reserved1 = new byte[7];
                header.cmdid = Helper_Endian.SwapUInt16((ushort)ReportID.RMModule_PKTCAPTURED_ID);
                header.cardtype = Helper_Endian.SwapUInt16((ushort)port.CardType);
                Utility.StructureToIntPtr<NU_SYS_PKT_FORMAT_T>(header, buff_intptr_, 0, 20);
                #endregion

                PortProperty property = AllPortsProperties.GetProperty(port.CardType, port.bid, port.pid);

                uint address = property.ClockTest.GetAddress(pid);
                uint standard_clock = property.ClockTest.Standard_Clock;


                cap.chasid = Helper_Endian.SwapUInt16(cid);
                cap.boardid = bid;
                cap.portid = pid;
                // cap_sent keeps counting across calls, so the replay goes on where the last one
                // stopped. For example, with 3 frames, cap_sent 4 and pkt_num 2, frames 1 and 2
                // are sent with remaining 2 and 1, and cap_sent ends at 6.
                RMModule_FILLTXPKT_ADDENTRY_EX_T frame = frames[port.cap_sent++ % frames.Count];
                cap.frame_len = Helper_Endian.SwapUInt16(frame.packet_len);
                // Only the low 16 bits of remaining are sent, so counts above 65535 wrap in this
                // field.
                cap.remaining_capture = Helper_Endian.SwapUInt16((ushort)remaining);
                cap.capture_type = 0;
                cap.preamble_cnt = 0;
                cap.rx_timestamp = 0;
                // A fresh 16 KB frame buffer is made for each report, and bytes past the copied
                // pattern stay zero.
                cap.captured = new byte[16 * 1024];
                // At most packet_len bytes are copied, fewer when the pattern is shorter.
                // frame_len still reports packet_len.
                Array.Copy(frame.user_pad_patn, cap.captured, Math.Min(frame.packet_len, frame.user_pad_patn.Length));

                IntPtr config_ptr = new IntPtr(buff_intptr_.ToInt64() + 20);
                Utility.StructureToIntPtr<RMModule_PKTCAPTURED_T>(cap, config_ptr, 0, Marshal.SizeOf(cap));


                // The length covers the whole capture structure, 16 KB frame included. Init sized
                // the shared buffer for this.
                int pkt_len = 20 + Marshal.SizeOf(cap);
                #region Fire returning event to rxcallback handler
                if (raltenor_rxkt_handler_ != null)
                {
                    raltenor_rxkt_handler_((IntPtr)buff_intptr_, (ushort)pkt_len);
                }
                #endregion Fire returning event to rxcallback handler
            }
            return true;
        }
#endregion

        #region NIC LRPG
        private bool handleCommand_NICMode_LRPG_EntryMap(ushort cid, byte bid, byte pid, ushort sub_cmd, RMModule_NICMOD_LRPG_ENTRYMAP_T cfg)
        {
            Port port = GetPort(cid, bid, pid);
            if (port == null)
            {
                return false;
            }

            RMModule_NICMOD_LRPG_ENTRYMAP_T map = cfg;
            {           
                #region An header to both the device info report and the link status report
                NU_SYS_PKT_FORMAT_T header = new NU_SYS_PKT_FORMAT_T();
                header.reserved1 = new byte[7];
                // Every entry-map echo uses this one command id. Only the sub command differs
                // between start, stop and clear.
                header.cmdid = Helper_Endian.SwapUInt16(0x8028);
                // handleCommand passes 9 for start, 10 for stop and 13 for clear.
                header.subcmdid = Helper_Endian.SwapUInt16(sub_cmd);
                header.cardtype = Helper_Endian.SwapUInt16((ushort)port.CardType);
                Utility.StructureToIntPtr<NU_SYS_PKT_FORMAT_T>(header, buff_intptr_, 0, 20);
                #endregion

                PortProperty property = AllPortsProperties.GetProperty(port.CardType, port.bid, port.pid);

                uint address = property.ClockTest.GetAddress(pid);
                uint standard_clock = property.ClockTest.Standard_Clock;

                // The echoed map is swapped into a copy, so the caller's configuration is left as
                // it was.
                map.EntryMap = Helper_Endian.SwapUInt16(map.EntryMap);

                IntPtr config_ptr = new IntPtr(buff_intptr_.ToInt64() + 20);
                Utility.StructureToIntPtr<RMModule_NICMOD_LRPG_ENTRYMAP_T>(map, config_ptr, 0, Marshal.SizeOf(map));

                int pkt_len = 20 + Marshal.SizeOf(map);
                #region Fire returning event to rxcallback handler
                if (raltenor_rxkt_handler_ != null)
                {
                    raltenor_rxkt_handler_((IntPtr)buff_intptr_, (ushort)pkt_len);
                }
                #endregion Fire returning event to rxcallback handler

                return true;
            }
        }
        #endregion
        
        #region OPY PHY
        private bool handleCommand_Read_PHY_Brief(ushort cid, byte bid, byte pid)
        {
            Port port = GetPort(cid, bid, pid);
            if (port == null)
            {
                return false;
            }

            RMModule_PHY_BRIEF_REPORT_T report = new RMModule_PHY_BRIEF_REPORT_T();
            report.version = new byte[20];
            report.reserved2 = new uint[16];
            int pkt_len = 20 + Marshal.SizeOf(report);

            {
                #region An header to both the device info report and the link status report
                NU_SYS_PKT_FORMAT_T header = new NU_SYS_PKT_FORMAT_T();
                header.reserved1 = new byte[7];
                header.cmdid = Helper_Endian.SwapUInt16((ushort)ReportID.RMModule_RDPHYBRIEF_REPORT_ID);
                header.cardtype = Helper_Endian.SwapUInt16((ushort)port.CardType);
                Utility.StructureToIntPtr<NU_SYS_PKT_FORMAT_T>(header, buff_intptr_, 0, 20);
                #endregion

                #region
                PortProperty property = AllPortsProperties.GetProperty(port.CardType, port.bid, port.pid);

                report.chasid = Helper_Endian.SwapUInt16(cid);
                report.boardid = bid;
                report.portid = pid;
                // The partner abilities come straight from the card's PHY properties,
                // byte-swapped.
                report.Copper_Link_Partner_Ability = Helper_Endian.SwapUInt16(property.PhyBrief.Copper_Link_Partner_Ability);
                report.Fiber_Link_Partner_Ability = Helper_Endian.SwapUInt16(property.PhyBrief.Fiber_Link_Partner_Ability);
                byte[] ver = Utility.StringToByteArr(property.PhyBrief.PHY_Version);
                // The version text is copied into the 20-byte array from offset 0, and unused
                // bytes stay zero.
                Utility.CopyBytesTo(ver, 0, ref report.version, 0, ver.Length);
                #endregion
                IntPtr config_ptr = new IntPtr(buff_intptr_.ToInt64() + 20);
                Utility.StructureToIntPtr<RMModule_PHY_BRIEF_REPORT_T>(report, config_ptr, 0, Marshal.SizeOf(report));

                #region Fire returning event to rxcallback handler
                if (raltenor_rxkt_handler_ != null)
                {
                    raltenor_rxkt_handler_((IntPtr)buff_intptr_, (ushort)pkt_len);
                }
                #endregion Fire returning event to rxcallback handler

                return true;
            }
        }
        #endregion

        #region Report functions
        private bool reportCounter(ushort cid, byte bid, byte pid)
        {
            Port port = GetPort(cid, bid, pid);
            if (port == null)
            {
                return false;
            }

            RMModule_COUNTERREPORT_T report = new RMModule_COUNTERREPORT_T();
            // All array fields are allocated and left zero. Only the counters set below carry
            // values.
            report.reserved1 = new byte[180];
            report.RxByteRateArray = new uint[32];
            report.RxRateArray = new uint[32];
            report.reserved2 = new byte[64];
            report.TxByteRateArray = new uint[32];
            report.TxRateArray = new uint[32];
            report.reserved4 = new uint[6];
            report.reserved5 = new uint[2];
            int pkt_len = 20 + Marshal.SizeOf(report);

            {
                #region An header to both the device info report and the link status report
                NU_SYS_PKT_FORMAT_T header = new NU_SYS_PKT_FORMAT_T();
                header.reserved1 = new byte[7];
                header.cmdid = Helper_Endian.SwapUInt16((ushort)ReportID.RMModule_COUNTERREPORT_ID);
                header.cardtype = Helper_Endian.SwapUInt16((ushort)port.CardType);
                Utility.StructureToIntPtr<NU_SYS_PKT_FORMAT_T>(header, buff_intptr_, 0, 20);
                #endregion

               
                #region REPORT data

                // Sends a snapshot of the port's current demo counters. Only the listed fields are
                // filled in, and all the others stay zero.
                RMModule_COUNTERREPORT_T counter_val = port.demo_cnt.counter;

                report.chasid = Helper_Endian.SwapUInt16(cid);
                report.boardid = bid;
                report.portid = pid;
                // Each 64-bit and 32-bit counter is byte-swapped like the header fields.
                report.TxPkt = Helper_Endian.SwapUInt64(counter_val.TxPkt);
                report.TxRate = Helper_Endian.SwapUInt32(counter_val.TxRate);
                report.TxByte = Helper_Endian.SwapUInt64(counter_val.TxByte);
                report.TxByteRate = Helper_Endian.SwapUInt32(counter_val.TxByteRate);
                report.RxGoodpkt = Helper_Endian.SwapUInt64(counter_val.RxGoodpkt);
                report.RxRate = Helper_Endian.SwapUInt32(counter_val.RxRate);
                report.RxByte = Helper_Endian.SwapUInt64(counter_val.RxByte);
                report.RxByteRate = Helper_Endian.SwapUInt32(counter_val.RxByteRate);
                report.Rx64 = Helper_Endian.SwapUInt64(counter_val.Rx64);

                #endregion REPORT data

                IntPtr config_ptr = new IntPtr(buff_intptr_.ToInt64() + 20);
                Utility.StructureToIntPtr<RMModule_COUNTERREPORT_T>(report, config_ptr, 0, Marshal.SizeOf(report));

                #region Fire returning event to rxcallback handler
                if (raltenor_rxkt_handler_ != null)
                {
                    raltenor_rxkt_handler_((IntPtr)buff_intptr_, (ushort)pkt_len);
                }
                #endregion Fire returning event to rxcallback handler
                return true;
            }
        }

        private bool reportLrpgCounter(ushort cid, byte bid, byte pid)
        {
            Port port = GetPort(cid, bid, pid);
            if (port == null)
            {
                return false;
            }

            RMModule_LRPG_COUNTER_REPORT_T report = new RMModule_LRPG_COUNTER_REPORT_T();
            // Both arrays hold 16 entries, matching the copy loop below.
            report.TxPkt = new ulong[16];
            report.TxBytes = new ulong[16];
            int pkt_len = 20 + Marshal.SizeOf(report);

            {
                #region An header to both the device info report and the link status report
                NU_SYS_PKT_FORMAT_T header = new NU_SYS_PKT_FORMAT_T();
                header.reserved1 = new byte[7];
                header.cmdid = Helper_Endian.SwapUInt16((ushort)ReportID.RMModule_LRPG_COUNTERREPORT_ID);
                header.cardtype = Helper_Endian.SwapUInt16((ushort)port.CardType);
                Utility.StructureToIntPtr<NU_SYS_PKT_FORMAT_T>(header, buff_intptr_, 0, 20);
                #endregion

                #region REPORT data

                RMModule_LRPG_COUNTER_REPORT_T counter_val = port.demo_lrpg_cnt.counter;
                report.chasid = Helper_Endian.SwapUInt16(cid);
                report.boardid = bid;
                report.portid = pid;

                // Exactly 16 entries are copied, so the demo LRPG counter arrays must hold at
                // least 16 values.
                for (int i = 0; i < 16; i++)
                {
                    report.TxPkt[i] = Helper_Endian.SwapUInt64(counter_val.TxPkt[i]);
                    report.TxBytes[i] = Helper_Endian.SwapUInt64(counter_val.TxBytes[i]);
                }

                #endregion REPORT data

                IntPtr config_ptr = new IntPtr(buff_intptr_.ToInt64() + 20);
                Utility.StructureToIntPtr<RMModule_LRPG_COUNTER_REPORT_T>(report, config_ptr, 0, Marshal.SizeOf(report));

                #region Fire returning event to rxcallback handler
                if (raltenor_rxkt_handler_ != null)
                {
                    raltenor_rxkt_handler_((IntPtr)buff_intptr_, (ushort)pkt_len);
                }
                #endregion Fire returning event to rxcallback handler
                return true;
            }
        }
        private bool reportStreamCounter(ushort cid, byte bid, byte pid)
        {
            Port port = GetPort(cid, bid, pid);
            if (port == null)
            {
                return false;
            }

            // header_len grows below to cover the simple block too, and from then on marks where
            // stream records start.
            int header_len = 20;
            #region An header to both the device info report and the link status report
            NU_SYS_PKT_FORMAT_T header = new NU_SYS_PKT_FORMAT_T();
            header.reserved1 = new byte[7];
            header.cmdid = Helper_Endian.SwapUInt16((ushort)ReportID.RMModule_STREAMCounterREPORT_ID);
            header.cardtype = Helper_Endian.SwapUInt16((ushort)port.CardType);
            Utility.StructureToIntPtr<NU_SYS_PKT_FORMAT_T>(header, buff_intptr_, 0, 20);
            #endregion

            {
                RMModule_SIMPLETYPE_T simple;
                simple = new RMModule_SIMPLETYPE_T();

                simple.chasid = Helper_Endian.SwapUInt16(cid);
                simple.boardid = bid;
                simple.portid = pid;

                IntPtr simple_intptr = new IntPtr(buff_intptr_.ToInt64() + header_len);
                Utility.StructureToIntPtr<RMModule_SIMPLETYPE_T>(simple, simple_intptr, 0, Marshal.SizeOf(simple));
                header_len += Marshal.SizeOf(simple);

                // report_len tracks the write position in the shared buffer. After each early
                // flush it goes back to header_len, so the header and simple block are sent again
                // without being rewritten.
                int report_len = header_len;

                // Transmit records come first and then receive records, all in one running fill of
                // the buffer.
                foreach (UInt32 index in port.demo_txscnt.GetTxingEntryIndex())
                {
                    DemoReport_TxScnt.TxPerStream txstream = port.demo_txscnt.tx_streams[index];
                    RMModule_FILLTXPKT_ADDENTRY_EX_T entry = txstream.entry;


                    RMModule_TXSTREAMCOUNTERREPORT_T tx_report;
                    tx_report = new RMModule_TXSTREAMCOUNTERREPORT_T();

                    #region MAX PKT Guard
                    // Every report in one flush shares the header and the simple block at its
                    // start. Before a record would push the fill past BUFFER_SIZE, the bytes
                    // written so far go out and writing starts again just after header_len, so one
                    // flush is never longer than the unmanaged buffer.
                    if ((report_len + Marshal.SizeOf(tx_report)) > BUFFER_SIZE)
                    {
                        if (raltenor_rxkt_handler_ != null)
                        {
                            raltenor_rxkt_handler_((IntPtr)buff_intptr_, (ushort)report_len);
                        }
                        report_len = header_len;
                    }
                    #endregion

                    ushort type = txstream.tx_scnt.type;
                    ushort idx = txstream.tx_scnt.index;

                    // The top 4 bits carry the stream type and the low 12 bits its index. For
                    // example, type 2 with index 5 gives 0x2005. An index above 0xFFF loses its
                    // high bits.
                    tx_report.indexID = Helper_Endian.SwapUInt16((ushort)(((type << 12) & 0xF000) | (idx & 0x0FFF)));
                    // TxPkt is split into a 16-bit high part and a 32-bit low part. TxByte goes
                    // out whole.
                    tx_report.TxPkt_H = Helper_Endian.SwapUInt16(GetUInt64_HightBytes(txstream.tx_scnt.tx_stream_cnt.TxPkt));
                    tx_report.TxPkt_L = Helper_Endian.SwapUInt32(GetUInt64_LowBytes(txstream.tx_scnt.tx_stream_cnt.TxPkt));
                    tx_report.TxByte = Helper_Endian.SwapUInt64(txstream.tx_scnt.tx_stream_cnt.TxByte);


                    IntPtr tx_report_intptr = new IntPtr(buff_intptr_.ToInt64() + report_len);
                    Utility.StructureToIntPtr<RMModule_TXSTREAMCOUNTERREPORT_T>(tx_report, tx_report_intptr, 0, Marshal.SizeOf(tx_report));
                    report_len += Marshal.SizeOf(tx_report);
                }

                // Every receive stream is reported, whether or not transmission is running.
                foreach (DemoReport_RxScnt.RxPerStream rxstream in port.demo_rxscnt.rx_streams.Values)
                {
                    // Type 2 streams are reported in the record that carries latency. Every other
                    // type uses the general record, which has no latency field.
                    if (rxstream.rx_scnt.type == 2)
                    {
                        RMModule_RXXTAGSTREAMCOUNTERREPORT_T rx_report;
                        rx_report = new RMModule_RXXTAGSTREAMCOUNTERREPORT_T();
                        #region MAX PKT Guard
                        if ((report_len + Marshal.SizeOf(rx_report)) > BUFFER_SIZE)
                        {
                            if (raltenor_rxkt_handler_ != null)
                            {
                                raltenor_rxkt_handler_((IntPtr)buff_intptr_, (ushort)report_len);
                            }
                            report_len = header_len;
                        }
                        #endregion

                        ushort type = rxstream.rx_scnt.type;
                        ushort idx = rxstream.rx_scnt.index;

                        rx_report.indexID = Helper_Endian.SwapUInt16((ushort)(((type << 12) & 0xF000) | (idx & 0x0FFF)));
                        rx_report.RxRate = Helper_Endian.SwapUInt32(rxstream.rx_scnt.rx_xtag_stream_cnt.RxRate);
                        rx_report.RxPkt_H = Helper_Endian.SwapUInt16(GetUInt64_HightBytes(rxstream.rx_scnt.rx_xtag_stream_cnt.RxPkt));
                        rx_report.RxPkt_L = Helper_Endian.SwapUInt32(GetUInt64_LowBytes(rxstream.rx_scnt.rx_xtag_stream_cnt.RxPkt));
                        rx_report.RxByte = Helper_Endian.SwapUInt64(rxstream.rx_scnt.rx_xtag_stream_cnt.RxByte);
                        // Only this record type carries latency.
                        rx_report.Latency = Helper_Endian.SwapUInt32(rxstream.rx_scnt.rx_xtag_stream_cnt.Latency);

                        IntPtr rx_report_intptr = new IntPtr(buff_intptr_.ToInt64() + report_len);
                        Utility.StructureToIntPtr<RMModule_RXXTAGSTREAMCOUNTERREPORT_T>(rx_report, rx_report_intptr, 0, Marshal.SizeOf(rx_report));
                        report_len += Marshal.SizeOf(rx_report);
                    }
                    else
                    {
                        RMModule_RXUSCSTREAMCOUNTERREPORT_T rx_report;
                        rx_report = new RMModule_RXUSCSTREAMCOUNTERREPORT_T();
                        #region MAX PKT Guard
                        if ((report_len + Marshal.SizeOf(rx_report)) > BUFFER_SIZE)
                        {
                            if (raltenor_rxkt_handler_ != null)
                            {
                                raltenor_rxkt_handler_((IntPtr)buff_intptr_, (ushort)report_len);
                            }
                            report_len = header_len;
                        }
                        #endregion
                        ushort type = rxstream.rx_scnt.type;
                        ushort idx = rxstream.rx_scnt.index;

                        rx_report.indexID = Helper_Endian.SwapUInt16((ushort)(((type << 12) & 0xF000) | (idx & 0x0FFF)));
                        rx_report.RxRate = Helper_Endian.SwapUInt32(rxstream.rx_scnt.rx_general_stream_cnt.RxRate);
                        rx_report.RxPkt_H = Helper_Endian.SwapUInt16(GetUInt64_HightBytes(rxstream.rx_scnt.rx_general_stream_cnt.RxPkt));
                        rx_report.RxPkt_L = Helper_Endian.SwapUInt32(GetUInt64_LowBytes(rxstream.rx_scnt.rx_general_stream_cnt.RxPkt));
                        rx_report.RxByte = Helper_Endian.SwapUInt64(rxstream.rx_scnt.rx_general_stream_cnt.RxByte);

                        IntPtr rx_report_intptr = new IntPtr(buff_intptr_.ToInt64() + report_len);
                        Utility.StructureToIntPtr<RMModule_RXUSCSTREAMCOUNTERREPORT_T>(rx_report, rx_report_intptr, 0, Marshal.SizeOf(rx_report));
                        report_len += Marshal.SizeOf(rx_report);
                    }
                }

                #region Fire returning event to rxcallback handler
                // Only flush when at least one stream record follows the header. A port with no
                // transmitting entries and no receive streams sends nothing this tick.
                if (raltenor_rxkt_handler_ != null && report_len > header_len)
                {
                    raltenor_rxkt_handler_((IntPtr)buff_intptr_, (ushort)report_len);
                }
                #endregion 

                return true;
            }
        }

       
        #endregion

        #endregion
        #endregion ğŸ§© HANDLE COMMANDS
        #endregion
        #region new interface
        /// <summary>
        /// Commands with no port use 0xFFFF and 0xFF as the chassis, board and port ids.
        /// </summary>
        public override bool Send(CmdID cmd, bool sync_send = true, object config = null)
        {
            // The card type is passed as 0xFF as well.
            return Send((ushort)0xFFFF, (byte)0xFF, (byte)0xFF, (ushort)0xFF, cmd, sync_send, config);
        }
        /// <summary>
        /// sync_send has no effect. Every command is handled and answered before this returns.
        /// </summary>
        public override bool Send(ushort cid, byte bid, byte pid, int card_type, CmdID cmd, bool sync_send = true, object config = null)
        {
            {
                // Returns the result of handleCommand: false when a port lookup fails, when a
                // group member fails, or when RX_CAP_STOP_NEXT has no config. A config of the
                // wrong type throws instead.
                bool ret = handleCommand(cid, bid, pid, cmd, config, card_type);
                return ret;
            }
        }
        #endregion
    }
}
