/*
 * Binds cells of a spreadsheet to port and stream counters and refreshes them from reports. The
 * host registers ports, pushes their stream configurations and supplies delegates returning the
 * latest reports; per-port state lives in all_ports_, keyed by an encoded uid. A one-second timer
 * and the UI handlers go through TransferDataToWindow, which acts on pending flags in a fixed
 * order: write counter values, reload the sheet from the configuration, refresh toolbar state.
 * Bindings live both in custom_cnt_config_ and in each cell's Tag, and the handlers keep the two
 * in step. Sheet contents reach the configuration through a temporary XML file; other actions are
 * posted to the host as events.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using CommonUse;
using CommonUse.Language;
using CommonUse.Spread9;
using Configuration;
using System.Linq;
using BrineTia;

namespace CounterForm
{
    public partial class CustomCounterForm : Form
    {
        /// <summary>
        /// Each value is cast to int and posted through CommonUseEventArgs.PostEvent, so listeners
        /// see its position: ClearCounter is 0, StartTxAll 1, StopTxAll 2, and so on. Inserting or
        /// reordering members shifts the numbers every listener receives.
        /// </summary>
        public enum EventType
        {
            ClearCounter,
            StartTxAll,
            StopTxAll,
            ConfigChanged,
            SaveCounter,
            FloatWindow,
            RestoreWindow,
            Close
        }

        #region Port Structure

        /// <summary>
        /// Per-port state held by the form: identity copied from a PortBase, the last speed and
        /// transmit state, both stream configurations, one display entry per transmit and receive
        /// stream, and flags marking what changed. SetTxStreamConfig keeps tx_cnt the same length
        /// as txsc_config's entries, and SetRxScConfig keeps rx_cnt the same length as sc_config.
        /// </summary>
        public class Port : CommonUse.PortBase
        {
            #region Stream Counter

            /// <summary>
            /// Display text for one stream. GetTxScnt and GetRxScnt return alias and condition from
            /// here for the alias and condition counter items, so these strings have to be rebuilt
            /// whenever the configuration or the language changes.
            /// </summary>
            public class SteramCounter
            {
                public string alias;
                public string condition;
            }

            #endregion

            #region Tx Stream Config

            /// <summary>
            /// One transmit stream's settings, copied from a Configuration.TxStreamConfig entry;
            /// enable_xtag decides whether GenTxCondition appends stream_id to the condition text.
            /// </summary>
            public class TxEntry
            {
                public string alias;
                public bool enable_xtag;
                public int stream_id;

                /// <summary>
                /// Builds a new entry holding the same three values, so assigning fields on the
                /// clone leaves this entry as it was.
                /// </summary>
                public TxEntry Clone()
                {
                    return new TxEntry() {
                            alias = alias.ToString(),
                            enable_xtag = enable_xtag,
                            stream_id = stream_id,
                    };
                }
            }
            
            /// <summary>
            /// The form's own copy of one port's transmit stream list, with an indexer that bounds
            /// reads and writes by Count and helpers that turn an entry into the alias and
            /// condition text shown in cells.
            /// </summary>
            public class TxStreamConfig
            {
                public string port_alias;
                public List<TxEntry> Entries = new List<TxEntry>();

                /// <summary>
                /// Produces a separate list in which every entry comes from TxEntry.Clone, so later
                /// SetConfig calls on this object, which overwrite entry fields in place, do not
                /// alter the copy.
                /// </summary>
                public TxStreamConfig Clone()
                {
                    TxStreamConfig ret = new TxStreamConfig();

                    ret.port_alias = port_alias.Clone().ToString();
                    ret.Entries.Clear();
                    foreach (TxEntry entry in Entries)
                    {
                        ret.Entries.Add(entry.Clone());
                    }

                    return ret;
                }

                public int Count
                {
                    get
                    {
                        return Entries.Count;
                    }
                }

                /// <summary>
                /// Reads return null and writes are dropped when index is at or past Count, instead
                /// of throwing; for example, with 2 entries this[2] gives null and this[2] = x does
                /// nothing.
                /// </summary>
                public TxEntry this[int index]
                {
                    get
                    {
                        if (Entries == null)
                        {
                            return null;
                        }

                        if (index < Entries.Count)
                        {
                            return Entries[index];
                        }

                        return null;
                    }
                    set
                    {
                        if (Entries == null)
                        {
                            return;
                        }

                        if (index < Entries.Count)
                        {
                            Entries[index] = value;
                        }
                    }
                }

                /// <summary>
                /// Resizes Entries to config.Count and then overwrites every slot from config,
                /// reusing existing TxEntry objects. Example: with 2 entries and a config of 5,
                /// three null slots are appended and the loop replaces them with fresh entries;
                /// with 2 entries and a config of 1, the entry at index 1 is removed. A null config
                /// leaves everything unchanged.
                /// </summary>
                public void SetConfig(Configuration.TxStreamConfig config)
                {
                    if (config == null)
                    {
                        return;
                    }

                    if (Count < config.Count)
                    {
                        // new TxEntry[n] holds n nulls; the loop below replaces them, which is why
                        // it tests each slot for null before writing.
                        Entries.AddRange(new TxEntry[config.Count - Count]);
                    }
                    else if (Entries.Count > config.Count)
                    {
                        Entries.RemoveRange(config.Count, Count - config.Count);
                    }

                    for (int i = 0; i < config.Count; i++)
                    {
                        if (Entries[i] == null)
                        {
                            Entries[i] = new TxEntry();
                        }

                        Entries[i].alias = config[i].alias.ToString();
                        Entries[i].enable_xtag = config[i].enable_xtag;
                        Entries[i].stream_id = config[i].stream_id;
                    }
                }

                /// <summary>
                /// Builds the label from the translated "Tx Stream #" text and the one-based stream
                /// number, adding the X-ID only when enable_xtag is set. Example: index 0 with
                /// enable_xtag set and stream_id 7 gives "Tx Stream # : 1 (X-ID : 7)" in English.
                /// An index at or past Count gives an empty string.
                /// </summary>
                public string GenTxCondition(int index)
                {
                    if (index < Count)
                    {
                        string condition_str = CommonUse.Language.LanguageManage.L("Tx Stream #") + " : " + (index + 1);
                        TxEntry entry = Entries[index];
                        if (entry.enable_xtag)
                        {
                            condition_str += " (X-ID : " + entry.stream_id + ")";
                        }

                        return condition_str;
                    }
                    return string.Empty;
                }

                /// <summary>
                /// Returns the entry's alias, or an empty string for an index at or past Count, so
                /// SetTxStreamConfig can call it for every tx_cnt slot.
                /// </summary>
                public string TxStreamAlias(int index)
                {
                    if (index < Count)
                    {
                        return Entries[index].alias;
                    }
                    return string.Empty;
                }
            }

            #endregion

            /// <summary>
            /// Capability flags that GetMainCounter consults to decide whether the BERT and
            /// oversize CRC counters are reported or left null.
            /// </summary>
            public BrineTia.Property_Counter property;
            public bool cnt_changed;

            public ulong speed;
            /// <summary>
            /// Compared against Start and Stop in AllAreTheTxState to decide which of the toolbar's
            /// start and stop buttons are enabled.
            /// </summary>
            public NuDevice.Port.TxState tx_state;

            /// <summary>
            /// Created with the Port, so SetTxStreamConfig sizes tx_cnt by the difference between
            /// the old and new entry counts rather than starting from nothing.
            /// </summary>
            public TxStreamConfig txsc_config = new TxStreamConfig();
            /// <summary>
            /// Null until SetRxScConfig first runs for this port. GetRxScnt's fallback branch and
            /// ChangeLanguage_Condition read it only after rx_cnt has entries, and only
            /// SetRxScConfig grows rx_cnt, assigning this field in the same pass.
            /// </summary>
            public SCntConfig sc_config;

            /// <summary>
            /// Parallel to txsc_config's entries: slot k holds the alias and condition text of
            /// transmit stream k.
            /// </summary>
            public List<SteramCounter> tx_cnt = new List<SteramCounter>();
            public List<SteramCounter> rx_cnt = new List<SteramCounter>();

            #region Config Changed

            /// <summary>
            /// main_cnt_changed is set by SetCounterReportChangeFlag; the two stream flags by
            /// SetStreamCounterReportChangeFlag, SetRxScConfig and ChangeLanguage_Condition.
            /// CounterChanged reports true if any of the three is set on any port.
            /// </summary>
            public bool main_cnt_changed;
            public bool tx_cnt_changed;
            public bool rx_cnt_changed;

            /// <summary>
            /// Marked when a new receive or transmit stream configuration has been applied to the
            /// port.
            /// </summary>
            public bool sc_config_changed;
            public bool txsc_config_changed;

            #endregion
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// Raised through CommonUseEventArgs.PostEvent with an EventType value as the type and,
        /// depending on the event, a port array, a file name or null as the payload.
        /// </summary>
        public event CommonUse.CommonUseEventArgs.EventHandler EventHandler;
        
        #endregion

        #region Delegate

        /// <summary>
        /// Signatures for fetching the latest report of a whole port, and of one stream on a port
        /// by zero-based index.
        /// </summary>
        public delegate HandleReport_MainCounter.Report GetCounterDelegate(ushort cid, byte bid, byte pid);
        public delegate HandleReport_Scnt.Report GetScntCounterDelegate(ushort cid, byte bid, byte pid, int index);

        /// <summary>
        /// The host must assign these before bound cells are read: GetMainCounter, GetTxScnt and
        /// GetRxScnt invoke them directly with the port's cid, bid and pid, plus the stream index
        /// for the stream variants.
        /// </summary>
        public GetCounterDelegate GetCounterFun;
        public GetScntCounterDelegate GetTxScntCounterFun;
        public GetScntCounterDelegate GetRxScntCounterFun;

        #endregion

        /// <summary>
        /// Every known port keyed by PortBase.encodeUid(cid, bid, pid). Being sorted, enumeration
        /// visits ports in uid order, which is the order they reach the cell-setting dialog and the
        /// StartTxAll and StopTxAll events.
        /// </summary>
        private SortedList<uint, Port> all_ports_ = new SortedList<uint, Port>();

        /// <summary>
        /// Performs the spreadsheet editing actions (clipboard, fonts, colours, alignment, delete)
        /// and reports the active cell's formatting that ChangeUI mirrors into the toolbar; its own
        /// events come back through OnCommonUseEvent.
        /// </summary>
        private BackgroudHandler back_handler = new BackgroudHandler();

        /// <summary>
        /// The form's copy of the binding configuration: SetConfig and LoadConfig store clones and
        /// GetConfig hands out a clone, so callers never share this object. UpdateCounter and
        /// ShowConfig do nothing while it is null.
        /// </summary>
        private CustomCounterConfig custom_cnt_config_;

        public bool float_mode;
        /// <summary>
        /// Pending-work flags that TransferDataToWindow consumes and resets; callers raise a flag
        /// and then call TransferDataToWindow.
        /// </summary>
        private bool update_config;
        private bool update_counter;
        /// <summary>
        /// Raised while ReviseCounterCell moves bindings, so UpdateCounter does not write values
        /// into cells whose tags are being replaced.
        /// </summary>
        private bool revising_counter_cell;
        /// <summary>
        /// Starts true, so the first TransferDataToWindow call runs ChangeUI even if its caller
        /// raised no flag.
        /// </summary>
        private bool update_ui = true;
        /// <summary>
        /// True while a non-counter cell is being edited; ChangeUI shows the formula set and cancel
        /// buttons only then.
        /// </summary>
        private bool enter_edit_mode;
        /// <summary>
        /// Formula that btnFormulaCancel_Click writes back into the cell being edited.
        /// </summary>
        private string last_formula;

        /// <summary>
        /// InitializeComponent must run before Init, which attaches controls created there, and
        /// both must run before the language switch, because ChangeLanguage reads the active cell's
        /// Tag from the spreadsheet. The texts are translated from English to the current language.
        /// </summary>
        public CustomCounterForm()
        {
            InitializeComponent();
            Init();

            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.L_ENGLISH, LanguageManage.CurrentLanguageType, this);
            ChangeLanguage(LanguageManage.LanguageType.L_ENGLISH, LanguageManage.CurrentLanguageType);
        }

        #region Event Handler

        /// <summary>
        /// Starting the timer here instead of in the constructor means no tick fires before the
        /// form is loaded; the designer sets its period to 1000 ms.
        /// </summary>
        private void CustomCounterForm_Load(object sender, System.EventArgs e)
        {
            // 定时更新 Counter
            timer1.Start();
        }

        #endregion

        /// <summary>
        /// Attaches the formula box and name box to the spreadsheet so they follow its active cell,
        /// hands back_handler the form and the controls it works on, and only then calls
        /// back_handler.Init, so Init runs with every one of those fields set.
        /// </summary>
        public void Init()
        {
            formulaTextBox1.Attach(fpSpread1);
            nameBox1.Attach(fpSpread1);

            back_handler.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
            back_handler.form = this;
            back_handler.fpSpread1 = fpSpread1;
            back_handler.toolStripComboBox_font = toolStripComboBox_font;
            back_handler.toolStripComboBox_font_size = toolStripComboBox_font_size;
            back_handler.toolStripButton_fill_color = toolStripButton_fill_color;
            back_handler.toolStripButton_font_color = toolStripButton_font_color;
            back_handler.Init();

            Helper_Counter.CreateCellType();
        }

        #region Float Mode

        /// <summary>
        /// Setting it also swaps the float and restore buttons so exactly one of them is visible.
        /// </summary>
        public bool FloatMode
        {
            get
            {
                return float_mode;
            }
            set
            {
                float_mode = value;
                toolStripButton_float_window.Visible = !float_mode;
                toolStripButton_restore_float_window.Visible = float_mode;
            }
        }

        #endregion

        #region Port Status Change

        /// <summary>
        /// Registers a port once: a second call with an already known uid returns without updating
        /// speed, state or property. Only update_ui is raised, so the refresh recomputes toolbar
        /// state, for example the start and stop buttons now taking this port's transmit state into
        /// account.
        /// </summary>
        public void AddPort(CommonUse.PortBase pt, uint speed, string link_string, string speed_string, BrineTia.NuDevice.Port.TxState tx_state, BrineTia.Property_Counter property)
        {
            uint uid = pt.uid;
            if (all_ports_.ContainsKey(uid))
            {
                return;
            }

            // A new Port is built instead of storing pt, so the form's copy carries its own stream
            // lists and change flags.
            Port pt_new = new Port();
            pt_new.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);
            pt_new.property = property;

            pt_new.speed = speed;
            pt_new.tx_state = tx_state;
            all_ports_.Add(uid, pt_new);

            update_ui = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Once the port is gone, GetMainCounter and the stream getters return null for it, so
        /// cells still bound to it are cleared on the next tick; the bindings themselves stay in
        /// the configuration.
        /// </summary>
        public void DelPort(ushort cid, byte bid, byte pid, string card_name)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            all_ports_.Remove(uid);
            update_ui = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Unknown ports are ignored. The refresh re-evaluates AllAreTheTxState, so the start and
        /// stop buttons reflect the new state at once.
        /// </summary>
        public void SetTxState(ushort cid, byte bid, byte pid, BrineTia.NuDevice.Port.TxState tx_state)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            all_ports_[uid].tx_state = tx_state;
            update_ui = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Only records the speed; no refresh follows.
        /// </summary>
        public void SetSpeed(ushort cid, byte bid, byte pid, ulong speed, string link_string, string speed_string)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            all_ports_[uid].speed = speed;
        }

        /// <summary>
        /// Stores a clone and raises both update_config and update_ui, so TransferDataToWindow
        /// reloads the sheet from the new configuration before refreshing the toolbar against the
        /// active cell of the reloaded sheet.
        /// </summary>
        public void SetConfig(Configuration.CustomCounterConfig cfg)
        {
            custom_cnt_config_ = cfg.Clone();
            update_ui = true;
            update_config = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Checks that this one port is registered before delegating to the array overload, which
        /// looks the uid up again from the config's own cid, bid and pid.
        /// </summary>
        public void SetTxStreamConfig(ushort cid, byte bid, byte pid, Configuration.TxStreamConfig config)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            SetTxStreamConfig(new Configuration.TxStreamConfig[] { config } );
        }

        /// <summary>
        /// For each config, resizes the port's tx_cnt by the amount txsc_config's entry count is
        /// about to change, applies the config, then rewrites every slot's alias and condition.
        /// Example: 3 old entries and a config of 1 removes tx_cnt slots 1 and 2 before SetConfig
        /// shrinks Entries to 1. A config whose port is not registered ends the whole call, so
        /// configs after it in the array are not applied.
        /// </summary>
        public void SetTxStreamConfig(Configuration.TxStreamConfig[] configs)
        {            
            foreach (Configuration.TxStreamConfig config in configs)
            {
                uint uid = CommonUse.PortBase.encodeUid(config.cid, config.bid, config.pid);
                if (!all_ports_.ContainsKey(uid))
                {
                    return;
                }

                Port pt = all_ports_[uid];
                Port.TxStreamConfig pt_sc_config = all_ports_[uid].txsc_config;

                #region Tx Condition Cell

                if (pt_sc_config == null)
                {
                    pt.tx_cnt.AddRange(new Port.SteramCounter[config.Count]);
                }
                else
                {
                    // The comparison uses the entry count from before SetConfig runs below;
                    // applying SetConfig first would make both counts equal and leave tx_cnt at
                    // its old length.
                    if (pt_sc_config.Count < config.Count)
                    {
                        pt.tx_cnt.AddRange(new Port.SteramCounter[config.Count - pt_sc_config.Count]);
                    }
                    else
                    {
                        if (pt_sc_config.Count > config.Count)
                        {
                            pt.tx_cnt.RemoveRange(config.Count, pt_sc_config.Count - config.Count);
                        }
                    }
                }

                all_ports_[uid].txsc_config.SetConfig(config);

                // Null slots come from the AddRange above; every slot then gets text generated
                // from the entries just updated.
                for (int k = 0; k < pt.tx_cnt.Count; k++)
                {
                    if (pt.tx_cnt[k] == null)
                    {
                        pt.tx_cnt[k] = new Port.SteramCounter();
                    }

                    // 使用最新的Port Alias和Tx Condition
                    pt.tx_cnt[k].alias = pt.txsc_config.TxStreamAlias(k);
                    pt.tx_cnt[k].condition = pt.txsc_config.GenTxCondition(k);
                    // The flag is set inside the loop, so a config with zero streams leaves
                    // txsc_config_changed as it was.
                    all_ports_[uid].txsc_config_changed = true;
                }

                #endregion
            }
        }

        public void SetRxScConfig(ushort cid, byte bid, byte pid, SCntConfig config)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            SetRxScConfig(new Configuration.SCntConfig[] { config });
        }

        /// <summary>
        /// Same resizing scheme as SetTxStreamConfig, but measured against sc_config, which is null
        /// before the first call for a port; rx_cnt then simply gains config.Count empty slots. The
        /// config is cloned before being stored, and all three change flags are set even when there
        /// are no streams. An unregistered port ends the call early, skipping the remaining
        /// configs.
        /// </summary>
        public void SetRxScConfig(Configuration.SCntConfig[] configs)
        {
            foreach (SCntConfig config in configs)
            {
                uint uid = CommonUse.PortBase.encodeUid(config.cid, config.bid, config.pid);
                if (!all_ports_.ContainsKey(uid))
                {
                    return;
                }

                Port pt = all_ports_[uid];

                #region Rx Condition Cell

                SCntConfig pt_sc_config = all_ports_[uid].sc_config;
                if (pt_sc_config == null)
                {
                    pt.rx_cnt.AddRange(new Port.SteramCounter[config.Count]);
                }
                else
                {
                    if (pt_sc_config.Count < config.Count)
                    {
                        pt.rx_cnt.AddRange(new Port.SteramCounter[config.Count - pt_sc_config.Count]);
                    }
                    else
                    {
                        if (pt_sc_config.Count > config.Count)
                        {
                            pt.rx_cnt.RemoveRange(config.Count, pt_sc_config.Count - config.Count);
                        }
                    }
                }

                all_ports_[uid].sc_config = config.Clone();

                for (int k = 0; k < pt.rx_cnt.Count; k++)
                {
                    if (pt.rx_cnt[k] == null)
                    {
                        pt.rx_cnt[k] = new Port.SteramCounter();
                    }

                    // 使用最新的Rx Condition
                    uint index = (uint)k;
                    pt.rx_cnt[k].condition = all_ports_[uid].sc_config.GenRxConditonString(index);
                }

                #endregion

                all_ports_[uid].sc_config_changed = true;
                all_ports_[uid].tx_cnt_changed = true;
                all_ports_[uid].rx_cnt_changed = true;
            }
        }

        /// <summary>
        /// Ignored for unregistered ports; sets the main-counter flag that CounterChanged reports.
        /// </summary>
        public void SetCounterReportChangeFlag(ushort cid, byte bid, byte pid)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            Port pt = all_ports_[uid];
            pt.main_cnt_changed = true;            
        }

        /// <summary>
        /// Sets both the transmit and receive stream flags of the port; unregistered ports are
        /// ignored.
        /// </summary>
        public void SetStreamCounterReportChangeFlag(ushort cid, byte bid, byte pid)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            Port pt = all_ports_[uid];

            pt.tx_cnt_changed = true;
            pt.rx_cnt_changed = true;
        }

        #region UI State

        /// <summary>
        /// Returns true when no port differs from tx_state, which includes having no ports at all;
        /// ChangeUI therefore disables both the start and stop buttons while no port is registered.
        /// </summary>
        private bool AllAreTheTxState(BrineTia.NuDevice.Port.TxState tx_state)
        {
            foreach (Port pt in all_ports_.Values)
            {
                if (pt.tx_state != tx_state)
                {
                    return false;
                }
            }

            return true;
        }

        #endregion

        #endregion

        /// <summary>
        /// Saves the spreadsheet with formulas to a uniquely named XML file in the application
        /// folder, lets the configuration read that file into its content, deletes the file and
        /// hands back a clone. The save has to come first so the configuration captures the sheet
        /// as it is now, not as it was last loaded.
        /// </summary>
        public void GetConfig(ref Configuration.CustomCounterConfig cfg)
        {
            string file_name = CommonUse.SysFunction.GetAPPath() + "\\" + CommonUse.Utility.GenerateUniqueString() + ".xml";
            fpSpread1.Save(file_name, SaveXMLOptions.Formulas);
            custom_cnt_config_.FileToContent(file_name);
            File.Delete(file_name);            

            cfg = custom_cnt_config_.Clone();
        }

        #region Excel UI

        #region 设置公式

        /// <summary>
        /// Opens the formula editor for the active cell and, on OK, writes the result only to the
        /// formula box, with exactly one leading "="; the cell changes only when that text is
        /// committed, for example by btnFormulaSet_Click. Locked cells are skipped.
        /// </summary>
        private void btnFormulaEdit_Click(object sender, System.EventArgs e)
        {
            if (fpSpread1.ActiveSheet.ActiveCell.Locked)
            {
                return;
            }

            FormulaEditorUI editor = new FormulaEditorUI(fpSpread1.ActiveSheet);
            System.Collections.IEnumerator customFunctionEnum = null;
            // Each custom function registered on the sheet is looked up by name and added to the
            // editor so it can be picked there; the loop ends when MoveNext returns false.
            customFunctionEnum = fpSpread1.ActiveSheet.GetCustomFunctionEnumerator();
            while (customFunctionEnum != null)
            {
                if (!customFunctionEnum.MoveNext())
                {
                    break;
                }
                editor.AddCustomFunction(fpSpread1.ActiveSheet.GetCustomFunction(customFunctionEnum.Current.ToString()));
            }

            string s = null;
            s = formulaTextBox1.Text;
            // The editor takes formulas without "=": "=SUM(A1:A3)" becomes "SUM(A1:A3)".
            if (s.StartsWith("="))
            {
                s = s.Remove(0, 1);
            }

            bool result = false;
            // An active cell without a formula starts the editor empty, even when the formula box
            // holds a plain value.
            if (fpSpread1.ActiveSheet.ActiveCell != null && fpSpread1.ActiveSheet.ActiveCell.Formula != string.Empty)
            {
                result = true;
            }

            if (!result)
            {
                editor.SetFormula(null);
            }
            else
            {
                editor.SetFormula(s);
            }
            editor.Icon = Icon;
            try
            {
                // Cancelling the dialog leaves the formula box unchanged.
                if (editor.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                string formula = editor.GetFormula();
                // An empty result leaves the box text unchanged, but the caret still moves to the
                // end. Example: "SUM(A1:A3)" is shown as "=SUM(A1:A3)", while "=SUM(A1:A3)" is
                // shown as it is.
                if (formula != null && formula.Length != 0)
                {
                    if (formula.StartsWith("="))
                    {
                        formulaTextBox1.Text = formula;
                    }
                    else
                    {
                        formulaTextBox1.Text = "=" + formula;
                    }
                }

                formulaTextBox1.SelectionStart = formulaTextBox1.TextLength;
            }
            catch (FarPoint.Win.Spread.Model.ParseException)
            {
                // A ParseException from the dialog is handled by taking whatever text the editor
                // holds, so an invalid formula still lands in the box for the user to correct
                // instead of being lost.
                string formula = editor.GetFormula();
                if (formula != null && formula.Length != 0)
                {
                    if (formula.StartsWith("="))
                    {
                        formulaTextBox1.Text = formula;
                    }
                    else
                    {
                        formulaTextBox1.Text = "=" + formula;
                    }
                }

                formulaTextBox1.SelectionStart = formulaTextBox1.TextLength;
            }
        }

        #endregion

        #region 编辑

        /// <summary>
        /// Counter cells are switched straight back out of edit mode, so their values only change
        /// through the binding buttons; for any other cell enter_edit_mode is recorded so ChangeUI
        /// shows the set and cancel buttons.
        /// </summary>
        private void fpSpread1_EditModeOn(object sender, EventArgs e)
        {
            if (fpSpread1.ActiveSheet.ActiveCell.Tag is Configuration.CustomCounterConfig.CounterCell)
            {
                fpSpread1.EditMode = false;
                enter_edit_mode = false;
            }
            else
            {
                enter_edit_mode = true;
            }

            update_ui = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Clearing enter_edit_mode and refreshing hides the formula set and cancel buttons again.
        /// </summary>
        private void fpSpread1_EditModeOff(object sender, EventArgs e)
        {
            enter_edit_mode = false;
            update_ui = true;
            TransferDataToWindow();
        }

        private void fpSpread1_UserFormulaEntered(object sender, UserFormulaEnteredEventArgs e)
        {
        }

        #endregion 

        #region 公式设置
        /// <summary>
        /// Text beginning with "=" is stored as a formula with the "=" removed, anything else as
        /// the cell's value; for example "=R1C1*2" sets Formula to "R1C1*2", while "42" sets Value
        /// to the string "42". Locked cells are left untouched, and edit mode is ended afterwards.
        /// </summary>
        private void btnFormulaSet_Click(object sender, System.EventArgs e)
        {
            if (fpSpread1.ActiveSheet.ActiveCell.Locked)
            {
                return;
            }

            if (formulaTextBox1.Text.StartsWith("="))
            {
                fpSpread1.ActiveSheet.ActiveCell.Formula = formulaTextBox1.Text.Remove(0, 1); ;
            }
            else
            {
                fpSpread1.ActiveSheet.ActiveCell.Value = formulaTextBox1.Text;
            }

            fpSpread1.EditMode = false;
        }

        /// <summary>
        /// The cell is captured before StopCellEditing so last_formula goes back into the cell that
        /// was being edited.
        /// </summary>
        private void btnFormulaCancel_Click(object sender, System.EventArgs e)
        {
            FarPoint.Win.Spread.Cell cell = fpSpread1.ActiveSheet.ActiveCell;
            fpSpread1.StopCellEditing();
            cell.Formula = last_formula;
        }
        #endregion
        #endregion

        #region UI显示
        #region 窗口的显示
        #region 计数器的获得
        /// <summary>
        /// True as soon as any port has any of its three counter-change flags set; the flags are
        /// read, never cleared, here.
        /// </summary>
        private bool CounterChanged()
        {
            foreach (Port pt in all_ports_.Values)
            {
                if (pt.main_cnt_changed)
                {
                    return true;
                }

                if (pt.tx_cnt_changed)
                {
                    return true;
                }

                if (pt.rx_cnt_changed)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the value of one port-level counter item, or null when the port is unknown, the
        /// item is not handled here, or the port's capability flags disable it. Both transmit and
        /// receive port cells come here, and the item alone selects the report field.
        /// </summary>
        public object GetMainCounter(ushort cid, byte bid, byte pid, CustomCounterConfig.CounterItem counter_item)
        {            
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return null;
            }

            Port pt = all_ports_[uid];
            if (pt.txsc_config == null)
            {
                return null;
            }

            // The report is fetched before the switch, so GetCounterFun is called even for the
            // port-name items.
            HandleReport_MainCounter.Report counter = GetCounterFun(pt.cid, pt.bid, pt.pid);
            switch (counter_item)
            {
                #region Transmit Ports Status
                case CustomCounterConfig.CounterItem.CNT_PORT_NAME:
                    return pt.PortName;
                case CustomCounterConfig.CounterItem.CNT_PORT_TO_RX_PKT:
                    return counter.cnt.TxPkt;
                case CustomCounterConfig.CounterItem.CNT_PORT_TO_RX_BYTE:
                    return counter.cnt.TxByte;
                case CustomCounterConfig.CounterItem.CNT_PORT_TO_RX_BYTE_RATE:
                    return counter.cnt.TxByteRate;
                case CustomCounterConfig.CounterItem.CNT_PORT_TO_RX_L2_RATE:
                    return counter.TxL2PayloadRate;
                case CustomCounterConfig.CounterItem.CNT_PORT_TO_RX_GOODPUT_RATE:
                    return counter.TxDatagramRate;
                case CustomCounterConfig.CounterItem.CNT_PORT_TO_RX_LINE_RATE:
                    return counter.TxLineRate;
                case CustomCounterConfig.CounterItem.CNT_PORT_TO_RX_LOADP:
                    return counter.TxUtilization;
                #endregion
                #region Receive Ports Status
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_NAME:
                    return pt.PortName;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_GOODPKT:
                    return counter.cnt.RxGoodpkt;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_BYTE:
                    return counter.cnt.RxByte;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_BYTE_RATE:
                    return counter.cnt.RxByteRate;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_L2_RATE:
                    return counter.RxL2PayloadRate;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_GOODPUT_RATE:
                    return counter.RxDatagramRate;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_LINE_RATE:
                    return counter.RxLineRate;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_LOADP:
                    return counter.RxUtilization;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_TX_TOTAL_COLLISION:
                    return counter.cnt.TxTotalCol;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_TX_COLLISION:
                    return counter.cnt.TxCol;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_TX_MULTIPLE_COLLISION:
                    return counter.cnt.TxMultiCol;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_TX_EXCESSIVE_COLLISION:
                    return counter.cnt.TxExcCol;

                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_RX_DRIBBLE_ERROR:
                    return counter.cnt.RxDribbleErr;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_RX_ALIGN_ERROR:
                    return counter.cnt.RxAlignErr;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_RX_CRC_ERROR:
                    return counter.cnt.RxCRCErr;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_RX_DATA_INTEGRITY_ERROR:
                    return counter.cnt.RxDIErr;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_RX_IPV4_CKSUM_ERROR:
                    return counter.cnt.RxIPChkSumErr;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_RX_BERT_ERROR:
                    // BERT and oversize CRC values are reported only when the port's property says
                    // that counter is in use; otherwise null leaves the cell empty.
                    if (pt.property.Use_Bert_Error)
                    {
                        return counter.cnt.RxBertErr;
                    }
                    return null;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_RX_OVER_SIZE_CRC_ERROR:
                    if (pt.property.Use_Over_Size_CRC_Error)
                    {
                        return counter.cnt.RxOversizeCRCErr;
                    }
                    return null;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_RX_UNDERSIZED:
                    return counter.cnt.RxUnderSize;

                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_RX_64BYTES:
                    return counter.cnt.Rx64;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_RX_65_127_BYTES:
                    return counter.cnt.Rx65_127;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_RX_128_255_BYTES:
                    return counter.cnt.Rx128_255;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_RX_256_511_BYTES:
                    return counter.cnt.Rx256_511;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_RX_512_1023_BYTES:
                    return counter.cnt.Rx512_1023;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_RX_1024_MAX_BYTES:
                    return counter.cnt.Rx1024_1522;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_RX_JUMBO:
                    return counter.cnt.RxOverSize;

                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_RX_BROADCAST:
                    return counter.cnt.RxBcast;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_RX_MULTICAST:
                    return counter.cnt.RxMcast;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_RX_UNICAST:
                    return counter.cnt.RxUnicast;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_RX_VLAN_TAGGED_FRAMES:
                    return counter.cnt.RxVLAN;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_RX_PAUSE_FRAMES:
                    return counter.cnt.RxPause;

                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_RX_IPV4_FRAMES:
                    return counter.cnt.RxIPV4;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_RX_IPV4_FRAGMENT_FRAMES:
                    return counter.cnt.RxIPv4Fragment;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_RX_IPV4_FRAMES_WITH_EXTENSION_HDR:
                    return counter.cnt.RxIPv4Extension;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_TX_ICMP_ECHO_REQUEST:
                    return counter.cnt.TxICMPRequest;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_TX_ICMP_ECHO_REPLY:
                    return counter.cnt.TxICMPReply;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_RX_ICMP_ECHO_REQUEST:
                    return counter.cnt.RxICMPRequest;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_RX_ICMP_ECHO_REPLY:
                    return counter.cnt.RxICMPReply;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_TX_ARP_REQUEST:
                    return counter.cnt.TxARPRequest;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_TX_ARP_REPLY:
                    return counter.cnt.TxARPReply;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_RX_ARP_REQUEST:
                    return counter.cnt.RxARPRequest;
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_RX_ARP_REPLY:
                    return counter.cnt.RxARPReply;
                #endregion

                #region Data For Capture
                case CustomCounterConfig.CounterItem.CNT_SDFR_DA:
                    return counter.cnt.SDFR_DA;
                case CustomCounterConfig.CounterItem.CNT_SDFR_SA:
                    return counter.cnt.SDFR_SA;
                case CustomCounterConfig.CounterItem.CNT_SDFR_VID:
                    return counter.cnt.SDFR_VID;
                case CustomCounterConfig.CounterItem.CNT_SDFR_SIP:
                    return counter.cnt.SDFR_SIP;
                case CustomCounterConfig.CounterItem.CNT_SDFR_DIP:
                    return counter.cnt.SDFR_DIP;
                case CustomCounterConfig.CounterItem.CNT_SDFR_DP:
                    return counter.cnt.SDFR_DP;
                case CustomCounterConfig.CounterItem.CNT_SDFR_SP:
                    return counter.cnt.SDFR_SP;
                #endregion
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_RX_XTAG:
                    return counter.cnt.RxXtag;

                default:
                    break;
            }

            return null;

        }

        /// <summary>
        /// index is the zero-based transmit stream; anything outside 0 to tx_cnt.Count - 1 gives
        /// null, for example index 3 or -1 with three streams, and every index with none. Alias and
        /// condition come from the stored SteramCounter text, packet and byte counts from the
        /// report returned by GetTxScntCounterFun.
        /// </summary>
        public object GetTxScnt(ushort cid, byte bid, byte pid, CustomCounterConfig.CounterItem counter_item, int index)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return null;
            }

            Port pt = all_ports_[uid];
            if (index < 0 || index > pt.tx_cnt.Count - 1)
            {
                return null;
            }

            Port.SteramCounter tx_cnt = pt.tx_cnt[index];

            HandleReport_Scnt.Report counter = GetTxScntCounterFun((ushort)pt.cid, (byte)pt.bid, (byte)pt.pid, index);
            switch (counter_item)
            {
                case CustomCounterConfig.CounterItem.CNT_PORT_NAME:
                    return pt.PortName;
                case CustomCounterConfig.CounterItem.CNT_STREAM_ALIAS:
                    return tx_cnt.alias;
                case CustomCounterConfig.CounterItem.CNT_STREAM_CONDITION:
                    return tx_cnt.condition;
                case CustomCounterConfig.CounterItem.CNT_TX_PORT_TX_PKT:
                    return counter.cnt.tx_stream_cnt.TxPkt;
                case CustomCounterConfig.CounterItem.CNT_TX_PORT_TX_BYTE:
                    return counter.cnt.tx_stream_cnt.TxByte;
                default:
                    break;
            }

            return null;
        }

        /// <summary>
        /// Checks index against rx_cnt the same way GetTxScnt checks tx_cnt. Port name, condition
        /// and loss values are read the same way for every receive type; loss values are null
        /// unless the report marks them available.
        /// </summary>
        public object GetRxScnt(ushort cid, byte bid, byte pid, CustomCounterConfig.CounterItem counter_item, int index)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return null;
            }

            Port pt = all_ports_[uid];
            if (index < 0 || index > pt.rx_cnt.Count - 1)
            {
                return null;
            }

            Port.SteramCounter rx_cnt = pt.rx_cnt[index];

            HandleReport_Scnt.Report counter = GetRxScntCounterFun((ushort)pt.cid, (byte)pt.bid, (byte)pt.pid, index);

            switch (counter_item)
            {
                case CustomCounterConfig.CounterItem.CNT_PORT_FROM_TX_NAME:
                    return pt.PortName;
                case CustomCounterConfig.CounterItem.CNT_RX_STREAM_CONDITION:
                    return rx_cnt.condition;
                case CustomCounterConfig.CounterItem.CNT_RX_PORT_LOSS_PKT:
                    if (counter.Loss_Packet_Available)
                    {
                        return counter.Loss_Packet;
                    }
                    return null;
                case CustomCounterConfig.CounterItem.CNT_RX_PORT_LOSS_RATE:
                    if (counter.Loss_Packet_Available)
                    {
                        return counter.Loss_Packet_Rate;
                    }
                    return null;
                default:
                    // Reaching this branch means rx_cnt had the index, so SetRxScConfig has
                    // already assigned sc_config. A receive type of 9 reads the xtag stream
                    // counters and latency values, any other type the general stream counters;
                    // items not listed for the selected type end as null.
                    if (pt.sc_config.rx_type == 9)
                    {                        
                        switch (counter_item)
                        {
                            case CustomCounterConfig.CounterItem.CNT_RX_PORT_RX_PKT:
                                return counter.cnt.rx_xtag_stream_cnt.RxPkt;
                            case CustomCounterConfig.CounterItem.CNT_RX_PORT_RX_BYTE:
                                return counter.cnt.rx_xtag_stream_cnt.RxByte;
                            case CustomCounterConfig.CounterItem.CNT_RX_PORT_RX_LINE_RATE:
                                return counter.RxLineRate;
                            case CustomCounterConfig.CounterItem.CNT_RX_PORT_RX_PKT_LOSS:
                                return counter.cnt.rx_xtag_stream_cnt.RxLostPkt;
                            case CustomCounterConfig.CounterItem.CNT_RX_PORT_IPV4_CKSUM:
                                return counter.cnt.rx_xtag_stream_cnt.RxIPChkSumErr;
                            case CustomCounterConfig.CounterItem.CNT_RX_PORT_SEQ_ERR:
                                return counter.cnt.rx_xtag_stream_cnt.RxSerialNumErr;
                            case CustomCounterConfig.CounterItem.CNT_RX_PORT_CUR_LATENCY:
                                if (counter.Latency_Available)
                                {
                                    return counter.Latency_Cur;
                                }
                                // Latency items return the string "-" rather than null when
                                // unavailable, so the cell shows a dash instead of going empty.
                                return "-";
                            case CustomCounterConfig.CounterItem.CNT_RX_PORT_AVG_LATENCY:
                                if (counter.Latency_Available)
                                {
                                    return counter.Latency_Avg;
                                }
                                return "-";
                            case CustomCounterConfig.CounterItem.CNT_RX_PORT_MIN_LATENCY:
                                if (counter.MinMax_Latency_Available)
                                {
                                    return counter.Latency_Min;
                                }
                                return "-";
                            case CustomCounterConfig.CounterItem.CNT_RX_PORT_MAX_LATENCY:
                                if (counter.MinMax_Latency_Available)
                                {
                                    return counter.Latency_Max;
                                }
                                return "-";
                        }
                    }
                    else
                    {
                        switch (counter_item)
                        {
                            case CustomCounterConfig.CounterItem.CNT_RX_PORT_RX_PKT:
                                return counter.cnt.rx_general_stream_cnt.RxPkt;
                            case CustomCounterConfig.CounterItem.CNT_RX_PORT_RX_BYTE:
                                return counter.cnt.rx_general_stream_cnt.RxByte;
                            case CustomCounterConfig.CounterItem.CNT_RX_PORT_RX_LINE_RATE:
                                return counter.RxLineRate;
                            case CustomCounterConfig.CounterItem.CNT_RX_PORT_RX_BROADCAST:
                                return counter.cnt.rx_general_stream_cnt.RxBcast;
                            case CustomCounterConfig.CounterItem.CNT_RX_PORT_RX_MULTICAST:
                                return counter.cnt.rx_general_stream_cnt.RxMcast;
                            case CustomCounterConfig.CounterItem.CNT_RX_PORT_IPV4_CKSUM:
                                return counter.cnt.rx_general_stream_cnt.RxIPChkSumErr;
                            case CustomCounterConfig.CounterItem.CNT_RX_PORT_CRC:
                                return counter.cnt.rx_general_stream_cnt.RxCRCErr;
                            default:
                                break;
                        }
                    }
                    break;
            }
            return null;
        }

        /// <summary>
        /// Dispatches on the cell's counter type; index matters only for the two stream types, and
        /// any other type yields null.
        /// </summary>
        public object GetCounter(ushort cid, byte bid, byte pid,
            CustomCounterConfig.CounterType counter_type,
            CustomCounterConfig.CounterItem counter_item, int index)
        {
            switch (counter_type)
            {
                case CustomCounterConfig.CounterType.CNT_TX_PORT:
                    return GetMainCounter(cid, bid, pid, counter_item);
                case CustomCounterConfig.CounterType.CNT_RX_PORT:
                    return GetMainCounter(cid, bid, pid, counter_item);
                case CustomCounterConfig.CounterType.CNT_TX_STREAM:
                    return GetTxScnt(cid, bid, pid, counter_item, index);
                case CustomCounterConfig.CounterType.CNT_RX_STREAM:
                    return GetRxScnt(cid, bid, pid, counter_item, index);
                default:
                    break;
            }

            return null;
        }

        /// <summary>
        /// Writes current values into the given bindings only, using the sheet, row and column
        /// stored in each one; a null array does nothing.
        /// </summary>
        private void ShowCellCounter(Configuration.CustomCounterConfig.CounterCell[] cells)
        {
            if (cells == null)
            {
                return;
            }

            object counter_value;
            foreach (Configuration.CustomCounterConfig.CounterCell cnt_cell in cells)
            {
                counter_value = GetCounter(cnt_cell.cid, cnt_cell.bid, cnt_cell.pid, cnt_cell.counter_type, cnt_cell.counter_item, cnt_cell.index);
                SheetView sheet = GetSheet(cnt_cell.sheet);
                sheet.Cells[cnt_cell.row, cnt_cell.col].Value = counter_value;
            }
        }

        /// <summary>
        /// Runs on each timer tick through TransferDataToWindow and rewrites every bound cell from
        /// the configuration's list, whatever the change flags say. It does nothing while bindings
        /// are being revised or no configuration is loaded; a binding whose port or item yields
        /// null clears its cell.
        /// </summary>
        public void UpdateCounter()
        {
            if (revising_counter_cell)
            {
                return;
            }
            if (custom_cnt_config_ == null)
            {
                return;
            }
            object counter_value;
            foreach (Configuration.CustomCounterConfig.CounterCell cnt_cell in custom_cnt_config_.counter_cells)
            {
                counter_value = GetCounter(cnt_cell.cid, cnt_cell.bid, cnt_cell.pid, cnt_cell.counter_type, cnt_cell.counter_item, cnt_cell.index);
                SheetView sheet = GetSheet(cnt_cell.sheet);
                sheet.Cells[cnt_cell.row, cnt_cell.col].Value = counter_value;
            }
        }
        #endregion

        #region 配置的显示

        /// <summary>
        /// Reloads the whole workbook from the configuration through a temporary file, calls
        /// back_handler.InitAction for the newly opened sheets, then blanks every bound cell so
        /// values saved with the file are not shown before the next tick fills in live ones.
        /// </summary>
        private void ShowConfig()
        {
            if (custom_cnt_config_ == null)
            {
                return;
            }

            string file_name = custom_cnt_config_.ContentToFile();
            fpSpread1.Open(file_name);
            File.Delete(file_name);

            back_handler.InitAction();

            foreach (Configuration.CustomCounterConfig.CounterCell cnt_cell in custom_cnt_config_.counter_cells)
            {
                fpSpread1.Sheets[cnt_cell.sheet].Cells[cnt_cell.row, cnt_cell.col].Value = null;
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// index is the zero-based sheet number stored in a binding.
        /// </summary>
        private SheetView GetSheet(int index)
        {
            return fpSpread1.Sheets[index];
        }

        /// <summary>
        /// Acts on each raised flag once and clears it. Counters are written before a configuration
        /// reload and the UI refresh comes last, so ChangeUI reads the active cell after any
        /// reload. When both counters and config are pending, the reload blanks the values just
        /// written and they reappear on the next tick.
        /// </summary>
        private void TransferDataToWindow()
        {
            if (update_counter)
            {
                UpdateCounter();
                update_counter = false;
            }

            if (update_config)
            {
                ShowConfig();
                update_config = false;
            }

            if (update_ui)
            {
                ChangeUI();
                update_ui = false;
            }
        }
        #endregion

        #region UI相应

        #region CommonUse的Event的响应

        /// <summary>
        /// Receives back_handler's events, told apart only by e.type. Types 0 and 2 unregister
        /// selected counter cells, types 1 and 3 just refresh the UI, and type 7 re-registers
        /// bindings after the selection's contents change; other types are ignored.
        /// </summary>
        private void OnCommonUseEvent(object sender, CommonUse.CommonUseEventArgs e)
        {
            switch (e.type)
            {
                case 0://指定事件类型
                case 2://指定事件类型
		            #region 清除Cells
                    Cell[] cells, cells_cleared;
                    // Bindings are removed by the active sheet index and each cell's actual row
                    // and column; the cells' tags are left as they are here.
                    cells = cells_cleared = CommonUse.Spread9.SpGridHelper.GetAllSelectedCells(fpSpread1.ActiveSheet);

                    for (int index = 0; index < cells.Length; index++)
                    {
                        Cell cell = cells[index];
                        int row, col;
                        row = cell.Row.Index;
                        col = cell.Column.Index;

                        if (cell.Tag is Configuration.CustomCounterConfig.CounterCell)
                        {
                            custom_cnt_config_.RemoveCounterCell((byte)fpSpread1.ActiveSheetIndex, row, col);
                        }
                    }
                    #endregion
                    break;
                case 1://指定事件类型
                case 3://指定事件类型
                    update_ui = true;
                    TransferDataToWindow();
                    break;
                case 7://指定事件类型
		            #region 粘贴
                    // 粘贴结果并更新config
                    cells = CommonUse.Spread9.SpGridHelper.GetAllSelectedCells(fpSpread1.ActiveSheet);

                    // After this event the selected cells can carry tags copied from elsewhere
                    // whose stored position is stale. Each tagged cell is registered at its own
                    // position with the copied settings and its tag is swapped for the
                    // configuration's entry; an untagged cell has any binding at its position
                    // removed, so plain data pasted over a counter unbinds it.
                    byte sheet = (byte)fpSpread1.ActiveSheetIndex;
                    for (int index = 0; index < cells.Length; index++)
                    {
                        Cell cell = cells[index];
                        int row, col;
                        row = cell.Row.Index;
                        col = cell.Column.Index;

                        if (cell.Tag is Configuration.CustomCounterConfig.CounterCell)
                        {
                            Configuration.CustomCounterConfig.CounterCell cnt_cell = cell.Tag as Configuration.CustomCounterConfig.CounterCell;
                            custom_cnt_config_.SetCounterCell(sheet, row, col,
                                    cnt_cell.port_name,
                                    cnt_cell.cid, cnt_cell.bid, cnt_cell.pid,
                                    cnt_cell.counter_type, cnt_cell.index, cnt_cell.counter_item);
                            cell.Tag = custom_cnt_config_.GetCounterCell(sheet, row, col);
                        }
                        else
                        {
                            custom_cnt_config_.RemoveCounterCell(sheet, row, col);
                        }
                    }

                    update_ui = true;
                    TransferDataToWindow();
                    #endregion

		            break;
                case 4://指定事件类型
                case 5://指定事件类型
                case 6://指定事件类型
                default:
                    break;
            }
        }
        #endregion

        #region 定时响应
        /// <summary>
        /// The timer is disabled while the refresh runs, so a refresh longer than the interval does
        /// not queue further ticks; while the form is hidden the update is skipped but ticking
        /// continues.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;

            if (this.Visible)
            {
                update_counter = true;
                TransferDataToWindow();
            }

            timer1.Enabled = true;
        }
        #endregion
        #region 更新Cells
        // 公式的改变，可能更改了Value，然后可能把cell的tag置null
        // 需要主动更新一次config,将cells的tag改为正确的值
        private void ReviseCounterCell()
        {
            // Visits every cell of every sheet, so with the designer's 501 columns the cost is 501
            // times the row count per sheet. A tagged cell whose binding records another position,
            // such as a tag saying row 2, column 3 found at row 5, column 3, is re-registered at
            // its actual position and gets the new entry as its tag.
            revising_counter_cell = true;

            int sheet_count = fpSpread1.Sheets.Count;
            byte i;
            int row_count, column_count;
            int row, column;
            for (i = 0; i < sheet_count; i++)
            {
                SheetView view = fpSpread1.Sheets[i] as SheetView;
                row_count = view.RowCount;
                column_count = view.ColumnCount;
                
                for (row = 0; row < row_count; row++)
                {
                    for (column = 0; column < column_count; column++)
                    {                        
                        Cell cells = view.Cells[row, column];
                        if (cells.Tag is Configuration.CustomCounterConfig.CounterCell)
                        {
                            Configuration.CustomCounterConfig.CounterCell cnt_cell = cells.Tag as Configuration.CustomCounterConfig.CounterCell;
                            if (cnt_cell.sheet != i || cnt_cell.row != row || cnt_cell.col != column)
                            {
                                // The stale position is removed before registering the new one, so
                                // the configuration does not keep an entry for a cell that no
                                // longer holds the counter.
                                custom_cnt_config_.RemoveCounterCell(cnt_cell.sheet, cnt_cell.row, cnt_cell.col);

                                custom_cnt_config_.SetCounterCell(i, row, column,
                                    cnt_cell.port_name,
                                    cnt_cell.cid, cnt_cell.bid, cnt_cell.pid,
                                    cnt_cell.counter_type, cnt_cell.index, cnt_cell.counter_item);
                                cells.Tag = custom_cnt_config_.GetCounterCell(i, row, column);                                
                            }
                        }
                    }
                }
            }

            revising_counter_cell = false;
        }
        #endregion

        /// <summary>
        /// For each selected cell holding a binding, removes it from the configuration by the row
        /// and column stored in its tag, then clears the tag, cell type and value so the cell
        /// becomes a plain empty cell. The counter text box is emptied directly because no UI
        /// refresh runs here.
        /// </summary>
        private void button_clear_counter_cell_Click(object sender, EventArgs e)
        {
            Cell[] cells, cells_clear;
            cells = cells_clear = CommonUse.Spread9.SpGridHelper.GetAllSelectedCells(fpSpread1.ActiveSheet);
            foreach (Cell cell in cells)
            {
                Configuration.CustomCounterConfig.CounterCell cnt_cell = cell.Tag as Configuration.CustomCounterConfig.CounterCell;
                if (cnt_cell != null)
                {
                    custom_cnt_config_.RemoveCounterCell((byte)fpSpread1.ActiveSheetIndex, cnt_cell.row, cnt_cell.col);
                    cell.Tag = null;
                    cell.ResetCellType();
                    cell.Value = null;
                }
            }
            textBox_counter.Text = string.Empty;
        }

        /// <summary>
        /// Fills the settings dialog with every registered port and its stream configurations,
        /// preloading the active cell's binding. On OK the chosen binding is applied to every
        /// selected cell: its cell type is set for the counter item, it is registered at that
        /// cell's position, and the configuration's entry becomes the cell's tag.
        /// </summary>
        private void button_set_counter_cell_Click(object sender, EventArgs e)
        {
            CustomCounterCellSettingForm form = new CustomCounterCellSettingForm();
            
            foreach (Port pt in all_ports_.Values)  // - add port bind
            {
                #region add port bind
                form.AddPort(pt);
                form.SetTxStreamConfig(pt.cid, pt.bid, pt.pid, pt.txsc_config);
                form.SetRxScConfig(pt.cid, pt.bid, pt.pid, pt.sc_config);
                #endregion
            }

            // An unbound active cell passes null here.
            form.SetCounterCell(fpSpread1.ActiveSheet.ActiveCell.Tag as Configuration.CustomCounterConfig.CounterCell);

            if (form.ShowDialog() == DialogResult.OK)
            {              
                // 填充设定
                Configuration.CustomCounterConfig.CounterCell cnt_cell = form.GetCounterCell();
                back_handler.GetSpreadSelections();

                foreach (Cell cell in CommonUse.Spread9.SpGridHelper.GetAllSelectedCells(fpSpread1.ActiveSheet))
                {
                    int row, column;
                    row = cell.Row.Index;
                    column = cell.Column.Index;

                    Helper_Counter.SetCellType(fpSpread1.ActiveSheet, row, column, cnt_cell.counter_item);
                    custom_cnt_config_.SetCounterCell((byte)fpSpread1.ActiveSheetIndex, row, column,
                                cnt_cell.port_name,
                                cnt_cell.cid, cnt_cell.bid, cnt_cell.pid,
                                cnt_cell.counter_type, cnt_cell.index, cnt_cell.counter_item);
                    cell.Tag = custom_cnt_config_.GetCounterCell((byte)fpSpread1.ActiveSheetIndex, row, column);

                }


                // The description is read back from the active cell's new tag, which is the
                // configuration's entry rather than the dialog's object.
                cnt_cell = fpSpread1.ActiveSheet.ActiveCell.Tag as Configuration.CustomCounterConfig.CounterCell;
                textBox_counter.Text = cnt_cell.ToString();

                update_ui = true;
                TransferDataToWindow();
            }
        }

        /// <summary>
        /// Keeps the counter text box filling the strip beside the label and the two buttons,
        /// leaving 30 pixels for margins; with the designer sizes, 954 - 32 - 33 - 33 - 30 gives
        /// 826.
        /// </summary>
        private void CustomCounterForm_SizeChanged(object sender, EventArgs e)
        {
            textBox_counter.Width = flowLayoutPanel_counter.Width - label_counter.Width - button_clear_counter_cell.Width - button_set_counter_cell.Width - 30;
        }

        /// <summary>
        /// Handles SelectedIndexChanged of the two toolbar combo boxes; the sender is the combo
        /// item itself, so its Name picks a font or a size change. ChangeUI detaches this handler
        /// while it sets the combos, so only user choices reach here.
        /// </summary>
        private void toolStrip1_ItemClicked(object sender, EventArgs e)
        {
            System.Windows.Forms.ToolStripItem item = sender as ToolStripItem;
            if (item == null)
            {
                return;
            }

            switch (item.Name)
            {
                case "toolStripComboBox_font":
                    back_handler.ChangeFont();
                    break;
                case "toolStripComboBox_font_size":
                    back_handler.ChangeFontSize();
                    break;
                default:
                    break;
            }
        }

        #region 选择改变

        private void fpSpread1_SelectionChanged(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e)
        {
            update_ui = true;
            TransferDataToWindow();
        }        

        #region 改变UI
        /// <summary>
        /// Mirrors the active cell's binding and formatting, the ports' transmit states and the
        /// clipboard into the toolbar, text box and formula controls.
        /// </summary>
        private void ChangeUI()
        {
            #region changing event - off
            // The combos' handlers are removed before SelectedItem is set below and added back at
            // the end, so displaying the active cell's font does not apply that font to the
            // selection.
            toolStripComboBox_font.SelectedIndexChanged -= new System.EventHandler(toolStrip1_ItemClicked);
            toolStripComboBox_font_size.SelectedIndexChanged -= new System.EventHandler(toolStrip1_ItemClicked);
            #endregion
            
            Configuration.CustomCounterConfig.CounterCell cnt_cell = fpSpread1.ActiveSheet.ActiveCell.Tag as Configuration.CustomCounterConfig.CounterCell;
            bool have_counter_cell = (fpSpread1.ActiveSheet.ActiveCell.Tag is Configuration.CustomCounterConfig.CounterCell);

            if (cnt_cell == null)
            {
                textBox_counter.Text = LanguageManage.L("None");
            }
            else
            {
                textBox_counter.Text = cnt_cell.ToString();
            }

            {
                button_clear_counter_cell.Enabled = have_counter_cell;
                // Binding needs at least one port to choose from, so the set button stays disabled
                // until a port is added.
                button_set_counter_cell.Enabled = all_ports_.Count > 0;

                // With mixed states both buttons are enabled; with every port started only stop is
                // enabled, with every port stopped only start. With no ports both are disabled,
                // since AllAreTheTxState returns true for both states.
                bool tx_all_start = AllAreTheTxState(NuDevice.Port.TxState.Start);
                bool tx_all_stop = AllAreTheTxState(NuDevice.Port.TxState.Stop);

                bool has_not_start = !tx_all_start;
                bool has_not_stop = !tx_all_stop;

                toolStripButton_start.Enabled = has_not_start;
                toolStripButton_stop.Enabled = has_not_stop;

                // The Tag caches the enabled state last drawn, so the image is replaced only when
                // that state changes; a null Tag on the first call forces the initial image.
                if (toolStripButton_start.Tag == null || (toolStripButton_start.Tag != null && Convert.ToBoolean(toolStripButton_start.Tag) != has_not_start))
                {
                    if (has_not_start)
                    {
                        toolStripButton_start.Image = global::CounterForm.Properties.Resources.start_on_enable;
                    }
                    else
                    {
                        toolStripButton_start.Image = global::CounterForm.Properties.Resources.start_off_enable;
                    }

                    toolStripButton_start.Tag = has_not_start;
                }

                if (toolStripButton_stop.Tag == null || (toolStripButton_stop.Tag != null && Convert.ToBoolean(toolStripButton_stop.Tag) != has_not_stop))
                {
                    if (has_not_stop)
                    {
                        toolStripButton_stop.Image = global::CounterForm.Properties.Resources.stop_on_enable;
                    }
                    else
                    {
                        toolStripButton_stop.Image = global::CounterForm.Properties.Resources.stop_off_enable;
                    }

                    toolStripButton_stop.Tag = has_not_stop;
                }
            }
            


            toolStripSplitButton_paste.Enabled = back_handler.DataForPaste;
            ToolStripMenuItem_paste.Enabled = back_handler.DataForPaste;

            // These three entries depend on the clipboard holding CellInfoRange data, while the
            // plain paste items follow back_handler.DataForPaste.
            ToolStripMenuItem_formatting.Enabled = System.Windows.Forms.Clipboard.ContainsData(typeof(FarPoint.Win.Spread.CellInfoRange).FullName);
            ToolStripMenuItem_formulas.Enabled = System.Windows.Forms.Clipboard.ContainsData(typeof(FarPoint.Win.Spread.CellInfoRange).FullName);
            ToolStripMenuItem_as_string.Enabled = System.Windows.Forms.Clipboard.ContainsData(typeof(FarPoint.Win.Spread.CellInfoRange).FullName);

            toolStripButton_paste.Enabled = back_handler.DataForPaste;
            toolStripComboBox_font.SelectedItem = back_handler.ActiveCellFontName;
            toolStripComboBox_font_size.SelectedItem = back_handler.ActiveCellFontSize;
            toolStripButton_bold.Checked = back_handler.ActiveCellIsBold;
            toolStripButton_italic.Checked = back_handler.ActiveCellIsItalic;
            toolStripButton_underline.Checked = back_handler.ActiveCellIsUnderLine;
            toolStripButton_fill_color.Color = back_handler.ActiveCellBackColor;
            toolStripButton_font_color.Color = back_handler.ActiveCellFontColor;
            toolStripButton_align_left.Checked = back_handler.ActiveCellIsLeftAlign;
            toolStripButton_center.Checked = back_handler.ActiveCellIsCenterAlign;
            toolStripButton_align_right.Checked = back_handler.ActiveCellIsRightAlign;
            toolStripButton_top_align.Checked = back_handler.ActiveCellIsTopAlign;
            toolStripButton_middle_align.Checked = back_handler.ActiveCellIsMiddleAlign;
            toolStripButton_bottom_align.Checked = back_handler.ActiveCellIsBottomAlign;

            // Formula set and cancel appear only while a non-counter cell is in edit mode, and the
            // formula box is read-only on counter cells so their bound value cannot be replaced
            // through it.
            btnFormulaCancel.Visible = enter_edit_mode && !have_counter_cell;
            btnFormulaSet.Visible = enter_edit_mode && !have_counter_cell;

            formulaTextBox1.ReadOnly = have_counter_cell;

            #region changing event - on
            toolStripComboBox_font.SelectedIndexChanged += new System.EventHandler(toolStrip1_ItemClicked);
            toolStripComboBox_font_size.SelectedIndexChanged += new System.EventHandler(toolStrip1_ItemClicked);
            #endregion
        }
        #endregion
        #region 改变语言
        /// <summary>
        /// Rebuilds every transmit and receive condition string in the current language and marks
        /// both stream flags on every port. The transmit loop relies on SetTxStreamConfig having
        /// filled every tx_cnt slot; the receive loop only runs when rx_cnt has entries, which also
        /// means sc_config is set.
        /// </summary>
        private void ChangeLanguage_Condition()
        {
            foreach (Port pt in all_ports_.Values)
            {
                for (int j = 0; j < pt.tx_cnt.Count; j++)
                {
                    pt.tx_cnt[j].condition = pt.txsc_config.GenTxCondition(j);
                }

                pt.tx_cnt_changed = true;

                for (int j = 0; j < pt.rx_cnt.Count; j++)
                {
                    pt.rx_cnt[j].condition = pt.sc_config.GenRxConditonString((uint)j);
                }

                pt.rx_cnt_changed = true;
            }
        }
        /// <summary>
        /// Refreshes the counter description and recomputes the text box width, because the
        /// auto-sized label can change width with translated text, then regenerates stream
        /// condition strings.
        /// </summary>
        public void ChangeLanguage(LanguageManage.LanguageType old_lng, LanguageManage.LanguageType new_lng)
        {
            Configuration.CustomCounterConfig.CounterCell cnt_cell = fpSpread1.ActiveSheet.ActiveCell.Tag as Configuration.CustomCounterConfig.CounterCell;
            if (cnt_cell == null)
            {
                textBox_counter.Text = LanguageManage.L("None");
            }
            else
            {
                textBox_counter.Text = cnt_cell.ToString();
            }
            textBox_counter.Width = flowLayoutPanel_counter.Width - label_counter.Width - button_clear_counter_cell.Width - button_set_counter_cell.Width - 30;

            ChangeLanguage_Condition();
        }
        #endregion
        #endregion
        #endregion

        #region 加载/保存配置
        /// <summary>
        /// Lets the user pick a .cnt file; a successful load replaces the configuration with a
        /// clone and reloads the sheet, while a failed load or a cancelled dialog leaves everything
        /// as it was.
        /// </summary>
        private void LoadConfig()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "(*.cnt)|*.cnt";
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            CustomCounterConfig cfg = new CustomCounterConfig();
            string file_nm = dlg.FileName;
            if (CustomCounterConfig.LoadFromFile(out cfg, file_nm))
            {
                custom_cnt_config_ = cfg.Clone();
                update_ui = true;
                update_config = true;
                TransferDataToWindow();
            }
        }

        /// <summary>
        /// Captures the current sheet into the configuration through a temporary XML file, the same
        /// way GetConfig does, before writing the configuration to the chosen .cnt file.
        /// </summary>
        private void SaveConfig()
        {
            SaveFileDialog dlg = new SaveFileDialog();

            dlg.Filter = "(*.cnt)|*.cnt";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string file_name = CommonUse.SysFunction.GetAPPath() + "\\" + CommonUse.Utility.GenerateUniqueString() + ".xml";
                fpSpread1.Save(file_name, SaveXMLOptions.Formulas);
                custom_cnt_config_.FileToContent(file_name);
                File.Delete(file_name);

                CustomCounterConfig.SaveToFile(custom_cnt_config_, dlg.FileName);
            }
        }
        
        #endregion

        #region 保存
        /// <summary>
        /// Exports only the first sheet to .xls or .xlsx, with .xls preselected because FilterIndex
        /// is one-based, and posts SaveCounter with the file name only when the export reports
        /// success.
        /// </summary>
        private void Save()
        {
            SaveFileDialog dlg = new SaveFileDialog();

            dlg.Filter = "Excel 97-2003 Workbook(*.xls)|*.xls|Excel Workbook(*.xlsx)|*.xlsx";
            dlg.FilterIndex = 1;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string file_name = dlg.FileName;

                string title = LanguageManage.L("Custom Counter");

                if (SpGridHelper.SaveSheetViewToFile(fpSpread1.Sheets[0], title, file_name))
                {
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.SaveCounter, file_name);
                }
            }
        }
        #endregion
        
        /// <summary>
        /// Posts the registered ports, in uid order, as a PortBase array; tx_state is not changed
        /// here, so the buttons update once the host calls SetTxState.
        /// </summary>
        private void StartTxAll()
        {
            CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.StartTxAll, new List<CommonUse.PortBase>(all_ports_.Values).ToArray());
        }

        private void StopTxAll()
        {
            CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.StopTxAll, new List<CommonUse.PortBase>(all_ports_.Values).ToArray());
        }

        #region 工具条项的点击响应
        /// <summary>
        /// Routes toolbar and context menu clicks by item Name, so renaming an item in the designer
        /// disconnects it from its action. Every click, including ones the switch ignores, ends
        /// with a UI refresh.
        /// </summary>
        private void toolStrip1_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "toolStripButton_load":
                    {
                        LoadConfig();
                        break;
                    }
                case "toolStripButton_save":
                    {
                        Save();
                        break;
                    }
                case "toolStripButton_clear":
                    {
                        // Clearing needs confirmation; any answer but Yes returns before the
                        // refresh at the end. The timer is stopped around posting ClearCounter and
                        // started again, which also restarts its one-second wait.
                        if (CommonUse.Forms.MessageBoxForm.Show(LanguageManage.L("All statistics will be lost! Click YES to clear all the statistics or NO to Cancel."), LanguageManage.L("Message"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.None) != System.Windows.Forms.DialogResult.Yes)
                        {
                            return;
                        }

                        timer1.Stop();
                        CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.ClearCounter, (object)null, null, false);
                        timer1.Start();
                        break;
                    }
                case "toolStripButton_start":
                    {
                        StartTxAll();
                        break;
                    }
                case "toolStripButton_stop":
                    {
                        StopTxAll();
                        break;
                    }
                case "toolStripButton_paste":
                    back_handler.Paste();    
                    break;
                case "toolStripButton_cut":
                case "ToolStripMenuItem_cut":
                    back_handler.Cut();
                    break;
                case "toolStripButton_copy":
                case "ToolStripMenuItem_copy":
                    back_handler.Copy();
                    break;
                case "toolStripSplitButton_paste":
                case "ToolStripMenuItem_paste":
                    back_handler.Paste();
                    break;
                case "ToolStripMenuItem_all_cellinfo":
                    back_handler.PasteAll();
                    break;
                case "ToolStripMenuItem_data":
                    back_handler.PasteValues();
                    break;
                case "ToolStripMenuItem_formatting":
                    back_handler.PasteFormatting();
                    break;
                case "ToolStripMenuItem_formulas":
                    back_handler.PasteFormulas();
                    break;
                case "ToolStripMenuItem_as_string":
                    back_handler.PasteAsString();
                    break;
                case "toolStripComboBox_font":
                    back_handler.ChangeFont();
                    break;
                case "toolStripComboBox_font_size":
                    back_handler.ChangeFontSize();
                    break;
                case "toolStripButton_increase_font_size":
                    back_handler.IncreaseFontSize();
                    break;
                case "toolStripButton_decrease_font_size":
                    back_handler.DecreaseFontSize();
                    break;
                case "toolStripButton_bold":
                    // Style buttons pass the opposite of their Checked state, which ChangeUI set
                    // from the active cell; a bold active cell shows Bold checked, so a click
                    // calls BoldFont(false).
                    back_handler.BoldFont(!toolStripButton_bold.Checked);
                    break;
                case "toolStripButton_italic":
                    back_handler.ItalicFont(!toolStripButton_italic.Checked);
                    break;
                case "toolStripButton_underline":
                    back_handler.UnderLineFont(!toolStripButton_underline.Checked);
                    break;
                case "toolStripButton_fill_color":
                    back_handler.FillColor();
                    break;
                case "toolStripButton_font_color":
                    back_handler.FontColor();
                    break;
                case "toolStripButton_align_left":
                    back_handler.LeftAlign(!toolStripButton_align_left.Checked);
                    break;
                case "toolStripButton_center":
                    back_handler.CenterAlign(!toolStripButton_center.Checked);
                    break;
                case "toolStripButton_align_right":
                    back_handler.RightAlign(!toolStripButton_align_right.Checked);
                    break;
                case "toolStripButton_top_align":
                    back_handler.TopAlign(!toolStripButton_top_align.Checked);
                    break;
                case "toolStripButton_middle_align":
                    back_handler.MiddleAlign(!toolStripButton_middle_align.Checked);
                    break;
                case "toolStripButton_bottom_align":
                    back_handler.BottomAlign(!toolStripButton_bottom_align.Checked);
                    break;
                case "toolStripButton_float_window":
                    // FloatMode changes before posting, so the button swap is already in place
                    // when the host handles FloatWindow or RestoreWindow.
                    FloatMode = true;
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.FloatWindow, (object)null, null, false);
                    break;
                case "toolStripButton_restore_float_window":
                    FloatMode = false;
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.RestoreWindow, (object)null, null, false);
                    break;
                default:
                    break;
            }

            update_ui = true;
            TransferDataToWindow();
        }



        #endregion

        #region 清空
        /// <summary>
        /// Only the Delete key is handled, and the deletion itself is left to back_handler.
        /// </summary>
        private void fpSpread1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
           Keys keys = e.KeyCode;
            switch (keys)
            {
                case Keys.Delete:
                    back_handler.Delete();
                    break;
                default:
                    break;
            }
        }
        #endregion        

        /// <summary>
        /// Posts ConfigChanged on every close attempt, while the spreadsheet still exists, so a
        /// listener can still read the bindings through GetConfig.
        /// </summary>
        private void CustomCounterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.ConfigChanged, (object)null, null, false);
        }        

        /// <summary>
        /// Right-clicks adjust the selection before the context menu opens: a column header adds
        /// that whole column, a row header that whole row, and an unselected data cell replaces the
        /// selection and becomes active, so the menu acts on the clicked cell. Right-clicking a
        /// cell already inside the selection keeps it; left clicks change nothing here.
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            #region 鼠标左右键,改变选择区域

            //如果有表头被选择的话
            if (e.ColumnHeader && e.Button == MouseButtons.Right)
            {
                fpSpread1.ActiveSheet.AddSelection(0, e.Column, fpSpread1.ActiveSheet.RowCount, 1);
            }
            if (e.RowHeader && e.Button == MouseButtons.Right)
            {
                fpSpread1.ActiveSheet.AddSelection(e.Row, 0, 1, fpSpread1.ActiveSheet.ColumnCount);
            }
            if (!e.ColumnHeader && !e.RowHeader && e.Button == MouseButtons.Right && !CommonUse.Spread9.SpGridHelper.IsCellSelected(fpSpread1.ActiveSheet, e.Row, e.Column))
            {
                fpSpread1.ActiveSheet.ClearSelection();
                fpSpread1.ActiveSheet.AddSelection(e.Row, e.Column, 1, 1);
                fpSpread1.ActiveSheet.SetActiveCell(e.Row, e.Column);
            }
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip1.Show(Cursor.Position);//弹出菜单
            }
            #endregion
        }       
    }
}
