/*
 * Guards for starting a capture or a DHCP function on a set of ports, and fan-out of per-port
 * status into open forms. The Check methods ask each task object on the controller (DHCPv4/v6
 * server and client, ping IPv4/IPv6) whether a port is in its Start state, treating a null task as
 * not running. When a conflict is found they show one localized message box listing the ports and
 * return false; otherwise they return true. The Set...ToAllForms methods take a port address (cid,
 * bid, pid), find the Port with GetPort and push a value into each open form that shows it. These
 * are the shared controller forms, the specific_counter_forms_ collection, and the forms owned by
 * that Port.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.NetworkInformation;

using BrineTia;
using CommonUse;
using CommonUse.APIDeclare;
using CommonUse.Forms;
using CommonUse.Language;
using CounterForm;

using ConfigForm = ConfigurationForm;
using TaskForm;
using Task;

namespace Knight_Dashboard
{
    partial class Controller
    {
        /// <summary>
        /// Returns true when none of the given ports has a DHCP or ping task in Start, so capture
        /// may run. Each port is tested against every task separately, so one port can land in
        /// several lists. Only the first non-empty list is reported, in the order DHCPv4 server,
        /// DHCPv4 client, DHCPv6 server, DHCPv6 client, ping IPv4, ping IPv6. Example: port A runs
        /// a DHCPv6 client and ping IPv4, so the call shows only the DHCPv6 client message and
        /// returns false. A second call after that client stops reports the ping. An empty array
        /// yields true.
        /// </summary>
        public bool CheckTaskCaptureState(PortBase[] ports)
        {
            List<PortBase> dhcpv4_server_list = new List<PortBase>();
            List<PortBase> dhcpv6_server_list = new List<PortBase>();
            List<PortBase> dhcpv4_client_list = new List<PortBase>();
            List<PortBase> dhcpv6_client_list = new List<PortBase>();
            List<PortBase> ping_v4_list = new List<PortBase>();
            List<PortBase> ping_v6_list = new List<PortBase>();

            // A task that is null is skipped, so a function never set up counts as not running on
            // any port.
            foreach (PortBase port in ports)
            {
                // Each task object is queried by the same (cid, bid, pid) triple; only State.Start
                // counts, so any other state is no conflict here.
                if (dhcpv4_server_task != null
                    && dhcpv4_server_task.GetState(port.cid, port.bid, port.pid) == Dhcpv4ServerTask.State.Start)
                {
                    dhcpv4_server_list.Add(port);
                }
                if (dhcpv4_client_task != null
                    && dhcpv4_client_task.GetState(port.cid, port.bid, port.pid) == Dhcpv4ClientTask.State.Start)
                {
                    dhcpv4_client_list.Add(port);
                }

                if (dhcpv6_server_task != null
                     && dhcpv6_server_task.GetState(port.cid, port.bid, port.pid) == Dhcpv6ServerTask.State.Start)
                {
                    dhcpv6_server_list.Add(port);
                }
                if (dhcpv6_client_task != null
                     && dhcpv6_client_task.GetState(port.cid, port.bid, port.pid) == Dhcpv6ClientTask.State.Start)
                {
                    dhcpv6_client_list.Add(port);
                }

                if (ping_ipv4_task != null
                    && ping_ipv4_task.GetState(port.cid, port.bid, port.pid) == PingIPv4Task.State.Start)
                {
                    ping_v4_list.Add(port);
                }

                if (ping_ipv6_task != null
                    && ping_ipv6_task.GetState(port.cid, port.bid, port.pid) == PingIPv6Task.State.Start)
                {
                    ping_v6_list.Add(port);
                }
            }


            // The first non-empty category ends the method, so the later categories are not shown
            // in this call even when they also have ports.
            if (dhcpv4_server_list != null && dhcpv4_server_list.Count > 0)
            {
                string title = LanguageManage.L("Message");
                // The port list is rendered by Helper_Port.PortsArrayToString and then passed
                // through LanguageManage.L like the message text.
                string info = LanguageManage.L(Helper_Port.PortsArrayToString(dhcpv4_server_list.ToArray()));

                MessageBoxForm.Show(LanguageManage.L("For the ports below, DHCPv4 Server Function and Capture Buffer Function can not run at the same time.") + Environment.NewLine + info,
                                title, MessageBoxButtons.OK, MessageBoxIcon.None);
                return false;
            }
            if (dhcpv4_client_list != null && dhcpv4_client_list.Count > 0)
            {
                string title = LanguageManage.L("Message");
                string info = LanguageManage.L(Helper_Port.PortsArrayToString(dhcpv4_client_list.ToArray()));

                MessageBoxForm.Show(LanguageManage.L("For the ports below, DHCPv4 Client Function and Capture Buffer Function can not run at the same time.") + Environment.NewLine + info,
                                title, MessageBoxButtons.OK, MessageBoxIcon.None);
                return false;
            }

            if (dhcpv6_server_list != null && dhcpv6_server_list.Count > 0)
            {
                string title = LanguageManage.L("Message");
                string info = LanguageManage.L(Helper_Port.PortsArrayToString(dhcpv6_server_list.ToArray()));

                MessageBoxForm.Show(LanguageManage.L("For the ports below, DHCPv6 Server Function and Capture Buffer Function can not run at the same time.") + Environment.NewLine + info,
                                title, MessageBoxButtons.OK, MessageBoxIcon.None);
                return false;
            }
            if (dhcpv6_client_list != null && dhcpv6_client_list.Count > 0)
            {
                string title = LanguageManage.L("Message");
                string info = LanguageManage.L(Helper_Port.PortsArrayToString(dhcpv6_client_list.ToArray()));

                MessageBoxForm.Show(LanguageManage.L("For the ports below, DHCPv6 Client Function and Capture Buffer Function can not run at the same time.") + Environment.NewLine + info,
                                title, MessageBoxButtons.OK, MessageBoxIcon.None);
                return false;
            }

            if (ping_v4_list != null && ping_v4_list.Count > 0)
            {
                string title = LanguageManage.L("Message");
                string info = LanguageManage.L(Helper_Port.PortsArrayToString(ping_v4_list.ToArray()));

                MessageBoxForm.Show(LanguageManage.L("For the ports below, Ping IPv4 Function and Capture Buffer Function can not run at the same time.") + Environment.NewLine + info,
                                title, MessageBoxButtons.OK, MessageBoxIcon.None);
                return false;
            }
            if (ping_v6_list != null && ping_v6_list.Count > 0)
            {
                string title = LanguageManage.L("Message");
                string info = LanguageManage.L(Helper_Port.PortsArrayToString(ping_v6_list.ToArray()));

                MessageBoxForm.Show(LanguageManage.L("For the ports below, Ping IPv6 Function and Capture Buffer Function can not run at the same time.") + Environment.NewLine + info,
                                title, MessageBoxButtons.OK, MessageBoxIcon.None);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false when any given port has a DHCPv4 or DHCPv6 server in Start. The message
        /// names both client and server. Because of the else-if, a port running both server
        /// versions is listed once. Example: ports A (v4 server) and B (idle) give a message
        /// listing A and return false.
        /// </summary>
        public bool CheckDHCPServerState(PortBase[] ports)
        {
            List<PortBase> same_ports_list = new List<PortBase>();

            // The v6 server is queried only when the v4 server is not in Start on that port.
            foreach (PortBase port in ports)
            {
                if (dhcpv4_server_task != null
                    && dhcpv4_server_task.GetState(port.cid, port.bid, port.pid) == Dhcpv4ServerTask.State.Start)
                {
                    same_ports_list.Add(port);
                }
                else if (dhcpv6_server_task != null
                        && dhcpv6_server_task.GetState(port.cid, port.bid, port.pid) == Dhcpv6ServerTask.State.Start)
                {
                    same_ports_list.Add(port);
                }
            }

            if (same_ports_list != null && same_ports_list.Count > 0)
            {
                string title = LanguageManage.L("Message");
                string info = LanguageManage.L(Helper_Port.PortsArrayToString(same_ports_list.ToArray()));

                MessageBoxForm.Show(LanguageManage.L("DHCP Client and DHCP Server can not be allowed on one port at the same time for the ports below:") + Environment.NewLine + info,
                                title, MessageBoxButtons.OK, MessageBoxIcon.None);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Same shape as CheckDHCPServerState but tests the DHCPv4 and DHCPv6 client tasks. It
        /// shows the same message text, so callers see one wording whichever side is running.
        /// </summary>
        public bool CheckDHCPClientState(PortBase[] ports)
        {
            List<PortBase> same_ports_list = new List<PortBase>();

            foreach (PortBase port in ports)
            {
                if (dhcpv4_client_task != null
                    && dhcpv4_client_task.GetState(port.cid, port.bid, port.pid) == Dhcpv4ClientTask.State.Start)
                {
                    same_ports_list.Add(port);
                }
                else if (dhcpv6_client_task != null
                        && dhcpv6_client_task.GetState(port.cid, port.bid, port.pid) == Dhcpv6ClientTask.State.Start)
                {
                    same_ports_list.Add(port);
                }
            }

            if (same_ports_list != null && same_ports_list.Count > 0)
            {
                string title = LanguageManage.L("Message");
                string info = LanguageManage.L(Helper_Port.PortsArrayToString(same_ports_list.ToArray()));

                MessageBoxForm.Show(LanguageManage.L("DHCP Client and DHCP Server can not be allowed on one port at the same time for the ports below:") + Environment.NewLine + info,
                                title, MessageBoxButtons.OK, MessageBoxIcon.None);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true only when no DHCP or ping task is in Start on any given port. The else-if
        /// chain puts each port in at most one list, by priority: server first, then client, then
        /// ping. Example: a port running both a DHCPv4 server and ping IPv6 goes only into
        /// dhcp_list, and its ping is not mentioned. Servers must be stopped by the user, while
        /// clients and pings are reported as functions to wait for.
        /// </summary>
        public bool CheckAllTaskState(PortBase[] ports)
        {
            List<PortBase> dhcp_list = new List<PortBase>();
            List<PortBase> dhcp_running_list = new List<PortBase>();
            List<PortBase> ping_running_list = new List<PortBase>();

            // The test order below sets the priority; reordering the branches changes which list
            // and message a port with several running tasks gets.
            foreach (PortBase port in ports)
            {
                if (dhcpv4_server_task != null
                    && dhcpv4_server_task.GetState(port.cid, port.bid, port.pid) == Dhcpv4ServerTask.State.Start)
                {
                    dhcp_list.Add(port);
                }
                else if (dhcpv6_server_task != null
                        && dhcpv6_server_task.GetState(port.cid, port.bid, port.pid) == Dhcpv6ServerTask.State.Start)
                {
                    dhcp_list.Add(port);
                }
                else if (dhcpv4_client_task != null
                        && dhcpv4_client_task.GetState(port.cid, port.bid, port.pid) == Dhcpv4ClientTask.State.Start)
                {
                    dhcp_running_list.Add(port);
                }
                else if (dhcpv6_client_task != null
                        && dhcpv6_client_task.GetState(port.cid, port.bid, port.pid) == Dhcpv6ClientTask.State.Start)
                {
                    dhcp_running_list.Add(port);
                }
                else if (ping_ipv4_task != null
                        && ping_ipv4_task.GetState(port.cid, port.bid, port.pid) == PingIPv4Task.State.Start)
                {
                    ping_running_list.Add(port);
                }
                else if (ping_ipv6_task != null
                        && ping_ipv6_task.GetState(port.cid, port.bid, port.pid) == PingIPv6Task.State.Start)
                {
                    ping_running_list.Add(port);
                }
            }

            // Server conflicts are reported first; when present, running clients and pings on
            // other ports are not shown in this call.
            if (dhcp_list != null && dhcp_list.Count > 0)
            {
                string title = LanguageManage.L("Message");
                string info = LanguageManage.L(Helper_Port.PortsArrayToString(dhcp_list.ToArray()));

                MessageBoxForm.Show(LanguageManage.L("Please stop DHCP for the ports below:") + Environment.NewLine + info,
                                title, MessageBoxButtons.OK, MessageBoxIcon.None);
                return false;
            }
            // DHCP client ports get a wait-to-complete message rather than a stop request.
            if (dhcp_running_list != null && dhcp_running_list.Count > 0)
            {
                string title = LanguageManage.L("Message");
                string info = LanguageManage.L(Helper_Port.PortsArrayToString(dhcp_running_list.ToArray()));

                MessageBoxForm.Show(LanguageManage.L("Please wait for the DHCP function to be completed for the ports below,") + Environment.NewLine + info,
                                title, MessageBoxButtons.OK, MessageBoxIcon.None);
                return false;
            }

            // Reached only when no server or client port was found among the given ports.
            if (ping_running_list != null && ping_running_list.Count > 0)
            {
                string title = LanguageManage.L("Message");
                string info = LanguageManage.L(Helper_Port.PortsArrayToString(ping_running_list.ToArray()));

                MessageBoxForm.Show(LanguageManage.L("Please wait for the Ping function to be completed for the ports below,") + Environment.NewLine + info,
                                title, MessageBoxButtons.OK, MessageBoxIcon.None);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Reads the port's lock status from nu_device_ and walks the chassis_ entries, skipping
        /// each whose cid differs from the given one.
        /// </summary>
        private void SetLockStatusToAllForms(UInt16 cid, byte bid, byte pid)
        {
            NuDevice.Port.PortLockStatus status = nu_device_.GetLockStatus(cid, bid, pid);
            foreach (Chassis chassis in chassis_.Values)
            {
                if (chassis.cid != cid) continue;
            }
        }

        /// <summary>
        /// Reads the speed, line rate and link texts for one port from nu_device_ up front, then
        /// hands each form the form it expects. The media config and per-port media dialog get the
        /// localized speed text. The port config and stream config forms get max_line_rate, and the
        /// traffic dialog gets the numeric speed. Counter forms get the numeric speed plus both
        /// localized strings.
        /// </summary>
        private void SetSpeedToAllForms(UInt16 cid, byte bid, byte pid)
        {
            string speed_string = LanguageManage.L(nu_device_.GetSpeedString(cid, bid, pid));
            string line_status_string = LanguageManage.L(nu_device_.GetLinkUpDownString(cid, bid, pid));

            UInt32 speed = nu_device_.GetSpeed(cid, bid, pid);
            UInt32 max_line_rate = nu_device_.GetMaxLineRate(cid, bid, pid);
            byte link_status = nu_device_.GetLinkStatus_ReportValue(cid, bid, pid);

            // With no Port for this address the method returns before any form is touched,
            // although the device queries above have already run.
            Port port = GetPort(cid, bid, pid);
            if (port == null) return;

            // A shared form field may be null when never opened or disposed after closing; both
            // cases are skipped so no call reaches a closed window.
            if (bs_media_config_form_ != null && !bs_media_config_form_.IsDisposed)
            {
                bs_media_config_form_.SetSpeed(cid, bid, pid, speed_string);
            }
            if (bs_port_config_form_ != null && !bs_port_config_form_.IsDisposed)
            {
                bs_port_config_form_.SetSpeed(cid, bid, pid, max_line_rate);
            }
            if (bs_tx_stream_config_form_ != null
				&& !bs_tx_stream_config_form_.IsDisposed)
            {
                bs_tx_stream_config_form_.SetSpeed(cid, bid, pid, max_line_rate);
            }


            // Counter forms take the numeric speed with the localized link status and speed
            // strings, so they can show both text and value.
            if (main_counter_form_ != null && !main_counter_form_.IsDisposed)
            {
                main_counter_form_.SetSpeed(cid, bid, pid, speed, line_status_string, speed_string);
            }

            if (traffic_config_dlg != null && !traffic_config_dlg.IsDisposed)
            {
                traffic_config_dlg.SetSpeed(cid, bid, pid, speed);
            }

            // Entries of specific_counter_forms_ are called as they are, with no null or
            // IsDisposed test, unlike the single shared forms above.
            foreach (MainCounterForm form in specific_counter_forms_)
            {
                form.SetSpeed(cid, bid, pid, speed, line_status_string, speed_string);
            }

            // The per-port forms belong to the Port object and already know their port, so their
            // SetSpeed takes only the value.
            if (port != null && port.tx_stream_config_form_ != null
                && !port.tx_stream_config_form_.IsDisposed)
            {
                port.tx_stream_config_form_.SetSpeed(max_line_rate);
            }
            if (port != null && port.media_type_dlg != null
                && !port.media_type_dlg.IsDisposed)
            {
                port.media_type_dlg.SetSpeed(speed_string);
            }
        }

        /// <summary>
        /// Pushes a transmit state given by the caller, not read from nu_device_, into every open
        /// form that shows it. These are the main and specific counter forms, the summary, custom,
        /// transmit and receive stream counter forms, the Port's own transmit and receive forms,
        /// and the shared stream config form. Nothing is updated when GetPort finds no port.
        /// </summary>
        private void SetTxStateToAllForms(UInt16 cid, byte bid, byte pid, NuDevice.Port.TxState tx_state)
        {
            Port port = GetPort(cid, bid, pid);
            if (port == null) return;

            if (main_counter_form_ != null && !main_counter_form_.IsDisposed)
            {
                main_counter_form_.SetTxState(cid, bid, pid, tx_state);
            }
            foreach (MainCounterForm form in specific_counter_forms_)
            {
                form.SetTxState(cid, bid, pid, tx_state);
            }
            if (scnt_summary_form_ != null && !scnt_summary_form_.IsDisposed)
            {
                scnt_summary_form_.SetTxState(cid, bid, pid, tx_state);
            }
            if (custom_counter_form != null && !custom_counter_form.IsDisposed)
            {
                custom_counter_form.SetTxState(cid, bid, pid, tx_state);
            }
            if (tx_scnt_form_ != null && !tx_scnt_form_.IsDisposed)
            {
                tx_scnt_form_.SetTxState(cid, bid, pid, tx_state);
            }
            if (rx_scnt_form_ != null && !rx_scnt_form_.IsDisposed)
            {
                rx_scnt_form_.SetTxState(cid, bid, pid, tx_state);
            }
			// The Port-owned counter forms are bound to this port, so only tx_state is passed.
			if (port.tx_scnt_form_ != null && !port.tx_scnt_form_.IsDisposed)
            {
                port.tx_scnt_form_.SetTxState(tx_state);
            }
            if (port.rx_scnt_form_ != null && !port.rx_scnt_form_.IsDisposed)
            {
                port.rx_scnt_form_.SetTxState(tx_state);
            }
			// The shared stream config form is addressed by the full triple because it can hold
			// many ports.
			if (bs_tx_stream_config_form_ != null
				&& !bs_tx_stream_config_form_.IsDisposed)
			{
				bs_tx_stream_config_form_.SetTxState(cid, bid, pid, tx_state);
			}
        }
        /// <summary>
        /// Same pattern for the capture state. It goes to the main and specific counter forms, the
        /// capture buffer form owned by the Port, and the shared capture buffer form, which is
        /// addressed by (cid, bid, pid). Returns early when GetPort gives null.
        /// </summary>
        private void SetCapStateToAllForms(UInt16 cid, byte bid, byte pid, NuDevice.Port.CapState cap_state)
        {
            Port port = GetPort(cid, bid, pid);
            if (port == null) return;

            if (main_counter_form_ != null && !main_counter_form_.IsDisposed)
            {
                main_counter_form_.SetCapState(cid, bid, pid, cap_state);
            }
            foreach (MainCounterForm form in specific_counter_forms_)
            {
                form.SetCapState(cid, bid, pid, cap_state);
            }
            // The per-port capture buffer form takes only the state because it is tied to this
            // port.
            if (port.cap_buffer_form_ != null && !port.cap_buffer_form_.IsDisposed)
            {
                port.cap_buffer_form_.SetCapState(cap_state);
            }

            if (capture_buffer_form_ != null && !capture_buffer_form_.IsDisposed)
            {
                capture_buffer_form_.SetCapState(cid, bid, pid, cap_state);
            }
        }
    }
}
