/*
 * Builds or reuses the low-rate packet generator form. On first build it adds each locked port
 * where the device reports LRPG enabled, with its property, LowRateTx configuration and the
 * transmit state of every entry, then starts LRPG counters for those ports. The form reads
 * counters back through the GetLrpgCounter delegate.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Knight_Dashboard
{
    partial class Controller
    {
		#region "手动回包"
		public Form	CreateForm_LowRatePacketGen()
		{
			if (this.low_rate_tx_form_ == null || this.low_rate_tx_form_.IsDisposed)
			{
				this.low_rate_tx_form_ = new TaskForm.LowRatePacketGenForm();
				// The form reads each entry's transmit count through this delegate rather than
				// through the device directly.
				this.low_rate_tx_form_.GetCounter = this.GetLrpgCounter;
				this.low_rate_tx_form_.EventHandler += this.OnCommonUseEvent;
				this.low_rate_tx_form_.SetDSCP(this.config.global_config.protocol_config.ipv4_diffserv);	
				BrineTia.NuDevice.Port[] ports = this.nu_device_.GetMyLockPorts();
				List<CommonUse.PortBase> enabled_ports = new List<CommonUse.PortBase>();
				foreach (CommonUse.PortBase port in ports)
				{
					BrineTia.PortProperty ref_prop = this.nu_device_.GetProperty(port.cid, port.bid, port.pid);
					if (!this.nu_device_.IsLrpgEnable(port.cid, port.bid, port.pid))
					{
						continue;
					}
					enabled_ports.Add(port);

					Controller.Port info = this.GetPort(port.cid, port.bid, port.pid);
					Configuration.PerPortConfig per_port_config = this.config.GetPerPortConfig(info.cid, info.bid, info.pid);

					this.low_rate_tx_form_.AddPort(info);
					this.low_rate_tx_form_.SetProperty(info.cid, info.bid, info.pid, ref_prop);
					this.low_rate_tx_form_.SetConfig(info.cid, info.bid, info.pid, per_port_config.LowRateTx);
					// One state is read for each entry index from 0 up to MaxEntryNumber - 1. For
					// example, a MaxEntryNumber of 4 sets states for indexes 0 to 3.
					for (int i = 0; i < ref_prop.Lrpg.MaxEntryNumber; i++)
					{
						BrineTia.NuDevice.Port.LrpgTxState state = this.nu_device_.GetLrpgTxState(info.cid, info.bid, info.pid, i);
						this.low_rate_tx_form_.SetTxState(info.cid, info.bid, info.pid, i, state);
					}
				}
				// Counters start only when the form is newly built. Reusing a live form neither
				// reloads ports nor restarts counters.
				this.StartLrpgCounter(enabled_ports.ToArray());
			}
			CommonUse.CommonUseEventArgs.PostEvent(this, this.EventHandler,
				(int)CommonUse.CommonUseEventArgs.EventType.TaskForm_Create, this.low_rate_tx_form_);
			return this.low_rate_tx_form_;
		}

		/// <summary>
		/// Always returns true and writes the device's counter for that entry into tx_pkt.
		/// </summary>
		public bool GetLrpgCounter(ushort cid, byte bid, byte pid, int index, ref ulong tx_pkt)
		{
			tx_pkt = this.nu_device_.GetLrpgCounter(cid, bid, pid, index);
			return true;
		}
		/// <summary>
		/// Wraps the single port and its index array in one-element collections and passes them to
		/// the multi-port overload. A null index is placed in the list unchanged.
		/// </summary>
		public bool ApplyLRPGConfig(ushort cid, byte bid, byte pid, int[] index = null, bool show_progress = true)
		{
			CommonUse.PortBase[] port_base = new CommonUse.PortBase[] { GetPort(cid, bid, pid) };
			List<int[]> index_list = new List<int[]>();
			index_list.Add(index);
			return ApplyLRPGConfig(port_base, index_list, show_progress);
		}
		#endregion
	}
}
