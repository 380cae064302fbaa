/*
 * Pushes low-rate packet generation (LRPG) settings from the per-port configuration to the device,
 * and starts, stops and clears LRPG transmission and counters on a set of ports. It also builds a
 * link-partner ability string, stops background tasks, routes main-tree selections to dialogs and
 * forms, and refreshes counter forms before they are shown. Most per-port routines share one path:
 * query the device for the port, skip ports without LRPG enabled, check that the port exists and
 * resolve it, turn its LowRateTx config into device structures, then send them through nu_device_.
 * Failures are gathered into one boolean instead of stopping the loop, and several routines hold
 * nu_device_.CommandMode true while they send.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;

using BrineTia;
using CommonUse;
using CommonUse.Forms;
using CommonUse.Language;
using Configuration;
using CounterForm;
using Task;
using TaskForm;
using ConfigurationForm;

namespace Knight_Dashboard
{
    partial class Controller
    {
        #region Port Configuration
        /// <summary>
        /// Writes the LRPG entries of every given port and returns true only if each port existed,
        /// resolved and was accepted by ApplyLrpgEntry. When indexes is given it is read by
        /// position, indexes[i] for ports[i], so it must hold at least as many items as ports; a
        /// null list passes a null index for every port. Unlike the start, stop and counter
        /// routines, this one does not skip ports whose LRPG is disabled.
        /// </summary>
        public bool ApplyLRPGConfig(PortBase[] ports, List<int[]> indexes = null, bool show_progress = true)
        {
            // The early exit comes before CommandMode is set, so nothing needs to be restored on
            // this path.
            if (null == ports || ports.Length == 0) return false;
            nu_device_.CommandMode = true;
            bool complete_successfully = true;

            if (show_progress)
                ShowProgressBar("Apply port setting".L() + " ...", CommonUse.Forms.ProgressBar.ShowMode.AppendText, false, false);

            for (int i = 0; i < ports.Length; ++i)
            {
                PortBase tmp_port = ports[i];

                // A missing or unresolved port marks the whole call as failed, but the loop goes
                // on with the remaining ports.
                if (false == ExistPort(tmp_port.cid, tmp_port.bid, tmp_port.pid))
                {
                    complete_successfully = false;
                    continue;
                }

                Port port = GetPort(tmp_port.cid, tmp_port.bid, tmp_port.pid);
                if (null == port)
                {
                    complete_successfully = false;
                    continue;
                }

                if (show_progress)
                    ShowProgressBar("Apply port setting".L() + ": " + port.PortName.L(), CommonUse.Forms.ProgressBar.ShowMode.AppendText, false, false);

                int[] index = null;
                if (indexes != null)
                {
                    index = indexes[i];
                }

                // The device is queried for this port before its entries are built and sent.
                nu_device_.GetProperty(port.cid, port.bid, port.pid);
                PerPortConfig per_port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                // The entry array comes from the port's LowRateTx settings together with
                // Enabled_DSCP, filtered by the optional index selection.
                RMModule_NICMOD_LRPG_ENTRY_T[] entries = per_port_config.LowRateTx.ToNSConfig(Enabled_DSCP, index);

                bool ret = nu_device_.ApplyLrpgEntry(port.cid, port.bid, port.pid, entries);
                if (!ret)
                {
                    complete_successfully = false;
                }
                // The dirty flag is cleared whatever ret was, so a rejected apply shows up only in
                // the return value.
                per_port_config.LowRateTx.dirty = false;

                // Pacing only happens when progress is shown; with show_progress false the ports
                // are sent back to back with no wait.
                if (show_progress)
                {
                    int count;
                    if (nu_device_.IsDemoMode)
                    {
                        // In demo mode the wait is a fixed delay of (entries + 2) * 10, clamped to
                        // the range 600 to 3000. For example, 10 entries give 120, which is raised
                        // to 600, and 400 entries give 4020, which is cut to 3000.
                        count = (entries.Length + 2) * 10;
                        count = Math.Min(3000, count);
                        count = Math.Max(600, count);
                        SysFunction.Delay(count);
                    }
                    else
                    {
                        // On real hardware (entries + 2) * 500, with a floor of 1600, is a budget
                        // that is used up in steps of 200. For example, 0 entries give 1000,
                        // raised to 1600, which allows up to 8 polls; 10 entries give 6000, which
                        // allows up to 30 polls.
                        count = (entries.Length + 2) * 500;
                        count = Math.Max(1600, count);
                        for (; count > 0; count -= 200)
                        {
                            // The wait ends early as soon as the device has no queued commands. If
                            // the queue never drains, the loop gives up once the budget runs out
                            // and moves to the next port without recording a failure.
                            if (nu_device_.CmdNumberWaitingToBeSend() == 0)
                                break;
                            SysFunction.Delay(200);
                        }
                    }
                }
            }

            if (show_progress)
                HideProgressBar();

            nu_device_.CommandMode = false;
            return complete_successfully;
        }

        #region Start/Stop Packet Tx

        /// <summary>
        /// Starts LRPG transmission for the selected entries of each port. indexes is read by
        /// position like in ApplyLRPGConfig, and a null array selects with a null index.
        /// </summary>
        public bool StartLowRateTx(PortBase[] ports, int[][] indexes)
        {
            bool complete_successfully = true;

            // Link status is checked for the whole set first, so one failing port stops the entire
            // start before any port is touched.
            if (false == CheckLinkStatus(ports))
                return false;

            for (int i = 0; i < ports.Length; ++i)
            {
                PortBase tmp_port = ports[i];

                nu_device_.GetProperty(tmp_port.cid, tmp_port.bid, tmp_port.pid);
                // Ports without LRPG enabled are skipped silently and do not change the result.
                if (false == nu_device_.IsLrpgEnable(tmp_port.cid, tmp_port.bid, tmp_port.pid))
                    continue;

                if (false == ExistPort(tmp_port.cid, tmp_port.bid, tmp_port.pid))
                {
                    complete_successfully = false;
                    continue;
                }

                Port port = GetPort(tmp_port.cid, tmp_port.bid, tmp_port.pid);
                if (null == port)
                {
                    complete_successfully = false;
                    continue;
                }

                int[] index = null;
                if (indexes != null)
                {
                    index = indexes[i];
                }

                PerPortConfig per_port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                // Start, stop and clear take an entry map from ToNSConfig_Ctrl, built from the
                // index selection, rather than the full entry array that ApplyLRPGConfig sends.
                RMModule_NICMOD_LRPG_ENTRYMAP_T entry_map = per_port_config.LowRateTx.ToNSConfig_Ctrl(index);

                bool ret = nu_device_.StartLrpgTx(port.cid, port.bid, port.pid, entry_map);
                if (!ret)
                {
                    complete_successfully = false;
                    continue;
                }
            }

            return complete_successfully;
        }

        /// <summary>
        /// Mirrors StartLowRateTx but calls StopLrpgTx and skips the link check, so stopping is
        /// tried even on ports whose link is down.
        /// </summary>
        public bool StopLowRateTx(PortBase[] ports, int[][] indexes)
        {
            bool complete_successfully = true;

            for (int i = 0; i < ports.Length; ++i)
            {
                PortBase tmp_port = ports[i];

                nu_device_.GetProperty(tmp_port.cid, tmp_port.bid, tmp_port.pid);
                if (false == nu_device_.IsLrpgEnable(tmp_port.cid, tmp_port.bid, tmp_port.pid))
                    continue;

                if (false == ExistPort(tmp_port.cid, tmp_port.bid, tmp_port.pid))
                {
                    complete_successfully = false;
                    continue;
                }

                Port port = GetPort(tmp_port.cid, tmp_port.bid, tmp_port.pid);
                if (null == port)
                {
                    complete_successfully = false;
                    continue;
                }

                int[] index = null;
                if (indexes != null)
                {
                    index = indexes[i];
                }

                PerPortConfig per_port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                RMModule_NICMOD_LRPG_ENTRYMAP_T entry_map = per_port_config.LowRateTx.ToNSConfig_Ctrl(index);

                bool ret = nu_device_.StopLrpgTx(port.cid, port.bid, port.pid, entry_map);
                if (!ret)
                {
                    complete_successfully = false;
                    continue;
                }
            }

            return complete_successfully;
        }
        #endregion

        #endregion

        #region Counter
        /// <summary>
        /// Clears the LRPG counters of the selected entries after the user confirms. Choosing NO,
        /// or closing the box, returns false before any device command, which looks the same to the
        /// caller as a failure.
        /// </summary>
        public bool ClearLrpgCounter(PortBase[] ports, int[][] indexes)
        {
            if (MessageBoxForm.Show("All statistics will be lost! Click YES to clear all the statistics or NO to Cancel.".L(), "Message".L(), MessageBoxButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes)
                return false;

            bool complete_successfully = true;
            // Command mode covers only the clearing loop, after the confirmation, and is turned
            // off again before returning.
            nu_device_.CommandMode = true;
            for (int i = 0; i < ports.Length; ++i)
            {
                PortBase tmp_port = ports[i];

                nu_device_.GetProperty(tmp_port.cid, tmp_port.bid, tmp_port.pid);
                if (false == nu_device_.IsLrpgEnable(tmp_port.cid, tmp_port.bid, tmp_port.pid))
                {
                    continue;
                }


                if (false == ExistPort(tmp_port.cid, tmp_port.bid, tmp_port.pid))
                {
                    complete_successfully = false;
                    continue;
                }

                Port port = GetPort(tmp_port.cid, tmp_port.bid, tmp_port.pid);
                if (null == port)
                {
                    complete_successfully = false;
                    continue;
                }

                int[] index = null;
                if (indexes != null)
                {
                    index = indexes[i];
                }

                PerPortConfig per_port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                RMModule_NICMOD_LRPG_ENTRYMAP_T entry_map = per_port_config.LowRateTx.ToNSConfig_Ctrl(index);

                bool ret = nu_device_.ClearLrpgCounter(port.cid, port.bid, port.pid, entry_map);
                if (!ret)
                {
                    complete_successfully = false;
                    continue;
                }
            }

            nu_device_.CommandMode = false;
            return complete_successfully;
        }

        /// <summary>
        /// Starts the LRPG counter only on ports with LRPG enabled whose counter is not already in
        /// the Start state. Ports that are already started, or that are disabled, count as success.
        /// No ExistPort check is made here.
        /// </summary>
        public bool StartLrpgCounter(PortBase[] ports)
        {
            nu_device_.CommandMode = true;
            bool complete_successfully = true;
            foreach (PortBase port in ports)
            {
                nu_device_.GetProperty(port.cid, port.bid, port.pid);
                if (nu_device_.IsLrpgEnable(port.cid, port.bid, port.pid))
                {
                    if (nu_device_.GetLrpgCounterState(port.cid, port.bid, port.pid) != NuDevice.Port.CounterState.Start)
                    {
                        if (!nu_device_.StartLrpgCounter(port.cid, port.bid, port.pid, 1))
                        {
                            complete_successfully = false;
                        }
                    }
                }
            }
            nu_device_.CommandMode = false;

            return complete_successfully;
        }

        /// <summary>
        /// Wraps a single port in an array so it follows the same path as the array overload. It
        /// returns false straight away if the port does not exist.
        /// </summary>
        public bool StartLrpgCounter(ushort cid, byte bid, byte pid)
        {
            if (!ExistPort(cid, bid, pid)) return false;
            PortBase[] ports = { GetPort(cid, bid, pid) };
            return StartLrpgCounter(ports);
        }

        /// <summary>
        /// Counterpart of StartLrpgCounter: it sends StopLrpgCounter only where LRPG is enabled and
        /// the counter is not already in the Stop state.
        /// </summary>
        public bool StopLrpgCounter(PortBase[] ports)
        {
            nu_device_.CommandMode = true;
            bool complete_successfully = true;
            foreach (PortBase port in ports)
            {
                nu_device_.GetProperty(port.cid, port.bid, port.pid);
                if (nu_device_.IsLrpgEnable(port.cid, port.bid, port.pid))
                {
                    if (nu_device_.GetLrpgCounterState(port.cid, port.bid, port.pid) != NuDevice.Port.CounterState.Stop)
                    {
                        if (!nu_device_.StopLrpgCounter(port.cid, port.bid, port.pid))
                        {
                            complete_successfully = false;
                        }
                    }
                }
            }
            nu_device_.CommandMode = false;

            return complete_successfully;
        }

        /// <summary>
        /// Single-port wrapper over the array overload; a port that does not exist returns false
        /// without any device call.
        /// </summary>
        public bool StopLrpgCounter(ushort cid, byte bid, byte pid)
        {
            if (!ExistPort(cid, bid, pid)) return false;
            PortBase[] ports = { GetPort(cid, bid, pid) };
            return StopLrpgCounter(ports);
        }
        #endregion

        /// <summary>
        /// Builds one display string from the copper ability list, then the fiber list, with each
        /// fiber item tagged "(Fiber)". Every item is localized and followed by ", ". For example,
        /// copper {A, B} and fiber {C} give "A, B, C(Fiber)" once the trailing separator is
        /// removed. Either list may be null and is then left out.
        /// </summary>
        private string GetLinkPartnerAbility(ushort cid, byte bid, byte pid)
        {
            string ret = string.Empty;
            string[] str_array = nu_device_.GetCopperLinkPartnerAbilityStringArray(cid, bid, pid);
            if(null != str_array)
                foreach (string str in str_array)
                    ret += (str.L() + ", ");
            str_array = nu_device_.GetFiberLinkPartnerAbilityStringArray(cid, bid, pid);
            if (null != str_array)
                foreach (string str in str_array)
                    ret += (str.L() + "(" + "Fiber".L() + "), ");

            // Removes the final ", " that the loops leave after the last item.
            if (ret.Length > 2)
            {
                ret = ret.Substring(0, ret.Length - 2);
            }
            // With no abilities from either source, "n/a" is returned instead of an empty string.
            if (ret == string.Empty)
            {
                ret = "n/a";
            }

            return ret;
        }

        /// <summary>
        /// Stops each of the three background tasks only if it exists and reports that it is
        /// running, so it can be called at any time, even before the tasks are created.
        /// </summary>
        public void StopTask()
        {
            if (null != nat_task && nat_task.IsRunning())
                nat_task.Stop();
            if (null != learning_task && learning_task.IsRunning())
                learning_task.Stop();
            if (null != get_dut_mac_task && get_dut_mac_task.IsRunning())
                get_dut_mac_task.Stop();
        }

        #region Test Item Event

        /// <summary>
        /// Tree-selection handler that casts e.nodetype to MainTreeForm.NodeType and opens the
        /// matching dialog or form. The node's cid, bid and pid are passed only to the handlers
        /// that need them. SystemInformation uses only cid, SpecificCounter uses index_in_nodes,
        /// and node types not listed are ignored.
        /// </summary>
        private void MainTreeAfterSelect(object sender, MainTreeForm.TreeNodeTag e)
        {
            ushort cid = e.cid;
            byte bid = e.bid;
            byte pid = e.pid;

            switch ((MainTreeForm.NodeType)e.nodetype)
            {
                case MainTreeForm.NodeType.About: ShowDialog_About(); break;
                case MainTreeForm.NodeType.ReservedPorts: ShowDialog_ReservReleasePorts(); break;
                case MainTreeForm.NodeType.SystemInformation: CreateForm_ModuleInformation(cid); break;
                case MainTreeForm.NodeType.StreamConfig: CreateForm_TxStreamConfig(cid, bid, pid); break;
                case MainTreeForm.NodeType.MediaTypeConfig: ShowDialog_MediaType(cid, bid, pid); break;
                case MainTreeForm.NodeType.PortConfig: ShowDialog_PortConfig(cid, bid, pid); break;
                case MainTreeForm.NodeType.CaptureConfig: ShowDialog_CaptureConfig(cid, bid, pid); break;
                case MainTreeForm.NodeType.ArpConfig: ShowDialog_ArpConfig(cid, bid, pid); break;
                case MainTreeForm.NodeType.LoopbackSetup: ShowDialog_LoopbackSetup(cid, bid, pid); break;
                case MainTreeForm.NodeType.PhySetup: ShowDialog_PhySetup(cid, bid, pid); break;
                case MainTreeForm.NodeType.StreamCounterConfig: ShowDialog_SCntSetup(cid, bid, pid); break;
                case MainTreeForm.NodeType.DutClockTest: ShowDialog_DutClockTest(); break;
                case MainTreeForm.NodeType.GroupSetup: CreateForm_GroupSetup(); break;
                case MainTreeForm.NodeType.MainCounter: CreateForm_MainCounter(); break;
                case MainTreeForm.NodeType.SpecificCounter: ShowForm_SpecificCounter(e.index_in_nodes); break;
                case MainTreeForm.NodeType.MainCounterChart: CreateForm_Chart(); break;
                case MainTreeForm.NodeType.TxStreamCounter: CreateForm_TxScnt(); break;
                case MainTreeForm.NodeType.RxStreamCounter: CreateForm_RxScnt(); break;
                case MainTreeForm.NodeType.SCSummary: CreateForm_ScntSummary(); break;
                case MainTreeForm.NodeType.CustomCounter: CreateForm_CustomCounter(); break;
                case MainTreeForm.NodeType.SendMessage: CreateForm_SendMessage(); break;
                case MainTreeForm.NodeType.CaptureBuffer: CreateForm_CaptureBuffer(); break;
                case MainTreeForm.NodeType.PingIPv4: CreateForm_PingIPv4(); break;
                case MainTreeForm.NodeType.PingIPv6: CreateForm_PingIPv6(); break;
                case MainTreeForm.NodeType.DHCPv4Server: CreateForm_Dhcpv4Server(); break;
                case MainTreeForm.NodeType.DHCPv4Client: CreateForm_Dhcpv4Client(); break;
                case MainTreeForm.NodeType.DHCPv6Server: CreateForm_Dhcpv6Server(); break;
                case MainTreeForm.NodeType.DHCPv6Client: CreateForm_Dhcpv6Client(); break;
                case MainTreeForm.NodeType.BrowseSetup_StreamConfig: CreateForm_BsTxStreamConfig(); break;
                case MainTreeForm.NodeType.BrowseSetup_MediaConfig: CreateForm_BsMediaConfig(); break;
                case MainTreeForm.NodeType.BrowseSetup_PortConfig: CreateForm_BsPortConfig(); break;
                case MainTreeForm.NodeType.BrowseSetup_ArpConfig: CreateForm_BsArpConfig(); break;
                case MainTreeForm.NodeType.BrowseSetup_StreamCounterConfig: CreateForm_BsStreamCounterConfig(); break;
                case MainTreeForm.NodeType.BrowseSetup_CaptureConfig: CreateForm_BsCaptureConfig(); break;
                case MainTreeForm.NodeType.BrowseSetup_LoopbackConfig: CreateForm_BsLoopbackConfig(); break;
                case MainTreeForm.NodeType.PreConfig_GetDUTMAC: CreateForm_GetDutMac(); break;
                case MainTreeForm.NodeType.PreConfig_RouterNAT: CreateForm_RouterNat(); break;
                case MainTreeForm.NodeType.LowRatePacketGeneration: CreateForm_LowRatePacketGen(); break;

                default: break;
            }
        }
        #endregion

        /// <summary>
        /// Refreshes a counter form's figures before it is shown. The form is matched by the simple
        /// name of its runtime type, so only these four exact class names are updated and any other
        /// form passes through unchanged.
        /// </summary>
        public void UpdateFormBeforeShow(Form form)
        {
            string type_name = form.GetType().Name;
            if (type_name == "MainCounterForm")
            {
                MainCounterForm frm = form as MainCounterForm;
                frm.UpdateCounter();
            }
            else if (type_name == "TxSCntForm")
            {
                TxSCntForm frm = form as TxSCntForm;
                frm.UpdateCounter();
            }
            else if (type_name == "RxSCntForm")
            {
                RxSCntForm frm = form as RxSCntForm;
                frm.UpdateCounter();
            }
            else if (type_name == "SCSummaryForm")
            {
                SCSummaryForm frm = form as SCSummaryForm;
                frm.UpdateCounter();
            }
        }
    }
}
