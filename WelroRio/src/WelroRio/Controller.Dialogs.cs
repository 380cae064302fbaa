/*
 * Opens the Controller's configuration dialogs and builds its reusable configuration windows for
 * ports locked by this client. Each one resolves a port by (cid, bid, pid) and quietly gives up if
 * the port or its per-port config is missing. It seeds the form from this.config and from
 * nu_device_'s per-port property. On OK it writes the edited values back, passes them to
 * SetConfigToAllForms and applies them through the matching Apply method. Group variants take a
 * PortBase array, merge settings across the ports into one dialog, then copy the result into each
 * port's config. CreateForm methods cache their window in a field until it is disposed, and post a
 * FormCreate event on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonUse;
using CommonUse.Language;
using CounterForm;
using BrineTia;
using Task;
using CommonUse.Forms;

namespace WelroRio
{
    partial class Controller
    {
        #region ~~~~~~~~~~~~~~~ Reserve/Release Module ~~~~~~~~~~~~~~~~~~
        /// <summary>
        /// Show to setup reservation/release of Module.
        /// </summary>
        public void ShowDialog_ReservReleasePorts()
        {
            // The ports that can be locked fill the dialog's unlock list, and the ports this
            // client already holds fill its lock list.
            PortBase[] all_lock_ports = nu_device_.GetPortsListCanBeLock();
            PortBase[] my_lock_ports = nu_device_.GetMyLockPorts();
            ReserveReleasePortForm reserv_release_port_dlg = new ReserveReleasePortForm();
            reserv_release_port_dlg.Title = LanguageManage.L("Reserve/Release Module");
            reserv_release_port_dlg.UnlockPortsText = LanguageManage.L("Unlock Module");
            reserv_release_port_dlg.LockPortsText = LanguageManage.L("Lock Module");
            reserv_release_port_dlg.LoadLastConfigurationText = LanguageManage.L("Load Last Configuration for Lock Module");
            // ToArray hands the form fresh copies, so my_lock_ports still shows the lock state
            // from before the dialog when its length is checked after OK.
            reserv_release_port_dlg.SetUnlockPorts(all_lock_ports.ToArray());
            reserv_release_port_dlg.SetLockPorts(my_lock_ports.ToArray());
            // The dialog's checkbox starts from the current LoadLastConfiguration value, and the
            // value is read back only on OK. Cancel changes neither the setting nor any lock.
            reserv_release_port_dlg.LoadLastConfigurtion = LoadLastConfiguration;
            if (reserv_release_port_dlg.ShowDialog() == DialogResult.OK)
            {
                LoadLastConfiguration = reserv_release_port_dlg.LoadLastConfigurtion;
                
                // The global config is reset to defaults and the window refreshed only when the
                // user declines the last configuration and held no module before opening the
                // dialog. The reset runs before the lock and apply steps below.
                if (LoadLastConfiguration == false && my_lock_ports.Length == 0)
                {
                    this.config.global_config.SetToDefault();
                    this.TransferDataToWindow();
                }

                PortBase[] reserve_ports = reserv_release_port_dlg.GetReservePorts;
                PortBase[] release_ports = reserv_release_port_dlg.GetReleasePorts;

                // Released ports are unlocked before reserved ones are locked. Only the newly
                // reserved ports are passed to ApplyAllConfig and have their timestamps cleared.
                this.UnLockPorts(release_ports);
                this.LockPorts(reserve_ports);
                
                this.ApplyAllConfig(reserve_ports);
                nu_device_.ClearTimestamp(reserve_ports); // Clear RX time stamp
            }
        }

        /// <summary>
        /// Show to force release locked module.
        /// </summary>
        public void ShowDialog_ForceReleasePorts()
        {
            // Lists modules held by other clients as checkable top-level nodes. On OK, every node
            // still checked is turned back into a port through its uid and force-unlocked.
            ViewSettingForm treeViewSettingForm = new ViewSettingForm();
            treeViewSettingForm.Title = LanguageManage.L("Force Module to Release");
            treeViewSettingForm.EnableCollapseAllButton = false;
            treeViewSettingForm.EnableExpandAllButton = false;

            TreeView Tree = new TreeView();
            foreach (PortBase port in nu_device_.GetOtherLockPorts())
            {
                // Only ports whose Lock.Port_Based flag is set are offered. Other foreign locks do
                // not appear and cannot be released here.
                if (nu_device_.GetProperty(port.cid, port.bid, port.pid).Lock.Port_Based)
                {
                    TreeNode node = Tree.Nodes.Add(LanguageManage.L(port.PortName));
                    // Every listed port starts checked, so pressing OK without changes
                    // force-releases all of them.
                    node.Checked = true;
                    // The node stores the port uid rather than the port object. The uid is
                    // resolved again with GetPort after the dialog closes.
                    node.Tag = port.uid;
                }
            }
            treeViewSettingForm.Tree = Tree;
            if (treeViewSettingForm.ShowDialog() == DialogResult.OK)
            {
                List<PortBase> release_ports = new List<PortBase>();
                foreach (TreeNode node in treeViewSettingForm.Tree.Nodes)
                {
                    if (node.Checked == true)
                    {
                        uint uid = Convert.ToUInt32(node.Tag);
                        release_ports.Add(nu_device_.GetPort(uid));
                    }
                }
                // If every node was unchecked, ForceUnLockPorts still runs, but with an empty
                // array.
                ForceUnLockPorts(release_ports.ToArray());
            }
        }
        #endregion

        #region ~~~~~~~~~~~~~~~ Config. Module ~~~~~~~~~~~~~~~~~~

        #region ----------  Low Rate Port  ----------
        /// <summary>
        /// Returns the port's single stream-generation window, stored in
        /// port.tx_stream_config_form_. It returns null, without posting any event, when the port
        /// or its config cannot be found.
        /// </summary>
        public Form CreateForm_TxStreamConfig(ushort cid, byte bid, byte pid)
        {
            Controller.Port port = GetPort(cid, bid, pid);
            if (port == null) return null;
            var config = this.config.GetPerPortConfig(cid, bid, pid);
            if (config == null) return null;

            var form = port.tx_stream_config_form_;
            // A new form is built only when none exists or the old one was disposed. A live form
            // is returned as it is, without being reloaded from the current config.
            if (form == null || form.IsDisposed)
            {
                form = new ConfigurationForm.TxStreamConfigForm();
                form.SetDSCP(this.config.global_config.protocol_config.ipv4_diffserv);
                port.tx_stream_config_form_ = form;
                // Subscribing only when the form is created keeps repeated calls from stacking
                // duplicate handlers on the same form.
                port.tx_stream_config_form_.EventHandler += OnCommonUseEvent;

                // Speed and property are read from the device only at creation time. SetProperty
                // is called before SetPortConfig, which also takes that property.
                var speed = nu_device_.GetMaxLineRate(cid, bid, pid);
                var property = nu_device_.GetProperty(cid, bid, pid);
                form.SetProperty(property);
                form.SetPortConfig(property, config.PortConfig);
                form.SetSpeed(speed);
                form.SetConfig(config.TxStream);
                form.SetPort(port.CardName, port.pidName, port.PortTag, port.PortName);
            }
            // The FormCreate event goes out for both new and reused forms.
            CommonUseEventArgs.PostEvent(this, this.EventHandler, (int)CommonUseEvents.FormCreate, form);

            return form;
        }

        /// <summary>
        /// Modal media-type dialog for one port, stored in port.media_type_dlg. On OK, GetConfig
        /// overwrites config.MediaType in place through ref; the change is then passed to
        /// SetConfigToAllForms and applied to the port.
        /// </summary>
        public void ShowDialog_MediaType(ushort cid, byte bid, byte pid)
        {
            Controller.Port port = GetPort(cid, bid, pid);
            if (port == null) return;
            var config = this.config.GetPerPortConfig(cid, bid, pid);
            if (config == null) return;

            ConfigurationForm.MediaTypeConfigForm dlg = new ConfigurationForm.MediaTypeConfigForm();
            port.media_type_dlg = dlg;
            var property = nu_device_.GetProperty(cid, bid, pid);
            dlg.SetProperty(property);
            // The link-partner-ability part of the dialog is enabled only when the device reports
            // PHY brief as enabled for this port.
            dlg.EnableLinkPartnerAbility = nu_device_.IsPhyBriefEnable(cid, bid, pid);
            dlg.SetConfig(config.MediaType);
            dlg.PortName = LanguageManage.L(port.PortName);
            dlg.SetSpeed(LanguageManage.L(nu_device_.GetSpeedString(cid, bid, pid)));
            dlg.SetLinkPartnerAbility(GetLinkPartnerAbility(cid, bid, pid));

            LogFile.WriteLog("Show " + dlg.Text);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                dlg.GetConfig(ref config.MediaType);
                SetConfigToAllForms(null, config.MediaType);
                ApplyMediaType(cid, bid, pid);
            }
        }

        /// <summary>
        /// Modal port-config dialog. The device property read before the dialog opens is later used
        /// to decide whether the port's Tx streams must be re-applied.
        /// </summary>
        public void ShowDialog_PortConfig(ushort cid, byte bid, byte pid)
        {
            Controller.Port port = GetPort(cid, bid, pid);
            if (port == null) return;
            var config = this.config.GetPerPortConfig(cid, bid, pid);
            if (config == null) return;

            var property = nu_device_.GetProperty(cid, bid, pid);
            ConfigurationForm.PortConfigForm dlg = new ConfigurationForm.PortConfigForm();
            port.port_cfg_dlg = dlg;
            dlg.SetProperty(property.PortConfig);
            dlg.SetSpeed(nu_device_.GetMaxLineRate(cid, bid, pid));
            dlg.SetConfig(config.PortConfig);
            dlg.PortName = LanguageManage.L(port.PortName);

            LogFile.WriteLog("Show " + dlg.Text);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // GetConfig writes into the clone, so config.PortConfig keeps the old values until
                // the comparison below has run.
                var new_property = config.PortConfig.Clone(); //在set dlg前clone才可以比較差。
                dlg.GetConfig(ref new_property);
                // The check receives the edited copy and the device property, and runs before
                // config.PortConfig is replaced. The result is stored on the port as
                // NeedToReApplyTxStream.
                port.NeedToReApplyTxStream = config.CheckNeedToReApplyTxStream(new_property, property);
                config.PortConfig = new_property;
                // After the swap, the new port config is carried into config.SCnt through ref, so
                // the stream-counter settings follow the port change before everything is passed
                // on and applied.
                config.PortConfig.TansferToScntConfig(ref config.SCnt);

                SetConfigToAllForms(null, config.PortConfig);
                ApplyPortConfig(port.cid, port.bid, port.pid, true);
            }
        }

        /// <summary>
        /// Single-port entry point: wraps the port in a one-element array and takes the non-group
        /// path, which builds the title from the port name.
        /// </summary>
        public void ShowDialog_CaptureConfig(ushort cid, byte bid, byte pid)
        {
            Controller.Port port = GetPort(cid, bid, pid);
            if (port == null) return;
            CommonUse.PortBase[] ports = { port };
            ShowDialog_CaptureConfig(ports, false);
        }

        /// <summary>
        /// Returns true as soon as any port that resolves reports Cap_is_Running. Ports that do not
        /// resolve are skipped, and an empty array gives false.
        /// </summary>
        private bool SomePortsAreInCapState(PortBase[] ports)
        {
            foreach (var p in ports)
            {
                var port = GetPort(p.cid, p.bid, p.pid);
                if (port != null)
                {
                    if (GetCapState(port.cid, port.bid, port.pid) == NuDevice.Port.CapState.Cap_is_Running)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Checks the NAT, learning, capture and get-DUT-MAC tasks in that order and stops at the
        /// first one running.
        /// </summary>
        private bool SomeTaskIsRunning()
        {
            if (nat_task.IsRunning()) return true;
            if (learning_task.IsRunning()) return true;
            if (capture_task.IsRunning()) return true;
            if (get_dut_mac_task.IsRunning()) return true;
            return false;
        }

        /// <summary>
        /// One capture dialog serves every port in the array, and each resolved port's cap_cfg_dlg
        /// points at that same instance. The dialog is seeded with config and property merged
        /// across the ports. On OK, the edited config is copied into each port's own capture
        /// config.
        /// </summary>
        public void ShowDialog_CaptureConfig(PortBase[] ports, bool grout_setting = false)
        {
            var dlg = new ConfigurationForm.CaptureConfigForm();
            // The dialog is told capture is active if any of the ports is currently capturing.
            dlg.cap_state = SomePortsAreInCapState(ports);
            foreach (var p in ports)
            {
                var port = GetPort(p.cid, p.bid, p.pid);
                if (port != null)
                {
                    port.cap_cfg_dlg = dlg;
                }
            }
            // grout_setting only picks the title. Otherwise the first array entry names the port,
            // as in "<PortName> Capture Criteria".
            if (grout_setting)
            {
                dlg.Title = LanguageManage.L("Group Capture Criteria Configuration");
            }
            else
            {
                var port = GetPort(ports[0].cid, ports[0].bid, ports[0].pid);
                dlg.Title = string.Format("{0} {1}", port.PortName, LanguageManage.L("Capture Criteria"));
            }
            Configuration.CaptureConfig config = GenAllPortCapConfig(ports);
            var property = GenAllPortCapProperty(ports);
            dlg.SetProperty(property);
            dlg.SetConfig(config);

            LogFile.WriteLog("Show " + dlg.Text);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The merged config object is overwritten with the user's choices and then used as
                // the source for every port.
                dlg.GetConfig(ref config);

                foreach (var p in ports)
                {
                    var port = GetPort(p.cid, p.bid, p.pid);
                    if (port != null)
                    {
                        var port_config = this.config.GetPerPortConfig(port.cid, port.bid, port.pid);
                        if (port_config != null)
                        {
                            // The variable now holds this port's own capture property rather than
                            // the merged one, so CopyFrom gets per-port limits.
                            property = nu_device_.GetProperty(port.cid, port.bid, port.pid).Capture;
                            port_config.Capture.CopyFrom(config,property);
                            // The dirty flag is cleared on each port's capture config once the
                            // copy is done.
                            port_config.Capture.dirty = false;
                            SetConfigToAllForms(null, port_config.Capture);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Modal ARP dialog for one port. OnCommonUseEvent is attached only while the dialog is
        /// shown, and detached right after ShowDialog returns whatever the result, so subscriptions
        /// do not build up across openings.
        /// </summary>
        public void ShowDialog_ArpConfig(ushort cid, byte bid, byte pid)
        {
            Controller.Port port = GetPort(cid, bid, pid);
            if (port == null) return;
            var config = this.config.GetPerPortConfig(cid, bid, pid);
            if (config == null) return;

            var property = nu_device_.GetProperty(cid, bid, pid);
            ConfigurationForm.ArpConfigForm dlg = new ConfigurationForm.ArpConfigForm();
            port.arp_cfg_dlg = dlg;
            dlg.SetProperty(property.ARP);
            dlg.SetConfig(config.ARP);
            dlg.PortName = LanguageManage.L(port.PortName);
            port.arp_cfg_dlg.EventHandler += OnCommonUseEvent;

            LogFile.WriteLog("Show " + dlg.Text);
            DialogResult result = dlg.ShowDialog();
            port.arp_cfg_dlg.EventHandler -= OnCommonUseEvent;
            if (result == DialogResult.OK)
            {
                // Only OK writes back into config.ARP. The change is then passed on and applied to
                // this one port.
                dlg.GetConfig(ref config.ARP);
                SetConfigToAllForms(null, config.ARP);
                this.ApplyARPConfig(cid, bid, pid);
            }
        }

        /// <summary>
        /// Modal loopback dialog for one port. No device property is passed to it; it gets only the
        /// port name and the current loopback config.
        /// </summary>
        public void ShowDialog_LoopbackSetup(ushort cid, byte bid, byte pid)
        {
            Controller.Port port = GetPort(cid, bid, pid);
            if (port == null) return;
            var config = this.config.GetPerPortConfig(cid, bid, pid);
            if (config == null) return;

            ConfigurationForm.LoopbackConfigForm dlg = new ConfigurationForm.LoopbackConfigForm();
            port.loopback_cfg_dlg = dlg;
            dlg.PortName = LanguageManage.L(port.PortName);
            dlg.SetConfig(config.Loopback);

            LogFile.WriteLog("Show " + dlg.Text);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                dlg.GetConfig(ref config.Loopback);
                this.SetConfigToAllForms(null, config.Loopback);
                // ApplyLoopbackConfig takes an array, so a new one-element PortBase array is built
                // from the ids.
                this.ApplyLoopbackConfig(new PortBase[] { new PortBase(cid, bid, pid) });
            }
        }

        /// <summary>
        /// Modal PHY dialog for one port. Its events go to OnCommonUseEvent only while it is open.
        /// No broadcast to other forms and no apply step follows here.
        /// </summary>
        public void ShowDialog_PhySetup(ushort cid, byte bid, byte pid)
        {
            Controller.Port port = GetPort(cid, bid, pid);
            if (port == null) return;
            var config = this.config.GetPerPortConfig(cid, bid, pid);
            if (config == null) return;

            var property = nu_device_.GetProperty(cid, bid, pid);
            ConfigurationForm.PhyConfigForm dlg = new ConfigurationForm.PhyConfigForm();
            port.phy_cfg_dlg = dlg;
            dlg.PortName = LanguageManage.L(port.PortName);
            dlg.SetProperty(property);
            dlg.SetConfig(config.Phy);

            LogFile.WriteLog("Show " + dlg.Text);
            port.phy_cfg_dlg.EventHandler += OnCommonUseEvent;
            // The dialog result is not checked, so the read-back below runs after OK and after
            // Cancel alike.
            dlg.ShowDialog(); //Button_OK or Button_Cancel
            port.phy_cfg_dlg.EventHandler -= OnCommonUseEvent;

            dlg.GetConfig(ref config.Phy);   //I want to save setting for UseLS when user click Cancel button.
        }

        /// <summary>
        /// Builds a group stream-counter property that carries only Max_RxSC_Number, taking the
        /// largest value among resolved ports. For example, ports reporting 4 and 8 give 8; with no
        /// resolvable port the field keeps its default from the new Property_SCnt.
        /// </summary>
        private Property_SCnt GenAllPortSCntProperty(PortBase[] ports)
        {
            var result = new Property_SCnt();
            foreach (var p in ports)
            {
                var port = GetPort(p.cid, p.bid, p.pid);
                if (port != null)
                {
                    var property = nu_device_.GetProperty(port.cid, port.bid, port.pid).SCnt;
                    result.Max_RxSC_Number = Math.Max(result.Max_RxSC_Number, property.Max_RxSC_Number);
                }
            }
            return result;
        }

        /// <summary>
        /// Takes a clone of the first resolved port's stream-counter config that has a per-port
        /// config. The group dialog therefore starts from that port's settings, and the result is
        /// null when none resolve.
        /// </summary>
        private Configuration.SCntConfig GenAllPortSCntConfig(PortBase[] ports)
        {
            Configuration.SCntConfig config = null;
            foreach (var p in ports)
            {
                var port = GetPort(p.cid, p.bid, p.pid);
                if (port != null)
                {
                    var port_config = this.config.GetPerPortConfig(port.cid, port.bid, port.pid);
                    if (port_config != null)
                    {
                        if (config == null)
                        {
                            config = port_config.SCnt.Clone();
                            // The break ends the loop at the first match. Later ports never
                            // contribute, and the config == null test above is true on each pass
                            // that reaches it.
                            break;
                        }
                    }
                }
            }
            return config;
        }

        /// <summary>
        /// Gathers the PortConfig property of each resolved port and lets
        /// Property_PortConfig.GenGroupProperty combine them into one property for group dialogs.
        /// </summary>
        public Property_PortConfig GenAllPortPortConfigProperty(PortBase[] ports)
        {
            List<Property_PortConfig> properties = new List<Property_PortConfig>();
            foreach (var p in ports)
            {
                var port = GetPort(p.cid, p.bid, p.pid);
                if (port != null)
                {
                    var config_property = nu_device_.GetProperty(port.cid, port.bid, port.pid).PortConfig;
                    properties.Add(config_property);
                }
            }

            return Property_PortConfig.GenGroupProperty(properties.ToArray());
        }

        /// <summary>
        /// Single-port entry point for stream-counter setup. It wraps the port in an array and uses
        /// the per-port title.
        /// </summary>
        public void ShowDialog_SCntSetup(ushort cid, byte bid, byte pid)
        {
            Controller.Port port = GetPort(cid, bid, pid);
            if (port == null) return;
            CommonUse.PortBase[] ports = { port };
            ShowDialog_SCntSetup(ports, false);
        }

        /// <summary>
        /// One stream-counter dialog serves every port, with a merged property plus a group
        /// port-config property. On OK, each port's counter config, device Rx counter map and open
        /// forms are updated. The summary window's updates are paused during that loop, and
        /// ApplySCntConfig runs once for the whole array afterwards.
        /// </summary>
        public void ShowDialog_SCntSetup(PortBase[] ports, bool grout_setting = false)
        {
            var dlg = new ConfigurationForm.StreamCntConfigForm();
            foreach (var p in ports)
            {
                var port = GetPort(p.cid, p.bid, p.pid);
                if (port != null)
                {
                    port.scnt_cfg_dlg = dlg;
                }
            }

            // grout_setting only picks the title. Otherwise the first array entry names the port,
            // as in "<PortName> - Stream Counter Setting".
            if (grout_setting)
            {
                dlg.Title = LanguageManage.L("Group Stream Counter Setting");
            }
            else
            {
                var port = GetPort(ports[0].cid, ports[0].bid, ports[0].pid);
                dlg.Title = string.Format("{0} - {1}", port.PortName, LanguageManage.L("Stream Counter Setting"));
            }
            Configuration.SCntConfig config = GenAllPortSCntConfig(ports);
            var property = this.GenAllPortSCntProperty(ports);
            var property_PortConfig = this.GenAllPortPortConfigProperty(ports);
            dlg.SetProperty(property, property_PortConfig);
            dlg.SetConfig(config);

            LogFile.WriteLog("Show " + dlg.Text);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                dlg.GetConfig(ref config);

                // The summary form is suspended only if it exists and is not disposed. The same
                // check is made again before resuming, because the per-port loop runs in between.
                if (scnt_summary_form_ != null && scnt_summary_form_.IsDisposed == false)
                {
                    scnt_summary_form_.SuspendUpdate();
                }

                foreach (var p in ports)
                {
                    var port = GetPort(p.cid, p.bid, p.pid);
                    if (port != null)
                    {
                        var port_config = this.config.GetPerPortConfig(port.cid, port.bid, port.pid);
                        if (port_config != null)
                        {
                            var port_property = nu_device_.GetProperty(port.cid, port.bid, port.pid);
                            // Each port copies the shared result together with its own SCnt and
                            // PortConfig properties, not the merged ones.
                            port_config.SCnt.CopyFrom(config, port_property.SCnt, port_property.PortConfig);
                            port_config.SCnt.dirty = false;

                            //Modify Rx Counter Map List when user finish to change title or enable Rx counter.
                            HandleReport_Scnt.ScntMap[] ns_scnt_config = port_config.SCnt.ToNSConfig();
                            // The rebuilt map is sent to the device using the ids of the caller's
                            // PortBase entry, which match the resolved port.
                            nu_device_.SetRxCntMap(p.cid, p.bid, p.pid, ns_scnt_config);

                            SetConfigToAllForms(null, port_config.SCnt);
                        }
                    }
                }

                if (scnt_summary_form_ != null && scnt_summary_form_.IsDisposed == false)
                {
                    scnt_summary_form_.ResumeUpdate();
                }
                // Applied after updates resume, to every entry in the array, including any that
                // did not resolve above.
                this.ApplySCntConfig(ports);
            }
        }

        /// <summary>
        /// Merges the column-visibility lists of several ports into one list sorted by column id. A
        /// key seen again becomes true if any later port shows it. The first time a key appears, it
        /// is dropped if that port lacks the feature behind the column. For example, if port A has
        /// no IPv6 and port B does, A skips the IPv6 keys and B then adds them with its own values.
        /// </summary>
        public SortedList<int, bool> GenTxStreamConfigColShowList(PortBase[] ports)
        {
            var result = new SortedList<int, bool>(); 
            foreach (var p in ports)
            {
                var port = GetPort(p.cid, p.bid, p.pid);
                if (port != null)
                {
                    var property = nu_device_.GetProperty(port.cid, port.bid, port.pid).TxStream;
                    foreach (KeyValuePair<int, bool> kvp in this.config.GetPerPortConfig(port.cid, port.bid, port.pid).TxStream.ColShow)
                    {
                        if (result.ContainsKey(kvp.Key))
                        {
                            if (kvp.Value == true)  //true優先
                            {
                                result[kvp.Key] = kvp.Value;
                            }
                        }
                        else
                        {
                            // The feature checks cover the null stream column, the three IPv6
                            // columns and the Mode/Range pair of each of the five HV fields. They
                            // run only when a key is first seen.
                            if (property.UseNullStream == false && kvp.Key == (int)Property_TxStream.ColItem.NullStream) continue;
                            if (property.UseIPv6 == false && kvp.Key == (int)Property_TxStream.ColItem.IPV6_Enable) continue;
                            if (property.UseIPv6 == false && kvp.Key == (int)Property_TxStream.ColItem.IPV6_DIP) continue;
                            if (property.UseIPv6 == false && kvp.Key == (int)Property_TxStream.ColItem.IPV6_SIP) continue;
                            if (property.UseHV_DA == false && kvp.Key == (int)Property_TxStream.ColItem.HV_DA_Mode) continue;
                            if (property.UseHV_DA == false && kvp.Key == (int)Property_TxStream.ColItem.HV_DA_Range) continue;
                            if (property.UseHV_SA == false && kvp.Key == (int)Property_TxStream.ColItem.HV_SA_Mode) continue;
                            if (property.UseHV_SA == false && kvp.Key == (int)Property_TxStream.ColItem.HV_SA_Range) continue;
                            if (property.UseHV_VID == false && kvp.Key == (int)Property_TxStream.ColItem.HV_VID_Mode) continue;
                            if (property.UseHV_VID == false && kvp.Key == (int)Property_TxStream.ColItem.HV_VID_Range) continue;
                            if (property.UseHV_DIP == false && kvp.Key == (int)Property_TxStream.ColItem.HV_DIP_Mode) continue;
                            if (property.UseHV_DIP == false && kvp.Key == (int)Property_TxStream.ColItem.HV_DIP_Range) continue;
                            if (property.UseHV_SIP == false && kvp.Key == (int)Property_TxStream.ColItem.HV_SIP_Mode) continue;
                            if (property.UseHV_SIP == false && kvp.Key == (int)Property_TxStream.ColItem.HV_SIP_Range) continue;
                            result.Add(kvp.Key, kvp.Value);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Builds a checkbox tree from a fixed table of column id, heading and optional
        /// sub-heading. Rows whose id is not in col_show are left out. Rows that share a heading
        /// become children of one top-level node, so Line Rate, Utilization and Packet Rate all sit
        /// under a single "Rate" node. The table order sets the tree order.
        /// </summary>
        public TreeView GenTxStreamColShowTree(SortedList<int, bool> col_show)
        {
            var result = new TreeView();
            result.CheckBoxes = true;

            //三個欄位, Column ID, Text, SubText
            object[,] column_info = new object[,]{
            {(int)Property_TxStream.ColItem.Index        , "Stream #"    , string.Empty},
            {(int)Property_TxStream.ColItem.Select   , "Select"    , string.Empty},
            {(int)Property_TxStream.ColItem.Name        , "Stream Alias", string.Empty},
            {(int)Property_TxStream.ColItem.NullStream           , "Null Stream" , string.Empty},
            {(int)Property_TxStream.ColItem.Length_Control, "Length(w/o CRC)", "Control"},
            {(int)Property_TxStream.ColItem.Length       , "Length(w/o CRC)", "Step"},
            {(int)Property_TxStream.ColItem.FramePayload , "Frame Payload", string.Empty},
            {(int)Property_TxStream.ColItem.Rate_LineRate, "Rate", "Line Rate(Mbps)"},
            {(int)Property_TxStream.ColItem.Rate_Utilization, "Rate", "Utilization(%)"},
            {(int)Property_TxStream.ColItem.Rate_PacketRate, "Rate", "Packet Rate(PPS)"},
            {(int)Property_TxStream.ColItem.IFG          , "Tx Frame/Gap Control", "IFG (bit time)"},
            {(int)Property_TxStream.ColItem.IBG          , "Tx Frame/Gap Control", "IBG (bit time)"},
            {(int)Property_TxStream.ColItem.Count        , "Tx Frame/Gap Control", "Frames"},
            {(int)Property_TxStream.ColItem.XTAG_Enable     , "X-TAG", "Enable"},
            {(int)Property_TxStream.ColItem.XTAG_ID      , "X-TAG", "X-ID"},
            {(int)Property_TxStream.ColItem.CRC          , "Append CRC", string.Empty},
            {(int)Property_TxStream.ColItem.Error        , "Error Generation", string.Empty},
            {(int)Property_TxStream.ColItem.TaggedFrameData, "Frame Data", string.Empty},
            {(int)Property_TxStream.ColItem.ProtocolType , "Protocol Type", string.Empty},
            {(int)Property_TxStream.ColItem.MAC_DA       , "MAC", "DA"},
            {(int)Property_TxStream.ColItem.MAC_SA       , "MAC", "SA"},
            {(int)Property_TxStream.ColItem.Tag1_Enable     , "VLAN L1", "Enable"},
            {(int)Property_TxStream.ColItem.Tag1_VID     , "VLAN L1", "VID"},
            {(int)Property_TxStream.ColItem.Tag2_Enable     , "VLAN L2", "Enable"},
            {(int)Property_TxStream.ColItem.Tag2_VID     , "VLAN L2", "VID"},
            {(int)Property_TxStream.ColItem.Tag3_Enable     , "VLAN L3", "Enable"},
            {(int)Property_TxStream.ColItem.Tag3_VID     , "VLAN L3", "VID"},
            {(int)Property_TxStream.ColItem.IPV4_Enable     , "IPv4", "Enable"},
            {(int)Property_TxStream.ColItem.IPV4_DIPV4   , "IPv4", "DIP"},
            {(int)Property_TxStream.ColItem.IPV4_SIPV4   , "IPv4", "SIP"},
            {(int)Property_TxStream.ColItem.IPV6_Enable     , "IPv6", "Enable"},
            {(int)Property_TxStream.ColItem.IPV6_DIP     , "IPv6", "DIP"   },
            {(int)Property_TxStream.ColItem.IPV6_SIP     , "IPv6", "SIP"   },
            {(int)Property_TxStream.ColItem.TCP_Enable      , "TCP", "Enable"},
            {(int)Property_TxStream.ColItem.TCP_DPORT    , "TCP", "DPort"},
            {(int)Property_TxStream.ColItem.TCP_SPORT    , "TCP", "SPort"},
            {(int)Property_TxStream.ColItem.UDP_Enable      , "UDP", "Enable"},
            {(int)Property_TxStream.ColItem.UDP_DPORT    , "UDP", "DPort"},
            {(int)Property_TxStream.ColItem.UDP_SPORT    , "UDP", "SPort"},
            {(int)Property_TxStream.ColItem.HV_DA_Mode      , "HV-DA", "Mode"},
            {(int)Property_TxStream.ColItem.HV_DA_Range  , "HV-DA", "Range"},
            {(int)Property_TxStream.ColItem.HV_SA_Mode      , "HV-SA", "Mode"},
            {(int)Property_TxStream.ColItem.HV_SA_Range  , "HV-SA", "Range"},
            {(int)Property_TxStream.ColItem.HV_VID_Mode     , "HV-VID", "Mode"},
            {(int)Property_TxStream.ColItem.HV_VID_Range , "HV-VID", "Range"},
            {(int)Property_TxStream.ColItem.HV_DIP_Mode     , "HV-DIP", "Mode"},
            {(int)Property_TxStream.ColItem.HV_DIP_Range , "HV-DIP", "Range"},
            {(int)Property_TxStream.ColItem.HV_SIP_Mode     , "HV-SIP", "Mode"},
            {(int)Property_TxStream.ColItem.HV_SIP_Range , "HV-SIP", "Range"},
            };
            // Each row of the two-dimensional object array is read by index, and its three cells
            // are converted back to int and string.
            for (int i = 0; i < column_info.GetLength(0); ++i)
            {
                int column_id = Convert.ToInt32(column_info[i, 0]);
                string text = Convert.ToString(column_info[i, 1]);
                string subtext = Convert.ToString(column_info[i, 2]);
                if (col_show.ContainsKey(column_id))
                {
                    // The heading text doubles as the node Name, so Find locates an existing group
                    // node for rows that share a heading.
                    TreeNode[] nodes = result.Nodes.Find(text, true);
                    TreeNode node;
                    if (nodes == null || nodes.Length == 0)
                    {
                        node = result.Nodes.Add(text);
                        // A new node starts with the checked state of the row that created it. For
                        // a group this is its first child's value, which can later be raised but
                        // never lowered.
                        node.Checked = col_show[column_id];
                        node.Name = text;
                        // Only a column without a sub-heading stores its id on the top-level node.
                        // Group nodes carry no Tag, and their ids live on the children.
                        if (subtext == string.Empty)
                            node.Tag = column_id;
                    }
                    else
                    {
                        node = nodes[0];
                    }
                    if (subtext != string.Empty)
                    {
                        TreeNode subnode = node.Nodes.Add(subtext);
                        subnode.Checked = col_show[column_id];
                        subnode.Tag = column_id;
                        subnode.Name = text;
                        // The parent turns checked as soon as any child is checked. For example,
                        // Rate children false, true, false leave "Rate" unchecked after the first
                        // child and checked after the second.
                        if (subnode.Checked) node.Checked = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Single-port entry point for the stream column view dialog. It uses the plain title.
        /// </summary>
        public void ShowDialog_TxStreamColViewSetting(ushort cid, byte bid, byte pid)
        {
            Controller.Port port = GetPort(cid, bid, pid);
            if (port == null) return;
            CommonUse.PortBase[] ports = { port };
            ShowDialog_TxStreamColViewSetting(ports, false);
        }

        /// <summary>
        /// Shows the merged column-visibility tree for the given ports. On OK, the checkboxes are
        /// read back into the merged list, which is then given to every resolved port's stream
        /// config and to that port's open stream window.
        /// </summary>
        public void ShowDialog_TxStreamColViewSetting(PortBase[] ports, bool grout_setting = false)
        {
            var dlg = new CommonUse.Forms.ViewSettingForm();
            if (grout_setting)
            {
                dlg.Title = LanguageManage.L("Group Column View Setting for Stream Generation");
            }
            else
            {
                dlg.Title = LanguageManage.L("Column View Setting");
            }
            SortedList<int, bool> col_show = GenTxStreamConfigColShowList(ports);
            TreeView tree = GenTxStreamColShowTree(col_show);
            dlg.Tree = tree;

            LogFile.WriteLog("Show " + dlg.Text);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                foreach (TreeNode node in dlg.Tree.Nodes)
                {
                    // A top-level node without children is a single column whose id is in its Tag.
                    // For groups, only the children's checkboxes are read, so the parent's own
                    // checkbox has no effect.
                    if (node.Nodes.Count == 0)
                    {
                        int column_index = Convert.ToInt32(node.Tag);
                        col_show[column_index] = node.Checked; //checkbox 需要讓使用者決定.
                    }
                    else
                    {
                        foreach (TreeNode subnode in node.Nodes)
                        {
                            int column_index = Convert.ToInt32(subnode.Tag);
                            col_show[column_index] = subnode.Checked; //checkbox 需要讓使用者決定.
                        }
                    }
                }
                foreach (var p in ports)
                {
                    var port = GetPort(p.cid, p.bid, p.pid);
                    if (port != null)
                    {
                        var port_config = this.config.GetPerPortConfig(port.cid, port.bid, port.pid);
                        if (port_config != null)
                        {
                            var property = nu_device_.GetProperty(p.cid, p.bid, p.pid);
                            // Every port receives the same merged list, along with its own device
                            // property.
                            port_config.TxStream.SetColShow(col_show, property); //GridEx要用
                            if (port.tx_stream_config_form_ != null && port.tx_stream_config_form_.IsDisposed == false)
                            {
                                port.tx_stream_config_form_.SetColShowConfig(port_config.TxStream.ColShow); //GridEx要用
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region ---------  Port Group  ---------
        /// <summary>
        /// Group column view setting applies to all ports this client has locked, with the group
        /// title.
        /// </summary>
        public void ShowDialog_GroupTxStreamColViewSetting()
        {
            var ports = nu_device_.GetMyLockPorts();
            ShowDialog_TxStreamColViewSetting(ports, true);
        }

        /// <summary>
        /// Returns the cached group-ID window, built once with every port this client has locked
        /// and each port's Group config. The field is assigned before the ports are added, and
        /// FormCreate is posted on every call.
        /// </summary>
        public Form CreateForm_GroupSetup()
        {
            var form = this.groupid_setup_form_;
            if (form == null || form.IsDisposed)
            {
                form = new ConfigurationForm.GroupIDSetupForm();
                form.EventHandler += OnCommonUseEvent;
                groupid_setup_form_ = form;

                // The port list is read only when the form is created, so ports locked later do
                // not appear in a reused form.
                var ports = nu_device_.GetMyLockPorts();
                foreach (var p in ports)
                {
                    var port = GetPort(p.cid, p.bid, p.pid);
                    var config = this.config.GetPerPortConfig(port.cid, port.bid, port.pid);
                    form.AddPort(p.cid, p.bid, p.pid, port.CardName, port.pidName, port.PortTag, port.PortName);
                    form.SetConfig(p.cid, p.bid, p.pid, config.Group);
                }
            }
            CommonUseEventArgs.PostEvent(this, this.EventHandler, (int)CommonUseEvents.FormCreate, form);

            return form;
        }
        #endregion

        #region ---------  Port Group -----------
        /// <summary>
        /// Modal options dialog for the global Tx mode and the Controller's Enabled_DSCP value.
        /// Both are written back only on OK, and nothing is applied here.
        /// </summary>
        public void ShowDialog_Options()
        {
            ConfigurationForm.OptionsForm dlg = new ConfigurationForm.OptionsForm();
            dlg.TxMode = config.global_config.bs_tx_stream_config.tx_mode;
            dlg.DSCP = Enabled_DSCP;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                config.global_config.bs_tx_stream_config.tx_mode = dlg.TxMode;
                Enabled_DSCP = dlg.DSCP;
            }
        }

        /// <summary>
        /// Returns the cached window for global stream generation. It is seeded with DSCP,
        /// traffic-flow and Tx stream settings from the global config, then gets one section per
        /// locked port that resolves and has a per-port config.
        /// </summary>
        public Form CreateForm_BsTxStreamConfig()
        {
            var form = this.bs_tx_stream_config_form_;
            if (form == null || form.IsDisposed)
            {
                form = new ConfigurationForm.BSTxStreamConfigForm();
                form.Enabled_DSCP = config.global_config.protocol_config.ipv4_diffserv;
                // The traffic-flow part of the form is switched on before the global traffic-flow
                // and Tx stream configs are passed in.
                form.UseBsTrafficFlowConfig = true;
                form.EventHandler += OnCommonUseEvent;

                var ports = nu_device_.GetMyLockPorts();
                form.SetTrafficFlowConfig(config.global_config.bs_traffic_flow_config);
                form.SetBSTxStreamConfig(config.global_config.bs_tx_stream_config);
                foreach (var p in ports)
                {
                    var port = GetPort(p.cid, p.bid, p.pid);
                    if (port != null)
                    {
                        var port_config = this.config.GetPerPortConfig(port.cid, port.bid, port.pid);
                        if (port_config != null)
                        {
                            var speed = nu_device_.GetMaxLineRate(p.cid, p.bid, p.pid);
                            var property = nu_device_.GetProperty(p.cid, p.bid, p.pid);
                            // A port is added, and then given its property, port config, stream
                            // config, overview config and maximum line rate, all keyed by the same
                            // ids.
                            form.AddPort(port);
                            form.SetProperty(p.cid, p.bid, p.pid, property);
                            form.SetPortConfig(p.cid, p.bid, p.pid, port_config.PortConfig);
                            form.SetConfig(p.cid, p.bid, p.pid, port_config.TxStream);
                            form.SetPortOverviewConfig(p.cid, p.bid, p.pid, port_config.PortOverView);
                            form.SetSpeed(p.cid, p.bid, p.pid, speed);
                        }
                    }
                }
                // Unlike the group-ID form, the field is set only after every port has been added.
                bs_tx_stream_config_form_ = form;
            }
            // The FormCreate event goes out on every call, whether the form was just built or
            // reused.
            CommonUseEventArgs.PostEvent(this, this.EventHandler, (int)CommonUseEvents.FormCreate, form);
            return form;
        }
        #endregion

        #endregion
    }
}
