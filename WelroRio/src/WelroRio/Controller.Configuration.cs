/*
 * Saves, loads and applies the whole test configuration (per-port sections plus a global section),
 * and builds the about, license and system-information views. Loading runs in a fixed order.
 * LoadConfiguration first checks that nothing is capturing or pinging. LoadAllConfigFromFile then
 * changes port locks to match the file, checks each port against the hardware, merges the settings
 * into the shared config, clears old test results, applies the config to the device and pushes
 * every section to the open forms through TransferDataToWindow. Saving serializes that same config
 * object and, on hardware, first refreshes its chassis information. Both paths set
 * config_file_name, the main window title and the ID_ConfigFileSaved event.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms; 
using System.Drawing;
using BrineTia;
using CommonUse;
using CommonUse.Language;
using Task;

using ConfigurationForm;
using FrameEditForm;
using CounterForm;
using TaskForm;
using WelroRio.Properties;

namespace WelroRio
{
    partial class Controller
    {
        public void SaveConfiguration()
        {
            CommonUse.LogFile.WriteLog("Save configuration...");
         
            if (config_file_name == null)
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "(*.nwc)|*.nwc";
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    config_file_name = dlg.FileName;
                else
                    return;
            }

            SaveAllConfigToFile(config_file_name);

            main_form_.Text = Helper_File.GetFileName(config_file_name) + " - " + GetAPPConfigString(WelroRio.Properties.Resources.String_ap_name);

            CommonUseEventArgs.PostEvent(this, base.EventHandler, (int)CommonUseEventArgs.EventID.ID_ConfigFileSaved, config_file_name);
        }

        /// <summary>
        /// Always asks for a new path. On cancel, config_file_name keeps its old value, so a later
        /// SaveConfiguration still writes to the previous file. On OK, the chosen path becomes the
        /// current file for all later saves.
        /// </summary>
        public void SaveAsConfiguration()
        {
            CommonUse.LogFile.WriteLog("Save As configuration...");
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "(*.nwc)|*.nwc";
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                config_file_name = dlg.FileName;
                SaveAllConfigToFile(config_file_name);
                main_form_.Text = Helper_File.GetFileName(config_file_name) + " - " + GetAPPConfigString(WelroRio.Properties.Resources.String_ap_name);
                CommonUseEventArgs.PostEvent(this, base.EventHandler, (int)CommonUseEventArgs.EventID.ID_ConfigFileSaved, config_file_name);
            }
        }

        /// <summary>
        /// Guards every load. It returns false and shows a message when any locked port is
        /// capturing, or when either ping task exists and reports Running. The checks run in that
        /// order, so only the first problem found is reported. A ping task that is null counts as
        /// idle.
        /// </summary>
        private bool CheckBeforLoadConfiguration()
        {
            PortBase[] ports_capture_state = this.nu_device_.GetLockstatusPorts(NuDevice.Port.PortLockStatus.LS_LOCK);
            if (SomePortsAreInCapState(ports_capture_state))
            {
                string caption = LanguageManage.L("Message");
                MessageBox.Show(LanguageManage.L("Can't load configuration while capturing buffer.")
                    , caption, System.Windows.Forms.MessageBoxButtons.OK);
                return false;
            }
            if (this.ping_ipv4_task != null && this.ping_ipv4_task.GetState() == Task.PingIPv4Task.State.Running)
            {
                string caption = LanguageManage.L("Message");
                MessageBox.Show(LanguageManage.L("Can't load configuration while performing Ping IPv4.")
                    , caption, System.Windows.Forms.MessageBoxButtons.OK);
                return false;
            }
            if (this.ping_ipv6_task != null && this.ping_ipv6_task.GetState() == Task.PingIPv6Task.State.Running)
            {
                string caption = LanguageManage.L("Message");
                MessageBox.Show(LanguageManage.L("Can't load configuration while performing Ping IPv6.")
                    , caption, System.Windows.Forms.MessageBoxButtons.OK);
                return false;
            }

            return true;

        }

        /// <summary>
        /// Runs the guard before the open dialog is shown, so the user is never asked for a file
        /// that could not be loaded anyway. The bool result of LoadAllConfigFromFile is not passed
        /// on.
        /// </summary>
        public void LoadConfiguration()
        {
            if (!CheckBeforLoadConfiguration())
            {
                return; // Some error occurs so can not load configuration.
            }

            CommonUse.LogFile.WriteLog("Load configuration...");
 
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "(*.nwc)|*.nwc";
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string file_name = dlg.FileName;
                LoadAllConfigFromFile(file_name);
            }
        }

        /// <summary>
        /// Same as the dialog version, but loads the given path directly, with no file dialog.
        /// </summary>
        public void LoadConfiguration(string file_name)
        {
            if (!CheckBeforLoadConfiguration())
            {
                return; // Some error occurs so can not load configuration.
            }

            CommonUse.LogFile.WriteLog("Load configuration file " + file_name + "...");

            LoadAllConfigFromFile(file_name);
        }
        
        /// <summary>
        /// Pushes the in-memory config out to every open form. Each of the per-port sections and
        /// each of the global sections goes through SetConfigToAllForms with a null first argument.
        /// Ports with no per-port config are skipped. It runs at the end of LoadAllConfigFromFile,
        /// after ApplyAllConfig, so the forms show what was just sent to the device.
        /// </summary>
        public void TransferDataToWindow()
        {
            // Ports' configuration
            foreach (Chassis chassis_search1 in chassis_.Values)
            {
                foreach (Port port in chassis_search1.Ports.Values)
                {
                    Configuration.PerPortConfig port_config = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                    if (port_config != null)
                    {
                        SetConfigToAllForms(null, port_config.TxStream);
                        SetConfigToAllForms(null, port_config.MediaType);
                        SetConfigToAllForms(null, port_config.PortConfig);
                        SetConfigToAllForms(null, port_config.Capture);
                        SetConfigToAllForms(null, port_config.ARP);
                        SetConfigToAllForms(null, port_config.SCnt);
                        SetConfigToAllForms(null, port_config.PingIpv4);
                        SetConfigToAllForms(null, port_config.PingIpv6);
                        SetConfigToAllForms(null, port_config.Dhcpv4Client);
                        SetConfigToAllForms(null, port_config.Dhcpv6Client);
                        SetConfigToAllForms(null, port_config.Dhcpv4Server);
                        SetConfigToAllForms(null, port_config.Dhcpv6Server);
                        SetConfigToAllForms(null, port_config.Group);
                        SetConfigToAllForms(null, port_config.Chart);
                        SetConfigToAllForms(null, port_config.GetDutMac);
                        SetConfigToAllForms(null, port_config.PortOverView);
                        SetConfigToAllForms(null, port_config.Loopback);
                        SetConfigToAllForms(null, port_config.SendMessage);
                        SetConfigToAllForms(null, port_config.RouterNat);
                        SetConfigToAllForms(null, port_config.RouterNatStream);
                        SetConfigToAllForms(null, port_config.TxScnt);
                        SetConfigToAllForms(null, port_config.RxScnt_General);
                        SetConfigToAllForms(null, port_config.RxScnt_XTAG);
                        SetConfigToAllForms(null, port_config.LowRateTx);
                    }
                }
            }
            // Short pause between the per-port pass and the global pass.
            SysFunction.Delay(10);

            // Global configuration
            SetConfigToAllForms(null, config.global_config.protocol_config);
            SetConfigToAllForms(null, config.global_config.router_nat_config);
            SetConfigToAllForms(null, config.global_config.chart_config);
            SetConfigToAllForms(null, config.global_config.bs_tx_stream_config);
            SetConfigToAllForms(null, config.global_config.bs_traffic_flow_config);
            SetConfigToAllForms(null, config.global_config.send_message_config);
            SetConfigToAllForms(null, config.global_config.summary_scnt_config);
            SetConfigToAllForms(null, config.global_config.main_cnt_config);
            SetConfigToAllForms(null, config.global_config.custmon_cnt_config);
        }

        /// <summary>
        /// Resets the test results of one port (chassis cid, board bid, port pid) before new
        /// settings are applied. Report grids are cleared only in forms that are open and not
        /// disposed. Ping results are cleared in the tasks, and the DHCP server tasks for the port
        /// are stopped. For each DHCP client task, the lease release is issued before Stop. Tasks
        /// that are null are skipped.
        /// </summary>
        public void ClearTestReport(ushort cid, byte bid, byte pid)
        {
            if (this.get_dut_mac_form_ != null && !this.get_dut_mac_form_.IsDisposed)
                this.get_dut_mac_form_.ClearReport(cid, bid, pid);
            if (this.ping_ipv4_form_ != null && !this.ping_ipv4_form_.IsDisposed)
                this.ping_ipv4_form_.ClearReport(cid, bid, pid);
            if (this.ping_ipv6_form_ != null && !this.ping_ipv6_form_.IsDisposed)
                this.ping_ipv6_form_.ClearReport(cid, bid, pid);
            if (this.router_nat_form_ != null && !this.router_nat_form_.IsDisposed)
                this.router_nat_form_.ClearReport(cid, bid, pid);

            if (this.ping_ipv4_task != null)
            {
                this.ping_ipv4_task.Clear(cid, bid, pid);
            }
            if (this.ping_ipv6_task != null)
            {
                this.ping_ipv6_task.Clear(cid, bid, pid);
            }


            if (this.dhcpv4_server_task != null)
                this.dhcpv4_server_task.Stop(cid, bid, pid);
            if (this.dhcpv6_server_task != null)
                this.dhcpv6_server_task.Stop(cid, bid, pid);

            if (this.dhcpv4_client_task != null)
            {
                this.dhcpv4_client_task.Release_Client_IP(cid, bid, pid);
                this.dhcpv4_client_task.Stop(cid, bid, pid);
            }
            if (this.dhcpv6_client_task != null)
            {
                this.dhcpv6_client_task.Release_Client_IP(cid, bid, pid);
                this.dhcpv6_client_task.Stop(cid, bid, pid);
            }
        }

        /// <summary>
        /// Fills one port's config at startup. When LoadLastConfiguration is set, it tries the
        /// port's last-saved settings. If that read returns false, or the flag is off, it falls
        /// back to defaults built from the port's maximum line rate and properties. The port must
        /// exist and have a per-port entry, otherwise nothing happens.
        /// </summary>
        private void LoadPerPortConfig(ushort cid, byte bid, byte pid)
        {
            if (false == this.ExistPort(cid, bid, pid)) { return; }
            Configuration.PerPortConfig port_config = config.GetPerPortConfig(cid, bid, pid);
            if (port_config == null) return;
            Port local_port = GetPort(cid, bid, pid);
            bool bDefaultConfig = false;
            PortProperty p = nu_device_.GetProperty(local_port.cid, local_port.bid, local_port.pid);
            uint line_rate = nu_device_.GetMaxLineRate(local_port.cid, local_port.bid, local_port.pid);
            if (LoadLastConfiguration)
            {
                if (false == port_config.LoadLastConfigFromFile(line_rate, p))
                {
                    bDefaultConfig = true;
                }
            }
            else
            {
                bDefaultConfig = true;
            }
            if (bDefaultConfig)
            {
                port_config.LoadDefaultConfig(line_rate, p);
            }
            // Marks the freshly loaded state as unmodified, whichever of the two sources filled
            // it.
            port_config.Dirty = false;

        }

        /// <summary>
        /// Writes one port's current settings to its last-config store, so a later
        /// LoadPerPortConfig can restore them. Ports that are absent or have no config entry are
        /// ignored.
        /// </summary>
        private void SaveLastConfigToFile(ushort cid, byte bid, byte pid)
        {
            if (false == this.ExistPort(cid, bid, pid)) { return; }
            Configuration.PerPortConfig port_config = config.GetPerPortConfig(cid, bid, pid);
            if (port_config == null) return;
            port_config.SaveLastConfigToFile();
        }

        /// <summary>
        /// Loads the global settings from Config\setting.cfg under the startup folder. Defaults are
        /// set first, so a missing file or a failed read leaves the defaults in place. The loaded
        /// object replaces global_config only when LoadFromFile reports success.
        /// </summary>
        private void LoadGlobalConfig()
        {
            config.global_config.SetToDefault();
            string path = Application.StartupPath + @"\Config\setting.cfg";
            if (System.IO.File.Exists(path) == false)
            {
                return;
            }
            Configuration.GlobalConfig tmp;
            if (Configuration.GlobalConfig.LoadFromFile(out tmp, path))
            {
                config.global_config = tmp;
            }
        }


        /// <summary>
        /// Writes global_config to the same Config\setting.cfg path that LoadGlobalConfig reads.
        /// </summary>
        private void SaveGlobalConfig()
        {
            string path = Application.StartupPath + @"\Config\setting.cfg";
            Configuration.GlobalConfig.SaveToFile(config.global_config, path);
        }

        /// <summary>
        /// Serializes the whole config object to file_name. On a hardware device, chassis_info is
        /// cleared and rebuilt first from the current EEPROM and board-status reports, so the saved
        /// file describes the modules present at save time. On other device types, chassis_info is
        /// written as it stands.
        /// </summary>
        private bool SaveAllConfigToFile(string file_name)
        { 
            if (nu_device_.GetDeviceType() == NuDevice.DeviceType.Hardware)
            {
                BrineTia.RMModule_EEPROMREPORT_T[] ee_reports = nu_device_.GetAllChassisEEPROMReport();
                BrineTia.RMModule_BOARDSTATUSREPORT_T[] bs_reports = nu_device_.GetAllChassisBoardStatusReport();

                Configuration.ChassisInfoConfig chassisInfo = config.global_config.chassis_info;
                // Cleared first so that boards removed since the last save do not stay in the
                // file.
                chassisInfo.Clear();
                foreach (RMModule_EEPROMREPORT_T report in ee_reports)
                {
                    PortProperty pp = nu_device_.GetProperty(report.chasid, report.boardid, report.portid);
                    chassisInfo.AddBoard(report.chasid, report.boardid, pp.CardTypeID, pp.CardName, string.Empty);
                    chassisInfo.SetEeproom(report);
                }
                // Board-status reports are added in a second pass. AddBoard is called again for
                // boards the EEPROM pass may already have added.
                for (int loop1 = 0; loop1 < bs_reports.Length; loop1++)
                {
                    PortProperty pp = nu_device_.GetProperty(bs_reports[loop1].chassis_id, bs_reports[loop1].board_id, bs_reports[loop1].port_id);                   
                    chassisInfo.AddBoard(bs_reports[loop1].chassis_id, bs_reports[loop1].board_id, pp.CardTypeID, pp.CardName, string.Empty);
                    chassisInfo.SetBoardStatus(bs_reports[loop1]);
                }
                
            }
            
            Configuration.AllConfig.SaveToFile(config, file_name);
      
            return true;
           } 
        
        /// <summary>
        /// Loads a config file and makes it live. Order: parse the file; lock and unlock ports to
        /// match it; check each port against the hardware; merge the settings; report problems;
        /// clear old results; apply; refresh forms. It returns false on a parse failure, or when no
        /// port from the file ends up available and locked. In those false cases after parsing, the
        /// merged settings are already in config, but config_file_name, the title and
        /// ApplyAllConfig are left untouched.
        /// </summary>
        public bool LoadAllConfigFromFile(string file_name)
        {
            Configuration.AllConfig local_config = null;
            
            PortBase[] available_ports = null; // ports exists at local
            // A file that fails to parse stops the load before any port lock is changed.
            if (false == Configuration.AllConfig.LoadFromFile(out local_config, file_name))
            {
                MessageBox.Show(LanguageManage.L("Unrecognizable file format."), LanguageManage.L("Message"));
                return false;
            }

            string error_string;
#region Unlock & Lock ports
            // Ports the file no longer uses are unlocked, and ports the file lists that the device
            // can still lock are locked. Timestamps are then cleared only on the newly locked
            // ports.
            PortBase[] local_locked_ports = nu_device_.GetLockstatusPorts(NuDevice.Port.PortLockStatus.LS_LOCK);
            PortBase[] device_unlocked_ports = nu_device_.GetPortsListCanBeLock();
            PortBase[] can_be_locked_ports = local_config.GetCanBeLockPorts(local_locked_ports, device_unlocked_ports);
            PortBase[] can_be_unlocked_ports = local_config.GetShouldBeUnLockPorts(local_locked_ports);
            UnLockPorts(can_be_unlocked_ports);
            
            LockPorts(can_be_locked_ports);
            nu_device_.ClearTimestamp(can_be_locked_ports);
#endregion Unlock & Lock ports

#region Port loading out of range.
            // First pass over the file's ports. Entries are skipped when the sub-port does not
            // exist, when there is no local Port, or when the card type differs from the installed
            // card. Each remaining entry gets its progress line, a compatibility pass, and
            // defaults for any null section, sized to that port's maximum line rate.
            foreach (Configuration.PerPortConfig perport_config_temp in local_config.ports_config.Values)
            {
                Port ports_= GetPort(perport_config_temp.cid, perport_config_temp.bid, perport_config_temp.pid);
                PortProperty ports_prop_ = nu_device_.GetProperty(perport_config_temp.cid, perport_config_temp.bid, perport_config_temp.pid);

                if (this.nu_device_.ExistSubPort(perport_config_temp.cid, perport_config_temp.bid, perport_config_temp.pid) == false)
                {
                    continue;
                }

                if (null == ports_)
                {
                    continue;
                }

                if (perport_config_temp.CardType != ports_.CardType)
                { //Port setting idenfify with Load configuration is different from the currently present port
                    continue;
                }

                ShowProgressBar(LanguageManage.L("Load Configurations") + ": " + perport_config_temp.PortName, CommonUse.Forms.ProgressBar.ShowMode.Bar);  
                SysFunction.Delay(10);
                uint line_rate = nu_device_.GetMaxLineRate(perport_config_temp.cid, perport_config_temp.bid, perport_config_temp.pid);            
                perport_config_temp.Compatibility_Process(ports_prop_);
                perport_config_temp.SetNullConfigToDefault(perport_config_temp.cid, perport_config_temp.bid, perport_config_temp.pid, line_rate, ports_prop_);
            }
#endregion Port loading out of range.


#region Load configuration
            // The file's global section replaces the current one as a clone, so later edits to
            // config do not touch local_config.
            this.config.global_config = local_config.global_config.Clone();

            StringBuilder sb = new StringBuilder();
            int i = 0;
            // Second pass: each matching port's per-port entry is replaced with the one from the
            // file. Unlike the first pass, this filter has no ExistSubPort check.
            foreach (Configuration.PerPortConfig perport_config_temp in local_config.ports_config.Values)
            {
                Port ports_ = GetPort(perport_config_temp.cid, perport_config_temp.bid, perport_config_temp.pid);
                uint line_rate = nu_device_.GetMaxLineRate(perport_config_temp.cid, perport_config_temp.bid, perport_config_temp.pid);
                PortProperty ports_prop_ = nu_device_.GetProperty(perport_config_temp.cid, perport_config_temp.bid, perport_config_temp.pid);

                if ((null != ports_) && (perport_config_temp.CardType == ports_.CardType))
                {
                    Configuration.PerPortConfig tmp = this.config.GetPerPortConfig(ports_.cid, ports_.bid, ports_.pid);
                    if (tmp != null)
                    {
                        // The old stream config is cloned before the replacement, so it can be put
                        // back if the imported streams do not fit this port.
                        Configuration.TxStreamConfig stream = tmp.TxStream.Clone();
                        this.config.SetPerPortConfig(ports_.cid, ports_.bid, ports_.pid, perport_config_temp);
                        // When the imported stream entries fail the import check for this port,
                        // the error is added to the message list. The saved old streams are then
                        // recalculated for this line rate and put back. All other imported
                        // sections stay.
                        if (false == Configuration.TxStreamConfig.CheckEntriesAvailableForImport(perport_config_temp.TxStream.Entries.ToArray(), ports_, ports_prop_, perport_config_temp.PortConfig, out error_string))
                        {                     
                            // Duplicate errors are listed once, and the counter rises only when a
                            // line is added. Example: ports A and B give the same error and port C
                            // a different one. The list is then "1. <error>" and "2. <other
                            // error>".
                            if(sb.ToString().IndexOf(error_string, 0) == -1)
                                sb.Append(++i +". "+ error_string + System.Environment.NewLine);
                            stream.ReCalStream(line_rate, ports_prop_, tmp.PortConfig);
                            this.config.ports_config[ports_.uid].TxStream = stream;
                        }   
                    }                
                }
            }
            string tmpIdentify;
            if (sb != null && sb.Length != 0)
                tmpIdentify = sb.ToString();
            else
                tmpIdentify = string.Empty;

            //Only existing port;print an error message
            local_locked_ports = nu_device_.GetLockstatusPorts(NuDevice.Port.PortLockStatus.LS_LOCK);
            PortBase[] ports_not_exists = local_config.GetNotExistPorts(local_locked_ports);
            if (ports_not_exists != null && ports_not_exists.Length != 0)
            {
                // The numbered prefix is added only when earlier errors exist. Example: two stream
                // errors make this "3. " plus the port list. With no stream errors, the port list
                // stands alone without a number.
                if (tmpIdentify != string.Empty)
                    tmpIdentify += ++i + ". ";
                string message = LanguageManage.L("The ports below are not reserved or do not exist.") + System.Environment.NewLine + Helper_Port.PortsArrayToString(ports_not_exists);
                tmpIdentify += message;
            }
            
            HideProgressBar();

            if (tmpIdentify != string.Empty)
                MessageBox.Show(tmpIdentify, LanguageManage.L("Message"));


#endregion Load configuration


            // Only ports from the file that are now locked go on. If none are left, the load ends
            // here.
            available_ports = local_config.GetAvailablePorts(local_locked_ports);
            if (available_ports == null || available_ports.Length == 0)
            {
                return false;
            }

            PortBase[] locked_ports = FetchLockedPorts(available_ports);        
            if (locked_ports == null || locked_ports.Length == 0)
            {
                return false;
            }

            // For each locked port with a config entry, old test results and DHCP/ping state are
            // cleared. The port's receive counter map, rebuilt from its SCnt section, is then sent
            // to the device. This happens before ApplyAllConfig.
            foreach (PortBase ports_ in locked_ports)
            { // Clear Result of test function
                Port local_port = this.GetPort(ports_.cid, ports_.bid, ports_.pid);
                if (local_port != null)
                {
                    Configuration.PerPortConfig loacl_config = this.config.GetPerPortConfig(local_port.cid, local_port.bid, local_port.pid);
                    if (loacl_config != null)
                    {
                        this.ClearTestReport(local_port.cid, local_port.bid, local_port.pid);
                        BrineTia.HandleReport_Scnt.ScntMap[] new_rx_map = loacl_config.SCnt.ToNSConfig();
                        this.nu_device_.SetRxCntMap(ports_.cid, ports_.bid, ports_.pid, new_rx_map);
                    }
                }
            }

            // The loaded file becomes the current save target, and the same ID_ConfigFileSaved
            // event as a save is posted.
            config_file_name = file_name;
            main_form_.Text = Helper_File.GetFileName(config_file_name) + " - " + GetAPPConfigString(WelroRio.Properties.Resources.String_ap_name);
            CommonUseEventArgs.PostEvent(this, base.EventHandler, (int)CommonUseEventArgs.EventID.ID_ConfigFileSaved, config_file_name);

            // The device is configured first, then the forms are refreshed from the same config.
            ApplyAllConfig(locked_ports);
            
            TransferDataToWindow();
            return true;    
        }

        /// <summary>
        /// Translates the fixed English labels in every cell of the table in place and returns the
        /// same table. Each cell is converted to a string and rewritten once per label. Longer
        /// labels such as "Slot No." and "Lock Status" are replaced before their shorter forms
        /// "Slot" and "Lock".
        /// </summary>
        private DataTable ChangeLanguage_SystemInfo(DataTable dt)
        {
            // Change to local language
            for (int rows = 0; rows < dt.Rows.Count; rows++)
            {
                DataRow row = dt.Rows[rows];
                for (int columns = 0; columns < dt.Columns.Count; columns++)
                {
                    row[columns] = row[columns].ToString().Replace("Slot No.", LanguageManage.L("Slot No."));
                    row[columns] = row[columns].ToString().Replace("Module Name", LanguageManage.L("Module Name"));
                    row[columns] = row[columns].ToString().Replace("Firmware Version", LanguageManage.L("Firmware Version"));
                    row[columns] = row[columns].ToString().Replace("FPGA Version", LanguageManage.L("FPGA Version"));
                    row[columns] = row[columns].ToString().Replace("PROM Version", LanguageManage.L("PROM Version"));
                    row[columns] = row[columns].ToString().Replace("PCB Version", LanguageManage.L("PCB Version"));
                    row[columns] = row[columns].ToString().Replace("Lock Status", LanguageManage.L("Lock Status"));
                    row[columns] = row[columns].ToString().Replace("Serial Number", LanguageManage.L("Serial Number"));
                    row[columns] = row[columns].ToString().Replace("MAC Address", LanguageManage.L("MAC Address"));
                    row[columns] = row[columns].ToString().Replace("Slot", LanguageManage.L("Slot"));
                    row[columns] = row[columns].ToString().Replace("Lock", LanguageManage.L("Lock"));
                    row[columns] = row[columns].ToString().Replace("Unlock", LanguageManage.L("Unlock"));
                    row[columns] = row[columns].ToString().Replace("Chassis ID", LanguageManage.L("Chassis ID"));
                }    
            }
            return dt;
        }

        /// <summary>
        /// Adds one worksheet per chassis to the workbook at file_path_name. Sheets are numbered
        /// from 1 in the dictionary's enumeration order, for example "#1 Chassis" and "#2 Chassis"
        /// in the local language. Each table has its labels translated and its last two columns
        /// dropped before it is written.
        /// </summary>
        private void AddSysInfoToExcelFile(string file_path_name)
        {
            int chasCntNum = 1;
            foreach (KeyValuePair<ushort, Chassis> sysMng in chassis_)
            {
                DataTable dt = this.nu_device_.GetSystemInfo(sysMng.Key);
                dt = ChangeLanguage_SystemInfo(dt); //Change System info the local language.
                dt.Columns.RemoveAt(dt.Columns.Count - 1);
                dt.Columns.RemoveAt(dt.Columns.Count - 1);
                string attached_sheetname = "#" + (chasCntNum++) + " " + LanguageManage.L("Chassis");
                CommonUse.NPOI2.Helper_NPOI.AddTableToFile(dt, attached_sheetname, file_path_name);
            }
        }

        /// <summary>
        /// Adds an "About" sheet with two columns: label and value. The rows hold the application
        /// name with its version and build date as year/month/day, the device API version, and the
        /// company long name.
        /// </summary>
        private void AddAboutInfoToExcelFile(string file_path_name)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("rowname", typeof(string));
            dt.Columns.Add("content", typeof(string));

            DataRow dr;
            dr = dt.NewRow();
            dr[0] = LanguageManage.L("Software Name");
            dr[1] = GetAPPConfigString(WelroRio.Properties.Resources.String_ap_name) + " " + SysFunction.GetAPVersion() + " (" + CommonUse.Version.VersionBuildDate.year + "/" + CommonUse.Version.VersionBuildDate.month + "/" + CommonUse.Version.VersionBuildDate.day + ")";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "RalteNor-RM";
            dr[1] = this.nu_device_.APIVersion;
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = LanguageManage.L("Company");
            dr[1] = LanguageManage.L(GetAPPConfigString(WelroRio.Properties.Resources.String_company_long_name));
            dt.Rows.Add(dr);

            string attached_sheetname = LanguageManage.L("About");
            CommonUse.NPOI2.Helper_NPOI.AddTableToFile(dt, attached_sheetname, file_path_name);

        }

        /// <summary>
        /// Builds the two-column about table for chassis cid from its control port's EEPROM and
        /// board-status reports. The license validity strings keep their content, but the words
        /// "Unlimited" and "times" inside them are translated one by one.
        /// </summary>
        private DataTable GetAboutSystemInfo(ushort cid)
        {
            NuDevice.Port ctrl_port = nu_device_.GetControlPort(cid);

            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[]{
                    new DataColumn("rowname",typeof(System.String)),
                    new DataColumn("content",typeof(System.String)),
                    });

            DataRow dr;
            dr = dt.NewRow();
            dr[0] = LanguageManage.L("Model");
            dr[1] = ctrl_port.eeprom_report.ModuleName;
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = LanguageManage.L("Agent") + "/" + LanguageManage.L("Customer");
            dr[1] = LanguageManage.L(GetAPPConfigString(WelroRio.Properties.Resources.String_company_short_name)) + " " + LanguageManage.L("Agent");
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = LanguageManage.L("S/N");
            dr[1] = ctrl_port.eeprom_report.GetSN();
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = LanguageManage.L("PCB Version");
            dr[1] = ctrl_port.board_status_report.BackboneVersionString;
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = LanguageManage.L("FPGA Version");
            dr[1] = ctrl_port.board_status_report.FPGAVersionString;
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = LanguageManage.L("Firmware Version");
            dr[1] = ctrl_port.board_status_report.FWVersionString;
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = LanguageManage.L("HW License");
            dr[1] = LanguageManage.L(ctrl_port.eeprom_report.HWLicenseType);
            dt.Rows.Add(dr);
            
            dr = dt.NewRow();
            dr[0] = LanguageManage.L("HW Upgrade/Usage LIC.Valid for");
            string hw_license = ctrl_port.eeprom_report.HWLicense;
            hw_license = hw_license.Replace("Unlimited", LanguageManage.L("Unlimited"));
            hw_license = hw_license.Replace("times", LanguageManage.L("times"));
            dr[1] = hw_license;
            dt.Rows.Add(dr);
            
            dr = dt.NewRow();
            dr[0] = LanguageManage.L("SW License");
            dr[1] = LanguageManage.L(ctrl_port.eeprom_report.SWLicenseType);
            dt.Rows.Add(dr);
            
            dr = dt.NewRow();
            dr[0] = LanguageManage.L("SW Upgrade/Usage LIC.Valid for");

            string sw_license = ctrl_port.eeprom_report.SWLicense;
            sw_license = sw_license.Replace("Unlimited", LanguageManage.L("Unlimited"));
            sw_license = sw_license.Replace("times", LanguageManage.L("times"));
            dr[1] = sw_license;

            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = LanguageManage.L("API Version");
            dr[1] = this.nu_device_.APIVersion;
            dt.Rows.Add(dr);

            return dt;
        }

        /// <summary>
        /// Enables or disables every open dialog in one call: the controller-level dialogs, then
        /// each port's configuration dialogs in every chassis. A dialog that is null or already
        /// disposed is skipped, so ports whose dialogs were never opened are ignored.
        /// </summary>
        public void EnableAllDialog(bool enable)
        {
            if (this.clock_test_dlg != null && this.clock_test_dlg.IsDisposed == false)
            {
                this.clock_test_dlg.Enabled = enable;
            }

            if (this.traffic_config_dlg != null && this.traffic_config_dlg.IsDisposed == false)
            {
                this.traffic_config_dlg.Enabled = enable;
            }
            
            if (this.ifg_cal_dlg != null && this.ifg_cal_dlg.IsDisposed == false)
            {
                this.ifg_cal_dlg.Enabled = enable;
            }

            if (this.get_dut_mac_form_ != null && this.get_dut_mac_form_.IsDisposed == false)
            {
                this.get_dut_mac_form_.Enabled = enable;
            }

            foreach (Chassis chassis_search1 in chassis_.Values)
            {
                foreach (Port port in chassis_search1.Ports.Values)
                {
                    if (port.media_type_dlg != null && port.media_type_dlg.IsDisposed == false)
                    {
                        port.media_type_dlg.Enabled = enable;
                    }

                    if (port.port_cfg_dlg != null && port.port_cfg_dlg.IsDisposed == false)
                    {
                        port.port_cfg_dlg.Enabled = enable;
                    }

                    if (port.cap_cfg_dlg != null && port.cap_cfg_dlg.IsDisposed == false)
                    {
                        port.cap_cfg_dlg.Enabled = enable;
                    }

                    if (port.arp_cfg_dlg != null && port.arp_cfg_dlg.IsDisposed == false)
                    {
                        port.arp_cfg_dlg.Enabled = enable;
                    }

                    if (port.scnt_cfg_dlg != null && port.scnt_cfg_dlg.IsDisposed == false)
                    {
                        port.scnt_cfg_dlg.Enabled = enable;
                    }

                    if (port.loopback_cfg_dlg != null && port.loopback_cfg_dlg.IsDisposed == false)
                    {
                        port.loopback_cfg_dlg.Enabled = enable;
                    }
                    if (port.phy_cfg_dlg != null && port.phy_cfg_dlg.IsDisposed == false)
                    {
                        port.phy_cfg_dlg.Enabled = enable;
                    }

                    if (port.get_dut_mac_dlg_ != null && port.get_dut_mac_dlg_.IsDisposed == false)
                    {
                        port.get_dut_mac_dlg_.Enabled = enable;
                    }
                }
            }
         }

        public void ShowDialog_About()
        {
            CommonUse.Forms.SimpleAboutForm dlg = new CommonUse.Forms.SimpleAboutForm();
            dlg.APIcon = new System.Drawing.Icon(SysFunction.GetAPPath() + @"\Icon\app_icon.ico");
            dlg.AP_Name = GetAPPConfigString(WelroRio.Properties.Resources.String_ap_name) + " " + SysFunction.GetAPVersion() + " (" + CommonUse.Version.VersionBuildDate.year + "/" + CommonUse.Version.VersionBuildDate.month + "/" + CommonUse.Version.VersionBuildDate.day + ")";
            dlg.APIVersion = this.nu_device_.APIVersion;
            dlg.Company_Name = GetAPPConfigString(WelroRio.Properties.Resources.String_company_long_name);
            dlg.CopyRigth_From_Year = Settings.Default.CopyrightBeginYear;
            dlg.CopyRigth_To_Year = CommonUse.Version.VersionBuildDate.year;
            dlg.ShowDialog();
        }

        /// <summary>
        /// Shows the modal requirements dialog from the device's required-versions table. The
        /// column count is set before any row is added. Every cell is passed through the language
        /// manager before display.
        /// </summary>
        public void ShowDialog_SystemRequirement()
        {
            CommonUse.Forms.RequirementsForm dlg = new CommonUse.Forms.RequirementsForm();

            DataTable dt_Required_Versions = BrineTia.NuDevice.GetRequirementVersion();
            dlg.Company = GetAPPConfigString(WelroRio.Properties.Resources.String_company_short_name);
            dlg.SetColumnCount(dt_Required_Versions.Columns.Count);

            foreach (DataRow dr in dt_Required_Versions.Rows)
            {
                List<string> l = new List<string>();
                for (int i = 0; i < dt_Required_Versions.Columns.Count; ++i)
                    l.Add(CommonUse.Language.LanguageManage.L(dr[i].ToString()));
                dlg.AddVersionInfo(l.ToArray());
            }

            dlg.ShowDialog();
        }

        /// <summary>
        /// Shows the license window for chassis cid, using the EEPROM information of its control
        /// port and the selected language code.
        /// </summary>
        public void ShowDialog_LicenseInfo(ushort cid)
        {
            CommonUse.PortBase ctrl_port = this.nu_device_.GetControlPort(cid);
            byte language = this.Get_RalteNor_LicenseCheck_Laguage();
            CommonUse.APIDeclare.RalteNor_LicenseCheck.RalteNor_ShowLicense(nu_device_.GetEEPROMInfo(ctrl_port.cid, ctrl_port.bid, ctrl_port.pid), language, 1);
        }

        /// <summary>
        /// Returns the single main tree form, and builds it again only when it is null or disposed.
        /// A new form is filled with the specific counters, every usable chassis, and each port
        /// this client has locked, including that port's loopback and PHY setup flags.
        /// ID_ShowMainTree is posted on every call, including calls that reuse the existing form.
        /// </summary>
        public Form CreateForm_MainTree()
        {
            if (main_tree_ == null || main_tree_.IsDisposed)
            {
                main_tree_ = new MainTreeForm();
                main_tree_.Init(Controller.GetAPPConfigString(WelroRio.Properties.Resources.String_ap_name));
                main_tree_.TreeSelEventHandler += new MainTreeForm.SelChangedEventHandler(MainTreeAfterSelect);
             
                foreach (MainCounterForm mcnt_frm in specific_counter_forms_)
                {
                    main_tree_.AddSpecificCounter(mcnt_frm.Title);
                }
                
                foreach (ushort cid in this.nu_device_.GetUseableChassisIDs())
                {
                    main_tree_.AddChassis(cid);
                }

                foreach (PortBase item in this.nu_device_.GetMyLockPorts())
                {
                    PortProperty p = this.nu_device_.GetProperty(item.cid, item.bid, item.pid);
                    main_tree_.AddPort(item.cid, item.bid, item.pid, item.PortName, p.Loopback.Enable, p.Phy.PhySetupEnable);
                }

                main_tree_.InitialShow(GetAPPConfigString(WelroRio.Properties.Resources.String_ap_name));
            }

            CommonUseEventArgs.PostEvent(this, base.EventHandler, (int)CommonUseEventArgs.EventID.ID_ShowMainTree, main_tree_);
            return main_tree_;
        }

        /// <summary>
        /// Returns the module-information form cached on the chassis, or null when chassis cid does
        /// not exist. The form is built again only when it is missing or disposed, using the
        /// translated system-information table. The show event is posted on every call, as in
        /// CreateForm_MainTree.
        /// </summary>
        public Form CreateForm_ModuleInformation(ushort cid)
        {
            if (!ChassisExist(cid)) { return null; }

            CommonUse.Forms.ModuleInfoForm frm = chassis_[cid].module_info_form;

            if (frm == null || frm.IsDisposed)
            {
                frm = new CommonUse.Forms.ModuleInfoForm();
                DataTable dt_sys = this.nu_device_.GetSystemInfo(cid);
                dt_sys = ChangeLanguage_SystemInfo(dt_sys);

                frm.SetSysInfoTable(dt_sys);

                chassis_[cid].module_info_form = frm;
                
            }
            CommonUseEventArgs.PostEvent(this, base.EventHandler, (int)CommonUseEventArgs.EventID.ID_ShowModuleInformationForm, frm);
            return chassis_[cid].module_info_form;
        }                       
    }
}
