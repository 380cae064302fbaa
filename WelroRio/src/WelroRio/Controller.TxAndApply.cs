/*
 * Sends transmit commands and configuration to device ports through the `nu_device_` object,
 * working from per-port settings held in `config`. The transmit methods (start, stop, pause and
 * resume) first sort the given ports by their current transmit state, then send global commands.
 * Start also sends a local start to each idle port that has selected streams, before the global
 * start. The locked-port helpers pick global or local variants from the configured tx mode. The
 * Apply methods read each port's `PerPortConfig` and `PortProperty`, turn each section into a
 * device structure, and send it; most set `CommandMode` true before and false after, and several
 * then wait until the device's send queue empties or a time budget runs out. `ApplyTxStreamConfig`
 * can restart ports that were running when it began.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Configuration;
using BrineTia;
using CommonUse;
using CommonUse.Language;
using CounterForm;
using C1.Win.C1Command;

namespace WelroRio
{
    partial class Controller
    {
        #region Tx Control
        /// <summary>
        /// Starts transmit on the given ports; returns false for a null or empty array, or when
        /// `CheckAllTaskState` rejects the idle ports. Idle (NONE) ports get a local start each and
        /// then one global start. Paused ports are resumed globally rather than restarted.
        /// </summary>
        public bool GlobalStartTx(PortBase[] ports)
        {
            if (ports == null) return false;
            if (ports.Length == 0) return false;

            bool suc = true;

            // Both lists are taken before any command is sent, so the starts below cannot move a
            // port from one list into the other.
            CommonUse.PortBase[] ports_none = nu_device_.FetchPortsbyTxState(ports, NuDevice.Port.TxState.NONE);
            CommonUse.PortBase[] ports_paused = nu_device_.FetchPortsbyTxState(ports, NuDevice.Port.TxState.PAUSED);

            // Only the idle ports are checked here. Returning false at this point happens before
            // `CommandMode` is set, so there is nothing to reset.
            if (!CheckAllTaskState(ports_none))
            {
                return false;
            }

            // `CommandMode` is set true for the command sequence and set back to false just before
            // the return; every later path in this method reaches that reset.
            nu_device_.CommandMode = true;

            if (ports_none != null)
            {
                //先做 Local Tx
                List<PortBase> tport = new List<PortBase>();
                tport.AddRange(ports_none);
                // Example: three idle ports, one with `SelectedStreamCount` 0. Only the other two
                // reach `LocalStartTx` and the global start below.
                tport.RemoveAll(x => config.GetPerPortConfig(x.cid, x.bid, x.pid).TxStream.SelectedStreamCount == 0);
                ports_none = tport.ToArray();
                foreach (PortBase port in ports_none)
                {
                    //一定要在這邊 check stream selected count, 因為 Global 會把 Config 中所有的 stream  ADD 進去
                    //若這個 stream 一個都沒有選 , NS 會拒絕 , 這樣 enabled 的 task 卡在busy 
                    //為了方便debug, 不讓task卡住當機 所以先remove之
                    if (nu_device_.GetTxState(port.cid, port.bid, port.pid) == NuDevice.Port.TxState.NONE)//一定要先check state 是否是NONE 否則會有錯誤  因為不同頁面可以單開port stream
                    {

                        // The port and its config are looked up again per port. A missing port or
                        // config, or an empty selection, skips the local start but leaves the port
                        // in `ports_none` for the global start.
                        Port port_config = GetPort(port.cid, port.bid, port.pid);
                        if (port_config == null) continue;
                        PerPortConfig config = this.config.GetPerPortConfig(port_config.cid, port_config.bid, port_config.pid);
                        if (config == null || config.TxStream == null || config.TxStream.SelectedStreamCount == 0) continue;

                        // The start-tx structure is built fresh from the port's current `TxStream`
                        // settings on every call.
                        RMModule_STARTTXPKT_T starttx = config.TxStream.ToNSConfig_StartTx();
                        if (!nu_device_.LocalStartTx(port.cid, port.bid, port.pid, starttx))
                        {
                            // A failed local start clears the result but does not stop the loop,
                            // so the remaining ports are still started.
                            suc = false;
                        }
                    }
                }
            }
            //再做Global Tx
            if (!nu_device_.GlobalStartTx(ports_none))
            {
                // Each stage only clears `suc`; later stages still run. The method returns true
                // only when every local start, the global start and the global resume all reported
                // success.
                suc = false;
            }

            //Local StartTx會自動解除 paused 狀態 , 所以 Resume paused 的部份要放到最後做 因為原本是 Local Paused 的port默認 resume一定是Local Resume
            if (!nu_device_.GlobalResumeTx(ports_paused))
            {
                suc = false;
            }

            nu_device_.CommandMode = false;

            return suc;
        }
        /// <summary>
        /// Stops transmit on the given ports; returns false for a null or empty array. A global
        /// stop goes to the ports that are not stopped, then a local stop goes to the whole list.
        /// </summary>
        public bool GlobalStopTx(PortBase[] ports)
        {
            if (ports == null) return false;
            if (ports.Length == 0) return false;

            nu_device_.CommandMode = true;

            //不論Global 或 Local 都得到了 Port 的list 然後判斷State

            CommonUse.PortBase[] ports_not_none = nu_device_.FetchPorts_NotStop(ports); //把Global 和 Local 的state 寫錯會使第二次StopTx無法執行 而RM強制寫EnTask為0 所以必須先擷取出 Pause / Run 的port

            // The return value comes only from this global stop. The local stop below runs for its
            // side effect, and its result is discarded.
            bool suc = nu_device_.GlobalStopTx(ports_not_none);

            // `LocalStopTx` receives the full original list, not just the non-stopped ports, so
            // ports in any state get the local stop.
            LocalStopTx(ports);

            nu_device_.CommandMode = false;

            return suc;
        }
        /// <summary>
        /// Pauses only the given ports whose transmit state is RUNNING, with one global pause;
        /// returns false for a null or empty array.
        /// </summary>
        public bool GlobalPauseTx(PortBase[] ports)
        {
            if (ports == null) return false;
            if (ports.Length == 0) return false;

            nu_device_.CommandMode = true;

            CommonUse.PortBase[] ports_running = nu_device_.FetchPortsbyTxState(ports, NuDevice.Port.TxState.RUNNING);

            bool suc = nu_device_.GlobalPauseTx(ports_running);

            nu_device_.CommandMode = false;

            return suc;
        }
        /// <summary>
        /// Resumes only the given ports whose transmit state is PAUSED, with one global resume;
        /// returns false for a null or empty array.
        /// </summary>
        public bool GlobalResumeTx(PortBase[] ports)
        {
            if (ports == null) return false;
            if (ports.Length == 0) return false;

            nu_device_.CommandMode = true;

            CommonUse.PortBase[] ports_paused = nu_device_.FetchPortsbyTxState(ports, NuDevice.Port.TxState.PAUSED);

            bool suc = nu_device_.GlobalResumeTx(ports_paused);

            nu_device_.CommandMode = false;

            return suc;
        }

        ///////////////////////////////////////////////////////////////////////////////////////

        public bool StartTxAllLockedPorts()
        {
            // Starts transmit on every port locked by this client, using the global or local path
            // chosen by `tx_mode`. If `tx_mode` is neither value, nothing is sent and the result
            // stays false.
            CommonUse.PortBase[] ports = nu_device_.GetMyLockPorts();

            bool suc = false;
            if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.GOLBAL_TX)
            {
                suc = GlobalStartTx(ports);
            }
            else if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.LOCAL_TX)
            {
                suc = LocalStartTx(ports);
            }

            return suc;
        }
        public bool StopTxAllLockedPorts()
        {
            // Stops transmit on every locked port through the path `tx_mode` selects. As with
            // start, any other mode leaves the result false and sends nothing.
            CommonUse.PortBase[] ports = nu_device_.GetMyLockPorts();

            bool suc = false;
            if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.GOLBAL_TX)
            {
                suc = GlobalStopTx(ports);
            }
            else if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.LOCAL_TX)
            {
                suc = LocalStopTx(ports);
            }

            return suc;
        }
        public bool PauseOrResumeAllLockedPorts()
        {
            // Toggles pause and resume across all ports this client has locked.
            CommonUse.PortBase[] ports = nu_device_.GetMyLockPorts();
            return PauseOrResumePorts(ports);
        }
        /// <summary>
        /// Chooses between resume and pause, and between global and local, then applies that to the
        /// given ports. An unmatched `tx_mode` returns false.
        /// </summary>
        public bool PauseOrResumePorts(CommonUse.PortBase[] ports)
        {
            bool suc = false;
            // The choice comes from `SomeLockedPortsHaveTheTxState`, which takes no port list,
            // rather than from `ports`. If at least one port it checks is PAUSED, the ports are
            // resumed; otherwise they are paused.
            if (SomeLockedPortsHaveTheTxState(NuDevice.Port.TxState.PAUSED))
            {
                if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.GOLBAL_TX)
                {
                    suc = GlobalResumeTx(ports);
                }
                else if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.LOCAL_TX)
                {
                    suc = LocalResumeTx(ports);
                }
            }
            else
            {
                if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.GOLBAL_TX)
                {
                    suc = GlobalPauseTx(ports);
                }
                else if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.LOCAL_TX)
                {
                    suc = LocalPauseTx(ports);
                }
            }
            return suc;
        }
        public bool PauseTxAllLockedPorts()
        {
            // Always uses the global pause, whatever `tx_mode` says.
            CommonUse.PortBase[] ports = nu_device_.GetMyLockPorts();
            return GlobalPauseTx(ports);
        }
        public bool ResumeTxAllLockedPorts()
        {
            // Always uses the global resume, whatever `tx_mode` says.
            CommonUse.PortBase[] ports = nu_device_.GetMyLockPorts();
            return GlobalResumeTx(ports);
        }

        public void UnlockAllLockedPorts()
        {
            // Releases every port currently locked by this client.
            CommonUse.PortBase[] ports = nu_device_.GetMyLockPorts();
            UnLockPorts(ports);
        }

        #endregion                                                                                                                           

        /// <summary>
        /// Single-port wrapper. If `GetPort` finds no port, the array holds one null, the loop
        /// skips it, and the call still returns true after showing and hiding the progress bar.
        /// </summary>
        private bool ApplyAllConfig(ushort cid, byte bid, byte pid)
        {
            CommonUse.PortBase[] ports = new CommonUse.PortBase[] { GetPort(cid, bid, pid) };
            return ApplyAllConfig(ports);
        }
        /// <summary>
        /// Pushes every configuration section of each port to the device, clears the dirty flags,
        /// then waits for the command queue to drain. Apart from the null or empty guard, it
        /// returns true whatever the device calls report.
        /// </summary>
        private bool ApplyAllConfig(CommonUse.PortBase[] ports)
        {
            if (ports == null || ports.Length == 0) return false;

            // The progress bar is shown before `CommandMode` is set, and hidden before
            // `CommandMode` is cleared at the end.
            ShowProgressBar(LanguageManage.L("Apply port setting") + " ...", CommonUse.Forms.ProgressBar.ShowMode.MODE_TIMEOUT_PROMPT_CANCEL);

            nu_device_.CommandMode = true;

            foreach (CommonUse.PortBase pb in ports)
            {
                // Null entries, unknown ports and ports without a config are skipped silently;
                // none of them changes the return value.
                if (pb == null) continue;
                Port port = GetPort(pb.cid, pb.bid, pb.pid);
                if (port == null) continue;

                // This local `config` shadows the controller's `config` field, which is why the
                // field is reached as `this.config` in this loop.
                PerPortConfig config = this.config.GetPerPortConfig(port.cid, port.bid, port.pid);
                if (config == null) continue;

                // The overall dirty flag is cleared before any command is sent, so it stays
                // cleared even if a later send fails.
                config.Dirty = false;

                PortProperty prop = nu_device_.GetProperty(pb.cid, pb.bid, pb.pid);

                uint line_rate = nu_device_.GetMaxLineRate(port.cid, port.bid, port.pid);
                // Records the line rate used for this stream push; `ApplyTxStreamConfig` stores
                // the same value.
                port.last_speed_when_apply_tx_stream = line_rate;

                ShowProgressBar(LanguageManage.L("Apply port setting") + ": " + LanguageManage.L(pb.PortName), CommonUse.Forms.ProgressBar.ShowMode.MODE_TIMEOUT_PROMPT_CANCEL);

                {
                    // Port config is sent first, then stream entries, media type and tx config.
                    // Counters are cleared next, then RX settings, ARP and the stream counter.
                    // Each section's dirty flag is cleared just before its send.
                    RMModule_PORTCONFIG_T port_config = config.PortConfig.ToNSConfig(config.MediaType, prop);

                    config.PortConfig.dirty = false;
                    nu_device_.SetPortConfig(pb.cid, pb.bid, pb.pid, port_config);
                }

                {
                    // Entries are built with the port config and property, so stream content
                    // depends on the settings sent just above.
                    RMModule_FILLTXPKT_ADDENTRY_EX_T[] entry = config.TxStream.ToNSConfig_AddEntry(config.PortConfig, prop, Enabled_DSCP);

                    config.TxStream.dirty = false;
                    nu_device_.AddEntryEx(pb.cid, pb.bid, pb.pid, entry);
                }

                {
                    // Media type is converted against the media the port property reports, then
                    // sent with the copper/fiber selection.
                    RMModule_MEDIATYPE_T media = config.MediaType.ToNSConfig(prop.Media);

                    config.MediaType.dirty = false;
                    nu_device_.SetMediaType(pb.cid, pb.bid, pb.pid, media, config.MediaType.CopperFiberType);
                }

                {
                    // The tx config combines the port config, the stream set and the property's
                    // own port config.
                    RMModule_FILLTXPKT_TXCONFIG_T txcfg = TxConfig.GenNSConfig_TxConfig(pb.cid, pb.bid, pb.pid, config.PortConfig, config.TxStream, prop.PortConfig);
                    nu_device_.SetTxConfig(pb.cid, pb.bid, pb.pid, txcfg);
                }

                // Main and stream counters are cleared after the new transmit settings, so counts
                // start from the new configuration.
                nu_device_.ClearMainCounter(pb.cid, pb.bid, pb.pid);
                nu_device_.ClearStreamCounter(pb.cid, pb.bid, pb.pid);

                {
                    // The RX trailer and RX BERT settings both come from `PortConfig`.
                    RMModule_SETRXXTRAILER_T rx_xtrailer = config.PortConfig.ToNSRxXTrailerConfig();
                    nu_device_.SetRxXTrailer(pb.cid, pb.bid, pb.pid, rx_xtrailer);
                }

                {
                    RMModule_SETRXBERT_T rx_bert = config.PortConfig.ToNSRxBertConfig();
                    nu_device_.SetRxBert(pb.cid, pb.bid, pb.pid, rx_bert);
                }

                {
                    // ARP reply settings are sent for every port. Unlike loopback and oscillator,
                    // they do not depend on a property flag.
                    RMModule_STARTAUTOARPREPLY_NEW_T auto_arp = config.ARP.ToNSConfig();

                    config.ARP.dirty = false;
                    nu_device_.SetAutoARP(pb.cid, pb.bid, pb.pid, auto_arp);
                }

                {
                    // The stream counter setup is derived from the same `TxStream` whose entries
                    // were sent above.
                    RMModule_SETSTREAMCOUNTER_T scnt = config.SCnt.ToNSConfig(config.TxStream);
                    nu_device_.SetStreamCounter(port.cid, port.bid, port.pid, scnt);
                }


                // Link status is requested after all settings are sent; its return value is not
                // used here.
                nu_device_.GetLinkStatus(port.cid, port.bid, port.pid);

                // Loopback and oscillator settings are sent only when the port property enables
                // them; otherwise the device keeps whatever it has.
                if (prop.Loopback.Enable)
                {
                    RMModule_SETLOOPBACK_T param = config.Loopback.ToNSConfig();
                    nu_device_.SetLoopBack(port.cid, port.bid, port.pid, param);
                }

                if (prop.Osc.EnableSetting)
                {
                    RMModule_OSC_CLOCK_T osc = config.Osc.ToNSConfig();
                    nu_device_.SetOscClock(port.cid, port.bid, port.pid, osc);
                }

                //LRPG
                if (nu_device_.IsLrpgEnable(port.cid, port.bid, port.pid))
                {

                    // For ports with LRPG enabled, the low-rate entries are sent and then its
                    // counters are cleared using the control map.
                    RMModule_NICMOD_LRPG_ENTRY_T[] entries = config.LowRateTx.ToNSConfig(Enabled_DSCP);
                    nu_device_.ApplyLrpgEntry(port.cid, port.bid, port.pid, entries);

                    RMModule_NICMOD_LRPG_ENTRYMAP_T map = config.LowRateTx.ToNSConfig_Ctrl();
                    nu_device_.ClearLrpgCounter(port.cid, port.bid, port.pid, map);

                }

                //PhyBrief
                if (nu_device_.IsPhyBriefEnable(port.cid, port.bid, port.pid)) {
                    // The PHY brief is read only when the port supports it.
                    nu_device_.ReadPhyBrief(port.cid, port.bid, port.pid);
                }

                //Confirm
                if (nu_device_.IsDemoMode)
                {
                    // Demo mode waits a fixed time of (streams + 11) × 10 ms, clamped to 600–3000
                    // ms. Example: 4 streams give 150 ms, which rises to 600 ms.
                    int processing_time = (config.TxStream.Count /*setting stream count*/ + 11 /*others*/) * 10;
                    processing_time = Math.Min(3000, processing_time);
                    processing_time = Math.Max(600, processing_time);
                    SysFunction.Delay(processing_time);
                }
                else
                {
                    // On a real device the budget is (streams + 11) × 200 ms, at least 2000 ms.
                    // Example: 4 streams give 3000 ms, so up to 15 polls of 200 ms, ending early
                    // once no commands wait to be sent.
                    int processing_time = (config.TxStream.Count /*setting stream count*/ + 11 /*others*/) * 200;
                    processing_time = Math.Max(2000, processing_time);
                    while (processing_time > 0)
                    {
                        if (nu_device_.CmdNumberWaitingToBeSend() == 0)
                            break;
                        SysFunction.Delay(200);//目前會累積在FIFO Queue, 有待檢討
                        processing_time -= 200;
                    }
                }
            }
            // The progress bar is hidden once, after all ports are done, not per port.
            HideProgressBar();

            nu_device_.CommandMode = false;

            return true;
        }
        /// <summary>
        /// Single-port wrapper that forwards the progress and restart flags unchanged.
        /// </summary>
        public bool ApplyTxStreamConfig(ushort cid, byte bid, byte pid, bool show_progress=true, bool resend_start_tx = true)
        {
            CommonUse.PortBase[] ports = new CommonUse.PortBase[] { GetPort(cid, bid, pid) };
            return ApplyTxStreamConfig(ports, show_progress, resend_start_tx);
        }

        /// <summary>
        /// Builds stream entries for a port, with inter-frame and inter-burst gaps adjusted when
        /// the property asks for it and the port's max line rate is below 10000. Otherwise it
        /// returns the normal entries. An unknown port or missing config gives an empty array.
        /// </summary>
        public RMModule_FILLTXPKT_ADDENTRY_EX_T[] Patch_ModifyGAP(ushort cid, byte bid, byte pid) {

            List<RMModule_FILLTXPKT_ADDENTRY_EX_T> entries = new List<RMModule_FILLTXPKT_ADDENTRY_EX_T>();

            Port port = GetPort(cid, bid, pid);
            if (port == null) return entries.ToArray();

            PerPortConfig config = this.config.GetPerPortConfig(port.cid, port.bid, port.pid);
            if (config == null) return entries.ToArray();

            PortProperty prop = nu_device_.GetProperty(cid, bid, pid);
            uint line_rate = nu_device_.GetMaxLineRate(cid, bid, pid);
                
            // Gap adjustment needs both conditions; a port at 10000 or above always takes the
            // normal path below.
            if (prop.TxStream.ModifyUserInputGap && line_rate < 10000) {

                int tx_mode = config.TxStream.TxRateCtrl;
                // Gap and burst rate modes use the automatic recalculation, and manual mode uses
                // the scaling one. Any other mode matches no case and leaves the result empty.
                switch (tx_mode) {
                    case (int)TxStreamConfig.E_TX_RATE_CTRL.RATE_CTRL_INTERFRAME_GAP:
                    case (int)TxStreamConfig.E_TX_RATE_CTRL.RATE_CTRL_BURST_SIZE:
                    case (int)TxStreamConfig.E_TX_RATE_CTRL.RATE_CTRL_INTERBURST_GAP: {
                            RMModule_FILLTXPKT_ADDENTRY_EX_T[] e = recal_AutoCappendModeGap(cid, bid, pid);
                            entries.AddRange(e);
                            break;
                        }

                    case (int)TxStreamConfig.E_TX_RATE_CTRL.RATE_MANUAL: {
                            RMModule_FILLTXPKT_ADDENTRY_EX_T[] e = recal_ManuModeGap(cid, bid, pid);
                            entries.AddRange(e);
                            break;
                        }
                }

            }
            else {
                // These entries match those sent by `ApplyAllConfig` and `ApplyTxStreamConfig`.
                RMModule_FILLTXPKT_ADDENTRY_EX_T[] e = config.TxStream.ToNSConfig_AddEntry(config.PortConfig, prop, Enabled_DSCP);
                entries.AddRange(e);
            }

            return entries.ToArray();
        }
        /// <summary>
        /// Recomputes the stream set as if the port ran at 10000, on a cloned config, and returns
        /// the resulting entries. The stored config is not changed.
        /// </summary>
        public RMModule_FILLTXPKT_ADDENTRY_EX_T[] recal_AutoCappendModeGap(ushort cid, byte bid, byte pid) {
            List<RMModule_FILLTXPKT_ADDENTRY_EX_T> entries = new List<RMModule_FILLTXPKT_ADDENTRY_EX_T>();
            Port port = GetPort(cid, bid, pid);
            // The empty list is only used for this early return; a found port returns the clone's
            // entries instead.
            if (port == null) return entries.ToArray();

            // The line rate is fixed at 10000 here rather than read from the port, so each entry
            // is recalculated against that value.
            uint line_rate = 10000;
            PortProperty prop = nu_device_.GetProperty(cid, bid, pid);
            PerPortConfig config = this.config.GetPerPortConfig(port.cid, port.bid, port.pid);

            //經過Clone 就不會影響到 origin config 
            TxStreamConfig new_tx_config = config.TxStream.Clone();

            for (int i = 0; i < new_tx_config.Entries.Count; i++) {
                TxEntry _entry = new_tx_config.Entries[i];
                // Each entry keeps its own rate value but has it reapplied against the 10000 line
                // rate and the port config.
                _entry.SetLineRate(_entry.line_rate, new_tx_config, line_rate, config.PortConfig);
            }

            // After the per-entry update the whole stream set is recalculated, so timing that
            // depends on several entries is also refreshed.
            new_tx_config.ReCalStream(line_rate, prop, config.PortConfig);
           
            return new_tx_config.ToNSConfig_AddEntry(config.PortConfig, prop, Enabled_DSCP);
        }
        /// <summary>
        /// Scales each entry's gaps so that a burst takes as long on this port as it would at
        /// 10000. Works on a cloned config and returns the resulting entries.
        /// </summary>
        public RMModule_FILLTXPKT_ADDENTRY_EX_T[] recal_ManuModeGap(ushort cid, byte bid, byte pid) {
            List<RMModule_FILLTXPKT_ADDENTRY_EX_T> entries = new List<RMModule_FILLTXPKT_ADDENTRY_EX_T>();
            Port port = GetPort(cid, bid, pid);
            if (port == null) return entries.ToArray();

            uint line_rate = nu_device_.GetMaxLineRate(cid,bid,pid);
            // `ratio` is how many times slower the port is than 10000. Example: a line rate of
            // 1000 gives a ratio of 10.0; a rate of 10000 gives 1.0.
            double ratio = 10000.0 /  line_rate;
            PerPortConfig config = this.config.GetPerPortConfig(port.cid, port.bid, port.pid);

            //經過Clone 就不會影響到 origin config 
            TxStreamConfig new_tx_config = config.TxStream.Clone();

            PortProperty prop = nu_device_.GetProperty(cid, bid, pid);

            double total_octet_need = 0;
            // The fixed 8 octets are added once per frame in the octet total below.
            double overhead = 8;
            for (int i = 0; i < new_tx_config.Entries.Count; i++) {
                TxEntry _entry = new_tx_config.Entries[i];
                
                double length = _entry.get_calc_rate_length(new_tx_config, config.PortConfig);
                // total_octet_need holds the octets of the current entry only.
                // For one entry with loop_cnt 1, length 64, ifg 96 and ibg 0, the total is 84 - 12
                // + 0 = 72 octets.
                total_octet_need = ( ( _entry.loop_cnt * ( overhead + length + /*crc len*/ _entry.ifg / 8.0) )  - (_entry.ifg / 8.0) + (_entry.ibg / 8.0) ) ;
                
                // Extra bits per frame: (scaled octets − octets) × 8 / `loop_cnt`. With the
                // 72-octet example and a ratio of 10: (720 − 72) × 8 / 1 = 5184 bits.
                double gap = ((total_octet_need * ratio) - total_octet_need) * 8 / _entry.loop_cnt;

                // Gaps below one bit, such as every entry when the ratio is 1.0, are left alone.
                // Larger gaps are truncated to whole bits and added to both `ifg` and `ibg`.
                if (gap >= 1) {
                    _entry.ifg += (ulong)(gap);
                    _entry.ibg += (ulong)(gap); 
                }
            
                
            }

            // The entries come from the modified clone, so the stored `TxStream` keeps the user's
            // original gaps.
            return new_tx_config.ToNSConfig_AddEntry(config.PortConfig, prop, Enabled_DSCP);

        }
        /// <summary>
        /// Pushes stream entries, tx config and stream counter setup for each port, then fixes up
        /// transmit state. Returns false for a null or empty array, or when a port is missing or an
        /// entry or tx config send fails.
        /// </summary>
        public bool ApplyTxStreamConfig(CommonUse.PortBase[] ports, bool show_progress = true, bool resend_start_tx = true)
        {
            if (ports == null || ports.Length == 0) return false;

            // `CommandMode` is set before the progress bar and cleared at the very end, after the
            // optional restart.
            nu_device_.CommandMode = true;

            bool suc = true;
            if (show_progress) {
                ShowProgressBar(LanguageManage.L("Apply port setting") + " ...", CommonUse.Forms.ProgressBar.ShowMode.MODE_TIMEOUT_PROMPT_CANCEL);
            }

            // Locked ports that are RUNNING are captured before anything is sent, so the restart
            // at the end targets the ports that were running at entry.
            CommonUse.PortBase[] run_ports = FetchLockedTxStatePorts(ports, NuDevice.Port.TxState.RUNNING);

            foreach (CommonUse.PortBase pb in ports)
            {
                // A port unknown to the device, or one `GetPort` cannot find, marks the result
                // failed and is skipped.
                if (!ExistPort(pb.cid, pb.bid, pb.pid))
                {
                    suc = false;
                    continue;
                }

                Port port = GetPort(pb.cid, pb.bid, pb.pid);
                if (port == null)
                {
                    suc = false;
                    continue;
                }

                if (show_progress) {
                    ShowProgressBar(LanguageManage.L("Apply port setting") + ": " + LanguageManage.L(port.PortName), CommonUse.Forms.ProgressBar.ShowMode.MODE_TIMEOUT_PROMPT_CANCEL);
                }

                PortProperty prop = nu_device_.GetProperty(port.cid, port.bid, port.pid);
                PerPortConfig config = this.config.GetPerPortConfig(port.cid, port.bid, port.pid);
                uint line_rate = nu_device_.GetMaxLineRate(port.cid, port.bid, port.pid);
                // The applied line rate is recorded per port, as in `ApplyAllConfig`.
                port.last_speed_when_apply_tx_stream = line_rate;

                 RMModule_FILLTXPKT_ADDENTRY_EX_T[] entries = config.TxStream.ToNSConfig_AddEntry(config.PortConfig, prop, Enabled_DSCP);
                // A failed entry send clears the result but does not skip the tx config and stream
                // counter sends that follow.
                if (!nu_device_.AddEntryEx(port.cid, port.bid, port.pid, entries))
                {
                    suc = false;
                }

                    // The stream dirty flag is cleared whether or not the entry send succeeded.
                    config.TxStream.dirty = false;
                    RMModule_FILLTXPKT_TXCONFIG_T txcfg = TxConfig.GenNSConfig_TxConfig(port.cid, port.bid, port.pid, config.PortConfig, config.TxStream, prop.PortConfig);
                    if (!nu_device_.SetTxConfig(port.cid, port.bid, port.pid, txcfg))
                    {
                        suc = false;
                    }

                    // Stream counter setup is sent after the entries it refers to; its result is
                    // not checked.
                    RMModule_SETSTREAMCOUNTER_T scnt = config.SCnt.ToNSConfig(config.TxStream);
                    nu_device_.SetStreamCounter(port.cid, port.bid, port.pid, scnt);


                // An idle port with no selected streams gets a local stop.
                if (config.TxStream.SelectedStreamCount == 0 && nu_device_.GetTxState(pb.cid, pb.bid, pb.pid) == NuDevice.Port.TxState.NONE)
                {
                    LocalStopTx(pb.cid, pb.bid, pb.pid);
                }

                // A running port with selected streams is restarted locally only when
                // `resend_start_tx` is set; the two `true` arguments go to a `LocalStartTx`
                // overload whose code is not in this document.
                if (config.TxStream.SelectedStreamCount != 0 && nu_device_.GetTxState(pb.cid, pb.bid, pb.pid) == NuDevice.Port.TxState.RUNNING)
                {
                    if (resend_start_tx) {
                        LocalStartTx(pb.cid, pb.bid, pb.pid,true, true);
                    }
                }

                if (show_progress)
                {
                    if (nu_device_.IsDemoMode)
                    {
                        int processing_time = (config.TxStream.Count /*setting stream count*/ + 2 /*Txconfig media type*/) * 10;
                        processing_time = Math.Min(3000, processing_time);
                        processing_time = Math.Max(600, processing_time);
                        SysFunction.Delay(processing_time);
                    }
                    else
                    {
                        // The wait runs only with `show_progress`. The budget is (streams + 2) ×
                        // 500 ms, at least 1600 ms. Example: 0 streams give 1000 ms, raised to
                        // 1600, so up to 8 polls.
                        int processing_time = (config.TxStream.Count /*setting stream count*/ + 2/*Txconfig media type*/) * 500;
                        processing_time = Math.Max(1600, processing_time);
                        while (processing_time > 0)
                        {
                            if (nu_device_.CmdNumberWaitingToBeSend() == 0)
                                break;
                            SysFunction.Delay(200);//目前會累積在FIFO Queue, 有待檢討
                            processing_time -= 200;
                        }
                    }
                }

            }

            // With `resend_start_tx`, ports that were running at entry also get the full
            // `GlobalStartTx` sequence.
            if (resend_start_tx) {
                GlobalStartTx(run_ports);//幫使用者把Running Port重新開Stream
            }

            if (show_progress) {
                HideProgressBar();
            }

            nu_device_.CommandMode = false;

            return suc;
        }
        /// <summary>
        /// Single-port wrapper. It builds a new `PortBase` from the ids rather than looking the
        /// port up.
        /// </summary>
        public bool ApplyPortConfig(ushort cid, byte bid, byte pid,bool show_progress=true)
        {
            CommonUse.PortBase[] ports = new PortBase[] { new PortBase(cid, bid, pid) };
            return ApplyPortConfig(ports, show_progress);
        }
        /// <summary>
        /// Sends port-level settings for each port and, where flagged, reapplies its stream config.
        /// There is no null or empty guard; an empty array returns true with nothing sent.
        /// </summary>
        public bool ApplyPortConfig(CommonUse.PortBase[] ports, bool show_progress=true)
        {
            // Unlike the other Apply methods, the progress bar is shown before `CommandMode` is
            // set.
            if (show_progress) {
                ShowProgressBar(LanguageManage.L("Apply port setting") + "...", CommonUse.Forms.ProgressBar.ShowMode.MODE_TIMEOUT_PROMPT_CANCEL); 
            }
            

            nu_device_.CommandMode = true;

            bool suc = true;

            // Unknown ports, or ports without a config, mark the result failed and are skipped.
            foreach (CommonUse.PortBase pb in ports)
            {
                if (!ExistPort(pb.cid, pb.bid, pb.pid))
                {
                    suc = false;
                    continue;
                }

                Port port = GetPort(pb.cid, pb.bid, pb.pid);
                if (port == null)
                {
                    suc = false;
                    continue;
                }

                PerPortConfig config = this.config.GetPerPortConfig(port.cid, port.bid, port.pid);
                if (config == null)
                {
                    suc = false;
                    continue;
                }

                if (show_progress)
                {
                    ShowProgressBar(LanguageManage.L("Apply port setting") + ": " + LanguageManage.L(port.PortName), CommonUse.Forms.ProgressBar.ShowMode.MODE_TIMEOUT_PROMPT_CANCEL);
                }
                
                PortConfigStruct port_config = config.PortConfig;
                PortProperty prop = nu_device_.GetProperty(port.cid, port.bid, port.pid);

                {
                    // All five structures are built before any is sent, so each conversion reads
                    // the config as it was before this port's sends.
                    RMModule_FILLTXPKT_TXCONFIG_T txcfg = TxConfig.GenNSConfig_TxConfig(port.cid, port.bid, port.pid, config.PortConfig, config.TxStream, prop.PortConfig);
                    RMModule_SETRXBERT_T rx = port_config.ToNSRxBertConfig();
                    RMModule_PORTCONFIG_T pc = port_config.ToNSConfig(config.MediaType, prop);
                    RMModule_SETRXXTRAILER_T rx_xtrailer = port_config.ToNSRxXTrailerConfig();
                    RMModule_MEDIATYPE_T media = config.MediaType.ToNSConfig(prop.Media);

                    // Send order is RX BERT, tx config, port config, RX trailer, then media type.
                    // None of the results are checked.
                    nu_device_.SetRxBert(port.cid, port.bid, port.pid, rx);
                    nu_device_.SetTxConfig(port.cid, port.bid, port.pid, txcfg);
                    nu_device_.SetPortConfig(port.cid, port.bid, port.pid, pc);
                    nu_device_.SetRxXTrailer(port.cid, port.bid, port.pid, rx_xtrailer);
                    nu_device_.SetMediaType(port.cid, port.bid, port.pid, media, config.MediaType.CopperFiberType);

                }

                // The stream set is reapplied only for ports that set `NeedToReApplyTxStream`.
                if (port.NeedToReApplyTxStream)
                {
                    uint line_rate = nu_device_.GetMaxLineRate(port.cid,port.bid,port.pid);
                    // The stream config is corrected in place for the current line rate before it
                    // is pushed, so the stored config changes here.
                    config.TxStream.CorrectConfig(line_rate, prop, config.PortConfig);// change Txstream count by the current rate
                    // The nested call runs without progress and without restarting transmit; its
                    // own result is not added to `suc`.
                    ApplyTxStreamConfig(port.cid, port.bid, port.pid,false,false);

                    // The flag is cleared after the reapply, so the next call skips it unless it
                    // is set again.
                    port.NeedToReApplyTxStream = false;
                }

                if (show_progress)
                {
                    if (nu_device_.IsDemoMode)
                    {
                        int processing_time = (config.TxStream.Count /*setting stream count*/ + 2 /*Port Config*/ + 5 /*others*/) * 10;
                        processing_time = Math.Min(3000, processing_time);
                        processing_time = Math.Max(600, processing_time);
                        SysFunction.Delay(processing_time);
                    }
                    else
                    {
                        // The budget is (streams + 7) × 200 ms, at least 1600 ms. Example: 10
                        // streams give 3400 ms, so up to 17 polls of 200 ms.
                        int processing_time = (config.TxStream.Count /*setting stream count*/ + 2 /*Port Config*/ + 5 /*others*/) * 200;
                        processing_time = Math.Max(1600, processing_time);
                        while (processing_time > 0)
                        {
                            if (nu_device_.CmdNumberWaitingToBeSend() == 0)
                                break;
                            SysFunction.Delay(200);//目前會累積在FIFO Queue, 有待檢討
                            processing_time -= 200;
                        }
                    }
                }

            }
            if (show_progress) {
                HideProgressBar();
            }
           

            // `CommandMode` is cleared after all ports; the result reflects only missing ports and
            // configs.
            nu_device_.CommandMode = false;

            return suc;
        }
        /// <summary>
        /// Single-port wrapper built from the ids.
        /// </summary>
        public bool ApplyMediaType(ushort cid, byte bid, byte pid)
        {
            CommonUse.PortBase[] ports = new PortBase[] { new PortBase(cid, bid, pid) };
            return ApplyMediaType(ports);
        }
        /// <summary>
        /// Sends port config and media type for each port, requests link status, then waits.
        /// Returns false for a null or empty array, or when a port or config is missing.
        /// </summary>
        public bool ApplyMediaType(CommonUse.PortBase[] ports)
        {
            if (ports == null || ports.Length == 0) return false;

            nu_device_.CommandMode = true;

            ShowProgressBar(LanguageManage.L("Apply port setting") + " ...", CommonUse.Forms.ProgressBar.ShowMode.MODE_TIMEOUT_PROMPT_CANCEL);

            bool suc = true;

            foreach (CommonUse.PortBase pb in ports)
            {
                if (!ExistPort(pb.cid, pb.bid, pb.pid))
                {
                    suc = false;
                    continue;
                }

                Port port = GetPort(pb.cid, pb.bid, pb.pid);
                if (port == null)
                {
                    suc = false;
                    continue;
                }

                PerPortConfig config = this.config.GetPerPortConfig(port.cid, port.bid, port.pid);
                if (config == null)
                {
                    suc = false;
                    continue;
                }

                ShowProgressBar(LanguageManage.L("Apply port setting") + ": " + LanguageManage.L(port.PortName), CommonUse.Forms.ProgressBar.ShowMode.MODE_TIMEOUT_PROMPT_CANCEL);

                MediaType mt_config = config.MediaType;
                PortProperty prop = nu_device_.GetProperty(port.cid, port.bid, port.pid);

                // Port config is sent before media type, and each dirty flag is cleared just
                // before its send.
                RMModule_PORTCONFIG_T port_config = config.PortConfig.ToNSConfig(config.MediaType, prop);

                config.PortConfig.dirty = false;
                nu_device_.SetPortConfig(pb.cid, pb.bid, pb.pid, port_config);

                RMModule_MEDIATYPE_T media = config.MediaType.ToNSConfig(prop.Media);

                config.MediaType.dirty = false;
                nu_device_.SetMediaType(port.cid, port.bid, port.pid, media, config.MediaType.CopperFiberType);

                //準備設定GetLinkStatus之後 NS 會自動停止封包但沒有Auto重啟 要RM自行重Setting
                nu_device_.GetLinkStatus(pb.cid, pb.bid, pb.pid);

                //NS 發個command至少要20ms 才能穩 先delay 200 ms讓他自行處理自家的FIFO Queue
                SysFunction.Delay(200);

                // In demo mode the fixed 200 ms pause above is followed by (streams + 2) × 10 ms,
                // clamped to 600–3000 ms.
                if (nu_device_.IsDemoMode)
                {
                    int processing_time = (config.TxStream.Count /*setting stream count*/ + 2 /*Port + Media*/) * 10;
                    processing_time = Math.Min(3000, processing_time);
                    processing_time = Math.Max(600, processing_time);
                    SysFunction.Delay(processing_time);
                }
                else
                {
                    // On a real device: (streams + 2) × 500 ms, at least 1600 ms. Example: 6
                    // streams give 4000 ms, up to 20 polls.
                    int processing_time = (config.TxStream.Count /*setting stream count*/ + 2 /*Port Config + media*/) * 500;
                    processing_time = Math.Max(1600, processing_time);
                    while (processing_time > 0)
                    {
                        if (nu_device_.CmdNumberWaitingToBeSend() == 0)
                            break;
                        SysFunction.Delay(200);//目前會累積在FIFO Queue, 有待檢討
                        processing_time -= 200;
                    }
                }

            }
            // The progress bar is hidden after the last port, before `CommandMode` is cleared.
            HideProgressBar();

            nu_device_.CommandMode = false;

            return suc;
        }
        /// <summary>
        /// Single-port wrapper built from the ids.
        /// </summary>
        public bool ApplyARPConfig(ushort cid, byte bid, byte pid)
        {
            CommonUse.PortBase[] ports = new PortBase[] { new PortBase(cid, bid, pid) };
            return ApplyARPConfig(ports);
        }
        /// <summary>
        /// Sends only the automatic ARP reply settings for each port, with no progress bar or wait.
        /// Unlike `ApplyAllConfig`, it leaves `ARP.dirty` as it was.
        /// </summary>
        public bool ApplyARPConfig(CommonUse.PortBase[] ports)
        {
            nu_device_.CommandMode = true;

            bool suc = true;

            foreach (CommonUse.PortBase pb in ports)
            {
                if (!ExistPort(pb.cid, pb.bid, pb.pid))
                {
                    suc = false;
                    continue;
                }

                Port port = GetPort(pb.cid, pb.bid, pb.pid);
                if (port == null)
                {
                    suc = false;
                    continue;
                }

                PerPortConfig config = this.config.GetPerPortConfig(port.cid, port.bid, port.pid);
                if (config == null)
                {
                    suc = false;
                    continue;
                }

                {
                    // The send result is not checked; only missing ports or configs make the
                    // method return false.
                    RMModule_STARTAUTOARPREPLY_NEW_T auto_arp = config.ARP.ToNSConfig();
                    nu_device_.SetAutoARP(port.cid, port.bid, port.pid, auto_arp);
                }
            }

            nu_device_.CommandMode = false;

            return suc;
        }
        /// <summary>
        /// Single-port wrapper built from the ids.
        /// </summary>
        public bool ApplySCntConfig(ushort cid, byte bid, byte pid)
        {
            CommonUse.PortBase[] ports = new PortBase[] { new PortBase(cid, bid, pid) };
            return ApplySCntConfig(ports);
        }
        /// <summary>
        /// Clears counters for every given port first, then sends stream counter setup followed by
        /// port config for each known port with a config.
        /// </summary>
        public bool ApplySCntConfig(CommonUse.PortBase[] ports)
        {
            nu_device_.CommandMode = true;

            // Counters are cleared for the whole list before the existence checks, so unknown
            // ports are passed to `ClearCounter` too.
            ClearCounter(ports);

            bool suc = true;

            foreach (CommonUse.PortBase pb in ports)
            {
                if (!ExistPort(pb.cid, pb.bid, pb.pid))
                {
                    suc = false;
                    continue;
                }

                Port port = GetPort(pb.cid, pb.bid, pb.pid);
                if (port == null)
                {
                    suc = false;
                    continue;
                }

                PerPortConfig config = this.config.GetPerPortConfig(port.cid, port.bid, port.pid);
                if (config == null)
                {
                    suc = false;
                    continue;
                }
                PortProperty prop = nu_device_.GetProperty(port.cid, port.bid, port.pid);
                {
                    // The stream counter setup is derived from the port's `TxStream`, so it
                    // matches whatever stream set is stored.
                    RMModule_SETSTREAMCOUNTER_T scnt = config.SCnt.ToNSConfig(config.TxStream);
                    nu_device_.SetStreamCounter(port.cid, port.bid, port.pid, scnt);
                }

                {

                    // Port config is resent after the stream counter setup, without clearing its
                    // dirty flag.
                    RMModule_PORTCONFIG_T port_config = config.PortConfig.ToNSConfig(config.MediaType, prop);
                    nu_device_.SetPortConfig(pb.cid, pb.bid, pb.pid, port_config);
                }
            }

            nu_device_.CommandMode = false;
            return suc;
        }
        /// <summary>
        /// Single-port wrapper built from the ids.
        /// </summary>
        public bool ApplyLoopbackConfig(ushort cid, byte bid, byte pid)
        {
            CommonUse.PortBase[] ports = new PortBase[] { new PortBase(cid, bid, pid) };
            return ApplyLoopbackConfig(ports);
        }
        /// <summary>
        /// Sends loopback settings only to ports whose property enables loopback; other ports are
        /// skipped without affecting the result.
        /// </summary>
        public bool ApplyLoopbackConfig(CommonUse.PortBase[] ports)
        {
            nu_device_.CommandMode = true;

            bool suc = true;

            foreach (CommonUse.PortBase pb in ports)
            {
                if (!ExistPort(pb.cid, pb.bid, pb.pid))
                {
                    suc = false;
                    continue;
                }

                Port port = GetPort(pb.cid, pb.bid, pb.pid);
                if (port == null)
                {
                    suc = false;
                    continue;
                }

                PerPortConfig config = this.config.GetPerPortConfig(port.cid, port.bid, port.pid);
                if (config == null)
                {
                    suc = false;
                    continue;
                }

                PortProperty prop = nu_device_.GetProperty(port.cid, port.bid, port.pid);

                // The same property check as in `ApplyAllConfig`, so both paths skip ports without
                // loopback support.
                if (prop.Loopback.Enable)
                {
                    RMModule_SETLOOPBACK_T param = config.Loopback.ToNSConfig();
                    nu_device_.SetLoopBack(port.cid, port.bid, port.pid, param);
                }
            }

            nu_device_.CommandMode = false;
            return suc;
        }
       
    }
}
