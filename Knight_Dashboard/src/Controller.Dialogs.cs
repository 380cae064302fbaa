/*
 * Opens the modal configuration dialogs for one port or a group of ports and writes accepted
 * results back into the per-port configuration held by this.config. Most dialog methods resolve
 * the Port and its PerPortConfig, store the new form on the Port, and fill the form from the
 * device's PortProperty and the stored config. On OK they copy the edited values back, push them
 * to other forms through SetConfigToAllForms and call the matching Apply method. The capture and
 * stream counter dialogs also accept a group of ports: the GenAllPort helpers merge the ports'
 * configs and properties into one set, and the result is copied back to each port, filtered by
 * that port's own property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using CommonUse;
using CommonUse.Language;
using CommonUse.Forms;

using BrineTia;

using System.IO;

using Configuration;
using Task;
using ConfigurationForm;
using CounterForm;
using C1.Win.C1Command;
using System.Reflection;

namespace Knight_Dashboard
{
    partial class Controller
    {
        /// <summary>
        /// Shows the media type dialog for one port and, on OK, writes the result into the port's
        /// stored MediaType config and applies it to the hardware. If the port or its per-port
        /// config cannot be found, the method returns without showing anything.
        /// </summary>
        public void ShowDialog_MediaType(ushort cid, byte bid, byte pid)
        {
            Port port = GetPort(cid, bid, pid);
            if (port == null)
            { return; }
            PerPortConfig config = this.config.GetPerPortConfig(cid, bid, pid);
            if (config == null)
            { return; }
            MediaTypeConfigForm dlg = new MediaTypeConfigForm();
            // The open form is kept on the Port, so code that holds the Port can reach the dialog
            // while it is shown.
            port.media_type_dlg = dlg;

            PortProperty property = nu_device_.GetProperty(cid, bid, pid);
            dlg.SetProperty(property);
            dlg.EnableLinkPartnerAbility = nu_device_.IsPhyBriefEnable(cid, bid, pid);
            dlg.SetConfig(config.MediaType);
            dlg.PortName = port.PortName;
            // The speed string from the device goes through LanguageManage.L before display, so it
            // appears in the current UI language.
            dlg.SetSpeed(LanguageManage.L(nu_device_.GetSpeedString(cid, bid, pid)));
            dlg.SetLinkPartnerAbility(GetLinkPartnerAbility(cid, bid, pid));

            CommonUse.LogFile.WriteLog("Show " + dlg.Text);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The dialog writes straight into the stored MediaType field through ref. The
                // order matters: update the config first, then refresh the other forms, then
                // apply.
                dlg.GetConfig(ref config.MediaType);
                SetConfigToAllForms(null, config.MediaType);
                ApplyMediaType(cid, bid, pid);
            }
        }

        /// <summary>
        /// Shows the port configuration dialog and, on OK, replaces the port's PortConfig. It also
        /// updates the dependent stream counter config and marks whether the Tx streams must be
        /// applied again.
        /// </summary>
        public void ShowDialog_PortConfig(ushort cid, byte bid, byte pid)
        {
            Port port = GetPort(cid, bid, pid);
            if (port == null)
            { return; }
            PerPortConfig config = this.config.GetPerPortConfig(cid, bid, pid);
            if (config == null)
            { return; }
            PortProperty port_property = nu_device_.GetProperty(cid, bid, pid);

            PortConfigForm dlg = new PortConfigForm();
            port.port_cfg_dlg = dlg;
            dlg.SetProperty(port_property.PortConfig);
            // The dialog receives the port's maximum line rate from the device, not its current
            // link speed.
            dlg.SetSpeed(nu_device_.GetMaxLineRate(cid, bid, pid));
            dlg.SetConfig(config.PortConfig);
            dlg.PortName = port.PortName;

            CommonUse.LogFile.WriteLog("Show " + dlg.Text);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The dialog edits a clone, so the stored PortConfig still holds the old values
                // while CheckNeedToReApplyTxStream compares old with new. If the clone were edited
                // in place, that comparison would only see the new values.
                PortConfig new_port_cfg = config.PortConfig.Clone();
                dlg.GetConfig(ref new_port_cfg);
                port.NeedToReApplyTxStream = config.CheckNeedToReApplyTxStream(new_port_cfg, port_property);

                config.PortConfig = new_port_cfg;
                // Some PortConfig values carry over into the SCnt config. The transfer runs after
                // the new PortConfig has been assigned, so it reads the edited values.
                config.PortConfig.TansferToScntConfig(ref config.SCnt);

                SetConfigToAllForms(null, config.PortConfig);
                // The final true is passed through to ApplyPortConfig. Its meaning is set by that
                // method.
                ApplyPortConfig(port.cid, port.bid, port.pid, true);
            }
        }

        /// <summary>
        /// Single-port entry point: it wraps the resolved Port in a one-element array and calls the
        /// group overload. The Port is usable as a PortBase there.
        /// </summary>
        public void ShowDialog_CaptureConfig(ushort cid, byte bid, byte pid)
        {
            Port port = GetPort(cid, bid, pid);
            if (port == null)
            { return; }

            PortBase[] ports = new PortBase[1] { port };
            ShowDialog_CaptureConfig(ports);
        }

        /// <summary>
        /// Builds one capture property for a group of ports. It collects each resolvable port's
        /// Property_Capture and lets Property_Capture.GenGroupProperty combine them. Ports that
        /// cannot be resolved are left out.
        /// </summary>
        private Property_Capture GenAllPortCapProperty(PortBase[] ports)
        {
            List<Property_Capture> properties = new List<Property_Capture>();
            foreach (PortBase port_base in ports)
            {
                Port port = GetPort(port_base.cid, port_base.bid, port_base.pid);
                if (port != null)
                {
                    Property_Capture p = nu_device_.GetProperty(port.cid, port.bid, port.pid).Capture;
                    properties.Add(p);
                }
            }
            return Property_Capture.GenGroupProperty(properties.ToArray());
        }

        /// <summary>
        /// Merges the capture configs of several ports into one config to seed the group dialog. It
        /// returns null when no port resolves to a per-port config. The first usable port's config
        /// is cloned as the base. Each later port can only switch cap_sdfr flags on, never off.
        /// Range fields come from the first port whose property supports them.
        /// </summary>
        private CaptureConfig GenAllPortCapConfig(PortBase[] ports)
        {
            CaptureConfig config = null;
            bool used_cap_by_length = false;
            bool used_first_da = false;
            bool used_first_sa = false;
            bool used_first_vid = false;
            bool used_first_dp = false;
            bool used_first_sp = false;
            bool used_first_dip = false;
            bool used_first_sip = false;
            foreach (PortBase port_base in ports)
            {
                Port port = GetPort(port_base.cid, port_base.bid, port_base.pid);
                if (port == null)
                { continue; }
                PerPortConfig p_config = this.config.GetPerPortConfig(port.cid, port.bid, port.pid);
                if (p_config == null)
                { continue; }
                CaptureConfig w = p_config.Capture;
                Property_Capture p = nu_device_.GetProperty(port.cid, port.bid, port.pid).Capture;
                if (config == null)
                {
                    // The clone keeps the stored per-port config untouched while the dialog edits
                    // the result; this port and the later ones are merged into it below.
                    config = w.Clone();
                }
                // Index 0 is OR-ed in from every port without checking the property. Indexes 1 to
                // 52 are OR-ed in only when the port's property supports that capture type.
                // Example: if port A has UseCapIPv4 and cap_sdfr[11] set, the merged flag is true
                // even when port B has it cleared. Flags cloned from the first port stay set even
                // when that port does not support them.
                if (w.cap_sdfr[0])
                { config.cap_sdfr[0] = true; }
                if (p.UseCapBroadcast && w.cap_sdfr[1])
                { config.cap_sdfr[1] = true; }
                if (p.UseCapMulticast && w.cap_sdfr[2])
                { config.cap_sdfr[2] = true; }
                if (p.UseCapUnicast && w.cap_sdfr[3])
                { config.cap_sdfr[3] = true; }
                if (p.UseCapVLAN && w.cap_sdfr[4])
                { config.cap_sdfr[4] = true; }
                if (p.UseCapCRCError && w.cap_sdfr[5])
                { config.cap_sdfr[5] = true; }
                if (p.UseCapOverSize && w.cap_sdfr[6])
                { config.cap_sdfr[6] = true; }
                if (p.UseCapUnder64Bytes && w.cap_sdfr[7])
                { config.cap_sdfr[7] = true; }
                if (p.UseCapPause && w.cap_sdfr[8])
                { config.cap_sdfr[8] = true; }
                if (p.UseCapEthII && w.cap_sdfr[9])
                { config.cap_sdfr[9] = true; }
                if (p.UseCapARP && w.cap_sdfr[10])
                { config.cap_sdfr[10] = true; }
                if (p.UseCapIPv4 && w.cap_sdfr[11])
                { config.cap_sdfr[11] = true; }
                if (p.UseCapIPv6 && w.cap_sdfr[12])
                { config.cap_sdfr[12] = true; }
                if (p.UseCapIPX && w.cap_sdfr[13])
                { config.cap_sdfr[13] = true; }
                if (p.UseCapICMP && w.cap_sdfr[14])
                { config.cap_sdfr[14] = true; }
                if (p.UseCapIGMP && w.cap_sdfr[15])
                { config.cap_sdfr[15] = true; }
                if (p.UseCapSNAP && w.cap_sdfr[16])
                { config.cap_sdfr[16] = true; }
                if (p.UseCapBPDU && w.cap_sdfr[17])
                { config.cap_sdfr[17] = true; }
                if (p.UseCapNoneIPv4 && w.cap_sdfr[18])
                { config.cap_sdfr[18] = true; }
                if (p.UseCapIPv4WithExtHead && w.cap_sdfr[19])
                { config.cap_sdfr[19] = true; }
                if (p.UseCapIPv4ChecksumError && w.cap_sdfr[20])
                { config.cap_sdfr[20] = true; }
                if (p.UseCapTCP && w.cap_sdfr[21])
                { config.cap_sdfr[21] = true; }
                if (p.UseCapUDP && w.cap_sdfr[22])
                { config.cap_sdfr[22] = true; }
                if (p.UseCapFTP && w.cap_sdfr[23])
                { config.cap_sdfr[23] = true; }
                if (p.UseCapRTP && w.cap_sdfr[24])
                { config.cap_sdfr[24] = true; }
                if (p.UseCapOSPF && w.cap_sdfr[25])
                { config.cap_sdfr[25] = true; }
                if (p.UseCapRSVP && w.cap_sdfr[26])
                { config.cap_sdfr[26] = true; }
                if (p.UseCapXTAG && w.cap_sdfr[27])
                { config.cap_sdfr[27] = true; }
                if (p.UseCapSDFR_DA && w.cap_sdfr[28])
                { config.cap_sdfr[28] = true; }
                if (p.UseCapSDFR_SA && w.cap_sdfr[29])
                { config.cap_sdfr[29] = true; }
                if (p.UseCapSDFR_VID && w.cap_sdfr[30])
                { config.cap_sdfr[30] = true; }
                if (p.UseCapSDFR_DIP && w.cap_sdfr[31])
                { config.cap_sdfr[31] = true; }
                if (p.UseCapSDFR_SIP && w.cap_sdfr[32])
                { config.cap_sdfr[32] = true; }
                if (p.UseCapSDFR_DP && w.cap_sdfr[33])
                { config.cap_sdfr[33] = true; }
                if (p.UseCapSDFR_SP && w.cap_sdfr[34])
                { config.cap_sdfr[34] = true; }
                if (p.UseCapSDFR_DA_SA && w.cap_sdfr[35])
                { config.cap_sdfr[35] = true; }
                if (p.UseCapSDFR_DA_SA_VID && w.cap_sdfr[36])
                { config.cap_sdfr[36] = true; }
                if (p.UseCapSDFR_DA_DIP && w.cap_sdfr[37])
                { config.cap_sdfr[37] = true; }
                if (p.UseCapSDFR_DA_SIP && w.cap_sdfr[38])
                { config.cap_sdfr[38] = true; }
                if (p.UseCapSDFR_SA_DIP && w.cap_sdfr[39])
                { config.cap_sdfr[39] = true; }
                if (p.UseCapSDFR_SA_SIP && w.cap_sdfr[40])
                { config.cap_sdfr[40] = true; }
                if (p.UseCapSDFR_SIP_DIP && w.cap_sdfr[41])
                { config.cap_sdfr[41] = true; }
                if (p.UseCapSDFR_DIP_DP && w.cap_sdfr[42])
                { config.cap_sdfr[42] = true; }
                if (p.UseCapSDFR_DIP_SP && w.cap_sdfr[43])
                { config.cap_sdfr[43] = true; }
                if (p.UseCapSDFR_SIP_DP && w.cap_sdfr[44])
                { config.cap_sdfr[44] = true; }
                if (p.UseCapSDFR_SIP_SP && w.cap_sdfr[45])
                { config.cap_sdfr[45] = true; }
                if (p.UseCapSDFR_SIP_DIP_DP && w.cap_sdfr[46])
                { config.cap_sdfr[46] = true; }
                if (p.UseCapSDFR_SIP_DIP_SP && w.cap_sdfr[47])
                { config.cap_sdfr[47] = true; }
                if (p.UseCapSDFR_SIP_DIP_SP_DP && w.cap_sdfr[48])
                { config.cap_sdfr[48] = true; }
                if (p.UseCapSDFR_VID_SIP_DIP_SP_DP && w.cap_sdfr[49])
                { config.cap_sdfr[49] = true; }
                if (p.UseCapSDFR_DA_SA_SIP_DIP && w.cap_sdfr[50])
                { config.cap_sdfr[50] = true; }
                if (p.UseCapSDFR_DA_SA_SIP_DIP_SP_DP && w.cap_sdfr[51])
                { config.cap_sdfr[51] = true; }
                if (p.UseCapSDFR_DA_SA_VID_SIP_DIP_SP_DP && w.cap_sdfr[52])
                { config.cap_sdfr[52] = true; }

                if (!used_cap_by_length && p.UseCapByLength)
                {
                    config.length_select = w.length_select;
                    config.cap_len_mode = w.cap_len_mode;
                    config.cap_len = w.cap_len;
                    used_cap_by_length = false;
                }

                // For each SDFR range (DA, SA, VID, DP, SP, DIP, SIP), the state and the begin/end
                // values come from the first port in the array whose property supports that field.
                // The used_first_* flag then stops later ports from overwriting them.
                if (!used_first_da && p.UseCapSDFR_DA)
                {
                    config.sdfr_state_da = w.sdfr_state_da;
                    config.da_beg = w.da_beg;
                    config.da_end = w.da_end;
                    used_first_da = true;
                }

                if (!used_first_sa && p.UseCapSDFR_SA)
                {
                    config.sdfr_state_sa = w.sdfr_state_sa;
                    config.sa_beg = w.sa_beg;
                    config.sa_end = w.sa_end;
                    used_first_sa = true;
                }

                if (!used_first_vid && p.UseCapSDFR_VID)
                {
                    config.sdfr_state_vid = w.sdfr_state_vid;
                    config.vid_beg = w.vid_beg;
                    config.vid_end = w.vid_end;
                    used_first_vid = true;
                }

                if (!used_first_dp && p.UseCapSDFR_DP)
                {
                    config.sdfr_state_dp = w.sdfr_state_dp;
                    config.dp_beg = w.dp_beg;
                    config.dp_end = w.dp_end;
                    used_first_dp = true;
                }

                if (!used_first_sp && p.UseCapSDFR_SP)
                {
                    config.sdfr_state_sp = w.sdfr_state_sp;
                    config.sp_beg = w.sp_beg;
                    config.sp_end = w.sp_end;
                    used_first_sp = true;
                }

                if (!used_first_dip && p.UseCapSDFR_DIP)
                {
                    config.sdfr_state_dip = w.sdfr_state_dip;
                    config.dip_beg = w.dip_beg;
                    config.dip_end = w.dip_end;
                    used_first_dip = true;
                }

                if (!used_first_sip && p.UseCapSDFR_SIP)
                {
                    config.sdfr_state_sip = w.sdfr_state_sip;
                    config.sip_beg = w.sip_beg;
                    config.sip_end = w.sip_end;
                    used_first_sip = true;
                }
            }
            // The second pass sets cap_mode from the first port in the array that supports a
            // capture mode. It stops at that port. config is non-null here because any port that
            // passes these checks also passed them in the first loop. If no port supports a mode,
            // the cloned value is kept.
            foreach (PortBase port_base in ports)
            {
                Port port = GetPort(port_base.cid, port_base.bid, port_base.pid);
                if (port == null)
                { continue; }
                PerPortConfig p_config = this.config.GetPerPortConfig(port.cid, port.bid, port.pid);
                if (p_config == null)
                { continue; }

                CaptureConfig w = p_config.Capture;
                Property_Capture p = nu_device_.GetProperty(port.cid, port.bid, port.pid).Capture;
                if (p.UseCapMode)
                {
                    config.cap_mode = w.cap_mode;
                    break;
                }
            }

            

            return config;
        }

        /// <summary>
        /// Returns true as soon as any resolvable port in the group reports CapState.Start. Ports
        /// that cannot be resolved are ignored, so an empty or all-unresolvable array gives false.
        /// </summary>
        private bool SomePortsAreInCapState(PortBase[] ports)
        {
            foreach (PortBase port_base in ports)
            {
                Port port = GetPort(port_base.cid, port_base.bid, port_base.pid);
                if (port == null)
                { continue; }
                if (GetCapState(port.cid, port.bid, port.pid) == NuDevice.Port.CapState.Start)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true if any of the NAT, learning, capture or get-DUT-MAC tasks reports that it
        /// is running. It checks them in that order and stops at the first one that is running.
        /// </summary>
        private bool SomeTaskIsRunning()
        {
            if (nat_task.IsRunning())
            { return true; }
            if (learning_task.IsRunning())
            { return true; }
            if (capture_task.IsRunning())
            { return true; }
            if (get_dut_mac_task.IsRunning())
            { return true; }
            return false;
        }

        /// <summary>
        /// Shows one capture criteria dialog for a whole group of ports. ports must not be empty,
        /// and when grout_setting is false, ports[0] must resolve to a port, because its name is
        /// used in the title. The same form instance is stored on every resolvable port.
        /// </summary>
        public void ShowDialog_CaptureConfig(PortBase[] ports, bool grout_setting = false)
        {
            CaptureConfigForm dlg = new CaptureConfigForm();
            // Tells the dialog whether any selected port is currently capturing. The form itself
            // decides what it does with this state.
            dlg.cap_state = SomePortsAreInCapState(ports);

            foreach (PortBase port_base in ports)
            {
                Port port = GetPort(port_base.cid, port_base.bid, port_base.pid);
                if (port != null)
                { port.cap_cfg_dlg = dlg; }
            }
            if (grout_setting)
            {
                dlg.Title = LanguageManage.L("Group Capture Criteria Configuration");
            }
            else
            {
                Port port = GetPort(ports[0].cid, ports[0].bid, ports[0].pid);
                dlg.Title = string.Format("{0} {1}", LanguageManage.L(port.PortName), LanguageManage.L("Capture Criteria"));
            }
            // The config and the property are both merged across the group, so the dialog opens
            // with the union of the enabled flags and shows the options that the group property
            // allows.
            CaptureConfig config = GenAllPortCapConfig(ports);
            Property_Capture p = GenAllPortCapProperty(ports);
            dlg.SetProperty(p);
            dlg.SetConfig(config);

            CommonUse.LogFile.WriteLog("Show " + dlg.Text);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The merged config object is filled in by the dialog and then used as the common
                // source for every port below.
                dlg.GetConfig(ref config);

                foreach (PortBase port_base in ports)
                {
                    Port port = GetPort(port_base.cid, port_base.bid, port_base.pid);
                    if (port == null)
                    { continue; }
                    PerPortConfig p_config = this.config.GetPerPortConfig(port.cid, port.bid, port.pid);
                    if (p_config == null)
                    { continue; }
                    p = nu_device_.GetProperty(port.cid, port.bid, port.pid).Capture;
                    // Each port copies from the shared result through its own Property_Capture.
                    // Values a port does not support can therefore be filtered out per port, so
                    // one group edit can leave different ports with different configs.
                    p_config.Capture.CopyFrom(config, p);
                    // After copying, the port's capture config is marked as not dirty.
                    p_config.Capture.dirty = false;
                    SetConfigToAllForms(null, p_config.Capture);
                }
            }
        }

        /// <summary>
        /// Shows the ARP dialog for one port and, on OK, stores and applies the ARP config. The
        /// form's events are routed to OnCommonUseEvent only while the modal dialog is open.
        /// </summary>
        public void ShowDialog_ArpConfig(ushort cid, byte bid, byte pid)
        {
            Port port = GetPort(cid, bid, pid);
            if (port == null)
            { return; }
            PerPortConfig config = this.config.GetPerPortConfig(cid, bid, pid);
            if (config == null)
            { return; }
            PortProperty port_property = nu_device_.GetProperty(cid, bid, pid);

            ArpConfigForm dlg = new ArpConfigForm();
            port.arp_cfg_dlg = dlg;
            dlg.SetProperty(port_property.ARP);
            dlg.SetConfig(config.ARP);
            dlg.PortName = port.PortName;

            port.arp_cfg_dlg.EventHandler += OnCommonUseEvent;

            CommonUse.LogFile.WriteLog("Show " + dlg.Text);
            DialogResult result = dlg.ShowDialog();

            // The handler is removed as soon as the dialog closes and before the config is
            // applied, so later events from this form no longer reach the controller.
            port.arp_cfg_dlg.EventHandler -= OnCommonUseEvent;

            if (result == DialogResult.OK)
            {
                dlg.GetConfig(ref config.ARP);
                SetConfigToAllForms(null, config.ARP);
                ApplyARPConfig(cid, bid, pid);
            }
        }

        /// <summary>
        /// Shows the loopback dialog for one port. This dialog gets no device property, only the
        /// stored Loopback config. On OK the result is stored and applied to that single port,
        /// which is wrapped as a one-element PortBase array.
        /// </summary>
        public void ShowDialog_LoopbackSetup(ushort cid, byte bid, byte pid)
        {

            Port port = GetPort(cid, bid, pid);
            if (port == null)
            { return; }
            PerPortConfig config = this.config.GetPerPortConfig(cid, bid, pid);
            if (config == null)
            { return; }

            LoopbackConfigForm dlg = new LoopbackConfigForm();
            port.loopback_cfg_dlg = dlg;
            dlg.PortName = port.PortName;
            dlg.SetConfig(config.Loopback);

            CommonUse.LogFile.WriteLog("Show " + dlg.Text);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                dlg.GetConfig(ref config.Loopback);
                SetConfigToAllForms(null, config.Loopback);
                ApplyLoopbackConfig(new PortBase[1] { new PortBase(cid, bid, pid) });
            }
        }

        /// <summary>
        /// Shows the PHY dialog. Unlike the other single-port dialogs, it copies the dialog's
        /// config back into config.Phy whatever the dialog result is, and it calls no Apply method.
        /// While the dialog is open, its events go through OnCommonUseEvent.
        /// </summary>
        public void ShowDialog_PhySetup(ushort cid, byte bid, byte pid)
        {
            Port port = GetPort(cid, bid, pid);
            if (port == null)
            { return; }
            PerPortConfig config = this.config.GetPerPortConfig(cid, bid, pid);
            if (config == null)
            { return; }
            PortProperty port_property = nu_device_.GetProperty(cid, bid, pid);

            PhyConfigForm dlg = new PhyConfigForm();
            port.phy_cfg_dlg = dlg;
            dlg.PortName = port.PortName;
            dlg.SetProperty(port_property);
            dlg.SetConfig(config.Phy);

            CommonUse.LogFile.WriteLog("Show " + dlg.Text);
            port.phy_cfg_dlg.EventHandler += OnCommonUseEvent;
            dlg.ShowDialog();
            port.phy_cfg_dlg.EventHandler -= OnCommonUseEvent;
            dlg.GetConfig(ref config.Phy);
        }

        /// <summary>
        /// Builds a group stream counter property. It starts from a new Property_SCnt and keeps the
        /// largest Max_RxSC_Number of the resolvable ports. Example: ports with 8 and 16 give 16,
        /// unless the fresh object already holds more.
        /// </summary>
        private Property_SCnt GenAllPortSCntProperty(PortBase[] ports)
        {
            Property_SCnt property = new Property_SCnt();
            foreach (PortBase port_base in ports)
            {
                Port port = GetPort(port_base.cid, port_base.bid, port_base.pid);
                if (port != null)
                {
                    Property_SCnt p = nu_device_.GetProperty(port.cid, port.bid, port.pid).SCnt;
                    property.Max_RxSC_Number = Math.Max(property.Max_RxSC_Number, p.Max_RxSC_Number);
                }
            }

            return property;
        }

        /// <summary>
        /// Seeds the group stream counter dialog with a clone of the first resolvable port's SCnt
        /// config that has a per-port config. Other ports' configs are not merged. It returns null
        /// if no port qualifies.
        /// </summary>
        private SCntConfig GenAllPortSCntConfig(PortBase[] ports)
        {
            SCntConfig scnt_config = null;
            foreach (PortBase port_base in ports)
            {
                Port port = GetPort(port_base.cid, port_base.bid, port_base.pid);
                if (port != null)
                {
                    PerPortConfig config = this.config.GetPerPortConfig(port.cid, port.bid, port.pid);
                    if (config != null)
                    {
                        scnt_config = config.SCnt.Clone();
                        break;
                    }
                }
            }
            
            return scnt_config;
        }

        /// <summary>
        /// Combines the PortConfig properties of all resolvable ports through
        /// Property_PortConfig.GenGroupProperty. The stream counter dialog uses the result together
        /// with the SCnt property.
        /// </summary>
        public Property_PortConfig GenAllPortPortConfigProperty(PortBase[] ports)
        {
            Property_PortConfig property = new Property_PortConfig();
            List<Property_PortConfig> properties = new List<Property_PortConfig>();
            foreach (PortBase port_base in ports)
            {
                Port port = GetPort(port_base.cid, port_base.bid, port_base.pid);
                if (port != null)
                {
                    Property_PortConfig p = nu_device_.GetProperty(port.cid, port.bid, port.pid).PortConfig;
                    properties.Add(p);
                }
            }

            return Property_PortConfig.GenGroupProperty(properties.ToArray());
        }

        /// <summary>
        /// Single-port entry point for the stream counter dialog. It wraps the resolved Port in a
        /// one-element array for the group overload.
        /// </summary>
        public void ShowDialog_SCntSetup(ushort cid, byte bid, byte pid)
        {
            Port port = GetPort(cid, bid, pid);
            if (port == null)
            { return; }

            PortBase[] ports = new PortBase[1]{port};
            ShowDialog_SCntSetup(ports);
        }

        /// <summary>
        /// Shows one stream counter dialog for a group of ports. ports must not be empty, and when
        /// grout_setting is false, ports[0] must resolve to a port for the title. On OK each port
        /// receives the shared result, filtered by its own SCnt and PortConfig properties. That
        /// result is then mapped to the device, and ApplySCntConfig runs once for the whole group.
        /// </summary>
        public void ShowDialog_SCntSetup(PortBase[] ports, bool grout_setting = false)
        {
            StreamCntConfigForm dlg = new StreamCntConfigForm();

            foreach (PortBase port_base in ports)
            {
                Port port = GetPort(port_base.cid, port_base.bid, port_base.pid);
                if (port != null)
                { port.scnt_cfg_dlg = dlg; }
            }

            if (grout_setting)
            {
                dlg.Title = LanguageManage.L("Group Stream Counter Setting");
            }
            else
            {
                Port port = GetPort(ports[0].cid, ports[0].bid, ports[0].pid);
                dlg.Title = string.Format("{0} {1}", LanguageManage.L(port.PortName), LanguageManage.L("Stream Counter Setting"));
            }
            SCntConfig scnt_cfg = GenAllPortSCntConfig(ports); ;
            Property_SCnt scnt_property = GenAllPortSCntProperty(ports);
            Property_PortConfig port_config_property = GenAllPortPortConfigProperty(ports);
            dlg.SetProperty(scnt_property, port_config_property);
            dlg.SetConfig(scnt_cfg);

            CommonUse.LogFile.WriteLog("Show " + dlg.Text);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                dlg.GetConfig(ref scnt_cfg);

                // The summary form is suspended while the ports are updated one by one and resumed
                // afterwards. Both steps are skipped if the form is missing or disposed.
                if (scnt_summary_form_ != null && !scnt_summary_form_.IsDisposed)
                {
                    scnt_summary_form_.SuspendUpdate();
                }
                
                foreach (PortBase port_base in ports)
                {
                    Port port = GetPort(port_base.cid, port_base.bid, port_base.pid);
                    if (port == null)
                    { continue; }

                    PerPortConfig config = this.config.GetPerPortConfig(port.cid, port.bid, port.pid);
                    if (config == null)
                    { continue; }
                    PortProperty port_property = nu_device_.GetProperty(port.cid, port.bid, port.pid);
                    // CopyFrom gets both of the port's properties, so the shared dialog result can
                    // be limited to what this port supports before its counter map is built.
                    config.SCnt.CopyFrom(scnt_cfg, port_property.SCnt, port_property.PortConfig);
                    config.SCnt.dirty = false;
                    // copy config to NSConfig and call library to do the map
                    BrineTia.HandleReport_Scnt.ScntMap[] nsconfig = config.SCnt.ToNSConfig();
                    // The counter map goes to the device for each port right away, inside the
                    // loop. ApplySCntConfig is called only once, after every port has been
                    // updated.
                    nu_device_.SetRxCntMap(port_base.cid, port_base.bid,
                                           port_base.pid, nsconfig);
                    SetConfigToAllForms(null, config.SCnt);
                }

                if (scnt_summary_form_ != null && !scnt_summary_form_.IsDisposed)
                    scnt_summary_form_.ResumeUpdate();

                ApplySCntConfig(ports);
            }
        }

        /// <summary>
        /// Builds the column visibility list for a Tx stream view that covers several ports. A
        /// column that is already present is switched to true when any later port shows it, and it
        /// is never switched back to false. A column is first added only from a port whose Tx
        /// stream property supports it. StreamGrp is added only when use_stream_group is set. The
        /// SortedList keeps the columns in ColType order.
        /// </summary>
        public SortedList<TxStreamConfig.ColType, bool> GenTxStreamConfigColShowList(PortBase[] ports, bool use_stream_group)
        {
            SortedList<TxStreamConfig.ColType, bool> scols = new SortedList<TxStreamConfig.ColType, bool>();
            foreach (PortBase port_base in ports)
            {
                Port port = GetPort(port_base.cid, port_base.bid, port_base.pid);
                if (port == null)
                { continue; }
                Property_TxStream p = nu_device_.GetProperty(port.cid, port.bid, port.pid).TxStream;
                foreach (KeyValuePair<TxStreamConfig.ColType, bool> tmp in config.GetPerPortConfig(port.cid, port.bid, port.pid).TxStream.TxStream_ColShow)
                {
                    // The presence check runs before the support filters. A port that lacks, for
                    // example, IPv6 can still turn on the L3_IPv6_SIP column if an earlier port
                    // that supports IPv6 has already added it.
                    if (scols.ContainsKey(tmp.Key))
                    {
                        if (tmp.Value)
                        {
                            scols[tmp.Key] = tmp.Value;
                        }
                        continue;
                    }
                    // Each filter drops a column that the port's Tx stream property does not
                    // support. IPv6 support covers the two IPv6 address columns and
                    // NetLabOption11. Each HV_* flag covers both its value column and its range
                    // column.
                    if (!use_stream_group && tmp.Key == TxStreamConfig.ColType.StreamGrp)
                    { continue; }
                    if (!p.UseNullStream && tmp.Key == TxStreamConfig.ColType.IsNULLStream)
                    { continue; }
                    if (!p.UseIPv6 && tmp.Key == TxStreamConfig.ColType.L3_IPv6_SIP)
                    { continue; }
                    if (!p.UseIPv6 && tmp.Key == TxStreamConfig.ColType.L3_IPv6_DIP)
                    { continue; }
                    if (!p.UseIPv6 && tmp.Key == TxStreamConfig.ColType.NetLabOption11)
                    { continue; }
                    if (!p.UseHV_DA && tmp.Key == TxStreamConfig.ColType.HV_DA)
                    { continue; }
                    if (!p.UseHV_DA && tmp.Key == TxStreamConfig.ColType.HV_DA_Range)
                    { continue; }
                    if (!p.UseHV_SA && tmp.Key == TxStreamConfig.ColType.HV_SA)
                    { continue; }
                    if (!p.UseHV_SA && tmp.Key == TxStreamConfig.ColType.HV_SA_Range)
                    { continue; }
                    if (!p.UseHV_VID && tmp.Key == TxStreamConfig.ColType.HV_VID)
                    { continue; }
                    if (!p.UseHV_VID && tmp.Key == TxStreamConfig.ColType.HV_VID_Range)
                    { continue; }
                    if (!p.UseHV_DIP && tmp.Key == TxStreamConfig.ColType.HV_DIP)
                    { continue; }
                    if (!p.UseHV_DIP && tmp.Key == TxStreamConfig.ColType.HV_DIP_Range)
                    { continue; }
                    if (!p.UseHV_SIP && tmp.Key == TxStreamConfig.ColType.HV_SIP)
                    { continue; }
                    if (!p.UseHV_SIP && tmp.Key == TxStreamConfig.ColType.HV_SIP_Range)
                    { continue; }

                    scols.Add(tmp.Key, tmp.Value);
                }
            }
            return scols;
        }
    }
}
