/*
 * Runs the per-port test tasks for IPv6 ping, DHCPv4/DHCPv6 server and client, and the DUT clock
 * test, and builds the forms that show them. A start method first runs its gate checks. It then
 * creates the task pool for its kind if none exists yet, gives that pool each locked port with its
 * per-port configuration, and starts it. Stop, release and revoke calls do nothing until their
 * pool exists. The DHCP form builders reuse a form that is still alive, load it with each locked
 * port's settings and any report already held by the matching pool, and post a TaskForm_Create
 * event. The clock-test dialog is modal; once it closes, ports that now hold a clock-test report
 * get ApplyMediaType.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Knight_Dashboard
{
    partial class Controller
    {
        #region "PingIPv6"
        /// <summary>
        /// If the link, transmit or capture check returns false, the method returns before any pool
        /// is created or any port is configured.
        /// </summary>
        public void		StartPingIPv6(CommonUse.PortBase[] ports)
		{
			if (!CheckLinkStatus(ports))
			{
				return;
			}
			if (!CheckTxState(ports))
			{
				return;
			}
			if (!CheckCapState(ports))
			{
				return;
			}

			// Try to create ping_ipv6_task
			if (this.ping_ipv6_task == null)
			{
				// The pool is created only on the first start and kept in the field, so later
				// calls reuse it and subscribe OnCommonUseEvent only once.
				this.ping_ipv6_task = new Task.PingIPv6TaskPool(this.nu_device_);
				this.ping_ipv6_task.EventHandler += this.OnCommonUseEvent;
			}

			// Initial Setting
			CommonUse.PortBase[] locked_ports = FetchLockedPorts(ports);
			// A port with no Port record or no per-port configuration is skipped during setup, but
			// it stays in locked_ports, which is still passed whole to Start.
			foreach (CommonUse.PortBase port in locked_ports)
            {
				Port info = GetPort(port.cid, port.bid, port.pid);
				if (info == null)
				{
					continue;
				}
				Configuration.PerPortConfig per_port_config = this.config.GetPerPortConfig(info.cid, info.bid, info.pid);
				if (per_port_config == null)
				{
					continue;
				}

				this.nu_device_.GetProperty(port.cid, port.bid, port.pid);

				this.ping_ipv6_task.AddPort(port);
				// Ping over IPv6 takes two pieces of the port's configuration: its ARP settings
				// and its PingIpv6 settings.
				this.ping_ipv6_task.SetConfig(port.cid, port.bid, port.pid, per_port_config.ARP,
                    per_port_config.PingIpv6);
			}

			this.ping_ipv6_task.Start(locked_ports);
			return;
		}

		/// <summary>
		/// With no pool, no ping has ever been started, so there is nothing to stop. Only the
		/// subset returned by FetchLockedPorts is passed on.
		/// </summary>
		public void StopPingv6(CommonUse.PortBase[] ports)
        {
			if (this.ping_ipv6_task == null)
            {
				return;
            }

			CommonUse.PortBase[] locked_ports = this.FetchLockedPorts(ports);
			this.ping_ipv6_task.Stop(locked_ports);
			return;
		}

		/// <summary>
		/// Unlike StopPingv6, the ports go to Clear as given, without FetchLockedPorts filtering.
		/// </summary>
		public void ClearPingv6(CommonUse.PortBase[] ports)
        {
			if (this.ping_ipv6_task != null)
            {
				this.ping_ipv6_task.Clear(ports);
			}
			return;
		}
		#endregion

		#region "DHCPv4 Server"
		/// <summary>
		/// The form is rebuilt only when it has never been made or has been disposed. A live form
		/// is reused, and every locked port is added and configured again on each call. Reports are
		/// filled in only after the server pool exists, so a form opened before the first start
		/// shows configuration only.
		/// </summary>
		public Form	CreateForm_Dhcpv4Server()
		{
			if (this.dhcpv4_server_form_ == null || this.dhcpv4_server_form_.IsDisposed)
			{
				this.dhcpv4_server_form_ = new TaskForm.Dhcpv4ServerForm();
				this.dhcpv4_server_form_.EventHandler += this.OnCommonUseEvent;
			}

			// Ports here come straight from GetMyLockPorts rather than FetchLockedPorts, and none
			// is skipped for a missing Port record or configuration.
			CommonUse.PortBase[] locked_ports = this.nu_device_.GetMyLockPorts();
            foreach (CommonUse.PortBase port in locked_ports)
            {
				Port info = this.GetPort(port.cid, port.bid, port.pid);
				Configuration.PerPortConfig per_port_config = this.config.GetPerPortConfig(info.cid, info.bid, info.pid);
				this.dhcpv4_server_form_.AddPort(port);
				this.dhcpv4_server_form_.SetConfig(port.cid, port.bid, port.pid, per_port_config.Dhcpv4Server);

				if (this.dhcpv4_server_task != null)
                {
					Task.Dhcpv4ServerTask.Report report = this.dhcpv4_server_task.GetReport(port.cid, port.bid, port.pid);
					this.dhcpv4_server_form_.SetReport(port.cid, port.bid, port.pid, report);
                }
            }

			// The TaskForm_Create event is posted on every call, including when an existing form
			// is only being reused.
			CommonUse.CommonUseEventArgs.PostEvent(this, this.EventHandler, 
				(int)CommonUse.CommonUseEventArgs.EventType.TaskForm_Create, this.dhcpv4_server_form_);
			return this.dhcpv4_server_form_;
		}

		/// <summary>
		/// Same build-or-reuse pattern as the DHCPv4 server form, using the Dhcpv4Client
		/// configuration and the client pool's reports.
		/// </summary>
		public Form	CreateForm_Dhcpv4Client()
		{
			if (this.dhcpv4_client_form_ == null || this.dhcpv4_client_form_.IsDisposed)
			{
				this.dhcpv4_client_form_ = new TaskForm.Dhcpv4ClientForm();
				this.dhcpv4_client_form_.EventHandler += this.OnCommonUseEvent;
			}

			CommonUse.PortBase[] locked_ports = this.nu_device_.GetMyLockPorts();
			foreach (CommonUse.PortBase port in locked_ports)
			{
				Port info = this.GetPort(port.cid, port.bid, port.pid);
				Configuration.PerPortConfig per_port_config = this.config.GetPerPortConfig(info.cid, info.bid, info.pid);
				this.dhcpv4_client_form_.AddPort(port);
				this.dhcpv4_client_form_.SetConfig(port.cid, port.bid, port.pid, per_port_config.Dhcpv4Client);

				if (this.dhcpv4_client_task != null)
				{
					Task.Dhcpv4ClientTask.Report report = this.dhcpv4_client_task.GetReport(port.cid, port.bid, port.pid);
					this.dhcpv4_client_form_.SetReport(port.cid, port.bid, port.pid, report);
				}
			}

			CommonUse.CommonUseEventArgs.PostEvent(this, this.EventHandler,
				(int)CommonUse.CommonUseEventArgs.EventType.TaskForm_Create, this.dhcpv4_client_form_);
			return this.dhcpv4_client_form_;
		}

		/// <summary>
		/// Same pattern, using the Dhcpv6Server configuration and the DHCPv6 server pool's reports.
		/// </summary>
		public Form CreateForm_Dhcpv6Server()
		{
			if (this.dhcpv6_server_form_ == null || this.dhcpv6_server_form_.IsDisposed)
			{
				this.dhcpv6_server_form_ = new TaskForm.Dhcpv6ServerForm();
				this.dhcpv6_server_form_.EventHandler += this.OnCommonUseEvent;
			}

			CommonUse.PortBase[] locked_ports = this.nu_device_.GetMyLockPorts();
			foreach (CommonUse.PortBase port in locked_ports)
			{
				Port info = this.GetPort(port.cid, port.bid, port.pid);
				Configuration.PerPortConfig per_port_config = this.config.GetPerPortConfig(info.cid, info.bid, info.pid);
				this.dhcpv6_server_form_.AddPort(port);
				this.dhcpv6_server_form_.SetConfig(port.cid, port.bid, port.pid, per_port_config.Dhcpv6Server);

				if (this.dhcpv6_server_task != null)
				{
					Task.Dhcpv6ServerTask.Report report = this.dhcpv6_server_task.GetReport(port.cid, port.bid, port.pid);
					this.dhcpv6_server_form_.SetReport(port.cid, port.bid, port.pid, report);
				}
			}

			CommonUse.CommonUseEventArgs.PostEvent(this, this.EventHandler,
				(int)CommonUse.CommonUseEventArgs.EventType.TaskForm_Create, this.dhcpv6_server_form_);
			return this.dhcpv6_server_form_;
		}

		/// <summary>
		/// Same pattern, using the Dhcpv6Client configuration and the DHCPv6 client pool's reports.
		/// </summary>
		public Form CreateForm_Dhcpv6Client()
		{
			if (this.dhcpv6_client_form_ == null || this.dhcpv6_client_form_.IsDisposed)
			{
				this.dhcpv6_client_form_ = new TaskForm.Dhcpv6ClientForm();
				this.dhcpv6_client_form_.EventHandler += this.OnCommonUseEvent;
			}

			CommonUse.PortBase[] locked_ports = this.nu_device_.GetMyLockPorts();
			foreach (CommonUse.PortBase port in locked_ports)
			{
				Port info = this.GetPort(port.cid, port.bid, port.pid);
				Configuration.PerPortConfig per_port_config = this.config.GetPerPortConfig(info.cid, info.bid, info.pid);
				this.dhcpv6_client_form_.AddPort(port);
				this.dhcpv6_client_form_.SetConfig(port.cid, port.bid, port.pid, per_port_config.Dhcpv6Client);

				if (this.dhcpv6_client_task != null)
				{
					Task.Dhcpv6ClientTask.Report report = this.dhcpv6_client_task.GetReport(port.cid, port.bid, port.pid);
					this.dhcpv6_client_form_.SetReport(port.cid, port.bid, port.pid, report);
				}
			}

			CommonUse.CommonUseEventArgs.PostEvent(this, this.EventHandler,
				(int)CommonUse.CommonUseEventArgs.EventType.TaskForm_Create, this.dhcpv6_client_form_);
			return this.dhcpv6_client_form_;
		}

		/// <summary>
		/// Returns true as soon as any pool other than cur_task's own kind reports State.Start for
		/// the port. Pools that were never created are skipped. For example, with cur_task a
		/// Dhcpv4ServerTaskPool, a port running only in ping_ipv6_task gives true, while a port
		/// running only in dhcpv4_server_task gives false. A null cur_task matches no kind, so all
		/// seven pools are checked. The clock-test and send-message tasks are not consulted.
		/// </summary>
		bool OtherTaskesAreUsingCapture(ushort cid, byte bid, byte pid, object cur_task)
        {
			if (!(cur_task is Task.Dhcpv4ServerTaskPool) && this.dhcpv4_server_task != null)
            {
				if (this.dhcpv4_server_task.GetState(cid, bid, pid) ==  Task.Dhcpv4ServerTask.State.Start)
					return true;
            }
			if (!(cur_task is Task.Dhcpv6ServerTaskPool) && this.dhcpv6_server_task != null)
			{
				if (this.dhcpv6_server_task.GetState(cid, bid, pid) == Task.Dhcpv6ServerTask.State.Start)
					return true;
			}
			if (!(cur_task is Task.Dhcpv4ClientTaskPool) && this.dhcpv4_client_task != null)
			{
				if (this.dhcpv4_client_task.GetState(cid, bid, pid) == Task.Dhcpv4ClientTask.State.Start)
					return true;
			}
			if (!(cur_task is Task.Dhcpv6ClientTaskPool) && this.dhcpv6_client_task != null)
			{
                if (this.dhcpv6_client_task.GetState(cid, bid, pid) == Task.Dhcpv6ClientTask.State.Start)
					return true;
			}
			if (!(cur_task is Task.PingIPv4TaskPool) && this.ping_ipv4_task != null)
			{
				if (this.ping_ipv4_task.GetState(cid, bid, pid) == Task.PingIPv4Task.State.Start)
					return true;
			}
			if (!(cur_task is Task.PingIPv6TaskPool) && this.ping_ipv6_task != null)
			{
				if (this.ping_ipv6_task.GetState(cid, bid, pid) == Task.PingIPv6Task.State.Start)
					return true;
			}
			if (!(cur_task is Task.GetDutMacTaskPool) && this.get_dut_mac_task != null)
			{
				if (this.get_dut_mac_task.GetState(cid, bid, pid) == Task.GetDutMacTask.State.Start)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Along with the link, transmit and capture gates, the server also needs
		/// CheckDHCPClientState to pass. StartDhcpv4Client mirrors this with CheckDHCPServerState.
		/// </summary>
		public void StartDhcpv4Server(CommonUse.PortBase[] ports)
		{
			if (!CheckLinkStatus(ports))
			{
				return;
			}
			if (!CheckTxState(ports))
			{
				return;
			}
			if (!CheckCapState(ports))
			{
				return;
			}
			if (!CheckDHCPClientState(ports))
			{
				return;
			}
			
			// Try to create dhcpv4_server_task
			if (this.dhcpv4_server_task == null)
			{
				this.dhcpv4_server_task = new Task.Dhcpv4ServerTaskPool(this.nu_device_);
				this.dhcpv4_server_task.EventHandler += this.OnCommonUseEvent;
			}

			// Initial Setting
			CommonUse.PortBase[] locked_ports = FetchLockedPorts(ports);
			foreach (CommonUse.PortBase port in locked_ports)
			{
				Port info = GetPort(port.cid, port.bid, port.pid);
				if (info == null)
				{
					continue;
				}
				Configuration.PerPortConfig per_port_config = this.config.GetPerPortConfig(info.cid, info.bid, info.pid);
				if (per_port_config == null)
				{
					continue;
				}

				this.nu_device_.GetProperty(port.cid, port.bid, port.pid);

				this.dhcpv4_server_task.AddPort(port);
				// Only the Dhcpv4Server part of the port configuration reaches this pool.
				this.dhcpv4_server_task.SetConfig(port.cid, port.bid, port.pid, per_port_config.Dhcpv4Server);
			}

			this.dhcpv4_server_task.Start(locked_ports);
			return;
		}

		public void StopDhcpv4Server(CommonUse.PortBase[] ports)
        {
			if (this.dhcpv4_server_task == null)
            {
				return;
            }

			CommonUse.PortBase[] locked_ports = this.FetchLockedPorts(ports);
			this.dhcpv4_server_task.Stop(locked_ports);
			return;
        }

		/// <summary>
		/// Revoking works on the server pool, not the client pool, so it does nothing until a
		/// DHCPv4 server has been started at least once.
		/// </summary>
		public void RevokeDhcpv4Client(CommonUse.PortBase[] ports)
        {
			if (this.dhcpv4_server_task == null)
            {
				return;
            }

			CommonUse.PortBase[] locked_ports = this.FetchLockedPorts(ports);
			this.dhcpv4_server_task.Revoke_Client_IP(locked_ports);
        }

		public void StartDhcpv4Client(CommonUse.PortBase[] ports)
		{
			if (!CheckLinkStatus(ports))
			{
				return;
			}
			if (!CheckTxState(ports))
			{
				return;
			}
			if (!CheckCapState(ports))
			{
				return;
			}
			if (!CheckDHCPServerState(ports))
			{
				return;
			}

			// Try to create dhcpv4_client_task
			if (this.dhcpv4_client_task == null)
			{
				this.dhcpv4_client_task = new Task.Dhcpv4ClientTaskPool(this.nu_device_);
				this.dhcpv4_client_task.EventHandler += this.OnCommonUseEvent;
			}

			// Initial Setting
			CommonUse.PortBase[] locked_ports = FetchLockedPorts(ports);
			foreach (CommonUse.PortBase port in locked_ports)
			{
				Port info = GetPort(port.cid, port.bid, port.pid);
				if (info == null)
				{
					continue;
				}
				Configuration.PerPortConfig per_port_config = this.config.GetPerPortConfig(info.cid, info.bid, info.pid);
				if (per_port_config == null)
				{
					continue;
				}

				this.nu_device_.GetProperty(port.cid, port.bid, port.pid);

				this.dhcpv4_client_task.AddPort(port);
				this.dhcpv4_client_task.SetConfig(port.cid, port.bid, port.pid, per_port_config.Dhcpv4Client);
			}

			this.dhcpv4_client_task.Start(locked_ports);
			return;
		}

		public void StopDhcpv4Client(CommonUse.PortBase[] ports)
		{
			if (this.dhcpv4_client_task == null)
			{
				return;
			}

			CommonUse.PortBase[] locked_ports = this.FetchLockedPorts(ports);
			this.dhcpv4_client_task.Stop(locked_ports);
			return;
		}

		/// <summary>
		/// Releasing works on the client pool, the counterpart of RevokeDhcpv4Client on the server
		/// side.
		/// </summary>
		public void ReleaseDhcpv4Client(CommonUse.PortBase[] ports)
		{
			if (this.dhcpv4_client_task == null)
			{
				return;
			}

			CommonUse.PortBase[] locked_ports = this.FetchLockedPorts(ports);
			this.dhcpv4_client_task.Release_Client_IP(locked_ports);
		}

		/// <summary>
		/// Same gates and setup as StartDhcpv4Server, applied to the DHCPv6 server pool and its
		/// Dhcpv6Server configuration.
		/// </summary>
		public void StartDhcpv6Server(CommonUse.PortBase[] ports)
		{
			if (!CheckLinkStatus(ports))
			{
				return;
			}
			if (!CheckTxState(ports))
			{
				return;
			}
			if (!CheckCapState(ports))
			{
				return;
			}
			if (!CheckDHCPClientState(ports))
			{
				return;
			}

			// Try to create dhcpv6_server_task
			if (this.dhcpv6_server_task == null)
			{
				this.dhcpv6_server_task = new Task.Dhcpv6ServerTaskPool(this.nu_device_);
				this.dhcpv6_server_task.EventHandler += this.OnCommonUseEvent;
			}

			// Initial Setting
			CommonUse.PortBase[] locked_ports = FetchLockedPorts(ports);
			foreach (CommonUse.PortBase port in locked_ports)
			{
				Port info = GetPort(port.cid, port.bid, port.pid);
				if (info == null)
				{
					continue;
				}
				Configuration.PerPortConfig per_port_config = this.config.GetPerPortConfig(info.cid, info.bid, info.pid);
				if (per_port_config == null)
				{
					continue;
				}

				this.nu_device_.GetProperty(port.cid, port.bid, port.pid);

				this.dhcpv6_server_task.AddPort(port);
				this.dhcpv6_server_task.SetConfig(port.cid, port.bid, port.pid, per_port_config.Dhcpv6Server);
			}

			this.dhcpv6_server_task.Start(locked_ports);
		}

		public void StopDhcpv6Server(CommonUse.PortBase[] ports)
		{
			if (this.dhcpv6_server_task == null)
			{
				return;
			}

			CommonUse.PortBase[] locked_ports = this.FetchLockedPorts(ports);
			this.dhcpv6_server_task.Stop(locked_ports);
		}

		/// <summary>
		/// Like the DHCPv4 revoke, this goes through the DHCPv6 server pool.
		/// </summary>
		public void RevokeDhcpv6Client(CommonUse.PortBase[] ports)
		{
			if (this.dhcpv6_server_task == null)
			{
				return;
			}

			CommonUse.PortBase[] locked_ports = this.FetchLockedPorts(ports);
			this.dhcpv6_server_task.Revoke_Client_IP(locked_ports);
		}

		/// <summary>
		/// Same gates and setup as StartDhcpv4Client, applied to the DHCPv6 client pool.
		/// </summary>
		public void StartDhcpv6Client(CommonUse.PortBase[] ports)
		{
			if (!CheckLinkStatus(ports))
			{
				return;
			}
			if (!CheckTxState(ports))
			{
				return;
			}
			if (!CheckCapState(ports))
			{
				return;
			}
			if (!CheckDHCPServerState(ports))
			{
				return;
			}

			// Try to create dhcpv6_client_task
			if (this.dhcpv6_client_task == null)
			{
				this.dhcpv6_client_task = new Task.Dhcpv6ClientTaskPool(this.nu_device_);
				this.dhcpv6_client_task.EventHandler += this.OnCommonUseEvent;
			}

			// Initial Setting
			CommonUse.PortBase[] locked_ports = FetchLockedPorts(ports);
			foreach (CommonUse.PortBase port in locked_ports)
			{
				Port info = GetPort(port.cid, port.bid, port.pid);
				if (info == null)
				{
					continue;
				}
				Configuration.PerPortConfig per_port_config = this.config.GetPerPortConfig(info.cid, info.bid, info.pid);
				if (per_port_config == null)
				{
					continue;
				}

				this.nu_device_.GetProperty(port.cid, port.bid, port.pid);

				this.dhcpv6_client_task.AddPort(port);
				this.dhcpv6_client_task.SetConfig(port.cid, port.bid, port.pid, per_port_config.Dhcpv6Client);
			}

			this.dhcpv6_client_task.Start(locked_ports);
		}

		public void StopDhcpv6Client(CommonUse.PortBase[] ports)
		{
			if (this.dhcpv6_client_task == null)
			{
				return;
			}

			CommonUse.PortBase[] locked_ports = this.FetchLockedPorts(ports);
			this.dhcpv6_client_task.Stop(locked_ports);
		}

		public void ReleaseDhcpv6Client(CommonUse.PortBase[] ports)
		{
			if (this.dhcpv6_client_task == null)
			{
				return;
			}

			CommonUse.PortBase[] locked_ports = this.FetchLockedPorts(ports);
			this.dhcpv6_client_task.Release_Client_IP(locked_ports);
		}
		#endregion

		#region "DUT Clock Test"
		/// <summary>
		/// A new dialog is built on every call, with no reuse. Storing it in clock_test_dlg lets
		/// LoadClockTestReport push a loaded report into it while it is open.
		/// </summary>
		public void ShowDialog_DutClockTest()
		{
			this.clock_test_dlg = new TaskForm.ClockTestForm();
			this.clock_test_dlg.EventHandler += this.OnCommonUseEvent;

			CommonUse.PortBase[] locked_ports = this.nu_device_.GetMyLockPorts();
			foreach (CommonUse.PortBase port in locked_ports)
			{
				BrineTia.Property_ClockTest ref_prop = this.nu_device_.GetProperty(
					port.cid, port.bid, port.pid).ClockTest;
				// Only ports whose device property has ClockTest.Enable set appear in the dialog.
				if (!ref_prop.Enable)
				{
					continue;
				}
				Port info = this.GetPort(port.cid, port.bid, port.pid);
                Configuration.PerPortConfig per_port_config = this.config.GetPerPortConfig(info.cid, info.bid, info.pid);

				this.clock_test_dlg.AddPort(port);
                this.clock_test_dlg.SetConfig(port.cid, port.bid, port.pid, per_port_config.DutClockTest);
				this.clock_test_dlg.SetProperty(port.cid, port.bid, port.pid, ref_prop);

				// Before the first clock test there is no pool, so each port gets a null report.
				if (this.clock_test_task == null)
				{
					this.clock_test_dlg.SetReport(port.cid, port.bid, port.pid, null);
				}
				else
				{
					this.clock_test_dlg.SetReport(port.cid, port.bid, port.pid, this.clock_test_task.GetReport(port.cid, port.bid, port.pid));
				}
			}

			// Blocks until the user closes the dialog. Clock-test events raised meanwhile go
			// through OnCommonUseEvent.
			this.clock_test_dlg.ShowDialog();

			List<CommonUse.PortBase> applied_ports = new List<CommonUse.PortBase>();
			if (this.clock_test_task != null)
			{
				// After the dialog closes, properties are read again, and a port is kept only if
				// it is still enabled and the pool now holds a report for it.
				foreach (CommonUse.PortBase port in locked_ports) 
				{
					BrineTia.Property_ClockTest ref_prop = this.nu_device_.GetProperty(
						port.cid, port.bid, port.pid).ClockTest;
					if (!ref_prop.Enable)
					{
						continue;
					}
					this.GetPort(port.cid, port.bid, port.pid);
					if (!this.clock_test_task.ExistReport(port.cid, port.bid, port.pid))
					{
						continue;
					}
					applied_ports.Add(port);
				}
			}
			// ApplyMediaType runs only when at least one port qualified. When no pool exists the
			// list stays empty, so it is skipped.
			if (applied_ports.Count != 0)
			{
				this.ApplyMediaType(applied_ports.ToArray());
			}

			// The handler is unhooked before disposal. Setting the field to null makes
			// LoadClockTestReport stop pushing reports into a closed dialog.
			this.clock_test_dlg.EventHandler -= this.OnCommonUseEvent;
			this.clock_test_dlg.Dispose();
			this.clock_test_dlg = null;
		}

		/// <summary>
		/// Only the link check gates this start. Ports are used as given rather than filtered
		/// through FetchLockedPorts, and skipped ports still reach Start.
		/// </summary>
		public void StartClockTest(CommonUse.PortBase[] ports)
		{
			if (!this.CheckLinkStatus(ports))
			{
				return;
			}
			
			// Try to create clock_test_task
			if (this.clock_test_task == null)
			{
				this.clock_test_task = new Task.ClockTestTaskPool(this.nu_device_);
				this.clock_test_task.EventHandler += this.OnCommonUseEvent;
			}

			// Initial Setting
			foreach (CommonUse.PortBase port in ports)
			{
				Port info = this.GetPort(port.cid, port.bid, port.pid);
				if (info == null)
				{
					continue;
				}
				Configuration.PerPortConfig per_port_config = this.config.GetPerPortConfig(info.cid, info.bid, info.pid);
				if (per_port_config == null)
				{
					continue;
				}

				BrineTia.PortProperty prop = this.nu_device_.GetProperty(port.cid, port.bid, port.pid);

				// This pool takes the full Port record, not the PortBase, and receives the
				// ClockTest property before the configuration.
				this.clock_test_task.AddPort(info);
				this.clock_test_task.SetProperty(port.cid, port.bid, port.pid, prop.ClockTest);
				this.clock_test_task.SetConfig(port.cid, port.bid, port.pid, per_port_config.DutClockTest);
			}

			this.clock_test_task.Start(ports);
			return;
		}

		public void StopClockTest(CommonUse.PortBase[] ports)
		{
			if (this.clock_test_task == null)
			{
				return;
			}

			// The ports go to Stop unfiltered, matching how StartClockTest takes them.
			this.clock_test_task.Stop(ports);
			return;
		}

		/// <summary>
		/// Returns false when no pool exists or when the user answers anything but Yes. The warning
		/// appears only if some report exists; otherwise the clear goes ahead without asking and
		/// returns true.
		/// </summary>
		public bool ClearClockTest(CommonUse.PortBase[] ports)
		{
			if (this.clock_test_task == null)
			{
				return false;
			}
			if (this.clock_test_task.ExistReport() &&
				CommonUse.Forms.MessageBoxForm.Show(CommonUse.Language.LanguageManage.L("All results will be lost! Click YES to clear all the results or NO to Cancel."),
				CommonUse.Language.LanguageManage.L("Message"), MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return false;
			}
			this.clock_test_task.Clear(ports);

			return true;
		}

		/// <summary>
		/// The guards run in order: the port must exist, then the pool, then the user must pick a
		/// file. The report is looked up only after the file is chosen, so a port without a report
		/// returns after the dialog without writing anything.
		/// </summary>
		public void SaveClockTestReport(ushort cid, byte bid, byte pid)
		{
			if (this.GetPort(cid, bid, pid) == null)
			{
				return;
			}
			if (this.clock_test_task == null)
			{
				return;
			}

			SaveFileDialog save_dlg = new SaveFileDialog();
			save_dlg.Filter = "(*.csv)|*.csv";
			if (save_dlg.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			string file_name = save_dlg.FileName;
			BrineTia.PortProperty ref_prop = this.nu_device_.GetProperty(cid, bid, pid);
			Task.ClockTestTask.Report report = this.clock_test_task.GetReport(cid, bid, pid);
			if (report == null)
			{
				return;
			}
			// The CSV is written with the application name from configuration and the port's
			// Standard_Clock value from its ClockTest property.
			report.SaveToFile_Csv(file_name, this.GetAPPConfigString(Knight_Dashboard.Properties.Resources.String_ap_name),
				ref_prop.ClockTest.Standard_Clock);
			return;
		}

		/// <summary>
		/// A report can be loaded before any test has run. In that case a pool is created and set
		/// up for this port only, without being started.
		/// </summary>
		public void LoadClockTestReport(ushort cid, byte bid, byte pid)
		{
			Port port_info = this.GetPort(cid, bid, pid);
			if (port_info == null)
			{
				return;
			}

			if (this.clock_test_task == null)
			{
				this.clock_test_task = new Task.ClockTestTaskPool(this.nu_device_);
				this.clock_test_task.EventHandler += this.OnCommonUseEvent;

				Configuration.PerPortConfig per_port_config = this.config.GetPerPortConfig(
					port_info.cid, port_info.bid, port_info.pid);
				BrineTia.PortProperty prop = this.nu_device_.GetProperty(port_info.cid, port_info.bid, port_info.pid);
				this.clock_test_task.AddPort(port_info);
				this.clock_test_task.SetProperty(port_info.cid, port_info.bid, port_info.pid, prop.ClockTest);
				this.clock_test_task.SetConfig(port_info.cid, port_info.bid, port_info.pid, per_port_config.DutClockTest);
			}

			OpenFileDialog open_dlg = new OpenFileDialog();
			open_dlg.Filter = "(*.csv)|*.csv";
			if (open_dlg.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			string file_name = open_dlg.FileName;
			BrineTia.PortProperty ref_prop = this.nu_device_.GetProperty(cid, bid, pid);

			// LoadReport is given the same application name string that SaveClockTestReport
			// writes, and returns null when nothing was loaded.
			Task.ClockTestTask.Report report = this.clock_test_task.LoadReport(cid, bid, pid, file_name, this.GetAPPConfigString(Knight_Dashboard.Properties.Resources.String_ap_name));
			if (report == null)
			{
				return;
			}
			// A loaded report is pushed into the dialog only while ShowDialog_DutClockTest has it
			// open and not disposed. Otherwise the method returns after LoadReport.
			if (this.clock_test_dlg == null)
			{
				return;
			}
			if (this.clock_test_dlg.IsDisposed)
			{
				return;
			}
			this.clock_test_dlg.SetReport(cid, bid, pid, report);
			return;
		}
		#endregion
	}
}
