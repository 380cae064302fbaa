/*
 * Keeps the open configuration windows in step with each other and with the device when a setting
 * changes, and resets the whole system to defaults. SetConfigToAllForms checks the runtime type of
 * a changed configuration object and pushes it to every live window that shows that kind of
 * setting, skipping the window type that raised the change. For port and stream-counter settings
 * it first rewrites the stored per-port configuration, so that windows receive the derived values.
 * CreatChassisDictionary rebuilds chassis_ from the chassis IDs the device reports.
 * LoadDefaultConfiguration runs its safety checks and asks for confirmation, then resets every
 * port and the global configuration and applies the result.
 */
using System.Collections.Generic;
using System.Linq;
using Configuration;
using ConfigurationForm;
using CounterForm;
using TaskForm;
using BrineTia;
using Task;

namespace WelroRio
{
    partial class Controller
    {
        /// <summary>
        /// Every branch is a separate if, not an else-if, so an object that passes more than one
        /// type test runs each matching branch in order, and an object of an untested type changes
        /// nothing. except_form is compared by type, so every window of that class is skipped, not
        /// just one instance. Each target is touched only when its field is non-null and not
        /// disposed, so closed windows are passed over without error.
        /// </summary>
        private void SetConfigToAllForms(object except_form, object cfg)   //呼叫forms同時設定config物件, except_form代表不要改變的視窗
        {
            // Tx stream settings reach both controller-wide windows and the per-port windows held
            // on the matching Port object.
            if (cfg is TxStreamConfig)
            {
                TxStreamConfig _cfg = cfg as TxStreamConfig;
                // The per-port windows used below come from this Port, found from the config's
                // cid/bid/pid.
                Port port = GetPort(_cfg.cid, _cfg.bid, _cfg.pid);
                if (!(except_form is BSTxStreamConfigForm) &&
                    bs_tx_stream_config_form_ != null &&
                    !bs_tx_stream_config_form_.IsDisposed)
                    bs_tx_stream_config_form_.SetConfig(_cfg.cid, _cfg.bid, _cfg.pid, _cfg);

                if (!(except_form is TxStreamConfigForm) &&
                    port.tx_stream_config_form_ != null &&
                    !port.tx_stream_config_form_.IsDisposed)
                    port.tx_stream_config_form_.SetConfig(_cfg);

                if (!(except_form is PerPortTxSCntForm) &&
                    port.tx_scnt_form_ != null &&
                    !port.tx_scnt_form_.IsDisposed)
                    port.tx_scnt_form_.SetTxStreamConfig(_cfg);

                if (!(except_form is SCSummaryForm) &&
                    scnt_summary_form_ != null &&
                    !scnt_summary_form_.IsDisposed)
                    scnt_summary_form_.SetTxStreamConfig(_cfg.cid, _cfg.bid, _cfg.pid, _cfg);

                if (!(except_form is TxSCntForm) &&
                    tx_scnt_form_ != null &&
                    !tx_scnt_form_.IsDisposed)
                    tx_scnt_form_.SetTxStreamConfig(_cfg.cid, _cfg.bid, _cfg.pid, _cfg);

                if (!(except_form is CustomCounterForm) &&
                    custom_counter_form != null &&
                    !custom_counter_form.IsDisposed)
                    custom_counter_form.SetTxStreamConfig(_cfg.cid, _cfg.bid, _cfg.pid, _cfg);
            }

            // This type updates only bs_tx_stream_config_form_, through its own setter.
            if (cfg is BSTxStreamConfig)
            {
                BSTxStreamConfig _cfg = cfg as BSTxStreamConfig;

                if (!(except_form is BSTxStreamConfigForm) &&
                    bs_tx_stream_config_form_ != null &&
                    !bs_tx_stream_config_form_.IsDisposed)
                    bs_tx_stream_config_form_.SetBSTxStreamConfig(_cfg);
            }

            // Port overview settings go to the same tx stream window, keyed by chassis, board and
            // port IDs.
            if (cfg is TrafficFlowPortOverViewConfig)
            {
                TrafficFlowPortOverViewConfig _cfg = cfg as TrafficFlowPortOverViewConfig;
                Port port = GetPort(_cfg.cid, _cfg.bid, _cfg.pid);

                if (!(except_form is BSTxStreamConfigForm) &&
                    bs_tx_stream_config_form_ != null &&
                    !bs_tx_stream_config_form_.IsDisposed)
                    bs_tx_stream_config_form_.SetPortOverviewConfig(_cfg.cid, _cfg.bid, _cfg.pid, _cfg);
            }

            if (cfg is BSTrafficFlowConfig)
            {
                BSTrafficFlowConfig _cfg = cfg as BSTrafficFlowConfig;

                if (!(except_form is BSTxStreamConfigForm) &&
                    bs_tx_stream_config_form_ != null &&
                    !bs_tx_stream_config_form_.IsDisposed)
                    bs_tx_stream_config_form_.SetTrafficFlowConfig(_cfg);
            }
            
            // Media type settings go to bs_media_config_form_ only.
            if (cfg is MediaTypeConfig)
            {
                MediaTypeConfig _cfg = cfg as MediaTypeConfig;
                Port port = GetPort(_cfg.cid, _cfg.bid, _cfg.pid);

                if (!(except_form is BSMediaTypeConfigForm) &&
                    bs_media_config_form_ != null &&
                    !bs_media_config_form_.IsDisposed)
                    bs_media_config_form_.SetConfig(_cfg.cid,_cfg.bid,_cfg.pid,_cfg); 
            }
            
            // A port configuration change also rewrites stored per-port state before any window is
            // refreshed, so counter and stream windows show values derived from the new port
            // settings.
            if (cfg is PortConfig)
            {
                PortConfig _cfg = cfg as PortConfig;
                Port port = GetPort(_cfg.cid, _cfg.bid, _cfg.pid);
                PortProperty pp = nu_device_.GetProperty(_cfg.cid, _cfg.bid, _cfg.pid);
                // cfg_p is the per-port entry held in config, so the writes below change the
                // stored configuration and not a copy.
                PerPortConfig cfg_p = config.GetPerPortConfig(_cfg.cid, _cfg.bid, _cfg.pid);
                // Converts the new port settings into cfg_p.SCnt through ref. This must run before
                // the calls below that pass cfg_p.SCnt to the stream-counter windows, or they
                // would show the old counter settings.
                _cfg.TansferToScntConfig(ref cfg_p.SCnt);
                uint max_rate = nu_device_.GetMaxLineRate(port.cid, port.bid, port.pid);
                // Recalculates this port's tx streams against its maximum line rate, device
                // property and new port config, so the stream settings follow the changed port.
                // This is skipped when either lookup returned null.
                if ((port != null) && (cfg_p != null))
                    cfg_p.TxStream.ReCalStream(max_rate, pp, _cfg);

                // The port config window gets the incoming object, while the three counter windows
                // that follow get the derived cfg_p.SCnt.
                if (!(except_form is BSPortConfigForm) &&
                    bs_port_config_form_ != null &&
                    !bs_port_config_form_.IsDisposed)
                    bs_port_config_form_.SetConfig(_cfg.cid, _cfg.bid, _cfg.pid, _cfg);

                if (!(except_form is BSStreamCounterConfigForm) &&
                    bs_scnt_config_form_ != null &&
                    !bs_scnt_config_form_.IsDisposed)
                    bs_scnt_config_form_.SetConfig(_cfg.cid, _cfg.bid, _cfg.pid, cfg_p.SCnt);

                if (!(except_form is PerPortRxSCntForm) &&
                        port.rx_scnt_form_ != null &&
                        !port.rx_scnt_form_.IsDisposed)
                    port.rx_scnt_form_.SetScntConfig(cfg_p.SCnt);

                if (!(except_form is RxSCntForm) &&
                    rx_scnt_form_ != null &&
                    !rx_scnt_form_.IsDisposed)
                    rx_scnt_form_.SetScntConfig(_cfg.cid, _cfg.bid, _cfg.pid,cfg_p.SCnt);

                if (!(except_form is AddBSTxStreamForm) &&
                    bs_tx_stream_config_form_ != null &&
                    !bs_tx_stream_config_form_.IsDisposed)
                    bs_tx_stream_config_form_.SetPortConfig(_cfg.cid, _cfg.bid, _cfg.pid, _cfg);

                // The per-port tx stream window needs both the device property and the new port
                // config to refresh its port-dependent fields.
                if (!(except_form is TxStreamConfigForm) &&
                    port.tx_stream_config_form_ != null &&
                    !port.tx_stream_config_form_.IsDisposed)
                    port.tx_stream_config_form_.SetPortConfig(pp, _cfg);
            }
            if (cfg is CaptureConfig)
            {
                CaptureConfig _cfg = cfg as CaptureConfig;
                Port port = GetPort(_cfg.cid, _cfg.bid, _cfg.pid);

                if (!(except_form is BSCaptureConfigForm) &&
                    bs_cap_config_form_ != null &&
                    !bs_cap_config_form_.IsDisposed)
                    bs_cap_config_form_.SetConfig(_cfg.cid, _cfg.bid, _cfg.pid, _cfg);
            }
            // This branch is the reverse of the PortConfig branch: counter settings are folded
            // back into the stored port configuration.
            if (cfg is SCntConfig)
            {
                SCntConfig _cfg = cfg as SCntConfig;
                Port port = GetPort(_cfg.cid, _cfg.bid, _cfg.pid);
                PortProperty pp = nu_device_.GetProperty(_cfg.cid, _cfg.bid, _cfg.pid);
                PerPortConfig cfg_p = config.GetPerPortConfig(_cfg.cid, _cfg.bid, _cfg.pid);
                // Builds cfg_p.PortConfig from the counter config, with the device-side
                // pp.PortConfig as the second input. It must come before the next call, which
                // sends cfg_p.PortConfig to the port config window.
                _cfg.TansferToPortConfig(ref cfg_p.PortConfig, pp.PortConfig);

                if (!(except_form is BSPortConfigForm) &&
                    bs_port_config_form_ != null &&
                    !bs_port_config_form_.IsDisposed)
                    bs_port_config_form_.SetConfig(_cfg.cid, _cfg.bid, _cfg.pid, cfg_p.PortConfig);

                // Unlike the port window, the counter, summary and custom counter windows receive
                // the incoming counter object itself.
                if (!(except_form is BSStreamCounterConfigForm) &&
                    bs_scnt_config_form_ != null &&
                    !bs_scnt_config_form_.IsDisposed)
                    bs_scnt_config_form_.SetConfig(_cfg.cid, _cfg.bid, _cfg.pid, _cfg);

                if (!(except_form is SCSummaryForm) &&
                    scnt_summary_form_ != null &&
                    !scnt_summary_form_.IsDisposed)
                    scnt_summary_form_.SetRxScConfig(_cfg.cid, _cfg.bid, _cfg.pid, _cfg);

                if (!(except_form is PerPortRxSCntForm) &&
                    port.rx_scnt_form_ != null &&
                    !port.rx_scnt_form_.IsDisposed)
                    port.rx_scnt_form_.SetScntConfig(_cfg);

                if (!(except_form is RxSCntForm) &&
                    rx_scnt_form_ != null &&
                    !rx_scnt_form_.IsDisposed)
                    rx_scnt_form_.SetScntConfig(_cfg.cid, _cfg.bid, _cfg.pid, _cfg);

                if (!(except_form is CustomCounterForm) &&
                    custom_counter_form != null &&
                    !custom_counter_form.IsDisposed)
                    custom_counter_form.SetRxScConfig(_cfg.cid, _cfg.bid, _cfg.pid, _cfg);
            }
            // Tx stream-counter settings go only to the per-port and controller-wide tx counter
            // windows.
            if (cfg is TxScntConfig)
            {
                TxScntConfig _cfg = cfg as TxScntConfig;
                Port port = GetPort(_cfg.cid, _cfg.bid, _cfg.pid);

                if (!(except_form is PerPortTxSCntForm) &&
                    port.tx_scnt_form_ != null &&
                    !port.tx_scnt_form_.IsDisposed)
                    port.tx_scnt_form_.SetTxScntConfig(_cfg);

                if (!(except_form is TxSCntForm) &&
                    tx_scnt_form_ != null &&
                    !tx_scnt_form_.IsDisposed)
                    tx_scnt_form_.SetTxScntConfig(_cfg.cid, _cfg.bid, _cfg.pid, _cfg);
            }
            // General rx counter settings use their own setters on the same two rx counter windows
            // that the XTAG branch below updates.
            if (cfg is RxScntConfig_General)
            {
                RxScntConfig_General _cfg = cfg as RxScntConfig_General;
                Port port = GetPort(_cfg.cid, _cfg.bid, _cfg.pid);

                if (!(except_form is PerPortRxSCntForm) &&
                    port.rx_scnt_form_ != null &&
                    !port.rx_scnt_form_.IsDisposed)
                    port.rx_scnt_form_.SetRxScntConfig_General(_cfg);

                if (!(except_form is RxSCntForm) &&
                    rx_scnt_form_ != null &&
                    !rx_scnt_form_.IsDisposed)
                    rx_scnt_form_.SetRxScntConfig_General(_cfg.cid, _cfg.bid, _cfg.pid, _cfg);
            }
            if (cfg is RxScntConfig_XTAG)
            {
                RxScntConfig_XTAG _cfg = cfg as RxScntConfig_XTAG;
                Port port = GetPort(_cfg.cid, _cfg.bid, _cfg.pid);

                if (!(except_form is PerPortRxSCntForm) &&
                    port.rx_scnt_form_ != null &&
                    !port.rx_scnt_form_.IsDisposed)
                    port.rx_scnt_form_.SetRxScntConfig_XTAG(_cfg);

                if (!(except_form is RxSCntForm) &&
                    rx_scnt_form_ != null &&
                    !rx_scnt_form_.IsDisposed)
                    rx_scnt_form_.SetRxScntConfig_XTAG(_cfg.cid, _cfg.bid, _cfg.pid, _cfg);
            }
            // Summary counter settings update only the summary window.
            if (cfg is SummaryScntConfig)
            {
                SummaryScntConfig _cfg = cfg as SummaryScntConfig;

                if (!(except_form is SCSummaryForm) &&
                    scnt_summary_form_ != null &&
                    !scnt_summary_form_.IsDisposed)
                    scnt_summary_form_.SetSummaryConfig(_cfg);
            }

            // From here on, most per-feature types map to exactly one window. Several of them pass
            // the IDs read back from the resolved Port instead of the config's own IDs.
            if (cfg is LoopbackConfig)
            {
                LoopbackConfig _cfg = cfg as LoopbackConfig;
                Port port = GetPort(_cfg.cid, _cfg.bid, _cfg.pid);
                if (!(except_form is BSLoopbackConfigForm) && 
                    bs_loopback_config_form_ != null &&
                    !bs_loopback_config_form_.IsDisposed)
                    bs_loopback_config_form_.SetConfig(port.cid, port.bid, port.pid, _cfg);
            }
            // The clock config uses OSCClockConfigForm as its skip type and bs_osc_clock_form_ as
            // its target.
            if (cfg is OSCClockConfig)
            {
                OSCClockConfig _cfg = cfg as OSCClockConfig;
                Port port = GetPort(_cfg.cid, _cfg.bid, _cfg.pid);
                if (!(except_form is OSCClockConfigForm) &&
                    bs_osc_clock_form_ != null &&
                    !bs_osc_clock_form_.IsDisposed)
                    bs_osc_clock_form_.SetConfig(port.cid, port.bid, port.pid, _cfg);
            }
            // ARP settings update only the ARP window.
            if (cfg is ArpConfig)
            {
                ArpConfig _cfg = cfg as ArpConfig;
                Port port = GetPort(_cfg.cid, _cfg.bid, _cfg.pid);
                PerPortConfig cfg_p = config.GetPerPortConfig(_cfg.cid, _cfg.bid, _cfg.pid);
                if (!(except_form is BSArpConfigForm) &&
                    bs_arp_config_form_ != null &&
                    !bs_arp_config_form_.IsDisposed)
                    bs_arp_config_form_.SetConfig(_cfg.cid, _cfg.bid, _cfg.pid, _cfg);
            }
            // The ping and DHCP branches that follow share one pattern: look up the port, then
            // refresh the one matching window unless it is the sender.
            if (cfg is PingIPv4Config)
            {
                PingIPv4Config _cfg = cfg as PingIPv4Config;
                Port port = GetPort(_cfg.cid, _cfg.bid, _cfg.pid);
                if (!(except_form is PingIPv4Form) && 
                    ping_ipv4_form_ != null &&
                    !ping_ipv4_form_.IsDisposed)
                    ping_ipv4_form_.SetConfig(port.cid, port.bid, port.pid, _cfg);
            }
            if (cfg is PingIPv6Config)
            {
                PingIPv6Config _cfg = cfg as PingIPv6Config;
                Port port = GetPort(_cfg.cid, _cfg.bid, _cfg.pid);
                if (!(except_form is PingIPv6Form) && 
                    ping_ipv6_form_ != null &&
                    !ping_ipv6_form_.IsDisposed)
                    ping_ipv6_form_.SetConfig(port.cid, port.bid, port.pid, _cfg);
            }
            if (cfg is Dhcpv4ServerConfig)
            {
                Dhcpv4ServerConfig _cfg = cfg as Dhcpv4ServerConfig;
                Port port = GetPort(_cfg.cid, _cfg.bid, _cfg.pid);
                if (!(except_form is Dhcpv4ServerForm) && 
                    dhcpv4_server_form_ != null &&
                    !dhcpv4_server_form_.IsDisposed)
                    dhcpv4_server_form_.SetConfig(port.cid, port.bid, port.pid, _cfg);
            }
            if (cfg is Dhcpv6ServerConfig)
            {
                Dhcpv6ServerConfig _cfg = cfg as Dhcpv6ServerConfig;
                Port port = GetPort(_cfg.cid, _cfg.bid, _cfg.pid);
                if (!(except_form is Dhcpv6ServerForm) &&
                    dhcpv6_server_form_ != null &&
                    !dhcpv6_server_form_.IsDisposed)
                    dhcpv6_server_form_.SetConfig(port.cid, port.bid, port.pid, _cfg);
            }
            if (cfg is Dhcpv4ClientConfig)
            {
                Dhcpv4ClientConfig _cfg = cfg as Dhcpv4ClientConfig;
                Port port = GetPort(_cfg.cid, _cfg.bid, _cfg.pid);
                if (!(except_form is Dhcpv4ClientForm) &&
                    dhcpv4_client_form_ != null &&
                    !dhcpv4_client_form_.IsDisposed)
                    dhcpv4_client_form_.SetConfig(port.cid, port.bid, port.pid, _cfg);
            }
            if (cfg is Dhcpv6ClientConfig)
            {
                Dhcpv6ClientConfig _cfg = cfg as Dhcpv6ClientConfig;
                Port port = GetPort(_cfg.cid, _cfg.bid, _cfg.pid);
                if (!(except_form is Dhcpv6ClientForm) &&
                    dhcpv6_client_form_ != null &&
                    !dhcpv6_client_form_.IsDisposed)
                    dhcpv6_client_form_.SetConfig(port.cid, port.bid, port.pid, _cfg);
            }
            // A group ID change must reach the setup window and every counter view that groups
            // ports by ID.
            if (cfg is GroupIDConfig)
            {
                GroupIDConfig _cfg = cfg as GroupIDConfig;

                if (!(except_form is GroupIDSetupForm) &&
                    groupid_setup_form_ != null &&
                    !groupid_setup_form_.IsDisposed)
                    groupid_setup_form_.SetConfig(_cfg.cid, _cfg.bid, _cfg.pid, _cfg);

                // group_id is cast to byte. In an unchecked context a value above 255 keeps only
                // its low 8 bits, for example 300 becomes 44.
                if (!(except_form is MainCounterForm) &&
                    main_counter_form_ != null &&
                    !main_counter_form_.IsDisposed)
                    main_counter_form_.SetGroupID(_cfg.cid, _cfg.bid, _cfg.pid, (byte)_cfg.group_id);
                
                // Each window in specific_counter_forms_ is updated without the except_form or
                // IsDisposed checks the other targets get.
                foreach (var form in specific_counter_forms_)
                {
                    form.SetGroupID(_cfg.cid, _cfg.bid, _cfg.pid, (byte)_cfg.group_id);
                }

            }
            // Per-port chart settings go to the chart window, keyed by the port IDs.
            if (cfg is PerPortChartConfig)
            {
                PerPortChartConfig _cfg = cfg as PerPortChartConfig;

                if (!(except_form is ChartForm) &&
                    chart_form_ != null &&
                    !chart_form_.IsDisposed)
                    chart_form_.SetPerPortConfig(_cfg.cid, _cfg.bid, _cfg.pid, _cfg);
            }
            // The DUT MAC lookup config goes to get_dut_mac_form_ only.
            if (cfg is GetDutMacConfig)
            {
                GetDutMacConfig _cfg = cfg as GetDutMacConfig;
                if (!(except_form is BSGetDutMacForm) && 
                    get_dut_mac_form_ != null &&
                    !get_dut_mac_form_.IsDisposed)
                    get_dut_mac_form_.SetConfig(_cfg.cid, _cfg.bid, _cfg.pid, _cfg);
            }
            // Global and per-port router NAT settings both go to router_nat_form_, through
            // different SetConfig overloads.
            if (cfg is RouterNatConfig)
            {
                RouterNatConfig _cfg = cfg as RouterNatConfig;
                if (!(except_form is RouterNatForm) &&
                    router_nat_form_ != null &&
                    !router_nat_form_.IsDisposed)
                    router_nat_form_.SetConfig(_cfg);
            }
            if (cfg is PerPortRouterNatConfig)
            {
                PerPortRouterNatConfig _cfg = cfg as PerPortRouterNatConfig;
                if (!(except_form is RouterNatForm) &&
                    router_nat_form_ != null &&
                    !router_nat_form_.IsDisposed)
                    router_nat_form_.SetConfig(_cfg.cid, _cfg.bid, _cfg.pid, _cfg);
            }
            // The DSCP flag is a protocol-wide setting, so it ignores except_form and reaches
            // every window that shows DSCP fields.
            if (cfg is ProtocolConfig)
            {
                ProtocolConfig _cfg = cfg as ProtocolConfig;
                // Walks every chassis and every port, because each port may have its own tx stream
                // config window open.
                foreach (var chassis in chassis_.Values)
                {
                    foreach (var port in chassis.Ports.Values)
                    {
                        if (port.tx_stream_config_form_ != null && !port.tx_stream_config_form_.IsDisposed)
                            port.tx_stream_config_form_.SetDSCP(_cfg.ipv4_diffserv);
                    }
                }
                // These two windows take the flag through a property rather than a setter method.
                if (bs_tx_stream_config_form_ != null && !bs_tx_stream_config_form_.IsDisposed)
                    bs_tx_stream_config_form_.Enabled_DSCP = _cfg.ipv4_diffserv;

                if (capture_buffer_form_ != null && !capture_buffer_form_.IsDisposed)
                    capture_buffer_form_.Enabled_DSCP = _cfg.ipv4_diffserv;
            }
            
            // For a per-port send-message change, the window is given the stored
            // pp_cfg.SendMessage for that port, not the incoming object.
            if (cfg is PerPortSendMessageConfig)
            {
                PerPortSendMessageConfig _cfg = cfg as PerPortSendMessageConfig;
                Port port = GetPort(_cfg.cid, _cfg.bid, _cfg.pid);
                PerPortConfig pp_cfg = config.GetPerPortConfig(port.cid, port.bid, port.pid);

                if (!(except_form is SendMessageForm) &&
                    send_message_form_ != null &&
                    !send_message_form_.IsDisposed)
                    send_message_form_.SetConfig(port.cid, port.bid, port.pid, pp_cfg.SendMessage);
            }
            // The whole send-message configuration replaces the window's contents through the
            // single-argument SetConfig.
            if (cfg is SendMessageConfig)
            {
                SendMessageConfig _cfg = cfg as SendMessageConfig;

                if (!(except_form is SendMessageForm) &&
                    send_message_form_ != null &&
                    !send_message_form_.IsDisposed)
                    send_message_form_.SetConfig(_cfg);

            }
            // Main counter settings update only main_counter_form_.
            if (cfg is MainCounterConfig)
            {
                MainCounterConfig _cfg = cfg as MainCounterConfig;

                if (!(except_form is MainCounterForm) &&
                    main_counter_form_ != null &&
                    !main_counter_form_.IsDisposed)
                    main_counter_form_.SetConfig(_cfg);
            }
            // Low-rate tx settings are keyed by port IDs and go to low_rate_tx_form_.
            if (cfg is LowRateTxConfig)
            {
                LowRateTxConfig _cfg = cfg as LowRateTxConfig;

                if (!(except_form is LowRatePacketGenForm) &&
                    low_rate_tx_form_ != null &&
                    !low_rate_tx_form_.IsDisposed)
                    low_rate_tx_form_.SetConfig(_cfg.cid, _cfg.bid, _cfg.pid, _cfg);
            }
            // Custom counter settings update only custom_counter_form.
            if (cfg is CustomCounterConfig)
            {
                CustomCounterConfig _cfg = cfg as CustomCounterConfig;

                if (!(except_form is CustomCounterForm) &&
                    custom_counter_form != null &&
                    !custom_counter_form.IsDisposed)
                    custom_counter_form.SetConfig(_cfg);
            }
        }

        /// <summary>
        /// Removes one port's entries from the counter database. If db_cnt_ is null there is
        /// nothing to update and the call does nothing.
        /// </summary>
        private void DelPortFromDB(ushort cid, byte bid, byte pid)
        {
            if (db_cnt_ != null)
                db_cnt_.DelPort(cid, bid, pid);
        }

        /// <summary>
        /// Clearing first means a rebuild drops chassis the device no longer reports, together with
        /// the Port objects they hold.
        /// </summary>
        private void CreatChassisDictionary()
        {
            chassis_.Clear();
            // One Chassis is created for each chassis ID the device reports as usable.
            foreach (ushort cid in nu_device_.GetUseableChassisIDs())
            {
                Chassis new_chassis = new Chassis();   //建立Chassis物件
                new_chassis.cid = cid;
                chassis_.Add(cid, new_chassis);
                // The NEW_CHASSIS event carries the chassis ID and is posted after the Add, so the
                // entry already exists in chassis_ when the event is raised.
                CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (int)Event.ID.NEW_CHASSIS, cid);
            }
        }

        /// <summary>
        /// Order matters: refuse while a capture or a ping is running, ask for confirmation, reset
        /// and push each port, then reset the global settings, apply everything, refresh the
        /// windows and forget the file name. Every refusal returns before any state has changed.
        /// </summary>
        public void LoadDefaultConfiguration()   //將系統設為預設值
        {
            CommonUse.LogFile.WriteLog("Load default configuration...");

            // Collects the ports that currently hold a capture lock. If any of them is in capture
            // state, loading defaults is refused.
            CommonUse.PortBase[] port_captring = nu_device_.GetLockstatusPorts(BrineTia.NuDevice.Port.PortLockStatus.capture_lock);
            if (SomePortsAreInCapState(port_captring))
            {
                string mes_title = CommonUse.Language.LanguageManage.L("Message");
                System.Windows.Forms.MessageBox.Show(CommonUse.Language.LanguageManage.L(
                    "Can\'t load default configuration while capturing buffer."), mes_title, System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }

            // A null task means IPv4 ping was never started. Only the tx_on state blocks the
            // reset.
            if (ping_ipv4_task != null && ping_ipv4_task.GetState() == PingIPv4Task.State.tx_on)
            {
                string mes_title = CommonUse.Language.LanguageManage.L("Message");
                System.Windows.Forms.MessageBox.Show(CommonUse.Language.LanguageManage.L(
                    "Can\'t load default configuration while performing Ping IPv4."), mes_title, System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }

            // Same check for IPv6 ping, so a running ping on either IP version blocks the reset.
            if (ping_ipv6_task != null && ping_ipv6_task.GetState() == PingIPv6Task.State.tx_on)
            {
                string mes_title = CommonUse.Language.LanguageManage.L("Message");
                System.Windows.Forms.MessageBox.Show(CommonUse.Language.LanguageManage.L(
                    "Can\'t load default configuration while performing Ping IPv6."), mes_title, System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }


            // Any answer other than Yes returns here, leaving every port's configuration
            // untouched.
            if (System.Windows.Forms.DialogResult.Yes != System.Windows.Forms.MessageBox.Show(
                    CommonUse.Language.LanguageManage.L("All unsaved data will be lost, Are you sure to load default configurations?"),
                    CommonUse.Language.LanguageManage.L("Message"), System.Windows.Forms.MessageBoxButtons.YesNo))
                return;
            // Gathers every port that gets reset, so that ApplyAllConfig can apply them all in one
            // call after the loop.
            List<CommonUse.PortBase> all_ports = new List<CommonUse.PortBase>();

            foreach (var c in chassis_.Values)
            {
                foreach (var p in c.Ports.Values)
                {
                    // The progress text is updated for each port with its localized name, in
                    // modal-loop mode.
                    ShowProgressBar(CommonUse.Language.LanguageManage.L("Load Default Configurations")
                        + ": " + CommonUse.Language.LanguageManage.L(p.PortName),
                        CommonUse.Forms.ProgressBar.ShowMode.modal_loop);
                    // A short pause on each port before that port's settings are reset.
                    CommonUse.SysFunction.Delay(10);

                    uint max_rate = nu_device_.GetMaxLineRate(p.cid, p.bid, p.pid);
                    PortProperty pp = nu_device_.GetProperty(p.cid, p.bid, p.pid);
                    PerPortConfig cfg = config.GetPerPortConfig(p.cid, p.bid, p.pid);
                    // Resets the stored per-port config using this port's max line rate and
                    // property, so its defaults can depend on its hardware.
                    cfg.SetToDefault(max_rate, pp);
                    all_ports.Add(p);
                    // Clears the stored test report for this port so that results from the old
                    // configuration are not shown with the defaults.
                    ClearTestReport(p.cid, p.bid, p.pid);

                    // The default rx counter settings are converted to a ScntMap array and sent to
                    // the device right away for each port. The rest of the configuration is
                    // applied in bulk after the loop.
                    BrineTia.HandleReport_Scnt.ScntMap[] temp = cfg.SCnt.ToNSConfig();
                    nu_device_.SetRxCntMap(p.cid, p.bid, p.pid, temp);
                }
            }

            // The global configuration is reset only after every per-port entry has been reset.
            config.global_config.SetToDefault();
            // Applies the reset configuration of every collected port at once.
            ApplyAllConfig(all_ports.ToArray());
            // Refreshes the windows from the reset configuration.
            TransferDataToWindow();
            // The in-memory configuration no longer matches any loaded file, so the remembered
            // file name is cleared.
            config_file_name = null;
            // Rebuilds the main window title from the application name resource, now that no file
            // is loaded.
            main_form_.Text = GetAPPConfigString(WelroRio.Properties.Resources.String_ap_name);
        }
    }
}
