/*
 * Keeps the dashboard's open configuration and counter forms in step with one another and with the
 * stored per-port configuration, and handles loading defaults and saving the configuration.
 * SetConfigToAllForms is the hub: a form that has changed a configuration object passes itself and
 * that object in, and the object's runtime type decides which other forms receive it. Before
 * forwarding, the PortConfig and SCntConfig branches also convert the change into the matching
 * stored per-port section. CreatChassisDictionary rebuilds the chassis map from the device.
 * LoadDefaultConfiguration resets every port and the global settings and then reapplies
 * everything, while SaveConfiguration writes the whole configuration to a file the user picks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using CommonUse.Spread9;
using CommonUse.COne;

using Configuration;
using CounterForm;
using ConfigurationForm;
using CommonUse;
using BrineTia;
using CommonUse.Language;
using TaskForm;
using Task;

namespace Knight_Dashboard
{
    partial class Controller
    {
        #region Set Config

        /// <summary>
        /// Pushes cfg to every open form that displays that kind of configuration. A form is
        /// skipped when it is null, disposed, or of the same type as except_form, which keeps the
        /// form that made the change from getting its own change back. The exclusion is by type,
        /// not by instance, so passing any TxStreamConfigForm skips the tx stream form of whichever
        /// port is looked up. The type tests are separate ifs rather than else-ifs, so an object
        /// that matched two of the tested types would run both branches. Passing null for
        /// except_form excludes nothing.
        /// </summary>
        private void SetConfigToAllForms(object except_form, object cfg)
        {
            // A tx stream change reaches the batch stream form, the port's own stream and tx
            // counter forms, the summary form, the global tx counter form and the custom counter
            // form.
            if (cfg is TxStreamConfig)
            {
                TxStreamConfig tx_cfg = cfg as TxStreamConfig;
                // Most branches resolve the Port from the cid/bid/pid triple carried by the
                // config, because per-port forms such as tx_stream_config_form_ hang off the Port
                // object rather than the controller.
                Port port = GetPort(tx_cfg.cid, tx_cfg.bid, tx_cfg.pid);

                if (!(except_form is BSTxStreamConfigForm))
                    if (bs_tx_stream_config_form_ != null && !bs_tx_stream_config_form_.IsDisposed)
                        bs_tx_stream_config_form_.SetConfig(tx_cfg.cid, tx_cfg.bid, tx_cfg.pid, tx_cfg);

                if (!(except_form is TxStreamConfigForm))
                    if (port.tx_stream_config_form_ != null && !port.tx_stream_config_form_.IsDisposed)
                        port.tx_stream_config_form_.SetConfig(tx_cfg);

                if (!(except_form is PerPortTxSCntForm))
                    if (port.tx_scnt_form_ != null && !port.tx_scnt_form_.IsDisposed)
                        port.tx_scnt_form_.SetTxStreamConfig(tx_cfg);

                if (!(except_form is SCSummaryForm))
                    if (scnt_summary_form_ != null && !scnt_summary_form_.IsDisposed)
                        scnt_summary_form_.SetTxStreamConfig(tx_cfg.cid, tx_cfg.bid, tx_cfg.pid, tx_cfg);

                if (!(except_form is TxSCntForm))
                    if (tx_scnt_form_ != null && !tx_scnt_form_.IsDisposed)
                        tx_scnt_form_.SetTxStreamConfig(tx_cfg.cid, tx_cfg.bid, tx_cfg.pid, tx_cfg);

                if (!(except_form is CustomCounterForm))
                    if (custom_counter_form != null && !custom_counter_form.IsDisposed)
                        custom_counter_form.SetTxStreamConfig(tx_cfg.cid, tx_cfg.bid, tx_cfg.pid, tx_cfg);
            }
            // The next four branches only feed the batch tx stream form, each through a different
            // setter for its own section.
            if (cfg is BSTxStreamConfig)
            {
                BSTxStreamConfig bs_tx_stream = cfg as BSTxStreamConfig;

                if (!(except_form is BSTxStreamConfigForm))
                    if (bs_tx_stream_config_form_ != null && !bs_tx_stream_config_form_.IsDisposed)
                        bs_tx_stream_config_form_.SetBSTxStreamConfig(bs_tx_stream);
            }
            if (cfg is TrafficFlowPortOverViewConfig)
            {
                TrafficFlowPortOverViewConfig config = cfg as TrafficFlowPortOverViewConfig;
                Port port = GetPort(config.cid, config.bid, config.pid);
                if (!(except_form is BSTxStreamConfigForm))
                    if (bs_tx_stream_config_form_ != null && !bs_tx_stream_config_form_.IsDisposed)
                        bs_tx_stream_config_form_.SetPortOverviewConfig(config.cid, config.bid, config.pid, config);
            }
            if (cfg is BSTrafficFlowConfig)
            {
                BSTrafficFlowConfig config = cfg as BSTrafficFlowConfig;
                if (!(except_form is BSTxStreamConfigForm))
                    if (bs_tx_stream_config_form_ != null && !bs_tx_stream_config_form_.IsDisposed)
                        bs_tx_stream_config_form_.SetTrafficFlowConfig( config);
            }
            // The Port looked up here is not used further; only the batch media type form is
            // updated.
            if (cfg is MediaTypeConfig)
            {
                MediaTypeConfig mt_cfg = cfg as MediaTypeConfig;
                Port port = GetPort(mt_cfg.cid, mt_cfg.bid, mt_cfg.pid);

                if (!(except_form is BSMediaTypeConfigForm))
                    if (bs_media_config_form_ != null && !bs_media_config_form_.IsDisposed)
                        bs_media_config_form_.SetConfig(mt_cfg.cid, mt_cfg.bid, mt_cfg.pid, mt_cfg);

            }          
            //Port Config
            if (cfg is PortConfig)
            {
                // A port configuration change is first written through to the stored per-port
                // config, and only after that is it fanned out to the forms.
                PortConfig port_cfg = cfg as PortConfig;
                Port port = GetPort(port_cfg.cid, port_cfg.bid, port_cfg.pid);
                PortProperty prop = nu_device_.GetProperty(port_cfg.cid, port_cfg.bid, port_cfg.pid);
                // pport_cfg is the live stored entry from config, so the counter config written
                // into it below is what the counter forms receive.
                PerPortConfig pport_cfg = config.GetPerPortConfig(port_cfg.cid, port_cfg.bid, port_cfg.pid);

                // The stream counter section is derived from the new port config before the
                // streams are recalculated. The order of these two steps is significant according
                // to the note on this line.
                port_cfg.TansferToScntConfig(ref pport_cfg.SCnt);           //ReCal PortConfig then TransferToScntConfig, will make some data unmatch

                uint max_rate = nu_device_.GetMaxLineRate(port.cid, port.bid, port.pid);      //Must be same as code in TransferDataToWindow()
                // ReCalStream recomputes the tx streams against the port's maximum line rate and
                // properties, so stream rates stay consistent with the new port settings.
                if (port != null && pport_cfg != null)
                    pport_cfg.TxStream.ReCalStream(max_rate, prop, port_cfg);

                if (!(except_form is BSPortConfigForm))
                    if (bs_port_config_form_ != null && !bs_port_config_form_.IsDisposed)
                        bs_port_config_form_.SetConfig(port_cfg.cid, port_cfg.bid, port_cfg.pid, port_cfg);

                // The counter forms are given pport_cfg.SCnt, the section just derived above,
                // rather than port_cfg itself.
                if (!(except_form is BSStreamCounterConfigForm))
                    if (bs_scnt_config_form_ != null && !bs_scnt_config_form_.IsDisposed)
                        bs_scnt_config_form_.SetConfig(port_cfg.cid, port_cfg.bid, port_cfg.pid, pport_cfg.SCnt);

                if (!(except_form is PerPortRxSCntForm))
                    if (port.rx_scnt_form_ != null && !port.rx_scnt_form_.IsDisposed)
                        port.rx_scnt_form_.SetScntConfig(pport_cfg.SCnt);

                if (!(except_form is RxSCntForm))
                    if (rx_scnt_form_ != null && !rx_scnt_form_.IsDisposed)
                        rx_scnt_form_.SetScntConfig(port_cfg.cid, port_cfg.bid, port_cfg.pid, pport_cfg.SCnt);

                // In this branch the batch tx stream form is skipped when the sender is an
                // AddBSTxStreamForm, not when it is a BSTxStreamConfigForm.
                if(!(except_form is AddBSTxStreamForm))
                    if(bs_tx_stream_config_form_!=null&&!bs_tx_stream_config_form_.IsDisposed)
                        bs_tx_stream_config_form_.SetPortConfig(port_cfg.cid,port_cfg.bid,port_cfg.pid,port_cfg);

                // The port's stream form receives the device property along with the port config,
                // so it can show the new port settings in its stream view.
                if (!(except_form is TxStreamConfigForm))
                    if (port.tx_stream_config_form_ != null && !port.tx_stream_config_form_.IsDisposed)
                        port.tx_stream_config_form_.SetPortConfig(prop, port_cfg);
            }
            if (cfg is CaptureConfig)
            {
                CaptureConfig cap_cfg = cfg as CaptureConfig;
                Port port = GetPort(cap_cfg.cid, cap_cfg.bid, cap_cfg.pid);

                if (!(except_form is BSCaptureConfigForm))
                    if (bs_cap_config_form_ != null && !bs_cap_config_form_.IsDisposed)
                        bs_cap_config_form_.SetConfig(cap_cfg.cid, cap_cfg.bid, cap_cfg.pid, cap_cfg);
            }
            // The reverse of the PortConfig branch: a stream counter change is converted into the
            // stored port config, using the device's property port config as the base.
            if (cfg is SCntConfig)
            {
                SCntConfig scnt_cfg = cfg as SCntConfig;
                Port port = GetPort(scnt_cfg.cid, scnt_cfg.bid, scnt_cfg.pid);
                PortProperty prop = nu_device_.GetProperty(scnt_cfg.cid, scnt_cfg.bid, scnt_cfg.pid);
                PerPortConfig pport_cfg = config.GetPerPortConfig(scnt_cfg.cid, scnt_cfg.bid, scnt_cfg.pid);
                // After this call pport_cfg.PortConfig holds the updated values, and the batch
                // port form is then given that stored object rather than scnt_cfg.
                scnt_cfg.TansferToPortConfig(ref pport_cfg.PortConfig, prop.PortConfig);

                if (!(except_form is BSPortConfigForm))
                    if (bs_port_config_form_ != null && !bs_port_config_form_.IsDisposed)
                        bs_port_config_form_.SetConfig(scnt_cfg.cid, scnt_cfg.bid, scnt_cfg.pid, pport_cfg.PortConfig);

                if (!(except_form is BSStreamCounterConfigForm))
                    if (bs_scnt_config_form_ != null && !bs_scnt_config_form_.IsDisposed)
                        bs_scnt_config_form_.SetConfig(scnt_cfg.cid, scnt_cfg.bid, scnt_cfg.pid, scnt_cfg);

                if(!(except_form is SCSummaryForm))
                    if(scnt_summary_form_!=null&&!scnt_summary_form_.IsDisposed)
                        scnt_summary_form_.SetRxScConfig(scnt_cfg.cid,scnt_cfg.bid,scnt_cfg.pid,scnt_cfg);

                if(!(except_form is PerPortRxSCntForm))
                    if(port.rx_scnt_form_!=null&&!port.rx_scnt_form_.IsDisposed)
                        port.rx_scnt_form_.SetScntConfig(scnt_cfg);

                if(!(except_form is RxSCntForm))
                    if(rx_scnt_form_!=null&&!rx_scnt_form_.IsDisposed)
                        rx_scnt_form_.SetScntConfig(scnt_cfg.cid,scnt_cfg.bid,scnt_cfg.pid,scnt_cfg);

                if (!(except_form is CustomCounterForm))
                    if (custom_counter_form != null && !custom_counter_form.IsDisposed)
                        custom_counter_form.SetRxScConfig(scnt_cfg.cid, scnt_cfg.bid, scnt_cfg.pid, scnt_cfg);
            }
            // The tx counter settings go only to the per-port and global tx counter forms.
            if (cfg is TxScntConfig)
            {
                TxScntConfig txscnt_cfg = cfg as TxScntConfig;
                Port port = GetPort(txscnt_cfg.cid, txscnt_cfg.bid, txscnt_cfg.pid);

                if (!(except_form is PerPortTxSCntForm))
                    if (port.tx_scnt_form_ != null && !port.tx_scnt_form_.IsDisposed)
                        port.tx_scnt_form_.SetTxScntConfig(txscnt_cfg);

                if (!(except_form is TxSCntForm))
                    if (tx_scnt_form_ != null && !tx_scnt_form_.IsDisposed)
                        tx_scnt_form_.SetTxScntConfig(txscnt_cfg.cid, txscnt_cfg.bid, txscnt_cfg.pid, txscnt_cfg);
            }
            // The general and XTAG rx counter settings each go to the per-port and global rx
            // counter forms through their own setters.
            if (cfg is RxScntConfig_General)
            {
                RxScntConfig_General rxscnt_general_cfg = cfg as RxScntConfig_General;
                Port port = GetPort(rxscnt_general_cfg.cid, rxscnt_general_cfg.bid, rxscnt_general_cfg.pid);

                if (!(except_form is PerPortRxSCntForm))
                    if (port.rx_scnt_form_ != null && !port.rx_scnt_form_.IsDisposed)
                        port.rx_scnt_form_.SetRxScntConfig_General(rxscnt_general_cfg);

                if (!(except_form is RxSCntForm))
                    if (rx_scnt_form_ != null && !rx_scnt_form_.IsDisposed)
                        rx_scnt_form_.SetRxScntConfig_General(rxscnt_general_cfg.cid, rxscnt_general_cfg.bid, rxscnt_general_cfg.pid, rxscnt_general_cfg);
            }
            if (cfg is RxScntConfig_XTAG)
            {
                RxScntConfig_XTAG rxscnt_xtag_cfg = cfg as RxScntConfig_XTAG;
                Port port = GetPort(rxscnt_xtag_cfg.cid, rxscnt_xtag_cfg.bid, rxscnt_xtag_cfg.pid);

                if (!(except_form is PerPortRxSCntForm))
                    if (port.rx_scnt_form_ != null && !port.rx_scnt_form_.IsDisposed)
                        port.rx_scnt_form_.SetRxScntConfig_XTAG(rxscnt_xtag_cfg);

                if (!(except_form is RxSCntForm))
                    if (rx_scnt_form_ != null && !rx_scnt_form_.IsDisposed)
                        rx_scnt_form_.SetRxScntConfig_XTAG(rxscnt_xtag_cfg.cid, rxscnt_xtag_cfg.bid, rxscnt_xtag_cfg.pid, rxscnt_xtag_cfg);
            }
            // Summary counter settings carry no port address here, so the summary form receives
            // the object whole.
            if (cfg is SummaryScntConfig)
            {
                SummaryScntConfig summary_scnt_cfg = cfg as SummaryScntConfig;

                if (!(except_form is SCSummaryForm))
                    if (scnt_summary_form_ != null && !scnt_summary_form_.IsDisposed)
                        scnt_summary_form_.SetSummaryConfig(summary_scnt_cfg);
            }
            // From here on several branches pass port.cid/bid/pid instead of the config's own
            // fields. These come from the Port that GetPort found for the same triple.
            if (cfg is LoopbackConfig)
            {
                LoopbackConfig lpb_cfg = cfg as LoopbackConfig;
                Port port = GetPort(lpb_cfg.cid, lpb_cfg.bid, lpb_cfg.pid);

                if (!(except_form is BSLoopbackConfigForm))
                    if (bs_loopback_config_form_ != null && !bs_loopback_config_form_.IsDisposed)
                        bs_loopback_config_form_.SetConfig(port.cid, port.bid, port.pid, lpb_cfg);
            }
            if (cfg is ArpConfig)
            {
                ArpConfig arp_cfg = cfg as ArpConfig;
                Port port = GetPort(arp_cfg.cid, arp_cfg.bid, arp_cfg.pid);
                // pport_cfg is looked up but not used in this branch; only the batch ARP form is
                // updated.
                PerPortConfig pport_cfg = config.GetPerPortConfig(arp_cfg.cid, arp_cfg.bid, arp_cfg.pid);

                if (!(except_form is BSArpConfigForm))
                    if (bs_arp_config_form_ != null && !bs_arp_config_form_.IsDisposed)
                        bs_arp_config_form_.SetConfig(arp_cfg.cid, arp_cfg.bid, arp_cfg.pid, arp_cfg);
            }
            // The ping, DHCP server and DHCP client branches all follow one pattern: one dedicated
            // form per config type, addressed by the port triple.
            if (cfg is PingIPv4Config)
            {
                PingIPv4Config p_cfg = cfg as PingIPv4Config;
                Port port = GetPort(p_cfg.cid, p_cfg.bid, p_cfg.pid);

                if (!(except_form is PingIPv4Form))
                    if (ping_ipv4_form_ != null && !ping_ipv4_form_.IsDisposed)
                        ping_ipv4_form_.SetConfig(port.cid, port.bid, port.pid, p_cfg);
            }
            if (cfg is PingIPv6Config)
            {
                PingIPv6Config p_cfg = cfg as PingIPv6Config;
                Port port = GetPort(p_cfg.cid, p_cfg.bid, p_cfg.pid);

                if (!(except_form is PingIPv6Form))
                    if (ping_ipv6_form_ != null && !ping_ipv6_form_.IsDisposed)
                        ping_ipv6_form_.SetConfig(port.cid, port.bid, port.pid, p_cfg);
            }
            if (cfg is Dhcpv4ServerConfig)
            {
                Dhcpv4ServerConfig d_cfg = cfg as Dhcpv4ServerConfig;
                Port port = GetPort(d_cfg.cid, d_cfg.bid, d_cfg.pid);

                if (!(except_form is Dhcpv4ServerForm))
                    if (dhcpv4_server_form_ != null && !dhcpv4_server_form_.IsDisposed)
                        dhcpv4_server_form_.SetConfig(port.cid, port.bid, port.pid, d_cfg);
            }
            if (cfg is Dhcpv6ServerConfig)
            {
                Dhcpv6ServerConfig d_cfg = cfg as Dhcpv6ServerConfig;
                Port port = GetPort(d_cfg.cid, d_cfg.bid, d_cfg.pid);

                if (!(except_form is Dhcpv6ServerForm))
                    if (dhcpv6_server_form_ != null && !dhcpv6_server_form_.IsDisposed)
                        dhcpv6_server_form_.SetConfig(port.cid, port.bid, port.pid, d_cfg);
            }
            if (cfg is Dhcpv4ClientConfig)
            {
                Dhcpv4ClientConfig d_cfg = cfg as Dhcpv4ClientConfig;
                Port port = GetPort(d_cfg.cid, d_cfg.bid, d_cfg.pid);

                if (!(except_form is Dhcpv4ClientForm))
                    if (dhcpv4_client_form_ != null && !dhcpv4_client_form_.IsDisposed)
                        dhcpv4_client_form_.SetConfig(port.cid, port.bid, port.pid, d_cfg);
            }
            if (cfg is Dhcpv6ClientConfig)
            {
                Dhcpv6ClientConfig d_cfg = cfg as Dhcpv6ClientConfig;
                Port port = GetPort(d_cfg.cid, d_cfg.bid, d_cfg.pid);

                if (!(except_form is Dhcpv6ClientForm))
                    if (dhcpv6_client_form_ != null && !dhcpv6_client_form_.IsDisposed)
                        dhcpv6_client_form_.SetConfig(port.cid, port.bid, port.pid, d_cfg);
            }
            // A group ID change goes to the setup form and the main counter form, and also to
            // every form in specific_counter_forms_.
            if (cfg is GroupIDConfig)
            {
                GroupIDConfig groupid_cfg = cfg as GroupIDConfig;

                if (!(except_form is GroupIDSetupForm))
                    if (groupid_setup_form_ != null && !groupid_setup_form_.IsDisposed)
                        groupid_setup_form_.SetConfig(groupid_cfg.cid, groupid_cfg.bid, groupid_cfg.pid, groupid_cfg);

                // The counter forms take the group ID as a byte, hence the explicit cast of
                // group_id.
                if (!(except_form is MainCounterForm))
                    if (main_counter_form_ != null && !main_counter_form_.IsDisposed)
                        main_counter_form_.SetGroupID(groupid_cfg.cid, groupid_cfg.bid, groupid_cfg.pid, (byte)groupid_cfg.group_id);

                // This loop has no except_form or IsDisposed check, unlike the single-form updates
                // above it.
                foreach (MainCounterForm form in specific_counter_forms_)
                    form.SetGroupID(groupid_cfg.cid, groupid_cfg.bid, groupid_cfg.pid, (byte)groupid_cfg.group_id);
            }
            if (cfg is PerPortChartConfig)
            {
                PerPortChartConfig pp_cfg = cfg as PerPortChartConfig;

                if (!(except_form is ChartForm))
                    if (chart_form_ != null && !chart_form_.IsDisposed)
                        chart_form_.SetPerPortConfig(pp_cfg.cid, pp_cfg.bid, pp_cfg.pid, pp_cfg);
            }
            if (cfg is GetDutMacConfig)
            {
                GetDutMacConfig gd_cfg = cfg as GetDutMacConfig;

                if (!(except_form is BSGetDutMacForm))
                    if (get_dut_mac_form_ != null && !get_dut_mac_form_.IsDisposed)
                        get_dut_mac_form_.SetConfig(gd_cfg.cid, gd_cfg.bid, gd_cfg.pid, gd_cfg);
            }
            if (cfg is RouterNatConfig)
            {
                RouterNatConfig nat_cfg = cfg as RouterNatConfig;

                if (!(except_form is RouterNatForm))
                    if (router_nat_form_ != null && !router_nat_form_.IsDisposed)
                        router_nat_form_.SetConfig(nat_cfg);
            }
            if (cfg is PerPortRouterNatConfig)
            {
                PerPortRouterNatConfig nat_cfg = cfg as PerPortRouterNatConfig;

                if (!(except_form is RouterNatForm))
                    if (router_nat_form_ != null && !router_nat_form_.IsDisposed)
                        router_nat_form_.SetConfig(nat_cfg.cid, nat_cfg.bid, nat_cfg.pid, nat_cfg);
            }
            // The DSCP setting is global. It is pushed to the tx stream form of every port on
            // every chassis, to the batch stream form and to the capture buffer form, and no form
            // is excluded by except_form.
            if (cfg is ProtocolConfig)
            {
                ProtocolConfig proc_cfg = cfg as ProtocolConfig;

                foreach (Chassis chassis in chassis_.Values)
                    foreach (Port port in chassis.Ports.Values)
                        if (port.tx_stream_config_form_ != null && !port.tx_stream_config_form_.IsDisposed)
                            port.tx_stream_config_form_.SetDSCP(proc_cfg.ipv4_diffserv);
                if (bs_tx_stream_config_form_ != null && !bs_tx_stream_config_form_.IsDisposed)
                    bs_tx_stream_config_form_.Enabled_DSCP = proc_cfg.ipv4_diffserv;
                if (capture_buffer_form_ != null && !capture_buffer_form_.IsDisposed)
                    capture_buffer_form_.Enabled_DSCP = proc_cfg.ipv4_diffserv;
            }
            // The incoming object only identifies the port; the form is given the stored
            // pport_cfg.SendMessage for that port, not sm_cfg.
            if (cfg is PerPortSendMessageConfig)
            {
                PerPortSendMessageConfig sm_cfg = cfg as PerPortSendMessageConfig;
                Port port = GetPort(sm_cfg.cid, sm_cfg.bid, sm_cfg.pid);
                PerPortConfig pport_cfg = config.GetPerPortConfig(port.cid, port.bid, port.pid);

                if (!(except_form is SendMessageForm))
                    if (send_message_form_ != null && !send_message_form_.IsDisposed)
                        send_message_form_.SetConfig(port.cid, port.bid, port.pid, pport_cfg.SendMessage);
            }
            // The non-per-port send message config goes to the same form through its
            // single-argument SetConfig overload.
            if (cfg is SendMessageConfig)
            {
                SendMessageConfig smparse_cfg = cfg as SendMessageConfig;
                if (!(except_form is SendMessageForm))
                    if (send_message_form_ != null && !send_message_form_.IsDisposed)
                        send_message_form_.SetConfig(smparse_cfg);
            }
            if (cfg is MainCounterConfig)
            {
                MainCounterConfig maincnt_cfg = cfg as MainCounterConfig;

                if (!(except_form is MainCounterForm))
                    if (main_counter_form_ != null && !main_counter_form_.IsDisposed)
                        main_counter_form_.SetConfig(maincnt_cfg);
            }
            // Low rate tx settings are addressed by port; custom counter settings are not.
            if (cfg is LowRateTxConfig)
            {
                LowRateTxConfig lr_cfg = cfg as LowRateTxConfig;

                if (!(except_form is LowRatePacketGenForm))
                    if (low_rate_tx_form_ != null && !low_rate_tx_form_.IsDisposed)
                        low_rate_tx_form_.SetConfig(lr_cfg.cid, lr_cfg.bid, lr_cfg.pid, lr_cfg);
            }
            if (cfg is CustomCounterConfig)
            {
                CustomCounterConfig cc_cfg = cfg as CustomCounterConfig;

                if (!(except_form is CustomCounterForm))
                    if (custom_counter_form != null && !custom_counter_form.IsDisposed)
                        custom_counter_form.SetConfig(cc_cfg);
            }
        }
        #endregion Set Config

        #region Load & Save APP configuration
        /// <summary>
        /// Rebuilds chassis_ from scratch with one empty Chassis per usable ID reported by the
        /// device. Any previous entries and their ports are dropped by the Clear, and ports are not
        /// filled in here.
        /// </summary>
        private void CreatChassisDictionary()
        {
            chassis_.Clear();
            foreach (ushort id in nu_device_.GetUseableChassisIDs())
            {
                Chassis c = new Chassis();
                c.cid = id;
                chassis_.Add(id, c);

                // For each chassis added, an AddChassisPanelToViewMenu event is posted with the
                // chassis ID, so the view menu gains a matching entry. With three usable IDs,
                // three chassis are created and three events are posted.
                CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.AddChassisPanelToViewMenu, id, null);
            }
        }

        /// <summary>
        /// Returns the device's full chassis ID list, which goes through GetChassisIDs rather than
        /// the GetUseableChassisIDs call used when building chassis_.
        /// </summary>
        public ushort[] GetChassisIDs()
        {
            return nu_device_.GetChassisIDs();
        }

        /// <summary>
        /// Resets every known port and the global settings to defaults, then applies them to the
        /// device and refreshes the windows. It first refuses, with a message and no changes, while
        /// a capture or a ping is running, and it also stops if the user does not confirm.
        /// </summary>
        public void LoadDefaultConfiguration()
        {
            LogFile.WriteLog("Load default configuration...");
            // Only ports locked by this application (MyLock) are checked for capture state.
            PortBase[] lock_ports = nu_device_.GetLockstatusPorts(NuDevice.Port.PortLockStatus.MyLock);
            if (SomePortsAreInCapState(lock_ports))
            {
                string title = LanguageManage.L("Message");
                CommonUse.Forms.MessageBoxForm.Show(LanguageManage.L("Can't load default configuration while capturing buffer."), title, MessageBoxButtons.OK, MessageBoxIcon.None);
                return;
            }

            // Each ping task is checked for null before asking its state, since the task may never
            // have been created.
            if (ping_ipv4_task != null && ping_ipv4_task.GetState() == PingIPv4Task.State.Start)
            {
                string title = LanguageManage.L("Message");
                CommonUse.Forms.MessageBoxForm.Show(LanguageManage.L("Can't load default configuration while performing Ping IPv4."), title, MessageBoxButtons.OK, MessageBoxIcon.None);
                return;
            }

            if (ping_ipv6_task != null && ping_ipv6_task.GetState() == PingIPv6Task.State.Start)
            {
                string title = LanguageManage.L("Message");
                CommonUse.Forms.MessageBoxForm.Show(LanguageManage.L("Can't load default configuration while performing Ping IPv6."), title, MessageBoxButtons.OK, MessageBoxIcon.None);
                return;
            }

            // Any answer other than Yes, including closing the box, aborts before anything is
            // changed.
            if (CommonUse.Forms.MessageBoxForm.Show(LanguageManage.L("All unsaved data will be lost, Are you sure to load default configurations?"), 
                LanguageManage.L("Message"), MessageBoxButtons.YesNo, MessageBoxIcon.None)
                 != System.Windows.Forms.DialogResult.Yes)
                return;

            List<CommonUse.PortBase> ports = new List<CommonUse.PortBase>();
            // Every port of every chassis in chassis_ is reset, not only the locked ones checked
            // above.
            foreach (Chassis chassis in chassis_.Values)
                foreach (Port port in chassis.Ports.Values)
                {
                    // A progress line is appended per port, followed by a short Delay(10), so the
                    // user can follow the reset port by port.
                    ShowProgressBar(LanguageManage.L("Load Default Configurations") + ": "
                        + LanguageManage.L(port.PortName), CommonUse.Forms.ProgressBar.ShowMode.AppendText, false, false);
                    CommonUse.SysFunction.Delay(10);

                    uint max_rate = nu_device_.GetMaxLineRate(port.cid, port.bid, port.pid);
                    PortProperty prop = nu_device_.GetProperty(port.cid, port.bid, port.pid);
                    PerPortConfig pcfg = config.GetPerPortConfig(port.cid, port.bid, port.pid);

                    // Port defaults depend on the port's maximum line rate and device property, so
                    // both are fetched first.
                    pcfg.SetToDefault(max_rate, prop);
                    ports.Add(port);

                    // The port's test report is cleared together with its configuration.
                    ClearTestReport(port.cid, port.bid, port.pid);

                    // The rx counter map is derived from the freshly defaulted counter section and
                    // written straight to the device for this port, separately from ApplyAllConfig
                    // below.
                    HandleReport_Scnt.ScntMap[] ScntMap = pcfg.SCnt.ToNSConfig();
                    nu_device_.SetRxCntMap(port.cid, port.bid, port.pid, ScntMap);
                }
            // The global config is reset only after the per-port loop. ApplyAllConfig then runs on
            // exactly the ports collected in that loop, and TransferDataToWindow refreshes the
            // forms from the new stored values.
            config.global_config.SetToDefault();
            ApplyAllConfig(ports.ToArray());
            TransferDataToWindow();
            // The main window title is rebuilt from the application name resource through
            // GetAPPConfigString.
            main_form_.Text = GetAPPConfigString(Properties.Resources.String_ap_name);
        }

        /// <summary>
        /// Asks for a file name restricted to .kdc files and writes the complete configuration
        /// there through SaveAllConfigToFile. Cancelling the dialog writes nothing.
        /// </summary>
        public void SaveConfiguration()
        {
            LogFile.WriteLog("Save configuration...");
            SaveFileDialog s = new SaveFileDialog();
            s.Filter = "(*.kdc)|*.kdc";
            if (s.ShowDialog() == DialogResult.OK)
            {
                SaveAllConfigToFile(s.FileName);
            }
        }
        #endregion Load & Save APP configuration
    }
}
