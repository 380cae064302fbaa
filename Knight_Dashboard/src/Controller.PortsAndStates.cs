/*
 * Keeps every open dashboard form and background task in step with the device's port set, and
 * checks port state before user actions go ahead. AddPortToAllForms reads a port's live data from
 * nu_device_ and its saved settings from config once. It then pushes them into each form that is
 * currently open, and starts counter or stream-counter collection wherever a form shows those
 * values. DlePortFromAllFormsAndTasks walks the same forms, plus the specific counter forms, the
 * clock test dialog and the capture and learning tasks, to remove the port. CloseCheck and
 * TabChangeCheck route a plain Form to its own check by runtime type name. The Check*State methods
 * collect ports that are link down or still transmitting, receiving or capturing, show one message
 * listing them, and return false so the caller can stop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using CommonUse;
using CommonUse.Language;
using CommonUse.Forms;
using Configuration;
using BrineTia;
using Task;
using ConfigurationForm;
using TaskForm;
using CounterForm;

namespace Knight_Dashboard
{
    internal partial class Controller
    {
        #region Private methods
        /// <summary>
        /// Pushes one port, identified by cid, bid and pid, into every open form, together with the
        /// parts of its property and per-port config that each form needs; a form that is null or
        /// disposed is skipped and gets nothing.
        /// </summary>
        private void AddPortToAllForms(ushort cid, byte bid, byte pid)
        {
            // Both the port and its per-port config must exist before any form is touched; a null
            // from either lookup ends the method with no form changed, so no form receives a port
            // without settings.
            Port port = GetPort(cid, bid, pid);

            if (port == null)
            {
                return;
            }

            PerPortConfig per_port_config = config.GetPerPortConfig(cid, bid, pid);

            if (per_port_config == null)
            {
                return;
            }
         
            // These values are read once here and reused by every form below, so all forms are
            // filled from the same snapshot of the device's state for this port.
            string card_name = nu_device_.GetCardName(cid, bid, pid);
            string port_id_string = nu_device_.GetpidName(cid, bid, pid);
            string port_tag = nu_device_.GetPortTag(cid, bid, pid);
            string port_name = nu_device_.GetPortName(cid, bid, pid);
            PortProperty property = nu_device_.GetProperty(cid, bid, pid);
            uint port_speed          = nu_device_.GetSpeed(cid, bid, pid);
            uint max_line_rate       = nu_device_.GetMaxLineRate(cid, bid, pid);
            
            // The link and speed strings go through LanguageManage.L so forms show them in the
            // current UI language; the numeric port_speed and max_line_rate are kept apart for
            // forms that take numbers.
            string port_link_up_down = LanguageManage.L(nu_device_.GetLinkUpDownString(cid, bid, pid));
            string port_speed_string = LanguageManage.L(nu_device_.GetSpeedString(cid, bid, pid));
            NuDevice.Port.TxState port_tx_state = nu_device_.GetTxState(cid, bid, pid);
            // GetCapState (below) reports Stop when the port is unknown or no capture task exists,
            // so a port added before any capture shows as stopped.
            NuDevice.Port.CapState port_cap_state = GetCapState(cid, bid, pid);

            // Each block follows the same pattern: the form field is used only when it is set and
            // not yet disposed, because a closed form can still be referenced by its field after
            // disposal.
            if (main_tree_ != null && main_tree_.IsDisposed == false)
            {
                // The tree receives only the name and the loopback and PHY-setup flags from the
                // property, not any of the saved config.
                main_tree_.AddPort(cid, bid, pid, port_name, property.Loopback.Enable, property.Phy.PhySetupEnable);
            }

            if (groupid_setup_form_ != null && groupid_setup_form_.IsDisposed == false)
            {
                groupid_setup_form_.AddPort(port);                
                groupid_setup_form_.SetConfig(cid, bid, pid, per_port_config.Group);
            }

            // This form is given max_line_rate rather than the current port_speed, along with the
            // whole property and three slices of the config.
            if (bs_tx_stream_config_form_ != null && bs_tx_stream_config_form_.IsDisposed == false)
            {
                bs_tx_stream_config_form_.AddPort(port);
                bs_tx_stream_config_form_.SetProperty(cid, bid, pid, property);
                bs_tx_stream_config_form_.SetPortConfig(cid, bid, pid, per_port_config.PortConfig);
                bs_tx_stream_config_form_.SetConfig(cid, bid, pid, per_port_config.TxStream);
                bs_tx_stream_config_form_.SetPortOverviewConfig(cid, bid, pid, per_port_config.PortOverView);
                bs_tx_stream_config_form_.SetSpeed(cid, bid, pid, max_line_rate);                
            }

            if (bs_media_config_form_ != null && bs_media_config_form_.IsDisposed == false)
            {
                // Link partner ability is looked up only inside this block because the media form
                // is its only user in this method.
                string partner_ability = GetLinkPartnerAbility(cid, bid, pid);

                bs_media_config_form_.AddPort(port);
                bs_media_config_form_.SetConfig(cid, bid, pid, per_port_config.MediaType);
                bs_media_config_form_.SetProperty(cid, bid, pid, property.Media);                
                bs_media_config_form_.SetSpeed(cid, bid, pid, port_speed_string);
                bs_media_config_form_.SetLinkPartnerAbility(cid, bid, pid, partner_ability);
            }

            if (bs_port_config_form_ != null && bs_port_config_form_.IsDisposed == false)
            {
                bs_port_config_form_.AddPort(port);
                bs_port_config_form_.SetConfig(cid, bid, pid, per_port_config.PortConfig);
                bs_port_config_form_.SetProperty(cid, bid, pid, property.PortConfig);
                bs_port_config_form_.SetSpeed(cid, bid, pid, max_line_rate);
            }
            
            if (bs_arp_config_form_ != null && bs_arp_config_form_.IsDisposed == false)
            {                
                bs_arp_config_form_.AddPort(port);
                bs_arp_config_form_.SetProperty(cid, bid, pid, property.ARP);
                bs_arp_config_form_.SetConfig(cid, bid, pid, per_port_config.ARP);
            }

            if (bs_cap_config_form_ != null && bs_cap_config_form_.IsDisposed == false)
            {               
                bs_cap_config_form_.AddPort(port);
                bs_cap_config_form_.SetConfig(cid, bid, pid, per_port_config.Capture);
                bs_cap_config_form_.SetProperty(cid, bid, pid, property.Capture);
            }

            if (bs_scnt_config_form_ != null && bs_scnt_config_form_.IsDisposed == false)
            {                               
                bs_scnt_config_form_.AddPort(port);
                bs_scnt_config_form_.SetConfig(cid, bid, pid, per_port_config.SCnt);
                bs_scnt_config_form_.SetProperty(cid, bid, pid, property.SCnt, property.PortConfig);
            }

            // Unlike the other forms, the loopback form gets only ports whose property has
            // loopback enabled; other ports are left out of it entirely, while they still appear
            // in the tree.
            if (bs_loopback_config_form_ != null && bs_loopback_config_form_.IsDisposed == false && property.Loopback.Enable == true)
            {                                
                bs_loopback_config_form_.AddPort(port);
                bs_loopback_config_form_.SetConfig(cid, bid, pid, per_port_config.Loopback);
            }

            if (bs_traffic_config_dlg != null && bs_traffic_config_dlg.IsDisposed == false)
            {                
                bs_traffic_config_dlg.AddPort(port);
                bs_traffic_config_dlg.SetPortOverViewConfig(cid, bid, pid, per_port_config.PortOverView);
                bs_traffic_config_dlg.SetTxStreamProperty(cid, bid, pid, property);
                bs_traffic_config_dlg.SetPortConfig(cid, bid, pid, per_port_config.PortConfig);
                
                // If the port's tx stream uses IPv6, the dialog's IPv6 mode is switched on; this
                // method only ever turns it on, so one IPv6 port keeps it on for every port in the
                // dialog.
                PortProperty port_property = nu_device_.GetProperty(port.cid, port.bid, port.pid);

                if (port_property.TxStream.UseIPv6 == true)
                {
                    if (bs_traffic_config_dlg.EnableIPv6 == false)
                    {
                        bs_traffic_config_dlg.EnableIPv6 = true;
                    }
                }
            }

            // Unlike the BS dialog above, this dialog receives the current port_speed and the
            // port's TxStream config as well.
            if (traffic_config_dlg != null && traffic_config_dlg.IsDisposed == false)
            {                
                traffic_config_dlg.AddPort(port);
                traffic_config_dlg.SetSpeed(cid, bid, pid, port_speed);
                traffic_config_dlg.SetPortOverViewConfig(cid, bid, pid, per_port_config.PortOverView);
                traffic_config_dlg.SetTxStreamProperty(cid, bid, pid, property);
                traffic_config_dlg.SetTxStreamConfig(cid, bid, pid, per_port_config.TxStream);
                traffic_config_dlg.SetPortConfig(cid, bid, pid, per_port_config.PortConfig);
                
                PortProperty port_property = nu_device_.GetProperty(port.cid, port.bid, port.pid);

                if (port_property.TxStream.UseIPv6 == true)
                {
                    if (traffic_config_dlg.EnableIPv6 == false)
                    {
                        traffic_config_dlg.EnableIPv6 = true;
                    }
                }
            }

            // Once the counter form holds the port, StartCounter begins counter collection for it;
            // the chart and custom counter forms also call it, so with several of them open it
            // runs more than once for the same port.
            if (main_counter_form_ != null && main_counter_form_.IsDisposed == false)
            {                  
                main_counter_form_.AddPort(port, port_speed,
                    port_link_up_down, port_speed_string, port_tx_state, port_cap_state, property.Counter);

                StartCounter(cid, bid, pid);
            }

            if (chart_form_ != null && chart_form_.IsDisposed == false)
            {
                chart_form_.AddPort(port);
                chart_form_.SetPerPortConfig(cid, bid, pid, per_port_config.Chart);

                StartCounter(cid, bid, pid);
            }

            // The tx and rx stream counter forms, the summary, the send message form and the
            // custom counter form each call StartStreamCounter after adding the port, so stream
            // counters run whenever any of them is open.
            if (tx_scnt_form_ != null && tx_scnt_form_.IsDisposed == false)
            {                            
                tx_scnt_form_.AddPort(port);
                tx_scnt_form_.SetTxStreamConfig(port.cid, port.bid, port.pid, per_port_config.TxStream);
                tx_scnt_form_.SetTxScntConfig(port.cid, port.bid, port.pid, per_port_config.TxScnt);
                tx_scnt_form_.SetTxState(port.cid, port.bid, port.pid, port_tx_state);
                
                StartStreamCounter(port.cid, port.bid, port.pid);
            }

            if (rx_scnt_form_ != null && rx_scnt_form_.IsDisposed == false)
            {                                
                rx_scnt_form_.AddPort(port);
                // The rx form is given the general SCnt config and both rx stream counter configs,
                // plus the tx state taken above.
                rx_scnt_form_.SetScntConfig(port.cid, port.bid, port.pid, per_port_config.SCnt);                
                rx_scnt_form_.SetRxScntConfig_General(port.cid, port.bid, port.pid, per_port_config.RxScnt_General);
                rx_scnt_form_.SetRxScntConfig_XTAG(port.cid, port.bid, port.pid, per_port_config.RxScnt_XTAG);
                rx_scnt_form_.SetTxState(port.cid, port.bid, port.pid, port_tx_state); 

                StartStreamCounter(port.cid, port.bid, port.pid);
            }

            if (scnt_summary_form_ != null && scnt_summary_form_.IsDisposed == false)
            {                                
                scnt_summary_form_.AddPort(port);
                scnt_summary_form_.SetTxStreamConfig(port.cid, port.bid, port.pid, per_port_config.TxStream);
                scnt_summary_form_.SetRxScConfig(port.cid, port.bid, port.pid, per_port_config.SCnt);
                scnt_summary_form_.SetTxState(port.cid, port.bid, port.pid, port_tx_state);

                StartStreamCounter(port.cid, port.bid, port.pid);
            }

            if (send_message_form_ != null && send_message_form_.IsDisposed == false)
            {                         
                send_message_form_.AddPort(port);
                send_message_form_.SetProperty(cid, bid, pid, property);
                send_message_form_.SetConfig(cid, bid, pid, per_port_config.SendMessage);

                StartStreamCounter(port.cid, port.bid, port.pid);
            }

            // The capture buffer form is seeded with the capture state worked out earlier, which
            // is Stop when no capture task exists.
            if (capture_buffer_form_ != null && capture_buffer_form_.IsDisposed == false)
            {                              
                capture_buffer_form_.AddPort(port);
                capture_buffer_form_.SetCapState(port.cid, port.bid, port.pid, port_cap_state);
            }

            // The custom counter form shows both port counters and stream counters, so it is given
            // both kinds of config and starts both kinds of collection.
            if (custom_counter_form != null && custom_counter_form.IsDisposed == false)
            {                
                custom_counter_form.AddPort(port, port_speed,
                    port_link_up_down, port_speed_string, port_tx_state, property.Counter);                
                custom_counter_form.SetTxStreamConfig(port.cid, port.bid, port.pid, per_port_config.TxStream);
                custom_counter_form.SetRxScConfig(port.cid, port.bid, port.pid, per_port_config.SCnt);
                custom_counter_form.SetTxState(port.cid, port.bid, port.pid, port_tx_state);
                
                StartCounter(cid, bid, pid);
                StartStreamCounter(port.cid, port.bid, port.pid);
            }

            // The forms from here on each take only the port and their own slice of the per-port
            // config.
            if (get_dut_mac_form_ != null && get_dut_mac_form_.IsDisposed == false)
            {                
                get_dut_mac_form_.AddPort(port);
                get_dut_mac_form_.SetConfig(cid, bid, pid, per_port_config.GetDutMac);
            }

            if (ping_ipv4_form_ != null && ping_ipv4_form_.IsDisposed == false)
            {
                ping_ipv4_form_.AddPort(port);                
                ping_ipv4_form_.SetConfig(cid, bid, pid, per_port_config.PingIpv4);
            }
            
            if (ping_ipv6_form_ != null && ping_ipv6_form_.IsDisposed == false)
            {
                ping_ipv6_form_.AddPort(port);                
                ping_ipv6_form_.SetConfig(cid, bid, pid, per_port_config.PingIpv6);
            }

            if (dhcpv4_server_form_ != null && dhcpv4_server_form_.IsDisposed == false)
            {
                dhcpv4_server_form_.AddPort(port);
                dhcpv4_server_form_.SetConfig(cid, bid, pid, per_port_config.Dhcpv4Server);
            }
            
            if (dhcpv6_server_form_ != null && dhcpv6_server_form_.IsDisposed == false)
            {
                dhcpv6_server_form_.AddPort(port);
                dhcpv6_server_form_.SetConfig(cid, bid, pid, per_port_config.Dhcpv6Server);
            }
            
            if (dhcpv4_client_form_ != null && dhcpv4_client_form_.IsDisposed == false)
            {
                dhcpv4_client_form_.AddPort(port);
                dhcpv4_client_form_.SetConfig(cid, bid, pid, per_port_config.Dhcpv4Client);
            }
            
            if (dhcpv6_client_form_ != null && dhcpv6_client_form_.IsDisposed == false)
            {
                dhcpv6_client_form_.AddPort(port);
                dhcpv6_client_form_.SetConfig(cid, bid, pid, per_port_config.Dhcpv6Client);
            }

            if (router_nat_form_ != null && router_nat_form_.IsDisposed == false)
            {
                router_nat_form_.AddPort(port);
                router_nat_form_.SetConfig(cid, bid, pid, per_port_config.RouterNat);
            }

            // The low rate tx form is the only one here besides the send message and tx stream
            // forms to receive the port's whole property.
            if (low_rate_tx_form_ != null && low_rate_tx_form_.IsDisposed == false)
            {
                low_rate_tx_form_.AddPort(port);
                low_rate_tx_form_.SetProperty(port.cid, port.bid, port.pid, property);
                low_rate_tx_form_.SetConfig(cid, bid, pid, per_port_config.LowRateTx);
            }
        }

        /// <summary>
        /// Removes one port from every open form and from the capture and learning tasks. Port and
        /// card names are read from nu_device_ first, so the port must still be known to the device
        /// when this runs.
        /// </summary>
        private void DlePortFromAllFormsAndTasks(ushort cid, byte bid, byte pid)
        {
            string port_name = nu_device_.GetPort(cid, bid, pid).PortName;
            string card_name = nu_device_.GetPort(cid, bid, pid).CardName;

            // The tree removes the port by coordinates and name; every other target below takes
            // the coordinates plus the card name.
            if (main_tree_ != null && main_tree_.IsDisposed == false)
            {
                main_tree_.DelPort(cid, bid, pid, port_name);
            }

            if (groupid_setup_form_ != null && groupid_setup_form_.IsDisposed == false)
            {
                groupid_setup_form_.DelPort(cid, bid, pid);
            }          

            if (bs_arp_config_form_ != null && bs_arp_config_form_.IsDisposed == false)
            {
                bs_arp_config_form_.DelPort(cid, bid, pid, card_name);
            }

            if (bs_cap_config_form_ != null && bs_cap_config_form_.IsDisposed == false)
            {
                bs_cap_config_form_.DelPort(cid, bid, pid, card_name);
            }
            
            if (bs_media_config_form_ != null && bs_media_config_form_.IsDisposed == false)
            {
                bs_media_config_form_.DelPort(cid, bid, pid, card_name);
            }

            if (bs_port_config_form_ != null && bs_port_config_form_.IsDisposed == false)
            {
                bs_port_config_form_.DelPort(cid, bid, pid, card_name);
            }

            if (bs_scnt_config_form_ != null && bs_scnt_config_form_.IsDisposed == false)
            {
                bs_scnt_config_form_.DelPort(cid, bid, pid, card_name);
            }

            if (bs_loopback_config_form_ != null && bs_loopback_config_form_.IsDisposed == false)
            {
                bs_loopback_config_form_.DelPort(cid, bid, pid, card_name);
            }

            if (bs_tx_stream_config_form_ != null && bs_tx_stream_config_form_.IsDisposed == false)
            {
                bs_tx_stream_config_form_.DelPort(cid, bid, pid, card_name);
            }

            if (bs_traffic_config_dlg != null && bs_traffic_config_dlg.IsDisposed == false)
            {
                bs_traffic_config_dlg.DelPort(cid, bid, pid, card_name);
            }

            if (traffic_config_dlg != null && traffic_config_dlg.IsDisposed == false)
            {
                traffic_config_dlg.DelPort(cid, bid, pid, card_name);
            }

            if (main_counter_form_ != null && main_counter_form_.IsDisposed == false)
            {
                main_counter_form_.DelPort(cid, bid, pid, card_name);
            }

            // These counter windows are held in a collection rather than a single field, and each
            // one in it is sent the delete.
            foreach (MainCounterForm form in specific_counter_forms_)
            {
                form.DelPort(cid, bid, pid, card_name);
            }

            if (chart_form_ != null && chart_form_.IsDisposed == false)
            {
                chart_form_.DelPort(cid, bid, pid, card_name);
            }

            if (scnt_summary_form_ != null && scnt_summary_form_.IsDisposed == false)
            {                
                    scnt_summary_form_.DelPort(cid, bid, pid, card_name);
            }

            if (send_message_form_ != null && send_message_form_.IsDisposed == false)
            {                
                send_message_form_.DelPort(cid, bid, pid, card_name);
            }

            if (tx_scnt_form_ != null && tx_scnt_form_.IsDisposed == false)
            {                
                tx_scnt_form_.DelPort(cid, bid, pid, card_name);
            }

            if (rx_scnt_form_ != null && rx_scnt_form_.IsDisposed == false)
            {                
                rx_scnt_form_.DelPort(cid, bid, pid, card_name);
                
            }

            if (capture_buffer_form_ != null && capture_buffer_form_.IsDisposed == false)
            {                
                capture_buffer_form_.DelPort(cid, bid, pid, card_name);
            }

            if (custom_counter_form != null && custom_counter_form.IsDisposed == false)
            {                
                custom_counter_form.DelPort(cid, bid, pid, card_name);
            }

            if (get_dut_mac_form_ != null && get_dut_mac_form_.IsDisposed == false)
            {                
                get_dut_mac_form_.DelPort(cid, bid, pid, card_name);
            }

            if (ping_ipv4_form_ != null && ping_ipv4_form_.IsDisposed == false)
            {
                ping_ipv4_form_.DelPort(cid, bid, pid, card_name);
            }
            
            if (ping_ipv6_form_ != null && ping_ipv6_form_.IsDisposed == false)
            {
                ping_ipv6_form_.DelPort(cid, bid, pid, card_name);
            }

            if (dhcpv4_server_form_ != null && dhcpv4_server_form_.IsDisposed == false)
            {
                dhcpv4_server_form_.DelPort(cid, bid, pid, card_name);
            }
            
            if (dhcpv6_server_form_ != null && dhcpv6_server_form_.IsDisposed == false)
            {
                dhcpv6_server_form_.DelPort(cid, bid, pid, card_name);
            }

            if (dhcpv4_client_form_ != null && dhcpv4_client_form_.IsDisposed == false)
            {
                dhcpv4_client_form_.DelPort(cid, bid, pid, card_name);
            }
            
            if (dhcpv6_client_form_ != null && dhcpv6_client_form_.IsDisposed == false)
            {
                dhcpv6_client_form_.DelPort(cid, bid, pid, card_name);
            }

            if (router_nat_form_ != null && router_nat_form_.IsDisposed == false)
            {
                router_nat_form_.DelPort(cid, bid, pid, card_name);
            }

            // The clock test dialog only appears in removal; AddPortToAllForms does not add ports
            // to it.
            if (clock_test_dlg != null && clock_test_dlg.IsDisposed == false)
            {
                clock_test_dlg.DelPort(cid, bid, pid, card_name);
            }

            if (low_rate_tx_form_ != null && low_rate_tx_form_.IsDisposed == false)
            {
                low_rate_tx_form_.DelPort(cid, bid, pid, card_name);
            }

            // The tasks are not forms, so only a null check applies; this removes the port from
            // capture and learning work as well as from what is displayed.
            if (capture_task != null)
            {
                capture_task.DelPort(cid, bid, pid, card_name);
            }

            if (learning_task != null)
            {
                learning_task.DelPort(cid, bid, pid, card_name);
            }

            if (low_rate_tx_form_ != null && low_rate_tx_form_.IsDisposed == false)
            {
                low_rate_tx_form_.DelPort(cid, bid, pid, card_name);
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Applies the left panel width to the tree when it is open; with no open tree the call
        /// does nothing.
        /// </summary>
        public void SetLeftPanelWidth(int width)
        {
            if (main_tree_ != null && main_tree_.IsDisposed == false)
            {
                main_tree_.Width = width;
            }
        }

        /// <summary>
        /// Asks a closing form whether it may close. The switch matches the exact runtime class
        /// name, without namespace, so any form type not listed falls to default and may always
        /// close; the form's own check result is returned to the caller unchanged.
        /// </summary>
        public bool CloseCheck(Form form)
        {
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

                // ChartForm and SendMessageForm are checked on close only; TabChangeCheck has no
                // case for them.
                case "ChartForm":
                    return (form as ChartForm).CloseCheck();

                case "BSLoopbackConfigForm":
                    return (form as BSLoopbackConfigForm).CloseCheck();

                case "SendMessageForm":
                    return (form as SendMessageForm).CloseCheck();

                default:
                    return true;
            }
        }

        /// <summary>
        /// Same dispatch as CloseCheck, asking the form whether the user may switch away from its
        /// tab; unlisted types, including ChartForm and SendMessageForm, always return true.
        /// </summary>
        public bool TabChangeCheck(Form form)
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

                default:
                    return true;
            }
        }
        #endregion

        /// <summary>
        /// Returns true only when no port in the array is link down. Every port is checked before
        /// any message is shown, so one box lists all down ports; for ports A, B and C with only B
        /// down, the message lists B and the method returns false. An empty array returns true with
        /// no message.
        /// </summary>
        public bool CheckLinkStatus(PortBase[] ports)
        {
            List<PortBase> link_down_ports = new List<PortBase>();

            foreach (PortBase port in ports)
            {
                bool is_link_down = nu_device_.IsLinkDown(port.cid, port.bid, port.pid);
                if (is_link_down)
                {
                    link_down_ports.Add(port);
                }
            }

            if (link_down_ports != null && link_down_ports.Count > 0)
            {
                string caption = LanguageManage.L("Message");
                // The port list text is built by Helper_Port.PortsArrayToString and passed through
                // LanguageManage.L before being appended under the translated heading.
                string message = LanguageManage.L(Helper_Port.PortsArrayToString(link_down_ports.ToArray()));

                MessageBoxForm.Show(LanguageManage.L("The ports below are link down:") +
                    Environment.NewLine + message, caption, MessageBoxButtons.OK, MessageBoxIcon.None);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Capture state is held by capture_task rather than read from nu_device_ as tx and rx
        /// state are. The ExistPort check comes first, so an unknown port never reaches the task
        /// and is reported as Stop, as is any port while no capture task exists.
        /// </summary>
        public NuDevice.Port.CapState GetCapState(ushort cid, byte bid, byte pid)
        {
            if (ExistPort(cid, bid, pid) == false)
            {
                return NuDevice.Port.CapState.Stop;
            }

            if (capture_task == null)
            {
                return NuDevice.Port.CapState.Stop;
            }

            return capture_task.GetCapState(cid, bid, pid);
        }
        
        /// <summary>
        /// Only TxState.Start counts as transmitting; any other state lets the port pass. Returns
        /// false and lists every transmitting port in one message when at least one is found, true
        /// otherwise, including for an empty array.
        /// </summary>
        public bool CheckTxState(PortBase[] ports)
        {
            List<PortBase> tx_ports = new List<PortBase>();

            foreach (PortBase port in ports)
            {
                NuDevice.Port.TxState tx_state       = nu_device_.GetTxState(port.cid, port.bid, port.pid);
                
                if (tx_state == NuDevice.Port.TxState.Start)
                {
                    tx_ports.Add(port);
                }
                
            }

            if (tx_ports != null && tx_ports.Count > 0)
            {
                string caption = LanguageManage.L("Message");
                string message = LanguageManage.L(Helper_Port.PortsArrayToString(tx_ports.ToArray()));

                MessageBoxForm.Show(LanguageManage.L("Please stop transmit for the ports below:") +
                    Environment.NewLine + message, caption, MessageBoxButtons.OK, MessageBoxIcon.None);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Same shape as CheckTxState, but reads each port's RxState and treats only RxState.Start
        /// as blocking.
        /// </summary>
        public bool CheckRxState(PortBase[] ports)
        {
            List<PortBase> tx_ports = new List<PortBase>();

            foreach (PortBase port in ports)
            {
                NuDevice.Port.RxState rx_state = nu_device_.GetRxState(port.cid, port.bid, port.pid);

                if (rx_state == NuDevice.Port.RxState.Start)
                {
                    tx_ports.Add(port);
                }
            }

            if (tx_ports != null && tx_ports.Count > 0)
            {
                string caption = LanguageManage.L("Message");
                string message = LanguageManage.L(Helper_Port.PortsArrayToString(tx_ports.ToArray()));

                MessageBoxForm.Show(LanguageManage.L("Please stop transmit to the ports below:") +
                    Environment.NewLine + message, caption, MessageBoxButtons.OK, MessageBoxIcon.None);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Uses GetCapState rather than nu_device_, so ports that are unknown or have no capture
        /// task count as stopped and pass; only CapState.Start blocks.
        /// </summary>
        public bool CheckCapState(PortBase[] ports)
        {
            List<PortBase> tx_ports = new List<PortBase>();

            foreach (PortBase port in ports)
            {
                NuDevice.Port.CapState state = GetCapState(port.cid, port.bid, port.pid);

                if (state == NuDevice.Port.CapState.Start)
                {
                    tx_ports.Add(port);
                }
            }

            if (tx_ports != null && tx_ports.Count > 0)
            {
                string caption = LanguageManage.L("Message");
                string message = LanguageManage.L(Helper_Port.PortsArrayToString(tx_ports.ToArray()));

                MessageBoxForm.Show(LanguageManage.L("Please stop capture for the ports below:") +
                    Environment.NewLine + message, caption, MessageBoxButtons.OK, MessageBoxIcon.None);

                return false;
            }

            return true;
        }
    }
}
