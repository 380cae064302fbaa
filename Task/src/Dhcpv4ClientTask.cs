/*
 * Runs a DHCPv4 client on one device port by driving the NPI_Network library. Start asks the
 * library to request an address. Each frame captured on this port is then fed back into the
 * library through OnAPIReportEvent, and the library's current result is copied into a Report and
 * posted on EventHandler. The request ends when a result reports success, when Stop is called, or
 * when the one-second timer sees 15 seconds pass since Start. In demo mode no device traffic
 * happens, and Start fills the report with fixed sample values.
 */
using System;
using BrineTia;
using CommonUse;
using CommonUse.APIDeclare;
using Configuration;

using System.Runtime.InteropServices;     // 为了使用 Marshal 命名空间。
using System.Windows.Forms;

namespace Task
{
    /// <summary>
    /// Dhcpv4客户端任务
    /// </summary>
    public class Dhcpv4ClientTask
    {
        /// <summary>
        /// 事件类型，用于通过事件返回进度
        /// </summary>
        public enum EventType
        {
            /// <summary>
            /// This is the only event type; Start, Stop, Release_Client_IP and OnAPIReportEvent all
            /// post report_ with it.
            /// </summary>
            Report,
        }

        private ushort cid_;
        private byte bid_;
        private byte pid_;
        private Dhcpv4ClientConfig config_;

        public CommonUseEventArgs.EventHandler EventHandler;

        private NuDevice nu_device_;

        /// <summary>
        /// 报告
        /// </summary>
        private Report report_ = new Report();

        /// <summary>
        /// 检查定时器
        /// </summary>
        private System.Windows.Forms.Timer t_ = new System.Windows.Forms.Timer();

        /// <summary>
        /// 开始时间
        /// </summary>
        private System.DateTime start_time;

        /// <summary>
        /// Obtained from Helper_NPI_Network for this port and passed to NPI_Init together with the
        /// port uid.
        /// </summary>
        private event NPI_Network._tx_function tx_function;

        /// <summary>
        /// 1514 bytes bounds both sent and received frames; longer lengths are cut to this size in
        /// card_tx and OnAPIReportEvent.
        /// </summary>
        private const int BUFFER_SIZE = 1514;
        /// <summary>
        /// An unmanaged buffer allocated once in the constructor and reused for every received
        /// frame handed to NPI_Receiver.
        /// </summary>
        private IntPtr buff_intptr_;

        /// <summary>
        /// 报告类
        /// </summary>
        public class Report
        {
            public byte[] Client_IP;
            public byte[] Subnet_Mask;
            public byte[] Server_MAC;
            public byte[] Server_IP;
            public DateTime Start_Time;
            public DateTime Lease_Time;

            public State state;

            public bool succeed;

            public void Clear()
            {
                // Resets every field, including state to Stop and succeed to false, so HasResult
                // is false afterwards.
                Client_IP = null;
                Subnet_Mask = null;
                Server_MAC = null;
                Server_IP = null;
                Start_Time = new DateTime(); ;
                Lease_Time = new DateTime(); ;
                state = State.Stop;
                succeed = false;
            }

            /// <summary>
            /// 克隆
            /// </summary>
            public Report Clone()
            {
                Report my_report = new Report();
                // Byte arrays are cloned so the copy shares no arrays with this report; null
                // arrays stay null in the copy.
                if (Client_IP != null)
                {
                    my_report.Client_IP = (byte[])Client_IP.Clone();
                }
                if (Subnet_Mask != null)
                {
                    my_report.Subnet_Mask = (byte[])Subnet_Mask.Clone();
                }
                if (Server_MAC != null)
                {
                    my_report.Server_MAC = (byte[])Server_MAC.Clone();
                }
                if (Server_IP != null)
                {
                    my_report.Server_IP = (byte[])Server_IP.Clone();
                }
                my_report.Start_Time = Start_Time;
                my_report.Lease_Time = Lease_Time;
                my_report.state = state;
                my_report.succeed = succeed;
                return my_report;
            }

            /// <summary>
            /// 读取报告
            /// </summary>
            public void SetReport(DHCPv4_Client_Result dhcp_result)
            {
                // state is left untouched, and an address array that is null in the result keeps
                // its previous value instead of being cleared.
                succeed = dhcp_result.Succeed == 1;
                if (dhcp_result.Client_IP != null)
                {
                    Client_IP = (byte[])dhcp_result.Client_IP.Clone();
                }
                if (dhcp_result.Subnet_Mask != null)
                {
                    Subnet_Mask = (byte[])dhcp_result.Subnet_Mask.Clone();
                }
                if (dhcp_result.Server_MAC != null)
                {
                    Server_MAC = (byte[])dhcp_result.Server_MAC.Clone();
                }
                if (dhcp_result.Server_IP != null)
                {
                    Server_IP = (byte[])dhcp_result.Server_IP.Clone();
                }
                Start_Time = Helper_Time.ConvertSecondsFrom1970ToDatetime(dhcp_result.Start_Time);
                // Lease_Time is an absolute time, Start_Time plus the lease seconds: a 3600-second
                // lease starting at 10:00 expires at 11:00.
                Lease_Time = Start_Time.AddSeconds(dhcp_result.Lease_Time);
            }

            /// <summary>
            /// 是否有结果
            /// </summary>
            public bool HasResult()
            {
                // Based only on succeed, so a report holding addresses from an unfinished attempt
                // still counts as having no result.
                return succeed;
            }

            /// <summary>
            /// 生成demo用的结果
            /// </summary>
            public void GenDemoResult()
            {
                succeed = true;
                Client_IP = new byte[4] { 192, 168, 1, 2 };
                Subnet_Mask = new byte[4] { 255, 255, 255, 0 };
                Server_IP = new byte[4] { 192, 168, 1, 1 };
                // The sample MAC is 00-e0 followed by the four sample server address bytes, giving
                // 00:e0:c0:a8:01:01.
                Server_MAC = new byte[6] { 0x00, 0xe0, Server_IP[0], Server_IP[1], Server_IP[2], Server_IP[3] };
                Start_Time = DateTime.Now;
                // 24 × 60 × 60 = 86400 seconds, a one-day lease.
                Lease_Time = Start_Time.AddSeconds(24 * 60 * 60);
                // state ends as Stop, so a demo Start posts a report that already looks finished.
                state = State.Stop;
            }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public enum State
        {
            Stop,
            Start,
        }

        /// <summary>
        /// 构造
        /// </summary>
        public Dhcpv4ClientTask(ushort cid, byte bid, byte pid, NuDevice nu_device)
        {
            cid_ = cid;
            bid_ = bid;
            pid_ = pid;
            nu_device_ = nu_device;
            // Subscribes to every device event; OnAPIReportEvent filters by event type and port,
            // and Release removes this subscription.
            nu_device_.EventHandler += new CommonUseEventArgs.EventHandler(OnAPIReportEvent);

            buff_intptr_ = Marshal.AllocHGlobal(BUFFER_SIZE);
            uint uid = PortBase.encodeUid(cid_, bid_, pid_);

            Helper_NPI_Network.Init(nu_device);
            tx_function = Helper_NPI_Network.GetNPINetworkTxFunction(cid, bid, pid);
            // NPI is initialised for this port's uid with the transmit function obtained above.
            NPI_Network.NPI_Init(uid, tx_function);

            // A Windows Forms timer raises Tick on the thread running the message loop; it stays
            // disabled until a non-demo Start.
            t_.Enabled = false;
            t_.Tick += new EventHandler(test_timer);
            t_.Interval = 1000;
        }

        /// <summary>
        /// 发送报文
        /// </summary>
        private void card_tx(IntPtr buff, ushort length)
        {
            // length is capped at 1514 before copying, so a 1600-byte request sends only the first
            // 1514 bytes.
            if (length > BUFFER_SIZE)
            {
                length = BUFFER_SIZE;
            }

            RMModule_NICMODESEND_T pbysendbuf;
            pbysendbuf.reserve1 = new byte[2];
            pbysendbuf.user_pad_patn = new byte[BUFFER_SIZE];
            pbysendbuf.chasid = cid_;
            pbysendbuf.boardid = bid_;
            pbysendbuf.portid = pid_;
            pbysendbuf.packet_len = length;
            Marshal.Copy(buff, pbysendbuf.user_pad_patn, 0, length);

            nu_device_.NICModeSend(cid_, bid_, pid_, pbysendbuf, false);
        }

        /// <summary>
        /// 启动
        /// </summary>
        private void StartDHCP()
        {
            // config_ is set only by SetConfig, so SetConfig must be called before a non-demo
            // Start.
            DHCPv4_Client_Config config = config_.ToNSConfig();
            NPI_Network.NPI_DHCPv4_Client_RequestIP(PortBase.encodeUid(cid_, bid_, pid_), config);
        }

        /// <summary>
        /// 配置
        /// </summary>
        public void SetConfig(Dhcpv4ClientConfig cfg)
        {
            // A clone is kept so that later changes to the caller's object do not alter a running
            // request.
            config_ = cfg.Clone();
        }

        /// <summary>
        /// 启动
        /// </summary>
        public void Start()
        {
            if (nu_device_ == null)
            {
                return;
            }

            // A second Start while the task is running is ignored.
            if (report_.state == State.Start)
            {
                return;
            }

            report_.Clear();
            report_.state = State.Start;

            if (nu_device_.IsDemoMode)
            {
                report_.GenDemoResult();
            }
            else
            {
                // Capture is turned on before the request is sent; OnAPIReportEvent then handles
                // CaptureBuffer events for this port, and Stop turns capture off again.
                Helper_NPI_Network.StartCapture(cid_, bid_, pid_);
                StartDHCP();
                t_.Enabled = true;
                // start_time is the reference point for the 15-second timeout in test_timer.
                start_time = DateTime.Now;
            }

            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Report, cid_, bid_, pid_, report_);
        }

        /// <summary>
        /// 停止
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

            // Setting Stop first makes OnAPIReportEvent ignore further frames and makes the next
            // tick disable the timer.
            report_.state = State.Stop;

            if (!nu_device_.IsDemoMode)
            {
                t_.Enabled = false;
                Helper_NPI_Network.StopCapture(cid_, bid_, pid_);
            }

            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Report, cid_, bid_, pid_, report_);
        }

        /// <summary>
        /// 删除客户端IP
        /// </summary>
        public int Release_Client_IP()
        {
            int ret = 0;
            // Only a non-demo report with a successful result triggers a release, so calling this
            // twice sends at most one release. The report is cleared and posted either way, and 0
            // is returned when nothing was sent.
            if (nu_device_.IsDemoMode == false && report_.HasResult()) // 解决一次成功释放后的再次释放
            {
                // state is Start only for the duration of the release call and is Stop again
                // afterwards.
                report_.state = State.Start;
                ret = NPI_Network.NPI_DHCPv4_Client_ReleaseIP(PortBase.encodeUid(cid_, bid_, pid_));
                report_.state = State.Stop;
            }
            report_.Clear();
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Report, cid_, bid_, pid_, report_);
            return ret;
        }

        /// <summary>
        /// 获取状态
        /// </summary>
        public State GetState()
        {
            return report_.state;
        }

        /// <summary>
        /// 获取报告
        /// </summary>
        public Report GetReport()
        {
            // Returns the live report object; Report.Clone gives an independent snapshot.
            return report_;
        }

        /// <summary>
        /// 定时检查
        /// </summary>
        private void test_timer(object source, EventArgs e)
        {
            if (report_.state == State.Stop)
            {
                // Once the task has stopped, the next tick turns the timer off.
                t_.Enabled = false;
                return;
            }

            // With 1000 ms ticks, the timeout is caught between 15 and about 16 seconds after
            // Start; it marks the attempt as failed and stops.
            if (System.DateTime.Now > start_time.AddSeconds(15))
            {
                report_.succeed = false;
                Stop();
            }
        }

        /// <summary>
        /// API报告
        /// </summary>
        public void OnAPIReportEvent(object sender, CommonUseEventArgs e)
        {
            switch (e.type)
            {
                case (int)NuDevice.EventType.CaptureBuffer:
                    if (report_.state == State.Stop)
                    {
                        return;
                    }
                    RMModule_PKTCAPTURED_T captured = (RMModule_PKTCAPTURED_T)e.data;
                    uint uid = PortBase.encodeUid(cid_, bid_, pid_);
                    uint cap_uid = PortBase.encodeUid(captured.chasid, captured.boardid, captured.portid);
                    // Frames from other ports are dropped, and device events of other types fall
                    // through to default.
                    if (cap_uid == uid)
                    {
                        int length = captured.frame_len;
                        if (length > BUFFER_SIZE)
                        {
                            length = BUFFER_SIZE;
                        }

                        Marshal.Copy(captured.captured, 0, buff_intptr_, length);
                        // The frame is copied into the unmanaged buffer, cut to 1514 bytes, before
                        // being passed to NPI_Receiver; the trailing 4 is passed unchanged.
                        NPI_Network.NPI_Receiver(uid, buff_intptr_, (ushort)length, 4);

                        DHCPv4_Client_Result result = new DHCPv4_Client_Result();
                        // The current result is read back after every frame, so the report is
                        // updated even while the exchange is still in progress.
                        NPI_Network.NPI_DHCPv4_Get_Client_Result(uid, ref result);
                        report_.SetReport(result);

                        // On success, Stop posts the final report; otherwise the intermediate
                        // report is posted here.
                        if (result.Succeed == 1)
                        {
                            Stop();
                        }
                        else
                        {
                            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Report, cid_, bid_, pid_, report_);
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 释放
        /// </summary>
        public void Release()
        {
            // Marks the task stopped and detaches it from the device and the timer; EventHandler
            // is cleared so no further reports reach subscribers.
            report_.state = State.Stop;
            nu_device_.EventHandler -= new CommonUseEventArgs.EventHandler(OnAPIReportEvent);
            t_.Tick -= new EventHandler(test_timer);
            EventHandler = null;
            t_.Enabled = false;
        }
    }
}
