/*
 * Resolves the MAC address of each selected DUT IP on one port by having NPI_Network send ARP or
 * NS requests and polling for the result once a second. SetConfig must run before Start, because
 * it copies the DUT list and builds one Report per entry at the same index. The timer and the demo
 * path look those reports up by current_dut_index. Start begins capture and sends the first
 * request, and OnAPIReportEvent passes frames captured on this port to NPI_Receiver. test_timer
 * then reads the result, posts it, and either moves to the next selected DUT or calls Stop. Every
 * outcome is announced through EventHandler using the EventType codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrineTia;
using Configuration;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using CommonUse;
using CommonUse.APIDeclare;

namespace Task
{
    public class GetDutMacTask
    {
        public enum State { Stop, Start };
        /// <summary>
        /// Codes passed as the int type of posted events. Report carries a Report object,
        /// ReportProgress carries a "done/total" string, and Start and Stop carry no data.
        /// </summary>
        public enum EventType { Stop = 0, Start = 1, Report = 2, ReportProgress = 3 };

        public ushort cid_;
        public byte bid_;
        public byte pid_;
        NuDevice nu_device_;
        /// <summary>
        /// Receives every event this task posts. The pool sets it to its own handler so that a Stop
        /// event can start the next port.
        /// </summary>
        public CommonUse.CommonUseEventArgs.EventHandler EventHandler;
        GetDutMacConfig config_;        
        /// <summary>
        /// Holds one entry per configured DUT, at the same index as in config_.dut_ips. SetConfig
        /// rebuilds it and ClearReport resets the outcomes.
        /// </summary>
        List<Report> reports_;
        /// <summary>
        /// Is Start only while a non-demo run is in progress. Start returns early when it is
        /// already Start, and Stop returns early when it is not.
        /// </summary>
        State state = State.Stop;

        /// <summary>
        /// A Windows Forms timer, so test_timer runs on the thread that pumps the UI message loop.
        /// It is enabled only from a successful first request until Stop.
        /// </summary>
        Timer t_ = new Timer();

        /// <summary>
        /// Index into config_.dut_ips of the DUT being resolved. It is -1 before the first request
        /// and after NextDutIndex finds no further selected entry.
        /// </summary>
        private int current_dut_index = -1;
        /// <summary>
        /// Time the last request frame was sent. A default value with zero ticks keeps the timeout
        /// check in test_timer switched off.
        /// </summary>
        DateTime request_time;

        public GetDutMacTask(ushort cid, byte bid, byte pid, NuDevice nu_device)
        {
            cid_ = cid;
            bid_ = bid;
            pid_ = pid;
            nu_device_ = nu_device;
            // Subscribes before any request is sent so captured frames reach OnAPIReportEvent.
            // Release removes this handler.
            nu_device_.EventHandler += OnAPIReportEvent;

            //Buffer length is 1514.
            buff_intptr_ = Marshal.AllocHGlobal(BUFFER_SIZE);
            Helper_NPI_Network.Init(nu_device);

            tx_function = Helper_NPI_Network.GetNPINetworkTxFunction(cid, bid, pid);
            // Registers this port with NPI_Network under its encoded uid, together with the
            // transmit function obtained for it. NPI_Start_ARP_Request and NPI_Receiver later use
            // the same uid.
            NPI_Network.NPI_Init(CommonUse.PortBase.encodeUid(cid_, bid_, pid_), tx_function);

            // The poll timer stays off until Start has a DUT to query, and its ticks are one
            // second apart.
            t_.Enabled = false;
            t_.Tick += test_timer;
            t_.Interval = 1000;
        }

        private event NPI_Network._tx_function tx_function;

        /// <summary>
        /// Largest frame handled in either direction; longer sends and captures are cut to this
        /// length.
        /// </summary>
        const int BUFFER_SIZE = 1514;
        /// <summary>
        /// Unmanaged copy area that holds each captured frame while it is handed to NPI_Receiver.
        /// </summary>
        IntPtr buff_intptr_;
        /// <summary>
        /// Wraps an outgoing frame in a NIC mode send payload for this port and stamps
        /// request_time, which arms the timeout in test_timer. The payload always carries a full
        /// 1514 byte pad, with packet_len giving the used part; a 60 byte frame, for example, fills
        /// only the first 60 bytes.
        /// </summary>
        private void card_tx(IntPtr buff, UInt16 length)
        {
            if (length > BUFFER_SIZE)
            {
                length = BUFFER_SIZE;
            }
            RMModule_NICMODESEND_T send_payload = new RMModule_NICMODESEND_T();

            send_payload.reserve1 = new byte[2];
            send_payload.user_pad_patn = new byte[BUFFER_SIZE];
            send_payload.chasid = cid_;
            send_payload.boardid = bid_;
            send_payload.portid = pid_;
            send_payload.packet_len = length;
            Marshal.Copy(buff, send_payload.user_pad_patn, 0, (int)length);

            nu_device_.NICModeSend(cid_, bid_, pid_, send_payload, false);
            request_time = DateTime.Now;
        }

        private void TxRequest()
        {
            // Advances to the next selected DUT. When none is left it returns without sending, and
            // callers check current_dut_index for -1.
            current_dut_index = NextDutIndex();
            if (current_dut_index == -1)
            {
                return;
            }

            // Clears the send time so the timeout left from the previous DUT cannot fire before
            // this request is actually sent.
            request_time = new System.DateTime();

            // Progress is posted before sending and counts the DUT now being queried as done; the
            // first of three selected DUTs gives 1/3.
            CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.ReportProgress,
                                                cid_, bid_, pid_, GetProgress());

            CommonUse.LogFile.WriteLog(string.Format("({0},{1},{2}) - {3} Send ARP Request",
                                       cid_, bid_, pid_, current_dut_index));

            // Clones the addresses so NPI_Network works on its own arrays and the stored config
            // cannot be changed through them.
            byte[] Sa = (byte[])config_.dut_ips[current_dut_index].sa.Clone();
            byte[] Sip = (byte[])config_.dut_ips[current_dut_index].sip.Clone();
            byte[] Dut_Ip = (byte[])config_.dut_ips[current_dut_index].dip.Clone();

            //Sends ARP request or NS request packet to get DUT MAC of a specified IP.
            ARP_Request_Config arp_req_cfg;
            arp_req_cfg.Count = config_.count;
            arp_req_cfg.Timeout = config_.timeout;
            arp_req_cfg.Interval = config_.interval;
            arp_req_cfg.PacketLength = config_.packet_length;
            arp_req_cfg.SA = Sa;
            arp_req_cfg.SIP = Sip;
            arp_req_cfg.DUT_IP = Dut_Ip;
            // Starts the request run inside NPI_Network; test_timer reads its outcome later
            // through NPI_Get_ARP_Request_Result.
            NPI_Network.NPI_Start_ARP_Request(PortBase.encodeUid(cid_, bid_, pid_), arp_req_cfg);
        }

        /// <summary>
        /// Builds the done/total text from the select flags. With flags true,false,true,true and
        /// current_dut_index 2, the total is 3 and done is 2, giving 2/3. Unselected entries never
        /// count, and with current_dut_index -1 the second loop does not run.
        /// </summary>
        private string GetProgress()
        {
            int nelect_dut_counter = 0;
            int total_dut_counter = 0;

            for (int dut_index = 0; dut_index < config_.dut_ips.Count; dut_index++)
            {
                if (config_.dut_ips[dut_index].select == true)
                {
                    total_dut_counter += 1;
                }
            }

            for (int dut_index = 0; dut_index <= current_dut_index; dut_index++)
            {
                if (config_.dut_ips[dut_index].select == true)
                {
                    nelect_dut_counter += 1;
                }
            }

            return string.Format("{0}/{1}", nelect_dut_counter, total_dut_counter);
        }

        /// <summary>
        /// Counts the selected DUTs after the current one; zero tells test_timer to stop instead of
        /// sending another request.
        /// </summary>
        private int TheRestDutNumber()
        {
            int the_rest_dut_counter = 0;

            for (int dut_index = current_dut_index + 1; dut_index < config_.dut_ips.Count; dut_index++)
            {
                if (config_.dut_ips[dut_index].select == true)
                {
                    the_rest_dut_counter += 1;
                }
            }

            return the_rest_dut_counter;
        }

        /// <summary>
        /// Returns the first selected index after current_dut_index, or -1 if there is none.
        /// Because Start sets current_dut_index to -1, the first call scans from entry 0. With
        /// flags false,true,false,true the successive calls return 1, then 3, then -1.
        /// </summary>
        private int NextDutIndex()
        {
            int next_dut_index = -1;

            for (int dut_index = current_dut_index + 1; dut_index < config_.dut_ips.Count; dut_index++)
            {
                if (config_.dut_ips[dut_index].select == true)
                {
                    next_dut_index = dut_index;
                    break;
                }
            }

            return next_dut_index;
        }

        /// <summary>
        /// Keeps a private clone of the config and rebuilds reports_, so each Report holds a copy
        /// of its DUT IP and its position in the list. Every entry gets a Report, selected or not,
        /// which keeps the indexes aligned with config_.dut_ips.
        /// </summary>
        public void SetConfig(GetDutMacConfig cfg)
        {
            config_ = cfg.Clone();

            if (reports_ == null)
            {
                reports_ = new List<Report>();
            }

            reports_.Clear();
            foreach (GetDutMacConfig_PerDut dut_ip in config_.dut_ips)
            {
                Report report = new Report();
                report.dut_ip = (byte[])dut_ip.dip.Clone();
                report.index = config_.dut_ips.IndexOf(dut_ip);
                reports_.Add(report);
            }

        }

        /// <summary>
        /// Updates only the request timing and length on the stored config, so the other overload
        /// must have run first. The DUT list and reports stay as they are.
        /// </summary>
        public void SetConfig(GetDutMacConfig_Global config)
        {
            config_.count = config.count;
            config_.interval = config.interval;
            config_.timeout = config.timeout;
            config_.packet_length = config.packet_length;
        }

        /// <summary>
        /// Needs a device and a prior SetConfig, and a second call while running does nothing.
        /// Reports are cleared and the scan restarts from the first selected DUT.
        /// </summary>
        public void Start()
        {
            if (nu_device_ == null)
            {
                return;
            }

            if (state == State.Start)
            {
                return;
            }

            ClearReport();
            state = State.Start;

            current_dut_index = -1;

            CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Start,
                                                   cid_, bid_, pid_);

            // Demo mode fills in made-up results at once, posts a Report for each selected DUT
            // followed by a Stop event, and never starts capture or the timer.
            if (nu_device_.IsDemoMode)
            {
                GenDemoResult();
                foreach (GetDutMacConfig_PerDut dut_ip in config_.dut_ips)
                {
                    if (dut_ip.select)
                    {
                        int original_dut_index = config_.dut_ips.IndexOf(dut_ip);
                        CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (int)(EventType.Report),
                                                               cid_, bid_, pid_, reports_[original_dut_index]);
                    }
                }

                state = State.Stop;
                CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (int)(EventType.Stop),
                                                       cid_, bid_, pid_);
                return;
            }

            CommonUse.LogFile.WriteLog(string.Format("({0},{1},{2}) Start Get DUT MAC...",
                     cid_, bid_, pid_));

            // Capture is started before the first request so that reply frames reach
            // OnAPIReportEvent.
            Helper_NPI_Network.StartCapture(cid_, bid_, pid_);
            TxRequest();
            // No DUT is selected. Stop still posts a Stop event, which the pool relies on to move
            // to its next port.
            if (current_dut_index == -1)
            {
                Stop();
                return;
            }
            t_.Enabled = true;
        }

        /// <summary>
        /// Acts only on a running task, so repeated calls post a single Stop event. In non-demo
        /// mode it halts polling, capture and the NPI request run for this port before announcing
        /// the stop.
        /// </summary>
        public void Stop()
        {
            if (nu_device_ == null)
            {
                return;
            }

            if (state != State.Start)
            {
                return;
            }

            state = State.Stop;

            CommonUse.LogFile.WriteLog(string.Format("({0},{1},{2}) Stop Get DUT MAC...",
                                       cid_, bid_, pid_));

            if (!nu_device_.IsDemoMode)
            {
                t_.Enabled = false;
                Helper_NPI_Network.StopCapture(cid_, bid_, pid_);
                NPI_Network.NPI_Stop_ARP_Request(PortBase.encodeUid(cid_, bid_, pid_));
            }

            CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (int)(EventType.Stop),
                                                   cid_, bid_, pid_);
        }

        public State GetState()
        {
            return state;
        }

        /// <summary>
        /// Returns a new array holding the same Report objects, so callers see later updates.
        /// Returns null before the first SetConfig.
        /// </summary>
        public Report[] GetReports()
        {
            if (reports_ == null)
            {
                return null;
            }
            return reports_.ToArray();
        }

        /// <summary>
        /// Resets each report's outcome while keeping its IP and index.
        /// </summary>
        public void ClearReport()
        {
            if (null != reports_)
            {
                foreach (Report r in reports_)
                {
                    r.ClearReport();
                }
            }
        }

        /// <summary>
        /// Needs reports_ from SetConfig, and fills every report, including unselected ones.
        /// </summary>
        public void GenDemoResult()
        {
            foreach (Report r in reports_)
            {
                r.GenDemoResult();
            }
        }

        /// <summary>
        /// Outcome for one DUT IP, stored at the same position as that DUT's entry in the config
        /// list.
        /// </summary>
        public class Report
        {
            public int index = -1;
            public byte[] dut_ip = new byte[4];
            public byte[] dut_mac;
            public State state;
            public bool succeed;

            public void GenDemoResult()
            {
                state = State.Stop;
                succeed = true;
                dut_mac = new byte[6] { 0x00, 0xE0, dut_ip[0], dut_ip[1], dut_ip[2], dut_ip[3] };
            }

            /// <summary>
            /// Makes a deep copy: the byte arrays are cloned so the copy does not share them with
            /// this report.
            /// </summary>
            public Report Clone()
            {
                Report r = new Report();

                r.index = index;
                r.state = state;
                r.succeed = succeed;
                if (null != dut_ip)
                {
                    r.dut_ip = (byte[])dut_ip.Clone();
                }
                if (null != dut_mac)
                {
                    r.dut_mac = (byte[])dut_mac.Clone();
                }

                return r;
            }


            /// <summary>
            /// Applies an NPI result only when its DUT_IP equals this report's IP byte for byte, so
            /// a result for another DUT leaves the report untouched. state moves to Stop only on a
            /// finished result, while succeed and the MAC follow every matching result.
            /// </summary>
            public void SetReport(ARP_Request_Result report)
            {
                if (!dut_ip.SequenceEqual(report.DUT_IP)) return;
                state = (report.Finished == 1) ? State.Stop : state;
                succeed = (report.Succeed == 1) ? true : false;

                if (null != report.DUT_IP)
                {
                    dut_ip = (byte[])report.DUT_IP.Clone();
                }

                if (null != report.DUT_MAC)
                {
                    dut_mac = (byte[])report.DUT_MAC.Clone();
                }
            }

            /// <summary>
            /// Copies into the existing dut_ip array, so dutip must fit in it. dut_mac is created
            /// with six bytes on first use.
            /// </summary>
            public void SetResult(byte[] dutip, byte[] dutmac)
            {
                dutip.CopyTo(dut_ip, 0);
                if (dut_mac == null)
                    dut_mac = new byte[6];
                dutmac.CopyTo(dut_mac, 0);
            }

            public bool HasResult()
            {
                return succeed;
            }

            /// <summary>
            /// Keeps dut_ip and index so the report can be reused on the next run.
            /// </summary>
            public void ClearReport()
            {
                state = State.Stop;
                succeed = false;
                dut_mac = null;
            }

        }

        /// <summary>
        /// Hands frames captured on this port to NPI_Network while the task is running. Events for
        /// other ports and other commands are ignored.
        /// </summary>
        public void OnAPIReportEvent(object sender, CommonUseEventArgs e)
        {
            if (PortBase.encodeUid(e.cid, e.bid, e.pid) != PortBase.encodeUid(cid_, bid_, pid_))
            {
                return;
            }
            if (RMModule_Cmd.RACM_NIC_PKTCAPTURED == (RMModule_Cmd)e.type && state != State.Stop)
            {
                RMModule_PKTCAPTURED_T payload = (RMModule_PKTCAPTURED_T)e.data;
                uint port_uid = PortBase.encodeUid(cid_, bid_, pid_);
                if (port_uid == PortBase.encodeUid(payload.chasid, payload.boardid, payload.portid))
                {
                    int cap_len = payload.frame_len;
                    // Frames longer than the unmanaged buffer are cut to 1514 bytes before
                    // copying.
                    if (BUFFER_SIZE < cap_len)
                    {
                        cap_len = BUFFER_SIZE;
                    }
                    Marshal.Copy(payload.captured, 0, buff_intptr_, cap_len);
                    // The hex dump is built only when logging is on, so the extra copy is made
                    // only then.
                    if (LogFile.EnableLog)
                    {
                        byte[] captureBuff = new byte[cap_len];
                        Array.Copy(payload.captured, 0, captureBuff, 0, cap_len);
                        LogFile.WriteLog(string.Format("({0},{1},{2}) - {3} Got Capture Buffer Report, cap_len={4} cap_data={5}",
                                         cid_, bid_, pid_, current_dut_index, cap_len, Helper_Hex.ByteArrayToHexString(captureBuff)));
                    }
                    // Tags the frame with the ARP request function id so NPI_Network routes it to
                    // the running request.
                    NPI_Network.NPI_Receiver(port_uid, buff_intptr_, (UInt16)cap_len, (byte)FUNCTION_ID.ARP_REQUEST);
                }
            }
        }

        /// <summary>
        /// On detail :
        /// 1. Check if there is still pkt to be sent
        /// 2. Get the report 
        /// 3. Check if there is still some dut want to get its mac, if all done, stop task; else, keep going.
        /// </summary>
        void test_timer(Object source, EventArgs e)
        {
            // Skips the tick while the device still has commands queued, so the result is read
            // only after earlier sends have gone out.
            if (nu_device_.CmdNumberWaitingToBeSend() != 0)
            {
                return;
            }

            uint port_uid = PortBase.encodeUid(cid_, bid_, pid_);
            ARP_Request_Result report = new ARP_Request_Result();
            report = new ARP_Request_Result();
            //Gets the result of ARP / NS request. 
            NPI_Network.NPI_Get_ARP_Request_Result(port_uid, ref report);
            // Relies on reports_ being aligned with config_.dut_ips; SetReport discards a result
            // for a different IP.
            reports_[current_dut_index].SetReport(report);
            // On a finished result the report is posted, and the task moves to the next selected
            // DUT or stops.
            if (report.Finished == 1)
            {
                CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (int)(EventType.Report),
                                                       cid_, bid_, pid_, reports_[current_dut_index]);

                CommonUse.LogFile.WriteLog(string.Format("({0},{1},{2}) - {3} Finished Got_Reply={4} DUT_MAC={5}",
                                           cid_, bid_, pid_, current_dut_index, report.Succeed,
                                           Helper_MAC.MACByteArrayToString(report.DUT_MAC)));
                //Current dut is done.
                //Check if there still has some dut to be processed
                if (TheRestDutNumber() == 0)
                {
                    Stop();
                }
                else
                {
                    TxRequest();
                }
            }
            else if (request_time.Ticks != 0 &&
                     DateTime.Now > request_time.
                        AddMilliseconds(config_.count * (config_.timeout + config_.interval) + 1000))
            {
                // No Report event is posted on timeout; the report keeps whatever the last poll
                // wrote into it.
                CommonUse.LogFile.WriteLog(string.Format("({0},{1},{2}) - {3} Get DUT MAC Timeout",
                                           cid_, bid_, pid_, current_dut_index));

                //Current dut is done.
                //Check if there still has some dut to be processed
                if (TheRestDutNumber() == 0)
                {
                    Stop();
                }
                else
                {
                    TxRequest();
                }
            }
        }

        /// <summary>
        /// Stops the run, which posts the Stop event, then detaches from the device and timer and
        /// drops the listener so no further events are posted or received.
        /// </summary>
        public void Release()
        {
            Stop();
            state = State.Stop;
            if (nu_device_ != null)
            {
                nu_device_.EventHandler -= OnAPIReportEvent;
            }
            t_.Tick -= test_timer;
            tx_function = null;

            EventHandler = null;
            t_.Enabled = false;
        }
    }
}
