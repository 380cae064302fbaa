/*
 * Drives low-rate packet generation (LRPG) on the device's ports and routes main-tree selections
 * to the matching form or dialog. The LRPG form is built once from the locked ports that have LRPG
 * enabled, and their counters are started. Stored per-port LowRateTx settings are turned into
 * device entries by ApplyLRPGConfig. Start, stop and clear calls turn those same settings into an
 * entry bitmap that picks which entries are affected. The shared state is nu_device_, config and
 * the cached low_rate_tx_form_, and several batch methods set the device's CommandMode to true
 * before their loop and back to false after it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonUse;
using CommonUse.Language;
using CommonUse.Forms;
using Configuration;
using PrintForm;
using TaskForm;
using Task;
using TFTP_Form;
using CounterForm = CounterForm;
using C1.Win.C1Command;


namespace WelroRio
{
    partial class Controller
    {
        #region ---Methods---
        #region Low Rate Tx
        public void StopSendMessage()
        {
            // No task, or a task already Idle, means there is nothing to stop, so the method
            // returns without touching any counters.
            if (send_message_task == null) return;
            if (send_message_task.GetState() == SendMessageTask.State.Idle) return;
            // The main counters and stream counters for the task's testing ports are stopped
            // before the task itself is told to stop.
            StopCounter(send_message_task.GetTestingPorts());
            StopStreamCounter(send_message_task.GetTestingPorts());
            send_message_task.Stop();
        }
        #endregion

        public Form CreateForm_LowRatePacketGen()
        {
            // A new form is built only when none exists or the old one was disposed. A live form
            // is reused as it is, so its port list, config and entry states are not reloaded on
            // later calls.
            if (low_rate_tx_form_ == null || low_rate_tx_form_.IsDisposed)
            {
                low_rate_tx_form_ = new LowRatePacketGenForm();

                // The form reads per-entry transmit counts through this delegate, which reads them
                // from the device.
                low_rate_tx_form_.GetCounter = new LowRatePacketGenForm.GetCounterDelegate(GetLrpgCounter);
                low_rate_tx_form_.EventHandler += OnCommonUseEvent;
                low_rate_tx_form_.SetDSCP( config.global_config.protocol_config.ipv4_diffserv );
                // Only ports locked by this controller are offered, and the loop below keeps just
                // those whose LRPG feature is enabled.
                BrineTia.NuDevice.Port[] ports = nu_device_.GetMyLockPorts();
                List<CommonUse.PortBase> lrpg_enable_ports = new List<CommonUse.PortBase>();
                foreach( CommonUse.PortBase tuple in ports )
                {
                    // The property is fetched before the enable check; for enabled ports it
                    // supplies Lrpg.MaxEntryNumber for the state loop.
                    BrineTia.PortProperty prop = nu_device_.GetProperty(tuple.cid, tuple.bid, tuple.pid);
                    if( nu_device_.IsLrpgEnable( tuple.cid, tuple.bid, tuple.pid ) )
                    {
                        lrpg_enable_ports.Add( tuple );
                        
                        Port port = GetPort( tuple.cid, tuple.bid, tuple.pid );
                        PerPortConfig config_per_port = config.GetPerPortConfig( port.cid, port.bid, port.pid );

                        low_rate_tx_form_.AddPort( port.cid, port.bid, port.pid, port.CardName, port.pidName, port.PortTag, port.PortName );
                        low_rate_tx_form_.SetProperty( port.cid, port.bid, port.pid, prop );
                        low_rate_tx_form_.SetConfig( port.cid, port.bid, port.pid, config_per_port.LowRateTx );

                        // Each entry slot's current transmit state is copied into the form; with
                        // MaxEntryNumber 8, indices 0 through 7 are read.
                        for( int index = 0; index < prop.Lrpg.MaxEntryNumber; index++ )
                        {
                            BrineTia.NuDevice.Port.LrpgTxState state = nu_device_.GetLrpgTxState( port.cid, port.bid, port.pid, index );
                            low_rate_tx_form_.SetTxState( port.cid, port.bid, port.pid, index, state );
                        }
                    }
                }

                // Counters are started once, when the form is built, and only for the enabled
                // ports collected above.
                StartLrpgCounter( lrpg_enable_ports.ToArray() );
            }

            // The show event is posted on every call, for a new form and for a reused one.
            CommonUseEventArgs.PostEvent(this, EventHandler, CommonUseEvent.SHOW_FORM, low_rate_tx_form_);

            return low_rate_tx_form_;
        }

        /// <summary>
        /// Always returns true; tx_pkt is overwritten with the device's count for the given entry
        /// index.
        /// </summary>
        public bool GetLrpgCounter(ushort cid, byte bid, byte pid, int index, ref ulong tx_pkt )
        {
            tx_pkt = nu_device_.GetLrpgCounter( cid, bid, pid, index );
            return true;
        }

        public bool ApplyLRPGConfig( ushort cid, byte bid, byte pid, int[] index = null, bool show_progress = true )
        {
            // The single port is wrapped in a one-element array, with a one-element index list, so
            // the batch overload does all the work. If GetPort returns null, that element counts
            // as a failure there.
            CommonUse.PortBase[] port = new PortBase[]{ GetPort(cid, bid, pid) };
            List<int[]> indexes = new List<int[]>();
            indexes.Add( index );
            return ApplyLRPGConfig( port, indexes, show_progress );
        }

        /// <summary>
        /// Returns false at once for a null or empty array. Otherwise it returns true only when
        /// every port exists and every ApplyLrpgEntry call succeeds. A non-null indexes list is
        /// matched to ports by position and needs at least ports.Length items.
        /// </summary>
        public bool ApplyLRPGConfig( CommonUse.PortBase[] ports, List<int[]> indexes = null, bool show_progress = true )
        {
            if ( ports == null || ports.Length == 0 )
                return false;

            // Device commands in this batch are sent with CommandMode on, and it is switched off
            // again after the loop.
            nu_device_.CommandMode = true;

            bool ret = true;
            if ( show_progress )
                ShowProgressBar( LanguageManage.L( "Apply port setting" ) + " ...", CommonUse.Forms.ProgressBar.ShowMode.TopMost, false, false );

            for ( int i = 0; i < ports.Length; i++ )
            {
                CommonUse.PortBase tuple = ports[i];
                // A null element or a port unknown to this controller marks the result false, and
                // the loop moves on to the remaining ports.
                if ( tuple == null || ExistPort( tuple.cid, tuple.bid, tuple.pid ) == false )
                {
                    ret = false;
                    continue;
                }

                Port port = GetPort( tuple.cid, tuple.bid, tuple.pid );
                if ( port == null )
                {
                    ret = false;
                    continue;
                }

                if ( show_progress )
                    ShowProgressBar( LanguageManage.L( "Apply port setting" )
                                    + ": " + LanguageManage.L( port.PortName ), CommonUse.Forms.ProgressBar.ShowMode.TopMost, false, false );

                // A null indexes list, or a null item in it, passes a null index to ToNSConfig.
                int[] index = null;
                if ( indexes != null )
                    index = indexes[i];

                BrineTia.PortProperty prop = nu_device_.GetProperty( port.cid, port.bid, port.pid );
                PerPortConfig config_per_port = config.GetPerPortConfig( port.cid, port.bid, port.pid );
                // Entries are built from the port's stored LowRateTx settings together with the
                // controller's Enabled_DSCP value, limited by the optional index array.
                BrineTia.RMModule_NICMOD_LRPG_ENTRY_T[] lrpg_entrys = config_per_port.LowRateTx.ToNSConfig( Enabled_DSCP, index );
                if (nu_device_.ApplyLrpgEntry(port.cid, port.bid, port.pid, lrpg_entrys) == false)
                {
                    ret = false;
                }

                // The dirty flag is cleared after the apply attempt whatever ApplyLrpgEntry
                // returned.
                config_per_port.LowRateTx.dirty = false;

                // A wait after each port runs only when progress is shown. Its budget grows with
                // the entry count, and the real-device path also stops waiting once the send queue
                // is empty.
                if (show_progress)
                {
                    int total = 0;
                    if (nu_device_.IsDemoMode)
                    {
                        // Demo budget is (entries + 2) * 10, clamped to 600..3000. For 10 entries,
                        // 120 is raised to 600; for 400 entries, 4020 is cut to 3000. Demo mode
                        // always waits the full budget.
                        total = (lrpg_entrys.Length + 2) * 10;
                        total = Math.Min(3000, total);
                        total = Math.Max(600, total);
                        CommonUse.SysFunction.Delay(total);
                    }
                    else
                    {
                        // Real-device budget is (entries + 2) * 500, at least 1600. For 0 entries,
                        // 1000 is raised to 1600, which gives up to 8 polls; for 6 entries it is
                        // 4000, or up to 20 polls.
                        total = (lrpg_entrys.Length + 2) * 500;
                        total = Math.Max(1600, total);
                        // The device's queue of unsent commands is polled in steps of 200. The
                        // loop ends as soon as the queue is empty, or silently when the budget
                        // runs out.
                        for ( ; total > 0; total -= 200)
                        {
                            if (nu_device_.CmdNumberWaitingToBeSend() == 0)
                                break;

                            CommonUse.SysFunction.Delay(200);
                        }
                    }
                }
            }

            if ( show_progress )
                HideProgressBar();

            nu_device_.CommandMode = false;

            return ret;
        }

        /// <summary>
        /// Returns false before anything starts if CheckLinkStatus rejects the port set. Ports
        /// without LRPG enabled are skipped without counting as a failure. A missing port, or a
        /// failed StartLrpgTx, makes the result false, but the rest of the ports are still
        /// processed.
        /// </summary>
        public bool StartLowRateTx( CommonUse.PortBase[] ports, int[][] indexes )
        {
            bool ret = true;

            if ( CheckLinkStatus(ports) == false )
                return false;

            for ( int i = 0; i < ports.Length; i++ )
            {
                PortBase port_base = ports[i];

                BrineTia.PortProperty prop = nu_device_.GetProperty( port_base.cid, port_base.bid, port_base.pid );
                if ( nu_device_.IsLrpgEnable( port_base.cid, port_base.bid, port_base.pid ) == false )
                    continue;

                if ( ExistPort( port_base.cid, port_base.bid, port_base.pid ) == false )
                {
                    ret = false;
                    continue;
                }

                Port port = GetPort( port_base.cid, port_base.bid, port_base.pid );
                if ( port == null )
                {
                    ret = false;
                    continue;
                }

                // Index arrays are matched to ports by position; a null indexes array passes null
                // to ToNSConfig_Ctrl for every port.
                int[] index = null;
                if ( indexes != null )
                    index = indexes[i];

                PerPortConfig config_per_port = config.GetPerPortConfig( port.cid, port.bid, port.pid );
                // The bitmap built from the optional index subset selects which configured entries
                // the device starts transmitting.
                BrineTia.RMModule_NICMOD_LRPG_ENTRYMAP_T lrpg_entry_bitmap = config_per_port.LowRateTx.ToNSConfig_Ctrl( index );
                if ( nu_device_.StartLrpgTx( port.cid, port.bid, port.pid, lrpg_entry_bitmap ) == false )
                    ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Works like StartLowRateTx, but has no link check and calls StopLrpgTx with the entry
        /// bitmap built from the same index subset.
        /// </summary>
        public bool StopLowRateTx( CommonUse.PortBase[] ports, int[][] indexes )
        {
            bool ret = true;

            for ( int i = 0; i < ports.Length; i++ )
            {
                PortBase port_base = ports[i];

                BrineTia.PortProperty prop = nu_device_.GetProperty( port_base.cid, port_base.bid, port_base.pid );
                if ( nu_device_.IsLrpgEnable( port_base.cid, port_base.bid, port_base.pid ) == false )
                    continue;

                if ( ExistPort( port_base.cid, port_base.bid, port_base.pid ) == false )
                {
                    ret = false;
                    continue;
                }

                Port port = GetPort( port_base.cid, port_base.bid, port_base.pid );
                if ( port == null )
                {
                    ret = false;
                    continue;
                }

                int[] index = null;
                if ( indexes != null )
                    index = indexes[i];

                PerPortConfig config_per_port = config.GetPerPortConfig( port.cid, port.bid, port.pid );
                BrineTia.RMModule_NICMOD_LRPG_ENTRYMAP_T lrpg_entry_bitmap = config_per_port.LowRateTx.ToNSConfig_Ctrl( index );
                if ( nu_device_.StopLrpgTx( port.cid, port.bid, port.pid, lrpg_entry_bitmap ) == false )
                    ret = false;
            }

            return ret;
        }

        public bool ClearLrpgCounter( CommonUse.PortBase[] ports, int[][] indexes )
        {
            // Anything but Yes in the confirmation box returns false before any device command is
            // sent.
            if ( MessageBox.Show( LanguageManage.L("All statistics will be lost! Click YES to clear all the statistics or NO to Cancel."),
                                  LanguageManage.L("Message"), MessageBoxButtons.YesNo ) != DialogResult.Yes )
            {
                return false;
            }

            bool ret = true;

            nu_device_.CommandMode = true;
            // Ports with LRPG disabled are skipped before the existence check, so an unknown port
            // with LRPG disabled does not affect the result.
            for ( int i = 0; i < ports.Length; i++ )
            {
                PortBase port_base = ports[i];

                BrineTia.PortProperty prop = nu_device_.GetProperty( port_base.cid, port_base.bid, port_base.pid );
                if ( nu_device_.IsLrpgEnable( port_base.cid, port_base.bid, port_base.pid ) == false )
                    continue;

                if ( ExistPort( port_base.cid, port_base.bid, port_base.pid ) == false )
                {
                    ret = false;
                    continue;
                }

                Port port = GetPort( port_base.cid, port_base.bid, port_base.pid );
                if ( port == null )
                {
                    ret = false;
                    continue;
                }

                int[] index = null;
                if ( indexes != null )
                    index = indexes[i];

                PerPortConfig config_per_port = config.GetPerPortConfig( port.cid, port.bid, port.pid );
                BrineTia.RMModule_NICMOD_LRPG_ENTRYMAP_T lrpg_entry_bitmap = config_per_port.LowRateTx.ToNSConfig_Ctrl( index );
                // Only the entries selected by the bitmap built from the optional index subset
                // have their counters cleared.
                if ( nu_device_.ClearLrpgCounter( port.cid, port.bid, port.pid, lrpg_entry_bitmap ) == false )
                    ret = false;
            }

            nu_device_.CommandMode = false;

            return ret;
        }

        /// <summary>
        /// Returns true when there is nothing to do. Ports with LRPG disabled are ignored, and
        /// ports whose counter is already in the Start state get no command. Only a failed
        /// StartLrpgCounter call makes the result false.
        /// </summary>
        public bool StartLrpgCounter( CommonUse.PortBase[] ports )
        {
            nu_device_.CommandMode = true;

            bool ret = true;

            // Start counter.
            foreach( CommonUse.PortBase port in ports )
            {
                BrineTia.PortProperty prop = nu_device_.GetProperty( port.cid, port.bid, port.pid );
                if( nu_device_.IsLrpgEnable( port.cid, port.bid, port.pid ) == false )
                    continue;

                if( nu_device_.GetLrpgCounterState( port.cid, port.bid, port.pid ) != BrineTia.NuDevice.Port.CounterState.Start )
                    if( nu_device_.StartLrpgCounter( port.cid, port.bid, port.pid, 1 ) == false )
                        ret = false;
            }

            nu_device_.CommandMode = false;

            return ret;
        }

        /// <summary>
        /// An unknown port returns false without touching the device; otherwise the port is wrapped
        /// in a one-element array for the batch overload.
        /// </summary>
        public bool StartLrpgCounter( ushort cid, byte bid, byte pid )
        {
            if ( ExistPort( cid, bid, pid ) == false )
                return false;

            CommonUse.PortBase[] ports = new CommonUse.PortBase[]{ GetPort(cid, bid, pid) };
            return StartLrpgCounter( ports );
        }

        /// <summary>
        /// Mirrors StartLrpgCounter: enabled ports whose counter is not already in the Stop state
        /// get a stop command, and any failed call makes the result false.
        /// </summary>
        public bool StopLrpgCounter( CommonUse.PortBase[] ports )
        {
            nu_device_.CommandMode = true;

            bool ret = true;

            foreach( CommonUse.PortBase port in ports )
            {
                BrineTia.PortProperty prop = nu_device_.GetProperty( port.cid, port.bid, port.pid );
                if( nu_device_.IsLrpgEnable( port.cid, port.bid, port.pid ) == false )
                    continue;

                if( nu_device_.GetLrpgCounterState( port.cid, port.bid, port.pid ) != BrineTia.NuDevice.Port.CounterState.Stop )
                    if( nu_device_.StopLrpgCounter( port.cid, port.bid, port.pid ) == false )
                        ret = false;
            }

            nu_device_.CommandMode = false;

            return ret;
        }

        /// <summary>
        /// An unknown port returns false without touching the device; otherwise the port is wrapped
        /// in a one-element array for the batch overload.
        /// </summary>
        public bool StopLrpgCounter( ushort cid, byte bid, byte pid )
        {
            if ( ExistPort( cid, bid, pid ) == false )
                return false;

            CommonUse.PortBase[] ports = new CommonUse.PortBase[]{ GetPort(cid, bid, pid) };
            return StopLrpgCounter( ports );
        }

        private string GetLinkPartnerAbility( ushort cid, byte bid, byte pid )
        {
            // Builds a comma-separated list of translated link-partner abilities: copper entries
            // first, then fiber entries, each fiber entry tagged as Fiber. Copper A, B with fiber
            // C gives "A, B, C(Fiber)" after translation.
            string link_partner_ability = string.Empty;
            string[] copper_ability = nu_device_.GetCopperLinkPartnerAbilityStringArray( cid, bid, pid );
            if (copper_ability != null)
                foreach (string ability in copper_ability)
                    link_partner_ability +=  LanguageManage.L(ability) + ", ";
            
            string[] fiber_ability = nu_device_.GetFiberLinkPartnerAbilityStringArray( cid, bid, pid );
            if ( fiber_ability != null )
                foreach ( string ability in fiber_ability )
                    link_partner_ability += LanguageManage.L( ability ) + "(" + LanguageManage.L("Fiber") + "), ";

            // Every entry adds a trailing ", ", so the last two characters are removed whenever
            // the text is longer than two characters.
            if (link_partner_ability.Length > 2)
                link_partner_ability = link_partner_ability.Substring(0, link_partner_ability.Length - 2);

            // When neither array gives any entry, "n/a" is returned instead of an empty string.
            if (link_partner_ability == string.Empty)
                link_partner_ability = "n/a";

            return link_partner_ability;
        }

        public void StopTask()
        {
            // Each of the three tasks is stopped only if it exists and reports that it is running;
            // the others are left alone.
            if( nat_task != null && nat_task.IsRunning() )
                nat_task.Stop();

            if (learning_task != null && learning_task.IsRunning() )
                learning_task.Stop();

            if ( get_dut_mac_task != null && get_dut_mac_task.IsRunning() )
                get_dut_mac_task.Stop();
        }
        #endregion

        #region ---Event Handler---
        public void UpdateFormBeforeShow( Form form )
        {
            // The form is matched by its runtime type's simple name, and the four counter forms
            // are refreshed before display. Any other form type passes through unchanged.
            string name = form.GetType().Name;
            switch( name )
            {
                case "MainCounterForm":
                    CounterForm.MainCounterForm main_counter_form = form as CounterForm.MainCounterForm;
                    main_counter_form.UpdateCounter();
                    break;
                case "TxSCntForm":
                    CounterForm.TxSCntForm txscnt_form = form as CounterForm.TxSCntForm;
                    txscnt_form.UpdateCounter();
                    break;
                case "RxSCntForm":
                    CounterForm.RxSCntForm rxscnt_form = form as CounterForm.RxSCntForm;
                    rxscnt_form.UpdateCounter();
                    break;
                case "SCSummaryForm":
                    CounterForm.SCSummaryForm scsummary_form = form as CounterForm.SCSummaryForm;
                    scsummary_form.UpdateCounter();
                    break;
            }
        }
        #endregion

        private void MainTreeAfterSelect( object sender, MainTreeForm.TreeNodeTag e )
        {
            // The node tag's location is copied once; only the port-level cases use all three
            // values, and some cases use just cid or none.
            ushort cid = e.cid;
            byte bid = e.bid;
            byte pid = e.pid;
            switch( e.nodetype )
            {
                // RENNOLIO, Card, PortUtilization, LEARNING, NAT and LINK_DOWN_TEST are listed but
                // do nothing here. Node types not listed at all are ignored as well.
                case MainTreeForm.NodeType.RENNOLIO:
                    break;
                case MainTreeForm.NodeType.About:
                    ShowDialog_About();
                    break;
                case MainTreeForm.NodeType.ReservReleasePorts:
                    ShowDialog_ReservReleasePorts();
                    break;
                case MainTreeForm.NodeType.Card:
                    break;
                case MainTreeForm.NodeType.LicenseInfo:
                    ShowDialog_LicenseInfo(cid);
                    break;
                case MainTreeForm.NodeType.ModuleInformation:
                    CreateForm_ModuleInformation( cid );
                    break;
                case MainTreeForm.NodeType.PortUtilization:
                    break;
                case MainTreeForm.NodeType.TxStreamConfig:
                    CreateForm_TxStreamConfig( cid, bid, pid );
                    break;
                case MainTreeForm.NodeType.MediaType:
                    ShowDialog_MediaType( cid, bid, pid );
                    break;
                case MainTreeForm.NodeType.PortConfig:
                    ShowDialog_PortConfig( cid, bid, pid );
                    break;
                case MainTreeForm.NodeType.CaptureFilter:
                    ShowDialog_CaptureConfig( cid, bid, pid );
                    break;
                case MainTreeForm.NodeType.ARP:
                    ShowDialog_ArpConfig( cid, bid, pid );
                    break;
                case MainTreeForm.NodeType.Loopback:
                    ShowDialog_LoopbackSetup( cid, bid, pid );
                    break;
                case MainTreeForm.NodeType.Phy:
                    ShowDialog_PhySetup( cid, bid, pid );
                    break;
                case MainTreeForm.NodeType.StreamCounterConfig:
                    ShowDialog_SCntSetup( cid, bid, pid );
                    break;
                case MainTreeForm.NodeType.DUT_CLOCK_TEST:
                    ShowDialog_DutClockTest();
                    break;
                case MainTreeForm.NodeType.Group:
                    CreateForm_GroupSetup();
                    break;
                case MainTreeForm.NodeType.MainCounter:
                    CreateForm_MainCounter();
                    break;
                case MainTreeForm.NodeType.SpecificCounter:
                    // The specific-counter view is picked by the node's position among its sibling
                    // nodes, not by a port location.
                    ShowForm_SpecificCounter( e.index_in_nodes );
                    break;
                case MainTreeForm.NodeType.ChartCounter:
                    CreateForm_Chart();
                    break;
                case MainTreeForm.NodeType.TxScnt:
                    CreateForm_TxScnt();
                    break;
                case MainTreeForm.NodeType.RxScnt:
                    CreateForm_RxScnt();
                    break;
                case MainTreeForm.NodeType.ScntSummary:
                    CreateForm_ScntSummary();
                    break;
                case MainTreeForm.NodeType.CustomCounter:
                    CreateForm_CustomCounter();
                    break;
                case MainTreeForm.NodeType.SEND_MESSAGE:
                    CreateForm_SendMessage();
                    break;
                case MainTreeForm.NodeType.CaptureBuf:
                    CreateForm_CaptureBuffer();
                    break;
                case MainTreeForm.NodeType.LowRatePacketGen:
                    // Selecting this node builds the LRPG form or reuses the cached one, as in
                    // CreateForm_LowRatePacketGen above.
                    CreateForm_LowRatePacketGen();
                    break;
                case MainTreeForm.NodeType.PingIPv4:
                    CreateForm_PingIPv4();
                    break;
                case MainTreeForm.NodeType.PingIPv6:
                    CreateForm_PingIPv6();
                    break;
                case MainTreeForm.NodeType.LEARNING:
                    break;
                case MainTreeForm.NodeType.NAT:
                    break;
                case MainTreeForm.NodeType.DHCPv4_SERVER:
                    CreateForm_Dhcpv4Server();
                    break;
                case MainTreeForm.NodeType.DHCPv6_SERVER:
                    CreateForm_Dhcpv6Server();
                    break;
                case MainTreeForm.NodeType.DHCPv4_CLIENT:
                    CreateForm_Dhcpv4Client();
                    break;
                case MainTreeForm.NodeType.DHCPv6_CLIENT:
                    CreateForm_Dhcpv6Client();
                    break;
                case MainTreeForm.NodeType.BsTxStreamConfig:
                    // The Bs-prefixed nodes open forms that take no port location, unlike their
                    // per-port counterparts above, which pass cid, bid and pid.
                    CreateForm_BsTxStreamConfig();
                    break;
                case MainTreeForm.NodeType.BsMediaType:
                    CreateForm_BsMediaConfig();
                    break;
                case MainTreeForm.NodeType.BsPortConfig:
                    CreateForm_BsPortConfig();
                    break;
                case MainTreeForm.NodeType.BsArpConfig:
                    CreateForm_BsArpConfig();
                    break;
                case MainTreeForm.NodeType.BsStreamCounterConfig:
                    CreateForm_BsStreamCounterConfig();
                    break;
                case MainTreeForm.NodeType.BsCaptureFilter:
                    CreateForm_BsCaptureConfig( );
                    break;
                case MainTreeForm.NodeType.BsLoopbackConfig:
                    CreateForm_BsLoopbackConfig( );
                    break;
                case MainTreeForm.NodeType.OSC_CLOCK_SETTING_TEST:
                    CreateForm_OscClockSetting();
                    break;
                case MainTreeForm.NodeType.LINK_DOWN_TEST:
                    break;
                case MainTreeForm.NodeType.GET_DUT_MAC:
                    CreateForm_GetDutMac();
                    break;
                case MainTreeForm.NodeType.ROUTER_NAT:
                    CreateForm_RouterNat();
                    break;

            }
        }
    }

}
