/*
 * Opens and feeds the dialogs and task pools the controller uses for DUT MAC retrieval, router NAT
 * tests, WAN keep-alive and packet capture. Each feature reads a port's settings through
 * config.GetPerPortConfig and passes them with the port's names to a form or task; modal dialogs
 * copy the edited settings back when they close. Task objects are created on first use, subscribed
 * to OnCommonUseEvent, and kept in fields for later calls. Modeless forms are cached in fields and
 * rebuilt only when null or disposed, and each request posts event code 8 with the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using CommonUse;
using CommonUse.Language;
using BrineTia;
using Utility;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using CommonUse.Forms;
using CommonUse.DataAccess;
using Configuration;
using Packet;
using TaskForm;
using FrameEditForm;


namespace WelroRio
{
    partial class Controller
    {
        #region Function

        #region Public

        #region Get DUT MAC

        /// <summary>
        /// Builds a fresh modal DUT MAC form for the given ports and blocks until it closes, then
        /// writes the form's global and per-port settings back into config. It returns without
        /// showing anything when no ports are given or when the TX stream config form is not open,
        /// because each port's stream count is read from that form. The write-back runs whatever
        /// the dialog result is.
        /// </summary>
        public void ShowDialog_BSGetDutMac(PortBase[] ports)
        {
            if (ports == null || ports.Length == 0)
                return;

            if (bs_tx_stream_config_form_ == null || bs_tx_stream_config_form_.IsDisposed)
                return;

            // A new form is created on every call and replaces the instance that
            // CreateForm_GetDutMac caches in the same field.
            get_dut_mac_form_ = new BSGetDutMacForm();
            get_dut_mac_form_.EventHandler += OnCommonUseEvent;
            get_dut_mac_form_.SetGlobalConfig(config.global_config.get_dut_mac_config);

          

            foreach (PortBase port in ports)
            {
                

                Controller.Port me_port = GetPort(port.cid, port.bid, port.pid);

                PerPortConfig ppc = config.GetPerPortConfig(me_port.cid, me_port.bid, me_port.pid);

                int stream_count = bs_tx_stream_config_form_.GetStreamCount(port.cid, port.bid, port.pid);
                // The count is capped at 64: a port with 100 streams gets 64, one with 10 keeps
                // 10.
                stream_count = Math.Min(64, stream_count);
                
                // The dialog edits a clone, so the stored per-port settings change only through
                // the CopyConfigFrom step after the dialog closes.
                GetDutMacConfig gm =ppc.GetDutMac.Clone();
                gm.Count = stream_count;
                // SelectAll runs after Count is set, so it acts on the capped count.
                gm.SelectAll();
                get_dut_mac_form_.AddPort(port.cid, port.bid, port.pid, me_port.CardName, me_port.pidName, me_port.PortTag, me_port.PortName);
                get_dut_mac_form_.SetConfig(port.cid, port.bid, port.pid, gm);
            }
            get_dut_mac_form_.ShowDialog();
            // The handler is removed once the modal loop returns, so events raised later by this
            // form object no longer reach the controller.
            get_dut_mac_form_.EventHandler -= OnCommonUseEvent;
            // The global settings are stored as a clone, so later changes to the form's object do
            // not alter config.
            config.global_config.get_dut_mac_config = get_dut_mac_form_.GetGlobalConfig().Clone();
            foreach (PortBase port in ports)
            {
                Controller.Port me_port = GetPort(port.cid, port.bid, port.pid);

                PerPortConfig ppc = config.GetPerPortConfig(me_port.cid, me_port.bid, me_port.pid);

                // Settings are read back per port; a port the form returns null for keeps its
                // stored settings unchanged.
                GetDutMacConfig gm = get_dut_mac_form_.GetConfig(port.cid, port.bid, port.pid);

                if (gm != null)
                {
                    // The stored object is updated in place rather than replaced.
                    ppc.GetDutMac.CopyConfigFrom(gm);
                    
                }
              
            }
        }

        /// <summary>
        /// Returns the cached modeless DUT MAC form and builds it only when it is missing or
        /// disposed, adding every port locked by this client. Unlike the modal path, it passes each
        /// port's stored GetDutMac object itself rather than a clone, and it applies no
        /// stream-count cap. The event is posted on every call, including when the cached form is
        /// reused.
        /// </summary>
        public Form CreateForm_GetDutMac()
        {
            if (get_dut_mac_form_ == null || get_dut_mac_form_.IsDisposed)
            {
                get_dut_mac_form_ = new BSGetDutMacForm();
                get_dut_mac_form_.EventHandler += OnCommonUseEvent;


                foreach (PortBase port in nu_device_.GetMyLockPorts())
                {
                    
                    Controller.Port me_port = GetPort(port.cid, port.bid, port.pid);

                    PerPortConfig ppc = config.GetPerPortConfig(me_port.cid, me_port.bid, me_port.pid);


                    get_dut_mac_form_.AddPort(port.cid, port.bid, port.pid, me_port.CardName, me_port.pidName, me_port.PortTag, me_port.PortName);
                    get_dut_mac_form_.SetConfig(port.cid, port.bid, port.pid, ppc.GetDutMac);

                }
            }
            CommonUseEventArgs.PostEvent(this, EventHandler, 8, get_dut_mac_form_, null, false);

            return get_dut_mac_form_;
        }
        /// <summary>
        /// Wraps one port in an array and runs the multi-port path.
        /// </summary>
        public void StartGetDutMac(PortBase port, bool apply_global_config)
        {
            PortBase[] ports = new PortBase[] { port };
            StartGetDutMac(ports, apply_global_config);
        }

        /// <summary>
        /// Starts DUT MAC retrieval after three checks in order: link status, TX state and capture
        /// state. If any check fails, the method returns and nothing is configured or started. The
        /// task pool is created once and then reused, so ports and settings from earlier calls are
        /// given to the same object.
        /// </summary>
        public void StartGetDutMac(PortBase[] ports, bool apply_global_config)
        {

            if (!CheckLinkStatus(ports))
                return;
            if (!CheckTxState(ports))
                return;
            if (!CheckCapState(ports))
                return;

           

            if (get_dut_mac_task == null)
            {
                get_dut_mac_task = new Task.GetDutMacTaskPool(nu_device_);
                get_dut_mac_task.EventHandler += OnCommonUseEvent;
            }
            // Only ports returned by FetchLockedPorts are configured and started.
            PortBase[] locked_ports = FetchLockedPorts(ports);

            foreach (PortBase p in locked_ports)
            {
                Port my_port = GetPort(p.cid, p.bid, p.pid);
                // A port that cannot be found, or that has no per-port config, gets no AddPort or
                // SetConfig call.
                if (my_port != null)
                {
                    PerPortConfig ppc = config.GetPerPortConfig(my_port.cid, my_port.bid, my_port.pid);
                    if (ppc != null)
                    {
                        get_dut_mac_task.AddPort(p.cid, p.bid, p.pid, my_port.CardName, my_port.PortTag, my_port.PortName);
                        get_dut_mac_task.SetConfig(p.cid, p.bid, p.pid, ppc.GetDutMac);
                    }
                }
            }
            // The global settings are handed to the task after all per-port SetConfig calls when
            // apply_global_config is true.
            if (apply_global_config)
                get_dut_mac_task.SetConfig(config.global_config.get_dut_mac_config);

          

            get_dut_mac_task.Start(locked_ports);
        }
        #endregion
        #region Router NAT
        /// <summary>
        /// Returns the cached router NAT form and builds it only when it is missing or disposed. It
        /// loads the global router NAT settings first and then adds each locked port with its
        /// RouterNat settings. The stored objects are passed as they are, not cloned. The event
        /// with code 8 is posted on every call.
        /// </summary>
        public Form CreateForm_RouterNat()
        {
            if (router_nat_form_ == null || router_nat_form_.IsDisposed)
            {
                router_nat_form_ = new RouterNatForm();
                router_nat_form_.EventHandler += OnCommonUseEvent;
                router_nat_form_.SetConfig(config.global_config.router_nat_config);

                foreach (PortBase port in nu_device_.GetMyLockPorts())
                {
                    Controller.Port me_port = GetPort(port.cid, port.bid, port.pid);

                    PerPortConfig ppc = config.GetPerPortConfig(me_port.cid, me_port.bid, me_port.pid);


                    router_nat_form_.AddPort(port.cid, port.bid, port.pid, me_port.CardName, me_port.pidName, me_port.PortTag, me_port.PortName);
                    router_nat_form_.SetConfig(port.cid, port.bid, port.pid, ppc.RouterNat);
                }
            }
            CommonUseEventArgs.PostEvent(this, EventHandler, 8, router_nat_form_, null, false);

            return router_nat_form_;
        }
        /// <summary>
        /// Shows a modal editor for the NAT stream entries that a finished router NAT report
        /// produces. WAN and LAN ports are listed separately. Each port's RouterNatStream entries
        /// are regenerated from the report before the dialog opens, so they change even when the
        /// dialog is cancelled. Only an OK result rebuilds each port's TX stream from the edited
        /// rows and applies it to the device.
        /// </summary>
        public void ShowDialog_RouterNatStream(Task.RouterNatTask.Report report)
        {
            // 準備資料
            RouterNatTxStreamForm router_nat_form_ = new RouterNatTxStreamForm();
            foreach (PortBase p in report.GetPort_WAN())
            {
                Port port = GetPort(p.cid, p.bid, p.pid);
                PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);

                uint line_rate = nu_device_.GetMaxLineRate(port.cid, port.bid, port.pid);
                PortProperty prop = nu_device_.GetProperty(port.cid, port.bid, port.pid);
                // The report produces the entry rows for this port. GenTxEntry stores them, the TX
                // stream's length step is copied over, and the form is then loaded from GetTxEntry
                // rather than from the raw rows.
                PerPortRouterNatStreamConfig.TxEntry[] entries = report.GenTxEntry(port.cid, port.bid, port.pid);

                ppc.RouterNatStream.GenTxEntry(entries);
                ppc.RouterNatStream.SetLengthStep(ppc.TxStream.lengthStep);

                // The form gets the port's property, port config and maximum line rate along with
                // the rows. These are the same inputs the OK branch later passes to the TX entry
                // setters.
                router_nat_form_.AddPort_WAN(port.cid, port.bid, port.pid, port.CardName);
                router_nat_form_.SetProperty(port.cid, port.bid, port.pid, prop);
                router_nat_form_.SetPortConfig(port.cid, port.bid, port.pid, ppc.PortConfig);
                router_nat_form_.SetSpeed(port.cid, port.bid, port.pid, line_rate);
                router_nat_form_.SetConfig_WAN(port.cid, port.bid, port.pid, ppc.RouterNatStream.GetTxEntry());

            }


            // Same preparation as the WAN loop, but the port and rows are registered through the
            // LAN methods.
            foreach (PortBase p in report.GetPort_LAN())
            {
                Port port = GetPort(p.cid, p.bid, p.pid);
                PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);


                uint line_rate = nu_device_.GetMaxLineRate(port.cid, port.bid, port.pid);
                PortProperty prop = nu_device_.GetProperty(port.cid, port.bid, port.pid);
                PerPortRouterNatStreamConfig.TxEntry[] entries = report.GenTxEntry(port.cid, port.bid, port.pid);

                ppc.RouterNatStream.GenTxEntry(entries);
                ppc.RouterNatStream.SetLengthStep(ppc.TxStream.lengthStep);

                router_nat_form_.AddPort_LAN(port.cid, port.bid, port.pid, port.CardName);
                router_nat_form_.SetProperty(port.cid, port.bid, port.pid, prop);
                router_nat_form_.SetPortConfig(port.cid, port.bid, port.pid, ppc.PortConfig);
                router_nat_form_.SetSpeed(port.cid, port.bid, port.pid, line_rate);
                router_nat_form_.SetConfig_LAN(port.cid, port.bid, port.pid, ppc.RouterNatStream.GetTxEntry());
            }

            // 執行視窗

            if(router_nat_form_.ShowDialog() == DialogResult.OK)
            {
                // 產生對應的 TX Stream
                PortBase[] ports =  report.GetAllPort();
                // The rebuild covers every port in the report, WAN and LAN, using the rows as
                // edited in the form.
                foreach (PortBase p in ports)
                {
                    Port port = GetPort(p.cid, p.bid, p.pid);
                    PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                    PerPortRouterNatStreamConfig.TxEntry[] ens = router_nat_form_.GetConfig(port.cid, port.bid, port.pid);
                    // The edited rows are saved into RouterNatStream before the TX stream is
                    // rebuilt from them.
                    ppc.RouterNatStream.SetTxEntry(ens);
                    PortProperty prop = nu_device_.GetProperty(port.cid, port.bid, port.pid);
                    uint max_line_rate = nu_device_.GetMaxLineRate(port.cid, port.bid, port.pid);
                    // The TX stream is reset to defaults, its entries are cleared and it is marked
                    // not dirty, so afterwards it holds only the entries built from the NAT rows
                    // below.
                    ppc.TxStream.SetToDefault(max_line_rate, prop, ppc.PortConfig);
                    ppc.TxStream.Entries.Clear();
                    ppc.TxStream.dirty = false;
                    foreach(PerPortRouterNatStreamConfig.TxEntry en in ens)
                    {
                        // Each entry's index is the current stream count: 0 for the first row
                        // after the clear, 1 for the next, and so on. MAC addresses, IP addresses
                        // and UDP ports are taken from the edited row.
                        TxEntry tx = TxEntry.GenNewTxEntry(ppc.TxStream.Count, p.cid, p.bid, p.pid, p.CardType, p.CardName, p.pidName,
                                                           p.PortTag, p.PortName, prop, max_line_rate,
                                                           max_line_rate, en.da, en.sa,
                                                           true, en.dip, en.sip, false, null, null, false, en.udp_dport, en.udp_sport,
                                                           true, en.udp_dport, en.udp_sport);
                        // Length mode, packet length, VLAN flag, VID and line rate are set after
                        // the entry is created and before it is appended, so Append receives a
                        // fully set entry along with the rate, property and port config.
                        tx.SetLengthControl((int)en.length_mode, en.packet_len, prop);
                        tx.SetVlan1(en.enable_vlan);
                        tx.SetVid1((int)en.vid, prop);
                        tx.SetLineRate(en.line_rate, ppc.TxStream, max_line_rate, ppc.PortConfig);
                        ppc.TxStream.Append(tx, max_line_rate, prop, ppc.PortConfig);
                    }
                    // Pushes the rebuilt TX stream to every open form before the hardware is
                    // updated.
                    SetConfigToAllForms(null, ppc.TxStream);
                }
                // The device is updated once for all report ports, after every port's stream has
                // been rebuilt.
                ApplyTxStreamConfig(ports.ToArray(), true, true);

            }
        }
        /// <summary>
        /// Starts a router NAT test. It returns quietly when no port settings or no global settings
        /// are given, or when a test is already in the Testing state. Each known port that has a
        /// per-port config gets a clone of its settings before the link, TX and capture checks run,
        /// so a failed check still leaves those clones stored. The global settings are saved only
        /// after every check passes.
        /// </summary>
        public void StartRouterNat(PerPortRouterNatConfig[] port_configs, RouterNatConfig router_nat_config)
        {
            if (port_configs == null || port_configs.Length == 0)
                return;
            if (router_nat_config == null)
                return;

            

            if (nat_task == null)
            {
                nat_task = new Task.RouterNatTask(nu_device_);
                // The chassis name is assigned only when the task is created here; the keep-alive
                // methods create the shared task without it.
                nat_task.Chassis_Name = GetAPPConfigString(WelroRio.Properties.Resources.String_chassis_name);
                nat_task.EventHandler += OnCommonUseEvent;
            }

            // A request made while a test is in progress is ignored, with no message shown.
            if (nat_task.GetState() == Task.RouterNatTask.State.Testing)
                return;

            

            List<PortBase> ports = new List<PortBase>();
            foreach (PerPortRouterNatConfig c in port_configs)
            {
                Port port = GetPort(c.cid, c.bid, c.pid);
                if (port != null)
                {
                    PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                    if (ppc != null)
                    {
                        ppc.RouterNat = c.Clone();
                        ports.Add(port);
                    }
                }
            }

            // The checks cover only the ports collected above, not unknown entries of
            // port_configs.
            if (!CheckLinkStatus(ports.ToArray()))
                return;
            if (!CheckTxState(ports.ToArray()))
                return;
            if (!CheckCapState(ports.ToArray()))
                return;
            

            config.global_config.router_nat_config = router_nat_config.Clone();

            // The task receives the caller's arrays, not the clones stored in config.
            nat_task.SetConfig(port_configs, router_nat_config);
            nat_task.Start();
        }

        /// <summary>
        /// Stops the running router NAT task. nat_task must already exist, which requires an
        /// earlier StartRouterNat or keep-alive call.
        /// </summary>
        public void StopRouterNat()
        {
            nat_task.Stop();
        }
        #endregion
        #region Keep WAN Alive
        /// <summary>
        /// Uses the same task object as router NAT testing and creates it when no test or
        /// keep-alive call has run yet.
        /// </summary>
        public void StartKeepAlive()
        {
            if (nat_task == null)
            {
                nat_task = new Task.RouterNatTask(nu_device_);
                nat_task.EventHandler += OnCommonUseEvent;
            }

            nat_task.StartKeepAlive();
        }


        /// <summary>
        /// Creates the shared task when needed, so this can be called before any start without
        /// first checking for null.
        /// </summary>
        public void StopKeepAlive()
        {
            if (nat_task == null)
            {
                nat_task = new Task.RouterNatTask(nu_device_);
                nat_task.EventHandler += OnCommonUseEvent;
            }

            nat_task.StopKeepAlive();
        }
        #endregion
        #region Capture Buffer
        /// <summary>
        /// Returns the per-port capture buffer form cached on the Port object, or null for an
        /// unknown port. A new form is built only when the cached one is missing or disposed. It is
        /// seeded with the port's name, card name, capture state, buffer summary and, when a
        /// capture task exists, the captured packet count.
        /// </summary>
        public Form CreateForm_CaptureBuff(ushort cid, byte bid, byte pid)
        {
            Controller.Port port = GetPort(cid, bid, pid);
            if (port == null)
                return null;
            var bbform = port.cap_buffer_form_;
            if (bbform == null || bbform.IsDisposed)
            {
                NuDevice.Port.CapState state = GetCapState(port.cid, port.bid, port.pid);

                bbform = new PerPortCaptureBufferForm();
                bbform.Enabled_DSCP = Enabled_DSCP;
                // The form is stored on the port before the transfers below, because those helpers
                // find the form through port.cap_buffer_form_. If the order were reversed, the new
                // form would not receive its summary or count.
                port.cap_buffer_form_ = bbform;
                bbform.EventHandler += OnCommonUseEvent;
                bbform.PortName = LanguageManage.L(port.PortName);
                string tmp = nu_device_.GetCardName(cid, bid, pid);
                bbform.SetPort(cid, bid, pid, tmp);
                bbform.SetCapState(state);

                TransferCapSummaryToForm(cid, bid, pid);
                if(capture_task != null)
                    TransferCapPacketCountToForm(port.cid, port.bid, port.pid, capture_task.GetCapPacketCount(port.cid, port.bid, port.pid));

            }

            return bbform;
        }

        /// <summary>
        /// Returns the combined capture buffer form for all locked ports, building it only when it
        /// is missing or disposed. Each port gets its capture state and, once a capture task
        /// exists, its packet count. The event with code 8 is posted on every call.
        /// </summary>
        public Form CreateForm_CaptureBuffer()
        {
            if (capture_buffer_form_ == null || capture_buffer_form_.IsDisposed)
            {
                capture_buffer_form_ = new CaptureBufferForm();
                capture_buffer_form_.Enabled_DSCP = Enabled_DSCP;
                capture_buffer_form_.EventHandler += OnCommonUseEvent;
                foreach (PortBase p in nu_device_.GetMyLockPorts())
                {
                    Port port = GetPort(p.cid, p.bid, p.pid);
                    
                    capture_buffer_form_.AddPort(port.cid, port.bid, port.pid, port.CardName, port.pidName, port.PortTag, port.PortName);

                    NuDevice.Port.CapState state = GetCapState(port.cid, port.bid, port.pid);
                    capture_buffer_form_.SetCapState(port.cid, port.bid, port.pid, state);
                    if (capture_task != null)
                    {
                        int number = capture_task.GetCapPacketCount(port.cid, port.bid, port.pid);
                        capture_buffer_form_.SetCapPacketCount(port.cid, port.bid, port.pid, number);
                    }
                }
            }

            CommonUseEventArgs.PostEvent(this, EventHandler, 8, capture_buffer_form_, null, false);
            return capture_buffer_form_;
        }
        
       

        /// <summary>
        /// Copies one port's capture buffer summary table into whichever capture forms are open,
        /// the per-port form and the combined form. It does nothing for an unknown port or before a
        /// capture task exists.
        /// </summary>
        private void TransferCapSummaryToForm(ushort cid, byte bid, byte pid)
        {
            if (!ExistPort(cid, bid, pid))
                return;
            Port port = GetPort(cid, bid, pid);

            if (capture_task == null)
                return;
            
            System.Data.DataTable dt = capture_task.GetCapBufferSummary(cid, bid, pid);

            if (port.cap_buffer_form_ != null &&
                port.cap_buffer_form_.IsDisposed == false)
            {
                port.cap_buffer_form_.SetCapBufferSummary(dt);
            }

            if (capture_buffer_form_ != null &&
               capture_buffer_form_.IsDisposed == false)
            {
                capture_buffer_form_.SetCapBufferSummary(cid, bid, pid, dt);
            }
        }

        /// <summary>
        /// Fetches the captured packet at the given index and shows it in the open per-port and
        /// combined forms. A null or zero-length packet is not forwarded.
        /// </summary>
        private void TransferCapBufferToForm(ushort cid, byte bid, byte pid, int index)
        {
            if (!ExistPort(cid, bid, pid))
                return;
            Port port = GetPort(cid, bid, pid);

            if (capture_task == null)
                return;

            byte[] packet = capture_task.GetCapBuffer(cid, bid, pid, index);

            if (packet == null || packet.Length == 0)
                return;

            if (port.cap_buffer_form_ != null &&
               port.cap_buffer_form_.IsDisposed == false)
            {
                port.cap_buffer_form_.SetCaptureBuffer(packet);
            }

            if (capture_buffer_form_ != null &&
               capture_buffer_form_.IsDisposed == false)
            {
                capture_buffer_form_.SetCaptureBuffer(cid, bid, pid, packet);
            }
        }

        /// <summary>
        /// Forwards a packet count to the open per-port and combined forms. The count is passed in,
        /// but the method still returns when no capture task exists.
        /// </summary>
        private void TransferCapPacketCountToForm(ushort cid, byte bid, byte pid, int number)
        {
            if (!ExistPort(cid, bid, pid))
                return;
            Port port = GetPort(cid, bid, pid);

            if (capture_task == null)
                return;

            if (port.cap_buffer_form_ != null &&
              port.cap_buffer_form_.IsDisposed == false)
            {
                port.cap_buffer_form_.SetCapPacketCount(number);
            }

            if (capture_buffer_form_ != null &&
              capture_buffer_form_.IsDisposed == false)
            {
                capture_buffer_form_.SetCapPacketCount(cid, bid, pid, number);
            }
        }
        /// <summary>
        /// Collects the capture property of each known port and merges them through
        /// Property_Capture.GenGroupProperty. Ports that cannot be found are left out of the group.
        /// </summary>
        private Property_Capture GenAllPortCapProperty(PortBase[] ports)
        {
            List<Property_Capture> caps = new List<Property_Capture>();
            foreach (PortBase p in ports)
            {
                Port port = GetPort(p.cid, p.bid, p.pid);
                if (port != null)
                {
                    Property_Capture cap = nu_device_.GetProperty(port.cid, port.bid, port.pid).Capture;

                    caps.Add(cap);
                }
            }
            return Property_Capture.GenGroupProperty(caps.ToArray());

        }

        /// <summary>
        /// Merges the capture settings of several ports into one config. The first port that has a
        /// per-port config is cloned as the base. For most filter bits, a bit is set when any port
        /// whose property supports it has it set; bit 0 is set on any port's flag alone. Because
        /// the base is a clone, a bit already true on the first port stays true. Returns null when
        /// no port has a config.
        /// </summary>
        private CaptureConfig GenAllPortCapConfig(PortBase[] ports)
        {
            CaptureConfig output = null;
            // Each flag records that a field group has already been taken from an earlier port, so
            // later ports cannot overwrite it.
            bool length_select_exit = false;
            bool sdfr_state_da_exit = false;
            bool sdfr_state_sa_exit = false;
            bool sdfr_state_vid_exit = false;
            bool sdfr_state_dp_exit = false;
            bool sdfr_state_sp_exit = false;
            bool sdfr_state_dip_exit = false;
            bool sdfr_state_sip_exit = false;

            foreach(PortBase p in ports)
            {
                // Filter_Bin + SDFR_Index
                Port port = GetPort(p.cid, p.bid, p.pid);
                if (port != null)
                {
                    PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                    if (ppc != null)
                    {
                        CaptureConfig cc = ppc.Capture;
                        Property_Capture prop = nu_device_.GetProperty(port.cid, port.bid, port.pid).Capture;
                    
                        if (output == null)
                        {
                            output = cc.Clone();
                            // The first port that has both a port and a per-port config is
                            // cloned, and its filter settings and those of later ports are
                            // merged into it below.
                        }


                        // Filter_bin
                        if (cc.cap_sdfr[0])
                            output.cap_sdfr[0] = true;
                        // Example for bit 1: if port A lacks broadcast support and port B supports
                        // it with the bit on, the result is on. If neither port has it on, the
                        // result keeps the first port's cloned value.
                        if (prop.UseCapBroadcast && cc.cap_sdfr[1])
                            output.cap_sdfr[1] = true;
                        if (prop.UseCapMulticast && cc.cap_sdfr[2])
                            output.cap_sdfr[2] = true;
                        if (prop.UseCapUnicast && cc.cap_sdfr[3])
                            output.cap_sdfr[3] = true;
                        if (prop.UseCapVLAN && cc.cap_sdfr[4])
                            output.cap_sdfr[4] = true;
                        if (prop.UseCapCRCError && cc.cap_sdfr[5])
                            output.cap_sdfr[5] = true;
                        if (prop.UseCapOverSize && cc.cap_sdfr[6])
                            output.cap_sdfr[6] = true;
                        if (prop.UseCapUnder64Bytes && cc.cap_sdfr[7])
                            output.cap_sdfr[7] = true;
                        if (prop.UseCapPause && cc.cap_sdfr[8])
                            output.cap_sdfr[8] = true;
                        if (prop.UseCapEthII && cc.cap_sdfr[9])
                            output.cap_sdfr[9] = true;
                        if (prop.UseCapARP && cc.cap_sdfr[10])
                            output.cap_sdfr[10] = true;
                        if (prop.UseCapIPv4 && cc.cap_sdfr[11])
                            output.cap_sdfr[11] = true;
                        if (prop.UseCapIPv6 && cc.cap_sdfr[12])
                            output.cap_sdfr[12] = true;
                        if (prop.UseCapIPX && cc.cap_sdfr[13])
                            output.cap_sdfr[13] = true;
                        if (prop.UseCapICMP && cc.cap_sdfr[14])
                            output.cap_sdfr[14] = true;
                        if (prop.UseCapIGMP && cc.cap_sdfr[15])
                            output.cap_sdfr[15] = true;
                        if (prop.UseCapSNAP && cc.cap_sdfr[16])
                            output.cap_sdfr[16] = true;
                        if (prop.UseCapBPDU && cc.cap_sdfr[17])
                            output.cap_sdfr[17] = true;
                        if (prop.UseCapNoneIPv4 && cc.cap_sdfr[18])
                            output.cap_sdfr[18] = true;
                        if (prop.UseCapIPv4WithExtHead && cc.cap_sdfr[19])
                            output.cap_sdfr[19] = true;
                        if (prop.UseCapIPv4ChecksumError && cc.cap_sdfr[20])
                            output.cap_sdfr[20] = true;
                        if (prop.UseCapTCP && cc.cap_sdfr[21])
                            output.cap_sdfr[21] = true;
                        if (prop.UseCapUDP && cc.cap_sdfr[22])
                            output.cap_sdfr[22] = true;
                        if (prop.UseCapFTP && cc.cap_sdfr[23])
                            output.cap_sdfr[23] = true;
                        if (prop.UseCapRTP && cc.cap_sdfr[24])
                            output.cap_sdfr[24] = true;
                        if (prop.UseCapOSPF && cc.cap_sdfr[25])
                            output.cap_sdfr[25] = true;
                        if (prop.UseCapRSVP && cc.cap_sdfr[26])
                            output.cap_sdfr[26] = true;
                        if (prop.UseCapXTAG && cc.cap_sdfr[27])
                            output.cap_sdfr[27] = true;
                        if (prop.UseCapSDFR_DA && cc.cap_sdfr[28])
                            output.cap_sdfr[28] = true;
                        if (prop.UseCapSDFR_SA && cc.cap_sdfr[29])
                            output.cap_sdfr[29] = true;
                        if (prop.UseCapSDFR_VID && cc.cap_sdfr[30])
                            output.cap_sdfr[30] = true;
                        if (prop.UseCapSDFR_DIP && cc.cap_sdfr[31])
                            output.cap_sdfr[31] = true;
                        if (prop.UseCapSDFR_SIP && cc.cap_sdfr[32])
                            output.cap_sdfr[32] = true;
                        if (prop.UseCapSDFR_DP && cc.cap_sdfr[33])
                            output.cap_sdfr[33] = true;
                        if (prop.UseCapSDFR_SP && cc.cap_sdfr[34])
                            output.cap_sdfr[34] = true;
                        if (prop.UseCapSDFR_DA_SA && cc.cap_sdfr[35])
                            output.cap_sdfr[35] = true;
                        if (prop.UseCapSDFR_DA_SA_VID && cc.cap_sdfr[36])
                            output.cap_sdfr[36] = true;
                        if (prop.UseCapSDFR_DA_DIP && cc.cap_sdfr[37])
                            output.cap_sdfr[37] = true;
                        if (prop.UseCapSDFR_DA_SIP && cc.cap_sdfr[38])
                            output.cap_sdfr[38] = true;
                        if (prop.UseCapSDFR_SA_DIP && cc.cap_sdfr[39])
                            output.cap_sdfr[39] = true;
                        if (prop.UseCapSDFR_SA_SIP && cc.cap_sdfr[40])
                            output.cap_sdfr[40] = true;
                        if (prop.UseCapSDFR_SIP_DIP && cc.cap_sdfr[41])
                            output.cap_sdfr[41] = true;
                        if (prop.UseCapSDFR_DIP_DP && cc.cap_sdfr[42])
                            output.cap_sdfr[42] = true;
                        if (prop.UseCapSDFR_DIP_SP && cc.cap_sdfr[43])
                            output.cap_sdfr[43] = true;
                        if (prop.UseCapSDFR_SIP_DP && cc.cap_sdfr[44])
                            output.cap_sdfr[44] = true;
                        if (prop.UseCapSDFR_SIP_SP && cc.cap_sdfr[45])
                            output.cap_sdfr[45] = true;
                        if (prop.UseCapSDFR_SIP_DIP_DP && cc.cap_sdfr[46])
                            output.cap_sdfr[46] = true;
                        if (prop.UseCapSDFR_SIP_DIP_SP && cc.cap_sdfr[47])
                            output.cap_sdfr[47] = true;
                        if (prop.UseCapSDFR_SIP_DIP_SP_DP && cc.cap_sdfr[48])
                            output.cap_sdfr[48] = true;
                        if (prop.UseCapSDFR_VID_SIP_DIP_SP_DP && cc.cap_sdfr[49])
                            output.cap_sdfr[49] = true;
                        if (prop.UseCapSDFR_DA_SA_SIP_DIP && cc.cap_sdfr[50])
                            output.cap_sdfr[50] = true;
                        if (prop.UseCapSDFR_DA_SA_SIP_DIP_SP_DP && cc.cap_sdfr[51])
                            output.cap_sdfr[51] = true;
                        if (prop.UseCapSDFR_DA_SA_VID_SIP_DIP_SP_DP && cc.cap_sdfr[52])
                            output.cap_sdfr[52] = true;

                        // 封包長度(只要有一個被設到，就全部都有設定)
                        if (!length_select_exit && prop.UseCapByLength)
                        {
                            // Every port that supports length capture writes these three values in
                            // turn, so the last such port in the order decides them.
                            output.length_select = cc.length_select;
                            output.cap_len_mode = cc.cap_len_mode;
                            output.cap_len = cc.cap_len;

                            length_select_exit = false;
                        }
                        // SDFR
                        if (!sdfr_state_da_exit && prop.UseCapSDFR_DA)
                        {
                            // Each SDFR field group comes from the first supporting port only. For
                            // ports A (no DA support), B and C (both supporting DA), B's DA state
                            // and range are used.
                            output.sdfr_state_da = cc.sdfr_state_da;
                            output.da_beg = cc.da_beg;
                            output.da_end = cc.da_end;
                            sdfr_state_da_exit = true;
                        }
                        if (!sdfr_state_sa_exit && prop.UseCapSDFR_SA)
                        {
                            output.sdfr_state_sa = cc.sdfr_state_sa;
                            output.sa_beg = cc.sa_beg;
                            output.sa_end = cc.sa_end;
                            sdfr_state_sa_exit = true;
                        }
                        if (!sdfr_state_vid_exit && prop.UseCapSDFR_VID)
                        {
                            output.sdfr_state_vid = cc.sdfr_state_vid;
                            output.vid_beg = cc.vid_beg;
                            output.vid_end = cc.vid_end;
                            sdfr_state_vid_exit = true;
                        }
                        if (!sdfr_state_dp_exit && prop.UseCapSDFR_DP)
                        {
                            output.sdfr_state_dp = cc.sdfr_state_dp;
                            output.dp_beg = cc.dp_beg;
                            output.dp_end = cc.dp_end;
                            sdfr_state_dp_exit = true;
                        }
                        if (!sdfr_state_sp_exit && prop.UseCapSDFR_SP)
                        {
                            output.sdfr_state_sp = cc.sdfr_state_sp;
                            output.sp_beg = cc.sp_beg;
                            output.sp_end = cc.sp_end;
                            sdfr_state_sp_exit = true;
                        }
                        if (!sdfr_state_dip_exit && prop.UseCapSDFR_DIP)
                        {
                            output.sdfr_state_dip = cc.sdfr_state_dip;
                            output.dip_beg = cc.dip_beg;
                            output.dip_end = cc.dip_end;
                            sdfr_state_dip_exit = true;
                        }
                        if (!sdfr_state_sip_exit && prop.UseCapSDFR_SIP)
                        {
                            output.sdfr_state_sip = cc.sdfr_state_sip;
                            output.sip_beg = cc.sip_beg;
                            output.sip_end = cc.sip_end;
                            sdfr_state_sip_exit = true;
                        }
                    }
                }
            }

            // This second pass reaches only ports that the first pass already used, so output is
            // set by the time it is written here.
            foreach(PortBase p in ports)
            {
                Port port = GetPort(p.cid, p.bid, p.pid);
                if (port != null)
                {
                    PerPortConfig ppc = config.GetPerPortConfig(port.cid, port.bid, port.pid);
                    if (ppc != null)
                    {
                        CaptureConfig cc = ppc.Capture;
                        Property_Capture prop = nu_device_.GetProperty(port.cid, port.bid, port.pid).Capture;
                        if (prop.UseCapMode)
                        {
                            // Capture mode comes from the first port whose property supports it.
                            // The loop stops there, and if no port supports it, the first port's
                            // cloned mode is kept.
                            output.cap_mode = cc.cap_mode;

                            break;

                        }
                    }
                }
            }

            return output;
        }


        /// <summary>
        /// Runs the multi-port start for a single port built from the given address.
        /// </summary>
        public bool StartCapture(ushort cid, byte bid, byte pid)
        {
            PortBase[] ports = new PortBase[] { new PortBase(cid, bid, pid) };
           return  StartCapture(ports);
        }
        /// <summary>
        /// Starts capturing on the given ports after the capture state check passes and the user
        /// answers Yes to the data-loss prompt. Any other answer returns false. The task pool is
        /// created once, and only ports not already in the CapStart state are added, cleared and
        /// configured. After a Yes, the method returns true.
        /// </summary>
        public bool StartCapture(PortBase[] ports)
        {
           
            if (!CheckTaskCaptureState(ports))
                return false;  

            

            if (MessageBox.Show(LanguageManage.L("All unsaved data will be cleared and lost! Click YES to confirm or click No to cancel."), LanguageManage.L("Message"), MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return false;
            }
            else
            {
                ShowProgressBar(LanguageManage.L("Start Capture") + " ...", CommonUse.Forms.ProgressBar.ShowMode.EventCounter, true, false);

                
                if (capture_task == null)
                {
                    capture_task = new Task.CaptureTaskPool(nu_device_);
                    capture_task.EventHandler += OnCommonUseEvent;
                }
                bool is_cap_start = true;
                foreach (PortBase port in ports)
                {
                    if (GetCapState(port.cid, port.bid, port.pid) != NuDevice.Port.CapState.CapStart)
                    {
                        Port my_port = GetPort(port.cid, port.bid, port.pid);
                        if (my_port != null)
                        {
                            PerPortConfig ppc = config.GetPerPortConfig(my_port.cid, my_port.bid, my_port.pid );
                            if (ppc != null)
                            {
                                capture_task.AddPort(my_port.cid, my_port.bid, my_port.pid, my_port.CardName, my_port.PortTag, my_port.PortName);
                                // The report is cleared before the summary is sent, so the open
                                // forms show the cleared summary rather than the one from the
                                // earlier capture.
                                capture_task.ClearReport(my_port.cid, my_port.bid, my_port.pid);
                                TransferCapSummaryToForm(my_port.cid, my_port.bid, my_port.pid);
                                // Along with the capture settings, the task receives the port's rx
                                // DI and rx BERT flags from its port config.
                                capture_task.SetConfig(my_port.cid, my_port.bid, my_port.pid, ppc.Capture, ppc.PortConfig.enable_rx_di , ppc.PortConfig.enable_rx_bert);
                            }
                        }
                    }
                }
                // StartCap is given every requested port, including ports skipped above because
                // they were already capturing.
                capture_task.StartCap( ports);

                return is_cap_start;
            }
        }

        /// <summary>
        /// Builds a one-port array and runs StartCapture, so it shows the same prompt and follows
        /// the same start path and return value.
        /// </summary>
        public bool ClearCapture(ushort cid, byte bid, byte pid)
        {
            PortBase[] ports = new PortBase[] { new PortBase(cid, bid, pid) };
            return StartCapture(ports);
        }

      
       
        #endregion

        #endregion

        #endregion
    }
}
