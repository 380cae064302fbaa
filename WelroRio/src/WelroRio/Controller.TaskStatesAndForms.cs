/*
 * Checks whether DHCP or ping tasks are running on a set of ports before an operation goes ahead,
 * and pushes device state changes (lock, speed, tx, capture) out to the open forms that show a
 * port. Each Check method asks the task objects for each port's state by cid, bid and pid, and
 * collects the ports that report run. It then shows a localized MessageBox listing the first
 * non-empty group in a fixed order and returns false, or returns true when nothing conflicts. The
 * Set*ToAllForms methods read values from nu_device_ or take a state argument, and forward them to
 * controller-wide forms and to the per-port forms of the Controller.Port found by GetPort. Forms
 * that are null or disposed are skipped, and a null task field counts as not running.
 */
using System;

using System.Collections.Generic;
using System.Windows.Forms;

namespace WelroRio
{
    internal partial class Controller
    {
        #region check wether operate on ports valid.
       /// <summary>
       /// Check state
       /// </summary>
       public bool CheckTaskCaptureState(CommonUse.PortBase[] ports)
       {
           // Six lists, one per task kind; every test in the loop is a separate if rather than
           // else-if, so one port can land in several lists at once.
           List<CommonUse.PortBase> dhcpv4_ports	=new List<CommonUse.PortBase>();
           List<CommonUse.PortBase> dhcpv4_cap_ports=new List<CommonUse.PortBase>();
           List<CommonUse.PortBase> dhcpv6_ports	=new List<CommonUse.PortBase>();
           List<CommonUse.PortBase> dhcpv6_cap_ports=new List<CommonUse.PortBase>();
           List<CommonUse.PortBase> ping4_ports		=new List<CommonUse.PortBase>();
           List<CommonUse.PortBase> ping6_ports		=new List<CommonUse.PortBase>();
           // Only State.run adds a port; a null task field short-circuits the test, so that task
           // is treated as idle for every port.
           foreach (var p in ports)
           {
               if (dhcpv4_server_task != null && dhcpv4_server_task.GetState(p.cid, p.bid, p.pid) == Task.Dhcpv4ServerTask.State.run)
                   dhcpv4_ports.Add(p);
               if (dhcpv4_client_task != null && dhcpv4_client_task.GetState(p.cid, p.bid, p.pid) == Task.Dhcpv4ClientTask.State.run)
                   dhcpv4_cap_ports.Add(p);
               if (dhcpv6_server_task != null && dhcpv6_server_task.GetState(p.cid, p.bid, p.pid) == Task.Dhcpv6ServerTask.State.run)
                   dhcpv6_ports.Add(p);
               if (dhcpv6_client_task != null && dhcpv6_client_task.GetState(p.cid, p.bid, p.pid) == Task.Dhcpv6ClientTask.State.run)
                   dhcpv6_cap_ports.Add(p);
               if (ping_ipv4_task != null && ping_ipv4_task.GetState(p.cid, p.bid, p.pid) == Task.PingIPv4Task.State.run)
                   ping4_ports.Add(p);
               if (ping_ipv6_task != null && ping_ipv6_task.GetState(p.cid, p.bid, p.pid) == Task.PingIPv6Task.State.run)
                   ping6_ports.Add(p);
           }

           // Groups are reported in a fixed order: DHCPv4 server, DHCPv4 client, DHCPv6 server,
           // DHCPv6 client, ping IPv4, ping IPv6. Only the first non-empty group is shown, so if
           // port A runs a DHCPv4 server and port B a ping, the user sees only port A and must
           // retry after stopping it to learn about port B.
           if (dhcpv4_ports!=null && dhcpv4_ports.Count > 0)
           {
               string caption	= CommonUse.Language.LanguageManage.L("Message");
               // The collected ports are formatted into one string and shown on a new line after
               // the localized sentence.
               string p_string	= CommonUse.Helper_Port.PortsArrayToString(dhcpv4_ports.ToArray());
               MessageBox.Show(CommonUse.Language.LanguageManage.L("For the ports below, DHCPv4 Server Function and Capture Buffer Function can not run at the same time.") + Environment.NewLine + p_string, caption, MessageBoxButtons.OK);
               // MessageBox.Show blocks until the user closes it, so false is returned only after
               // the dialog is dismissed.
               return false;
           }

           if (dhcpv4_cap_ports!=null && dhcpv4_cap_ports.Count > 0)
           {
               string caption	= CommonUse.Language.LanguageManage.L("Message");
               string p_string	= CommonUse.Helper_Port.PortsArrayToString(dhcpv4_cap_ports.ToArray());
               MessageBox.Show(CommonUse.Language.LanguageManage.L("For the ports below, DHCPv4 Client Function and Capture Buffer Function can not run at the same time.") + Environment.NewLine + p_string, caption, MessageBoxButtons.OK);
               return false;
           }

           if (dhcpv6_ports!=null && dhcpv6_ports.Count > 0)
           {
               string caption	= CommonUse.Language.LanguageManage.L("Message");
               string p_string	= CommonUse.Helper_Port.PortsArrayToString(dhcpv6_ports.ToArray());
               MessageBox.Show(CommonUse.Language.LanguageManage.L("For the ports below, DHCPv6 Server Function and Capture Buffer Function can not run at the same time.") + Environment.NewLine + p_string, caption, MessageBoxButtons.OK);
               return false;
           }

           if (dhcpv6_cap_ports!=null && dhcpv6_cap_ports.Count > 0)
           {
               string caption	= CommonUse.Language.LanguageManage.L("Message");
               string p_string	= CommonUse.Helper_Port.PortsArrayToString(dhcpv6_cap_ports.ToArray());
               MessageBox.Show(CommonUse.Language.LanguageManage.L("For the ports below, DHCPv6 Client Function and Capture Buffer Function can not run at the same time.") + Environment.NewLine + p_string, caption, MessageBoxButtons.OK);
               return false;
           }

           if (ping4_ports!=null && ping4_ports.Count > 0)
           {
               string caption	= CommonUse.Language.LanguageManage.L("Message");
               string p_string	= CommonUse.Helper_Port.PortsArrayToString(ping4_ports.ToArray());
               MessageBox.Show(CommonUse.Language.LanguageManage.L("For the ports below, Ping IPv4 Function and Capture Buffer Function can not run at the same time.") + Environment.NewLine + p_string, caption, MessageBoxButtons.OK);
               return false;
           }

           if (ping6_ports!=null && ping6_ports.Count > 0)
           {
               string caption	= CommonUse.Language.LanguageManage.L("Message");
               string p_string	= CommonUse.Helper_Port.PortsArrayToString(ping6_ports.ToArray());
               MessageBox.Show(CommonUse.Language.LanguageManage.L("For the ports below, Ping IPv6 Function and Capture Buffer Function can not run at the same time.") + Environment.NewLine + p_string, caption, MessageBoxButtons.OK);
               return false;
           }

           // Reached only when none of the six tasks reports run on any port; an empty ports array
           // also gives true, while a null array throws at the foreach.
           return true;
       }

       /// <summary>
       /// dhcp server state
       /// </summary>
       public bool CheckDHCPServerState(CommonUse.PortBase[] ports)
       {
           // Both DHCPv4 and DHCPv6 server ports go into this one list despite its name; the
           // else-if adds a port at most once even when both servers run on it.
           List<CommonUse.PortBase> dhcpv4_ports	=new List<CommonUse.PortBase>();
           foreach (var p in ports)
           {
               if (dhcpv4_server_task != null && dhcpv4_server_task.GetState(p.cid, p.bid, p.pid) == Task.Dhcpv4ServerTask.State.run)
                   dhcpv4_ports.Add(p);
               else if (dhcpv6_server_task != null && dhcpv6_server_task.GetState(p.cid, p.bid, p.pid) == Task.Dhcpv6ServerTask.State.run)
                   dhcpv4_ports.Add(p);
           }

           // A single message covers both protocol versions, listing every port that has either
           // server running.
           if (dhcpv4_ports!=null && dhcpv4_ports.Count > 0)
           {
               string caption = CommonUse.Language.LanguageManage.L("Message");
               string p_string = CommonUse.Helper_Port.PortsArrayToString(dhcpv4_ports.ToArray());
               MessageBox.Show(CommonUse.Language.LanguageManage.L("DHCP Client and DHCP Server can not be allowed on one port at the same time for the ports below:") + Environment.NewLine + p_string, caption, MessageBoxButtons.OK);
               return false;
           }
           // True when no port has a DHCPv4 or DHCPv6 server in the run state.
           return true;
       }

       /// <summary>
       /// dhcp client state
       /// </summary>
       public bool CheckDHCPClientState(CommonUse.PortBase[] ports)
       {
           // Same pattern as CheckDHCPServerState but for the client tasks; DHCPv4 and DHCPv6
           // client ports share this list, each port added at most once.
           List<CommonUse.PortBase> dhcpv4_cap_ports	= new List<CommonUse.PortBase>();
           foreach (var p in ports)
           {
               if (dhcpv4_client_task != null && dhcpv4_client_task.GetState(p.cid, p.bid, p.pid) == Task.Dhcpv4ClientTask.State.run)
                   dhcpv4_cap_ports.Add(p);
               else if (dhcpv6_client_task != null && dhcpv6_client_task.GetState(p.cid, p.bid, p.pid) == Task.Dhcpv6ClientTask.State.run)
                   dhcpv4_cap_ports.Add(p);
           }

           // The message text is the same one used by CheckDHCPServerState, so the user is not
           // told which side is running.
           if (dhcpv4_cap_ports!=null && dhcpv4_cap_ports.Count > 0)
           {
               string caption	= CommonUse.Language.LanguageManage.L("Message");
               string p_string	= CommonUse.Helper_Port.PortsArrayToString(dhcpv4_cap_ports.ToArray());
               MessageBox.Show(CommonUse.Language.LanguageManage.L("DHCP Client and DHCP Server can not be allowed on one port at the same time for the ports below:") + Environment.NewLine + p_string, caption, MessageBoxButtons.OK);
               return false;
           }
           return true;
       }

       /// <summary>
       /// check all state
       /// </summary>
       public bool CheckAllTaskState(CommonUse.PortBase[] ports)
       {
           // The else-if chain puts each port in at most one list, picking the first running task
           // in the order server v4, server v6, client v4, client v6, ping v4, ping v6. For
           // example, a port running both a DHCPv4 client and a ping IPv6 goes only into
           // dhcp_client_ports.
           List<CommonUse.PortBase> dhcp_server_ports	=new List<CommonUse.PortBase>();
           List<CommonUse.PortBase> dhcp_client_ports	=new List<CommonUse.PortBase>();
           List<CommonUse.PortBase> ping_ids			=new List<CommonUse.PortBase>();
           foreach (var p in ports)
           {
               if (dhcpv4_server_task != null && dhcpv4_server_task.GetState(p.cid, p.bid, p.pid) == Task.Dhcpv4ServerTask.State.run)
                   dhcp_server_ports.Add(p);
               else if (dhcpv6_server_task != null && dhcpv6_server_task.GetState(p.cid, p.bid, p.pid) == Task.Dhcpv6ServerTask.State.run)
                   dhcp_server_ports.Add(p);
               else if (dhcpv4_client_task != null && dhcpv4_client_task.GetState(p.cid, p.bid, p.pid) == Task.Dhcpv4ClientTask.State.run)
                   dhcp_client_ports.Add(p);
               else if (dhcpv6_client_task != null && dhcpv6_client_task.GetState(p.cid, p.bid, p.pid) == Task.Dhcpv6ClientTask.State.run)
                   dhcp_client_ports.Add(p);
               else if (ping_ipv4_task != null && ping_ipv4_task.GetState(p.cid, p.bid, p.pid) == Task.PingIPv4Task.State.run)
                   ping_ids.Add(p);
               else if (ping_ipv6_task != null && ping_ipv6_task.GetState(p.cid, p.bid, p.pid) == Task.PingIPv6Task.State.run)
                   ping_ids.Add(p);
           }

           // Server ports are reported first and the user is asked to stop DHCP; client and ping
           // ports are reported only when no server port was found.
           if (dhcp_server_ports!=null && dhcp_server_ports.Count > 0)
           {
               string caption	= CommonUse.Language.LanguageManage.L("Message");
               string p_string	= CommonUse.Helper_Port.PortsArrayToString(dhcp_server_ports.ToArray());
               MessageBox.Show(CommonUse.Language.LanguageManage.L("Please stop DHCP for the ports below:") + Environment.NewLine + p_string, caption, MessageBoxButtons.OK);
               return false;
           }

           if (dhcp_client_ports!=null && dhcp_client_ports.Count > 0)
           {
               string caption	= CommonUse.Language.LanguageManage.L("Message");
               string p_string	= CommonUse.Helper_Port.PortsArrayToString(dhcp_client_ports.ToArray());
               // Client ports get a wait message rather than a stop request.
               MessageBox.Show(CommonUse.Language.LanguageManage.L("Please wait for the DHCP function to be completed for the ports below,") + Environment.NewLine + p_string, caption, MessageBoxButtons.OK);
               return false;
           }

           if (ping_ids!=null && ping_ids.Count > 0)
           {
               string caption	= CommonUse.Language.LanguageManage.L("Message");
               string p_string	= CommonUse.Helper_Port.PortsArrayToString(ping_ids.ToArray());
               MessageBox.Show(CommonUse.Language.LanguageManage.L("Please wait for the Ping function to be completed for the ports below,") + Environment.NewLine + p_string, caption, MessageBoxButtons.OK);
               return false;
           }
           // True only when no port runs any of the six tasks.
           return true;
       }
       #endregion
       #region inter event process

       /// <summary>
       /// Set lock states to all forms
       /// </summary>
       private void SetLockStatusToAllForms(ushort cid, byte bid, byte pid)
       {
           // The return value is not used; the call comes before IsBoardLocked reads the board's
           // lock state below.
           nu_device_.GetLockStatus(cid, bid, pid);
           // Only chassis whose cid matches are updated; lock state is applied per board, so pid
           // reaches only the GetLockStatus call.
           foreach (var c in chassis_.Values)
           {
               if (c.cid == cid)
               {
                   if (c.module_info_form != null && !c.module_info_form.IsDisposed)
                   {
                       // SetLockState receives 1 for a locked board and 0 for an unlocked one.
                       if (nu_device_.IsBoardLocked(cid, bid))
                           c.module_info_form.SetLockState(bid, 1);
                       else
                           c.module_info_form.SetLockState(bid, 0);
                   }
               }
           }
       }

       /// <summary>
       /// Set speed to all forms
       /// </summary>
       private void SetSpeedToAllForms(ushort cid, byte bid, byte pid)
       {
           // Speed and link text come from the device and pass through LanguageManage.L before
           // display. Each form gets the form of speed it uses: media forms the text, port and
           // stream config forms the max line rate, counter forms the numeric speed plus both
           // strings.
           string speed_string		= CommonUse.Language.LanguageManage.L(nu_device_.GetSpeedString(cid, bid, pid));
           string link_updown		= CommonUse.Language.LanguageManage.L(nu_device_.GetLinkUpDownString(cid, bid, pid));
           uint speed				= nu_device_.GetSpeed(cid, bid, pid);
           uint max_line_rate		= nu_device_.GetMaxLineRate(cid, bid, pid);
           // The return value is discarded; only the call itself happens here.
           nu_device_.GetLinkStatus_ReportValue(cid, bid, pid);

           // If the Controller has no Port for this cid/bid/pid, no form is updated, including
           // controller-wide ones, although the device reads above have already run.
           Controller.Port port		= GetPort(cid, bid, pid);
           if (port == null)
               return;

           if (bs_media_config_form_ != null && !bs_media_config_form_.IsDisposed)
               bs_media_config_form_.SetSpeed(cid, bid, pid, speed_string);

           if (bs_port_config_form_ != null && !bs_port_config_form_.IsDisposed)
               bs_port_config_form_.SetSpeed(cid, bid, pid, max_line_rate);

           if (bs_tx_stream_config_form_ != null && !bs_tx_stream_config_form_.IsDisposed)
               bs_tx_stream_config_form_.SetSpeed(cid, bid, pid, max_line_rate);

           if (main_counter_form_ != null && !main_counter_form_.IsDisposed)
               main_counter_form_.SetSpeed(cid, bid, pid, speed, link_updown, speed_string);

           // The traffic config dialog takes the numeric speed, like the counter forms.
           if (traffic_config_dlg != null && !traffic_config_dlg.IsDisposed)
               traffic_config_dlg.SetSpeed(cid, bid, pid, (uint)speed);

           // Every form in specific_counter_forms_ receives the same values as the main counter
           // form.
           foreach (var c in specific_counter_forms_)
               c.SetSpeed(cid, bid, pid, speed, link_updown, speed_string);

           // Per-port forms belong to this Port only, so they take the value without cid, bid and
           // pid.
           if (port != null && port.tx_stream_config_form_ != null && !port.tx_stream_config_form_.IsDisposed)
               port.tx_stream_config_form_.SetSpeed(max_line_rate);

           if (port != null && port.media_type_dlg != null && !port.media_type_dlg.IsDisposed)
               port.media_type_dlg.SetSpeed(speed_string);
       }

       /// <summary>
       /// Set tx state to all forms
       /// </summary>
       private void SetTxStateToAllForms(ushort cid, byte bid, byte pid, BrineTia.NuDevice.Port.TxState tx_state)
       {
           // Same guard as in SetSpeedToAllForms: an unknown port means no form is told about the
           // new tx state.
           Controller.Port port = GetPort(cid, bid, pid);
           if (port == null)
               return;

           // Controller-wide forms take cid, bid and pid along with the state, while the per-port
           // forms further down take the state alone.
           if (main_counter_form_ != null && !main_counter_form_.IsDisposed)
               main_counter_form_.SetTxState(cid, bid, pid, tx_state);

           foreach (var c in specific_counter_forms_)
               c.SetTxState(cid, bid, pid, tx_state);

           if (scnt_summary_form_ != null && !scnt_summary_form_.IsDisposed)
               scnt_summary_form_.SetTxState(cid, bid, pid, tx_state);

           if (custom_counter_form != null && !custom_counter_form.IsDisposed)
               custom_counter_form.SetTxState(cid, bid, pid, tx_state);

           if (tx_scnt_form_ != null && !tx_scnt_form_.IsDisposed)
               tx_scnt_form_.SetTxState(cid, bid, pid, tx_state);

           if (rx_scnt_form_ != null && !rx_scnt_form_.IsDisposed)
               rx_scnt_form_.SetTxState(cid, bid, pid, tx_state);

           // The port's own tx and rx stream counter forms are updated after the shared tx and rx
           // forms.
           if (port.tx_scnt_form_ != null && !port.tx_scnt_form_.IsDisposed)
               port.tx_scnt_form_.SetTxState(tx_state);

           if (port.rx_scnt_form_ != null && !port.rx_scnt_form_.IsDisposed)
               port.rx_scnt_form_.SetTxState(tx_state);

           // The bulk tx stream config form also follows tx state, in addition to the counter
           // forms.
           if (bs_tx_stream_config_form_ != null && !bs_tx_stream_config_form_.IsDisposed)
               bs_tx_stream_config_form_.SetTxState(cid, bid, pid, tx_state);
       }

       /// <summary>
       /// Set cap state to all forms
       /// </summary>
       private void SetCapStateToAllForms(ushort cid, byte bid, byte pid, BrineTia.NuDevice.Port.CapState cap_state)
       {
           // An unknown port skips all updates, including the shared capture buffer form.
           Controller.Port port = GetPort(cid, bid, pid);
           if (port == null)
               return;

           if (main_counter_form_ != null && !main_counter_form_.IsDisposed)
               main_counter_form_.SetCapState(cid, bid, pid, cap_state);

           foreach (var c in specific_counter_forms_)
               c.SetCapState(cid, bid, pid, cap_state);

           // The port's own capture buffer form takes only the state; the shared capture buffer
           // form below also needs cid, bid and pid to find the port.
           if (port.cap_buffer_form_ != null && !port.cap_buffer_form_.IsDisposed)
               port.cap_buffer_form_.SetCapState(cap_state);

           if (capture_buffer_form_ != null && !capture_buffer_form_.IsDisposed)
               capture_buffer_form_.SetCapState(cid, bid, pid, cap_state);
       }

       #endregion
    }
}
