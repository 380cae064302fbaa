/*
 * Drives packet capture on the single port identified by cid, bid and pid of a NuDevice, and
 * collects the captured frames for display and pcap export. CaptureTask turns capture on and off,
 * polls the device for its captured-packet count, and then pulls the capture buffer in batches of
 * at most 100 frames whose reports arrive through OnAPIReportEvent. Report converts each frame,
 * stores it in a memory-mapped array and builds a summary DataTable, while BackgroudParser
 * re-opens that same storage on a worker thread and adds one summary row per stored index.
 * SetConfig has to run before Start, StartBackParser or StartCapureBuffer because those paths read
 * config_, and Release has to run at the end to unsubscribe from the device and delete the
 * storage.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using CommonUse;
using System.Data;

using System.ComponentModel;
using BrineTia;

using System.Windows.Forms;
using System.Data.SqlClient;

using System.IO;
using Configuration;
using CommonUse.Language;
using CommonUse.Forms;

namespace Task
{
    /// <summary>
    /// One instance serves one port; Start, Stop, StopOnly, AutoStop, StartCapureBuffer and
    /// OnAPIReportEvent all check turn_on_cap first, so a task that was never started ignores every
    /// device report.
    /// </summary>
    public class CaptureTask
    {
        #region Public Enum

        /// <summary>
        /// Posted to EventHandler as ints: PortCapStart and PortCapStop mirror the device's
        /// CAP_START and CAP_STOP, the three PortReportCapBuff values mark the start, progress and
        /// end of a buffer read, and PortReportCapCount carries the packet count clamped to
        /// cap_num.
        /// </summary>
        public enum EventType { PortCapStop = 0, PortCapStart, PortReportCapBuffStart, PortReportCapBuffProgress, PortReportCapBuffFinished, PortReportCapCount }
        public enum CapState { Stop = 0, Start }    // Capture port state
        public enum CapBufferState { Stop = 0, Start }  // CaptureBuffer state

        #endregion

        #region Private Field

        /// <summary>
        /// Identify the port; they are passed to every NuDevice call and compared in
        /// OnAPIReportEvent to drop events that belong to other ports.
        /// </summary>
        private ushort cid_;
        private byte bid_;
        private byte pid_;
        private int card_type_;

        // Access from outside

        public Report report;
        /// <summary>
        /// Set only by SetConfig; Start, Stop, StartBackParser, SendGetPacketBufferCmd and the
        /// event handler all read it, so they need SetConfig to have run first.
        /// </summary>
        private CaptureConfig config_;

        // 在 NemoDeviceController.cs 有使用到來讓其他地方知道 Task 物件的狀態
        // Task object use this event to report the state changes
        // Form will register OnReportEvent to specific event
        public CommonUseEventArgs.EventHandler EventHandler;

        private NuDevice nu_device_;
        /// <summary>
        /// Changes only on the device's CAP_START and CAP_STOP events; GetCapPacketCount combines
        /// it with capture_buffer_state to choose which count to return.
        /// </summary>
        public CapState cap_state;
        /// <summary>
        /// Start while a buffer read is in progress; packet reports are only stored in that state,
        /// and AutoStop and StopCaptureBuffer set it back to Stop.
        /// </summary>
        public CapBufferState capture_buffer_state;
        /// <summary>
        /// Time of the last progress event, used by ReportCapBufferProgress to post at most one
        /// event per 100 ms.
        /// </summary>
        private DateTime last_report_cap_progress;

        public bool turn_on_cap;                    // Indicate whether need to turn on Capture port after receive Cap_Start event from NeMO
        public bool start_cap_buffer;               // Indicate whether need to turn on Capture Buffer after receive Cap_Start event from NeMO
        public bool abort_cap_buffer;               // Indicate whether need to abort Capture Buffer after receive Capture port button is pressed

        /// <summary>
        /// The parser and both timers are created on first use and then reused for later runs of
        /// the same task.
        /// </summary>
        private BackgroudParser back_parser;
        private GetCapPktNumberTimer get_cap_number_timer;
        private Helper_TimeoutTimer timeout_timer;
        #endregion

        #region CaptureTask class constructor

        /// <summary>
        /// Subscribes OnAPIReportEvent to the device's events, so this task receives every device
        /// report until Release unsubscribes it; the Report created here lives as long as the task.
        /// </summary>
        public CaptureTask(ushort cid, byte bid, byte pid, NuDevice nu_device)
        {
            this.cid_ = cid;
            this.bid_ = bid;
            this.pid_ = pid;

            nu_device_ = nu_device;

            card_type_ = nu_device_.GetCardType(cid, bid, pid);
            nu_device_.EventHandler += new CommonUseEventArgs.EventHandler(OnAPIReportEvent);

            report = new Report(cid_, bid_, pid_);
        }

        #endregion

        #region Parser
        // 啟動背景 Parser
        public void StartBackParser()
        {
            // Created once and reused; each start re-reads the buffer dimensions because SetConfig
            // may have changed cap_num since the last run.
            if (back_parser == null)
            {
                back_parser = new BackgroudParser(cid_, bid_, pid_);
            }

            var port_property = nu_device_.GetProperty(cid_, bid_, pid_);
            // Uses the same size expression as SetConfig's report.InitCapbufferArr, maximum
            // capture length plus 1024 bytes, so the worker opens the storage with the dimensions
            // Report created it with as long as the config is unchanged in between.
            back_parser.InitCapbufferArr((int)config_.cap_num, config_.GetMaxCapPacketLength(port_property.Capture) + 1024, report);

            // Start returns without effect when the worker is already busy, so a second call keeps
            // the current queue.
            back_parser.Start();
        }
        // 停止背景 Parser
        public void StopBackParser()
        {
            if (back_parser != null)
            {
                back_parser.Stop();
            }
        }
        // 增加 封包 index 到背景 Parser
        public void AddPacketIndexToBackParser(int index)
        {
            // Indices added before the parser has been created are dropped.
            if (back_parser != null)
            {
                back_parser.AddIndex(index);
            }
        }
        #endregion

        #region Get Capture Packet Number Timer

        public void StartGetCapPktNumberTimer()
        {
            if (get_cap_number_timer == null)
            {
                get_cap_number_timer = new GetCapPktNumberTimer(cid_, bid_, pid_, nu_device_);
            }
            // With instance_cap set, the timer's Start returns at once, so no polling runs and no
            // count is requested by it.
            get_cap_number_timer.InstanceCap = config_.instance_cap;
            get_cap_number_timer.Start();
        }

        public void StopGetCapPktNumberTimer()
        {
            if (get_cap_number_timer != null)
            {
                get_cap_number_timer.Stop();
            }
        }

        /// <summary>
        /// Only detaches the tick handler; the timer is not stopped here.
        /// </summary>
        public void RelaseGetCapPktNumberTimer()
        {
            if (get_cap_number_timer != null)
            {
                get_cap_number_timer.Release();
            }
        }

        // 檢查是否應該停止取得 Capture Packet Number
        public void CheckIfStopGetCapPktNumberTimer()
        {
            var port_property = nu_device_.GetProperty(cid_, bid_, pid_);

            if (port_property == null)
            {
                return;
            }

            // Called after every PORT_DBG_REPORT_RESULT: it keeps asking for the count until
            // dbg_cap_packets reaches the configured maximum for this port's capture type, then
            // stops polling. Example: maximum 4096 and count 1200 give another
            // ReadCapturePacketNumber; count 4096 stops the timer.
            if (report.dbg_cap_packets < config_.GetMaxCapPacketNumber(port_property.Capture))
            {
                nu_device_.ReadCapturePacketNumber(cid_, bid_, pid_);
            }
            else
            {
                StopGetCapPktNumberTimer();
            }
        }

        #endregion

        #region Timeout Timer
        /// <summary>
        /// Created once with a 5000 ms timeout calling cap_buffer_time_out; each stored packet
        /// report calls RestartTimeoutTimer, so a buffer read ends through AutoStop after 5 s with
        /// no report.
        /// </summary>
        public void StartTimeoutTimer()
        {
            if (timeout_timer == null)
            {
                timeout_timer = new Helper_TimeoutTimer();
                timeout_timer.TimeoutTime = 5000;
                timeout_timer.TimedOut += new System.EventHandler(cap_buffer_time_out);
            }
            timeout_timer.Start();
        }

        public void RestartTimeoutTimer()
        {
            if (timeout_timer != null)
            {
                timeout_timer.Restart();
            }
        }

        public void StopTimeoutTimer()
        {
            if (timeout_timer != null)
            {
                timeout_timer.Stop();
            }
        }

        /// <summary>
        /// Detaches the handler but leaves the timer running if it was started; a later timeout
        /// then reaches no handler.
        /// </summary>
        public void ReleaseTimeoutTimer()
        {
            if (timeout_timer != null)
            {
                timeout_timer.TimedOut -= new System.EventHandler(cap_buffer_time_out);
            }
        }
        #endregion

        #region SetConfig
        public void SetConfig(CaptureConfig config, bool di_cfg, bool bert_cfg)
        {
            // Keeps config.Clone() as config_; every later read of the configuration uses this
            // object until the next SetConfig.
            config_ = config.Clone();

            if (report != null)
            {
                report.SetConfig(
                    di_cfg: di_cfg,
                    bert_cfg: bert_cfg
                );

                var port_property = nu_device_.GetProperty(cid_, bid_, pid_);

                if (port_property != null)
                {
                    // Creates the memory-mapped storage for cap_num frames, each slot holding the
                    // maximum capture length plus 1024 bytes; skipped when the device has no
                    // property for this port.
                    report.InitCapbufferArr((int)config_.cap_num, config_.GetMaxCapPacketLength(port_property.Capture) + 1024);
                }
            }
        }
        #endregion

        #region Capture / StopCapture

        public void Start()
        {
            if (turn_on_cap)        // Already start the cap port
                return;

            if (nu_device_.GetCapState(cid_, bid_, pid_) == NuDevice.Port.CapState.Start)      // TP 有帶值給 Capture
                return;

            // Set before the device is told to start, so OnAPIReportEvent already accepts the
            // CAP_START and count reports that follow.
            turn_on_cap = true;

            StartGetCapPktNumberTimer();

            // Clearing comes before StartCapture so counters and stored frames of an earlier run
            // never mix with this one; it also resets last_cap, so the next stored frame
            // re-anchors its time to the host clock.
            report.Clear();

            var port_property = nu_device_.GetProperty(cid_, bid_, pid_);
            var ns_config = config_.ToNSConfig(port_property.Capture, port_property.Capture.IsStandardCard);

            nu_device_.StartCapture(cid_, bid_, pid_, ns_config);
            // With instance_cap set, the polling timer's Start makes no request, so this is then
            // the only count request Start makes.
            nu_device_.ReadCapturePacketNumber(cid_, bid_, pid_);
        }

        /// <summary>
        /// Unlike StopOnly, this leaves turn_on_cap true, so device reports are still handled and
        /// StartCapureBuffer can read the buffer afterwards.
        /// </summary>
        public void Stop()
        {
            if (!turn_on_cap)
            {
                return;
            }

            StopGetCapPktNumberTimer();     // Stop Timer
            // Asks for one final packet count; its PORT_DBG_REPORT_RESULT is still processed
            // because turn_on_cap stays set.
            nu_device_.ReadCapturePacketNumber(cid_, bid_, pid_);
            nu_device_.StopCapture(cid_, bid_, pid_);

            var port_property = nu_device_.GetProperty(cid_, bid_, pid_);
            var ns_config = config_.ToNSRxSDFRConfig(port_property.Capture, port_property.Capture.IsStandardCard, false);
            // The filter is reapplied from the config's ToNSRxSDFRConfig after capture stops;
            // StopOnly and AutoStop with send_cmd end the same way.
            nu_device_.SetRxSDFR(cid_, bid_, pid_, ns_config);
        }

        public void StopOnly()
        {
            if (!turn_on_cap)
            {
                return;
            }

            // Cleared first, so from here on OnAPIReportEvent ignores every report for this port,
            // including any late count; capture_buffer_state is not reset here.
            turn_on_cap = false;

            StopGetCapPktNumberTimer();     // Stop Timer
            nu_device_.StopCapture(cid_, bid_, pid_);
            // Blocks until the worker has drained the indices already queued.
            StopBackParser();

            var port_property = nu_device_.GetProperty(cid_, bid_, pid_);
            var ns_config = config_.ToNSRxSDFRConfig(port_property.Capture, port_property.Capture.IsStandardCard, false);
            nu_device_.SetRxSDFR(cid_, bid_, pid_, ns_config);

        }

        // Called by OnAPIReportEvent and cap_buffer_time_out
        // Cause by :
        // 1. Stop All button on Main Form.
        // 2. Event cap buffer timed out (No any event by 5 seconds)
        // 3. receive CAP_DONE from BrineTia.
        public void AutoStop(bool send_cmd, bool report_event)
        {
            if (!turn_on_cap)
            {
                return;
            }

            StopGetCapPktNumberTimer();
            StopTimeoutTimer();

            // true sends the stop command and resets the filter; false is used when the device has
            // already finished (CAP_DONE, STOP_DONE) or the 5 s timeout fired.
            if (send_cmd)
            {
                nu_device_.StopCapture(cid_, bid_, pid_);

                var port_property = nu_device_.GetProperty(cid_, bid_, pid_);
                var ns_config = config_.ToNSRxSDFRConfig(port_property.Capture, port_property.Capture.IsStandardCard, false);
                nu_device_.SetRxSDFR(cid_, bid_, pid_, ns_config);
            }

            // The storage is closed only after StopBackParser returns, which is after the worker
            // has drained its queue and closed its own view.
            capture_buffer_state = CapBufferState.Stop;
            StopBackParser();
            //切換檔案
            report.CloseCapFile();

            //回到主畫面時會進入Release()
            if (!send_cmd)
                turn_on_cap = false;

            // Listeners receive PortReportCapBuffFinished only when the caller asks for it; the
            // cap_buffer_time_out path and device-done events always do.
            if (report_event)
            {
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortReportCapBuffFinished, cid_, bid_, pid_, null, null, false);
            }
        }

        #endregion

        #region Cap Buffer
        public void StartCapureBuffer()
        {
            // Needs turn_on_cap, so a read works after Start or Stop, but not after StopOnly or an
            // AutoStop without send_cmd, which clear the flag.
            if (!turn_on_cap)
            {
                return;
            }

            capture_buffer_state = CapBufferState.Start;

            // Before start to get detail report, clear all the report first if any packet ever captured.
            if (report.dbg_cap_packets != 0)
            {
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortReportCapBuffStart, cid_, bid_, pid_, null, null, false);
            }

            // The parser must run before the first request because each stored frame's index is
            // queued to it as the report arrives.
            StartBackParser();

            // Resetting the throttle clock here delays the first progress event by at least 100 ms
            // unless the whole target arrives sooner.
            last_report_cap_progress = DateTime.Now;
            SendGetPacketBufferCmd();

            // Started after the first request, so the 5 s window counts from when the device was
            // asked for packets.
            StartTimeoutTimer();
        }

        public void StopCaptureBuffer()
        {
            // Marking the task as capturing makes Stop send the stop and reset the filter, even
            // after a finished buffer read, without clearing the stored packets. A capture the test
            // plan turned on is left running, as Start would leave it.
            if (nu_device_.GetCapState(cid_, bid_, pid_) != NuDevice.Port.CapState.Start)
                turn_on_cap = true;
            Stop();

            StopGetCapPktNumberTimer(); // Stop Timer
            StopTimeoutTimer();

            // Cleared after Stop so no later device report is handled; Stop itself leaves the flag
            // set.
            turn_on_cap = false;

            StopBackParser();
            capture_buffer_state = CapBufferState.Stop;
            // Posted only when the device reported packets, the same condition StartCapureBuffer
            // uses for its start event.
            if (report.dbg_cap_packets != 0)
            {
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortReportCapBuffFinished, cid_, bid_, pid_, null, null, false);
            }
        }

        public void SendGetPacketBufferCmd()
        {
            // The target is the smaller of the device count and cap_num; rest_pkt is what remains
            // after the reports already received, capped at 100. Example: count 250, cap_num 1000
            // and 100 reports received leave 150, so rest_pkt is 100; after 200 reports it is 50.
            int send_packet = Math.Min((int)report.dbg_cap_packets, (int)config_.cap_num);
            Capture_Next_Config_T param;
            param = new Capture_Next_Config_T();
            // cap_report_count counts every report received, including frames SetReport drops, so
            // dropped frames still count toward the target.
            int rest_packet = send_packet - (int)report.cap_report_count;

            // Assign values to target number of obtained packets
            param.chasid = cid_;
            param.boardid = bid_;
            param.portid = pid_;

            // Max packet transmitted to general PC is 100. Packet above is accessed via command (PACKET_BUFFER) repeatedly
            if (rest_packet > 100)
            {
                param.rest_pkt = 100;
            }
            else
            {
                param.rest_pkt = (UInt32)rest_packet;
            }

            nu_device_.StartReportCaptureBuffer(cid_, bid_, pid_, param);
        }

        // Update GUI every 100ms
        public void ReportCapBufferProgress()
        {
            // Posts when more than 100 ms have passed since the last event, or once the reports
            // received reach the target, so the final figure is posted. The text is stored frames
            // over target, such as "37/250"; dropped frames are not stored, so the first number
            // can stay below the second.
            if ((DateTime.Now > last_report_cap_progress.AddMilliseconds(100)) || (report.cap_report_count >= Math.Min((long)config_.cap_num, (long)report.dbg_cap_packets)))
            {
                string buffer_progress = String.Format("{0}/{1}", report.CapturedPacketBufferNumber, Math.Min((long)config_.cap_num, (long)report.dbg_cap_packets));

                CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortReportCapBuffProgress, cid_, bid_, pid_, buffer_progress, null, false);

                last_report_cap_progress = DateTime.Now;
            }
        }


        #endregion

        #region Get Cap State

        public CapBufferState GetCaptureBufferState()
        {
            return capture_buffer_state;
        }

        /// <summary>
        /// Reports Stop while the task is off even if the device itself is capturing, for example
        /// when capture was already running and Start returned early.
        /// </summary>
        public NuDevice.Port.CapState GetCapState()
        {
            if (!turn_on_cap)
                return NuDevice.Port.CapState.Stop;

            return nu_device_.GetCapState(cid_, bid_, pid_);
        }

        public bool IsRunning()
        {
            return turn_on_cap;
        }

        public int GetCapPacketCount()
        {
            int count = 0;

            if (report == null)
            {
                count = 0;
            }

            // Chooses the count by phase: while capturing or reading the buffer it is the
            // device-reported count, once both have stopped it is the number of stored frames.
            // Either way it is clamped to cap_num; example cap_num 500 and device count 800 give
            // 500.
            if (cap_state == CapState.Start)
            {
                count = (int)report.dbg_cap_packets;
            }

            if ((cap_state == CapState.Stop) && (capture_buffer_state == CapBufferState.Start))
            {
                count = (int)report.dbg_cap_packets;
            }

            if ((cap_state == CapState.Stop) && (capture_buffer_state == CapBufferState.Stop))
            {
                count = (int)report.caped_packets_arr.Count;
            }

            count = Math.Min(count, (int)config_.cap_num);

            return count;
        }

        #endregion

        // Structure for collect report data
        public class Report
        {

            #region Constructor

            public Report(ushort cid, byte bid, byte pid)
            {
                this.cid_ = cid;
                this.bid_ = bid;
                this.pid_ = pid;
            }

            /// <summary>
            /// Creates the memory-mapped storage named by the port ids; BackgroudParser opens the
            /// same storage with OpenExisting using these ids.
            /// </summary>
            public void InitCapbufferArr(int max_cap_num, int max_cap_buffer_size)
            {
                caped_packets_arr.Create(cid_, bid_, pid_, max_cap_num, max_cap_buffer_size);
            }

            #endregion

            #region Live / Latest

            /// <summary>
            /// HIT_MAP covers bits 0 to 11 and 15 to 23, ERR_MAP bits 24 to 31; bits 12 to 14 fall
            /// in neither and never affect the short string.
            /// </summary>
            public const UInt32 CAPTYPE_HIT_MAP = 0x00FF_8FFF;      // FF-8F-FF : 1111_1111-1000_1111-1111_1111 
            public const UInt32 CAPTYPE_ERR_MAP = 0xFF00_0000;      // FF-00-00 : 1111_1111-0000_0000-0000_0000

            #endregion

            #region Private Field

            private ushort cid_;
            private byte bid_;
            private byte pid_;

            private DataTable summary_dt_;

            #endregion

            #region Public Field

            /// <summary>
            /// Holds the previous frame's time anchors; ConvertToGenericPktCaptured updates it for
            /// each frame, and Clear sets it to null so the next frame re-anchors to the host
            /// clock.
            /// </summary>
            public GenericPktCaptured last_cap;             // Use for keep last capture to calc the delta of the time

            public bool enable_DI;                          // Enable DI capture
            public bool enable_BERT;                        // Enable BERT capture
            public MemoryMappedFilesArray caped_packets_arr = new MemoryMappedFilesArray();

            /// <summary>
            /// Incremented in SetReport before conversion, so it can exceed the number of stored
            /// frames.
            /// </summary>
            public int cap_report_count;                    // Count the packet number captured on PC
            /// <summary>
            /// Set from PORT_DBG_REPORT_RESULT through SetCapPacketCount; used as the device's
            /// total when sizing buffer requests and checking the end of a read.
            /// </summary>
            public UInt32 dbg_cap_packets;                  // Debug value reported by NeMo to host

            #endregion

            #region SetConfig / SetReport / SetCapPacketCount

            public void SetConfig(bool di_cfg, bool bert_cfg)
            {
                enable_DI = di_cfg;
                enable_BERT = bert_cfg;
            }

            public void SetReport(RMModule_PKTCAPTURED_T rpt, UInt16 max_cap_buffer)
            {
                // Counted before conversion, so a frame rejected by ConvertToGenericPktCaptured
                // still counts as received but is never appended.
                cap_report_count++;

                GenericPktCaptured pkt = ConvertToGenericPktCaptured(rpt, max_cap_buffer);

                if (pkt == null)
                {
                    return;
                }

                caped_packets_arr.Append(pkt);

            }

            public String[] Parse_CaptureType(UInt32 cap_type)
            {
                // Bits 12 to 14 and 24 have no entry and are never named; bits 25 and 28 share the
                // text "DI Error", so with both set it appears twice.
                SortedList<int, string> map_tbl = new SortedList<int, string>();

                map_tbl.Add(31, "CRC Error");
                map_tbl.Add(30, "Alignment Error");
                map_tbl.Add(29, "Dribble bits");
                map_tbl.Add(28, "DI Error");
                map_tbl.Add(27, "IP Checksum Error");
                map_tbl.Add(26, "BERT Error");
                map_tbl.Add(25, "DI Error");
                map_tbl.Add(23, "IP Fragment Packet");
                map_tbl.Add(22, "IP extension header packet");
                map_tbl.Add(21, "UDP Packet");
                map_tbl.Add(20, "TCP Packet");
                map_tbl.Add(19, "IP Packet");
                map_tbl.Add(18, "VLAN Packet");
                map_tbl.Add(17, "Oversize Packet");
                map_tbl.Add(16, "Undersize Packet");
                map_tbl.Add(15, "ARP or ICMP Packet");
                map_tbl.Add(11, "Capture Rule: Length Hit");
                map_tbl.Add(10, "SDFR Hit: UDF");
                map_tbl.Add(9, "SDFR Hit: X-TAG");
                map_tbl.Add(8, "SDFR Hit: DPort");
                map_tbl.Add(7, "SDFR Hit: SPort");
                map_tbl.Add(6, "SDFR Hit: DIP");
                map_tbl.Add(5, "SDFR Hit: SIP");
                map_tbl.Add(4, "SDFR Hit: Label");
                map_tbl.Add(3, "SDFR Hit: VID2");
                map_tbl.Add(2, "SDFR Hit: VID");
                map_tbl.Add(1, "SDFR Hit: SA");
                map_tbl.Add(0, "SDFR Hit: DA");

                List<string> report = new List<string>();

                UInt32 remain = cap_type;
                // A zero type yields the single entry "n/a" instead of an empty array.
                if (remain == 0)
                {
                    report.Add("n/a");
                }
                else
                {
                    // Walks from bit 0 upward, so names come in ascending bit order. Example:
                    // 0x0000_0005 sets bits 0 and 2 and gives "SDFR Hit: DA", "SDFR Hit: VID".
                    for (int i = 0; i < 32; i++)
                    {
                        // Bit test (LSB bit)
                        if ((remain & 0x1) > 0)
                        {
                            if (map_tbl.ContainsKey(i))
                            {
                                report.Add(map_tbl[i]);
                            }
                        }

                        // Shift one bit
                        remain >>= 1;
                    }
                }

                return report.ToArray();
            }

            public String Parse_CaptureType_ShortString(UInt32 cap_type)
            {
                String report = String.Empty;

                // Example: 0x8000_0001 gives "Hit,Error", while 0x0000_1000 (bit 12, in neither
                // map) gives an empty string.
                if ((cap_type & CAPTYPE_HIT_MAP) > 0)
                {
                    report = "Hit";
                }

                if ((cap_type & CAPTYPE_ERR_MAP) > 0)
                {
                    if (report == String.Empty)
                    {
                        report = "Error";
                    }
                    else
                    {
                        report += ",Error";
                    }
                }

                return report;
            }

            public GenericPktCaptured ConvertToGenericPktCaptured(RMModule_PKTCAPTURED_T cap, UInt16 max_cap_buffer)
            {
                GenericPktCaptured pkt = new GenericPktCaptured();
                if (pkt == null)
                {
                    return null;
                }

                if (cap.frame_len < 48)  // NeMo may report frames with frame_len = 5 (should be a bug in firmware)
                {
                    return null;
                }


                // --------判斷是否保留原始封包-96bits--------
                if (enable_DI == false)
                {
                    // 遮罩值 3992977407 (二進位: 11101101-11111111-11111111-11111111) 
                    // 用 & 清除 bit 28 與 bit 25，讓 DI Error 不顯示
                    cap.capture_type &= 0xEDFF_FFFF;
                }
                //清除 bit 26，讓 BERT Error 欄位不顯示
                if (enable_BERT == false)
                {
                    cap.capture_type &= 0xFBFF_FFFF;
                }
                // --------------------

                pkt.frame_len = cap.frame_len;
                pkt.cap_type = Parse_CaptureType_ShortString(cap.capture_type);     // Short description
                pkt.summary = Parse_CaptureType(cap.capture_type);

                pkt.remaining_capture = cap.remaining_capture;
                pkt.capture_type = cap.capture_type;
                pkt.preamble_cnt = cap.preamble_cnt;


                pkt.timestamp = cap.rx_timestamp;              // Cp_timestamp_t

                // Only the first max_cap_buffer bytes are stored while frame_len keeps the full
                // length; a 1518-byte frame with a 1024-byte limit stores 1024 bytes and still
                // reports 1518.
                UInt16 buffer_length = Math.Min(cap.frame_len, max_cap_buffer);
                Byte[] cap_buffer = new Byte[buffer_length];

                if (cap_buffer == null)
                {
                    return null;
                }

                Utility.CopyBytesTo(cap.captured, 0, ref cap_buffer, 0, buffer_length);
                pkt.captured.AddRange(cap_buffer);

                // After the first frame, each frame's host time and nanosecond time are the
                // previous frame's plus the device tick delta, so all times follow the first
                // frame's anchor.
                if (last_cap != null)
                {
                    UInt32 last_timestamp = last_cap.timestamp;

                    if (last_timestamp <= pkt.timestamp)
                    {
                        pkt.ts_delta = pkt.timestamp - last_timestamp;
                    }
                    else
                    {
                        // Counter wrap: with last 4294967290 and current 10, MaxValue minus last
                        // is 5, so ts_delta becomes 15.
                        last_timestamp = UInt32.MaxValue - last_timestamp;
                        pkt.ts_delta = pkt.timestamp + last_timestamp;
                    }

                    // period_ns is 40 times ts_delta; ts_delta 25000 gives 1,000,000 ns, which
                    // adds 1.0 ms to ins_datetime.
                    UInt64 period_ns = pkt.ts_delta * 40;
                    double period_ms = period_ns / 1000000.0;

                    // excluding PORTINFO and ANALYZEINFO
                    // Instance_datetime will be the first packet captured timestamp.
                    pkt.ins_datetime = last_cap.ins_datetime.AddMilliseconds(period_ms);
                    pkt.ins_ns_from_1970 = last_cap.ins_ns_from_1970 + period_ns;

                    last_cap.ins_datetime = pkt.ins_datetime;
                    last_cap.ins_ns_from_1970 = pkt.ins_ns_from_1970;
                    last_cap.timestamp = pkt.timestamp;
                }
                else
                {
                    // First frame since Clear: its times come from the host clock at conversion,
                    // not from the device timestamp.
                    DateTime now = DateTime.Now;
                    pkt.ins_datetime = now;
                    pkt.ins_ns_from_1970 = Helper_Time.ConvertToNanosecondSince1970(now);

                    this.last_cap = new GenericPktCaptured();
                    if (last_cap == null)
                    {
                        return null;
                    }

                    this.last_cap.ins_datetime = pkt.ins_datetime;
                    this.last_cap.ins_ns_from_1970 = pkt.ins_ns_from_1970;
                    this.last_cap.timestamp = pkt.timestamp;
                }

                return pkt;
            }

            public void SetCapPacketCount(UInt32 cap_pkt_num)
            {
                dbg_cap_packets = cap_pkt_num;
            }

            #endregion

            #region Collect the data for Wireshark Summary

            public DataTable GetCapBufferSummary()
            {
                // Returns null when nothing is stored, otherwise whatever summary_dt_ holds, which
                // stays null until a parse or AddColInfo has run.
                if (caped_packets_arr.Count == 0)
                {
                    return null;
                }
                else
                {
                    return summary_dt_;
                }
            }

            // Use pcap parser to extract useful information
            // It is easier and faster to open the .cap file. But it takes extra time to generate .cap file
            public void ParseCapBufferSummary()
            {
                if (caped_packets_arr.Count == 0)
                {
                    return;
                }

                summary_dt_ = new DataTable();

                if (summary_dt_ == null)
                {
                    return;
                }

                var helper = new PortBase(cid_, bid_, pid_);
                // The table is built by exporting every stored frame to a temporary pcap file
                // named after the port tag in the application folder, parsing that file with
                // Helper_WinPcap and deleting it.
                string temp_cap_file_path = SysFunction.GetAPPath() + "\\" + helper.PortTag + ".pcap";

                SaveAllPacketsToPcapFile(temp_cap_file_path);

                summary_dt_ = Helper_WinPcap.ParsePcapFileToSummaryDataTable(temp_cap_file_path);

                if (summary_dt_ == null)
                {
                    return;
                }

                File.Delete(temp_cap_file_path); // Delete the temp file

                caped_packets_arr.Open();

                summary_dt_.Columns.Add("delta", typeof(double));
                summary_dt_.Columns.Add("summary");

                int frame = 0;

                // Should has the same index as captured buffer and has the same amount
                foreach (DataRow row in summary_dt_.Rows)
                {
                    // Rows are matched to frames by position, so row n takes its length, delta and
                    // summary from stored frame n.
                    var packet = caped_packets_arr[frame] as GenericPktCaptured;

                    // pkt row
                    row["frame.len"] = packet.frame_len;
                    // ts_delta * 0.04 equals period_ns / 1000 from the conversion step, giving the
                    // gap in microseconds.
                    row["delta"] = packet.ts_delta * 0.04;
                    row["summary"] = GetCaptureType(packet.capture_type);

                    frame++;
                }

                caped_packets_arr.Close();
            }

            public void ParseCapBufferSummary2()
            {
                if (caped_packets_arr.Count == 0)
                {
                    return;
                }

                // Builds the same kind of table without a file by parsing each stored frame
                // directly; rows are appended through AddColInfo to any existing summary_dt_
                // rather than replacing it.
                caped_packets_arr.Open();

                for (int index = 0; index < caped_packets_arr.Count; index++)
                {
                    var packet = caped_packets_arr[index] as GenericPktCaptured;
                    if (packet == null)
                    {
                        return;
                    }

                    CommonUse.Helper_WinPcap.ColInfo col_info = Helper_WinPcap.ParseCapBufferToSummary(packet.captured.ToArray());

                    AddColInfo(col_info, packet.frame_len, packet.ts_delta * 0.04, GetCaptureType(packet.capture_type));
                }

                caped_packets_arr.Close();
            }

            public void AddColInfo(Helper_WinPcap.ColInfo col_info, UInt32 frame_len, double delta, string summary)
            {
                // Create columns
                if (summary_dt_ == null)
                {
                    // Called from ParseCapBufferSummary2 and from the worker thread; the twelve
                    // columns are created on the first call after summary_dt_ becomes null.
                    summary_dt_ = new DataTable();
                    summary_dt_.Columns.Add("eth.dst", typeof(string));
                    summary_dt_.Columns.Add("eth.src", typeof(string));
                    summary_dt_.Columns.Add("ip.dst", typeof(string));
                    summary_dt_.Columns.Add("ip.src", typeof(string));
                    summary_dt_.Columns.Add("ipv6.dst", typeof(string));
                    summary_dt_.Columns.Add("ipv6.src", typeof(string));
                    summary_dt_.Columns.Add("vlan.id", typeof(string));
                    summary_dt_.Columns.Add("col.Protocol", typeof(string));

                    summary_dt_.Columns.Add("frame.len", typeof(string));
                    summary_dt_.Columns.Add("frame.cap_len", typeof(string));
                    summary_dt_.Columns.Add("delta", typeof(double));
                    summary_dt_.Columns.Add("summary", typeof(string));
                }

                DataRow row = summary_dt_.NewRow();
                // The row is added to the table before its cells are filled in.
                summary_dt_.Rows.Add(row);

                row["eth.dst"] = col_info.eth_dst;
                row["eth.src"] = col_info.eth_src;
                row["ip.dst"] = col_info.ip_dst;
                row["ip.src"] = col_info.ip_src;
                row["ipv6.dst"] = col_info.ipv6_dst;
                row["ipv6.src"] = col_info.ipv6_src;
                row["vlan.id"] = col_info.vlan_id;
                row["col.Protocol"] = col_info.col_Protocol;

                row["frame.len"] = frame_len;
                row["delta"] = delta;
                row["summary"] = summary;
            }

            public long CapturedPacketBufferNumber
            {
                get
                {
                    // Counts stored frames, so dropped short frames are excluded; OnAPIReportEvent
                    // compares it before and after SetReport to find the new frame's index.
                    return caped_packets_arr.Count;
                }
            }
            #endregion

            public void CloseCapFile()
            {
                caped_packets_arr.Close();
            }


            #region Clear Report
            public void Clear()
            {

                cap_report_count = 0;
                dbg_cap_packets = 0;

                // Empties the stored frames together with the counters, so
                // CapturedPacketBufferNumber and cap_report_count start from zero together.
                caped_packets_arr.Clear();
                last_cap = null;

                summary_dt_ = null;
            }
            #endregion

            #region Capture Type

            public string GetCaptureType(UInt32 capture_type)
            {

                // Each name is translated with LanguageManage.L and the results are joined with ",
                // "; a zero type gives the translated "n/a".
                String[] captype = Parse_CaptureType(capture_type);

                for (int i = 0; i < captype.Length; i++)
                {
                    captype[i] = LanguageManage.L(captype[i]);
                }

                return String.Join(", ", captype);
            }

            #endregion

            #region Save Captured Packets In This Test

            public void SaveAllPacketsToPcapFile(string file_name, bool save_crc = false)
            {
                List<Helper_WinPcap.Packet> packets = new List<Helper_WinPcap.Packet>();

                if (packets == null)
                {
                    return;
                }

                // The storage is opened for the copy loop and closed before the export, so the
                // file is written from the in-memory list.
                caped_packets_arr.Open();

                for (int i = 0; i < caped_packets_arr.Count; i++)
                {
                    var packet = caped_packets_arr[i] as GenericPktCaptured;
                    if (packet == null)
                    {
                        return;
                    }

                    // Copy specific item in container to Helper for File Saving
                    Helper_WinPcap.Packet pkt_buffer = new Helper_WinPcap.Packet();

                    if (pkt_buffer == null)
                    {
                        return;
                    }

                    // Assign captured frames to Helper
                    pkt_buffer.pkt_len = packet.frame_len;
                    // The times are the anchors set in ConvertToGenericPktCaptured, not the raw
                    // device timestamp.
                    pkt_buffer.instance_datetime = packet.ins_datetime;
                    pkt_buffer.ins_ns_from_1970 = packet.ins_ns_from_1970;
                    pkt_buffer.captured_buff = packet.captured.ToArray();

                    packets.Add(pkt_buffer);
                }

                caped_packets_arr.Close();

                // Export
                Helper_WinPcap.SaveToPcapFile(file_name, packets.ToArray(), save_crc, 1);
            }


            #endregion

            #region Get Captured Packet
            public byte[] GetCapBuffer(int index)
            {
                // An index past the last stored frame returns null; the storage is opened and
                // closed around the single read.
                if (index > caped_packets_arr.Count - 1)
                    return null;

                caped_packets_arr.Open();
                var packet = caped_packets_arr[index] as GenericPktCaptured;

                caped_packets_arr.Close();

                if (packet == null)
                {
                    return null;
                }

                return packet.captured.ToArray();
            }

            #endregion

        } // Report


        #region BackgroudParser

        /// <summary>
        /// Consumes frame indices on a BackgroundWorker and appends one summary row per index to
        /// the owning Report's table; CaptureTask drives Start, AddIndex and Stop, and Stop blocks
        /// until the worker finishes.
        /// </summary>
        public class BackgroudParser
        {
            #region Background parser will only be in thread on the same time
            private ushort cid_;
            private byte bid_;
            private byte pid_;

            /// <summary>
            /// A second view of the Report's storage, opened by OpenExisting on the worker thread
            /// and closed when the worker ends.
            /// </summary>
            private MemoryMappedFilesArray caped_packets_arr = new MemoryMappedFilesArray();
            private long max_cap_num_;
            private long max_cap_buffer_size_;

            private Report report_;

            #endregion

            public BackgroudParser(ushort cid, byte bid, byte pid)
            {
                this.cid_ = cid;
                this.bid_ = bid;
                this.pid_ = pid;

                // Starts unset; worker_DoWork sets it at its end and Stop waits on it.
                thread_event = new AutoResetEvent(false);
                Init_Backworker();
            }

            public void InitCapbufferArr(int max_cap_num, int max_cap_buffer_size, Report report)
            {
                this.max_cap_num_ = max_cap_num;
                this.max_cap_buffer_size_ = max_cap_buffer_size;
                this.report_ = report;
            }

            // 收到特定封包的 index 背景去解析
            private BlockingCollection<int> blocking_collection_pkts = new BlockingCollection<int>();


            #region Init Backworker

            private BackgroundWorker back_worker;   // Worker for parsing background

            private AutoResetEvent thread_event;

            public void Init_Backworker()
            {
                back_worker = new BackgroundWorker();

                back_worker.DoWork += new DoWorkEventHandler(worker_DoWork);
                back_worker.WorkerSupportsCancellation = true;
            }

            public void Start()
            {
                if (back_worker.IsBusy)
                {
                    return;
                }

                // 如果已經Add完成，則重建一物件
                if (blocking_collection_pkts.IsAddingCompleted)
                {
                    blocking_collection_pkts = new BlockingCollection<int>();
                }

                // Each run opens the storage and consumes indices until the collection is
                // completed and drained.
                back_worker.RunWorkerAsync();

            }
            public void Stop()
            {
                // 可以加New port會跳exection錯誤，因此先判斷IsComplet True直接略過last的process
                if (blocking_collection_pkts.IsCompleted == false)
                {
                    // 表示不再加入blocking collection
                    blocking_collection_pkts.CompleteAdding();

                    // 等待Thread結束
                    thread_event.WaitOne();
                }

            }

            public void AddIndex(int index)
            {
                // Indices are accepted only until Stop has completed the collection and it has
                // drained.
                if (blocking_collection_pkts.IsCompleted == false)
                {
                    blocking_collection_pkts.Add(index);
                }
            }

            // cap.CapReportCount還不能當成Index去讀packet
            private void worker_DoWork(object sender, DoWorkEventArgs e)
            {
                // Opens with the dimensions stored by InitCapbufferArr, which have to match those
                // used when Report created the storage.
                caped_packets_arr.OpenExisting(cid_, bid_, pid_, max_cap_num_, max_cap_buffer_size_);
                // Blocks waiting for indices until CompleteAdding has been called and the queue is
                // empty.
                foreach (int index in blocking_collection_pkts.GetConsumingEnumerable())
                {
                    var packet = caped_packets_arr[index] as GenericPktCaptured;

                    // A null packet is skipped, so the loop still ends by closing the storage
                    // and setting thread_event for Stop.
                    if (packet == null)
                    {
                        continue;
                    }

                    Helper_WinPcap.ColInfo col_info = Helper_WinPcap.ParseCapBufferToSummary(packet.captured.ToArray());

                    report_.AddColInfo(col_info, packet.frame_len, packet.ts_delta * 0.04, report_.GetCaptureType(packet.capture_type));

                    // Leaves as soon as the queue is empty after Stop's CompleteAdding, without
                    // waiting for the enumerator itself to end.
                    if ((blocking_collection_pkts.IsAddingCompleted) && (blocking_collection_pkts.Count == 0))
                    {
                        break;
                    }
                }

                caped_packets_arr.Close();

                // Releases the Stop call waiting on thread_event.
                thread_event.Set();

            }

            #endregion
        }

        #endregion

        #region GetCapPktNumberTimer

        public class GetCapPktNumberTimer
        {
            /// <summary>
            /// A Windows Forms timer raises Tick on the thread whose message loop owns it, so each
            /// poll runs there.
            /// </summary>
            private System.Windows.Forms.Timer get_dbg_pkt_num_t_ = new System.Windows.Forms.Timer();

            private ushort cid_;
            private byte bid_;
            private byte pid_;
            private NuDevice nu_device_;

            // false : press play to send capture packet      ture  ex:hosting by injector
            private bool instance_cap; //防止Nemo 自己在Capture時候, 拿報文給Task要request capture n 個封包
            public bool InstanceCap
            {
                set
                {
                    instance_cap = value;
                }
            }
            public GetCapPktNumberTimer(ushort cid, byte bid, byte pid, NuDevice nu_device)
            {
                cid_ = cid;
                bid_ = bid;
                pid_ = pid;
                nu_device_ = nu_device;

                get_dbg_pkt_num_t_.Enabled = false;
                get_dbg_pkt_num_t_.Tick += new System.EventHandler(timer);
                // Polls the packet count every 2500 ms once started.
                get_dbg_pkt_num_t_.Interval = 2500;
            }

            public void Start()
            {
                if (instance_cap)
                {
                    return;
                }

                if (!get_dbg_pkt_num_t_.Enabled)
                {
                    get_dbg_pkt_num_t_.Start();
                }

                // Requests a count immediately instead of waiting for the first tick.
                nu_device_.ReadCapturePacketNumber(cid_, bid_, pid_);
            }

            public void Stop()
            {
                if (get_dbg_pkt_num_t_.Enabled)
                {
                    get_dbg_pkt_num_t_.Stop();
                }
            }

            public void Release()
            {
                // Detaches the tick handler; the timer itself is not stopped here.
                get_dbg_pkt_num_t_.Tick -= new System.EventHandler(timer);
            }

            private void timer(object source, EventArgs e)
            {
                nu_device_.ReadCapturePacketNumber(cid_, bid_, pid_);
            }
        }

        #endregion

        #region Local Timeout Timer

        // 五秒內沒接收到new packet event則認為封包數量取完，以timeout_timer達成
        private void cap_buffer_time_out(object source, EventArgs e)
        {
            // false means no stop command is sent and turn_on_cap is cleared; true posts
            // PortReportCapBuffFinished.
            AutoStop(false, true);
        }


        #endregion

        #region OnAPIReportEvent

        public void OnAPIReportEvent(object sender, CommonUseEventArgs e)
        {
            // Reports arrive for every port on the device, so everything is dropped while the task
            // is off and anything whose encoded uid differs from this port's.
            if (!turn_on_cap)
            {
                return;
            }

            if (PortBase.encodeUid(e.cid, e.bid, e.pid) != PortBase.encodeUid(cid_, bid_, pid_))
            {
                return;
            }

            switch (e.type)
            {
                // STOP_DONE and CAP_DONE end the read without sending a stop command, since the
                // device has already stopped.
                case (int)CommonUseEventArgs.NuDeviceEvent.STOP_DONE:
                case (int)CommonUseEventArgs.NuDeviceEvent.CAP_DONE:
                    AutoStop(false, true);
                    break;

                case (int)CommonUseEventArgs.NuDeviceEvent.CAP_START:
                    cap_state = CapState.Start;

                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortCapStart, cid_, bid_, pid_, null, null, false);
                    break;

                case (int)CommonUseEventArgs.NuDeviceEvent.CAP_STOP:

                    cap_state = CapState.Stop;

                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortCapStop, cid_, bid_, pid_, null, null, false);
                    break;

                case (int)CommonUseEventArgs.NuDeviceEvent.RMMODULE_PKTCAPTURED:
                    #region RMMODULE_PKTCAPTURED

                    // Packet reports outside a buffer read are ignored.
                    if (capture_buffer_state != CapBufferState.Start)
                    {
                        break;
                    }

                    var port_property = nu_device_.GetProperty(e.cid, e.bid, e.pid);
                    if (port_property == null)
                    {
                        break;
                    }

                    RMModule_PKTCAPTURED_T cap_rpt = (RMModule_PKTCAPTURED_T)e.data;

                    long count_before = report.CapturedPacketBufferNumber;
                    // The configured maximum capture length limits how many bytes of each frame
                    // are stored.
                    report.SetReport(cap_rpt, config_.GetMaxCapPacketLength(port_property.Capture));
                    // The index of the packet just appended is Count - 1. If SetReport dropped the
                    // frame, no index is handed to the parser.
                    if (report.CapturedPacketBufferNumber > count_before)
                    {
                        AddPacketIndexToBackParser((int)report.CapturedPacketBufferNumber - 1);
                    }
                    ReportCapBufferProgress();

                    // remaining_capture 1 marks the last frame of the current batch: once reports
                    // received reach min(cap_num, device count) the read ends, otherwise the next
                    // batch of up to 100 is requested. Example: target 250 after 200 reports
                    // requests 50 more.
                    if (cap_rpt.remaining_capture == 1)       // This is last packet of the capture buffer
                    {
                        if (report.cap_report_count >= Math.Min((long)config_.cap_num, (long)report.dbg_cap_packets))
                        {
                            AutoStop(false, true);
                        }
                        else
                        {
                            SendGetPacketBufferCmd();
                        }
                    }

                    // AutoStop above sets the state to Stop; this check keeps the timeout timer
                    // from restarting after the read has ended.
                    if (capture_buffer_state != CapBufferState.Start)
                    {
                        break;
                    }

                    // Each accepted packet report pushes the 5 s timeout back.
                    RestartTimeoutTimer();

                    break;
                #endregion

                case (int)CommonUseEventArgs.NuDeviceEvent.PORT_DBG_REPORT_RESULT:
                    #region PORT_DBG_REPORT_RESULT

                    var port_property2 = nu_device_.GetProperty(e.cid, e.bid, e.pid);
                    if (port_property2 != null)
                    {
                        DBG_REPORT_T data = (DBG_REPORT_T)e.data;

                        UInt32 cap_pkt_num = 0;
                        // The conversion receives the configured maximum for this port's capture
                        // type; only a successful conversion updates the count and posts it.
                        if (nu_device_.DBGReportToCapPacketNumber(data, ref cap_pkt_num, config_.GetMaxCapPacketNumber(port_property2.Capture)))
                        {
                            report.SetCapPacketCount(cap_pkt_num);
                            // The posted count is clamped to cap_num: device 800 with cap_num 500
                            // posts 500.
                            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortReportCapCount, cid_, bid_, pid_, Math.Min((long)cap_pkt_num, (long)config_.cap_num), null, false);
                        }

                        // Runs after every result, successful or not, to either request the next
                        // count or stop polling.
                        CheckIfStopGetCapPktNumberTimer();
                    }

                    break;
                #endregion


            }
        } // void OnAPIReportEvent

        #endregion


        public void Release()
        {
            // Unsubscribing first keeps device reports from reaching this task while its parser
            // and timers are torn down; the storage is deleted last.
            nu_device_.EventHandler -= new CommonUseEventArgs.EventHandler(OnAPIReportEvent);
            StopBackParser();
            RelaseGetCapPktNumberTimer();
            ReleaseTimeoutTimer();

            if (report != null)
            {
                report.caped_packets_arr.Delete();
            }
        }
    }   // Main class : CaptureTask
}
