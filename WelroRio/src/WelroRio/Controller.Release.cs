/*
 * Handles the controller's shutdown and its runtime language switch, and defines the per-chassis
 * and per-port holders for open forms. Release works in a fixed order: it saves per-port configs,
 * detaches the device event handler and unlocks ports. It then releases the capture task and the
 * counter database, may ask whether to close the server, saves the global config, and only then
 * terminates or disconnects. ChangeLanguage passes the old and new language to every form that is
 * still open, and refreshes chassis system info and per-port speeds. Port.CloseAllForm closes
 * dialogs directly but routes the docked forms' closing through posted CloseForm events.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonUse;
using CommonUse.Language;
using BrineTia;
using Configuration;
using Task;
using WelroRio;

namespace WelroRio {
    partial class Controller {

        public enum ConnServerReturn { ExitAP, EnterNormalMode, EnterEvalutionMode, EnterDemoMode } ;

        /// <summary>
        /// The values are cast to ushort and posted as event codes, as CloseAllForm does with
        /// CloseForm. Because no values are given explicitly, the declaration order fixes each
        /// code, so inserting a member shifts every later code.
        /// </summary>
        public enum EventType : int {StartTx, StopTx, ShowProgress, HideProgress, 
                                        CreateDockLeftForm, 
                                        CreateDockBottomForm, 
                                        FloatForm, 
                                        ResotrFloatForm, 
                                        ShowRigthDockForm, 
                                        CloseForm,
                                        PortLockStatusChanged,
                                        SomeLockedPortTxStateChanged,
                                        AddChassisPanelToViewMenu,
                                        ModifyTabPageName,
                                        UpdateRecentConfigurationFiles,
                                    } ;

        /// <summary>
        /// The order of steps matters. Configs are collected before ports are unlocked, the custom
        /// counter settings are copied before SaveGlobalConfig, and the server is terminated only
        /// after everything is saved.
        /// </summary>
        public void Release() {
            //before release ports, save last config
            foreach (PortBase p in nu_device_.GetMyLockPorts()) {
                PerPortConfig cfg = config.GetPerPortConfig(p.cid, p.bid, p.pid);
                // A locked port with no per-port config is skipped silently.
                if (cfg != null) {
                    cfg.SaveLastConfigToFile();
                }
            }

            // After this, device events raised during the remaining shutdown steps no longer reach
            // OnCommonUseEvent.
            nu_device_.EventHandler -= new CommonUseEventArgs.EventHandler(OnCommonUseEvent);
            UnlockAllLockedPorts();

            if (capture_task != null) {
                capture_task.Release();
            }

            // Unlike capture_task, db_cnt_ is not null-checked here, so it must exist by the time
            // Release runs.
            db_cnt_.Release();

            bool terminate_server = false;
            // The question is asked only when the server allows closing and this client is the
            // only one connected. Two connected clients means no prompt, and the server keeps
            // running.
            if (nu_device_.AllowToCloseNuserver() &&
                nu_device_.GetNumOfClient() == 1) {
                string server_name = GetAPPConfigString(Properties.Resources.String_server_name);
                if (MessageBox.Show(string.Format(LanguageManage.L("Do you want to close {0} as well?"), server_name),
                        LanguageManage.L("Message"), MessageBoxButtons.YesNo) == DialogResult.Yes) {
                    terminate_server = true;
                }
            }

            // The custom counter form's settings are written into global_config by reference
            // before SaveGlobalConfig, so they are persisted. If the form was closed or never
            // opened, the values already in global_config are saved unchanged.
            if (custom_counter_form != null && !custom_counter_form.IsDisposed) {
                custom_counter_form.GetConfig(ref config.global_config.custmon_cnt_config);
            }

            SaveGlobalConfig();

            // The termination decision comes from the earlier prompt but runs only here, after the
            // configuration is saved. DisconnectNuServer follows whether or not the server was
            // terminated.
            if (terminate_server) {
                nu_device_.TerminateServer();
            }

            nu_device_.DisconnectNuServer();
            sleep_manage.Stop();
        }

        /// <summary>
        /// Each form is checked for null and IsDisposed because it may never have been opened or
        /// may already have been closed. Only live forms receive the old and new language.
        /// </summary>
        public void ChangeLanguage(LanguageManage.LanguageType old_lng, LanguageManage.LanguageType new_lng) {
            if (main_tree_ != null && (!main_tree_.IsDisposed)) {
                main_tree_.ChangeLanguage(old_lng, new_lng);
            }
             if (bs_tx_stream_config_form_ != null && !bs_tx_stream_config_form_.IsDisposed) {
                bs_tx_stream_config_form_.ChangeLanguage(old_lng, new_lng);
            }           
            if (bs_media_config_form_ != null && !bs_media_config_form_.IsDisposed) {
                bs_media_config_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (bs_port_config_form_ != null && !bs_port_config_form_.IsDisposed) {
                bs_port_config_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (bs_cap_config_form_ != null && !bs_cap_config_form_.IsDisposed) {
                bs_cap_config_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (bs_arp_config_form_ != null && !bs_arp_config_form_.IsDisposed) {
                bs_arp_config_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (bs_scnt_config_form_ != null && !bs_scnt_config_form_.IsDisposed) {
                bs_scnt_config_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (bs_loopback_config_form_ != null && !bs_loopback_config_form_.IsDisposed) {
                bs_loopback_config_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (bs_osc_clock_form_ != null && !bs_osc_clock_form_.IsDisposed) {
                bs_osc_clock_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (groupid_setup_form_ != null && !groupid_setup_form_.IsDisposed) {
                groupid_setup_form_.ChangeLanguage(old_lng, new_lng);
            }

            if (main_counter_form_ != null && !main_counter_form_.IsDisposed) {
                main_counter_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (chart_form_ != null && !chart_form_.IsDisposed) {
                chart_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (custom_counter_form != null && !custom_counter_form.IsDisposed) {
                custom_counter_form.ChangeLanguage(old_lng, new_lng);
            }
            // Entries in specific_counter_forms_ may be null or disposed, so each one is tested
            // individually.
            foreach (var cnt_form in specific_counter_forms_) {
                if (cnt_form != null && !cnt_form.IsDisposed) {
                    cnt_form.ChangeLanguage(old_lng, new_lng);
                }
            }

            if (tx_scnt_form_ != null && !tx_scnt_form_.IsDisposed) {
                tx_scnt_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (rx_scnt_form_ != null && !rx_scnt_form_.IsDisposed) {
                rx_scnt_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (scnt_summary_form_ != null && !scnt_summary_form_.IsDisposed) {
                scnt_summary_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (send_message_form_ != null && !send_message_form_.IsDisposed) {
                send_message_form_.ChangeLanguage(old_lng, new_lng);
            }

            if (capture_buffer_form_ != null && !capture_buffer_form_.IsDisposed) {
                capture_buffer_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (router_nat_form_ != null && !router_nat_form_.IsDisposed) {
                router_nat_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (get_dut_mac_form_ != null && !get_dut_mac_form_.IsDisposed) {
                get_dut_mac_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (ping_ipv4_form_ != null && !ping_ipv4_form_.IsDisposed) {
                ping_ipv4_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (ping_ipv6_form_ != null && !ping_ipv6_form_.IsDisposed) {
                ping_ipv6_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (dhcpv4_server_form_ != null && !dhcpv4_server_form_.IsDisposed) {
                dhcpv4_server_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (dhcpv6_server_form_ != null && !dhcpv6_server_form_.IsDisposed) {
                dhcpv6_server_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (dhcpv4_client_form_ != null && !dhcpv4_client_form_.IsDisposed) {
                dhcpv4_client_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (dhcpv6_client_form_ != null && !dhcpv6_client_form_.IsDisposed) {
                dhcpv6_client_form_.ChangeLanguage(old_lng, new_lng);
            }
            if (low_rate_tx_form_ != null && !low_rate_tx_form_.IsDisposed) {
                low_rate_tx_form_.ChangeLanguage(old_lng, new_lng);
            }

            // Module info forms are not sent ChangeLanguage. Instead, the system info table is
            // fetched again from the device, translated by ChangeLanguage_SystemInfo and set on
            // the form.
            foreach (Chassis ch in chassis_.Values) {
                if (chassis_[ch.cid].module_info_form != null && 
                        !chassis_[ch.cid].module_info_form.IsDisposed) {
                    System.Data.DataTable dt = nu_device_.GetSystemInfo(ch.cid);
                    dt = ChangeLanguage_SystemInfo(dt);
                    chassis_[ch.cid].module_info_form.SetSysInfoTable(dt);
                }

                // ToArray iterates over a snapshot of the port values rather than the live
                // dictionary.
                foreach (Port p in ch.Ports.Values.ToArray()) {
                    if (p.tx_stream_config_form_ != null && !p.tx_stream_config_form_.IsDisposed) {
                        p.tx_stream_config_form_.ChangeLanguage(old_lng, new_lng);
                    }
                }
            }

            // Speed text is pushed again to the forms of every port this client has locked,
            // presumably so it appears in the new language.
            foreach (PortBase p in nu_device_.GetMyLockPorts()) {
                SetSpeedToAllForms(p.cid, p.bid, p.pid);
            }

            // The shared copy/paste context menus for the TBC, TIMEC and DTC cell types are
            // translated separately, because they are not owned by any single form.
            LanguageManage.ChangeLanguage_MenuStrip(old_lng, new_lng, 
                CommonUse.Spread9.SpGridCopyPasteMenu.GetContextMenuStrip(CommonUse.Spread9.CellType.TBC, true).Items);
            LanguageManage.ChangeLanguage_MenuStrip(old_lng, new_lng, 
                CommonUse.Spread9.SpGridCopyPasteMenu.GetContextMenuStrip(CommonUse.Spread9.CellType.TIMEC, true).Items);
            LanguageManage.ChangeLanguage_MenuStrip(old_lng, new_lng, 
                CommonUse.Spread9.SpGridCopyPasteMenu.GetContextMenuStrip(CommonUse.Spread9.CellType.DTC, true).Items);
        }

        /// <summary>
        /// Ports is a SortedDictionary, so enumerating it yields ports in ascending key order.
        /// </summary>
        class Chassis {
            public ushort cid;
            public SortedDictionary<uint, Port> Ports = new SortedDictionary<uint, Port>();
            public CommonUse.Forms.ModuleInfoForm module_info_form;
        }

        /// <summary>
        /// Holds references to this port's forms and dialogs. Each reference stays null until the
        /// corresponding form is opened, and every use checks both null and IsDisposed.
        /// </summary>
        class Port : PortBase {
            public ConfigurationForm.TxStreamConfigForm tx_stream_config_form_ = null;
            public ConfigurationForm.MediaTypeConfigForm media_type_dlg = null;
            public ConfigurationForm.PortConfigForm port_cfg_dlg = null;
            public ConfigurationForm.CaptureConfigForm cap_cfg_dlg = null;
            public ConfigurationForm.ArpConfigForm arp_cfg_dlg = null;
            public ConfigurationForm.StreamCntConfigForm scnt_cfg_dlg = null;
            public ConfigurationForm.LoopbackConfigForm loopback_cfg_dlg = null;
            public ConfigurationForm.PhyConfigForm phy_cfg_dlg = null;

            public CounterForm.PerPortTxSCntForm tx_scnt_form_ = null;
            public CounterForm.PerPortRxSCntForm rx_scnt_form_ = null;
            public TaskForm.PerPortCaptureBufferForm cap_buffer_form_ = null;
            public TaskForm.PerPortGetDutMacForm get_dut_mac_dlg_ = null;

            public uint last_speed_when_apply_tx_stream;
            public bool NeedToReApplyTxStream;

            /// <summary>
            /// Configuration dialogs are closed synchronously. The tx stream, counter and capture
            /// buffer forms are hidden at once and a CloseForm event carrying the form is posted
            /// through EventHandler, which leaves the actual close to whoever handles that event.
            /// </summary>
            public void CloseAllForm(CommonUseEventArgs.EventHandler EventHandler, Form main_frame) {

                if (media_type_dlg != null && !media_type_dlg.IsDisposed) {
                    media_type_dlg.Close();
                }
                if (port_cfg_dlg != null && !port_cfg_dlg.IsDisposed) {
                    port_cfg_dlg.Close();
                }
                if (cap_cfg_dlg != null && !cap_cfg_dlg.IsDisposed) {
                    cap_cfg_dlg.Close();
                }
                if (arp_cfg_dlg != null && !arp_cfg_dlg.IsDisposed) {
                    arp_cfg_dlg.Close();
                }
                if (scnt_cfg_dlg != null && !scnt_cfg_dlg.IsDisposed) {
                    scnt_cfg_dlg.Close();
                }
                if (loopback_cfg_dlg != null && !loopback_cfg_dlg.IsDisposed) {
                    loopback_cfg_dlg.Close();
                }
                if (phy_cfg_dlg != null && !phy_cfg_dlg.IsDisposed) {
                    phy_cfg_dlg.Close();
                }
                if (get_dut_mac_dlg_ != null && !get_dut_mac_dlg_.IsDisposed) {
                    // The get-DUT-MAC dialog is hidden before Close, unlike the other dialogs
                    // above.
                    get_dut_mac_dlg_.Visible = false;
                    get_dut_mac_dlg_.Close();
                }

                if(tx_stream_config_form_ != null && !tx_stream_config_form_.IsDisposed) {
                    // Hiding the form first makes it disappear immediately, even though the posted
                    // event may be handled later.
                    tx_stream_config_form_.Visible = false;
                    CommonUseEventArgs.PostEvent(this, EventHandler, (ushort)EventType.CloseForm, tx_stream_config_form_, null, false);
                }
                if (tx_scnt_form_ != null && !tx_scnt_form_.IsDisposed) {
                    tx_scnt_form_.Visible = false;
                    CommonUseEventArgs.PostEvent(this, EventHandler, (ushort)EventType.CloseForm, tx_scnt_form_, null, false);
                }
                if (rx_scnt_form_ != null && !rx_scnt_form_.IsDisposed) {
                    rx_scnt_form_.Visible = false;
                    CommonUseEventArgs.PostEvent(this, EventHandler, (ushort)EventType.CloseForm, rx_scnt_form_, null, false);
                }
                if (cap_buffer_form_ != null && !cap_buffer_form_.IsDisposed) {
                    cap_buffer_form_.Visible = false;
                    CommonUseEventArgs.PostEvent(this, EventHandler, (ushort)EventType.CloseForm, cap_buffer_form_, null, false);
                }
            }
        }
    }
}
