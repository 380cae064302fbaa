/*
 * Runs one IPv4 ping test on a single chassis/board/port and keeps its progress in a Report that
 * subscribers receive through EventHandler. Start clears the report and marks it started, and
 * StartPing then launches packet capture and the NPI ping engine and enables a one-second timer
 * that polls for results. Device events feed captured frames back into the NPI receiver, and they
 * also update the report from ping reports or stop the test. SetConfig must run before StartPing,
 * because StartPing reads the stored ping configuration. Every notification carries the live
 * report_ object rather than a copy.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using CommonUse;

using CommonUse.APIDeclare;

using Configuration;
using BrineTia;

namespace Task
{
    public class PingIPv4Task
    {
        public enum Result { NoneResult, Pass, Fail };
        public enum State { Stop, Start };
        public enum EventType
        {
            Report,
        };

        /// <summary>
        /// Counters and outcome for one ping run, filled either incrementally from device ping
        /// reports or wholesale from polled NPI results.
        /// </summary>
        public class Report
        {
            public UInt32 arp_reply;
            public UInt32 arp_timeout;

            public UInt32 icmp_reply;
            public UInt32 icmp_timeout;

            public int ping_num;

            public State state;
            public Result result;

            public byte[] contents;
            public byte[] dut_sa;

            /// <summary>
            /// Returns the report to its initial state of Stop with no result, so HasResult is
            /// false until a run finishes.
            /// </summary>
            public void Clear()
            {
                icmp_reply = 0;
                arp_reply = 0;

                icmp_timeout = 0;
                arp_timeout = 0;

                ping_num = 0;

                state = State.Stop;
                result = Result.NoneResult;

                contents = null;
                dut_sa = null;
            }

            /// <summary>
            /// Arrays are deep-copied only when non-empty, so an empty contents or dut_sa array
            /// becomes null in the clone.
            /// </summary>
            public Report Clone()
            {
                Report rpt = new Report();

                rpt.icmp_reply = icmp_reply;
                rpt.arp_reply = arp_reply;

                rpt.icmp_timeout = icmp_timeout;
                rpt.arp_timeout = arp_timeout;

                rpt.ping_num = ping_num;

                rpt.state = state;
                rpt.result = result;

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
            /// Applies one device ping report according to its status code: status 0x00 counts an
            /// ICMP reply and 0x01 counts an ARP reply, and both copy 6 bytes from reply_data
            /// offset 6 into dut_sa. Status 0x02 and 0x03 count timeouts, and 0x06 ends the run as
            /// a failure.
            /// </summary>
            public void SetReport(RMModule_PINGREPOR_T ping_rpt)
            {
                switch (ping_rpt.ping_status)
                {
                    case 0x00:
                        {
                            icmp_reply++;
                            if (dut_sa == null) dut_sa = new byte[6];
                            Utility.CopyBytesTo(ping_rpt.reply_data, 6, ref dut_sa, 0, 6);
                        }
                        break;

                    case 0x01:
                        {
                            arp_reply++;
                            if (dut_sa == null) dut_sa = new byte[6];
                            Utility.CopyBytesTo(ping_rpt.reply_data, 6, ref dut_sa, 0, 6);
                        }
                        break;

                    case 0x02:
                        icmp_timeout++;
                        break;

                    case 0x03:
                        arp_timeout++;
                        break;

                    case 0x06:
                        {
                            result = Result.Fail;
                            state = State.Stop;
                        }
                        break;

                    // Final status: the breaks inside this block leave the switch, so Pass is
                    // reached only when both timeout counters are zero. For example, 5 ICMP
                    // replies with 1 ICMP timeout give Fail.
                    case 0xFF:
                        {
                            state = State.Stop;

                            if (icmp_timeout > 0)
                            {
                                result = Result.Fail;
                                break;
                            }

                            if (arp_timeout > 0)
                            {
                                result = Result.Fail;
                                break;
                            }

                            result = Result.Pass;
                        }
                        break;

                    case 0x04:
                        {

                        }
                        break;

                    case 0x05:
                        {

                        }
                        break;

                    case 0x07:
                    case 0x08:
                    case 0x09:
                        {

                        }
                        break;
                }
            }

            /// <summary>
            /// Overwrites the counters with the absolute totals from an NPI poll instead of adding
            /// to them, so repeated polls do not double-count. The result changes only once
            /// Finished is 1.
            /// </summary>
            public void SetReport(Pingv4_Result ping_result)
            {
                if (ping_result.Finished == 1)
                {
                    result = ping_result.Succeed == 1 ? Result.Pass : Result.Fail;
                }

                icmp_reply = (uint)ping_result.Icmp_Reply;
                icmp_timeout = (uint)ping_result.Icmp_Timeout;
                arp_reply = (uint)ping_result.Arp_Reply;
                arp_timeout = (uint)ping_result.Arp_Timeout;

                // The DUT MAC is copied only after at least one ARP reply, which leaves any
                // earlier dut_sa in place otherwise.
                if (arp_reply >= 1 && ping_result.DUT_MAC != null)
                {
                    dut_sa = (byte[])ping_result.DUT_MAC.Clone();
                }
            }

            public bool HasResult()
            {
                return result != Result.NoneResult;
            }

            /// <summary>
            /// Produces a passing, already stopped report for demo mode, with one ICMP reply per
            /// configured ping and a fixed six-byte dut_sa.
            /// </summary>
            public void GenDemoResult(PingIPv4Config ping_cfg)
            {
                icmp_reply = (uint)ping_cfg.ping_number;
                arp_reply = 1;

                icmp_timeout = 0;
                arp_timeout = 0;

                state = State.Stop;
                result = Result.Pass;

                contents = null;
                dut_sa = new byte[6] { 0x00, 0x22, 192, 168, 2, 250 };
            }
        }

        /// <summary>
        /// The single report instance for this task; it is reset in place, never replaced, so
        /// references that callers hold stay current.
        /// </summary>
        private Report report_ = new Report();

        /// <summary>
        /// Port coordinates that are encoded into a uid and compared against incoming events to
        /// ignore other ports' traffic.
        /// </summary>
        private UInt16 cid_;
        private byte bid_;
        private byte pid_;

        Configuration.ArpConfig arp_cfg_;
        PingIPv4Config ping_config_;

        public CommonUseEventArgs.EventHandler EventHandler;

        NuDevice nu_device_;

        /// <summary>
        /// Polling timer that stays disabled until StartPing; a WinForms timer ticks on the UI
        /// thread.
        /// </summary>
        Timer t_ = new Timer();
        /// <summary>
        /// Reference point for the reply deadline in test_timer, where a value of Ticks 0 turns the
        /// deadline check off.
        /// </summary>
        DateTime start_time;

        /// <summary>
        /// Subscribes to device events, allocates an unmanaged buffer for captured frames,
        /// registers this port with the NPI network layer and prepares the timer.
        /// </summary>
        public PingIPv4Task(UInt16 cid, byte bid, byte pid, NuDevice nu_device)
        {
            cid_ = cid;
            bid_ = bid;
            pid_ = pid;
            nu_device_ = nu_device;

            nu_device_.EventHandler += OnAPIReportEvent;

            // BUFFER_SIZE is 1514 bytes, the largest frame copied in from a capture.
            buff_intptr_ = Marshal.AllocHGlobal(BUFFER_SIZE);

            Helper_NPI_Network.Init(nu_device);
            tx_function = Helper_NPI_Network.GetNPINetworkTxFunction(cid, bid, pid);
            NPI_Network.NPI_Init(PortBase.encodeUid(cid_, bid_, pid_), tx_function);

            t_.Enabled = false;
            t_.Tick += test_timer;
            t_.Interval = 1000;
        }

        const int BUFFER_SIZE = 1514;
        IntPtr buff_intptr_;
        private event NPI_Network._tx_function tx_function;

        private void card_tx(IntPtr buff, ushort length)
        {
            if (report_.state == State.Stop)
            {
                return;
            }

            if (report_.arp_reply > 0)
            {
                start_time = DateTime.Now;
            }

            RMModule_NICMODESEND_T cmd;
            cmd.reserve1 = new byte[2];
            cmd.user_pad_patn = new byte[BUFFER_SIZE];
            cmd.chasid = cid_;
            cmd.boardid = bid_;
            cmd.portid = pid_;
            cmd.packet_len = length;

            Marshal.Copy(buff, cmd.user_pad_patn, 0, (int)length);

            nu_device_.NICModeSend(cid_, bid_, pid_, cmd);
        }

        /// <summary>
        /// In demo mode, no capture or timer is started. The fake report is already in the Stop
        /// state, so posting it ends the run at once.
        /// </summary>
        public void StartPing()
        {
            // when demo mode , generate fake report
            if (nu_device_.IsDemoMode)
            {
                report_.GenDemoResult(ping_config_);
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Report, cid_, bid_, pid_, report_);
                return;
            }

            Helper_NPI_Network.StartCapture(cid_, bid_, pid_);

            Pingv4_Config ping_api_cfg = ping_config_.ToNSNetworkConfig();
            NPI_Network.NPI_Start_Pingv4(PortBase.encodeUid(cid_, bid_, pid_), ping_api_cfg);
            t_.Enabled = true;
            // Resetting to default ticks (0) keeps the deadline check in test_timer inactive until
            // start_time is set again.
            start_time = new DateTime();
        }

        /// <summary>
        /// Stores clones so that later edits by the caller do not change a configured run.
        /// </summary>
        public void SetConfig(ArpConfig arp_cfg, PingIPv4Config ping_config)
        {
            arp_cfg_ = arp_cfg.Clone();
            ping_config_ = ping_config.Clone();
        }

        /// <summary>
        /// Does nothing while a run is already started. It only arms the report; the pool triggers
        /// the actual pinging separately through StartPing.
        /// </summary>
        public void Start()
        {
            if (nu_device_ == null) return;
            if (report_.state == State.Start)
            {
                return;
            }

            report_.Clear();
            report_.state = State.Start;

            // notify caller
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Report, cid_, bid_, pid_, report_);
        }

        /// <summary>
        /// Repeated calls do nothing. The posted report is in the Stop state, which is the signal
        /// the pool uses to move to the next queued port.
        /// </summary>
        public void Stop()
        {
            if (nu_device_ == null) return;
            if (report_.state == State.Stop)
            {
                return;
            }

            report_.state = State.Stop;

            if (!nu_device_.IsDemoMode)
            {
                t_.Enabled = false;
                Helper_NPI_Network.StopCapture(cid_, bid_, pid_);
                NPI_Network.NPI_Stop_Pingv4(PortBase.encodeUid(cid_, bid_, pid_));
            }

            // notify caller
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Report, cid_, bid_, pid_, report_);
        }

        /// <summary>
        /// Resets the report and publishes the empty state to subscribers.
        /// </summary>
        public int Clear()
        {
            int r = 0;

            report_.Clear();

            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Report, cid_, bid_, pid_, report_);

            return r;
        }

        public State GetState()
        {
            return report_.state;
        }

        /// <summary>
        /// Returns the live report, so callers that need a stable snapshot should Clone it.
        /// </summary>
        public Report GetReport()
        {
            return report_;
        }

        /// <summary>
        /// Marks the ARP config dirty before converting it and pushes it to the device as the
        /// automatic ARP setting for this port.
        /// </summary>
        public void ApplyARPConfig(ArpConfig arp_cfg, PingIPv4Config ping_config)
        {
            if (nu_device_ == null) return;

            arp_cfg.dirty = true;
            var arp_config = arp_cfg.ToNSConfig();
            nu_device_.SetAutoARP(cid_, bid_, pid_, arp_config);
        }

        private void ApplyPingConfig(PingIPv4Config ping_config)
        {
            if (nu_device_ == null) return;

            var cfg = ping_config.ToNSConfig();
            nu_device_.SetPingIPv4(cid_, bid_, pid_, cfg);
        }

        /// <summary>
        /// Runs once a second while pinging. It pulls cumulative NPI results into the report and
        /// either ends the run or posts the update.
        /// </summary>
        private void test_timer(Object source, EventArgs e)
        {
            UInt32 uid = PortBase.encodeUid(cid_, bid_, pid_);

            Pingv4_Result ping_result = new Pingv4_Result();

            NPI_Network.NPI_Get_Pingv4_Result(uid, ref ping_result);

            report_.SetReport(ping_result);

            if (ping_result.Finished == 1)
            {
                // Stop posts the final report itself, so no separate post is needed on this
                // branch.
                Stop();
            }
            else
            {
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Report, cid_, bid_, pid_, report_);
            }

            // Deadline check that applies only after an ARP reply and when start_time is set. For
            // example, ping_timeout 2 and ping_delay 500 give 2 × 2500 + 500 = 5500 ms past
            // start_time, after which the run fails.
            if (ping_result.Arp_Reply > 0
                && start_time.Ticks != 0
                && DateTime.Now > start_time.AddMilliseconds(ping_config_.ping_timeout * 2500 + ping_config_.ping_delay))
            {
                report_.result = Result.Fail;
                Stop();
            }
        }

        /// <summary>
        /// Handles device events, acting only on those addressed to this port.
        /// </summary>
        public void OnAPIReportEvent(Object sender, CommonUseEventArgs e)
        {
            switch (e.type)
            {
                case (int)CommonUseEventArgs.event_type.stop_report:
                case (int)CommonUseEventArgs.event_type.stop_task:
                    {
                        UInt32 uid = PortBase.encodeUid(e.cid, e.bid, e.pid);
                        if (PortBase.encodeUid(cid_, bid_, pid_) == uid)
                        {
                            // A run stopped externally while still active counts as failed, and a
                            // finished run keeps its result.
                            if (report_.state == State.Start)
                            {
                                report_.result = Result.Fail;
                            }
                            Stop();
                        }
                    }
                    break;

                // Reports are ignored unless a run is active, so late reports cannot change a
                // stopped result.
                case (int)CommonUseEventArgs.event_type.ping_report:
                    {
                        if (report_.state != State.Start)
                            break;

                        RMModule_PINGREPOR_T rpt = (RMModule_PINGREPOR_T)(e.data);
                        if (PortBase.encodeUid(rpt.chassis_id, rpt.board_id, rpt.port_id) !=
                            PortBase.encodeUid(cid_, bid_, pid_))
                            break;

                        report_.SetReport(rpt);

                        // A final status has already set Stop, so polling ends here and the post
                        // below delivers the finished report.
                        if (report_.state == State.Stop)
                        {
                            t_.Enabled = false;
                        }

                        // notify caller
                        CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Report, cid_, bid_, pid_, report_);
                    }
                    break;

                case (int)CommonUseEventArgs.event_type.pkt_captured:
                    {
                        if (report_.state == State.Stop)
                            break;

                        var data = (RMModule_PKTCAPTURED_T)e.data;
                        UInt32 uid = PortBase.encodeUid(cid_, bid_, pid_);
                        if (PortBase.encodeUid(data.chasid, data.boardid, data.portid) != uid)
                        {
                            break;
                        }

                        // Frames longer than the buffer are truncated; for example, a 1600-byte
                        // frame is passed on as 1514 bytes.
                        int len = data.frame_len;
                        if (len > BUFFER_SIZE)
                        {
                            len = BUFFER_SIZE;
                        }

                        Marshal.Copy(data.captured, 0, buff_intptr_, len);

                        NPI_Network.NPI_Receiver(uid, buff_intptr_, (ushort)len, (byte)1);
                    }
                    break;
            }
        }

        /// <summary>
        /// Stops any active run first so that the final report still reaches subscribers before the
        /// handlers are detached and EventHandler is cleared.
        /// </summary>
        public void Release()
        {
            Stop();

            report_.state = State.Stop;

            nu_device_.EventHandler -= OnAPIReportEvent;

            t_.Tick -= test_timer;
            t_.Enabled = false;

            EventHandler = null;
        }
    }
}
