/*
 * Routes each event the controller subscribes to into changes of the stored configuration, device
 * calls and form updates; the events come from the device, the setup and counter forms, and the
 * background task pools. A typical configuration branch resolves each port with GetPort and
 * config.GetPerPortConfig, then stores a clone of the form's payload in the per-port or global
 * config. It then pushes that config to the open views through SetConfigToAllForms and calls the
 * matching Apply or Start method, so the stored config is current before the port is touched.
 * Device and task pool branches mostly refresh open forms or the progress bar, and several post
 * follow-up actions through EventHandler rather than doing the work inline. The state shared
 * across branches is the config object, nu_device_, the form fields and the task fields, and many
 * branches check that a form is open before writing to it.
 */
using C1.Win.C1Command;
using CommonUse;
using CommonUse.Forms;
using CommonUse.Language;
using ConfigurationForm;
using CounterForm;
using FrameEditForm;
using BrineTia;
using WelroRio;
using WelroRio.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Task;
using TaskForm;
using Configuration;

namespace WelroRio
{
    partial class Controller
    {
        /// <summary>
        /// Single entry point for events raised by the device, the setup forms and the task pools.
        /// The outer switch picks the sender. The inner switch reads e.type against that sender's
        /// own enum, so the same number means a different action for each sender. Single-port
        /// events name the port in e.cid, e.bid and e.pid. Multi-port events list the ports in
        /// e.ports and carry per-port payloads in e.datas at matching positions.
        /// </summary>
        private void OnCommonUseEvent(object sender, CommonUseEventArgs e) //因为Controller 訂阅了一些窗体的Action, 窗体觸發後執行這句話
        {
            // Dispatch uses the exact runtime type name of the sender, compared as a string. A
            // subclass of a listed form has a different name, so its events match no case and are
            // ignored. The namespace is not part of the name, so two same-named types from
            // different namespaces share one case.
            switch (sender.GetType().Name)
            {
                // Device events come from nu_device_ and name one port through e.cid, e.bid and
                // e.pid; what e.data holds depends on e.type, and several branches cast it
                // directly.
                case "NuDevice":
                    switch (e.type)
                    {
                        case (int)NuDevice.ACTION.GLOBAL_LOCK_ALERT:
                            // A lock alert only refreshes the open forms; no port state changes
                            // here.
                            CommonUseEventArgs.PostEvent(this, EventHandler, (byte)ACTION.UPDATE_ALL_FORM, null, null);
                            break;
                        case (int)NuDevice.ACTION.GLOBAL_RELEASE:
                        case (int)NuDevice.ACTION.GLOBAL_RELEASE_LED:
                            // The port is fetched before DelPort runs, and the result is used only
                            // to build the progress bar text from its PortName.
                            Port port_release_port = GetPort(e.cid, e.bid, e.pid);
                            // Command mode shows no progress bar. The removal below runs whether
                            // or not the port was found.
                            if (port_release_port != null && nu_device_.CommandMode==false) //先傳回要被 release 的 port 名字
                            {
                                ShowProgressBar(LanguageManage.L("Release Port") + ": " + LanguageManage.L(port_release_port.PortName), CommonUse.Forms.ProgressBar.ShowMode.SpinTextSpinState, true);
                            }
                            DelPort(e.cid, e.bid, e.pid);   //這句是關鍵
                            // Lock state is pushed to the forms after the port is removed, so they
                            // show the state that follows the release.
                            SetLockStatusToAllForms(e.cid, e.bid, e.pid);//重設 portdlg Lock state
                            // UPDATE_ALL_FORM is posted ahead of any DISCONNECT_CTRL_PORT below.
                            CommonUseEventArgs.PostEvent(this, EventHandler, (byte)ACTION.UPDATE_ALL_FORM, null, null);
                            // The control port connection is dropped once no locked port remains
                            // after the removal above.
                            if (!HasLockedPorts())
                            {
                                CommonUseEventArgs.PostEvent(this, EventHandler, (byte)ACTION.DISCONNECT_CTRL_PORT, null, null);
                            }

                            // Both release actions share this path; only the LED variant reads the
                            // link status again afterwards.
                            if(e.type== (int)NuDevice.ACTION.GLOBAL_RELEASE_LED)
                                nu_device_.GetLinkStatus(e.cid, e.bid, e.pid); //在Traffic係Run中時,Link Down不會顯示
                            break;
                        // The three traffic state events set one tx state on every form for the
                        // named port: RUNNING here, IDLE on stop and PAUSE on pause.
                        case (int)NuDevice.ACTION.GLOBAL_START_TRAFFIC:
                            // The forms get RUNNING first, then the success notice and
                            // UPDATE_TX_STATE are posted.
                            SetTxStateToAllForms(e.cid, e.bid, e.pid, NuDevice.Port.TxState.RUNNING);
                            CommonUseEventArgs.PostEvent(this, EventHandler, (byte)ACTION.GLOBAL_START_TX_SUCCESS, null, null);//跳出 Dialog 提示 global tx Success
                            CommonUseEventArgs.PostEvent(this, EventHandler, (byte)ACTION.UPDATE_TX_STATE, null, null);
                            break;
                        // Stop and pause post UPDATE_TX_STATE last, after the disconnect check,
                        // while start posts it right after the success notice.
                        case (int)NuDevice.ACTION.GLOBAL_STOP_TRAFFIC:
                            SetTxStateToAllForms(e.cid, e.bid, e.pid, NuDevice.Port.TxState.IDLE);
                            // The control port connection is dropped once SomeLockedPortStartTx
                            // reports no locked port with traffic started. The pause branch below
                            // runs the same check.
                            if (!nu_device_.SomeLockedPortStartTx())
                            {
                                CommonUseEventArgs.PostEvent(this, EventHandler, (byte)ACTION.DISCONNECT_CTRL_PORT, null, null);
                            }
                            CommonUseEventArgs.PostEvent(this, EventHandler, (byte)ACTION.UPDATE_TX_STATE, null, null);
                            break;
                        case (int)NuDevice.ACTION.GLOBAL_PAUSE_TRAFFIC:
                            SetTxStateToAllForms(e.cid, e.bid, e.pid, NuDevice.Port.TxState.PAUSE);
                            if (!nu_device_.SomeLockedPortStartTx())
                            {
                                CommonUseEventArgs.PostEvent(this, EventHandler, (byte)ACTION.DISCONNECT_CTRL_PORT, null, null);
                            }
                            CommonUseEventArgs.PostEvent(this, EventHandler, (byte)ACTION.UPDATE_TX_STATE, null, null);
                            break;
                        case (int)NuDevice.ACTION.REPORT_SYSTEM_INFO:
                        case (int)NuDevice.ACTION.REPORT_ABOUT_INFO:
                            // Both report kinds refresh the same system info table, and only the
                            // chassis id in e.cid is used; e.bid and e.pid play no part.
                            Chassis chassis = GetChassis(e.cid);
                            // return ends the whole handler. Nothing runs after the outer switch,
                            // so it acts the same as break. The table is fetched only while the
                            // module info form is open.
                            if (chassis == null || chassis.module_info_form == null || chassis.module_info_form.IsDisposed) return;
                            // The table is read from nu_device_ by chassis id; e.data is not used
                            // by this branch.
                            DataTable dt = nu_device_.GetSystemInfo(e.cid);
                            // The table text is translated before it reaches the form.
                            dt = ChangeLanguage_SystemInfo(dt);
                            chassis.module_info_form.SetSysInfoTable(dt);
                            break;
                        case (int)NuDevice.ACTION.REPORT_COUNTER:
                            // GetPort serves only as a filter here; the counter goes to the forms
                            // by the event coordinates.
                            Port port = GetPort(e.cid, e.bid, e.pid);
                            // Counter reports for ports that GetPort does not return are dropped.
                            if (port == null) return;
                            // The direct cast throws InvalidCastException when e.data holds any
                            // other type.
                            HandleReport_MainCounter.Report counter = (HandleReport_MainCounter.Report)e.data;
                            SetCounterToAllForms(e.cid, e.bid, e.pid, counter);
                            break;
                        case (int)NuDevice.ACTION.REPORT_STREAM_COUNTER:
                            // The array cast lets a null payload through as null, which the check
                            // below drops; a payload of another type throws InvalidCastException.
                            HandleReport_Scnt.Report[] scnt_reports = (HandleReport_Scnt.Report[])e.data;
                            // A null or empty batch is dropped before any form is touched.
                            if (scnt_reports == null || scnt_reports.Length == 0) return;
                            // The whole batch goes to the forms in one call for the named port.
                            SetStreamCounterToAllForms(e.cid, e.bid, e.pid, scnt_reports);
                            break;
                        case (int)NuDevice.ACTION.SPEED_CHANGED:
                            // A speed change is handled only for a port that resolves and has a
                            // per-port config. If either lookup fails, the branch ends before any
                            // form is refreshed.
                            Port port_speed = GetPort(e.cid, e.bid, e.pid);
                            if (port_speed == null) break;
                            PerPortConfig ppc = config.GetPerPortConfig(port_speed.cid, port_speed.bid, port_speed.pid);
                            if (ppc == null) break;
                            // Forms get the new speed before the recalculation checks below, so
                            // the shown speed follows the link even when the stream is left as it
                            // was.
                            SetSpeedToAllForms(e.cid, e.bid, e.pid);
                            // max_speed is the device's current max line rate for the port. It is
                            // the value compared with the rate stored when the stream was last
                            // applied.
                            uint max_speed = nu_device_.GetMaxLineRate(e.cid, e.bid, e.pid);
                            // The port property is read once and used both by ReCalStream and by
                            // the reapply flag below.
                            PortProperty property = nu_device_.GetProperty(e.cid, e.bid, e.pid);
                            // The stream is recalculated only after a real rate change on a live
                            // link. It is left alone in four cases: the link is down, no stream
                            // has been applied yet (last speed 0), the rate matches the one used
                            // at the last apply, or the device reports a max rate of 0. Example: a
                            // stream applied at 1000 on a link that renegotiates to 100 gives
                            // max_speed 100. That differs from 1000, so the stream is
                            // recalculated.
                            if (nu_device_.IsLinkDown(e.cid, e.bid, e.pid) || port_speed.last_speed_when_apply_tx_stream == 0 || //1.若Link Flap, 則 last speed > 0 but Link Down
                                port_speed.last_speed_when_apply_tx_stream == max_speed || ppc == null || max_speed == 0) break; //speed不變 則 return
                            // ReCalStream rewrites the stored stream for the new max rate before
                            // anything decides whether to send it. The stored config therefore
                            // follows the link speed even when nothing is reapplied.
                            ppc.TxStream.ReCalStream(max_speed, property, ppc.PortConfig);
                            // The reapply decision combines two tests: a property flag that holds
                            // for any rate mode, and a fixed set of rate modes that reapply on
                            // their own.
                            bool need_re_apply_stream = false;
                            if (property.TxStream.ReApllyEntryConfigWhenSpeedChanged)
                            {
                                need_re_apply_stream = true;
                            }
                            // These three rate-control modes always push the recalculated stream
                            // to the port. Any other mode does so only when the port property asks
                            // for it.
                            if (ppc.TxStream.TxRateCtrl == (byte)Configuration.ConfigEnumDefineList.Port.TxRateCtrl.IFG ||
                                ppc.TxStream.TxRateCtrl == (byte)Configuration.ConfigEnumDefineList.Port.TxRateCtrl.BitRate ||
                                ppc.TxStream.TxRateCtrl == (byte)Configuration.ConfigEnumDefineList.Port.TxRateCtrl.FixRate)
                            {
                                need_re_apply_stream = true;
                            }
                            // When neither test holds, the recalculated stream stays only in the
                            // stored config; nothing is sent to the port here.
                            if (need_re_apply_stream == true)
                            {
                                ApplyTxStreamConfig(e.cid, e.bid, e.pid, true /*not_pop_warning_dialog*/, true  /*not_send_global_start*/);  //这个等于先 stop 然后 swap 再 tx , 避免 link down 然后马上恢复造成 get stop tx summary not compatible 造成 software crash
                            }
                            break;
                        // A successful auto-negotiation report carries PHY register values; these
                        // are folded into the stored PHY config and then shown in the port's PHY
                        // dialog.
                        case (int)NuDevice.ACTION.RX_AUTO_NEGOTIATION_SUCCESS:
                            Port port_phy = GetPort(e.cid, e.bid, e.pid);
                            if (port_phy == null) break;
                            PerPortConfig ppc_phy = config.GetPerPortConfig(port_phy.cid, port_phy.bid, port_phy.pid);
                            // return here also ends the handler, with the same effect as break.
                            if (ppc_phy == null) return;
                            PortProperty property_phy = nu_device_.GetProperty(e.cid, e.bid, e.pid);
                            // The direct cast throws InvalidCastException if e.data holds another
                            // type.
                            MultiPHY_Data_T data_phy = (MultiPHY_Data_T)e.data;
                            // The stored PHY registers are updated from the reported values first.
                            // The per-port PHY dialog is then refreshed from that stored config.
                            ppc_phy.Phy.SetRegValueByReport(data_phy, property_phy.Phy);
                            port_phy.phy_cfg_dlg.SetConfig(ppc_phy.Phy);
                            break;
                        case (int)NuDevice.ACTION.LOW_RATE_TX_SEND_STATE_HANDLE:
                            // The state bytes are cast before the form check, so with the low-rate
                            // form closed the report is dropped unread.
                            byte[] tx_state_data_set = (byte[])e.data;
                            if (low_rate_tx_form_ == null || low_rate_tx_form_.IsDisposed) break;
                            // Each byte stands for one low-rate entry, indexed by position. 0x01
                            // marks that entry as sending; any other value leaves its shown state
                            // untouched. Example: {0x00, 0x01, 0x01} sets entries 1 and 2 to SEND
                            // and leaves entry 0 as it was.
                            for (int tx_state_index = 0; tx_state_index < tx_state_data_set.Length; tx_state_index++)
                            {
                                if (tx_state_data_set[tx_state_index] == 0x01)
                                {
                                    low_rate_tx_form_.SetTxState(e.cid, e.bid, e.pid, tx_state_index, NuDevice.Port.LrpgTxState.SEND);
                                }
                            }
                            break;
                        case (int)NuDevice.ACTION.LOW_RATE_TX_STOP_STATE_HANDLE:
                            byte[] tx_state_set = (byte[])e.data;
                            if (low_rate_tx_form_ == null || low_rate_tx_form_.IsDisposed) break;
                            // Same layout as the send report: a 0x01 byte at position n marks
                            // entry n as stopped.
                            for (int tx_state_index = 0; tx_state_index < tx_state_set.Length; tx_state_index++)
                            {
                                if (tx_state_set[tx_state_index] == 0x01)
                                {
                                    low_rate_tx_form_.SetTxState(e.cid, e.bid, e.pid, tx_state_index, NuDevice.Port.LrpgTxState.STOP);
                                }
                            }
                            break;
                        // The braces give this branch its own scope, so lrpg_port and report do
                        // not clash with names declared in other cases of the same switch.
                        case (int)NuDevice.ACTION.LOW_RATE_TX_HANDLE_RECIVIED_COUNTER_REPORT:
                            {
                                Port lrpg_port = GetPort(e.cid, e.bid, e.pid);
                                if (lrpg_port == null) break;

                                RMModule_LRPG_COUNTER_REPORT_T report = (RMModule_LRPG_COUNTER_REPORT_T)e.data;
                                // The form check comes after the cast, so a payload of the wrong
                                // type throws even while the low-rate form is closed.
                                if (low_rate_tx_form_ == null || low_rate_tx_form_.IsDisposed) break;
                                // Only a change flag is passed to the form; the report object
                                // itself is not handed over.
                                low_rate_tx_form_.SetCounterReportChangeFlag(e.cid, e.bid, e.pid);
                            }
                            break;
                        // The link partner ability is read back through GetLinkPartnerAbility by
                        // port coordinates; the event payload is not used.
                        case (int)NuDevice.ACTION.REPORT_PHY_LINK_PARTNER_ABILITY:
                            {
                                Port port_lpa = GetPort(e.cid, e.bid, e.pid);
                                if (port_lpa == null) break;
                                // The ability string is built once and sent to both the multi-port
                                // media form and the port's own media dialog, each only when open.
                                string lp_ability = GetLinkPartnerAbility(e.cid, e.bid, e.pid);

                                if (bs_media_config_form_ != null && !bs_media_config_form_.IsDisposed)
                                {
                                    bs_media_config_form_.SetLinkPartnerAbility(e.cid, e.bid, e.pid, lp_ability);
                                }

                                // This break skips only the per-port dialog; the multi-port form
                                // above has already been updated.
                                if (port_lpa.media_type_dlg == null || port_lpa.media_type_dlg.IsDisposed) break;
                                port_lpa.media_type_dlg.SetLinkPartnerAbility(lp_ability);
                            }
                            break;
                        // Device actions without a case here are ignored.
                        default:
                            break;
                    }
                    break;
                #region Single Mode
                // Per-port stream form: each event names a single port by cid, bid and pid.
                case "TxStreamConfigForm":
                    // Each case of the stream form checks that the named port resolves before
                    // doing anything else.
                    switch (e.type)
                    {
                        // The confirmation is asked only after the port and its per-port config
                        // resolve, so an unknown port gets no prompt.
                        case (int)TxStreamConfigForm.ConfigDlgEvent.LOAD_DEFAULT_CONFIG:
                            Port sm_cfg_port = GetPort(e.cid, e.bid, e.pid);
                            if (sm_cfg_port == null) break;
                            PerPortConfig sm_cfg_ppc = config.GetPerPortConfig(sm_cfg_port.cid, sm_cfg_port.bid, sm_cfg_port.pid);
                            if (sm_cfg_ppc == null) break;
                            string caption3 = LanguageManage.L("Message");
                            // Any answer other than Yes leaves the stored stream, the forms and
                            // the port untouched.
                            if (MessageBox.Show(LanguageManage.L("Do you want to load default configuration?"), caption3, MessageBoxButtons.YesNo) != DialogResult.Yes) break;
                            // speed3 is the max line rate from GetMaxLineRate, not the value
                            // GetSpeed returns.
                            uint speed3 = nu_device_.GetMaxLineRate(sm_cfg_port.cid, sm_cfg_port.bid, sm_cfg_port.pid);
                            PortProperty property3 = nu_device_.GetProperty(sm_cfg_port.cid, sm_cfg_port.bid, sm_cfg_port.pid);
                            // SetToDefault receives the port's stored PortConfig, so the default
                            // stream depends on the current port settings.
                            Configuration.PortConfig config_port3 = sm_cfg_ppc.PortConfig;
                            // Defaults and recalculation use the same max line rate, so the
                            // default stream fits the current link speed.
                            sm_cfg_ppc.TxStream.SetToDefault(speed3, property3, config_port3);
                            sm_cfg_ppc.TxStream.ReCalStream(speed3, property3, sm_cfg_ppc.PortConfig);
                            // The flag is cleared after both SetToDefault and ReCalStream, so
                            // neither call leaves it set.
                            sm_cfg_ppc.TxStream.dirty = false;
                            // DUT MAC settings are reset together with the stream.
                            sm_cfg_ppc.GetDutMac.SetToDefault();
                            // The stored stream object itself is passed to the forms.
                            SetConfigToAllForms(null, sm_cfg_ppc.TxStream);
                            // true, true matches the speed-change call above: no warning dialog
                            // and no global start, as the argument names there show.
                            ApplyTxStreamConfig(e.cid, e.bid, e.pid, true, true);
                            break;
                        // APPLY stores the form's stream, shares it with the other forms and sends
                        // it to the port, in that order.
                        case (int)TxStreamConfigForm.ConfigDlgEvent.APPLY:
                            Port sm_app_port = GetPort(e.cid, e.bid, e.pid);
                            if (sm_app_port == null) break;
                            // A null payload is rejected before the per-port config is looked up.
                            if (e.data == null) break;
                            PerPortConfig sm_app_ppc = config.GetPerPortConfig(sm_app_port.cid, sm_app_port.bid, sm_app_port.pid);
                            if (sm_app_ppc == null) break;
                            // The direct cast throws InvalidCastException for a payload that is
                            // not a TxStreamConfig.
                            TxStreamConfig config_stream2 = (TxStreamConfig)e.data;
                            // A clone is stored, while the other forms receive the object the form
                            // sent.
                            sm_app_ppc.TxStream = config_stream2.Clone();
                            // The raising form is passed as the first argument here, while the
                            // load-default paths pass null.
                            SetConfigToAllForms(sm_app_port.tx_stream_config_form_, config_stream2);
                            // The port is sent the stream only after both the stored clone and the
                            // forms are updated.
                            ApplyTxStreamConfig(e.cid, e.bid, e.pid, true, true);
                            break;
                        // The DUT MAC dialog opens for any port that resolves; the per-port config
                        // is not checked here.
                        case (int)TxStreamConfigForm.ConfigDlgEvent.SHOW_GET_DUT_MAC:
                            Port sm_gdm_port = GetPort(e.cid, e.bid, e.pid);
                            if (sm_gdm_port == null) break;
                            ShowDialog_GetDutMac(e.cid, e.bid, e.pid);
                            break;
                        // SET_ARP copies the stream form's source addresses into the port's ARP
                        // config, enables each of them and applies ARP to the port.
                        case (int)TxStreamConfigForm.ConfigDlgEvent.SET_ARP:
                            Port sm_sarp_port = GetPort(e.cid, e.bid, e.pid);
                            if (sm_sarp_port == null) break;
                            PerPortConfig sm_sarp_ppc = config.GetPerPortConfig(sm_sarp_port.cid, sm_sarp_port.bid, sm_sarp_port.pid);
                            if (sm_sarp_ppc == null) break;
                            // The lists come from the open stream form rather than the stored
                            // TxStream. Values shown in that form but not yet applied are what ARP
                            // receives.
                            List<byte[]> sa_list6 = sm_sarp_port.tx_stream_config_form_.GetSAList();
                            List<byte[]> sip_v4list5 = sm_sarp_port.tx_stream_config_form_.GetSIPv4List();
                            List<byte[]> sip_v6list = sm_sarp_port.tx_stream_config_form_.GetSIPv6List();
                            List<bool> enable6 = new List<bool>();
                            // One enable flag per source MAC, all set to true. Three SA entries
                            // give [true, true, true].
                            enable6.AddRange(new bool[sa_list6.Count]);
                            for (int i = 0; i < enable6.Count; i++)
                            {
                                enable6[i] = true;
                            }

                            // The enable list goes in first. It holds one entry per SA entry, so
                            // it lines up with the SA list set next.
                            sm_sarp_ppc.ARP.SetEnableList(enable6);
                            sm_sarp_ppc.ARP.SetSAList(sa_list6);
                            sm_sarp_ppc.ARP.SetSIPv4List(sip_v4list5);
                            sm_sarp_ppc.ARP.SetSIPv6List(sip_v6list);
                            SetConfigToAllForms(null, sm_sarp_ppc.ARP);
                            // The ARP config is stored and passed to the forms before it is sent
                            // to the port.
                            ApplyARPConfig(sm_sarp_port.cid, sm_sarp_port.bid, sm_sarp_port.pid);
                            break;
                        // The column visibility dialog opens for a resolved port; no config
                        // changes here.
                        case (int)TxStreamConfigForm.ConfigDlgEvent.SHOW_COLUMN_VISIBLE_SETTING:
                            Port cols_port8 = GetPort(e.cid, e.bid, e.pid);
                            if (cols_port8 == null) break;
                            ShowDialog_TxStreamColViewSetting(e.cid, e.bid, e.pid);
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region BS
                // BS forms list their ports in e.ports and send multi-port payloads in e.datas.
                case "BSTxStreamConfigForm":
                    // Most BS stream events act on e.ports. SET_BS_TX_STREAM_CONFIG and
                    // TRAFIC_FLOW_SETTING change only global config taken from e.data.
                    switch (e.type)
                    {
                        // Load default resets the stream, overview and DUT MAC settings of each
                        // listed port, then the shared BS settings. It then applies streams to all
                        // listed ports.
                        case (int)BSTxStreamConfigForm.ConfigDlgEvent.LOAD_DEFAULT_CONFIG:
                            {
                                // An empty or missing port list ends the branch before the
                                // confirmation prompt.
                                if (e.ports == null || e.ports.Length == 0) break;
                                string caption3 = LanguageManage.L("Message");
                                if (MessageBox.Show(LanguageManage.L("Do you want to load default configuration?"), caption3, MessageBoxButtons.YesNo) != DialogResult.Yes) break;
                                // Summary redraws are suspended for the whole loop and resumed
                                // below. The loop uses nested ifs rather than break, so
                                // ResumeUpdate is always reached once SuspendUpdate has run.
                                if (scnt_summary_form_ != null && !scnt_summary_form_.IsDisposed)
                                {
                                    scnt_summary_form_.SuspendUpdate();
                                }

                                // A missing port or config is skipped through the nested ifs, and
                                // the loop goes on with the next port.
                                foreach (PortBase pb in e.ports)
                                {
                                    Port bs_port = GetPort(pb.cid, pb.bid, pb.pid);
                                    if (bs_port != null)
                                    {
                                        PerPortConfig ppc = config.GetPerPortConfig(bs_port.cid, bs_port.bid, bs_port.pid);
                                        if (ppc != null)
                                        {
                                            // Each port gets a default stream sized for its own
                                            // max line rate and property, so ports at different
                                            // speeds can get different defaults.
                                            uint speed3 = nu_device_.GetMaxLineRate(bs_port.cid, bs_port.bid, bs_port.pid);
                                            PortProperty property3 = nu_device_.GetProperty(bs_port.cid, bs_port.bid, bs_port.pid);
                                            Configuration.PortConfig config_port3 = ppc.PortConfig;
                                            ppc.TxStream.SetToDefault(speed3, property3, config_port3);
                                            ppc.TxStream.ReCalStream(speed3, property3, ppc.PortConfig);
                                            // dirty is cleared after both SetToDefault and
                                            // ReCalStream, as in the single-port load default.
                                            ppc.TxStream.dirty = false;
                                            SetConfigToAllForms(null, ppc.TxStream);
                                            //special for summary of summary
                                            ppc.PortOverView.SetToDefault();
                                            // The reset overview is pushed to the forms right
                                            // after the stream, while summary updates are still
                                            // suspended.
                                            SetConfigToAllForms(null, ppc.PortOverView);
                                            //清除 get dut mac config
                                            ppc.GetDutMac.SetToDefault();
                                        }
                                    }
                                }
                                //special for bs tx stream
                                config.global_config.bs_tx_stream_config.SetToDefault();
                                // The shared BS tx stream, traffic flow and DUT MAC settings are
                                // reset once, after all the ports.
                                SetConfigToAllForms(null, config.global_config.bs_tx_stream_config);
                                //special for bs traffic flow config
                                config.global_config.bs_traffic_flow_config.SetToDefault();
                                SetConfigToAllForms(null, config.global_config.bs_traffic_flow_config);
                                // The shared DUT MAC config is reset but not pushed to any form
                                // here.
                                config.global_config.get_dut_mac_config.SetToDefault();
                                if (scnt_summary_form_ != null && !scnt_summary_form_.IsDisposed)
                                {
                                    scnt_summary_form_.ResumeUpdate();
                                }
                                // ApplyTxStreamConfig receives the full e.ports list, including
                                // any port the loop skipped.
                                ApplyTxStreamConfig(e.ports, true, true);
                            }
                            break;
                        case (int)BSTxStreamConfigForm.ConfigDlgEvent.COPY_ALL:
                            {
                                // The double cast succeeds only when the runtime array was created
                                // as TxStreamConfig[] or with a derived element type. An object[]
                                // that merely holds TxStreamConfig items throws
                                // InvalidCastException here, before any length check.
                                TxStreamConfig[] copy_all_config = (TxStreamConfig[])(object[])e.datas;
                                // The payload needs exactly one entry per port, paired by
                                // position. A null or empty array, no ports, or a length mismatch
                                // cancels the copy before summary updates are suspended.
                                if (copy_all_config == null || copy_all_config.Length == 0 || e.ports == null || e.ports.Length == 0 || e.ports.Length != copy_all_config.Length) break;
                                if (scnt_summary_form_ != null && !scnt_summary_form_.IsDisposed)
                                {
                                    scnt_summary_form_.SuspendUpdate();
                                }
                                // index points at the config entry paired with the current port
                                // and moves only when a port is copied.
                                int index = 0;
                                foreach (PortBase pb in e.ports)
                                {
                                    Port bs_port = GetPort(pb.cid, pb.bid, pb.pid);
                                    // This break leaves only the foreach, so ResumeUpdate below
                                    // still runs. The ports after a missing one keep their stream,
                                    // and the index stops advancing with them.
                                    if (bs_port == null) break;
                                    PerPortConfig ppc = config.GetPerPortConfig(bs_port.cid, bs_port.bid, bs_port.pid);
                                    // A missing per-port config also ends the loop, as a missing
                                    // port does.
                                    if (ppc == null) break;
                                    PortProperty property3 = nu_device_.GetProperty(pb.cid, pb.bid, pb.pid);
                                    // The copy goes into the stored stream in place through ref,
                                    // using the target port's own property.
                                    copy_all_config[index].CopyConfigToExceptColShow(ref ppc.TxStream, property3);
                                    //special for bs stream config form 
                                    SetConfigToAllForms(bs_tx_stream_config_form_, ppc.TxStream);
                                    index++;
                                }
                                if (scnt_summary_form_ != null && !scnt_summary_form_.IsDisposed)
                                {
                                    scnt_summary_form_.ResumeUpdate();
                                }
                                // ApplyTxStreamConfig gets every listed port, including any after
                                // a missing one whose stream was not copied.
                                ApplyTxStreamConfig(e.ports, true, true);
                            }
                            break;
                        // The traffic flow settings are global, so e.ports is not read.
                        case (int)BSTxStreamConfigForm.ConfigDlgEvent.TRAFIC_FLOW_SETTING:
                            Configuration.BSTrafficFlowConfig tfc = e.data as Configuration.BSTrafficFlowConfig;
                            if (tfc == null) break;
                            // as yields null for a payload of another type, and that payload is
                            // then ignored.
                            config.global_config.bs_traffic_flow_config = tfc.Clone();
                            break;
                        case (int)BSTxStreamConfigForm.ConfigDlgEvent.COPY_ALL_SUMMARY_OF_SUMMARY:
                            {
                                // Unlike COPY_ALL, this branch only stores clones of the overview
                                // configs: summary updates are not suspended, no form is told and
                                // nothing is applied.
                                TrafficFlowPortOverViewConfig[] po_all_config = (TrafficFlowPortOverViewConfig[])(object[])e.datas;
                                // The pairing rule is the same as in COPY_ALL: one overview entry
                                // per port, with equal counts.
                                if (po_all_config == null || po_all_config.Length == 0 || e.ports == null || e.ports.Length == 0 || e.ports.Length != po_all_config.Length) break;
                                int index = 0;
                                foreach (PortBase pb in e.ports)
                                {
                                    Port bs_port = GetPort(pb.cid, pb.bid, pb.pid);
                                    if (bs_port == null) break;
                                    PerPortConfig ppc = config.GetPerPortConfig(bs_port.cid, bs_port.bid, bs_port.pid);
                                    if (ppc == null) break;
                                    // The index advances with each port copied. A missing port
                                    // ends the loop, so the remaining entries are not used.
                                    ppc.PortOverView = po_all_config[index++].Clone();
                                }
                            }
                            break;
                        // The global BS tx stream config is replaced by a clone; the forms and the
                        // port are not told here.
                        case (int)BSTxStreamConfigForm.ConfigDlgEvent.SET_BS_TX_STREAM_CONFIG:
                            Configuration.BSTxStreamConfig tc = e.data as Configuration.BSTxStreamConfig;
                            if (tc == null) break;
                            config.global_config.bs_tx_stream_config = tc.Clone();
                            break;
                        case (int)BSTxStreamConfigForm.ConfigDlgEvent.APPLY_ALL:
                            {
                                // Each SCntConfig names its own port, so this array is not paired
                                // with e.ports and its length is not compared with it.
                                SCntConfig[] scnt_config_array = e.datas as SCntConfig[];
                                foreach (SCntConfig scnt_config in scnt_config_array)
                                {
                                    // Ports come from each SCntConfig's own cid, bid and pid, not
                                    // from e.ports.
                                    Port bs_port = GetPort(scnt_config.cid, scnt_config.bid, scnt_config.pid);
                                    // continue skips only the entry whose port is missing; the
                                    // entries after it are still stored and applied.
                                    if (bs_port == null) continue;
                                    PerPortConfig ppc = config.GetPerPortConfig(bs_port.cid, bs_port.bid, bs_port.pid);
                                    if (ppc == null) continue;
                                    // A clone is stored, while the forms receive the object the
                                    // form sent.
                                    ppc.SCnt = scnt_config.Clone();
                                    SetConfigToAllForms(null, scnt_config);
                                    // ToNSConfig runs on the stored clone, so the device map
                                    // matches what was stored.
                                    HandleReport_Scnt.ScntMap[] scnt_map = ppc.SCnt.ToNSConfig();
                                    // The device counter map is set before ApplySCntConfig runs
                                    // for the same port.
                                    nu_device_.SetRxCntMap(bs_port.cid, bs_port.bid, bs_port.pid, scnt_map);
                                    ApplySCntConfig(bs_port.cid, bs_port.bid, bs_port.pid);
                                }
                            }
                            break;
                        // Opens the multi-port DUT MAC dialog for the listed ports.
                        case (int)BSTxStreamConfigForm.ConfigDlgEvent.GET_DUT_MAC:
                            if (e.ports == null || e.ports.Length == 0) break;
                            ShowDialog_BSGetDutMac(e.ports);
                            break;
                        // Multi-port SET_ARP reads each port's lists from the BS stream form and
                        // applies ARP to each port inside the loop.
                        case (int)BSTxStreamConfigForm.ConfigDlgEvent.SET_ARP:
                            {
                                if (e.ports == null || e.ports.Length == 0) break;
                                foreach (PortBase pb in e.ports)
                                {
                                    Port sm_sarp_port = GetPort(pb.cid, pb.bid, pb.pid);
                                    // A missing port or config ends the loop; ports earlier in the
                                    // list have already been applied.
                                    if (sm_sarp_port == null) break;
                                    PerPortConfig sm_sarp_ppc = config.GetPerPortConfig(sm_sarp_port.cid, sm_sarp_port.bid, sm_sarp_port.pid);
                                    if (sm_sarp_ppc == null) break;
                                    // The lists are taken from the BS stream form, keyed by this
                                    // port's cid, bid and pid.
                                    List<byte[]> sa_list6 = bs_tx_stream_config_form_.GetSAList(pb.cid, pb.bid, pb.pid);
                                    List<byte[]> sip_v4list5 = bs_tx_stream_config_form_.GetSIPv4List(pb.cid, pb.bid, pb.pid);
                                    List<byte[]> sip_v6list = bs_tx_stream_config_form_.GetSIPv6List(pb.cid, pb.bid, pb.pid);
                                    List<bool> enable6 = new List<bool>();
                                    // One true flag is added per SA entry, as in the single-port
                                    // SET_ARP.
                                    enable6.AddRange(new bool[sa_list6.Count]);
                                    for (int i = 0; i < enable6.Count; i++)
                                    {
                                        enable6[i] = true;
                                    }
                                    sm_sarp_ppc.ARP.SetEnableList(enable6);
                                    sm_sarp_ppc.ARP.SetSAList(sa_list6);
                                    sm_sarp_ppc.ARP.SetSIPv4List(sip_v4list5);
                                    sm_sarp_ppc.ARP.SetSIPv6List(sip_v6list);
                                    SetConfigToAllForms(null, sm_sarp_ppc.ARP);
                                    // ARP is applied one port at a time here, while the BS ARP
                                    // form's handlers apply all ports in one call after their
                                    // loop.
                                    ApplyARPConfig(sm_sarp_port.cid, sm_sarp_port.bid, sm_sarp_port.pid);
                                }
                            }
                            break;
                        case (int)BSTxStreamConfigForm.ConfigDlgEvent.START_AUTO_FRAME:
                            if (e.ports == null || e.ports.Length == 0) break;
                            // Only the Global and Local modes start traffic. Any other tx_mode
                            // value leaves this event without effect. The same rule holds for
                            // every start, stop, pause and resume below.
                            if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.Global)
                            {
                                GlobalStartTx(e.ports);
                            }
                            else if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.Local)
                            {
                                LocalStartTx(e.ports);
                            }
                            break;
                        case (int)BSTxStreamConfigForm.ConfigDlgEvent.STOP_AUTO_FRAME:
                            if (e.ports == null || e.ports.Length == 0) break;
                            if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.Global)
                            {
                                GlobalStopTx(e.ports);
                            }
                            else if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.Local)
                            {
                                LocalStopTx(e.ports);
                            }
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region MediaType
                // Media type events act on the listed ports and end by applying media type to all
                // of them.
                case "BSMediaTypeConfigForm":
                    switch (e.type)
                    {
                        case (int)BSMediaTypeConfigForm.ConfigDlgEvent.LOAD_DEFAULT_CONFIG:
                            if (e.ports == null || e.ports.Length == 0) break;
                            string caption1 = LanguageManage.L("Message");
                            if (MessageBox.Show(LanguageManage.L("Do you want to load default configuration?"), caption1, MessageBoxButtons.YesNo) != DialogResult.Yes)
                            {
                                break;
                            }

                            // This loop uses continue, so a missing port or config skips only that
                            // port.
                            foreach (PortBase pb in e.ports)
                            {
                                Port mt_port = GetPort(pb.cid, pb.bid, pb.pid);
                                if (mt_port == null) continue;
                                PerPortConfig mt_ppc = config.GetPerPortConfig(mt_port.cid, mt_port.bid, mt_port.pid);
                                if (mt_ppc == null) continue;
                                PortProperty mt_property = nu_device_.GetProperty(pb.cid, pb.bid, pb.pid);
                                // Media defaults are built from each port's own PortProperty.
                                mt_ppc.MediaType.SetToDefault(mt_property);
                                // dirty is cleared right after the defaults are set, before the
                                // forms see the config.
                                mt_ppc.MediaType.dirty = false;
                                SetConfigToAllForms(null, mt_ppc.MediaType);
                            }
                            // Every listed port is applied, including any the loop skipped.
                            ApplyMediaType(e.ports);
                            break;
                        case (int)BSMediaTypeConfigForm.ConfigDlgEvent.APPLY_ALL:
                            // The double cast throws InvalidCastException unless the runtime array
                            // is a MediaTypeConfig[] or an array of a derived type.
                            Configuration.MediaTypeConfig[] mta = (Configuration.MediaTypeConfig[])(object[])e.datas;
                            // Configs and ports are paired by position and must have the same
                            // count.
                            if (mta == null || mta.Length == 0 || e.ports == null || e.ports.Length == 0 || e.ports.Length != mta.Length) break;
                            // index advances only when a config is stored, while continue skips
                            // missing ports. Example: ports A, B, C with configs a, b, c and B
                            // missing store a on A and b on C, and c is not used.
                            int index = 0;
                            foreach (PortBase pb in e.ports)
                            {
                                Port mt_port = GetPort(pb.cid, pb.bid, pb.pid);
                                if (mt_port == null) continue;
                                PerPortConfig mt_ppc = config.GetPerPortConfig(mt_port.cid, mt_port.bid, mt_port.pid);
                                if (mt_ppc == null) continue;
                                // No form update follows; only the stored config changes before
                                // the apply below.
                                mt_ppc.MediaType = mta[index].Clone();
                                index++;
                            }

                            ApplyMediaType(e.ports);
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region Port
                // Port config events rebuild the port settings and check again whether the tx
                // stream must be reapplied. The new settings are carried into the stream counter
                // config, and then the ports are applied.
                case "BSPortConfigForm":
                    switch (e.type)
                    {
                        case (int)BSPortConfigForm.ConfigDlgEvent.LOAD_DEFAULT_CONFIG:
                            if (e.ports == null || e.ports.Length == 0) break;
                            string caption = LanguageManage.L("Message");
                            if (MessageBox.Show(LanguageManage.L("Do you want to load default configuration?"), caption, MessageBoxButtons.YesNo) != DialogResult.Yes) break;
                            foreach (PortBase pb in e.ports)
                            {
                                Port port_port = GetPort(pb.cid, pb.bid, pb.pid);
                                if (port_port == null) continue;
                                PerPortConfig port_ppc = config.GetPerPortConfig(port_port.cid, port_port.bid, port_port.pid);
                                if (port_ppc == null) continue;
                                // Defaults are sized for the port's max line rate.
                                uint speed = nu_device_.GetMaxLineRate(port_port.cid, port_port.bid, port_port.pid);
                                // The reset is done on a clone of the stored PortConfig, so the
                                // stored object stays as it was until the assignment below.
                                Configuration.PortConfig port_config = port_ppc.PortConfig.Clone();
                                PortProperty port_property = nu_device_.GetProperty(pb.cid, pb.bid, pb.pid);
                                port_config.SetToDefault(speed, port_property);
                                // The default is built on a clone and checked before the
                                // assignment below, so CheckNeedToReApplyTxStream runs while
                                // port_ppc still holds the previous PortConfig. Moving the check
                                // below the assignment would run it with port_ppc already holding
                                // the new config.
                                port_port.NeedToReApplyTxStream = port_ppc.CheckNeedToReApplyTxStream(port_config, port_property);
                                port_ppc.PortConfig = port_config;
                                // The dirty flag is cleared on the newly stored config.
                                port_ppc.PortConfig.dirty = false;
                                // This runs after the assignment, so the stream-counter settings
                                // are derived from the new port settings. SCnt is passed by ref,
                                // so the call may replace the stored object.
                                port_ppc.PortConfig.TansferToScntConfig(ref port_ppc.SCnt);
                                SetConfigToAllForms(null, port_ppc.PortConfig);
                            }
                            // ApplyPortConfig receives all listed ports with true as the second
                            // argument; APPLY_ALL passes the same.
                            ApplyPortConfig(e.ports, true);
                            break;
                        case (int)BSPortConfigForm.ConfigDlgEvent.APPLY_ALL:
                            // The double cast follows the same runtime-type rule as the other
                            // APPLY_ALL handlers.
                            Configuration.PortConfig[] port_config_array = (Configuration.PortConfig[])(object[])e.datas;
                            if (port_config_array == null || port_config_array.Length == 0 || e.ports == null || e.ports.Length == 0 || e.ports.Length != port_config_array.Length) break;
                            int index = 0;
                            foreach (PortBase pb in e.ports)
                            {
                                Port port_port = GetPort(pb.cid, pb.bid, pb.pid);
                                if (port_port == null) continue;
                                // This lookup uses the coordinates in pb, where the load-default
                                // loop uses the resolved port's own coordinates.
                                PerPortConfig port_ppc = config.GetPerPortConfig(pb.cid, pb.bid, pb.pid);
                                if (port_ppc == null)
                                    continue;
                                PortProperty port_property = nu_device_.GetProperty(pb.cid, pb.bid, pb.pid);
                                // index advances only for ports that pass both checks, so after a
                                // skipped port the remaining configs move onto the later ports.
                                Configuration.PortConfig port_config = port_config_array[index++].Clone();
                                // Same order as the load-default branch. The reapply check runs
                                // while port_ppc still holds the old PortConfig, then the new one
                                // is stored and carried into SCnt.
                                port_port.NeedToReApplyTxStream = port_ppc.CheckNeedToReApplyTxStream(port_config, port_property);
                                port_ppc.PortConfig = port_config;
                                port_ppc.PortConfig.TansferToScntConfig(ref port_ppc.SCnt);
                                // The raising form is passed as the first argument, unlike the
                                // load-default branch above.
                                SetConfigToAllForms(sender, port_ppc.PortConfig);
                            }
                            ApplyPortConfig(e.ports, true);
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region Capture
                // Capture setup events reset capture defaults, open the capture config dialog or
                // store one port's capture config; none of them starts a capture.
                case "BSCaptureConfigForm":
                    switch (e.type)
                    {
                        case (int)BSCaptureConfigForm.ConfigDlgEvent.LOAD_DEFAULT_CONFIG:
                            if (e.ports == null || e.ports.Length == 0) break;
                            // Loading defaults is refused while any listed port is capturing. This
                            // check runs before the confirmation prompt, so the user is not asked
                            // first.
                            if (SomePortsAreInCapState(e.ports))
                            {
                                string caption_errmsg = LanguageManage.L("Message");
                                MessageBox.Show(LanguageManage.L("Can't load default configuration while capturing buffer."), caption_errmsg, MessageBoxButtons.OK);
                                break;
                            }

                            string caption2 = LanguageManage.L("Message");
                            if (MessageBox.Show(LanguageManage.L("Do you want to load default configuration?"), caption2, MessageBoxButtons.YesNo) != DialogResult.Yes) break;
                            // Ports that do not resolve or have no config are skipped, and the
                            // loop goes on.
                            foreach (PortBase pb in e.ports)
                            {
                                Port cap_port = GetPort(pb.cid, pb.bid, pb.pid);
                                if (cap_port == null) continue;
                                PerPortConfig cap_ppc = config.GetPerPortConfig(cap_port.cid, cap_port.bid, cap_port.pid);
                                if (cap_ppc == null) continue;
                                PortProperty cap_property = nu_device_.GetProperty(pb.cid, pb.bid, pb.pid);
                                // No apply call follows, unlike the other load-default handlers.
                                // The defaults are stored and passed to the forms.
                                cap_ppc.Capture.SetToDefault(cap_property);
                                cap_ppc.Capture.dirty = false;
                                SetConfigToAllForms(null, cap_ppc.Capture);
                            }
                            break;
                        // The single-port dialog opens by event coordinates; this branch makes no
                        // GetPort check.
                        case (int)BSCaptureConfigForm.ConfigDlgEvent.SHOW_CAPTURE_CONFIG:
                            ShowDialog_CaptureConfig(e.cid, e.bid, e.pid);
                            break;
                        case (int)BSCaptureConfigForm.ConfigDlgEvent.SHOW_MULTI_CAPTURE_CONFIG:
                            if (e.ports == null || e.ports.Length == 0) break;
                            ShowDialog_CaptureConfig(e.ports, true);
                            break;
                        // SET_CONFIG only stores a clone; no form update or apply follows.
                        case (int)BSCaptureConfigForm.ConfigDlgEvent.SET_CONFIG:
                            Port config_port = GetPort(e.cid, e.bid, e.pid);
                            if (config_port == null) break;
                            PerPortConfig config_ppc = config.GetPerPortConfig(config_port.cid, config_port.bid, config_port.pid);
                            if (config_ppc == null) break;
                            // The direct cast throws InvalidCastException for any other payload
                            // type, where as would give null.
                            Configuration.CaptureConfig config_cap = (Configuration.CaptureConfig)e.data;
                            config_ppc.Capture = config_cap.Clone();
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region ARP
                // The ARP form asks the controller for address lists, and each branch answers by
                // filling the port's ARP dialog.
                case "ArpConfigForm":
                    switch (e.type)
                    {
                        case (int)ArpConfigForm.ConfigDlgEvent.SET_SA:
                            Port port1 = GetPort(e.cid, e.bid, e.pid);
                            if (port1 == null) break;
                            PerPortConfig ppc10 = config.GetPerPortConfig(port1.cid, port1.bid, port1.pid);
                            if (ppc10 == null) break;
                            List<byte[]> sa_list1 = new List<byte[]>();
                            // The open stream form's SA list is used first. The stored TxStream is
                            // read only when that form is closed or was never opened. The empty
                            // list created above is always replaced.
                            if (port1.tx_stream_config_form_ != null && !port1.tx_stream_config_form_.IsDisposed)
                            {
                                sa_list1 = port1.tx_stream_config_form_.GetSAList();
                            }
                            else
                            {
                                sa_list1 = ppc10.TxStream.GetSAList();
                            }
                            // The chosen list is written into the port's arp_cfg_dlg.
                            port1.arp_cfg_dlg.SetSAList(sa_list1);
                            break;
                        // The source rule is the same as for SET_SA: the open stream form first,
                        // the stored TxStream otherwise.
                        case (int)ArpConfigForm.ConfigDlgEvent.SET_SIPv4:
                            Port port2 = GetPort(e.cid, e.bid, e.pid);
                            if (port2 == null) break;
                            PerPortConfig ppc11 = config.GetPerPortConfig(port2.cid, port2.bid, port2.pid);
                            if (ppc11 == null) break;
                            List<byte[]> sip_v4list1 = new List<byte[]>();
                            if (port2.tx_stream_config_form_ != null && !port2.tx_stream_config_form_.IsDisposed)
                            {
                                sip_v4list1 = port2.tx_stream_config_form_.GetSIPv4List();
                            }
                            else
                            {
                                sip_v4list1 = ppc11.TxStream.GetSIPv4List();
                            }
                            port2.arp_cfg_dlg.SetSIPv4List(sip_v4list1);
                            break;
                        // The same rule holds for the IPv6 source list.
                        case (int)ArpConfigForm.ConfigDlgEvent.SET_SIPv6:
                            Port port3 = GetPort(e.cid, e.bid, e.pid);
                            if (port3 == null) break;
                            PerPortConfig ppc12 = config.GetPerPortConfig(port3.cid, port3.bid, port3.pid);
                            if (ppc12 == null) break;
                            List<byte[]> sip_v6list1 = new List<byte[]>();
                            if (port3.tx_stream_config_form_ != null && !port3.tx_stream_config_form_.IsDisposed)
                            {
                                sip_v6list1 = port3.tx_stream_config_form_.GetSIPv6List();
                            }
                            else
                            {
                                sip_v6list1 = ppc12.TxStream.GetSIPv6List();
                            }
                            port3.arp_cfg_dlg.SetSIPv6List(sip_v6list1);
                            break;
                        default:
                            break;
                    }
                    break;
                // The BS ARP form works on e.ports; its list requests fill bs_arp_config_form_
                // port by port.
                case "BSArpConfigForm":
                    switch (e.type)
                    {
                        case (int)BSArpConfigForm.ConfigDlgEvent.LOAD_DEFAULT_CONFIG:
                            if (e.ports == null || e.ports.Length == 0) break;
                            string caption = LanguageManage.L("Message");
                            if (MessageBox.Show(LanguageManage.L("Do you want to load default configuration?"), caption, MessageBoxButtons.YesNo) != DialogResult.Yes)
                            {
                                break;
                            }

                            foreach (PortBase pb in e.ports)
                            {
                                Port port_port = GetPort(pb.cid, pb.bid, pb.pid);
                                // A missing port or config ends the loop, but ApplyARPConfig below
                                // still receives every listed port.
                                if (port_port == null) break;
                                PerPortConfig port_ppc = config.GetPerPortConfig(port_port.cid, port_port.bid, port_port.pid);
                                if (port_ppc == null) break;
                                PortProperty port_property = nu_device_.GetProperty(pb.cid, pb.bid, pb.pid);
                                // ARP defaults are built from each port's property.
                                port_ppc.ARP.SetToDefault(port_property);
                                port_ppc.ARP.dirty = false;
                                SetConfigToAllForms(null, port_ppc.ARP);
                            }
                            ApplyARPConfig(e.ports);
                            break;
                        // List requests stop at the first port that does not resolve; ports before
                        // it have already been filled.
                        case (int)BSArpConfigForm.ConfigDlgEvent.SET_SA:
                            if (e.ports == null || e.ports.Length == 0) break;
                            foreach (PortBase pb in e.ports)
                            {
                                Port port_port = GetPort(pb.cid, pb.bid, pb.pid);
                                if (port_port == null) break;
                                PerPortConfig port_ppc = config.GetPerPortConfig(port_port.cid, port_port.bid, port_port.pid);
                                if (port_ppc == null) break;
                                List<byte[]> sa_list = new List<byte[]>();
                                // As in the single-port ARP form, the open BS stream form is read
                                // first and the stored TxStream only when it is closed.
                                if (bs_tx_stream_config_form_ != null && !bs_tx_stream_config_form_.IsDisposed)
                                {
                                    sa_list = bs_tx_stream_config_form_.GetSAList(pb.cid, pb.bid, pb.pid);
                                }
                                else
                                {
                                    sa_list = port_ppc.TxStream.GetSAList();
                                }
                                // The BS ARP form receives each port's list under that port's cid,
                                // bid and pid.
                                bs_arp_config_form_.SetSAList(pb.cid, pb.bid, pb.pid, sa_list);
                            }
                            break;
                        case (int)BSArpConfigForm.ConfigDlgEvent.SET_SIPv4:
                            if (e.ports == null || e.ports.Length == 0) break;
                            foreach (PortBase pb in e.ports)
                            {
                                Port port_port = GetPort(pb.cid, pb.bid, pb.pid);
                                if (port_port == null) break;
                                PerPortConfig port_ppc = config.GetPerPortConfig(port_port.cid, port_port.bid, port_port.pid);
                                if (port_ppc == null) break;
                                List<byte[]> sip_v4list = new List<byte[]>();
                                if (bs_tx_stream_config_form_ != null && !bs_tx_stream_config_form_.IsDisposed)
                                {
                                    sip_v4list = bs_tx_stream_config_form_.GetSIPv4List(pb.cid, pb.bid, pb.pid);
                                }
                                else
                                {
                                    sip_v4list = port_ppc.TxStream.GetSIPv4List();
                                }
                                bs_arp_config_form_.SetSIPv4List(pb.cid, pb.bid, pb.pid, sip_v4list);
                            }
                            break;
                        case (int)BSArpConfigForm.ConfigDlgEvent.SET_SIPv6:
                            if (e.ports == null || e.ports.Length == 0) break;
                            foreach (PortBase pb in e.ports)
                            {
                                Port port_port = GetPort(pb.cid, pb.bid, pb.pid);
                                if (port_port == null) break;
                                PerPortConfig port_ppc = config.GetPerPortConfig(port_port.cid, port_port.bid, port_port.pid);
                                if (port_ppc == null) break;
                                List<byte[]> sip_v6list = new List<byte[]>();
                                if (bs_tx_stream_config_form_ != null && !bs_tx_stream_config_form_.IsDisposed)
                                {
                                    sip_v6list = bs_tx_stream_config_form_.GetSIPv6List(pb.cid, pb.bid, pb.pid);
                                }
                                else
                                {
                                    sip_v6list = port_ppc.TxStream.GetSIPv6List();
                                }
                                bs_arp_config_form_.SetSIPv6List(pb.cid, pb.bid, pb.pid, sip_v6list);
                            }
                            break;
                        // Configs are stored per port and passed to the forms with the BS ARP form
                        // first. All listed ports are then applied in one call.
                        case (int)BSArpConfigForm.ConfigDlgEvent.APPLY_ALL:
                            Configuration.ArpConfig[] arp_config_array = (Configuration.ArpConfig[])(object[])e.datas;
                            if (arp_config_array == null || arp_config_array.Length == 0 || e.ports == null || e.ports.Length == 0 || e.ports.Length != arp_config_array.Length) break;
                            int index = 0;
                            foreach (PortBase pb in e.ports)
                            {
                                Port bs_port = GetPort(pb.cid, pb.bid, pb.pid);
                                if (bs_port == null)
                                {
                                    break;
                                }
                                PerPortConfig ppc = config.GetPerPortConfig(bs_port.cid, bs_port.bid, bs_port.pid);
                                if (ppc == null)
                                {
                                    break;
                                }
                                // Configs are paired with ports by position, and the index
                                // advances only for ports that are processed.
                                ppc.ARP = arp_config_array[index].Clone();
                                index++;
                                SetConfigToAllForms(bs_arp_config_form_, ppc.ARP);
                            }

                            ApplyARPConfig(e.ports);
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region SCN
                // Stream counter events keep two things in step: the stored SCnt config and the
                // device's RX counter map built from it by ToNSConfig.
                case "BSStreamCounterConfigForm":
                    switch (e.type)
                    {
                        case (int)BSStreamCounterConfigForm.ConfigDlgEvent.LOAD_DEFAULT_CONFIG:
                            if (e.ports == null || e.ports.Length == 0) break;
                            string caption = LanguageManage.L("Message");
                            if (MessageBox.Show(LanguageManage.L("Do you want to load default configuration?"), caption, MessageBoxButtons.YesNo) != DialogResult.Yes) break;
                            if (scnt_summary_form_ != null && !scnt_summary_form_.IsDisposed)
                            {
                                // Same suspend and resume pairing as in the tx stream
                                // load-default; the loop body has no break.
                                scnt_summary_form_.SuspendUpdate();
                            }

                            foreach (PortBase pb in e.ports)
                            {
                                Port scnt_port = GetPort(pb.cid, pb.bid, pb.pid);
                                if (scnt_port != null)
                                {
                                    PerPortConfig ppc = config.GetPerPortConfig(scnt_port.cid, scnt_port.bid, scnt_port.pid);
                                    if (ppc != null)
                                    {
                                        PortProperty property1 = nu_device_.GetProperty(pb.cid, pb.bid, pb.pid);
                                        // Defaults are built from the port's property, and dirty
                                        // is cleared straight after.
                                        ppc.SCnt.SetToDefault(property1);
                                        ppc.SCnt.dirty = false;
                                        // The map is built from the reset config, so the device
                                        // map matches the defaults.
                                        HandleReport_Scnt.ScntMap[] scnt_map1 = ppc.SCnt.ToNSConfig();
                                        // The device counter map is updated per port inside the
                                        // loop. ApplySCntConfig then runs once for all listed
                                        // ports.
                                        nu_device_.SetRxCntMap(pb.cid, pb.bid, pb.pid, scnt_map1);
                                        SetConfigToAllForms(null, ppc.SCnt);
                                    }
                                }
                            }
                            if (scnt_summary_form_ != null && !scnt_summary_form_.IsDisposed)
                            {
                                scnt_summary_form_.ResumeUpdate();
                            }
                            ApplySCntConfig(e.ports);
                            break;
                        // Opens the single-port counter setup dialog by event coordinates.
                        case (int)BSStreamCounterConfigForm.ConfigDlgEvent.SHOW_SCNT_CONFIG:
                            ShowDialog_SCntSetup(e.cid, e.bid, e.pid);
                            break;
                        case (int)BSStreamCounterConfigForm.ConfigDlgEvent.SHOW_MULTI_SCNT_CONFIG:
                            if (e.ports == null || e.ports.Length == 0) break;
                            ShowDialog_SCntSetup(e.ports, true);
                            break;
                        // SET_CONFIG stores a clone, tells the forms, updates the device map and
                        // applies, all for one port.
                        case (int)BSStreamCounterConfigForm.ConfigDlgEvent.SET_CONFIG:
                            Port set_config_port = GetPort(e.cid, e.bid, e.pid);
                            if (set_config_port == null) break;
                            PerPortConfig set_config_ppc = config.GetPerPortConfig(set_config_port.cid, set_config_port.bid, set_config_port.pid);
                            if (set_config_ppc == null) break;
                            // The direct cast throws InvalidCastException for another payload
                            // type.
                            SCntConfig config_scnt = (SCntConfig)e.data;
                            set_config_ppc.SCnt = config_scnt.Clone();
                            // The BS stream counter form is passed first. The device map is set
                            // before the config is applied.
                            SetConfigToAllForms(bs_scnt_config_form_, config_scnt);
                            HandleReport_Scnt.ScntMap[] scnt_map = set_config_ppc.SCnt.ToNSConfig();
                            nu_device_.SetRxCntMap(set_config_port.cid, set_config_port.bid, set_config_port.pid, scnt_map);
                            ApplySCntConfig(e.cid, e.bid, e.pid);
                            break;
                        case (int)BSStreamCounterConfigForm.ConfigDlgEvent.SHOW_SCNT_SUMMARY:
                            // The summary form is created here and shown through a posted
                            // SHOW_FORM event.
                            Form frm = CreateForm_ScntSummary();
                            CommonUseEventArgs.PostEvent(this, EventHandler, (byte)ACTION.SHOW_FORM, frm, null);
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region Loopback
                // Loopback events reset or replace loopback settings and then apply them to all
                // listed ports.
                case "BSLoopbackConfigForm":
                    switch (e.type)
                    {
                        case (int)BSLoopbackConfigForm.ConfigDlgEvent.LOAD_DEFAULT_CONFIG:
                            if (e.ports == null || e.ports.Length == 0)
                            {
                                break;
                            }

                            string caption = LanguageManage.L("Message");
                            if (MessageBox.Show(LanguageManage.L("Do you want to load default configuration?"), caption, MessageBoxButtons.YesNo) != DialogResult.Yes) break;
                            foreach (PortBase pb in e.ports)
                            {
                                Port port_port = GetPort(pb.cid, pb.bid, pb.pid);
                                if (port_port == null) continue;
                                PerPortConfig port_ppc = config.GetPerPortConfig(port_port.cid, port_port.bid, port_port.pid);
                                if (port_ppc == null) continue;
                                PortProperty property = nu_device_.GetProperty(pb.cid, pb.bid, pb.pid);
                                // Loopback defaults take no port property.
                                port_ppc.Loopback.SetToDefault();
                                port_ppc.Loopback.dirty = false;
                                SetConfigToAllForms(null, port_ppc.Loopback);
                            }
                            ApplyLoopbackConfig(e.ports);
                            break;
                        case (int)BSLoopbackConfigForm.ConfigDlgEvent.APPLY_ALL:
                            {
                                // The double cast follows the same runtime-type rule as the other
                                // APPLY_ALL handlers.
                                Configuration.LoopbackConfig[] loopback_config_array = (Configuration.LoopbackConfig[])(object[])e.datas;
                                if (loopback_config_array == null || loopback_config_array.Length == 0 || e.ports == null || e.ports.Length == 0 || e.ports.Length != loopback_config_array.Length) break;
                                int index = 0;
                                foreach (PortBase pb in e.ports)
                                {
                                    Port port_port = GetPort(pb.cid, pb.bid, pb.pid);
                                    // A missing port or config ends the loop, but
                                    // ApplyLoopbackConfig still receives all listed ports.
                                    if (port_port == null) break;
                                    PerPortConfig port_ppc = config.GetPerPortConfig(port_port.cid, port_port.bid, port_port.pid);
                                    if (port_ppc == null) break;
                                    port_ppc.Loopback = loopback_config_array[index].Clone();
                                    // The raising form is passed as the first argument.
                                    SetConfigToAllForms(sender, port_ppc.Loopback);
                                    index++;
                                }

                                ApplyLoopbackConfig(e.ports);
                            }
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region OSC Clock
                // OSC clock events keep storing apart from applying: APPLY_ALL stores, APPLY
                // sends, and load default does both.
                case "OSCClockConfigForm":
                    switch (e.type)
                    {
                        case (int)OSCClockConfigForm.ConfigDlgEvent.LOAD_DEFAULT_CONFIG:
                            if (e.ports == null || e.ports.Length == 0) break;
                            string caption = LanguageManage.L("Message");
                            if (MessageBox.Show(LanguageManage.L("Do you want to load default configuration?"), caption, MessageBoxButtons.YesNo) != DialogResult.Yes) break;
                            foreach (PortBase pb in e.ports)
                            {
                                Port port_port = GetPort(pb.cid, pb.bid, pb.pid);
                                if (port_port == null) continue;
                                PerPortConfig port_ppc = config.GetPerPortConfig(port_port.cid, port_port.bid, port_port.pid);
                                if (port_ppc == null) continue;
                                port_ppc.Osc.SetToDefault();
                                port_ppc.Osc.dirty = false;
                                SetConfigToAllForms(null, port_ppc.Osc);
                            }
                            ApplyOscClockConfig(e.ports);
                            break;
                        case (int)OSCClockConfigForm.ConfigDlgEvent.APPLY_ALL:
                            Configuration.OSCClockConfig[] osc_clock_config_array = (Configuration.OSCClockConfig[])(object[])e.datas;
                            if (osc_clock_config_array == null || osc_clock_config_array.Length == 0 || e.ports == null || e.ports.Length == 0 || e.ports.Length != osc_clock_config_array.Length) break;
                            int index = 0;
                            foreach (PortBase pb in e.ports)
                            {
                                Port port_port = GetPort(pb.cid, pb.bid, pb.pid);
                                // A missing port or config ends the loop, so later ports keep
                                // their old settings.
                                if (port_port == null) break;
                                PerPortConfig port_ppc = config.GetPerPortConfig(port_port.cid, port_port.bid, port_port.pid);
                                if (port_ppc == null) break;
                                // This only stores the configs. The port receives them on the
                                // separate APPLY event, which calls ApplyOscClockConfig.
                                port_ppc.Osc = osc_clock_config_array[index].Clone();
                                index++;
                            }
                            break;
                        case (int)OSCClockConfigForm.ConfigDlgEvent.APPLY:
                            if (e.ports == null || e.ports.Length == 0) break;
                            ApplyOscClockConfig(e.ports);
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region GroupID
                // For group IDs, load default resets each listed port, and APPLY stores one port's
                // group config.
                case "GroupIDSetupForm":
                    switch (e.type)
                    {
                        case (int)GroupIDSetupForm.ConfigDlgEvent.LOAD_DEFAULT_CONFIG:
                            if (e.ports == null || e.ports.Length == 0) break;
                            string caption_ldc = LanguageManage.L("Message");
                            if (MessageBox.Show(LanguageManage.L("Do you want to load default configuration?"), caption_ldc, MessageBoxButtons.YesNo) != DialogResult.Yes) break;
                            foreach (PortBase pb in e.ports)
                            {
                                Port group_port = GetPort(pb.cid, pb.bid, pb.pid);
                                if (group_port == null) continue;
                                PerPortConfig port_ppc = config.GetPerPortConfig(group_port.cid, group_port.bid, group_port.pid);
                                if (port_ppc == null) continue;
                                port_ppc.Group.SetToDefault();
                                port_ppc.Group.dirty = false;
                                SetConfigToAllForms(null, port_ppc.Group);
                            }
                            // Group defaults are stored and passed to the forms; no apply call
                            // follows.
                            break;
                        case (int)GroupIDSetupForm.ConfigDlgEvent.APPLY:
                            // title holds the resolved port here.
                            Port title = GetPort(e.cid, e.bid, e.pid);
                            if (title == null) break;
                            PerPortConfig ppc = config.GetPerPortConfig(title.cid, title.bid, title.pid);
                            if (ppc == null) break;
                            // The direct cast throws InvalidCastException for another payload
                            // type.
                            Configuration.GroupIDConfig config_set123 = (Configuration.GroupIDConfig)e.data;
                            ppc.Group = config_set123.Clone();
                            // The dirty flag is cleared on the stored clone, not on the object the
                            // form sent.
                            ppc.Group.dirty = false;
                            // The group setup form is passed first.
                            SetConfigToAllForms(groupid_setup_form_, ppc.Group);
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region Clock Test
                // Clock test form events start, stop and clear tests and save or load reports;
                // only START changes stored config.
                case "ClockTestForm":
                    switch (e.type)
                    {
                        // STOP and CLEAR pass e.ports on without checking it first.
                        case (int)ClockTestForm.ConfigDlgEvent.STOP:
                            StopClockTest(e.ports);
                            break;
                        // Report save and load act on the single port in the event coordinates.
                        case (int)ClockTestForm.ConfigDlgEvent.SAVE_REPORT_BUTTON_CLICK:
                            SaveClockTestReport(e.cid, e.bid, e.pid);
                            break;
                        case (int)ClockTestForm.ConfigDlgEvent.LOAD_REPORT_BUTTON_CLICK:
                            LoadClockTestReport(e.cid, e.bid, e.pid);
                            break;
                        case (int)ClockTestForm.ConfigDlgEvent.CLEAR:
                            ClearClockTest(e.ports);
                            break;
                        case (int)ClockTestForm.ConfigDlgEvent.START:
                            // The double cast follows the same runtime-type rule as the other
                            // multi-port payloads.
                            Configuration.DutClockTestConfig[] test_config_array = (Configuration.DutClockTestConfig[])(object[])e.datas;
                            if (test_config_array == null || test_config_array.Length == 0 || e.ports == null || e.ports.Length == 0 || e.ports.Length != test_config_array.Length) break;
                            // An existing clock test task must be cleared first. If ClearClockTest
                            // returns false, the start is cancelled before any stored config is
                            // touched.
                            if (clock_test_task != null && !ClearClockTest(e.ports)) break;

                            // index pairs each config with its port; a missing port or config ends
                            // the loop.
                            int index = 0;
                            foreach (PortBase pb in e.ports)
                            {
                                Port port = GetPort(pb.cid, pb.bid, pb.pid);
                                if (port == null) break;
                                PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                if (ppc == null) break;
                                // The clone is stored first, and the conversion below reads that
                                // stored copy through ppc.DutClockTest.
                                ppc.DutClockTest = test_config_array[index].Clone();
                                index++;
                                // For each port, the clock test config is turned into a media type
                                // config through ref into ppc.MediaType. The result is pushed to
                                // the forms before the test starts.
                                PortProperty property = nu_device_.GetProperty(pb.cid, pb.bid, pb.pid);

                                //special for bit error test !!
                                ppc.DutClockTest.CovertToMediaTypeConfig(property.ClockTest, ref ppc.MediaType, property.Media);
                                // The forms get the converted media config; this loop calls no
                                // Apply method.
                                SetConfigToAllForms(null, ppc.MediaType);
                            }
                            // StartClockTest receives every listed port, even when the loop
                            // stopped early.
                            StartClockTest(e.ports);
                            break;
                        default:
                            break;
                    }
                    break;
                // Clock test task events only update the clock test dialog or show a message; they
                // change no stored config.
                case "ClockTestTaskPool":
                    switch (e.type)
                    {
                        case (int)Task.ClockTestTask.ACTION.START:
                            // Task events are dropped while the clock test dialog is closed; the
                            // task itself is not touched here.
                            if (clock_test_dlg == null || clock_test_dlg.IsDisposed)
                            {
                                break;
                            }

                            clock_test_dlg.SetTestState(e.cid, e.bid, e.pid, ClockTestForm.TestState.RUNNING);
                            break;
                        case (int)Task.ClockTestTask.ACTION.STOP:
                            if (clock_test_dlg == null || clock_test_dlg.IsDisposed)
                            {
                                break;
                            }

                            clock_test_dlg.SetTestState(e.cid, e.bid, e.pid, ClockTestForm.TestState.IDLE);
                            break;
                        case (int)Task.ClockTestTask.ACTION.REPORT:
                            {
                                // The report is cast before the dialog check, so a payload of
                                // another type throws even while the dialog is closed.
                                ClockTestTask.Report report = (ClockTestTask.Report)e.data;

                                if (clock_test_dlg == null || clock_test_dlg.IsDisposed)
                                {
                                    break;
                                }

                                clock_test_dlg.SetReport(e.cid, e.bid, e.pid, report);
                            }
                            break;
                        // A failed media change is shown as a message box that names the port.
                        case (int)Task.ClockTestTask.ACTION.MEDIA_CHANGED_FAIL:
                            {
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null) break;
                                // The port name fills {0}. The translated sentence is appended to
                                // the format string itself, so a brace in the translation would be
                                // read as a format item.
                                string content = string.Format("{0} " + LanguageManage.L("Change media type fail when running Clock Measurement. This Measurement will stop."), LanguageManage.L(port.PortName));
                                string caption = LanguageManage.L("Message");
                                MessageBox.Show(content, caption, MessageBoxButtons.OK);
                            }
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region Ping IPv4
                // Ping forms pass one config per port in e.datas, paired by position with e.ports.
                case "PingIPv4Form":
                    switch (e.type)
                    {
                        // SET_ARP stores the ping config and sends the port's current ARP config
                        // to the device as an auto ARP setting. The same ARP config then goes to
                        // the forms.
                        case (int)PingIPv4Form.ConfigDlgEvent.SET_ARP:
                            Configuration.PingIPv4Config[] ping_config_array4 = (Configuration.PingIPv4Config[])(object[])e.datas;
                            if (ping_config_array4 == null || ping_config_array4.Length == 0 || e.ports == null || e.ports.Length == 0 || e.ports.Length != ping_config_array4.Length) break;
                            int index = 0;
                            foreach (PortBase pb in e.ports)
                            {
                                Port port = GetPort(pb.cid, pb.bid, pb.pid);
                                if (port == null) break;
                                PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                if (ppc == null) break;
                                // The ping config is stored, but what goes to the device is the
                                // port's current ARP config converted by ToNSConfig.
                                ppc.PingIpv4 = ping_config_array4[index].Clone();
                                BrineTia.RMModule_STARTAUTOARPREPLY_NEW_T arp_setting = ppc.ARP.ToNSConfig();
                                // SetAutoARP runs for this one port, inside the loop.
                                nu_device_.SetAutoARP(pb.cid, pb.bid, pb.pid, arp_setting);
                                // ping_ipv4_form_ is passed first when the ARP config goes to the
                                // forms.
                                SetConfigToAllForms(ping_ipv4_form_, ppc.ARP);
                                index++;
                            }
                            break;
                        // START stores all ping configs first and then starts ping for every
                        // listed port in one call.
                        case (int)PingIPv4Form.ConfigDlgEvent.START:
                            Configuration.PingIPv4Config[] ping_config_array5 = (Configuration.PingIPv4Config[])(object[])e.datas;
                            if (ping_config_array5 == null || ping_config_array5.Length == 0 || e.ports == null || e.ports.Length == 0 || e.ports.Length != ping_config_array5.Length) break;
                            int index2 = 0;
                            foreach (PortBase pb in e.ports)
                            {
                                Port port = GetPort(pb.cid, pb.bid, pb.pid);
                                if (port == null) break;
                                PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                if (ppc == null) break;
                                ppc.PingIpv4 = ping_config_array5[index2].Clone();
                                index2++;
                            }
                            // Start runs for all listed ports once their configs are stored.
                            StartPingIPv4(e.ports);
                            break;
                        case (int)PingIPv4Form.ConfigDlgEvent.CLEAR:
                            if (e.ports == null || e.ports.Length == 0) break;
                            ClearPingv4(e.ports);
                            break;
                        default:
                            break;
                    }
                    break;
                // Ping task reports go to the ping form under the port coordinates of the event.
                case "PingIPv4TaskPool":
                    switch (e.type)
                    {
                        case (int)Task.PingIPv4Task.ACTION.REPORT:
                            if (ping_ipv4_form_ == null) break;
                            // as gives null for any other payload type, and the report is then
                            // dropped.
                            Task.PingIPv4Task.Report report = (Task.PingIPv4Task.Report)(e.data as Task.PingIPv4Task.Report);
                            if (report == null) break;
                            ping_ipv4_form_.SetReport(e.cid, e.bid, e.pid, report);
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region Ping IPv6
                // IPv6 ping follows the IPv4 handling, using ping_ipv6_form_ and the PingIpv6
                // config.
                case "PingIPv6Form":
                    switch (e.type)
                    {
                        case (int)PingIPv6Form.ConfigDlgEvent.SET_ARP:
                            Configuration.PingIPv6Config[] ping_config_array6 = (Configuration.PingIPv6Config[])(object[])e.datas;
                            if (ping_config_array6 == null || ping_config_array6.Length == 0 || e.ports == null || e.ports.Length == 0 || e.ports.Length != ping_config_array6.Length) break;
                            int index = 0;
                            foreach (PortBase pb in e.ports)
                            {
                                Port port = GetPort(pb.cid, pb.bid, pb.pid);
                                if (port == null) break;
                                PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                if (ppc == null) break;
                                ppc.PingIpv6 = ping_config_array6[index].Clone();
                                BrineTia.RMModule_STARTAUTOARPREPLY_NEW_T arp_setting = ppc.ARP.ToNSConfig();
                                nu_device_.SetAutoARP(pb.cid, pb.bid, pb.pid, arp_setting);
                                SetConfigToAllForms(ping_ipv6_form_, ppc.ARP);
                                index++;
                            }
                            break;
                        case (int)PingIPv6Form.ConfigDlgEvent.START:
                            Configuration.PingIPv6Config[] ping_config_array7 = (Configuration.PingIPv6Config[])(object[])e.datas;
                            if (ping_config_array7 == null || ping_config_array7.Length == 0 || e.ports == null || e.ports.Length == 0 || e.ports.Length != ping_config_array7.Length) break;
                            int index2 = 0;
                            foreach (PortBase pb in e.ports)
                            {
                                Port port = GetPort(pb.cid, pb.bid, pb.pid);
                                if (port == null) break;
                                PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                if (ppc == null) break;
                                ppc.PingIpv6 = ping_config_array7[index2].Clone();
                                index2++;
                            }
                            StartPingIPv6(e.ports);
                            break;
                        case (int)PingIPv6Form.ConfigDlgEvent.CLEAR:
                            if (e.ports == null || e.ports.Length == 0) break;
                            ClearPingv6(e.ports);
                            break;
                        default:
                            break;
                    }
                    break;
                case "PingIPv6TaskPool":
                    switch (e.type)
                    {
                        case (int)Task.PingIPv6Task.ACTION.REPORT:
                            if (ping_ipv6_form_ == null) break;
                            Task.PingIPv6Task.Report report = (Task.PingIPv6Task.Report)(e.data as Task.PingIPv6Task.Report);
                            if (report == null) break;
                            ping_ipv6_form_.SetReport(e.cid, e.bid, e.pid, report);
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region DHCPv4 Server
                // For the DHCPv4 server, START stores per-port clones and then starts all listed
                // ports; STOP and REVOKE pass e.ports on directly.
                case "Dhcpv4ServerForm":
                    switch (e.type)
                    {
                        case (int)Dhcpv4ServerForm.ConfigDlgEvent.START:
                            // The double cast follows the same runtime-type rule as the other
                            // multi-port payloads.
                            Configuration.Dhcpv4ServerConfig[] new_server4_config_array = (Configuration.Dhcpv4ServerConfig[])(object[])e.datas;
                            if (new_server4_config_array == null || new_server4_config_array.Length == 0 || e.ports == null || e.ports.Length == 0 || e.ports.Length != new_server4_config_array.Length) break;
                            int index = 0;
                            foreach (PortBase pb in e.ports)
                            {
                                Port port = GetPort(pb.cid, pb.bid, pb.pid);
                                if (port == null) break;
                                PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                if (ppc == null) break;
                                ppc.Dhcpv4Server = new_server4_config_array[index].Clone();
                                index++;
                            }
                            StartDhcpv4Server(e.ports);
                            break;
                        case (int)Dhcpv4ServerForm.ConfigDlgEvent.STOP:
                            if (e.ports == null || e.ports.Length == 0) break;
                            StopDhcpv4Server(e.ports);
                            break;
                        case (int)Dhcpv4ServerForm.ConfigDlgEvent.REVOKE:
                            if (e.ports == null || e.ports.Length == 0) break;
                            RevokeDhcpv4Client(e.ports);
                            break;
                        default:
                            break;
                    }
                    break;
                // Server task reports go to the server form once it exists; as turns a payload of
                // another type into null, which is dropped.
                case "Dhcpv4ServerTaskPool":
                    switch (e.type)
                    {
                        case (int)Task.Dhcpv4ServerTask.ACTION.REPORT:
                            if (dhcpv4_server_form_ == null) break;
                            Task.Dhcpv4ServerTask.Report report = e.data as Task.Dhcpv4ServerTask.Report;
                            if (report == null) break;
                            dhcpv4_server_form_.SetReport(e.cid, e.bid, e.pid, report);
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region DHCPv6 Server
                // The DHCPv6 server follows the same store-then-start pattern as DHCPv4.
                case "Dhcpv6ServerForm":
                    switch (e.type)
                    {
                        case (int)Dhcpv6ServerForm.ConfigDlgEvent.START:
                            Configuration.Dhcpv6ServerConfig[] new_server6_config_array = (Configuration.Dhcpv6ServerConfig[])(object[])e.datas;
                            if (new_server6_config_array == null || new_server6_config_array.Length == 0 || e.ports == null || e.ports.Length == 0 || e.ports.Length != new_server6_config_array.Length) break;
                            int index = 0;
                            foreach (PortBase pb in e.ports)
                            {
                                Port port = GetPort(pb.cid, pb.bid, pb.pid);
                                if (port == null) break;
                                PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                if (ppc == null) break;
                                ppc.Dhcpv6Server = new_server6_config_array[index].Clone();
                                index++;
                            }
                            StartDhcpv6Server(e.ports);
                            break;
                        case (int)Dhcpv6ServerForm.ConfigDlgEvent.STOP:
                            if (e.ports == null || e.ports.Length == 0) break;
                            StopDhcpv6Server(e.ports);
                            break;
                        case (int)Dhcpv6ServerForm.ConfigDlgEvent.REVOKE:
                            if (e.ports == null || e.ports.Length == 0) break;
                            RevokeDhcpv6Client(e.ports);
                            break;
                        default:
                            break;
                    }
                    break;
                case "Dhcpv6ServerTaskPool":
                    switch (e.type)
                    {
                        case (int)Task.Dhcpv6ServerTask.ACTION.REPORT:
                            if (dhcpv6_server_form_ == null) break;
                            Task.Dhcpv6ServerTask.Report report = e.data as Task.Dhcpv6ServerTask.Report;
                            if (report == null) break;
                            dhcpv6_server_form_.SetReport(e.cid, e.bid, e.pid, report);
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region DHCPv4 Client
                // The DHCPv4 client follows the same store-then-start pattern as the server.
                case "Dhcpv4ClientForm":
                    switch (e.type)
                    {
                        case (int)Dhcpv4ClientForm.ConfigDlgEvent.START:
                            Configuration.Dhcpv4ClientConfig[] new_client4_config_array = (Configuration.Dhcpv4ClientConfig[])(object[])e.datas;
                            if (new_client4_config_array == null || new_client4_config_array.Length == 0 || e.ports == null || e.ports.Length == 0 || e.ports.Length != new_client4_config_array.Length) break;
                            int index = 0;
                            foreach (PortBase pb in e.ports)
                            {
                                Port port = GetPort(pb.cid, pb.bid, pb.pid);
                                if (port == null) break;
                                PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                if (ppc == null) break;
                                ppc.Dhcpv4Client = new_client4_config_array[index].Clone();
                                index++;
                            }
                            StartDhcpv4Client(e.ports);
                            break;
                        case (int)Dhcpv4ClientForm.ConfigDlgEvent.STOP:
                            if (e.ports == null || e.ports.Length == 0) break;
                            // STOP on the client form maps to ReleaseDhcpv4Client.
                            ReleaseDhcpv4Client(e.ports);
                            break;
                        default:
                            break;
                    }
                    break;
                case "Dhcpv4ClientTaskPool":
                    switch (e.type)
                    {
                        case (int)Task.Dhcpv4ClientTask.ACTION.REPORT:
                            if (dhcpv4_client_form_ == null) break;
                            Task.Dhcpv4ClientTask.Report report = e.data as Task.Dhcpv4ClientTask.Report;
                            if (report == null) break;
                            dhcpv4_client_form_.SetReport(e.cid, e.bid, e.pid, report);
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region DHCPv6 Client
                // The DHCPv6 client follows the same pattern, with STOP mapped to
                // ReleaseDhcpv6Client.
                case "Dhcpv6ClientForm":
                    switch (e.type)
                    {
                        case (int)Dhcpv6ClientForm.ConfigDlgEvent.START:
                            Configuration.Dhcpv6ClientConfig[] new_client6_config_array = (Configuration.Dhcpv6ClientConfig[])(object[])e.datas;
                            if (new_client6_config_array == null || new_client6_config_array.Length == 0 || e.ports == null || e.ports.Length == 0 || e.ports.Length != new_client6_config_array.Length) break;
                            int index = 0;
                            foreach (PortBase pb in e.ports)
                            {
                                Port port = GetPort(pb.cid, pb.bid, pb.pid);
                                if (port == null) break;
                                PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                if (ppc == null) break;
                                ppc.Dhcpv6Client = new_client6_config_array[index].Clone();
                                index++;
                            }
                            StartDhcpv6Client(e.ports);
                            break;
                        case (int)Dhcpv6ClientForm.ConfigDlgEvent.STOP:
                            if (e.ports == null || e.ports.Length == 0) break;
                            ReleaseDhcpv6Client(e.ports);
                            break;
                        default:
                            break;
                    }
                    break;
                case "Dhcpv6ClientTaskPool":
                    switch (e.type)
                    {
                        case (int)Task.Dhcpv6ClientTask.ACTION.REPORT:
                            if (dhcpv6_client_form_ == null) break;
                            Task.Dhcpv6ClientTask.Report report = e.data as Task.Dhcpv6ClientTask.Report;
                            if (report == null) break;
                            dhcpv6_client_form_.SetReport(e.cid, e.bid, e.pid, report);
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region DUT MAC
                // The BS DUT MAC form starts DUT MAC lookups for many ports and asks for source
                // lists. Its REPORT writes the found MACs into the BS stream form.
                case "BSGetDutMacForm":
                    switch (e.type)
                    {
                        case (int)BSGetDutMacForm.ConfigDlgEvent.APPLY:
                            // as yields null for any other array type, and the check below then
                            // drops the event.
                            Configuration.GetDutMacConfig[] dut_mac_config_array = e.datas as Configuration.GetDutMacConfig[];
                            // The global DUT MAC settings are read from the form before any
                            // validation, so get_dut_mac_form_ must be set when this event
                            // arrives.
                            Configuration.GetDutMacConfig_Global global_dut_mac_config = get_dut_mac_form_.GetGlobalConfig();
                            // All four conditions must hold: ports are given, configs are given,
                            // the form returned a global config, and the two counts are equal.
                            if (e.ports == null || e.ports.Length == 0 || dut_mac_config_array == null || dut_mac_config_array.Length == 0 || global_dut_mac_config == null || e.ports.Length != dut_mac_config_array.Length) break;
                            // The global config is stored once, before the per-port loop and
                            // before the task starts.
                            config.global_config.get_dut_mac_config = global_dut_mac_config.Clone();
                            // Per-port configs are matched by their own cid, bid and pid, not by
                            // position in e.ports. Entries whose port GetPort does not return are
                            // skipped.
                            foreach (Configuration.GetDutMacConfig temp_config in dut_mac_config_array)
                            {
                                // continue skips an entry whose port is missing, and the remaining
                                // entries are still stored.
                                Port port = GetPort(temp_config.cid, temp_config.bid, temp_config.pid);
                                if (port == null) continue;
                                PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                if (ppc == null) continue;
                                ppc.GetDutMac = temp_config.Clone();
                            }
                            // The traffic flow apply paths pass the same true; the per-port apply
                            // passes false.
                            StartGetDutMac(e.ports, true);

                            break;
                        // SET_SA fills the DUT MAC form with each port's SA list, taken from the
                        // BS stream form.
                        case (int)BSGetDutMacForm.ConfigDlgEvent.SET_SA:
                            if (e.ports == null || e.ports.Length == 0) break;
                            for (int index = 0; index < e.ports.Length; index++)
                            {
                                PortBase pb = e.ports[index];
                                Port port = GetPort(pb.cid, pb.bid, pb.pid);
                                // The loop stops at the first port that does not resolve.
                                if (port == null) break;
                                // SA lists are read from the BS stream form for each port.
                                List<byte[]> sa_list = bs_tx_stream_config_form_.GetSAList(pb.cid, pb.bid, pb.pid);
                                get_dut_mac_form_.SetSAList(pb.cid, pb.bid, pb.pid, sa_list);
                            }
                            break;
                        case (int)BSGetDutMacForm.ConfigDlgEvent.SET_SIPv4:
                            if (e.ports == null || e.ports.Length == 0) break;
                            for (int index = 0; index < e.ports.Length; index++)
                            {
                                PortBase pb = e.ports[index];
                                Port port = GetPort(pb.cid, pb.bid, pb.pid);
                                if (port == null) break;
                                List<byte[]> sip_v4list = bs_tx_stream_config_form_.GetSIPv4List(pb.cid, pb.bid, pb.pid);
                                get_dut_mac_form_.SetSIPv4List(pb.cid, pb.bid, pb.pid, sip_v4list);
                            }
                            break;
                        case (int)BSGetDutMacForm.ConfigDlgEvent.REPORT:
                            {
                                // REPORT needs a DUT MAC task, a port list and an open BS stream
                                // form; if any is missing, the event is dropped.
                                if (get_dut_mac_task == null) break;
                                if (e.ports == null || e.ports.Length == 0) break;
                                if (bs_tx_stream_config_form_ == null || bs_tx_stream_config_form_.IsDisposed) break;
                                // e.datas holds one report array per port, in e.ports order. A
                                // wrong type or a count mismatch drops the whole event.
                                Task.GetDutMacTask.Report[][] task_dut_mac_report = e.datas as Task.GetDutMacTask.Report[][];
                                if (task_dut_mac_report == null || e.ports.Length != task_dut_mac_report.Length) break;
                                for (int index = 0; index < e.ports.Length; index++)
                                {
                                    PortBase pb = e.ports[index];
                                    Port port = GetPort(pb.cid, pb.bid, pb.pid);
                                    // A missing port skips only its own reports; later ports are
                                    // still written.
                                    if (port == null) continue;
                                    var report_set = task_dut_mac_report[index];
                                    List<byte[]> dut_mac_list = new List<byte[]>();
                                    List<int> index_list = new List<int>();

                                    // Each port's reports are split into two parallel lists,
                                    // position for position. Example: reports (index 0, MAC A) and
                                    // (index 3, MAC B) give indexes [0, 3] and MACs [A, B], which
                                    // are handed together to SetDAList for that port.
                                    for (int report_index = 0; report_index < report_set.Length; report_index++)
                                    {
                                        Task.GetDutMacTask.Report report = report_set[report_index];
                                        index_list.Add(report.index);
                                        dut_mac_list.Add(report.dut_mac);
                                    }
                                    bs_tx_stream_config_form_.SetDAList(pb.cid, pb.bid, pb.pid, index_list, dut_mac_list);
                                }
                            }
                            break;
                        default:
                            break;
                    }
                    break;
                // The per-port DUT MAC dialog works on the single port named by the event
                // coordinates.
                case "PerPortGetDutMacForm":
                    switch (e.type)
                    {
                        case (int)PerPortGetDutMacForm.ConfigDlgEvent.APPLY:
                            Port apply_port = GetPort(e.cid, e.bid, e.pid);
                            if (apply_port == null) break;
                            PerPortConfig ppc = config.GetPerPortConfig(apply_port.cid, apply_port.bid, apply_port.pid);
                            if (ppc == null) break;
                            Configuration.GetDutMacConfig config_apply = e.data as Configuration.GetDutMacConfig;
                            // A config without DUT IPs is ignored; nothing is stored or started.
                            if (config_apply == null || config_apply.dut_ips.Count == 0) break;
                            // The clone is stored before the task starts for this one port.
                            ppc.GetDutMac = config_apply.Clone();
                            StartGetDutMac(apply_port, false);
                            break;
                        // SA and SIPv4 requests copy the lists from the port's stream form into
                        // its DUT MAC dialog.
                        case (int)PerPortGetDutMacForm.ConfigDlgEvent.SET_SA:
                            Port set_port = GetPort(e.cid, e.bid, e.pid);
                            if (set_port == null) break;
                            List<byte[]> sa_list = set_port.tx_stream_config_form_.GetSAList();
                            set_port.get_dut_mac_dlg_.SetSAList(sa_list);
                            break;
                        case (int)PerPortGetDutMacForm.ConfigDlgEvent.SET_SIPv4:
                            Port set_sip4_port = GetPort(e.cid, e.bid, e.pid);
                            if (set_sip4_port == null) break;
                            List<byte[]> sip_v4list = set_sip4_port.tx_stream_config_form_.GetSIPv4List();
                            set_sip4_port.get_dut_mac_dlg_.SetSIPv4List(sip_v4list);
                            break;
                        case (int)PerPortGetDutMacForm.ConfigDlgEvent.REPORT:
                            // Reports that arrive while there is no DUT MAC task are ignored.
                            if (get_dut_mac_task == null) break;
                            Port apply_report_port = GetPort(e.cid, e.bid, e.pid);
                            if (apply_report_port == null) break;
                            // A payload that is not a report array is turned into null by as and
                            // dropped.
                            Task.GetDutMacTask.Report[] task_dut_mac_report = e.data as Task.GetDutMacTask.Report[];
                            if (task_dut_mac_report == null) break;
                            // Results are written only into an open per-port stream form.
                            if (apply_report_port.tx_stream_config_form_ == null || apply_report_port.tx_stream_config_form_.IsDisposed) break;
                            List<byte[]> dut_mac_list = new List<byte[]>();
                            List<int> index_list = new List<int>();

                            // Indexes and MACs are collected into two parallel lists, as in the BS
                            // REPORT branch.
                            for (int index = 0; index < task_dut_mac_report.Length; index++)
                            {
                                Task.GetDutMacTask.Report report = task_dut_mac_report[index];
                                index_list.Add(report.index);
                                dut_mac_list.Add(report.dut_mac);
                            }
                            apply_report_port.tx_stream_config_form_.SetDAList(index_list, dut_mac_list);
                            break;
                        default:
                            break;
                    }
                    break;
                // Task pool events drive the progress bar and pass each DUT MAC report to the open
                // views.
                case "GetDutMacTaskPool":
                    switch (e.type)
                    {
                        case (int)Task.GetDutMacTask.ACTION.START:
                            // START disables every dialog and only FINISHED re-enables them. Both
                            // come from the task pool, so the dialogs stay disabled until FINISHED
                            // arrives.
                            EnableAllDialog(false);
                            // START shows generic text; BEGIN and ON_GOING replace it with text
                            // that names the port.
                            ShowProgressBar(LanguageManage.L("Get DUT MAC") + " ...", CommonUse.Forms.ProgressBar.ShowMode.SpinTextSpinState, false);
                            break;
                        case (int)Task.GetDutMacTask.ACTION.BEGIN:
                            {
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null) break;
                                // BEGIN shows the port name with spinning text.
                                ShowProgressBar(LanguageManage.L(port.PortName) + " " + LanguageManage.L("Get DUT MAC Progress"), CommonUse.Forms.ProgressBar.ShowMode.SpinTextSpinState, false);
                                break;
                            }
                        case (int)Task.GetDutMacTask.ACTION.ON_GOING:
                            {
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null) break;
                                // The text stays empty when the task sends no percentage.
                                string persen = string.Empty;
                                if (e.data != null)
                                {
                                    persen = e.data.ToString();
                                }
                                // ON_GOING switches the bar to JustProgressBar, with the
                                // percentage text appended.
                                ShowProgressBar(LanguageManage.L(port.PortName) + " " + LanguageManage.L("Get DUT MAC Progress") + " " + persen, CommonUse.Forms.ProgressBar.ShowMode.JustProgressBar, false);
                            }
                            break;
                        case (int)Task.GetDutMacTask.ACTION.REPORT:
                            {
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null) break;
                                // as drops a payload of another type.
                                Task.GetDutMacTask.Report report = e.data as Task.GetDutMacTask.Report;
                                if (report == null) break;
                                // A report reaches every open view: the multi-port form, the
                                // port's own dialog and the traffic config dialog.
                                if (get_dut_mac_form_ != null)
                                    if (!get_dut_mac_form_.IsDisposed)
                                        get_dut_mac_form_.SetReport(e.cid, e.bid, e.pid, report);
                                if (port.get_dut_mac_dlg_ != null && !port.get_dut_mac_dlg_.IsDisposed)
                                    port.get_dut_mac_dlg_.SetReport(report);
                                if (traffic_config_dlg != null && !traffic_config_dlg.IsDisposed)
                                {
                                    traffic_config_dlg.SetReport(e.cid, e.bid, e.pid, report);
                                }
                            }
                            break;
                        // FINISHED also hides the progress bar.
                        case (int)Task.GetDutMacTask.ACTION.FINISHED:
                            EnableAllDialog(true);
                            HideProgressBar();
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region Capture Per Port
                case "PerPortCaptureBufferForm":
                    {
                        // Every per-port capture event needs the port to resolve; otherwise the
                        // event is ignored.
                        Port port = GetPort(e.cid, e.bid, e.pid);
                        if (port == null) break;
                        switch (e.type)
                        {
                            // Saving writes every captured packet of this port to the path given
                            // in e.data, through the capture task.
                            case (int)PerPortCaptureBufferForm.ConfigDlgEvent.SAVE_CAPTURE_BUFFER:
                                {
                                    string path = e.data.ToString();
                                    // Nothing is saved while there is no capture task.
                                    if (capture_task == null) break;
                                    capture_task.SaveAllPacketsToPcapFile(e.cid, e.bid, e.pid, path);
                                    break;
                                }
                            // Clearing empties the task's report for the port and then refreshes
                            // the summary shown for it.
                            case (int)PerPortCaptureBufferForm.ConfigDlgEvent.CLEAR_CAPTURE:
                                if (capture_task == null) break;
                                capture_task.ClearReport(e.cid, e.bid, e.pid);
                                TransferCapSummaryToForm(e.cid, e.bid, e.pid);
                                break;
                            // Start and stop act on the resolved port by its coordinates.
                            case (int)PerPortCaptureBufferForm.ConfigDlgEvent.START_CAPTURE:
                                StartCapture(e.cid, e.bid, e.pid);
                                break;
                            case (int)PerPortCaptureBufferForm.ConfigDlgEvent.STOP_CAPTURE:
                                StopCapture(e.cid, e.bid, e.pid);
                                break;
                            case (int)PerPortCaptureBufferForm.ConfigDlgEvent.SHOW_CAPTURE_CONFIG:
                                ShowDialog_CaptureConfig(e.cid, e.bid, e.pid);
                                break;
                            case (int)PerPortCaptureBufferForm.ConfigDlgEvent.SHOW_CAPTURE_DETAIL_SUMMARY:
                                if (capture_task == null) break;
                                // e.data carries the packet index. A null or empty packet leaves
                                // the detail view unchanged.
                                int index = Convert.ToInt32(e.data);
                                byte[] packet = capture_task.GetCapBuffer(e.cid, e.bid, e.pid, index);
                                if (packet == null || packet.Length == 0) break;
                                // The packet goes to the port's capture buffer form.
                                port.cap_buffer_form_.SetCaptureBuffer(packet);
                                break;
                            default:
                                break;
                        }

                    }
                    break;
                #endregion
                #region Capture Summary
                // The capture summary form mixes single-port events, which check GetPort, with
                // multi-port events that act on e.ports.
                case "CaptureBufferForm":
                    {
                        switch (e.type)
                        {
                            case (int)CaptureBufferForm.ConfigDlgEvent.SAVE_CAPTURE_BUFFER:
                                {
                                    // The port check runs before the path is read from e.data.
                                    if (GetPort(e.cid, e.bid, e.pid) == null) break;
                                    string path = e.data.ToString();
                                    if (capture_task == null) break;
                                    capture_task.SaveAllPacketsToPcapFile(e.cid, e.bid, e.pid, path);
                                    break;
                                }
                            case (int)CaptureBufferForm.ConfigDlgEvent.CLEAR_CAPTURE:
                                if (e.ports == null || e.ports.Length == 0) break;
                                ClearCapture(e.ports);
                                break;
                            case (int)CaptureBufferForm.ConfigDlgEvent.START_CAPTURE:
                                if (e.ports == null || e.ports.Length == 0) break;
                                StartCapture(e.ports);
                                break;
                            case (int)CaptureBufferForm.ConfigDlgEvent.STOP_CAPTURE:
                                if (e.ports == null || e.ports.Length == 0) break;
                                StopCapture(e.ports);
                                break;
                            case (int)CaptureBufferForm.ConfigDlgEvent.SHOW_CAPTURE_CONFIG:
                                {
                                    if (GetPort(e.cid, e.bid, e.pid) == null) break;
                                    ShowDialog_CaptureConfig(e.cid, e.bid, e.pid);
                                    break;
                                }
                            // UPDATE needs both a resolved port and a capture task before the
                            // summary is sent.
                            case (int)CaptureBufferForm.ConfigDlgEvent.UPDATE:
                                if (GetPort(e.cid, e.bid, e.pid) == null || capture_task == null) break;
                                TransferCapSummaryToForm(e.cid, e.bid, e.pid);
                                break;
                            case (int)CaptureBufferForm.ConfigDlgEvent.GET_CAPTURE_BUFFER:
                                if (GetPort(e.cid, e.bid, e.pid) == null || capture_task == null) break;
                                // Convert.ToInt32 returns 0 for a null payload, so a missing index
                                // asks for buffer 0.
                                int index2 = Convert.ToInt32(e.data);
                                TransferCapBufferToForm(e.cid, e.bid, e.pid, index2);
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                // Capture task events drive the progress bar and the capture state shown in the
                // forms.
                case "CaptureTaskPool":
                    switch (e.type)
                    {
                        case (int)Task.CaptureTask.ACTION.START:
                            {
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null) break;
                                // START passes true as the third argument, as the port release
                                // path does; the other capture updates pass false.
                                ShowProgressBar(LanguageManage.L(port.PortName) + " " + LanguageManage.L("Start Capture") + " ... ", CommonUse.Forms.ProgressBar.ShowMode.SpinTextSpinState, true);
                                // Forms switch to RUNNING after the progress text is shown; STOP
                                // sets IDLE in the same order.
                                SetCapStateToAllForms(e.cid, e.bid, e.pid, NuDevice.Port.CapState.RUNNING);
                                break;
                            }
                        case (int)Task.CaptureTask.ACTION.STOP:
                            {
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null) break;
                                ShowProgressBar(LanguageManage.L(port.PortName) + " " + LanguageManage.L("Stop Capture") + " ... ", CommonUse.Forms.ProgressBar.ShowMode.SpinTextSpinState, false);
                                SetCapStateToAllForms(e.cid, e.bid, e.pid, NuDevice.Port.CapState.IDLE);
                            }
                            break;
                        // BEGIN shows generic text and needs no port.
                        case (int)Task.CaptureTask.ACTION.BEGIN:
                            ShowProgressBar(LanguageManage.L("Gathering Data") + " ...", CommonUse.Forms.ProgressBar.ShowMode.SpinTextSpinState, false);
                            break;
                        case (int)Task.CaptureTask.ACTION.ON_GOING:
                            {
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null) break;
                                // The progress number here is always "0"; REPORT events carry the
                                // real value.
                                ShowProgressBar(LanguageManage.L(port.PortName) + " " + LanguageManage.L("Gathering Data Progress") + " " + "0", CommonUse.Forms.ProgressBar.ShowMode.SpinTextSpinState, false);
                                break;
                            }
                        case (int)Task.CaptureTask.ACTION.REPORT:
                            {
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null) break;
                                // e.data becomes the progress text through ToString.
                                ShowProgressBar(LanguageManage.L(port.PortName) + " " + LanguageManage.L("Gathering Data Progress") + " " + e.data.ToString(), CommonUse.Forms.ProgressBar.ShowMode.JustProgressBar, false);
                                break;
                            }
                        case (int)Task.CaptureTask.ACTION.FINISHED:
                            {
                                // The summary is pushed when the task finishes. The progress bar
                                // stays until STOP_SUCCESS hides it.
                                TransferCapSummaryToForm(e.cid, e.bid, e.pid);
                            }
                            break;
                        case (int)Task.CaptureTask.ACTION.STOP_SUCCESS:
                            HideProgressBar();
                            break;
                        case (int)Task.CaptureTask.ACTION.COUNT_CHANGED:
                            {
                                // The count is converted to uint, then cast to int in an unchecked
                                // context, which is the C# default. A count of 2147483648
                                // therefore reaches the form as -2147483648.
                                uint packet_count = Convert.ToUInt32(e.data);
                                TransferCapPacketCountToForm(e.cid, e.bid, e.pid, (int)packet_count);
                                break;
                            }
                        default:
                            break;
                    }
                    break;
                #endregion
                #region Main Counter
                // Specific counter windows are MainCounterForm objects held in
                // specific_counter_forms_, so they raise events under this name. They are
                // identified by their position in that list.
                case "MainCounterForm":
                    switch (e.type)
                    {
                        case (int)MainCounterForm.ConfigDlgEvent.EXPORT_REPORT:
                            {
                                // A null payload names no file, so nothing is added.
                                if (e.data == null) break;
                                string file = e.data.ToString();
                                // Every export event ends the same way: the form names the file in
                                // e.data, and the system and about info are added to it.
                                AddSysInfoToExcelFile(file);
                                AddAboutInfoToExcelFile(file);
                                break;
                            }
                        case (int)MainCounterForm.ConfigDlgEvent.CLEAR:
                            if (e.ports == null || e.ports.Length == 0) break;
                            ClearCounter(e.ports);
                            break;
                        // RESET resets the PHY of the listed ports.
                        case (int)MainCounterForm.ConfigDlgEvent.RESET:
                            if (e.ports == null || e.ports.Length == 0) break;
                            ResetPHY(e.ports);
                            break;
                        // Local start for the single port in the event, with true and false as the
                        // extra arguments; the per-port stream counter forms pass the same values.
                        case (int)MainCounterForm.ConfigDlgEvent.LOCAL_START:
                            LocalStartTx(e.cid, e.bid, e.pid, true, false);
                            break;
                        case (int)MainCounterForm.ConfigDlgEvent.LOCAL_STOP:
                            LocalStopTx(e.cid, e.bid, e.pid);
                            break;
                        case (int)MainCounterForm.ConfigDlgEvent.LOCAL_PAUSE:
                            LocalPauseTx(e.cid, e.bid, e.pid);
                            break;
                        case (int)MainCounterForm.ConfigDlgEvent.LOCAL_RESUME:
                            LocalResumeTx(e.cid, e.bid, e.pid);
                            break;
                        case (int)MainCounterForm.ConfigDlgEvent.START_ALL_CAPTURE:
                            if (e.ports == null || e.ports.Length == 0) break;
                            StartCapture(e.ports);
                            break;
                        case (int)MainCounterForm.ConfigDlgEvent.STOP_ALL_CAPTURE:
                            if (e.ports == null || e.ports.Length == 0) break;
                            StopCapture(e.ports);
                            break;
                        // Global start follows the tx_mode rule: Global starts through
                        // GlobalStartTx, Local through LocalStartTx, and any other mode does
                        // nothing.
                        case (int)MainCounterForm.ConfigDlgEvent.GLOBAL_START:
                            if (e.ports == null || e.ports.Length == 0) break;
                            if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.Global)
                            {
                                GlobalStartTx(e.ports);
                            }
                            else if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.Local)
                            {
                                LocalStartTx(e.ports);
                            }
                            break;
                        case (int)MainCounterForm.ConfigDlgEvent.GLOBAL_STOP:
                            if (e.ports == null || e.ports.Length == 0) break;
                            if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.Global)
                            {
                                GlobalStopTx(e.ports);
                            }
                            else if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.Local)
                            {
                                LocalStopTx(e.ports);
                            }
                            break;
                        // Pause and resume follow the same tx_mode rule as start and stop.
                        case (int)MainCounterForm.ConfigDlgEvent.GLOBAL_PAUSE:
                            if (e.ports == null || e.ports.Length == 0) break;
                            if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.Global)
                            {
                                GlobalPauseTx(e.ports);
                            }
                            else if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.Local)
                            {
                                LocalPauseTx(e.ports);
                            }
                            break;
                        case (int)MainCounterForm.ConfigDlgEvent.GLOBAL_RESUME:
                            if (e.ports == null || e.ports.Length == 0) break;
                            if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.Global)
                            {
                                GlobalResumeTx(e.ports);
                            }
                            else if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.Local)
                            {
                                LocalResumeTx(e.ports);
                            }
                            break;
                        // Learning starts for the listed ports; LearningTaskPool events later
                        // report its progress and its end.
                        case (int)MainCounterForm.ConfigDlgEvent.LEARNING:
                            if (e.ports == null || e.ports.Length == 0) break;
                            StartLearning(e.ports);
                            break;
                        case (int)MainCounterForm.ConfigDlgEvent.DELETE_SPECIFIC_COUNTER:
                            {
                                // The form to delete is the sender itself; a sender of another
                                // type is ignored.
                                MainCounterForm main_counter_form = sender as MainCounterForm;
                                if (main_counter_form == null) break;
                                // The index is read before Remove because the tree and the main
                                // counter form both take the position in specific_counter_forms_.
                                // Every entry after the removed one moves down by one.
                                int index1 = specific_counter_forms_.IndexOf(main_counter_form);
                                // A form not found in the list skips the removal, but the
                                // empty-list check below still runs.
                                if (index1 != -1)
                                {
                                    specific_counter_forms_.Remove(main_counter_form);
                                    if (main_tree_ != null && !main_tree_.IsDisposed)
                                    {
                                        main_tree_.DelSpecificCounter(index1);
                                    }

                                    if (main_counter_form_ != null && !main_counter_form_.IsDisposed)
                                    {
                                        main_counter_form_.DelSpecificCounter(index1);
                                    }
                                }

                                // When the last specific counter is gone, counters are stopped on
                                // every port whose lock status is My.
                                if (specific_counter_forms_.Count == 0)
                                {
                                    // These ports come from the device by lock status, not from
                                    // the event.
                                    PortBase[] my_pbs = nu_device_.GetLockstatusPorts(NuDevice.Port.PortLockStatus.My);
                                    StopCounter(my_pbs);
                                }
                            }
                            break;
                        case (int)MainCounterForm.ConfigDlgEvent.CREATE_SPECIFIC_COUNTER:
                            if (GetPort(e.cid, e.bid, e.pid) == null) break;
                            // CreateForm_SpecificCounter gets the event coordinates once the port
                            // check above has passed.
                            CreateForm_SpecificCounter(e.cid, e.bid, e.pid);
                            break;
                        case (int)MainCounterForm.ConfigDlgEvent.ADD_PORT_TO_SPECIFIC_COUNTER:
                            {
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null || e.data == null) break;
                                // Example: with two specific counter forms, indexes 0 and 1 pass
                                // the range check below, and 2 is rejected.
                                int index4 = Convert.ToInt32(e.data);
                                // The valid range is 0 to Count - 1. With no specific counters,
                                // Count - 1 is -1, so every index is rejected.
                                if (index4 < 0 || index4 > specific_counter_forms_.Count - 1)
                                {
                                    break;
                                }

                                // The target form is picked by its position in the list.
                                MainCounterForm form = specific_counter_forms_[index4];
                                // speed is the port's current speed; the form also gets translated
                                // link and speed strings.
                                uint speed = nu_device_.GetSpeed(port.cid, port.bid, port.pid);
                                uint max_speed = nu_device_.GetMaxLineRate(port.cid, port.bid, port.pid);
                                string link_status = LanguageManage.L(nu_device_.GetLinkUpDownString(port.cid, port.bid, port.pid));
                                string speed_string = LanguageManage.L(nu_device_.GetSpeedString(port.cid, port.bid, port.pid));
                                NuDevice.Port.TxState tx_state = nu_device_.GetTxState(port.cid, port.bid, port.pid);
                                // Capture state comes from the controller's GetCapState, not from
                                // nu_device_.
                                NuDevice.Port.CapState cap_state = GetCapState(port.cid, port.bid, port.pid);
                                PortProperty property1 = nu_device_.GetProperty(port.cid, port.bid, port.pid);
                                // The form receives the port's speed, link, tx and capture state
                                // as they are when the port is added.
                                form.AddPort(port.cid, port.bid, port.pid, port.CardName, port.pidName, port.PortTag, port.PortName, speed, link_status, speed_string, tx_state, cap_state, property1.Counter);
                            }
                            break;
                        case (int)MainCounterForm.ConfigDlgEvent.CLOSE_SPECIFIC_COUNTER:
                            {
                                MainCounterForm closed_counter_form = sender as MainCounterForm;
                                if (closed_counter_form == null) break;
                                // Only a form found in the list is closed here.
                                int index6 = specific_counter_forms_.IndexOf(closed_counter_form);
                                if (index6 == -1) break;
                                // The handler is detached before the form is removed, so the
                                // closed form raises no further events here. DELETE_FORM is posted
                                // for it at the end.
                                closed_counter_form.EventHandler -= new CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                                specific_counter_forms_.Remove(closed_counter_form);
                                if (main_tree_ != null && !main_tree_.IsDisposed)
                                {
                                    main_tree_.DelSpecificCounter(index6);
                                }

                                if (main_counter_form_ != null && !main_counter_form_.IsDisposed)
                                {
                                    main_counter_form_.DelSpecificCounter(index6);
                                }

                                // Unlike the delete path, counters are stopped only when the event
                                // also carries ports.
                                if (e.ports != null && e.ports.Length != 0 && specific_counter_forms_.Count == 0)
                                {
                                    PortBase[] my_pbs = nu_device_.GetLockstatusPorts(NuDevice.Port.PortLockStatus.My);
                                    StopCounter(my_pbs);
                                }

                                CommonUseEventArgs.PostEvent(this, EventHandler, (byte)ACTION.DELETE_FORM, closed_counter_form, null);
                            }
                            break;
                        case (int)MainCounterForm.ConfigDlgEvent.CLOSING:
                            Form closing_form = sender as Form;
                            if (closing_form == null) break;
                            // CLOSING posts HIDE_FORM and CLOSED posts CLOSE_FORM for the sending
                            // form. A sender that is not a Form is ignored.
                            CommonUseEventArgs.PostEvent(this, EventHandler, (byte)ACTION.HIDE_FORM, closing_form, null);
                            break;
                        case (int)MainCounterForm.ConfigDlgEvent.CLOSED:
                            Form main_counter_form1 = sender as Form;
                            if (main_counter_form1 == null) break;
                            CommonUseEventArgs.PostEvent(this, EventHandler, (byte)ACTION.CLOSE_FORM, main_counter_form1, null);
                            break;
                        // MAIN_COUNTER_SETUP writes the group id carried in e.data into the port's
                        // stored group config; no form or device call follows.
                        case (int)MainCounterForm.ConfigDlgEvent.MAIN_COUNTER_SETUP:
                            Port port10 = GetPort(e.cid, e.bid, e.pid);
                            if (port10 == null || e.data == null) break;
                            PerPortConfig ppc12 = config.GetPerPortConfig(port10.cid, port10.bid, port10.pid);
                            if (ppc12 == null) break;
                            // Convert.ToByte throws OverflowException for values above 255. The
                            // enum cast that follows does not check that the byte is a defined
                            // GroupID value, so any byte is stored as given.
                            byte group_id12 = Convert.ToByte(e.data);
                            ppc12.Group.group_id = (Configuration.GroupIDConfig.GroupID)group_id12;
                            break;
                        case (int)MainCounterForm.ConfigDlgEvent.SPECIFIC_NAME_SETUP:
                            {
                                MainCounterForm main_counter_form2 = sender as MainCounterForm;
                                if (main_counter_form2 == null || e.data == null) break;
                                // Renaming works only for a form found in specific_counter_forms_.
                                int index5 = specific_counter_forms_.IndexOf(main_counter_form2);
                                if (index5 == -1) break;
                                // The name dialog is built with translated texts and shown with
                                // ShowDialog, so this branch waits for the user to close it.
                                CommonUse.Forms.GroupStringSetupForm frm3 = new CommonUse.Forms.GroupStringSetupForm();
                                frm3.Title = LanguageManage.L("Specific Counter Window Name Setting");
                                frm3.Note = LanguageManage.L("Input Specific Counter Window Name");
                                frm3.ConfigName = LanguageManage.L("Specific Counter Window Name");
                                // Names are limited to 30 characters. Cancelling the dialog leaves
                                // the name unchanged everywhere.
                                frm3.MaxLength = 30;
                                // The dialog starts with the current name carried in e.data.
                                frm3.Value = e.data.ToString();
                                if (frm3.ShowDialog() != DialogResult.OK) break;
                                // The new name is set on the form's Title and then mirrored in the
                                // main counter form and the tree at the same index.
                                specific_counter_forms_[index5].Title = frm3.Value;
                                if (main_counter_form_ != null && !main_counter_form_.IsDisposed)
                                {
                                    main_counter_form_.SetSpecificCounterName(index5, frm3.Value);
                                }

                                if (main_tree_ != null && !main_tree_.IsDisposed)
                                {
                                    main_tree_.SetSpecificCounterName(index5, frm3.Value);
                                }

                                // The event is posted with the renamed form as sender, not the
                                // controller.
                                CommonUseEventArgs.PostEvent(main_counter_form2, EventHandler, (byte)ControllerEvent.CONTROLLER_SPECIFIC_NAME_CHANGED, frm3.Value, null);
                            }
                            break;
                        case (int)MainCounterForm.ConfigDlgEvent.SET_CONFIG:
                            MainCounterConfig config11 = e.data as MainCounterConfig;
                            if (config11 == null)
                                break;
                            // Main counter settings are kept as a clone in the global config.
                            config.global_config.main_cnt_config = config11.Clone();
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region Custom Counter
                // The custom counter form exchanges its settings with the global config and
                // forwards start, stop and clear actions.
                case "CustomCounterForm":
                    switch (e.type)
                    {
                        case (int)CustomCounterForm.ConfigDlgEvent.UPDATE:
                            // GetConfig is called on the custom_counter_form field, not on the
                            // sender. Through ref it writes into the global custom counter config
                            // field.
                            custom_counter_form.GetConfig(ref config.global_config.custmon_cnt_config);
                            break;
                        case (int)CustomCounterForm.ConfigDlgEvent.EXPORT_REPORT:
                            {
                                if (e.data == null) break;
                                string file = e.data.ToString();
                                AddSysInfoToExcelFile(file);
                                AddAboutInfoToExcelFile(file);
                                break;
                            }
                        case (int)CustomCounterForm.ConfigDlgEvent.CLEAR:
                            {
                                // Clears the counters of every port this client has locked, not a
                                // port list taken from the event.
                                PortBase[] pbs = nu_device_.GetMyLockPorts();
                                ClearCounter(pbs);
                                break;
                            }
                        case (int)CustomCounterForm.ConfigDlgEvent.START_ALL:
                            if (e.ports == null || e.ports.Length == 0) break;
                            if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.Global)
                            {
                                GlobalStartTx(e.ports);
                            }
                            else if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.Local)
                            {
                                LocalStartTx(e.ports);
                            }
                            break;
                        case (int)CustomCounterForm.ConfigDlgEvent.STOP_ALL:
                            if (e.ports == null || e.ports.Length == 0) break;
                            if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.Global)
                            {
                                GlobalStopTx(e.ports);
                            }
                            else if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.Local)
                            {
                                LocalStopTx(e.ports);
                            }
                            break;
                        case (int)CustomCounterForm.ConfigDlgEvent.CLOSING:
                            Form custmon_counter_form = sender as Form;
                            if (custmon_counter_form == null) break;
                            CommonUseEventArgs.PostEvent(this, EventHandler, (byte)ACTION.HIDE_FORM, custmon_counter_form, null);
                            break;
                        case (int)CustomCounterForm.ConfigDlgEvent.CLOSED:
                            Form custmon_counter_form1 = sender as Form;
                            if (custmon_counter_form1 == null) break;
                            CommonUseEventArgs.PostEvent(this, EventHandler, (byte)ACTION.CLOSE_FORM, custmon_counter_form1, null);
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region Chart
                // Chart settings are stored as clones: group settings in the global config and
                // per-port settings in the port's config.
                case "ChartForm":
                    switch (e.type)
                    {
                        case (int)ChartForm.ConfigDlgEvent.GROUP_SAVE:
                            {
                                if (e.data == null)
                                    break;
                                config.global_config.chart_config = (e.data as Configuration.GroupChartConfig).Clone();
                                break;
                            }
                        // SAVE needs a resolved port, a payload and the per-port config.
                        case (int)ChartForm.ConfigDlgEvent.SAVE:
                            {
                                Port chart_port = GetPort(e.cid, e.bid, e.pid);
                                if (chart_port == null) break;
                                if (e.data == null) break;
                                PerPortConfig ppc = config.GetPerPortConfig(chart_port.cid, chart_port.bid, chart_port.pid);
                                if (ppc == null) break;
                                ppc.Chart = (e.data as Configuration.PerPortChartConfig).Clone();
                                break;
                            }
                        case (int)ChartForm.ConfigDlgEvent.GLOBAL_STOP:
                            {
                                // Stops counters on every port whose lock status is My, whichever
                                // ports the chart shows.
                                PortBase[] my_pbs = nu_device_.GetLockstatusPorts(NuDevice.Port.PortLockStatus.My);
                                StopCounter(my_pbs);
                            }
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region Per Port Stream Counter
                // Per-port tx stream counter windows act on the single port named by the event
                // coordinates.
                case "PerPortTxSCntForm":
                    switch (e.type)
                    {
                        case (int)PerPortTxSCntForm.ConfigDlgEvent.EXPORT_REPORT:
                            {
                                if (e.data == null) break;
                                string file = e.data.ToString();
                                AddSysInfoToExcelFile(file);
                                AddAboutInfoToExcelFile(file);
                                break;
                            }
                        case (int)PerPortTxSCntForm.ConfigDlgEvent.CLEAR:
                            {
                                Port all_cnt_port = GetPort(e.cid, e.bid, e.pid);
                                if (all_cnt_port == null) break;
                                // Both the counters and the stream counter min and max values are
                                // cleared, for this one port only.
                                ClearCounter(new PortBase[] { all_cnt_port });
                                ClearSCntMinMax(new PortBase[] { all_cnt_port });
                            }
                            break;
                        case (int)PerPortTxSCntForm.ConfigDlgEvent.LOCAL_START:
                            LocalStartTx(e.cid, e.bid, e.pid, true, false);
                            break;
                        case (int)PerPortTxSCntForm.ConfigDlgEvent.LOCAL_STOP:
                            LocalStopTx(e.cid, e.bid, e.pid);
                            break;
                        // Stream counters stop only for this port, while the multi-port counter
                        // windows stop them on every port GetMyLockPorts returns.
                        case (int)PerPortTxSCntForm.ConfigDlgEvent.STOP_STREAM_COUNTER:
                            Port all_cnt_port1 = GetPort(e.cid, e.bid, e.pid);
                            if (all_cnt_port1 == null) break;
                            StopStreamCounter(new PortBase[] { all_cnt_port1 });
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region Tx Stream Counter
                // Multi-port tx stream counter window: most actions take e.ports, and the stop
                // action takes the locked ports.
                case "TxSCntForm":
                    switch (e.type)
                    {
                        case (int)TxSCntForm.ConfigDlgEvent.EXPORT_REPORT:
                            {
                                if (e.data == null) break;
                                string file = e.data.ToString();
                                AddSysInfoToExcelFile(file);
                                AddAboutInfoToExcelFile(file);
                                break;
                            }
                        case (int)TxSCntForm.ConfigDlgEvent.CLEAR:
                            if (e.ports == null || e.ports.Length == 0) break;
                            ClearCounter(e.ports);
                            break;
                        case (int)TxSCntForm.ConfigDlgEvent.START_ALL:
                            if (e.ports == null || e.ports.Length == 0) break;
                            if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.Global)
                            {
                                GlobalStartTx(e.ports);
                            }
                            else if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.Local)
                            {
                                LocalStartTx(e.ports);
                            }
                            break;
                        case (int)TxSCntForm.ConfigDlgEvent.STOP_ALL:
                            if (e.ports == null || e.ports.Length == 0) break;
                            if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.Global)
                            {
                                GlobalStopTx(e.ports);
                            }
                            else if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.Local)
                            {
                                LocalStopTx(e.ports);
                            }
                            break;
                        // The tx stream counter settings are stored as a clone for the named port.
                        case (int)TxSCntForm.ConfigDlgEvent.SET_CONFIG:
                            {
                                Configuration.TxScntConfig tx_scnt_config = e.data as Configuration.TxScntConfig;
                                if (tx_scnt_config == null) break;
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null) break;
                                PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                if (ppc == null) break;
                                ppc.TxScnt = tx_scnt_config.Clone();
                            }
                            break;
                        // The locked ports come from GetMyLockPorts, not from e.ports.
                        case (int)TxSCntForm.ConfigDlgEvent.STOP_STREAM_COUNTER:
                            PortBase[] my_pbs = nu_device_.GetMyLockPorts();
                            StopStreamCounter(my_pbs);
                            break;
                        case (int)TxSCntForm.ConfigDlgEvent.CLOSING:
                            Form txscnt_form = sender as Form;
                            if (txscnt_form == null) break;
                            CommonUseEventArgs.PostEvent(this, EventHandler, (byte)ACTION.HIDE_FORM, txscnt_form, null);
                            break;
                        case (int)TxSCntForm.ConfigDlgEvent.CLOSED:
                            Form txscnt_form1 = sender as Form;
                            if (txscnt_form1 == null) break;
                            CommonUseEventArgs.PostEvent(this, EventHandler, (byte)ACTION.CLOSE_FORM, txscnt_form1, null);
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region Per Port Stream Counter RX
                case "PerPortRxSCntForm":
                    switch (e.type)
                    {
                        case (int)PerPortRxSCntForm.ConfigDlgEvent.EXPORT_REPORT:
                            {
                                if (e.data == null) break;
                                string file = e.data.ToString();
                                AddSysInfoToExcelFile(file);
                                AddAboutInfoToExcelFile(file);
                                break;
                            }
                        case (int)PerPortRxSCntForm.ConfigDlgEvent.CLEAR:
                            Port all_cnt_port = GetPort(e.cid, e.bid, e.pid);
                            if (all_cnt_port == null) break;
                            ClearCounter(new PortBase[] { all_cnt_port });
                            ClearSCntMinMax(new PortBase[] { all_cnt_port });
                            break;
                        // No GetPort check precedes this device call.
                        case (int)PerPortRxSCntForm.ConfigDlgEvent.CATEGORY_CLEAR:
                            // Only the min and max latency values are cleared.
                            nu_device_.ClearMaxMinLatency(e.cid, e.bid, e.pid);
                            break;
                        case (int)PerPortRxSCntForm.ConfigDlgEvent.LOCAL_START:
                            LocalStartTx(e.cid, e.bid, e.pid, true, false);
                            break;
                        case (int)PerPortRxSCntForm.ConfigDlgEvent.LOCAL_STOP:
                            LocalStopTx(e.cid, e.bid, e.pid);
                            break;
                        case (int)PerPortRxSCntForm.ConfigDlgEvent.SCNT_SETUP:
                            if (GetPort(e.cid, e.bid, e.pid) == null) break;
                            ShowDialog_SCntSetup(e.cid, e.bid, e.pid);
                            break;
                        case (int)PerPortRxSCntForm.ConfigDlgEvent.STOP_STREAM_COUNTER:
                            Port all_cnt_port1 = GetPort(e.cid, e.bid, e.pid);
                            if (all_cnt_port1 == null) break;
                            StopStreamCounter(new PortBase[] { all_cnt_port1 });
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region Rx Stream Counter
                case "RxSCntForm":
                    switch (e.type)
                    {
                        case (int)RxSCntForm.ConfigDlgEvent.EXPORT_REPORT:
                            {
                                if (e.data == null) break;
                                string file = e.data.ToString();
                                AddSysInfoToExcelFile(file);
                                AddAboutInfoToExcelFile(file);
                                break;
                            }
                        case (int)RxSCntForm.ConfigDlgEvent.CLEAR:
                            if (e.ports == null || e.ports.Length == 0) break;
                            ClearCounter(e.ports);
                            break;
                        // The multi-port form clears latency min and max for the listed ports in
                        // one device call.
                        case (int)RxSCntForm.ConfigDlgEvent.CATEGORY_CLEAR:
                            if (e.ports == null || e.ports.Length == 0) break;
                            nu_device_.ClearMaxMinLatency(e.ports);
                            break;
                        case (int)RxSCntForm.ConfigDlgEvent.START_ALL:
                            if (e.ports == null || e.ports.Length == 0) break;
                            if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.Global)
                            {
                                GlobalStartTx(e.ports);
                            }
                            else if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.Local)
                            {
                                LocalStartTx(e.ports);
                            }
                            break;
                        case (int)RxSCntForm.ConfigDlgEvent.STOP_ALL:
                            if (e.ports == null || e.ports.Length == 0) break;
                            if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.Global)
                            {
                                GlobalStopTx(e.ports);
                            }
                            else if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.Local)
                            {
                                LocalStopTx(e.ports);
                            }
                            break;
                        case (int)RxSCntForm.ConfigDlgEvent.SCNT_SETUP:
                            if (GetPort(e.cid, e.bid, e.pid) == null) break;
                            ShowDialog_SCntSetup(e.cid, e.bid, e.pid);
                            break;
                        // General and XTAG receive settings are stored as separate clones in the
                        // port's config.
                        case (int)RxSCntForm.ConfigDlgEvent.SET_GENERAL_CONFIG:
                            {
                                Configuration.RxScntConfig_General general_config = e.data as Configuration.RxScntConfig_General;
                                if (general_config == null) break;
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null) break;
                                PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                if (ppc == null) break;
                                ppc.RxScnt_General = general_config.Clone();
                            }
                            break;
                        case (int)RxSCntForm.ConfigDlgEvent.SET_XTAG_CONFIG:
                            {
                                Configuration.RxScntConfig_XTAG xtag_config = e.data as Configuration.RxScntConfig_XTAG;
                                if (xtag_config == null) break;
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null) break;
                                PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                if (ppc == null) break;
                                ppc.RxScnt_XTAG = xtag_config.Clone();
                            }
                            break;
                        case (int)RxSCntForm.ConfigDlgEvent.STOP_STREAM_COUNTER:
                            PortBase[] my_pbs = nu_device_.GetMyLockPorts();
                            StopStreamCounter(my_pbs);
                            break;
                        case (int)RxSCntForm.ConfigDlgEvent.CLOSING:
                            Form rxscnt_form = sender as Form;
                            if (rxscnt_form == null) break;
                            CommonUseEventArgs.PostEvent(this, EventHandler, (byte)ACTION.HIDE_FORM, rxscnt_form, null);
                            break;
                        case (int)RxSCntForm.ConfigDlgEvent.CLOSED:
                            Form rxscnt_form1 = sender as Form;
                            if (rxscnt_form1 == null) break;
                            CommonUseEventArgs.PostEvent(this, EventHandler, (byte)ACTION.CLOSE_FORM, rxscnt_form1, null);
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region Scnt Summary
                // Besides counter actions, the summary form can open the BS stream counter setup
                // and apply one port's counter config.
                case "SCSummaryForm":
                    switch (e.type)
                    {
                        case (int)SCSummaryForm.ConfigDlgEvent.EXPORT_REPORT:
                            {
                                if (e.data == null) break;
                                string file = e.data.ToString();
                                AddSysInfoToExcelFile(file);
                                AddAboutInfoToExcelFile(file);
                                break;
                            }
                        case (int)SCSummaryForm.ConfigDlgEvent.CLEAR:
                            if (e.ports == null || e.ports.Length == 0) break;
                            ClearCounter(e.ports);
                            break;
                        // CLEAR_TX clears the stream counter min and max values for the listed
                        // ports.
                        case (int)SCSummaryForm.ConfigDlgEvent.CLEAR_TX:
                            if (e.ports == null || e.ports.Length == 0) break;
                            ClearSCntMinMax(e.ports);
                            break;
                        case (int)SCSummaryForm.ConfigDlgEvent.START_ALL:
                            if (e.ports == null || e.ports.Length == 0) break;
                            if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.Global)
                            {
                                GlobalStartTx(e.ports);
                            }
                            else if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.Local)
                            {
                                LocalStartTx(e.ports);
                            }
                            break;
                        case (int)SCSummaryForm.ConfigDlgEvent.STOP_ALL:
                            if (e.ports == null || e.ports.Length == 0) break;
                            if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.Global)
                            {
                                GlobalStopTx(e.ports);
                            }
                            else if (config.global_config.bs_tx_stream_config.tx_mode == BSTxStreamConfig.TxMode.Local)
                            {
                                LocalStopTx(e.ports);
                            }
                            break;
                        case (int)SCSummaryForm.ConfigDlgEvent.SHOW_BS_SCNT_CONFIG:
                            // The setup form is created here and shown through a posted SHOW_FORM
                            // event, as the summary form itself is.
                            Form frm = CreateForm_BsStreamCounterConfig();
                            CommonUseEventArgs.PostEvent(this, EventHandler, (byte)ACTION.SHOW_FORM, frm, null);
                            break;
                        case (int)SCSummaryForm.ConfigDlgEvent.APPLY:
                            {
                                Configuration.SCntConfig scnt_config = e.data as Configuration.SCntConfig;
                                if (scnt_config == null) break;
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null) break;
                                PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                if (ppc == null) break;
                                // The config is stored, the forms are updated with the summary
                                // form passed first, and the device counter map is set. No
                                // ApplySCntConfig call follows, unlike SET_CONFIG in the stream
                                // counter form.
                                ppc.SCnt = scnt_config.Clone();
                                SetConfigToAllForms(scnt_summary_form_, ppc.SCnt);
                                HandleReport_Scnt.ScntMap[] scnt_map1 = ppc.SCnt.ToNSConfig();
                                nu_device_.SetRxCntMap(port.cid, port.bid, port.pid, scnt_map1);
                            }
                            break;
                        // Summary settings are kept as a clone in the global config.
                        case (int)SCSummaryForm.ConfigDlgEvent.SET_CONFIG:
                            Configuration.SummaryScntConfig summary_scnt_config = e.data as Configuration.SummaryScntConfig;
                            if (summary_scnt_config == null)
                                break;
                            config.global_config.summary_scnt_config = summary_scnt_config.Clone();
                            break;
                        case (int)SCSummaryForm.ConfigDlgEvent.STOP_STREAM_COUNTER:
                            PortBase[] my_pbs = nu_device_.GetMyLockPorts();
                            StopStreamCounter(my_pbs);
                            break;
                        case (int)SCSummaryForm.ConfigDlgEvent.CLOSING:
                            Form scount_form = sender as Form;
                            if (scount_form == null) break;
                            CommonUseEventArgs.PostEvent(this, EventHandler, (byte)ACTION.HIDE_FORM, scount_form, null);
                            break;
                        case (int)SCSummaryForm.ConfigDlgEvent.CLOSED:
                            Form scount_form1 = sender as Form;
                            if (scount_form1 == null) break;
                            CommonUseEventArgs.PostEvent(this, EventHandler, (byte)ACTION.CLOSE_FORM, scount_form1, null);
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region Router NAT
                // Router NAT form events start and stop the NAT test and its keep-alive, reset
                // defaults, or open the stream dialog for a report.
                case "RouterNatForm":
                    switch (e.type)
                    {
                        case (int)RouterNatForm.ConfigDlgEvent.START:
                            {
                                Configuration.PerPortRouterNatConfig[] config_stream_array = e.data as Configuration.PerPortRouterNatConfig[];
                                // Per-port settings arrive in e.data and the shared NAT config in
                                // e.parameter. Both must be present, with at least one per-port
                                // entry.
                                Configuration.RouterNatConfig config_nat = e.parameter as Configuration.RouterNatConfig;

                                if (config_stream_array == null || config_stream_array.Length == 0 || config_nat == null) break;
                                // The form's objects are passed on as they are; nothing is stored
                                // in config here.
                                StartRouterNat(config_stream_array, config_nat);
                            }
                            break;
                        case (int)RouterNatForm.ConfigDlgEvent.STOP:
                            // STOP takes no port list.
                            StopRouterNat();
                            break;
                        case (int)RouterNatForm.ConfigDlgEvent.LOAD_DEFAULT_CONFIG:
                            string caption = LanguageManage.L("Message");
                            // The confirmation is asked before e.ports is checked. The global NAT
                            // config below is reset even when no ports are given.
                            if (MessageBox.Show(LanguageManage.L("Do you want to load default configuration?"), caption, MessageBoxButtons.YesNo) != DialogResult.Yes) break;
                            if (e.ports != null && e.ports.Length != 0)
                            {
                                foreach (PortBase pb in e.ports)
                                {
                                    if (GetPort(pb.cid, pb.bid, pb.pid) == null) continue;
                                    PerPortConfig ppc = config.GetPerPortConfig(pb.cid, pb.bid, pb.pid);
                                    if (ppc == null) continue;
                                    ppc.RouterNat.SetToDefault();
                                    // Both the per-port NAT config and its stream config are
                                    // reset, but only RouterNat is pushed to the forms.
                                    ppc.RouterNatStream.SetToDefault();
                                    SetConfigToAllForms(null, ppc.RouterNat);
                                }
                            }
                            // The global NAT config is reset and pushed to the forms once.
                            config.global_config.router_nat_config.SetToDefault();
                            SetConfigToAllForms(null, config.global_config.router_nat_config);
                            break;
                        case (int)RouterNatForm.ConfigDlgEvent.SHOW_CONFIG:
                            // A null payload ends here with break; a non-null payload of another
                            // type ends at the return below.
                            if (e.data == null) break;
                            Task.RouterNatTask.Report report1 = e.data as Task.RouterNatTask.Report;
                            if (report1 == null) {
                                // return has the same effect as break here.
                                return;
                            }
                            ShowDialog_RouterNatStream(report1);
                            break;
                        case (int)RouterNatForm.ConfigDlgEvent.START_KEEP_ALIVE:
                            StartKeepAlive();
                            break;
                        case (int)RouterNatForm.ConfigDlgEvent.STOP_KEEP_ALIVE:
                            StopKeepAlive();
                            break;
                        default:
                            break;
                    }
                    break;
                // NAT task events show progress and hand the final report to the NAT form.
                case "RouterNatTask":
                    switch (e.type)
                    {
                        // BEGIN passes true as the fourth argument, as ON_GOING does.
                        case (int)Task.RouterNatTask.ACTION.BEGIN:
                            ShowProgressBar(LanguageManage.L("Router NAT Testing") + " ...", CommonUse.Forms.ProgressBar.ShowMode.JustText, false, true);
                            break;
                        case (int)Task.RouterNatTask.ACTION.ON_GOING:
                            if (e.data == null) break;
                            string progress = e.data.ToString();
                            // The task's text is translated before the chassis name is swapped in.
                            progress = LanguageManage.L(progress);
                            // After translation, the fixed chassis name inside the text is
                            // replaced with the one from the app config.
                            progress = progress.Replace("NuStreams", GetAPPConfigString(Resources.String_chassis_name));
                            ShowProgressBar(progress, CommonUse.Forms.ProgressBar.ShowMode.SpinTextSpinState, false, true);
                            break;
                        case (int)Task.RouterNatTask.ACTION.REPORT:
                            // The progress bar is hidden even when the NAT form is already closed.
                            HideProgressBar();
                            if (router_nat_form_ == null || router_nat_form_.IsDisposed) break;
                            // The direct cast throws InvalidCastException for another payload
                            // type.
                            router_nat_form_.SetReport((Task.RouterNatTask.Report)e.data);
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region Learning Task Pool
                // Learning task events only drive the progress bar and clear the task reference.
                case "LearningTaskPool":
                    switch (e.type)
                    {
                        case (int)Task.LearningTask.ACTION.START:
                            // START passes false as the fourth argument, where the NAT task passes
                            // true.
                            ShowProgressBar(LanguageManage.L("Start Learning") + "...", CommonUse.Forms.ProgressBar.ShowMode.JustText, false, false);
                            break;
                        case (int)Task.LearningTask.ACTION.ON_GOING:
                            {
                                Port port = GetPort(e.cid, e.bid, e.pid);
                                if (port == null) break;
                                ShowProgressBar(LanguageManage.L(port.PortName) + " " + LanguageManage.L("Learning") + "...", CommonUse.Forms.ProgressBar.ShowMode.SpinTextSpinState, false);
                            }
                            break;
                        case (int)Task.LearningTask.ACTION.FINISHED:
                            HideProgressBar();
                            // The finished task is dropped, so learning_task is null once learning
                            // completes.
                            learning_task = null;
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region Send Message
                // Send message events follow the NAT pattern: load default resets per port and
                // globally, APPLY starts the task with the form's objects, and STOP ends it.
                case "SendMessageForm":
                    switch (e.type)
                    {
                        case (int)SendMessageForm.ConfigDlgEvent.LOAD_DEFAULT_CONFIG:
                            if (e.ports == null || e.ports.Length == 0) break;
                            string caption = LanguageManage.L("Message");
                            if (MessageBox.Show(LanguageManage.L("Do you want to load default configuration?"), caption, MessageBoxButtons.YesNo) != DialogResult.Yes) break;
                            foreach (PortBase pb in e.ports)
                            {
                                if (GetPort(pb.cid, pb.bid, pb.pid) == null) continue;
                                PerPortConfig ppc = config.GetPerPortConfig(pb.cid, pb.bid, pb.pid);
                                if (ppc == null) continue;
                                ppc.SendMessage.SetToDefault();
                                ppc.SendMessage.dirty = false;
                                SetConfigToAllForms(null, ppc.SendMessage);
                            }
                            // Global send-message settings are reset once, after the ports.
                            config.global_config.send_message_config.SetToDefault();
                            SetConfigToAllForms(null, config.global_config.send_message_config);
                            break;
                        case (int)SendMessageForm.ConfigDlgEvent.APPLY:
                            // Same split as NAT: per-port settings in e.data, shared settings in
                            // e.parameter.
                            Configuration.PerPortSendMessageConfig[] config_stream_array = e.data as Configuration.PerPortSendMessageConfig[];
                            Configuration.SendMessageConfig config_message = e.parameter as Configuration.SendMessageConfig;

                            if (config_stream_array == null || config_stream_array.Length == 0 || config_message == null) break;
                            // The form's objects are passed on unchanged; nothing is stored in
                            // config here.
                            StartSendMessage(config_stream_array, config_message);
                            break;
                        case (int)SendMessageForm.ConfigDlgEvent.STOP:

                            StopSendMessage();


                            break;
                        default:
                            break;
                    }
                    break;
                // Task reports go to the send message form while it is open.
                case "SendMessageTask":
                    switch (e.type)
                    {
                        case (int)Task.SendMessageTask.ACTION.REPORT:
                            if (send_message_form_ == null || send_message_form_.IsDisposed)
                                break;
                            send_message_form_.SetReport((Task.SendMessageTask.Report)e.data);
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region PHY Config
                // PHY form events reset the stored PHY config, read registers or write them.
                case "PhyConfigForm":
                    switch (e.type)
                    {
                        case (int)PhyConfigForm.ConfigDlgEvent.DEFAULT_SETTING:
                            Port port = GetPort(e.cid, e.bid, e.pid);
                            if (port == null) break;
                            // The local variable named config hides the controller's config field,
                            // so the field is reached through this.config. The same applies in the
                            // WRITE_PHY branch.
                            PerPortConfig config = this.config.GetPerPortConfig(e.cid, e.bid, e.pid);
                            if (config == null) break;

                            PortProperty property = nu_device_.GetProperty(e.cid, e.bid, e.pid);
                            // PHY defaults are stored and shown in the dialog; they are not
                            // written to the PHY here.
                            config.Phy.SetToDefault(property);
                            // The resolved port's dialog is refreshed from the stored PHY config.
                            port.phy_cfg_dlg.SetConfig(config.Phy);
                            break;
                        // READ_PHY only sends the read request; nothing is stored here.
                        case (int)PhyConfigForm.ConfigDlgEvent.READ_PHY:
                            if (GetPort(e.cid, e.bid, e.pid) == null) break;
                            // as yields null for another payload type, and that null is passed to
                            // MultiReadPhy.
                            BrineTia.RMModule_READPHY_ADDR_T[] data1 = e.data as BrineTia.RMModule_READPHY_ADDR_T[];
                            nu_device_.MultiReadPhy(e.cid, e.bid, e.pid, data1);
                            break;
                        case (int)PhyConfigForm.ConfigDlgEvent.WRITE_PHY:
                            if (GetPort(e.cid, e.bid, e.pid) == null) break;
                            if (e.data == null) break;
                            PerPortConfig config11 = this.config.GetPerPortConfig(e.cid, e.bid, e.pid);
                            if (config11 == null) break;
                            PortProperty property11 = nu_device_.GetProperty(e.cid, e.bid, e.pid);
                            // as yields null for another payload type, and that null reaches both
                            // calls below.
                            BrineTia.RMModule_WRITEPHY_T[] data = e.data as BrineTia.RMModule_WRITEPHY_T[];
                            // The stored PHY config is updated from the written values before they
                            // are sent to the device.
                            config11.Phy.SetRegValueByNSConfig(data, property11.Phy);
                            nu_device_.MultiWritePhy(e.cid, e.bid, e.pid, data);
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region LowRateTx
                // Low-rate generator events change entries of the per-port LowRateTx config and
                // drive start, stop and clear by entry index.
                case "LowRatePacketGenForm":
                    switch (e.type)
                    {
                        case (int)LowRatePacketGenForm.ConfigDlgEvent.LOAD_DEFAULT_CONFIG:
                            {
                                string caption = LanguageManage.L("Message");
                                // The confirmation is asked before e.ports is checked.
                                if (MessageBox.Show(LanguageManage.L("Do you want to load default configuration?"), caption, MessageBoxButtons.YesNo) != DialogResult.Yes)
                                    break;
                                if (e.ports == null || e.ports.Length == 0) break;
                                foreach (PortBase pb in e.ports)
                                {
                                    if (GetPort(pb.cid, pb.bid, pb.pid) == null)
                                        continue;
                                    PerPortConfig ppc = config.GetPerPortConfig(pb.cid, pb.bid, pb.pid);
                                    if (ppc == null)
                                        continue;
                                    // Defaults are set with no port property.
                                    ppc.LowRateTx.SetToDefault();
                                    SetConfigToAllForms(null, ppc.LowRateTx);
                                }

                                // null is passed where APPLY passes the list of changed entries.
                                ApplyLRPGConfig(e.ports, null, true);
                            }
                            break;
                        case (int)LowRatePacketGenForm.ConfigDlgEvent.APPLY:
                            {
                                //new LowRateTx Config
                                if (e.ports == null || e.ports.Length == 0) break;
                                // e.datas holds one entry array per port, in the same order as
                                // e.ports.
                                Configuration.LowRateTxEntry[][] lowRateTxEntryArray = e.datas as Configuration.LowRateTxEntry[][];
                                // One row of changed entry indexes is added for each processed
                                // port.
                                List<int[]> change_index_set = new List<int[]>();
                                for (int index = 0; index < e.ports.Length; index++)
                                {
                                    PortBase pb = e.ports[index];
                                    // A skipped port adds no row. Example: ports A, B, C with B
                                    // missing give two rows, for A and C.
                                    if (GetPort(pb.cid, pb.bid, pb.pid) == null)
                                        continue;
                                    PerPortConfig ppc = config.GetPerPortConfig(pb.cid, pb.bid, pb.pid);
                                    if (ppc == null)
                                        continue;
                                    // The entry array is taken by the port's position in e.ports.
                                    Configuration.LowRateTxEntry[] port_lowRateTxEntryArray = lowRateTxEntryArray[index];
                                    List<int> change_index_list = new List<int>();
                                    // Entries are stored by their own entry_index, not by their
                                    // position in the array. Example: two entries with entry_index
                                    // 2 and 5 replace slots 2 and 5 and add the row {2, 5} to
                                    // change_index_set.
                                    for (int index2 = 0; index2 < port_lowRateTxEntryArray.Length; index2++)
                                    {
                                        LowRateTxEntry port_lowRateTxEntry = port_lowRateTxEntryArray[index2];
                                        change_index_list.Add(port_lowRateTxEntry.entry_index);
                                        // The indexer writes by entry_index, so one entry array
                                        // can change any set of slots.
                                        ppc.LowRateTx[port_lowRateTxEntry.entry_index] = port_lowRateTxEntry.Clone();
                                    }
                                    change_index_set.Add(change_index_list.ToArray());
                                }
                                // ApplyLRPGConfig receives all listed ports together with the rows
                                // of changed indexes.
                                ApplyLRPGConfig(e.ports, change_index_set, true);
                            }
                            break;
                        // e.datas holds entry indexes per port and is passed on with the ports; as
                        // yields null for another type.
                        case (int)LowRatePacketGenForm.ConfigDlgEvent.START:
                            {
                                if (e.ports == null || e.ports.Length == 0) break;
                                int[][] lrpg_tx_index_set = e.datas as int[][];
                                StartLowRateTx(e.ports, lrpg_tx_index_set);
                            }
                            break;
                        case (int)LowRatePacketGenForm.ConfigDlgEvent.STOP:
                            {
                                if (e.ports == null || e.ports.Length == 0) break;
                                int[][] lrpg_tx_index_set = e.datas as int[][];
                                StopLowRateTx(e.ports, lrpg_tx_index_set);
                            }
                            break;
                        case (int)LowRatePacketGenForm.ConfigDlgEvent.CLEAR:
                            {
                                if (e.ports == null || e.ports.Length == 0) break;
                                int[][] lrpg_tx_index_set = e.datas as int[][];
                                ClearLrpgCounter(e.ports, lrpg_tx_index_set);
                            }
                            break;
                        case (int)LowRatePacketGenForm.ConfigDlgEvent.CLOSING:
                            // Closing stops the low-rate counters for the ports the form sends.
                            StopLrpgCounter(e.ports);
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region Traffic Flow Setup
                // Both traffic flow forms store per-port DUT MAC configs and start the lookup for
                // the listed ports.
                case "TrafficFlowConfigForm":
                    switch (e.type)
                    {
                        case (int)TrafficFlowConfigForm.ConfigDlgEvent.APPLY:
                            Configuration.GetDutMacConfig[] dut_mac_config_array2 = e.datas as Configuration.GetDutMacConfig[];
                            // Same rules as the BS DUT MAC apply, but no global config is stored.
                            if (e.ports == null || e.ports.Length == 0 || dut_mac_config_array2 == null || dut_mac_config_array2.Length == 0 || e.ports.Length != dut_mac_config_array2.Length) break;
                            // Entries are matched to ports by their own coordinates; a missing
                            // port skips only its own entry.
                            foreach (Configuration.GetDutMacConfig temp_config in dut_mac_config_array2)
                            {
                                Port port = GetPort(temp_config.cid, temp_config.bid, temp_config.pid);
                                if (port == null) continue;
                                PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                if (ppc == null) continue;
                                ppc.GetDutMac = temp_config.Clone();
                            }
                            StartGetDutMac(e.ports, true);
                            break;
                        default:
                            break;
                    }
                    break;
                case "TrafficFlowConfigForm2":
                    switch (e.type)
                    {
                        case (int)TrafficFlowConfigForm2.ConfigDlgEvent.APPLY:
                            // Same handling as TrafficFlowConfigForm.
                            Configuration.GetDutMacConfig[] dut_mac_config_array3 = e.datas as Configuration.GetDutMacConfig[];
                            if (e.ports == null || e.ports.Length == 0 || dut_mac_config_array3 == null || dut_mac_config_array3.Length == 0 || e.ports.Length != dut_mac_config_array3.Length) break;
                            foreach (Configuration.GetDutMacConfig temp_config in dut_mac_config_array3)
                            {
                                Port port = GetPort(temp_config.cid, temp_config.bid, temp_config.pid);
                                if (port == null) continue;
                                PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                                if (ppc == null) continue;
                                ppc.GetDutMac = temp_config.Clone();
                            }
                            StartGetDutMac(e.ports, true);

                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
            }
        }
    }
}
