/*
 * Handles capture control and the per-port protocol tasks: ping, DHCP servers and clients, clock
 * test and send message. Each CreateForm_ method reuses its cached form unless that form is null
 * or disposed, fills it from the locked ports, their stored config and any existing report, then
 * posts CREATE_A_FORM and returns the form. Most Start methods first run the link, Tx and capture
 * checks, then create the task pool on first use and subscribe OnCommonUseEvent. Next they narrow
 * the ports with FetchLockedPorts, register each port that resolves along with its config, and
 * call Start. The Stop, Clear, Revoke and Release methods do nothing while their task field is
 * still null, so they work only after a matching Start, or a load for the clock test, has created
 * the pool.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonUse;
using CommonUse.Language;
using CommonUse.Forms;
using CommonUse.NPOI2;
using Configuration;
using CounterForm;
using Task;
using Task.Tables;
using BrineTia;
using WelroRio.Properties;

namespace WelroRio
{
    partial class Controller
    {
        /// <summary>
        /// Returns false if the user declines or there is no capture task. Otherwise it clears each
        /// eligible port and returns true, even when every port was skipped. For example, with
        /// three ports where one is STARTING and one does not resolve, only the third is cleared
        /// and the result is still true.
        /// </summary>
        public bool ClearCapture(PortBase[] ports)
        {
            // The confirmation comes before the capture_task check, so the user is asked even when
            // the method then returns false with nothing cleared.
            if (MessageBox.Show(LanguageManage.L("All statistics will be lost! Click YES to clear all the statistics or NO to Cancel."), 
                LanguageManage.L("Message"), 
                MessageBoxButtons.YesNo) != DialogResult.Yes)
                return false;

            if (capture_task == null)
                return false;

            foreach (PortBase port in ports)
            {
                // A port whose capture is still in the STARTING state keeps its statistics and is
                // not refreshed on the form.
                if (GetCapState((ushort)port.cid, (byte)port.bid, (byte)port.pid) == NuDevice.Port.CapState.STARTING)
                    continue;

                if (GetPort((ushort)port.cid, (byte)port.bid, (byte)port.pid) == null)
                    continue;

                // Clearing comes first so that the summary and packet count sent to the form on
                // the next two lines reflect the emptied report.
                capture_task.ClearReport((ushort)port.cid, (byte)port.bid, (byte)port.pid);
                TransferCapSummaryToForm((ushort)port.cid, (byte)port.bid, (byte)port.pid);
                // The packet count is read back from capture_task after the clear rather than set
                // to zero here, so the form shows whatever the task now reports.
                TransferCapPacketCountToForm((ushort)port.cid, (byte)port.bid, (byte)port.pid, capture_task.GetCapPacketCount((ushort)port.cid, (byte)port.bid, (byte)port.pid));
            }

            return true;
        }
        /// <summary>
        /// Convenience overload that wraps one port's cid, bid and pid in a one-element array and
        /// defers to the array overload.
        /// </summary>
        public bool StopCapture(ushort cid, byte bid, byte pid)
        {
            PortBase[] ports = {new PortBase(cid, bid, pid)};
            return StopCapture(ports);
        }
        /// <summary>
        /// Returns false without touching the device while there is no capture task or while the
        /// capture buffer is being read. A true result only means StopCap was called after the
        /// progress bar was shown.
        /// </summary>
        public bool StopCapture(PortBase[] ports)
        {
            if (capture_task == null)
                return false;

            // While buffering is in progress, stopping is refused. StopReportCaptureBuffer, which
            // calls AbortCaptureBuffer, is the path for ending that buffering.
            if (capture_task.IsCapturingBuffer() == true)
                return false;

            // The progress bar is shown in BUFFERING mode before StopCap is issued, so it is
            // already visible while the stop request runs.
            ShowProgressBar(LanguageManage.L("Stop Capture") + " ...", ProgressBar.ShowMode.BUFFERING, false, false);
            capture_task.StopCap(ports);

            return true;
        }
        /// <summary>
        /// Returns false when the port does not exist or there is no capture task. Otherwise it
        /// asks the capture task to abort buffering for this single port and returns true.
        /// </summary>
        public bool StopReportCaptureBuffer(ushort cid, byte bid, byte pid)
        {
            if (!ExistPort(cid, bid, pid))
                return false;

            Port port = GetPort(cid, bid, pid);
            if (capture_task == null)
                return false;

            capture_task.AbortCaptureBuffer(cid, bid, pid);

            return true;
        }

        /// <summary>
        /// Every call re-adds all currently locked ports and re-pushes their PingIpv4 config, even
        /// when the cached form is reused, so a reused form picks up the current lock set and
        /// settings.
        /// </summary>
        public Form CreateForm_PingIPv4()
        {
            TaskForm.PingIPv4Form form = ping_ipv4_form_;
            if ((form == null) || (form.IsDisposed))
            {
                form = new TaskForm.PingIPv4Form();
                // The handler is attached only when a new form is built, so a reused form is not
                // subscribed a second time.
                form.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                ping_ipv4_form_ = form;
            }
            // The port list comes from the device's locked ports, not from a caller, so the form
            // always mirrors this client's locks at the moment of the call.
            PortBase[] ports = nu_device_.GetMyLockPorts();
            foreach (PortBase p in ports)
            {
                Port port = GetPort((ushort)p.cid, (byte)p.bid, (byte)p.pid);
                PerPortConfig per_port_config = this.config.GetPerPortConfig(port.cid, port.bid, port.pid);
                form.AddPort((ushort)p.cid, (byte)p.bid, (byte)p.pid, port.CardName, port.pidName, port.PortTag, port.PortName);
                form.SetConfig((ushort)p.cid, (byte)p.bid, (byte)p.pid, per_port_config.PingIpv4);

                if (ping_ipv4_task != null)
                {
                    // GetReport can return null for a port that has not run yet, and only a
                    // non-null report is pushed. ping_ipv4_form_ is the same object as form at
                    // this point, because the branch above assigned it when it made a new one.
                    PingIPv4Task.Report report = ping_ipv4_task.GetReport((ushort)p.cid, (byte)p.bid, (byte)p.pid);
                    if (report != null)
                        ping_ipv4_form_.SetReport((ushort)p.cid, (byte)p.bid, (byte)p.pid, report);
                }
            }
            // The form is both posted through EventHandler as CREATE_A_FORM and returned, so the
            // event subscribers and the direct caller get the same instance.
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventId.CREATE_A_FORM, form, null);
            return form;
        }
        /// <summary>
        /// Same flow as CreateForm_PingIPv4, but it uses the PingIpv6 section of each port's config
        /// and ping_ipv6_task for reports.
        /// </summary>
        public Form CreateForm_PingIPv6()
        {
            TaskForm.PingIPv6Form form = ping_ipv6_form_;
            if ((form == null) || (form.IsDisposed))
            {
                form = new TaskForm.PingIPv6Form();
                form.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                ping_ipv6_form_ = form;
            }
            PortBase[] ports = nu_device_.GetMyLockPorts();
            foreach (PortBase p in ports)
            {
                Port port = GetPort((ushort)p.cid, (byte)p.bid, (byte)p.pid);
                PerPortConfig per_port_config = this.config.GetPerPortConfig(port.cid, port.bid, port.pid);
                form.AddPort((ushort)p.cid, (byte)p.bid, (byte)p.pid, port.CardName, port.pidName, port.PortTag, port.PortName);
                form.SetConfig((ushort)p.cid, (byte)p.bid, (byte)p.pid, per_port_config.PingIpv6);

                if (ping_ipv6_task != null)
                {
                    PingIPv6Task.Report report = ping_ipv6_task.GetReport((ushort)p.cid, (byte)p.bid, (byte)p.pid);
                    if (report != null)
                        ping_ipv6_form_.SetReport((ushort)p.cid, (byte)p.bid, (byte)p.pid, report);
                }
            }
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventId.CREATE_A_FORM, form, null);
            return form;
        }


        /// <summary>
        /// Any failed check returns before the task pool is created or changed. Start receives the
        /// whole g_ports array, including any port the loop skipped because GetPort or
        /// GetPerPortConfig returned null.
        /// </summary>
        public void StartPingIPv4(PortBase[] ports)
        {
            if (!CheckLinkStatus(ports))
                return;

            if (!CheckTxState(ports))
                return;

            if (!CheckCapState(ports))
                return;

            // The pool is created once and then reused by later starts. The event handler is added
            // only here, so repeated starts do not stack subscriptions.
            if (ping_ipv4_task == null)
            {
                ping_ipv4_task = new PingIPv4TaskPool(this.nu_device_);
                ping_ipv4_task.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
            }

            // Only the requested ports that FetchLockedPorts returns take part in registration and
            // Start.
            PortBase[] g_ports = FetchLockedPorts(ports);
            foreach (PortBase port in g_ports)
            {
                Port port_ = GetPort((ushort)port.cid, (byte)port.bid, (byte)port.pid);
                if (port_ != null)
                {
                    PerPortConfig per_port_config = this.config.GetPerPortConfig(port_.cid, port_.bid, port_.pid);
                    if (per_port_config != null)
                    {
                        PortProperty pp = this.nu_device_.GetProperty(port.cid, port.bid, port.pid);
                        ping_ipv4_task.AddPort((ushort)port.cid, (byte)port.bid, (byte)port.pid, port_.CardName, port_.PortTag, port_.PortName);
                        // Both the ARP and the PingIpv4 sections of the per-port config are handed
                        // to the task for each port.
                        ping_ipv4_task.SetConfig((ushort)port.cid, (byte)port.bid, (byte)port.pid, per_port_config.ARP, per_port_config.PingIpv4);
                    }
                }
            }

            ping_ipv4_task.Start(g_ports);
        }
        /// <summary>
        /// Does nothing if ping IPv4 was never started. Otherwise it filters through
        /// FetchLockedPorts just as Start does, so the two act on the same locked subset.
        /// </summary>
        public void StopPingv4(PortBase[] ports)
        {
            if (ping_ipv4_task == null)
                return;

            PortBase[] g_ports = FetchLockedPorts(ports);
            ping_ipv4_task.Stop(g_ports);
        }
        /// <summary>
        /// Unlike StopPingv4, this passes the caller's ports straight to Clear without filtering
        /// them through FetchLockedPorts.
        /// </summary>
        public void ClearPingv4(PortBase[] ports)
        {
            if (ping_ipv4_task != null)
                ping_ipv4_task.Clear(ports);
        }

        /// <summary>
        /// Mirrors StartPingIPv4 with ping_ipv6_task, passing the ARP and PingIpv6 sections of each
        /// port's config.
        /// </summary>
        public void StartPingIPv6(PortBase[] ports)
        {
            if (!CheckLinkStatus(ports))
                return;

            if (!CheckTxState(ports))
                return;

            if (!CheckCapState(ports))
                return;

            if (ping_ipv6_task == null)
            {
                ping_ipv6_task = new PingIPv6TaskPool(this.nu_device_);
                ping_ipv6_task.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
            }

            // The same locked-port filtering as the IPv4 path, and all of g_ports again reaches
            // Start.
            PortBase[] g_ports = FetchLockedPorts(ports);
            foreach (PortBase port in g_ports)
            {
                Port port_ = GetPort((ushort)port.cid, (byte)port.bid, (byte)port.pid);
                if (port_ != null)
                {
                    PerPortConfig per_port_config = this.config.GetPerPortConfig(port_.cid, port_.bid, port_.pid);
                    if (per_port_config != null)
                    {
                        PortProperty pp = this.nu_device_.GetProperty(port.cid, port.bid, port.pid);
                        ping_ipv6_task.AddPort((ushort)port.cid, (byte)port.bid, (byte)port.pid, port_.CardName, port_.PortTag, port_.PortName);
                        ping_ipv6_task.SetConfig((ushort)port.cid, (byte)port.bid, (byte)port.pid, per_port_config.ARP, per_port_config.PingIpv6);
                    }
                }
            }

            ping_ipv6_task.Start(g_ports);
        }
        /// <summary>
        /// Does nothing until StartPingIPv6 has created the pool, and filters to locked ports
        /// before calling Stop.
        /// </summary>
        public void StopPingv6(PortBase[] ports)
        {
            if (ping_ipv6_task == null)
                return;

            PortBase[] g_ports = FetchLockedPorts(ports);
            ping_ipv6_task.Stop(g_ports);
        }
        /// <summary>
        /// Passes the ports to Clear without FetchLockedPorts filtering, matching ClearPingv4.
        /// </summary>
        public void ClearPingv6(PortBase[] ports)
        {
            if (ping_ipv6_task != null)
                ping_ipv6_task.Clear(ports);
        }

        /// <summary>
        /// Same reuse and refresh flow as the ping forms, using the Dhcpv4Server config section and
        /// dhcpv4_server_task.
        /// </summary>
        public Form CreateForm_Dhcpv4Server()
        {
            TaskForm.Dhcpv4ServerForm form = dhcpv4_server_form_;
            if ((form == null) || (form.IsDisposed))
            {
                form = new TaskForm.Dhcpv4ServerForm();
                form.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                dhcpv4_server_form_ = form;
            }
            PortBase[] ports = nu_device_.GetMyLockPorts();
            foreach (PortBase p in ports)
            {
                Port port = GetPort((ushort)p.cid, (byte)p.bid, (byte)p.pid);
                PerPortConfig per_port_config = this.config.GetPerPortConfig(port.cid, port.bid, port.pid);
                form.AddPort((ushort)p.cid, (byte)p.bid, (byte)p.pid, port.CardName, port.pidName, port.PortTag, port.PortName);
                form.SetConfig((ushort)p.cid, (byte)p.bid, (byte)p.pid, per_port_config.Dhcpv4Server);

                if (dhcpv4_server_task != null)
                {
                    Dhcpv4ServerTask.Report report = dhcpv4_server_task.GetReport((ushort)p.cid, (byte)p.bid, (byte)p.pid);
                    // Unlike the ping forms, the report is forwarded without a null check, so the
                    // form receives null for a port that has no report yet.
                    form.SetReport((ushort)p.cid, (byte)p.bid, (byte)p.pid, report);
                }
            }
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventId.CREATE_A_FORM, form, null);
            return form;
        }
        /// <summary>
        /// Same flow for the DHCPv4 client, using the Dhcpv4Client config and dhcpv4_client_task. A
        /// null report is forwarded as is.
        /// </summary>
        public Form CreateForm_Dhcpv4Client()
        {
            TaskForm.Dhcpv4ClientForm form = dhcpv4_client_form_;
            if ((form == null) || (form.IsDisposed))
            {
                form = new TaskForm.Dhcpv4ClientForm();
                form.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                dhcpv4_client_form_ = form;
            }
            PortBase[] ports = nu_device_.GetMyLockPorts();
            foreach (PortBase p in ports)
            {
                Port port = GetPort((ushort)p.cid, (byte)p.bid, (byte)p.pid);
                PerPortConfig per_port_config = this.config.GetPerPortConfig(port.cid, port.bid, port.pid);
                form.AddPort((ushort)p.cid, (byte)p.bid, (byte)p.pid, port.CardName, port.pidName, port.PortTag, port.PortName);
                form.SetConfig((ushort)p.cid, (byte)p.bid, (byte)p.pid, per_port_config.Dhcpv4Client);

                if (dhcpv4_client_task != null)
                {
                    Dhcpv4ClientTask.Report report = dhcpv4_client_task.GetReport((ushort)p.cid, (byte)p.bid, (byte)p.pid);
                    form.SetReport((ushort)p.cid, (byte)p.bid, (byte)p.pid, report);
                }
            }
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventId.CREATE_A_FORM, form, null);
            return form;
        }
        /// <summary>
        /// Same flow for the DHCPv6 server, using the Dhcpv6Server config and dhcpv6_server_task. A
        /// null report is forwarded as is.
        /// </summary>
        public Form CreateForm_Dhcpv6Server()
        {
            TaskForm.Dhcpv6ServerForm form = dhcpv6_server_form_;
            if ((form == null) || (form.IsDisposed))
            {
                form = new TaskForm.Dhcpv6ServerForm();
                form.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                dhcpv6_server_form_ = form;
            }
            PortBase[] ports = nu_device_.GetMyLockPorts();
            foreach (PortBase p in ports)
            {
                Port port = GetPort((ushort)p.cid, (byte)p.bid, (byte)p.pid);
                PerPortConfig per_port_config = this.config.GetPerPortConfig(port.cid, port.bid, port.pid);
                form.AddPort((ushort)p.cid, (byte)p.bid, (byte)p.pid, port.CardName, port.pidName, port.PortTag, port.PortName);
                form.SetConfig((ushort)p.cid, (byte)p.bid, (byte)p.pid, per_port_config.Dhcpv6Server);

                if (dhcpv6_server_task != null)
                {
                    Dhcpv6ServerTask.Report report = dhcpv6_server_task.GetReport((ushort)p.cid, (byte)p.bid, (byte)p.pid);
                    form.SetReport((ushort)p.cid, (byte)p.bid, (byte)p.pid, report);
                }
            }
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventId.CREATE_A_FORM, form, null);
            return form;
        }
        /// <summary>
        /// Same flow for the DHCPv6 client, using the Dhcpv6Client config and dhcpv6_client_task. A
        /// null report is forwarded as is.
        /// </summary>
        public Form CreateForm_Dhcpv6Client()
        {
            TaskForm.Dhcpv6ClientForm form = dhcpv6_client_form_;
            if ((form == null) || (form.IsDisposed))
            {
                form = new TaskForm.Dhcpv6ClientForm();
                form.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                dhcpv6_client_form_ = form;
            }
            PortBase[] ports = nu_device_.GetMyLockPorts();
            foreach (PortBase p in ports)
            {
                Port port = GetPort((ushort)p.cid, (byte)p.bid, (byte)p.pid);
                PerPortConfig per_port_config = this.config.GetPerPortConfig(port.cid, port.bid, port.pid);
                form.AddPort((ushort)p.cid, (byte)p.bid, (byte)p.pid, port.CardName, port.pidName, port.PortTag, port.PortName);
                form.SetConfig((ushort)p.cid, (byte)p.bid, (byte)p.pid, per_port_config.Dhcpv6Client);

                if (dhcpv6_client_task != null)
                {
                    Dhcpv6ClientTask.Report report = dhcpv6_client_task.GetReport((ushort)p.cid, (byte)p.bid, (byte)p.pid);
                    form.SetReport((ushort)p.cid, (byte)p.bid, (byte)p.pid, report);
                }
            }
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventId.CREATE_A_FORM, form, null);
            return form;
        }

        /// <summary>
        /// Returns true as soon as any of the seven listed pools, other than one of cur_task's own
        /// type, reports RUNNING for this port. If cur_task is the PingIPv4TaskPool and the DHCPv4
        /// server is RUNNING on the port, the first check returns true. If only ping IPv4 is
        /// running, every check fails and the result is false.
        /// </summary>
        private bool OtherTaskesAreUsingCapture(ushort cid, byte bid, byte pid, object cur_task)
        {
            // Exclusion works by type through is, so passing any pool of a type skips that whole
            // category. A null or unrelated cur_task makes all seven pools eligible for the check.
            if (!(cur_task is Dhcpv4ServerTaskPool))
            {
                if (dhcpv4_server_task != null)
                    if (dhcpv4_server_task.GetState(cid, bid, pid) == Dhcpv4ServerTask.State.RUNNING)
                        return true;
            }

            if (!(cur_task is Dhcpv6ServerTaskPool))
            {
                if (dhcpv6_server_task != null)
                    if (dhcpv6_server_task.GetState(cid, bid, pid) == Dhcpv6ServerTask.State.RUNNING)
                        return true;
            }

            if (!(cur_task is Dhcpv4ClientTaskPool))
            {
                if (dhcpv4_client_task != null)
                    if (dhcpv4_client_task.GetState(cid, bid, pid) == Dhcpv4ClientTask.State.RUNNING)
                        return true;
            }

            if (!(cur_task is Dhcpv6ClientTaskPool))
            {
                if (dhcpv6_client_task != null)
                    if (dhcpv6_client_task.GetState(cid, bid, pid) == Dhcpv6ClientTask.State.RUNNING)
                        return true;
            }

            // Pools that were never created are null and simply count as not using the port.
            if (!(cur_task is PingIPv4TaskPool))
            {
                if (ping_ipv4_task != null)
                    if (ping_ipv4_task.GetState(cid, bid, pid) == PingIPv4Task.State.RUNNING)
                        return true;
            }

            if (!(cur_task is PingIPv6TaskPool))
            {
                if (ping_ipv6_task != null)
                    if (ping_ipv6_task.GetState(cid, bid, pid) == PingIPv6Task.State.RUNNING)
                        return true;
            }

            if (!(cur_task is GetDutMacTaskPool))
            {
                if (get_dut_mac_task != null)
                    if (get_dut_mac_task.GetState(cid, bid, pid) == GetDutMacTask.State.RUNNING)
                        return true;
            }

            // Reached only when none of the seven checks found a RUNNING state on this port.
            return false;
        }

        /// <summary>
        /// Same gate, lazy creation and registration pattern as the ping starts, but only the
        /// Dhcpv4Server section of the per-port config is passed, with no ARP settings.
        /// </summary>
        public void StartDhcpv4Server(PortBase[] ports)
        {
            if (!CheckLinkStatus(ports))
                return;

            if (!CheckTxState(ports))
                return;

            if (!CheckCapState(ports))
                return;

            if (dhcpv4_server_task == null)
            {
                dhcpv4_server_task = new Dhcpv4ServerTaskPool(this.nu_device_);
                dhcpv4_server_task.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
            }

            PortBase[] g_ports = FetchLockedPorts(ports);
            foreach (PortBase port in g_ports)
            {
                Port port_ = GetPort((ushort)port.cid, (byte)port.bid, (byte)port.pid);
                if (port_ != null)
                {
                    PerPortConfig per_port_config = this.config.GetPerPortConfig(port_.cid, port_.bid, port_.pid);
                    if (per_port_config != null)
                    {
                        PortProperty pp = this.nu_device_.GetProperty(port.cid, port.bid, port.pid);
                        dhcpv4_server_task.AddPort((ushort)port.cid, (byte)port.bid, (byte)port.pid, port_.CardName, port_.PortTag, port_.PortName);
                        dhcpv4_server_task.SetConfig((ushort)port.cid, (byte)port.bid, (byte)port.pid, per_port_config.Dhcpv4Server);
                    }
                }
            }

            // As with the ping starts, every locked port in g_ports is passed to Start, whether or
            // not the loop registered it.
            dhcpv4_server_task.Start(g_ports);
        }
        /// <summary>
        /// Does nothing until StartDhcpv4Server has created the pool, then stops only the locked
        /// subset of the given ports.
        /// </summary>
        public void StopDhcpv4Server(PortBase[] ports)
        {
            if (dhcpv4_server_task == null)
                return;

            PortBase[] g_ports = FetchLockedPorts(ports);
            dhcpv4_server_task.Stop(g_ports);
        }
        /// <summary>
        /// Revoking client addresses goes through the DHCPv4 server pool, so it does nothing until
        /// the server has been started at least once.
        /// </summary>
        public void RevokeDhcpv4Client(PortBase[] ports)
        {
            if (dhcpv4_server_task == null)
                return;

            PortBase[] g_ports = FetchLockedPorts(ports);
            dhcpv4_server_task.Revoke_Client_IP(g_ports);
        }

        /// <summary>
        /// Mirrors StartDhcpv4Server with dhcpv4_client_task and the Dhcpv4Client config section.
        /// </summary>
        public void StartDhcpv4Client(PortBase[] ports)
        {
            if (!CheckLinkStatus(ports))
                return;

            if (!CheckTxState(ports))
                return;

            if (!CheckCapState(ports))
                return;

            if (dhcpv4_client_task == null)
            {
                dhcpv4_client_task = new Dhcpv4ClientTaskPool(this.nu_device_);
                dhcpv4_client_task.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
            }

            PortBase[] g_ports = FetchLockedPorts(ports);
            foreach (PortBase port in g_ports)
            {
                Port port_ = GetPort((ushort)port.cid, (byte)port.bid, (byte)port.pid);
                if (port_ != null)
                {
                    PerPortConfig per_port_config = this.config.GetPerPortConfig(port_.cid, port_.bid, port_.pid);
                    if (per_port_config != null)
                    {
                        PortProperty pp = this.nu_device_.GetProperty(port.cid, port.bid, port.pid);
                        dhcpv4_client_task.AddPort((ushort)port.cid, (byte)port.bid, (byte)port.pid, port_.CardName, port_.PortTag, port_.PortName);
                        dhcpv4_client_task.SetConfig((ushort)port.cid, (byte)port.bid, (byte)port.pid, per_port_config.Dhcpv4Client);
                    }
                }
            }

            dhcpv4_client_task.Start(g_ports);
        }
        /// <summary>
        /// Does nothing until StartDhcpv4Client has created the pool, then stops only the locked
        /// subset of the given ports.
        /// </summary>
        public void StopDhcpv4Client(PortBase[] ports)
        {
            if (dhcpv4_client_task == null)
                return;

            PortBase[] g_ports = FetchLockedPorts(ports);
            dhcpv4_client_task.Stop(g_ports);
        }
        /// <summary>
        /// Releases client addresses through the DHCPv4 client pool on the locked subset of ports,
        /// and does nothing before the client has been started.
        /// </summary>
        public void ReleaseDhcpv4Client(PortBase[] ports)
        {
            if (dhcpv4_client_task == null)
                return;

            PortBase[] g_ports = FetchLockedPorts(ports);
            dhcpv4_client_task.Release_Client_IP(g_ports);
        }

        /// <summary>
        /// Mirrors StartDhcpv4Server with dhcpv6_server_task and the Dhcpv6Server config section.
        /// </summary>
        public void StartDhcpv6Server(PortBase[] ports)
        {
            if (!CheckLinkStatus(ports))
                return;

            if (!CheckTxState(ports))
                return;

            if (!CheckCapState(ports))
                return;

            if (dhcpv6_server_task == null)
            {
                dhcpv6_server_task = new Dhcpv6ServerTaskPool(this.nu_device_);
                dhcpv6_server_task.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
            }

            PortBase[] g_ports = FetchLockedPorts(ports);
            foreach (PortBase port in g_ports)
            {
                Port port_ = GetPort((ushort)port.cid, (byte)port.bid, (byte)port.pid);
                if (port_ != null)
                {
                    PerPortConfig per_port_config = this.config.GetPerPortConfig(port_.cid, port_.bid, port_.pid);
                    if (per_port_config != null)
                    {
                        PortProperty pp = this.nu_device_.GetProperty(port.cid, port.bid, port.pid);
                        dhcpv6_server_task.AddPort((ushort)port.cid, (byte)port.bid, (byte)port.pid, port_.CardName, port_.PortTag, port_.PortName);
                        dhcpv6_server_task.SetConfig((ushort)port.cid, (byte)port.bid, (byte)port.pid, per_port_config.Dhcpv6Server);
                    }
                }
            }

            dhcpv6_server_task.Start(g_ports);
        }
        /// <summary>
        /// Does nothing until StartDhcpv6Server has created the pool, then stops only the locked
        /// subset of the given ports.
        /// </summary>
        public void StopDhcpv6Server(PortBase[] ports)
        {
            if (dhcpv6_server_task == null)
                return;

            PortBase[] g_ports = FetchLockedPorts(ports);
            dhcpv6_server_task.Stop(g_ports);
        }
        /// <summary>
        /// Revokes through the DHCPv6 server pool, so it does nothing until that server has been
        /// started once.
        /// </summary>
        public void RevokeDhcpv6Client(PortBase[] ports)
        {
            if (dhcpv6_server_task == null)
                return;

            PortBase[] g_ports = FetchLockedPorts(ports);
            dhcpv6_server_task.Revoke_Client_IP(g_ports);
        }

        /// <summary>
        /// Mirrors StartDhcpv4Client with dhcpv6_client_task and the Dhcpv6Client config section.
        /// </summary>
        public void StartDhcpv6Client(PortBase[] ports)
        {
            if (!CheckLinkStatus(ports))
                return;

            if (!CheckTxState(ports))
                return;

            if (!CheckCapState(ports))
                return;

            if (dhcpv6_client_task == null)
            {
                dhcpv6_client_task = new Dhcpv6ClientTaskPool(this.nu_device_);
                dhcpv6_client_task.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
            }

            PortBase[] g_ports = FetchLockedPorts(ports);
            foreach (PortBase port in g_ports)
            {
                Port port_ = GetPort((ushort)port.cid, (byte)port.bid, (byte)port.pid);
                if (port_ != null)
                {
                    PerPortConfig per_port_config = this.config.GetPerPortConfig(port_.cid, port_.bid, port_.pid);
                    if (per_port_config != null)
                    {
                        PortProperty pp = this.nu_device_.GetProperty(port.cid, port.bid, port.pid);
                        dhcpv6_client_task.AddPort((ushort)port.cid, (byte)port.bid, (byte)port.pid, port_.CardName, port_.PortTag, port_.PortName);
                        dhcpv6_client_task.SetConfig((ushort)port.cid, (byte)port.bid, (byte)port.pid, per_port_config.Dhcpv6Client);
                    }
                }
            }

            dhcpv6_client_task.Start(g_ports);
        }
        /// <summary>
        /// Does nothing until StartDhcpv6Client has created the pool, then stops only the locked
        /// subset of the given ports.
        /// </summary>
        public void StopDhcpv6Client(PortBase[] ports)
        {
            if (dhcpv6_client_task == null)
                return;

            PortBase[] g_ports = FetchLockedPorts(ports);
            dhcpv6_client_task.Stop(g_ports);
        }
        /// <summary>
        /// Releases client addresses through the DHCPv6 client pool on the locked subset of ports,
        /// and does nothing before the client has been started.
        /// </summary>
        public void ReleaseDhcpv6Client(PortBase[] ports)
        {
            if (dhcpv6_client_task == null)
                return;

            PortBase[] g_ports = FetchLockedPorts(ports);
            dhcpv6_client_task.Release_Client_IP(g_ports);
        }

        /// <summary>
        /// Builds a new modal dialog on every call instead of caching one. It keeps the dialog in
        /// clock_test_dlg only while it is open, so LoadClockTestReport can push a loaded report
        /// into it.
        /// </summary>
        public void ShowDialog_DutClockTest()
        {
            clock_test_dlg = new TaskForm.ClockTestForm();
            clock_test_dlg.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);

            PortBase[] ports = nu_device_.GetMyLockPorts();
            foreach (PortBase port in ports)
            {
                Property_ClockTest clock_test_property = this.nu_device_.GetProperty(port.cid, port.bid, port.pid).ClockTest;
                // Locked ports whose clock-test property is not enabled never appear in the
                // dialog.
                if (!clock_test_property.Enable)
                    continue;

                Port p = GetPort((ushort)port.cid, (byte)port.bid, (byte)port.pid);
                PerPortConfig per_port_config = config.GetPerPortConfig(p.cid, p.bid, p.pid);
                clock_test_dlg.AddPort((ushort)port.cid, (byte)port.bid, (byte)port.pid, p.CardName, p.PortTag, p.PortName);
                clock_test_dlg.SetConfig((ushort)port.cid, (byte)port.bid, (byte)port.pid, per_port_config.DutClockTest);
                clock_test_dlg.SetProperty((ushort)port.cid, (byte)port.bid, (byte)port.pid, clock_test_property);
                // Before any clock test has run there is no pool, so each port gets an explicit
                // null report. Otherwise it gets the pool's current report.
                if (clock_test_task == null)
                    clock_test_dlg.SetReport((ushort)port.cid, (byte)port.bid, (byte)port.pid, null);
                else
                    clock_test_dlg.SetReport((ushort)port.cid, (byte)port.bid, (byte)port.pid, clock_test_task.GetReport((ushort)port.cid, (byte)port.bid, (byte)port.pid));
            }
            // ShowDialog blocks until the user closes the dialog. The cleanup below runs only
            // after that.
            clock_test_dlg.ShowDialog();
            // Removing a newly constructed delegate works because delegate equality compares
            // target and method, so this detaches the handler added above.
            clock_test_dlg.EventHandler -= new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
            clock_test_dlg.Dispose();
            // Resetting the field makes LoadClockTestReport skip pushing reports once the dialog
            // has closed.
            clock_test_dlg = null;
        }
        /// <summary>
        /// Unlike the other starts, this checks only link status and the clock-test media type,
        /// with no Tx or capture checks. It also uses the caller's ports directly instead of
        /// filtering them through FetchLockedPorts.
        /// </summary>
        public void StartClockTest(PortBase[] ports)
        {
            if (!CheckLinkStatus(ports))
                return;

            if (!CheckPortLinkStatus_ClockTest_MediaType(ports))
                return;

            if (clock_test_task == null)
            {
                clock_test_task = new ClockTestTaskPool(this.nu_device_);
                clock_test_task.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
            }

            foreach (PortBase port in ports)
            {
                Port port_ = GetPort((ushort)port.cid, (byte)port.bid, (byte)port.pid);
                if (port_ != null)
                {
                    PerPortConfig per_port_config = this.config.GetPerPortConfig(port_.cid, port_.bid, port_.pid);
                    if (per_port_config != null)
                    {
                        PortProperty pp = this.nu_device_.GetProperty(port_.cid, port_.bid, port_.pid);
                        // The card, tag and port names here come from the PortBase argument, not
                        // from the resolved Port. The property is set before the config.
                        clock_test_task.AddPort((ushort)port.cid, (byte)port.bid, (byte)port.pid, port.CardName, port.PortTag, port.PortName);
                        clock_test_task.SetProperty((ushort)port.cid, (byte)port.bid, (byte)port.pid, pp.ClockTest);
                        clock_test_task.SetConfig((ushort)port.cid, (byte)port.bid, (byte)port.pid, per_port_config.DutClockTest);
                    }
                }
            }

            // All of the given ports reach Start, including any the loop skipped because they or
            // their config did not resolve.
            clock_test_task.Start(ports);
        }
        /// <summary>
        /// Does nothing before a clock test pool exists, and passes the ports to Stop without lock
        /// filtering.
        /// </summary>
        public void StopClockTest(PortBase[] ports)
        {
            if (clock_test_task == null)
                return;

            clock_test_task.Stop(ports);
        }
        /// <summary>
        /// Returns false when there is no pool or the user cancels. The confirmation appears only
        /// when ExistReport is true, so with no results the clear goes ahead silently and returns
        /// true.
        /// </summary>
        public bool ClearClockTest(PortBase[] ports)
        {
            if (clock_test_task == null)
                return false;

            if (clock_test_task.ExistReport())
            {
                if (MessageBox.Show(LanguageManage.L("All results will be lost! Click YES to clear all the results or NO to Cancel."),
                     LanguageManage.L("Message"),
                     MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return false;
            }

            clock_test_task.Clear(ports);
            return true;
        }
        /// <summary>
        /// Writes nothing when the port does not resolve, when there is no pool, when the user
        /// cancels the dialog, or when the port has no report.
        /// </summary>
        public void SaveClockTestReport(ushort cid, byte bid, byte pid)
        {
            if (GetPort(cid, bid, pid) == null)
                return;

            if (clock_test_task == null)
                return;

            SaveFileDialog sfd = new SaveFileDialog();
            // The Filter string holds a display label and a wildcard pattern separated by a bar,
            // so only .csv files are offered.
            sfd.Filter = "(*.csv)|*.csv";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                string filename = sfd.FileName;

                PortProperty pp = this.nu_device_.GetProperty(cid, bid, pid);
                ClockTestTask.Report report = clock_test_task.GetReport(cid, bid, pid);
                // The application name and the port's Standard_Clock value are passed along with
                // the file name, so both go into the CSV writer together with the report.
                if (report != null)
                    report.SaveToFile_Csv(filename, GetAPPConfigString(Resources.String_ap_name), pp.ClockTest.Standard_Clock);
            }
        }
        /// <summary>
        /// Lets a saved CSV report be loaded even when no clock test has been started. In that case
        /// it creates the pool and registers just this port first.
        /// </summary>
        public void LoadClockTestReport(ushort cid, byte bid, byte pid)
        {
            Port port = GetPort(cid, bid, pid);
            if (port == null)
                return;


            // When the pool already exists, this port is not re-registered here, so LoadReport
            // relies on the port having been added earlier.
            if (clock_test_task == null)
            {
                clock_test_task = new ClockTestTaskPool(this.nu_device_);
                clock_test_task.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);

                // Registration follows the same order as StartClockTest: AddPort, then
                // SetProperty, then SetConfig.
                PerPortConfig per_port_config = this.config.GetPerPortConfig(port.cid, port.bid, port.pid);
                PortProperty pp = this.nu_device_.GetProperty(port.cid, port.bid, port.pid);
                clock_test_task.AddPort(port.cid, port.bid, port.pid, port.CardName, port.PortTag, port.PortName);
                clock_test_task.SetProperty(port.cid, port.bid, port.pid, pp.ClockTest);
                clock_test_task.SetConfig(port.cid, port.bid, port.pid, per_port_config.DutClockTest);
            }

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "(*.csv)|*.csv";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string filename = ofd.FileName;

                PortProperty pp = this.nu_device_.GetProperty(cid, bid, pid);
                // The application name is passed to LoadReport together with the file name.
                ClockTestTask.Report report = clock_test_task.LoadReport(cid, bid, pid, filename, GetAPPConfigString(Resources.String_ap_name));
                // The loaded report is shown only while the clock test dialog is open. Otherwise
                // it stays in the pool until the dialog next reads it in ShowDialog_DutClockTest.
                if ((report != null) && (clock_test_dlg != null) && !clock_test_dlg.IsDisposed)
                    clock_test_dlg.SetReport(cid, bid, pid, report);
            }
        }

        /// <summary>
        /// Unlike the other forms, ports, properties and per-port config are added only when the
        /// form is newly created. A reused form is returned with its existing contents and is only
        /// re-posted.
        /// </summary>
        public Form CreateForm_SendMessage()
        {
            TaskForm.SendMessageForm form = send_message_form_;
            if ((form == null) || (form.IsDisposed))
            {
                form = new TaskForm.SendMessageForm();
                send_message_form_ = form;
                form.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                // The global send-message config is applied before any per-port settings are
                // added.
                form.SetConfig(config.global_config.send_message_config);

                PortBase[] ports = nu_device_.GetMyLockPorts();
                foreach (PortBase p in ports)
                {
                    Port port = GetPort((ushort)p.cid, (byte)p.bid, (byte)p.pid);
                    PerPortConfig config_ = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                    PortProperty port_property = nu_device_.GetProperty(p.cid, p.bid, p.pid);
                    form.AddPort((ushort)p.cid, (byte)p.bid, (byte)p.pid, port.CardName, port.pidName, port.PortTag, port.PortName);
                    form.SetProperty((ushort)p.cid, (byte)p.bid, (byte)p.pid, port_property);
                    form.SetConfig((ushort)p.cid, (byte)p.bid, (byte)p.pid, config_.SendMessage);
                }
            }
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventId.CREATE_A_FORM, form, null);
            return form;
        }
        /// <summary>
        /// Returns without effect on a null or empty port list, a null global config, or a task
        /// that is already RUNNING. Otherwise it stores the new settings back into the shared
        /// config, starts counters on the resolved ports, and starts the task.
        /// </summary>
        public void StartSendMessage(PerPortSendMessageConfig[] port_configs, SendMessageConfig send_msg_config)
        {
            if ((port_configs == null) || (port_configs.Length == 0))
                return;

            if (send_msg_config == null)
                return;

            if (send_message_task == null)
            {
                // The single task is created on first use and given the application name and
                // version joined by one space, plus the localized company name. These are set only
                // once, at creation.
                send_message_task = new SendMessageTask(this.nu_device_);
                send_message_task.APName = GetAPPConfigString(Resources.String_ap_name) + " " + SysFunction.GetAPVersion();
                send_message_task.CompanyName = LanguageManage.L(GetAPPConfigString(Resources.String_company_long_name));
                send_message_task.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
            }

            // This is checked after creation, so a running task is never reconfigured and its
            // counters are not restarted.
            if (send_message_task.GetState() == SendMessageTask.State.RUNNING)
                return;

            List<Port> port_list = new List<Port>();
            for (int i = 0; i < port_configs.Length; i++)
            {
                Port p = GetPort(port_configs[i].cid, port_configs[i].bid, port_configs[i].pid);
                if (p == null)
                    continue;

                PerPortConfig per_port_config = this.config.GetPerPortConfig(p.cid, p.bid, p.pid);
                if (per_port_config == null)
                    continue;

                // The stored per-port config receives the result of Clone rather than the caller's
                // instance. Ports that did not resolve, or that have no config, neither store
                // settings nor join port_list.
                per_port_config.SendMessage = port_configs[i].Clone();
                port_list.Add(p);
            }
            // The global send-message settings are saved into the shared config the same way, as
            // the result of Clone.
            config.global_config.send_message_config = send_msg_config.Clone();

            // The task gets the original, unfiltered arrays, so entries skipped in the loop above
            // still reach it.
            send_message_task.SetConfig(port_configs, send_msg_config);
            // Port counters and stream counters are started only for the resolved ports in
            // port_list, and both start before the task itself.
            StartCounter(port_list.ToArray());
            StartStreamCounter(port_list.ToArray());

            send_message_task.Start();
        }
        
    }
}
