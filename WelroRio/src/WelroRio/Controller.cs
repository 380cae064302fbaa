/*
 * Keeps the controller's open forms and background tasks in step with the device's ports, and
 * checks port state before actions run. AddPortToAllForms reads a port's names, properties, speeds
 * and states from nu_device_ and its PerPortConfig from config once. It then pushes those values
 * into each open form and starts counter polling for the forms that show counters.
 * DlePortFromAllFormsAndTasks takes the port back out of the forms and out of the capture and
 * learning tasks. CloseCheck and TabChangeCheck pass the question on to a form's own check, chosen
 * by the form's type name. The Check* methods scan a port array, list every offending port in one
 * message box and return false, or return true when no port offends.
 */
using CounterForm;
using CommonUse;
using Task;
using BrineTia;
using Configuration;
using ConfigurationForm;
using System.Collections.Generic;
using CommonUse.Language;
using System;

namespace WelroRio
{
    internal partial class Controller
    {
        /// <summary>
        /// AddPortToAllForms fills this clock config form only for ports whose property has
        /// Osc.EnableSetting set, but DlePortFromAllFormsAndTasks asks it to drop any port.
        /// </summary>
        private OSCClockConfigForm bs_osc_clock_form_;

        
        
        /// <summary>
        /// While this pool is null, GetCapState reports STOP for every port, so CheckCapState never
        /// blocks an action and DlePortFromAllFormsAndTasks skips it.
        /// </summary>
        private CaptureTaskPool capture_task;
        // 类
        private NuDevice nu_device_;
        /// <summary>
        /// Per-port configuration store; AddPortToAllForms reads a port's PerPortConfig from it and
        /// drops the whole port if none is found.
        /// </summary>
        private AllConfig config;

        /// <summary>
        /// Registers one port with every form that is open, meaning its field is non-null and not
        /// disposed; closed forms are skipped and get nothing. Returns before touching any form
        /// when either GetPort or the per-port config lookup yields null.
        /// </summary>
        private void AddPortToAllForms(UInt16 cid, Byte bid, Byte pid)
        {
            Port port = GetPort(cid, bid, pid);

            if (port == null)
                return;

            PerPortConfig config_AP = config.GetPerPortConfig(cid, bid, pid);
            if (config_AP == null) return;
            // All values are read once here and shared by the forms below. The link and speed
            // texts go through LanguageManage.L, so the forms receive translated strings.
            int card_type = nu_device_.GetCardType(cid, bid, pid);
            String card_name = nu_device_.GetCardName(cid, bid, pid);
            String pid_name = nu_device_.GetpidName(cid, bid, pid);
            String port_tag = nu_device_.GetPortTag(cid, bid, pid);
            String port_name = nu_device_.GetPortName(cid, bid, pid);
            PortProperty tag_PP_Port = nu_device_.GetProperty(cid, bid, pid);
            uint speed = nu_device_.GetSpeed(cid, bid, pid);
            UInt32 max_speed = nu_device_.GetMaxLineRate(cid, bid, pid);
            String link_updown = LanguageManage.L(nu_device_.GetLinkUpDownString(cid, bid, pid));
            String speed_string = LanguageManage.L(nu_device_.GetSpeedString(cid, bid, pid));
            NuDevice.Port.TxState tx_state = nu_device_.GetTxState(cid, bid, pid);
            // Taken from the controller's GetCapState rather than nu_device_, so a port without a
            // capture task shows as STOP.
            NuDevice.Port.CapState capture_state = GetCapState(cid, bid, pid);

            // The tree gets only the port name plus the loopback enable and phy setup flags from
            // the property.
            if (main_tree_ != null && !main_tree_.IsDisposed)
                main_tree_.AddPort(cid, bid, pid, port_name, tag_PP_Port.Loopback.Enable, tag_PP_Port.Phy.PhySetupEnable);

            // Each form block has the same shape: AddPort registers the port, then setters keyed
            // by the same triple hand over the slices of property and config that the form edits.
            if (groupid_setup_form_ != null && !groupid_setup_form_.IsDisposed)
            {
                groupid_setup_form_.AddPort(cid, bid, pid, card_name, pid_name, port_tag, port_name);
                groupid_setup_form_.SetConfig(cid, bid, pid, config_AP.Group);
            }

            // This form receives the line rate from GetMaxLineRate, whereas traffic_config_dlg and
            // the counter forms below receive the current speed from GetSpeed.
            if (bs_tx_stream_config_form_ != null && !bs_tx_stream_config_form_.IsDisposed)
            {
                bs_tx_stream_config_form_.AddPort(port);
                bs_tx_stream_config_form_.SetProperty(cid, bid, pid, tag_PP_Port);
                bs_tx_stream_config_form_.SetPortConfig(cid, bid, pid, config_AP.PortConfig);
                bs_tx_stream_config_form_.SetConfig(cid, bid, pid, config_AP.TxStream);
                bs_tx_stream_config_form_.SetPortOverviewConfig(cid, bid, pid, config_AP.PortOverView);
                bs_tx_stream_config_form_.SetSpeed(cid, bid, pid, max_speed);
            }

            if (bs_media_config_form_ != null && !bs_media_config_form_.IsDisposed)
            {
                // The link partner ability is looked up only when the media form is open, since
                // nothing else here uses it.
                String link_partner_ability = GetLinkPartnerAbility(cid, bid, pid);

                bs_media_config_form_.AddPort(cid, bid, pid, card_name, pid_name, port_tag, port_name);
                bs_media_config_form_.SetConfig(cid, bid, pid, config_AP.MediaType);
                bs_media_config_form_.SetProperty(cid, bid, pid, tag_PP_Port.Media);
                bs_media_config_form_.SetSpeed(cid, bid, pid, speed_string);
                bs_media_config_form_.SetLinkPartnerAbility(cid, bid, pid, link_partner_ability);
            }

            if (bs_port_config_form_ != null && !bs_port_config_form_.IsDisposed)
            {
                bs_port_config_form_.AddPort(cid, bid, pid, card_name, pid_name, port_tag, port_name);
                bs_port_config_form_.SetConfig(cid, bid, pid, config_AP.PortConfig);
                bs_port_config_form_.SetProperty(cid, bid, pid, tag_PP_Port.PortConfig);
                bs_port_config_form_.SetSpeed(cid, bid, pid, max_speed);
            }

            if (bs_arp_config_form_ != null && !bs_arp_config_form_.IsDisposed)
            {
                bs_arp_config_form_.AddPort(cid, bid, pid, card_name, pid_name, port_tag, port_name);
                bs_arp_config_form_.SetProperty(cid, bid, pid, tag_PP_Port.ARP);
                bs_arp_config_form_.SetConfig(cid, bid, pid, config_AP.ARP);
            }
           
            if (bs_cap_config_form_ != null && !bs_cap_config_form_.IsDisposed)
            {
                bs_cap_config_form_.AddPort(cid, bid, pid, card_name, pid_name, port_tag, port_name);
                bs_cap_config_form_.SetConfig(cid, bid, pid, config_AP.Capture);
                bs_cap_config_form_.SetProperty(cid, bid, pid, tag_PP_Port.Capture);
            }
            if (bs_scnt_config_form_ != null && !bs_scnt_config_form_.IsDisposed)
            {
                bs_scnt_config_form_.AddPort(cid, bid, pid, card_name, pid_name, port_tag, port_name);
                bs_scnt_config_form_.SetConfig(cid, bid, pid, config_AP.SCnt);
                bs_scnt_config_form_.SetProperty(cid, bid, pid, tag_PP_Port.SCnt, tag_PP_Port.PortConfig);
            }
            // Ports whose property has Loopback.Enable false are never added to the loopback form.
            if (bs_loopback_config_form_ != null && !bs_loopback_config_form_.IsDisposed && tag_PP_Port.Loopback.Enable)
            {
                bs_loopback_config_form_.AddPort(cid, bid, pid, card_name, pid_name, port_tag, port_name);
                bs_loopback_config_form_.SetConfig(cid, bid, pid, config_AP.Loopback);
            }
            // Ports without Osc.EnableSetting are never added to the clock form.
            if (bs_osc_clock_form_ != null && !bs_osc_clock_form_.IsDisposed && tag_PP_Port.Osc.EnableSetting)
            {
                bs_osc_clock_form_.AddPort(cid, bid, pid, card_name, pid_name, port_tag, port_name);
                bs_osc_clock_form_.SetConfig(cid, bid, pid, config_AP.Osc);
            }

            // The traffic dialog is the only form here that also receives the card type.
            if (traffic_config_dlg != null && !traffic_config_dlg.IsDisposed)
            {
                traffic_config_dlg.AddPort(cid, bid, pid, card_type, card_name, pid_name, port_tag, port_name);
                traffic_config_dlg.SetSpeed(cid, bid, pid, speed);
                traffic_config_dlg.SetPortOverViewConfig(cid, bid, pid, config_AP.PortOverView);
                traffic_config_dlg.SetTxStreamProperty(cid, bid, pid, tag_PP_Port);
                traffic_config_dlg.SetTxStreamConfig(cid, bid, pid, config_AP.TxStream);
                traffic_config_dlg.SetPortConfig(cid, bid, pid, config_AP.PortConfig);
                // EnableIPv6 is only ever switched on here, never off. Once any added port's
                // TxStream property uses IPv6, the dialog stays IPv6-enabled for ports added
                // afterwards, even ports without it.
                if (nu_device_.GetProperty(port.cid, port.bid, port.pid).TxStream.UseIPv6 && !traffic_config_dlg.EnableIPv6)
                    traffic_config_dlg.EnableIPv6 = true;
            }

            // Forms that show port counters start counter polling for the port. With the main
            // counter, chart and custom counter forms all open, StartCounter is called three times
            // for the same port.
            if (main_counter_form_ != null && !main_counter_form_.IsDisposed)
            {
                main_counter_form_.AddPort(cid, bid, pid, card_name, pid_name, port_tag, port_name, speed, link_updown, speed_string,
                    tx_state, capture_state, tag_PP_Port.Counter);
                StartCounter(cid, bid, pid);
            }

            if (chart_form_ != null && !chart_form_.IsDisposed)
            {
                chart_form_.AddPort(cid, bid, pid, card_name, pid_name, port_tag, port_name);
                chart_form_.SetPerPortConfig(cid, bid, pid, config_AP.Chart);
                StartCounter(cid, bid, pid);
            }

            // The stream counter forms call StartStreamCounter instead. With tx, rx, summary, send
            // message and custom counter forms all open, it runs five times for one port.
            if (tx_scnt_form_ != null && !tx_scnt_form_.IsDisposed)
            {
                tx_scnt_form_.AddPort(cid, bid, pid, card_name, pid_name, port_tag, port_name);
                tx_scnt_form_.SetTxStreamConfig(port.cid, port.bid, port.pid, config_AP.TxStream);
                tx_scnt_form_.SetTxScntConfig(port.cid, port.bid, port.pid, config_AP.TxScnt);
                tx_scnt_form_.SetTxState(port.cid, port.bid, port.pid, tx_state);
                StartStreamCounter(port.cid, port.bid, port.pid);
            }

            if (rx_scnt_form_ != null && !rx_scnt_form_.IsDisposed)
            {
                rx_scnt_form_.AddPort(cid, bid, pid, card_name, pid_name, port_tag, port_name);
                rx_scnt_form_.SetScntConfig(port.cid, port.bid, port.pid, config_AP.SCnt);
                rx_scnt_form_.SetRxScntConfig_General(port.cid, port.bid, port.pid, config_AP.RxScnt_General);
                rx_scnt_form_.SetRxScntConfig_XTAG(port.cid, port.bid, port.pid, config_AP.RxScnt_XTAG);
                rx_scnt_form_.SetTxState(port.cid, port.bid, port.pid, tx_state);
                StartStreamCounter(port.cid, port.bid, port.pid);
            }

            if (scnt_summary_form_ != null && !scnt_summary_form_.IsDisposed)
            {
                scnt_summary_form_.AddPort(cid, bid, pid, card_name, pid_name, port_tag, port_name);
                scnt_summary_form_.SetTxStreamConfig(port.cid, port.bid, port.pid, config_AP.TxStream);
                scnt_summary_form_.SetRxScConfig(port.cid, port.bid, port.pid, config_AP.SCnt);
                scnt_summary_form_.SetTxState(port.cid, port.bid, port.pid, tx_state);
                StartStreamCounter(port.cid, port.bid, port.pid);
            }

            if (send_message_form_ != null && !send_message_form_.IsDisposed)
            {
                send_message_form_.AddPort(cid, bid, pid, card_name, pid_name, port_tag, port_name);
                send_message_form_.SetProperty(cid, bid, pid, tag_PP_Port);
                send_message_form_.SetConfig(cid, bid, pid, config_AP.SendMessage);
                StartStreamCounter(port.cid, port.bid, port.pid);
            }

            // The capture buffer form gets the state from GetCapState above, which is STOP when
            // there is no capture task.
            if (capture_buffer_form_ != null && !capture_buffer_form_.IsDisposed)
            {
                capture_buffer_form_.AddPort(cid, bid, pid, card_name, pid_name, port_tag, port_name);
                capture_buffer_form_.SetCapState(port.cid, port.bid, port.pid, capture_state);
            }

            // The custom counter form shows both port and stream counters, so it starts both kinds
            // of polling.
            if (custom_counter_form != null && !custom_counter_form.IsDisposed)
            {
                custom_counter_form.AddPort(cid, bid, pid, card_name, pid_name, port_tag, port_name, speed, link_updown,
                    speed_string, tx_state, tag_PP_Port.Counter);
                custom_counter_form.SetTxStreamConfig(port.cid, port.bid, port.pid, config_AP.TxStream);
                custom_counter_form.SetRxScConfig(port.cid, port.bid, port.pid, config_AP.SCnt);
                custom_counter_form.SetTxState(port.cid, port.bid, port.pid, tx_state);
                StartCounter(cid, bid, pid);
                StartStreamCounter(port.cid, port.bid, port.pid);
            }

            if (get_dut_mac_form_ != null && !get_dut_mac_form_.IsDisposed)
            {
                get_dut_mac_form_.AddPort(cid, bid, pid, card_name, pid_name, port_tag, port_name);
                get_dut_mac_form_.SetConfig(cid, bid, pid, config_AP.GetDutMac);
            }
            if (ping_ipv4_form_ != null && !ping_ipv4_form_.IsDisposed)
            {
                ping_ipv4_form_.AddPort(cid, bid, pid, card_name, pid_name, port_tag, port_name);
                ping_ipv4_form_.SetConfig(cid, bid, pid, config_AP.PingIpv4);
            }
            if (ping_ipv6_form_ != null && !ping_ipv6_form_.IsDisposed)
            {
                ping_ipv6_form_.AddPort(cid, bid, pid, card_name, pid_name, port_tag, port_name);
                ping_ipv6_form_.SetConfig(cid, bid, pid, config_AP.PingIpv6);
            }
            if (dhcpv4_server_form_ != null && !dhcpv4_server_form_.IsDisposed)
            {
                dhcpv4_server_form_.AddPort(cid, bid, pid, card_name, pid_name, port_tag, port_name);
                dhcpv4_server_form_.SetConfig(cid, bid, pid, config_AP.Dhcpv4Server);
            }
            if (dhcpv6_server_form_ != null && !dhcpv6_server_form_.IsDisposed)
            {
                dhcpv6_server_form_.AddPort(cid, bid, pid, card_name, pid_name, port_tag, port_name);
                dhcpv6_server_form_.SetConfig(cid, bid, pid, config_AP.Dhcpv6Server);
            }
            if (dhcpv4_client_form_ != null && !dhcpv4_client_form_.IsDisposed)
            {
                dhcpv4_client_form_.AddPort(cid, bid, pid, card_name, pid_name, port_tag, port_name);
                dhcpv4_client_form_.SetConfig(cid, bid, pid, config_AP.Dhcpv4Client);
            }
            if (dhcpv6_client_form_ != null && !dhcpv6_client_form_.IsDisposed)
            {
                dhcpv6_client_form_.AddPort(cid, bid, pid, card_name, pid_name, port_tag, port_name);
                dhcpv6_client_form_.SetConfig(cid, bid, pid, config_AP.Dhcpv6Client);
            }
            if (router_nat_form_ != null && !router_nat_form_.IsDisposed)
            {
                router_nat_form_.AddPort(cid, bid, pid, card_name, pid_name, port_tag, port_name);
                router_nat_form_.SetConfig(cid, bid, pid, config_AP.RouterNat);
            }

            // The low-rate form only takes ports for which nu_device_.IsLrpgEnable returns true.
            if (low_rate_tx_form_ != null && !low_rate_tx_form_.IsDisposed && nu_device_.IsLrpgEnable(cid, bid, pid))
            {
                low_rate_tx_form_.AddPort(cid, bid, pid, card_name, pid_name, port_tag, port_name);
                low_rate_tx_form_.SetProperty(port.cid, port.bid, port.pid, tag_PP_Port);
                low_rate_tx_form_.SetConfig(cid, bid, pid, config_AP.LowRateTx);
            }
        }

        /// <summary>
        /// Removes one port from every open form, from the specific counter forms and from the
        /// capture and learning tasks. The port and card names are read from nu_device_.GetPort's
        /// result without a null check, so this must run while the device still holds the port.
        /// </summary>
        private void DlePortFromAllFormsAndTasks(UInt16 cid, Byte bid, Byte pid)
        {
            String tag_port_name = nu_device_.GetPort(cid, bid, pid).PortName;
            String tag_card_name = nu_device_.GetPort(cid, bid, pid).CardName;

            // The main tree removes the port by its port name; every other form and task is given
            // the card name instead.
            if (main_tree_ != null && !main_tree_.IsDisposed)
                main_tree_.DelPort(cid, bid, pid, tag_port_name);

            if (groupid_setup_form_ != null && !groupid_setup_form_.IsDisposed)
                groupid_setup_form_.DelPort(cid, bid, pid);
            if (bs_arp_config_form_ != null && !bs_arp_config_form_.IsDisposed)
                bs_arp_config_form_.DelPort(cid, bid, pid, tag_card_name);
            if (bs_cap_config_form_ != null && !bs_cap_config_form_.IsDisposed)
                bs_cap_config_form_.DelPort(cid, bid, pid, tag_card_name);
            if (bs_media_config_form_ != null && !bs_media_config_form_.IsDisposed)
                bs_media_config_form_.DelPort(cid, bid, pid, tag_card_name);
            if (bs_port_config_form_ != null && !bs_port_config_form_.IsDisposed)
                bs_port_config_form_.DelPort(cid, bid, pid, tag_card_name);
            if (bs_scnt_config_form_ != null && !bs_scnt_config_form_.IsDisposed)
                bs_scnt_config_form_.DelPort(cid, bid, pid, tag_card_name);
            if (bs_loopback_config_form_ != null && !bs_loopback_config_form_.IsDisposed)
                bs_loopback_config_form_.DelPort(cid, bid, pid, tag_card_name);
            if (bs_osc_clock_form_ != null && !bs_osc_clock_form_.IsDisposed)
                bs_osc_clock_form_.DelPort(cid, bid, pid, tag_card_name);
            if (bs_tx_stream_config_form_ != null && !bs_tx_stream_config_form_.IsDisposed)
                bs_tx_stream_config_form_.DelPort(cid, bid, pid, tag_card_name);

            if (traffic_config_dlg != null && !traffic_config_dlg.IsDisposed)
                traffic_config_dlg.DelPort(cid, bid, pid, tag_card_name);

            if (main_counter_form_ != null && !main_counter_form_.IsDisposed)
                main_counter_form_.DelPort(cid, bid, pid, tag_card_name);

            // Each form held in specific_counter_forms_ is told to drop the port as well.
            foreach (MainCounterForm f in specific_counter_forms_)
            {
                f.DelPort(cid, bid, pid, tag_card_name);
            }

            if (chart_form_ != null && !chart_form_.IsDisposed)
                chart_form_.DelPort(cid, bid, pid, tag_card_name);

            if (scnt_summary_form_ != null && !scnt_summary_form_.IsDisposed)
                scnt_summary_form_.DelPort(cid, bid, pid, tag_card_name);

            if (send_message_form_ != null && !send_message_form_.IsDisposed)
                send_message_form_.DelPort(cid, bid, pid, tag_card_name);

            if (tx_scnt_form_ != null && !tx_scnt_form_.IsDisposed)
                tx_scnt_form_.DelPort(cid, bid, pid, tag_card_name);

            if (rx_scnt_form_ != null && !rx_scnt_form_.IsDisposed)
                rx_scnt_form_.DelPort(cid, bid, pid, tag_card_name);

            if (capture_buffer_form_ != null && !capture_buffer_form_.IsDisposed)
                capture_buffer_form_.DelPort(cid, bid, pid, tag_card_name);

            if (custom_counter_form != null && !custom_counter_form.IsDisposed)
                custom_counter_form.DelPort(cid, bid, pid, tag_card_name);

            if (get_dut_mac_form_ != null && !get_dut_mac_form_.IsDisposed)
                get_dut_mac_form_.DelPort(cid, bid, pid, tag_card_name);
            if (ping_ipv4_form_ != null && !ping_ipv4_form_.IsDisposed)
                ping_ipv4_form_.DelPort(cid, bid, pid, tag_card_name);
            if (ping_ipv6_form_ != null && !ping_ipv6_form_.IsDisposed)
                ping_ipv6_form_.DelPort(cid, bid, pid, tag_card_name);
            if (dhcpv4_server_form_ != null && !dhcpv4_server_form_.IsDisposed)
                dhcpv4_server_form_.DelPort(cid, bid, pid, tag_card_name);
            if (dhcpv6_server_form_ != null && !dhcpv6_server_form_.IsDisposed)
                dhcpv6_server_form_.DelPort(cid, bid, pid, tag_card_name);
            if (dhcpv4_client_form_ != null && !dhcpv4_client_form_.IsDisposed)
                dhcpv4_client_form_.DelPort(cid, bid, pid, tag_card_name);
            if (dhcpv6_client_form_ != null && !dhcpv6_client_form_.IsDisposed)
                dhcpv6_client_form_.DelPort(cid, bid, pid, tag_card_name);
            if (router_nat_form_ != null && !router_nat_form_.IsDisposed)
                router_nat_form_.DelPort(cid, bid, pid, tag_card_name);
            // clock_test_dlg is asked to drop the port here even though AddPortToAllForms never
            // adds ports to it.
            if (clock_test_dlg != null && !clock_test_dlg.IsDisposed)
                clock_test_dlg.DelPort(cid, bid, pid, tag_card_name);
            if (low_rate_tx_form_ != null && !low_rate_tx_form_.IsDisposed)
                low_rate_tx_form_.DelPort(cid, bid, pid, tag_card_name);

            // The capture and learning tasks are cleared last, after every form, and only when
            // they exist.
            if (capture_task != null)
                capture_task.DelPort(cid, bid, pid, tag_card_name);
            if (learning_task != null)
                learning_task.DelPort(cid, bid, pid, tag_card_name);
        }

        /// <summary>
        /// Has no effect while the main tree is closed or not yet created.
        /// </summary>
        public void SetLeftPanelWidth(int width)
        {
            if (main_tree_ != null && !main_tree_.IsDisposed)
                main_tree_.Width = width;
        }

        /// <summary>
        /// Asks a form whether it may close. Forms not listed, and any type whose name does not
        /// match exactly, return true, so they always close.
        /// </summary>
        public bool CloseCheck(System.Windows.Forms.Form form)
        {
            // Dispatch is on the runtime type's simple name, without namespace; a subclass with
            // its own name falls through to the default.
            switch (form.GetType().Name)
            {
                case "TxStreamConfigForm":
                    return (form as TxStreamConfigForm).CloseCheck();
                case "BSTxStreamConfigForm":
                    return (form as BSTxStreamConfigForm).CloseCheck();
                case "BSMediaTypeConfigForm":
                    return (form as BSMediaTypeConfigForm).CloseCheck();
                case "BSPortConfigForm":
                    return (form as BSPortConfigForm).CloseCheck();
                case "BSCaptureConfigForm":
                    return (form as BSCaptureConfigForm).CloseCheck();
                case "BSArpConfigForm":
                    return (form as BSArpConfigForm).CloseCheck();
                case "BSStreamCounterConfigForm":
                    return (form as BSStreamCounterConfigForm).CloseCheck();
                case "GroupIDSetupForm":
                    return (form as GroupIDSetupForm).CloseCheck();
                // ChartForm is listed here but not in TabChangeCheck, so it can block closing but
                // never blocks a tab change.
                case "ChartForm":
                    return (form as ChartForm).CloseCheck();
                case "BSLoopbackConfigForm":
                    return (form as BSLoopbackConfigForm).CloseCheck();
                case "OSCClockConfigForm":
                    return (form as OSCClockConfigForm).CloseCheck();
                case "SendMessageForm":
                    // This case casts to the SendMessageForm type in the TaskForm namespace.
                    return (form as TaskForm.SendMessageForm).CloseCheck();
                default:
                    return true;
            }
        }

        /// <summary>
        /// Asks a form whether the user may leave its tab; any type not listed answers true.
        /// </summary>
        public bool TabChangeCheck(System.Windows.Forms.Form form)
        {
            switch (form.GetType().Name)
            {
                case "TxStreamConfigForm":
                    return (form as TxStreamConfigForm).TabChangeCheck();
                case "BSTxStreamConfigForm":
                    return (form as BSTxStreamConfigForm).TabChangeCheck();
                case "BSMediaTypeConfigForm":
                    return (form as BSMediaTypeConfigForm).TabChangeCheck();
                case "BSPortConfigForm":
                    return (form as BSPortConfigForm).TabChangeCheck();
                case "BSCaptureConfigForm":
                    return (form as BSCaptureConfigForm).TabChangeCheck();
                case "BSArpConfigForm":
                    return (form as BSArpConfigForm).TabChangeCheck();
                case "BSStreamCounterConfigForm":
                    return (form as BSStreamCounterConfigForm).TabChangeCheck();
                case "GroupIDSetupForm":
                    return (form as GroupIDSetupForm).TabChangeCheck();
                case "BSLoopbackConfigForm":
                    return (form as BSLoopbackConfigForm).TabChangeCheck();
                case "OSCClockConfigForm":
                    return (form as OSCClockConfigForm).TabChangeCheck();
                default:
                    return true;
            }
        }

        /// <summary>
        /// Collects every port that nu_device_ reports as link down, rather than stopping at the
        /// first one. For example, three ports with two down give one message listing both and a
        /// false result. An empty array returns true.
        /// </summary>
        public bool CheckLinkStatus(PortBase[] ports)
        {
            List<PortBase> error_ports = new List<PortBase>();
            foreach (PortBase port in ports)
            {
                if(nu_device_.IsLinkDown(port.cid, port.bid, port.pid))
                {
                    error_ports.Add(port);
                }
            }
            // One message box lists all failing ports, formatted by
            // Helper_Port.PortsArrayToString, and the caller gets false.
            if( error_ports != null && error_ports.Count > 0 )
            {
                String tag_message = LanguageManage.L("Message");
                String error_str = Helper_Port.PortsArrayToString(error_ports.ToArray());

                System.Windows.Forms.MessageBox.Show(LanguageManage.L("The ports below are link down:") + Environment.NewLine + error_str, tag_message, System.Windows.Forms.MessageBoxButtons.OK);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Flags a port only when its ClockTest property asks for the link media check and
        /// GetLinkStatus_MediaType returns 0. Ports without Check_Link_Media never fail, whatever
        /// their media status.
        /// </summary>
        public bool CheckPortLinkStatus_ClockTest_MediaType(PortBase[] ports)
        {
            // In demo mode every check is skipped and the ports pass.
            if (nu_device_.IsDemoMode)
                return true;
            List<PortBase> error_ports = new List<PortBase>();
            foreach (PortBase port in ports)
            {
                if ((nu_device_.GetProperty(port.cid, port.bid, port.pid).ClockTest.Check_Link_Media == true) &&
                    (nu_device_.GetLinkStatus_MediaType(port.cid, port.bid, port.pid) == 0))
                {
                    error_ports.Add(port);
                }
            }
            if (error_ports != null && error_ports.Count > 0)
            {
                String tag_message = LanguageManage.L("Message");
                String error_str = Helper_Port.PortsArrayToString(error_ports.ToArray());

                System.Windows.Forms.MessageBox.Show(LanguageManage.L("The ports below are not link in fiber mode:") + Environment.NewLine + error_str, tag_message, System.Windows.Forms.MessageBoxButtons.OK);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Returns STOP when the device has no such port or no capture task exists; only otherwise
        /// does it ask capture_task.
        /// </summary>
        public NuDevice.Port.CapState GetCapState(UInt16 cid, Byte bid, Byte pid)
        {
            if (!ExistPort(cid, bid, pid))
                return NuDevice.Port.CapState.STOP;

            if (capture_task == null)
                return NuDevice.Port.CapState.STOP;
            return capture_task.GetCapState(cid, bid, pid);
        }


        /// <summary>
        /// Fails when any listed port's transmit state is START, naming all such ports in one
        /// message.
        /// </summary>
        public bool CheckTxState(PortBase[] ports)
        {
            List<PortBase> error_ports = new List<PortBase>();
            foreach (PortBase port in ports)
            {
                if (nu_device_.GetTxState(port.cid, port.bid, port.pid) == NuDevice.Port.TxState.START)
                {
                    error_ports.Add(port);
                }
            }

            if (error_ports != null && error_ports.Count > 0)
            {
                String tag_message = LanguageManage.L("Message");
                String error_str = Helper_Port.PortsArrayToString(error_ports.ToArray());

                System.Windows.Forms.MessageBox.Show(LanguageManage.L("Please stop transmit for the ports below:") + Environment.NewLine + error_str, tag_message, System.Windows.Forms.MessageBoxButtons.OK);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same pattern as CheckTxState, but it reads the receive state; a port counts as busy
        /// while its RxState is START.
        /// </summary>
        public bool CheckRxState(PortBase[] ports)
        {
            List<PortBase> error_ports = new List<PortBase>();
            foreach (PortBase port in ports)
            {
                if (nu_device_.GetRxState(port.cid, port.bid, port.pid) == NuDevice.Port.RxState.START)
                {
                    error_ports.Add(port);
                }
            }

            if (error_ports != null && error_ports.Count > 0)
            {
                String tag_message = LanguageManage.L("Message");
                String error_str = Helper_Port.PortsArrayToString(error_ports.ToArray());

                System.Windows.Forms.MessageBox.Show(LanguageManage.L("Please stop transmit to the ports below:") + Environment.NewLine + error_str, tag_message, System.Windows.Forms.MessageBoxButtons.OK);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Uses the controller's GetCapState, so the state comes from capture_task and a missing
        /// task lets every port pass.
        /// </summary>
        public bool CheckCapState(PortBase[] ports)
        {
            List<PortBase> error_ports = new List<PortBase>();
            foreach (PortBase port in ports)
            {
                if (GetCapState(port.cid, port.bid, port.pid) == NuDevice.Port.CapState.START)
                {
                    error_ports.Add(port);
                }
            }

            if (error_ports != null && error_ports.Count > 0)
            {
                String tag_message = LanguageManage.L("Message");
                String error_str = Helper_Port.PortsArrayToString(error_ports.ToArray());

                System.Windows.Forms.MessageBox.Show(LanguageManage.L("Please stop capture for the ports below:") + Environment.NewLine + error_str, tag_message, System.Windows.Forms.MessageBoxButtons.OK);
                return false;
            }
            return true;
        }
    }
}
