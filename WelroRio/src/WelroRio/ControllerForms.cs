/*
 * Builds and reuses the controller's counter, chart and stream-counter windows, and runs batch
 * device commands on ports named by a cid/bid/pid triple. Most global windows are cached in a
 * field and rebuilt only when the field is null or the form is disposed. A newly built window is
 * filled from the ports this instance holds locked (GetMyLockPorts) and starts the counters it
 * needs; most windows are then posted to the host as a dock or docking form, chosen by FloatMode.
 * The batch commands switch nu_device_ into CommandMode for the loop and switch it back
 * afterwards. Incoming main and stream counter reports go to the open windows only as change
 * flags, and only for ports whose lock status is Mine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using CommonUse;
using CommonUse.Settings;
using CommonUse.Language;

using BrineTia;
using BrineTia.Missing;
using BrineTia.IP;
using BrineTia.Marvel.Kii;
using BrineTia.RMInterface_Marvel;

using Configuration;
using Task;

using Miscellaneous;
using FrameForm;
using ConfigurationForm;
using InputFormForm;
using MessageForm;
using RegisterForm;
using TaskForm;
using CounterForm;
using HotKeyForm;

namespace WelroRio
{
    partial class Controller
    {
        /// <summary>
        /// Sends each port's stored OSC clock settings, converted by ToNSConfig, to the device.
        /// Ports that are not known to the controller, have no Port object or have no PerPortConfig
        /// are skipped, and each of these makes the result false.
        /// </summary>
        public bool ApplyOscClockConfig(PortBase[] ports)
        {
            nu_device_.CommandMode = true;
            bool ret = true;
            foreach (PortBase port in ports)
            {
                if (ExistPort(port.cid, port.bid, port.pid) == false)
                {
                    ret = false;
                    continue;
                }
                Port myport = GetPort(port.cid, port.bid, port.pid);
                if (myport == null)
                {
                    ret = false;
                    continue;
                }
                PerPortConfig config = this.config.GetPerPortConfig(myport.cid, myport.bid, myport.pid);
                if (config == null)
                {
                    ret = false;
                    continue;
                }
                BrineTia.PortProperty portProprety = nu_device_.GetProperty(myport.cid, myport.bid, myport.pid);
                // A port whose property says OSC cannot be set is skipped, and this does not make
                // the result false.
                if (portProprety.Osc.EnableSetting == false)
                {
                    continue;
                }
                BrineTia.RMModule_OSC_CLOCK_T osc = config.Osc.ToNSConfig();
                bool retb = nu_device_.SetOscClock(myport.cid, myport.bid, myport.pid, osc);
            }
            nu_device_.CommandMode = false;
            return ret;
        }

        /// <summary>
        /// Routes one main-counter report. Reports for ports locked by another owner are dropped.
        /// Most windows only get a change flag for the port and read the counters through their own
        /// delegate. The chart takes the Tx and Rx line rates from the report itself, and only
        /// while it is started.
        /// </summary>
        private void SetCounterToAllForms(ushort cid, byte bid, byte pid, BrineTia.HandleReport_MainCounter.Report cnt)
        {
            if (NuDevice.Port.PortLockStatus.Mine != nu_device_.GetLockStatus(cid, bid, pid))
                return;
            if (main_counter_form_ != null && !main_counter_form_.IsDisposed)
            {
                main_counter_form_.SetCounterReportChangeFlag(cid, bid, pid);
            }
            // This loop has no null or IsDisposed check, so disposed specific counter forms stay
            // in the list and are still flagged.
            foreach (MainCounterForm form in specific_counter_forms_)
            {
                form.SetCounterReportChangeFlag(cid, bid, pid);
            }
            if (chart_form_ != null && !chart_form_.IsDisposed && chart_form_.IsStarted)
            {
                chart_form_.AddCntData(cid, bid, pid, cnt.TxLineRate, cnt.RxLineRate);
            }
            if (custom_counter_form != null && !custom_counter_form.IsDisposed)
            {
                custom_counter_form.SetCounterReportChangeFlag(cid, bid, pid);
            }
        }

        /// <summary>
        /// Returns the single main counter window and builds it on first use or after it was
        /// disposed. It is posted for display in both cases, so calling this again shows an
        /// existing window again.
        /// </summary>
        public Form CreateForm_MainCounter()
        {
            string title = LanguageManage.L("Main Counter");
            CounterForm.MainCounterForm form = main_counter_form_;
            if (form == null || form.IsDisposed)
            {
                form = new CounterForm.MainCounterForm();
                form.EventHandler += new CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                // The form pulls counter values through this delegate, which is bound to the
                // device, rather than getting them pushed to it.
                form.GetCounterFun = new MainCounterForm.GetCounterDelegate(nu_device_.GetCounter);
                form.EnableSpecificCounter = true;
                main_counter_form_ = form;
                // Specific counter windows created before this one are registered by title, so the
                // new main window knows about all of them.
                foreach (MainCounterForm speForm in specific_counter_forms_)
                {
                    form.AddSpecificCounter(speForm.Title);
                }

                // Only ports locked by this instance are listed. The same set is passed to
                // StartCounter below.
                PortBase[] myLockPorts = nu_device_.GetMyLockPorts();
                List<PortBase> ports = new List<PortBase>();
                List<uint> speeds = new List<uint>();
                List<string> linkStrings = new List<string>();
                List<string> speedStrings = new List<string>();
                List<BrineTia.NuDevice.Port.TxState> txStates = new List<BrineTia.NuDevice.Port.TxState>();
                List<BrineTia.NuDevice.Port.CapState> capStates = new List<BrineTia.NuDevice.Port.CapState>();
                List<Property_Counter> portCounterFlags = new List<Property_Counter>();
                // Seven parallel lists are filled in the same pass, so index i in each array
                // passed to AddPorts describes the same port. For example, the third port that is
                // kept is at ports[2], speeds[2] and txStates[2]. A port with no Port object is
                // left out of every list, so the lists stay aligned.
                foreach (PortBase port in myLockPorts)
                {
                    Port myport = GetPort(port.cid, port.bid, port.pid);
                    if (myport == null)
                    {
                        continue;
                    }
                    PerPortConfig config = this.config.GetPerPortConfig(myport.cid, myport.bid, myport.pid);

                    BrineTia.PortProperty portPro = nu_device_.GetProperty(port.cid, port.bid, port.pid);
                    string cardName = portPro.CardName;
                    uint speed = nu_device_.GetSpeed(port.cid, port.bid, port.pid);
                    string linkString = LanguageManage.L(nu_device_.GetLinkUpDownString(port.cid, port.bid, port.pid));
                    string speedString = LanguageManage.L(nu_device_.GetSpeedString(port.cid, port.bid, port.pid));
                    BrineTia.NuDevice.Port.TxState txState = nu_device_.GetTxState(port.cid, port.bid, port.pid);
                    BrineTia.NuDevice.Port.CapState capState = GetCapState(port.cid, port.bid, port.pid);
                    byte groupid = (byte)config.Group.group_id;

                    BrineTia.PortProperty portProperty = nu_device_.GetProperty(port.cid, port.bid, port.pid);
                    ports.Add(port);
                    speeds.Add(speed);
                    linkStrings.Add(linkString);
                    speedStrings.Add(speedString);
                    txStates.Add(txState);
                    capStates.Add(capState);
                    portCounterFlags.Add(portProperty.Counter);
                }
                // Every array here has one entry per port kept by the loop. The form relies on
                // their order matching.
                form.AddPorts(ports.ToArray(), speeds.ToArray(), linkStrings.ToArray(), speedStrings.ToArray(), txStates.ToArray(), capStates.ToArray(), portCounterFlags.ToArray());

                // Outside the loop, config is the controller's configuration field and not the
                // per-port local. Its global_config supplies the main counter settings.
                form.SetConfig(config.global_config.main_cnt_config);
                // Main counters are started on all locked ports only when the window is newly
                // built. Reusing an existing window sends no start command.
                this.StartCounter(myLockPorts);
            }



            // FloatMode selects which host event type is used: DockForm when true, DockingForm
            // otherwise.
            if (form.FloatMode == true)
            {
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)MainEventType.CreateForm_DockForm, form);
            }
            else
            {
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)MainEventType.CreateForm_DockingForm, form);
            }
            return form;
        }

        /// <summary>
        /// Creates a new specific counter window for one port on every call; there is no cache. It
        /// returns null if the port is unknown. The form is appended to specific_counter_forms_,
        /// and its position there is the index that ShowForm_SpecificCounter later uses.
        /// </summary>
        public Form CreateForm_SpecificCounter(ushort cid, byte bid, byte pid)
        {
            Port myport = GetPort(cid, bid, pid);
            if (myport == null)
            {
                return null;
            }

            MainCounterForm form = new MainCounterForm();
            form.EventHandler += new CommonUseEventArgs.EventHandler(OnCommonUseEvent);
            form.GetCounterFun = new MainCounterForm.GetCounterDelegate(nu_device_.GetCounter);
            // Setting this to false marks the form as a specific counter instead of the main
            // counter window.
            form.MainCounterMode = false;
            // The post-increment numbers titles in creation order. If specific_counter_id is 3,
            // this form is titled "Specific Counter - #3" and the next one gets #4. Titles are not
            // reused after a form is closed.
            form.Title = "Specific Counter - #" + specific_counter_id++;
            specific_counter_forms_.Add(form);
            if (main_counter_form_ != null && !main_counter_form_.IsDisposed)
            {
                // The title is also the key by which the main window and the main tree list this
                // counter.
                main_counter_form_.AddSpecificCounter(form.Title);
            }

            uint speed = nu_device_.GetSpeed(myport.cid, myport.bid, myport.pid);
            uint maxLinerate = nu_device_.GetMaxLineRate(myport.cid, myport.bid, myport.pid);
            string linkString = LanguageManage.L(nu_device_.GetLinkUpDownString(myport.cid, myport.bid, myport.pid));
            string speedString = LanguageManage.L(nu_device_.GetSpeedString(myport.cid, myport.bid, myport.pid));
            BrineTia.NuDevice.Port.TxState txState = nu_device_.GetTxState(myport.cid, myport.bid, myport.pid);
            BrineTia.NuDevice.Port.CapState capState = GetCapState(myport.cid, myport.bid, myport.pid);
            BrineTia.PortProperty portProperty = nu_device_.GetProperty(myport.cid, myport.bid, myport.pid);
            // The Port object supplies the display names. Speed, link, Tx and capture states are
            // read from the device at this moment.
            form.AddPort(myport.cid, myport.bid, myport.pid, myport.CardName, myport.pidName, myport.PortTag, myport.PortName, speed, linkString, speedString, txState, capState, portProperty.Counter);

            if (main_tree_ != null && !main_tree_.IsDisposed)
            {
                main_tree_.AddSpecificCounter(form.Title);
            }
            // The new form is posted only while the main counter window is open, and it takes that
            // window's FloatMode. Otherwise it is only returned, and the caller must show it.
            if (main_counter_form_ != null && !main_counter_form_.IsDisposed)
            {
                form.FloatMode = main_counter_form_.FloatMode;
                if (form.FloatMode == true)
                {
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)MainEventType.CreateForm_DockForm, form);
                }
                else
                {
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)MainEventType.CreateForm_DockingForm, form);
                }
            }
            return form;
        }
        /// <summary>
        /// Shows a specific counter by its position in specific_counter_forms_. Out-of-range
        /// indexes and disposed forms are ignored quietly.
        /// </summary>
        public void ShowForm_SpecificCounter(int index)
        {
            // The valid range is 0 to Count-1. With two forms, 0 and 1 are accepted and 2 is
            // rejected. With an empty list, Count-1 is -1, so every index is rejected.
            if (index < 0 || index > specific_counter_forms_.Count - 1)
            {
                return;
            }
            MainCounterForm form = specific_counter_forms_[index];
            if (form == null || form.IsDisposed)
            {
                return;
            }
            if (form.FloatMode == true)
            {
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)MainEventType.CreateForm_DockForm, form);
            }
            else
            {
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)MainEventType.CreateForm_DockingForm, form);
            }
        }

        /// <summary>
        /// Resets the external PHY by resending the port's complete port configuration with
        /// Reset_extphy set. The reset therefore goes out together with the settings currently
        /// stored for the port. Unknown ports are skipped without affecting the result. A missing
        /// config or a failed SetPortConfig makes the result false.
        /// </summary>
        public bool ResetPHY(PortBase[] ports)
        {
            nu_device_.CommandMode = true;
            bool ret = true;
            foreach (PortBase port in ports)
            {
                Port myport = GetPort(port.cid, port.bid, port.pid);
                if (myport == null)
                    continue;
                PerPortConfig config = this.config.GetPerPortConfig(myport.cid, myport.bid, myport.pid);
                if (config == null)
                {
                    ret = false;
                    continue;
                }
                var port_config = config.PortConfig;
                BrineTia.PortProperty portProprety = nu_device_.GetProperty(myport.cid, myport.bid, myport.pid);
                // The device structure is built from the stored port config, the media type and
                // the port's reported properties, so it matches what a normal configuration apply
                // would send.
                RMModule_PORTCONFIG_T PortConfig = config.PortConfig.ToNSConfig(config.MediaType, portProprety);
                PortConfig.Reset_extphy = 1;
                if (nu_device_.SetPortConfig(myport.cid, myport.bid, myport.pid, PortConfig) == false)
                {
                    ret = false;
                }
            }
            nu_device_.CommandMode = false;
            return ret;
        }

        /// <summary>
        /// Single-port form of the batch call. It returns false for an unknown port without sending
        /// any command. Otherwise it wraps the port in a one-element array.
        /// </summary>
        public bool ResetPHY(ushort cid, byte bid, byte pid)
        {
            if (ExistPort(cid, bid, pid) == false)
            {
                return false;
            }
            PortBase[] ports = new PortBase[1] { GetPort(cid, bid, pid) };
            return ResetPHY(ports);
        }

        /// <summary>
        /// Clears the main counters, stream counters and min/max latency of each known port. Only a
        /// failed main or stream clear makes the result false; the latency clear's outcome is not
        /// checked.
        /// </summary>
        public bool ClearCounter(PortBase[] ports)
        {
            nu_device_.CommandMode = true;
            bool ret = true;
            foreach (PortBase port in ports)
            {
                Port myport = GetPort(port.cid, port.bid, port.pid);
                if (myport == null)
                    continue;
                if (nu_device_.ClearMainCounter(myport.cid, myport.bid, myport.pid) == false)
                {
                    ret = false;
                }
                if (nu_device_.ClearStreamCounter(myport.cid, myport.bid, myport.pid) == false)
                {
                    ret = false;
                }
                nu_device_.ClearMaxMinLatency(myport.cid, myport.bid, myport.pid);
            }
            nu_device_.CommandMode = false;
            return ret;
        }

        /// <summary>
        /// Returns false for an unknown port without entering command mode, then delegates to the
        /// batch overload.
        /// </summary>
        public bool ClearCounter(ushort cid, byte bid, byte pid)
        {
            if (ExistPort(cid, bid, pid) == false)
            {
                return false;
            }
            PortBase[] ports = new PortBase[1] { GetPort(cid, bid, pid) };
            return ClearCounter(ports);
        }

        /// <summary>
        /// Sends a main-counter start for every entry as given, without resolving it to a Port
        /// object. Any failed start makes the result false. The state is queried first, but a start
        /// is sent whatever that state is.
        /// </summary>
        public bool StartCounter(PortBase[] ports)
        {
            nu_device_.CommandMode = true;
            bool ret = true;
            foreach (PortBase port in ports)
            {
                nu_device_.GetMainCounterState(port.cid, port.bid, port.pid);
                if (nu_device_.StartMainCounter(port.cid, port.bid, port.pid) == false)
                {
                    ret = false;
                }
            }
            nu_device_.CommandMode = false;
            return ret;
        }
        /// <summary>
        /// Same existence check and one-element wrapping as the other single-port overloads.
        /// </summary>
        public bool StartCounter(ushort cid, byte bid, byte pid)
        {
            if (ExistPort(cid, bid, pid) == false)
            {
                return false;
            }
            PortBase[] ports = new PortBase[1] { GetPort(cid, bid, pid) };
            return StartCounter(ports);
        }

        /// <summary>
        /// Mirror of StartCounter: it queries the state, then sends a stop for every port and
        /// reports false if any stop fails.
        /// </summary>
        public bool StopCounter(PortBase[] ports)
        {
            nu_device_.CommandMode = true;
            bool ret = true;
            foreach (PortBase port in ports)
            {
                nu_device_.GetMainCounterState(port.cid, port.bid, port.pid);
                if (nu_device_.StopMainCounter(port.cid, port.bid, port.pid) == false)
                {
                    ret = false;
                }
            }
            nu_device_.CommandMode = false;
            return ret;
        }
        /// <summary>
        /// Returns false for an unknown port, otherwise it stops that port's main counter through
        /// the batch overload.
        /// </summary>
        public bool StopCounter(ushort cid, byte bid, byte pid)
        {
            if (ExistPort(cid, bid, pid) == false)
            {
                return false;
            }
            PortBase[] ports = new PortBase[1] { GetPort(cid, bid, pid) };
            return StopCounter(ports);
        }

        /// <summary>
        /// Returns the single chart window and builds it on first use or after disposal. It adds
        /// each locked port with its per-port chart settings. Main counters are started because the
        /// chart is fed line rates from main-counter reports in SetCounterToAllForms. The window is
        /// always posted as a docking form, whatever its FloatMode.
        /// </summary>
        public Form CreateForm_Chart()
        {
            ChartForm form = chart_form_;
            if (form == null || form.IsDisposed)
            {
                form = new ChartForm();
                chart_form_ = form;
                form.EventHandler += new CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                PortBase[] myLockPorts = nu_device_.GetMyLockPorts();
                foreach (PortBase port in myLockPorts)
                {
                    Port myPort = GetPort(port.cid, port.bid, port.pid);
                    PerPortConfig config = this.config.GetPerPortConfig(myPort.cid, myPort.bid, myPort.pid);
                    form.AddPort(port.cid, port.bid, port.pid, myPort.CardName, myPort.pidName, myPort.PortTag, myPort.PortName);
                    form.SetPerPortConfig(port.cid, port.bid, port.pid, config.Chart);
                }
                this.StartCounter(myLockPorts);
            }

            CommonUseEventArgs.PostEvent(this, EventHandler, (int)MainEventType.CreateForm_DockingForm, form);

            return form;
        }

        /// <summary>
        /// Routes one stream-counter report as change flags. It reaches the port's own Tx and Rx
        /// windows stored on the Port object, then the global summary, Tx, Rx and custom windows.
        /// Ports that are unknown or not locked by this instance are ignored.
        /// </summary>
        private void SetStreamCounterToAllForms(ushort cid, byte bid, byte pid, BrineTia.HandleReport_Scnt.Report[] gscnts)
        {
            Port myport = GetPort(cid, bid, pid);
            if (myport == null)
                return;
            if (NuDevice.Port.PortLockStatus.Mine != nu_device_.GetLockStatus(cid, bid, pid))
                return;
            if (myport.tx_scnt_form_ != null && !myport.tx_scnt_form_.IsDisposed)
            {
                myport.tx_scnt_form_.SetStreamCounterReportChangeFlag(cid, bid, pid);
            }
            if (myport.rx_scnt_form_ != null && !myport.rx_scnt_form_.IsDisposed)
            {
                myport.rx_scnt_form_.SetStreamCounterReportChangeFlag(cid, bid, pid);
            }
            if (scnt_summary_form_ != null && !scnt_summary_form_.IsDisposed)
            {
                scnt_summary_form_.SetStreamCounterReportChangeFlag(cid, bid, pid);
            }
            if (tx_scnt_form_ != null && !tx_scnt_form_.IsDisposed)
            {
                tx_scnt_form_.SetStreamCounterReportChangeFlag(cid, bid, pid);
            }
            if (rx_scnt_form_ != null && !rx_scnt_form_.IsDisposed)
            {
                rx_scnt_form_.SetStreamCounterReportChangeFlag(cid, bid, pid);
            }
            if (custom_counter_form != null && !custom_counter_form.IsDisposed)
            {
                custom_counter_form.SetStreamCounterReportChangeFlag(cid, bid, pid);
            }
        }

        /// <summary>
        /// Returns the per-port Tx stream counter window, which is cached on the Port object and
        /// not in a controller field. Card, tag and port names are read from the device here. The
        /// window is not posted, so the caller must display it. The port's stream counter is
        /// started only when the window is newly built.
        /// </summary>
        public Form CreateForm_PerPortTxStreamCounter(ushort cid, byte bid, byte pid)
        {
            Port myport = GetPort(cid, bid, pid);
            if (myport == null)
                return null;
            PerPortConfig config = this.config.GetPerPortConfig(cid, bid, pid);
            if (config == null)
                return null;

            PerPortTxSCntForm form = myport.tx_scnt_form_;
            if (form == null || form.IsDisposed)
            {
                form = new PerPortTxSCntForm();
                form.EventHandler += new CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                form.PortName = LanguageManage.L(myport.PortName);
                myport.tx_scnt_form_ = form;

                String cardName = nu_device_.GetCardName(cid, bid, pid);
                string portTag = nu_device_.GetPortTag(cid, bid, pid);
                string portName = nu_device_.GetPortName(cid, bid, pid);

                form.SetPort(cid, bid, pid, cardName, portTag, portName);
                form.SetTxStreamConfig(config.TxStream);
                form.SetTxScntConfig(config.TxScnt);

                BrineTia.NuDevice.Port.TxState txState = nu_device_.GetTxState(cid, bid, pid);
                form.SetTxState(txState);
                this.StartStreamCounter(cid, bid, pid);
            }
            return form;
        }

        /// <summary>
        /// Rx counterpart of the per-port Tx window, also cached on the Port object. Its names come
        /// from the Port object, and it gets the general stream counter settings plus the general
        /// and XTAG Rx settings. It returns null when the port or its config is missing.
        /// </summary>
        public Form CreateForm_PerPortRxStreamCounter(ushort cid, byte bid, byte pid)
        {
            Port myport = GetPort(cid, bid, pid);
            if (myport == null)
                return null;
            PerPortConfig config = this.config.GetPerPortConfig(cid, bid, pid);
            if (config == null)
                return null;

            PerPortRxSCntForm form = myport.rx_scnt_form_;
            if (form == null || form.IsDisposed)
            {
                form = new PerPortRxSCntForm();
                form.EventHandler += new CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                form.PortName = LanguageManage.L(myport.PortName);
                myport.rx_scnt_form_ = form;
                form.SetPort(cid, bid, pid, myport.CardName, myport.PortTag, myport.PortName);
                form.SetScntConfig(config.SCnt);
                form.SetRxScntConfig_General(config.RxScnt_General);
                form.SetRxScntConfig_XTAG(config.RxScnt_XTAG);

                BrineTia.NuDevice.Port.TxState txState = nu_device_.GetTxState(cid, bid, pid);
                form.SetTxState(txState);
                this.StartStreamCounter(cid, bid, pid);
            }
            return form;
        }

        /// <summary>
        /// Returns the global Tx stream counter window, which reads values through the device's
        /// GetTxStreamCounter delegate. On first build it adds every locked port with its Tx stream
        /// and Tx counter settings and current Tx state, then starts stream counters on those
        /// ports. StartStreamCounter leaves ports that are already running alone.
        /// </summary>
        public Form CreateForm_TxScnt()
        {
            string title = LanguageManage.L("Tx Stream Counter");
            TxSCntForm form = tx_scnt_form_;
            if (form == null || form.IsDisposed)
            {
                form = new TxSCntForm();
                form.GetTxScntCounterFun = nu_device_.GetTxStreamCounter;
                form.EventHandler += new CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                tx_scnt_form_ = form;

                PortBase[] myLockPorts = nu_device_.GetMyLockPorts();
                foreach (PortBase port in myLockPorts)
                {
                    Port myport = GetPort(port.cid, port.bid, port.pid);
                    PerPortConfig config = this.config.GetPerPortConfig(myport.cid, myport.bid, myport.pid);
                    BrineTia.NuDevice.Port.TxState txState = nu_device_.GetTxState(myport.cid, myport.bid, myport.pid);
                    form.AddPort(myport.cid, myport.bid, myport.pid, myport.CardName, myport.pidName, myport.PortTag, myport.PortName);
                    form.SetTxStreamConfig(myport.cid, myport.bid, myport.pid, config.TxStream);
                    form.SetTxScntConfig(myport.cid, myport.bid, myport.pid, config.TxScnt);
                    form.SetTxState(myport.cid, myport.bid, myport.pid, txState);
                }

                this.StartStreamCounter(myLockPorts);
            }

            if (form.FloatMode == true)
            {
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)MainEventType.CreateForm_DockForm, form);
            }
            else
            {
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)MainEventType.CreateForm_DockingForm, form);
            }
            return form;
        }

        /// <summary>
        /// Global Rx stream counter window. It is built like the Tx one but loads each port's
        /// general stream counter settings and its general and XTAG Rx settings.
        /// </summary>
        public Form CreateForm_RxScnt()
        {
            string title = LanguageManage.L("Rx Stream Counter");
            RxSCntForm form = rx_scnt_form_;
            if (form == null || form.IsDisposed)
            {
                form = new RxSCntForm();
                form.GetRxScntCounterFun = nu_device_.GetRxStreamCounter;
                form.EventHandler += new CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                rx_scnt_form_ = form;

                PortBase[] myLockPorts = nu_device_.GetMyLockPorts();
                foreach (PortBase port in myLockPorts)
                {
                    Port myport = GetPort(port.cid, port.bid, port.pid);
                    PerPortConfig config = this.config.GetPerPortConfig(myport.cid, myport.bid, myport.pid);
                    form.AddPort(myport.cid, myport.bid, myport.pid, myport.CardName, myport.pidName, myport.PortTag, myport.PortName);
                    form.SetScntConfig(myport.cid, myport.bid, myport.pid, config.SCnt);
                    form.SetRxScntConfig_General(myport.cid, myport.bid, myport.pid, config.RxScnt_General);
                    form.SetRxScntConfig_XTAG(myport.cid, myport.bid, myport.pid, config.RxScnt_XTAG);
                    BrineTia.NuDevice.Port.TxState txstate = nu_device_.GetTxState(myport.cid, myport.bid, myport.pid);
                    form.SetTxState(myport.cid, myport.bid, myport.pid, txstate);
                }

                this.StartStreamCounter(myLockPorts);
            }

            if (form.FloatMode == true)
            {
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)MainEventType.CreateForm_DockForm, form);
            }
            else
            {
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)MainEventType.CreateForm_DockingForm, form);
            }
            return form;
        }

        /// <summary>
        /// Global Tx/Rx matching summary, which reads both Tx and Rx stream counters through device
        /// delegates.
        /// </summary>
        public Form CreateForm_ScntSummary()
        {
            string title = LanguageManage.L("Tx Rx Matching Summary");
            SCSummaryForm form = scnt_summary_form_;
            if (form == null || form.IsDisposed)
            {
                form = new SCSummaryForm();
                form.GetTxScntCounterFun = nu_device_.GetTxStreamCounter;
                form.GetRxScntCounterFun = nu_device_.GetRxStreamCounter;
                form.EventHandler += new CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                scnt_summary_form_ = form;

                PortBase[] myLockPorts = nu_device_.GetMyLockPorts();
                // Updates stay suspended while the summary config and all ports are loaded, then
                // resume once. The form therefore refreshes after the whole set is in place rather
                // than after each AddPort.
                scnt_summary_form_.SuspendUpdate();
                // Inside this block, config still means the controller's configuration field. The
                // per-port local of the same name exists only inside the loop below.
                scnt_summary_form_.SetSummaryConfig(config.global_config.summary_scnt_config);
                foreach (PortBase port in myLockPorts)
                {
                    Port myport = GetPort(port.cid, port.bid, port.pid);
                    PerPortConfig config = this.config.GetPerPortConfig(myport.cid, myport.bid, myport.pid);
                    form.AddPort(myport.cid, myport.bid, myport.pid, myport.CardName, myport.pidName, myport.PortTag, myport.PortName);
                    form.SetTxStreamConfig(myport.cid, myport.bid, myport.pid, config.TxStream);
                    form.SetRxScConfig(myport.cid, myport.bid, myport.pid, config.SCnt);
                    BrineTia.NuDevice.Port.TxState txState = nu_device_.GetTxState(myport.cid, myport.bid, myport.pid);
                    form.SetTxState(myport.cid, myport.bid, myport.pid, txState);
                }
                scnt_summary_form_.ResumeUpdate();
                this.StartStreamCounter(myLockPorts);
            }

            if (form.FloatMode == true)
            {
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)MainEventType.CreateForm_DockForm, form);
            }
            else
            {
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)MainEventType.CreateForm_DockingForm, form);
            }
            return form;
        }

        /// <summary>
        /// Starts stream counters only on ports that are not already Running, so a counter in
        /// progress is not restarted. Only a failed start makes the result false. For example, if
        /// port A is running and port B's start fails, A is skipped and the call returns false.
        /// </summary>
        public bool StartStreamCounter(PortBase[] ports)
        {
            nu_device_.CommandMode = true;
            bool ret = true;
            foreach (PortBase port in ports)
            {
                if (nu_device_.GetStreamCounterState(port.cid, port.bid, port.pid) == NuDevice.Port.CounterState.Running)
                {
                    continue;
                }
                if (nu_device_.StartStreamCounter(port.cid, port.bid, port.pid) == false)
                {
                    ret = false;
                }
            }
            nu_device_.CommandMode = false;
            return ret;
        }
        /// <summary>
        /// Returns false for an unknown port, otherwise it starts that port's stream counter if it
        /// is not already running.
        /// </summary>
        public bool StartStreamCounter(ushort cid, byte bid, byte pid)
        {
            if (ExistPort(cid, bid, pid) == false)
            {
                return false;
            }
            PortBase[] ports = new PortBase[1] { GetPort(cid, bid, pid) };
            return StartStreamCounter(ports);
        }
        /// <summary>
        /// Mirror of StartStreamCounter: ports already Stopped are skipped, and any failed stop
        /// makes the result false.
        /// </summary>
        public bool StopStreamCounter(PortBase[] ports)
        {
            nu_device_.CommandMode = true;
            bool ret = true;
            foreach (PortBase port in ports)
            {
                if (nu_device_.GetStreamCounterState(port.cid, port.bid, port.pid) == NuDevice.Port.CounterState.Stopped)
                {
                    continue;
                }
                if (nu_device_.StopStreamCounter(port.cid, port.bid, port.pid) == false)
                {
                    ret = false;
                }
            }
            nu_device_.CommandMode = false;
            return ret;
        }
        /// <summary>
        /// Single-port stop with the same existence check as the other overloads.
        /// </summary>
        public bool StopStreamCounter(ushort cid, byte bid, byte pid)
        {
            if (ExistPort(cid, bid, pid) == false)
            {
                return false;
            }
            PortBase[] ports = new PortBase[1] { GetPort(cid, bid, pid) };
            return StopStreamCounter(ports);
        }
        /// <summary>
        /// Clears the min/max latency of each known port, without switching the device into command
        /// mode as the other batch calls do. Unknown ports are skipped.
        /// </summary>
        public bool ClearSCntMinMax(PortBase[] ports)
        {
            bool ret = true;
            foreach (PortBase port in ports)
            {
                Port myport = GetPort(port.cid, port.bid, port.pid);
                if (myport != null)
                {
                    nu_device_.ClearMaxMinLatency(myport.cid, myport.bid, myport.pid);
                }
            }
            return ret;
        }
        /// <summary>
        /// Returns false for an unknown port and otherwise delegates to the batch overload.
        /// </summary>
        public bool ClearSCntMinMax(ushort cid, byte bid, byte pid)
        {
            if (ExistPort(cid, bid, pid) == false)
            {
                return false;
            }
            PortBase[] ports = new PortBase[1] { GetPort(cid, bid, pid) };
            return ClearSCntMinMax(ports);
        }

        /// <summary>
        /// Returns the single custom counter window. It combines main counters and Tx/Rx stream
        /// counters, so it gets all three getter delegates and starts both kinds of counter on the
        /// locked ports when it is first built.
        /// </summary>
        public Form CreateForm_CustomCounter()
        {
            string title = LanguageManage.L("Custom Counter");
            CustomCounterForm form = custom_counter_form;
            if (form == null || form.IsDisposed)
            {
                form = new CustomCounterForm();
                form.GetTxScntCounterFun = nu_device_.GetTxStreamCounter;
                form.GetRxScntCounterFun = nu_device_.GetRxStreamCounter;
                form.GetCounterFun = nu_device_.GetCounter;
                form.EventHandler += new CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                custom_counter_form = form;

                PortBase[] myLockPorts = nu_device_.GetMyLockPorts();
                foreach (PortBase port in myLockPorts)
                {
                    Port myport = GetPort(port.cid, port.bid, port.pid);
                    if (myport == null)
                        continue;
                    PerPortConfig config = this.config.GetPerPortConfig(myport.cid, myport.bid, myport.pid);
                    uint speed = nu_device_.GetSpeed(port.cid, port.bid, port.pid);
                    string speedString = LanguageManage.L(nu_device_.GetSpeedString(port.cid, port.bid, port.pid));
                    string linkString = LanguageManage.L(nu_device_.GetLinkUpDownString(port.cid, port.bid, port.pid));
                    BrineTia.NuDevice.Port.TxState txState = nu_device_.GetTxState(port.cid, port.bid, port.pid);
                    BrineTia.PortProperty portProprety = nu_device_.GetProperty(port.cid, port.bid, port.pid);
                    // Display names are taken from the PortBase entry returned by GetMyLockPorts,
                    // while the Tx state row is keyed by the resolved Port object.
                    form.AddPort(port.cid, port.bid, port.pid, port.CardName, port.pidName, port.PortTag, port.PortName, speed, linkString, speedString, txState, portProprety.Counter);
                    form.SetTxStreamConfig(port.cid, port.bid, port.pid, config.TxStream);
                    form.SetRxScConfig(port.cid, port.bid, port.pid, config.SCnt);
                    form.SetTxState(myport.cid, myport.bid, myport.pid, txState);
                }
                // config here is again the controller's configuration field. Its global_config
                // holds the custom counter layout settings.
                form.SetConfig(config.global_config.custmon_cnt_config);

                this.StartCounter(myLockPorts);
                this.StartStreamCounter(myLockPorts);
            }

            if (form.FloatMode == true)
            {
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)MainEventType.CreateForm_DockForm, form);
            }
            else
            {
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)MainEventType.CreateForm_DockingForm, form);
            }
            return form;
        }

        /// <summary>
        /// Checks link status for the requested ports, then runs the learning task on the subset
        /// that is locked. The LearningTaskPool is created once on first use and reused by later
        /// calls, so its event subscription is added only once. Each locked port that has a Port
        /// object and a config is registered with its Tx stream and port settings. Start receives
        /// the full locked list, including ports that the loop skipped.
        /// </summary>
        public void StartLearning(PortBase[] ports)
        {
            CheckLinkStatus(ports);
            if (learning_task == null)
            {
                learning_task = new LearningTaskPool(nu_device_);
                learning_task.EventHandler += new CommonUseEventArgs.EventHandler(OnCommonUseEvent);
            }
            PortBase[] lockedPorts = FetchLockedPorts(ports);
            foreach (PortBase port in lockedPorts)
            {
                Port myport = GetPort(port.cid, port.bid, port.pid);
                if (myport == null)
                    continue;
                PerPortConfig config = this.config.GetPerPortConfig(myport.cid, myport.bid, myport.pid);
                if (config == null)
                    continue;

                BrineTia.PortProperty portPro = nu_device_.GetProperty(port.cid, port.bid, port.pid);
                learning_task.AddPort(port.cid, port.bid, port.pid, myport.CardName, myport.PortTag, myport.PortName);
                learning_task.SetConfig(port.cid, port.bid, port.pid, config.TxStream, config.PortConfig);
            }
            learning_task.Start(lockedPorts);
        }

        /// <summary>
        /// Opens the modal DUT MAC dialog for one port. It does nothing unless the port's Tx stream
        /// config window is open, because the stream count comes from that window.
        /// </summary>
        public void ShowDialog_GetDutMac(ushort cid, byte bid, byte pid)
        {
            Port myport = GetPort(cid, bid, pid);
            if (myport == null)
                return;
            PerPortConfig config = this.config.GetPerPortConfig(cid, bid, pid);
            if (config == null)
                return;
            if (myport.tx_stream_config_form_ == null || myport.tx_stream_config_form_.IsDisposed)
            {
                return;
            }
            myport.get_dut_mac_dlg_ = new PerPortGetDutMacForm();
            myport.get_dut_mac_dlg_.EventHandler += new CommonUseEventArgs.EventHandler(OnCommonUseEvent);
            myport.get_dut_mac_dlg_.PortName = LanguageManage.L(myport.PortName);

            int count = myport.tx_stream_config_form_.GetStreamCount();
            // The count is capped at 64: 100 streams give 64 and 10 streams give 10.
            count = Math.Min(64, count);

            // The dialog edits a clone, so the stored GetDutMac settings are not changed while it
            // is open.
            GetDutMacConfig gconfig = config.GetDutMac.Clone();
            gconfig.Count = count;
            gconfig.SelectAll();
            myport.get_dut_mac_dlg_.SetConfig(gconfig);

            // ShowDialog blocks until the dialog closes, so the lines below run only afterwards.
            myport.get_dut_mac_dlg_.ShowDialog();

            // The handler is detached once the dialog closes. A new delegate with the same target
            // and method matches the one added earlier, so it is removed.
            myport.get_dut_mac_dlg_.EventHandler -= new CommonUseEventArgs.EventHandler(OnCommonUseEvent);

            // The dialog's config is copied back into the port's stored settings whenever
            // ShowDialog returns. The code does not check how the dialog was closed.
            gconfig = myport.get_dut_mac_dlg_.config_.Clone();
            config.GetDutMac.CopyConfigFrom(gconfig);
        }
    }
    		
}
