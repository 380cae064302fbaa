/*
 * Keeps per-chassis and per-port records of open dialogs and defines the event and
 * connection-result codes the controller uses. Release shuts the session down in a fixed order.
 * For each locked port it saves that port's last config, then it stops listening to device events,
 * unlocks the ports, releases capture, saves global settings, disconnects and stops the sleep
 * manager. ChangeLanguage walks every controller-level form, then each chassis and its ports, then
 * refreshes speed text for locked ports and the shared grid context menus. A form field that is
 * null or disposed counts as not open and is skipped everywhere.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using CounterForm;
using TaskForm;
using ConfigurationForm;
using System.Data;
using CommonUse;


namespace Knight_Dashboard
{
    partial class Controller
    {
        /// <summary>
        /// One chassis with its ports; Ports is a SortedDictionary, so enumerating it yields ports
        /// in ascending key order.
        /// </summary>
        private class Chassis
        {
            public ushort cid;
            public SortedDictionary<uint, Port> Ports = new SortedDictionary<uint, Port>();
            /// <summary>
            /// Only refreshed in ChangeLanguage, by handing it a newly built system-info table.
            /// </summary>
            public CommonUse.Forms.SystemInformationForm module_info_form;
        }

        /// <summary>
        /// PortBase extended with references to the dialogs opened for this port. Each field is
        /// null until its dialog is created.
        /// </summary>
        private class Port : PortBase
        {
            #region // Project Forms
            public ConfigurationForm.TxStreamConfigForm tx_stream_config_form_;
            public MediaTypeConfigForm media_type_dlg;
            public PortConfigForm port_cfg_dlg;
            public CaptureConfigForm cap_cfg_dlg;
            public ArpConfigForm arp_cfg_dlg;
            public StreamCntConfigForm scnt_cfg_dlg;
            public LoopbackConfigForm loopback_cfg_dlg;
            public PhyConfigForm phy_cfg_dlg;
            public CounterForm.PerPortTxSCntForm tx_scnt_form_;
            public CounterForm.PerPortRxSCntForm rx_scnt_form_;
            public TaskForm.PerPortCaptureBufferForm cap_buffer_form_;
            public TaskForm.PerPortGetDutMacForm get_dut_mac_dlg_;
            #endregion

            public uint                           last_speed_when_apply_tx_stream;
            public bool                           NeedToReApplyTxStream;

            /// <summary>
            /// Closes a port's dialogs in two ways. Plain config dialogs are closed directly. The
            /// tx stream, tx/rx stream-counter and capture-buffer forms are only hidden here, and a
            /// CloseForm event carrying the form is posted to EventHandler, so the receiver of that
            /// event does the actual close.
            /// </summary>
            public void CloseAllForm(CommonUse.CommonUseEventArgs.EventHandler EventHandler, Form main_frame)
            {
                // Each check skips dialogs that were never opened or are already disposed.
                if (this.media_type_dlg != null && !this.media_type_dlg.IsDisposed)
                {
                    this.media_type_dlg.Close();
                }
                if (this.port_cfg_dlg != null && !this.port_cfg_dlg.IsDisposed)
                {
                    this.port_cfg_dlg.Close();
                }
                if (this.cap_cfg_dlg != null && !this.cap_cfg_dlg.IsDisposed)
                {
                    this.cap_cfg_dlg.Close();
                }
                if (this.arp_cfg_dlg != null && !this.arp_cfg_dlg.IsDisposed)
                {
                    this.arp_cfg_dlg.Close();
                }
                if (this.scnt_cfg_dlg != null && !this.scnt_cfg_dlg.IsDisposed)
                {
                    this.scnt_cfg_dlg.Close();
                }
                if (this.loopback_cfg_dlg != null && !this.loopback_cfg_dlg.IsDisposed)
                {
                    this.loopback_cfg_dlg.Close();
                }
                if (this.phy_cfg_dlg != null && !this.phy_cfg_dlg.IsDisposed)
                {
                    this.phy_cfg_dlg.Close();
                }
                if (this.get_dut_mac_dlg_ != null && !this.get_dut_mac_dlg_.IsDisposed)
                {
                    // This dialog is hidden before it is closed; unlike the four forms below, it
                    // is still closed here directly.
                    this.get_dut_mac_dlg_.Visible = false;
                    this.get_dut_mac_dlg_.Close();
                }
                if (this.tx_stream_config_form_ != null && !this.tx_stream_config_form_.IsDisposed)
                {
                    // Hiding first makes the form disappear at once, since the close itself is
                    // left to whoever handles the posted event.
                    this.tx_stream_config_form_.Visible = false;
                    // The EventType is cast to int for the event, so the handler must compare
                    // against the same numeric value, here 9.
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)Controller.EventType.CloseForm, this.tx_stream_config_form_, null, false); 
                } 
                if (this.tx_scnt_form_ != null && !this.tx_scnt_form_.IsDisposed)
                {
                    this.tx_scnt_form_.Visible = false;
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)Controller.EventType.CloseForm, this.tx_scnt_form_, null, false);
                } 
                if (this.rx_scnt_form_ != null && !this.rx_scnt_form_.IsDisposed)
                {
                    this.rx_scnt_form_.Visible = false;
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)Controller.EventType.CloseForm, this.rx_scnt_form_, null, false);
                }
                if (this.cap_buffer_form_ != null && !this.cap_buffer_form_.IsDisposed)
                {
                    this.cap_buffer_form_.Visible = false;
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)Controller.EventType.CloseForm, this.cap_buffer_form_, null, false);
                }
            }
        }

        /// <summary>
        /// Result codes with explicit values, so code that casts them to or from int keeps working
        /// if members are reordered.
        /// </summary>
        public enum ConnServerReturn
        {
            ExitAP = 0,
            EnterNormalMode = 1,
            EnterEvalutionMode = 2,
            EnterDemoMode = 3,
        }

        /// <summary>
        /// Values are posted as ints, as CloseAllForm does, so the numbers act as the contract with
        /// event receivers. Changing one, for example CloseForm = 9, breaks any handler that still
        /// matches the old number.
        /// </summary>
        public enum EventType
        {
            StartTx = 0,
            StopTx = 1,
            ShowProgress = 2,
            HideProgress = 3,
            CreateDockLeftForm = 4,
            CreateDockBottomForm = 5,
            FloatForm = 6,
            ResotrFloatForm = 7,
            ShowRigthDockForm = 8,
            CloseForm = 9,
            PortLockStatusChanged = 10,
            SomeLockedPortTxStateChanged = 11,
            AddChassisPanelToViewMenu = 12,
            ModifyTabPageName = 13,
        }

        /// <summary>
        /// Call once at shutdown. The steps depend on one another: per-port configs are saved while
        /// the ports are still in the locked list, and global config is saved before the server
        /// connection is dropped.
        /// </summary>
        public void Release()
        {
            // Only ports this client holds locked are saved, and this must run before
            // UnlockAllLockedPorts below.
            foreach (CommonUse.PortBase pb in nu_device_.GetMyLockPorts())
            {
                Configuration.PerPortConfig port_config = this.config.GetPerPortConfig(pb.cid, pb.bid, pb.pid);
                // A port with no per-port config returns null and is simply not saved.
                if (port_config != null)
                {
                    port_config.SaveLastConfigToFile();
                }
            }
            // Unsubscribing before unlocking means events raised by the unlock and disconnect
            // steps no longer reach OnCommonUseEvent.
            nu_device_.EventHandler -= OnCommonUseEvent;
            UnlockAllLockedPorts();
            if (capture_task != null)
            {
                capture_task.Release();
            }
            // The custom counter layout is read into global_config first, so SaveGlobalConfig
            // writes it.
            if (this.custom_counter_form != null && !this.custom_counter_form.IsDisposed)
            {
                // Reads the custom counter layout into global_config before SaveGlobalConfig; this
                // is skipped if that form is closed.
                this.custom_counter_form.GetConfig(ref this.config.global_config.custmon_cnt_config);
            }
            SaveGlobalConfig();
            nu_device_.DisconnectNuServer();
            // The sleep manager is stopped last, after the device connection is closed.
            this.sleep_manage.Stop();
        }

        #region // Change All Text to New Language
        /// <summary>
        /// Re-texts every open form from old_lng to new_lng. Each form gets both languages, not
        /// just the new one. Forms that are not open are skipped and get no update.
        /// </summary>
        public void ChangeLanguage(CommonUse.Language.LanguageManage.LanguageType old_lng, CommonUse.Language.LanguageManage.LanguageType new_lng)
        {

            if (this.main_tree_ != null && !this.main_tree_.IsDisposed)
            {
                this.main_tree_.ChangeLanguage(old_lng, new_lng);
            }

            if (this.bs_tx_stream_config_form_ != null && !this.bs_tx_stream_config_form_.IsDisposed)
            {
                this.bs_tx_stream_config_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (this.bs_media_config_form_ != null && !this.bs_media_config_form_.IsDisposed)
            {
                this.bs_media_config_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (this.bs_port_config_form_ != null && !this.bs_port_config_form_.IsDisposed)
            {
                this.bs_port_config_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (this.bs_cap_config_form_ != null && !this.bs_cap_config_form_.IsDisposed)
            {
                this.bs_cap_config_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (this.bs_arp_config_form_ != null && !this.bs_arp_config_form_.IsDisposed)
            {
                this.bs_arp_config_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (this.bs_scnt_config_form_ != null && !this.bs_scnt_config_form_.IsDisposed)
            {
                this.bs_scnt_config_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (this.bs_loopback_config_form_ != null && !this.bs_loopback_config_form_.IsDisposed)
            {
                this.bs_loopback_config_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (this.groupid_setup_form_ != null && !this.groupid_setup_form_.IsDisposed)
            {
                this.groupid_setup_form_.ChangeLanguage(old_lng, new_lng);
            }

            if (this.main_counter_form_ != null && !this.main_counter_form_.IsDisposed)
            {
                this.main_counter_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (this.chart_form_ != null && !this.chart_form_.IsDisposed)
            {
                this.chart_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (this.custom_counter_form != null && !this.custom_counter_form.IsDisposed)
            {
                this.custom_counter_form.ChangeLanguage(old_lng, new_lng);
            }
            // The list is checked element by element, because it may hold null or disposed
            // entries.
            foreach (CounterForm.MainCounterForm c in specific_counter_forms_)
            {
                if (c != null && !c.IsDisposed)
                {                                                                       
                    c.ChangeLanguage(old_lng, new_lng);
                }
            }
            if (this.tx_scnt_form_ != null && !this.tx_scnt_form_.IsDisposed)
            {
                this.tx_scnt_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (this.rx_scnt_form_ != null && !this.rx_scnt_form_.IsDisposed)
            {
                this.rx_scnt_form_.ChangeLanguage(old_lng, new_lng);
            }

            if (this.scnt_summary_form_ != null && !this.scnt_summary_form_.IsDisposed)
            {
                this.scnt_summary_form_.ChangeLanguage(old_lng, new_lng);
            }

            if (this.send_message_form_ != null && !this.send_message_form_.IsDisposed)
            {
                this.send_message_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (this.capture_buffer_form_ != null && !this.capture_buffer_form_.IsDisposed)
            {
                this.capture_buffer_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (this.router_nat_form_ != null && !this.router_nat_form_.IsDisposed)
            {
                this.router_nat_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (this.get_dut_mac_form_ != null && !this.get_dut_mac_form_.IsDisposed)
            {
                this.get_dut_mac_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (this.ping_ipv4_form_ != null && !this.ping_ipv4_form_.IsDisposed)
            {
                this.ping_ipv4_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (this.ping_ipv6_form_ != null && !this.ping_ipv6_form_.IsDisposed)
            {
                this.ping_ipv6_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (this.dhcpv4_server_form_ != null && !this.dhcpv4_server_form_.IsDisposed)
            {
                this.dhcpv4_server_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (this.dhcpv6_server_form_ != null && !this.dhcpv6_server_form_.IsDisposed)
            {
                this.dhcpv6_server_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (this.dhcpv4_client_form_ != null && !this.dhcpv4_client_form_.IsDisposed)
            {
                this.dhcpv4_client_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (this.dhcpv6_client_form_ != null && !this.dhcpv6_client_form_.IsDisposed)
            {
                this.dhcpv6_client_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (this.low_rate_tx_form_ != null && !this.low_rate_tx_form_.IsDisposed)
            {
                this.low_rate_tx_form_.ChangeLanguage(old_lng, new_lng);
            }

            // All forms for each port
            foreach (var ch in this.chassis_.Values)
            {
                // The chassis is looked up again by its cid, not through ch. Its info form gets a
                // rebuilt table from GetSystemInfo instead of a ChangeLanguage call.
                if (this.chassis_[ch.cid].module_info_form != null && !this.chassis_[ch.cid].module_info_form.IsDisposed)
                {
                    // Built once per chassis whose info form is open, so two open info forms cost
                    // two GetSystemInfo calls.
                    DataTable sys_info = GetSystemInfo();
                    this.chassis_[ch.cid].module_info_form.SetSysInfoTable(sys_info);
                }
                // ToArray iterates over a copy of the port values. If Ports is changed while a
                // form is switching language, the foreach does not fail with an enumeration error.
                foreach (var port in ch.Ports.Values.ToArray())
                {
                    // Of the per-port forms, only the tx stream config form is re-texted here; the
                    // other port dialogs are not updated.
                    if (port.tx_stream_config_form_ != null && !port.tx_stream_config_form_.IsDisposed)
                    {
                        port.tx_stream_config_form_.ChangeLanguage(old_lng, new_lng);
                    }
                }
            }

            #region // Refresh Tx-Speed
            // Speed text is reapplied for every locked port, identified by its cid, bid and pid,
            // so speed labels redrawn by the language change show current values.
            foreach (CommonUse.PortBase nowner_p in nu_device_.GetMyLockPorts())
            {
                SetSpeedToAllForms(nowner_p.cid, nowner_p.bid, nowner_p.pid);
            }
            #endregion

            // The MAC, IPv4 and IPv6 grid copy/paste context menus are shared and not owned by any
            // form, so their items are translated separately here.
            CommonUse.Language.LanguageManage.ChangeLanguage_MenuStrip(old_lng, new_lng, CommonUse.Spread9.SpGridCopyPasteMenu.GetContextMenuStrip(CommonUse.Spread9.CellType.MAC, true).Items);
            CommonUse.Language.LanguageManage.ChangeLanguage_MenuStrip(old_lng, new_lng, CommonUse.Spread9.SpGridCopyPasteMenu.GetContextMenuStrip(CommonUse.Spread9.CellType.IPv4, true).Items);
            CommonUse.Language.LanguageManage.ChangeLanguage_MenuStrip(old_lng, new_lng, CommonUse.Spread9.SpGridCopyPasteMenu.GetContextMenuStrip(CommonUse.Spread9.CellType.IPv6, true).Items);
        }
        #endregion
    }
}
