/*
 * Pushes each port's stored configuration to the device, controls the main and stream counters,
 * and builds the counter, chart and stream-counter windows. Most batch methods switch
 * nu_device_.CommandMode on before issuing device commands and off afterwards. For each port they
 * check ExistPort, GetPort and config.GetPerPortConfig, then convert that per-port config to the
 * device structures. A failed lookup sets the result to false and moves on to the next port, so
 * one bad port does not stop the batch. The counter windows are kept one per kind, are created on
 * first request and again after disposal, and are filled only with ports locked by this client.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonUse;
using CommonUse.Language;
using CommonUse.Forms;

using BrineTia;

using Configuration;
using CounterForm;

namespace Knight_Dashboard
{
    partial class Controller
    {
        /// <summary>
        /// Applies the full stored configuration of each port and returns false if any port could
        /// not be found or had no per-port config. When show_progress is true, it also shows a
        /// progress bar and waits after each port for queued commands to drain. Callers that apply
        /// many ports silently can pass false to skip both the progress text and the waits.
        /// </summary>
        public bool ApplyPortConfig(CommonUse.PortBase[] ports, bool show_progress = true)
        {
            if (show_progress)
                ShowProgressBar(LanguageManage.L("Apply port setting") + "...",
                                CommonUse.Forms.ProgressBar.ShowMode.AppendText);

            // Command mode stays on for the whole batch and is switched off only after the last
            // port, so every command below is issued inside one bracket.
            nu_device_.CommandMode = true;

            bool rtn = true;

            foreach (PortBase p in ports)
            {
                // Missing ports are skipped, not aborted on, so the remaining ports in the array
                // are still applied and only the return value records the miss.
                if (!ExistPort(p.cid, p.bid, p.pid))
                {
                    rtn = false;
                    continue;
                }

                Port port = GetPort(p.cid, p.bid, p.pid);
                if (port == null)
                {
                    rtn = false;
                    continue;
                }

                PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                if (ppc == null)
                {
                    rtn = false;
                    continue;
                }
 
                if (show_progress)
                    ShowProgressBar(LanguageManage.L("Apply port setting") + ": " + LanguageManage.L(port.PortName),
                                    CommonUse.Forms.ProgressBar.ShowMode.AppendText);

                PortConfig pc = ppc.PortConfig;

                // The live device property supplies current hardware state that the conversions
                // below need, such as the device-side port config for the Tx config and the media
                // property for the media type.
                PortProperty prop = nu_device_.GetProperty(port.cid, port.bid, port.pid);

                // The Tx config is built from the stored port config, the Tx stream list and the
                // device-side port config, so it depends on both saved settings and current
                // hardware state.
                RMModule_FILLTXPKT_TXCONFIG_T txconfig = TxConfig.GenNSConfig_TxConfig(port.cid, port.bid, port.pid, ppc.PortConfig, ppc.TxStream, prop.PortConfig);
                RMModule_SETRXBERT_T rxbertconfig = ppc.PortConfig.ToNSRxBertConfig();
                RMModule_PORTCONFIG_T portconfig = ppc.PortConfig.ToNSConfig(ppc.MediaType, prop);
                RMModule_SETRXXTRAILER_T rxxtrailerconfig = ppc.PortConfig.ToNSRxXTrailerConfig();
                RMModule_MEDIATYPE_T mediaconfig = ppc.MediaType.ToNSConfig(prop.Media);

                // Sends Rx BERT, Tx config, port config, Rx trailer and media type in that order,
                // each as a separate device command for the same port.
                nu_device_.SetRxBert(port.cid, port.bid, port.pid, rxbertconfig);
                nu_device_.SetTxConfig(port.cid, port.bid, port.pid, txconfig);
                nu_device_.SetPortConfig(port.cid, port.bid, port.pid, portconfig);
                nu_device_.SetRxXTrailer(port.cid, port.bid, port.pid, rxxtrailerconfig);

                nu_device_.SetMediaType(port.cid, port.bid, port.pid, mediaconfig, (int)ppc.MediaType.CopperFiberType);

                // Need to reapply Tx Stream config ?
                if (port.NeedToReApplyTxStream)
                {
                    // Before the streams are re-sent, they are corrected against the port's
                    // current maximum line rate, which may differ after the port config or media
                    // type changes above.
                    uint linerate = nu_device_.GetMaxLineRate(port.cid, port.bid, port.pid);

                    ppc.TxStream.CorrectConfig(linerate, prop, ppc.PortConfig);
                    ApplyTxStreamConfig(port.cid, port.bid, port.pid, false, false);
                    // The flag is cleared only after the re-apply has been issued, so the stream
                    // re-apply happens once per flagged port and not on every later apply.
                    port.NeedToReApplyTxStream = false;
                }

                // Wait some time to wait for command finish
                if (show_progress)
                {
                    int WaitTime;
                    if (nu_device_.IsDemoMode)
                    {
                        // Demo mode uses a fixed delay of 10 ms per unit, with Tx stream count
                        // plus 7 units, clamped to 600–3000 ms. For example, 10 streams give 17 ×
                        // 10 = 170 ms, which is raised to 600 ms. 400 streams give 4070 ms, which
                        // is capped at 3000 ms.
                        WaitTime = (ppc.TxStream.Count + 2 + 5) * 10;
                        WaitTime = Math.Min(3000, WaitTime);
                        WaitTime = Math.Max(3 * 200, WaitTime);

                        SysFunction.Delay(WaitTime);
                    }
                    else
                    {
                        // On real hardware the budget is 200 ms per unit, with at least 1600 ms.
                        // For example, 10 streams give 17 × 200 = 3400 ms, which allows up to 17
                        // polls. 0 streams give 1400 ms, which is raised to 1600 ms, or 8 polls.
                        WaitTime = (ppc.TxStream.Count + 2 + 5) * 200;
                        WaitTime = Math.Max(8 * 200, WaitTime);

                        // Each pass checks the device's outgoing command queue and stops as soon
                        // as it is empty. Otherwise it sleeps 200 ms, so the wait ends early when
                        // the commands have been sent.
                        for (; WaitTime > 0; WaitTime -= 200)
                        {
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

            return rtn;
        }

        /// <summary>
        /// Single-port convenience overload that wraps the address in a one-element array. Port
        /// existence is checked by the array overload.
        /// </summary>
        public bool ApplyMediaType(ushort cid, byte bid, byte pid)
        {
            PortBase[] ports = { new PortBase(cid, bid, pid) };

            return ApplyMediaType(ports);
        }

        /// <summary>
        /// Re-sends the port config and media type for each port, then requests link status and
        /// waits for the queue to drain. Unlike ApplyPortConfig, the progress bar is always shown
        /// and hidden, and the wait is always applied.
        /// </summary>
        public bool ApplyMediaType(CommonUse.PortBase[] ports)
        {
            nu_device_.CommandMode = true;

            bool rtn = true;

            foreach (PortBase p in ports)
            {
                if (!ExistPort(p.cid, p.bid, p.pid))
                {
                    rtn = false;
                    continue;
                }

                Port port = GetPort(p.cid, p.bid, p.pid);
                if (port == null)
                {
                    rtn = false;
                    continue;
                }

                PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                if (ppc == null)
                {
                    rtn = false;
                    continue;
                }
                
                ShowProgressBar(LanguageManage.L("Apply port setting") + ": " + LanguageManage.L(port.PortName),
                                CommonUse.Forms.ProgressBar.ShowMode.AppendText);

                MediaTypeConfig mt = ppc.MediaType;

                PortProperty prop = nu_device_.GetProperty(port.cid, port.bid, port.pid);

                // The port config depends on the media type, so it is regenerated and sent
                // together with the media type whenever the media changes.
                RMModule_PORTCONFIG_T portconfig = ppc.PortConfig.ToNSConfig(ppc.MediaType, prop);
                // Both dirty flags are cleared as soon as their device structures are built. This
                // marks the stored settings as applied before the device has confirmed them.
                ppc.PortConfig.dirty = false;
                nu_device_.SetPortConfig(p.cid, p.bid, p.pid, portconfig);


                RMModule_MEDIATYPE_T mediaconfig = ppc.MediaType.ToNSConfig(prop.Media);
                ppc.MediaType.dirty = false;
                nu_device_.SetMediaType(port.cid, port.bid, port.pid, mediaconfig, (int)ppc.MediaType.CopperFiberType);

                // Get link status after 0.2 sec
                nu_device_.GetLinkStatus(p.cid, p.bid, p.pid);
                SysFunction.Delay(200);



                int WaitTime;

                if (nu_device_.IsDemoMode)
                {
                    // Wait some time to wait for command finish

                    WaitTime = (ppc.TxStream.Count + 2) * 10;
                    WaitTime = Math.Min(3000, WaitTime);
                    WaitTime = Math.Max(3 * 200, WaitTime);

                    SysFunction.Delay(WaitTime);
                }
                else
                {
                    // Real-hardware budget is 500 ms per unit, with at least 1600 ms, and is
                    // polled every 200 ms. For example, 2 streams give 2000 ms, which allows up to
                    // 10 polls. 0 streams give 1000 ms, which is raised to 1600 ms, or 8 polls.
                    WaitTime = (ppc.TxStream.Count + 2) * 500;
                    WaitTime = Math.Max(8 * 200, WaitTime);

                    for (; WaitTime > 0; WaitTime -= 200)
                    {
                        if (nu_device_.CmdNumberWaitingToBeSend() == 0)
                            break;

                        SysFunction.Delay(200);
                    }
                }
            }

            HideProgressBar();

            nu_device_.CommandMode = false;

            return rtn;
        }

        public bool ApplyARPConfig(ushort cid, byte bid, byte pid)
        {
            PortBase[] ports = { new PortBase(cid, bid, pid) };

            return ApplyARPConfig(ports);
        }

        /// <summary>
        /// Sends each port's stored auto-ARP reply settings to the device. Returns false if any
        /// port could not be resolved. The result of SetAutoARP is not checked.
        /// </summary>
        public bool ApplyARPConfig(CommonUse.PortBase[] ports)
        {
            nu_device_.CommandMode = true;

            bool rtn = true;

            foreach (PortBase p in ports)
            {
                if (!ExistPort(p.cid, p.bid, p.pid))
                {
                    rtn = false;
                    continue;
                }

                Port port = GetPort(p.cid, p.bid, p.pid);
                if (port == null)
                {
                    rtn = false;
                    continue;
                }

                PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                if (ppc == null)
                {
                    rtn = false;
                    continue;
                }

                // ARP config
                RMModule_STARTAUTOARPREPLY_NEW_T arpconfig = ppc.ARP.ToNSConfig();
                nu_device_.SetAutoARP(port.cid, port.bid, port.pid, arpconfig);
            }

            nu_device_.CommandMode = false;

            return rtn;
        }

        public bool ApplySCntConfig(ushort cid, byte bid, byte pid)
        {
            PortBase[] ports = { new PortBase(cid, bid, pid) };

            return ApplySCntConfig(ports);
        }

        /// <summary>
        /// Clears the main counters, stream counters and latency min/max of every listed port
        /// first. It then sends the stream counter config and re-sends the port config, so counting
        /// restarts from zero under the new settings.
        /// </summary>
        public bool ApplySCntConfig(CommonUse.PortBase[] ports)
        {
            nu_device_.CommandMode = true;

            ClearCounter(ports);

            bool rtn = true;

            PortProperty prop;

            foreach (PortBase p in ports)
            {
                if (!ExistPort(p.cid, p.bid, p.pid))
                {
                    rtn = false;
                    continue;
                }

                Port port = GetPort(p.cid, p.bid, p.pid);
                if (port == null)
                {
                    rtn = false;
                    continue;
                }

                PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                if (ppc == null)
                {
                    rtn = false;
                    continue;
                }

                prop = nu_device_.GetProperty(port.cid, port.bid, port.pid);

                // Stream counter config
                RMModule_SETSTREAMCOUNTER_T scnt = ppc.SCnt.ToNSConfig(ppc.TxStream);
                nu_device_.SetStreamCounter(port.cid, port.bid, port.pid, scnt);
    
                RMModule_PORTCONFIG_T portconfig = ppc.PortConfig.ToNSConfig(ppc.MediaType, prop);
                nu_device_.SetPortConfig(p.cid, p.bid, p.pid, portconfig);
            }

            nu_device_.CommandMode = false;

            return rtn;
        }

        public bool ApplyLoopbackConfig(ushort cid, byte bid, byte pid)
        {
            PortBase[] ports = { new PortBase(cid, bid, pid) };

            return ApplyLoopbackConfig(ports);
        }

        /// <summary>
        /// Applies stored loopback settings only to ports whose device property reports loopback as
        /// enabled. Other ports are left untouched and do not count as failures.
        /// </summary>
        public bool ApplyLoopbackConfig(CommonUse.PortBase[] ports)
        {
            nu_device_.CommandMode = true;

            bool rtn = true;

            foreach (PortBase p in ports)
            {
                if (!ExistPort(p.cid, p.bid, p.pid))
                {
                    rtn = false;
                    continue;
                }

                Port port = GetPort(p.cid, p.bid, p.pid);
                if (port == null)
                {
                    rtn = false;
                    continue;
                }

                PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                if (ppc == null)
                {
                    rtn = false;
                    continue;
                }


                if (nu_device_.GetProperty(port.cid, port.bid, port.pid).Loopback.Enable)
                {
                    RMModule_SETLOOPBACK_T loopback = ppc.Loopback.ToNSConfig();
                    nu_device_.SetLoopBack(port.cid, port.bid, port.pid, loopback);
                }
            }

            nu_device_.CommandMode = false;

            return rtn;
        }

        /// <summary>
        /// Called with each main counter report. It marks the report as changed in every open
        /// counter window for that port, so each window can refresh from the device on its own
        /// schedule. Only the chart receives the actual Tx and Rx line rates.
        /// </summary>
        private void SetCounterToAllForms(ushort cid, byte bid, byte pid, HandleReport_MainCounter.Report cnt)
        {
            // Only ports locked by me
            if (nu_device_.GetLockStatus(cid, bid, pid) != NuDevice.Port.PortLockStatus.MyLock)
                return;


            // The main counter window may be closed. The disposed check stops a closed form from
            // being flagged after it was discarded but not yet recreated.
            if (main_counter_form_ != null && !main_counter_form_.IsDisposed)
                main_counter_form_.SetCounterReportChangeFlag(cid, bid, pid);

            foreach (MainCounterForm mcf in specific_counter_forms_)
                mcf.SetCounterReportChangeFlag(cid, bid, pid);

            // The chart only records data while it is started, so reports that arrive before the
            // start are dropped, not queued.
            if (chart_form_ != null && !chart_form_.IsDisposed && chart_form_.IsStarted)
                chart_form_.AddCntData(cid, bid, pid, cnt.TxLineRate, cnt.RxLineRate);

            if (custom_counter_form != null && !custom_counter_form.IsDisposed)
                custom_counter_form.SetCounterReportChangeFlag(cid, bid, pid);
        }

        /// <summary>
        /// Returns the single main counter window, building it on first use or after it was
        /// disposed. Each call posts an event to show it, either floating or docked on the right,
        /// so a second call re-shows the existing window.
        /// </summary>
        public Form CreateForm_MainCounter()
        {
            if (main_counter_form_ == null || main_counter_form_.IsDisposed)
            {
                main_counter_form_ = new MainCounterForm();
                main_counter_form_.EventHandler += OnCommonUseEvent;
                // The form pulls counter values itself through this delegate, which is bound to
                // the device's GetCounter.
                main_counter_form_.GetCounterFun = new MainCounterForm.GetCounterDelegate(nu_device_.GetCounter);
                main_counter_form_.EnableSpecificCounter = false;
                main_counter_form_.GroupIDCount = 4;

                // Add all specific counter
                foreach (MainCounterForm smcf in specific_counter_forms_)
                    main_counter_form_.AddSpecificCounter(smcf.Title);

                // Only ports locked by this client are shown. The parallel lists below stay
                // index-aligned because every value is appended together for each port that
                // resolves.
                PortBase[] ports = nu_device_.GetMyLockPorts();
                List<PortBase> _ports = new List<PortBase>();
                List<uint> _speeds = new List<uint>();
                List<string> _linkupdowns = new List<string>();
                List<string> _speedstrings = new List<string>();
                List<NuDevice.Port.TxState> _txstates = new List<NuDevice.Port.TxState>();
                List<NuDevice.Port.CapState> _capstates = new List<NuDevice.Port.CapState>();
                List<Property_Counter> _counters = new List<Property_Counter>();
                
                foreach (PortBase p in ports)
                {
                    Port myport = GetPort(p.cid, p.bid, p.pid);
                    if (myport == null)
                        continue;

                    PerPortConfig ppc = config.GetPerPortConfig(myport.cid, myport.bid, myport.pid);

                    string cardname = nu_device_.GetProperty(p.cid, p.bid, p.pid).CardName;
                    uint speed = nu_device_.GetSpeed(p.cid, p.bid, p.pid);
                    string linkupdown = LanguageManage.L(nu_device_.GetLinkUpDownString(p.cid, p.bid, p.pid));
                    string speedstring = LanguageManage.L(nu_device_.GetSpeedString(p.cid, p.bid, p.pid));
                    NuDevice.Port.TxState txstate = nu_device_.GetTxState(p.cid, p.bid, p.pid);
                    NuDevice.Port.CapState capstate = GetCapState(p.cid, p.bid, p.pid);
                    Property_Counter counter = nu_device_.GetProperty(p.cid, p.bid, p.pid).Counter;


                    _ports.Add(p);
                    _speeds.Add(speed);
                    _linkupdowns.Add(linkupdown);
                    _speedstrings.Add(speedstring);
                    _txstates.Add(txstate);
                    _capstates.Add(capstate);
                    _counters.Add(counter);
                }

                main_counter_form_.AddPorts(_ports.ToArray(),
                                            _speeds.ToArray(),
                                            _linkupdowns.ToArray(),
                                            _speedstrings.ToArray(),
                                            _txstates.ToArray(),
                                            _capstates.ToArray(),
                                            _counters.ToArray());

                main_counter_form_.SetConfig(config.global_config.main_cnt_config);

                // Starts main counters on every locked port, including any skipped above because
                // GetPort returned null.
                StartCounter(ports);
            }

            if (main_counter_form_.FloatMode)
            {
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.FloatForm, main_counter_form_);
            }
            else
            {
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.ShowRigthDockForm, main_counter_form_);
            }

            return main_counter_form_;
        }

        /// <summary>
        /// Opens a new specific counter window for one port and returns null if the port is
        /// unknown. Each call creates another window whose title number comes from
        /// specific_counter_id, which is post-incremented. For example, if the id is 3, the title
        /// is "#3" and the next window gets "#4".
        /// </summary>
        public Form CreateForm_SpecificCounter(ushort cid, byte bid, byte pid)
        {
            Port port = GetPort(cid, bid, pid);
            if (port == null)
                return null;

            // Create
            MainCounterForm intance = new MainCounterForm();
            intance.EventHandler += OnCommonUseEvent;
            intance.GetCounterFun = new MainCounterForm.GetCounterDelegate(nu_device_.GetCounter);
            intance.MainCounterMode = false;
            intance.GroupIDCount = 4;

            // Set title
            intance.Title = "Specific Counter - #" + (specific_counter_id++).ToString();

            // The form's position in this list is the index ShowForm_SpecificCounter uses later.
            specific_counter_forms_.Add(intance);

            // Update title in main counter form
            if (main_counter_form_ != null && !main_counter_form_.IsDisposed)
                main_counter_form_.AddSpecificCounter(intance.Title);

            
            uint speed = nu_device_.GetSpeed(port.cid, port.bid, port.pid);
            uint maxlinerate = nu_device_.GetMaxLineRate(port.cid, port.bid, port.pid);
            string linkupdown = LanguageManage.L(nu_device_.GetLinkUpDownString(port.cid, port.bid, port.pid));
            string speedstring = LanguageManage.L(nu_device_.GetSpeedString(port.cid, port.bid, port.pid));
            NuDevice.Port.TxState txstate = nu_device_.GetTxState(port.cid, port.bid, port.pid);
            NuDevice.Port.CapState capstate = GetCapState(port.cid, port.bid, port.pid);
            Property_Counter counter = nu_device_.GetProperty(port.cid, port.bid, port.pid).Counter;

            // Add port
            intance.AddPort(port, speed, linkupdown, speedstring, txstate, capstate, counter);

            // Update speciail counter to tree
            if (main_tree_ != null && !main_tree_.IsDisposed)
                main_tree_.AddSpecificCounter(intance.Title);

            // The new window copies the main counter window's float mode and is posted for display
            // only when that window is open. Otherwise it is only returned to the caller.
            if (main_counter_form_ != null && !main_counter_form_.IsDisposed)
            {
                intance.FloatMode = main_counter_form_.FloatMode;

                if (intance.FloatMode)
                {
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.FloatForm, intance);
                }
                else
                {
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.ShowRigthDockForm, intance);
                }
            }

            return intance;
        }

        /// <summary>
        /// Re-shows a previously created specific counter window by list index. Indexes outside 0
        /// to Count-1 are ignored, which covers an empty list.
        /// </summary>
        public void ShowForm_SpecificCounter(int index)
        {
            if (index < 0 || index > specific_counter_forms_.Count - 1)
                return;

            MainCounterForm mcf = specific_counter_forms_[index];

            if (mcf.FloatMode)
            {
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.FloatForm, mcf);
            }
            else
            {
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.ShowRigthDockForm, mcf);
            }
        }

        /// <summary>
        /// Sends each port's current port config with the external-PHY reset byte set, so the reset
        /// goes out together with the stored settings. Ports that GetPort cannot find are skipped
        /// without affecting the result. A missing per-port config or a failed SetPortConfig
        /// returns false.
        /// </summary>
        public bool ResetPHY(CommonUse.PortBase[] ports)
        {
            nu_device_.CommandMode = true;

            bool rtn = true;

            foreach (PortBase p in ports)
            {
                Port port = GetPort(p.cid, p.bid, p.pid);

                if (port != null)
                {
                    PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                    if (ppc == null)
                    {
                        rtn = false;
                        continue;
                    }

                    PortConfig pc = ppc.PortConfig;

                    PortProperty prop = nu_device_.GetProperty(port.cid, port.bid, port.pid);

                    RMModule_PORTCONFIG_T ns_portconfig = pc.ToNSConfig(ppc.MediaType, prop);

                    // Only this byte differs from a normal port config apply, and it is set on the
                    // freshly built structure. The stored config is not changed.
                    ns_portconfig.Reset_extphy = (byte)1;

                    if (!nu_device_.SetPortConfig(port.cid, port.bid, port.pid, ns_portconfig))
                        rtn = false;
                }
            }

            nu_device_.CommandMode = false;

            return rtn;
        }

        /// <summary>
        /// Checks existence first, then passes the Port object itself as the PortBase element of
        /// the array.
        /// </summary>
        public bool ResetPHY(ushort cid, byte bid, byte pid)
        {
            if (!ExistPort(cid, bid, pid))
                return false;

            PortBase[] ports = { GetPort(cid, bid, pid) };

            return ResetPHY(ports);
        }

        /// <summary>
        /// Clears the main counter, stream counter and latency min/max of each resolved port. Only
        /// the first two results affect the return value. The latency clear is issued, but its
        /// result is not checked.
        /// </summary>
        public bool ClearCounter(CommonUse.PortBase[] ports)
        {
            nu_device_.CommandMode = true;

            bool rtn = true;

            foreach (PortBase p in ports)
            {
                Port port = GetPort(p.cid, p.bid, p.pid);

                if (port != null)
                {
                    if (!nu_device_.ClearMainCounter(port.cid, port.bid, port.pid))
                        rtn = false;
                    if (!nu_device_.ClearStreamCounter(port.cid, port.bid, port.pid))
                        rtn = false;
                    nu_device_.ClearMaxMinLatency(port.cid, port.bid, port.pid);
                }
            }

            nu_device_.CommandMode = false;

            return rtn;
        }

        public bool ClearCounter(ushort cid, byte bid, byte pid)
        {
            if (!ExistPort(cid, bid, pid))
                return false;

            PortBase[] ports = { GetPort(cid, bid, pid) };

            return ClearCounter(ports);
        }

        /// <summary>
        /// Issues a start to the main counter of every listed port without checking ExistPort. The
        /// counter state is queried first, but the start is sent whatever that state is. This
        /// differs from StartStreamCounter, which skips ports that are already running.
        /// </summary>
        public bool StartCounter(CommonUse.PortBase[] ports)
        {
            nu_device_.CommandMode = true;

            bool rtn = true;

            foreach (PortBase p in ports)
            {
                nu_device_.GetMainCounterState(p.cid, p.bid, p.pid);

                if (!nu_device_.StartMainCounter(p.cid, p.bid, p.pid))
                    rtn = false;
            }

            nu_device_.CommandMode = false;

            return rtn;
        }

        public bool StartCounter(ushort cid, byte bid, byte pid)
        {
            if (!ExistPort(cid, bid, pid))
                return false;

            PortBase[] ports = { GetPort(cid, bid, pid) };

            return StartCounter(ports);
        }

        /// <summary>
        /// Stops the main counter of every listed port in the same way as StartCounter. Returns
        /// false if any stop call fails.
        /// </summary>
        public bool StopCounter(CommonUse.PortBase[] ports)
        {
            nu_device_.CommandMode = true;

            bool rtn = true;

            foreach (PortBase p in ports)
            {
                nu_device_.GetMainCounterState(p.cid, p.bid, p.pid);

                if (!nu_device_.StopMainCounter(p.cid, p.bid, p.pid))
                    rtn = false;
            }

            nu_device_.CommandMode = false;

            return rtn;
        }

        public bool StopCounter(ushort cid, byte bid, byte pid)
        {
            if (!ExistPort(cid, bid, pid))
                return false;

            PortBase[] ports = { GetPort(cid, bid, pid) };

            return StopCounter(ports);
        }

        /// <summary>
        /// Returns the single chart window, creating it and registering every locked port with its
        /// chart settings on first use or after disposal. Main counters are started so reports flow
        /// into SetCounterToAllForms. Unlike the counter windows, the chart is always docked on the
        /// right.
        /// </summary>
        public Form CreateForm_Chart()
        {
            if (chart_form_ == null || chart_form_.IsDisposed)
            {
                chart_form_ = new ChartForm();
                chart_form_.EventHandler += OnCommonUseEvent;

                PortBase[] ports = nu_device_.GetMyLockPorts();

                foreach (PortBase p in ports)
                {
                    Port port = GetPort(p.cid, p.bid, p.pid);
                   
                    if (port == null)
                        continue;

                    PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);

                    chart_form_.AddPort(p);
                    chart_form_.SetPerPortConfig(p.cid, p.bid, p.pid, ppc.Chart);
                }

                StartCounter(ports);
            }

            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.ShowRigthDockForm, chart_form_);

            return chart_form_;
        }

        /// <summary>
        /// Marks a stream counter report as changed in every open stream counter window: the port's
        /// own Tx and Rx windows, the summary, the global Tx and Rx windows and the custom counter
        /// form. Unknown ports and ports not locked by this client are ignored.
        /// </summary>
        private void SetStreamCounterToAllForms(ushort cid, byte bid, byte pid, HandleReport_Scnt.Report[] gscnts)
        {
            Port port = GetPort(cid, bid, pid);
            if (port == null)
                return;

            // Only ports locked by me
            if (nu_device_.GetLockStatus(cid, bid, pid) != NuDevice.Port.PortLockStatus.MyLock)
                return;

            if (port.tx_scnt_form_ != null && !port.tx_scnt_form_.IsDisposed)
                port.tx_scnt_form_.SetStreamCounterReportChangeFlag(cid, bid, pid);
            if (port.rx_scnt_form_ != null && !port.rx_scnt_form_.IsDisposed)
                port.rx_scnt_form_.SetStreamCounterReportChangeFlag(cid, bid, pid);

            if (scnt_summary_form_ != null && !scnt_summary_form_.IsDisposed)
                scnt_summary_form_.SetStreamCounterReportChangeFlag(cid, bid, pid);

            if (tx_scnt_form_ != null && !tx_scnt_form_.IsDisposed)
                tx_scnt_form_.SetStreamCounterReportChangeFlag(cid, bid, pid);

            if (rx_scnt_form_ != null && !rx_scnt_form_.IsDisposed)
                rx_scnt_form_.SetStreamCounterReportChangeFlag(cid, bid, pid);

            if (custom_counter_form != null && !custom_counter_form.IsDisposed)
                custom_counter_form.SetStreamCounterReportChangeFlag(cid, bid, pid);
        }

        /// <summary>
        /// Returns the single Tx stream counter window, filled on creation with each locked port's
        /// streams, Tx counter settings and Tx state. Stream counters on those ports are then
        /// started. Each call posts a float or dock event to show it.
        /// </summary>
        public Form CreateForm_TxScnt()
        {
            if (tx_scnt_form_ == null || tx_scnt_form_.IsDisposed)
            {
                tx_scnt_form_ = new TxSCntForm();
                tx_scnt_form_.GetTxScntCounterFun = new TxSCntForm.GetScntCounterDelegate(nu_device_.GetTxStreamCounter);
                tx_scnt_form_.EventHandler += OnCommonUseEvent;

                PortBase[] ports = nu_device_.GetMyLockPorts();

                foreach (PortBase p in ports)
                {
                    Port port = GetPort(p.cid, p.bid, p.pid);
                    if (port == null)
                        continue;

                    PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                    NuDevice.Port.TxState txstate = nu_device_.GetTxState(port.cid, port.bid, port.pid);

                    tx_scnt_form_.AddPort(port);
                    tx_scnt_form_.SetTxStreamConfig(port.cid, port.bid, port.pid, ppc.TxStream);
                    tx_scnt_form_.SetTxScntConfig(port.cid, port.bid, port.pid, ppc.TxScnt);
                    tx_scnt_form_.SetTxState(port.cid, port.bid, port.pid, txstate);
                }

                StartStreamCounter(ports);
            }

            if (tx_scnt_form_.FloatMode)
            {
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.FloatForm, tx_scnt_form_);
            }
            else
            {
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.ShowRigthDockForm, tx_scnt_form_);
            }

            return tx_scnt_form_;
        }

        /// <summary>
        /// Rx counterpart of CreateForm_TxScnt. Each port gets its stream counter settings, its
        /// general and XTAG Rx counter settings and its Tx state, and stream counters are started
        /// on all locked ports.
        /// </summary>
        public Form CreateForm_RxScnt()
        {
            if (rx_scnt_form_ == null || rx_scnt_form_.IsDisposed)
            {
                rx_scnt_form_ = new RxSCntForm();
                rx_scnt_form_.GetRxScntCounterFun = new RxSCntForm.GetScntCounterDelegate(nu_device_.GetRxStreamCounter);
                rx_scnt_form_.EventHandler += OnCommonUseEvent;

                PortBase[] ports = nu_device_.GetMyLockPorts();

                foreach (PortBase p in ports)
                {
                    Port port = GetPort(p.cid, p.bid, p.pid);
                    if (port == null)
                        continue;
                   
                    PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);

                    rx_scnt_form_.AddPort(port);
                    rx_scnt_form_.SetScntConfig(port.cid, port.bid, port.pid, ppc.SCnt);
                    rx_scnt_form_.SetRxScntConfig_General(port.cid, port.bid, port.pid, ppc.RxScnt_General);
                    rx_scnt_form_.SetRxScntConfig_XTAG(port.cid, port.bid, port.pid, ppc.RxScnt_XTAG);

                    NuDevice.Port.TxState txstate = nu_device_.GetTxState(port.cid, port.bid, port.pid);
                    rx_scnt_form_.SetTxState(port.cid, port.bid, port.pid, txstate);
                }

                StartStreamCounter(ports);
            }

            if (rx_scnt_form_.FloatMode)
            {
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.FloatForm, rx_scnt_form_);
            }
            else
            {
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.ShowRigthDockForm, rx_scnt_form_);
            }

            return rx_scnt_form_;
        }

        /// <summary>
        /// Returns the single stream counter summary window, which reads both Tx and Rx stream
        /// counters through two device delegates.
        /// </summary>
        public Form CreateForm_ScntSummary()
        {
            if (scnt_summary_form_ == null || scnt_summary_form_.IsDisposed)
            {
                scnt_summary_form_ = new SCSummaryForm();
                scnt_summary_form_.GetTxScntCounterFun = new SCSummaryForm.GetScntCounterDelegate(nu_device_.GetTxStreamCounter);
                scnt_summary_form_.GetRxScntCounterFun = new SCSummaryForm.GetScntCounterDelegate(nu_device_.GetRxStreamCounter);
                scnt_summary_form_.EventHandler += OnCommonUseEvent;

                PortBase[] ports = nu_device_.GetMyLockPorts();

                // Updates are suspended while the summary config and all ports are loaded and
                // resumed once afterwards, so the form refreshes once, not per port.
                scnt_summary_form_.SuspendUpdate();

                scnt_summary_form_.SetSummaryConfig(config.global_config.summary_scnt_config);

                foreach (PortBase p in ports)
                {
                    Port port = GetPort(p.cid, p.bid, p.pid);
                    if (port == null)
                        continue;
                   
                    PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);

                    scnt_summary_form_.AddPort(port);
                    scnt_summary_form_.SetTxStreamConfig(port.cid, port.bid, port.pid, ppc.TxStream);
                    scnt_summary_form_.SetRxScConfig(port.cid, port.bid, port.pid, ppc.SCnt);
                    
                    NuDevice.Port.TxState txstate = nu_device_.GetTxState(port.cid, port.bid, port.pid);
                    scnt_summary_form_.SetTxState(port.cid, port.bid, port.pid, txstate);
                }

                scnt_summary_form_.ResumeUpdate();

                StartStreamCounter(ports);
            }

            if (scnt_summary_form_.FloatMode)
            {
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.FloatForm, scnt_summary_form_);
            }
            else
            {
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.ShowRigthDockForm, scnt_summary_form_);
            }

            return scnt_summary_form_;
        }

        /// <summary>
        /// Starts stream counters only on ports not already in the Start state. A port that is
        /// already running is neither re-commanded nor counted as a failure.
        /// </summary>
        public bool StartStreamCounter(CommonUse.PortBase[] ports)
        {
            nu_device_.CommandMode = true;

            bool rtn = true;

            foreach (PortBase p in ports)
            {
                if (nu_device_.GetStreamCounterState(p.cid, p.bid, p.pid) != NuDevice.Port.CounterState.Start)
                {
                    if (!nu_device_.StartStreamCounter(p.cid, p.bid, p.pid))
                        rtn = false;
                }
            }

            nu_device_.CommandMode = false;

            return rtn;
        }

        public bool StartStreamCounter(ushort cid, byte bid, byte pid)
        {
            if (!ExistPort(cid, bid, pid))
                return false;

            PortBase[] ports = { GetPort(cid, bid, pid) };

            return StartStreamCounter(ports);
        }

        /// <summary>
        /// Stops stream counters only on ports not already in the Stop state. Only a failed stop
        /// command turns the result false.
        /// </summary>
        public bool StopStreamCounter(CommonUse.PortBase[] ports)
        {
            nu_device_.CommandMode = true;

            bool rtn = true;

            foreach (PortBase p in ports)
            {
                if (nu_device_.GetStreamCounterState(p.cid, p.bid, p.pid) != NuDevice.Port.CounterState.Stop)
                {
                    if (!nu_device_.StopStreamCounter(p.cid, p.bid, p.pid))
                        rtn = false;
                }
            }

            nu_device_.CommandMode = false;

            return rtn;
        }

        public bool StopStreamCounter(ushort cid, byte bid, byte pid)
        {
            if (!ExistPort(cid, bid, pid))
                return false;

            PortBase[] ports = { GetPort(cid, bid, pid) };

            return StopStreamCounter(ports);
        }

        /// <summary>
        /// Resets the latency min/max values of each resolved port, leaving the main and stream
        /// counters unchanged. Command mode is not switched on here.
        /// </summary>
        public bool ClearSCntMinMax(CommonUse.PortBase[] ports)
        {
            bool rtn = true;

            foreach (PortBase p in ports)
            {
                Port port = GetPort(p.cid, p.bid, p.pid);

                if (port != null)
                {
                    nu_device_.ClearMaxMinLatency(port.cid, port.bid, port.pid);
                }
            }

            return rtn;
        }

        /// <summary>
        /// Returns false only when the port does not exist. Otherwise it passes the resolved Port
        /// to the array overload.
        /// </summary>
        public bool ClearSCntMinMax(ushort cid, byte bid, byte pid)
        {
            if (!ExistPort(cid, bid, pid))
                return false;

            PortBase[] ports = { GetPort(cid, bid, pid) };

            return ClearSCntMinMax(ports);
        }
    }
}
