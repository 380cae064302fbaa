/*
 * Holds the controller's picture of the hardware: chassis_ maps each cid to a chassis, and each
 * chassis keys its ports by an encoded uid, next to references to every window and task the
 * controller may open. connectNuServerandFetchInfo must run first. It creates nu_device_,
 * subscribes OnCommonUseEvent, connects, and fills chassis_ and the per-port configuration that
 * every lookup helper reads. After that, ports enter only through AddPort and leave only through
 * DelPort, which keep chassis_, the configuration store and the open windows in step. Progress
 * requests reach the main window as posted events, not as direct calls on a form.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;

using BrineTia;
using CommonUse;
using CommonUse.APIDeclare;
using CommonUse.Forms;
using ProgressBar = CommonUse.Forms.ProgressBar;
using CommonUse.Language;
using Configuration;
using ConfigurationForm;
using CounterForm;
using Task;

namespace Knight_Dashboard
{
    /// <summary>
    /// The controller's core: the windows and tasks it holds, the chassis and ports it keeps, the
    /// connection made at start and the helpers every other part of the controller calls.
    /// </summary>
    internal partial class Controller
    {
        // 对象
        private MainTreeForm main_tree_;
        // Counter
        private MainCounterForm main_counter_form_;

        private ChartForm chart_form_;
        private TxSCntForm tx_scnt_form_;
        private RxSCntForm rx_scnt_form_;
        private SCSummaryForm scnt_summary_form_;
        private CustomCounterForm custom_counter_form;

        // Task
        private TaskForm.SendMessageForm send_message_form_;
        private TaskForm.CaptureBufferForm capture_buffer_form_;
        private TaskForm.PingIPv4Form ping_ipv4_form_;
        private TaskForm.PingIPv6Form ping_ipv6_form_;
        private TaskForm.Dhcpv4ServerForm dhcpv4_server_form_;
        private TaskForm.Dhcpv6ServerForm dhcpv6_server_form_;
        private TaskForm.Dhcpv4ClientForm dhcpv4_client_form_;
        private TaskForm.Dhcpv6ClientForm dhcpv6_client_form_;
        private TaskForm.ClockTestForm clock_test_dlg;
        private TaskForm.BSGetDutMacForm get_dut_mac_form_;
        private TaskForm.RouterNatForm router_nat_form_;
        private TaskForm.LowRatePacketGenForm low_rate_tx_form_;
        // Configuration
        private BSTxStreamConfigForm bs_tx_stream_config_form_;
        private BSMediaTypeConfigForm bs_media_config_form_;
        private BSPortConfigForm bs_port_config_form_;
        private BSArpConfigForm bs_arp_config_form_;
        private BSStreamCounterConfigForm bs_scnt_config_form_;
        private BSCaptureConfigForm bs_cap_config_form_;
        private BSLoopbackConfigForm bs_loopback_config_form_;
        private TaskForm.TrafficFlowConfigForm2 traffic_config_dlg;
        private GroupIDSetupForm groupid_setup_form_;
        // 线程
        private LearningTaskPool learning_task;
        /// <summary>
        /// Specific counter windows opened from the main counter. The constructor creates the list
        /// empty, so it is never null afterwards. A window's position here is also its index in the
        /// tree and main counter windows, so removals must use the same index in all three places.
        /// </summary>
        private List<MainCounterForm> specific_counter_forms_;

        private TaskForm.TrafficFlowConfigForm bs_traffic_config_dlg;
        private IFGConverterForm ifg_cal_dlg;
        private RouterNatTask nat_task;
        private ClockTestTaskPool clock_test_task;
        private SendMessageTask send_message_task;
        private int specific_counter_id = 1;

        private MainForm main_form_;
        /// <summary>
        /// Sorted by cid, so walking it visits chassis in ascending cid order. GetChassis returns
        /// null for an unknown cid instead of throwing.
        /// </summary>
        private SortedDictionary<ushort, Chassis> chassis_ = new SortedDictionary<ushort, Chassis>();
        /// <summary>
        /// Started only after a connection succeeds, just before the chassis list is built. The
        /// ExitAP return paths never start it.
        /// </summary>
        private SleepManage sleep_manage = new SleepManage();

        /// <summary>Events to the main window; the numbers are those of EventType.</summary>
        public event CommonUseEventArgs.EventHandler EventHandler;

        /// <summary>
        /// Only stores the main window and builds empty containers. No device object exists and no
        /// connection is made until connectNuServerandFetchInfo runs.
        /// </summary>
        public Controller(MainForm main_form)
        {
            main_form_ = main_form;
            specific_counter_forms_ = new List<MainCounterForm>();
            config = new AllConfig();
        }

        /// <summary>The application setting (Knight_Dashboard.exe.config, appSettings) named by key.</summary>
        public string GetAPPConfigString(string key)
        {
            // AppSettings returns null for a key that is not present, and that null is returned
            // unchanged.
            return ConfigurationManager.AppSettings[key];
        }

        /// <summary>
        /// Connects to the chassis server or to the demo chassis chosen in the connect dialog, waits
        /// for the inventory, then builds the chassis list, loads the global settings and reserves
        /// every free port. A real chassis passes through the licence check, whose answer is the mode.
        /// </summary>
        public ConnServerReturn connectNuServerandFetchInfo()
        {
            // A new device object is built on every call. The event handler is attached before any
            // connect call, so events raised while connecting already reach OnCommonUseEvent.
            nu_device_ = new NuDevice(NuDevice.DeviceType.Knight);
            nu_device_.EventHandler += OnCommonUseEvent;

            RalteNor_ConnServer.Server_List_T server_list = new RalteNor_ConnServer.Server_List_T();
            // The dialog fills server_list through the ref argument. Its return value says which
            // button closed the dialog.
            int choice = RalteNor_ConnServer.RalteNor_ShowConnectDlg(ref server_list, (int)RalteNor_ConnServer.SERVER_TYPE.SERVER_TYPE_KNIGHT);
            // Starting at demo mode lets a Demo choice fall through to the demo branch below with
            // no further assignment.
            ConnServerReturn mode = ConnServerReturn.EnterDemoMode;
            // Only the first server in the list is used, even when the dialog returns several.
            if (choice == (int)RalteNor_ConnServer.RetrnType.Normal && server_list.server_number > 0)
            {
                string ip = string.Join(".", server_list.server[0].IP);
                // Short-circuit: the inventory wait runs only after a successful connect, and
                // either failure disconnects and leaves with ExitAP.
                if (!nu_device_.ConnectNuServer(ip) || !WaitForInventory())
                {
                    nu_device_.DisconnectNuServer();
                    MessageBoxForm.Show(string.Format(LanguageManage.L("Can't connect to the server {0}!"), ip), LanguageManage.L("Message"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return ConnServerReturn.ExitAP;
                }
                PortBase ctrl = nu_device_.GetFirstControlPort();
                RalteNor_LicenseCheck.EEPROM_Buff_T eeprom = new RalteNor_LicenseCheck.EEPROM_Buff_T();
                eeprom.Buff = new byte[256];
                // Exactly 256 bytes are copied from the first control port's EEPROM. Array.Copy
                // throws if the returned data is shorter than that.
                Array.Copy(nu_device_.GetEEPROMData(ctrl.cid, ctrl.bid, ctrl.pid), eeprom.Buff, 256);
                // The licence result is cast straight to ConnServerReturn, so the two numberings
                // must agree.
                mode = (ConnServerReturn)RalteNor_LicenseCheck.RalteNor_CheckLicense(eeprom, (byte)RalteNor_LicenseCheck.LANGUAGE.ENGLISH, (byte)RalteNor_LicenseCheck.KNIGHTID.KnightDashboard,
                    Global_Data.Release_Year, Global_Data.Release_Month, Global_Data.Release_Day);
                // Any result except normal or evaluation drops the connection. A demo result then
                // reconnects to "demo" below, and an exit result returns below.
                if (mode != ConnServerReturn.EnterNormalMode && mode != ConnServerReturn.EnterEvalutionMode)
                    nu_device_.DisconnectNuServer();
            }
            else if (choice != (int)RalteNor_ConnServer.RetrnType.Demo)
            {
                // A Normal choice with an empty server list also ends up here, because it fails
                // the first test and is not Demo.
                mode = ConnServerReturn.ExitAP;
            }
            if (mode == ConnServerReturn.EnterDemoMode)
            {
                CreateDemoPortsForm demo_dlg = new CreateDemoPortsForm();
                // The demo needs all three steps to succeed: the demo dialog closed with OK, the
                // connection to "demo", and the inventory. Any failure ends with ExitAP and
                // nothing is built.
                if (demo_dlg.ShowDialog() != DialogResult.OK || !nu_device_.ConnectNuServer("demo") || !WaitForInventory())
                    return ConnServerReturn.ExitAP;
            }
            if (mode == ConnServerReturn.ExitAP)
                return mode;

            // From here on the connection is known to be usable. The steps run in order: chassis
            // list, global settings, then locking and configuring every port that can be locked.
            sleep_manage.Start();
            CreatChassisDictionary();
            LoadGlobalConfig();
            // The same array is locked, configured and has its timestamps cleared, so every step
            // acts on the same set of ports.
            PortBase[] reserve_ports = nu_device_.GetPortsListCanBeLock();
            LockPorts(reserve_ports);
            ApplyAllConfig(reserve_ports);
            nu_device_.ClearTimestamp(reserve_ports);
            return mode;
        }

        /// <summary>Waits up to 10 seconds for the connect ack and for every board's EEPROM.</summary>
        private bool WaitForInventory()
        {
            // The deadline is computed once, and the loop polls every 100 ms, so it checks about
            // 100 times before giving up.
            for (DateTime end = DateTime.Now.AddSeconds(10); DateTime.Now < end; SysFunction.Delay(100))
            {
                if (nu_device_.IsConnected && nu_device_.FetchInfoFinished)
                    return true;
            }
            return false;
        }

        #region Ports and chassis this controller holds
        private bool ChassisExist(ushort cid)
        {
            return chassis_.ContainsKey(cid);
        }

        private Chassis GetChassis(ushort cid)
        {
            Chassis c;
            // TryGetValue leaves c null when the cid is absent, so callers test for null instead
            // of catching an exception.
            chassis_.TryGetValue(cid, out c);
            return c;
        }

        private Port GetPort(ushort cid, byte bid, byte pid)
        {
            Chassis c = GetChassis(cid);
            Port p = null;
            // The port key comes from encodeUid of the triple and must match the key AddPort
            // stored as port.uid.
            if (c != null)
                c.Ports.TryGetValue(PortBase.encodeUid(cid, bid, pid), out p);
            return p;
        }

        private bool ExistPort(ushort cid, byte bid, byte pid)
        {
            return GetPort(cid, bid, pid) != null;
        }

        /// <summary>Takes a port into the controller: its per-port config, then every window.</summary>
        private void AddPort(ushort cid, byte bid, byte pid)
        {
            // An unknown chassis or a port that is already present is ignored silently, so
            // Ports.Add below never meets a duplicate key.
            if (!ChassisExist(cid) || ExistPort(cid, bid, pid))
                return;
            Port port = new Port();
            // Card type, card name, pid name, tag and port name are all read from the device when
            // the port is added.
            port.Init(cid, bid, pid, nu_device_.GetCardType(cid, bid, pid), nu_device_.GetCardName(cid, bid, pid), nu_device_.GetpidName(cid, bid, pid), nu_device_.GetPortTag(cid, bid, pid), nu_device_.GetPortName(cid, bid, pid));
            chassis_[cid].Ports.Add(port.uid, port);
            // The per-port configuration entry is created before LoadPerPortConfig fills it, and
            // the windows are told last, so they see the loaded settings.
            config.AddPerPortConfig(cid, bid, pid, port.CardType, port.CardName, port.pidName, port.PortTag, port.PortName);
            LoadPerPortConfig(cid, bid, pid);
            AddPortToAllForms(cid, bid, pid);
        }

        /// <summary>Lets a port go: out of every window and task, its own windows closed, its config dropped.</summary>
        private void DelPort(ushort cid, byte bid, byte pid)
        {
            Port port = GetPort(cid, bid, pid);
            if (port == null)
                return;
            // The order is the reverse of AddPort: shared windows and tasks drop the port, then
            // its own windows close, then its configuration and its entry in chassis_ go.
            DlePortFromAllFormsAndTasks(cid, bid, pid);
            port.CloseAllForm(EventHandler, main_form_);
            config.DelPerPortConfig(cid, bid, pid);
            // The chassis_ indexer cannot fail here, because GetPort found the port under this
            // cid.
            chassis_[cid].Ports.Remove(port.uid);
        }

        public bool HasLockedPorts()
        {
            // Only ports locked by this client count. Ports locked by others are checked by
            // HasOtherLockedPorts.
            return nu_device_.GetMyLockPorts().Length > 0;
        }

        public bool HasOtherLockedPorts()
        {
            return nu_device_.GetOtherLockPorts().Length > 0;
        }

        public bool SomeLockedPortsHaveTheTxState(NuDevice.Port.TxState tx_state)
        {
            // Array.Exists returns false for an empty array, so with no locked ports every such
            // question answers false.
            return Array.Exists(nu_device_.GetMyLockPorts(), p => nu_device_.GetTxState(p.cid, p.bid, p.pid) == tx_state);
        }

        public bool SomeLockedPortsNotStartTx()
        {
            return Array.Exists(nu_device_.GetMyLockPorts(), p => nu_device_.GetTxState(p.cid, p.bid, p.pid) != NuDevice.Port.TxState.Start);
        }

        public bool SomeLockedPortsNotStopTx()
        {
            return Array.Exists(nu_device_.GetMyLockPorts(), p => nu_device_.GetTxState(p.cid, p.bid, p.pid) != NuDevice.Port.TxState.Stop);
        }

        public bool SomeLockedPortsStartTxorPause()
        {
            // Pause also counts, because SomeLockedPortsNotStopTx treats every state except Stop
            // as active.
            return SomeLockedPortsNotStopTx();
        }
        #endregion

        /// <summary>Asks the main window to show the progress window with this message.</summary>
        private void ShowProgressBar(string text, ProgressBar.ShowMode show_mode = ProgressBar.ShowMode.AppendText, bool auto_hide = false, bool show_stop = false)
        {
            ProgressBar.Parameter parameter = new ProgressBar.Parameter(text);
            parameter.show_mode = show_mode;
            parameter.auto_hide = auto_hide;
            parameter.show_stop = show_stop;
            // The request is posted on EventHandler instead of reaching the progress window
            // directly, so the main window decides how to show it.
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.ShowProgress, parameter);
        }

        private void HideProgressBar()
        {
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.HideProgress);
        }
    }
}
