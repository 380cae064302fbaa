/*
 * Routes into the controller every event raised by the device, by the configuration and task
 * windows, and by the task pools. Nearly every branch follows one pattern. It finds the port with
 * GetPort and its stored settings with config.GetPerPortConfig, and drops the event if either is
 * absent. It then stores a clone or a reset of the settings, refreshes the other open windows
 * through SetConfigToAllForms, and only then calls an Apply or Start helper that talks to the
 * device. Multi-port events carry the selection in e.ports and often one settings object per port
 * in e.datas, paired by position.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using C1.Win.C1Command;
using System.Data;

using CommonUse;
using CommonUse.Language;
using CommonUse.Forms;
using CounterForm;
using ConfigurationForm;
using TaskForm;
using Task;

namespace Knight_Dashboard
{
    partial class Controller
    {
        /// <summary>
        /// Central handler for events raised by the device, the configuration forms and the task
        /// pools. The outer switch selects the source by class name and the inner switch selects
        /// the action by e.type. Ports are addressed by the triple cid, bid, pid, or by e.ports for
        /// multi-port actions.
        /// </summary>
        private void OnCommonUseEvent(object sender, CommonUseEventArgs e)
        {
            // Dispatch is keyed on the sender's runtime type name, not its reference, so any form
            // or task of a matching class name reaches the same branch, and renaming one of those
            // classes silently stops its events from being handled here.
            String Name = sender.GetType().Name;

            // Single-port and multi-port windows of one feature have separate labels, for example
            // TxStreamConfigForm and BSTxStreamConfigForm, or PerPortCaptureBufferForm and
            // CaptureBufferForm. The same e.type number can therefore mean a different action in
            // each branch and must be read against its own label.
            switch (Name)
            {
                // Device events name the reporting port through the triple in e and carry a
                // payload in e.data whose type depends on e.type. Each case casts the payload to
                // the type it expects.
                case "NuDevice":
                    switch (e.type)
                    {
                        case 2: // EVENT_CONNECTION_TO_USB_DONGLE_LOST
                            // Only a whole-window refresh is requested. No port, lock or
                            // configuration state is changed for this event.
                            CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, 10);// 10 = Event UpdateAllUI
                            break;

                        // The two labels are stacked, so events 3 and 4 run one block. e.type is
                        // tested again further down to tell them apart.
                        case 3:
                        case 4:
                            {
                                // The port is fetched before DelPort runs, because afterwards
                                // GetPort returns null and the port name for the progress text
                                // would be gone.
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                // The release progress bar is shown only for a known port and only
                                // when the device is not in command mode. The port is removed and
                                // forms are updated either way.
                                if (port != null && nu_device_.CommandMode == false)
                                {
                                    // The progress text is built from two translated parts: the
                                    // translation of "Release Port", then a colon and the
                                    // translated port name.
                                    String s = CommonUse.Language.LanguageManage.L("Release Port");
                                    s += ": " + CommonUse.Language.LanguageManage.L(port.PortName);
                                    // This message is posted with auto_hide set and the stop
                                    // button off. No HideProgressBar call follows in this branch.
                                    ShowProgressBar(s, CommonUse.Forms.ProgressBar.ShowMode.AppendText, true, false);
                                }
                                // The port is deleted before forms receive the lock state and
                                // before the UI refresh is posted, so the refresh no longer sees
                                // the released port.
                                DelPort(e.cid, e.bid, e.pid);
                                // The triple is passed, not the Port object, because the port has
                                // already left chassis_ at this point.
                                SetLockStatusToAllForms(e.cid, e.bid, e.pid);
                                CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, 10);// 10 = Event UpdateAllUI
                                // The transmit state is refreshed only when no locked ports
                                // remain; otherwise other locked ports still own it.
                                if (HasLockedPorts() == false)
                                {
                                    CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, 1);// 1 = Event UpdateTxState
                                }
                                // Only event 4 queries link status again after the port has been
                                // released; event 3 shares the rest of the release path.
                                if (e.type == 4)
                                {
                                    // The query is sent for the triple after the port has left
                                    // chassis_. Its return value, if any, is not used here.
                                    nu_device_.GetLinkStatus(e.cid, e.bid, e.pid);
                                }
                            }
                            break;

                        case 6: // EVENT_START_TX_DONE
                            // Every window first gets the Start state for this port, then the main
                            // window is asked to refresh. Unlike stop and pause, a start never
                            // posts UpdateTxState.
                            SetTxStateToAllForms(e.cid, e.bid, e.pid, BrineTia.NuDevice.Port.TxState.Start);
                            CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, 0);// 0 = Event UpdateUI
                            CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, 11);// 11 = Event UpdateTxRxButtonEx
                            break;
                        case 7: // EVENT_STOP_TX_DONE
                            // The Stop state reaches the windows before the check below, so this
                            // port's display changes even while other ports still transmit.
                            SetTxStateToAllForms(e.cid, e.bid, e.pid, BrineTia.NuDevice.Port.TxState.Stop);
                            // The global transmit state is refreshed only after the last locked
                            // port has stopped sending. A stop on one port while others still
                            // transmit leaves it alone.
                            if (nu_device_.SomeLockedPortStartTx() == false)
                            {
                                CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, 1);// 1 = Event UpdateTxState
                            }
                            // The transmit and receive buttons are refreshed on every stop,
                            // whether or not the global state was refreshed above.
                            CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, 11);// 11 = Event UpdateTxRxButtonEx
                            break;
                        case 8: // EVENT_PAUSE_TX_DONE
                            // Pause reaches the windows as its own state, separate from Stop, even
                            // though the global refresh below treats the two alike.
                            SetTxStateToAllForms(e.cid, e.bid, e.pid, BrineTia.NuDevice.Port.TxState.Pause);
                            // A pause is handled like a stop for the global transmit state: it is
                            // refreshed only when no locked port is still transmitting.
                            if (nu_device_.SomeLockedPortStartTx() == false)
                            {
                                CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, 1);// 1 = Event UpdateTxState
                            }
                            CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, 11);// 11 = Event UpdateTxRxButtonEx
                            break;
                        // Both system info events share one block, so either one rebuilds the same
                        // table for the chassis named by e.cid.
                        case 16: // EVENT_FPGA_SYSTEM_INFO
                        case 20: // EVENT_SOFTWARE_UPDATE_SYSTEM_INFO
                            {
                                // module_info_form belongs to a chassis, so an unknown cid gives a
                                // null chassis and the event is dropped before any table is built.
                                Chassis chassis = GetChassis(e.cid);
                                // System info is pushed only when the chassis has a live module
                                // info form. A closed or disposed form is skipped, so the table is
                                // not built for nothing.
                                if (chassis == null || chassis.module_info_form == null || ((Form)chassis.module_info_form).IsDisposed)
                                {
                                    break;
                                }

                                // GetSystemInfo takes no argument, so the table does not depend on
                                // e.cid. The chassis only decides which window receives it.
                                DataTable table = GetSystemInfo();
                                chassis.module_info_form.SetSysInfoTable(table);
                            }
                            break;
                        case 13: // EVENT_COUNTER_REPORT
                            {
                                // Counter reports for ports that are no longer known are dropped
                                // before the payload is cast.
                                if (GetPort(e.cid, e.bid, e.pid) == null)
                                {
                                    break;
                                }

                                // The cast is direct: a payload of another type throws
                                // InvalidCastException instead of being skipped.
                                BrineTia.HandleReport_MainCounter.Report _report = (BrineTia.HandleReport_MainCounter.Report)e.data;

                                // The same report object is handed to every window that shows this
                                // port, in one SetCounterToAllForms call.
                                SetCounterToAllForms(e.cid, e.bid, e.pid, _report);
                            }
                            break;

                        case 14: // Stream Counter Report
                            {
                                // A null payload passes this cast, since null converts to any
                                // array type, and is then rejected by the check below. A payload
                                // of any other type throws here.
                                BrineTia.HandleReport_Scnt.Report[] report = (BrineTia.HandleReport_Scnt.Report[])e.data;

                                // An empty stream counter report carries nothing to distribute, so
                                // it is ignored.
                                if (report == null || report.Length == 0)
                                {
                                    break;
                                }

                                // The whole array for this port is handed on in one call.
                                SetStreamCounterToAllForms(e.cid, e.bid, e.pid, report);
                            }
                            break;
                        // A speed change updates the windows and may recalculate and re-apply the
                        // transmit stream so that its rate fits the new line rate.
                        case 19: // Speed change event
                            {
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null)
                                {
                                    break;
                                }

                                // Stored settings are required because both the recalculation and
                                // the re-apply below work on them.
                                Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                if (per_port_config == null)
                                {
                                    break;
                                }

                                // Windows learn the new speed before any test on the stream, so
                                // the display changes even when the stream is left alone.
                                SetSpeedToAllForms(e.cid, e.bid, e.pid);

                                // The port's new maximum line rate is what the stream is compared
                                // with and recalculated against below.
                                UInt32 speed = nu_device_.GetMaxLineRate(e.cid, e.bid, e.pid);
                                BrineTia.PortProperty property = nu_device_.GetProperty(e.cid, e.bid, e.pid);

                                // Program 在某个 Ethernet 速率 Link up 後,換了 PHY 佈局而 Link down。
                                // 再換回原先那个 PHY 佈局 Link up。 這时就会造成 per_port_config.Speed != speed 的情况。
                                // 为此要做出下面的判断,才能正确的 Re-Cal Stream。
                                if (nu_device_.IsLinkDown(e.cid, e.bid, e.pid) == true ||
                                    port.last_speed_when_apply_tx_stream == 0 ||
                                    port.last_speed_when_apply_tx_stream == speed ||
                                    per_port_config == null ||
                                    speed == 0)
                                {
                                    // Any one of these ends the branch: the link is down, no
                                    // stream has been applied since a speed was recorded (the
                                    // stored speed is 0), the rate equals the one used at the last
                                    // apply, or the new rate is 0. Example: with a stream last
                                    // applied at a recorded 1000 and a new rate of 100, the event
                                    // goes on to recalculation; a new rate of 1000 stops here.
                                    break;
                                }

                                // The stream is recalculated against the new line rate before
                                // deciding whether to push it. The stored configuration therefore
                                // follows the new speed even when it is not re-applied to the
                                // device.
                                per_port_config.TxStream.CorrectConfig(speed, property, per_port_config.PortConfig);

                                bool is_recalc = false;
                                // Only TxRateCtrl values 0 and 2 lead to a re-apply. Under any
                                // other rate control mode the recalculated stream stays in
                                // configuration only.
                                if (per_port_config.TxStream.TxRateCtrl == 0 ||
                                    per_port_config.TxStream.TxRateCtrl == 2)
                                {
                                    is_recalc = true;
                                }

                                // When the apply runs, it sends the stream already corrected
                                // above. The stored configuration is not corrected a second time.
                                if (is_recalc == true)
                                {
                                    // Re-applying pushes the recalculated stream to the device so
                                    // transmission matches the new line rate.
                                    ApplyTxStreamConfig(e.cid, e.bid, e.pid, true, true);
                                }
                            }
                            break;
                        // Event 22 delivers a PHY register report for one port. The stored PHY
                        // settings and the port's PHY dialog are updated from it, and nothing is
                        // written back to the device.
                        case 22:
                            {
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null)
                                {
                                    break;
                                }

                                Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                if (per_port_config == null)
                                {
                                    // return leaves the whole handler. Nothing follows the outer
                                    // switch, so the effect is the same as break.
                                    return;
                                }

                                // The property's PHY layout tells SetRegValueByReport how the
                                // reported registers map onto the stored fields.
                                BrineTia.PortProperty property = nu_device_.GetProperty(e.cid, e.bid, e.pid);
                                BrineTia.MultiPHY_Data_T report = (BrineTia.MultiPHY_Data_T)e.data;
                                // The PHY register report is decoded using the port's PHY property
                                // layout, and the stored configuration is updated before the
                                // dialog is refreshed from it.
                                per_port_config.Phy.SetRegValueByReport(report, property.Phy);
                                // The dialog is filled from the stored configuration, not from the
                                // raw report, so it shows values already mapped through the
                                // layout.
                                port.phy_cfg_dlg.SetConfig(per_port_config.Phy);
                            }
                            break;

                        // Event 23 reports low-rate entries that have started. The controller
                        // stores nothing for it, so the report has effect only while the low-rate
                        // window is open.
                        case 23:
                            // report1 is declared without braces, so its scope is the whole inner
                            // switch. That is why event 24 uses the name report2.
                            byte[] report1 = (byte[])e.data;
                            if (low_rate_tx_form_ == null ||
                                ((Form)low_rate_tx_form_).IsDisposed == true)
                            {
                                break;
                            }
                            // Each byte in the report stands for one low-rate stream entry by
                            // index; a value of 1 marks that entry as now transmitting. Other
                            // values leave the entry's state unchanged.
                            for (int j = 0; j < report1.Length; j++)
                            {
                                // Example: a report of 0,1,0,1 sets entries 1 and 3 to Start and
                                // leaves entries 0 and 2 as the window shows them.
                                if (report1[j] == 1)
                                {
                                    low_rate_tx_form_.SetTxState(e.cid, e.bid, e.pid, j, BrineTia.NuDevice.Port.LrpgTxState.Start);
                                }
                            }
                            break;
                        // Event 24 is the stop side of event 23. It has the same payload layout
                        // and also needs an open low-rate window.
                        case 24:
                            byte[] report2 = (byte[])e.data;
                            if (low_rate_tx_form_ == null ||
                                ((Form)low_rate_tx_form_).IsDisposed == true)
                            {
                                break;
                            }
                            // Same layout as the start report: a byte of 1 at index j marks entry
                            // j as stopped.
                            for (int j = 0; j < report2.Length; j++)
                            {
                                // Example: a report of 1,1,0 sets entries 0 and 1 to Stop, and
                                // entry 2 keeps whatever state the window shows.
                                if (report2[j] == 1)
                                {
                                    low_rate_tx_form_.SetTxState(e.cid, e.bid, e.pid, j, BrineTia.NuDevice.Port.LrpgTxState.Stop);
                                }
                            }
                            break;
                        // Event 25 only signals that new low-rate counters exist for the port. It
                        // needs both a known port and an open low-rate window.
                        case 25:
                            {
                                if (GetPort(e.cid, e.bid, e.pid) == null)
                                {
                                    break;
                                }

                                // The payload is cast even though only the flag is set, so a
                                // payload of another type still throws here.
                                BrineTia.RMModule_LRPG_COUNTER_REPORT_T _report = (BrineTia.RMModule_LRPG_COUNTER_REPORT_T)e.data;
                                if (low_rate_tx_form_ == null ||
                                    ((Form)low_rate_tx_form_).IsDisposed == true)
                                {
                                    break;
                                }
                                // Only a change flag is set here; the form reads the counter
                                // values itself, so the cast report is not forwarded.
                                low_rate_tx_form_.SetCounterReportChangeFlag(e.cid, e.bid, e.pid);
                            }
                            break;

                        case 26: // Update link status and ability
                            {
                                // A report for a port that has left chassis_ is dropped before the
                                // ability string is read from the device.
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null)
                                {
                                    break;
                                }

                                // The link partner ability string is read once and pushed both to
                                // the multi-port media form and to the port's own media dialog,
                                // whichever of them is open.
                                string read_link = GetLinkPartnerAbility(e.cid, e.bid, e.pid);
                                if (bs_media_config_form_ != null &&
                                    ((Form)bs_media_config_form_).IsDisposed == false)
                                {
                                    // The multi-port window needs the full triple to find the
                                    // port's row. The per-port dialog already belongs to this
                                    // port, so it takes only the string.
                                    bs_media_config_form_.SetLinkPartnerAbility(e.cid, e.bid, e.pid, read_link);
                                }
                                if (port.media_type_dlg != null &&
                                    ((Form)port.media_type_dlg).IsDisposed == false)
                                {
                                    port.media_type_dlg.SetLinkPartnerAbility(read_link);
                                }
                            }
                            break;
                        default:
                            break;
                    }
                    break;

                // Events from one port's own stream window. e holds that port's triple, and the
                // window is port.tx_stream_config_form_.
                case "TxStreamConfigForm":
                    switch (e.type)
                    {
                        case 0: // Load default configuration
                            {
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null)
                                {
                                    break;
                                }

                                Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                if (per_port_config == null)
                                {
                                    break;
                                }

                                // s is only the caption of the confirmation box.
                                String s = CommonUse.Language.LanguageManage.L("Message");
                                // Resetting discards the user's stream setup, so the user must
                                // confirm it; any answer but Yes leaves the configuration
                                // untouched.
                                if (MessageBoxForm.Show(CommonUse.Language.LanguageManage.L("Do you want to load default configuration?"), s,
                                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.None)
                                    != System.Windows.Forms.DialogResult.Yes)
                                {
                                    break;
                                }

                                // Rate and property are read once and handed to both steps below,
                                // so the defaults and the recalculation use the same values.
                                UInt32 speed = nu_device_.GetMaxLineRate(port.cid, port.bid, port.pid);
                                BrineTia.PortProperty property = nu_device_.GetProperty(port.cid, port.bid, port.pid);
                                Configuration.PortConfig port_config = per_port_config.PortConfig;

                                // Defaults depend on the port's max line rate and property, so
                                // they are taken from the device instead of being constants. The
                                // stream is then recalculated against the same rate.
                                per_port_config.TxStream.SetToDefault(speed, property, port_config);
                                per_port_config.TxStream.ReCalStream(speed, property, port_config);
                                // The dirty flag is cleared because the freshly loaded defaults
                                // match what is about to be applied.
                                per_port_config.TxStream.dirty = false;
                                // The port's DUT MAC lookup settings are reset together with the
                                // stream, but no window is refreshed for them here.
                                per_port_config.GetDutMac.SetToDefault();
                                // A null source form means every form, including the one that
                                // asked for the reset, is refreshed.
                                SetConfigToAllForms(null, per_port_config.TxStream);
                                // The device is updated last, after the stored stream and the
                                // windows already hold the defaults.
                                ApplyTxStreamConfig(e.cid, e.bid, e.pid, true, true);
                            }
                            break;
                        // Event 3 carries the edited stream as a TxStreamConfig in e.data. The
                        // stream is stored, shown in the other windows and applied for this port.
                        case 3:
                            {
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null)
                                {
                                    break;
                                }

                                if (e.data == null)
                                {
                                    break;
                                }

                                Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                if (per_port_config == null)
                                {
                                    break;
                                }

                                // Direct cast: a payload of another type throws
                                // InvalidCastException instead of being ignored.
                                Configuration.TxStreamConfig tx_stream_config = (Configuration.TxStreamConfig)e.data;

                                // A clone is stored so that later edits in the sending form do not
                                // change the saved configuration. The sender is excluded from the
                                // refresh because it already shows these values.
                                per_port_config.TxStream = (Configuration.TxStreamConfig)tx_stream_config.Clone();
                                // The other windows receive the sender's object, while the stored
                                // configuration keeps its own clone.
                                SetConfigToAllForms(port.tx_stream_config_form_, tx_stream_config);
                                // The device is updated only after the stored copy and the windows
                                // hold the new stream.
                                ApplyTxStreamConfig(e.cid, e.bid, e.pid, true, true);
                            }
                            break;

                        // 加入 Get DUT MAC 功能
                        case 2:
                            {
                                // Event 2 only opens the DUT MAC dialog for this port. The lookup
                                // itself starts later, when that dialog raises
                                // PerPortGetDutMacForm event 0.
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null)
                                {
                                    break;
                                }

                                ShowDialog_GetDutMac(e.cid, e.bid, e.pid);
                            }
                            break;
                        case 1:
                            {
                                // Event 1 copies the source addresses of this port's streams into
                                // its ARP settings, enables them all and applies ARP to the
                                // device.
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null)
                                {
                                    break;
                                }

                                Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                if (per_port_config == null)
                                {
                                    break;
                                }

                                // The three lists are read from the port's open stream window, so
                                // they include edits not yet stored. This event expects that
                                // window to exist.
                                List<byte[]> sa_list = port.tx_stream_config_form_.GetSAList();
                                List<byte[]> sipv4_list = port.tx_stream_config_form_.GetSIPv4List();
                                List<byte[]> sipv6_list = port.tx_stream_config_form_.GetSIPv6List();

                                List<bool> enable_list = new List<bool>();
                                // AddRange with a new bool array sizes the list to one entry per
                                // source address. The loop then enables every entry, so three
                                // addresses give three enabled entries.
                                enable_list.AddRange(new bool[sa_list.Count]);
                                for (int i = 0; i < enable_list.Count; i++)
                                {
                                    enable_list[i] = true;
                                }

                                // The enable list is set before the address lists so the ARP
                                // configuration is told how many entries to expect.
                                per_port_config.ARP.SetEnableList(enable_list);
                                // Only the source address list sets the length of the enable list.
                                // The IPv4 and IPv6 lists are stored at whatever length the window
                                // returns. Example: 3 MACs and 2 IPv4 addresses give 3 enabled
                                // entries and an IPv4 list of 2.
                                per_port_config.ARP.SetSAList(sa_list);
                                per_port_config.ARP.SetSIPv4List(sipv4_list);
                                per_port_config.ARP.SetSIPv6List(sipv6_list);

                                // A null source means every window that shows ARP for this port is
                                // refreshed, including an open ARP dialog.
                                SetConfigToAllForms(null, per_port_config.ARP);
                                // Changes are stored and shown in forms first, then sent to the
                                // device for this one port.
                                ApplyARPConfig(port.cid, port.bid, port.pid);
                            }
                            break;
                        // Stream Col View Setting
                        case 4:
                            {
                                // Event 4 opens the column view settings for this port's stream
                                // table.
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null)
                                {
                                    break;
                                }

                                // UseStreamGroup is read from the open stream window so that the
                                // settings dialog matches its current grouping.
                                ShowDialog_TxStreamColViewSetting(e.cid, e.bid, e.pid, port.tx_stream_config_form_.UseStreamGroup);
                            }
                            break;
                    }
                    break;

                // Events from the multi-port stream window. Most carry the selected ports in
                // e.ports and act on all of them at once.
                case "BSTxStreamConfigForm":
                    switch (e.type)
                    {
                        case 0:
                            {
                                // An empty selection ends the branch before the user is asked
                                // anything.
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                String s = CommonUse.Language.LanguageManage.L("Message");
                                if (MessageBoxForm.Show(CommonUse.Language.LanguageManage.L("Do you want to load default configuration?"), s,
                                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.None)
                                    != System.Windows.Forms.DialogResult.Yes)
                                {
                                    break;
                                }

                                // The summary form is suspended while many ports are reset so it
                                // does not redraw once per port. It is resumed after the loop,
                                // before the configuration is applied.
                                if (scnt_summary_form_ != null &&
                                    ((Form)scnt_summary_form_).IsDisposed == false)
                                {
                                    scnt_summary_form_.SuspendUpdate();
                                }

                                // Ports that have left chassis_ or have no stored settings are
                                // skipped, and the rest of the batch carries on.
                                foreach (var port in e.ports)
                                {
                                    Port _port = GetPort(port.cid, port.bid, port.pid);
                                    if (_port == null)
                                    {
                                        continue;
                                    }

                                    Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(_port.cid, _port.bid, _port.pid);
                                    if (per_port_config == null)
                                    {
                                        continue;
                                    }

                                    // Rate and property are read for each port inside the loop,
                                    // never once for the whole batch.
                                    UInt32 speed = nu_device_.GetMaxLineRate(_port.cid, _port.bid, _port.pid);
                                    BrineTia.PortProperty property = nu_device_.GetProperty(_port.cid, _port.bid, _port.pid);
                                    Configuration.PortConfig port_config = per_port_config.PortConfig;

                                    // Each port gets defaults computed from its own line rate and
                                    // property, because ports in one batch can differ in speed.
                                    per_port_config.TxStream.SetToDefault(speed, property, port_config);
                                    per_port_config.TxStream.ReCalStream(speed, property, port_config);
                                    per_port_config.TxStream.dirty = false;
                                    // Both the stream and the port overview are reset and shown
                                    // for every port. The DUT MAC settings are reset without a
                                    // window refresh.
                                    SetConfigToAllForms(null, per_port_config.TxStream);
                                    per_port_config.PortOverView.SetToDefault();
                                    SetConfigToAllForms(null, per_port_config.PortOverView);
                                    per_port_config.GetDutMac.SetToDefault();
                                }

                                // Global multi-port stream and traffic flow settings are reset
                                // once, after all the ports.
                                config.global_config.bs_tx_stream_config.SetToDefault();
                                // Each global object is shown right after its reset, with a null
                                // source, so every window takes the new values.
                                SetConfigToAllForms(null, config.global_config.bs_tx_stream_config);

                                config.global_config.bs_traffic_flow_config.SetToDefault();
                                SetConfigToAllForms(null, config.global_config.bs_traffic_flow_config);

                                // The global DUT MAC settings are reset but not shown in any
                                // window here.
                                config.global_config.get_dut_mac_config.SetToDefault();

                                if (scnt_summary_form_ != null &&
                                    ((Form)scnt_summary_form_).IsDisposed == false)
                                {
                                    scnt_summary_form_.ResumeUpdate();
                                }
                                // One apply call covers the whole selection, including any port
                                // the loop skipped.
                                ApplyTxStreamConfig(e.ports, true, true);
                            }
                            break;

                        case 7: // Load file from all ports selected
                            {
                                // The per-port configurations arrive in e.datas, not e.data, as
                                // one array entry for each selected port.
                                Configuration.TxStreamConfig[] tx_stream_config = (Configuration.TxStreamConfig[])e.datas;
                                // File data must have exactly one configuration per selected port,
                                // matched by position. For example, three ports need three
                                // configurations; any mismatch drops the whole load.
                                if (tx_stream_config == null ||
                                    tx_stream_config.Length == 0 ||
                                    e.ports == null ||
                                    e.ports.Length == 0 ||
                                    e.ports.Length != tx_stream_config.Length)
                                {
                                    break;
                                }

                                if (scnt_summary_form_ != null &&
                                    ((Form)scnt_summary_form_).IsDisposed == false)
                                {
                                    scnt_summary_form_.SuspendUpdate();
                                }

                                // port_count pairs each selected port with the configuration at
                                // the same position, so it advances only after that port has been
                                // handled.
                                int port_count = 0;
                                foreach (var port in e.ports)
                                {
                                    Port _port = GetPort(port.cid, port.bid, port.pid);
                                    if (_port == null)
                                    {
                                        // A port that has left chassis_ ends the loop. Later ports
                                        // keep their old stream, while the apply below still runs
                                        // for the whole selection.
                                        break;
                                    }
                                    Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(_port.cid, _port.bid, _port.pid);
                                    if (per_port_config == null)
                                    {
                                        break;
                                    }
                                    // The property is read with the e.ports triple, which names
                                    // the same port as _port.
                                    BrineTia.PortProperty property = nu_device_.GetProperty(port.cid, port.bid, port.pid);
                                    // Copies everything except the column display settings into
                                    // the stored stream, keeping the user's current column layout.
                                    tx_stream_config[port_count].CopyConfigToExceptColShow(ref per_port_config.TxStream, property);
                                    // The multi-port stream window is left out of the refresh
                                    // because it already shows the loaded values.
                                    SetConfigToAllForms(bs_tx_stream_config_form_, per_port_config.TxStream);
                                    port_count++;
                                }
                                
                                if (scnt_summary_form_ != null &&
                                    ((Form)scnt_summary_form_).IsDisposed == false)
                                {
                                    scnt_summary_form_.ResumeUpdate();
                                }

                                ApplyTxStreamConfig(e.ports, true, true);
                            }
                            break;

                        // Event 3 only stores the multi-port traffic flow settings. Nothing is
                        // applied to the device and no window is refreshed.
                        case 3:
                            {
                                // as yields null for a payload of another type, so such an event
                                // is dropped instead of throwing.
                                Configuration.BSTrafficFlowConfig bs_traffic_flow_config = e.data as Configuration.BSTrafficFlowConfig;
                                if (bs_traffic_flow_config == null)
                                {
                                    break;
                                }

                                // A clone is stored so later edits in the form do not reach the
                                // global configuration directly.
                                config.global_config.bs_traffic_flow_config = ((Configuration.BSTrafficFlowConfig)bs_traffic_flow_config).Clone();
                            }
                            break;

                        // Event 4 stores one overview setting per selected port, paired by
                        // position. Nothing is cloned, shown or applied.
                        case 4:
                            {
                                Configuration.TrafficFlowPortOverViewConfig[] overview_config = (Configuration.TrafficFlowPortOverViewConfig[])e.datas;
                                if (overview_config == null ||
                                    overview_config.Length == 0 ||
                                    e.ports == null ||
                                    e.ports.Length == 0 ||
                                    e.ports.Length != overview_config.Length)
                                {
                                    break;
                                }

                                // The index advances inside the assignment below, so the first
                                // handled port takes overview_config[0] and the second takes
                                // overview_config[1].
                                int port_count = 0;
                                foreach (var port in e.ports)
                                {
                                    Port _port = GetPort(port.cid, port.bid, port.pid);
                                    if (_port == null)
                                    {
                                        break;
                                    }

                                    Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(_port.cid, _port.bid, _port.pid);
                                    if (per_port_config == null)
                                    {
                                        break;
                                    }
                                    // The port's overview is replaced by the array entry at the
                                    // same position, and the index advances with each handled
                                    // port.
                                    per_port_config.PortOverView = overview_config[port_count++];
                                }
                            }
                            break;
                        // Event 6 stores the multi-port stream settings, including tx_mode. The
                        // start, stop, pause and resume branches of several windows read tx_mode
                        // to choose the global or the local path.
                        case 6:
                            {
                                Configuration.BSTxStreamConfig bs_tx_stream_config = e.data as Configuration.BSTxStreamConfig;
                                if (bs_tx_stream_config == null)
                                {
                                    break;
                                }

                                config.global_config.bs_tx_stream_config = ((Configuration.BSTxStreamConfig)bs_tx_stream_config).Clone();
                            }
                            break;
                        // Event 5 stores, shows and applies stream counter settings, one port at a
                        // time inside the loop.
                        case 5:
                            {

                                // Each stream counter configuration carries its own port address,
                                // so the array order does not have to follow e.ports.
                                Configuration.SCntConfig[] scnt_config = e.datas as Configuration.SCntConfig[];
                                // scnt_config comes from an as-cast of e.datas. Each element is
                                // handled on its own, and an element whose port is unknown or has
                                // no settings is skipped.
                                foreach (var _config in scnt_config)
                                {
                                    Port port = GetPort(_config.cid, _config.bid, _config.pid);
                                    if (port == null)
                                    {
                                        continue;
                                    }
                                    Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                    if (per_port_config == null)
                                    {
                                        continue;
                                    }

                                    // The stored clone, the receive map and the apply all come
                                    // from the same entry, so the device and the configuration
                                    // agree.
                                    per_port_config.SCnt = _config.Clone();

                                    // Windows get the entry itself with a null source, so the
                                    // sending window is refreshed as well.
                                    SetConfigToAllForms(null, _config);
                                    // The receive counter map is pushed to the device before the
                                    // stream counter configuration is applied.
                                    BrineTia.HandleReport_Scnt.ScntMap[] map = per_port_config.SCnt.ToNSConfig();
                                    nu_device_.SetRxCntMap(port.cid, port.bid, port.pid, map);
                                    // The apply is called once per entry inside the loop, not once
                                    // for the batch.
                                    ApplySCntConfig(port.cid, port.bid, port.pid);
                                }
                            }
                            break;
                        // Event 1 is the multi-port form of the single-port ARP fill. Each
                        // selected port gets its addresses from the multi-port stream window.
                        case 1:
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                foreach (var port in e.ports)
                                {
                                    Port _port = GetPort(port.cid, port.bid, port.pid);
                                    if (_port == null)
                                    {
                                        // A port that has left chassis_ ends the loop, so the
                                        // ports after it keep their ARP settings.
                                        break;
                                    }

                                    Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(_port.cid, _port.bid, _port.pid);
                                    if (per_port_config == null)
                                    {
                                        break;
                                    }

                                    // Addresses are taken from the multi-port stream form for each
                                    // port, and every entry is enabled, as in the single-port
                                    // path.
                                    List<byte[]> sa_list = bs_tx_stream_config_form_.GetSAList(port.cid, port.bid, port.pid);
                                    List<byte[]> sipv4_list = bs_tx_stream_config_form_.GetSIPv4List(port.cid, port.bid, port.pid);
                                    List<byte[]> sipv6_list = bs_tx_stream_config_form_.GetSIPv6List(port.cid, port.bid, port.pid);

                                    List<bool> enable_list = new List<bool>();
                                    enable_list.AddRange(new bool[sa_list.Count]);
                                    for (int i = 0; i < enable_list.Count; i++)
                                    {
                                        enable_list[i] = true;
                                    }

                                    per_port_config.ARP.SetEnableList(enable_list);
                                    per_port_config.ARP.SetSAList(sa_list);
                                    per_port_config.ARP.SetSIPv4List(sipv4_list);
                                    per_port_config.ARP.SetSIPv6List(sipv6_list);

                                    SetConfigToAllForms(null, per_port_config.ARP);
                                    // ARP is applied port by port as each one is stored. The
                                    // default branch of the multi-port ARP window instead applies
                                    // once for the whole selection.
                                    ApplyARPConfig(port.cid, port.bid, port.pid);
                                }
                            }
                            break;
                        // Event 2 opens the multi-port DUT MAC dialog for the selection. The
                        // lookup starts later, when that dialog raises BSGetDutMacForm event 0.
                        case 2:
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                ShowDialog_BSGetDutMac(e.ports);
                            }
                            break;

                        //  MultiPortTxForm中的start发包功能
                        case 8:
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                // 支持 Global Tx 和 Local Tx 两种模式
                                if (config.global_config.bs_tx_stream_config.tx_mode == Configuration.BSTxStreamConfig.TxMode.Global)
                                {
                                    // The mode comes from the settings stored by event 6. A
                                    // tx_mode that is neither Global nor Local starts nothing, and
                                    // no message is shown.
                                    GlobalStartTx(e.ports);
                                }
                                else if (config.global_config.bs_tx_stream_config.tx_mode == Configuration.BSTxStreamConfig.TxMode.Local)
                                {
                                    LocalStartTx(e.ports);
                                }
                            }
                            break;

                        //  MultiPortTxForm中的Stop发包功能
                        case 9:
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                // 支持 Global Tx 和 Local Tx 两种模式
                                if (config.global_config.bs_tx_stream_config.tx_mode == Configuration.BSTxStreamConfig.TxMode.Global)
                                {
                                    // Stop makes the same mode choice as start. A selection
                                    // started in one mode is stopped through the same path as long
                                    // as tx_mode has not changed in between.
                                    GlobalStopTx(e.ports);
                                }
                                else if (config.global_config.bs_tx_stream_config.tx_mode == Configuration.BSTxStreamConfig.TxMode.Local)
                                {
                                    LocalStopTx(e.ports);
                                }
                            }
                            break;
                    }
                    break;

                // Events from the multi-port media type window.
                case "BSMediaTypeConfigForm":
                    switch (e.type)
                    {
                        case 0: // 全部使用默认值
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                String s = CommonUse.Language.LanguageManage.L("Message");
                                if (MessageBoxForm.Show(CommonUse.Language.LanguageManage.L("Do you want to load default configuration?"), s,
                                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.None)
                                    != System.Windows.Forms.DialogResult.Yes)
                                {
                                    break;
                                }

                                // Ports that are unknown or have no settings are skipped. The
                                // others are reset one by one.
                                foreach (var port in e.ports)
                                {
                                    Port _port = GetPort(port.cid, port.bid, port.pid);
                                    if (_port == null)
                                    {
                                        continue;
                                    }

                                    Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(_port.cid, _port.bid, _port.pid);
                                    if (per_port_config == null)
                                    {
                                        continue;
                                    }

                                    // Read with the selection's triple. The media defaults below
                                    // depend on this property.
                                    BrineTia.PortProperty property = nu_device_.GetProperty(port.cid, port.bid, port.pid);

                                    // Media defaults depend on the port property, so each port is
                                    // reset against its own hardware.
                                    per_port_config.MediaType.SetToDefault(property);
                                    per_port_config.MediaType.dirty = false;
                                    SetConfigToAllForms(null, per_port_config.MediaType);
                                }

                                // Media settings are applied to the device only once, after all
                                // ports are reset.
                                ApplyMediaType(e.ports);
                            }
                            break;
                        // Event 1 loads media settings, one per selected port by position, stores
                        // clones and applies them. No window is refreshed here.
                        case 1:
                            {
                                Configuration.MediaTypeConfig[] med_cfg = e.datas as Configuration.MediaTypeConfig[];
                                if (med_cfg == null ||
                                    med_cfg.Length == 0 ||
                                    e.ports == null ||
                                    e.ports.Length == 0 ||
                                    e.ports.Length != med_cfg.Length)
                                {
                                    break;
                                }

                                // index advances only for ports that are stored, pairing each
                                // stored port with the media configuration at its position.
                                int index = 0;
                                foreach (var port in e.ports)
                                {
                                    Port _port = GetPort(port.cid, port.bid, port.pid);
                                    if (_port == null)
                                    {
                                        continue;
                                    }

                                    Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(_port.cid, _port.bid, _port.pid);
                                    if (per_port_config == null)
                                    {
                                        continue;
                                    }

                                    per_port_config.MediaType = med_cfg[index].Clone();
                                    index++;
                                }
                                // The apply covers the whole selection, including ports the loop
                                // skipped.
                                ApplyMediaType(e.ports);
                            }
                            break;
                    }
                    break;

                // Events from the multi-port port settings window.
                case "BSPortConfigForm":
                    switch (e.type)
                    {
                        case 0:
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                String s = CommonUse.Language.LanguageManage.L("Message");
                                if (MessageBoxForm.Show(CommonUse.Language.LanguageManage.L("Do you want to load default configuration?"), s,
                                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.None)
                                    != System.Windows.Forms.DialogResult.Yes)
                                {
                                    break;
                                }

                                foreach (var port in e.ports)
                                {
                                    Port _port = GetPort(port.cid, port.bid, port.pid);
                                    if (_port == null)
                                    {
                                        continue;
                                    }

                                    Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(_port.cid, _port.bid, _port.pid);
                                    if (per_port_config == null)
                                    {
                                        continue;
                                    }

                                    // Rate and property come from the device, so each port's
                                    // defaults fit its own hardware.
                                    UInt32 max_line_rate = nu_device_.GetMaxLineRate(port.cid, port.bid, port.pid);
                                    // The default is built on a clone, so the old port
                                    // configuration stays available for the comparison that
                                    // follows.
                                    Configuration.PortConfig port_config = per_port_config.PortConfig.Clone();
                                    BrineTia.PortProperty property = nu_device_.GetProperty(port.cid, port.bid, port.pid);

                                    port_config.SetToDefault(max_line_rate, property);
                                    // Comparing the new and the old configuration decides whether
                                    // the stream must be applied again. The comparison must run
                                    // before the stored configuration is replaced.
                                    _port.NeedToReApplyTxStream = per_port_config.CheckNeedToReApplyTxStream(port_config, property);
                                    per_port_config.PortConfig = port_config;

                                    // The newly stored object starts clean, because it holds
                                    // exactly the defaults just built.
                                    per_port_config.PortConfig.dirty = false;
                                    // Port settings feed the stream counter configuration, so it
                                    // is refreshed each time the port configuration changes.
                                    per_port_config.PortConfig.TansferToScntConfig(ref per_port_config.SCnt);
                                    // Windows are refreshed from the new stored settings with a
                                    // null source, so the sender is refreshed too.
                                    SetConfigToAllForms(null, per_port_config.PortConfig);
                                }
                                // The second argument asks the apply step to take the re-apply
                                // flags set above into account.
                                ApplyPortConfig(e.ports, true);
                            }
                            break;

                        // Load File 功能
                        case 1:
                            {
                                Configuration.PortConfig[] port_config = e.datas as Configuration.PortConfig[];
                                if (port_config == null ||
                                    port_config.Length == 0 ||
                                    e.ports == null ||
                                    e.ports.Length == 0 ||
                                    e.ports.Length != port_config.Length)
                                {
                                    break;
                                }

                                int port_count = 0;

                                foreach (var port in e.ports)
                                {
                                    Port _port = GetPort(port.cid, port.bid, port.pid);
                                    if (_port == null)
                                    {
                                        continue;
                                    }

                                    Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(_port.cid, _port.bid, _port.pid);
                                    if (per_port_config == null)
                                    {
                                        continue;
                                    }

                                    BrineTia.PortProperty property = nu_device_.GetProperty(port.cid, port.bid, port.pid);
                                    // Each file entry is cloned before it is stored so the
                                    // caller's array stays separate from the saved configuration.
                                    Configuration.PortConfig port_config_clone = port_config[port_count].Clone();
                                    // As in the default branch, whether the stream must be applied
                                    // again is decided against the old settings before they are
                                    // replaced.
                                    _port.NeedToReApplyTxStream = per_port_config.CheckNeedToReApplyTxStream(port_config_clone, property);
                                    per_port_config.PortConfig = port_config_clone;
                                    per_port_config.PortConfig.TansferToScntConfig(ref per_port_config.SCnt);
                                    // Passing the sender keeps the form that loaded the file from
                                    // being refreshed with its own values.
                                    SetConfigToAllForms(sender, per_port_config.PortConfig);
                                    port_count++;
                                }

                                // The apply runs once for the whole selection after the loop, with
                                // the same flag as the default branch.
                                ApplyPortConfig(e.ports, true);
                            }
                            break;
                    }
                    break;

                // Events from the capture settings windows, both per-port and multi-port.
                case "BSCaptureConfigForm":
                    switch (e.type)
                    {
                        case 0:
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                // Capture defaults cannot be loaded while any selected port is
                                // capturing; the user is told why and nothing changes.
                                if (SomePortsAreInCapState(e.ports) == true)
                                {
                                    String s = CommonUse.Language.LanguageManage.L("Message");
                                    MessageBoxForm.Show(CommonUse.Language.LanguageManage.L("Can't load default configuration while capturing buffer."), s,
                                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None);
                                    break;
                                }


                                String s1 = CommonUse.Language.LanguageManage.L("Message");
                                if (MessageBoxForm.Show(CommonUse.Language.LanguageManage.L("Do you want to load default configuration?"), s1,
                                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.None)
                                    != System.Windows.Forms.DialogResult.Yes)
                                {
                                    break;
                                }

                                foreach (var port in e.ports)
                                {
                                    Port _port = GetPort(port.cid, port.bid, port.pid);
                                    if (_port == null)
                                    {
                                        continue;
                                    }

                                    Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(_port.cid, _port.bid, _port.pid);
                                    if (per_port_config == null)
                                    {
                                        continue;
                                    }

                                    BrineTia.PortProperty property = nu_device_.GetProperty(port.cid, port.bid, port.pid);
                                    per_port_config.Capture.SetToDefault(property);
                                    per_port_config.Capture.dirty = false;
                                    // Capture defaults are stored and shown, but this branch sends
                                    // nothing to the device.
                                    SetConfigToAllForms(null, per_port_config.Capture);
                                }
                            }
                            break;
                        case 1: // Open Per Port Capture Config Dialog
                            {
                                // Opens the capture settings for the single port named by the
                                // triple in e.
                                ShowDialog_CaptureConfig(e.cid, e.bid, e.pid);
                            }
                            break;
                        case 2: // Open BS Capture Config Dialog
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                // The multi-port variant takes the selection and a true flag. The
                                // per-port variant above takes only the triple.
                                ShowDialog_CaptureConfig(e.ports, true);
                            }
                            break;
                        case 3: // Load CaptureBufferConfig File From BSCaptureBufferForm
                            {
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null)
                                {
                                    break;
                                }

                                Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                if (per_port_config == null)
                                {
                                    break;
                                }

                                Configuration.CaptureConfig capture_config = (Configuration.CaptureConfig)e.data;
                                // The capture configuration loaded from file is stored as a clone,
                                // without applying it to the device or refreshing forms.
                                per_port_config.Capture = capture_config.Clone();
                            }
                            break;
                    }
                    break;

                // Requests from one port's ARP dialog for default address lists. Each reply goes
                // to port.arp_cfg_dlg, and no stored ARP setting changes.
                case "ArpConfigForm":
                    switch (e.type)
                    {
                        case 0: // 产生 SAMacList 默认值
                            {
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null)
                                {
                                    break;
                                }

                                Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                if (per_port_config == null)
                                {
                                    break;
                                }

                                List<byte[]> sa_list = new List<byte[]>();
                                // Source addresses come from the open stream form when it is live,
                                // because it can hold unsaved edits. Otherwise they come from the
                                // stored stream configuration.
                                if (port.tx_stream_config_form_ != null &&
                                    ((Form)port.tx_stream_config_form_).IsDisposed == false)
                                {
                                    sa_list = port.tx_stream_config_form_.GetSAList();
                                }
                                else
                                {
                                    sa_list = per_port_config.TxStream.GetSAList();
                                }
                                // Only the dialog receives the list. The stored ARP configuration
                                // is not changed here.
                                port.arp_cfg_dlg.SetSAList(sa_list);
                            }
                            break;
                        case 1: // 产生 SIPv4List 默认值
                            {
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null)
                                {
                                    break;
                                }

                                Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                if (per_port_config == null)
                                {
                                    break;
                                }

                                List<byte[]> sipv4_list = new List<byte[]>();
                                // Same source rule as for source addresses: the live stream form
                                // first, otherwise the stored configuration.
                                if (port.tx_stream_config_form_ != null &&
                                    ((Form)port.tx_stream_config_form_).IsDisposed == false)
                                {
                                    sipv4_list = port.tx_stream_config_form_.GetSIPv4List();
                                }
                                else
                                {
                                    sipv4_list = per_port_config.TxStream.GetSIPv4List();
                                }
                                // The dialog receives the IPv4 list directly, and the stored
                                // settings are left as they are.
                                port.arp_cfg_dlg.SetSIPv4List(sipv4_list);
                            }
                            break;
                        case 2: // 产生 SIPv6List 默认值
                            {
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null)
                                {
                                    break;
                                }

                                Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                if (per_port_config == null)
                                {
                                    break;
                                }

                                List<byte[]> sipv6_list = new List<byte[]>();
                                // Same source rule for IPv6 addresses: the live stream form first,
                                // otherwise the stored configuration.
                                if (port.tx_stream_config_form_ != null &&
                                    ((Form)port.tx_stream_config_form_).IsDisposed == false)
                                {
                                    sipv6_list = port.tx_stream_config_form_.GetSIPv6List();
                                }
                                else
                                {
                                    sipv6_list = per_port_config.TxStream.GetSIPv6List();
                                }
                                // The IPv6 list likewise goes only to the dialog.
                                port.arp_cfg_dlg.SetSIPv6List(sipv6_list);
                            }
                            break;
                    }
                    break;

                // Events from the multi-port ARP window.
                case "BSArpConfigForm":
                    switch (e.type)
                    {
                        case 0: // 全部使用默认值
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                String s = CommonUse.Language.LanguageManage.L("Message");
                                if (MessageBoxForm.Show(CommonUse.Language.LanguageManage.L("Do you want to load default configuration?"), s,
                                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.None)
                                    != System.Windows.Forms.DialogResult.Yes)
                                {
                                    break;
                                }

                                foreach (var port in e.ports)
                                {
                                    Port _port = GetPort(port.cid, port.bid, port.pid);
                                    if (_port == null)
                                    {
                                        // A port that has left chassis_ ends the loop, so later
                                        // ports are neither reset nor shown. The apply below still
                                        // covers the whole selection.
                                        break;
                                    }

                                    // Looked up with the selection's triple, which names the same
                                    // port as _port.
                                    Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                    if (per_port_config == null)
                                    {
                                        break;
                                    }

                                    BrineTia.PortProperty property = nu_device_.GetProperty(port.cid, port.bid, port.pid);

                                    // ARP defaults depend on the port property.
                                    per_port_config.ARP.SetToDefault(property);
                                    per_port_config.ARP.dirty = false;
                                    SetConfigToAllForms(null, per_port_config.ARP);
                                }
                                // ARP configuration is sent to the device once for all ports,
                                // after the loop.
                                ApplyARPConfig(e.ports);
                            }
                            break;
                        // Event 1 answers the multi-port ARP window with the source addresses of
                        // each selected port. Nothing is sent to the device.
                        case 1: // SA
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                foreach (var port in e.ports)
                                {
                                    Port _port = GetPort(port.cid, port.bid, port.pid);
                                    if (_port == null)
                                    {
                                        break;
                                    }

                                    Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(_port.cid, _port.bid, _port.pid);
                                    if (per_port_config == null)
                                    {
                                        break;
                                    }

                                    List<byte[]> sa_list = new List<byte[]>();
                                    // The live multi-port stream form is preferred, because it may
                                    // hold unsaved address edits.
                                    if (bs_tx_stream_config_form_ != null &&
                                        ((Form)bs_tx_stream_config_form_).IsDisposed == false)
                                    {
                                        sa_list = bs_tx_stream_config_form_.GetSAList(port.cid, port.bid, port.pid);
                                    }
                                    else
                                    {
                                        sa_list = per_port_config.TxStream.GetSAList();
                                    }
                                    // The reply carries the triple, so the multi-port ARP window
                                    // fills that port's row.
                                    bs_arp_config_form_.SetSAList(port.cid, port.bid, port.pid, sa_list);
                                }
                            }
                            break;
                        // Event 2 does the same for IPv4 source addresses, with the same choice
                        // between the live window and the stored stream.
                        case 2: // IPv4
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                foreach (var port in e.ports)
                                {
                                    Port _port = GetPort(port.cid, port.bid, port.pid);
                                    if (_port == null)
                                    {
                                        break;
                                    }

                                    Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(_port.cid, _port.bid, _port.pid);
                                    if (per_port_config == null)
                                    {
                                        break;
                                    }

                                    List<byte[]> sipv4_list = new List<byte[]>();
                                    if (bs_tx_stream_config_form_ != null &&
                                        ((Form)bs_tx_stream_config_form_).IsDisposed == false)
                                    {
                                        sipv4_list = bs_tx_stream_config_form_.GetSIPv4List(port.cid, port.bid, port.pid);
                                    }
                                    else
                                    {
                                        sipv4_list = per_port_config.TxStream.GetSIPv4List();
                                    }
                                    bs_arp_config_form_.SetSIPv4List(port.cid, port.bid, port.pid, sipv4_list);
                                }
                            }
                            break;
                        // Event 3 does the same for IPv6 source addresses.
                        case 3: // IPv6
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                foreach (var port in e.ports)
                                {
                                    Port _port = GetPort(port.cid, port.bid, port.pid);
                                    if (_port == null)
                                    {
                                        break;
                                    }

                                    Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(_port.cid, _port.bid, _port.pid);
                                    if (per_port_config == null)
                                    {
                                        break;
                                    }

                                    List<byte[]> sipv6_list = new List<byte[]>();
                                    if (bs_tx_stream_config_form_ != null &&
                                        ((Form)bs_tx_stream_config_form_).IsDisposed == false)
                                    {
                                        sipv6_list = bs_tx_stream_config_form_.GetSIPv6List(port.cid, port.bid, port.pid);
                                    }
                                    else
                                    {
                                        sipv6_list = per_port_config.TxStream.GetSIPv6List();
                                    }
                                    bs_arp_config_form_.SetSIPv6List(port.cid, port.bid, port.pid, sipv6_list);
                                }
                            }
                            break;
                        case 4: // Load File
                            {
                                // The ARP configurations come one per selected port, paired by
                                // position.
                                Configuration.ArpConfig[] arp_config = e.datas as Configuration.ArpConfig[];
                                if (arp_config == null ||
                                    arp_config.Length == 0 ||
                                    e.ports == null ||
                                    e.ports.Length == 0 ||
                                    e.ports.Length != arp_config.Length)
                                {
                                    break;
                                }

                                int port_count = 0;
                                foreach (var port in e.ports)
                                {
                                    Port _port = GetPort(port.cid, port.bid, port.pid);
                                    if (_port == null)
                                    {
                                        break;
                                    }

                                    Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(_port.cid, _port.bid, _port.pid);
                                    if (per_port_config == null)
                                    {
                                        break;
                                    }

                                    // The clone is stored before the index advances, so the
                                    // configuration at position n goes to the nth handled port.
                                    per_port_config.ARP = arp_config[port_count].Clone();
                                    port_count++;
                                    // bs_arp_config_form_ is left out of the refresh because it
                                    // holds the loaded values.
                                    SetConfigToAllForms(bs_arp_config_form_, per_port_config.ARP);
                                }
                                // ARP is applied once for the whole selection after the loop.
                                ApplyARPConfig(e.ports);
                            }
                            break;
                    }
                    break;

                // Events from the multi-port stream counter window.
                case "BSStreamCounterConfigForm":
                    switch (e.type)
                    {
                        case 0:
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                String s = CommonUse.Language.LanguageManage.L("Message");
                                if (MessageBoxForm.Show(CommonUse.Language.LanguageManage.L("Do you want to load default configuration?"), s,
                                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.None)
                                    != System.Windows.Forms.DialogResult.Yes)
                                {
                                    break;
                                }

                                if (scnt_summary_form_ != null &&
                                    ((Form)scnt_summary_form_).IsDisposed == false)
                                {
                                    scnt_summary_form_.SuspendUpdate();
                                }

                                foreach (var port in e.ports)
                                {
                                    Port _port = GetPort(port.cid, port.bid, port.pid);
                                    if (_port == null)
                                    {
                                        continue;
                                    }

                                    Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(_port.cid, _port.bid, _port.pid);
                                    if (per_port_config == null)
                                    {
                                        continue;
                                    }

                                    BrineTia.PortProperty property = nu_device_.GetProperty(port.cid, port.bid, port.pid);

                                    // The defaults depend on the port property read just above.
                                    per_port_config.SCnt.SetToDefault(property);
                                    per_port_config.SCnt.dirty = false;
                                    // Resetting the stream counter also resets the device receive
                                    // counter map, which is derived from the new configuration.
                                    BrineTia.HandleReport_Scnt.ScntMap[] map = per_port_config.SCnt.ToNSConfig();
                                    nu_device_.SetRxCntMap(port.cid, port.bid, port.pid, map);

                                    // Windows are refreshed after the receive map has been set on
                                    // the device.
                                    SetConfigToAllForms(null, per_port_config.SCnt);
                                }

                                if (scnt_summary_form_ != null &&
                                    ((Form)scnt_summary_form_).IsDisposed == false)
                                {
                                    scnt_summary_form_.ResumeUpdate();
                                }
                                // The stream counter settings are applied once for the whole
                                // selection, after the summary window resumes.
                                ApplySCntConfig(e.ports);
                            }
                            break;
                        // Event 1 opens the stream counter setup for the single port in e.
                        case 1:
                            {
                                ShowDialog_SCntSetup(e.cid, e.bid, e.pid);
                            }
                            break;
                        // Event 2 opens it for the whole selection, with the same true flag as the
                        // other multi-port dialogs.
                        case 2:
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                ShowDialog_SCntSetup(e.ports, true);
                            }
                            break;
                        case 4:
                            {
                                // Event 4 stores, shows and applies stream counter settings for
                                // one port.
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null)
                                {
                                    break;
                                }

                                Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                if (per_port_config == null)
                                {
                                    break;
                                }

                                // Direct cast: a payload of another type throws here.
                                Configuration.SCntConfig scnt_config = (Configuration.SCntConfig)e.data;
                                per_port_config.SCnt = scnt_config.Clone();
                                // bs_scnt_config_form_ is left out of the refresh because it sent
                                // the values.
                                SetConfigToAllForms(bs_scnt_config_form_, scnt_config);
                                // The map is derived from the stored clone and pushed to the
                                // device before the stream counter configuration is applied.
                                BrineTia.HandleReport_Scnt.ScntMap[] map = per_port_config.SCnt.ToNSConfig();
                                nu_device_.SetRxCntMap(port.cid, port.bid, port.pid, map);
                                ApplySCntConfig(e.cid, e.bid, e.pid);
                            }
                            break;
                        case 3:
                            {
                                // The window built by CreateForm_ScntSummary is what gets posted
                                // to the host.
                                Form form = CreateForm_ScntSummary();
                                // Event 8 hands the new summary form to the host UI so it can be
                                // shown.
                                CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, 8, form);
                            }
                            break;
                    }
                    break;
                // Events from the multi-port loopback window.
                case "BSLoopbackConfigForm":
                    switch (e.type)
                    {
                        case 0:
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                String s = CommonUse.Language.LanguageManage.L("Message");
                                if (MessageBoxForm.Show(CommonUse.Language.LanguageManage.L("Do you want to load default configuration?"), s,
                                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.None)
                                    != System.Windows.Forms.DialogResult.Yes)
                                {
                                    break;
                                }

                                foreach (var port in e.ports)
                                {
                                    Port _port = GetPort(port.cid, port.bid, port.pid);
                                    if (_port == null)
                                    {
                                        continue;
                                    }

                                    Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(_port.cid, _port.bid, _port.pid);
                                    if (per_port_config == null)
                                    {
                                        continue;
                                    }

                                    BrineTia.PortProperty property = nu_device_.GetProperty(port.cid, port.bid, port.pid);

                                    // Loopback defaults need no port property, so the property
                                    // read here is not used to build them.
                                    per_port_config.Loopback.SetToDefault();
                                    per_port_config.Loopback.dirty = false;
                                    SetConfigToAllForms(null, per_port_config.Loopback);
                                }
                                // Loopback is applied once for the whole selection, after every
                                // port has been reset.
                                ApplyLoopbackConfig(e.ports);
                            }
                            break;
                        case 1:
                            {
                                // The loopback configurations come one per selected port, paired
                                // by position.
                                Configuration.LoopbackConfig[] loopback_config = e.datas as Configuration.LoopbackConfig[];
                                if (loopback_config == null ||
                                    loopback_config.Length == 0 ||
                                    e.ports == null ||
                                    e.ports.Length == 0 ||
                                    e.ports.Length != loopback_config.Length)
                                {
                                    break;
                                }

                                int port_count = 0;

                                foreach (var port in e.ports)
                                {
                                    Port _port = GetPort(port.cid, port.bid, port.pid);
                                    if (_port == null)
                                    {
                                        break;
                                    }

                                    Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(_port.cid, _port.bid, _port.pid);
                                    if (per_port_config == null)
                                    {
                                        break;
                                    }

                                    per_port_config.Loopback = loopback_config[port_count].Clone();
                                    // Here the sender itself is left out of the refresh, not a
                                    // named window field.
                                    SetConfigToAllForms(sender, per_port_config.Loopback);
                                    port_count++;
                                }
                                ApplyLoopbackConfig(e.ports);
                            }
                            break;
                    }
                    break;

                // Events from the group id window.
                case "GroupIDSetupForm":
                    switch (e.type)
                    {
                        case 0:
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                String s = CommonUse.Language.LanguageManage.L("Message");
                                if (MessageBoxForm.Show(CommonUse.Language.LanguageManage.L("Do you want to load default configuration?"), s,
                                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.None)
                                    != System.Windows.Forms.DialogResult.Yes)
                                {
                                    break;
                                }

                                foreach (var port in e.ports)
                                {
                                    Port _port = GetPort(port.cid, port.bid, port.pid);
                                    if (_port == null)
                                    {
                                        continue;
                                    }

                                    Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(_port.cid, _port.bid, _port.pid);
                                    if (per_port_config == null)
                                    {
                                        continue;
                                    }

                                    // Group defaults are stored and shown, but this branch sends
                                    // nothing to the device.
                                    per_port_config.Group.SetToDefault();
                                    per_port_config.Group.dirty = false;
                                    SetConfigToAllForms(null, per_port_config.Group);
                                }
                            }
                            break;
                        case 1:
                            {
                                // Event 1 stores one port's group settings from the dialog.
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null)
                                {
                                    break;
                                }

                                Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                if (per_port_config == null)
                                {
                                    break;
                                }

                                // 加入GroupID設定
                                Configuration.GroupIDConfig groupid_config = (Configuration.GroupIDConfig)e.data;
                                per_port_config.Group = groupid_config.Clone();
                                per_port_config.Group.dirty = false;
                                // groupid_setup_form_ is left out of the refresh. The dirty flag
                                // of the stored clone has already been cleared.
                                SetConfigToAllForms(groupid_setup_form_, per_port_config.Group);
                            }
                            break;
                    }
                    break;

                // Events from the clock test window. Save and load work on one port, while clear,
                // setting and stop take the selection.
                case "ClockTestForm":
                    switch (e.type)
                    {
                        case 4: // 保存 Clock Test Report 文件
                            SaveClockTestReport(e.cid, e.bid, e.pid);
                            break;
                        case 3:// 讀取 Clock Test Report 文件
                            LoadClockTestReport(e.cid, e.bid, e.pid);
                            break;
                        case 2: // Clock Test Clear
                            // The result of ClearClockTest is not checked here. In the setting
                            // branch, a failed clear ends the event.
                            ClearClockTest(e.ports);
                            break;
                        case 0: // Clock Test Setting
                            {
                                Configuration.DutClockTestConfig[] config = e.datas as Configuration.DutClockTestConfig[];
                                // When a clock test task exists it must be cleared first. If
                                // clearing fails the new settings are not stored and the test does
                                // not restart.
                                if (config == null ||
                                    config.Length == 0 ||
                                    e.ports == null ||
                                    e.ports.Length == 0 ||
                                    e.ports.Length != config.Length ||
                                    (clock_test_task != null && ClearClockTest(e.ports) == false))
                                {
                                    break;
                                }

                                int port_count = 0;
                                // Settings are paired with ports by position. A port that has left
                                // chassis_ ends the loop, while the test below still starts for
                                // the whole selection.
                                foreach (var port in e.ports)
                                {
                                    Port _port = GetPort(port.cid, port.bid, port.pid);
                                    if (_port == null)
                                    {
                                        break;
                                    }

                                    // this.config is needed here because the local array named
                                    // config hides the field.
                                    Configuration.PerPortConfig per_port_config = this.config.GetPerPortConfig(_port.cid, _port.bid, _port.pid);
                                    if (per_port_config == null)
                                    {
                                        break;
                                    }

                                    // The per-port clock test settings come from the array entry
                                    // at the same position as the port.
                                    per_port_config.DutClockTest = config[port_count++].Clone();
                                }

                                // The clock test starts only after every matched port has its
                                // settings stored.
                                StartClockTest(e.ports);
                            }
                            break;
                        case 1: // Clock Test Stop
                            // Stop is handed the selection as received.
                            StopClockTest(e.ports);
                            break;
                    }
                    break;

                // Events from the clock test task pool. The first three update the open clock test
                // dialog.
                case "ClockTestTaskPool":
                    switch (e.type)
                    {
                        case 0: // Start
                            // Task pool events can arrive after the clock test dialog has closed,
                            // so a missing or disposed dialog is ignored.
                            if (clock_test_dlg == null ||
                                clock_test_dlg.IsDisposed == true)
                            {
                                break;
                            }
                            clock_test_dlg.SetTestState(e.cid, e.bid, e.pid, TaskForm.ClockTestForm.TestState.Start);
                            break;
                        case 1: // Cancel
                            if (clock_test_dlg == null ||
                                clock_test_dlg.IsDisposed == true)
                            {
                                break;
                            }
                            clock_test_dlg.SetTestState(e.cid, e.bid, e.pid, TaskForm.ClockTestForm.TestState.Stop);
                            break;
                        case 2: // Report
                            // report is cast before the dialog check, so a payload of another type
                            // throws even when no dialog is open.
                            ClockTestTask.Report report = (ClockTestTask.Report)e.data;
                            if (clock_test_dlg == null ||
                                clock_test_dlg.IsDisposed == true)
                            {
                                break;
                            }
                            clock_test_dlg.SetReport(e.cid, e.bid, e.pid, report);
                            break;
                        case 3: // 測試過程中更換 Media type，停止測試
                            // port is declared without braces, so its scope is the whole inner
                            // switch, and no other case in this switch can declare a local named
                            // port.
                            Port port = GetPort(e.cid, e.bid, e.pid);
                            if (port == null)
                            {
                                break;
                            }
                            // The port name goes into the {0} slot, ahead of the translated
                            // message.
                            String text = String.Format("{0} " + CommonUse.Language.LanguageManage.L("Change media type fail when running Clock Measurement. This Measurment will stop."), CommonUse.Language.LanguageManage.L(port.PortName));
                            // s is only the caption of the box.
                            String s = CommonUse.Language.LanguageManage.L("Message");
                            MessageBoxForm.Show(text, s, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None);
                            break;
                        // Terminal event of a clock test run; nothing is done for it here.
                        case 4: // Clock Test 做的事情全部做完最後一定要收到的事件

                            break;
                    }
                    break;

                // Events from the IPv4 ping window. Every branch except clear takes settings in
                // e.datas, one per selected port by position.
                case "PingIPv4Form":
                    switch (e.type)
                    {
                        // Event 0 stores ping settings and sets up automatic ARP replies for each
                        // port. It does not start the ping.
                        case 0:
                            {
                                Configuration.PingIPv4Config[] config = e.datas as Configuration.PingIPv4Config[];
                                if (config == null ||
                                    config.Length == 0 ||
                                    e.ports == null ||
                                    e.ports.Length == 0 ||
                                    e.ports.Length != config.Length)
                                {
                                    break;
                                }

                                int port_count = 0;
                                foreach (var port in e.ports)
                                {
                                    Port _port = GetPort(port.cid, port.bid, port.pid);
                                    if (_port == null)
                                    {
                                        break;
                                    }

                                    Configuration.PerPortConfig per_port_config = this.config.GetPerPortConfig(_port.cid, _port.bid, _port.pid);
                                    if (per_port_config == null)
                                    {
                                        break;
                                    }

                                    // port_count++ yields the old value, so the first handled port
                                    // takes config[0] and the second takes config[1].
                                    per_port_config.PingIpv4 = config[port_count++].Clone();

                                    // 2012/01/12 更改Ping Ipv4中的ARP layer 从Global ARP 页面读取
                                    BrineTia.RMModule_STARTAUTOARPREPLY_NEW_T ns_config = per_port_config.ARP.ToNSConfig();
                                    // The loop port's address is passed here, so every
                                    // iteration addresses its own port.
                                    nu_device_.SetAutoARP(_port.cid, _port.bid, _port.pid, ns_config);
                                    // ping_ipv4_form_ is left out of the ARP refresh.
                                    SetConfigToAllForms(ping_ipv4_form_, per_port_config.ARP);                            
                                }
                            }
                            break;
                        // Event 1 stores the same settings again and starts the ping. Automatic
                        // ARP is not set up here.
                        case 1:
                            {
                                Configuration.PingIPv4Config[] config = e.datas as Configuration.PingIPv4Config[];
                                if (config == null ||
                                    config.Length == 0 ||
                                    e.ports == null ||
                                    e.ports.Length == 0 ||
                                    e.ports.Length != config.Length)
                                {
                                    break;
                                }

                                int port_count = 0;
                                foreach (var port in e.ports)
                                {
                                    Port _port = GetPort(port.cid, port.bid, port.pid);
                                    if (_port == null)
                                    {
                                        break;
                                    }

                                    Configuration.PerPortConfig per_port_config = this.config.GetPerPortConfig(_port.cid, _port.bid, _port.pid);
                                    if (per_port_config == null)
                                    {
                                        break;
                                    }

                                    per_port_config.PingIpv4 = config[port_count++].Clone();
                                }

                                // Ping starts only after all matched ports have their settings
                                // stored.
                                StartPingIPv4(e.ports);
                            }
                            break;
                        case 2:
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                // Clearing takes the selection as a whole.
                                ClearPingv4(e.ports);
                            }
                            break;
                    }
                    break;
                // Reports from the IPv4 ping task pool.
                case "PingIPv4TaskPool":
                    {
                        // Only type 0, the report, is handled. Any other type from the pool is
                        // ignored.
                        if (e.type != 0)
                        {
                            break;
                        }

                        // Without a ping window the report has nowhere to go and is dropped.
                        if (ping_ipv4_form_ == null)
                            break;

                        // The report goes to the form only when it has the expected report type;
                        // anything else is dropped.
                        PingIPv4Task.Report report = e.data as PingIPv4Task.Report;
                        if (report == null)
                        {
                            break;
                        }
                        // The report is passed on with the triple of the port it belongs to.
                        ping_ipv4_form_.SetReport(e.cid, e.bid, e.pid, report);
                    }
                    break;

                // The IPv6 ping window, handled like the IPv4 one.
                case "PingIPv6Form":
                    switch (e.type)
                    {
                        // Event 0 stores IPv6 ping settings and sets up automatic ARP replies from
                        // each port's ARP settings.
                        case 0:
                            {
                                Configuration.PingIPv6Config[] config = e.datas as Configuration.PingIPv6Config[];
                                if (config == null ||
                                    config.Length == 0 ||
                                    e.ports == null ||
                                    e.ports.Length == 0 ||
                                    e.ports.Length != config.Length)
                                {
                                    break;
                                }

                                int port_count = 0;
                                foreach (var port in e.ports)
                                {
                                    Port _port = GetPort(port.cid, port.bid, port.pid);
                                    if (_port == null)
                                    {
                                        break;
                                    }

                                    Configuration.PerPortConfig per_port_config = this.config.GetPerPortConfig(_port.cid, _port.bid, _port.pid);
                                    if (per_port_config == null)
                                    {
                                        break;
                                    }

                                    // The first handled port takes config[0], since the
                                    // post-increment yields the old value.
                                    per_port_config.PingIpv6 = config[port_count++].Clone();

                                    // 2012/01/12 更改Ping Ipv6中的ARP layer 从Global ARP 页面读取
                                    BrineTia.RMModule_STARTAUTOARPREPLY_NEW_T ns_config = per_port_config.ARP.ToNSConfig();
                                    // As in the IPv4 path, the loop port's own address is used.
                                    nu_device_.SetAutoARP(_port.cid, _port.bid, _port.pid, ns_config);
                                    // ping_ipv6_form_ is left out of the ARP refresh.
                                    SetConfigToAllForms(ping_ipv6_form_, per_port_config.ARP);                            
                                }
                            }
                            break;
                        // Event 1 stores the settings and starts the IPv6 ping without touching
                        // ARP.
                        case 1:
                            {
                                Configuration.PingIPv6Config[] config = e.datas as Configuration.PingIPv6Config[];
                                if (config == null ||
                                    config.Length == 0 ||
                                    e.ports == null ||
                                    e.ports.Length == 0 ||
                                    e.ports.Length != config.Length)
                                {
                                    break;
                                }

                                int port_count = 0;
                                foreach (var port in e.ports)
                                {
                                    Port _port = GetPort(port.cid, port.bid, port.pid);
                                    if (_port == null)
                                    {
                                        break;
                                    }

                                    Configuration.PerPortConfig per_port_config = this.config.GetPerPortConfig(_port.cid, _port.bid, _port.pid);
                                    if (per_port_config == null)
                                    {
                                        break;
                                    }

                                    per_port_config.PingIpv6 = config[port_count++].Clone();
                                }
                                // The start takes the whole selection, including any port the loop
                                // did not reach.
                                StartPingIPv6(e.ports);
                            }
                            break;
                        case 2:
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                // Clearing takes the selection as received.
                                ClearPingv6(e.ports);
                            }
                            break;
                    }
                    break;
                // Reports from the IPv6 ping task pool, handled like the IPv4 ones.
                case "PingIPv6TaskPool":
                    {
                        if (e.type != 0)
                        {
                            break;
                        }
                        if (ping_ipv6_form_ == null)
                        {
                            break;
                        }
                        // as yields null for a payload of another type, and such a report is
                        // dropped.
                        PingIPv6Task.Report report = e.data as PingIPv6Task.Report;
                        if (report == null)
                        {
                            break;
                        }
                        ping_ipv6_form_.SetReport(e.cid, e.bid, e.pid, report);
                    }
                    break;

                // Events from the DHCPv4 server window: 1 stores settings and starts, 2 stops, 0
                // revokes leases.
                case "Dhcpv4ServerForm":
                    switch (e.type)
                    {
                        case 1:
                            {
                                Configuration.Dhcpv4ServerConfig[] config = e.datas as Configuration.Dhcpv4ServerConfig[];
                                if (config == null ||
                                    config.Length == 0 ||
                                    e.ports == null ||
                                    e.ports.Length == 0 ||
                                    e.ports.Length != config.Length)
                                {
                                    break;
                                }

                                int port_count = 0;
                                foreach (var port in e.ports)
                                {
                                    Port _port = GetPort(port.cid, port.bid, port.pid);
                                    if (_port == null)
                                    {
                                        break;
                                    }

                                    Configuration.PerPortConfig per_port_config = this.config.GetPerPortConfig(_port.cid, _port.bid, _port.pid);
                                    if (per_port_config == null)
                                    {
                                        break;
                                    }

                                    // The post-increment pairs the first handled port with
                                    // config[0].
                                    per_port_config.Dhcpv4Server = config[port_count++].Clone();
                                }

                                // The server starts after every matched port has its configuration
                                // stored.
                                StartDhcpv4Server(e.ports); // Start Dhcpv4 Server
                            }
                            break;
                        case 2:
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                // Stopping takes the selection as a whole.
                                StopDhcpv4Server(e.ports);
                            }
                            break;

                        case 0:
                            {
                                if (e.ports == null ||
                                   e.ports.Length == 0)
                                {
                                    break;
                                }
                                // Revoking applies to the client leases handed out on the given
                                // ports.
                                RevokeDhcpv4Client(e.ports);
                            }
                            break;
                    }
                    break;

                // Reports from the DHCPv4 server task pool. Only type 0 reaches the window.
                case "Dhcpv4ServerTaskPool":
                    {
                        if (e.type != 0)
                        {
                            break;
                        }

                        if (dhcpv4_server_form_ == null)
                            break;

                        // Reports that are not of the expected type are dropped.
                        Dhcpv4ServerTask.Report report = e.data as Dhcpv4ServerTask.Report;
                        if (report == null)
                        {
                            break;
                        }
                        // The report goes to the window with the triple of its port.
                        dhcpv4_server_form_.SetReport(e.cid, e.bid, e.pid, report);
                    }
                    break;

                // The DHCPv6 server window, with the same event numbers as DHCPv4: 1 starts, 2
                // stops, 0 revokes.
                case "Dhcpv6ServerForm":
                    switch (e.type)
                    {
                        case 1:
                            {
                                Configuration.Dhcpv6ServerConfig[] config = e.datas as Configuration.Dhcpv6ServerConfig[];
                                if (config == null ||
                                    config.Length == 0 ||
                                    e.ports == null ||
                                    e.ports.Length == 0 ||
                                    e.ports.Length != config.Length)
                                {
                                    break;
                                }

                                int port_count = 0;
                                foreach (var port in e.ports)
                                {
                                    Port _port = GetPort(port.cid, port.bid, port.pid);
                                    if (_port == null)
                                    {
                                        break;
                                    }

                                    Configuration.PerPortConfig per_port_config = this.config.GetPerPortConfig(_port.cid, _port.bid, _port.pid);
                                    if (per_port_config == null)
                                    {
                                        break;
                                    }
                                    // Each handled port gets a clone of the entry at its position.
                                    per_port_config.Dhcpv6Server = config[port_count++].Clone();
                                }
                                // The server starts for the whole selection after the loop.
                                StartDhcpv6Server(e.ports);
                            }
                            break;

                        case 2:
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                // Stop takes the selection as received.
                                StopDhcpv6Server(e.ports);
                            }
                            break;
                        case 0:
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }
                                // Revoke takes the selection as received.
                                RevokeDhcpv6Client(e.ports);
                            }
                            break;
                    }
                    break;

                // Reports from the DHCPv6 server task pool.
                case "Dhcpv6ServerTaskPool":
                    {
                        if (e.type != 0)
                        {
                            break;
                        }

                        if (dhcpv6_server_form_ == null)
                            break;

                        Dhcpv6ServerTask.Report report = e.data as Dhcpv6ServerTask.Report;
                        if (report == null)
                        {
                            break;
                        }
                        dhcpv6_server_form_.SetReport(e.cid, e.bid, e.pid, report);
                    }
                    break;

                // The DHCPv4 client window: 1 stores settings and starts, 2 stops, 0 releases.
                case "Dhcpv4ClientForm":
                    switch (e.type)
                    {
                        case 1:
                            {
                                Configuration.Dhcpv4ClientConfig[] config = e.datas as Configuration.Dhcpv4ClientConfig[];
                                if (config == null ||
                                    config.Length == 0 ||
                                    e.ports == null ||
                                    e.ports.Length == 0 ||
                                    e.ports.Length != config.Length)
                                {
                                    break;
                                }

                                int port_count = 0;
                                foreach (var port in e.ports)
                                {
                                    Port _port = GetPort(port.cid, port.bid, port.pid);
                                    if (_port == null)
                                    {
                                        break;
                                    }

                                    Configuration.PerPortConfig per_port_config = this.config.GetPerPortConfig(_port.cid, _port.bid, _port.pid);
                                    if (per_port_config == null)
                                    {
                                        break;
                                    }

                                    // Each handled port takes a clone of the entry at its
                                    // position.
                                    per_port_config.Dhcpv4Client = config[port_count++].Clone();
                                }

                                // Clients start for the whole selection after the loop.
                                StartDhcpv4Client(e.ports);
                            }
                            break;
                        case 2:
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                StopDhcpv4Client(e.ports);
                            }
                            break;
                        case 0:
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                // Release takes the selection as received.
                                ReleaseDhcpv4Client(e.ports);
                            }
                            break;
                    }
                    break;

                // Reports from the DHCPv4 client task pool.
                case "Dhcpv4ClientTaskPool":
                    {
                        if (e.type != 0)
                        {
                            break;
                        }

                        if (dhcpv4_client_form_ == null)
                            break;

                        Dhcpv4ClientTask.Report report = e.data as Dhcpv4ClientTask.Report;
                        if (report == null)
                        {
                            break;
                        }
                        dhcpv4_client_form_.SetReport(e.cid, e.bid, e.pid, report);
                    }
                    break;

                // The DHCPv6 client window: 1 starts, 2 stops, 0 releases.
                case "Dhcpv6ClientForm":
                    switch (e.type)
                    {
                        case 1:
                            {
                                Configuration.Dhcpv6ClientConfig[] config = e.datas as Configuration.Dhcpv6ClientConfig[];
                                if (config == null ||
                                    config.Length == 0 ||
                                    e.ports == null ||
                                    e.ports.Length == 0 ||
                                    e.ports.Length != config.Length)
                                {
                                    break;
                                }

                                int port_count = 0;
                                foreach (var port in e.ports)
                                {
                                    Port _port = GetPort(port.cid, port.bid, port.pid);
                                    if (_port == null)
                                    {
                                        break;
                                    }

                                    Configuration.PerPortConfig per_port_config = this.config.GetPerPortConfig(_port.cid, _port.bid, _port.pid);
                                    if (per_port_config == null)
                                    {
                                        break;
                                    }

                                    per_port_config.Dhcpv6Client = config[port_count++].Clone();
                                }

                                StartDhcpv6Client(e.ports);
                            }
                            break;
                        case 2:
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                StopDhcpv6Client(e.ports);
                            }
                            break;
                        case 0:
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                ReleaseDhcpv6Client(e.ports);
                            }
                            break;
                    }
                    break;

                // Reports from the DHCPv6 client task pool.
                case "Dhcpv6ClientTaskPool":
                    {
                        if (e.type != 0)
                        {
                            break;
                        }

                        if (dhcpv6_client_form_ == null)
                            break;

                        Dhcpv6ClientTask.Report report = e.data as Dhcpv6ClientTask.Report;
                        if (report == null)
                        {
                            break;
                        }
                        dhcpv6_client_form_.SetReport(e.cid, e.bid, e.pid, report);
                    }
                    break;

                // Events from the multi-port DUT MAC window.
                case "BSGetDutMacForm":
                    {
                        switch (e.type)
                        {
                            case 0:
                                // get_dut_mac_config_array is declared without braces, so its
                                // scope is the whole inner switch.
                                Configuration.GetDutMacConfig[] get_dut_mac_config_array = e.datas as Configuration.GetDutMacConfig[];
                                // The global settings are read straight from the form before
                                // validation, so the form must exist when this event arrives.
                                Configuration.GetDutMacConfig_Global get_dut_mac_config_global = get_dut_mac_form_.GetGlobalConfig();

                                if (e.ports == null ||
                                    e.ports.Length == 0 ||
                                    get_dut_mac_config_array == null ||
                                    get_dut_mac_config_array.Length == 0 ||
                                    ((Configuration.ConfigBase)get_dut_mac_config_global == null) ||
                                    e.ports.Length != get_dut_mac_config_array.Length)
                                {
                                    break;
                                }

                                // The global settings are stored as a clone through the ConfigBase
                                // cast, which exposes Clone.
                                config.global_config.get_dut_mac_config = (Configuration.GetDutMacConfig_Global)(((Configuration.ConfigBase)get_dut_mac_config_global).Clone());
                                // Each per-port configuration names its own port, so the order of
                                // the array does not matter.
                                foreach (var get_dut_mac_config in get_dut_mac_config_array)
                                {
                                    Port port = GetPort(get_dut_mac_config.cid, get_dut_mac_config.bid, get_dut_mac_config.pid);
                                    if (port == null)
                                    {
                                        continue;
                                    }
                                    Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                    if (per_port_config == null)
                                    {
                                        continue;
                                    }

                                    // Each port's settings are cloned through the ConfigBase cast,
                                    // which exposes Clone, and the result is cast back.
                                    per_port_config.GetDutMac = (Configuration.GetDutMacConfig)(((Configuration.ConfigBase)get_dut_mac_config).Clone());
                                }
                                // The true argument starts the multi-port variant of the DUT MAC
                                // lookup.
                                StartGetDutMac(e.ports, true);
                                break;
                            // Event 2 sends source addresses from the multi-port stream window to
                            // the DUT MAC window, one port at a time.
                            case 2:
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                foreach (var port in e.ports)
                                {
                                    if (GetPort(port.cid, port.bid, port.pid) == null)
                                    {
                                        // return leaves the whole handler, so the ports after an
                                        // unknown one get no list.
                                        return;
                                    }
                                    // The lists come from bs_tx_stream_config_form_. The reply
                                    // carries the triple, so the DUT MAC window fills the right
                                    // row.
                                    List<byte[]> sa_list = bs_tx_stream_config_form_.GetSAList(port.cid, port.bid, port.pid);
                                    get_dut_mac_form_.SetSAList(port.cid, port.bid, port.pid, sa_list);
                                }
                                break;
                            // Event 3 does the same with IPv4 source addresses.
                            case 3:
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                foreach (var port in e.ports)
                                {
                                    if (GetPort(port.cid, port.bid, port.pid) == null)
                                    {
                                        return;
                                    }
                                    List<byte[]> sipv4_list = bs_tx_stream_config_form_.GetSIPv4List(port.cid, port.bid, port.pid);
                                    get_dut_mac_form_.SetSIPv4List(port.cid, port.bid, port.pid, sipv4_list);
                                }
                                break;

                            case 4:
                                {
                                    // Results are written only while a lookup task exists and the
                                    // multi-port stream window is open to take them.
                                    if (get_dut_mac_task == null ||
                                        e.ports == null ||
                                        e.ports.Length == 0 ||
                                        bs_tx_stream_config_form_ == null ||
                                        ((Form)bs_tx_stream_config_form_).IsDisposed == true)
                                    {
                                        break;
                                    }

                                    // One report array per selected port, matched by position. A
                                    // length mismatch drops the whole update.
                                    Task.GetDutMacTask.Report[][] da_getter_index = e.datas as Task.GetDutMacTask.Report[][];
                                    if (da_getter_index == null ||
                                        e.ports.Length != da_getter_index.Length)
                                    {
                                        break;
                                    }

                                    for (int i = 0; i < e.ports.Length; i++)
                                    {
                                        CommonUse.PortBase port = e.ports[i];
                                        if (GetPort(port.cid, port.bid, port.pid) == null)
                                        {
                                            continue;
                                        }

                                        Task.GetDutMacTask.Report[] report = da_getter_index[i];
                                        List<byte[]> dut_mac_list = new List<byte[]>();
                                        List<int> index_list = new List<int>();
                                        // Each report pairs a stream index with the MAC found for
                                        // it. The two lists are filled in step so that their
                                        // positions match.
                                        for (int j = 0; j < report.Length; j++)
                                        {
                                            // Example: reports (index 2, MAC A) and (index 5, MAC
                                            // B) give an index list of 2, 5 and a MAC list of A,
                                            // B, so stream 2 gets A and stream 5 gets B.
                                            Task.GetDutMacTask.Report _report = report[j];
                                            index_list.Add(_report.index);
                                            dut_mac_list.Add(_report.dut_mac);
                                        }

                                        // The found MACs are written as destination addresses into
                                        // the matching streams of the multi-port form.
                                        bs_tx_stream_config_form_.SetDAList(port.cid, port.bid, port.pid, index_list, dut_mac_list);
                                    }
                                }
                                break;
                            case 1:
                            default:
                                break;
                        }
                    }
                    break;

                // Events from one port's DUT MAC dialog.
                case "PerPortGetDutMacForm":
                    {
                        switch (e.type)
                        {
                            case 0: // Start Get DUT MAC
                                {
                                    Port port = GetPort(e.cid, e.bid, e.pid);
                                    if (port == null)
                                    {
                                        break;
                                    }

                                    Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(e.cid, e.bid, e.pid);
                                    if (per_port_config == null)
                                    {
                                        break;
                                    }

                                    // as yields null for a payload of another type, and the check
                                    // below rejects it.
                                    Configuration.GetDutMacConfig get_dut_mac_config = e.data as Configuration.GetDutMacConfig;
                                    // A lookup with no DUT IP addresses has nothing to resolve and
                                    // is not started.
                                    if (get_dut_mac_config == null ||
                                        get_dut_mac_config.dut_ips.Count == 0)
                                    {
                                        break;
                                    }

                                    // Stored through the ConfigBase cast, as in the multi-port
                                    // branch.
                                    per_port_config.GetDutMac = (Configuration.GetDutMacConfig)(((Configuration.ConfigBase)get_dut_mac_config).Clone());
                                    // The false argument starts the single-port variant of the
                                    // lookup.
                                    StartGetDutMac((CommonUse.PortBase)port, false);
                                }
                                break;

                            case 2: // tx_stream --> g_dut_mac_form_sa_list
                                {
                                    Port port = GetPort(e.cid, e.bid, e.pid);
                                    if (port == null)
                                    {
                                        break;
                                    }

                                    // The port's stream window supplies the list and the port's
                                    // DUT MAC dialog receives it. Both are expected to be open.
                                    List<byte[]> sa_list = port.tx_stream_config_form_.GetSAList();
                                    port.get_dut_mac_dlg_.SetSAList(sa_list);
                                }
                                break;
                            case 3: // tx_stream --> g_dut_mac_form_sipv4_list
                                {
                                    Port port = GetPort(e.cid, e.bid, e.pid);
                                    if (port == null)
                                    {
                                        break;
                                    }
                                    // Same path for IPv4 source addresses.
                                    List<byte[]> sipv4_list = port.tx_stream_config_form_.GetSIPv4List();
                                    port.get_dut_mac_dlg_.SetSIPv4List(sipv4_list);
                                }
                                break;

                            case 4: // 更新界面
                                {
                                    // Results are ignored once no lookup task exists.
                                    if (get_dut_mac_task == null)
                                    {
                                        break;
                                    }

                                    Port port = GetPort(e.cid, e.bid, e.pid);
                                    if (port == null)
                                    {
                                        break;
                                    }

                                    Task.GetDutMacTask.Report[] report = e.data as Task.GetDutMacTask.Report[];
                                    if (report == null)
                                    {
                                        break;
                                    }
                                    if (port.tx_stream_config_form_ == null ||
                                        ((Form)port.tx_stream_config_form_).IsDisposed == true)
                                    {
                                        break;
                                    }

                                    // The two lists are filled in step, so position n in each list
                                    // describes the same report.
                                    List<byte[]> dut_mac_list = new List<byte[]>();
                                    List<int> index_list = new List<int>();
                                    for (int i = 0; i < report.Length; i++)
                                    {
                                        Task.GetDutMacTask.Report _report = report[i];
                                        index_list.Add(_report.index);
                                        dut_mac_list.Add(_report.dut_mac);
                                    }

                                    // Found MACs become destination addresses of the matching
                                    // streams in the port's own stream form.
                                    port.tx_stream_config_form_.SetDAList(index_list, dut_mac_list);
                                }
                                break;
                            case 1:
                            default:
                                break;
                        }
                    }
                    break;

                // Progress and results from the DUT MAC task pool.
                case "GetDutMacTaskPool":
                    {
                        switch (e.type)
                        {
                            case 0: // Set To Form
                                {
                                    // Dialogs stay disabled for the whole lookup and are enabled
                                    // again only by event 4.
                                    EnableAllDialog(false);
                                    // auto_hide is off here, and event 4 is what hides the bar.
                                    ShowProgressBar(CommonUse.Language.LanguageManage.L("Get DUT MAC") + " ...", CommonUse.Forms.ProgressBar.ShowMode.AppendText, false, false);
                                }
                                break;

                            case 1: // Single GetDutMac Task Start
                                {
                                    Port port = GetPort(e.cid, e.bid, e.pid);
                                    if (port == null)
                                    {
                                        break;
                                    }
                                    String app = CommonUse.Language.LanguageManage.L(port.PortName);
                                    // Example: for a port named P1 the text reads P1 followed by
                                    // the translation of "Get DUT MAC Progress".
                                    String content = String.Format("{0} {1}", app, CommonUse.Language.LanguageManage.L("Get DUT MAC Progress"));
                                    ShowProgressBar(content, CommonUse.Forms.ProgressBar.ShowMode.AppendText, false, false);
                                }
                                break;

                            case 3: // Single GetDutMac Task Progress
                                {
                                    Port port = GetPort(e.cid, e.bid, e.pid);
                                    if (port == null)
                                    {
                                        break;
                                    }
                                    String app = CommonUse.Language.LanguageManage.L(port.PortName);
                                    // The progress text is empty when no progress value is
                                    // supplied.
                                    String progress = "";
                                    // e.data becomes text through ToString, so any value type can
                                    // carry the progress.
                                    if (e.data != null)
                                    {
                                        progress = e.data.ToString();
                                    }
                                    String content = String.Format("{0} {1} {2}", app
                                                                                 , CommonUse.Language.LanguageManage.L("Get DUT MAC Progress")
                                                                                 , progress);

                                    ShowProgressBar(content, CommonUse.Forms.ProgressBar.ShowMode.AppendText, false, false);
                                }
                                break;

                            case 2: // Single GetDutMac Task Finish
                                {
                                    Port port = GetPort(e.cid, e.bid, e.pid);
                                    if (port == null)
                                    {
                                        break;
                                    }

                                    Task.GetDutMacTask.Report report = e.data as Task.GetDutMacTask.Report;
                                    if (report == null)
                                    {
                                        break;
                                    }

                                    // Each open window gets the same report: the multi-port window
                                    // with the triple, the port's own dialog without it.
                                    if (get_dut_mac_form_ != null && !((Form)get_dut_mac_form_).IsDisposed)
                                        get_dut_mac_form_.SetReport(e.cid, e.bid, e.pid, report);

                                    if (port.get_dut_mac_dlg_ != null && !((Form)port.get_dut_mac_dlg_).IsDisposed)
                                        port.get_dut_mac_dlg_.SetReport(report);

                                    // The traffic config dialog gets the report directly, because
                                    // it also needs the analysis result count and cannot rely on
                                    // port configuration events alone.
                                    if (traffic_config_dlg != null && !((Form)traffic_config_dlg).IsDisposed)
                                        traffic_config_dlg.SetReport(e.cid, e.bid, e.pid, report);		// GetDutMac 里面会 使用到 AnalystResultCount，所以不易只靠 PortConfig event 来 update
                                }
                                break;

                            case 4: // Set To Form
                                {
                                    // Closing event of the lookup: it undoes event 0 by enabling
                                    // dialogs and hiding the progress bar.
                                    EnableAllDialog(true);
                                    HideProgressBar();
                                }
                                break;

                            default:
                                break;
                        }
                    }
                    break;

                // Events from one port's capture buffer window.
                case "PerPortCaptureBufferForm":
                    {
                        // The port is resolved once for every case below, so none of them runs for
                        // a port that has left chassis_.
                        Port port = GetPort(e.cid, e.bid, e.pid);
                        if (port == null)
                        {
                            break;
                        }

                        switch (e.type)
                        {
                            case 0:
                                // e.data is expected to hold the target file name as a string.
                                String filename0 = ((string)e.data).ToString();
                                if (capture_task == null)
                                    break;
                                // The capture task writes the port's packets to the file named in
                                // e.data.
                                capture_task.SaveAllPacketsToPcapFile(e.cid, e.bid, e.pid, filename0);
                                break;

                            case 1:
                                {
                                    if (capture_task == null)
                                        break;

                                    // The capture task drops the port's report before the summary
                                    // is sent again.
                                    capture_task.ClearReport(e.cid, e.bid, e.pid);
                                    // After clearing, the summary is sent to the form again so it
                                    // shows the empty state.
                                    TransferCapSummaryToForm(e.cid, e.bid, e.pid);
                                }
                                break;
                            case 2:
                                {
                                    // Start and stop act on the triple of this port.
                                    StartCapture(e.cid, e.bid, e.pid);
                                }
                                break;
                            case 3:
                                {
                                    StopCapture(e.cid, e.bid, e.pid);
                                }
                                break;
                            case 4:
                                ShowDialog_CaptureConfig(e.cid, e.bid, e.pid);
                                break;
                            case 5:
                                {
                                    if (capture_task == null)
                                        break;

                                    // e.data holds the index of the packet to show.
                                    Int32 packet_index = System.Convert.ToInt32(e.data);
                                    // The buffer of the packet at that index is read from the
                                    // capture task. A null or empty result leaves the window
                                    // unchanged.
                                    byte[] report = capture_task.GetCapBuffer(e.cid, e.bid, e.pid, packet_index);
                                    if (report == null ||
                                        report.Length == 0)
                                    {
                                        break;
                                    }

                                    // The packet is shown in the port's own capture buffer window.
                                    port.cap_buffer_form_.SetCaptureBuffer(report);
                                }
                                break;
                        }
                    }
                    break;
                // Events from the multi-port capture buffer window.
                case "CaptureBufferForm":
                    {
                        switch (e.type)
                        {
                            case 0:
                                {
                                    // Saving works on one port, named by the triple in e.
                                    Port port = GetPort(e.cid, e.bid, e.pid);
                                    if (port == null)
                                    {
                                        break;
                                    }

                                    String filename0 = ((String)e.data).ToString();
                                    if (capture_task == null)
                                        break;
                                    capture_task.SaveAllPacketsToPcapFile(e.cid, e.bid, e.pid, filename0);
                                }
                                break;

                            case 1:
                                {
                                    if (e.ports == null ||
                                        e.ports.Length == 0)
                                    {
                                        break;
                                    }

                                    // Clear, start and stop take the selection as a whole.
                                    ClearCapture(e.ports);
                                }
                                break;
                            case 2:
                                {
                                    if (e.ports == null ||
                                        e.ports.Length == 0)
                                    {
                                        break;
                                    }

                                    StartCapture(e.ports);
                                }
                                break;
                            case 3:
                                {
                                    if (e.ports == null ||
                                        e.ports.Length == 0)
                                    {
                                        break;
                                    }

                                    StopCapture(e.ports);
                                }
                                break;
                            case 4:
                                {
                                    if (GetPort(e.cid, e.bid, e.pid) == null)
                                    {
                                        break;
                                    }

                                    // Opens one port's capture settings after a port check.
                                    ShowDialog_CaptureConfig(e.cid, e.bid, e.pid);
                                }
                                break;
                            case 5:
                                {
                                    if (GetPort(e.cid, e.bid, e.pid) == null)
                                    {
                                        break;
                                    }
                                    if (capture_task == null)
                                        break;

                                    // Sends one port's capture summary to the windows.
                                    TransferCapSummaryToForm(e.cid, e.bid, e.pid);
                                }
                                break;

                            case 6:
                                // Event 6 shows one packet by index. Its locals are declared
                                // without braces, so their scope is the whole inner switch.
                                if (GetPort(e.cid, e.bid, e.pid) == null)
                                {
                                    break;
                                }
                                if (capture_task == null)
                                    break;

                                // Convert.ToInt32 throws for a payload that is not a number.
                                Int32 packet_index = System.Convert.ToInt32(e.data);
                                TransferCapBufferToForm(e.cid, e.bid, e.pid, packet_index);
                                break;

                        }
                    }
                    break;
                // Progress from the capture task pool. Each stage posts its own progress text.
                case "CaptureTaskPool":
                    {
                        switch (e.type)
                        {
                            case 1: // StartCapture
                                {
                                    Port port = GetPort(e.cid, e.bid, e.pid);
                                    if (port == null)
                                    {
                                        break;
                                    }

                                    string text = String.Format("{0} {1} ... ", CommonUse.Language.LanguageManage.L(port.PortName), CommonUse.Language.LanguageManage.L("Start Capture"));
                                    // The start message is shown with auto_hide set.
                                    ShowProgressBar(text, CommonUse.Forms.ProgressBar.ShowMode.AppendText, true, false);
                                    // The capture state is set to Run when the start is reported,
                                    // before any packets are gathered.
                                    SetCapStateToAllForms(e.cid, e.bid, e.pid, BrineTia.NuDevice.Port.CapState.Start);
                                }
                                break;
                            case 0: // StopCapture
                                {
                                    Port port = GetPort(e.cid, e.bid, e.pid);
                                    if (port == null)
                                    {
                                        break;
                                    }

                                    string text = String.Format("{0} {1} ... ", CommonUse.Language.LanguageManage.L(port.PortName), CommonUse.Language.LanguageManage.L("Stop Capture"));
                                    // The stop message is shown without auto_hide. The gathering
                                    // messages follow it, and event 3 hides the bar.
                                    ShowProgressBar(text, CommonUse.Forms.ProgressBar.ShowMode.AppendText, false, false);
                                    // The Stop state is set in every window as soon as the stop is
                                    // reported.
                                    SetCapStateToAllForms(e.cid, e.bid, e.pid, BrineTia.NuDevice.Port.CapState.Stop);
                                }
                                break;
                            case 2: // StopCaptureFinish
                                {
                                    // Stopping a capture is followed by data gathering, which the
                                    // progress text reports.
                                    ShowProgressBar(CommonUse.Language.LanguageManage.L("Gathering Data") + " ...", CommonUse.Forms.ProgressBar.ShowMode.AppendText, false, false);
                                }
                                break;
                            case 4: // GatheringPacket
                                {
                                    Port port = GetPort(e.cid, e.bid, e.pid);
                                    if (port == null)
                                    {
                                        break;
                                    }

                                    // The gathering message starts with a count of 0; event 5 then
                                    // reports progress with the real count.
                                    String content = String.Format("{0} {1} 0", CommonUse.Language.LanguageManage.L(port.PortName)
                                                                              , CommonUse.Language.LanguageManage.L("Gathering Data Progress"));
                                    ShowProgressBar(content, CommonUse.Forms.ProgressBar.ShowMode.AppendText, false, false);

                                }
                                break;
                            case 5: // GatheringPacket
                                {
                                    Port port = GetPort(e.cid, e.bid, e.pid);
                                    if (port == null)
                                    {
                                        break;
                                    }

                                    // e.data is read with ToString, so event 5 must carry a value;
                                    // a null payload throws here.
                                    String packet_count = e.data.ToString();
                                    String content = String.Format("{0} {1} {2}", CommonUse.Language.LanguageManage.L(port.PortName)
                                                                                 , CommonUse.Language.LanguageManage.L("Gathering Data Progress")
                                                                                 , packet_count);
                                    ShowProgressBar(content, CommonUse.Forms.ProgressBar.ShowMode.AppendText, false, false);
                                }
                                break;

                            case 6:
                                // Event 6 sends the port's capture summary to the windows. No port
                                // check is made here.
                                TransferCapSummaryToForm(e.cid, e.bid, e.pid);
                                break;

                            case 3: // GatheringPacket Finish
                                // The gathering phase is over, so the progress bar is hidden.
                                HideProgressBar();
                                break;

                            case 7: // GatheringPacket Packet Count Changed
                                {
                                    // The packet count arrives as an unsigned value and is
                                    // narrowed to int for the form.
                                    UInt32 packet_count = System.Convert.ToUInt32(e.data);
                                    // Convert.ToUInt32 throws for a negative or non-numeric
                                    // payload.
                                    TransferCapPacketCountToForm(e.cid, e.bid, e.pid, (int)packet_count);
                                }
                                break;
                        }
                    }
                    break;

                // Events from the main counter window and from the specific counter windows, which
                // are of the same class.
                case "MainCounterForm":
                    switch (e.type)
                    {
                        case 0:
                            if (e.data == null)
                                break;

                            // filename is declared without braces, so its scope is the whole inner
                            // switch.
                            string filename = ((string)e.data).ToString();
                            AddAboutInfoToExcelFile(filename);			// 输出 About 信息
                            break;

                        case 1: // Clear
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                // Clearing counters takes the selection as a whole.
                                ClearCounter(e.ports);
                            }
                            break;
                        case 3:
                            // Single-port start, stop, pause and resume always take the local
                            // path, whatever tx_mode holds.
                            LocalStartTx(e.cid, e.bid, e.pid, true, false);
                            break;
                        case 4:
                            LocalStopTx(e.cid, e.bid, e.pid);
                            break;
                        case 5:
                            LocalPauseTx(e.cid, e.bid, e.pid);
                            break;
                        case 6:
                            LocalResumeTx(e.cid, e.bid, e.pid);
                            break;

                        case 11:
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                // Capture start and stop take the selection as a whole.
                                StartCapture(e.ports);
                            }
                            break;
                        case 12:
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                StopCapture(e.ports);
                            }
                            break;
                        case 7:
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                // 支持 Global Tx 和 Local Tx 两种模式
                                if (config.global_config.bs_tx_stream_config.tx_mode == Configuration.BSTxStreamConfig.TxMode.Global)
                                {
                                    // Global or local start follows the tx_mode stored by the
                                    // multi-port stream window.
                                    GlobalStartTx(e.ports);
                                }
                                else if (config.global_config.bs_tx_stream_config.tx_mode == Configuration.BSTxStreamConfig.TxMode.Local)
                                {
                                    LocalStartTx(e.ports);
                                }
                            }
                            break;
                        case 8:
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                // 支持 Global Tx 和 Local Tx 两种模式
                                if (config.global_config.bs_tx_stream_config.tx_mode == Configuration.BSTxStreamConfig.TxMode.Global)
                                {
                                    GlobalStopTx(e.ports);
                                }
                                else if (config.global_config.bs_tx_stream_config.tx_mode == Configuration.BSTxStreamConfig.TxMode.Local)
                                {
                                    LocalStopTx(e.ports);
                                }
                            }
                            break;
                        case 9:
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                // 支持 Global Tx 和 Local Tx 两种模式
                                if (config.global_config.bs_tx_stream_config.tx_mode == Configuration.BSTxStreamConfig.TxMode.Global)
                                {
                                    // Pause makes the same mode choice as start and stop.
                                    GlobalPauseTx(e.ports);
                                }
                                else if (config.global_config.bs_tx_stream_config.tx_mode == Configuration.BSTxStreamConfig.TxMode.Local)
                                {
                                    LocalPauseTx(e.ports);
                                }
                            }
                            break;
                        case 10:
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                // 支持 Global Tx 和 Local Tx 两种模式
                                if (config.global_config.bs_tx_stream_config.tx_mode == Configuration.BSTxStreamConfig.TxMode.Global)
                                {
                                    // Resume makes the same mode choice.
                                    GlobalResumeTx(e.ports);
                                }
                                else if (config.global_config.bs_tx_stream_config.tx_mode == Configuration.BSTxStreamConfig.TxMode.Local)
                                {
                                    LocalResumeTx(e.ports);
                                }
                            }
                            break;

                        case 13: // 启动 Learning
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }
                                // Learning starts for the whole selection, and the learning task
                                // pool then reports its progress.
                                StartLearning(e.ports);
                            }
                            break;

                        case 14:
                            {
                                CounterForm.MainCounterForm custom_counter_form = sender as CounterForm.MainCounterForm;
                                if (custom_counter_form == null)
                                {
                                    break;
                                }
                                // The index is taken before removal because the tree and main
                                // counter forms keep their own lists in the same order.
                                int index = specific_counter_forms_.IndexOf(custom_counter_form);
                                // A window that is not in the list is not removed anywhere, but
                                // the counter check below still runs.
                                if (index != -1)
                                {
                                    specific_counter_forms_.Remove(custom_counter_form);
                                    if (main_tree_ != null &&
                                        ((Form)main_tree_).IsDisposed == false)
                                    {
                                        main_tree_.DelSpecificCounter(index);
                                    }

                                    if (main_counter_form_ != null &&
                                        ((Form)main_counter_form_).IsDisposed == false)
                                    {
                                        main_counter_form_.DelSpecificCounter(index);
                                    }
                                }                              
                                // Counters on ports locked by this client stop only after the last
                                // specific counter form is gone.
                                if (specific_counter_forms_.Count != 0)
                                {
                                    break;
                                }
                                // Counters stop on every port this client has locked, not only on
                                // the ports of the closed window.
                                BrineTia.NuDevice.Port[] all_ports = nu_device_.GetLockstatusPorts(BrineTia.NuDevice.Port.PortLockStatus.MyLock);
                                StopCounter(all_ports);
                            }
                            break;

                        case 15: // 打开特定的Counter
                            {
                                if (GetPort(e.cid, e.bid, e.pid) == null)
                                {
                                    break;
                                }
                                // Opens a new specific counter window for the port in e.
                                CreateForm_SpecificCounter(e.cid, e.bid, e.pid);
                            }
                            break;

                        case 18:
                            {
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null ||
                                    e.data == null)
                                {
                                    break;
                                }

                                // Convert.ToInt32 accepts any numeric payload, and a non-numeric
                                // one throws.
                                int index = System.Convert.ToInt32(e.data);

                                // The index must address an existing specific counter form. For
                                // example, with 2 forms only 0 and 1 are accepted.
                                if (index < 0 ||
                                    index > specific_counter_forms_.Count - 1)
                                {
                                    break;
                                }

                                CounterForm.MainCounterForm form = specific_counter_forms_[index];

                                // Speed and max line rate are read separately, and the window
                                // receives both.
                                UInt32 speed = nu_device_.GetSpeed(port.cid, port.bid, port.pid);
                                UInt32 max_line_rate = nu_device_.GetMaxLineRate(port.cid, port.bid, port.pid);
                                String link = CommonUse.Language.LanguageManage.L(nu_device_.GetLinkUpDownString(port.cid, port.bid, port.pid));
                                String spd = CommonUse.Language.LanguageManage.L(nu_device_.GetSpeedString(port.cid, port.bid, port.pid));
                                BrineTia.NuDevice.Port.TxState tx_state = nu_device_.GetTxState(port.cid, port.bid, port.pid);
                                BrineTia.NuDevice.Port.CapState cap_state = GetCapState(port.cid, port.bid, port.pid);
                                BrineTia.PortProperty property = nu_device_.GetProperty(port.cid, port.bid, port.pid);

                                // The port is added with its current speed, link, tx and capture
                                // state so the form shows it correctly right away.
                                form.AddPort(port, speed, link, spd, tx_state,
                                             cap_state, property.Counter);
                            }
                            break;

                        case 19: 	// 关闭特定的Counter
                            {
                                // Event 19 closes a specific counter window and keeps the tree and
                                // the main counter window in step.
                                CounterForm.MainCounterForm sender_form = sender as CounterForm.MainCounterForm;
                                if (sender_form == null)
                                {
                                    break;
                                }

                                // A window not in the list ends the branch before anything is
                                // detached.
                                int index = specific_counter_forms_.IndexOf(sender_form);
                                if (index == -1)
                                {
                                    break;
                                }

                                // The handler is detached first so the closing form raises no more
                                // events into this controller.
                                sender_form.EventHandler -= new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);

                                // Removal uses the same index in the list, the tree and the main
                                // counter window, so all three stay aligned. Example: closing the
                                // second of three windows removes index 1 in each place.
                                specific_counter_forms_.Remove(sender_form);
                                if (main_tree_ != null &&
                                    ((Form)main_tree_).IsDisposed == false)
                                {
                                    main_tree_.DelSpecificCounter(index);
                                }

                                if (main_counter_form_ != null &&
                                    ((Form)main_counter_form_).IsDisposed == false)
                                {
                                    main_counter_form_.DelSpecificCounter(index);
                                }

                                // Counters stop only when ports were given and no specific counter
                                // form remains.
                                if (e.ports != null &&
                                    e.ports.Length != 0 &&
                                    specific_counter_forms_.Count == 0)
                                {
                                    BrineTia.NuDevice.Port[] all_ports = nu_device_.GetLockstatusPorts(BrineTia.NuDevice.Port.PortLockStatus.MyLock);
                                    StopCounter(all_ports);
                                }

                                // Event 9 tells the host that this counter form has been closed.
                                CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, 9, sender_form);
                            }
                            break;

                        case 20:			// 特定Counter名称更改
                            {
                                CounterForm.MainCounterForm sender_form = sender as CounterForm.MainCounterForm;
                                if (sender_form == null || e.data == null)
                                {
                                    break;
                                }

                                // The index is the window's position in the list and is used below
                                // for the tree and the main counter window.
                                int index = specific_counter_forms_.IndexOf(sender_form);
                                if (index == -1)
                                {
                                    break;
                                }

                                CommonUse.Forms.GroupStringSetupForm counter_name_dlg = new CommonUse.Forms.GroupStringSetupForm();
                                counter_name_dlg.Title = CommonUse.Language.LanguageManage.L("Specific Counter Window Name Setting");
                                counter_name_dlg.Note = CommonUse.Language.LanguageManage.L("Input Specific Counter Window Name");
                                counter_name_dlg.ConfigName = CommonUse.Language.LanguageManage.L("Specific Counter Window Name");
                                // Window names are limited to 30 characters.
                                counter_name_dlg.MaxLength = 30;
                                // The dialog opens with the current name taken from e.data.
                                counter_name_dlg.Value = e.data.ToString();

                                // The rename happens only on OK; a cancelled dialog changes
                                // nothing.
                                if (counter_name_dlg.ShowDialog() != DialogResult.OK)
                                {
                                    break;
                                }

                                // The new name goes to the form, the main counter form and the
                                // tree at the same index, keeping all three in line.
                                specific_counter_forms_[index].Title = counter_name_dlg.Value;

                                if (main_counter_form_ != null && ((Form)main_counter_form_).IsDisposed == false)
                                {
                                    main_counter_form_.SetSpecificCounterName(index, counter_name_dlg.Value);
                                }
                                if (main_tree_ != null &&
                                    ((Form)main_tree_).IsDisposed == false)
                                {
                                    main_tree_.SetSpecificCounterName(index, counter_name_dlg.Value);
                                }
                                // Event 13 is posted with the closing form as sender so that form
                                // learns its new title.
                                CommonUse.CommonUseEventArgs.PostEvent(sender_form, this.EventHandler, 13, counter_name_dlg.Value);
                            }
                            break;
                        case 16:
                            {
                                // Events 16 and 17 pass a show or hide request for the sending
                                // window on to the main window.
                                Form sender_form = sender as Form;
                                if (sender_form == null)
                                {
                                    break;
                                }

                                CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, 6, sender_form);// 6 = Event MainDialogShow
                            }
                            break;

                        case 17:
                            {
                                Form sender_form = sender as Form;
                                if (sender_form == null)
                                {
                                    break;
                                }

                                CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, 7, sender_form);// 7 = Event MainDialogHide
                            }
                            break;
                        case 21: // Group变更事件
                            {
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null)
                                {
                                    break;
                                }

                                Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                if (per_port_config == null)
                                {
                                    break;
                                }

                                // e.data holds the group id as a byte, which is cast to the group
                                // enum.
                                Byte group_id = System.Convert.ToByte(e.data);
                                // Only the stored group id changes. No window is refreshed and
                                // nothing is applied.
                                per_port_config.Group.group_id = (Configuration.GroupIDConfig.GroupID)group_id;
                            }
                            break;

                        // 在这里把更改后的MainCounterConfig update 到 config 中
                        case 22:
                            {
                                // as yields null for a payload of another type, and that payload
                                // is ignored.
                                Configuration.MainCounterConfig cfg = e.data as Configuration.MainCounterConfig;
                                if (cfg == null)
                                {
                                    break;
                                }
                                // A clone is stored, and nothing else is refreshed.
                                config.global_config.main_cnt_config = (Configuration.MainCounterConfig)cfg.Clone();
                            }
                            break;

                        case 2:
                        default:
                            break;
                    }
                    break;

                // Events from the custom counter window.
                case "CustomCounterForm":
                    switch (e.type)
                    {
                        case 3:
                            // The custom counter form writes its settings straight into the global
                            // configuration through the ref parameter.
                            custom_counter_form.GetConfig( ref config.global_config.custmon_cnt_config );
                            break;
                        case 4:
                            {
                                if (e.data == null)
                                    break;

                                // System info is written to the file before the about info.
                                string filename = ((string)e.data).ToString();
                                AddSysInfoToExcelFile(filename);				// 输出 Sys Info 信息
                                AddAboutInfoToExcelFile(filename);			// 输出 About 信息
                            }
                            break;

                        case 0:
                            {
                                // Clearing covers every port locked by this client, not only the
                                // ports in the event.
                                CommonUse.PortBase[] all_ports = nu_device_.GetMyLockPorts();
                                ClearCounter(all_ports);
                            }
                            break;
                        // Start and stop follow the tx_mode stored by the multi-port stream
                        // window.
                        case 1:
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                // 支持 Global Tx 和 Local Tx 两种模式
                                if (config.global_config.bs_tx_stream_config.tx_mode == Configuration.BSTxStreamConfig.TxMode.Global)
                                {
                                    GlobalStartTx(e.ports);
                                }
                                else if (config.global_config.bs_tx_stream_config.tx_mode == Configuration.BSTxStreamConfig.TxMode.Local)
                                {
                                    LocalStartTx(e.ports);
                                }
                            }
                            break;
                        case 2:
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                // 支持 Global Tx 和 Local Tx 两种模式
                                if (config.global_config.bs_tx_stream_config.tx_mode == Configuration.BSTxStreamConfig.TxMode.Global)
                                {
                                    GlobalStopTx(e.ports);
                                }
                                else if (config.global_config.bs_tx_stream_config.tx_mode == Configuration.BSTxStreamConfig.TxMode.Local)
                                {
                                    LocalStopTx(e.ports);
                                }
                            }
                            break;

                        case 5:
                            // form1 and form2 are declared without braces and share the inner
                            // switch's scope, so each case needs its own name.
                            Form form1 = sender as Form;
                            if (form1 == null)
                                break;

                            CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, 6, form1);// 6 = Event MainDialogShow
                            break;
                        case 6:
                            Form form2 = sender as Form;
                            if (form2 == null)
                                break;

                            CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, 7, form2);// 7 = Event MainDialogHide
                            break;
                    }
                    break;

                // Events from the chart window: global chart settings, per-port chart settings,
                // and stopping counters.
                case "ChartForm":
                    switch (e.type)
                    {
                        case 0: // Chart config changed
                            if (e.data == null)
                                break;
                            // Direct cast: a payload of another type throws here.
                            config.global_config.chart_config = ((Configuration.GroupChartConfig)(e.data)).Clone();
                            break;
                        case 1: // Chart config changed
                            // port and per_port_config are declared without braces, so their scope
                            // is the whole inner switch.
                            Port port = GetPort(e.cid, e.bid, e.pid);
                            if (port == null ||
                                e.data == null)
                            {
                                break;
                            }
                            Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                            if (per_port_config == null)
                            {
                                break;
                            }

                            per_port_config.Chart = ((Configuration.PerPortChartConfig)(e.data)).Clone();
                            break;

                        case 2: // 关闭 Counter Clear 计数
                            // Counters stop on every port this client has locked.
                            CommonUse.PortBase[] all_ports = nu_device_.GetLockstatusPorts(BrineTia.NuDevice.Port.PortLockStatus.MyLock);
                            StopCounter(all_ports);
                            break;
                    }
                    break;

                // Events from one port's transmit stream counter window.
                case "PerPortTxSCntForm":
                    switch (e.type)
                    {
                        case 0: // 輸出 輸出 About 信息()
                            if (e.data == null)
                                break;

                            string filename = ((string)e.data).ToString();
                            AddAboutInfoToExcelFile(filename);			// 输出 About 信息
                            break;

                        case 1:
                            {
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null)
                                {
                                    break;
                                }

                                // A one-element array lets the single port use the multi-port
                                // clear helpers.
                                CommonUse.PortBase[] ports = new CommonUse.PortBase[1];
                                ports[0] = port;
                                ClearCounter(ports);
                                // Stream counter minimum and maximum values are cleared together
                                // with the counters.
                                ClearSCntMinMax(ports);
                            }
                            break;
                        case 2:
                            // Start and stop take the local single-port path.
                            LocalStartTx(e.cid, e.bid, e.pid, true, false);
                            break;
                        case 3:
                            LocalStopTx(e.cid, e.bid, e.pid);
                            break;

                        case 5:
                            {
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null)
                                {
                                    break;
                                }

                                CommonUse.PortBase[] ports = new CommonUse.PortBase[1];
                                ports[0] = port;
                                // Stops the stream counter of this one port through the multi-port
                                // helper.
                                StopStreamCounter(ports);
                            }
                            break;

                        case 4:
                            break;
                    }
                    break;

                // Events from the transmit stream counter window for the selection.
                case "TxSCntForm":
                    switch (e.type)
                    {
                        case 3: // 輸出 輸出 About 信息()
                            if (e.data == null)
                                break;

                            string filename = ((string)e.data).ToString();
                            AddAboutInfoToExcelFile(filename);			// 输出 About 信息
                            break;

                        case 2:
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                ClearCounter(e.ports);
                            }
                            break;

                        case 0:
                            {
                                // 支持 Global Tx 和 Local Tx 两种模式
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                if (config.global_config.bs_tx_stream_config.tx_mode == Configuration.BSTxStreamConfig.TxMode.Global)
                                {
                                    GlobalStartTx(e.ports);
                                }
                                else if (config.global_config.bs_tx_stream_config.tx_mode == Configuration.BSTxStreamConfig.TxMode.Local)
                                {
                                    LocalStartTx(e.ports);
                                }
                            }
                            break;

                        case 1:
                            {
                                // 支持 Global Tx 和 Local Tx 两种模式
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                if (config.global_config.bs_tx_stream_config.tx_mode == Configuration.BSTxStreamConfig.TxMode.Global)
                                {
                                    GlobalStopTx(e.ports);
                                }
                                else if (config.global_config.bs_tx_stream_config.tx_mode == Configuration.BSTxStreamConfig.TxMode.Local)
                                {
                                    LocalStopTx(e.ports);
                                }
                            }
                            break;

                        case 4://BSTxScntForm Apply 单端口
                            {
                                Configuration.TxScntConfig scnt_config = e.data as Configuration.TxScntConfig;
                                if (scnt_config == null)
                                {
                                    break;
                                }

                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null)
                                {
                                    break;
                                }

                                Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                if (per_port_config == null)
                                {
                                    break;
                                }

                                // Stored as a clone. No window is refreshed and nothing is
                                // applied.
                                per_port_config.TxScnt = scnt_config.Clone();
                            }
                            break;

                        case 7:
                            {
                                CommonUse.PortBase[] all_ports = nu_device_.GetMyLockPorts();
                                // The stream counter stops on every port this client has locked.
                                StopStreamCounter(all_ports);
                            }
                            break;

                        case 5:
                            {
                                Form form_spec = sender as Form;
                                if (form_spec == null)
                                {
                                    break;
                                }

                                CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, 6, form_spec);// 6 = Event MainDialogShow
                            }
                            break;

                        case 6:
                            {
                                Form form_spec = sender as Form;
                                if (form_spec == null)
                                {
                                    break;
                                }

                                CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, 7, form_spec);// 7 = Event MainDialogHide
                            }
                            break;
                    }
                    break;

                // Events from one port's receive stream counter window.
                case "PerPortRxSCntForm":
                    switch (e.type)
                    {
                        case 0: // 輸出 輸出 About 信息()
                            if (e.data == null)
                                break;

                            string filename = ((string)e.data).ToString();
                            AddAboutInfoToExcelFile(filename);			// 输出 About 信息
                            break;

                        case 1:
                            {
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null)
                                {
                                    break;
                                }

                                CommonUse.PortBase[] ports = new CommonUse.PortBase[1];
                                ports[0] = port;
                                // Counters and the stream counter minimum and maximum are cleared
                                // for this port only.
                                ClearCounter(ports);
                                ClearSCntMinMax(ports);
                            }
                            break;
                        case 2:
                            // Only the latency maximum and minimum are cleared for this port;
                            // other counters keep their values.
                            nu_device_.ClearMaxMinLatency(e.cid, e.bid, e.pid);
                            break;
                        case 3:
                            LocalStartTx(e.cid, e.bid, e.pid, true, false);
                            break;
                        case 4:
                            LocalStopTx(e.cid, e.bid, e.pid);
                            break;
                        case 5:
                            {
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null)
                                {
                                    break;
                                }
                                // Opens the stream counter setup for this port.
                                ShowDialog_SCntSetup(e.cid, e.bid, e.pid);
                            }
                            break;
                        case 8:
                            {
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null)
                                {
                                    break;
                                }

                                CommonUse.PortBase[] ports = new CommonUse.PortBase[1];
                                ports[0] = port;
                                StopStreamCounter(ports);
                            }
                            break;

                        case 6:
                            break;

                        case 7:
                            break;
                    }
                    break;

                // Events from the receive stream counter window for the selection.
                case "RxSCntForm":
                    switch (e.type)
                    {
                        case 4:
                            if (e.data == null)
                                break;

                            string filename1 = ((string)e.data).ToString();
                            AddAboutInfoToExcelFile(filename1);			// 输出 About 信息
                            break;

                        case 2:
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                ClearCounter(e.ports);
                            }
                            break;
                        case 3:
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                // Latency maximum and minimum are cleared for the whole selection
                                // in one device call.
                                nu_device_.ClearMaxMinLatency(e.ports);
                            }
                            break;
                        case 0:
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                // 支持 Global Tx 和 Local Tx 两种模式
                                if (config.global_config.bs_tx_stream_config.tx_mode == Configuration.BSTxStreamConfig.TxMode.Global)
                                {
                                    GlobalStartTx(e.ports);
                                }
                                else if (config.global_config.bs_tx_stream_config.tx_mode == Configuration.BSTxStreamConfig.TxMode.Local)
                                {
                                    LocalStartTx(e.ports);
                                }
                            }
                            break;
                        case 1:
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                // 支持 Global Tx 和 Local Tx 两种模式
                                if (config.global_config.bs_tx_stream_config.tx_mode == Configuration.BSTxStreamConfig.TxMode.Global)
                                {
                                    GlobalStopTx(e.ports);
                                }
                                else if (config.global_config.bs_tx_stream_config.tx_mode == Configuration.BSTxStreamConfig.TxMode.Local)
                                {
                                    LocalStopTx(e.ports);
                                }
                            }
                            break;
                        case 5:
                            {
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null)
                                {
                                    break;
                                }
                                ShowDialog_SCntSetup(e.cid, e.bid, e.pid);
                            }
                            break;

                        case 6: // 增加选择General Rx Config
                            {
                                // The local named config hides the field, so the stored
                                // configuration is reached through this.config.
                                Configuration.RxScntConfig_General config = e.data as Configuration.RxScntConfig_General;
                                if (config == null)
                                {
                                    break;
                                }
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null)
                                {
                                    break;
                                }

                                Configuration.PerPortConfig per_port_config = this.config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                if (per_port_config == null)
                                {
                                    break;
                                }
                                // Stored as a clone. Nothing is shown or applied.
                                per_port_config.RxScnt_General = config.Clone();
                            }
                            break;
                        case 7: // 增加选择XTAG Rx Config
                            {
                                Configuration.RxScntConfig_XTAG config = e.data as Configuration.RxScntConfig_XTAG;
                                if (config == null)
                                {
                                    break;
                                }
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null)
                                {
                                    break;
                                }

                                Configuration.PerPortConfig per_port_config = this.config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                if (per_port_config == null)
                                {
                                    break;
                                }
                                // The XTAG settings are stored the same way.
                                per_port_config.RxScnt_XTAG = config.Clone();
                            }
                            break;

                        case 10:
                            {
                                CommonUse.PortBase[] all_ports = nu_device_.GetMyLockPorts();
                                // The stream counter stops on every port this client has locked.
                                StopStreamCounter(all_ports);
                            }
                            break;

                        case 8:
                            {
                                Form form_spec = sender as Form;
                                if (form_spec == null)
                                {
                                    break;
                                }

                                CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, 6, form_spec);// 6 = Event MainDialogShow
                            }
                            break;

                        case 9:
                            {
                                Form form_spec = sender as Form;
                                if (form_spec == null)
                                {
                                    break;
                                }

                                CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, 7, form_spec);// 7 = Event MainDialogHide
                            }
                            break;
                    }
                    break;
                // Events from the stream counter summary window.
                case "SCSummaryForm":
                    switch (e.type)
                    {
                        case 0:
                            if (e.data == null)
                                break;

                            string filename = ((string)e.data).ToString();
                            AddAboutInfoToExcelFile(filename);			// 输出 About 信息
                            break;

                        case 1:
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                ClearCounter(e.ports);
                            }
                            break;
                        case 2:
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                // Only the stream counter minimum and maximum are cleared.
                                ClearSCntMinMax(e.ports);
                            }
                            break;
                        case 3:
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                if (config.global_config.bs_tx_stream_config.tx_mode == Configuration.BSTxStreamConfig.TxMode.Global)
                                {
                                    GlobalStartTx(e.ports);
                                }
                                else if (config.global_config.bs_tx_stream_config.tx_mode == Configuration.BSTxStreamConfig.TxMode.Local)
                                {
                                    LocalStartTx(e.ports);
                                }
                            }
                            break;

                        case 4:
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                // 支持 Global Tx 和 Local Tx 两种模式
                                if (config.global_config.bs_tx_stream_config.tx_mode == Configuration.BSTxStreamConfig.TxMode.Global)
                                {
                                    GlobalStopTx(e.ports);
                                }
                                else if (config.global_config.bs_tx_stream_config.tx_mode == Configuration.BSTxStreamConfig.TxMode.Local)
                                {
                                    LocalStopTx(e.ports);
                                }
                            }
                            break;
                        case 5:
                            {
                                // A new multi-port stream counter settings window is created and
                                // posted with event 8.
                                Form form = CreateForm_BsStreamCounterConfig();
                                CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, 8, form);
                            }
                            break;

                        case 6: //Scnt Setup 增加选择stream
                            {
                                Configuration.SCntConfig config = e.data as Configuration.SCntConfig;
                                if (config == null)
                                {
                                    break;
                                }
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null)
                                {
                                    break;
                                }

                                Configuration.PerPortConfig per_port_config = this.config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                if (per_port_config == null)
                                {
                                    break;
                                }
                                per_port_config.SCnt = config.Clone();
                                // scnt_summary_form_ is left out of the refresh because it sent
                                // the values.
                                SetConfigToAllForms(scnt_summary_form_, per_port_config.SCnt);

                                // Unlike the multi-port stream counter window, this branch sets
                                // the receive map but does not call ApplySCntConfig.
                                BrineTia.HandleReport_Scnt.ScntMap[] map = per_port_config.SCnt.ToNSConfig();
                                // The receive counter map is derived from the stored clone and
                                // pushed to the device.
                                nu_device_.SetRxCntMap(port.cid, port.bid, port.pid, map);
                            }
                            break;

                        case 7:
                            {
                                Configuration.SummaryScntConfig config = e.data as Configuration.SummaryScntConfig;
                                if (config == null)
                                {
                                    break;
                                }
                                // The summary settings are stored as a clone in the global
                                // configuration.
                                this.config.global_config.summary_scnt_config = config.Clone();
                            }
                            break;

                        case 10:
                            {
                                CommonUse.PortBase[] all_ports = nu_device_.GetMyLockPorts();
                                StopStreamCounter(all_ports);
                            }
                            break;

                        case 8:
                            {
                                Form form_spec = sender as Form;
                                if (form_spec == null)
                                {
                                    break;
                                }

                                CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, 6, form_spec);// 6 = Event MainDialogShow
                            }
                            break;

                        case 9:
                            {
                                Form form_spec = sender as Form;
                                if (form_spec == null)
                                {
                                    break;
                                }

                                CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, 7, form_spec);// 7 = Event MainDialogHide
                            }
                            break;
                    }
                    break;

                // Events from the router NAT window.
                case "RouterNatForm":
                    switch (e.type)
                    {
                        case 0: // Start
                            {
                                Configuration.PerPortRouterNatConfig[] config = e.data as Configuration.PerPortRouterNatConfig[];
                                // Per-port settings come in e.data and global settings in
                                // e.parameter, and both must be present for a start.
                                Configuration.RouterNatConfig config2 = e.parameter as Configuration.RouterNatConfig;
                                if (config == null ||
                                    config.Length == 0 ||
                                    config2 == null)
                                {
                                    break;
                                }
                                StartRouterNat(config, config2);
                            }
                            break;
                        case 1: // Stop
                            // Stop takes no ports.
                            StopRouterNat();
                            break;
                        case 2: // Reset
                            {
                                String s = CommonUse.Language.LanguageManage.L("Message");
                                if (MessageBoxForm.Show(CommonUse.Language.LanguageManage.L("Do you want to load default configuration?"), s,
                                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.None)
                                    != System.Windows.Forms.DialogResult.Yes)
                                {
                                    break;
                                }

                                // Port resets are optional here, but the global router NAT
                                // configuration is reset in any case.
                                if (e.ports != null &&
                                    e.ports.Length != 0)
                                {
                                    foreach (var port in e.ports)
                                    {
                                        if (GetPort(port.cid, port.bid, port.pid) != null)
                                        {
                                            // The field config is used here, since this case
                                            // declares no local of that name.
                                            Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                            if (per_port_config != null)
                                            {
                                                per_port_config.RouterNat.SetToDefault();
                                                // The NAT stream settings are reset too but are not
                                                // shown.
                                                per_port_config.RouterNatStream.SetToDefault();
                                                SetConfigToAllForms(null, per_port_config.RouterNat);
                                            }
                                        }
                                    }
                                }
                                this.config.global_config.router_nat_config.SetToDefault();
                                // The global settings are shown after the per-port resets.
                                SetConfigToAllForms(null, this.config.global_config.router_nat_config);
                            }
                            break;
                        case 3: // 多端口 Stream
                            {
                                if (e.data == null)
                                    break;

                                Task.RouterNatTask.Report report = e.data as Task.RouterNatTask.Report;
                                if (report == null)
                                {
                                    break;
                                }

                                // The stream dialog is opened from the report carried in e.data.
                                ShowDialog_RouterNatStream(report);
                            }
                            break;
                        case 4: // Keepalive
                            {
                                // Keepalive start and stop take no ports.
                                StartKeepAlive();
                            }
                            break;
                        case 5: // Stop Keepalive
                            {
                                StopKeepAlive();
                            }
                            break;
                    }
                    break;

                // Progress and results from the router NAT task.
                case "RouterNatTask":
                    switch (e.type)
                    {
                        case 0:
                            {
                                // This progress message is shown with show_stop set, as is the
                                // text of event 1.
                                ShowProgressBar(CommonUse.Language.LanguageManage.L("Router NAT Testing") + " ...", CommonUse.Forms.ProgressBar.ShowMode.AppendText, false, true);
                                break;
                            }
                        case 1:
                            {
                                if (e.data == null)
                                    break;

                                string s = e.data.ToString();
                                s = CommonUse.Language.LanguageManage.L(s);
                                // The product name placeholder in the translated message is
                                // replaced with the configured short chassis name.
                                s = s.Replace("NuKnight", GetAPPConfigString(Properties.Resources.String_chassis_short_name));
                                ShowProgressBar(s, CommonUse.Forms.ProgressBar.ShowMode.AppendText, false, true);
                            }
                            break;
                        case 2:
                            {
                                // The bar is hidden first, even when no window is left to take the
                                // report.
                                HideProgressBar();

                                if (router_nat_form_ == null ||
                                    router_nat_form_.IsDisposed)
                                {
                                    break;
                                }
                                // e.data is cast straight to the report type, so this event must
                                // carry a router NAT report.
                                router_nat_form_.SetReport((Task.RouterNatTask.Report)e.data);
                            }
                            break;
                    }
                    break;

                // Progress from the learning task pool.
                case "LearningTaskPool":
                    {
                        switch (e.type)
                        {
                            case 0:			// Start Learning
                                {
                                    ShowProgressBar(CommonUse.Language.LanguageManage.L("Start Learning") + "...", CommonUse.Forms.ProgressBar.ShowMode.AppendText, false, false);
                                }
                                break;
                            case 1:			// Learning Progress
                                {
                                    Port port = GetPort(e.cid, e.bid, e.pid);
                                    if (port == null)
                                    {
                                        break;
                                    }

                                    // The port's translated name comes first, then the translated
                                    // word "Learning".
                                    ShowProgressBar(CommonUse.Language.LanguageManage.L(port.PortName) + " " + CommonUse.Language.LanguageManage.L("Learning") + "...",
                                        CommonUse.Forms.ProgressBar.ShowMode.AppendText, false, false);
                                }
                                break;
                            case 2:			// Learning Finish
                                {
                                    HideProgressBar();
                                    // The finished learning task is released.
                                    learning_task = null;
                                }
                                break;
                        }
                    }
                    break;

                // Events from the send message window.
                case "SendMessageForm":
                    switch (e.type)
                    {
                        case 0:
                            if (e.ports == null ||
                                      e.ports.Length == 0)
                            {
                                break;
                            }

                            String s2 = CommonUse.Language.LanguageManage.L("Message");
                            if (MessageBoxForm.Show(CommonUse.Language.LanguageManage.L("Do you want to load default configuration?"), s2,
                                System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.None)
                                != System.Windows.Forms.DialogResult.Yes)
                            {
                                break;
                            }

                            // Ports that are unknown or have no settings are passed over.
                            foreach (var port in e.ports)
                            {
                                if (GetPort(port.cid, port.bid, port.pid) != null)
                                {
                                    Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                    if (per_port_config != null)
                                    {
                                        per_port_config.SendMessage.SetToDefault();
                                        per_port_config.SendMessage.dirty = false;
                                        SetConfigToAllForms(null, per_port_config.SendMessage);
                                    }
                                }
                            }
                            // The global send message configuration is reset after the per-port
                            // ones.
                            this.config.global_config.send_message_config.SetToDefault();
                            SetConfigToAllForms(null, this.config.global_config.send_message_config);
                            break;

                        case 1: // Start Send Message
                            {
                                Configuration.PerPortSendMessageConfig[] config1 = e.data as Configuration.PerPortSendMessageConfig[];
                                Configuration.SendMessageConfig config2 = e.parameter as Configuration.SendMessageConfig;
                                if (config1 == null ||
                                    config1.Length == 0 ||
                                    config2 == null)
                                {
                                    break;
                                }
                                // Per-port settings in e.data and global settings in e.parameter
                                // must both be present.
                                StartSendMessage(config1, config2);
                            }
                            break;
                        case 2: // Stop Send Message
                            // Stop takes no ports.
                            StopSendMessage();
                            break;
                    }
                    break;
                case "SendMessageTask":
                    {
                        if (e.type != 0)
                            break;

                        // e.data is cast directly, so a report of another type fails here rather
                        // than being skipped.
                        Task.SendMessageTask.Report report = (Task.SendMessageTask.Report)e.data;
                        if (send_message_form_ == null ||
                            send_message_form_.IsDisposed == true)
                        {
                            break;
                        }
                        // The report goes to the window without a triple.
                        send_message_form_.SetReport(report);
                    }
                    break;

                // Events from one port's PHY dialog.
                case "PhyConfigForm":
                    switch (e.type)
                    {
                        case 0: // Phy Config Form Reset
                            {
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null)
                                {
                                    break;
                                }

                                Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(e.cid, e.bid, e.pid);
                                if (per_port_config == null)
                                {
                                    break;
                                }

                                BrineTia.PortProperty property = nu_device_.GetProperty(e.cid, e.bid, e.pid);
                                // Defaults follow the port property. They are stored and shown but
                                // not written to the PHY.
                                per_port_config.Phy.SetToDefault(property);
                                port.phy_cfg_dlg.SetConfig(per_port_config.Phy);
                            }
                            break;

                        case 1: // 读取 Phy 寄存器的值
                            {
                                if (GetPort(e.cid, e.bid, e.pid) == null)
                                {
                                    break;
                                }

                                BrineTia.RMModule_READPHY_ADDR_T[] read_arr = e.data as BrineTia.RMModule_READPHY_ADDR_T[];

                                // The read is only issued here. Nothing is stored, and e.data is
                                // passed on as given.
                                nu_device_.MultiReadPhy(e.cid, e.bid, e.pid, read_arr);
                            }
                            break;

                        case 2: // 设定 Phy 寄存器的值
                            {
                                if (GetPort(e.cid, e.bid, e.pid) == null)
                                {
                                    break;
                                }
                                if (e.data == null)
                                {
                                    break;
                                }

                                Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(e.cid, e.bid, e.pid);
                                if (per_port_config == null)
                                {
                                    break;
                                }

                                BrineTia.PortProperty property = nu_device_.GetProperty(e.cid, e.bid, e.pid);

                                BrineTia.RMModule_WRITEPHY_T[] write_arr = e.data as BrineTia.RMModule_WRITEPHY_T[];
                                // The register values are stored in configuration before they are
                                // written to the device, so the configuration matches what was
                                // sent.
                                per_port_config.Phy.SetRegValueByNSConfig(write_arr, property.Phy);
                                nu_device_.MultiWritePhy(e.cid, e.bid, e.pid, write_arr);
                            }
                            break;
                    }
                    break;

                // Events from the low-rate packet generator window.
                case "LowRatePacketGenForm":
                    switch (e.type)
                    {
                        case 0:
                            // s is declared without braces, so its scope is the whole inner
                            // switch.
                            String s = CommonUse.Language.LanguageManage.L("Message");
                            if (MessageBoxForm.Show(CommonUse.Language.LanguageManage.L("Do you want to load default configuration?"), s,
                                System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.None)
                                != System.Windows.Forms.DialogResult.Yes ||
                                e.ports == null ||
                                e.ports.Length == 0)
                            {
                                break;
                            }
                            foreach (var port in e.ports)
                            {
                                if (GetPort(port.cid, port.bid, port.pid) != null)
                                {
                                    Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                    if (per_port_config != null)
                                    {
                                        // Each port's low-rate entries are reset and shown before
                                        // the batch apply below.
                                        per_port_config.LowRateTx.SetToDefault();
                                        SetConfigToAllForms(null, per_port_config.LowRateTx);
                                    }
                                }
                            }
                            // A null index list applies all entries of each port after a reset.
                            ApplyLRPGConfig(e.ports, null, true);
                            break;

                        case 1:
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }
                                // One entry array per selected port, matched by position with
                                // e.ports.
                                Configuration.LowRateTxEntry[][] config_per_port = e.datas as Configuration.LowRateTxEntry[][];
                                // Collects one array of touched entry indexes for each handled
                                // port.
                                List<int[]> index_per_port = new List<int[]>();
                                for (int i = 0; i < e.ports.Length; i++)
                                {
                                    CommonUse.PortBase port = e.ports[i];
                                    if (GetPort(port.cid, port.bid, port.pid) != null)
                                    {
                                        Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                        if (per_port_config != null)
                                        {
                                            // This port's entries sit at the same position i in
                                            // e.datas as the port does in e.ports.
                                            Configuration.LowRateTxEntry[] config_arr = config_per_port[i];
                                            List<int> index_arr = new List<int>();
                                            // Example: entries with entry_index 4 and 7 are stored
                                            // at slots 4 and 7, and the port's index list becomes
                                            // 4, 7.
                                            for (int j = 0; j < config_arr.Length; j++)
                                            {
                                                Configuration.LowRateTxEntry entry = config_arr[j];
                                                index_arr.Add(entry.entry_index);
                                                // Each entry is stored at the slot given by its own
                                                // entry_index, so the array order does not decide
                                                // placement.
                                                per_port_config.LowRateTx[(int)(entry.entry_index)] = entry.Clone();
                                            }
                                            // The touched indexes are gathered per port so that
                                            // only those entries are applied.
                                            index_per_port.Add(index_arr.ToArray());
                                        }
                                    }
                                }

                                // Only the changed entries of each port are sent to the device.
                                ApplyLRPGConfig(e.ports, index_per_port, true);
                            }
                            break;

                        case 2: // Start Tx
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                // e.datas holds one int array of entry indexes per selected port.
                                int[][] entry_index_per_port = e.datas as int[][];
                                StartLowRateTx(e.ports, entry_index_per_port);
                            }
                            break;

                        case 3: // Stop Tx
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                int[][] entry_index_per_port = e.datas as int[][];
                                // Stop uses the same per-port index arrays as start.
                                StopLowRateTx(e.ports, entry_index_per_port);
                            }
                            break;

                        case 4: // Clear Counter
                            {
                                if (e.ports == null ||
                                    e.ports.Length == 0)
                                {
                                    break;
                                }

                                int[][] entry_index_per_port = e.datas as int[][];
                                // Clearing counters uses the same per-port index arrays.
                                ClearLrpgCounter(e.ports, entry_index_per_port);
                            }
                            break;
                        case 5: // Stop Counter
                            {
                                // StopLrpgCounter receives e.ports as given.
                                StopLrpgCounter(e.ports);
                            }
                            break;
                    }
                    break;

                // Events from the traffic flow window. Only type 0, a multi-port DUT MAC lookup,
                // is handled.
                case "TrafficFlowConfigForm":
                    {
                        if (e.type != 0)
                        {
                            break;
                        }

                        Configuration.GetDutMacConfig[] get_dut_mac_config_array = e.datas as Configuration.GetDutMacConfig[];
                        if (e.ports == null ||
                            e.ports.Length == 0 ||
                            get_dut_mac_config_array == null ||
                            get_dut_mac_config_array.Length == 0 ||
                            e.ports.Length != get_dut_mac_config_array.Length)
                        {
                            break;
                        }

                        // Each configuration names its own port, so the array order does not
                        // matter. Ports that are not found are skipped.
                        foreach (var get_dut_mac_config in get_dut_mac_config_array)
                        {
                            Port port = GetPort(get_dut_mac_config.cid, get_dut_mac_config.bid, get_dut_mac_config.pid);
                            if (port == null)
                            {
                                continue;
                            }
                            Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                            if (per_port_config == null)
                            {
                                continue;
                            }

                            // Stored through the ConfigBase cast, as the DUT MAC windows do.
                            per_port_config.GetDutMac = (Configuration.GetDutMacConfig)(((Configuration.ConfigBase)get_dut_mac_config).Clone());
                        }
                        // The lookup starts for the whole selection through the multi-port
                        // variant.
                        StartGetDutMac(e.ports, true);
                    }
                    break;

                // The second traffic flow window raises the same event and is handled exactly like
                // TrafficFlowConfigForm.
                case "TrafficFlowConfigForm2":
                    {
                        if (e.type != 0)
                        {
                            break;
                        }

                        Configuration.GetDutMacConfig[] get_dut_mac_config_array = e.datas as Configuration.GetDutMacConfig[];
                        if (e.ports == null ||
                            e.ports.Length == 0 ||
                            get_dut_mac_config_array == null ||
                            get_dut_mac_config_array.Length == 0 ||
                            e.ports.Length != get_dut_mac_config_array.Length)
                        {
                            break;
                        }

                        foreach (var get_dut_mac_config in get_dut_mac_config_array)
                        {
                            Port port = GetPort(get_dut_mac_config.cid, get_dut_mac_config.bid, get_dut_mac_config.pid);
                            if (port == null)
                            {
                                continue;
                            }
                            Configuration.PerPortConfig per_port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                            if (per_port_config == null)
                            {
                                continue;
                            }

                            per_port_config.GetDutMac = (Configuration.GetDutMacConfig)(((Configuration.ConfigBase)get_dut_mac_config).Clone());
                        }
                        StartGetDutMac(e.ports, true);
                    }
                    break;
            }
        }

    }
}
