/*
 * Runs a router NAT test on instrument ports through a native NPI NAT task, then keeps the
 * router's NAT mappings alive with periodic frames. SetConfig builds one Port per configured port
 * and gives each a transmit callback through NPI_Init. Start runs do_Task on a BackgroundWorker.
 * do_Task waits briefly and builds a NAT_Config from the ports. It then adds, configures and
 * starts the native task, and polls its status once a second into the shared Report.
 * OnAPIReportEvent forwards captured frames to NPI_Receiver while the test runs. After a passing
 * result, the keep-alive worker repeatedly sends ARP and UDP frames built from the Report.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Collections.Generic;

using BrineTia;
using CommonUse;
using CommonUse.APIDeclare;
using Configuration;
using System.Linq;
using System.Text;
using config.headers;

namespace Task
{
    public partial class RouterNatTask
    {
        #region Definition
        /// <summary>
        /// One configured port that holds its own config and a NAT transmit callback; Init needs
        /// cid, bid and pid set first, because the callback is looked up by them and uid is passed
        /// to NPI_Init.
        /// </summary>
        class Port : PortBase
        {
            /// <summary>
            /// Holding the callback in a field keeps the delegate given to NPI_Init referenced for
            /// as long as the Port exists.
            /// </summary>
            public event CommonUse.APIDeclare.NPI_NAT._tx_function tx_function = null;
            public PerPortRouterNatConfig config = new PerPortRouterNatConfig();
            public void Init()
            {
                this.tx_function = Helper_NPI_Network.GetNPINATTxFunction(cid, bid, pid);
                CommonUse.APIDeclare.NPI_NAT.NPI_Init(this.uid, tx_function);
            }
        }
        /// <summary>
        /// Result of one test run, filled either from native status by SetStatus or by
        /// GenDemoReport; the keep-alive senders derive port lists and transmit entries from it.
        /// </summary>
        public class Report
        {
            /// <summary>
            /// Only entries the native status marked valid are kept here, in the order of the
            /// status array.
            /// </summary>
            public List<NS_LAN_Result> ns_lan = new List<NS_LAN_Result>();
            public State state;
            public Result result;
            public string test_status;
            public string fail_reason;

            public DUT_WAN_Result dut_wan;
            public DUT_LAN_Result dut_lan;
            public NS_WAN_Result ns_wan;

            /// <summary>
            /// Resets results but leaves state, test_status and fail_reason untouched; do_Task sets
            /// state to Start right after calling this.
            /// </summary>
            public void Clear()
            {
                dut_wan = new DUT_WAN_Result();
                dut_lan = new DUT_LAN_Result();
                ns_wan = new NS_WAN_Result();
                ns_lan.Clear();
                result = Result.NoneResult;
            }
            /// <summary>
            /// test_status follows every poll, while addresses, ports and the pass/fail result are
            /// copied only once the native task reports finished == 1; setting state to Stop there
            /// is what ends the polling loop in do_Task.
            /// </summary>
            public void SetStatus(CommonUse.APIDeclare.NAT_Status status)
            {
                test_status = GetStatusString(status.status);
                if (status.finished == 1)
                {
                    dut_wan = status.dut_wan;
                    dut_lan = status.dut_lan;
                    ns_wan = status.ns_wan;
                    state = State.Stop;
                    if (status.pass == 1) result = Result.Pass;
                    else result = Result.Fail;
                    if (result == Result.Fail) fail_reason = GetErrorString(status.task_error);

                    // Rebuilt from scratch on each finished status, so entries from an earlier run
                    // do not remain.
                    ns_lan.Clear();
                    foreach (CommonUse.APIDeclare.NS_LAN_Result n in status.ns_lan)
                    {
                        if (n.valid == 1) ns_lan.Add(n);
                    }
                }
            }
            /// <summary>
            /// True when the port is the WAN test port or any LAN test port of the last result.
            /// </summary>
            public bool FindPort(ushort cid, byte bid, byte pid)
            {
                uint uid = PortBase.encodeUid(cid, bid, pid);
                if (uid == ns_wan.port_id) return true;
                if (ns_lan.Exists(n => n.port_id == uid) == true) return true;
                return false;
            }
            /// <summary>
            /// List.FindLast returns the last matching entry, or the type's default value when no
            /// LAN entry has this port.
            /// </summary>
            public NS_LAN_Result GetNSResult(ushort cid, byte bid, byte pid)
            {
                uint uid = PortBase.encodeUid(cid, bid, pid);
                return ns_lan.FindLast(n => n.port_id == uid);
            }
            /// <summary>
            /// Builds "&lt;LAN port ip&gt;:&lt;udp_sport&gt; &lt;--&gt; &lt;router WAN
            /// ip&gt;:&lt;udp_sport_map&gt;", pairing the LAN port's own address with the router
            /// WAN address and the port the router mapped it to; in the demo report the first LAN
            /// port's mapped port is 8000.
            /// </summary>
            public string GetMapping(ushort cid, byte bid, byte pid)
            {
                StringBuilder sb = new StringBuilder();
                NS_LAN_Result ns_lan = GetNSResult(cid, bid, pid);
                sb.Append(Helper_IP.IPByteArrayToString(ns_lan.sip));
                sb.AppendFormat(":{0}", ns_lan.udp_sport);
                sb.Append(" <--> ");
                sb.Append(Helper_IP.IPByteArrayToString(dut_wan.sip));
                sb.AppendFormat(":{0}", ns_lan.udp_sport_map);
                return sb.ToString();
            }
            /// <summary>
            /// Looks the native status code up in a table built on each call; an unknown code gives
            /// an empty string, which then becomes test_status.
            /// </summary>
            public string GetStatusString(byte status)
            {
                Dictionary<byte, string> status_string = new Dictionary<byte, string>();
                status_string.Add((byte)RouterNatStatus.ITTStatus.BEGIN_TEST, "Router NAT Begin Testing ...");
                status_string.Add((byte)RouterNatStatus.ITTStatus.INIT_TASK, "Router NAT Task Initialized.");
                status_string.Add((byte)RouterNatStatus.ITTStatus.TASK_WAITING_FOR_WANPORT_GET_IP, "Waiting for Router WAN Port DHCP Discover ...");
                status_string.Add((byte)RouterNatStatus.ITTStatus.TASK_WANPORT_DHCP, "Get Router WAN Port MAC ...");
                status_string.Add((byte)RouterNatStatus.ITTStatus.TASK_WANPORT_STATIC, "Get Router LAN Port MAC ...");
                status_string.Add((byte)RouterNatStatus.ITTStatus.TASK_LANPORT_DHCP, "Instrument LAN Port Request IP ...");
                status_string.Add((byte)RouterNatStatus.ITTStatus.TASK_LAN_TESTING, "Instrument LAN Port Send Packets to Instrument WAN Port ...");
                status_string.Add((byte)RouterNatStatus.ITTStatus.TASK_WAN_TESTING, "Instrument WAN Port Send Packets to Instrument LAN Port ...");
                status_string.Add((byte)RouterNatStatus.ITTStatus.TASK_TEST_FINISHED, "Router NAT Finished");
                status_string.Add((byte)RouterNatStatus.ITTStatus.TASK_KEEP_ALIVE, "Sending Packets to Keep Alive ...");
                status_string.Add((byte)RouterNatStatus.ITTStatus.STOP_TASK, "Router NAT Stopped");
                if (status_string.ContainsKey(status) == false) return string.Empty;
                return status_string[status];
            }
            /// <summary>
            /// Same lookup for the native error code, used only when the result is Fail; an unknown
            /// code gives an empty fail reason.
            /// </summary>
            public string GetErrorString(byte error)
            {
                Dictionary<byte, string> error_string = new Dictionary<byte, string>();
                error_string.Add((byte)RouterNatStatus.ErrorCode.INIT_ERROR, "Router NAT Initialize Fail.");
                error_string.Add((byte)RouterNatStatus.ErrorCode.TASK_ERROR_WAIT_FOR_WANPORT_GET_IP_TIMEOUT, "Waiting for Router WAN Port DHCP Discover Timeout.");
                error_string.Add((byte)RouterNatStatus.ErrorCode.TASK_ERROR_GET_WANPORT_MAC_FAIL, "Get Router WAN Port MAC Fail.");
                error_string.Add((byte)RouterNatStatus.ErrorCode.TASK_ERROR_GET_LANPORT_MAC_FAIL, "Get Router LAN Port MAC Fail.");
                error_string.Add((byte)RouterNatStatus.ErrorCode.TASK_ERROR_LANPORT_REQUEST_IP_TIMEOUT, "Instrument LAN Port Request IP Timeout.");
                error_string.Add((byte)RouterNatStatus.ErrorCode.TASK_ERROR_NO_RECV_WAN_PACKET, "Instrument WAN Port Fail to Receive Packet.");
                error_string.Add((byte)RouterNatStatus.ErrorCode.TASK_ERROR_NO_RECV_LAN_PACKET, "Instrument LAN Port Fail to Receive Packet.");
                if (error_string.ContainsKey(error) == false) return string.Empty;
                return error_string[error];
            }
            /// <summary>
            /// WAN port first, then LAN ports in ns_lan order, each rebuilt from its encoded uid.
            /// </summary>
            public PortBase[] GetAllPort()
            {
                List<PortBase> ports = new List<PortBase>();
                ushort cid;
                byte bid, pid;
                PortBase.decodeUid(ns_wan.port_id, out cid, out bid, out pid);
                ports.Add(new PortBase(cid, bid, pid));
                foreach (NS_LAN_Result n in ns_lan)
                {
                    PortBase.decodeUid(n.port_id, out cid, out bid, out pid);
                    ports.Add(new PortBase(cid, bid, pid));
                }
                return ports.ToArray();
            }
            public PortBase[] GetPort_WAN()
            {
                List<PortBase> ports = new List<PortBase>();
                ushort cid;
                byte bid, pid;
                PortBase.decodeUid(ns_wan.port_id, out cid, out bid, out pid);
                ports.Add(new PortBase(cid, bid, pid));
                return ports.ToArray();
            }
            /// <summary>
            /// Empty when the result has no valid LAN entries.
            /// </summary>
            public PortBase[] GetPort_LAN()
            {
                List<PortBase> ports = new List<PortBase>();
                ushort cid;
                byte bid, pid;
                foreach (NS_LAN_Result n in ns_lan)
                {
                    PortBase.decodeUid(n.port_id, out cid, out bid, out pid);
                    ports.Add(new PortBase(cid, bid, pid));
                }
                return ports.ToArray();
            }
            /// <summary>
            /// WAN entries first, then each LAN port's single entry; with three LAN ports this
            /// yields 3 + 3 = 6 entries.
            /// </summary>
            public PerPortRouterNatStreamConfig.TxEntry[] GenAllTxEntry()
            {
                ushort cid;
                byte bid, pid;
                List<PerPortRouterNatStreamConfig.TxEntry> all_txentry = new List<PerPortRouterNatStreamConfig.TxEntry>();
                all_txentry.AddRange(GenTxEntry_Wan());
                foreach (NS_LAN_Result n in ns_lan)
                {
                    PortBase.decodeUid(n.port_id, out cid, out bid, out pid);
                    all_txentry.AddRange(GenTxEntry_Lan(cid, bid, pid));
                }
                return all_txentry.ToArray();
            }
            /// <summary>
            /// Chooses the WAN or LAN builder by uid; returns null for a port that is not part of
            /// the result.
            /// </summary>
            public PerPortRouterNatStreamConfig.TxEntry[] GenTxEntry(ushort cid, byte bid, byte pid)
            {
                uint uid = PortBase.encodeUid(cid, bid, pid);
                uint port_id1 = this.ns_wan.port_id;
                if (uid == port_id1)
                {
                    return GenTxEntry_Wan();
                }
                else
                {
                    if (ns_lan.Exists(n => n.port_id == uid) == true)
                    {
                        return GenTxEntry_Lan(cid, bid, pid);
                    }
                    else return null;
                }
            }
            /// <summary>
            /// One entry per LAN port, all sent from the WAN port's addresses and UDP source port.
            /// The destination UDP port is that LAN port's mapped router port. With WAN source port
            /// 9000 and mapped ports 8000 and 8001, two entries result: 9000→8000 and 9000→8001.
            /// The address arrays are cloned, so changes to an entry do not reach the report.
            /// </summary>
            public PerPortRouterNatStreamConfig.TxEntry[] GenTxEntry_Wan()
            {
                List<PerPortRouterNatStreamConfig.TxEntry> txentry = new List<PerPortRouterNatStreamConfig.TxEntry>();
                foreach (NS_LAN_Result n in ns_lan)
                {
                    PerPortRouterNatStreamConfig.TxEntry entry = new PerPortRouterNatStreamConfig.TxEntry();
                    entry.sa = (byte[])ns_wan.sa.Clone();
                    entry.da = (byte[])ns_wan.da.Clone();
                    entry.sip = (byte[])ns_wan.sip.Clone();
                    entry.dip = (byte[])ns_wan.dip.Clone();
                    entry.enable_vlan = Convert.ToBoolean(ns_wan.enable_vlan);
                    entry.vid = ns_wan.vid;
                    entry.udp_sport = ns_wan.udp_sport;
                    entry.udp_dport = n.udp_sport_map;
                    txentry.Add(entry);
                }
                return txentry.ToArray();
            }
            /// <summary>
            /// At most one entry, built from that LAN port's own addresses and UDP ports; null when
            /// the port is not in the result.
            /// </summary>
            public PerPortRouterNatStreamConfig.TxEntry[] GenTxEntry_Lan(ushort cid, byte bid, byte pid)
            {
                uint uid = PortBase.encodeUid(cid, bid, pid);
                // this. is required because a local named ns_lan is declared later in the same
                // block; without it the name would refer to that local before its declaration.
                if (this.ns_lan.Exists(n => n.port_id == uid) == false) return null;
                NS_LAN_Result ns_lan = GetNSResult(cid, bid, pid);
                List<PerPortRouterNatStreamConfig.TxEntry> txentry = new List<PerPortRouterNatStreamConfig.TxEntry>();
                PerPortRouterNatStreamConfig.TxEntry entry = new PerPortRouterNatStreamConfig.TxEntry();
                entry.sa = (byte[])ns_lan.sa.Clone();
                entry.da = (byte[])ns_lan.da.Clone();
                entry.sip = (byte[])ns_lan.sip.Clone();
                entry.dip = (byte[])ns_lan.dip.Clone();
                entry.enable_vlan = Convert.ToBoolean(ns_lan.enable_vlan);
                entry.vid = ns_lan.vid;
                entry.udp_sport = ns_lan.udp_sport;
                entry.udp_dport = ns_lan.udp_dport;
                txentry.Add(entry);
                return txentry.ToArray();
            }
            /// <summary>
            /// Ports are taken from ns_lan itself, so each call below looks up a port that is in
            /// the list.
            /// </summary>
            public PerPortRouterNatStreamConfig.TxEntry[] GenTxEntry_Lan()
            {
                ushort cid;
                byte bid, pid;
                List<PerPortRouterNatStreamConfig.TxEntry> all_txentry = new List<PerPortRouterNatStreamConfig.TxEntry>();
                foreach (NS_LAN_Result n in ns_lan)
                {
                    PortBase.decodeUid(n.port_id, out cid, out bid, out pid);
                    PerPortRouterNatStreamConfig.TxEntry[] txentry = GenTxEntry_Lan(cid, bid, pid);
                    all_txentry.AddRange(txentry);
                }
                return all_txentry.ToArray();
            }
        }
        #endregion

        /// <summary>
        /// Event codes posted to EventHandler: Start from Start(), ReportTestStatus from progress
        /// reports, Finished when the NAT worker completes.
        /// </summary>
        public enum EventType
        {
            Start,
            ReportTestStatus,
            Finished,
        }
        /// <summary>
        /// NoneResult after Report.Clear; the keep-alive senders act only on Pass.
        /// </summary>
        public enum Result
        {
            NoneResult,
            Pass,
            Fail,
        }
        /// <summary>
        /// Kept in report_.state by do_Task and SetStatus; GetState reads the worker instead, so
        /// the two can differ briefly.
        /// </summary>
        public enum State
        {
            Stop,
            Start,
        }

        #region Field
        /// <summary>
        /// Device used for sending frames, media reset and demo-mode checks; most public methods
        /// return quietly when it is null.
        /// </summary>
        private NuDevice nu_device_;
        /// <summary>
        /// Test-wide settings from SetConfig; Start and the keep-alive methods do nothing while it
        /// is null.
        /// </summary>
        private RouterNatConfig config_;
        private System.ComponentModel.BackgroundWorker back_worker_nat;
        private System.ComponentModel.BackgroundWorker back_worker_keep_alive;
        /// <summary>
        /// Every configured port keyed by uid, so iteration runs in ascending uid order; used for
        /// NPI config, sends and event filtering.
        /// </summary>
        private SortedList<uint, Port> all_ports_ = new SortedList<uint, Port>();
        /// <summary>
        /// Filled with the same ports as all_ports_ by SetConfig; only capture start and stop use
        /// it.
        /// </summary>
        private SortedList<uint, Port> sel_ports_ = new SortedList<uint, Port>();
        /// <summary>
        /// Written by the NAT worker and read by the keep-alive worker and by OnAPIReportEvent.
        /// </summary>
        private Report report_ = new Report();

        /// <summary>
        /// Receives the Start, ReportTestStatus and Finished events defined in EventType.
        /// </summary>
        public CommonUse.CommonUseEventArgs.EventHandler EventHandler;
        public string Chassis_Name;

        /// <summary>
        /// Size of the unmanaged receive buffer and of every send pattern; captured frames longer
        /// than this are cut to this length.
        /// </summary>
        const int BUFFER_SIZE = 1514;
        /// <summary>
        /// Unmanaged buffer allocated once in the constructor and reused for every captured frame
        /// passed to NPI_Receiver.
        /// </summary>
        private IntPtr buff_intptr_;
        #endregion

        #region NutThread Settings
        /// <summary>
        /// Creates both workers, allocates the receive buffer and initializes the network helper
        /// with the device; SetConfig must still be called before Start.
        /// </summary>
        public RouterNatTask(NuDevice nu_device)
        {
            nu_device_ = nu_device;
            Init_Backworker_Nat();
            Init_Backworker_KeepAlive();
            buff_intptr_ = Marshal.AllocHGlobal(BUFFER_SIZE);
            Helper_NPI_Network.Init(nu_device_);
        }
        /// <summary>
        /// The NAT worker reports progress and supports cancellation; its completion handler posts
        /// Finished with the report.
        /// </summary>
        public void Init_Backworker_Nat()
        {
            back_worker_nat = new System.ComponentModel.BackgroundWorker();
            back_worker_nat.DoWork += new System.ComponentModel.DoWorkEventHandler(worker_DoWork_Nat);
            back_worker_nat.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(worker_nat_ProgressChanged);
            back_worker_nat.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            back_worker_nat.WorkerReportsProgress = true;
            back_worker_nat.WorkerSupportsCancellation = true;
        }
        /// <summary>
        /// The keep-alive worker has no progress or completion handler and stops only through
        /// CancelAsync.
        /// </summary>
        public void Init_Backworker_KeepAlive()
        {
            back_worker_keep_alive = new System.ComponentModel.BackgroundWorker();
            back_worker_keep_alive.DoWork += new System.ComponentModel.DoWorkEventHandler(worker_DoWork_KeepAlive);
            back_worker_keep_alive.WorkerReportsProgress = false;
            back_worker_keep_alive.WorkerSupportsCancellation = true;
        }
        /// <summary>
        /// Set Config to NuThread Task
        /// </summary>
        /// <param name="ports_config"></param>
        /// <param name="config"></param>
        public void SetConfig(PerPortRouterNatConfig[] ports_config, RouterNatConfig config)
        {
            // Replaces the whole setup: the report and both port lists are reset before the new
            // ports are built.
            config_ = config.Clone();
            report_.Clear();
            all_ports_.Clear();
            sel_ports_.Clear();

            foreach (PerPortRouterNatConfig n in ports_config)
            {
                Port port = new Port();
                port.cid = n.cid;
                port.bid = n.bid;
                port.pid = n.pid;
                port.CardType = n.CardType;
                port.CardName = n.CardName;
                port.config = n.Clone();
                // Init runs after cid, bid and pid are set, because it looks the transmit callback
                // up by them.
                port.Init();
                // SortedList.Add throws on a key already present, so two entries for the same port
                // make SetConfig fail partway through.
                all_ports_.Add(port.uid, port);
                sel_ports_.Add(port.uid, port);
            }
        }
        public void Start()
        {
            if (nu_device_ == null) return;
            if (config_ == null) return;
            // Start is ignored while a test is already marked as running or the worker is busy.
            if (report_.state == State.Start) return;
            if (back_worker_nat.IsBusy == true) return;
            CommonUse.LogFile.WriteLog("Start Testing Router NAT ...");
            // Start is posted before the worker runs, so listeners see it ahead of any progress
            // event.
            CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Start, null, null);
            back_worker_nat.RunWorkerAsync();
        }
        /// <summary>
        /// Only requests cancellation; do_Task checks it about once a second and then stops and
        /// deletes the native task. In demo mode state is never set to Start, so this does nothing.
        /// </summary>
        public void Stop()
        {
            if (nu_device_ == null) return;
            if (config_ == null) return;
            if (report_.state != State.Start) return;
            CommonUse.LogFile.WriteLog("User Stop Testing Router NAT ...");
            back_worker_nat.CancelAsync();
        }
        /// <summary>
        /// Reflects the worker, which stays busy for about a second after report_.state turns Stop
        /// at the end of a test.
        /// </summary>
        public State GetState()
        {
            if (back_worker_nat.IsBusy == true) return State.Start;
            return State.Stop;
        }
        /// <summary>
        /// Ports come back in ascending uid order, typed as PortBase.
        /// </summary>
        public PortBase[] GetAllPorts()
        {
            return all_ports_.Values.ToArray();
        }
        public bool IsRunning()
        {
            return back_worker_nat.IsBusy;
        }

        /// <summary>
        /// Start Capture
        /// </summary>
        private void StartCapture()
        {
            foreach (Port n in sel_ports_.Values)
            {
                Helper_NPI_Network.StartCapture(n.cid, n.bid, n.pid);
            }
        }
        /// <summary>
        /// Stop Capture
        /// </summary>
        private void StopCapture()
        {
            foreach (Port n in sel_ports_.Values)
            {
                Helper_NPI_Network.StopCapture(n.cid, n.bid, n.pid);
            }
        }

        /// <summary>
        /// Independent of the NAT worker; the loop only sends once a passing result exists.
        /// </summary>
        public void StartKeepAlive()
        {
            if (nu_device_ == null) return;
            if (config_ == null) return;
            if (back_worker_keep_alive.IsBusy == true) return;
            back_worker_keep_alive.RunWorkerAsync();
        }
        /// <summary>
        /// Only requests cancellation; the loop checks it at the top of each round, so stopping can
        /// take up to one full round (about 5.5 s after a pass).
        /// </summary>
        public void StopKeepAlive()
        {
            if (nu_device_ == null) return;
            if (config_ == null) return;
            if (back_worker_keep_alive.IsBusy == false) return;
            back_worker_keep_alive.CancelAsync();
        }
        #endregion

        #region NutThread Events
        private void worker_DoWork_Nat(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            do_Task(sender, e);
        }

        private void worker_DoWork_KeepAlive(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // In demo mode the worker ends at once and sends nothing.
            if (nu_device_.IsDemoMode == true) return;
            while (true)
            {
                if (back_worker_keep_alive.CancellationPending == true)
                {
                    e.Cancel = true;
                    break;
                }
                // Until a passing result exists, the loop just waits three seconds per round.
                // After a pass, each round sends six bursts with 500 ms gaps, then waits 3 s,
                // about 5.5 s per round. The send methods' return values are ignored.
                if (report_ == null || report_.result != Result.Pass) System.Threading.Thread.Sleep(3 * 1000);
                else
                {
                    LanSendFreeArp();
                    System.Threading.Thread.Sleep(500);
                    WanSendFreeArp();
                    System.Threading.Thread.Sleep(500);
                    LanSendGeneralArp();
                    System.Threading.Thread.Sleep(500);
                    WanSendGeneralArp();
                    System.Threading.Thread.Sleep(500);
                    LanSendKeepAliveNATPacket();
                    System.Threading.Thread.Sleep(500);
                    WanSendKeepAliveNATPacket();
                    System.Threading.Thread.Sleep(3 * 1000);
                }
            }
        }

        /// <summary>
        /// A null UserState is ignored; do_Task and GenDemoReport always pass the status text as
        /// UserState.
        /// </summary>
        public void worker_nat_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            if (e.UserState == null) return;
            CommonUse.CommonUseEventArgs.PostEvent(
                this, EventHandler, (int)EventType.ReportTestStatus, e.UserState, null);
        }

        /// <summary>
        /// Finished is posted after every run, including cancelled runs, failed setups and demo
        /// runs, always carrying report_.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            CommonUse.CommonUseEventArgs.PostEvent(
                this, EventHandler, (int)EventType.Finished, report_);
        }

        /// <summary>
        /// Converts the test settings and the per-port configs into the native NAT_Config.
        /// conn_to_router 0 makes a port the WAN port and 1 a LAN port; other values are skipped.
        /// With several WAN ports, the last one in uid order wins. LAN ports fill the 64-entry
        /// array from index 0 in uid order. A 65th LAN port throws IndexOutOfRangeException.
        /// </summary>
        private NAT_Config GenNPIConfig(RouterNatConfig config)
        {
            NAT_Config d_config = new NAT_Config();
            d_config.ns_lan = new NS_LAN_Config[64];
            // Keep-alive is left to this class's own keep-alive worker rather than the native
            // task.
            d_config.keep_alive = 0;

            d_config.wan_first = Convert.ToByte(config.wan_first);

            d_config.dut_wan.dhcp_type = config.dut_wan.dhcp_type;
            d_config.dut_wan.skip_dhcp_if_valid = Convert.ToByte(config.dut_wan.skip_dhcp_if_valid);
            d_config.dut_wan.static_ip = config.dut_wan.static_ip;
            d_config.dut_wan.dhcp_timeout = config.dut_wan.dhcp_timeout;

            d_config.dut_lan.dhcp_type = config.dut_lan.dhcp_type;
            d_config.dut_lan.static_ip = config.dut_lan.static_ip;
            d_config.dut_lan.dhcp_timeout = config.dut_lan.dhcp_timeout;

            // Next free LAN slot, which also ends up equal to the number of LAN ports written.
            int TpComId_lan = 0;
            foreach (Port n in all_ports_.Values)
            {
                PerPortRouterNatConfig c_config = n.config;
                if (c_config.conn_to_router == 0) // WAN Port
                {
                    d_config.ns_wan.port_id = c_config.uid;
                    d_config.ns_wan.sa = c_config.sa;
                    d_config.ns_wan.static_ip = c_config.wan_static_ip;
                    d_config.ns_wan.udp_sport = c_config.udp_sport;
                    d_config.ns_wan.enable_vlan = Convert.ToByte(c_config.enable_vlan);
                    d_config.ns_wan.vid = c_config.vid;
                }
                if (c_config.conn_to_router == 1) // LAN Port
                {
                    d_config.ns_lan[TpComId_lan].valid = 1;
                    d_config.ns_lan[TpComId_lan].port_id = c_config.uid;
                    d_config.ns_lan[TpComId_lan].sa = c_config.sa;
                    d_config.ns_lan[TpComId_lan].static_ip = c_config.lan_static_ip;
                    d_config.ns_lan[TpComId_lan].udp_sport = c_config.udp_sport;
                    d_config.ns_lan[TpComId_lan].enable_vlan = Convert.ToByte(c_config.enable_vlan);
                    d_config.ns_lan[TpComId_lan].vid = c_config.vid;
                    TpComId_lan++;
                }
            }
            return d_config;
        }

        /// <summary>
        /// Worker body for one test run. Demo mode only fakes the result. Otherwise the ports'
        /// media is reset, followed by a 6-second cancellable wait. Capture events are then hooked,
        /// and the native task is configured and started. Its status is polled until it finishes or
        /// is cancelled.
        /// </summary>
        public void do_Task(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            if (nu_device_.IsDemoMode == true)
            {
                GenDemoReport();
                return;
            }
            report_.Clear();
            report_.state = State.Start;
            ApplyMediaConfig();

            // Six one-second sleeps; a cancellation here returns before any native task exists or
            // any event is hooked, so nothing needs undoing.
            int time_wait = 6;
            while (time_wait-- > 0)
            {
                System.Threading.Thread.Sleep(1 * 1000);
                if (back_worker_nat.CancellationPending == true)
                {
                    report_.state = State.Stop;
                    e.Cancel = true;
                    return;
                }
            }

            // Hooked before the native task starts, so frames captured from its first exchanges
            // can reach NPI_Receiver.
            nu_device_.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnAPIReportEvent);

            // NPI Config
            CommonUse.APIDeclare.NAT_Config d_config = GenNPIConfig(config_);

            int d_task = CommonUse.APIDeclare.NPI_NAT.NPI_AddTask();
            // On failure the task is deleted and state set to Stop; SetStatus never sets Start, so
            // the polling loop below leaves on its first pass.
            if (CommonUse.APIDeclare.NPI_NAT.NPI_SetConfig(d_task, ref d_config) != 1)
            {
                CommonUse.APIDeclare.NPI_NAT.NPI_DelTask(d_task);
                report_.state = State.Stop;
            }
            // Capture runs on every port before the native task is started.
            StartCapture();

            /* Start Task */
            if (CommonUse.APIDeclare.NPI_NAT.NPI_StartTask(d_task) != 1)
            {
                CommonUse.APIDeclare.NPI_NAT.NPI_DelTask(d_task);
                report_.state = State.Stop;
            }

            CommonUse.APIDeclare.NAT_Status d_status = new CommonUse.APIDeclare.NAT_Status();
            d_status = CommonUse.Utility.InitStructure(d_status);
            // Progress is reported only when the status text changes. A task that stays in one
            // phase for many polls produces a single ReportTestStatus event.
            string last_status = string.Empty;
            while (true)
            {
                // A user cancel stops and deletes the native task, then leaves through the same
                // capture and event cleanup as a normal finish.
                if (back_worker_nat.CancellationPending == true)
                {
                    e.Cancel = true;
                    CommonUse.APIDeclare.NPI_NAT.NPI_StopTask(d_task);
                    CommonUse.APIDeclare.NPI_NAT.NPI_DelTask(d_task);
                    report_.state = State.Stop;
                    break;
                }
                if (CommonUse.APIDeclare.NPI_NAT.NPI_GetStatus(d_task, ref d_status) == 1)
                {
                    report_.SetStatus(d_status);
                    if (last_status == string.Empty || last_status != report_.test_status)
                    {
                        last_status = report_.test_status;
                        // Checked again just before reporting, so a cancelled run does not
                        // announce a new phase.
                        if (back_worker_nat.CancellationPending == true)
                        {
                            e.Cancel = true;
                            CommonUse.APIDeclare.NPI_NAT.NPI_StopTask(d_task);
                            CommonUse.APIDeclare.NPI_NAT.NPI_DelTask(d_task);
                            report_.state = State.Stop;
                            break;
                        }
                        back_worker_nat.ReportProgress(0, last_status);
                    }
                }
                // Reached after SetStatus saw the finished flag or after a failed setup; the task
                // is deleted without NPI_StopTask.
                if (report_.state == State.Stop)
                {
                    CommonUse.APIDeclare.NPI_NAT.NPI_DelTask(d_task);
                    break;
                }
                System.Threading.Thread.Sleep(1 * 1000);
            }

            System.Threading.Thread.Sleep(1 * 1000);
            StopCapture();
            // A new delegate instance still removes the one added earlier, because delegate
            // equality compares target and method.
            nu_device_.EventHandler -= new CommonUse.CommonUseEventArgs.EventHandler(OnAPIReportEvent);
        }

        /// <summary>
        /// Resets the last media type of every configured port on the device; it does nothing when
        /// there is no device.
        /// </summary>
        public void ApplyMediaConfig()
        {
            if (nu_device_ == null) return;
            foreach (Port n in all_ports_.Values)
            {
                PerPortRouterNatConfig p_config = n.config;
                nu_device_.ReSetLastMediaType(p_config.cid, p_config.bid, p_config.pid);
            }
        }

        public void GenDemoReport()
        {
            back_worker_nat.ReportProgress(0, "Router NAT Begin Testing ...");
            back_worker_nat.ReportProgress(0, "Router NAT Task Initialized.");
            if (config_.dut_wan.dhcp_type == 0)
            {
                back_worker_nat.ReportProgress(0, "Waiting for Router WAN Port DHCP Discover ...");
                System.Threading.Thread.Sleep(1 * 1000);
            }
            else
            {
                back_worker_nat.ReportProgress(0, "Get Router WAN Port MAC ...");
                System.Threading.Thread.Sleep(1 * 1000);
            }
            if (config_.dut_lan.dhcp_type == 0)
            {
                back_worker_nat.ReportProgress(0, "Instrument LAN Port Request IP ...");
                System.Threading.Thread.Sleep(1 * 1000);
            }
            else
            {
                back_worker_nat.ReportProgress(0, "Get Router LAN Port MAC ...");
                System.Threading.Thread.Sleep(1 * 1000);
            }
            back_worker_nat.ReportProgress(0, "Instrument LAN Port Send Packets to Instrument WAN Port ...");
            System.Threading.Thread.Sleep(500);
            back_worker_nat.ReportProgress(0, "Instrument WAN Port Send Packets to Instrument LAN Port ...");
            System.Threading.Thread.Sleep(500);
            back_worker_nat.ReportProgress(0, "Router NAT Finished");

            report_.result = Result.Pass;
            report_.dut_wan.valid = 1;
            report_.dut_wan.sa = new byte[] { 0x56, 0x14, 0xde, 0x00, 0xf5, 0x16 };
            if (config_.dut_wan.dhcp_type == 0) report_.dut_wan.sip = new byte[] { 172, 168, 2, 2 };
            else report_.dut_wan.sip = (byte[])config_.dut_wan.static_ip.Clone();
            // Last address byte handed out on the router LAN subnet. With DHCP, the router takes
            // .1 and LAN ports take .2, .3 and so on in uid order.
            byte last8 = 1;
            report_.dut_lan.valid = 1;
            report_.dut_lan.sa = new byte[] { 0x56, 0x14, 0xde, 0x00, 0xf5, 0x17 };
            if (config_.dut_lan.dhcp_type == 0) report_.dut_lan.sip = new byte[] { 192, 168, 1, last8++ };
            else report_.dut_lan.sip = (byte[])config_.dut_lan.static_ip.Clone();

            // s_port becomes the first WAN port's udp_sport, with 9000 as fallback. Mapped ports
            // start at 8000 and rise by one per LAN port: with two LAN ports, 8000 and 8001.
            ushort s_port = 9000;
            ushort n_port = 8000;
            foreach (Port n in all_ports_.Values)
            {
                if (n.config.conn_to_router == 0)
                {
                    s_port = n.config.udp_sport;
                    break;
                }
            }
            report_.ns_lan.Clear();
            foreach (Port a in all_ports_.Values)
            {
                PerPortRouterNatConfig p_config = a.config;
                if (p_config.conn_to_router == 0)
                {
                    // The WAN port's uid is encoded from its config, as real results encode it, so
                    // FindPort and decodeUid work on demo reports too.
                    report_.ns_wan.port_id = PortBase.encodeUid(p_config.cid, p_config.bid, p_config.pid);
                    report_.ns_wan.valid = 1;
                    report_.ns_wan.sa = (byte[])p_config.sa.Clone();
                    report_.ns_wan.da = report_.dut_wan.sa;
                    report_.ns_wan.enable_vlan = Convert.ToByte(p_config.enable_vlan);
                    report_.ns_wan.vid = p_config.vid;
                    if (config_.dut_wan.dhcp_type == 0) report_.ns_wan.sip = new byte[] { 172, 168, 2, 254 };
                    else report_.ns_wan.sip = (byte[])p_config.wan_static_ip.Clone();
                    report_.ns_wan.dip = report_.dut_wan.sip;
                    report_.ns_wan.udp_sport = p_config.udp_sport;
                }
                if (p_config.conn_to_router == 1)
                {
                    NS_LAN_Result n = new NS_LAN_Result();
                    n.port_id = PortBase.encodeUid(p_config.cid, p_config.bid, p_config.pid);
                    n.valid = 1;
                    n.sa = (byte[])p_config.sa.Clone();
                    n.da = report_.dut_lan.sa;
                    n.enable_vlan = Convert.ToByte(p_config.enable_vlan);
                    n.vid = p_config.vid;
                    // Uses the router LAN DHCP flag: DHCP assigns the next .N address, otherwise
                    // the port's own lan_static_ip is used.
                    if (config_.dut_lan.dhcp_type == 0) n.sip = new byte[] { 192, 168, 1, last8++ };
                    else n.sip = (byte[])p_config.lan_static_ip.Clone();
                    // The destination is the WAN test port's address: a fixed address under DHCP,
                    // otherwise this LAN port's own wan_static_ip setting.
                    if (config_.dut_wan.dhcp_type == 0) n.dip = new byte[] { 172, 168, 2, 254 };
                    else n.dip = (byte[])p_config.wan_static_ip.Clone();
                    n.udp_sport = p_config.udp_sport;
                    n.udp_dport = s_port;
                    n.udp_sport_map = n_port++;
                    report_.ns_lan.Add(n);
                }
            }
        }

        /// <summary>
        /// Handles device reports while either worker runs. An error or warning on a configured
        /// port calls Stop(), which only acts while a test is marked running. A captured frame on a
        /// configured port is passed to the native NAT receiver only while report_.state is not
        /// Stop, so frames arriving during keep-alive after a finished test are ignored.
        /// </summary>
        public void OnAPIReportEvent(object sender, CommonUse.CommonUseEventArgs e)
        {
            if (back_worker_nat.IsBusy == false && back_worker_keep_alive.IsBusy == false) return;
            switch (e.type)
            {
                case (int)RMUtility.REPORT_TYPE.ErrorReport:
                case (int)RMUtility.REPORT_TYPE.WarningReport:
                    {
                        uint uid = PortBase.encodeUid(e.cid, e.bid, e.pid);
                        if (all_ports_.ContainsKey(uid) == false) break;
                        Stop();
                    }
                    return;
                case (int)RMUtility.REPORT_TYPE.RTPktCaptured:
                    {
                        if (report_.state == State.Stop) break;
                        RMModule_PKTCAPTURED_T config = (RMModule_PKTCAPTURED_T)e.data;
                        uint uid = PortBase.encodeUid(e.cid, e.bid, e.pid);
                        if (all_ports_.ContainsKey(uid) == false) break;
                        // Frames are cut to the buffer size: a 1600-byte frame passes 1514 bytes
                        // to NPI_Receiver.
                        int copy_byte = config.frame_len;
                        if (copy_byte > BUFFER_SIZE) copy_byte = BUFFER_SIZE;
                        Marshal.Copy(config.captured, 0, buff_intptr_, copy_byte);
                        NPI_NAT.NPI_Receiver(uid, buff_intptr_, (ushort)copy_byte);
                    }
                    break;
                default:
                    break;
            }
        }//End
        #endregion

        #region Testing Function
        /// <summary>
        /// Sends from each LAN port a broadcast ARP request announcing the port's own MAC and IP,
        /// with the target fields zero. Each port is still tried after an earlier failure, and the
        /// result is false if any send failed.
        /// </summary>
        private bool LanSendFreeArp()
        {
            if (report_ == null || report_.result != Result.Pass) return false;
            bool check_Pass = true;
            // One struct serves every port, but both arrays are reallocated each iteration, so no
            // bytes carry over between ports.
            RMModule_NICMODESEND_T nicmodesend_config = new RMModule_NICMODESEND_T();
            foreach (NS_LAN_Result n in report_.ns_lan)
            {
                ushort cid;
                byte bid, pid;
                PortBase.decodeUid(n.port_id, out cid, out bid, out pid);
                // The SortedList indexer throws KeyNotFoundException if a reported port is not in
                // all_ports_, for example after SetConfig replaced the ports.
                PerPortRouterNatConfig port_config = all_ports_[n.port_id].config;
                nicmodesend_config.reserve1 = new byte[2];
                nicmodesend_config.user_pad_patn = new byte[BUFFER_SIZE];
                nicmodesend_config.reserve1[0] = 0;
                nicmodesend_config.reserve1[1] = 0;
                nicmodesend_config.chasid = cid;
                nicmodesend_config.boardid = bid;
                nicmodesend_config.portid = pid;
                ProtocolHead header = new ProtocolHead();
                header.ui_l2_ = 1;
                header.ui_l3_ = 3;
                header.da_ = new byte[] { 255, 255, 255, 255, 255, 255 };
                header.sa_ = (byte[])n.sa.Clone();
                header.arp = new Arp();
                // Standard ARP fields for Ethernet and IPv4: hardware type 1, protocol 0x0800,
                // address lengths 6 and 4; opcode 1 is a request.
                header.arp.hw_ = 1;
                header.arp.pro_ = new byte[] { 0x08, 0x00 };
                header.arp.hw_len_ = 6;
                header.arp.pro_len_ = 4;
                header.arp.opr_ = 1;
                header.arp.shw_addr_ = (byte[])n.sa.Clone();
                header.arp.spro_addr_ = (byte[])n.sip.Clone();
                header.arp.thw_addr_ = new byte[6];
                header.arp.tpro_addr_ = new byte[4];
                // The VLAN tag follows the port's current config, not the enable_vlan stored in
                // the result.
                if (port_config.enable_vlan == true)
                {
                    header.vlan = new Vlan();
                    header.SetVlan1(true);
                    header.SetVid1(port_config.vid);
                }
                byte[] data = header.GenPacketPayload(60, false, true);
                // packet_len matches the 60-byte length requested from GenPacketPayload.
                nicmodesend_config.packet_len = 60;
                Utility.CopyBytesTo(data, 0, ref nicmodesend_config.user_pad_patn, 0, data.Length);

                if (nu_device_.NICModeSend(cid, bid, pid, nicmodesend_config, false) == false)
                {
                    check_Pass = false;
                }
            }
            return check_Pass;
        }
        /// <summary>
        /// Same broadcast ARP request as LanSendFreeArp, sent once from the WAN test port with its
        /// learned MAC and IP.
        /// </summary>
        private bool WanSendFreeArp()
        {
            if (report_ == null || report_.result != Result.Pass) return false;
            RMModule_NICMODESEND_T nicmodesend_config = new RMModule_NICMODESEND_T();
            ushort cid;
            byte bid, pid;
            PortBase.decodeUid(report_.ns_wan.port_id, out cid, out bid, out pid);
            PerPortRouterNatConfig port_config = all_ports_[report_.ns_wan.port_id].config;
            nicmodesend_config.reserve1 = new byte[2];
            nicmodesend_config.user_pad_patn = new byte[BUFFER_SIZE];
            nicmodesend_config.reserve1[0] = 0;
            nicmodesend_config.reserve1[1] = 0;
            nicmodesend_config.chasid = cid;
            nicmodesend_config.boardid = bid;
            nicmodesend_config.portid = pid;
            ProtocolHead header = new ProtocolHead();
            header.ui_l2_ = 1;
            header.ui_l3_ = 3;
            header.da_ = new byte[] { 255, 255, 255, 255, 255, 255 };
            header.sa_ = (byte[])report_.ns_wan.sa.Clone();
            header.arp = new Arp();
            header.arp.hw_ = 1;
            header.arp.pro_ = new byte[] { 0x08, 0x00 };
            header.arp.hw_len_ = 6;
            header.arp.pro_len_ = 4;
            header.arp.opr_ = 1;
            header.arp.shw_addr_ = (byte[])report_.ns_wan.sa.Clone();
            header.arp.spro_addr_ = (byte[])report_.ns_wan.sip.Clone();
            header.arp.thw_addr_ = new byte[6];
            header.arp.tpro_addr_ = new byte[4];
            if (port_config.enable_vlan == true)
            {
                header.vlan = new Vlan();
                header.SetVlan1(true);
                header.SetVid1(port_config.vid);
            }
            byte[] data = header.GenPacketPayload(60, false, true);
            nicmodesend_config.packet_len = 60;
            Utility.CopyBytesTo(data, 0, ref nicmodesend_config.user_pad_patn, 0, data.Length);

            return nu_device_.NICModeSend(cid, bid, pid, nicmodesend_config, false);
        }
        /// <summary>
        /// Sends from each LAN port an ARP reply (opcode 2) unicast to the router LAN MAC, pairing
        /// the port's IP with its MAC. The target protocol address stays zero.
        /// </summary>
        private bool LanSendGeneralArp()
        {
            if (report_ == null || report_.result != Result.Pass) return false;
            bool check_Pass = true;
            RMModule_NICMODESEND_T nicmodesend_config = new RMModule_NICMODESEND_T();
            foreach (NS_LAN_Result n in report_.ns_lan)
            {
                ushort cid;
                byte bid, pid;
                PortBase.decodeUid(n.port_id, out cid, out bid, out pid);
                PerPortRouterNatConfig port_config = all_ports_[n.port_id].config;
                nicmodesend_config.reserve1 = new byte[2];
                nicmodesend_config.user_pad_patn = new byte[BUFFER_SIZE];
                nicmodesend_config.reserve1[0] = 0;
                nicmodesend_config.reserve1[1] = 0;
                nicmodesend_config.chasid = cid;
                nicmodesend_config.boardid = bid;
                nicmodesend_config.portid = pid;
                ProtocolHead header = new ProtocolHead();
                header.ui_l2_ = 1;
                header.ui_l3_ = 3;
                header.da_ = (byte[])report_.dut_lan.sa.Clone();
                header.sa_ = (byte[])n.sa.Clone();
                header.arp = new Arp();
                header.arp.hw_ = 1;
                header.arp.pro_ = new byte[] { 0x08, 0x00 };
                header.arp.hw_len_ = 6;
                header.arp.pro_len_ = 4;
                header.arp.opr_ = 2;
                header.arp.shw_addr_ = (byte[])n.sa.Clone();
                header.arp.spro_addr_ = (byte[])n.sip.Clone();
                header.arp.thw_addr_ = (byte[])report_.dut_lan.sa.Clone();
                header.arp.tpro_addr_ = new byte[4];
                if (port_config.enable_vlan == true)
                {
                    header.vlan = new Vlan();
                    header.SetVlan1(true);
                    header.SetVid1(port_config.vid);
                }
                byte[] data = header.GenPacketPayload(60, false, true);
                nicmodesend_config.packet_len = 60;
                Utility.CopyBytesTo(data, 0, ref nicmodesend_config.user_pad_patn, 0, data.Length);

                if (nu_device_.NICModeSend(cid, bid, pid, nicmodesend_config, false) == false)
                {
                    check_Pass = false;
                }
            }
            return check_Pass;
        }
        /// <summary>
        /// Sends the same kind of unicast ARP reply from the WAN test port to the router WAN MAC.
        /// </summary>
        private bool WanSendGeneralArp()
        {
            if (report_ == null || report_.result != Result.Pass) return false;
            RMModule_NICMODESEND_T nicmodesend_config = new RMModule_NICMODESEND_T();
            ushort cid;
            byte bid, pid;
            PortBase.decodeUid(report_.ns_wan.port_id, out cid, out bid, out pid);
            PerPortRouterNatConfig port_config = all_ports_[report_.ns_wan.port_id].config;
            nicmodesend_config.reserve1 = new byte[2];
            nicmodesend_config.user_pad_patn = new byte[BUFFER_SIZE];
            nicmodesend_config.reserve1[0] = 0;
            nicmodesend_config.reserve1[1] = 0;
            nicmodesend_config.chasid = cid;
            nicmodesend_config.boardid = bid;
            nicmodesend_config.portid = pid;
            ProtocolHead header = new ProtocolHead();
            header.ui_l2_ = 1;
            header.ui_l3_ = 3;
            header.da_ = (byte[])report_.dut_wan.sa.Clone();
            header.sa_ = (byte[])report_.ns_wan.sa.Clone();
            header.arp = new Arp();
            header.arp.hw_ = 1;
            header.arp.pro_ = new byte[] { 0x08, 0x00 };
            header.arp.hw_len_ = 6;
            header.arp.pro_len_ = 4;
            header.arp.opr_ = 2;
            header.arp.shw_addr_ = (byte[])report_.ns_wan.sa.Clone();
            header.arp.spro_addr_ = (byte[])report_.ns_wan.sip.Clone();
            header.arp.thw_addr_ = (byte[])report_.dut_wan.sa.Clone();
            header.arp.tpro_addr_ = new byte[4];
            if (port_config.enable_vlan == true)
            {
                header.vlan = new Vlan();
                header.SetVlan1(true);
                header.SetVid1(port_config.vid);
            }
            byte[] data = header.GenPacketPayload(60, false, true);
            nicmodesend_config.packet_len = 60;
            Utility.CopyBytesTo(data, 0, ref nicmodesend_config.user_pad_patn, 0, data.Length);

            return nu_device_.NICModeSend(cid, bid, pid, nicmodesend_config, false);
        }
        /// <summary>
        /// Sends one UDP frame from each LAN port toward the WAN side, on the addresses and ports
        /// the test learned, so the router keeps that port's NAT mapping.
        /// </summary>
        private bool LanSendKeepAliveNATPacket()
        {
            if (report_ == null || report_.result != Result.Pass) return false;
            bool check_Pass = true;
            foreach (NS_LAN_Result n in report_.ns_lan)
            {
                ushort cid;
                byte bid, pid;
                PortBase.decodeUid(n.port_id, out cid, out bid, out pid);
                // GenTxEntry_Lan returns one entry here, because the port comes from the result's
                // own LAN list.
                foreach (PerPortRouterNatStreamConfig.TxEntry entry in report_.GenTxEntry_Lan(cid, bid, pid))
                {
                    // &= keeps sending to the remaining ports after a failure while remembering
                    // that one failed.
                    check_Pass &= SendNATPacket(cid, bid, pid, entry);
                }
            }
            return check_Pass;
        }
        /// <summary>
        /// Sends from the WAN port one UDP frame to each LAN port's mapped router port.
        /// </summary>
        private bool WanSendKeepAliveNATPacket()
        {
            if (report_ == null || report_.result != Result.Pass) return false;
            ushort cid;
            byte bid, pid;
            PortBase.decodeUid(report_.ns_wan.port_id, out cid, out bid, out pid);
            bool check_Pass = true;
            // One entry per LAN port, each aimed at that port's mapped router port from the WAN
            // source port.
            foreach (PerPortRouterNatStreamConfig.TxEntry entry in report_.GenTxEntry_Wan())
            {
                check_Pass &= SendNATPacket(cid, bid, pid, entry);
            }
            return check_Pass;
        }
        /// <summary>
        /// One 60-byte IPv4/UDP frame of the entry, sent from the port.
        /// </summary>
        private bool SendNATPacket(ushort cid, byte bid, byte pid, PerPortRouterNatStreamConfig.TxEntry entry)
        {
            RMModule_NICMODESEND_T nicmodesend_config = new RMModule_NICMODESEND_T();
            // New arrays are zero-filled, so reserve1 needs no explicit clearing as in the ARP
            // builders.
            nicmodesend_config.reserve1 = new byte[2];
            nicmodesend_config.user_pad_patn = new byte[BUFFER_SIZE];
            nicmodesend_config.chasid = cid;
            nicmodesend_config.boardid = bid;
            nicmodesend_config.portid = pid;
            ProtocolHead header = new ProtocolHead();
            header.ui_l2_ = 1;
            header.ui_l3_ = 1;
            header.ui_l4_ = 2;
            header.da_ = (byte[])entry.da.Clone();
            header.sa_ = (byte[])entry.sa.Clone();
            header.ip.sip_ = (byte[])entry.sip.Clone();
            header.ip.dip_ = (byte[])entry.dip.Clone();
            header.udp.sp_ = entry.udp_sport;
            header.udp.dp_ = entry.udp_dport;
            // The tag comes from the entry, which copied enable_vlan and vid from the test result.
            if (entry.enable_vlan == true)
            {
                header.vlan = new Vlan();
                header.SetVlan1(true);
                header.SetVid1(entry.vid);
            }
            byte[] data = header.GenPacketPayload(60, false, true);
            nicmodesend_config.packet_len = 60;
            Utility.CopyBytesTo(data, 0, ref nicmodesend_config.user_pad_patn, 0, data.Length);

            return nu_device_.NICModeSend(cid, bid, pid, nicmodesend_config, false);
        }
        #endregion
    }
}
