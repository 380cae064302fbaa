/*
 * Runs IPv6 ping tests on device ports, one port at a time. Each PingIPv6Task binds one port to
 * the NPI network stack: it starts the ping there, feeds captured frames back into it, polls its
 * result once a second through a timer, and posts its Report to subscribers. PingIPv6TaskPool
 * keeps the known ports and creates a port's task on its first SetConfig. It queues started ports
 * so that only the head of the queue pings, and it moves to the next port when a task reports
 * Stop. Callers must call SetConfig before Start, because Start skips ports that have no task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonUse;
using CommonUse.APIDeclare;
using BrineTia;
using FrameGenerate;
using System.Windows.Forms;

namespace Task
{
    public class PingIPv6Task
    {
        private ushort cid_;
        private byte bid_;
        private byte pid_;
        private Configuration.ArpConfig arp_cfg_;
        private Configuration.PingIPv6Config ping_config_;

        public CommonUseEventArgs.EventHandler EventHandler;
        private NuDevice nu_device_;

        /// <summary>
        /// Report is the only event type and has value 0, which matches the literal 0 passed to
        /// every PostEvent call below.
        /// </summary>
        public enum EventType : int { Report }
        public enum State : int { Stop, Start }
        public enum Result : int { NoneResult, Pass, Fail }

        /// <summary>
        /// Holds counters and the outcome of one ping run. The task keeps a single instance and
        /// changes it in place, and GetReport returns that same instance.
        /// </summary>
        public class Report
        {
            public UInt32 icmpv6_reply;
            public UInt32 icmpv6_timeout;
            public UInt32 got_neighbor_advertisement;
            public UInt32 neighbor_solicitation_timeout;

            public int ping_num;

            public State state;
            public Result result;

            public byte[] contents;

            /// <summary>
            /// Holds six bytes taken from a reply or from DUT_MAC. It stays null until a neighbor
            /// advertisement or an ICMPv6 reply supplies them.
            /// </summary>
            public byte[] dut_sa;

            public void Clear()
            {
                icmpv6_reply = 0;
                icmpv6_timeout = 0;
                got_neighbor_advertisement = 0;
                neighbor_solicitation_timeout = 0;
                ping_num = 0;
                state = State.Stop;
                result = Result.NoneResult;
                contents = null;
                dut_sa = null;
            }

            /// <summary>
            /// Copies the arrays only when they are non-empty, so an empty array becomes null in
            /// the copy.
            /// </summary>
            public Report Clone()
            {
                Report rpt = new Report();
                rpt.icmpv6_reply = this.icmpv6_reply;
                rpt.icmpv6_timeout = this.icmpv6_timeout;
                rpt.got_neighbor_advertisement = this.got_neighbor_advertisement;
                rpt.neighbor_solicitation_timeout = this.neighbor_solicitation_timeout;
                rpt.ping_num = this.ping_num;
                rpt.state = this.state;
                rpt.result = this.result;

                if (contents != null && contents.Length > 0)
                {
                    rpt.contents = (byte[])contents.Clone();
                }

                if (dut_sa != null && dut_sa.Length > 0)
                {
                    rpt.dut_sa = (byte[])dut_sa.Clone();
                }

                return rpt;
            }

            /// <summary>
            /// Adds to the counters one status at a time; statuses not listed below are ignored.
            /// For example, two replies followed by FINISH give Pass, while one ICMPv6 timeout
            /// followed by FINISH gives Fail.
            /// </summary>
            public void SetReport(RMModule_PINGREPOR_T ping_rpt)
            {
                switch (ping_rpt.ping_status)
                {
                    case (int)RMModule_PING_STATUS.RMMODULE_GOT_NEIGHBOR_ADVERTISEMENT:
                        this.got_neighbor_advertisement += 1;
                        if (this.dut_sa == null)
                        {
                            this.dut_sa = new byte[6];
                        }
                        // Copies bytes 6 to 11 of reply_data into dut_sa. Replies overwrite the
                        // same array, so the latest one wins.
                        Utility.CopyBytesTo(ping_rpt.reply_data, 6, ref this.dut_sa, 0, 6);
                        break;
                    case (int)RMModule_PING_STATUS.RMMODULE_NEIGHBOR_SOLICITATIEON_TIMEOUT:
                        this.neighbor_solicitation_timeout += 1;
                        break;
                    case (int)RMModule_PING_STATUS.RMMODULE_GOT_ICMPv6_REPLY:
                        this.icmpv6_reply += 1;
                        if (this.dut_sa == null)
                        {
                            this.dut_sa = new byte[6];
                        }
                        Utility.CopyBytesTo(ping_rpt.reply_data, 6, ref this.dut_sa, 0, 6);
                        break;
                    case (int)RMModule_PING_STATUS.RMMODULE_ICMPv6_TIMEOUT:
                        this.icmpv6_timeout += 1;
                        break;
                    case (int)RMModule_PING_STATUS.RMMODULE_PING_ERROR:
                        this.result = Result.Fail;
                        this.state = State.Stop;
                        break;
                    case (int)RMModule_PING_STATUS.RMMODULE_PING_FINISH:
                        this.state = State.Stop;
                        // Any ICMPv6 or neighbor solicitation timeout fails the whole run; Pass
                        // requires both counts to be zero.
                        if (this.icmpv6_timeout > 0u)
                        {
                            this.result = Result.Fail;
                            break;
                        }
                        if (this.neighbor_solicitation_timeout > 0)
                        {
                            this.result = Result.Fail;
                            break;
                        }
                        this.result = Result.Pass;
                        break;
                }
            }

            /// <summary>
            /// Overwrites the totals instead of adding to them, and sets result only once Finished
            /// is 1. It never changes state, so test_timer calls Stop itself.
            /// </summary>
            public void SetReport(Pingv6_Result ping_result)
            {
                if (ping_result.Finished == 1)
                {
                    result = (ping_result.Succeed == 1) ? Result.Pass : Result.Fail;
                }

                this.icmpv6_reply = (UInt32)ping_result.Icmpv6_Reply;
                this.icmpv6_timeout = (UInt32)ping_result.Icmpv6_Timeout;
                this.got_neighbor_advertisement = (UInt32)ping_result.Neighbor_Advertisement;
                this.neighbor_solicitation_timeout = (UInt32)ping_result.Neighbor_Solicitation_Timeout;

                // Keeps the previous address when no advertisement has been counted or DUT_MAC is
                // null.
                if (got_neighbor_advertisement >= 1 && ping_result.DUT_MAC != null)
                {
                    this.dut_sa = (byte[])ping_result.DUT_MAC.Clone();
                }
            }

            public bool HasResult()
            {
                return result != Result.NoneResult;
            }

            /// <summary>
            /// Builds a finished passing run with ping_number replies. Because state is Stop,
            /// posting it lets the pool advance its queue at once.
            /// </summary>
            public void GenDemoResult(Configuration.PingIPv6Config ping_cfg)
            {
                this.icmpv6_reply = (uint)ping_cfg.ping_number;
                this.got_neighbor_advertisement = 1;
                this.icmpv6_timeout = 0;
                this.neighbor_solicitation_timeout = 0;
                this.state = State.Stop;
                this.result = Result.Pass;
                this.contents = null;
                dut_sa = new byte[] {0x00, 0x22, 0xc0, 0xa8, 0x02, 0xfa};
            }
        }

        Report report_ = new Report();

        /// <summary>
        /// The Tick of a Windows Forms timer runs on the UI thread. Interval 1000 makes test_timer
        /// poll once per second while the timer is enabled.
        /// </summary>
        System.Windows.Forms.Timer t_ = new System.Windows.Forms.Timer();

        /// <summary>
        /// The order matters here: the device subscription and the capture buffer must exist before
        /// NPI_Init registers the port's uid with the transmit function.
        /// </summary>
        public PingIPv6Task(ushort cid, byte bid, byte pid, NuDevice nu_device)
        {
            cid_ = cid;
            bid_ = bid;
            pid_ = pid;

            nu_device_ = nu_device;
            nu_device_.EventHandler += new CommonUseEventArgs.EventHandler(OnAPIReportEvent);
            // Allocates 1514 bytes of unmanaged memory, which CaptureBuffer reuses for every frame
            // handed to NPI_Receiver.
            buff_intptr_ = System.Runtime.InteropServices.Marshal.AllocHGlobal(BUFFER_SIZE);

            Helper_NPI_Network.Init(nu_device);
            tx_function = Helper_NPI_Network.GetNPINetworkTxFunction(cid, bid, pid);
            NPI_Network.NPI_Init(PortBase.encodeUid(cid_, bid_, pid_), tx_function);

            t_.Enabled = false;
            t_.Tick += new EventHandler(test_timer);
            t_.Interval = 1000;
        }
        /// <summary>
        /// A value with zero Ticks means no watchdog deadline is armed. StartPing sets it to zero
        /// and card_tx moves it to now.
        /// </summary>
        private DateTime start_time;
        private const Int32 BUFFER_SIZE = 1500 + 14;
        private IntPtr buff_intptr_;
        private event NPI_Network._tx_function tx_function;
        /// <summary>
        /// Wraps an outgoing frame from unmanaged memory in an RMModule_NICMODESEND_T and sends it
        /// through the device. It does nothing once the report is stopped.
        /// </summary>
        private void card_tx(IntPtr buff, UInt16 length)
        {
            if (report_.state == PingIPv6Task.State.Stop)
            {
                return;
            }
            // Once an advertisement has been seen, each send restarts the watchdog interval that
            // test_timer checks.
            if (report_.got_neighbor_advertisement > 0)
            {
                start_time = DateTime.Now;
            }

            RMModule_NICMODESEND_T cf;
            cf.reserve1 = new byte[2];
            cf.user_pad_patn = new byte[PingIPv6Task.BUFFER_SIZE];
            cf.chasid = cid_;
            cf.boardid = this.bid_;
            cf.portid = this.pid_;
            cf.packet_len = length;
            // length must not exceed BUFFER_SIZE, because the copy targets an array of exactly
            // that size.
            System.Runtime.InteropServices.Marshal.Copy(buff, cf.user_pad_patn, 0, length);

            nu_device_.NICModeSend(cid_, bid_, pid_, cf, false);
        }

        /// <summary>
        /// Stores clones so that later edits to the caller's objects do not reach a running task.
        /// </summary>
        public void SetConfig(Configuration.ArpConfig arp_cfg, Configuration.PingIPv6Config ping_config)
        {
            this.arp_cfg_ = arp_cfg.Clone();
            this.ping_config_ = ping_config.Clone();
        }

        /// <summary>
        /// Only resets the report and marks it started; pinging begins when the pool calls
        /// StartPing. A second call while started does nothing.
        /// </summary>
        public void Start()
        {
            if (nu_device_ == null)
            {
                return;
            }

            if (report_.state == State.Start)
            {
                return;
            }

            report_.Clear();
            report_.state = State.Start;

            CommonUseEventArgs.PostEvent(this, this.EventHandler, 0, this.cid_, this.bid_, this.pid_, report_);
        }

        /// <summary>
        /// In demo mode it posts a synthetic result instead of contacting the network. Otherwise it
        /// starts capture and the ping, enables polling, and leaves the watchdog disarmed.
        /// </summary>
        public void StartPing()
        {
            if (nu_device_.IsDemoMode)
            {
                this.report_.GenDemoResult(this.ping_config_);
                CommonUseEventArgs.PostEvent(this, this.EventHandler, 0, this.cid_, this.bid_, this.pid_, this.report_);
            }
            else
            {
                Helper_NPI_Network.StartCapture(cid_, bid_, pid_);

                Pingv6_Config cf = ping_config_.ToNSNetworkConfig();
                NPI_Network.NPI_Start_Pingv6(PortBase.encodeUid(cid_, bid_, pid_), cf);
                t_.Enabled = true;
                start_time = new DateTime(0);
            }
        }

        /// <summary>
        /// Returns early when already stopped, so repeated calls post no duplicate Stop reports.
        /// </summary>
        public void Stop()
        {
            if (nu_device_ == null)
            {
                return;
            }

            if (report_.state == State.Stop)
            {
                return;
            }
            // The state is set before the event is posted, so the pool sees Stop and advances its
            // queue.
            report_.state = State.Stop;

            if (!nu_device_.IsDemoMode)
            {
                Helper_NPI_Network.StopCapture(cid_, bid_, pid_);
                t_.Enabled = false;
                NPI_Network.NPI_Stop_Pingv6(PortBase.encodeUid(cid_, bid_, pid_));
            }

            CommonUseEventArgs.PostEvent(this, this.EventHandler, 0, this.cid_, this.bid_, this.pid_, report_);
        }

        /// <summary>
        /// Resets the counters and posts the empty report. It returns 0 in every case.
        /// </summary>
        public int Clear()
        {
            int iret = 0;
            report_.Clear();
            CommonUseEventArgs.PostEvent(this, this.EventHandler, 0, this.cid_, this.bid_, this.pid_, report_);
            return iret;
        }

        public State GetState()
        {
            return report_.state;
        }

        public Report GetReport()
        {
            return report_;
        }

        public void ApplyARPConfig(Configuration.ArpConfig arp_cfg, Configuration.PingIPv6Config ping_config)
        {
            if (nu_device_ == null)
            {
                return;
            }

            // Changes the caller's config object by setting dirty before converting it.
            arp_cfg.dirty = true;
            RMModule_STARTAUTOARPREPLY_NEW_T cf = arp_cfg.ToNSConfig();
            nu_device_.SetAutoARP(cid_, bid_, pid_, cf);
        }

        private void ApplyPingConfig(Configuration.PingIPv6Config ping_config)
        {
            if (nu_device_ == null)
            {
                return;
            }
            RMModule_PINGv6_T cf = ping_config.ToNSConfig();
            nu_device_.SetPingIPv6(cid_, bid_, pid_, cf);
        }

        /// <summary>
        /// Pulls the cumulative NPI result each tick. A finished run goes through Stop, which posts
        /// the final report; an unfinished run posts a progress report.
        /// </summary>
        private void test_timer(object source, EventArgs e)
        {
            uint uid = PortBase.encodeUid(cid_, bid_, pid_);

            Pingv6_Result rpt = new Pingv6_Result();
            NPI_Network.NPI_Get_Pingv6_Result(uid, ref rpt);

            report_.SetReport(rpt);
            if (rpt.Finished == 1)
            {
                Stop();
            }
            else
            {
                CommonUseEventArgs.PostEvent(this, this.EventHandler, 0, this.cid_, this.bid_, this.pid_, report_);
            }

            // This watchdog fails the run when no traffic has been sent for too long after an
            // advertisement. With ping_timeout 2 and ping_delay 1000, the deadline is start_time
            // plus 2*2500+1000 = 6000 ms.
            if ((rpt.Neighbor_Advertisement > 0) && (start_time.Ticks != 0) && (DateTime.Now > start_time.AddMilliseconds(ping_config_.ping_timeout * 2500 + ping_config_.ping_delay)))
            {
                report_.result = Result.Fail;
                Stop();
            }
        }

        /// <summary>
        /// Filters device events down to this port by comparing encoded uids. Events for other
        /// ports fall through without effect.
        /// </summary>
        public void OnAPIReportEvent(object sender, CommonUseEventArgs e)
        {
            switch (e.type)
            {
                case (int)NuDevice.EventType.RemovePort:
                case (int)NuDevice.EventType.Unlock:
                    UInt32 uid = PortBase.encodeUid(e.cid, e.bid, e.pid);
                    if (PortBase.encodeUid(this.cid_, this.bid_, this.pid_) == uid)
                    {
                        // A port that disappears mid-run is recorded as Fail. One that is already
                        // stopped keeps its result.
                        if (report_.state == State.Start)
                        {
                            this.report_.result = Result.Fail;
                        }
                        this.Stop();
                    }
                    break;
                case (int)NuDevice.EventType.PingReport:
                    if (report_.state == State.Start)
                    {
                        RMModule_PINGREPOR_T ping_rpt = (RMModule_PINGREPOR_T)e.data;
                        if (PortBase.encodeUid(ping_rpt.chassis_id, ping_rpt.board_id, ping_rpt.port_id) ==
                            PortBase.encodeUid(this.cid_, this.bid_, this.pid_))
                        {
                            report_.SetReport(ping_rpt);
                            // SetReport may have stopped the run on FINISH or ERROR; in that case
                            // polling ends here, but capture and the NPI ping are not stopped.
                            if (report_.state == State.Stop)
                            {
                                t_.Enabled = false;
                            }
                            CommonUseEventArgs.PostEvent(this, this.EventHandler, 0, this.cid_, this.bid_, this.pid_, report_);
                        }
                    }

                    break;

                case (int)NuDevice.EventType.CaptureBuffer:
                    if (report_.state != State.Stop)
                    {
                        RMModule_PKTCAPTURED_T rpt = (RMModule_PKTCAPTURED_T)e.data;
                        uint port_uid = PortBase.encodeUid(this.cid_, this.bid_, this.pid_);
                        if (port_uid == PortBase.encodeUid(rpt.chasid, rpt.boardid, rpt.portid))
                        {
                            int len = rpt.frame_len;
                            // Frames longer than the unmanaged buffer are cut to BUFFER_SIZE bytes
                            // before they are passed on.
                            if (len > BUFFER_SIZE)
                            {
                                len = BUFFER_SIZE;
                            }
                            System.Runtime.InteropServices.Marshal.Copy(rpt.captured, 0, buff_intptr_, len);
                            NPI_Network.NPI_Receiver(port_uid, buff_intptr_, (ushort)len, 2);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Stop returns early when already stopped, so the state is forced to Stop afterwards.
        /// Subscribers are then cleared so no further reports escape.
        /// </summary>
        public void Release()
        {
            this.Stop();
            this.report_.state = State.Stop;
            // Removing a newly built delegate works because delegates compare equal by target and
            // method.
            nu_device_.EventHandler -= new CommonUseEventArgs.EventHandler(OnAPIReportEvent);
            t_.Tick -= new EventHandler(test_timer);
            t_.Enabled = false;
            this.EventHandler = null;
        }
    }

    /// <summary>
    /// Owns one task per configured port and runs started ports one after another. The queue head
    /// is the only port whose StartPing has been called.
    /// </summary>
    public class PingIPv6TaskPool
    {
        public enum EventType : int { Report }

        public CommonUseEventArgs.EventHandler EventHandler;
        private NuDevice raltenor_;
        /// <summary>
        /// Holds every port added, keyed by encoded uid.
        /// </summary>
        private System.Collections.Generic.SortedList<UInt32, Port> all_ports_ = new SortedList<UInt32, Port>();
        /// <summary>
        /// Holds the ports passed to Start; Stop and Clear act only on these.
        /// </summary>
        private System.Collections.Generic.SortedList<UInt32, Port> sel_ports_ = new SortedList<UInt32, Port>();
        /// <summary>
        /// FIFO queue of started ports. Index 0 is the port that is currently pinging.
        /// </summary>
        private List<Port> testing_ports_list = new List<Port>();

        public PingIPv6TaskPool(NuDevice raltenor)
        {
            raltenor_ = raltenor;
            raltenor_.EventHandler += new CommonUseEventArgs.EventHandler(OnAPIReportEvent);
        }

        /// <summary>
        /// A uid that is already present is ignored, so any task and config it has are kept.
        /// </summary>
        public void AddPort(PortBase pt)
        {
            UInt32 uid = pt.uid;
            if (all_ports_.ContainsKey(uid))
            {
                return;
            }

            Port port = new Port();
            port.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);
            all_ports_.Add(uid, port);
        }

        /// <summary>
        /// Releases the task first, because Release stops it and may post a Stop report that
        /// OnTaskEvent uses to remove the port from the queue.
        /// </summary>
        public void DelPort(UInt16 cid, Byte bid, Byte pid)
        {
            UInt32 uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            if (all_ports_[uid].task != null)
            {
                all_ports_[uid].task.Release();
            }
            if (testing_ports_list.Contains(all_ports_[uid]))
            {
                testing_ports_list.Remove((all_ports_[uid]));
            }

            all_ports_.Remove(uid);
            sel_ports_.Remove(uid);
        }

        /// <summary>
        /// Creates the task lazily on the first call and hooks its reports into OnTaskEvent; later
        /// calls only replace its config.
        /// </summary>
        public void SetConfig(UInt16 cid, Byte bid, Byte pid, Configuration.ArpConfig arp_cfg, Configuration.PingIPv6Config ping_config)
        {
            UInt32 uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            if (all_ports_[uid].task == null)
            {
                all_ports_[uid].task = new PingIPv6Task(cid, bid, pid, raltenor_);
                all_ports_[uid].task.EventHandler += new CommonUseEventArgs.EventHandler(OnTaskEvent);
            }
            all_ports_[uid].task.SetConfig(arp_cfg, ping_config);
        }

        /// <summary>
        /// bTesting records whether a port was already pinging before this call. For example, with
        /// an empty queue, Start([A,B]) queues both and pings A, and B follows when A reports Stop.
        /// </summary>
        public void Start(PortBase[] ports)
        {
            bool bTesting = (testing_ports_list.Count != 0);
            foreach (PortBase pt in ports)
            {
                if (all_ports_.ContainsKey(pt.uid) && all_ports_[pt.uid].task != null)
                {
                    if (!sel_ports_.ContainsKey(pt.uid))
                    {
                        sel_ports_.Add(pt.uid, all_ports_[pt.uid]);
                    }
                    if (!testing_ports_list.Contains(all_ports_[pt.uid]))
                    {
                        testing_ports_list.Add(all_ports_[pt.uid]);
                        all_ports_[pt.uid].task.Start();
                    }
                }
            }

            // When the queue was already busy, new ports wait their turn instead of pinging at
            // once.
            if (!bTesting && testing_ports_list.Count != 0)
            {
                testing_ports_list.ElementAt(0).task.StartPing();
            }
        }

        /// <summary>
        /// Stopping a port posts Stop, which removes it from the queue and, if it was the head,
        /// starts the next one.
        /// </summary>
        public void Stop(PortBase[] ports)
        {
            foreach (PortBase pt in ports)
            {
                if (sel_ports_.ContainsKey(pt.uid) && sel_ports_[pt.uid].task != null)
                {
                    sel_ports_[pt.uid].task.Stop();
                }
            }
        }

        public void Stop(UInt16 cid, Byte bid, Byte pid)
        {
            PortBase[] ports = new PortBase[1] { raltenor_.GetPort(cid, bid, pid) };
            Stop(ports);
        }

        public int Clear(UInt16 cid, Byte bid, Byte pid)
        {
            PortBase[] ports = new PortBase[1] { raltenor_.GetPort(cid, bid, pid) };
            return this.Clear(ports);
        }

        /// <summary>
        /// Only clears tasks that are stopped and already have a result, so a running test or an
        /// empty report is left alone. Returns 0 in every case.
        /// </summary>
        public int Clear(PortBase[] ports)
        {
            foreach (PortBase pt in ports)
            {
                if (sel_ports_.ContainsKey(pt.uid) && sel_ports_[pt.uid].task != null)
                {
                    if (sel_ports_[pt.uid].task.GetState() == PingIPv6Task.State.Stop)
                    {
                        if (sel_ports_[pt.uid].task.GetReport().HasResult())
                        {
                            sel_ports_[pt.uid].task.Clear();
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns Stop if the port exists but SetConfig was never called, since task is null.
        /// </summary>
        public PingIPv6Task.State GetState(UInt16 cid, Byte bid, Byte pid)
        {
            PingIPv6Task.State state = PingIPv6Task.State.Stop;
            UInt32 uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid) || all_ports_[uid].task == null)
            {
                return state;
            }
            state = all_ports_[uid].task.GetState();
            return state;
        }

        /// <summary>
        /// Returns Start if any task is running, otherwise Stop.
        /// </summary>
        public PingIPv6Task.State GetState()
        {
            foreach (Port port in all_ports_.Values)
            {
                if (port.task != null)
                {
                    if (port.task.GetState() == PingIPv6Task.State.Start)
                    {
                        return PingIPv6Task.State.Start;
                    }
                }
            }
            return PingIPv6Task.State.Stop;
        }

        /// <summary>
        /// Returns null when the port is unknown or has no task yet; otherwise it returns the
        /// task's live Report.
        /// </summary>
        public PingIPv6Task.Report GetReport(UInt16 cid, Byte bid, Byte pid)
        {
            PingIPv6Task.Report rpt = null;
            UInt32 uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid) || all_ports_[uid].task == null)
            {
                return rpt;
            }
            rpt = all_ports_[uid].task.GetReport();
            return rpt;
        }

        /// <summary>
        /// A removed or unlocked port is stopped first, so its queue slot is handed on, and then
        /// deleted.
        /// </summary>
        public void OnAPIReportEvent(object sender, CommonUseEventArgs e)
        {
            switch (e.type)
            {
                case (int)NuDevice.EventType.RemovePort:
                case (int)NuDevice.EventType.Unlock:
                    this.Stop(e.cid, e.bid, e.pid);
                    this.DelPort(e.cid, e.bid, e.pid);
                    break;
            }
        }

        /// <summary>
        /// A Stop report removes its port from the queue. The next port starts only if the
        /// reporting port was the head.
        /// </summary>
        public void OnTaskEvent(object sender, CommonUseEventArgs e)
        {
            // Reports from ports already removed by DelPort are dropped here.
            UInt32 uid = PortBase.encodeUid(e.cid, e.bid, e.pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            switch (e.type)
            {
                case (int)PingIPv6Task.EventType.Report:
                    // Subscribers get every report before the queue changes, including Start and
                    // progress reports.
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Report, e.cid, e.bid, e.pid, e.data);
                    if (((e.data as PingIPv6Task.Report).state == PingIPv6Task.State.Stop) && testing_ports_list.Contains(all_ports_[uid]))
                    {
                        bool bHead = (testing_ports_list[0] == all_ports_[uid]);
                        testing_ports_list.Remove(all_ports_[uid]);
                        if (bHead && testing_ports_list.Count != 0)
                        {
                            testing_ports_list.ElementAt(0).task.StartPing();
                        }
                    }
                    break;
            }
        }

        public void Release()
        {
            raltenor_.EventHandler -= new CommonUseEventArgs.EventHandler(OnAPIReportEvent);
            this.EventHandler = null;
        }

        /// <summary>
        /// The task field stays null until SetConfig is called for this port.
        /// </summary>
        private class Port : CommonUse.PortBase
        {
            public PingIPv6Task task;
        }
    }
}
