/*
 * Partial Controller methods that build the task windows (custom counters, get-DUT-MAC, router
 * NAT, capture buffer, ping) and start or stop the device task pools behind them. Most CreateForm
 * methods reuse a cached form field and rebuild it only when it is null or disposed. A rebuilt
 * form is wired to OnCommonUseEvent and gets one entry per port from nu_device_.GetMyLockPorts(),
 * along with that port's configuration. A PostEvent then hands the form to the host. Start methods
 * check port state, create their pool lazily, add each locked port with its per-port settings and
 * call Start. The capture transfer helpers push capture_task data to whichever capture forms are
 * still open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Data;

using BrineTia;
using CommonUse.Forms;
using CommonUse.Language;
using System.Threading;
using System.Xml.XPath;

namespace Knight_Dashboard
{
    partial class Controller
    {
        /// <summary>
        /// Cap applied to the stream count when get-DUT-MAC configs are built in both dialog
        /// methods. For example, a Tx stream form reporting 100 streams gives Count 64, while 10
        /// streams stays 10.
        /// </summary>
        private const int LimitPortCount = 64;

        #region Custom Monitor Counter of the all ports
        /// <summary>
        /// create and show form CounterForm.CustomCounterForm
        /// </summary>
        /// <returns></returns>
        public Form CreateForm_CustomCounter()
        {
            // A live cached form is returned as it is. Ports locked after its creation only show
            // up once the form has been disposed and rebuilt.
            CounterForm.CustomCounterForm form = custom_counter_form;
            if (form == null || form.IsDisposed)
            {
                form = new CounterForm.CustomCounterForm
                {
                    GetTxScntCounterFun = new CounterForm.CustomCounterForm.GetScntCounterDelegate(nu_device_.GetTxStreamCounter),
                    GetRxScntCounterFun = new CounterForm.CustomCounterForm.GetScntCounterDelegate(nu_device_.GetRxStreamCounter),
                    GetCounterFun = new CounterForm.CustomCounterForm.GetCounterDelegate(nu_device_.GetCounter),
                };
                // The handler is attached only when the form is created, so reopening a cached
                // form does not subscribe it twice.
                form.EventHandler += OnCommonUseEvent;
                this.custom_counter_form = form;

                // Every row comes from a port this client holds locked. A port with no Port object
                // is skipped and gets no row.
                CommonUse.PortBase[] ports_lock = nu_device_.GetMyLockPorts();
                foreach (CommonUse.PortBase pb in ports_lock)
                {
                    Port port = GetPort(pb.cid, pb.bid, pb.pid);
                    if (port == null)
                    {
                        continue;
                    }
                    // The per-port configuration supplies the Tx stream and stream-counter
                    // settings that are pushed into the form below.
                    Configuration.PerPortConfig config_per = config.GetPerPortConfig(port.cid, port.bid, port.pid);

                    // The raw speed goes to the form as a number, while the speed and link texts
                    // are localized through LanguageManage.L before display.
                    uint line_speed = nu_device_.GetSpeed(pb.cid, pb.bid, pb.pid);
                    String speed_str = LanguageManage.L(nu_device_.GetSpeedString(pb.cid, pb.bid, pb.pid));
                    String link_str = LanguageManage.L(nu_device_.GetLinkUpDownString(pb.cid, pb.bid, pb.pid));
                    NuDevice.Port.TxState txstate = nu_device_.GetTxState(pb.cid, pb.bid, pb.pid);
                    PortProperty property = nu_device_.GetProperty(pb.cid, pb.bid, pb.pid);
                    // The port is added before its stream, counter and Tx-state settings are set,
                    // so the Set calls can address it by cid/bid/pid.
                    form.AddPort(pb, line_speed, link_str, speed_str, txstate, property.Counter);

                    form.SetTxStreamConfig(pb.cid, pb.bid, pb.pid, config_per.TxStream);
                    form.SetRxScConfig(pb.cid, pb.bid, pb.pid, config_per.SCnt);
                    form.SetTxState(port.cid, port.bid, port.pid, txstate);
                }

                // Global custom-monitor settings are applied once, after all port rows exist.
                form.SetConfig(this.config.global_config.custmon_cnt_config);

                // start tasks
                StartCounter(ports_lock);
                StartStreamCounter(ports_lock);
            }

            // The form's FloatMode picks which operation is posted, so the host receives it either
            // as a floating or as a normal window.
            if (form.FloatMode == true)
            {
                CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, CommonUse.CommonUseEventArgs.OP.ENTER_FLOATMODE, form);
            }
            else
            {
                CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, CommonUse.CommonUseEventArgs.OP.ENTER_NORMAL, form);
            }

            return form;
        }
        #endregion

        #region Learning
        public void StartLearning(CommonUse.PortBase[] ports)
        {
            // check the link
            CheckLinkStatus(ports);

            // The learning pool is created once and kept in learning_task. The handler is attached
            // only at creation, so repeated calls do not add duplicate subscriptions.
            if (learning_task == null)
            {
                learning_task = new Task.LearningTaskPool(nu_device_);
                learning_task.EventHandler += OnCommonUseEvent;// install the event handler
            }

            // Only ports returned by FetchLockedPorts are configured. A port lacking a Port object
            // or per-port config is skipped without error.
            CommonUse.PortBase[] ports_lock = FetchLockedPorts(ports);
            foreach (CommonUse.PortBase pb in ports_lock)
            {
                Port port = GetPort(pb.cid, pb.bid, pb.pid);
                if (port == null)
                {
                    continue;
                }
                Configuration.PerPortConfig config_per = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                if (config_per == null)
                {
                    continue;
                }

                nu_device_.GetProperty(pb.cid, pb.bid, pb.pid);
                learning_task.AddPort(pb);
                // Each port gets its Tx stream and port configuration before Start is called on
                // the whole list.
                learning_task.SetConfig(pb.cid, pb.bid, pb.pid, config_per.TxStream, config_per.PortConfig);
            }

            learning_task.Start(ports_lock);
        }
        #endregion

        #region GetDutMac
        /// <summary>
        /// Opens the per-port get-DUT-MAC dialog. It returns silently unless the port exists, has
        /// per-port config and has an open Tx stream config form, because the stream count is read
        /// from that form.
        /// </summary>
        public void ShowDialog_GetDutMac(UInt16 cid, Byte bid, Byte pid)
        {
            Port port = GetPort(cid, bid, pid);
            if (port == null)
            {
                return;
            }
            Configuration.PerPortConfig config_per = config.GetPerPortConfig(cid, bid, pid);
            if (config_per == null)
            {
                return;
            }
            if (port.tx_stream_config_form_ == null || port.tx_stream_config_form_.IsDisposed == true)
            {
                return;
            }

            // A new dialog is created on each call and stored on the port, replacing any earlier
            // one.
            port.get_dut_mac_dlg_ = new TaskForm.PerPortGetDutMacForm();
            port.get_dut_mac_dlg_.EventHandler += OnCommonUseEvent;
            port.get_dut_mac_dlg_.PortName = port.PortName;

            // The stream count from the port's Tx stream form is clamped to LimitPortCount before
            // it becomes the config's Count.
            int count = port.tx_stream_config_form_.GetStreamCount();
            count = Math.Min(LimitPortCount, count);

            // The dialog edits a clone. The stored per-port config changes only through the
            // CopyConfigFrom after the dialog closes.
            Configuration.GetDutMacConfig get_dut_mac_config = config_per.GetDutMac.Clone();
            get_dut_mac_config.Count = count;
            get_dut_mac_config.SelectAll();
            port.get_dut_mac_dlg_.SetConfig(get_dut_mac_config);

            // ShowDialog blocks until the dialog closes. The handler is detached afterwards so the
            // closed dialog no longer raises events into the controller.
            port.get_dut_mac_dlg_.ShowDialog();
            port.get_dut_mac_dlg_.EventHandler -= OnCommonUseEvent;

            // The result is copied back whatever the dialog result is, since the return value of
            // ShowDialog is not checked.
            get_dut_mac_config = port.get_dut_mac_dlg_.config_.Clone();
            config_per.GetDutMac.CopyConfigFrom(get_dut_mac_config);
        }

        /// <summary>
        /// show bs-get-dut-mac-form
        /// </summary>
        /// <param name="ports"></param>
        public void ShowDialog_BSGetDutMac(CommonUse.PortBase[] ports)
        {
            // Nothing happens for a null or empty port list, or when the batch Tx stream form is
            // not open, because stream counts come from that form.
            if (ports == null || ports.Length == 0)
            {
                return;
            }
            if (bs_tx_stream_config_form_ == null || bs_tx_stream_config_form_.IsDisposed == true)
            {
                return;
            }

            // A new batch form is created each time and stored in get_dut_mac_form_, the same
            // field that CreateForm_GetDutMac reuses.
            get_dut_mac_form_ = new TaskForm.BSGetDutMacForm();
            get_dut_mac_form_.EventHandler += OnCommonUseEvent;

            // The global get-DUT-MAC settings are loaded before any port is added.
            get_dut_mac_form_.SetGlobalConfig(config.global_config.get_dut_mac_config);

            foreach (CommonUse.PortBase pb in ports)
            {
                Port port = GetPort(pb.cid, pb.bid, pb.pid);
                Configuration.PerPortConfig config_per = config.GetPerPortConfig(port.cid, port.bid, port.pid);

                // The per-port stream count is read from the batch Tx stream form and clamped to
                // LimitPortCount. For example, 80 streams becomes 64.
                int count = bs_tx_stream_config_form_.GetStreamCount(pb.cid, pb.bid, pb.pid);
                count = Math.Min(LimitPortCount, count);

                // Each port gets a clone, so edits stay in the form until they are copied back
                // after the dialog closes.
                Configuration.GetDutMacConfig get_dut_mac_config = config_per.GetDutMac.Clone();
                get_dut_mac_config.Count = count;
                get_dut_mac_config.SelectAll();

                get_dut_mac_form_.AddPort(pb);
                get_dut_mac_form_.SetConfig(pb.cid, pb.bid, pb.pid, get_dut_mac_config);
            }

            // Modal; after it closes the handler is removed, and then the global and per-port
            // results are written back.
            get_dut_mac_form_.ShowDialog();
            get_dut_mac_form_.EventHandler -= OnCommonUseEvent;

            // The global config is replaced by a clone of the form's version, so later edits to
            // the form object do not reach the stored config.
            config.global_config.get_dut_mac_config = get_dut_mac_form_.GetGlobalConfig().Clone();
            foreach (CommonUse.PortBase pb in ports)
            {
                Port port = GetPort(pb.cid, pb.bid, pb.pid);
                Configuration.PerPortConfig config_per = config.GetPerPortConfig(port.cid, port.bid, port.pid);

                // A null result leaves that port's stored config unchanged.
                Configuration.GetDutMacConfig get_dut_mac_config = get_dut_mac_form_.GetConfig(pb.cid, pb.bid, pb.pid);
                if (get_dut_mac_config != null)
                {
                    config_per.GetDutMac.CopyConfigFrom(get_dut_mac_config);
                }
            }
        }

        /// <summary>
        /// Reuses get_dut_mac_form_ if it is not disposed. A form set by ShowDialog_BSGetDutMac can
        /// also be reused here, because WinForms hides a form closed from ShowDialog instead of
        /// disposing it.
        /// </summary>
        public Form CreateForm_GetDutMac()
        {
            TaskForm.BSGetDutMacForm form = get_dut_mac_form_;
            if (form == null || form.IsDisposed == true)
            {
                form = new TaskForm.BSGetDutMacForm();
                get_dut_mac_form_ = form;
                form.EventHandler += OnCommonUseEvent;

                CommonUse.PortBase[] ports_lock = nu_device_.GetMyLockPorts();
                foreach (CommonUse.PortBase pb in ports_lock)
                {
                    Port port = GetPort(pb.cid, pb.bid, pb.pid);
                    Configuration.PerPortConfig config_per = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                    form.AddPort(pb);
                    // The live per-port GetDutMac object is passed here, not a clone as in the
                    // dialog methods.
                    form.SetConfig(pb.cid, pb.bid, pb.pid, config_per.GetDutMac);
                }
            }

            CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, CommonUse.CommonUseEventArgs.OP.ENTER_NORMAL, form);
            return form;
        }

        /// <param name="port"></param>
        /// <param name="apply_global_config">set all port's getdutmac_config to bs_getdutmac_config</param>
        public void StartGetDutMac(CommonUse.PortBase port, bool apply_global_config)
        {
            // Wraps the single port in an array and uses the batch overload.
            CommonUse.PortBase[] ports = new CommonUse.PortBase[] { port };
            this.StartGetDutMac(ports, apply_global_config);
        }

        /// <param name="ports"></param>
        /// <param name="apply_global_config">set all port's getdutmac_config to bs_getdutmac_config</param>
        public void StartGetDutMac(CommonUse.PortBase[] ports, bool apply_global_config)
        {
            // check port state
            if (CheckLinkStatus(ports) == false)
            {
                return;
            }
            if (this.CheckTxState(ports) == false)
            {
                return;
            }
            if (this.CheckCapState(ports) == false)
            {
                return;
            }

            // The pool is created once; the handler is installed only at creation, so it is never
            // attached twice.
            if (this.get_dut_mac_task == null)
            {
                this.get_dut_mac_task = new Task.GetDutMacTaskPool(this.nu_device_);
                get_dut_mac_task.EventHandler += OnCommonUseEvent;// install the event handler
            }

            CommonUse.PortBase[] ports_lock = FetchLockedPorts(ports);
            foreach (CommonUse.PortBase pb in ports_lock)
            {
                Port port = GetPort(pb.cid, pb.bid, pb.pid);
                if (port == null)
                {
                    continue;
                }
                Configuration.PerPortConfig config_per = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                if (config_per == null)
                {
                    continue;
                }

                get_dut_mac_task.AddPort(pb);
                get_dut_mac_task.SetConfig(pb.cid, pb.bid, pb.pid, config_per.GetDutMac);
            }

            // When requested, the global config is set on the pool after all per-port SetConfig
            // calls.
            if (apply_global_config == true)
            {
                get_dut_mac_task.SetConfig(config.global_config.get_dut_mac_config);
            }

            // Start receives the FetchLockedPorts result, not the caller's original list.
            get_dut_mac_task.Start(ports_lock);
        }
        #endregion

        #region Router-NAT
        /// <summary>
        /// Router NAT form: the global NAT config is set first, then each locked port is added with
        /// its per-port RouterNat config, but only when a new form is built.
        /// </summary>
        public Form CreateForm_RouterNat()
        {
            TaskForm.RouterNatForm form = this.router_nat_form_;
            if (form == null || form.IsDisposed == true)
            {
                form = new TaskForm.RouterNatForm();
                this.router_nat_form_ = form;
                form.EventHandler += OnCommonUseEvent;

                form.SetConfig(config.global_config.router_nat_config);

                CommonUse.PortBase[] ports_lock = nu_device_.GetMyLockPorts();
                foreach (CommonUse.PortBase pb in ports_lock)
                {
                    Port port = GetPort(pb.cid, pb.bid, pb.pid);
                    Configuration.PerPortConfig config_per = config.GetPerPortConfig(port.cid, port.bid, port.pid);

                    form.AddPort(pb);
                    router_nat_form_.SetConfig(pb.cid, pb.bid, pb.pid, config_per.RouterNat);
                }
            }

            CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, CommonUse.CommonUseEventArgs.OP.ENTER_NORMAL, form);
            return form;
        }

        /// <param name="report"></param>
        public void ShowDialog_RouterNatStream(Task.RouterNatTask.Report report)
        {
            TaskForm.RouterNatTxStreamForm form = new TaskForm.RouterNatTxStreamForm();

            // set parameter
            CommonUse.PortBase[] ports_wan = report.GetPort_WAN();
            foreach (CommonUse.PortBase pb in ports_wan)
            {
                Port port = GetPort(pb.cid, pb.bid, pb.pid);
                Configuration.PerPortConfig config_per = config.GetPerPortConfig(port.cid, port.bid, port.pid);

                // The maximum line rate is used as the speed here, not the current link speed used
                // by the counter form.
                uint line_speed = nu_device_.GetMaxLineRate(port.cid, port.bid, port.pid);
                PortProperty property = nu_device_.GetProperty(port.cid, port.bid, port.pid);

                Configuration.PerPortRouterNatStreamConfig.TxEntry[] nat_streams = report.GenTxEntry(port.cid, port.bid, port.pid);
                // This overwrites the port's stored RouterNatStream entries even if the dialog is
                // later cancelled. Only the TxStream changes wait for OK.
                config_per.RouterNatStream.GenTxEntry(nat_streams);
                config_per.RouterNatStream.SetLengthStep(config_per.TxStream.lengthStep);

                form.AddPort_WAN(port);
                form.SetProperty(port.cid, port.bid, port.pid, property);
                form.SetPortConfig(pb.cid, pb.bid, pb.pid, config_per.PortConfig);
                form.SetSpeed(pb.cid, pb.bid, pb.pid, line_speed);
                form.SetConfig_WAN(pb.cid, pb.bid, pb.pid, config_per.RouterNatStream.GetTxEntry());
            }

            CommonUse.PortBase[] ports_lan = report.GetPort_LAN();
            foreach (CommonUse.PortBase pb in ports_lan)
            {
                Port port = GetPort(pb.cid, pb.bid, pb.pid);
                Configuration.PerPortConfig config_per = config.GetPerPortConfig(port.cid, port.bid, port.pid);

                uint line_speed = nu_device_.GetMaxLineRate(port.cid, port.bid, port.pid);
                PortProperty property = nu_device_.GetProperty(port.cid, port.bid, port.pid);

                Configuration.PerPortRouterNatStreamConfig.TxEntry[] nat_streams = report.GenTxEntry(port.cid, port.bid, port.pid);
                config_per.RouterNatStream.GenTxEntry(nat_streams);
                config_per.RouterNatStream.SetLengthStep(config_per.TxStream.lengthStep);

                form.AddPort_LAN(port);
                form.SetProperty(port.cid, port.bid, port.pid, property);
                form.SetPortConfig(pb.cid, pb.bid, pb.pid, config_per.PortConfig);
                form.SetSpeed(pb.cid, pb.bid, pb.pid, line_speed);
                form.SetConfig_LAN(pb.cid, pb.bid, pb.pid, config_per.RouterNatStream.GetTxEntry());
            }

            // Only OK triggers the rebuild. Any other result leaves TxStream and the device
            // untouched.
            if (form.ShowDialog() == DialogResult.OK)
            {
                CommonUse.PortBase[] ports = report.GetAllPort();
                foreach (CommonUse.PortBase pb in ports)
                {
                    Port port = GetPort(pb.cid, pb.bid, pb.pid);
                    Configuration.PerPortConfig config_per = config.GetPerPortConfig(port.cid, port.bid, port.pid);

                    Configuration.PerPortRouterNatStreamConfig.TxEntry[] nat_streams = form.GetConfig(pb.cid, pb.bid, pb.pid);
                    // The edited NAT entries are saved first, and the same array then drives the
                    // Tx entries generated below.
                    config_per.RouterNatStream.SetTxEntry(nat_streams);

                    PortProperty property = nu_device_.GetProperty(port.cid, port.bid, port.pid);
                    uint line_speed = nu_device_.GetMaxLineRate(port.cid, port.bid, port.pid);
                    // The Tx stream config is reset to defaults for this port's rate and
                    // properties. Entries are then cleared and dirty is reset, so the config holds
                    // only the NAT-derived entries appended next.
                    config_per.TxStream.SetToDefault(line_speed, property, config_per.PortConfig);
                    config_per.TxStream.Entries.Clear();
                    config_per.TxStream.dirty = false;
                    foreach (Configuration.PerPortRouterNatStreamConfig.TxEntry nat_stream in nat_streams)
                    {
                        // The first argument is TxStream.Count, read again before each Append. For
                        // example, with three NAT streams each new entry gets the count as it
                        // stands after the previous appends.
                        Configuration.TxEntry entry = Configuration.TxEntry.GenNewTxEntry(
                            config_per.TxStream.Count, pb.cid, pb.bid, pb.pid, pb.CardType, pb.CardName, pb.pidName, pb.PortTag, pb.PortName,
                            property, line_speed, line_speed,
                            nat_stream.da, nat_stream.sa, true,
                            nat_stream.dip, nat_stream.sip, false,
                            null, null, false,
                            nat_stream.udp_dport, nat_stream.udp_sport, true, nat_stream.udp_dport, nat_stream.udp_sport);
                        // Length mode, packet length, VLAN, VID and line rate are copied from the
                        // NAT stream onto the entry before it is appended, since Append takes the
                        // finished entry.
                        entry.SetLengthControl((int)nat_stream.length_mode, nat_stream.packet_len, property);
                        entry.SetVlan1(nat_stream.enable_vlan);
                        entry.SetVid1((int)nat_stream.vid, property);
                        entry.SetLineRate(nat_stream.line_rate, config_per.TxStream, line_speed, config_per.PortConfig);

                        config_per.TxStream.Append(entry, line_speed, property, config_per.PortConfig);
                    }

                    // Each port's rebuilt Tx stream config is pushed to the open forms before the
                    // single device apply that follows the loop.
                    this.SetConfigToAllForms(null, config_per.TxStream);
                }

                // One apply covers all report ports, after every port's config has been rebuilt.
                this.ApplyTxStreamConfig(ports.ToArray(), true, true);
            }
        }

        /// <summary>
        /// Does nothing for a null or empty port config list, a null global config, or a NAT task
        /// already in the Start state.
        /// </summary>
        public void StartRouterNat(Configuration.PerPortRouterNatConfig[] port_configs, Configuration.RouterNatConfig router_nat_config)
        {
            if (port_configs == null || port_configs.Length == 0)
            {
                return;
            }
            if (router_nat_config == null)
            {
                return;
            }

            // The NAT task is created once. The chassis name is set only on this creation path.
            if (this.nat_task == null)
            {
                this.nat_task = new Task.RouterNatTask(this.nu_device_);
                this.nat_task.Chassis_Name = GetAPPConfigString(Properties.Resources.String_chassis_short_name);
                nat_task.EventHandler += OnCommonUseEvent;// install the event handler
            }
            if (nat_task.GetState() == Task.RouterNatTask.State.Start)
            {
                return;
            }

            List<CommonUse.PortBase> ports_lock = new List<CommonUse.PortBase>();
            foreach (Configuration.PerPortRouterNatConfig p in port_configs)
            {
                Port port = GetPort(p.cid, p.bid, p.pid);
                if (port == null)
                {
                    continue;
                }
                Configuration.PerPortConfig config_per = this.config.GetPerPortConfig(port.cid, port.bid, port.pid);
                if (config_per == null)
                {
                    continue;
                }

                // Each port's stored RouterNat is replaced by a clone before the state checks run.
                // A failed check therefore still leaves these per-port configs updated, while the
                // global config stays unchanged.
                config_per.RouterNat = p.Clone();

                // Only ports with both a Port object and per-port config enter the list used for
                // the state checks.
                ports_lock.Add(port);
            }

            if (this.CheckLinkStatus(ports_lock.ToArray()) == false)
            {
                return;
            }
            if (this.CheckTxState(ports_lock.ToArray()) == false)
            {
                return;
            }
            if (this.CheckCapState(ports_lock.ToArray()) == false)
            {
                return;
            }

            // The global config is stored as a clone only after all checks pass, and then handed
            // to the task.
            this.config.global_config.router_nat_config = router_nat_config.Clone();
            this.nat_task.SetConfig(port_configs, router_nat_config);

            this.nat_task.Start();
        }

        public void StopRouterNat()
        {
            this.nat_task.Stop();
        }

        /// <summary>
        /// A task created here gets the event handler but no Chassis_Name; StartRouterNat sets that
        /// name only when it creates the task itself.
        /// </summary>
        public void StartKeepAlive()
        {
            if (this.nat_task == null)
            {
                this.nat_task = new Task.RouterNatTask(this.nu_device_);
                nat_task.EventHandler += OnCommonUseEvent;// install the event handler
            }
            this.nat_task.StartKeepAlive();
        }

        /// <summary>
        /// Creates the task on demand like StartKeepAlive, so the stop call always has an object to
        /// act on.
        /// </summary>
        public void StopKeepAlive()
        {
            if (this.nat_task == null)
            {
                this.nat_task = new Task.RouterNatTask(this.nu_device_);
                nat_task.EventHandler += OnCommonUseEvent;// install the event handler
            }
            this.nat_task.StopKeepAlive();
        }

        #endregion

        #region Capture Buffer
        /// <summary>
        /// Create a new CaptureBufferForm instance
        /// </summary>
        /// <returns></returns>
        public Form CreateForm_CaptureBuffer()
        {
            // The capture form is reused while it is live. Enabled_DSCP is copied only when the
            // form is created.
            var form = this.capture_buffer_form_;
            if (form == null || form.IsDisposed == true)
            {
                form = new TaskForm.CaptureBufferForm();
                form.Enabled_DSCP = this.Enabled_DSCP;
                form.EventHandler += OnCommonUseEvent;
                this.capture_buffer_form_ = form;

                CommonUse.PortBase[] ports_lock = this.nu_device_.GetMyLockPorts();
                foreach (CommonUse.PortBase pb in ports_lock)
                {
                    Port port = this.GetPort(pb.cid, pb.bid, pb.pid);
                    form.AddPort(port);
                    // Each port's capture state is read when the form is built, so the form opens
                    // already showing which ports are capturing.
                    NuDevice.Port.CapState cap_state = this.GetCapState(port.cid, port.bid, port.pid);
                    form.SetCapState(port.cid, port.bid, port.pid, cap_state);

                    // Packet counts are filled in only when a capture task already exists;
                    // otherwise the form starts without counts.
                    if (this.capture_task != null)
                    {
                        int packet_count = this.capture_task.GetCapPacketCount(port.cid, port.bid, port.pid);
                        form.SetCapPacketCount(port.cid, port.bid, port.pid, packet_count);
                    }
                }
            }

            CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, CommonUse.CommonUseEventArgs.OP.ENTER_NORMAL, form);
            return form;
        }

        /// <summary>
        /// Transfer CaptureReport from task to form
        /// </summary>
        private void TransferCapSummaryToForm(UInt16 cid, Byte bid, Byte pid)
        {
            if (ExistPort(cid, bid, pid) == false)
            {
                return;
            }

            Port port = GetPort(cid, bid, pid);
            if (this.capture_task == null)
            {
                return;
            }

            DataTable summary = this.capture_task.GetCapBufferSummary(cid, bid, pid);
            if (port.cap_buffer_form_ != null && port.cap_buffer_form_.IsDisposed == false)
            {
                port.cap_buffer_form_.SetCapBufferSummary(summary);
            }
            if (this.capture_buffer_form_ != null && this.capture_buffer_form_.IsDisposed == false)
            {
                this.capture_buffer_form_.SetCapBufferSummary(cid, bid, pid, summary);
            }
        }

        /// <summary>
        /// Transfer one of capture buffers
        /// </summary>
        private void TransferCapBufferToForm(UInt16 cid, Byte bid, Byte pid, Int32 index)
        {
            if (ExistPort(cid, bid, pid) == false)
            {
                return;
            }

            Port port = GetPort(cid, bid, pid);
            if (this.capture_task == null)
            {
                return;
            }

            // A null or empty buffer is dropped before any form is touched.
            byte[] buffer = this.capture_task.GetCapBuffer(cid, bid, pid, index);
            if (buffer == null || buffer.Length == 0)
            {
                return;
            }

            if (port.cap_buffer_form_ != null && port.cap_buffer_form_.IsDisposed == false)
            {
                port.cap_buffer_form_.SetCaptureBuffer(buffer);
            }
            if (this.capture_buffer_form_ != null && this.capture_buffer_form_.IsDisposed == false)
            {
                this.capture_buffer_form_.SetCaptureBuffer(cid, bid, pid, buffer);
            }
        }

        /// <summary>
        /// Same delivery rule as the summary transfer, but for a packet count. It is skipped
        /// entirely when no capture task exists, even if a form is open.
        /// </summary>
        private void TransferCapPacketCountToForm(UInt16 cid, Byte bid, Byte pid, Int32 number)
        {
            if (ExistPort(cid, bid, pid) == false)
            {
                return;
            }
            Port port = GetPort(cid, bid, pid);
            if (this.capture_task == null)
            {
                return;
            }

            if (port.cap_buffer_form_ != null && port.cap_buffer_form_.IsDisposed == false)
            {
                port.cap_buffer_form_.SetCapPacketCount(number);
            }
            if (this.capture_buffer_form_ != null && this.capture_buffer_form_.IsDisposed == false)
            {
                this.capture_buffer_form_.SetCapPacketCount(cid, bid, pid, number);
            }
        }

        /// <summary>
        /// start capture
        /// </summary>
        /// <returns></returns>
        public bool StartCapture(UInt16 cid, Byte bid, Byte pid)
        {
            // Wraps one port in an array for the batch overload.
            CommonUse.PortBase[] ports = new CommonUse.PortBase[] { new CommonUse.PortBase(cid, bid, pid) };
            return this.StartCapture(ports);
        }

        /// <summary>
        /// Start Capture
        /// </summary>
        /// <param name="ports"></param>
        /// <returns></returns>
        public bool StartCapture(CommonUse.PortBase[] ports)
        {
            // The task-state check runs before the confirmation prompt. Answering anything but Yes
            // returns false with nothing changed.
            if (CheckTaskCaptureState(ports) == false)
            {
                return false;
            }

            DialogResult confirm = MessageBoxForm.Show(
                    LanguageManage.L("All unsaved data will be cleared and lost! Click YES to confirm or click No to cancel."),
                    LanguageManage.L("Message"),
                    MessageBoxButtons.YesNo);
            if (confirm != DialogResult.Yes)
            {
                return false;
            }

            // The progress bar appears before the pool is created and the ports are configured.
            ShowProgressBar(LanguageManage.L("Start Capture") + " ...", CommonUse.Forms.ProgressBar.ShowMode.AppendText, true);

            if (this.capture_task == null)
            {
                this.capture_task = new Task.CaptureTaskPool(this.nu_device_);
                capture_task.EventHandler += OnCommonUseEvent;
            }

            bool ret = true;
            foreach (CommonUse.PortBase pb in ports)
            {
                // Ports already capturing are skipped, so their reports are not cleared.
                if (GetCapState(pb.cid, pb.bid, pb.pid) == NuDevice.Port.CapState.Start)
                {
                    continue;
                }

                Port port = GetPort(pb.cid, pb.bid, pb.pid);
                if (port == null)
                {
                    continue;
                }
                Configuration.PerPortConfig config_per = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                if (config_per == null)
                {
                    continue;
                }

                this.capture_task.AddPort(port);
                // The report is cleared, and the now-empty summary is pushed to the forms before
                // the new config is set, so stale results disappear from view.
                this.capture_task.ClearReport(port.cid, port.bid, port.pid);
                this.TransferCapSummaryToForm(port.cid, port.bid, port.pid);
                this.capture_task.SetConfig(port.cid, port.bid, port.pid, config_per.Capture, config_per.PortConfig.enable_rx_di, config_per.PortConfig.enable_rx_bert);
            }

            // StartCap gets the caller's full list, including ports skipped above. ret is never
            // changed, so the method returns true once the prompt has been accepted.
            this.capture_task.StartCap(ports);
            return ret;
        }

        /// <summary>
        /// Clear capture
        /// </summary>
        /// <returns></returns>
        public bool ClearCapture(UInt16 cid, Byte bid, Byte pid)
        {
            CommonUse.PortBase[] ports = new CommonUse.PortBase[] { new CommonUse.PortBase(cid, bid, pid) };
            return this.ClearCapture(ports);
        }
        /// <summary>
        /// Clear capture
        /// </summary>
        /// <param name="ports"></param>
        /// <returns></returns>
        public bool ClearCapture(CommonUse.PortBase[] ports)
        {
            // The confirmation comes before the capture-task check, so the user is asked even when
            // false will follow because no task exists.
            DialogResult confirm = MessageBoxForm.Show(
                    LanguageManage.L("All statistics will be lost! Click YES to clear all the statistics or NO to Cancel."),
                    LanguageManage.L("Message"),
                    MessageBoxButtons.YesNo);
            if (confirm != DialogResult.Yes)
            {
                return false;
            }

            if (this.capture_task == null)
            {
                return false;
            }
            foreach (CommonUse.PortBase pb in ports)
            {
                // Ports still capturing keep their data. Only ports that are not capturing are
                // cleared and refreshed.
                if (GetCapState(pb.cid, pb.bid, pb.pid) == NuDevice.Port.CapState.Start)
                {
                    continue;
                }
                Port port = GetPort(pb.cid, pb.bid, pb.pid);
                if (port == null)
                {
                    continue;
                }

                this.capture_task.ClearReport(pb.cid, pb.bid, pb.pid);

                // update ui
                this.TransferCapSummaryToForm(pb.cid, pb.bid, pb.pid);
                // The summary and the packet count are both refreshed from the task after
                // clearing, so the forms show the cleared values.
                this.TransferCapPacketCountToForm(pb.cid, pb.bid, pb.pid, this.capture_task.GetCapPacketCount(pb.cid, pb.bid, pb.pid));
            }
            return true;
        }

        /// <summary>
        /// Stop capture
        /// </summary>
        /// <returns></returns>
        public bool StopCapture(UInt16 cid, Byte bid, Byte pid)
        {
            CommonUse.PortBase[] ports = new CommonUse.PortBase[] { new CommonUse.PortBase(cid, bid, pid) };
            return this.StopCapture(ports);
        }
        /// <summary>
        /// Stop capture, the StopReportCaptureBuffer will be called when user want to read packets
        /// </summary>
        /// <param name="ports"></param>
        /// <returns></returns>
        public bool StopCapture(CommonUse.PortBase[] ports)
        {
            if (this.capture_task == null)
            {
                return false;
            }

            // Stopping is refused while a capture buffer is being read, and false is returned.
            Boolean is_runningbuffer = this.capture_task.IsCapturingBuffer();
            if (is_runningbuffer == true)
            {
                return false;
            }

            // The progress bar is shown before StopCap, with its last flag false, unlike the start
            // call.
            ShowProgressBar(LanguageManage.L("Stop Capture") + " ...", CommonUse.Forms.ProgressBar.ShowMode.AppendText, false);
            this.capture_task.StopCap(ports);

            return true;
        }

        /// <summary>
        /// Aborts a running buffer transfer for one port. It returns false for an unknown port or
        /// when no capture task exists.
        /// </summary>
        public bool StopReportCaptureBuffer(UInt16 cid, Byte bid, Byte pid)
        {
            if (this.ExistPort(cid, bid, pid) == false)
            {
                return false;
            }

            Port port = this.GetPort(cid, bid, pid);
            if (capture_task == null)
            {
                return false;
            }

            capture_task.AbortCaptureBuffer(cid, bid, pid);
            return true;
        }
        #endregion

        #region Ping-IPv4

        /// <summary>
        /// Unlike most CreateForm methods, this one re-adds every locked port and its PingIpv4
        /// config on every call, even to a reused form.
        /// </summary>
        public Form CreateForm_PingIPv4()
        {
            TaskForm.PingIPv4Form form = this.ping_ipv4_form_;
            if (form == null || form.IsDisposed == true)
            {
                form = new TaskForm.PingIPv4Form();
                form.EventHandler += OnCommonUseEvent;
                this.ping_ipv4_form_ = form;
            }

            CommonUse.PortBase[] ports_lock = nu_device_.GetMyLockPorts();
            foreach (CommonUse.PortBase pb in ports_lock)
            {
                Port port = GetPort(pb.cid, pb.bid, pb.pid);
                Configuration.PerPortConfig config_per = config.GetPerPortConfig(port.cid, port.bid, port.pid);

                form.AddPort(pb);
                form.SetConfig(pb.cid, pb.bid, pb.pid, config_per.PingIpv4);

                // Existing ping reports are restored into the form only when the task exists and
                // has a report for that port.
                if (this.ping_ipv4_task != null)
                {
                    Task.PingIPv4Task.Report report = this.ping_ipv4_task.GetReport(pb.cid, pb.bid, pb.pid);
                    if (report != null)
                    {
                        ping_ipv4_form_.SetReport(pb.cid, pb.bid, pb.pid, report);

                    }

                }
            }

            CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, CommonUse.CommonUseEventArgs.OP.ENTER_NORMAL, form);
            return form;
        }
        /// <summary>
        /// IPv6 version of the method above: same reuse rule, with PingIpv6 config and reports from
        /// ping_ipv6_task.
        /// </summary>
        public Form CreateForm_PingIPv6()
        {
            TaskForm.PingIPv6Form form = this.ping_ipv6_form_;
            if (form == null || form.IsDisposed == true)
            {
                form = new TaskForm.PingIPv6Form();
                form.EventHandler += OnCommonUseEvent;
                this.ping_ipv6_form_ = form;
            }

            CommonUse.PortBase[] ports_lock = nu_device_.GetMyLockPorts();
            foreach (CommonUse.PortBase pb in ports_lock)
            {
                Port port = GetPort(pb.cid, pb.bid, pb.pid);
                Configuration.PerPortConfig config_per = config.GetPerPortConfig(port.cid, port.bid, port.pid);

                form.AddPort(pb);
                form.SetConfig(pb.cid, pb.bid, pb.pid, config_per.PingIpv6);

                if (this.ping_ipv6_task != null)
                {
                    Task.PingIPv6Task.Report report = this.ping_ipv6_task.GetReport(pb.cid, pb.bid, pb.pid);
                    if (report != null)
                    {
                        ping_ipv6_form_.SetReport(pb.cid, pb.bid, pb.pid, report);

                    }

                }
            }

            CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, CommonUse.CommonUseEventArgs.OP.ENTER_NORMAL, form);
            return form;
        }

        /// <summary>
        /// After the link, Tx and capture checks pass, the pool is created once. Each locked port
        /// is configured with its ARP and PingIpv4 settings and then started.
        /// </summary>
        public void StartPingIPv4(CommonUse.PortBase[] ports)
        {
            // check port state
            if (this.CheckLinkStatus(ports) == false)
            {
                return;
            }
            if (this.CheckTxState(ports) == false)
            {
                return;
            }
            if (this.CheckCapState(ports) == false)
            {
                return;
            }

            if (this.ping_ipv4_task == null)
            {
                this.ping_ipv4_task = new Task.PingIPv4TaskPool(this.nu_device_);
                ping_ipv4_task.EventHandler += OnCommonUseEvent;
            }

            CommonUse.PortBase[] ports_lock = FetchLockedPorts(ports);
            foreach (CommonUse.PortBase pb in ports_lock)
            {
                Port port = GetPort(pb.cid, pb.bid, pb.pid);
                if (port == null)
                {
                    continue;
                }
                Configuration.PerPortConfig config_per = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                if (config_per == null)
                {
                    continue;
                }

                this.nu_device_.GetProperty(pb.cid, pb.bid, pb.pid);
                ping_ipv4_task.AddPort(pb);
                ping_ipv4_task.SetConfig(pb.cid, pb.bid, pb.pid, config_per.ARP, config_per.PingIpv4);
            }

            ping_ipv4_task.Start(ports_lock);
        }

        /// <summary>
        /// Returns if no task exists. Stop uses the FetchLockedPorts result, just as start does.
        /// </summary>
        public void StopPingv4(CommonUse.PortBase[] ports)
        {
            if (this.ping_ipv4_task == null)
            {
                return;
            }

            CommonUse.PortBase[] ports_lock = FetchLockedPorts(ports);
            this.ping_ipv4_task.Stop(ports_lock);
        }

        /// <summary>
        /// Clear is called only when the task exists and receives the caller's list as given,
        /// without FetchLockedPorts.
        /// </summary>
        public void ClearPingv4(CommonUse.PortBase[] ports)
        {
            if (this.ping_ipv4_task != null)
            {
                this.ping_ipv4_task.Clear(ports);
            }
        }
        #endregion
    }
}
