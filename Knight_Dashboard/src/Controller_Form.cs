/*
 * Covers configuration loading and saving for the controller, exporting device and about
 * information to spreadsheet sheets, enabling or disabling open dialogs, and creating or showing
 * dialogs and MDI child forms. A file load runs through LoadConfiguration, then
 * LoadAllConfigFromFile, which parses the file and merges it into the shared `config`.
 * LoadConfiguration then clears reports and writes counter maps to the device for each port, and
 * finally calls ApplyAllConfig and TransferDataToWindow, which pushes every config section to the
 * open forms. Most methods share `config`, `nu_device_`, `chassis_` and the cached form fields.
 * Cached forms are rebuilt only when they are null or already disposed; otherwise the existing
 * instance is reused.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;

using CommonUse;
using CommonUse.Forms;
using Configuration;
using Task;
using BrineTia;

using Knight_Dashboard.Properties;
using ConfigurationForm;
using CounterForm;
using TaskForm;

using Language = CommonUse.Language;

namespace Knight_Dashboard
{
    partial class Controller
    {
        #region member
        #endregion

        #region ButtonFunction
		#region LoadConfiguration
        /// <summary>
        /// Loads a saved configuration file from the user. The load is refused with a message while
        /// any port locked by this session is capturing, or while the IPv4 or IPv6 ping task is in
        /// its Start state. After the file loads, each resulting port has its reports cleared and
        /// its receive counter map written to the device. ApplyAllConfig then runs for those ports,
        /// and every window is refreshed. Cancelling the dialog, or a file that fails to parse,
        /// leaves everything unchanged.
        /// </summary>
        public void LoadConfiguration()
        {
            LogFile.WriteLog("Load configuration...");

            // Only ports locked by this session are tested for capture state, because those are
            // the only ports whose configuration the file can replace.
            PortBase[] locked_ports = nu_device_.GetLockstatusPorts(NuDevice.Port.PortLockStatus.MyLock);

            if (SomePortsAreInCapState(locked_ports))//In order to prevent it from being run in CAP mode.
            {
                string title = Language.LanguageManage.L("Message");
                MessageBoxForm.Show(Language.LanguageManage.L("Can't load configuration while capturing buffer."), title, MessageBoxButtons.OK);
                return;
            }

            // The task object may not exist yet, so null counts as not running. Only the Start
            // state blocks the load.
            if (ping_ipv4_task != null && ping_ipv4_task.GetState() == PingIPv4Task.State.Start)//執行 Ping IPv4時，不可 Load configuration
            {
                string title = Language.LanguageManage.L("Message");
                MessageBoxForm.Show(Language.LanguageManage.L("Can't load configuration while performing Ping IPv4."), title, MessageBoxButtons.OK);
                return;
            }
            if (ping_ipv6_task != null && ping_ipv6_task.GetState() == PingIPv6Task.State.Start)//執行 Ping IPv6時，不可 Load configuration
            {
                string title = Language.LanguageManage.L("Message");
                MessageBoxForm.Show(Language.LanguageManage.L("Can't load configuration while performing Ping IPv6."), title, MessageBoxButtons.OK);
                return;
            }

            OpenFileDialog open_dlg = new OpenFileDialog();
            open_dlg.Filter = "(*.kdc)|*.kdc";
            if (open_dlg.ShowDialog() == DialogResult.OK)
            {
                string file_name = open_dlg.FileName;
                PortBase[] ports_in_file;

                // LoadAllConfigFromFile has already replaced the global config and the matching
                // per-port entries in `config` by the time it returns true. `ports_in_file` holds
                // the file's ports that are also locked by this session.
                if (LoadAllConfigFromFile(file_name, out ports_in_file))//先讀取在檔案中有 available 的 ports
                {
                    PortBase[] available_ports;
                    // The filtered list decides which ports get counter maps and ApplyAllConfig.
                    // If it is null or empty, the method returns here with `config` already
                    // replaced in memory, but nothing is pushed to the device or the windows.
                    available_ports = FetchLockedPorts(ports_in_file);//去除對應到實際不存在的 port
                    if (available_ports == null || available_ports.Length == 0) return;

                    foreach (PortBase pb in available_ports)//套用設定檔的 NumberSmart rx_map
                    {
                        Port myport = GetPort(pb.cid, pb.bid, pb.pid);
                        if (myport != null)
                        {
                            PerPortConfig ppc = config.GetPerPortConfig(myport.cid, myport.bid, myport.pid);
                            if (ppc != null)
                            {
                                // This stops and releases the DHCP tasks for the port and clears
                                // its ping and report data, so results gathered under the previous
                                // settings are not shown beside the new ones.
                                ClearTestReport(myport.cid, myport.bid, myport.pid);//there will be I2C behavior
                                // The counter map comes from the SCnt section the file just put
                                // into `config`, not from the file object itself.
                                HandleReport_Scnt.ScntMap[] sm = ppc.SCnt.ToNSConfig();
                                nu_device_.SetRxCntMap(pb.cid, pb.bid, pb.pid, sm);//there will be I2C behavior
                            }
                        }
                    }
                    // ApplyAllConfig runs only after every port's receive counter map is written.
                    // The window refresh follows, so forms show what the device was just given.
                    ApplyAllConfig(available_ports);//套用所有 lock port 的設定檔，使 Chassis 行為與檔案的設定檔一樣
                    TransferDataToWindow();//套用檔案的之後，視窗一律更新為檔案的設定值
                }
            }
        }
        /// <summary>目前設定檔載入到所有視窗</summary>
        public void TransferDataToWindow()
        {
            // Walks every port of every chassis and hands each per-port section to
            // SetConfigToAllForms with a null first argument. A port with no PerPortConfig is
            // skipped entirely. The global sections are pushed after the per-port pass.
            foreach (Chassis c in chassis_.Values)
            {
                foreach (Port p in c.Ports.Values)//更新所有 port 的與 port 有關視窗設定
                {
                    PerPortConfig ppc = config.GetPerPortConfig(p.cid, p.bid, p.pid);
                    if (ppc != null)
                    {
                        SetConfigToAllForms(null, ppc.TxStream);
                        SetConfigToAllForms(null, ppc.MediaType);
                        SetConfigToAllForms(null, ppc.PortConfig);
                        SetConfigToAllForms(null, ppc.Capture);
                        SetConfigToAllForms(null, ppc.ARP);
                        SetConfigToAllForms(null, ppc.SCnt);
                        SetConfigToAllForms(null, ppc.PingIpv4);
                        SetConfigToAllForms(null, ppc.PingIpv6);
                        SetConfigToAllForms(null, ppc.Dhcpv4Client);
                        SetConfigToAllForms(null, ppc.Dhcpv6Client);
                        SetConfigToAllForms(null, ppc.Dhcpv4Server);
                        SetConfigToAllForms(null, ppc.Dhcpv6Server);
                        SetConfigToAllForms(null, ppc.Group);
                        SetConfigToAllForms(null, ppc.Chart);
                        SetConfigToAllForms(null, ppc.GetDutMac);
                        SetConfigToAllForms(null, ppc.PortOverView);
                        SetConfigToAllForms(null, ppc.Loopback);
                        SetConfigToAllForms(null, ppc.SendMessage);
                        SetConfigToAllForms(null, ppc.RouterNat);
                        SetConfigToAllForms(null, ppc.RouterNatStream);
                        SetConfigToAllForms(null, ppc.TxScnt);
                        SetConfigToAllForms(null, ppc.RxScnt_General);
                        SetConfigToAllForms(null, ppc.RxScnt_XTAG);
                        SetConfigToAllForms(null, ppc.LowRateTx);
                    }
                    //非 port 有關的視窗設定會在下面做
                }
            }
            // A short SysFunction.Delay separates the per-port pass from the global sections
            // pushed below.
            SysFunction.Delay(10);
            //非 port 有關設定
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
        /// <summary>清除該 port 相關的報告</summary>
        public void ClearTestReport(ushort cid, byte bid, byte pid)
        {
            // Each form field is checked for null and for IsDisposed, because a closed form can
            // still be referenced by its field. The ping tasks are only cleared, the DHCP servers
            // are stopped, and the DHCP clients release their address before stopping.
            if (get_dut_mac_form_ != null && !get_dut_mac_form_.IsDisposed)//Expansion of multiple board IDs
            {
                get_dut_mac_form_.ClearReport(cid, bid, pid);
            }
            if (ping_ipv4_form_ != null && !ping_ipv4_form_.IsDisposed)//Expansion of multiple board IDs
            {
                ping_ipv4_form_.ClearReport(cid, bid, pid);
            }
            if (ping_ipv6_form_ != null && !ping_ipv6_form_.IsDisposed)//Expansion of multiple board IDs
            {
                ping_ipv6_form_.ClearReport(cid, bid, pid);
            }
            if (router_nat_form_ != null && !router_nat_form_.IsDisposed)//Expansion of multiple board IDs
            {
                router_nat_form_.ClearReport(cid, bid, pid);
            }

            // Tasks that were never created are skipped. The cid, bid and pid triple limits every
            // call to the one port.
            if (ping_ipv4_task != null)
            {
                ping_ipv4_task.Clear(cid, bid, pid);
            }
            if (ping_ipv6_task != null)
            {
                ping_ipv6_task.Clear(cid, bid, pid);
            }
            if (dhcpv4_server_task != null)
            {
                dhcpv4_server_task.Stop(cid, bid, pid);
            }
            if (dhcpv6_server_task != null)
            {
                dhcpv6_server_task.Stop(cid, bid, pid);
            }
            if (dhcpv4_client_task != null)
            {
                // The client address is released first and the client stopped second. The DHCPv6
                // client below follows the same order.
                dhcpv4_client_task.Release_Client_IP(cid, bid, pid);
                dhcpv4_client_task.Stop(cid, bid, pid);
            }
            if (dhcpv6_client_task != null)
            {
                dhcpv6_client_task.Release_Client_IP(cid, bid, pid);
                dhcpv6_client_task.Stop(cid, bid, pid);
            }
        }
        /// <summary>
        /// Fills one port's config either from its last saved state or from defaults. Defaults are
        /// used when LoadLastConfiguration is off, or when LoadLastConfigFromFile returns false.
        /// For example, with LoadLastConfiguration true and a missing or unreadable last file,
        /// LoadDefaultConfig runs with the same max line rate and property. Ports that don't exist
        /// or have no config are ignored.
        /// </summary>
        private void LoadPerPortConfig(ushort cid, byte bid, byte pid)
        {
            if (!ExistPort(cid, bid, pid)) return;

            PerPortConfig ppc = config.GetPerPortConfig(cid, bid, pid);
            if (ppc == null) return;

            Port myport = GetPort(cid, bid, pid);
            bool must_load_default = false;
            PortProperty property;

            // Both the port property and the max line rate come from the device, so either loaded
            // or default values can be fitted to what this port supports.
            property = nu_device_.GetProperty(myport.cid, myport.bid, myport.pid);
            uint max_line_rate = nu_device_.GetMaxLineRate(myport.cid, myport.bid, myport.pid);
            if (LoadLastConfiguration)
            {
                if (!ppc.LoadLastConfigFromFile(max_line_rate, property))
                {
                    must_load_default = true;
                }
            }
            else // LoadLastConfiguration is false
            {
                must_load_default = true;
            }
            
            if (must_load_default)
            {
                ppc.LoadDefaultConfig(max_line_rate, property);
            }

            // Dirty is cleared on every path that reaches here, so a freshly loaded or defaulted
            // config is not counted as a user edit.
            ppc.Dirty = false;
        }
        private void SaveLastConfigToFile(ushort cid, byte bid, byte pid)
        {
            // Does nothing for ports that don't exist or that have no PerPortConfig. Otherwise the
            // port's own config writes its last state.
            if (!ExistPort(cid, bid, pid)) return;

            PerPortConfig ppc = config.GetPerPortConfig(cid, bid, pid);
            if (ppc == null) return;

            ppc.SaveLastConfigToFile();
        }
        private void LoadGlobalConfig()
        {
            // Defaults are set first, so they remain in place if setting.cfg is missing or fails
            // to parse.
            config.global_config.SetToDefault();

            string cfg_file_name = Application.StartupPath + "\\Config\\setting.cfg";
            GlobalConfig gc;
            // The loaded object replaces the whole global config, but only after its null sections
            // are filled with defaults. A file lacking some sections therefore still yields a
            // complete config.
            if (File.Exists(cfg_file_name) && GlobalConfig.LoadFromFile(out gc, cfg_file_name))
            {
                gc.SetNullConfigToDefault();
                config.global_config = gc;
            }
        }
        private void SaveGlobalConfig()
        {
            // Writes to the same Config\setting.cfg path under the startup folder that
            // LoadGlobalConfig reads.
            string cfg_file_name = Application.StartupPath + "\\Config\\setting.cfg";
            GlobalConfig.SaveToFile(config.global_config, cfg_file_name);
        }
        private bool SaveAllConfigToFile(string file_name)
        {
            // The main window title shows the file name and application name before the save. The
            // method returns true in every case.
            main_form_.Text = Helper_File.GetFileName(file_name) + " - " + GetAPPConfigString(Resources.String_ap_name);
            AllConfig.SaveToFile(config, file_name);
            return true;
        }
        /// <summary>
        /// Parses a whole-configuration file and merges it into `config`, returning false only when
        /// the file can't be parsed. Ports in the file that exist on the device with the same card
        /// type first go through a compatibility pass. Then the global config is replaced, and
        /// per-port entries are swapped in for matching ports. A port whose Tx stream entries fail
        /// the import check keeps its previous Tx stream. The output array lists the file's ports
        /// that this session has locked.
        /// </summary>
        private bool LoadAllConfigFromFile(string file_name, out PortBase[] cfg_file_ports)
        {
            AllConfig ac = null;
            cfg_file_ports = null;

            if (!AllConfig.LoadFromFile(out ac, file_name))
            {
                MessageBoxForm.Show(Language.LanguageManage.L("Unrecognizable file format."), Language.LanguageManage.L("Message"));
                return false;
            }

            // Filling null sections first means the loops below can touch TxStream, PortConfig and
            // the other sections without null checks.
            ac.SetNullConfigToDefault();

            //Compatibility
            foreach (PerPortConfig ppc in ac.ports_config.Values)
            {
                Port myport = GetPort(ppc.cid, ppc.bid, ppc.pid);
                PortProperty property = nu_device_.GetProperty(ppc.cid, ppc.bid, ppc.pid);
                // The compatibility pass needs the sub-port to exist on the device, a known Port
                // object, and a card type that matches the file entry. Other entries are left as
                // read.
                if (nu_device_.ExistSubPort(ppc.cid, ppc.bid, ppc.pid) && myport != null && ppc.CardType == myport.CardType)
                {
                    // Each processed port appends its name to the progress bar. The bar stays
                    // visible until HideProgressBar, after all messages are assembled.
                    ShowProgressBar(Language.LanguageManage.L("Load Configurations") + ": " + Language.LanguageManage.L(myport.PortName), CommonUse.Forms.ProgressBar.ShowMode.AppendText);
                    SysFunction.Delay(10);
                    {
                        uint max_line_rate = nu_device_.GetMaxLineRate(ppc.cid, ppc.bid, ppc.pid);//Get Max Speed

                        ppc.Compatibility_Process(property);
                        ppc.SetNullConfigToDefault(ppc.cid, ppc.bid, ppc.pid, max_line_rate, property);
                    }
                }
            }
            // The global configuration is taken wholesale from the file. No per-field merge with
            // the current global settings takes place.
            config.global_config = ac.global_config.Clone();

            PortBase[] my_locked_physical_ports = nu_device_.GetLockstatusPorts(NuDevice.Port.PortLockStatus.MyLock);
            StringBuilder error_message = new StringBuilder();
            int seq = 0;
            foreach (PerPortConfig ppc in ac.ports_config.Values)
            {
                Port myport = GetPort(ppc.cid, ppc.bid, ppc.pid);
                uint max_line_rate = nu_device_.GetMaxLineRate(ppc.cid, ppc.bid, ppc.pid);//Get Max Speed
                PortProperty property = nu_device_.GetProperty(ppc.cid, ppc.bid, ppc.pid);

                // File entries for ports that are unknown here, or that have a different card
                // type, are not copied into `config`. A port also needs an existing config entry
                // to be replaced.
                if (myport != null && ppc.CardType == myport.CardType)
                {
                    PerPortConfig ppc_old = config.GetPerPortConfig(myport.cid, myport.bid, myport.pid);
                    if (ppc_old != null)
                    {
                        // `tsc_old` is taken before the swap and put back below when the file's
                        // stream entries don't fit this port.
                        TxStreamConfig tsc_old = ppc_old.TxStream.Clone();//keep original

                        config.SetPerPortConfig(myport.cid, myport.bid, myport.pid, ppc);

                        string messages;
                        // The import check runs against the port's property and the file's own
                        // PortConfig. On failure, the check's message text is reported and the old
                        // stream is restored.
                        if (TxStreamConfig.CheckEntriesAvailableForImport(ppc.TxStream.Entries.ToArray(), myport, property, ppc.PortConfig, out messages) == false)
                        {
                            // Identical message text is added only once, and the counter grows
                            // only when text is added. For example, two ports failing with the
                            // same message produce the single line "1. message".
                            if (error_message.ToString().IndexOf(messages, 0) == -1)
                            {
                                error_message.Append((++seq) + ". " + messages + Environment.NewLine);
                            }

                            // The restored stream is recalculated against the port's max line rate
                            // and property and the previous PortConfig. The rest of the file's
                            // settings for this port stay in effect.
                            tsc_old.ReCalStream(max_line_rate, property, ppc_old.PortConfig);
                            config.ports_config[myport.uid].TxStream = tsc_old;
                        }
                    }
                }
            }

            string error_messages = string.Empty;
            if (error_message != null && error_message.Length != 0)
            {
                error_messages = error_message.ToString();
            }

            //只存在檔案且實際機台中沒有，則會判斷為該 port available 並顯示訊息
            //不存在實體，只檢查該 port 存在檔案中
            PortBase[] av_ports2 = ac.GetUnLockedPorts(my_locked_physical_ports);
            // Lists ports present in the file but not locked by this session. If stream errors
            // came first, this part gets the next number. For example, after "1. message" the
            // unreserved-ports text starts with "2. ".
            if (av_ports2 != null && av_ports2.Length != 0)
            {
                string message2 = Language.LanguageManage.L(Helper_Port.PortsArrayToString(av_ports2));
                if (error_messages != string.Empty)//Number the second error message
                {
                    error_messages += (++seq) + ". ";
                }
                error_messages += Language.LanguageManage.L("The ports below not to be reserved.") + Environment.NewLine + message2;
            }

            // The progress bar is hidden before any message box, so the box is not covered by it.
            HideProgressBar();
            if (error_messages != string.Empty)
            {
                MessageBoxForm.Show(error_messages, Language.LanguageManage.L("Message"));
            }

            main_form_.Text = Helper_File.GetFileName(file_name) + " - " + GetAPPConfigString(Resources.String_ap_name);
            {//不存在機台的會過濾掉
                // The ports returned are the file's ports filtered against those this session has
                // locked. The caller applies settings only to these.
                cfg_file_ports = ac.GetAvailablePorts(my_locked_physical_ports);
            }
            return true;
        }
		#endregion

		#region ExportTestReport
        /// <summary>
        /// Swaps the fixed English labels for their translations inside every cell of the table,
        /// changing it in place and returning the same table. Replace works on substrings, so a
        /// label inside longer cell text is translated as well.
        /// </summary>
        private DataTable ChangeLanguage_SystemInfo(DataTable dt)
        {
            for (int rowseq = 0; rowseq < dt.Rows.Count; rowseq++)
            {
                DataRow dr = dt.Rows[rowseq];
                for (int colseq = 0; colseq < dt.Columns.Count; colseq++)
                {
                    // Each cell is converted to its string form before the replace, so a
                    // non-string cell value is written back as text.
                    dr[colseq] = dr[colseq].ToString().Replace("Module Name", Language.LanguageManage.L("Module Name"));
                    dr[colseq] = dr[colseq].ToString().Replace("Firmware Version", Language.LanguageManage.L("Firmware Version"));
                    dr[colseq] = dr[colseq].ToString().Replace("FPGA Version", Language.LanguageManage.L("FPGA Version"));
                    dr[colseq] = dr[colseq].ToString().Replace("PROM Version", Language.LanguageManage.L("PROM Version"));
                    dr[colseq] = dr[colseq].ToString().Replace("PCB Version", Language.LanguageManage.L("PCB Version"));
                    dr[colseq] = dr[colseq].ToString().Replace("Lock Status", Language.LanguageManage.L("Lock Status"));
                    dr[colseq] = dr[colseq].ToString().Replace("Serial Number", Language.LanguageManage.L("Serial Number"));
                    dr[colseq] = dr[colseq].ToString().Replace("MAC Address", Language.LanguageManage.L("MAC Address"));
                }
            }
            return dt;
        }
        private void AddSysInfoToExcelFile(string file_path_name)
        {
            // Adds one sheet per chassis, named with the translated title and the chassis ID. All
            // sheets go into the same file.
            foreach (KeyValuePair<ushort, Controller.Chassis> kvp in chassis_)
            {
                ushort cid = kvp.Key;
                DataTable dt = nu_device_.GetSystemInfo(cid);
                dt = ChangeLanguage_SystemInfo(dt);

                string sheet_name = Language.LanguageManage.L("Module Information") + " ( " + Language.LanguageManage.L("Chassis ID") + " " + cid + " )";
                CommonUse.NPOI2.Helper_NPOI.AddTableToFile(dt, sheet_name, file_path_name);
            }
        }
        /// <summary>
        /// Builds the About sheet as two columns: software name with version, company name, then
        /// every row from GetSystemInfo copied in order.
        /// </summary>
        private void AddAboutInfoToExcelFile(string file_path_name)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("rowname", typeof(string));
            dt.Columns.Add("content", typeof(string));

            DataRow dr = dt.NewRow();
            dr[0] = Language.LanguageManage.L("Software Name");
            dr[1] = GetAPPConfigString(Resources.String_ap_name) + " " + SysFunction.GetAPVersion() + " (2025/4/1)";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = Language.LanguageManage.L("Company");
            dr[1] = Language.LanguageManage.L(GetAPPConfigString(Resources.String_company_long_name));
            dt.Rows.Add(dr);

            foreach (DataRow r in GetSystemInfo().Rows)
            {
                dr = dt.NewRow();
                dr[0] = r[0];
                dr[1] = r[1];

                dt.Rows.Add(dr);
            }
            CommonUse.NPOI2.Helper_NPOI.AddTableToFile(dt, Language.LanguageManage.L("About"), file_path_name);
        }
        /// <summary>
        /// Produces a two-column label and value table. Every value comes from the first control
        /// port's EEPROM and board status reports, plus the device API version. The About dialog,
        /// the About sheet and the module information form all use this table.
        /// </summary>
        private DataTable GetSystemInfo()
        {
            string license_text;

            NuDevice.Port first_port = nu_device_.GetFirstControlPort();
            DataTable dt = new DataTable() { Columns = { { "rowname", typeof(string) }, { "content", typeof(string) } } };

            DataRow dr = dt.NewRow();
            dr[0] = Language.LanguageManage.L("Model");
            dr[1] = first_port.eeprom_report.ModuleName;
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = Language.LanguageManage.L("Agent") + "/" + Language.LanguageManage.L("Customer");
            // The agent row is built from the short company name resource followed by the
            // translated word "Agent". No value is read from the device for this row.
            dr[1] = Language.LanguageManage.L(GetAPPConfigString(Resources.String_company_short_name)) + " " + Language.LanguageManage.L("Agent");
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = Language.LanguageManage.L("S/N");
            dr[1] = first_port.eeprom_report.GetSN();
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = Language.LanguageManage.L("MAC Address");
            dr[1] = first_port.eeprom_report.GetMACString();
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = Language.LanguageManage.L("PCB Version");
            dr[1] = first_port.board_status_report.HWVersionString;
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = Language.LanguageManage.L("FPGA Version");
            dr[1] = first_port.board_status_report.FPGAVersionString;
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = Language.LanguageManage.L("Firmware Version");
            dr[1] = first_port.board_status_report.FWVersionString;
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = Language.LanguageManage.L("API Version");
            dr[1] = nu_device_.APIVersion;
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = Language.LanguageManage.L("HW License");
            dr[1] = Language.LanguageManage.L(first_port.eeprom_report.HWLicenseType); ;
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = Language.LanguageManage.L("HW Upgrade/Usage LIC.Valid for");
            // Only the substrings "Unlimited" and "times" in the license text are translated. The
            // rest of the text, such as counts, stays as reported.
            license_text = first_port.eeprom_report.HWLicense;
            license_text = license_text.Replace("Unlimited", Language.LanguageManage.L("Unlimited"));
            license_text = license_text.Replace("times", Language.LanguageManage.L("times"));
            dr[1] = license_text;
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = Language.LanguageManage.L("SW License");
            dr[1] = Language.LanguageManage.L(first_port.eeprom_report.SWLicenseType);
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = Language.LanguageManage.L("SW Upgrade/Usage LIC.Valid for");
            license_text = first_port.eeprom_report.SWLicense;
            license_text = license_text.Replace("Unlimited", Language.LanguageManage.L("Unlimited"));
            license_text = license_text.Replace("times", Language.LanguageManage.L("times"));
            dr[1] = license_text;
            dt.Rows.Add(dr);

            return dt;
        }
        #endregion
		
		#region EnableDialog
        /// <summary>
        /// Sets Enabled on every global dialog and every per-port dialog that is open. A field that
        /// is null or holds a disposed form is skipped.
        /// </summary>
        public void EnableAllDialog(bool enable)
        {
            if (clock_test_dlg != null && !clock_test_dlg.IsDisposed)
            {
                clock_test_dlg.Enabled = enable;
            }
            if (bs_traffic_config_dlg != null && !bs_traffic_config_dlg.IsDisposed)
            {
                bs_traffic_config_dlg.Enabled = enable;
            }
            if (traffic_config_dlg != null && !traffic_config_dlg.IsDisposed)
            {
                traffic_config_dlg.Enabled = enable;
            }
            if (ifg_cal_dlg != null && !ifg_cal_dlg.IsDisposed)
            {
                ifg_cal_dlg.Enabled = enable;
            }
            if (get_dut_mac_form_ != null && !get_dut_mac_form_.IsDisposed)
            {
                get_dut_mac_form_.Enabled = enable;
            }

            // Per-port dialogs live on each Port object, so every port of every chassis is
            // visited.
            foreach (Chassis c in chassis_.Values)//Detach to multiple dialogs
            {
                foreach (Port p in c.Ports.Values)
                {
                    if (p.media_type_dlg != null && !p.media_type_dlg.IsDisposed)
                    {
                        p.media_type_dlg.Enabled = enable;
                    }
                    if (p.port_cfg_dlg != null && !p.port_cfg_dlg.IsDisposed)
                    {
                        p.port_cfg_dlg.Enabled = enable;
                    }
                    if (p.cap_cfg_dlg != null && !p.cap_cfg_dlg.IsDisposed)
                    {
                        p.cap_cfg_dlg.Enabled = enable;
                    }
                    if (p.arp_cfg_dlg != null && !p.arp_cfg_dlg.IsDisposed)
                    {
                        p.arp_cfg_dlg.Enabled = enable;
                    }
                    if (p.scnt_cfg_dlg != null && !p.scnt_cfg_dlg.IsDisposed)
                    {
                        p.scnt_cfg_dlg.Enabled = enable;
                    }
                    if (p.loopback_cfg_dlg != null && !p.loopback_cfg_dlg.IsDisposed)
                    {
                        p.loopback_cfg_dlg.Enabled = enable;
                    }
                    if (p.phy_cfg_dlg != null && !p.phy_cfg_dlg.IsDisposed)
                    {
                        p.phy_cfg_dlg.Enabled = enable;
                    }
                    if (p.get_dut_mac_dlg_ != null && !p.get_dut_mac_dlg_.IsDisposed)
                    {
                        p.get_dut_mac_dlg_.Enabled = enable;
                    }
                }
            }
        }
		#endregion
		
		#region ShowDialog
        public void ShowDialog_About()
        {
            SimpleAboutForm fAbout = new SimpleAboutForm();//initial AboutForm
            NuDevice.Port first_port = nu_device_.GetFirstControlPort();

        	// The icon is loaded from the Icon folder under the application path when the dialog
        	// opens.
        	fAbout.APIcon = new Icon(SysFunction.GetAPPath() + "\\Icon\\app_icon.ico");
            fAbout.AP_Name = GetAPPConfigString(Resources.String_ap_name) + " " + SysFunction.GetAPVersion() + " (2025/4/1)";
            fAbout.Company_Name = GetAPPConfigString(Resources.String_company_long_name);
            fAbout.CopyRigth_From_Year = Settings.Default.CopyrightBeginYear;
            fAbout.CopyRigth_To_Year = 2025;
            fAbout.SystemInfo = GetSystemInfo();
            
            fAbout.ShowDialog();
        }
        /// <summary>
        /// Shows the required versions table. The column count is set before any row is added, and
        /// each cell is translated on its own, in column order.
        /// </summary>
        public void ShowDialog_SystemRequirement()
        {
            RequirementsForm fRequirement = new RequirementsForm();//initial RequirementForm
            DataTable dt = NuDevice.GetRequirementVersion();

            fRequirement.Company = GetAPPConfigString(Resources.String_company_short_name);
            fRequirement.SetColumnCount(dt.Columns.Count);
            foreach (DataRow dr in dt.Rows)
            {
                List<string> list = new List<string>();
                for (int colseq = 0; colseq < dt.Columns.Count; colseq++)
                {
                    list.Add(Language.LanguageManage.L(dr[colseq].ToString()));
                }
                fRequirement.AddVersionInfo(list.ToArray());
            }
            fRequirement.ShowDialog();
        }
        /// <summary>
        /// Builds the device tree once and reuses it until it is disposed. Specific counters are
        /// added first, then chassis, then the ports this session has locked, with their loopback
        /// and PHY flags. The open event is posted on every call, including reuse.
        /// </summary>
        public Form CreateForm_MainTree()
        {
            if (main_tree_ == null || main_tree_.IsDisposed)
            {
                main_tree_ = new MainTreeForm();
                main_tree_.Init(GetAPPConfigString(Resources.String_chassis_short_name));
                main_tree_.TreeSelEventHandler += MainTreeAfterSelect;

                foreach (MainCounterForm f in specific_counter_forms_)//add Counter items
                {
                    main_tree_.AddSpecificCounter(f.Title);
                }

                foreach (ushort cid in chassis_.Keys)
                {
                    main_tree_.AddChassis(cid);
                }

                foreach (PortBase pb in nu_device_.GetMyLockPorts())//add the port with my lock
                {
                    PortProperty pp = nu_device_.GetProperty(pb.cid, pb.bid, pb.pid);
                    // The loopback and PHY setup flags are read from the device property of each
                    // port, so the tree shows them beside each port.
                    main_tree_.AddPort(pb.cid, pb.bid, pb.pid, pb.PortName, pp.Loopback.Enable, pp.Phy.PhySetupEnable);
                }
                main_tree_.InitialShow(GetAPPConfigString(Resources.String_chassis_short_name));
            }

            //設備樹
            CommonUseEventArgs.PostEvent(this, EventHandler, CommonUseEventArgs.EventId.MainMDI_ChildFormOpen, main_tree_, null, false);
            return main_tree_;
        }
        /// <summary>
        /// Returns null for an unknown chassis ID. The form is cached per chassis, and its table
        /// comes from GetSystemInfo, which does not take the chassis ID.
        /// </summary>
        public Form CreateForm_ModuleInformation(ushort cid)
        {
            if (!ChassisExist(cid)) return null;

            SystemInformationForm sif_dlg = chassis_[cid].module_info_form;
            if (sif_dlg == null || sif_dlg.IsDisposed)
            {
                sif_dlg = new CommonUse.Forms.SystemInformationForm();
                DataTable dt = GetSystemInfo();
                sif_dlg.SetSysInfoTable(dt);

                chassis_[cid].module_info_form = sif_dlg;
            }

            // The show event is posted whether the form was just built or reused.
            CommonUseEventArgs.PostEvent(this, EventHandler, CommonUseEventArgs.EventId.MainMDI_ChildFormShow, sif_dlg, null, false);
            return chassis_[cid].module_info_form;
        }
        /// <summary>
        /// Lets the user reserve and release ports. On OK, release runs before lock, and
        /// configuration plus timestamp clearing apply only to the newly reserved ports. Cancelling
        /// changes nothing, including the LoadLastConfiguration choice.
        /// </summary>
        public void ShowDialog_ReservReleasePorts()
        {
            PortBase[] all_unlock_ports = nu_device_.GetPortsListCanBeLock();
            PortBase[] all_my_lock_ports = nu_device_.GetMyLockPorts();
            PortProperty myfirst_port_property = nu_device_.GetFirstControlPortProperty();

            CommonUse.Forms.ReserveReleasePortForm reserve_release_dlg = new CommonUse.Forms.ReserveReleasePortForm();            
            reserve_release_dlg.ShowChassisBoardPortText = false;
            reserve_release_dlg.SetUnlockPorts(all_unlock_ports.ToArray());
            reserve_release_dlg.SetLockPorts(all_my_lock_ports.ToArray());
            reserve_release_dlg.LoadLastConfigurtion = LoadLastConfiguration;
            reserve_release_dlg.LoadLastConfigurtion = LoadLastConfiguration;

            if (reserve_release_dlg.ShowDialog() == DialogResult.OK)
            {
                LoadLastConfiguration = reserve_release_dlg.LoadLastConfigurtion;
                // The global config is reset only when the option is off and this session held no
                // ports before the dialog. For example, with no ports locked and the box
                // unchecked, the defaults are pushed to all windows.
                if (LoadLastConfiguration == false && all_my_lock_ports.Length == 0)//還沒 reserve 時勾選 LoadLastConfiguration as off
                {//清除設定為 default
                    config.global_config.SetToDefault();
                    TransferDataToWindow();
                }

                PortBase[] reserve_ports = reserve_release_dlg.GetReservePorts;
                PortBase[] release_ports = reserve_release_dlg.GetReleasePorts;
                
                 UnLockPorts(release_ports);
                 LockPorts(reserve_ports);

                 ApplyAllConfig(reserve_ports);
                 nu_device_.ClearTimestamp(reserve_ports);
            }
        }
        public void ShowDialog_ForceReleasePorts()
        {
            // Offers ports locked by other sessions, each pre-checked. Only the nodes still
            // checked when the user presses OK are force-released.
            ViewSettingForm f = new ViewSettingForm();
            f.Title = Language.LanguageManage.L("Force Module to Release");
            f.EnableCollapseAllButton = false;//tree 功能用不到
            f.EnableExpandAllButton = false;

            TreeView tv = new TreeView();
            foreach (PortBase pb in nu_device_.GetOtherLockPorts())
            {
                TreeNode chassis = tv.Nodes.Add(Language.LanguageManage.L(pb.PortName));
                chassis.Checked = true;
                // The port uid is kept in the node Tag, so the checked node can be mapped back to
                // its port after the dialog closes.
                chassis.Tag = pb.uid;
            }

            f.Tree = tv;

            if (f.ShowDialog() == DialogResult.OK)
            {
                List<PortBase> list = new List<PortBase>();
                foreach (TreeNode tn in f.Tree.Nodes)
                {
                    if (tn.Checked)
                    {
                        // The Tag holds the uid set above, and the device port is looked up again
                        // from it.
                        uint uid = Convert.ToUInt32(tn.Tag);
                        list.Add(nu_device_.GetPort(uid));
                    }
                }
                
                ForceUnLockPorts(list.ToArray());
            }
        }
        #endregion
        #endregion

        #region CreateForm
        /// <summary>
        /// Returns null when the port or its config is missing. The form is created once per port,
        /// and only at creation is it wired to OnCommonUseEvent and filled with the DSCP setting,
        /// property, port config, line rate, Tx stream config and port names. A reused form is
        /// shown as it is.
        /// </summary>
        public Form CreateForm_TxStreamConfig(ushort cid, byte bid, byte pid)
        {
            Port myport = GetPort(cid, bid, pid);
            if (myport == null) return null;

            PerPortConfig ppc = config.GetPerPortConfig(cid, bid, pid);
            if (ppc == null) return null;

            TxStreamConfigForm tsc_dlg = myport.tx_stream_config_form_;
            if (tsc_dlg == null || tsc_dlg.IsDisposed)
            {
                tsc_dlg = new TxStreamConfigForm();

                // Streams saved from this form use the "sgk" extension.
                tsc_dlg.Save_File_ExtName = "sgk";
                // DSCP comes from the global protocol config at creation time, so later global
                // changes reach this form only through other calls.
                tsc_dlg.SetDSCP(config.global_config.protocol_config.ipv4_diffserv);
                myport.tx_stream_config_form_ = tsc_dlg;
                myport.tx_stream_config_form_.EventHandler += OnCommonUseEvent;

                uint max_line_rate = nu_device_.GetMaxLineRate(cid, bid, pid);
                PortProperty pp = nu_device_.GetProperty(cid, bid, pid);
                tsc_dlg.SetProperty(pp);
                tsc_dlg.SetPortConfig(pp, ppc.PortConfig);
                tsc_dlg.SetSpeed(max_line_rate);
                tsc_dlg.SetConfig(ppc.TxStream);
                tsc_dlg.SetPort(myport.CardName, myport.pidName, myport.PortTag, myport.PortName);
            }

            CommonUseEventArgs.PostEvent(this, EventHandler, CommonUseEventArgs.EventId.MainMDI_ChildFormShow, tsc_dlg, null, false);
            return tsc_dlg;
        }
        #endregion
    }
}
