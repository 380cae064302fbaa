/*
 * Part of the Controller class that links the device layer (nu_device_), the per-port and global
 * configuration (config), and the configuration forms. The traffic-flow dialog is filled from
 * every locked port that has both a Port and a per-port config. When the user confirms, its
 * results are written back into config, corrected against each port's line rate, pushed to the
 * device and broadcast to open forms. The CreateForm_ methods cache one form per kind, fill it
 * only when it is first created, and post an event on every call. LockPorts, UnLockPorts and
 * ForceUnLockPorts wrap device commands in CommandMode and the progress bar, and they poll or wait
 * with bounded timeouts. PrepairUnlock stops a port's tasks and transmission and clears its
 * counters before the port is released; the Local*Tx methods check that the port exists and its Tx
 * state before delegating to nu_device_.
 */
using CommonUse.Language;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Task;
using Configuration;
using BrineTia;
using CommonUse.Forms;
using ConfigurationForm;
using TaskForm;
using System.Drawing;
using CommonUse;
using System.Threading;

namespace WelroRio
{
    partial class Controller
    {
        #region Show TrafficFlowConfigForm Dialog
        /// <summary>
        /// Shows the traffic-flow dialog modally. On OK, results are copied back in a fixed order:
        /// global traffic config, per-port overview, Tx stream (corrected and applied), DUT MAC
        /// (IPv4 only), stream counters (sent to the device), Tx stream column settings, then the
        /// optional custom counter. On Cancel, config is left untouched. In both cases the handler
        /// is detached and the dialog is disposed and cleared from traffic_config_dlg.
        /// </summary>
        public void ShowDialog_TrafficFlowConfig()
        {
            var dlg = new TaskForm.TrafficFlowConfigForm2();
            // The subscription routes dialog events to OnCommonUseEvent only while the dialog is
            // open; it is removed after ShowDialog returns.
            dlg.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
            dlg.SetBSTrafficConfig(config.global_config.bs_traffic_flow_config);

            // The same lock_ports array is reused by the overview pass after OK. A port whose Port
            // or per-port config is missing is skipped in both passes, so the dialog never holds a
            // port that config cannot take back.
            var lock_ports = nu_device_.GetMyLockPorts();
            foreach (var port_base in lock_ports)
            {
                Port port = GetPort(port_base.cid, port_base.bid, port_base.pid);
                if (port == null) continue;

                var port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                if (port_config == null) continue;

                var speed = nu_device_.GetMaxLineRate(port_base.cid, port_base.bid, port_base.pid);
                var port_property = nu_device_.GetProperty(port_base.cid, port_base.bid, port_base.pid);

                // Each port is added to the dialog before any of its per-port setters are called
                // with the same cid/bid/pid.
                dlg.AddPort(port_base.cid, port_base.bid, port_base.pid, port_base.CardType, port_base.CardName, port_base.pidName, port_base.PortTag, port_base.PortName);
                dlg.SetSpeed(port_base.cid, port_base.bid, port_base.pid, speed);// give it before PortOverView
                dlg.SetPortOverViewConfig(port_base.cid, port_base.bid, port_base.pid, port_config.PortOverView);
                dlg.SetTxStreamProperty(port_base.cid, port_base.bid, port_base.pid, port_property);
                dlg.SetTxStreamConfig(port_base.cid, port_base.bid, port_base.pid, port_config.TxStream);
                dlg.SetPortConfig(port_base.cid, port_base.bid, port_base.pid, port_config.PortConfig);

                // IPv6 is only ever switched on here, never off. A single port whose Tx stream
                // property uses IPv6 enables it for the whole dialog.
                if (port_property.TxStream.UseIPv6 && (dlg.EnableIPv6 == false))
                    dlg.EnableIPv6 = true;
            }

            // The field holds the dialog for the duration of the modal call; it is disposed and
            // set back to null once the dialog closes.
            this.traffic_config_dlg = dlg;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Passing by ref writes the dialog's values straight into the global configuration
                // field.
                dlg.GetBSTrafficConfig(ref config.global_config.bs_traffic_flow_config);

                //get overview parameters before get TxStream config due to using overview's txpower unit to modify.
                foreach (var port_base in lock_ports)
                {
                    Port port = GetPort(port_base.cid, port_base.bid, port_base.pid);
                    if (port == null) continue;

                    var port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                    if (port_config == null)
                        continue;

                    // Only the overview is read in this pass, so every port's overview is in
                    // config before the Tx stream loop below runs CorrectConfig against
                    // port_config.
                    dlg.GetPortOverViewConfig(port.cid, port.bid, port.pid, ref port_config.PortOverView);
                }

                // The streams returned by the dialog, not lock_ports, decide which ports are
                // corrected and applied. Ports with no Port or config are dropped and never reach
                // ports_current_to_apply.
                var tx_stream_config_list = dlg.GetTxStreamConfig();
                var ports_current_to_apply = new List<Port>();
                foreach (var tx_stream in tx_stream_config_list)
                {
                    Port port = GetPort(tx_stream.cid, tx_stream.bid, tx_stream.pid);
                    if (port == null) continue;

                    var port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                    if (port_config == null)
                        continue;
                    var speed = nu_device_.GetMaxLineRate(port.cid, port.bid, port.pid);
                    var port_property = nu_device_.GetProperty(port.cid, port.bid, port.pid);
                    // The stream config is corrected against the port's current max line rate,
                    // property and port config; the result of Clone is then stored, not the
                    // dialog's own object.
                    tx_stream.CorrectConfig(speed, port_property, port_config.PortConfig);
                    port_config.TxStream = tx_stream.Clone();
                    ports_current_to_apply.Add(port);

                    // A null sender broadcasts the new stream config to all forms.
                    SetConfigToAllForms(sender: null, config: port_config.TxStream);
                }

                //temporary setting
                ApplyTxStreamConfig(ports_current_to_apply.ToArray(), update_counter_vlan: true, clear_cnt: true); // the final status should be stop and send status is idle. Direct load from file will go to Stop status at last

                //Copy DUT MAC from IP Setting config if select auto found DUT MAC, only trigger it when IsEnableIPv4 are TRUE.
                if (config.global_config.bs_traffic_flow_config.enable_ipv4)
                {
                    // The same stream list is walked again so each port's DUT MAC config takes its
                    // values from that port's stream. This pass is skipped entirely when
                    // enable_ipv4 is false.
                    foreach (var tx_stream in tx_stream_config_list)
                    {
                        Port port = GetPort(tx_stream.cid, tx_stream.bid, tx_stream.pid);
                        if (port == null) continue;

                        var port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                        if (port_config == null)
                            continue;
                        port_config.GetDutMac.CopyConfigFrom(tx_stream);

                        SetConfigToAllForms(sender: null, config: port_config.GetDutMac);
                    }
                }

                // correction process, re-generate
                foreach (var scnt in dlg.GetScntConfigs())
                {
                    // Each stream-counter config from the dialog is stored as a clone, broadcast,
                    // converted and sent to the device. This happens per port, so a port missing
                    // from config keeps its old device mapping.
                    Port port = GetPort(scnt.cid, scnt.bid, scnt.pid);
                    if (port == null) continue;

                    var port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                    if (port_config == null) continue;

                    port_config.SCnt = scnt.Clone();

                    SetConfigToAllForms(sender: null, config: scnt);

                    var scnt_configs = port_config.SCnt.ToNSConfig(); //generate corresponding mapable packet format
                    // The Rx counter map is set on the device before ApplySCntConfig runs for the
                    // same port.
                    nu_device_.SetRxCntMap(port.cid, port.bid, port.pid, scnt_configs);
                    ApplySCntConfig(port.cid, port.bid, port.pid);
                }

                //update counter unit 
                config.global_config.bs_tx_stream_config.ColShow[3] = true;
                // Column flag index 3 of the global Tx stream config is forced true on every OK
                // before the config is broadcast and the Tx stream form is requested.
                SetConfigToAllForms(sender: null, config: config.global_config.bs_tx_stream_config);
                // Called for its side effects; the returned form is not used here.
                CreateForm_BsTxStreamConfig();

                // The custom counter config is copied only when config_custmon_counter is set. Its
                // form is created before the broadcast, so the broadcast happens after that form
                // exists.
                if (config.global_config.bs_traffic_flow_config.config_custmon_counter)
                {
                    var custmon_counter = dlg.GetCustomCounterConfig();
                    config.global_config.custmon_cnt_config = custmon_counter.Clone();

                    CreateForm_CustomCounter();
                    SetConfigToAllForms(sender: null, config: custmon_counter);
                }
            }
            // Removing with a new delegate instance works because delegates compare equal by
            // target and method.
            dlg.EventHandler -= new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
            // traffic_config_dlg and dlg refer to the same dialog here, so this disposes the
            // dialog just shown.
            this.traffic_config_dlg.Dispose();
            this.traffic_config_dlg = null;
        }
        #endregion Show TrafficFlowConfigForm Dialog

        #region CreateForm Function
        /// <summary>
        /// The media-type form is cached in bs_media_config_form_ and rebuilt only when the field
        /// is null or the form is disposed. Ports are filled in only at creation, so ports locked
        /// later appear only after the form has been disposed and recreated. The event with code 8
        /// is posted on every call, including cache hits.
        /// </summary>
        public Form CreateForm_BsMediaConfig()
        {
            var dlg = bs_media_config_form_;
            if ((dlg == null) || dlg.IsDisposed)
            {
                dlg = new BSMediaTypeConfigForm();
                dlg.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                this.bs_media_config_form_ = dlg;
                var _LOCK_PORTS_ = nu_device_.GetMyLockPorts();
                foreach (var port_base in _LOCK_PORTS_)
                {
                    Port port = GetPort(port_base.cid, port_base.bid, port_base.pid);
                    if (port == null) continue;
                    var port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                    if (port_config == null) continue;

                    dlg.AddPort(port_base.cid, port_base.bid, port_base.pid, port_base.CardName, port_base.pidName, port_base.PortTag, port_base.PortName);
                    var media_property = nu_device_.GetProperty(port_base.cid, port_base.bid, port_base.pid);
                    // The speed string from the device is localized through LanguageManage.L
                    // before it reaches the form.
                    var speed = LanguageManage.L(nu_device_.GetSpeedString(port_base.cid, port_base.bid, port_base.pid));
                    // Link-partner ability is looked up per port and handed to the form alongside
                    // the config, property and speed.
                    var ability = GetLinkPartnerAbility(port_base.cid, port_base.bid, port_base.pid);
                    dlg.SetConfig(port_base.cid, port_base.bid, port_base.pid, port_config.MediaType);
                    dlg.SetProperty(port_base.cid, port_base.bid, port_base.pid, media_property.Media);
                    dlg.SetSpeed(port_base.cid, port_base.bid, port_base.pid, speed);
                    dlg.SetLinkPartnerAbility(port_base.cid, port_base.bid, port_base.pid, ability);
                }
            }
            CommonUseEventArgs.PostEvent(this, EventHandler, 8, dlg, null);
            return dlg;
        }
        /// <summary>
        /// Uses the same cache-or-rebuild pattern as the media form. Each port gets its port
        /// config, its PortConfig property and its max line rate.
        /// </summary>
        public Form CreateForm_BsPortConfig()
        {
            var dlg = bs_port_config_form_;
            if ((dlg == null) || dlg.IsDisposed)
            {
                dlg = new BSPortConfigForm();
                dlg.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                this.bs_port_config_form_ = dlg;

                var _LOCK_PORTS_ = nu_device_.GetMyLockPorts();
                foreach (var port_base in _LOCK_PORTS_)
                {
                    Port port = GetPort(port_base.cid, port_base.bid, port_base.pid);
                    if (port == null) continue;
                    var port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                    if (port_config == null) continue;

                    dlg.AddPort(port_base.cid, port_base.bid, port_base.pid, port_base.CardName, port_base.pidName, port_base.PortTag, port_base.PortName);
                    var port_property = nu_device_.GetProperty(port_base.cid, port_base.bid, port_base.pid);
                    var max_line_rate = nu_device_.GetMaxLineRate(port_base.cid, port_base.bid, port_base.pid);
                    dlg.SetConfig(port_base.cid, port_base.bid, port_base.pid, port_config.PortConfig);
                    dlg.SetProperty(port_base.cid, port_base.bid, port_base.pid, port_property.PortConfig);
                    dlg.SetSpeed(port_base.cid, port_base.bid, port_base.pid, max_line_rate);
                }
            }
            CommonUseEventArgs.PostEvent(this, EventHandler, 8, dlg, null);
            return dlg;
        }
        /// <summary>
        /// Uses the same cache-or-rebuild pattern for the ARP form. Each port gets its ARP property
        /// and its ARP config.
        /// </summary>
        public Form CreateForm_BsArpConfig()
        {
            var dlg = bs_arp_config_form_;
            if ((dlg == null) || dlg.IsDisposed)
            {
                dlg = new BSArpConfigForm();
                dlg.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                this.bs_arp_config_form_ = dlg;
                var _LOCK_PORTS_ = nu_device_.GetMyLockPorts();
                foreach (var port_base in _LOCK_PORTS_)
                {
                    Port port = GetPort(port_base.cid, port_base.bid, port_base.pid);
                    if (port == null) continue;
                    var port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                    if (port_config == null) continue;

                    dlg.AddPort(port_base.cid, port_base.bid, port_base.pid, port_base.CardName, port_base.pidName, port_base.PortTag, port_base.PortName);
                    var arp_property = nu_device_.GetProperty(port_base.cid, port_base.bid, port_base.pid);
                    dlg.SetProperty(port_base.cid, port_base.bid, port_base.pid, arp_property.ARP);
                    dlg.SetConfig(port_base.cid, port_base.bid, port_base.pid, port_config.ARP);
                }
            }
            CommonUseEventArgs.PostEvent(this, EventHandler, 8, dlg, null);
            return dlg;
        }
        /// <summary>
        /// Uses the same cache-or-rebuild pattern for the stream-counter form. SetProperty receives
        /// both the SCnt and the PortConfig parts of the device property.
        /// </summary>
        public Form CreateForm_BsStreamCounterConfig()
        {
            var dlg = bs_scnt_config_form_;
            if ((dlg == null) || dlg.IsDisposed)
            {
                dlg = new BSStreamCounterConfigForm();
                dlg.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                this.bs_scnt_config_form_ = dlg;
                var _LOCK_PORTS_ = nu_device_.GetMyLockPorts();
                foreach (var port_base in _LOCK_PORTS_)
                {
                    Port port = GetPort(port_base.cid, port_base.bid, port_base.pid);
                    if (port == null) continue;
                    var port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                    if (port_config == null) continue;

                    dlg.AddPort(port_base.cid, port_base.bid, port_base.pid, port_base.CardName, port_base.pidName, port_base.PortTag, port_base.PortName);
                    var scnt_property = nu_device_.GetProperty(port_base.cid, port_base.bid, port_base.pid);
                    dlg.SetConfig(port_base.cid, port_base.bid, port_base.pid, port_config.SCnt);
                    dlg.SetProperty(port_base.cid, port_base.bid, port_base.pid, scnt_property.SCnt, scnt_property.PortConfig);
                }
            }
            CommonUseEventArgs.PostEvent(this, EventHandler, 8, dlg, null);
            return dlg;
        }
        /// <summary>
        /// Uses the same cache-or-rebuild pattern for the capture form. Each port gets its Capture
        /// config and Capture property.
        /// </summary>
        public Form CreateForm_BsCaptureConfig()
        {
            var dlg = bs_cap_config_form_;
            if ((dlg == null) || dlg.IsDisposed)
            {
                dlg = new BSCaptureConfigForm();
                dlg.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                this.bs_cap_config_form_ = dlg;
                var _LOCK_PORTS_ = nu_device_.GetMyLockPorts();
                foreach (var port_base in _LOCK_PORTS_)
                {
                    Port port = GetPort(port_base.cid, port_base.bid, port_base.pid);
                    if (port == null) continue;
                    var port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                    if (port_config == null) continue;
                    var port_property = nu_device_.GetProperty(port_base.cid, port_base.bid, port_base.pid);

                    dlg.AddPort(port_base.cid, port_base.bid, port_base.pid, port_base.CardName, port_base.pidName, port_base.PortTag, port_base.PortName);
                    dlg.SetConfig(port_base.cid, port_base.bid, port_base.pid, port_config.Capture);
                    dlg.SetProperty(port_base.cid, port_base.bid, port_base.pid, port_property.Capture);
                }
            }
            CommonUseEventArgs.PostEvent(this, EventHandler, 8, dlg, null);
            return dlg;
        }
        /// <summary>
        /// Uses the same cache-or-rebuild pattern for the loopback form. Ports whose property
        /// reports Loopback.Enable false are left out, so the form can end up with no ports at all.
        /// </summary>
        public Form CreateForm_BsLoopbackConfig()
        {
            var dlg = bs_loopback_config_form_;
            if ((dlg == null) || dlg.IsDisposed)
            {
                dlg = new BSLoopbackConfigForm();
                dlg.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                this.bs_loopback_config_form_ = dlg;
                var _LOCK_PORTS_ = nu_device_.GetMyLockPorts();
                foreach (var port_base in _LOCK_PORTS_)
                {
                    Port port = GetPort(port_base.cid, port_base.bid, port_base.pid);
                    if (port == null) continue;

                    var port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                    if (port_config == null) continue;

                    var loop_property = nu_device_.GetProperty(port_base.cid, port_base.bid, port_base.pid);

                    // The property is read before AddPort so that ports without loopback are never
                    // added.
                    if (loop_property.Loopback.Enable == false)
                        continue;

                    dlg.AddPort(port_base.cid, port_base.bid, port_base.pid, port_base.CardName, port_base.pidName, port_base.PortTag, port_base.PortName);
                    dlg.SetConfig(port_base.cid, port_base.bid, port_base.pid, port_config.Loopback);
                }
            }
            CommonUseEventArgs.PostEvent(this, EventHandler, 8, dlg, null);
            return dlg;
        }
        /// <summary>
        /// Uses the same cache-or-rebuild pattern for the oscillator clock form. Only ports whose
        /// Osc.EnableSetting is true are added.
        /// </summary>
        public Form CreateForm_OscClockSetting()
        {
            var dlg = bs_osc_clock_form_;
            if ((dlg == null) || dlg.IsDisposed)
            {
                dlg = new OSCClockConfigForm();
                dlg.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                this.bs_osc_clock_form_ = dlg;
                var _LOCK_PORTS_ = nu_device_.GetMyLockPorts();
                foreach (var port_base in _LOCK_PORTS_)
                {
                    Port port = GetPort(port_base.cid, port_base.bid, port_base.pid);
                    if (port == null) continue;
                    var port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                    if (port_config == null) continue;

                    var osc_property = nu_device_.GetProperty(port_base.cid, port_base.bid, port_base.pid);
                    if (osc_property.Osc.EnableSetting == false)
                        continue;

                    dlg.AddPort(port_base.cid, port_base.bid, port_base.pid, port_base.CardName, port_base.pidName, port_base.PortTag, port_base.PortName);
                    dlg.SetConfig(port_base.cid, port_base.bid, port_base.pid, port_config.Osc);
                }
            }
            CommonUseEventArgs.PostEvent(this, EventHandler, 8, dlg, null);
            return dlg;
        }
        #endregion CreateForm

        /// <summary>
        /// Shows the IFG converter modelessly as a single instance owned by the main form. Position
        /// is computed only when the form is created; for example, main X 100, width 800 and dialog
        /// width 400 give x = 100 + (800 - 400) / 2 = 300, using integer division.
        /// </summary>
        public void ShowDialog_IFGConverter()
        {
            if ((ifg_cal_dlg == null) || ifg_cal_dlg.IsDisposed)
            {
                this.ifg_cal_dlg = new IFGConverterForm();
                this.ifg_cal_dlg.Owner = main_form_;
                int x = this.main_form_.Location.X + (this.main_form_.Size.Width - this.ifg_cal_dlg.Width) / 2;
                int y = this.main_form_.Location.Y + (this.main_form_.Size.Height - this.ifg_cal_dlg.Height) / 2;
                // Manual start position is required, or the assigned Location would be ignored.
                this.ifg_cal_dlg.StartPosition = FormStartPosition.Manual;
                this.ifg_cal_dlg.Location = new Point(x, y);
            }
            // Focus and Show are called on both new and reused instances, which brings an already
            // open converter forward.
            ifg_cal_dlg.Focus();
            ifg_cal_dlg.Show();
        }

        /// <summary>
        /// Opens the configuration converter modally; no event handler is attached and no config is
        /// read back.
        /// </summary>
        public void ShowDialog_ConfigurationConverter()
        {
            var dlg = new ConfigurationConvertForm();
            dlg.ShowDialog();
        }

        /// <summary>
        /// Need to lock ports before calling this function
        /// </summary>
        /// <param name="ports"></param>
        /// <returns></returns>
        private CommonUse.PortBase[] FetchLockedPorts(CommonUse.PortBase[] ports)
        {
            // Keeps only the ports for which ExistPort is true, in input order; the result is
            // empty when none match.
            var lock_ports = new List<CommonUse.PortBase>();
            foreach (var p in ports)
            {
                if (ExistPort(p.cid, p.bid, p.pid))
                    lock_ports.Add(p);
            }
            return lock_ports.ToArray();
        }

        /// <summary>
        /// Keeps ports that exist in the controller and whose device Tx state equals tx_state.
        /// Non-existent ports are skipped before the device is queried.
        /// </summary>
        private CommonUse.PortBase[] FetchLockedTxStatePorts(CommonUse.PortBase[] ports, NuDevice.Port.TxState tx_state)
        {
            var filter_ports = new List<CommonUse.PortBase>();
            foreach (var port in ports)
            {
                if (ExistPort(port.cid, port.bid, port.pid) == false)
                    continue;

                var this_state = nu_device_.GetTxState(port.cid, port.bid, port.pid);
                if (this_state == tx_state)
                    filter_ports.Add(port);
            }
            return filter_ports.ToArray();
        }

        /// <summary>
        /// Stops one port's activities in this order: capture, DHCPv4 server and client, DHCPv6
        /// server and client, IPv4 and IPv6 ping, then DUT MAC lookup. Each task is stopped only if
        /// its object is non-null and reports Running for this port. After that come the low-rate
        /// Tx entries and main Tx, and finally the counters are cleared.
        /// </summary>
        private void PrepairUnlock(ushort cid, byte bid, byte pid)
        {
            if (GetCapState(cid, bid, pid) == NuDevice.Port.CapState.Capturing)
            {
                // Capture is stopped only when the device reports Capturing and capture_task
                // exists.
                if (capture_task != null)
                    capture_task.StopCapOnly(new PortBase[] { new PortBase(cid, bid, pid) });
            }
            if ((dhcpv4_server_task != null) && (dhcpv4_server_task.GetState(cid, bid, pid) == Dhcpv4ServerTask.State.Running))
                dhcpv4_server_task.Stop(cid, bid, pid);
            if ((dhcpv4_client_task != null) && (dhcpv4_client_task.GetState(cid, bid, pid) == Dhcpv4ClientTask.State.Running))
                dhcpv4_client_task.Stop(cid, bid, pid);

            if ((dhcpv6_server_task != null) && (dhcpv6_server_task.GetState(cid, bid, pid) == Dhcpv6ServerTask.State.Running))
                dhcpv6_server_task.Stop(cid, bid, pid);
            if ((dhcpv6_client_task != null) && (dhcpv6_client_task.GetState(cid, bid, pid) == Dhcpv6ClientTask.State.Running))
                dhcpv6_client_task.Stop(cid, bid, pid);

            if ((ping_ipv4_task != null) && (ping_ipv4_task.GetState(cid, bid, pid) == PingIPv4Task.State.Running))
                ping_ipv4_task.Stop(cid, bid, pid);
            if ((ping_ipv6_task != null) && (ping_ipv6_task.GetState(cid, bid, pid) == PingIPv6Task.State.Running))
                ping_ipv6_task.Stop(cid, bid, pid);
            if ((get_dut_mac_task != null) && (get_dut_mac_task.GetState(cid, bid, pid) == GetDutMacTask.State.Running))
                get_dut_mac_task.Stop(cid, bid, pid);
            var prop = nu_device_.GetProperty(cid, bid, pid);
            // Indices 0 to MaxEntryNumber-1 whose low-rate Tx state is Tx are gathered into one
            // stop command. For example, with 4 entries and entries 1 and 3 transmitting, ids is
            // [1, 3]. No command is sent when ids is empty.
            if (nu_device_.IsLrpgEnable(cid, bid, pid))
            {
                var ids = new List<int>();
                for (int i = 0; i < prop.Lrpg.MaxEntryNumber; i++)
                {
                    if (nu_device_.GetLrpgTxState(cid, bid, pid, i) == NuDevice.Port.LrpgTxState.Tx)
                        ids.Add(i);
                }
                if (ids.Count > 0)
                {
                    Port port = GetPort(cid, bid, pid);
                    // The port's LowRateTx config builds the control config for just the collected
                    // ids.
                    var lrpg_stop_tx = config.GetPerPortConfig(port.cid, port.bid, port.pid).LowRateTx.ToNSConfig_Ctrl(ids.ToArray());
                    nu_device_.StopLrpgTx(cid, bid, pid, lrpg_stop_tx);
                }
            }
            // Main Tx is stopped only when the device state is Tx; a paused port is left as is
            // before the counters are cleared.
            if (nu_device_.GetTxState(cid, bid, pid) == NuDevice.Port.TxState.Tx)
                nu_device_.LocalStopTx(cid, bid, pid);
            nu_device_.ClearMainCounter(cid, bid, pid);       //for prevent resume will continue accumulate counters, so clean counter after stop
            nu_device_.ClearStreamCounter(cid, bid, pid);

            return;
        }

        /// <summary>
        /// Applies the single-port PrepairUnlock to each port in array order.
        /// </summary>
        private void PrepairUnlock(CommonUse.PortBase[] ports)
        {
            foreach (var port in ports)
            {
                PrepairUnlock(port.cid, port.bid, port.pid);
            }
        }

        /// <summary>
        /// Requests the locks, then polls once per second until every requested port reports locked
        /// or the timeout passes. Ports the device reports in Lock state are added to the
        /// controller, and any of them not locked by this client are removed again. Without
        /// LoadLastConfiguration, the ports are also dropped from the traffic-flow config. Returns
        /// at once for a null or empty array.
        /// </summary>
        private void LockPorts(CommonUse.PortBase[] ports)
        {
            if (ports == null || ports.Length == 0)
                return;
            ShowProgressBar(LanguageManage.L("Reserve Port Starting") + " ...", CommonUse.Forms.ProgressBar.ShowMode.ProgressBar, false, false);
            nu_device_.LockPorts(ports);
            nu_device_.CommandMode = true;
            // The timeout is 1000 ms per registered sub-port with a 6000 ms floor: 4 sub-ports
            // give 4000, raised to 6000, while 10 give 10000.
            var LOCK_MILLISECONDS = nu_device_.GetRegistedSubPortsNumber() * 1000; // 1 seconds per port
            if (LOCK_MILLISECONDS < 6000) LOCK_MILLISECONDS = 6000; //min time is 6 seconds
            var to_be_lock_ports = new List<PortBase>();
            to_be_lock_ports.AddRange(ports);
            var now = DateTime.Now;
            int i;
            while ((DateTime.Now - now).TotalMilliseconds <= LOCK_MILLISECONDS)
            {
                for (i = 0; i < to_be_lock_ports.Count; i++)
                {
                    var port = to_be_lock_ports[i];
                    if (nu_device_.IsPortLocked(port.cid, port.bid, port.pid))
                    {
                        if (nu_device_.IsDemoMode)
                            CommonUse.SysFunction.Delay(50 * 2);
                        
                        ShowProgressBar(LanguageManage.L("Reserve Port") + ": " + LanguageManage.L(port.PortName), CommonUse.Forms.ProgressBar.ShowMode.ProgressBar, false, false);
                        // Decrementing i before removing keeps the loop on the element that shifts
                        // into the vacated slot, so no port is skipped.
                        i--;
                        to_be_lock_ports.Remove(port);
                    }
                }
                // The loop ends early once every requested port reports locked; otherwise it waits
                // a second and checks the remaining ports again.
                if (to_be_lock_ports.Count == 0)
                    break;
                if (nu_device_.IsDemoMode)
                    CommonUse.SysFunction.Delay(1000);
                else
                {
                    CommonUse.SysFunction.Delay(1000);
                }
            }

            // This set includes ports locked by anyone, so the next loop registers them all first
            // and the loop after removes those whose lock is not this client's.
            var got_lock_ports = nu_device_.FetchPortsbyLockState(ports, NuDevice.Port.PortLockStatus.Lock);

            foreach (var p in got_lock_ports)
            {
                ShowProgressBar(LanguageManage.L("Load Configurations") + ": " + LanguageManage.L(p.PortName), CommonUse.Forms.ProgressBar.ShowMode.ProgressBar, false, false);
                AddPort(p.cid, p.bid, p.pid);
                SetLockStatusToAllForms(p.cid, p.bid, p.pid);
            }

            foreach (var p in got_lock_ports) //release ports which I didn't get lock
            {
                if (nu_device_.IsPortMyLock(p.cid, p.bid, p.pid) == false)
                {
                    DelPort(p.cid, p.bid, p.pid);
                    SetLockStatusToAllForms(p.cid, p.bid, p.pid);
                }
            }

            // When the last configuration is not loaded, each newly locked port's uid is removed
            // from the traffic-flow config, and the updated config is broadcast once.
            if (!LoadLastConfiguration)
            {
                foreach (var p in got_lock_ports)
                {
                    config.global_config.bs_traffic_flow_config.RemovePort(p.uid);
                }

                SetConfigToAllForms(sender: null, config: config.global_config.bs_traffic_flow_config);
            }


            // CommandMode is switched off only after all locking and config work is done.
            nu_device_.CommandMode = false;
            HideProgressBar();
        }

        /// <summary>
        /// Releases each port that still has a Port object: stops its activity through
        /// PrepairUnlock, then unlocks it. After each unlock it waits, 600 ms in demo mode;
        /// otherwise it polls the device command queue. A final 1000 ms delay follows the loop, and
        /// the progress bar is hidden before CommandMode is cleared.
        /// </summary>
        private void UnLockPorts(CommonUse.PortBase[] ports)
        {
            if (ports == null || ports.Length == 0)
                return;
            ShowProgressBar(LanguageManage.L("Release Port Starting") + " ...", CommonUse.Forms.ProgressBar.ShowMode.ProgressBar, false, false);
            nu_device_.CommandMode = true;
            foreach (var p in ports)
            {
                var port = GetPort(p.cid, p.bid, p.pid);
                if (port == null)
                    continue;
                ShowProgressBar(LanguageManage.L("Release Port") + ": " + LanguageManage.L(p.PortName), CommonUse.Forms.ProgressBar.ShowMode.ProgressBar, false, false);
                PrepairUnlock(p.cid, p.bid, p.pid);
                nu_device_.UnLockPort(p.cid, p.bid, p.pid);

                var delay = 0;
                if (nu_device_.IsDemoMode)
                {
                    delay = 600;
                    CommonUse.SysFunction.Delay(delay);
                }
                else
                {
                    // The wait budget is 200 ms per port in the batch, capped at 2000. With 3
                    // ports that is 600 ms, up to 3 polls; with 15 ports it is 3000, capped to
                    // 2000, up to 10 polls. The loop exits as soon as no commands are waiting.
                    delay = ports.Length * 200;
                    delay = Math.Min(2000, delay); // max wait time is 2 second
                    for (; delay > 0; delay -= 200)
                    {
                        if (nu_device_.CmdNumberWaitingToBeSend() == 0)
                            break;
                        else
                            CommonUse.SysFunction.Delay(200);
                    }                    
                }
            }

            CommonUse.SysFunction.Delay(1000);
            HideProgressBar();
            nu_device_.CommandMode = false;
        }

        /// <summary>
        /// Sends one force-unlock for all ports, waits, then refreshes the lock status shown in the
        /// forms. PrepairUnlock, DelPort and CommandMode are not used here.
        /// </summary>
        private void ForceUnLockPorts(CommonUse.PortBase[] ports)
        {
            if (ports == null || ports.Length == 0)
                return;
            ShowProgressBar(LanguageManage.L("Force Module to Release") + " ...", CommonUse.Forms.ProgressBar.ShowMode.ProgressBar, false, false);
            nu_device_.ForceUnlockPorts(ports);
            // The wait is 150 ms per port, capped at 8000. For example, 20 ports wait 3000 ms,
            // while 60 ports would need 9000 and wait 8000.
            int delay = ports.Length * 150; // To prevent module freeze caused by bus-lock or large CPU-loading, wait module done its job
            if (delay > 8000) delay = 8000; //max wait time = 8 seconds
            CommonUse.SysFunction.Delay(delay);
            foreach (var p in ports)
            {
                SetLockStatusToAllForms(p.cid, p.bid, p.pid);
            }
            HideProgressBar();
        }

        #region Local TX/Stop

        /// <summary>
        /// Returns false when the port is not in the controller, when it is already transmitting
        /// (unless always_send), when a task on it is not idle, or when no stream is selected. A
        /// paused port is resumed instead of restarted. Otherwise the start config is built with
        /// tx_right_now and sent to the device.
        /// </summary>
        public bool LocalStartTx(ushort cid, byte bid, byte pid, bool tx_right_now = true, bool always_send = false)
        {
            if (!ExistPort(cid, bid, pid))
                return false;

            if (!always_send)
            {
                if (nu_device_.GetTxState(cid, bid, pid) == NuDevice.Port.TxState.Tx)
                    return false;
            }
            var port = GetPort(cid, bid, pid);
            // CheckAllTaskState returning false means some task on this port is busy, and Tx is
            // refused.
            var is_task_idle = CheckAllTaskState(new Port[] { port });
            if (is_task_idle == false)
                return false;

            var port_config = config.GetPerPortConfig(cid, bid, pid);
            var port_property = nu_device_.GetProperty(cid, bid, pid);
            if (port_config.TxStream.SelectedStreamCount == 0)
                return false;
            // The resume path ignores tx_right_now because no new start config is built.
            if (nu_device_.GetTxState(cid, bid, pid) == NuDevice.Port.TxState.Pause)
            {
                return LocalResumeTx(cid, bid, pid);
            }
            var tx_start = port_config.TxStream.ToNSConfig_StartTx(tx_right_now);
            return nu_device_.LocalStartTx(cid, bid, pid, tx_start);
        }
        /// <summary>
        /// Returns false for a missing port or one already in Stop; a paused port is still sent a
        /// stop.
        /// </summary>
        public bool LocalStopTx(ushort cid, byte bid, byte pid)
        {
            if (!ExistPort(cid, bid, pid))
                return false;

            if (nu_device_.GetTxState(cid, bid, pid) == NuDevice.Port.TxState.Stop)
                return false;
            return nu_device_.LocalStopTx(cid, bid, pid);
        }
        /// <summary>
        /// Only the Pause state is filtered out, so a port in Stop still has the pause request sent
        /// to the device.
        /// </summary>
        public bool LocalPauseTx(ushort cid, byte bid, byte pid)
        {
            if (!ExistPort(cid, bid, pid))
                return false;

            if (nu_device_.GetTxState(cid, bid, pid) == NuDevice.Port.TxState.Pause)
                return false;
            return nu_device_.LocalPauseTx(cid, bid, pid);
        }
        /// <summary>
        /// Resume is sent only when the device reports Pause; every other state returns false.
        /// </summary>
        public bool LocalResumeTx(ushort cid, byte bid, byte pid)
        {
            if (!ExistPort(cid, bid, pid))
                return false;

            if (nu_device_.GetTxState(cid, bid, pid) != NuDevice.Port.TxState.Pause)
                return false;
            return nu_device_.LocalResumeTx(cid, bid, pid);
        }

        /// <summary>
        /// Starts the stopped ports and resumes the paused ones among the given ports, inside one
        /// CommandMode section. The task check covers only the stopped ports, so paused ports
        /// resume regardless of task state. The result is false if either device call fails, or if
        /// the stopped ports have a busy task.
        /// </summary>
        public bool LocalStartTx(PortBase[] ports)
        {
            if (ports == null) return false;
            if (ports.Length == 0) return false;
            bool result = true;

            var not_tx_ports = nu_device_.FetchPortsbyTxState(ports, NuDevice.Port.TxState.Stop);
            var pause_ports = nu_device_.FetchPortsbyTxState(ports, NuDevice.Port.TxState.Pause);

            var is_task_idle = CheckAllTaskState(not_tx_ports);
            if (is_task_idle == false)
                return false;

            nu_device_.CommandMode = true;
            var now_send_ports = new List<PortBase>();
            var now_send_configs = new List<BrineTia.RMModule_STARTTXPKT_T>();
            //local start tx
            if (not_tx_ports != null)
            {
                //to prevent someone return a new list has same ports to not_tx_ports again... tricky...
                List<CommonUse.PortBase> _not_tx_ports = new List<CommonUse.PortBase>() ;
                _not_tx_ports.AddRange(not_tx_ports) ;
          
                // Drops ports with no per-port config, no TxStream or no selected stream before
                // any start config is built.
                _not_tx_ports.RemoveAll((n) => {
                    var n_config = this.config.GetPerPortConfig(n.cid, n.bid, n.pid);
                    return (n_config == null) || (n_config.TxStream == null) || (n_config.TxStream.SelectedStreamCount == 0);
                }) ; 
                not_tx_ports = _not_tx_ports.ToArray();

                foreach (var p in not_tx_ports)
                {
                    // The state is read again per port, so a port that left Stop since the fetch
                    // is skipped.
                    if (nu_device_.GetTxState(p.cid, p.bid, p.pid) != NuDevice.Port.TxState.Stop)
                        continue;
                    var zen_port = GetPort(p.cid, p.bid, p.pid);
                    if (zen_port == null) continue;
                    var port_config = config.GetPerPortConfig(zen_port.cid, zen_port.bid, zen_port.pid);
                    if (port_config == null) continue;
                    if (port_config.TxStream == null) continue;
                    if (port_config.TxStream.SelectedStreamCount == 0) continue;

                    // Batch start always asks for immediate transmission.
                    var tx_start = port_config.TxStream.ToNSConfig_StartTx(true);

                    now_send_ports.Add(zen_port);
                    now_send_configs.Add(tx_start);
                }
            }

            // Called even when no port qualified; the device call then receives empty arrays.
            if (nu_device_.LocalStartTx(now_send_ports.ToArray(), now_send_configs.ToArray()) == false)
                result = false;

            //local resume tx
            if (nu_device_.LocalResumeTx(pause_ports) == false)
                result = false;

            nu_device_.CommandMode = false;
            return result;
        }
        /// <summary>
        /// FetchPorts_NotStop takes ports in Tx and in Pause, so both kinds are stopped in one
        /// device call.
        /// </summary>
        public bool LocalStopTx(PortBase[] ports)
        {
            if (ports == null) return false;
            if (ports.Length == 0) return false;
            nu_device_.CommandMode = true;

            var not_stop_ports = nu_device_.FetchPorts_NotStop(ports);
            var result = nu_device_.LocalStopTx(not_stop_ports);

            nu_device_.CommandMode = false;
            return result;
        }
        /// <summary>
        /// Only ports currently in Tx are paused; the others are filtered out before the device
        /// call.
        /// </summary>
        public bool LocalPauseTx(PortBase[] ports)
        {
            if (ports == null) return false;
            if (ports.Length == 0) return false;
            nu_device_.CommandMode = true;

            var in_Txs = nu_device_.FetchPortsbyTxState(ports, NuDevice.Port.TxState.Tx);
            var result = nu_device_.LocalPauseTx(in_Txs);

            nu_device_.CommandMode = false;
            return result;
        }
        /// <summary>
        /// Only ports currently in Pause are resumed; the result is whatever the device call
        /// returns.
        /// </summary>
        public bool LocalResumeTx(PortBase[] ports)
        {
            if (ports == null) return false;
            if (ports.Length == 0) return false;
            nu_device_.CommandMode = true;

            var in_pauses = nu_device_.FetchPortsbyTxState(ports, NuDevice.Port.TxState.Pause);
            var result = nu_device_.LocalResumeTx(in_pauses);

            nu_device_.CommandMode = false;
            return result;
        }

        #endregion Local TX

    }


}
