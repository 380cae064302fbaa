/*
 * Builds the send-message form and runs the send-message task. On first build the form gets the
 * global send-message configuration plus each locked port's property and SendMessage
 * configuration. StartSendMessage checks its input and creates the task once, labelled with the
 * application name, version and localized company name. It ignores the call if the task is already
 * running. Otherwise it stores clones of the given settings, starts port and stream counters for
 * the known ports, and then starts the task. StopSendMessage stops those counters for the task's
 * testing ports before stopping the task.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Knight_Dashboard
{
    partial class Controller
    {
		#region "Send Message"
		public Form		CreateForm_SendMessage()
		{
			if (this.send_message_form_ == null || this.send_message_form_.IsDisposed)
			{
				this.send_message_form_ = new TaskForm.SendMessageForm();
				this.send_message_form_.EventHandler += this.OnCommonUseEvent;
				this.send_message_form_.SetConfig(this.config.global_config.send_message_config);
				CommonUse.PortBase[] locked_ports = this.nu_device_.GetMyLockPorts();
				foreach (CommonUse.PortBase port in locked_ports)
				{
					Controller.Port info = this.GetPort(port.cid, port.bid, port.pid);
					if (info == null)
					{
						continue;
					}
					Configuration.PerPortConfig per_port_config = this.config.GetPerPortConfig(info.cid, info.bid, info.pid);
					if (per_port_config == null)
					{
						continue;
					}
					BrineTia.PortProperty ref_prop = this.nu_device_.GetProperty(port.cid, port.bid, port.pid);
					this.send_message_form_.AddPort(port);
					this.send_message_form_.SetProperty(port.cid, port.bid, port.pid, ref_prop);
					this.send_message_form_.SetConfig(port.cid, port.bid, port.pid, per_port_config.SendMessage);
				}
			}
			CommonUse.CommonUseEventArgs.PostEvent(this, this.EventHandler,
				(int)CommonUse.CommonUseEventArgs.EventType.TaskForm_Create, this.send_message_form_);
			return this.send_message_form_;
		}

		public void		StartSendMessage(Configuration.PerPortSendMessageConfig[] port_configs, 
			Configuration.SendMessageConfig send_msg_config)
		{
			// Check
			if (port_configs == null || port_configs.Length == 0)
			{
				return;
			}
			if (send_msg_config == null)
			{
				return;
			}

			// Try to create send_message_task
			if (this.send_message_task == null)
			{
				this.send_message_task = new Task.SendMessageTask(this.nu_device_);
				this.send_message_task.APName = this.GetAPPConfigString(Knight_Dashboard.Properties.Resources.String_ap_name) +
					" " + CommonUse.SysFunction.GetAPVersion();
				this.send_message_task.CompanyName = CommonUse.Language.LanguageManage.L(
					this.GetAPPConfigString(Knight_Dashboard.Properties.Resources.String_company_long_name));
				this.send_message_task.EventHandler += this.OnCommonUseEvent;
			}
			// A start request while the task is running is ignored, and the stored configuration
			// is not overwritten.
			if (this.send_message_task.GetState() == Task.SendMessageTask.State.Start)
			{
				return;
			}

			// Initial Settings
			List<Port> enabled_ports = new List<Port>();
			foreach (Configuration.PerPortSendMessageConfig port_cfg in port_configs)
			{
				Port info = this.GetPort(port_cfg.cid, port_cfg.bid, port_cfg.pid);
				if (info == null)
				{
					continue;
				}
				Configuration.PerPortConfig per_port_config = this.config.GetPerPortConfig(
					info.cid, info.bid, info.pid);
				if (per_port_config == null)
				{
					continue;
				}
				// A clone is stored, not the caller's object, so later changes to port_cfg do not
				// reach the saved configuration.
				per_port_config.SendMessage = port_cfg.Clone();
				enabled_ports.Add(info);
			}
			this.config.global_config.send_message_config = send_msg_config.Clone();

			// Set
			this.send_message_task.SetConfig(port_configs, send_msg_config);
			this.StartCounter(enabled_ports.ToArray());
			this.StartStreamCounter(enabled_ports.ToArray());

			// Start
			this.send_message_task.Start();
			return;
		}

		public void		StopSendMessage()
		{
			if (this.send_message_task == null)
			{
				return;
			}
			// Once the task has stopped, its counters are assumed to be already stopped.
			if (this.send_message_task.GetState() == Task.SendMessageTask.State.Stop)
			{
				return;
			}
			// Counters are stopped for the port list the task reports as testing, and before the
			// task itself is stopped.
			this.StopCounter(this.send_message_task.GetTestingPorts());
			this.StopStreamCounter(this.send_message_task.GetTestingPorts());
			this.send_message_task.Stop();
			return;
		}
		#endregion
	}
}
