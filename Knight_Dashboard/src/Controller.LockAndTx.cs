/*
 * Controls port reservation and traffic transmission on the tester device held in nu_device_,
 * using the per-port settings kept in config. Ports are locked and loaded into the controller,
 * their configuration is pushed to the device, and later they are quiesced and released. Every
 * device batch is wrapped in CommandMode = true ... false, so the per-port commands run as one
 * group and the flag is cleared again on the normal path. Tx start, stop, pause and resume come in
 * single-port local, batch local and batch global forms. The All-Locked-Ports helpers pick global
 * or local from bs_tx_stream_config.tx_mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CommonUse;
using CommonUse.Language;
using BrineTia;
using Task;
using Configuration;
using System.Windows.Forms;
using ConfigurationForm;
using ProgressBar = CommonUse.Forms.ProgressBar;

namespace Knight_Dashboard
{
	partial class Controller
	{
		/// <summary>DiffServ of IPv4: the global protocol setting that the stream windows show.</summary>
		public bool Enabled_DSCP
		{
			// Reads and writes the shared global protocol config directly, so every window and
			// every later stream build that passes Enabled_DSCP sees the same flag.
			get { return config.global_config.protocol_config.ipv4_diffserv; }
			set
			{
				config.global_config.protocol_config.ipv4_diffserv = value;
				// Pushes the changed protocol config to all open forms; a null first argument is
				// what this file passes for every global config push.
				SetConfigToAllForms(null, config.global_config.protocol_config);
			}
		}

		/// <summary>
		/// Task pools stay null until assigned elsewhere, so PrepairUnlock checks each one for null
		/// before asking it for a port's state.
		/// </summary>
		private Task.CaptureTaskPool capture_task = null;
		private Task.GetDutMacTaskPool get_dut_mac_task = null;
		private Task.PingIPv4TaskPool ping_ipv4_task = null;
		private Task.PingIPv6TaskPool ping_ipv6_task = null;
		private Task.Dhcpv4ServerTaskPool dhcpv4_server_task = null;
		private Task.Dhcpv6ServerTaskPool dhcpv6_server_task = null;
		private Task.Dhcpv4ClientTaskPool dhcpv4_client_task = null;
		private Task.Dhcpv6ClientTaskPool dhcpv6_client_task = null;

		/// <summary>
		/// Device facade that every lock, Tx and config call in this file goes through.
		/// </summary>
		private NuDevice nu_device_ = null;
		/// <summary>
		/// When false, LockPorts removes newly locked ports from the traffic-flow config instead of
		/// keeping earlier settings.
		/// </summary>
		public bool LoadLastConfiguration = false;
		private AllConfig config = null;

		/// <summary>
		/// 將utility內之所有port資訊提取出來，根據tx_state，提取出TxState有符合的port，並存在一個list內傳回。
		/// </summary>
		/// <param name="ports"></param>
		/// <param name="tx_state"></param>
		/// <returns></returns>
		private PortBase[] FetchLockedTxStatePorts(PortBase[] ports, NuDevice.Port.TxState tx_state)
		{
			// Ports the controller does not know (ExistPort false) are skipped rather than
			// queried. If none match, the result is an empty array, never null.
			List<PortBase> locked_tx_state_ports = new List<PortBase>();
			foreach (PortBase port in ports)
			{
				if (ExistPort(port.cid, port.bid, port.pid) == false)
					continue;

				if (nu_device_.GetTxState(port.cid, port.bid, port.pid) == tx_state)
				{
					locked_tx_state_ports.Add(port);
				}
			}
			return locked_tx_state_ports.ToArray();
		}

		/// <summary>
		/// Quiesces one port before release, in a fixed order: capture, then helper tasks, then
		/// low-rate and main Tx, and finally the counters are cleared. Each step only acts when its
		/// state reads Start, so calling it on an idle port only clears the counters.
		/// </summary>
		private void PrepairUnlock(ushort cid, byte bid, byte pid)
		{

			#region Stop Cap
			//Capture Task
			if (GetCapState(cid, bid, pid) == NuDevice.Port.CapState.Start)
			{
				if (capture_task != null)
				{
					// StopCapOnly takes an array, so the single port is wrapped in a one-element
					// PortBase array.
					capture_task.StopCapOnly(new PortBase[] { new PortBase(cid, bid, pid) });
				}
			}
			#endregion

			#region Stop Any Task
			//Dhcpv4_Server
			if (dhcpv4_server_task != null)
			{
				if (dhcpv4_server_task.GetState(cid, bid, pid) == Task.Dhcpv4ServerTask.State.Start)
				{
					dhcpv4_server_task.Stop(cid, bid, pid);
				}
			}

			//Dhcpv4_Client
			if (dhcpv4_client_task != null)
			{
				if (dhcpv4_client_task.GetState(cid, bid, pid) == Task.Dhcpv4ClientTask.State.Start)
				{
					dhcpv4_client_task.Stop(cid, bid, pid);
				}
			}

			//Dhcpv6_Server
			if (dhcpv6_server_task != null)
			{
				if (dhcpv6_server_task.GetState(cid, bid, pid) == Task.Dhcpv6ServerTask.State.Start)
				{
					dhcpv6_server_task.Stop(cid, bid, pid);
				}
			}

			//Dhcpv6_Client
			if (dhcpv6_client_task != null)
			{
				if (dhcpv6_client_task.GetState(cid, bid, pid) == Task.Dhcpv6ClientTask.State.Start)
				{
					dhcpv6_client_task.Stop(cid, bid, pid);
				}
			}

			//Get Dut Ipv4 Address
			if (ping_ipv4_task != null)
			{
				if (ping_ipv4_task.GetState(cid, bid, pid) == Task.PingIPv4Task.State.Start)
				{
					ping_ipv4_task.Stop(cid, bid, pid);
				}
			}

			//Get Dut Ipv6 Address
			if (ping_ipv6_task != null)
			{
				if (ping_ipv6_task.GetState(cid, bid, pid) == Task.PingIPv6Task.State.Start)
				{
					ping_ipv6_task.Stop(cid, bid, pid);
				}
			}

			//Get Dut Mac Address
			if (get_dut_mac_task != null)
			{
				if (get_dut_mac_task.GetState(cid, bid, pid) == GetDutMacTask.State.Start)
				{
					get_dut_mac_task.Stop(cid, bid, pid);
				}
			}

			#endregion

			#region Stop TX
			// The property is read before the LRPG check because MaxEntryNumber bounds the entry
			// scan below.
			PortProperty prop = nu_device_.GetProperty(cid, bid, pid);
			//Low Rate Inject : If the packet is not send over, waiting to send complete.
			if (nu_device_.IsLrpgEnable(cid, bid, pid))
			{
				List<int> lr_index = new List<int>();
				// Collects only the LRPG entries still in Start state. For example, if entries 1
				// and 3 of 8 are running, lr_index becomes {1, 3} and only those appear in the
				// stop map.
				for (int i = 0; i < prop.Lrpg.MaxEntryNumber; i++)
				{
					if (nu_device_.GetLrpgTxState(cid, bid, pid, i) == NuDevice.Port.LrpgTxState.Start)
						lr_index.Add(i);
				}
				if (lr_index.Count > 0)
				{
					Controller.Port port = this.GetPort(cid, bid, pid);
					// Builds the stop map from the port's stored low-rate config, restricted to
					// the running indices.
					RMModule_NICMOD_LRPG_ENTRYMAP_T lr_map = config.GetPerPortConfig(port.cid, port.bid, port.pid).LowRateTx.ToNSConfig_Ctrl(lr_index.ToArray());
					nu_device_.StopLrpgTx(cid, bid, pid, lr_map);
				}
			}

			//Main TX
			if (nu_device_.GetTxState(cid, bid, pid) == NuDevice.Port.TxState.Start)
			{
				nu_device_.LocalStopTx(cid, bid, pid);
			}
			#endregion

			// Counters are cleared after Tx has stopped, so frames that were still being sent do
			// not add to them afterwards.
			nu_device_.ClearMainCounter(cid, bid, pid);
			nu_device_.ClearStreamCounter(cid, bid, pid);
		}

		/// <summary>
		/// Applies the single-port quiesce to each port in array order; an empty array does
		/// nothing.
		/// </summary>
		private void PrepairUnlock(PortBase[] ports)
		{
			foreach (PortBase port in ports)
			{
				PrepairUnlock(port.cid, port.bid, port.pid);
			}
		}
		/// <summary>
		/// 傳入要鎖定的埠口, 如果被其他port鎖定則會等待.
		/// </summary>
		/// <param name="ports"></param>
		private void LockPorts(PortBase[] ports)
		{
			// Null or empty input returns before any progress bar or CommandMode change, so there
			// is nothing to undo.
			if (ports == null || ports.Length == 0)
				return;

			ShowProgressBar(LanguageManage.L("Reserve Port Starting") + " ...", ProgressBar.ShowMode.AppendText, false, false);

			//尋找被其他端口鎖住的地方
			nu_device_.LockPorts(ports);


			nu_device_.CommandMode = true;	//阻止nu和pd tester介入
			// Timeout scales with the device's registered sub-ports, with a 6 s floor. For
			// example, 4 sub-ports give 4000 ms, raised to 6000; 12 give 12000 ms.
			int max_wait_time = nu_device_.GetRegistedSubPortsNumber() * 1000;	//每個port最多等待1秒
			if (max_wait_time < 6000)
			{
				max_wait_time = 6000;
			}
			// Working copy; ports are removed as the device reports them locked, so the loop ends
			// early once the list is empty.
			List<PortBase> waiting_ports = new List<PortBase>();
			waiting_ports.AddRange(ports);
			DateTime TIME_before = DateTime.Now;
			PortBase[] unlocked;
			TimeSpan TIME_elapsed;
			while (true)
			{
				// The elapsed time is checked at the top of each pass, so the last scan can start
				// just before the deadline and still take one more 1 s delay.
				TIME_elapsed = DateTime.Now - TIME_before;
				if (TIME_elapsed.TotalMilliseconds > max_wait_time)
					break;

				for (int i = 0; i < waiting_ports.Count; i++)
				{
					PortBase port = waiting_ports[i];
					// Any lock counts here (IsPortLocked), not only this client's; ownership is
					// sorted out after the loop with the MyLock query.
					if (nu_device_.IsPortLocked(port.cid, port.bid, port.pid))
					{
						if (nu_device_.IsDemoMode)
						{
							SysFunction.Delay(100);
						}
						ShowProgressBar(LanguageManage.L("Reserve Port") + ": " + LanguageManage.L(port.PortName), ProgressBar.ShowMode.AppendText, false, false);
						// Decrementing i before Remove keeps the index on the element that slides
						// into this slot, so no port is skipped.
						i--;
						waiting_ports.Remove(port);
						continue;
					}
				}

				if (waiting_ports.Count == 0)
					break;

				// Polls once per second. With 6000 ms that allows about six scans before the loop
				// gives up and carries on with whatever is locked.
				SysFunction.Delay(1000);
			}

			// Ports are picked by the lock status the device reports after the wait, not by the
			// ones this loop saw locked: the ports this client now holds get their configuration.
			unlocked = nu_device_.FetchPortsbyLockState(ports, NuDevice.Port.PortLockStatus.MyLock);
			foreach (PortBase port in unlocked)
			{
				ShowProgressBar(LanguageManage.L("Load Configurations") + ": " + LanguageManage.L(port.PortName), ProgressBar.ShowMode.AppendText, false, false);
				AddPort(port.cid, port.bid, port.pid);
				// AddPort must come before the forms refresh, so the forms see the port in the
				// controller.
				SetLockStatusToAllForms(port.cid, port.bid, port.pid);
			}

			// Only after every port was added does this pass drop any that is no longer locked by
			// this client.
			foreach (PortBase port in unlocked)
			{
				if (nu_device_.IsPortMyLock(port.cid, port.bid, port.pid) == false)
				{
					DelPort(port.cid, port.bid, port.pid);
					SetLockStatusToAllForms(port.cid, port.bid, port.pid);
				}
			}

			if (LoadLastConfiguration == false)
			{
				foreach (PortBase port in unlocked)
				{
					// Clears these ports from the traffic-flow config, then pushes the whole
					// traffic-flow config to the forms once, not once per port.
					config.global_config.bs_traffic_flow_config.RemovePort(port.uid);
				}
				SetConfigToAllForms(null, config.global_config.bs_traffic_flow_config);
			}

			// CommandMode is reset only on this normal path, after all adding and removing is
			// done.
			nu_device_.CommandMode = false;
			HideProgressBar();
		}

		/// <summary>
		/// 傳入要釋放的埠口, 會視情況是不是等待目標埠口發送完所有的資料或是直接釋放埠口.
		/// </summary>
		/// <param name="ports"></param>
		private void UnLockPorts(PortBase[] ports)
		{
			// Empty or null input returns before CommandMode is set.
			if (ports == null || ports.Length == 0)
				return;
			ShowProgressBar(LanguageManage.L("Release Port Starting") + " ...", ProgressBar.ShowMode.AppendText, false, false);

			nu_device_.CommandMode = true;
			foreach (PortBase port in ports)
			{
				// Ports the controller never added are skipped, so they are neither quiesced nor
				// unlocked here.
				if (GetPort(port.cid, port.bid, port.pid) == null)
					continue;

				ShowProgressBar(LanguageManage.L("Release Port") + ": " + LanguageManage.L(port.PortName), ProgressBar.ShowMode.AppendText, false, false);
				// Traffic, tasks and capture are stopped before UnLockPort, so the release goes
				// out after the stop commands for that port.
				PrepairUnlock(port.cid, port.bid, port.pid);

				nu_device_.UnLockPort(port.cid, port.bid, port.pid);
				if (nu_device_.IsDemoMode)
				{
					// In demo mode a fixed 600 ms is used instead of watching the queue.
					int wait_time = 600;
					SysFunction.Delay(wait_time);
				}
				else
				{
					// Waits in 200 ms steps for the device command queue to drain, up to the whole
					// batch size × 200 ms, capped at 2 s. For example, 3 ports give 600 ms, so at
					// most 3 checks; 15 ports give 3000, capped to 2000, so 10 checks.
					int wait_time = ports.Length * 200;
					wait_time = Math.Min(2000, wait_time);
					for (; wait_time > 0; wait_time -= 200)
					{
						if (nu_device_.CmdNumberWaitingToBeSend() == 0)
							break;
						SysFunction.Delay(200);
					}
				}
			}
			// A final 1 s settle runs even when every port was skipped.
			SysFunction.Delay(1000);
			HideProgressBar();
			nu_device_.CommandMode = false;
		}

		/// <summary>
		/// 傳入要強制釋放的埠口, 不論目標埠口是否要等待發送完正在發送的資料都會直接釋放埠口.
		/// </summary>
		/// <param name="ports"></param>
		private void ForceUnLockPorts(PortBase[] ports)
		{
			// Unlike UnLockPorts, no quiesce is done and ports are not checked against the
			// controller; the whole array goes to the device in one call.
			if (ports == null || ports.Length == 0)
				return;

			ShowProgressBar(LanguageManage.L("Force Module to Release") + " ...", ProgressBar.ShowMode.AppendText, false, false);

			nu_device_.ForceUnlockPorts(ports);

			// Fixed wait of 150 ms per port, at most 8 s. For example, 20 ports give 3000 ms; 60
			// ports give 9000, capped to 8000. The command queue is not polled.
			int wait_time = ports.Length * 150;
			if (wait_time > 8000)
				wait_time = 8000;
			SysFunction.Delay(wait_time);

			// Refresh tx & rx state
			foreach (PortBase port in ports)
			{
				// Forms are refreshed for every port passed in, whether or not the release took
				// effect.
				SetLockStatusToAllForms(port.cid, port.bid, port.pid);
			}

			HideProgressBar();
		}


		/// <summary>
		/// Returns false without sending when the port is unknown, already running (unless
		/// always_send), blocked by a running task, or has no selected streams. A paused port is
		/// resumed instead of restarted.
		/// </summary>
		public bool LocalStartTx(ushort cid, byte bid, byte pid, bool tx_right_now = true, bool always_send = false)
		{
			if (ExistPort(cid, bid, pid) == false)
				return false;

			// always_send lets a running port be sent a fresh start, which ApplyTxStreamConfig
			// uses to restart after new stream entries.
			if (always_send == false && nu_device_.GetTxState(cid, bid, pid) == NuDevice.Port.TxState.Start)
			{	//已經傳送就不管了～
				return false;
			}

			Port port = GetPort(cid, bid, pid);
			// CheckAllTaskState gets the controller's own Port object, so a port the controller
			// knows but whose task check fails is never started.
			if (CheckAllTaskState(new Port[] { port }) == false)
				return false;

			PerPortConfig ppc = config.GetPerPortConfig(cid, bid, pid);
			PortProperty nu_dev_prop = nu_device_.GetProperty(cid, bid, pid);
			if (ppc.TxStream.SelectedStreamCount == 0)
			{
				return false;
			}
			// Checked after the stream count, so a paused port with no selected streams returns
			// false rather than resuming.
			if (nu_device_.GetTxState(cid, bid, pid) == NuDevice.Port.TxState.Pause)
			{
				return LocalResumeTx(cid, bid, pid);
			}
			// tx_right_now goes into the start packet; the default true starts the port by itself,
			// not tied to a global trigger.
			RMModule_STARTTXPKT_T st = ppc.TxStream.ToNSConfig_StartTx(tx_right_now);
			return nu_device_.LocalStartTx(cid, bid, pid, st);
		}

		public bool LocalStopTx(ushort cid, byte bid, byte pid)
		{
			if (ExistPort(cid, bid, pid) == false)
				return false;

			// Only Stop is treated as nothing-to-do; Start and Pause both go to the device stop.
			if (nu_device_.GetTxState(cid, bid, pid) == NuDevice.Port.TxState.Stop)
			{	//沒在傳送就不管了～
				return false;
			}
			return nu_device_.LocalStopTx(cid, bid, pid);
		}

		public bool LocalPauseTx(ushort cid, byte bid, byte pid)
		{
			if (ExistPort(cid, bid, pid) == false)
				return false;

			// Only Pause returns early here; a stopped port is still passed to the device pause
			// call.
			if (nu_device_.GetTxState(cid, bid, pid) == NuDevice.Port.TxState.Pause)
			{   //已經暫停就不管了～
				return false;
			}
			return nu_device_.LocalPauseTx(cid, bid, pid);
		}

		public bool LocalResumeTx(ushort cid, byte bid, byte pid)
		{
			if (ExistPort(cid, bid, pid) == false)
				return false;

			// Resume is only sent from Pause, so this never starts a stopped port.
			if (nu_device_.GetTxState(cid, bid, pid) != NuDevice.Port.TxState.Pause)
			{   //不是暫停狀態，無法恢復
				return false;
			}
			return nu_device_.LocalResumeTx(cid, bid, pid);
		}



		/// <summary>
		/// Starts stopped ports in one batched local start and resumes paused ones. The result is
		/// false if either device call fails; ports already running are left alone.
		/// </summary>
		public bool LocalStartTx(PortBase[] ports)
		{
			if (ports == null)
				return false;

			if (ports.Length == 0)
				return false;

			bool no_err = true;
			PortBase[] idle_ports = nu_device_.FetchPortsbyTxState(ports, NuDevice.Port.TxState.Stop);
			PortBase[] pauseing_ports = nu_device_.FetchPortsbyTxState(ports, NuDevice.Port.TxState.Pause);
			// Only the stopped ports go through the task check; if it fails, nothing is started or
			// resumed and CommandMode is never set.
			if (CheckAllTaskState(idle_ports) == false)
				return false;

			nu_device_.CommandMode = true;	//阻止nu和pd tester介入

			List<PortBase> starting_list = new List<PortBase>();
			List<RMModule_STARTTXPKT_T> starting_config_list = new List<RMModule_STARTTXPKT_T>();
			if (idle_ports != null)
			{
				List<PortBase> idle_port_list = new List<PortBase>();
				idle_port_list.AddRange(idle_ports);
				// Drops ports that have no config or no selected stream before the start list is
				// built.
				idle_port_list.RemoveAll(delegate(PortBase p) { PerPortConfig ppc = this.config.GetPerPortConfig(p.cid, p.bid, p.pid); return ppc == null || ppc.TxStream.SelectedStreamCount == 0; });
				idle_ports = idle_port_list.ToArray();

				foreach (PortBase port in idle_ports)
				{
					// The state is read again per port, since it can change between the fetch
					// above and this loop.
					if (nu_device_.GetTxState(port.cid, port.bid, port.pid) != NuDevice.Port.TxState.Stop)
						continue;
					Port p = GetPort(port.cid, port.bid, port.pid);
					if (p == null)
						continue;
					PerPortConfig ppc = this.config.GetPerPortConfig(p.cid, p.bid, p.pid);
					if (ppc == null || ppc.TxStream == null || ppc.TxStream.SelectedStreamCount == 0)
						continue;
					RMModule_STARTTXPKT_T st = ppc.TxStream.ToNSConfig_StartTx(true);
					// starting_list and starting_config_list are filled in step, so index i of one
					// matches index i of the other in the batched call.
					starting_list.Add(p);
					starting_config_list.Add(st);
				}
			}
			// Called even when the list is empty; the device's result for that case decides
			// no_err.
			if (nu_device_.LocalStartTx(starting_list.ToArray(), starting_config_list.ToArray()) == false)
				no_err = false;

			if (nu_device_.LocalResumeTx(pauseing_ports) == false)
				no_err = false;

			nu_device_.CommandMode = false;	//恢復pd testerr存取

			return no_err;
		}

		/// <summary>
		/// Stops every port not already in Stop, so paused ports are stopped too, in one batched
		/// local call.
		/// </summary>
		public bool LocalStopTx(PortBase[] ports)
		{
			if (ports == null)
				return false;

			if (ports.Length == 0)
				return false;

			nu_device_.CommandMode = true;	//阻止nu和pd tester介入

			PortBase[] notstop_ports = nu_device_.FetchPorts_NotStop(ports);
			bool r = nu_device_.LocalStopTx(notstop_ports);

			nu_device_.CommandMode = false;	//恢復pd testerr存取

			return r;
		}

		public bool LocalPauseTx(PortBase[] ports)
		{
			if (ports == null)
				return false;

			if (ports.Length == 0)
				return false;

			nu_device_.CommandMode = true;	//阻止nu和pd tester介入

			// Only running ports are paused; the device gets the filtered subset, possibly empty.
			PortBase[] running_ports = nu_device_.FetchPortsbyTxState(ports, NuDevice.Port.TxState.Start);
			bool r = nu_device_.LocalPauseTx(running_ports);

			nu_device_.CommandMode = false;	//恢復pd testerr存取

			return r;
		}



		public bool LocalResumeTx(PortBase[] ports)
		{
			if (ports == null)
				return false;

			if (ports.Length == 0)
				return false;

			nu_device_.CommandMode = true;	//阻止nu和pd tester介入

			// Only paused ports are resumed; stopped or running ones are filtered out.
			PortBase[] pausing_ports = nu_device_.FetchPortsbyTxState(ports, NuDevice.Port.TxState.Pause);
			bool r = nu_device_.LocalResumeTx(pausing_ports);

			nu_device_.CommandMode = false;	//恢復pd testerr存取

			return r;
		}

		/// <summary>
		/// Loads each stopped port's start config with tx_right_now false, then issues one
		/// device-wide global start for that set and a global resume for the paused set. The result
		/// is false if any device call fails.
		/// </summary>
		public bool GlobalStartTx(PortBase[] ports)
		{
			if (ports == null)
				return false;

			if (ports.Length == 0)
				return false;

			bool no_err = true;
			PortBase[] idle_ports = nu_device_.FetchPortsbyTxState(ports, NuDevice.Port.TxState.Stop);
			PortBase[] pauseing_ports = nu_device_.FetchPortsbyTxState(ports, NuDevice.Port.TxState.Pause);

			if (CheckAllTaskState(idle_ports) == false)
				return false;

			nu_device_.CommandMode = true;	//阻止nu和pd tester介入

			if (idle_ports != null)
			{
				List<PortBase> idle_port_list = new List<PortBase>();
				idle_port_list.AddRange(idle_ports);
				idle_port_list.RemoveAll(delegate(PortBase p) { PerPortConfig ppc = this.config.GetPerPortConfig(p.cid, p.bid, p.pid); return ppc == null || ppc.TxStream.SelectedStreamCount == 0; });
				idle_ports = idle_port_list.ToArray();

				foreach (PortBase port in idle_ports)
				{
					if (nu_device_.GetTxState(port.cid, port.bid, port.pid) != NuDevice.Port.TxState.Stop)
						continue;
					Port p = GetPort(port.cid, port.bid, port.pid);
					if (p == null)
						continue;
					PerPortConfig ppc = config.GetPerPortConfig(p.cid, p.bid, p.pid);
					if (ppc == null || ppc.TxStream == null || ppc.TxStream.SelectedStreamCount == 0)
						continue;
					RMModule_STARTTXPKT_T st = ppc.TxStream.ToNSConfig_StartTx(false);
					if (nu_device_.LocalStartTx(port.cid, port.bid, port.pid, st) == false)
						no_err = false;
				}
			}
			// Uses the filtered idle list, which can include a port that the loop above skipped.
			if (nu_device_.GlobalStartTx(idle_ports) == false)
				no_err = false;
			if (nu_device_.GlobalResumeTx(pauseing_ports) == false)
				no_err = false;

			nu_device_.CommandMode = false;	//恢復pd testerr存取

			return no_err;
		}

		public bool GlobalStopTx(PortBase[] ports)
		{
			if (ports == null)
				return false;

			if (ports.Length == 0)
				return false;

			nu_device_.CommandMode = true;	//阻止nu和pd tester介入
			PortBase[] notstop_ports = nu_device_.FetchPorts_NotStop(ports);
			// The return value reflects only this global stop; the local stop that follows is sent
			// to all given ports and its result is ignored.
			bool r = nu_device_.GlobalStopTx(notstop_ports);
			this.LocalStopTx(ports);
			nu_device_.CommandMode = false;	//恢復pd testerr存取

			return r;
		}

		public bool GlobalPauseTx(PortBase[] ports)
		{
			if (ports == null)
				return false;

			if (ports.Length == 0)
				return false;

			nu_device_.CommandMode = true;	//阻止nu和pd tester介入

			PortBase[] running_ports = nu_device_.FetchPortsbyTxState(ports, NuDevice.Port.TxState.Start);
			bool r = nu_device_.GlobalPauseTx(running_ports);

			nu_device_.CommandMode = false;	//恢復pd testerr存取

			return r;
		}

		public bool GlobalResumeTx(PortBase[] ports)
		{
			if (ports == null)
				return false;

			if (ports.Length == 0)
				return false;

			nu_device_.CommandMode = true;	//阻止nu和pd tester介入

			PortBase[] pausing_ports = nu_device_.FetchPortsbyTxState(ports, NuDevice.Port.TxState.Pause);
			bool r = nu_device_.GlobalResumeTx(pausing_ports);

			nu_device_.CommandMode = false;	//恢復pd testerr存取

			return r;
		}

		public bool StartTxAllLockedPorts()
		{
			// Every Tx helper below works on the ports the device reports as locked by this
			// client.
			PortBase[] ports = nu_device_.GetMyLockPorts();
			bool r = false;

			// When tx_mode is neither Global nor Local, nothing is sent and false is returned.
			if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.Global)
			{
				r = this.GlobalStartTx(ports);
			}
			else if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.Local)
			{
				r = this.LocalStartTx(ports);
			}
			return r;
		}

		public bool StopTxAllLockedPorts()
		{
			PortBase[] ports = nu_device_.GetMyLockPorts();
			bool r = false;

			if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.Global)
			{
				r = this.GlobalStopTx(ports);
			}
			else if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.Local)
			{
				r = this.LocalStopTx(ports);
			}
			return r;
		}

		public bool PauseOrResumeAllLockedPorts()
		{
			PortBase[] ports = nu_device_.GetMyLockPorts();
			return this.PauseOrResumePorts(ports);
		}

		public bool PauseOrResumePorts(PortBase[] ports)
		{
			bool r = false;

			// The choice comes from SomeLockedPortsHaveTheTxState, not from the ports passed in:
			// if it reports Pause, all given ports are resumed, otherwise all are paused.
			if (SomeLockedPortsHaveTheTxState(NuDevice.Port.TxState.Pause) == true)
			{
				if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.Global)
				{
					r = this.GlobalResumeTx(ports);
				}
				else if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.Local)
				{
					r = this.LocalResumeTx(ports);
				}
			}
			else
			{
				if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.Global)
				{
					r = this.GlobalPauseTx(ports);
				}
				else if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.Local)
				{
					r = this.LocalPauseTx(ports);
				}
			}
			return r;
		}

		public bool PauseTxAllLockedPorts()
		{
			PortBase[] ports = nu_device_.GetMyLockPorts();
			// Goes straight to the global pause, whatever tx_mode says; the resume helper below
			// does the same.
			return this.GlobalPauseTx(ports);
		}

		public bool ResumeTxAllLockedPorts()
		{
			PortBase[] ports = nu_device_.GetMyLockPorts();
			return this.GlobalResumeTx(ports);
		}

		public void UnlockAllLockedPorts()
		{
			PortBase[] ports = nu_device_.GetMyLockPorts();
			// Uses the quiesce-and-wait release path, not the forced one.
			this.UnLockPorts(ports);
		}

		private bool ApplyAllConfig(ushort cid, byte bid, byte pid)
		{
			// Wraps the controller's Port object so the array overload does the work.
			PortBase[] ports = new PortBase[] { this.GetPort(cid, bid, pid) };
			return ApplyAllConfig(ports);
		}

		/// <summary>
		/// Pushes a port's full stored configuration to the device, in a fixed order. Ports without
		/// a controller entry or a config are skipped, and the result is always true.
		/// </summary>
		private bool ApplyAllConfig(PortBase[] ports)
		{
			if (ports == null || ports.Length == 0)
				return false;

			ShowProgressBar(LanguageManage.L("Apply port setting") + " ...", ProgressBar.ShowMode.AppendText, false, false);
			nu_device_.CommandMode = true;	//阻止nu和pd tester介入
			foreach (PortBase port in ports)
			{
				Port cfg_port = this.GetPort(port.cid, port.bid, port.pid);
				if (cfg_port == null)
					continue;

				PerPortConfig ppc = config.GetPerPortConfig(cfg_port.cid, cfg_port.bid, cfg_port.pid);
				if (ppc == null)
					continue;

				// Dirty flags are cleared as each part is converted, before the device call, so a
				// failed device call still leaves the part marked clean.
				ppc.Dirty = false;
				PortProperty nu_dev_prop = nu_device_.GetProperty(port.cid, port.bid, port.pid);
				uint max_line_rate = nu_device_.GetMaxLineRate(cfg_port.cid, cfg_port.bid, cfg_port.pid);
				// Records the line rate at which streams were last applied, for later comparison
				// by the port.
				cfg_port.last_speed_when_apply_tx_stream = max_line_rate;
				ShowProgressBar(LanguageManage.L("Apply port setting") + ": " + LanguageManage.L(cfg_port.PortName), ProgressBar.ShowMode.AppendText, false, false);
				// Port config is sent before the stream entries, which are built from
				// ppc.PortConfig and the device property.
				RMModule_PORTCONFIG_T port_config = ppc.PortConfig.ToNSConfig(ppc.MediaType,nu_dev_prop);
				ppc.PortConfig.dirty = false;
				nu_device_.SetPortConfig(port.cid, port.bid, port.pid, port_config);

				RMModule_FILLTXPKT_ADDENTRY_EX_T[] entry = ppc.TxStream.ToNSConfig_AddEntry(ppc.PortConfig, nu_dev_prop, this.Enabled_DSCP);
				ppc.TxStream.dirty = false;
				nu_device_.AddEntryEx( port.cid, port.bid, port.pid, entry );


				RMModule_MEDIATYPE_T media_config = ppc.MediaType.ToNSConfig(nu_dev_prop.Media);
				ppc.MediaType.dirty = false;
				nu_device_.SetMediaType(port.cid, port.bid, port.pid, media_config, (int)ppc.MediaType.CopperFiberType);

				// The Tx config is built from both the stored port and stream settings and the
				// device's current port config, so it follows the entries just added.
				RMModule_FILLTXPKT_TXCONFIG_T port_tx_config = TxConfig.GenNSConfig_TxConfig(port.cid, port.bid, port.pid, ppc.PortConfig, ppc.TxStream, nu_dev_prop.PortConfig);
				nu_device_.SetTxConfig(port.cid, port.bid, port.pid, port_tx_config);

				// Counters are cleared after the new Tx setup and before the receive, ARP and
				// stream-counter settings.
				nu_device_.ClearMainCounter(port.cid, port.bid, port.pid);
				nu_device_.ClearStreamCounter(port.cid, port.bid, port.pid);

				RMModule_SETRXXTRAILER_T rx_xtrailer_config = ppc.PortConfig.ToNSRxXTrailerConfig();
				nu_device_.SetRxXTrailer(port.cid, port.bid, port.pid, rx_xtrailer_config);

				RMModule_SETRXBERT_T rx_bert_config = ppc.PortConfig.ToNSRxBertConfig();
				nu_device_.SetRxBert(port.cid, port.bid, port.pid, rx_bert_config);

				RMModule_STARTAUTOARPREPLY_NEW_T arp_config = ppc.ARP.ToNSConfig();
				ppc.ARP.dirty = false;
				nu_device_.SetAutoARP(port.cid, port.bid, port.pid, arp_config);

				// The stream-counter setup follows the stream list, so it is sent after the
				// streams.
				RMModule_SETSTREAMCOUNTER_T scnt_config = ppc.SCnt.ToNSConfig(ppc.TxStream);
				nu_device_.SetStreamCounter(cfg_port.cid, cfg_port.bid, cfg_port.pid, scnt_config);
			
				nu_device_.GetLinkStatus(cfg_port.cid, cfg_port.bid, cfg_port.pid);
				// Loopback is configured only when the device property has it enabled.
				if (nu_dev_prop.Loopback.Enable)
				{
					RMModule_SETLOOPBACK_T lpback_config = ppc.Loopback.ToNSConfig();
					nu_device_.SetLoopBack(cfg_port.cid, cfg_port.bid, cfg_port.pid, lpback_config);
				}
				if (nu_device_.IsLrpgEnable(cfg_port.cid, cfg_port.bid, cfg_port.pid))
				{
					RMModule_NICMOD_LRPG_ENTRY_T[] lrpg_entry_config = ppc.LowRateTx.ToNSConfig(this.Enabled_DSCP, null);
					nu_device_.ApplyLrpgEntry(cfg_port.cid, cfg_port.bid, cfg_port.pid, lrpg_entry_config);

					// A null index list is passed here to the map builder, where PrepairUnlock
					// passes only the running entries.
					RMModule_NICMOD_LRPG_ENTRYMAP_T lrpg_map_ctrl = ppc.LowRateTx.ToNSConfig_Ctrl(null);
					nu_device_.ClearLrpgCounter(cfg_port.cid, cfg_port.bid, cfg_port.pid, lrpg_map_ctrl);
				}

				// Check the latest PHY info after configuration is applied.
				if (nu_device_.IsPhyBriefEnable(cfg_port.cid, cfg_port.bid, cfg_port.pid))
				{
					nu_device_.ReadPhyBrief(cfg_port.cid, cfg_port.bid, cfg_port.pid);
				}
				if (nu_device_.IsDemoMode)
				{
					// Demo wait is (streams + 11) × 10 ms, clamped to 600..3000. For example, 5
					// streams give 160, raised to 600; 400 streams give 4110, lowered to 3000.
					int wait_time = (ppc.TxStream.Count + 11) * 10;
					wait_time = Math.Min(3000, wait_time);
					wait_time = Math.Max(600, wait_time);
					SysFunction.Delay(wait_time);
				}
				else
				{
					int wait_time = (ppc.TxStream.Count + 11) * 200;	//考慮如果lock time很嚴苛(ex:30)時，太快設定完Tx config，module會自動阻止傳送，需要留較多時間讓lock time完成。
					// Real wait budget is (streams + 11) × 200 ms, at least 2000, with no upper
					// cap; the queue is polled every 200 ms. For example, 5 streams give 3200 ms,
					// so up to 16 checks; 89 streams give 20 s.
					wait_time = Math.Max(2000, wait_time);
					for (; wait_time > 0; wait_time -= 200)
					{
						if (nu_device_.CmdNumberWaitingToBeSend() == 0)
							break;
						SysFunction.Delay(200);
					}
				}
			}
			HideProgressBar();
			nu_device_.CommandMode = false;	//恢復pd testerr存取
			return true;
		}

		/// <summary>
		/// 立即更新formated tx stream所有stream設定, 結構所代表的設定.
		/// </summary>
		/// <param name="cid"></param>
		/// <param name="bid"></param>
		/// <param name="pid"></param>
		/// <param name="show_progress"></param>
		/// <param name="resend_start_tx"></param>
		/// <returns></returns>
		public bool ApplyTxStreamConfig(ushort cid, byte bid, byte pid, bool show_progress = true, bool resend_start_tx = true)
		{
			// The controller Port is looked up and passed as the single element.
			PortBase[] ports = new PortBase[] { this.GetPort(cid, bid, pid) };
			return ApplyTxStreamConfig(ports, show_progress, resend_start_tx);
		}

		/// <summary>
		/// Rewrites stream entries, Tx config and stream counters for each port, then restarts or
		/// stops Tx to match. The result is false if any port is unknown or the entry or Tx-config
		/// call fails.
		/// </summary>
		public bool ApplyTxStreamConfig(PortBase[] ports, bool show_progress = true, bool resend_start_tx = true)
		{
			if (ports == null || ports.Length == 0)
				return false;

			nu_device_.CommandMode = true;	//阻止nu和pd tester介入

			bool no_err = true;
			if (show_progress)
			{
				ShowProgressBar(LanguageManage.L("Apply port setting") + " ...", ProgressBar.ShowMode.AppendText, false, false);
			}

			//若選擇TxState為Running的埠口，apply tx stream時也要一併restart tx
			PortBase[] locked_with_tx_state_running_ports = FetchLockedTxStatePorts(ports, NuDevice.Port.TxState.Start);

			foreach (PortBase port in ports)
			{
				// A missing port marks the whole call as failed but the remaining ports are still
				// processed.
				if (ExistPort(port.cid, port.bid, port.pid) == false)
				{
					no_err = false;
					continue;
				}

				Port cfg_port = this.GetPort(port.cid, port.bid, port.pid);
				if (cfg_port == null)
				{
					no_err = false;
					continue;
				}

				if (show_progress)
				{
					ShowProgressBar(LanguageManage.L("Apply port setting") + ": " + LanguageManage.L(cfg_port.PortName), ProgressBar.ShowMode.AppendText, false, false);
				}
				PortProperty nu_dev_prop = nu_device_.GetProperty(cfg_port.cid, cfg_port.bid, cfg_port.pid);

				PerPortConfig ppc = config.GetPerPortConfig(cfg_port.cid, cfg_port.bid, cfg_port.pid);
				uint max_line_rate = nu_device_.GetMaxLineRate(cfg_port.cid, cfg_port.bid, cfg_port.pid);
				cfg_port.last_speed_when_apply_tx_stream = max_line_rate;
				RMModule_FILLTXPKT_ADDENTRY_EX_T[] entry = ppc.TxStream.ToNSConfig_AddEntry(ppc.PortConfig, nu_dev_prop, this.Enabled_DSCP);
				if (nu_device_.AddEntryEx(cfg_port.cid, cfg_port.bid, cfg_port.pid, entry ) == false)
					no_err = false;

				//------------------------------
				ppc.TxStream.dirty = false;

				RMModule_FILLTXPKT_TXCONFIG_T port_tx_config = TxConfig.GenNSConfig_TxConfig(cfg_port.cid, cfg_port.bid, cfg_port.pid, ppc.PortConfig, ppc.TxStream, nu_dev_prop.PortConfig);
				if (nu_device_.SetTxConfig(cfg_port.cid, cfg_port.bid, cfg_port.pid, port_tx_config) == false)
					no_err = false;

				RMModule_SETSTREAMCOUNTER_T scnt_config = ppc.SCnt.ToNSConfig(ppc.TxStream);
				nu_device_.SetStreamCounter(cfg_port.cid, cfg_port.bid, cfg_port.pid, scnt_config);

				// A running port left with no selected streams is stopped, since LocalStartTx
				// would refuse it anyway.
				if (ppc.TxStream.SelectedStreamCount == 0 &&
					nu_device_.GetTxState(port.cid, port.bid, port.pid) == NuDevice.Port.TxState.Start)
				{
					this.LocalStopTx(port.cid, port.bid, port.pid);
				}

				if (ppc.TxStream.SelectedStreamCount != 0 &&
					nu_device_.GetTxState(port.cid, port.bid, port.pid) == NuDevice.Port.TxState.Start)
				{
					if (resend_start_tx == true)
					{
						// always_send true bypasses the already-running check, so the new entries
						// take effect through a fresh start.
						this.LocalStartTx(port.cid, port.bid, port.pid, true, true);
					}
				}

				// Waits happen only with show_progress; without it ports are configured back to
				// back.
				if (show_progress)
				{
					if (nu_device_.IsDemoMode)
					{
						// Demo: (streams + 2) × 10 ms, clamped to 600..3000; for example, 10
						// streams give 120, raised to 600.
						int wait_time = (ppc.TxStream.Count + 2) * 10;
						wait_time = Math.Min(3000, wait_time);
						wait_time = Math.Max(600, wait_time);
						SysFunction.Delay(wait_time);
					}
					else
					{
						// Real: (streams + 2) × 500 ms, at least 1600, polled every 200 ms. For
						// example, 1 stream gives 1500, raised to 1600, so up to 8 checks; 10
						// streams give 6000, up to 30 checks.
						int wait_time = (ppc.TxStream.Count + 2) * 500; //考慮如果lock time很嚴苛(ex:30)時，太快設定完Tx config，module會自動阻止傳送，需要留較多時間讓lock time完成。
						wait_time = Math.Max(1600, wait_time);
						for (; wait_time > 0; wait_time -= 200)
						{
							if (nu_device_.CmdNumberWaitingToBeSend() == 0)
								break;
							SysFunction.Delay(200);
						}
					}
				}
			}
			if (resend_start_tx == true)
			{
				// The global start path in this file acts only on ports reported as Stop or Pause,
				// so ports still running are not started again here.
				GlobalStartTx(locked_with_tx_state_running_ports);
			}

			if (show_progress)
			{
				HideProgressBar();
			}
			nu_device_.CommandMode = false;	//恢復pd testerr存取
			return no_err;
		}

		/// <summary>
		/// 立即更新port speed, media type, TX jumbo frame mode, pause ctrl
		/// </summary>
		/// <param name="cid"></param>
		/// <param name="bid"></param>
		/// <param name="pid"></param>
		/// <param name="show_progress"></param>
		/// <returns></returns>
		public bool ApplyPortConfig(ushort cid, byte bid, byte pid, bool show_progress = true)
		{
			// Builds a new PortBase from the ids instead of looking up the controller Port, and
			// always passes true for show_progress.
			PortBase[] ports = new PortBase[] { new PortBase(cid, bid, pid) };
			return ApplyPortConfig(ports, true);
		}
	}
}
