/*
 * Watches per-port error counters reported by a NuDevice and emails a summary of newly seen errors
 * over SMTP. SetConfig builds the Port objects, and the device event handler subscribed in the
 * constructor feeds main and stream counter reports into each Port, which latches the first
 * occurrence of every enabled error type. After each report CheckSendMailCondition arms a 5-second
 * timer, and its callback calls SendMessage to build one mail for all pending errors, then marks
 * them sent on success or counts a failed attempt, giving up on an error after five failures.
 * Counter-clear packets from the device reset the latches, and Start and Stop gate all of this
 * while posting timestamped Report events to EventHandler.
 */
using CommonUse;
using CommonUse.Language;
using Configuration;
using BrineTia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Runtime.InteropServices;
using System.Text;

using System.Timers;

namespace Task
{
    public class SendMessageTask
    {
        public enum EventType
        {
            Report,
        };

        public enum State
        {
            Stop,
            Start,
        };

        /// <summary>
        /// Per-port error latch: one PerErrorRecorder per ErrorType, set from counter reports and
        /// reset when the device reports that counters were cleared.
        /// </summary>
        private class Port : PortBase
        {
            public enum ErrorType
            {
                Loss_Event,
                Dribble_Bits,
                Alignment_Error,
                CRC_Error,
                DI_Error,
                IP_Checksum_Error,
                BERT_Error,
                Over_Size_CRC_Error,
            }

            public class PerErrorRecorder
            {
                public bool hit_condition;
                public DateTime error_datetime;

                public bool mail_has_been_sent;
                public int send_times;
                /// <summary>
                /// An error is pending when it has been hit, no mail for it has succeeded yet, and
                /// fewer than five sends have failed; for example, after the fifth failed attempt
                /// send_times is 5 and the error drops out of every later mail.
                /// </summary>
                public bool ExistMessageToSent()
                {
                    return hit_condition && !mail_has_been_sent && send_times < 5;
                }

                /// <summary>
                /// Only failed sends are counted, through the port's CountSendTimes; neither clear
                /// method resets this count, so the five-attempt limit lasts as long as the
                /// recorder itself.
                /// </summary>
                public void CountSendTimes()
                {
                    send_times++;
                }

                /// <summary>
                /// Returns the localized label used in the mail body; an ErrorType outside the
                /// listed cases gives an empty string.
                /// </summary>
                public static string ErrorTypeName(ErrorType type)
                {
                    switch (type)
                    {
                        case ErrorType.Loss_Event: return LanguageManage.L("Loss Event");
                        case ErrorType.Dribble_Bits: return LanguageManage.L("Dribble Bits");
                        case ErrorType.Alignment_Error: return LanguageManage.L("Alignment Error");
                        case ErrorType.CRC_Error: return LanguageManage.L("CRC Error");
                        case ErrorType.DI_Error: return LanguageManage.L("DI Error");
                        case ErrorType.IP_Checksum_Error: return LanguageManage.L("IP Checksum Error");
                        case ErrorType.BERT_Error: return LanguageManage.L("BERT Error");
                        case ErrorType.Over_Size_CRC_Error: return LanguageManage.L("Over Size CRC Error");
                        default: break;
                    }
                    return string.Empty;
                }
            }

            /// <summary>
            /// Holds one recorder for every ErrorType, all added in the constructor, so indexing
            /// with any enum value finds an entry; because the SortedList is keyed by the enum,
            /// iteration and the mail text follow declaration order.
            /// </summary>
            SortedList<ErrorType, PerErrorRecorder> error_recoders = new SortedList<ErrorType, PerErrorRecorder>();

            /// <summary>
            /// Replaced by a clone of the caller's per-port settings in SetConfig; its flags decide
            /// which error types may latch at all.
            /// </summary>
            public PerPortSendMessageConfig config = new PerPortSendMessageConfig();

            public Port()
            {
                error_recoders.Clear();


                error_recoders.Add(ErrorType.Loss_Event, new PerErrorRecorder());
                error_recoders.Add(ErrorType.Dribble_Bits, new PerErrorRecorder());
                error_recoders.Add(ErrorType.Alignment_Error, new PerErrorRecorder());
                error_recoders.Add(ErrorType.CRC_Error, new PerErrorRecorder());

                error_recoders.Add(ErrorType.DI_Error, new PerErrorRecorder());

                error_recoders.Add(ErrorType.IP_Checksum_Error, new PerErrorRecorder());

                error_recoders.Add(ErrorType.BERT_Error, new PerErrorRecorder());

                error_recoders.Add(ErrorType.Over_Size_CRC_Error, new PerErrorRecorder());
            }

            /// <summary>
            /// Latches Loss_Event and IP_Checksum_Error from UDP streams' rx_xtag_stream_cnt, and
            /// CRC_Error and IP_Checksum_Error from Ethernet streams' rx_general_stream_cnt, each
            /// only when that type is enabled in config.
            /// </summary>
            public void SetStreamCounter(HandleReport_Scnt.Report[] scnts)
            {
                if (scnts == null)
                    return;
                if (scnts.Length == 0)
                    return;

                foreach (HandleReport_Scnt.Report scnt in scnts)
                {
                    HandleReport_Scnt.Report s = scnt;
                    if (s.cnt.type == (int)HandleReport_Scnt.StreamType.UDP)
                    {
                        // The !hit_condition test makes the latch fire once: error_datetime and
                        // the log line record the first report with a nonzero count, and later
                        // reports leave them unchanged until a clear.
                        if (config.Loss_Event && s.cnt.rx_xtag_stream_cnt.RxLostPkt > 0 && !error_recoders[ErrorType.Loss_Event].hit_condition)
                        {
                            error_recoders[ErrorType.Loss_Event].hit_condition = true;
                            error_recoders[ErrorType.Loss_Event].error_datetime = DateTime.Now;
                            LogFile.WriteLog(string.Format("({0},{1},{2}) (USC)hit Loss_Event", cid, bid, pid));
                        }

                        if (config.IP_Checksum_Error && s.cnt.rx_xtag_stream_cnt.RxIPChkSumErr > 0 && !error_recoders[ErrorType.IP_Checksum_Error].hit_condition)
                        {
                            error_recoders[ErrorType.IP_Checksum_Error].hit_condition = true;
                            error_recoders[ErrorType.IP_Checksum_Error].error_datetime = DateTime.Now;
                            LogFile.WriteLog(string.Format("({0},{1},{2}) hit (USC)IP_Checksum_Error", cid, bid, pid));
                        }
                    }

                    if (s.cnt.type == (int)HandleReport_Scnt.StreamType.Ethernet)
                    {
                        if (config.CRC_Error && s.cnt.rx_general_stream_cnt.RxCRCErr > 0 && !error_recoders[ErrorType.CRC_Error].hit_condition)
                        {
                            error_recoders[ErrorType.CRC_Error].hit_condition = true;
                            error_recoders[ErrorType.CRC_Error].error_datetime = DateTime.Now;
                            LogFile.WriteLog(string.Format("({0},{1},{2}) (USC)hit CRC_Error", cid, bid, pid));
                        }

                        // IP_Checksum_Error shares one recorder across UDP streams, Ethernet
                        // streams and the main counter, so whichever source reports it first sets
                        // the timestamp.
                        if (config.IP_Checksum_Error && s.cnt.rx_general_stream_cnt.RxIPChkSumErr > 0 && !error_recoders[ErrorType.IP_Checksum_Error].hit_condition)
                        {
                            error_recoders[ErrorType.IP_Checksum_Error].hit_condition = true;
                            error_recoders[ErrorType.IP_Checksum_Error].error_datetime = DateTime.Now;
                            LogFile.WriteLog(string.Format("({0},{1},{2}) hit (USC)IP_Checksum_Error", cid, bid, pid));
                        }
                    }
                }
            }
            /// <summary>
            /// Uses the same first-hit latching as SetStreamCounter, but reads the port's main
            /// counter and covers every ErrorType except Loss_Event.
            /// </summary>
            public void SetMainCounter(HandleReport_MainCounter.Report mcnt)
            {
                if (config.Dibble_Bits && mcnt.cnt.RxDribbleErr > 0 && !error_recoders[ErrorType.Dribble_Bits].hit_condition)
                {
                    error_recoders[ErrorType.Dribble_Bits].hit_condition = true;
                    error_recoders[ErrorType.Dribble_Bits].error_datetime = DateTime.Now;
                    LogFile.WriteLog(string.Format("({0},{1},{2}) hit (Main Counter)Dribble_Bits", cid, bid, pid));
                }

                if (config.Alignment_Error && mcnt.cnt.RxAlignErr > 0 && !error_recoders[ErrorType.Alignment_Error].hit_condition)
                {
                    error_recoders[ErrorType.Alignment_Error].hit_condition = true;
                    error_recoders[ErrorType.Alignment_Error].error_datetime = DateTime.Now;
                    LogFile.WriteLog(string.Format("({0},{1},{2}) hit (Main Counter)Alignment_Error", cid, bid, pid));
                }

                if (config.CRC_Error && mcnt.cnt.RxCRCErr > 0 && !error_recoders[ErrorType.CRC_Error].hit_condition)
                {
                    error_recoders[ErrorType.CRC_Error].hit_condition = true;
                    error_recoders[ErrorType.CRC_Error].error_datetime = DateTime.Now;
                    LogFile.WriteLog(string.Format("({0},{1},{2}) hit (Main Counter)CRC_Error", cid, bid, pid));
                }

                if (config.DI_Error && mcnt.cnt.RxDIErr > 0 && !error_recoders[ErrorType.DI_Error].hit_condition)
                {
                    error_recoders[ErrorType.DI_Error].hit_condition = true;
                    error_recoders[ErrorType.DI_Error].error_datetime = DateTime.Now;
                    LogFile.WriteLog(string.Format("({0},{1},{2}) hit (Main Counter)DI_Error", cid, bid, pid));
                }

                if (config.IP_Checksum_Error && mcnt.cnt.RxIPChkSumErr > 0 && !error_recoders[ErrorType.IP_Checksum_Error].hit_condition)
                {
                    error_recoders[ErrorType.IP_Checksum_Error].hit_condition = true;
                    error_recoders[ErrorType.IP_Checksum_Error].error_datetime = DateTime.Now;
                }

                if (config.BERT_Error && mcnt.cnt.RxBertErr > 0 && !error_recoders[ErrorType.BERT_Error].hit_condition)
                {
                    error_recoders[ErrorType.BERT_Error].hit_condition = true;
                    error_recoders[ErrorType.BERT_Error].error_datetime = DateTime.Now;
                    LogFile.WriteLog(string.Format("({0},{1},{2}) hit (Main Counter)BERT_Error", cid, bid, pid));
                }

                if (config.Oversize_CRC_Error && mcnt.cnt.RxOversizeCRCErr > 0 && !error_recoders[ErrorType.Over_Size_CRC_Error].hit_condition)
                {
                    error_recoders[ErrorType.Over_Size_CRC_Error].hit_condition = true;
                    error_recoders[ErrorType.Over_Size_CRC_Error].error_datetime = DateTime.Now;
                    LogFile.WriteLog(string.Format("({0},{1},{2}) hit (Main Counter)Oversize_CRC_Error", cid, bid, pid));
                }
            }

            /// <summary>
            /// Resets the three errors that SetStreamCounter can set; send_times is left unchanged,
            /// so an error that used up its five attempts stays silent after a clear.
            /// </summary>
            public void ClearStreamCounter()
            {
                foreach (var error in error_recoders)
                {
                    if (error.Key == ErrorType.Loss_Event || error.Key == ErrorType.CRC_Error || error.Key == ErrorType.IP_Checksum_Error)
                    {
                        error.Value.hit_condition = false;
                        error.Value.error_datetime = new DateTime();
                        error.Value.mail_has_been_sent = false;
                    }
                }
            }

            /// <summary>
            /// Resets every error except Loss_Event, which only stream counters set; CRC_Error and
            /// IP_Checksum_Error are reset by both clear methods because both counter sources can
            /// raise them.
            /// </summary>
            public void ClearMainCounter()
            {
                foreach (var error in error_recoders)
                {
                    if (error.Key != ErrorType.Loss_Event)
                    {
                        error.Value.hit_condition = false;
                        error.Value.error_datetime = new DateTime();
                        error.Value.mail_has_been_sent = false;
                    }
                }
            }

            /// <summary>
            /// True if any recorder is pending; the task uses it both to arm the mail timer and to
            /// pick which ports go into the mail.
            /// </summary>
            public bool ExistMessageToSent()
            {
                bool exist = false;

                foreach (var error in error_recoders)
                {
                    if (error.Value.ExistMessageToSent())
                    {
                        exist = true;
                        break;
                    }
                }
                return exist;
            }

            /// <summary>
            /// Builds one mail line such as "Port1 : CRC Error, DI Error, " that lists pending
            /// errors in enum order, trailing separator included; it returns empty when nothing is
            /// pending, so the caller can skip the port.
            /// </summary>
            public string GenErrorMessage()
            {
                StringBuilder message = new StringBuilder();

                foreach (var error in error_recoders)
                {
                    if (error.Value.ExistMessageToSent())
                    {
                        message.AppendFormat("{0}, ", PerErrorRecorder.ErrorTypeName(error.Key));
                    }
                }

                if (message.Length == 0)
                    return string.Empty;

                return config.PortName + " : " + message.ToString();
            }

            /// <summary>
            /// Marks pending errors as sent after a successful mail, so they stop being pending
            /// until a clear resets mail_has_been_sent.
            /// </summary>
            public void SetSentMessageFlag()
            {
                foreach (var error in error_recoders)
                {
                    if (error.Value.ExistMessageToSent())
                    {
                        error.Value.mail_has_been_sent = true;
                    }
                }
            }

            /// <summary>
            /// Counts one failed attempt against each error that is still pending, which is the
            /// same set that GenErrorMessage just put into the mail.
            /// </summary>
            public void CountSendTimes()
            {
                foreach (var error in error_recoders)
                {
                    if (error.Value.ExistMessageToSent())
                    {
                        error.Value.CountSendTimes();
                    }
                }
            }

            


        }

        /// <summary>
        /// Both lists hold the same Port instances, added in SetConfig: all_ports_ drives error
        /// tracking and mail, and sel_ports_ is what GetTestingPorts returns. An online or offline
        /// event removes the port from both.
        /// </summary>
        private SortedList<uint, Port> all_ports_ = new SortedList<uint, Port>();
        private SortedList<uint, Port> sel_ports_ = new SortedList<uint, Port>();





        private BrineTia.NuDevice raltenor_;

        private SendMessageConfig config_;

        #region for mail
        public CommonUse.CommonUseEventArgs.EventHandler EventHandler;
        /// <summary>
        /// Mail delay timer: CheckSendMailCondition arms it for 5000 ms, and test_timer disables it
        /// again before each send, so one arming yields at most one SendMessage.
        /// </summary>
        private System.Timers.Timer t_ = new System.Timers.Timer(5000);
        #endregion

        /// <summary>
        /// Starts as Stop, the enum's zero value, so device events are ignored until Start is
        /// called.
        /// </summary>
        public State state;
        public DateTime start_time;


        /// <summary>
        /// Payload posted through EventHandler for every state change and every mail attempt.
        /// </summary>
        public class Report
        {
            public State state;
            public DateTime start_time;
            public string message;


            /// <summary>
            /// string.Clone returns the same string instance, which suffices because strings are
            /// immutable; message must be non-null here.
            /// </summary>
            public Report Clone()
            {
                Report dst = new Report();

                dst.state = state;
                dst.start_time = start_time;

                dst.message = (string)message.Clone();

                return dst;
            }

            public void Clear()
            {
                message = string.Empty;
            }

            /// <summary>
            /// Prefixes message with the current local time in bracketed yyyy/MM/dd HH:mm:ss form;
            /// state and start_time are copied as given.
            /// </summary>
            public static Report GenReport(State state, DateTime start_time, string message)
            {
                Report report = new Report();
                report.state = state;
                report.start_time = start_time;

                DateTime time_now = DateTime.Now;
                StringBuilder s = new StringBuilder();
                s.Append(time_now.ToString("[yyyy/MM/dd HH:mm:ss] "));
                s.Append(message);

                report.message = s.ToString();

                return report;
            }
        }

        /// <summary>
        /// Device events are subscribed here, so OnAPIReportEvent runs for every device report from
        /// now on; the timer starts disabled and only CheckSendMailCondition arms it.
        /// </summary>
        public SendMessageTask(NuDevice raltenor)
        {
            raltenor_ = raltenor;
            raltenor_.EventHandler += OnAPIReportEvent;


            t_.AutoReset = true;
            t_.Enabled = false;
            t_.Elapsed += new ElapsedEventHandler(test_timer);
        }


        public void SetStreamCounter(ushort cid, byte bid, byte pid, HandleReport_Scnt.Report[] scnts)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
                return;

            all_ports_[uid].SetStreamCounter(scnts);
        }

        public void SetMainCounter(ushort cid, byte bid, byte pid, HandleReport_MainCounter.Report mcnt)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
                return;

            all_ports_[uid].SetMainCounter(mcnt);
        }

        /// <summary>
        /// Rebuilds both port lists from scratch, discarding every latched error and send count. A
        /// duplicate uid in ports_config makes SortedList.Add throw ArgumentException partway
        /// through the loop, and a null array throws at the foreach.
        /// </summary>
        public void SetConfig(PerPortSendMessageConfig[] ports_config, SendMessageConfig config)
        {
            all_ports_.Clear();
            sel_ports_.Clear();

            config_ = config.Clone();


            foreach (var port_config in ports_config)
            {
                Port port = new Port();
                port.cid = port_config.cid;
                port.bid = port_config.bid;
                port.pid = port_config.pid;

                port.CardType = port_config.CardType;
                port.CardName = port_config.CardName;

                port.config = port_config.Clone();

                all_ports_.Add(port.uid, port);
                sel_ports_.Add(port.uid, port);
            }
        }

        public State GetState()
        {
            return state;
        }

        /// <summary>
        /// Posts a report only on the change from Stop to Start and resets start_time; repeated
        /// Start calls do nothing.
        /// </summary>
        public void Start()
        {
            if (state == State.Start)
                return;


            state = State.Start;

            start_time = DateTime.Now;

            string message = LanguageManage.L("Turn on Send Message function");
            Report report = Report.GenReport(state, start_time, message);
            CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, 0, report);
        }

        /// <summary>
        /// start_time is kept, so the stop report carries the time the session began.
        /// </summary>
        public void Stop()
        {
            if (state == State.Stop)
                return;

            state = State.Stop;

            string message = LanguageManage.L("Turn off Send Message function");
            Report report = Report.GenReport(state, start_time, message);
            CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, 0, report);
        }

        public PortBase[] GetTestingPorts()
        {
            return sel_ports_.Values.ToArray();
        }


        /// <summary>
        /// Without a SynchronizingObject this runs on a thread-pool thread. When the task has
        /// stopped, the timer is shut off without sending; otherwise the timer is disabled first so
        /// AutoReset cannot fire again while the mail goes out.
        /// </summary>
        private void test_timer(Object source, ElapsedEventArgs e)
        {
            if (state == State.Stop)
            {
                t_.Stop();
                return;
            }

            this.t_.Enabled = false;
            SendMessage();
        }

        /// <summary>
        /// Collects pending errors from every port into one body: the title, one line per port with
        /// errors, a dashed separator, then the generator line with APName and CompanyName. An
        /// empty result means there is nothing to send.
        /// </summary>
        public string GenMailContent()
        {
            StringBuilder main_title = new StringBuilder();

            main_title.Append(LanguageManage.L("Error Counter Reporting") + " \n\n");



            StringBuilder errors = new StringBuilder();

            foreach (var port in all_ports_.Values)
            {
                if (port.ExistMessageToSent())
                {
                    string port_error_message = port.GenErrorMessage();

                    if (port_error_message != string.Empty)
                    {
                        errors.Append(port_error_message + " \n\n");
                    }
                }
            }

            if (errors.Length == 0)
                return string.Empty;

            StringBuilder content = new StringBuilder();
            content.Append(main_title.ToString());
            content.Append(errors.ToString());
            content.Append(" \n");

            content.Append("------------------------------ \n");

            content.Append(string.Format(LanguageManage.L("This content is generated by {0}"), this.APName));
            content.Append(" \n\n");
            content.Append(this.CompanyName);

            return content.ToString();
        }

        /// <summary>
        /// Task-level pass that runs after a successful send and marks only the ports that still
        /// have pending errors.
        /// </summary>
        public void SetSentMessageFlag()
        {

            foreach (var port in all_ports_.Values)
            {
                if (port.ExistMessageToSent())
                {
                    port.SetSentMessageFlag();
                }
            }
        }

        /// <summary>
        /// Task-level pass that runs after a failed send and charges one attempt to each port with
        /// pending errors.
        /// </summary>
        public void CountSendTimes()
        {
            foreach (var port in all_ports_.Values)
            {
                if (port.ExistMessageToSent())
                {
                    port.CountSendTimes();
                }
            }
        }

        public bool SendingMail;

        public string APName;
        public string CompanyName;

        public string error_message;

        /// <summary>
        /// Content is generated before any flag changes, so the mail lists exactly the errors that
        /// the success or failure branch then marks or counts. SendingMail stays true until the
        /// finally block, even if an exception occurs, so CheckSendMailCondition cannot re-arm the
        /// timer meanwhile.
        /// </summary>
        public void SendMessage()
        {
            string mail_content = GenMailContent();
            if (mail_content == string.Empty)
                return;

            SendingMail = true;
            try
            {
            string mail_title = LanguageManage.L("Error Counter Reporting");
            if (SendEmail(config_.Outgoing_Mail_Server, config_.User_Name, config_.Password, config_.Sender_Address, config_.Recipient_Address, mail_title, mail_content, ref error_message))
            {
                string message = LanguageManage.L("Send mail to") + " " + config_.Recipient_Address;
                Report report = Report.GenReport(state, start_time, message);

                CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, 0, report);

                // After success, the reported errors are no longer pending, so they are not mailed
                // again until a clear and a new hit.
                SetSentMessageFlag();

                LogFile.WriteLog(string.Format("Send Mail OK, Mail Body: {0}", mail_content));
            }
            else
            {
                string message = string.Format(LanguageManage.L("Failed to send mail to {0}") + " ", config_.Recipient_Address);
                Report report = Report.GenReport(state, start_time, message);

                CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, 0, report);

                // After a failure, the errors stay pending; the next report that reaches
                // CheckSendMailCondition can re-arm the timer, until five failures use them up.
                CountSendTimes();

                LogFile.WriteLog(string.Format("Send Mail Fail, Mail Body: {0}", mail_content));
            }
            }
            finally
            {
                SendingMail = false;
            }
        }
        

        /// <summary>
        /// Arms the 5-second timer when some port has a pending error and the timer is not already
        /// running. It is called after each counter report, so a burst of reports within the delay
        /// collapses into one mail.
        /// </summary>
        public void CheckSendMailCondition()
        {
            if (SendingMail)
                return;

            foreach (var port in all_ports_.Values)
            {
                if (port.ExistMessageToSent()&&!t_.Enabled)
                {
                    t_.Interval = 5000;
                    t_.Enabled = true;
                    LogFile.WriteLog("Start Timer to Send Mail");
                    break;
                }
            }
        }

        public void OnAPIReportEvent(object sender, CommonUseEventArgs e)
        {
            // While stopped, every event is ignored, port online and offline included, so the port
            // lists are not pruned during that time.
            if (state == State.Stop)
                return;

            switch (e.type)
            {
                // Either event removes the port from both lists; removing the last port calls
                // Stop, which posts a stop report because the state is Start here.
                case (int)APIEventID.RM_Port_Online:
                case (int)APIEventID.RM_Port_Offline:
                    {
                        uint uid = PortBase.encodeUid(e.cid, e.bid, e.pid);
                        all_ports_.Remove(uid);
                        sel_ports_.Remove(uid);

                        if (all_ports_.Count == 0)
                        {
                            this.Stop();
                        }
                    }
                    break;

                case (int)APIEventID.ReportCnt:
                    {
                        uint uid = PortBase.encodeUid(e.cid, e.bid, e.pid);
                        // This return leaves the whole handler, so reports for unknown ports never
                        // reach CheckSendMailCondition.
                        if (!all_ports_.ContainsKey(uid))
                            return;

                        HandleReport_MainCounter.Report mcnt = (HandleReport_MainCounter.Report)e.data;

                        all_ports_[uid].SetMainCounter(mcnt);

                        CheckSendMailCondition();
                    }
                    break;

                case (int)APIEventID.ReportCnt_S:
                    {
                        uint uid = PortBase.encodeUid(e.cid, e.bid, e.pid);
                        if (!all_ports_.ContainsKey(uid))
                            return;

                        HandleReport_Scnt.Report[] scnts = (HandleReport_Scnt.Report[])e.data;
                        if (scnts == null || scnts.Length == 0)
                            return;

                        all_ports_[uid].SetStreamCounter(scnts);

                        CheckSendMailCondition();
                    }
                    break;

                case (int)APIEventID.ReportPktInfo:
                    {
                        uint uid = PortBase.encodeUid(e.cid, e.bid, e.pid);
                        if (!all_ports_.ContainsKey(uid))
                            return;

                        // e.data is treated as a pointer to a device packet and read as
                        // NU_SYS_PKT_FORMAT_T.
                        IntPtr p = (IntPtr)e.data;
                        uint sequence = (uint)e.parameter;

                        NU_SYS_PKT_FORMAT_T sys_pkt_format = (NU_SYS_PKT_FORMAT_T)Marshal.PtrToStructure(p, typeof(NU_SYS_PKT_FORMAT_T));

                        // cmdid is byte-swapped before the comparison; one command id resets the
                        // main-counter latches and the other resets the stream-counter latches,
                        // and other ids are ignored.
                        switch (Helper_Endian.SwapUInt16(sys_pkt_format.cmdid))
                        {
                            case 0x800d: all_ports_[uid].ClearMainCounter(); break;
                            case 0x8019: all_ports_[uid].ClearStreamCounter(); break;
                            default: break;
                        }
                    }
                    break;

                default:
                    break;
            }
        }


        /// <summary>
        /// Sends a plain-text UTF-8 message through SmtpClient on its default port, using the given
        /// NetworkCredential. Only an SmtpException makes it return false with error_msg set; other
        /// exceptions propagate to SendMessage, such as a FormatException from a malformed address
        /// in the MailMessage constructor.
        /// </summary>
        public static bool SendEmail(string smtpServer, string userName, string userPassword, string mailFrom, string mailTo, string mailSubject, string mailContent, ref string error_msg)
        {
            SmtpClient smtp = new SmtpClient();
            //SMTP 서버 전송방식은 NetworkCredential 인스턴스를 이용해서 보내게함
            smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
            //메일전송에 사용하는 시스템 

            smtp.Host = smtpServer;

            smtp.Credentials = new System.Net.NetworkCredential(userName, userPassword);
            // 메일 메시지 인스턴스 생성과 함께 보내는 사람, 받는 사람을 지정
            MailMessage msg = new MailMessage(mailFrom, mailTo);
            // 메일 제목
            msg.Subject = mailSubject;
            // 내용
            msg.Body = mailContent;
            //인코딩 타입
            msg.BodyEncoding = System.Text.Encoding.UTF8;

            //Html 전송하려면 true
            msg.IsBodyHtml = false;
            // 우선순위 일반
            msg.Priority = MailPriority.Normal;

            try
            {
                smtp.Send(msg);
            }
            catch (SmtpException ex)
            {
                error_msg = ex.Message;
                return false;
            }

            return true;
        }
    }
}
