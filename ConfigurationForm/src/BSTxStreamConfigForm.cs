/*
 * Keeps a set of reserved ports, each holding its own clone of a transmit stream config, and shows
 * the selected ones in two grids. The transmit-control grid has one row per selected port; the
 * stream grid is a tree with each port's row followed by its stream rows. Outside setters such as
 * SetConfig, SetSpeed and SetPortConfig, and user edits in either grid, change the per-port
 * configs, mark them dirty and call RefreshAll. RefreshAll raises update flags and lets
 * TransferDataToWindow redraw only the flagged parts. stream_rows_ maps every stream-grid row back
 * to its port and entry index, and it is rebuilt together with that grid. Requests to the
 * controller leave as events through EventHandler, and the column maps must be filled by
 * InitColIndex before the grids are set up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Linq;
using System.Windows.Forms;
using CommonUse;
using CommonUse.Forms;
using CommonUse.Language;
using CommonUse.Spread9;
using FarPoint.Win.Spread;
using Configuration;
using ConfigurationForm;
using BrineTia;

namespace ConfigurationForm
{
    public partial class BSTxStreamConfigForm : Form
    { 
        /// <summary>
        /// Requests leave through this event via CommonUseEventArgs.PostEvent, with an EventType
        /// value cast to int as the event type.
        /// </summary>
        public event CommonUse.CommonUseEventArgs.EventHandler EventHandler;
        /// <summary>
        /// This starts false. By its name it marks that config data is being written into the
        /// window, which is separate from a user edit.
        /// </summary>
        private bool trasfering_data_to_window = false;

        /// <summary>
        /// All three start null and are not created in the constructor. Check them for null before
        /// use.
        /// </summary>
        private BSTxStreamConfig bs_tx_stream_config_ = null;
        /// <summary>
        /// SetTrafficFlowConfig stores a clone here, or null when it is given null.
        /// </summary>
        private BSTrafficFlowConfig bs_traffic_flow_config_ = null;
        private BSTrafficConfigForm bs_traffic_config_dlg = null;
        /// <summary>
        /// This and the other update_* flags all start true, so the first refresh updates every
        /// part of the form.
        /// </summary>
        private bool update_stream_grid = true;
        /// <summary>
        /// This and the next field start false. They hold a checkbox value kept per grid, one for
        /// tx control and one for tx stream.
        /// </summary>
        private bool cur_checkbox_value_tx_ctrl = false;
        private bool cur_checkbox_value_tx_stream = false;


        //ports uid to ports
        public SortedList<uint, Port> all_ports_ = new SortedList<uint, Port>();
        /// <summary>
        /// This is keyed by port uid, the same key as all_ports_.
        /// </summary>
        public SortedList<uint, Port> sel_ports_ = new SortedList<uint, Port>();
        /// <summary>
        /// This is keyed by port uid, with an int value per port already present in the grid.
        /// </summary>
        private SortedList<uint, int> ports_shown_in_grid = new SortedList<uint, int>();
        /// <summary>
        /// These two lists hold port uids, one for ports to add to the grid and one for ports to
        /// remove from it.
        /// </summary>
        private List<uint> add_ports_uid_to_grid = new List<uint>();
        private List<uint> del_ports_uid_from_grid = new List<uint>();

        /// <summary>
        /// This maps each stream-grid column type to its column index. It is empty until
        /// InitColIndex runs.
        /// </summary>
        private Dictionary<TxStreamConfig.ColType, int> tx_stream_cols_index_ = new Dictionary<TxStreamConfig.ColType, int>();
        /// <summary>
        /// This maps each tx-control grid column type to its column index. It is empty until
        /// InitColIndex runs.
        /// </summary>
        private Dictionary<BSTxStreamConfig.TxCtrl_ColType, int> tx_ctrl_cols_index_ = new Dictionary<BSTxStreamConfig.TxCtrl_ColType, int>();

        /// <summary>
        /// Both stream grouping and the group view start enabled.
        /// </summary>
        private bool use_stream_group = true;
        /// <summary>
        /// The group-view button toggles this. ShowStreamGrid reads it after building the rows, and
        /// the toolbar shows the button checked while it is true.
        /// </summary>
        private bool group_view = true;
        /// <summary>
        /// Backing field of Enabled_DSCP. It chooses the TOS column header text and is passed to
        /// the TxStreamGrid calls that show entries and edit frames.
        /// </summary>
        private bool enabled_dscp_ = true;
        /// <summary>Whether the TOS column is a DiffServ code point; the grid follows a change.</summary>
        public bool Enabled_DSCP
        {
            get { return enabled_dscp_; }
            // Any assignment, even of the same value, calls RefreshAll, which redraws both grids
            // and the toolbar. The header text switches in ShowStreamGrid.
            set { enabled_dscp_ = value; RefreshAll(); }
        }

        private bool update_toolbar = true;
        private bool update_group = true;
        private bool update_min_utilization = true;
        private bool update_tx_ctrl_grid = true;
        /// <summary>
        /// RefreshAll does not raise this flag, unlike the three flags above. Only UseStreamGroup,
        /// SetBSTxStreamConfig, ChangeLanguage and the column view dialog set it, so column
        /// visibility is worked out again only after one of those.
        /// </summary>
        private bool update_grid_col_visible = true;

        /// <summary>
        /// These start as empty strings. They hold a combo-box text kept per grid, one for tx
        /// control and one for tx stream.
        /// </summary>
        private string cur_combox_text_tx_ctrl = string.Empty;
        private string cur_combox_text_tx_stream = string.Empty;

        /// <summary>
        /// Holds every ColType value from StreamID up to, but not including, End.
        /// InitColTypesForChangeUI fills it.
        /// </summary>
        private List<TxStreamConfig.ColType> col_types_for_change_ui = new List<TxStreamConfig.ColType>();

        /// <summary>
        /// The constructor's steps run in a fixed order. The column-type list is filled before the
        /// toolbar is set up. Both column-index maps are filled before the grid is set up. Language
        /// switching runs last, after every control exists.
        /// </summary>
        public BSTxStreamConfigForm()
        {
            // Creates the designer controls that the later steps use, among them the toolbar
            // buttons and both sheets.
            InitializeComponent();

            // This fills col_types_for_change_ui, which starts empty, before ChangeUI_Toolbar
            // runs, so the toolbar setup sees the complete list.
            InitColTypesForChangeUI();
            // No port exists yet at this point, so the port-dependent buttons start disabled and
            // the group-view button starts checked.
            ChangeUI_Toolbar();

            // This must stay ahead of InitGrid, because the two column-index dictionaries start
            // empty and are only filled here.
            InitColIndex();
            InitGrid();

            // The first call switches language for the form as a whole through the shared manager.
            // The second call then runs this form's own ChangeLanguage with the same language type
            // and current language.
            CommonUse.Language.LanguageManage.ChangeLanguage(CommonUse.Language.LanguageManage.LanguageType.OBJECT, CommonUse.Language.LanguageManage.CurrentLanguageType, this);
            ChangeLanguage(CommonUse.Language.LanguageManage.LanguageType.OBJECT, CommonUse.Language.LanguageManage.CurrentLanguageType);
        }

        private void BSTxStreamConfigForm_Load(object sender, EventArgs e)
        {
            
        }

        ~BSTxStreamConfigForm()
        {
            
        }

        #region initilaze func
        /// <summary>
        /// Both dictionaries are passed by ref, so the static helpers may replace them as well as
        /// fill them. Code that caches either dictionary should read it only after this returns.
        /// This method is public, so calling it again redoes the column mapping.
        /// </summary>
        public void InitColIndex()
        {
            BSTxStreamConfig.InitColIndex_TxCtrl(ref tx_ctrl_cols_index_);
            BSTxStreamConfig.InitColIndex_TxStreams(ref tx_stream_cols_index_);
        }
        #endregion

        #region the per-port record, the events and the controller's surface
        /// <summary>
        /// The event types the controller's dispatch reads (e.type) from this form.
        /// </summary>
        public enum EventType
        {
            /// <summary>
            /// These numbers are what PostEvent carries once cast to int, so renumbering changes
            /// what the receiver gets.
            /// </summary>
            LoadDefault = 0,
            SetArp = 1,
            GetDutMac = 2,
            SetTrafficFlowConfig = 3,
            SetPortOverviewConfig = 4,
            SetSCntConfig = 5,
            SetBSTxStreamConfig = 6,
            Apply = 7,
            StartTx = 8,
            StopTx = 9,
        }

        /// <summary>
        /// One reserved port of the form: its own copy of the stream config and what the edits
        /// of that config are checked against.
        /// </summary>
        public class Port : PortBase
        {
            /// <summary>
            /// Stays null until SetConfig or ImportStream gives the port a config. Most actions
            /// pass over ports whose config is null.
            /// </summary>
            public TxStreamConfig config = null;
            /// <summary>
            /// These are the limits that entry edits, editability checks and the limit getters use.
            /// SetProperty replaces them and ignores a null.
            /// </summary>
            public PortProperty property = new PortProperty();
            /// <summary>
            /// SetPortConfig replaces this with a clone. InsertStream reads the stream limit from
            /// it through GetMaxEntryNumber.
            /// </summary>
            public PortConfig port_cfg = new PortConfig();
            /// <summary>
            /// SetPortOverviewConfig stores a clone here. Neither grid draws from it, so no refresh
            /// follows that setter.
            /// </summary>
            public TrafficFlowPortOverViewConfig overview_config = null;
            /// <summary>
            /// The port's link speed. A port's first new stream takes it as its rate, and the total
            /// utilization shown is the total line rate as a percentage of it.
            /// </summary>
            public uint speed = 1000;
            /// <summary>
            /// SetTxState writes this without redrawing anything.
            /// </summary>
            public NuDevice.Port.TxState tx_state = NuDevice.Port.TxState.Stop;
            /// <summary>
            /// SetConfig, SetDAList and MarkChanged raise these two per-port flags, and the grid
            /// draws lower them. Whether a redraw happens at all depends on the form-level update_*
            /// flags, not on these.
            /// </summary>
            public bool update_stream_config_to_ui = true;
            public bool update_tx_config_to_ui = true;

            /// <summary>True when at least one stream of the port may be edited in the column.</summary>
            public bool SomeEntryEditalbe(TxStreamConfig.ColType type)
            {
                // One editable entry is enough, and a port without a config returns false.
                // Example: three streams where only the second is editable in the column give
                // true.
                return config != null && config.Entries.Exists(e => e.IsEditable(type, config, property, port_cfg));
            }
        }

        public bool UseStreamGroup
        {
            get { return use_stream_group; }
            // Only the visibility flag is raised here. The Group column changes at the next
            // TransferDataToWindow, which runs on a later refresh.
            set { use_stream_group = value; update_grid_col_visible = true; }
        }

        /// <summary>When true the traffic-flow button opens the flow set with SetTrafficFlowConfig.</summary>
        public bool UseBsTrafficFlowConfig = false;

        /// <summary>One entry per row of the stream grid: the port, and the entry index or -1 on the port's own row.</summary>
        private List<KeyValuePair<Port, int>> stream_rows_ = new List<KeyValuePair<Port, int>>();

        /// <summary>
        /// The form keeps its own Port objects, and pb only supplies identity fields to Init. A new
        /// port therefore starts with no config, a default property and port config and the default
        /// speed, and it is selected at once.
        /// </summary>
        public void AddPort(PortBase pb)
        {
            // A uid that is already reserved is ignored, with no refresh.
            if (all_ports_.ContainsKey(pb.uid))
            {
                return;
            }

            Port pt = new Port();
            pt.Init(pb.cid, pb.bid, pb.pid, pb.CardType, pb.CardName, pb.pidName, pb.PortTag, pb.PortName);
            all_ports_.Add(pt.uid, pt);
            sel_ports_.Add(pt.uid, pt);
            RefreshAll();
        }

        public void DelPort(ushort cid, byte bid, byte pid, string card_name)
        {
            // The port is found by the uid built from cid, bid and pid. Removing it from both
            // lists keeps sel_ports_ a subset of all_ports_; an unknown uid changes nothing but
            // still refreshes.
            uint uid = PortBase.encodeUid(cid, bid, pid);
            all_ports_.Remove(uid);
            sel_ports_.Remove(uid);
            RefreshAll();
        }

        /// <summary>
        /// Returns null for an unknown uid, because TryGetValue leaves the out value at its
        /// default. Every caller below checks for that.
        /// </summary>
        private Port FindPort(ushort cid, byte bid, byte pid)
        {
            Port pt;
            all_ports_.TryGetValue(PortBase.encodeUid(cid, bid, pid), out pt);
            return pt;
        }

        /// <summary>The form edits its own clone; the incoming values count as applied.</summary>
        public void SetConfig(ushort cid, byte bid, byte pid, TxStreamConfig config)
        {
            Port pt = FindPort(cid, bid, pid);
            if (pt == null || config == null)
            {
                return;
            }
            // From here on, edits go to this clone rather than to the caller's config. dirty is
            // then cleared, so CloseCheck and the Apply button see nothing to apply.
            pt.config = config.Clone();
            pt.config.dirty = false;
            pt.update_stream_config_to_ui = true;
            pt.update_tx_config_to_ui = true;
            RefreshAll();
        }

        public void SetPortOverviewConfig(ushort cid, byte bid, byte pid, TrafficFlowPortOverViewConfig config)
        {
            Port pt = FindPort(cid, bid, pid);
            if (pt != null && config != null)
            {
                pt.overview_config = config.Clone();
            }
        }

        public void SetPortConfig(ushort cid, byte bid, byte pid, PortConfig port_cfg)
        {
            Port pt = FindPort(cid, bid, pid);
            if (pt != null && port_cfg != null)
            {
                // The port config feeds IsEditable and the stream limit, so cell editability may
                // change; that is why the grids are redrawn.
                pt.port_cfg = port_cfg.Clone();
                RefreshAll();
            }
        }

        /// <summary>A new link speed cuts the port's rates to it and works them out again, as the controller does for the stored ones.</summary>
        public void SetSpeed(ushort cid, byte bid, byte pid, uint speed)
        {
            Port pt = FindPort(cid, bid, pid);
            if (pt != null)
            {
                pt.speed = speed;
                if (pt.config != null)
                {
                    pt.config.CorrectConfig(speed, pt.property, pt.port_cfg);
                }
                RefreshAll();
            }
        }

        public void SetProperty(ushort cid, byte bid, byte pid, PortProperty property)
        {
            Port pt = FindPort(cid, bid, pid);
            if (pt != null && property != null)
            {
                // Unlike the other setters, this stores the object itself rather than a clone.
                pt.property = property;
                RefreshAll();
            }
        }

        public void SetBSTxStreamConfig(BSTxStreamConfig config)
        {
            if (config == null)
            {
                return;
            }
            bs_tx_stream_config_ = config.Clone();
            // The batch config carries the column show map, so visibility must be worked out
            // again. RefreshAll alone would leave the columns as they were.
            update_grid_col_visible = true;
            RefreshAll();
        }

        public void SetTrafficFlowConfig(BSTrafficFlowConfig config)
        {
            // No redraw follows. The traffic-flow button posts whatever is stored when it is
            // clicked.
            bs_traffic_flow_config_ = config == null ? null : config.Clone();
        }

        public void SetTxState(ushort cid, byte bid, byte pid, NuDevice.Port.TxState tx_state)
        {
            Port pt = FindPort(cid, bid, pid);
            if (pt != null)
            {
                pt.tx_state = tx_state;
            }
        }

        public int GetStreamCount(ushort cid, byte bid, byte pid)
        {
            Port pt = FindPort(cid, bid, pid);
            // Gives zero both for an unknown port and for a port that has no config.
            return pt == null || pt.config == null ? 0 : pt.config.Count;
        }

        public List<byte[]> GetSAList(ushort cid, byte bid, byte pid)
        {
            Port pt = FindPort(cid, bid, pid);
            // These list getters return a new empty list instead of null when the port or its
            // config is missing, so callers can loop over the result directly.
            return pt == null || pt.config == null ? new List<byte[]>() : pt.config.GetSAList();
        }

        public List<byte[]> GetSIPv4List(ushort cid, byte bid, byte pid)
        {
            Port pt = FindPort(cid, bid, pid);
            return pt == null || pt.config == null ? new List<byte[]>() : pt.config.GetSIPv4List();
        }

        public List<byte[]> GetSIPv6List(ushort cid, byte bid, byte pid)
        {
            Port pt = FindPort(cid, bid, pid);
            return pt == null || pt.config == null ? new List<byte[]>() : pt.config.GetSIPv6List();
        }

        /// <summary>Sets the DA of the stream at each index to the address at the same position.</summary>
        public void SetDAList(ushort cid, byte bid, byte pid, List<int> index_list, List<byte[]> da_list)
        {
            Port pt = FindPort(cid, bid, pid);
            if (pt == null || pt.config == null || index_list == null || da_list == null)
            {
                return;
            }
            // Pairs beyond the shorter list are ignored, and indices outside the config are
            // skipped. Example: indices {0, 5} with two addresses on a port of three streams set
            // only stream 0's DA.
            for (int i = 0; i < index_list.Count && i < da_list.Count; i++)
            {
                if (index_list[i] >= 0 && index_list[i] < pt.config.Count)
                {
                    pt.config[index_list[i]].SetDA(da_list[i], pt.property);
                    // dirty is raised only when some DA is actually written, yet the port is
                    // redrawn either way.
                    pt.config.dirty = true;
                }
            }
            pt.update_stream_config_to_ui = true;
            RefreshAll();
        }

        private bool IsConfigDirty()
        {
            // Looks at every reserved port, not just the selected ones. Edits on a port that is no
            // longer shown still enable Apply and still bring up the close prompt.
            return all_ports_.Values.Any(pt => pt.config != null && pt.config.dirty);
        }

        /// <summary>Asks before closing while some port holds unapplied changes.</summary>
        public bool CloseCheck()
        {
            if (!IsConfigDirty())
            {
                return true;
            }
            // Yes means discard and returns true; No returns false so the caller keeps the window
            // open. The dirty flags are left as they are in both cases.
            return MessageBoxForm.Show(LanguageManage.L("The configuration has been changed. Do you want to discard the changes?"),
                LanguageManage.L("Message"), MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes;
        }

        public bool TabChangeCheck()
        {
            // Switching tabs uses the same discard prompt as closing the window.
            return CloseCheck();
        }

        public void ChangeLanguage(LanguageManage.LanguageType old_lng, LanguageManage.LanguageType new_lng)
        {
            // All four update flags are raised, column visibility included. The redraw then passes
            // port names and the TOS header through LanguageManage.L again.
            update_toolbar = true;
            update_tx_ctrl_grid = true;
            update_stream_grid = true;
            update_grid_col_visible = true;
            TransferDataToWindow();
        }

        /// <summary>Applies the selected ports: their configs go to the controller in port order.</summary>
        private void Apply()
        {
            // Only selected ports that have a config take part, in uid order, because sel_ports_
            // is sorted by key.
            Port[] ports = sel_ports_.Values.Where(pt => pt.config != null).ToArray();
            // When CheckInput refuses the ports, nothing is posted and no dirty flag is cleared.
            if (ports.Length == 0 || !CheckInput(ports))
            {
                return;
            }
            // Clones are posted so that later edits in the form do not reach what was sent. The
            // ports and configs arrays line up index by index.
            TxStreamConfig[] configs = ports.Select(pt => pt.config.Clone()).ToArray();
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Apply, ports, configs, null, false);
            foreach (Port pt in ports)
            {
                // dirty is cleared straight after posting, without waiting for any reply.
                pt.config.dirty = false;
            }
            RefreshAll();
        }

        private void GroupStartTx(int group)
        {
            // The start and stop actions differ only in the event type passed to PostGroupTx.
            PostGroupTx(EventType.StartTx, group);
        }

        private void GroupStopTx(int group)
        {
            PostGroupTx(EventType.StopTx, group);
        }

        /// <summary>Hands on the selected ports that hold a selected stream of the group.</summary>
        private void PostGroupTx(EventType type, int group)
        {
            // A port qualifies when at least one of its entries is selected and belongs to the
            // given group. When no port qualifies, no event is posted.
            PortBase[] ports = sel_ports_.Values.Where(pt => pt.config != null && pt.config.Entries.Exists(en => en.select && en.group == group)).ToArray();
            if (ports.Length != 0)
            {
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)type, ports, null, null, false);
            }
        }
        #endregion

        #region grid rows and columns
        private void InitColTypesForChangeUI()
        {
            col_types_for_change_ui.Clear();
            // The loop steps through the enum with ++, so every integer value from StreamID up to
            // End is added in order.
            for (TxStreamConfig.ColType c = TxStreamConfig.ColType.StreamID; c < TxStreamConfig.ColType.End; c++)
            {
                col_types_for_change_ui.Add(c);
            }
        }

        private void InitGrid()
        {
            // TxStreamGrid.InitColumns builds the stream columns from the stream map.
            TxStreamGrid.InitColumns(cFpSpread_tx_stream_Sheet1, tx_stream_cols_index_);
            fpSpread_tx_ctrl_Sheet1.ColumnCount = tx_ctrl_cols_index_.Count;
            foreach (KeyValuePair<BSTxStreamConfig.TxCtrl_ColType, int> kv in tx_ctrl_cols_index_)
            {
                // The control grid gets one column per map entry, headed with the translated enum
                // name.
                fpSpread_tx_ctrl_Sheet1.ColumnHeader.Cells[0, kv.Value].Text = LanguageManage.L(kv.Key.ToString());
            }
            // The Port column is locked, so the port name shown in each row can't be typed over.
            fpSpread_tx_ctrl_Sheet1.Columns[GetColIndex_TxCtrl(BSTxStreamConfig.TxCtrl_ColType.Port)].Locked = true;
        }

        private int GetColIndex_TxStream(TxStreamConfig.ColType type)
        {
            // The column lookups pass the maps filled by InitColIndex to static BSTxStreamConfig
            // helpers, which turn a type into an index and an index into a type.
            return BSTxStreamConfig.GetColIndex_TxStreams(ref tx_stream_cols_index_, type);
        }

        private TxStreamConfig.ColType GetColType_TxStream(int col)
        {
            return BSTxStreamConfig.GetColType_TxStreams(ref tx_stream_cols_index_, col);
        }

        private int GetColIndex_TxCtrl(BSTxStreamConfig.TxCtrl_ColType type)
        {
            return BSTxStreamConfig.GetColIndex_TxCtrl(ref tx_ctrl_cols_index_, type);
        }

        private int GetPortRowIndex_TxStream(ushort cid, byte bid, byte pid)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            // Finds the port's own row, the one with entry index -1. FindIndex gives -1 when the
            // port is not in the grid.
            return stream_rows_.FindIndex(r => r.Value == -1 && r.Key.uid == uid);
        }

        private Port GetPortByGridRowIndex_TxStream(int row)
        {
            // Any row, whether a port row or a stream row, maps to its port; a row out of range
            // gives null.
            return row < 0 || row >= stream_rows_.Count ? null : stream_rows_[row].Key;
        }

        private TxEntry GetConfigEntryByGridRowIndex(int row)
        {
            // Gives null for a port row or an out-of-range row, so a null check tells stream rows
            // apart.
            if (row < 0 || row >= stream_rows_.Count || stream_rows_[row].Value < 0)
            {
                return null;
            }
            return stream_rows_[row].Key.config[stream_rows_[row].Value];
        }

        /// <summary>
        /// Yields lazily, in sel_ports_ order and then entry order. The stream-based index and
        /// count helpers both walk this order, so their positions agree.
        /// </summary>
        private IEnumerable<KeyValuePair<Port, TxEntry>> EditableEntries(TxStreamConfig.ColType type)
        {
            foreach (Port pt in sel_ports_.Values)
            {
                if (pt.config == null)
                {
                    continue;
                }
                foreach (TxEntry entry in pt.config.Entries)
                {
                    if (entry.IsEditable(type, pt.config, pt.property, pt.port_cfg))
                    {
                        yield return new KeyValuePair<Port, TxEntry>(pt, entry);
                    }
                }
            }
        }

        /// <summary>Position of the active row's stream among the editable streams of the column, 0 when it is none.</summary>
        private int GetEntryIndex_ByActiveRowIndex_BasedOnStream(int col)
        {
            TxEntry active = GetConfigEntryByGridRowIndex(cFpSpread_tx_stream_Sheet1.ActiveRowIndex);
            // Example: editable entries A, B and C with the active row on C give 2. A port row, or
            // a stream that is not editable in the column, gives -1 from IndexOf, and -1 is raised
            // to 0.
            int index = EditableEntries(GetColType_TxStream(col)).Select(kv => kv.Value).ToList().IndexOf(active);
            return Math.Max(index, 0);
        }

        /// <summary>Position of the active row's port among the ports with an editable stream in the column, 0 when it is none.</summary>
        private int GetPortIndex_ByActiveRowIndex_BasedOnPort(TxStreamConfig.ColType type)
        {
            Port active = GetPortByGridRowIndex_TxStream(cFpSpread_tx_stream_Sheet1.ActiveRowIndex);
            // Only ports with some entry editable in the column are counted, in uid order. The
            // active row may be a port row or a stream row; either one maps to its port.
            int index = sel_ports_.Values.Where(pt => pt.SomeEntryEditalbe(type)).ToList().IndexOf(active);
            return Math.Max(index, 0);
        }

        private int GetEditableCount_BasedOnStream(TxStreamConfig.ColType type)
        {
            return EditableEntries(type).Count();
        }

        private int GetEditableCount_BasedOnPort(TxStreamConfig.ColType type)
        {
            return sel_ports_.Values.Count(pt => pt.SomeEntryEditalbe(type));
        }
        #endregion

        #region limits over the selected ports (the tightest of them)
        /// <summary>
        /// Ports whose property is null are left out of every limit below.
        /// </summary>
        private IEnumerable<Port> PortsWithProperty()
        {
            return sel_ports_.Values.Where(pt => pt.property != null);
        }

        private uint GetMaxSpeed()
        {
            // Zero when no port is selected; otherwise the speed of the fastest selected port,
            // which sets the minimum utilization and its decimal places.
            return sel_ports_.Count == 0 ? 0 : sel_ports_.Values.Max(pt => pt.speed);
        }

        private double GetMinUti()
        {
            return TxStreamConfig.GetMinUti(GetMaxSpeed());
        }

        private int GetUtiDecimalPlaces()
        {
            return TxStreamConfig.GetUtiDecimalPlaces(GetMaxSpeed());
        }

        private ulong GetMinFrameGap()
        {
            // Lower bounds take the largest value and upper bounds the smallest, so the range fits
            // every selected port. With no such port, a fresh Property_TxStream supplies the
            // value. Example: minimum gaps of 12 and 20 give 20.
            return PortsWithProperty().Select(pt => pt.property.TxStream.MinFrameGAP).DefaultIfEmpty(new Property_TxStream().MinFrameGAP).Max();
        }

        private ulong GetMaxFrameGap()
        {
            // Example: maximum gaps of 1000 and 800 give 800, the tightest upper bound. The step,
            // length, packet, time and loop maxima below follow the same rule.
            return PortsWithProperty().Select(pt => pt.property.TxStream.MaxFrameGAP).DefaultIfEmpty(new Property_TxStream().MaxFrameGAP).Min();
        }

        private ulong GetMaxTxPacket()
        {
            return PortsWithProperty().Select(pt => pt.property.TxStream.MaxTxTotalPkt).DefaultIfEmpty(new Property_TxStream().MaxTxTotalPkt).Min();
        }

        private uint GetMaxTxTime()
        {
            return PortsWithProperty().Select(pt => pt.property.TxStream.MaxTxTime).DefaultIfEmpty(new Property_TxStream().MaxTxTime).Min();
        }

        private uint GetMinStepLength()
        {
            return PortsWithProperty().Select(pt => pt.property.TxStream.MinStepLength).DefaultIfEmpty(new Property_TxStream().MinStepLength).Max();
        }

        private uint GetMaxStepLength()
        {
            return PortsWithProperty().Select(pt => pt.property.TxStream.MaxStepLength).DefaultIfEmpty(new Property_TxStream().MaxStepLength).Min();
        }

        private uint GetMinPgLength()
        {
            return PortsWithProperty().Select(pt => pt.property.TxStream.MinPgLength).DefaultIfEmpty(new Property_TxStream().MinPgLength).Max();
        }

        private uint GetMaxPgLength()
        {
            return PortsWithProperty().Select(pt => pt.property.TxStream.MaxPgLength).DefaultIfEmpty(new Property_TxStream().MaxPgLength).Min();
        }

        private uint GetMaxLoopCount()
        {
            return PortsWithProperty().Select(pt => pt.property.TxStream.MaxLoopCount).DefaultIfEmpty(new Property_TxStream().MaxLoopCount).Min();
        }

        private ulong GetAutoModeMaxPPS()
        {
            // Each port's auto-mode maximum comes from its own speed, property and port config,
            // and the lowest one is kept. With no configured port the result is 0.
            return sel_ports_.Values.Where(pt => pt.config != null).Select(pt => pt.config.GetAutoModeMaxPPS(pt.speed, pt.property, pt.port_cfg)).DefaultIfEmpty(0UL).Min();
        }

        private ulong GetCappedModeTotalMaxPPS()
        {
            // The capped total maximum is the same figure as the auto-mode maximum.
            return GetAutoModeMaxPPS();
        }
        #endregion

        #region stream editing
        private IEnumerable<int> SelectedStreamRows()
        {
            // When no rows are selected, the active row stands in.
            int[] rows = SpGridHelper.GetSelectedRows(cFpSpread_tx_stream_Sheet1);
            if (rows == null || rows.Length == 0)
            {
                rows = new int[] { cFpSpread_tx_stream_Sheet1.ActiveRowIndex };
            }
            // Negative rows, such as an active index of -1, and rows past stream_rows_ are
            // dropped.
            return rows.Where(r => r >= 0 && r < stream_rows_.Count);
        }

        /// <summary>The selected streams, grouped by port, each port's indices from the last to the first.</summary>
        private Dictionary<Port, List<int>> SelectedEntries()
        {
            Dictionary<Port, List<int>> result = new Dictionary<Port, List<int>>();
            foreach (int row in SelectedStreamRows())
            {
                KeyValuePair<Port, int> r = stream_rows_[row];
                // Port rows carry -1 and are skipped, so selecting a port row selects none of its
                // streams.
                if (r.Value < 0)
                {
                    continue;
                }
                if (!result.ContainsKey(r.Key))
                {
                    result.Add(r.Key, new List<int>());
                }
                result[r.Key].Add(r.Value);
            }
            foreach (List<int> list in result.Values)
            {
                // Descending order lets callers remove entries by index from last to first without
                // shifting the indices still to come. Example: rows for entries 1 and 3 give [3,
                // 1].
                list.Sort();
                list.Reverse();
            }
            return result;
        }

        private TxEntry NewEntry(Port pt)
        {
            // A port's first stream takes the full port speed as its rate; later streams start at
            // 0.
            double rate = pt.config.Count == 0 ? pt.speed : 0;
            return TxEntry.GenNewTxEntry(pt.config.Count, pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName,
                pt.property, pt.speed, rate, null, null, false, null, null, false, null, null, false, 0, 0, false, 0, 0);
        }

        /// <summary>
        /// The port must have a config, because it is dereferenced here. No redraw happens here, so
        /// callers refresh afterwards.
        /// </summary>
        private void MarkChanged(Port pt)
        {
            pt.config.dirty = true;
            pt.update_stream_config_to_ui = true;
            pt.update_tx_config_to_ui = true;
        }

        /// <summary>Adds one stream to every selected port that is below its stream limit.</summary>
        private void AddStream()
        {
            // Every selected port with a config gets exactly one new entry, however many rows are
            // selected.
            foreach (Port pt in sel_ports_.Values.Where(p => p.config != null))
            {
                pt.config.Append(NewEntry(pt), pt.speed, pt.property, pt.port_cfg);
                MarkChanged(pt);
            }
            RefreshAll();
        }

        private void InsertStream()
        {
            foreach (KeyValuePair<Port, List<int>> kv in SelectedEntries())
            {
                Port pt = kv.Key;
                // Ports already at the limit from GetMaxEntryNumber are skipped, so a mixed
                // selection inserts only where there is room.
                if (pt.config.Count >= pt.port_cfg.GetMaxEntryNumber(pt.property))
                {
                    continue;
                }
                // The list is descending, so Last() is the smallest selected index, and the new
                // entry goes in front of the first selected stream. Example: selected 4 and 2
                // insert at 2.
                pt.config.Entries.Insert(kv.Value.Last(), NewEntry(pt));
                pt.config.ReCalStream(pt.speed, pt.property, pt.port_cfg);
                MarkChanged(pt);
            }
        }

        private void DuplicateStream()
        {
            foreach (KeyValuePair<Port, List<int>> kv in SelectedEntries())
            {
                Port pt = kv.Key;
                // The descending list is reversed, so clones are appended in ascending order.
                // Example: selected 1 and 3 append copies of 1 and then 3 at the end.
                foreach (int index in kv.Value.AsEnumerable().Reverse())
                {
                    pt.config.Append(pt.config[index].Clone(), pt.speed, pt.property, pt.port_cfg);
                }
                MarkChanged(pt);
            }
        }

        private void DelSelStream()
        {
            foreach (KeyValuePair<Port, List<int>> kv in SelectedEntries())
            {
                foreach (int index in kv.Value)
                {
                    // Example: indices [3, 1] on five streams remove entry 3 and then entry 1,
                    // leaving the former entries 0, 2 and 4.
                    kv.Key.config.Entries.RemoveAt(index);
                }
                kv.Key.config.ReCalStream(kv.Key.speed, kv.Key.property, kv.Key.port_cfg);
                MarkChanged(kv.Key);
            }
        }

        private void DelOtherStream()
        {
            foreach (KeyValuePair<Port, List<int>> kv in SelectedEntries())
            {
                TxStreamConfig cfg = kv.Key.config;
                // Reverse turns the descending selection back into ascending order, so the kept
                // streams keep their relative order. They are gathered before Clear empties the
                // list.
                List<TxEntry> keep = kv.Value.Select(i => cfg[i]).Reverse().ToList();
                cfg.Entries.Clear();
                cfg.Entries.AddRange(keep);
                cfg.ReCalStream(kv.Key.speed, kv.Key.property, kv.Key.port_cfg);
                MarkChanged(kv.Key);
            }
        }

        /// <summary>
        /// Puts the selected streams on the clipboard, as a stream config whose copy mode tells
        /// how they were copied.
        /// </summary>
        private void CopyEntries(TxStreamConfig.CopyMode mode)
        {
            TxStreamConfig copy = new TxStreamConfig();
            copy.copy_mode = mode;
            // Entries are taken port by port, ascending within each port, each as a clone, so
            // later edits in the grid do not change what is on the clipboard.
            copy.Entries = SelectedEntries().SelectMany(kv => kv.Value.AsEnumerable().Reverse().Select(i => kv.Key.config[i].Clone())).ToList();
            // An empty selection leaves the clipboard as it was.
            if (copy.Count != 0)
            {
                CommonUse.Clipboard.SetDataObject(CommonUse.Clipboard.DataType.TxEntry, copy);
            }
        }

        private void CopyStream()
        {
            // The two copy commands differ only in the copy mode stored with the streams.
            CopyEntries(TxStreamConfig.CopyMode.AllItems);
        }

        private void CopySelItem()
        {
            CopyEntries(TxStreamConfig.CopyMode.SelectedItems);
        }

        /// <summary>Appends the copied streams to each port that holds a selected row.</summary>
        private void PasteStream()
        {
            // Only a TxEntry clipboard item is used. Anything else, or data that is not a stream
            // config, leaves every port unchanged.
            TxStreamConfig copied = CommonUse.Clipboard.IsTxEntryCopied() ? CommonUse.Clipboard.GetData() as TxStreamConfig : null;
            if (copied == null)
            {
                return;
            }
            // Each port touched by a selected row, port rows included, gets the whole copied set
            // once, even when several of its rows are selected.
            foreach (Port pt in SelectedStreamRows().Select(r => stream_rows_[r].Key).Distinct().Where(p => p.config != null))
            {
                foreach (TxEntry entry in copied.Entries)
                {
                    TxEntry copy = entry.Clone();
                    // Init rebinds the clone to the target port's identity before it is appended.
                    copy.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);
                    pt.config.Append(copy, pt.speed, pt.property, pt.port_cfg);
                }
                MarkChanged(pt);
            }
        }

        private Port ActiveTxCtrlPort()
        {
            int row = fpSpread_tx_ctrl_Sheet1.ActiveRowIndex;
            // Relies on the control grid's rows matching sel_ports_ one to one and in order, as
            // ShowTxCtrlGrid builds them.
            return row < 0 || row >= sel_ports_.Count ? null : sel_ports_.Values[row];
        }

        private void CopyTxCtrl()
        {
            Port pt = ActiveTxCtrlPort();
            if (pt != null && pt.config != null)
            {
                // The whole config is cloned, but PasteTxCtrl reads only its transmit-control
                // settings back.
                CommonUse.Clipboard.SetDataObject(CommonUse.Clipboard.DataType.TxCtrl, pt.config.Clone());
            }
        }

        /// <summary>Copies the transmit control (not the streams) onto every selected port.</summary>
        private void PasteTxCtrl()
        {
            TxStreamConfig copied = CommonUse.Clipboard.IsTxCtrlCopied() ? CommonUse.Clipboard.GetData() as TxStreamConfig : null;
            if (copied == null)
            {
                return;
            }
            foreach (Port pt in sel_ports_.Values.Where(p => p.config != null))
            {
                // Settings are applied one by one through the setters, each with the target port's
                // own speed, property and port config, so the target's limits apply. Rate control
                // is set before mode, packet count, time and loop time.
                pt.config.SetTxRateControl(copied.TxRateCtrl, pt.speed, pt.property, pt.port_cfg);
                pt.config.SetTxPacketMode(copied.TxPacketMode);
                pt.config.SetTxPacket(copied.TxPacketNumber, pt.property);
                pt.config.SetTxTime(copied.TxTime, pt.property);
                pt.config.SetStreamLoopTime(copied.loop_time, pt.speed, pt.property, pt.port_cfg);
                MarkChanged(pt);
            }
        }

        /// <summary>Writes the selected ports' configs to a file, one config a port, as the configuration file holds them.</summary>
        private void ExportStream()
        {
            // Only selected ports that have a config are written, in uid order.
            Port[] ports = sel_ports_.Values.Where(pt => pt.config != null).ToArray();
            if (ports.Length == 0)
            {
                return;
            }
            // Nothing is written when the dialog is cancelled.
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "(*.sgk)|*.sgk";
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            using (FileStream fs = new FileStream(dlg.FileName, FileMode.Create))
            {
                // The live configs are written, not clones. ImportStream hands them out again in
                // the same port order.
                new BinaryFormatter().Serialize(fs, ports.Select(pt => pt.config).ToArray());
            }
        }

        /// <summary>Reads a file written by ExportStream (or a port's stream file); its configs go to the selected ports in order.</summary>
        private void ImportStream()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "(*.sgk)|*.sgk";
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            TxStreamConfig[] configs;
            try
            {
                using (FileStream fs = new FileStream(dlg.FileName, FileMode.Open))
                {
                    // A port's own stream file (one config) goes to the first selected port.
                    object read = new BinaryFormatter().Deserialize(fs);
                    // A file holding a single config becomes a one-element array. Any other object
                    // type makes the cast throw InvalidCastException, which the catch below turns
                    // into the message.
                    configs = read as TxStreamConfig[] ?? new[] { (TxStreamConfig)read };
                }
            }
            catch (Exception ex) when (ex is SerializationException || ex is InvalidCastException)
            {
                MessageBoxForm.Show(LanguageManage.L("The file is not a stream file."), LanguageManage.L("Message"), MessageBoxButtons.OK, MessageBoxIcon.None);
                return;
            }
            // Configs go to the selected ports that have a config, in uid order. Extra configs are
            // ignored and extra ports keep theirs. Example: two configs and three such ports
            // change only the first two ports.
            int i = 0;
            foreach (Port pt in sel_ports_.Values.Where(p => p.config != null))
            {
                if (i >= configs.Length)
                {
                    break;
                }
                TxStreamConfig cfg = configs[i++];
                // The config and every one of its entries are rebound to the target port before it
                // replaces the old config, so the identity stored in the file is not kept.
                cfg.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);
                foreach (TxEntry entry in cfg.Entries)
                {
                    entry.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);
                }
                pt.config = cfg;
                MarkChanged(pt);
            }
        }
        #endregion

        #region window
        private void RefreshAll()
        {
            // Raises the toolbar flag and both grid flags, but not column visibility. When this is
            // reached during a redraw, the nested TransferDataToWindow returns at once, so the
            // outer pass decides what is drawn.
            update_toolbar = true;
            update_tx_ctrl_grid = true;
            update_stream_grid = true;
            TransferDataToWindow();
        }

        private void ChangeUI_Toolbar()
        {
            bool have_ports = sel_ports_.Count > 0;
            toolStripButton_default.Enabled = have_ports;
            // Choosing ports needs only reserved ports, so this button stays usable even when none
            // is selected.
            toolStripButton_port_map.Enabled = all_ports_.Count > 0;
            toolStripButton_port_reset.Enabled = have_ports;
            toolStripButton_add_stream.Enabled = have_ports;
            toolStripButton_del_stream.Enabled = have_ports;
            toolStripButton_transit_to_arp.Enabled = have_ports;
            toolStripButton_get_dut_mac.Enabled = have_ports;
            // This button also needs UseBsTrafficFlowConfig, a public field; a change to it shows
            // after the next toolbar refresh.
            toolStripButton_traffic_flow.Enabled = have_ports && UseBsTrafficFlowConfig;
            toolStripButton_group_view.Checked = group_view;
            // Apply needs a dirty config on any reserved port.
            toolStripButton_apply.Enabled = have_ports && IsConfigDirty();
        }

        private void ShowTxCtrlGrid()
        {
            SheetView sheet = fpSpread_tx_ctrl_Sheet1;
            // Row i holds the i-th port of sel_ports_. fpSpread_tx_ctrl_Change and
            // ActiveTxCtrlPort both rely on this row order.
            sheet.RowCount = sel_ports_.Count;
            int row = 0;
            foreach (Port pt in sel_ports_.Values)
            {
                // The row tag holds the port uid.
                sheet.Rows[row].Tag = pt.uid;
                sheet.Cells[row, GetColIndex_TxCtrl(BSTxStreamConfig.TxCtrl_ColType.Port)].Value = LanguageManage.L(pt.PortName);
                TxStreamConfig c = pt.config;
                if (c != null)
                {
                    // Enum values are shown as their names, and fpSpread_tx_ctrl_Change turns
                    // those names back into values with Enum.Parse.
                    sheet.Cells[row, GetColIndex_TxCtrl(BSTxStreamConfig.TxCtrl_ColType.TxRateControl)].Value = ((TxRateControl)c.TxRateCtrl).ToString();
                    sheet.Cells[row, GetColIndex_TxCtrl(BSTxStreamConfig.TxCtrl_ColType.StreamsLoopTime)].Value = c.loop_time;
                    sheet.Cells[row, GetColIndex_TxCtrl(BSTxStreamConfig.TxCtrl_ColType.StreamTxMode)].Value = ((TxPacketMode)c.TxPacketMode).ToString();
                    sheet.Cells[row, GetColIndex_TxCtrl(BSTxStreamConfig.TxCtrl_ColType.TxPackets)].Value = c.TxPacketNumber;
                    sheet.Cells[row, GetColIndex_TxCtrl(BSTxStreamConfig.TxCtrl_ColType.TxTime)].Value = c.TxTime;
                    double total = c.GetTotalInputLineRate();
                    sheet.Cells[row, GetColIndex_TxCtrl(BSTxStreamConfig.TxCtrl_ColType.TotalLineRate)].Value = total;
                    // Utilization is the total line rate as a percentage of speed, and 0 when
                    // speed is zero. Example: 250 on a speed of 1000 shows 25.
                    sheet.Cells[row, GetColIndex_TxCtrl(BSTxStreamConfig.TxCtrl_ColType.TotalUtilization)].Value = pt.speed == 0 ? 0 : total * 100 / pt.speed;
                    // Total PPS adds up only the selected entries, each taken from TxStreamGrid's
                    // PPS value and converted to double.
                    sheet.Cells[row, GetColIndex_TxCtrl(BSTxStreamConfig.TxCtrl_ColType.TotalPPS)].Value = c.Entries.Where(en => en.select).Sum(en => Convert.ToDouble(TxStreamGrid.GetValue(en, TxStreamConfig.ColType.PPS, pt.speed)));
                    // Fills eight step cells from Step1 onward, one per lengthStep index.
                    for (int i = 0; i < 8; i++)
                    {
                        sheet.Cells[row, GetColIndex_TxCtrl(BSTxStreamConfig.TxCtrl_ColType.Step1 + i)].Value = c.lengthStep[i];
                    }
                }
                // Ports without a config show only their name, yet their flag is still lowered.
                pt.update_tx_config_to_ui = false;
                row++;
            }
        }

        /// <summary>
        /// Rebuilds the stream grid as a tree: each selected port is a parent row with its
        /// streams as child rows. Out of the group view the port rows are hidden.
        /// </summary>
        private void ShowStreamGrid()
        {
            GroupTreeViewFpSpread spread = cFpSpread_tx_stream;
            SheetView sheet = cFpSpread_tx_stream_Sheet1;
            // All rows are removed and built again from scratch, and stream_rows_ is cleared and
            // refilled in step with them.
            spread.RemoveRowRange(0, sheet.RowCount);
            sheet.RowCount = 0;
            // The header text follows Enabled_DSCP on every rebuild.
            sheet.ColumnHeader.Cells[0, GetColIndex_TxStream(TxStreamConfig.ColType.TOS)].Text = LanguageManage.L(Enabled_DSCP ? "DSCP" : "TOS");
            stream_rows_.Clear();
            foreach (Port pt in sel_ports_.Values)
            {
                int port_row = stream_rows_.Count;
                // Each port row goes at the current end of the grid, which is stream_rows_.Count
                // before the port is recorded.
                spread.AddRow(port_row, true, LanguageManage.L(pt.PortName));
                stream_rows_.Add(new KeyValuePair<Port, int>(pt, -1));
                int count = pt.config == null ? 0 : pt.config.Count;
                if (count != 0)
                {
                    // A port's streams are added as one child range straight after its row. A port
                    // without streams gets no range.
                    spread.AddChildRowRange(port_row + 1, count, string.Empty);
                }
                for (int i = 0; i < count; i++)
                {
                    stream_rows_.Add(new KeyValuePair<Port, int>(pt, i));
                }
            }

            // A second pass fills the cells once every row exists. Example: port A with two
            // streams and port B with one give rows A, A0, A1, B and B0, with entry indices -1, 0,
            // 1, -1 and 0.
            for (int row = 0; row < stream_rows_.Count; row++)
            {
                Port pt = stream_rows_[row].Key;
                sheet.Rows[row].Tag = pt.uid;
                if (stream_rows_[row].Value < 0)
                {
                    // Port rows are locked, so no cell edit reaches them.
                    sheet.Rows[row].Locked = true;
                    continue;
                }
                TxEntry entry = pt.config[stream_rows_[row].Value];
                TxStreamGrid.ShowEntry(sheet, row, entry, pt.speed, Enabled_DSCP, tx_stream_cols_index_);
                foreach (KeyValuePair<TxStreamConfig.ColType, int> kv in tx_stream_cols_index_)
                {
                    // Cells the entry can't edit in a column become read-only with gray text,
                    // checked with the port's config, property and port config.
                    if (!entry.IsEditable(kv.Key, pt.config, pt.property, pt.port_cfg))
                    {
                        SpGridHelper.SetCellToReadOnlyWithGrayText(sheet, row, kv.Value, true);
                    }
                }
                pt.update_stream_config_to_ui = false;
            }
            // Rows and stream_rows_ are built the same way in both views; only this last step
            // differs.
            if (!group_view)
            {
                spread.DisableGroupView();
            }
        }

        private void ShowColVisible()
        {
            foreach (KeyValuePair<TxStreamConfig.ColType, int> kv in tx_stream_cols_index_)
            {
                bool show = true;
                // A column missing from the show map, or any column when there is no batch config,
                // stays visible.
                if (bs_tx_stream_config_ != null && bs_tx_stream_config_.TxStream_ColShow.ContainsKey(kv.Key))
                {
                    show = bs_tx_stream_config_.TxStream_ColShow[kv.Key];
                }
                // With stream grouping off, the Group column is hidden whatever the map says.
                if (kv.Key == TxStreamConfig.ColType.Group && !use_stream_group)
                {
                    show = false;
                }
                cFpSpread_tx_stream_Sheet1.Columns[kv.Value].Visible = show;
            }
        }

        private void TransferDataToWindow()
        {
            // The guard makes a call that arrives during a redraw, such as RefreshAll from a
            // handler, return at once.
            if (trasfering_data_to_window)
            {
                return;
            }
            trasfering_data_to_window = true;
            try
            {
                // Each part is drawn only when its flag is raised, and the flag is lowered after
                // the draw. Column visibility comes first and the toolbar comes last.
                if (update_grid_col_visible)
                {
                    ShowColVisible();
                    update_grid_col_visible = false;
                }
                if (update_tx_ctrl_grid)
                {
                    ShowTxCtrlGrid();
                    update_tx_ctrl_grid = false;
                }
                if (update_stream_grid)
                {
                    ShowStreamGrid();
                    update_stream_grid = false;
                }
                if (update_toolbar)
                {
                    ChangeUI_Toolbar();
                    update_toolbar = false;
                }
            }
            finally
            {
                // finally lowers the guard even when a draw step throws, so later refreshes still
                // run.
                trasfering_data_to_window = false;
            }
        }
        #endregion

        /// <summary>Lets the user choose which of the reserved ports the page shows and edits.</summary>
        private void SelectPorts()
        {
            SelectPortForm form = new SelectPortForm();
            // The dialog is given the reserved ports that are not selected, and separately the
            // selected ones.
            form.SetUnselectedPorts(Helper_Port.GetUnselectPorts(all_ports_.Values.ToArray(), sel_ports_.Values.ToArray()));
            form.SetSelectedPorts(sel_ports_.Values.ToArray());
            if (form.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Removals run before additions.
            foreach (PortBase pt in form.UnselOldPorts)
            {
                sel_ports_.Remove(pt.uid);
            }
            foreach (PortBase pt in form.SelNewPorts)
            {
                // Only ports known to all_ports_ are added, and the form's own Port object is used
                // rather than the dialog's, so each port keeps its config.
                if (all_ports_.ContainsKey(pt.uid) && !sel_ports_.ContainsKey(pt.uid))
                {
                    sel_ports_.Add(pt.uid, all_ports_[pt.uid]);
                }
            }
            RefreshAll();
        }

        /// <summary>
        /// Lets the user choose the stream columns shown; the choice is kept in the batch stream
        /// config, which goes to the controller.
        /// </summary>
        private void ShowColumnViewSetting()
        {
            // Without a batch config there is no show map to edit, so the dialog does not open.
            if (bs_tx_stream_config_ == null)
            {
                return;
            }
            // The dialog is built in code: a checked list that fills it and an OK button docked at
            // the bottom, set as the accept button.
            using (Form dlg = new Form())
            {
                CheckedListBox list = new CheckedListBox();
                list.Dock = DockStyle.Fill;
                list.CheckOnClick = true;
                foreach (TxStreamConfig.ColType type in tx_stream_cols_index_.Keys)
                {
                    bool show;
                    // A type missing from the map starts checked, which matches ShowColVisible
                    // showing such columns.
                    list.Items.Add(type, !bs_tx_stream_config_.TxStream_ColShow.TryGetValue(type, out show) || show);
                }
                Button ok = new Button();
                ok.Text = LanguageManage.L("OK");
                ok.Dock = DockStyle.Bottom;
                ok.DialogResult = DialogResult.OK;
                dlg.Text = LanguageManage.L("Column View Setting");
                dlg.Controls.Add(list);
                dlg.Controls.Add(ok);
                dlg.AcceptButton = ok;
                dlg.StartPosition = FormStartPosition.CenterParent;
                // Closing the dialog without OK leaves the map untouched.
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                for (int i = 0; i < list.Items.Count; i++)
                {
                    // Every listed type is written back, so after OK the map holds an explicit
                    // entry for each column.
                    bs_tx_stream_config_.TxStream_ColShow[(TxStreamConfig.ColType)list.Items[i]] = list.GetItemChecked(i);
                }
            }
            update_grid_col_visible = true;
            TransferDataToWindow();
            // Visibility is redrawn first. A clone of the updated batch config is then posted so
            // the controller can keep the choice.
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.SetBSTxStreamConfig, bs_tx_stream_config_.Clone());
        }

        #region designer handlers
        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // ports is read before the branches run, so the ARP and DUT-MAC requests carry the
            // selection as it stood at the click.
            PortBase[] ports = sel_ports_.Values.ToArray();
            if (e.ClickedItem == toolStripButton_default)
            {
                SettoDefault();
            }
            else if (e.ClickedItem == toolStripButton_add_stream)
            {
                AddStream();
            }
            else if (e.ClickedItem == toolStripButton_del_stream)
            {
                // DelSelStream does not redraw by itself, so the refresh follows here.
                DelSelStream();
                RefreshAll();
            }
            else if (e.ClickedItem == toolStripButton_group_view)
            {
                group_view = !group_view;
                RefreshAll();
            }
            else if (e.ClickedItem == toolStripButton_port_map)
            {
                SelectPorts();
            }
            else if (e.ClickedItem == toolStripButton_port_reset)
            {
                // Reset empties only the selection; all_ports_ and each port's config are kept.
                sel_ports_.Clear();
                RefreshAll();
            }
            else if (e.ClickedItem == toolStripButton_view)
            {
                ShowColumnViewSetting();
            }
            else if (e.ClickedItem == toolStripButton_collapse_all)
            {
                cFpSpread_tx_stream.CollapseAllNodes();
            }
            else if (e.ClickedItem == toolStripButton_expand_all)
            {
                cFpSpread_tx_stream.ExpandAllNodes();
            }
            else if (e.ClickedItem == toolStripButton_traffic_flow)
            {
                // The stored flow set is posted as it is, possibly null.
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.SetTrafficFlowConfig, bs_traffic_flow_config_);
            }
            else if (e.ClickedItem == toolStripButton_transit_to_arp)
            {
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.SetArp, ports, null, null, false);
            }
            else if (e.ClickedItem == toolStripButton_get_dut_mac)
            {
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.GetDutMac, ports, null, null, false);
            }
            else if (e.ClickedItem == toolStripButton_apply)
            {
                Apply();
            }
        }

        /// <summary>Writes an edited transmit-control cell back into the port's config.</summary>
        private void fpSpread_tx_ctrl_Change(object sender, ChangeEventArgs e)
        {
            // Rows past the selected ports are ignored, and so is a port without a config.
            if (e.Row < 0 || e.Row >= sel_ports_.Count)
            {
                return;
            }
            Port pt = sel_ports_.Values[e.Row];
            if (pt.config == null)
            {
                return;
            }
            object value = fpSpread_tx_ctrl_Sheet1.Cells[e.Row, e.Column].Value;
            // The edited column's type comes from its index through the control map.
            BSTxStreamConfig.TxCtrl_ColType type = BSTxStreamConfig.GetColType_TxCtrl(ref tx_ctrl_cols_index_, e.Column);
            try
            {
                switch (type)
                {
                    case BSTxStreamConfig.TxCtrl_ColType.TxRateControl:
                        // The cell holds the enum name as text. Enum.Parse turns it back into a
                        // value, and an unknown name throws ArgumentException, which is caught
                        // below.
                        pt.config.SetTxRateControl((uint)(TxRateControl)Enum.Parse(typeof(TxRateControl), Convert.ToString(value)), pt.speed, pt.property, pt.port_cfg);
                        break;
                    case BSTxStreamConfig.TxCtrl_ColType.StreamsLoopTime:
                        pt.config.SetStreamLoopTime(Convert.ToDouble(value), pt.speed, pt.property, pt.port_cfg);
                        break;
                    case BSTxStreamConfig.TxCtrl_ColType.StreamTxMode:
                        pt.config.SetTxPacketMode((uint)(TxPacketMode)Enum.Parse(typeof(TxPacketMode), Convert.ToString(value)));
                        break;
                    case BSTxStreamConfig.TxCtrl_ColType.TxPackets:
                        // Convert throws FormatException for text that is not a number and
                        // OverflowException for a value out of range. Both are caught, leaving the
                        // config unchanged.
                        pt.config.SetTxPacket(Convert.ToUInt64(value), pt.property);
                        break;
                    case BSTxStreamConfig.TxCtrl_ColType.TxTime:
                        pt.config.SetTxTime(Convert.ToInt32(value), pt.property);
                        break;
                    case BSTxStreamConfig.TxCtrl_ColType.TotalLineRate:
                        pt.config.SetTotalLineRate(Convert.ToDouble(value), pt.speed, pt.property, pt.port_cfg);
                        break;
                    case BSTxStreamConfig.TxCtrl_ColType.TotalUtilization:
                        pt.config.SetTotalUtilization(Convert.ToDouble(value), pt.speed, pt.property, pt.port_cfg);
                        break;
                    case BSTxStreamConfig.TxCtrl_ColType.TotalPPS:
                        pt.config.SetTotalPPS(Convert.ToUInt64(value), pt.speed, pt.property, pt.port_cfg);
                        break;
                    default:
                        // Step columns map to lengthStep indices by their offset from Step1, so
                        // Step3 writes index 2.
                        if (type >= BSTxStreamConfig.TxCtrl_ColType.Step1 && type <= BSTxStreamConfig.TxCtrl_ColType.Step8)
                        {
                            pt.config.SetLengthStep(type - BSTxStreamConfig.TxCtrl_ColType.Step1, Convert.ToUInt16(value), pt.speed, pt.property, pt.port_cfg);
                        }
                        break;
                }
            }
            catch (FormatException) { }
            catch (OverflowException) { }
            catch (ArgumentException) { }
            // The port is marked and redrawn even when the input was rejected, so the cell is
            // rewritten from the stored config.
            MarkChanged(pt);
            RefreshAll();
        }

        /// <summary>Writes an edited stream cell back into its entry.</summary>
        private void cFpSpread_tx_stream_Change(object sender, ChangeEventArgs e)
        {
            // Port rows give a null entry and are ignored. A non-null entry means a valid stream
            // row, so pt is set.
            TxEntry entry = GetConfigEntryByGridRowIndex(e.Row);
            Port pt = GetPortByGridRowIndex_TxStream(e.Row);
            if (entry == null)
            {
                return;
            }
            // TxStreamGrid.SetValue is given the cell value and column type, together with the
            // port's config, speed, property and port config.
            TxStreamGrid.SetValue(entry, GetColType_TxStream(e.Column), cFpSpread_tx_stream_Sheet1.Cells[e.Row, e.Column].Value, pt.config, pt.speed, pt.property, pt.port_cfg);
            MarkChanged(pt);
            RefreshAll();
        }

        private void fpSpread_tx_stream_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            // A click on a cell button is handled exactly like a change to that cell.
            cFpSpread_tx_stream_Change(sender, new ChangeEventArgs(e.View, e.Row, e.Column));
        }

        private void fpSpread_tx_ctrl_CellClick(object sender, CellClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right && !e.ColumnHeader)
            {
                // Negative indices become 0 before the cell is made active, and the menu opens at
                // the cursor.
                fpSpread_tx_ctrl_Sheet1.SetActiveCell(Math.Max(e.Row, 0), Math.Max(e.Column, 0));
                contextMenuStrip_row_tx_ctrl.Show(Cursor.Position);
            }
        }

        private void fpSpread_tx_ctrl_MouseDown_1(object sender, MouseEventArgs e)
        {
            fpSpread_tx_ctrl.Focus();
        }

        /// <summary>
        /// A left click on a stream's Frame Data cell opens the frame editor. A right click on a port's
        /// own row opens that port's menu; on a stream row, the stream menu, which acts on the selection:
        /// a cell outside it becomes the only selected and active cell first.
        /// </summary>
        private void cFpSpread_tx_stream_CellClick(object sender, CellClickEventArgs e)
        {
            // Header clicks never resolve to an entry.
            TxEntry entry = e.ColumnHeader ? null : GetConfigEntryByGridRowIndex(e.Row);
            // EditFrame's result decides whether anything changed. A false result falls through to
            // the right-click checks, which a left click then leaves.
            if (entry != null && e.Button == MouseButtons.Left && GetColType_TxStream(e.Column) == TxStreamConfig.ColType.Frame_Data && TxStreamGrid.EditFrame(entry, Enabled_DSCP))
            {
                MarkChanged(GetPortByGridRowIndex_TxStream(e.Row));
                RefreshAll();
                return;
            }
            if (e.Button != MouseButtons.Right || e.ColumnHeader)
            {
                return;
            }
            Port pt = GetPortByGridRowIndex_TxStream(e.Row);
            // A port row opens the per-port menu, titled with the port name and tagged with the
            // port uid.
            if (pt != null && stream_rows_[e.Row].Value < 0)
            {
                toolStripMenuItem_port_name.Text = LanguageManage.L(pt.PortName);
                toolStripMenuItem_port_name.Tag = pt.uid;
                contextMenuStrip_perport_group_config.Show(Cursor.Position);
                return;
            }
            if (!SpGridHelper.IsCellSelected(cFpSpread_tx_stream_Sheet1, e.Row, e.Column))
            {
                cFpSpread_tx_stream_Sheet1.ClearSelection();
                cFpSpread_tx_stream_Sheet1.AddSelection(e.Row, e.Column, 1, 1);
                cFpSpread_tx_stream_Sheet1.SetActiveCell(e.Row, e.Column);
            }
            contextMenuStrip_row_tx_stream.Show(Cursor.Position);
        }

        private void cFpSpread_tx_stream_MouseDown(object sender, MouseEventArgs e)
        {
            cFpSpread_tx_stream.Focus();
        }

        private void fpSpread_tx_stream_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void cFpSpread_tx_stream_TopChange(object sender, TopChangeEventArgs e)
        {
        }

        private void cFpSpread_tx_stream_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>A port's own row does not move.</summary>
        private void cFpSpread_tx_stream_RowDragMove(object sender, DragMoveEventArgs e)
        {
            // The index is checked against stream_rows_ before the lookup, so an index out of
            // range lets the drag go on.
            if (e.Index >= 0 && e.Index < stream_rows_.Count && stream_rows_[e.Index].Value < 0)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Moves the stream within its port to the place it was dropped at; a drop beyond the
        /// port's streams puts it first or last.
        /// </summary>
        private void cFpSpread_tx_stream_RowDragMoveCompleted(object sender, DragMoveCompletedEventArgs e)
        {
            // A source that is not valid, or a port row, only redraws. The rebuild puts the rows
            // back in the config's order.
            if (e.FromIndex < 0 || e.FromIndex >= stream_rows_.Count || e.ToIndex < 0 || stream_rows_[e.FromIndex].Value < 0)
            {
                RefreshAll();
                return;
            }
            Port pt = stream_rows_[e.FromIndex].Key;
            int from = stream_rows_[e.FromIndex].Value;
            // first_row is the port's first stream row, so ToIndex minus it is the target position
            // among the port's entries.
            int first_row = GetPortRowIndex_TxStream(pt.cid, pt.bid, pt.pid) + 1;
            // Example: port row at 4 with three streams from row 5. A drop at row 9 gives 4,
            // clamped to 2 (last); a drop at row 2 gives -3, clamped to 0 (first).
            int to = Math.Min(Math.Max(e.ToIndex - first_row, 0), pt.config.Count - 1);
            TxEntry entry = pt.config[from];
            // The entry is removed and inserted again at the clamped index, and the redraw
            // rebuilds the rows in the new order.
            pt.config.Entries.RemoveAt(from);
            pt.config.Entries.Insert(to, entry);
            MarkChanged(pt);
            RefreshAll();
        }

        private void BSTxStreamConfigForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A hidden form closes without asking: the tab page's close has asked already.
            if (e.CloseReason == CloseReason.UserClosing && Visible && !CloseCheck())
            {
                // Cancelling keeps the window open when the user declines to discard the changes.
                e.Cancel = true;
            }
        }
        #endregion
    }
}
