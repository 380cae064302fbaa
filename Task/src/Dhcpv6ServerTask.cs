/*
 * Runs a DHCPv6 server on one port through the NPI_Network stack. The constructor subscribes to
 * the device's events, allocates an unmanaged frame buffer and initialises the stack with this
 * port's transmit function. SetConfig must come before Start, because Start reads config_. Start
 * then either fills in a demo lease or starts capture and the stack's server. While running, each
 * captured frame of this port is copied into the buffer and fed to the stack, and a successful
 * result updates report_. The single report_ object holds both the lease and the run state, and it
 * is the object passed with every posted event.
 */
using System;
using BrineTia;
using CommonUse;
using CommonUse.APIDeclare;
using Configuration;

using System.Runtime.InteropServices;

namespace Task
{
    /// <summary>
    /// Dhcpv6服务器任务: the port answers as a DHCPv6 server and hands its configured address and
    /// prefix to the client that asks. It runs until stopped; each lease it grants is posted as a
    /// report.
    /// </summary>
    public class Dhcpv6ServerTask
    {
        public enum EventType
        {
            Report,
        }

        /// <summary>
        /// cid_, bid_ and pid_ together name the port; PortBase.encodeUid packs them into the uid
        /// used in every stack call and to pick this port's captured frames.
        /// </summary>
        private ushort cid_;
        private byte bid_;
        private byte pid_;
        private Dhcpv6ServerConfig config_;

        public CommonUseEventArgs.EventHandler EventHandler;

        private NuDevice nu_device_;

        private Report report_ = new Report();

        private event NPI_Network._tx_function tx_function;

        /// <summary>
        /// 1514 bytes is an Ethernet frame without its FCS: a 14-byte header plus a 1500-byte
        /// payload. Longer captured frames are cut to this size before they reach the stack.
        /// </summary>
        private const int BUFFER_SIZE = 1514;
        private IntPtr buff_intptr_;

        /// <summary>
        /// The lease granted last: the client, the address it got, when and until when.
        /// </summary>
        public class Report
        {
            public byte[] Client_MAC;
            public bool IANA_Available;
            public byte[] Client_IP;
            public bool IAPD_Available;
            public byte[] Prefix_Address;
            public byte Prefix_Length;
            public DateTime Start_Time;
            public DateTime Lease_Time;

            /// <summary>
            /// The run state lives in the report, so GetState reads it and each posted report
            /// carries it.
            /// </summary>
            public State state;

            public bool succeed;

            /// <summary>
            /// Clear also sets state to Stop, so callers that must stay running (Start,
            /// Revoke_Client_IP) set the state again afterwards.
            /// </summary>
            public void Clear()
            {
                Client_MAC = null;
                IANA_Available = false;
                Client_IP = null;
                IAPD_Available = false;
                Prefix_Address = null;
                Prefix_Length = 0;
                Start_Time = new DateTime();
                Lease_Time = new DateTime();
                state = State.Stop;
                succeed = false;
            }

            /// <summary>
            /// MemberwiseClone copies the value fields; the three arrays are cloned as well, so the
            /// copy shares no buffers with the original.
            /// </summary>
            public Report Clone()
            {
                Report my_report = (Report)MemberwiseClone();
                my_report.Client_MAC = Client_MAC == null ? null : (byte[])Client_MAC.Clone();
                my_report.Client_IP = Client_IP == null ? null : (byte[])Client_IP.Clone();
                my_report.Prefix_Address = Prefix_Address == null ? null : (byte[])Prefix_Address.Clone();
                return my_report;
            }

            /// <summary>
            /// An array missing from the result leaves the previous value in place. Lease_Time is
            /// an end time, Start_Time plus Valid_Lifetime: a start at 10:00:00 with 3600 seconds
            /// gives 11:00:00.
            /// </summary>
            public void SetReport(DHCPv6_Server_Result dhcp_result)
            {
                // Only the value 1 counts as true here and in the two flags below; any other value
                // is false.
                succeed = dhcp_result.Succeed == 1;
                if (dhcp_result.Client_MAC != null)
                {
                    Client_MAC = (byte[])dhcp_result.Client_MAC.Clone();
                }
                IANA_Available = dhcp_result.IANA_Available == 1;
                if (dhcp_result.Client_IP != null)
                {
                    Client_IP = (byte[])dhcp_result.Client_IP.Clone();
                }
                IAPD_Available = dhcp_result.IAPD_Available == 1;
                if (dhcp_result.Prefix_Address != null)
                {
                    Prefix_Address = (byte[])dhcp_result.Prefix_Address.Clone();
                }
                Prefix_Length = dhcp_result.Prefix_Length;
                Start_Time = Helper_Time.ConvertSecondsFrom1970ToDatetime(dhcp_result.Start_Time);
                Lease_Time = Start_Time.AddSeconds(dhcp_result.Valid_Lifetime);
            }

            public bool HasResult()
            {
                return succeed;
            }

            /// <summary>
            /// Demo: a client at once takes the configured address and prefix for the valid
            /// lifetime.
            /// </summary>
            public void GenDemoResult(Dhcpv6ServerConfig config)
            {
                succeed = true;
                IANA_Available = true;
                Client_IP = (byte[])config.client_ip.Clone();
                IAPD_Available = true;
                Prefix_Address = (byte[])config.prefix_address.Clone();
                Prefix_Length = (byte)config.prefix_length;
                // The demo MAC is 00:e0 followed by the last four bytes of the client address, so
                // client_ip must hold at least 16 bytes. An address ending 0a:0b:0c:0d gives
                // 00:e0:0a:0b:0c:0d.
                Client_MAC = new byte[6] { 0x00, 0xe0, Client_IP[12], Client_IP[13], Client_IP[14], Client_IP[15] };
                Start_Time = DateTime.Now;
                Lease_Time = Start_Time.AddSeconds(config.valid_lifetime);
            }
        }

        public enum State
        {
            Stop,
            Start,
        }

        /// <summary>
        /// Order of setup: subscribe to device events, allocate the buffer, initialise the helper
        /// with the device, fetch the port's transmit function, then register the uid and that
        /// function with the stack.
        /// </summary>
        public Dhcpv6ServerTask(ushort cid, byte bid, byte pid, NuDevice nu_device)
        {
            cid_ = cid;
            bid_ = bid;
            pid_ = pid;
            nu_device_ = nu_device;
            nu_device_.EventHandler += new CommonUseEventArgs.EventHandler(OnAPIReportEvent);

            buff_intptr_ = Marshal.AllocHGlobal(BUFFER_SIZE);

            Helper_NPI_Network.Init(nu_device);
            tx_function = Helper_NPI_Network.GetNPINetworkTxFunction(cid, bid, pid);
            NPI_Network.NPI_Init(PortBase.encodeUid(cid_, bid_, pid_), tx_function);
        }

        /// <summary>
        /// The stack's form of the config.
        /// </summary>
        private DHCPv6_Server_Config ToNSConfig()
        {
            // Dereferences config_, so SetConfig must have been called first. The arrays are
            // cloned for the stack, and the lifetimes are cast from int to uint, under which a
            // negative value wraps to a large one.
            DHCPv6_Server_Config config = new DHCPv6_Server_Config();
            config.SA = (byte[])config_.sa.Clone();
            config.Server_IP = (byte[])config_.server_ip.Clone();
            config.Client_IP = (byte[])config_.client_ip.Clone();
            config.Prefix_Address = (byte[])config_.prefix_address.Clone();
            config.Prefix_Length = (byte)config_.prefix_length;
            config.Preferred_Lifetime = (uint)config_.preferred_lifetime;
            config.Valid_Lifetime = (uint)config_.valid_lifetime;
            return config;
        }

        public void SetConfig(Dhcpv6ServerConfig cfg)
        {
            // The stored config reaches the stack only in Start, so a change made while running
            // applies at the next Start.
            config_ = cfg.Clone();
        }

        public void Start()
        {
            // A second Start while running does nothing, so the stack is never started twice.
            if (nu_device_ == null || report_.state == State.Start)
            {
                return;
            }

            report_.Clear();
            report_.state = State.Start;

            // Demo mode touches neither capture nor the stack; the made-up lease is complete at
            // once.
            if (nu_device_.IsDemoMode)
            {
                report_.GenDemoResult(config_);
            }
            else
            {
                // Stop undoes these two steps in reverse order.
                Helper_NPI_Network.StartCapture(cid_, bid_, pid_);
                NPI_Network.NPI_DHCPv6_Start_Server(PortBase.encodeUid(cid_, bid_, pid_), ToNSConfig());
            }

            // Posted in both modes; in real mode the report is still empty at this point, with
            // only state set to Start.
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Report, cid_, bid_, pid_, report_);
        }

        public void Stop()
        {
            if (nu_device_ == null || report_.state == State.Stop)
            {
                return;
            }

            // The state changes before the stack stops, so OnAPIReportEvent already ignores frames
            // that arrive meanwhile. The report is not cleared, so the last lease stays visible
            // after stopping.
            report_.state = State.Stop;

            if (!nu_device_.IsDemoMode)
            {
                NPI_Network.NPI_DHCPv6_Stop_Server(PortBase.encodeUid(cid_, bid_, pid_));
                Helper_NPI_Network.StopCapture(cid_, bid_, pid_);
            }

            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Report, cid_, bid_, pid_, report_);
        }

        /// <summary>
        /// Takes the granted address back from the client. The server keeps its run state.
        /// </summary>
        public int Revoke_Client_IP()
        {
            // Returns 0 in demo mode or when there is no lease; otherwise it returns the stack's
            // result.
            int ret = 0;
            // Saved because Clear resets the state to Stop; restoring it keeps the server's run
            // state unchanged.
            State state = report_.state;
            if (nu_device_.IsDemoMode == false && report_.HasResult())
            {
                ret = NPI_Network.NPI_DHCPv6_Revoke_Client_IP(PortBase.encodeUid(cid_, bid_, pid_), report_.Client_IP);
            }
            report_.Clear();
            report_.state = state;
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Report, cid_, bid_, pid_, report_);
            return ret;
        }

        public State GetState()
        {
            return report_.state;
        }

        public Report GetReport()
        {
            return report_;
        }

        /// <summary>
        /// While running, the port's captured frames go to the stack; a new lease is posted.
        /// </summary>
        public void OnAPIReportEvent(object sender, CommonUseEventArgs e)
        {
            // Only capture events count, and only while running.
            if (e.type != (int)NuDevice.EventType.CaptureBuffer || report_.state == State.Stop)
            {
                return;
            }

            RMModule_PKTCAPTURED_T captured = (RMModule_PKTCAPTURED_T)e.data;
            uint uid = PortBase.encodeUid(cid_, bid_, pid_);
            // Every task shares the same device event, so frames of other ports are dropped by
            // comparing uids.
            if (PortBase.encodeUid(captured.chasid, captured.boardid, captured.portid) != uid)
            {
                return;
            }

            // A frame_len of 1600 copies and hands on only 1514 bytes, so the copy never overruns
            // the buffer and the length always fits the ushort below.
            int length = Math.Min((int)captured.frame_len, BUFFER_SIZE);
            Marshal.Copy(captured.captured, 0, buff_intptr_, length);
            NPI_Network.NPI_Receiver(uid, buff_intptr_, (ushort)length, (byte)FUNCTION_ID.DHCPServerv6);

            DHCPv6_Server_Result result = new DHCPv6_Server_Result();
            // The result is read after every frame; only Succeed equal to 1 changes and posts the
            // report.
            NPI_Network.NPI_DHCPv6_Get_Server_Result(uid, ref result);
            if (result.Succeed == 1)
            {
                report_.SetReport(result);
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Report, cid_, bid_, pid_, report_);
            }
        }

        /// <summary>
        /// Release stops event handling by setting the state and unsubscribing; it does not call
        /// the stack's stop or StopCapture. Removing a new delegate works because delegates compare
        /// equal by target and method.
        /// </summary>
        public void Release()
        {
            report_.state = State.Stop;
            nu_device_.EventHandler -= new CommonUseEventArgs.EventHandler(OnAPIReportEvent);
            EventHandler = null;
        }
    }
}
