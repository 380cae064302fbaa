/*
 * Builds and shows the controller's configuration dialogs and forms for device ports, moving
 * per-port settings between the shared config object, nu_device_ and each form. Most CreateForm_
 * methods follow one pattern: reuse a cached form field unless it is null or disposed, otherwise
 * build a new form, hook OnCommonUseEvent, and load one entry per port from GetMyLockPorts that
 * resolves through both GetPort and config.GetPerPortConfig. The Bs forms and the group form then
 * post an event carrying the form, even when it was reused. The modal ShowDialog_ methods copy
 * values in, and on OK copy them back into config and push them to open forms and the device.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

using BrineTia;

using CommonUse;
using CommonUse.Forms;
using CommonUse.Language;

using Configuration;
using CounterForm;
using TaskForm;
using Task;
using ConfigurationForm;

namespace Knight_Dashboard
{
    partial class Controller
    {
        /// <summary>
        /// Turns a column-visibility list into a two-level checkbox tree. Each row of x_show holds
        /// a column type, a group caption and a sub caption. A row with an empty sub caption
        /// becomes one top-level node tagged with its column type. Any other row becomes a child,
        /// tagged with its type, under a top-level node named by the group caption. Columns absent
        /// from col_show get no node, and the row order of the table sets the node order.
        /// </summary>
        public TreeView GenTxStreamColShowTree(SortedList<TxStreamConfig.ColType, bool> col_show)
        {
            TreeView tree = new TreeView();
            tree.CheckBoxes = true;

            TreeNode ptr;

            // Grouping works by name lookup, not by adjacency, so a later row with an existing
            // group caption still joins that group's node.
            object[,] x_show = new object[,]
            {
                {(int)TxStreamConfig.ColType.Stream_ID, "Stream #", string.Empty},
                {(int)TxStreamConfig.ColType.Enable, "Select", string.Empty},
                {(int)TxStreamConfig.ColType.Group, "Group", string.Empty},
                {(int)TxStreamConfig.ColType.Stream_Alias, "Alias", string.Empty},
                {(int)TxStreamConfig.ColType.Null_Stream, "Null Stream", string.Empty},
                {(int)TxStreamConfig.ColType.Length_Ctrl, "Length(w/o CRC)", "Control"},
                {(int)TxStreamConfig.ColType.Length_STEP, "Length(w/o CRC)", "Step"},
                {(int)TxStreamConfig.ColType.Frame_Payload, "Frame Payload", string.Empty},
                {(int)TxStreamConfig.ColType.Line_Rate, "Rate", "Line Rate(Mbps)"},
                {(int)TxStreamConfig.ColType.Utilization, "Rate", "Utilization(%)"},
                {(int)TxStreamConfig.ColType.Packet_Rate, "Rate", "Packet Rate(PPS)"},
                {(int)TxStreamConfig.ColType.IFG, "Tx Frame/Gap Control", "IFG (bit time)"},
                {(int)TxStreamConfig.ColType.IBG, "Tx Frame/Gap Control", "IBG (bit time)"},
                {(int)TxStreamConfig.ColType.Frames, "Tx Frame/Gap Control", "Frames"},
                {(int)TxStreamConfig.ColType.X_TAG, "X-TAG", "Enable"},
                {(int)TxStreamConfig.ColType.X_ID, "X-TAG", "X-ID"},
                {(int)TxStreamConfig.ColType.APPEND_CRC, "Append CRC", string.Empty},
                {(int)TxStreamConfig.ColType.Error_Generation, "Error Generation", string.Empty},
                {(int)TxStreamConfig.ColType.Frame_Data, "Frame Data", string.Empty},
                {(int)TxStreamConfig.ColType.Protocol_Type, "Protocol Type", string.Empty},
                {(int)TxStreamConfig.ColType.MAC_DA, "MAC", "DA"},
                {(int)TxStreamConfig.ColType.MAC_SA, "MAC", "SA"},
                {(int)TxStreamConfig.ColType.VLAN1_Enable, "VLAN L1", "Enable"},
                {(int)TxStreamConfig.ColType.VLAN1_VID, "VLAN L1", "VID"},
                {(int)TxStreamConfig.ColType.VLAN2_Enable, "VLAN L2", "Enable"},
                {(int)TxStreamConfig.ColType.VLAN2_VID, "VLAN L2", "VID"},
                {(int)TxStreamConfig.ColType.VLAN3_Enable, "VLAN L3", "Enable"},
                {(int)TxStreamConfig.ColType.VLAN3_VID, "VLAN L3", "VID"},
                {(int)TxStreamConfig.ColType.IPv4_Enable, "IPv4", "Enable"},
                {(int)TxStreamConfig.ColType.IPv4_DIP, "IPv4", "DIP"},
                {(int)TxStreamConfig.ColType.IPv4_SIP, "IPv4", "SIP"},
                {(int)TxStreamConfig.ColType.IPv6_Enable, "IPv6", "Enable"},
                {(int)TxStreamConfig.ColType.IPv6_DIP, "IPv6", "DIP"},
                {(int)TxStreamConfig.ColType.IPv6_SIP, "IPv6", "SIP"},
                {(int)TxStreamConfig.ColType.TCP_Enable, "TCP", "Enable"},
                {(int)TxStreamConfig.ColType.TCP_DPORT, "TCP", "DPort"},
                {(int)TxStreamConfig.ColType.TCP_SPORT, "TCP", "SPort"},
                {(int)TxStreamConfig.ColType.UDP_Enable, "UDP", "Enable"},
                {(int)TxStreamConfig.ColType.UDP_DPORT, "UDP", "DPort"},
                {(int)TxStreamConfig.ColType.UDP_SPORT, "UDP", "SPort"},
                {(int)TxStreamConfig.ColType.HV_DA_MODE, "HV-DA", "Mode"},
                {(int)TxStreamConfig.ColType.HV_DA_RANGE, "HV-DA", "Range"},
                {(int)TxStreamConfig.ColType.HV_SA_MODE, "HV-SA", "Mode"},
                {(int)TxStreamConfig.ColType.HV_SA_RANGE, "HV-SA", "Range"},
                {(int)TxStreamConfig.ColType.HV_VID_MODE, "HV-VID", "Mode"},
                {(int)TxStreamConfig.ColType.HV_VID_RANGE, "HV-VID", "Range"},
                {(int)TxStreamConfig.ColType.HV_DIP_MODE, "HV-DIP", "Mode"},
                {(int)TxStreamConfig.ColType.HV_DIP_RANGE, "HV-DIP", "Range"},
                {(int)TxStreamConfig.ColType.HV_SIP_MODE, "HV-SIP", "Mode"},
                {(int)TxStreamConfig.ColType.HV_SIP_RANGE, "HV-SIP", "Range"}
            };
            // Cells are stored as object, so each row is converted back into a ColType and two
            // strings.
            for (int i = 0; i < x_show.GetLength(0); i++)
            {
                TxStreamConfig.ColType ct = (TxStreamConfig.ColType)Convert.ToInt32(x_show[i, 0]);
                string str1 = Convert.ToString(x_show[i, 1]);
                string str2 = Convert.ToString(x_show[i, 2]);

                if (col_show.ContainsKey(ct))
                {
                    // Both the group node and its children carry the group caption as Name, so any
                    // hit means the group already exists; the first match is taken as the parent.
                    TreeNode[] sa = tree.Nodes.Find(str1, true);
                    if (sa == null || sa.Length == 0)
                    {
                        ptr = tree.Nodes.Add(str1);
                        // The new group takes the check state of whichever of its columns is met
                        // first. A checked child met later raises it to true, but nothing here
                        // clears it again.
                        ptr.Checked = col_show[ct];
                        ptr.Name = str1;
                        if (str2 == string.Empty)
                        {
                            // Only single-column groups get a Tag. A group created for a sub
                            // caption keeps a null Tag, which the dialog never reads, because such
                            // a group always gets a child and the dialog reads Tags only from
                            // childless nodes.
                            ptr.Tag = ct;
                        }
                    }
                    else
                    {
                        ptr = sa[0];
                    }

                    if (str2 != string.Empty)
                    {
                        TreeNode child = ptr.Nodes.Add(str2);
                        child.Checked = col_show[ct];
                        child.Tag = ct;
                        // The child's Name is the group caption, not its own caption, so a Find on
                        // the caption also matches children.
                        child.Name = str1;

                        // Example: for Rate with Line_Rate false and Utilization true, Rate is
                        // created unchecked from Line_Rate, and then the checked Utilization child
                        // sets it checked.
                        if (child.Checked)
                        {
                            ptr.Checked = true;
                        }
                    }
                }
            }
            return tree;
        }

        /// <summary>
        /// Single-port overload. It does nothing when the address resolves to no Port; otherwise it
        /// opens the shared dialog for just that port, with the group title off.
        /// </summary>
        public void ShowDialog_TxStreamColViewSetting(ushort cid, byte bid, byte pid, bool use_stream_group)
        {
            Port port = GetPort(cid, bid, pid);
            if (port == null)
            {
                return;
            }

            PortBase[] lport = { port };
            ShowDialog_TxStreamColViewSetting(lport, use_stream_group, false);
        }

        /// <summary>
        /// Builds the visibility list for the given ports and shows it as a tree. On OK, every tree
        /// check is written back into that list before the list is copied to each port. Only
        /// DialogResult.OK changes anything; cancel leaves all port configs as they were.
        /// </summary>
        public void ShowDialog_TxStreamColViewSetting(PortBase[] ports, bool use_stream_group, bool grout_setting = false)
        {
            ViewSettingForm dlg2 = new ViewSettingForm();
            if (grout_setting)
            {
                dlg2.Title = LanguageManage.L("Group Column View Setting for Stream Generation");
            }
            else
            {
                dlg2.Title = LanguageManage.L("Column View Setting");
            }
            // The tree holds only the keys of this list, so the read-back below only reassigns
            // keys that already exist.
            SortedList<TxStreamConfig.ColType, bool> col_show = GenTxStreamConfigColShowList(ports, use_stream_group);
            TreeView tree = GenTxStreamColShowTree(col_show);
            dlg2.Tree = tree;

            LogFile.WriteLog("Show " + dlg2.Text);
            
            if (dlg2.ShowDialog() == DialogResult.OK)
            {
                // Reads the checks from the tree the dialog holds. A childless top-level node
                // supplies its own Tag and check. For a group node, only its children count, and
                // the group's own check is ignored.
                foreach (TreeNode node1 in dlg2.Tree.Nodes)
                {
                    if (node1.Nodes.Count == 0)
                    {
                        TxStreamConfig.ColType ct = (TxStreamConfig.ColType)Convert.ToInt32(node1.Tag);
                        col_show[ct] = node1.Checked;
                        continue;
                    }
                    foreach (TreeNode node2 in node1.Nodes)
                    {
                        TxStreamConfig.ColType ct = (TxStreamConfig.ColType)Convert.ToInt32(node2.Tag);
                        col_show[ct] = node2.Checked;
                    }
                }

                // Each port is resolved again by address and is skipped if it or its PerPortConfig
                // is missing, so ports that no longer resolve are left untouched.
                foreach (PortBase p in ports)
                {
                    Port port = GetPort(p.cid, p.bid, p.pid);
                    if (port == null)
                    {
                        continue;
                    }

                    PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                    if (ppc == null)
                    {
                        continue;
                    }

                    BrineTia.PortProperty prop = nu_device_.GetProperty(p.cid, p.bid, p.pid);
                    // A fresh Dictionary is built for each port, so no two ports receive the same
                    // collection instance from this method.
                    Dictionary<TxStreamConfig.ColType, bool> show = new Dictionary<TxStreamConfig.ColType, bool>();
                    foreach (TxStreamConfig.ColType key in col_show.Keys)
                    {
                        show.Add(key, col_show[key]);
                    }
                    ppc.TxStream.SetColShow(show, prop);

                    // Refreshes an open per-port stream form from ppc.TxStream.TxStream_ColShow
                    // rather than from show, so the form reflects the stored config after
                    // SetColShow, which also receives the port property.
                    if (port.tx_stream_config_form_ != null && !port.tx_stream_config_form_.IsDisposed)
                    {
                        port.tx_stream_config_form_.SetColShowConfig(ppc.TxStream.TxStream_ColShow);
                    }
                }
            }
        }

        /// <summary>
        /// Group variant: covers every port from GetMyLockPorts, passes false for use_stream_group
        /// and uses the group title.
        /// </summary>
        public void ShowDialog_GroupTxStreamColViewSetting()
        {
            PortBase[] ap = nu_device_.GetMyLockPorts();
            ShowDialog_TxStreamColViewSetting(ap, false, true);
        }

        /// <summary>
        /// Modal options dialog. The tx mode and the DSCP flag are copied in and are written back
        /// only on OK.
        /// </summary>
        public void ShowDialog_Options()
        {
            OptionsForm dlg = new OptionsForm();
            dlg.TxMode = config.global_config.bs_tx_stream_config.tx_mode;
            dlg.DSCP = Enabled_DSCP;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                config.global_config.bs_tx_stream_config.tx_mode = dlg.TxMode;
                Enabled_DSCP = dlg.DSCP;
            }
        }

        /// <summary>
        /// Returns the cached bulk stream form and builds a new one only when the field is null or
        /// disposed, so per-port data is loaded once per form instance. The field is assigned only
        /// after every port has been added.
        /// </summary>
        public System.Windows.Forms.Form CreateForm_BsTxStreamConfig()
        {
            BSTxStreamConfigForm dlg = bs_tx_stream_config_form_;
            if (dlg == null || dlg.IsDisposed)
            {
                dlg = new BSTxStreamConfigForm();
                // Here the DSCP flag comes from protocol_config.ipv4_diffserv, while the capture
                // buffer form takes the Enabled_DSCP property.
                dlg.Enabled_DSCP = config.global_config.protocol_config.ipv4_diffserv;
                dlg.UseStreamGroup = true;
                dlg.UseBsTrafficFlowConfig = !Global_Data.use_global_traffic;
                dlg.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);

                // The global traffic flow and bulk stream configs are set before any port is
                // added.
                PortBase[] port_bases = nu_device_.GetMyLockPorts();
                dlg.SetTrafficFlowConfig(config.global_config.bs_traffic_flow_config);
                dlg.SetBSTxStreamConfig(config.global_config.bs_tx_stream_config);

                foreach (PortBase pb in port_bases)
                {
                    Port port = GetPort(pb.cid, pb.bid, pb.pid);
                    if (port == null)
                    {
                        continue;
                    }

                    PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                    if (ppc == null)
                    {
                        continue;
                    }

                    uint speed = nu_device_.GetMaxLineRate(pb.cid, pb.bid, pb.pid);
                    BrineTia.PortProperty prop = nu_device_.GetProperty(pb.cid, pb.bid, pb.pid);

                    // Each port gets its property, port config, stream config, overview config and
                    // maximum line rate. A port that fails either lookup is never added.
                    dlg.AddPort(port);

                    dlg.SetProperty(pb.cid, pb.bid, pb.pid, prop);
                    dlg.SetPortConfig(pb.cid, pb.bid, pb.pid, ppc.PortConfig);
                    dlg.SetConfig(pb.cid, pb.bid, pb.pid, ppc.TxStream);
                    dlg.SetPortOverviewConfig(pb.cid, pb.bid, pb.pid, ppc.PortOverView);
                    dlg.SetSpeed(pb.cid, pb.bid, pb.pid, speed);
                }
                bs_tx_stream_config_form_ = dlg;
            }

            // Posted on every call, for a reused form as well as a new one.
            CommonUseEventArgs.PostEvent(this, EventHandler, 8, dlg);

            return dlg;
        }

        /// <summary>
        /// Modal traffic flow dialog. Unlike the CreateForm_ methods, it builds a new form on every
        /// call and keeps it in traffic_config_dlg only while it runs. On OK it applies several
        /// configs in a set order. The form is unhooked and disposed on both OK and cancel.
        /// </summary>
        public void ShowDialog_TrafficFlowConfig()
        {
            TrafficFlowConfigForm2 dlg = new TrafficFlowConfigForm2();
            dlg.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
            dlg.SetBSTrafficConfig(config.global_config.bs_traffic_flow_config);

            PortBase[] port_bases = nu_device_.GetMyLockPorts();
            foreach (PortBase p in port_bases)
            {
                Port port = GetPort(p.cid, p.bid, p.pid);
                if (port == null)
                {
                    continue;
                }

                PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                if (ppc == null)
                {
                    continue;
                }

                uint speed = nu_device_.GetMaxLineRate(p.cid, p.bid, p.pid);
                BrineTia.PortProperty prop = nu_device_.GetProperty(p.cid, p.bid, p.pid);

                dlg.AddPort(p);
                dlg.SetSpeed(p.cid, p.bid, p.pid, speed);
                dlg.SetPortOverViewConfig(p.cid, p.bid, p.pid, ppc.PortOverView);
                dlg.SetTxStreamProperty(p.cid, p.bid, p.pid, prop);
                dlg.SetTxStreamConfig(p.cid, p.bid, p.pid, ppc.TxStream);
                dlg.SetPortConfig(p.cid, p.bid, p.pid, ppc.PortConfig);

                // Once any added port's property reports IPv6 use, IPv6 is switched on for the
                // dialog, and nothing in this loop switches it off again.
                if (prop.TxStream.UseIPv6 & !dlg.EnableIPv6)
                {
                    dlg.EnableIPv6 = true;
                }
            }

            // traffic_config_dlg refers to the open dialog until the end of this method.
            traffic_config_dlg = dlg;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The global traffic config is read back by ref into config first. Then the
                // overview config of each locked port that still resolves is read back.
                dlg.GetBSTrafficConfig(ref config.global_config.bs_traffic_flow_config);
                foreach (PortBase p in port_bases)
                {
                    Port port = GetPort(p.cid, p.bid, p.pid);
                    if (port != null)
                    {
                        PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                        if (ppc != null)
                        {
                            dlg.GetPortOverViewConfig(port.cid, port.bid, port.pid, ref ppc.PortOverView);
                        }
                    }
                }

                // Each returned stream config is corrected against the port's maximum line rate,
                // property and port config before a clone is stored, so the stored copy is taken
                // from the corrected values. All affected ports are then applied in one
                // ApplyTxStreamConfig call.
                TxStreamConfig[] ts_configs = dlg.GetTxStreamConfig();

                List<Port> ports = new List<Port>();
                foreach (TxStreamConfig c in ts_configs)
                {
                    Port port = GetPort(c.cid, c.bid, c.pid);
                    if (port == null)
                    {
                        continue;
                    }

                    PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                    if (ppc == null)
                    {
                        continue;
                    }

                    uint speed = nu_device_.GetMaxLineRate(port.cid, port.bid, port.pid);
                    BrineTia.PortProperty prop = nu_device_.GetProperty(port.cid, port.bid, port.pid);

                    c.CorrectConfig(speed, prop, ppc.PortConfig);
                    ppc.TxStream = c.Clone();
                    ports.Add(port);
                    SetConfigToAllForms(null, ppc.TxStream);
                }
                ApplyTxStreamConfig(ports.ToArray(), true, true);

                // Reads the global config just filled from the dialog, so the dialog's IPv4 choice
                // decides whether each port's GetDutMac is copied from its stream config.
                if (config.global_config.bs_traffic_flow_config.enable_ipv4)
                {
                    foreach (TxStreamConfig c in ts_configs)
                    {
                        Port port = GetPort(c.cid, c.bid, c.pid);
                        if (port == null)
                        {
                            continue;
                        }

                        PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                        if (ppc == null)
                        {
                            continue;
                        }

                        ppc.GetDutMac.CopyConfigFrom(c);
                        SetConfigToAllForms(null, ppc.GetDutMac);
                    }
                }

                // Each stream counter config is cloned into the port config, turned into a counter
                // map and sent to the device with SetRxCntMap before ApplySCntConfig runs for that
                // port.
                SCntConfig[] scnt_configs = dlg.GetScntConfigs();
                foreach (SCntConfig c in scnt_configs)
                {
                    Port port = GetPort(c.cid, c.bid, c.pid);
                    if (port == null)
                    {
                        continue;
                    }

                    PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                    if (ppc == null)
                    {
                        continue;
                    }

                    ppc.SCnt = c.Clone();
                    SetConfigToAllForms(null, c);

                    HandleReport_Scnt.ScntMap[] m_sclaf = ppc.SCnt.ToNSConfig();
                    nu_device_.SetRxCntMap(port.cid, port.bid, port.pid, m_sclaf);
                    ApplySCntConfig(port.cid, port.bid, port.pid);
                }

                // Forces the alias column visible in the global bulk stream config before pushing
                // that config to the forms.
                config.global_config.bs_tx_stream_config.TxStream_ColShow[TxStreamConfig.ColType.Stream_Alias] = true;
                SetConfigToAllForms(null, config.global_config.bs_tx_stream_config);

                // Builds the bulk stream form only if none is live. An open one is just reused and
                // gets the event again, with no reload of its per-port data.
                CreateForm_BsTxStreamConfig();

                // The custom counter config is taken only when the global traffic config asks for
                // it. It is cloned into config, the custom counter form is created, and the
                // unclone value is pushed to the forms.
                if (config.global_config.bs_traffic_flow_config.config_custmon_counter)
                {
                    CustomCounterConfig ccc = dlg.GetCustomCounterConfig();
                    config.global_config.custmon_cnt_config = ccc.Clone();
                    CreateForm_CustomCounter();
                    SetConfigToAllForms(null, ccc);
                }
            }
            // Runs for both dialog results. It removes the handler added above before disposing
            // the form and then clears the field.
            dlg.EventHandler -= this.OnCommonUseEvent;
            traffic_config_dlg.Dispose();
            traffic_config_dlg = null;
        }

        /// <summary>
        /// Cached media-type form, loaded once per instance. The field is set before the port loop,
        /// while the bulk stream form sets its field after the loop.
        /// </summary>
        public Form CreateForm_BsMediaConfig()
        {
            BSMediaTypeConfigForm dlg = bs_media_config_form_;
            if (dlg == null || dlg.IsDisposed)
            {
                dlg = new BSMediaTypeConfigForm();
                dlg.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                bs_media_config_form_ = dlg;

                PortBase[] port_bases = nu_device_.GetMyLockPorts();
                foreach (PortBase p in port_bases)
                {
                    Port port = GetPort(p.cid, p.bid, p.pid);
                    if (port == null)
                    {
                        continue;
                    }

                    PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                    if (ppc == null)
                    {
                        continue;
                    }

                    dlg.AddPort(p);

                    BrineTia.PortProperty prop = nu_device_.GetProperty(p.cid, p.bid, p.pid);
                    // The speed is a text string passed through LanguageManage.L, not the numeric
                    // line rate the other forms use.
                    string speed = LanguageManage.L(nu_device_.GetSpeedString(p.cid, p.bid, p.pid));

                    dlg.SetConfig(p.cid, p.bid, p.pid, ppc.MediaType);
                    dlg.SetProperty(p.cid, p.bid, p.pid, prop.Media);
                    dlg.SetSpeed(p.cid, p.bid, p.pid, speed);
                    // These two settings belong to the whole form, not to one port. Each pass
                    // overwrites them, so after the loop they hold the values of the last port
                    // added.
                    dlg.ShowLinkPartnerAbility = prop.PhyBrief.Enable;
                    dlg.ShowCopperFiber = prop.Media.UseCopperFiber;

                    if (prop.PhyBrief.Enable)
                    {
                        // phy config button creates events by updating phy config, which can access nu_device.
                        // it means that this must be done after "Nudevice::OnLinkUpDown" has been completed.
                        // in other words, form opens after the completion of action.
                        // otherwise, this can compete with working thread.
                        string txt = GetLinkPartnerAbility(p.cid, p.bid, p.pid);
                        dlg.SetLinkPartnerAbility(p.cid, p.bid, p.pid, txt);
                    }
                }
            }

            CommonUseEventArgs.PostEvent(this, EventHandler, 8, dlg);

            return dlg;
        }

        /// <summary>
        /// Cached port config form. Each added port gets its config, the PortConfig part of its
        /// property and its maximum line rate.
        /// </summary>
        public Form CreateForm_BsPortConfig()
        {
            BSPortConfigForm dlg = bs_port_config_form_;
            if (dlg == null || dlg.IsDisposed)
            {
                dlg = new BSPortConfigForm();
                dlg.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                bs_port_config_form_ = dlg;

                // because of 10G SFP link errors
                dlg.ShowSFPNetworkDriverMode = false;

                PortBase[] port_bases = nu_device_.GetMyLockPorts();
                foreach (PortBase p in port_bases)
                {
                    Port port = GetPort(p.cid, p.bid, p.pid);
                    if (port == null)
                    {
                        continue;
                    }

                    PerPortConfig ppc = config.GetPerPortConfig(p.cid, p.bid, p.pid);
                    if (ppc == null)
                    {
                        continue;
                    }

                    dlg.AddPort(p);

                    BrineTia.PortProperty prop = nu_device_.GetProperty(p.cid, p.bid, p.pid);
                    uint speed = nu_device_.GetMaxLineRate(p.cid, p.bid, p.pid);

                    dlg.SetConfig(p.cid, p.bid, p.pid, ppc.PortConfig);
                    dlg.SetProperty(p.cid, p.bid, p.pid, prop.PortConfig);
                    dlg.SetSpeed(p.cid, p.bid, p.pid, speed);
                }
            }

            CommonUseEventArgs.PostEvent(this, EventHandler, 8, dlg);

            return dlg;
        }

        /// <summary>
        /// Cached ARP form, loaded with the ARP property and ARP config of each resolving port.
        /// </summary>
        public Form CreateForm_BsArpConfig()
        {
            BSArpConfigForm dlg = bs_arp_config_form_;
            if (dlg == null || dlg.IsDisposed)
            {
                dlg = new BSArpConfigForm();
                dlg.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                bs_arp_config_form_ = dlg;

                PortBase[] port_bases = nu_device_.GetMyLockPorts();
                foreach (PortBase p in port_bases)
                {
                    Port port = GetPort(p.cid, p.bid, p.pid);
                    if (port == null)
                    {
                        continue;
                    }

                    PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                    if (ppc == null)
                    {
                        continue;
                    }

                    dlg.AddPort(p);

                    BrineTia.PortProperty prop = nu_device_.GetProperty(p.cid, p.bid, p.pid);

                    dlg.SetProperty(p.cid, p.bid, p.pid, prop.ARP);
                    dlg.SetConfig(p.cid, p.bid, p.pid, ppc.ARP);
                }
            }

            CommonUseEventArgs.PostEvent(this, EventHandler, 8, dlg);

            return dlg;
        }

        /// <summary>
        /// Cached stream counter form. SetProperty receives both the SCnt and the PortConfig parts
        /// of each port's property.
        /// </summary>
        public Form CreateForm_BsStreamCounterConfig()
        {
            BSStreamCounterConfigForm dlg = bs_scnt_config_form_;
            if (dlg == null || dlg.IsDisposed)
            {
                dlg = new BSStreamCounterConfigForm();
                dlg.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                bs_scnt_config_form_ = dlg;

                PortBase[] port_bases = nu_device_.GetMyLockPorts();
                foreach (PortBase p in port_bases)
                {
                    Port port = GetPort(p.cid, p.bid, p.pid);
                    if (port == null)
                    {
                        continue;
                    }

                    PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                    if (ppc == null)
                    {
                        continue;
                    }

                    dlg.AddPort(p);

                    BrineTia.PortProperty prop = nu_device_.GetProperty(p.cid, p.bid, p.pid);

                    dlg.SetConfig(p.cid, p.bid, p.pid, ppc.SCnt);
                    dlg.SetProperty(p.cid, p.bid, p.pid, prop.SCnt, prop.PortConfig);
                }
            }

            CommonUseEventArgs.PostEvent(this, EventHandler, 8, dlg);

            return dlg;
        }

        /// <summary>
        /// Cached capture config form, loaded with the capture property and capture config of each
        /// resolving port.
        /// </summary>
        public Form CreateForm_BsCaptureConfig()
        {
            BSCaptureConfigForm dlg = bs_cap_config_form_;
            if (dlg == null || dlg.IsDisposed)
            {
                dlg = new BSCaptureConfigForm();
                dlg.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                bs_cap_config_form_ = dlg;

                PortBase[] port_bases = nu_device_.GetMyLockPorts();
                foreach (PortBase p in port_bases)
                {
                    Port port = GetPort(p.cid, p.bid, p.pid);
                    if (port == null)
                    {
                        continue;
                    }

                    PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                    if (ppc == null)
                    {
                        continue;
                    }

                    dlg.AddPort(p);

                    BrineTia.PortProperty prop = nu_device_.GetProperty(p.cid, p.bid, p.pid);

                    dlg.SetConfig(p.cid, p.bid, p.pid, ppc.Capture);
                    dlg.SetProperty(p.cid, p.bid, p.pid, prop.Capture);
                }
            }

            CommonUseEventArgs.PostEvent(this, EventHandler, 8, dlg);

            return dlg;
        }

        /// <summary>
        /// Cached loopback form, loaded only with ports whose property allows loopback.
        /// </summary>
        public Form CreateForm_BsLoopbackConfig()
        {
            BSLoopbackConfigForm dlg = bs_loopback_config_form_;
            if (dlg == null || dlg.IsDisposed)
            {
                dlg = new BSLoopbackConfigForm();
                dlg.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                bs_loopback_config_form_ = dlg;

                PortBase[] port_bases = nu_device_.GetMyLockPorts();
                foreach (PortBase p in port_bases)
                {
                    Port port = GetPort(p.cid, p.bid, p.pid);
                    if (port == null)
                    {
                        continue;
                    }

                    PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                    if (ppc == null)
                    {
                        continue;
                    }

                    BrineTia.PortProperty prop = nu_device_.GetProperty(p.cid, p.bid, p.pid);
                    // The port lookups above must still succeed before this check. If no port
                    // enables loopback, the form has no ports.
                    if (!prop.Loopback.Enable)
                    {
                        continue;
                    }

                    dlg.AddPort(p);
                    dlg.SetConfig(p.cid, p.bid, p.pid, ppc.Loopback);
                }
            }

            CommonUseEventArgs.PostEvent(this, EventHandler, 8, dlg);

            return dlg;
        }

        /// <summary>
        /// Returns the single shared group ID form. Like the other forms, it skips locked ports
        /// that do not resolve to a Port or a PerPortConfig.
        /// </summary>
        public Form CreateForm_GroupSetup()
        {
            GroupIDSetupForm dlg = groupid_setup_form_;

            if (dlg == null || dlg.IsDisposed)
            {
                dlg = new GroupIDSetupForm();
                dlg.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                groupid_setup_form_ = dlg;

                PortBase[] port_bases = nu_device_.GetMyLockPorts();
                foreach (PortBase pb in port_bases)
                {
                    Port port = GetPort(pb.cid, pb.bid, pb.pid);
                    if (port == null)
                    {
                        continue;
                    }

                    PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                    if (ppc == null)
                    {
                        continue;
                    }

                    dlg.AddPort(pb);
                    // Only the Group part of each port config is loaded.
                    dlg.SetConfig(pb.cid, pb.bid, pb.pid, ppc.Group);
                }
            }

            CommonUseEventArgs.PostEvent(this, EventHandler, 8, dlg);

            return dlg;
        }

        /// <summary>
        /// Returns null when the address resolves to no Port or no PerPortConfig. Otherwise it
        /// returns the port's own Tx counter form, creating it when that is null or disposed.
        /// Unlike the Bs forms, it posts no event.
        /// </summary>
        public System.Windows.Forms.Form CreateForm_PerPortTxStreamCounter(ushort cid, byte bid, byte pid)
        {
            Port port = GetPort(cid, bid, pid);
            if (port == null)
            {
                return null;
            }

            PerPortConfig ppc = config.GetPerPortConfig(cid, bid, pid);
            if (ppc == null)
            {
                return null;
            }

            PerPortTxSCntForm dlg = port.tx_scnt_form_;
            if (dlg == null || dlg.IsDisposed)
            {
                dlg = new PerPortTxSCntForm();
                dlg.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                dlg.PortName = port.PortName;
                port.tx_scnt_form_ = dlg;

                string card_name = nu_device_.GetCardName(cid, bid, pid);
                string port_tag = nu_device_.GetPortTag(cid, bid, pid);
                string port_name = nu_device_.GetPortName(cid, bid, pid);

                // The card name, tag and port name come from nu_device_ here, while the Rx form
                // below takes them from the Port object.
                dlg.SetPort(cid, bid, pid, card_name, port_tag, port_name);
                dlg.SetTxStreamConfig(ppc.TxStream);
                dlg.SetTxScntConfig(ppc.TxScnt);

                BrineTia.NuDevice.Port.TxState txs = nu_device_.GetTxState(cid, bid, pid);
                dlg.SetTxState(txs);

                // StartStreamCounter runs only when a form is created, after the form is stored on
                // the port and loaded. Reusing an open form does not call it again.
                StartStreamCounter(cid, bid, pid);
            }

            return dlg;
        }

        /// <summary>
        /// Rx counterpart of the Tx form, with the same null returns and caching on the port. It
        /// loads the SCnt config plus the General and XTAG receive counter configs.
        /// </summary>
        public System.Windows.Forms.Form CreateForm_PerPortRxStreamCounter(ushort cid, byte bid, byte pid)
        {
            Port port = GetPort(cid, bid, pid);
            if (port == null)
            {
                return null;
            }

            PerPortConfig ppc = config.GetPerPortConfig(cid, bid, pid);
            if (ppc == null)
            {
                return null;
            }

            PerPortRxSCntForm dlg = port.rx_scnt_form_;
            if (dlg == null || dlg.IsDisposed)
            {
                dlg = new PerPortRxSCntForm();
                dlg.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                dlg.PortName = port.PortName;
                port.rx_scnt_form_ = dlg;

                dlg.SetPort(cid, bid, pid, port.CardName, port.PortTag, port.PortName);
                dlg.SetScntConfig(ppc.SCnt);
                dlg.SetRxScntConfig_General(ppc.RxScnt_General);
                dlg.SetRxScntConfig_XTAG(ppc.RxScnt_XTAG);
                BrineTia.NuDevice.Port.TxState txs = nu_device_.GetTxState(cid, bid, pid);
                dlg.SetTxState(txs);

                StartStreamCounter(cid, bid, pid);
            }

            return dlg;
        }

        /// <summary>
        /// Returns null only when the port does not resolve; no PerPortConfig is needed. A new form
        /// is built when the cached one is null or disposed.
        /// </summary>
        public Form CreateForm_CaptureBuff(ushort cid, byte bid, byte pid)
        {
            Port port = GetPort(cid, bid, pid);
            if (port == null)
            {
                return null;
            }

            PerPortCaptureBufferForm form = port.cap_buffer_form_;
            if (form == null || form.IsDisposed)
            {
                // prepare capturing data
                BrineTia.NuDevice.Port.CapState cs = GetCapState(port.cid, port.bid, port.pid);

                // create form
                form = new PerPortCaptureBufferForm();
                form.Enabled_DSCP = Enabled_DSCP;
                // The form is stored on the port before the summary and packet count are
                // transferred. Keep that order, since those transfer methods take only the address
                // and not the form.
                port.cap_buffer_form_ = form;
                form.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                form.PortName = port.PortName;

                string card_name = nu_device_.GetCardName(cid, bid, pid);
                form.SetPort(cid, bid, pid, card_name);

                form.SetCapState(cs);
                TransferCapSummaryToForm(cid, bid, pid);
                
                // capture job
                if (capture_task != null)
                {
                    // The packet count is transferred only while a capture task object exists.
                    // Otherwise the form shows only the state and summary.
                    int count = capture_task.GetCapPacketCount(port.cid, port.bid, port.pid);
                    TransferCapPacketCountToForm(port.cid, port.bid, port.pid, count);
                }
            }

            return form;
        }

        /// <summary>
        /// Shows a single non-modal IFG converter window owned by the main form. Its position is
        /// set only when a new one is built; later calls just focus and show it.
        /// </summary>
        public void ShowDialog_IFGConverter()
        {
            if (ifg_cal_dlg == null || ifg_cal_dlg.IsDisposed)
            {
                ifg_cal_dlg = new IFGConverterForm();
                ifg_cal_dlg.Owner = main_form_;

                // Centers the dialog on the main form. With the main form at X 100 and 800 wide
                // and the dialog 300 wide, x = 100 + (800 - 300) / 2 = 350. Integer division drops
                // any half pixel.
                int x = main_form_.Location.X + (main_form_.Size.Width - ifg_cal_dlg.Width) / 2;
                int y = main_form_.Location.Y + (main_form_.Size.Height - ifg_cal_dlg.Height) / 2;
                // Manual start position is needed; without it, the form's default placement would
                // override the Location set next.
                ifg_cal_dlg.StartPosition = FormStartPosition.Manual;
                ifg_cal_dlg.Location = new System.Drawing.Point(x, y);
            }

            ifg_cal_dlg.Focus();
            ifg_cal_dlg.Show();
        }

        /// <summary>
        /// Returns, in input order, only the ports for which ExistPort is true. An empty input
        /// gives an empty array.
        /// </summary>
        private CommonUse.PortBase[] FetchLockedPorts(CommonUse.PortBase[] ports)
        {
            List<CommonUse.PortBase> l = new List<PortBase>();
            foreach (CommonUse.PortBase p in ports)
            {
                if (ExistPort(p.cid, p.bid, p.pid))
                {
                    l.Add(p);
                }
            }
            return l.ToArray();
        }
    }
}
