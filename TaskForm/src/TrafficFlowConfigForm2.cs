/*
 * Runs a modal five-page dialog that edits a traffic flow setup for a set of test ports: port
 * addresses, protocol layers, port map mode, the generated streams and a custom counter layout.
 * Callers add ports and hand in a config and per-port data through the public Set methods; each
 * one stores the value in all_ports_ or traffic_config_, sets the dirty flags and calls
 * TransferDataToWindow, which rebuilds the grids from the model and then recomputes control
 * states. Edits travel back through the SaveConfig methods and event handlers into
 * traffic_config_, which is a clone the dialog owns. The five embedded port map forms share the
 * same Port objects and report edits through OnCommonUseEvent. Stream and counter configs are
 * regenerated from the per-port data, so the Get methods need SetBSTrafficConfig to have run
 * first.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.IO;
using Configuration;
using CommonUse;
using CommonUse.Language;
using CommonUse.Controls;
using CommonUse.Spread9;
using CommonUse.Forms;
using Task;
using FarPoint.Win.Spread;

using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.CellType;

namespace TaskForm
{
    /// <summary>
    /// One instance serves one editing session: the constructor builds the grids and the five
    /// embedded map forms, the caller adds ports and hands in a config plus per-port data, and
    /// Apply or Cancel ends the modal run. Every public setter refreshes the window itself, so they
    /// may be called in any order; the stream grid stays empty until the Load handler has set
    /// form_loaded.
    /// </summary>
    public class TrafficFlowConfigForm2 : Form
    {
        /// <summary>
        /// Per-port state the dialog edits. report holds the latest gateway MAC lookup result for
        /// the port.
        /// </summary>
        public class Port : PortBase
        {
            /// <summary>
            /// The address entries of this port, one grid row per entry. SetPortOverViewConfig
            /// stores a clone, and after that the grid, the group-set menus, AddAddress and
            /// DelAddress edit that clone in place; GetPortOverViewConfig hands out a new clone.
            /// Many loops here dereference it without a null check, so they need it set for every
            /// port.
            /// </summary>
            public TrafficFlowPortOverViewConfig over_view_config;
            /// <summary>
            /// Port capabilities, kept by reference. GenPortData leaves a port out while this is
            /// null, ShowConfig_PortOverview skips its rows, and TxStream.UseIPv6 chooses which
            /// ports GroupSet_SIPv6 and SetUnuseableCellToNA_OverView touch.
            /// </summary>
            public BrineTia.PortProperty property;
            /// <summary>
            /// Stored by reference from SetPortConfig. GenPortData and EntryAddable pass over a
            /// port while this is null, and AddAddress calls GetMaxEntryNumber on it with the
            /// port's property.
            /// </summary>
            public PortConfig port_cfg;
            /// <summary>
            /// Only SetReport stores a new result, and always as a clone. Address edits, the
            /// default reset and a new lookup call ClearReport on it instead of setting it to null;
            /// HasResult turning false is what keeps Apply disabled and the stream DA shown as n/a.
            /// </summary>
            public GetDutMacTask.Report report;

            /// <summary>
            /// Replaced with a clone for every port returned by GenerateTxStreamsConfig on each
            /// stream rebuild, and set to null for ports that get no streams, so a value given
            /// through SetTxStreamConfig lasts only until the next rebuild. The stream grid, the
            /// counter preview and the Apply checks all read it.
            /// </summary>
            public TxStreamConfig tx_stream_cfg;
            /// <summary>
            /// Filled by GenRxScntConfig with a clone from the config's generator.
            /// RxScntIndexInRxStream reads its base id and block size to place a stream id inside
            /// this port's rx counter block.
            /// </summary>
            public SCntConfig scnt_cfg;
            /// <summary>
            /// Written by SetSpeed without a refresh, and read only when GenPortData copies it into
            /// the per-port data for the generators.
            /// </summary>
            public uint speed;
        }

        /// <summary>
        /// Sorted by uid. This order sets the row order of the port overview grid, and the row
        /// lookups rely on it.
        /// </summary>
        SortedList<uint, Port> all_ports_ = new SortedList<uint, Port>();

        /// <summary>
        /// Each value is a column index in the port overview sheet and must equal the position of
        /// the same column in the table built by InitGrid_PortOverview. AddressIndex also serves as
        /// the frozen column count, so inserting a column before it changes which columns stay
        /// frozen.
        /// </summary>
        public enum PortOverviewColIndex
        {
            Port,
            AddressIndex,
            MAC,
            VID,
            IPv4_IP,
            IPv4_Netmask,
            IPv4_Gateway,
            IPv6_IP,
            IPv6_Prefix,
            IPv6_Gateway,
            UDPPort,
        }

        /// <summary>
        /// Column indexes of the stream overview sheet, in the order of the table built by
        /// InitGrid_StreamOverview. Only StreamAlias is editable; ShowTxEntry fills the rest and
        /// ChangeUI_StreamOverview shows or hides them by protocol.
        /// </summary>
        public enum StreamOverviewColIndex
        {
            StreamAlias,
            TxPort,
            RxPort,
            XID,
            DA,
            SA,
            VID,
            DIP,
            SIP,
            DIPv6,
            SIPv6,
            UDP_DP,
            UDP_SP,
        }

        /// <summary>
        /// Created once in InitCounterListbox and kept for the life of the form. ShowConfig_Counter
        /// points their DataSource at the lists it gets from the config and resets the bindings,
        /// which is how the two list boxes follow the config.
        /// </summary>
        BindingSource bs_unsel_counter;
        BindingSource bs_sel_counter;

        /// <summary>
        /// These start as empty placeholders for the first binding; ShowConfig_Counter replaces
        /// both with new lists on every data pass. The move handlers read items from these lists or
        /// from the list boxes, and write their changes to traffic_config_ instead.
        /// </summary>
        List<ItemInfo> unsel_counter_items = new List<ItemInfo>();
        List<ItemInfo> sel_counter_items = new List<ItemInfo>();


        /// <summary>
        /// Dirty flags consumed by TransferDataToWindow. update_config rebuilds the grids from the
        /// model, and update_ui recomputes enabled and visible states.
        /// </summary>
        bool update_config = true;
        bool update_ui = true;

        /// <summary>
        /// Gate for offering the IPv6 radio, set only through EnableIPv6. It is separate from
        /// traffic_config_.enable_ipv6, and ShowConfig_Protcol compares the two when it syncs the
        /// layer radios.
        /// </summary>
        bool enable_ipv6;

        /// <summary>
        /// The dialog's own copy, null until SetBSTrafficConfig. The ShowConfig methods and several
        /// ChangeUI methods return early while it is null, but the save methods, the event handlers
        /// and the public Get methods use it directly and need it set.
        /// </summary>
        BSTrafficFlowConfig traffic_config_;

        /// <summary>
        /// Raised through CommonUseEventArgs.PostEvent by GetIpv4GatewayMACByStream with
        /// EventType.GetDUTMAC, the ports involved and one lookup config per port. Lookup results
        /// are expected back through SetReport.
        /// </summary>
        public event CommonUse.CommonUseEventArgs.EventHandler EventHandler;
        /// <summary>
        /// Set when the port map or mode changes, and passed to GenTxStreamsConfigs on the next
        /// rebuild.
        /// </summary>
        bool selected_ports_changed;

 
        /// <summary>
        /// The five map editors are created once and live as long as the dialog. They all hold the
        /// same Port objects through AddPort and DelPort, but ChangeUI_PortMap docks only the one
        /// matching network_flow into panel_port_map, and SaveConfig_PortMap reads only that one
        /// back.
        /// </summary>
        PortMapOneToManyForm form_one_to_many = new PortMapOneToManyForm();
        PortMapPairForm form_pair = new PortMapPairForm();
        PortMapRotateForm form_rotate = new PortMapRotateForm();
        PortMapFullMeshForm form_full_mesh = new PortMapFullMeshForm();
        PortMapManyToManyTreeForm form_many_to_many = new PortMapManyToManyTreeForm();

        /// <summary>
        /// InitializeComponent must come first, since every later step uses designer controls;
        /// InitMenuListbox then reads the tab page titles it created. The map form events are
        /// hooked up after the grids and counter lists have been set up.
        /// </summary>
        public TrafficFlowConfigForm2()
        {
            InitializeComponent();

            // Shifts the tab control up by 22 pixels and grows it by the same amount. Its top
            // strip then sits above the visible area while the page bottom stays put, so pages are
            // reached only through listBox_menu and the Back and Next buttons.
            tabControl1.Location = new Point(0, -22);
            tabControl1.Height = tabControl1.Height + 22;

            // Sets the outer width after the designer's client width of 984 and its minimum width
            // of 1000 have been applied.
            this.Width = 1040;
            InitMenuListbox();
            InitGrid_PortOverview();
            InitGrid_StreamOverview();
            InitCounterListbox();
            InitCounterPreview();

            // The five map forms report edits through one handler, which tells them apart in
            // OnCommonUseEvent.
            form_one_to_many.EventHandler += new CommonUseEventArgs.EventHandler(OnCommonUseEvent);
            form_pair.EventHandler += new CommonUseEventArgs.EventHandler(OnCommonUseEvent);
            form_rotate.EventHandler += new CommonUseEventArgs.EventHandler(OnCommonUseEvent);
            form_full_mesh.EventHandler += new CommonUseEventArgs.EventHandler(OnCommonUseEvent);
            form_many_to_many.EventHandler += new CommonUseEventArgs.EventHandler(OnCommonUseEvent);
        }

        /// <summary>
        /// TransferDataToWindow runs twice. ShowConfig_StreamOverview does nothing until
        /// form_loaded is true, so the first pass fills everything except the stream grid. The
        /// second pass forces update_config back on to fill it once the form counts as loaded.
        /// </summary>
        void TrafficFlowConfigForm_Load(object sender, EventArgs e)
        {
            // Mono's ShowDialog disables every form already shown, the port map in panel_port_map too.
            foreach (Control c in panel_port_map.Controls)
            {
                c.Enabled = true;
            }
            // First pass, with both dirty flags still at their initial value of true, so data and
            // control states are both filled.
            TransferDataToWindow();
            // Translates the designer's SimpleEnglish texts on the form's controls into the
            // current language; ChangeLanguage just below then covers the grid headers and the
            // context menus.
            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.SimpleEnglish, LanguageManage.CurrentLanguageType, this);
            ChangeLanguage(LanguageManage.LanguageType.SimpleEnglish, LanguageManage.CurrentLanguageType);
            form_loaded = true;


            // The first pass cleared update_config, so it must be set again or the second call
            // would do nothing. update_ui is not set here, so this pass only rebuilds data, which
            // now includes the stream grid.
            update_config = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// False until the end of the first Load pass. ShowConfig_StreamOverview returns at once
        /// while it is false, so setters called before the form is shown never generate streams.
        /// </summary>
        bool form_loaded;

        void listBox2_DrawItem(object sender, DrawItemEventArgs e)
        {
            // DrawBackground paints the highlight for the item's state, and the focus rectangle is
            // drawn before the text so the text stays on top of both.
            e.DrawBackground();
            e.DrawFocusRectangle();

            // Centers the text vertically. The subtraction is integer division, so ItemHeight 30
            // with font height 15 gives an offset of 7, not 7.5.
            float height = (e.Bounds.Height - e.Font.Height) / 2;
            // The layout box is exactly one font height tall and starts at that offset, so the
            // text sits in the middle band of the 30-pixel item.
            RectangleF layoutRectangle = new RectangleF(e.Bounds.X, e.Bounds.Y + height, e.Bounds.Width, e.Font.Height);

            // Items[e.Index] would throw for an index of -1; InitMenuListbox adds one item per tab
            // page before the list is shown.
            string text = listBox_menu.Items[e.Index].ToString();
            e.Graphics.DrawString(text, e.Font, new SolidBrush(e.ForeColor), layoutRectangle);
        }

        /// <summary>
        /// Decides whether the IPv6 layer may be chosen. Setting it refreshes both the grids and
        /// the control states.
        /// </summary>
        public bool EnableIPv6
        {
            // The setter refreshes even when the value does not change.
            set
            {
                enable_ipv6 = value;

                update_ui = true;
                update_config = true;
                TransferDataToWindow();
            }
            get
            {
                return enable_ipv6;
            }
        }

        #region --- Init ---
        /// <summary>
        /// Row i of the menu is tab page i, translated with LanguageManage.L.
        /// listBox_menu_SelectedIndexChanged, the Back and Next buttons and ChangeUI_Button all use
        /// SelectedIndex directly as the tab index, so the two lists must keep the same length and
        /// order.
        /// </summary>
        void InitMenuListbox()
        {

            // The handler is detached while the list is filled and the index set to 0, so filling
            // it does not switch pages.
            listBox_menu.SelectedIndexChanged -= new EventHandler(listBox_menu_SelectedIndexChanged);
            listBox_menu.Items.Clear();
            foreach (TabPage tp in tabControl1.TabPages)
            {
                listBox_menu.Items.Add(LanguageManage.L(tp.Text));
            }
            // Row 0 matches the designer's tabControl1.SelectedIndex of 0, so the first page and
            // the first menu row agree without the handler running.
            listBox_menu.SelectedIndex = 0;
            listBox_menu.SelectedIndexChanged += new EventHandler(listBox_menu_SelectedIndexChanged);
        }

        /// <summary>
        /// Each row of the table is handed to SpGridHelper.GenColumns as one column: its first
        /// field is passed through as is, followed by the header text, the sub-header text and the
        /// column width.
        /// </summary>
        void InitGrid_PortOverview()
        {
            // The row order must match PortOverviewColIndex, because columns are addressed by
            // those enum values.
            object[,] hide_columns = new object[,] {
                { 1, "Port", "", Global_Data.PortColumnWidth },

                { 62, "Address #", "", 60 },
                { 4, "MAC Address", "", 120 },
                { 71, "VLAN ID", "", 100 },

                { 5, "IPv4", "IPv4 Address", 135 },
                { 5, "IPv4", "Netmask", 135 },
                { 5, "IPv4", "Gateway", 135 },

                { 6, "IPv6", "IPv6 Address", 255 },
                { 70, "IPv6", "Prefix Length", 120 },
                { 6, "IPv6", "Gateway", 255 },

                { 76, "UDP SPort", "", 80 },
            };

            SpGridHelper.SetGridDefaultProperty(fpSpread_port_overview);
            SpGridHelper.SetGridSheetDefaultProperty(fpSpread_port_overview_Sheet1);
            SpGridHelper.GenColumns(fpSpread_port_overview_Sheet1, hide_columns);

            // Locked
            fpSpread_port_overview_Sheet1.Columns[(int)PortOverviewColIndex.Port].Locked = true;
            fpSpread_port_overview_Sheet1.Columns[(int)PortOverviewColIndex.AddressIndex].Locked = true;

            // AddressIndex is 1, so only the Port column stays frozen while scrolling.
            fpSpread_port_overview_Sheet1.FrozenColumnCount = (int)PortOverviewColIndex.AddressIndex;

        }

        /// <summary>
        /// Same table layout as the port overview. The row order here must match
        /// StreamOverviewColIndex, because ShowTxEntry and ChangeUI_StreamOverview address the
        /// columns by those values.
        /// </summary>
        void InitGrid_StreamOverview()
        {
            object[,] hide_columns = new object[,] {
                { 32, "Stream Alias", "", 200 },
                { 1, "Tx Port", "", Global_Data.PortColumnWidth },
                { 1, "Rx Port", "", Global_Data.PortColumnWidth },
                { 75, "X-ID", "", 80 },
                { 2, "MAC", "DA", 120 },
                { 2, "MAC", "SA", 120 },
                { 71, "VID", "", 100 },
                { 5, "IPv4", "DIP", 100 },
                { 5, "IPv4", "SIP", 100 },
                { 6, "IPv6", "DIP", 255 },
                { 6, "IPv6","SIP", 255 },
                { 76, "UDP","DPort", 80 },
                { 76, "UDP","SPort", 80 },
            };

            SpGridHelper.SetGridDefaultProperty(fpSpread_stream_overview);
            SpGridHelper.SetGridSheetDefaultProperty(fpSpread_stream_overview_Sheet1);
            SpGridHelper.GenColumns(fpSpread_stream_overview_Sheet1, hide_columns);

            // Everything is locked and greyed first, then only the alias column is opened for
            // editing.
            foreach (Column c in fpSpread_stream_overview_Sheet1.Columns)
            {
                c.Locked = true;
                c.BackColor = SystemColors.ButtonFace;
            }

            // StreamAlias is the only column that fpSpread_stream_overview_Change writes back, so
            // it is the only one unlocked, and it gets the normal window colour to show that.
            fpSpread_stream_overview_Sheet1.Columns[(int)StreamOverviewColIndex.StreamAlias].Locked = false;
            fpSpread_stream_overview_Sheet1.Columns[(int)StreamOverviewColIndex.StreamAlias].BackColor = SystemColors.Window;

        }

        void InitCounterListbox()
        {
            // The list boxes bind through these sources, so ShowConfig_Counter can swap in new
            // lists without re-creating the bindings.
            bs_unsel_counter = new BindingSource(unsel_counter_items, "");
            bs_sel_counter = new BindingSource(sel_counter_items, "");

            listBox_unsel_counter.DataSource = bs_unsel_counter;
            // ItemText is shown and BindData is the value. The move handlers unbox BindData to int
            // and then cast it to CustomCounterConfig.CounterItem, so it must hold a boxed int.
            listBox_unsel_counter.DisplayMember = "ItemText";
            listBox_unsel_counter.ValueMember = "BindData";

            listBox_sel_counter.DataSource = bs_sel_counter;
            listBox_sel_counter.DisplayMember = "ItemText";
            listBox_sel_counter.ValueMember = "BindData";
        }

        /// <summary>
        /// The designer makes this spread invisible, so these settings matter only for the sheet
        /// that GetCustomCounterConfig saves to XML and reads back into a CustomCounterConfig.
        /// </summary>
        void InitCounterPreview()
        {
            fpSpread_custom_counter_preview.Font = new Font("Tahoma", 8, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            fpSpread_custom_counter_preview_Sheet1.DefaultStyle.Font = new Font("Tahoma", 8F);
            fpSpread_custom_counter_preview_Sheet1.ColumnHeader.Columns.Default.Resizable = true;
            fpSpread_custom_counter_preview_Sheet1.DataAutoSizeColumns = true;
            // Locked by default. GetCustomCounterConfig unlocks it and enables tab insertion and
            // editing only around its save, then restores these same values.
            fpSpread_custom_counter_preview_Sheet1.DefaultStyle.Locked = true;
            fpSpread_custom_counter_preview.TabStripInsertTab = false;
            fpSpread_custom_counter_preview.TabStrip.Editable = false;
            fpSpread_custom_counter_preview.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.Always;
            fpSpread_custom_counter_preview.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Always;
            fpSpread_custom_counter_preview.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Always;
        }

        #endregion



        /// <summary>
        /// A port already present is ignored. The new Port copies only the identity, and its data
        /// arrives later through the Set methods.
        /// </summary>
        public void AddPort(PortBase pt)
        {
            // The key is pt.uid, while later lookups use the new Port's own uid or one rebuilt
            // with PortBase.encodeUid from cid, bid and pid, so all of these must agree for the
            // port to be found again.
            uint uid = pt.uid;
            if (all_ports_.ContainsKey(uid))
            {
                return;
            }

            Port port = new Port();
            port.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);
            // SortedList.Add keeps the keys ordered, so a port with a lower uid goes before
            // existing ones and pushes their overview rows down at the next rebuild.
            all_ports_.Add(uid, port);


            // Every map form gets the same Port object, so all of them see one port list.
            form_one_to_many.AddPort(port);
            form_pair.AddPort(port);
            form_rotate.AddPort(port);
            form_full_mesh.AddPort(port);
            form_many_to_many.AddPort(port);

            update_ui = true;
            update_config = true;
            // The refresh runs although the new Port has no data yet. ShowConfig_PortOverview
            // gives it no rows until over_view_config and property are both set, and GenPortData
            // leaves it out until property, overview and port config are all present.
            TransferDataToWindow();
        }

        /// <summary>
        /// An unknown port is ignored. The port leaves the map forms before it leaves all_ports_.
        /// </summary>
        public void DelPort(ushort cid, byte bid, byte pid, string card_name)
        {
            // Builds the key the same way the Set methods do, from cid, bid and pid.
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }
            Port port = all_ports_[uid];


            form_one_to_many.DelPort(port);
            form_pair.DelPort(port);
            form_rotate.DelPort(port);
            form_full_mesh.DelPort(port);
            form_many_to_many.DelPort(port);

            // traffic_config_ may still list this uid in its port map;
            // SelectedAndExistingPortsNumber and SelectedAndExistingPorts ignore it from now on
            // because they check all_ports_.
            all_ports_.Remove(uid);
            update_ui = true;
            update_config = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// A null config is ignored. The dialog works on a copy, so the caller's object changes
        /// only through GetBSTrafficConfig.
        /// </summary>
        public void SetBSTrafficConfig(BSTrafficFlowConfig config)
        {
            if (config == null)
            {
                return;
            }

            // Replacing the config drops any port map and protocol edits not yet saved into the
            // old copy, because the refresh redraws those controls from this clone.
            traffic_config_ = config.Clone();

            update_ui = true;
            update_config = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Returns a copy. Grid edits reach traffic_config_ only through TransferDataFromWindow,
        /// which Apply runs before closing.
        /// </summary>
        public void GetBSTrafficConfig(ref BSTrafficFlowConfig config)
        {
            // Throws NullReferenceException while no config has been set, since traffic_config_
            // stays null until SetBSTrafficConfig.
            config = traffic_config_.Clone();
        }

        public void SetPortOverViewConfig(ushort cid, byte bid, byte pid, TrafficFlowPortOverViewConfig config)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            // config must not be null, because it is cloned here.
            all_ports_[uid].over_view_config = config.Clone();

            update_ui = true;
            update_config = true;
            TransferDataToWindow();
        }

        public void SetTxStreamProperty(ushort cid, byte bid, byte pid, BrineTia.PortProperty property)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            // Stored by reference, unlike the cloned configs, so it is shared with the caller.
            all_ports_[uid].property = property;

            update_ui = true;
            update_config = true;
            TransferDataToWindow();
        }

        public void SetTxStreamConfig(ushort cid, byte bid, byte pid, TxStreamConfig config)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            // config must not be null. The stored clone is replaced, or set to null, on the next
            // stream rebuild in GenerateTxStreamsConfig.
            all_ports_[uid].tx_stream_cfg = config.Clone();

            update_ui = true;
            update_config = true;
            TransferDataToWindow();
        }


        public void SetPortConfig(ushort cid, byte bid, byte pid, PortConfig port_cfg)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            // Stored by reference, like property, so later changes to the caller's object reach
            // this dialog too.
            all_ports_[uid].port_cfg = port_cfg;

            update_ui = true;
            update_config = true;
            TransferDataToWindow();
        }

        public void SetSpeed(ushort cid, byte bid, byte pid, uint speed)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            // No refresh here. The speed is read on the next GenPortData.
            all_ports_[uid].speed = speed;
        }

        public void SetReport(ushort cid, byte bid, byte pid, GetDutMacTask.Report report)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            // Reports without a result are ignored, so an earlier result is not replaced by an
            // empty one.
            if (report == null || !report.HasResult())
            {
                return;
            }

            // Cloned so that ClearReport, which the group-set and default handlers call on this
            // copy, does not touch the caller's report object.
            all_ports_[uid].report = report.Clone();

            update_ui = true;
            update_config = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Pulls in pending grid edits first. That also saves the port map and protocol state.
        /// </summary>
        public void GetPortOverViewConfig(ushort cid, byte bid, byte pid, ref TrafficFlowPortOverViewConfig config)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            // Needs traffic_config_ set, since the three save methods use it without a null check.
            TransferDataFromWindow();
            // The port's over_view_config must be non-null here, or Clone throws.
            config = all_ports_[uid].over_view_config.Clone();
        }



        /// <summary>
        /// Returns null, and changes no port, until a config is set, at least two selected ports
        /// exist and at least two ports have complete data for GenPortData.
        /// </summary>
        SortedDictionary<uint, TxStreamConfig> GenerateTxStreamsConfig()
        {
            if (traffic_config_ == null)
            {
                return null;
            }

            // Ports listed by the config but since removed with DelPort do not count toward the
            // two.
            if (SelectedAndExistingPortsNumber() < 2)
            {
                return null;
            }

            Dictionary<uint, BSTrafficFlowConfig.PerPortData> port_data_dict = GenPortData();
            // GenPortData can hold fewer ports than are selected, because a port still missing
            // property, overview or port config is left out; with only one usable port nothing is
            // generated and the grid is cleared.
            if (port_data_dict.Count < 2)
            {
                return null;
            }

            // The flag is passed to GenTxStreamsConfigs and cleared by UpdateConfig after this
            // rebuild.
            bool changed = selected_ports_changed;
            // The per-port data carries each port's overview, property, port config and current tx
            // config by reference, so the generator sees the live objects and the streams from the
            // previous rebuild.
            SortedDictionary<uint, TxStreamConfig> config = traffic_config_.GenTxStreamsConfigs(port_data_dict, changed);
            if (config == null)
            {
                return null;
            }

            // Each generated config is copied into its port. Ports that got no streams have theirs
            // cleared, so a port dropped from the map keeps no old streams. Every returned uid
            // must be in all_ports_.
            foreach (TxStreamConfig tx_stream_cfg in config.Values)
            {
                all_ports_[tx_stream_cfg.uid].tx_stream_cfg = tx_stream_cfg.Clone();
            }
            foreach (Port p in all_ports_.Values)
            {
                if (!config.ContainsKey(p.uid))
                {
                    p.tx_stream_cfg = null;
                }
            }

            return config;
        }


        /// <summary>
        /// Ports returned by GenScntConfigs get a fresh copy. Ports not returned keep their
        /// previous scnt_cfg, and every returned uid must be in all_ports_.
        /// </summary>
        public void GenRxScntConfig()
        {
            // GetTxStreamConfig only reads the stored tx configs, so the counter blocks are built
            // from whatever the last GenerateTxStreamsConfig left in each Port.
            GetTxStreamConfig();

            Dictionary<uint, BSTrafficFlowConfig.PerPortData> port_data_dict = GenPortData();
            // Needs traffic_config_ set, and the generator must return an array, since foreach
            // over null throws.
            SCntConfig[] configs = traffic_config_.GenScntConfigs(port_data_dict);
            foreach (SCntConfig c in configs)
            {
                all_ports_[c.uid].scnt_cfg = c.Clone();
            }
        }


        /// <summary>
        /// Ordered as CheckOutAllTxPorts returns the ports. Ports without streams are skipped, and
        /// the result is an empty array rather than null.
        /// </summary>
        public TxStreamConfig[] GetTxStreamConfig()
        {
            List<TxStreamConfig> ret_list = new List<TxStreamConfig>();

            // CheckOutAllTxPorts picks the tx ports from the known ports, in its own order. Every
            // uid it returns must be in all_ports_, or the indexer throws KeyNotFoundException.
            List<PortBase> v1 = traffic_config_.CheckOutAllTxPorts(all_ports_.Values.ToArray()).ToList();
            foreach (PortBase pb in v1)
            {
                Port p = all_ports_[pb.uid];
                if (p.tx_stream_cfg != null)
                {
                    // The Port's own config object is added, not a copy, so callers share it with
                    // the dialog.
                    ret_list.Add(p.tx_stream_cfg);
                }
            }

            return ret_list.ToArray();
        }

        /// <summary>
        /// Regenerates the rx counter configs first, so the result matches the current streams.
        /// </summary>
        public SCntConfig[] GetScntConfigs()
        {
            GenRxScntConfig();

            List<SCntConfig> ret_list = new List<SCntConfig>();
            // Walks the selected ports, not only the tx ports, so every selected port that has a
            // counter block is included, in SelPorts order.
            List<PortBase> v1 = SelectedAndExistingPorts();
            foreach (PortBase pb in v1)
            {
                Port p = all_ports_[pb.uid];
                if (p.scnt_cfg != null)
                {
                    // Returned by reference, as in GetTxStreamConfig.
                    ret_list.Add(p.scnt_cfg);
                }
            }

            return ret_list.ToArray();
        }


        /// <summary>
        /// Builds the counter layout from the hidden preview sheet. The sheet is unlocked and its
        /// tab strip made editable only while it is saved to XML, so the file records that state.
        /// The screen copy is locked again right after.
        /// </summary>
        public CustomCounterConfig GetCustomCounterConfig()
        {
            CustomCounterConfig ret = new CustomCounterConfig();
            // ret starts from its defaults; FileToContent then loads the saved sheet into it.
            ret.SetToDefault();

            fpSpread_custom_counter_preview_Sheet1.DefaultStyle.Locked = false;
            fpSpread_custom_counter_preview.TabStripInsertTab = true;
            fpSpread_custom_counter_preview.TabStrip.Editable = true;
            

            // A uniquely named file in the application folder lets two calls run without clashing.
            // It is removed once its content has been read into ret.
            string file = SysFunction.GetAPPath() + "\\" + Utility.GenerateUniqueString() + ".xml";
            fpSpread_custom_counter_preview.Save(file, SaveXMLOptions.NamesOnly);
            ret.FileToContent(file);
            File.Delete(file);

            fpSpread_custom_counter_preview_Sheet1.DefaultStyle.Locked = true;
            fpSpread_custom_counter_preview.TabStripInsertTab = false;
            fpSpread_custom_counter_preview.TabStrip.Editable = false;

            // The sheet content is returned even when custom counters are off. Counter cells are
            // added only when they are on.
            if (!traffic_config_.config_custmon_counter)
            {
                return ret;
            }

            // The tx configs are read first, and GenRxScntConfig then rebuilds the rx blocks from
            // those same stored streams, so the rx_index values below match this layout.
            TxStreamConfig[] tx_configs = GetTxStreamConfig();
            GenRxScntConfig();

            if (tx_configs == null)
            {
                return ret;
            }

            // entry_index advances for every entry, as row_index does in the preview, so the first
            // entry lands on row 1, below the title row. The tx uid must be in all_ports_, and an
            // entry whose rx port is no longer in all_ports_ is skipped.
            int entry_index = 0;
            foreach (TxStreamConfig tx_cfg in tx_configs)
            {
                for (int tx_entry_index = 0; tx_entry_index < tx_cfg.Count; tx_entry_index++)
                {
                    entry_index++;
                    TxEntry tx_entry = tx_cfg[tx_entry_index];

                    Port tx_port = all_ports_[tx_entry.uid];
                    if (!all_ports_.ContainsKey(tx_entry.to_uid))
                    {
                        continue;
                    }
                    Port rx_port = all_ports_[tx_entry.to_uid];
                    // rx_index is the stream id's offset inside the rx port's counter block; for
                    // example base 100 and stream id 103 give 3.
                    int rx_index = RxScntIndexInRxStream(rx_port.uid, tx_entry.stream_id);
                    if (rx_index == -1)
                    {
                        continue;
                    }

                    // Columns follow sel_counter_items order, so moving an item up or down in the
                    // selected list moves its column in the result.
                    for (int column_index = 0; column_index < traffic_config_.sel_counter_items.Count; column_index ++)
                    {
                        CustomCounterConfig.CounterItem item = traffic_config_.sel_counter_items[column_index];

                        // Tx items point at the tx port and the stream's entry_index. Rx items
                        // point at the rx port and the index inside its counter block. Both
                        // indexes are cast to byte, so a value above 255 wraps; 300, for example,
                        // becomes 44.
                        switch (item)
                        {
                            case CustomCounterConfig.CounterItem.COUNTER_TX_PORT_NAME:
                            case CustomCounterConfig.CounterItem.UID:
                            case CustomCounterConfig.CounterItem.COUNTER_TX_PORT_MAC:
                            case CustomCounterConfig.CounterItem.TX_PACKET_UPPER_32BIT:
                            case CustomCounterConfig.CounterItem.TX_PACKET_LOWER_32BIT:
                                // Same arguments, with entry_index as the row, as the CounterCell
                                // Tags that ShowCounterPreview puts on the sheet, so the saved XML
                                // and these cells describe the same layout.
                                ret.SetCounterCell(0, entry_index, column_index, tx_port.PortName, tx_port.cid, tx_port.bid, tx_port.pid, CustomCounterConfig.CounterType.TX_PORT, (byte)tx_entry.entry_index, item);
                                break;

                            case CustomCounterConfig.CounterItem.COUNTER_RX_PORT_NAME:
                            case CustomCounterConfig.CounterItem.COUNTER_RX_PORT_MAC:

                            case CustomCounterConfig.CounterItem.RX_PACKET_UPPER_32BIT:
                            case CustomCounterConfig.CounterItem.RX_PACKET_LOWER_32BIT:
                            case CustomCounterConfig.CounterItem.RX_PPS:

                            case CustomCounterConfig.CounterItem.T64_PACKET:
                            case CustomCounterConfig.CounterItem.T127_PACKET:
                            case CustomCounterConfig.CounterItem.T255_PACKET:

                            case CustomCounterConfig.CounterItem.LATENCY_MIN:
                            case CustomCounterConfig.CounterItem.LATENCY_MAX:
                            case CustomCounterConfig.CounterItem.LATENCY_AVERAGE:
                            case CustomCounterConfig.CounterItem.SEQ_ERR_PACKET:

                            case CustomCounterConfig.CounterItem.T511_PACKET:
                            case CustomCounterConfig.CounterItem.T1023_PACKET:
                            case CustomCounterConfig.CounterItem.T1518_PACKET:
                            case CustomCounterConfig.CounterItem.T1519_PACKET:

                            case CustomCounterConfig.CounterItem.LATENCY_JITTER:
                                ret.SetCounterCell(0, entry_index, column_index, rx_port.PortName, rx_port.cid, rx_port.bid, rx_port.pid, CustomCounterConfig.CounterType.RX_PORT, (byte)rx_index, item);
                                break;
                            // Items without a case get no cell, here and in ShowCounterPreview
                            // alike.
                            default:
                                break;

                        }
                    }
                }
            }

            return ret;
        }

        #region --- show config ---
        /// <summary>
        /// Puts N/A into the three IPv6 cells of each port whose property has UseIPv6 off. The row
        /// used is the port's position in all_ports_, as returned by IndexOfKey.
        /// </summary>
        void SetUnuseableCellToNA_OverView()
        {
            foreach (Port p in all_ports_.Values)
            {
                if (p.property != null && !p.property.TxStream.UseIPv6)
                {
                    uint uid = p.uid;
                    int row = all_ports_.IndexOfKey(uid);

                    SpGridHelper.SetCellToNA(fpSpread_port_overview_Sheet1, row, (int)PortOverviewColIndex.IPv6_IP);
                    SpGridHelper.SetCellToNA(fpSpread_port_overview_Sheet1, row, (int)PortOverviewColIndex.IPv6_Prefix);
                    SpGridHelper.SetCellToNA(fpSpread_port_overview_Sheet1, row, (int)PortOverviewColIndex.IPv6_Gateway);
                }
            }
        }

        /// <summary>
        /// Rebuilds every row from the overview configs, so any cell text not yet saved is
        /// replaced; fpSpread1_Change runs SaveConfig_PortOverview first so that an edit survives.
        /// </summary>
        void ShowConfig_PortOverview()
        {
            if (traffic_config_ == null)
            {
                return;
            }

            // The row count covers every entry of each port that has an overview config.
            int row_number = 0;
            foreach (Port p in all_ports_.Values.ToArray())
            {
                if (p.over_view_config != null)
                {
                    row_number += p.over_view_config.Count;
                }
            }

            // For example, ports with 1, 2 and 3 entries give 6 rows, filled in uid order.
            fpSpread_port_overview_Sheet1.RowCount = row_number;

            int sno = 0;
            foreach (Port p in all_ports_.Values.ToArray())
            {
                // Rows are filled only for ports that also have a property.
                if (p.over_view_config == null || p.property == null)
                {
                    continue;
                }

                foreach (TrafficFlowPortOverViewEntry e in p.over_view_config.Entries)
                {
                    // The row Tag holds the owning port's uid, which SaveConfig_PortOverview reads
                    // back.
                    fpSpread_port_overview_Sheet1.Rows[sno].Tag = p.uid;

                    // The port name appears only on its first address row, so a port's rows read
                    // as one group.
                    if (e.index == 0)
                    {
                        fpSpread_port_overview_Sheet1.Cells[sno, (int)PortOverviewColIndex.Port].Value = LanguageManage.L(p.PortName);
                    }
                    else
                    {
                        fpSpread_port_overview_Sheet1.Cells[sno, (int)PortOverviewColIndex.Port].Value = null;
                    }
                    // The address column is 1-based, while entry indexes are 0-based.
                    fpSpread_port_overview_Sheet1.Cells[sno, (int)PortOverviewColIndex.AddressIndex].Value = e.index + 1;
                    // Bytes become display strings here; SaveConfig_PortOverview later parses the
                    // cell Text back through the entry's Set methods.
                    fpSpread_port_overview_Sheet1.Cells[sno, (int)PortOverviewColIndex.MAC].Value = Helper_MAC.MACByteArrayToString(e.mac);
                    fpSpread_port_overview_Sheet1.Cells[sno, (int)PortOverviewColIndex.VID].Value = e.vid;

                    fpSpread_port_overview_Sheet1.Cells[sno, (int)PortOverviewColIndex.IPv4_IP].Value = Helper_IP.IPByteArrayToString(e.ipv4);
                    fpSpread_port_overview_Sheet1.Cells[sno, (int)PortOverviewColIndex.IPv4_Netmask].Value = Helper_IP.IPByteArrayToString(e.mask_v4);
                    fpSpread_port_overview_Sheet1.Cells[sno, (int)PortOverviewColIndex.IPv4_Gateway].Value = Helper_IP.IPByteArrayToString(e.gateway_v4);

                    fpSpread_port_overview_Sheet1.Cells[sno, (int)PortOverviewColIndex.IPv6_IP].Value = Helper_IP.IPv6ByteArrayToString(e.ipv6);
                    fpSpread_port_overview_Sheet1.Cells[sno, (int)PortOverviewColIndex.IPv6_Prefix].Value = e.prefix;
                    fpSpread_port_overview_Sheet1.Cells[sno, (int)PortOverviewColIndex.IPv6_Gateway].Value = Helper_IP.IPv6ByteArrayToString(e.gateway_v6);
                    fpSpread_port_overview_Sheet1.Cells[sno, (int)PortOverviewColIndex.UDPPort].Value = e.udp_port;

                    sno++;
                }
            }
        }

        /// <summary>
        /// The radio handlers are detached while the radios are synced from the config. Otherwise
        /// each programmatic Checked change would run OnTrafficModeChanged and reset the address
        /// selection.
        /// </summary>
        void ShowConfig_PortMap()
        {
            radioButton_one_to_many.CheckedChanged -= new EventHandler(OnTrafficModeChanged);
            radioButton_pair.CheckedChanged -= new EventHandler(OnTrafficModeChanged);
            radioButton_rotate.CheckedChanged -= new EventHandler(OnTrafficModeChanged);
            radioButton_mesh.CheckedChanged -= new EventHandler(OnTrafficModeChanged);
            radioButton_many_to_many.CheckedChanged -= new EventHandler(OnTrafficModeChanged);

            // Each radio is set from its own comparison, so the one that matches network_flow ends
            // up checked.
            if (traffic_config_ != null)
            {
                radioButton_one_to_many.Checked = traffic_config_.network_flow == BSTrafficFlowConfig.TxFlowMode.ONE_TO_MANY;
                radioButton_pair.Checked = traffic_config_.network_flow == BSTrafficFlowConfig.TxFlowMode.PAIR;
                radioButton_rotate.Checked = traffic_config_.network_flow == BSTrafficFlowConfig.TxFlowMode.ROTATE;
                radioButton_mesh.Checked = traffic_config_.network_flow == BSTrafficFlowConfig.TxFlowMode.FULL_MESH;
                radioButton_many_to_many.Checked = traffic_config_.network_flow == BSTrafficFlowConfig.TxFlowMode.MANY_TO_MANY;
            }

            // The many-to-many form gets each port's address list again, because entries may have
            // been added, removed or edited since the last sync.
            foreach (Port p in all_ports_.Values)
            {
                if (p.over_view_config != null)
                {
                    form_many_to_many.ClearAddressConfig(p.cid, p.bid, p.pid);
                    // This part and the SetConfig calls below use traffic_config_ without the null
                    // check above, so the method needs the config set.
                    List<PortAddress> address_list = p.over_view_config.GetAddressList(traffic_config_.GetShowAddressMode());
                    form_many_to_many.SetAddressConfig(p.cid, p.bid, p.pid, address_list.ToArray());
                }
            }

            // ToArray hands each form a copy of the list, so edits inside a form come back only
            // through its GetConfig, called from OnCommonUseEvent or SaveConfig_PortMap.
            form_one_to_many.SetConfig(traffic_config_.root_port, traffic_config_.member_ports.ToArray());
            form_pair.SetConfig(traffic_config_.pair_ports.ToArray());
            form_rotate.SetConfig(traffic_config_.rotate_ports.ToArray());
            form_full_mesh.SetConfig(traffic_config_.mesh_ports.ToArray());
            form_many_to_many.SetConfig(traffic_config_.pair.ToArray());

            radioButton_one_to_many.CheckedChanged += new EventHandler(OnTrafficModeChanged);
            radioButton_pair.CheckedChanged += new EventHandler(OnTrafficModeChanged);
            radioButton_rotate.CheckedChanged += new EventHandler(OnTrafficModeChanged);
            radioButton_mesh.CheckedChanged += new EventHandler(OnTrafficModeChanged);
            radioButton_many_to_many.CheckedChanged += new EventHandler(OnTrafficModeChanged);
        }

        /// <summary>
        /// Protocol handlers are detached while the controls mirror the config, so the refresh does
        /// not save back into the config.
        /// </summary>
        void ShowConfig_Protcol()
        {
            if (traffic_config_ == null)
            {
                return;
            }

            radioButton_l3_none.CheckedChanged -= new EventHandler(Protocol_CheckedChanged);
            radioButton_l3_ipv4.CheckedChanged -= new EventHandler(Protocol_CheckedChanged);
            checkBox_udp.CheckedChanged -= new EventHandler(Protocol_CheckedChanged);
            checkBox_vlan.CheckedChanged -= new EventHandler(Protocol_CheckedChanged);
            checkBox_xtag.CheckedChanged -= new EventHandler(Protocol_CheckedChanged);

            radioButton_l3_none.Checked = !traffic_config_.enable_ipv4 && !traffic_config_.enable_ipv6;
            radioButton_l3_ipv4.Checked = traffic_config_.enable_ipv4;

            // IPv6 is offered only when EnableIPv6 is set. If the config asks for IPv6 anyway, the
            // IPv6 radio is disabled and Ethernet II is checked instead. The config itself is left
            // unchanged until the next save.
            if (enable_ipv6)
            {
                radioButton_l3_ipv6.Enabled = true;
                radioButton_l3_ipv6.Checked = traffic_config_.enable_ipv6;
            }
            else if (traffic_config_.enable_ipv6)
            {
                radioButton_l3_ipv6.Enabled = false;
                radioButton_l3_none.Checked = true;
            }

            // UDP is set before ChangeUI_Protocol, which may uncheck it again when no IP layer is
            // on.
            checkBox_udp.Checked = traffic_config_.enable_udp;

            checkBox_vlan.Checked = traffic_config_.enable_vlan;
            checkBox_xtag.Checked = traffic_config_.enable_xtag;

            radioButton_l3_none.CheckedChanged += new EventHandler(Protocol_CheckedChanged);
            radioButton_l3_ipv4.CheckedChanged += new EventHandler(Protocol_CheckedChanged);
            checkBox_udp.CheckedChanged += new EventHandler(Protocol_CheckedChanged);
            checkBox_vlan.CheckedChanged += new EventHandler(Protocol_CheckedChanged);
            checkBox_xtag.CheckedChanged += new EventHandler(Protocol_CheckedChanged);

            ChangeUI_Protocol();
        }

        /// <summary>
        /// Stays empty until the form has loaded. With fewer than two usable ports the grid is
        /// cleared.
        /// </summary>
        void ShowConfig_StreamOverview()
        {
            if (!form_loaded)
            {
                return;
            }

            if (traffic_config_ == null)
            {
                return;
            }

            // streams is keyed by tx port uid, so rows appear port by port in uid order, with each
            // port's entries in their stored order.
            SortedDictionary<uint, TxStreamConfig> streams = GenerateTxStreamsConfig();
            if (streams == null)
            {
                fpSpread_stream_overview_Sheet1.RowCount = 0;
                return;
            }

            // One row per tx entry across all ports. For example, 3 ports with 2 entries each give
            // 6 rows.
            int row_number = 0;
            foreach (TxStreamConfig c in streams.Values)
            {
                row_number += c.Count;
            }

            fpSpread_stream_overview_Sheet1.RowCount = row_number;

            int index = 0;
            foreach (TxStreamConfig c in streams.Values)
            {
                foreach (TxEntry entry in c.Entries)
                {
                    ShowTxEntry(index++, entry);
                }
            }
        }

        /// <summary>
        /// Rebuilds the hidden preview sheet that GetCustomCounterConfig later saves. Row 0 holds
        /// the column titles. Each later row stands for one tx entry, and each cell's Tag holds the
        /// CounterCell that says which port and index feed it.
        /// </summary>
        void ShowCounterPreview()
        {
            if (traffic_config_ == null)
            {
                return;
            }

            // Dropping to zero rows and columns and then restoring the old size wipes every cell's
            // value, type and Tag while keeping the sheet size.
            int row_number = fpSpread_custom_counter_preview_Sheet1.RowCount;
            int col_number = fpSpread_custom_counter_preview_Sheet1.ColumnCount;
            fpSpread_custom_counter_preview_Sheet1.RowCount = 0;
            fpSpread_custom_counter_preview_Sheet1.ColumnCount = 0;
            fpSpread_custom_counter_preview_Sheet1.RowCount = row_number;
            fpSpread_custom_counter_preview_Sheet1.ColumnCount = col_number;

            // The sheet is wiped first even when custom counters are off, so switching them off
            // leaves an empty preview.
            if (!traffic_config_.config_custmon_counter)
            {
                return;
            }

            // traffic must be ok
            if (SelectedAndExistingPortsNumber() < 2)
            {
                return;
            }

            // Titles follow sel_counter_items order, one column per item, starting at column 0.
            for (int column_index = 0; column_index < traffic_config_.sel_counter_items.Count; column_index++)
            {
                fpSpread_custom_counter_preview_Sheet1.Cells[0, column_index].Value = CustomCounterConfig.GetCounterItemText(traffic_config_.sel_counter_items[column_index]);
                fpSpread_custom_counter_preview_Sheet1.Cells[0, column_index].HorizontalAlignment = CellHorizontalAlignment.Center;
                fpSpread_custom_counter_preview_Sheet1.Cells[0, column_index].VerticalAlignment = CellVerticalAlignment.Center;
            }


            TxStreamConfig[] tx_configs = GetTxStreamConfig();
            GenRxScntConfig();

            if (tx_configs == null)
            {
                return;
            }

            int entry_index = 0;

            // Here entry_index is only the total count of tx entries over all ports, used to size
            // the sheet; two ports with 3 and 1 entries give 4.
            foreach (TxStreamConfig tx_cfg in tx_configs)
            {
                entry_index += tx_cfg.Count;
            }


            // The sheet only grows, never shrinks: 4 tx entries need 5 rows, one for the titles.
            // Extra rows left from a larger earlier layout stay empty.
            if (row_number < (entry_index + 1))
            {
                fpSpread_custom_counter_preview_Sheet1.RowCount = entry_index + 1;
            }


            int row_index = 0;
            // Shared cell type that shows "-" while a cell has no value yet.
            GeneralCellType na_type = new GeneralCellType();
            na_type.NullDisplay = "-";

            foreach (TxStreamConfig tx_cfg in tx_configs)
            {
                for (int tx_entry_index = 0; tx_entry_index < tx_cfg.Count; tx_entry_index++)
                {
                    // row_index advances before the skip checks below, so an entry without an rx
                    // port or rx counter leaves an empty row. Later entries still keep the row
                    // that matches their position.
                    row_index++;
                    TxEntry tx_entry = tx_cfg[tx_entry_index];

                    // tx_entry.uid must be a key of all_ports_, or the indexer throws.
                    Port tx_port = all_ports_[tx_entry.uid];
                    
                    if (!all_ports_.ContainsKey(tx_entry.to_uid))
                    {
                        continue;
                    }

                    Port rx_port = all_ports_[tx_entry.to_uid];
                    
                    int rx_index = RxScntIndexInRxStream(rx_port.uid, tx_entry.stream_id);
                    if (rx_index == -1)
                    {
                        continue;
                    }


                    for (int column_index = 0; column_index < traffic_config_.sel_counter_items.Count; column_index++)
                    {
                        CustomCounterConfig.CounterItem item = traffic_config_.sel_counter_items[column_index];

                        switch (item)
                        {
                            case CustomCounterConfig.CounterItem.COUNTER_TX_PORT_NAME:
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].CellType = na_type;
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].HorizontalAlignment = CellHorizontalAlignment.Left;
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].VerticalAlignment = CellVerticalAlignment.Center;
                                // Tx port items tag the cell with the tx port and this entry's
                                // entry_index cast to byte; the row and column in the Tag are the
                                // cell's own.
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].Tag = new CustomCounterConfig.CounterCell(0, row_index, column_index, tx_port.PortName, tx_port.cid, tx_port.bid, tx_port.pid, CustomCounterConfig.CounterType.TX_PORT, (byte)tx_entry.entry_index, item);
                                break;
                            case CustomCounterConfig.CounterItem.UID:
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].CellType = na_type;
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].HorizontalAlignment = CellHorizontalAlignment.Left;
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].VerticalAlignment = CellVerticalAlignment.Center;
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].Tag = new CustomCounterConfig.CounterCell(0, row_index, column_index, tx_port.PortName, tx_port.cid, tx_port.bid, tx_port.pid, CustomCounterConfig.CounterType.TX_PORT, (byte)tx_entry.entry_index, item);
                                break;
                            case CustomCounterConfig.CounterItem.COUNTER_TX_PORT_MAC:
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].CellType = na_type;
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].HorizontalAlignment = CellHorizontalAlignment.Left;
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].VerticalAlignment = CellVerticalAlignment.Center;
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].Tag = new CustomCounterConfig.CounterCell(0, row_index, column_index, tx_port.PortName, tx_port.cid, tx_port.bid, tx_port.pid, CustomCounterConfig.CounterType.TX_PORT, (byte)tx_entry.entry_index, item);
                                break;

                            case CustomCounterConfig.CounterItem.TX_PACKET_UPPER_32BIT:
                            case CustomCounterConfig.CounterItem.TX_PACKET_LOWER_32BIT:
                                // Packet count cells use the UInt64 cell type with "-" shown while
                                // empty, right aligned like every numeric column.
                                SpGridHelper.SetCellType_UInt64(fpSpread_custom_counter_preview_Sheet1, row_index, column_index, row_index, column_index, "-");
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].HorizontalAlignment = CellHorizontalAlignment.Right;
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].VerticalAlignment = CellVerticalAlignment.Center;
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].Tag = new CustomCounterConfig.CounterCell(0, row_index, column_index, tx_port.PortName, tx_port.cid, tx_port.bid, tx_port.pid, CustomCounterConfig.CounterType.TX_PORT, (byte)tx_entry.entry_index, item);
                                break;

                            case CustomCounterConfig.CounterItem.COUNTER_RX_PORT_NAME:
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].CellType = na_type;
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].HorizontalAlignment = CellHorizontalAlignment.Left;
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].VerticalAlignment = CellVerticalAlignment.Center;
                                // Rx port items tag the cell with the rx port and rx_index, the
                                // entry's offset inside that port's counter block.
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].Tag = new CustomCounterConfig.CounterCell(0, row_index, column_index, rx_port.PortName, rx_port.cid, rx_port.bid, rx_port.pid, CustomCounterConfig.CounterType.RX_PORT, (byte)rx_index, item);
                                break;

                            case CustomCounterConfig.CounterItem.COUNTER_RX_PORT_MAC:
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].CellType = na_type;
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].HorizontalAlignment = CellHorizontalAlignment.Left;
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].VerticalAlignment = CellVerticalAlignment.Center;
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].Tag = new CustomCounterConfig.CounterCell(0, row_index, column_index, rx_port.PortName, rx_port.cid, rx_port.bid, rx_port.pid, CustomCounterConfig.CounterType.RX_PORT, (byte)rx_index, item);
                                break;

                            case CustomCounterConfig.CounterItem.RX_PACKET_UPPER_32BIT:
                            case CustomCounterConfig.CounterItem.RX_PACKET_LOWER_32BIT:

                                SpGridHelper.SetCellType_UInt64(fpSpread_custom_counter_preview_Sheet1, row_index, column_index, row_index, column_index, "-");
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].HorizontalAlignment = CellHorizontalAlignment.Right;
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].VerticalAlignment = CellVerticalAlignment.Center;
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].Tag = new CustomCounterConfig.CounterCell(0, row_index, column_index, rx_port.PortName, rx_port.cid, rx_port.bid, rx_port.pid, CustomCounterConfig.CounterType.RX_PORT, (byte)rx_index, item);
                                break;

                            case CustomCounterConfig.CounterItem.RX_PPS:
                                // RX_PPS and LATENCY_JITTER are the two items given the double
                                // cell type; they differ only in the last argument, 2 here and 8
                                // for jitter.
                                SpGridHelper.SetCellType_Double(fpSpread_custom_counter_preview_Sheet1, row_index, column_index, row_index, column_index, "-", 2);
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].HorizontalAlignment = CellHorizontalAlignment.Right;
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].VerticalAlignment = CellVerticalAlignment.Center;
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].Tag = new CustomCounterConfig.CounterCell(0, row_index, column_index, rx_port.PortName, rx_port.cid, rx_port.bid, rx_port.pid, CustomCounterConfig.CounterType.RX_PORT, (byte)rx_index, item);
                                break;

                            case CustomCounterConfig.CounterItem.T64_PACKET:
                            case CustomCounterConfig.CounterItem.T127_PACKET:
                            case CustomCounterConfig.CounterItem.T255_PACKET:
                                SpGridHelper.SetCellType_UInt64(fpSpread_custom_counter_preview_Sheet1, row_index, column_index, row_index, column_index, "-");
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].HorizontalAlignment = CellHorizontalAlignment.Right;
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].VerticalAlignment = CellVerticalAlignment.Center;
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].Tag = new CustomCounterConfig.CounterCell(0, row_index, column_index, rx_port.PortName, rx_port.cid, rx_port.bid, rx_port.pid, CustomCounterConfig.CounterType.RX_PORT, (byte)rx_index, item);
                                break;

                            case CustomCounterConfig.CounterItem.LATENCY_MIN:
                            case CustomCounterConfig.CounterItem.LATENCY_MAX:
                            case CustomCounterConfig.CounterItem.LATENCY_AVERAGE:
                            case CustomCounterConfig.CounterItem.SEQ_ERR_PACKET:
                                // Latency and sequence error cells use the general number type
                                // instead of UInt64.
                                SpGridHelper.SetCellType_GeneralNumber(fpSpread_custom_counter_preview_Sheet1, row_index, column_index, row_index, column_index, "-");
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].HorizontalAlignment = CellHorizontalAlignment.Right;
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].VerticalAlignment = CellVerticalAlignment.Center;
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].Tag = new CustomCounterConfig.CounterCell(0, row_index, column_index, rx_port.PortName, rx_port.cid, rx_port.bid, rx_port.pid, CustomCounterConfig.CounterType.RX_PORT, (byte)rx_index, item);
                                break;

                            case CustomCounterConfig.CounterItem.T511_PACKET:
                            case CustomCounterConfig.CounterItem.T1023_PACKET:
                            case CustomCounterConfig.CounterItem.T1518_PACKET:
                            case CustomCounterConfig.CounterItem.T1519_PACKET:
                                SpGridHelper.SetCellType_UInt64(fpSpread_custom_counter_preview_Sheet1, row_index, column_index, row_index, column_index, "-");
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].HorizontalAlignment = CellHorizontalAlignment.Right;
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].VerticalAlignment = CellVerticalAlignment.Center;
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].Tag = new CustomCounterConfig.CounterCell(0, row_index, column_index, rx_port.PortName, rx_port.cid, rx_port.bid, rx_port.pid, CustomCounterConfig.CounterType.RX_PORT, (byte)rx_index, item);
                                break;

                            case CustomCounterConfig.CounterItem.LATENCY_JITTER:
                                SpGridHelper.SetCellType_Double(fpSpread_custom_counter_preview_Sheet1, row_index, column_index, row_index, column_index, "-", 8);
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].HorizontalAlignment = CellHorizontalAlignment.Right;
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].VerticalAlignment = CellVerticalAlignment.Center;
                                fpSpread_custom_counter_preview_Sheet1.Cells[row_index, column_index].Tag = new CustomCounterConfig.CounterCell(0, row_index, column_index, rx_port.PortName, rx_port.cid, rx_port.bid, rx_port.pid, CustomCounterConfig.CounterType.RX_PORT, (byte)rx_index, item);
                                break;
                            default:
                                break;

                        }
                    }
                }
            }

            // Name columns get 220, MAC columns 230, and all counter value columns 140.
            for (int column_index = 0; column_index < traffic_config_.sel_counter_items.Count; column_index++)
            {
                switch (traffic_config_.sel_counter_items[column_index])
                {
                    case CustomCounterConfig.CounterItem.COUNTER_TX_PORT_NAME:
                    case CustomCounterConfig.CounterItem.COUNTER_RX_PORT_NAME:
                    case CustomCounterConfig.CounterItem.UID:
                        fpSpread_custom_counter_preview_Sheet1.Columns[column_index].Width = 220;
                        break;

                    case CustomCounterConfig.CounterItem.COUNTER_TX_PORT_MAC:
                    case CustomCounterConfig.CounterItem.COUNTER_RX_PORT_MAC:
                        fpSpread_custom_counter_preview_Sheet1.Columns[column_index].Width = 230;
                        break;

                    case CustomCounterConfig.CounterItem.TX_PACKET_UPPER_32BIT:
                    case CustomCounterConfig.CounterItem.TX_PACKET_LOWER_32BIT:

                    case CustomCounterConfig.CounterItem.RX_PACKET_UPPER_32BIT:
                    case CustomCounterConfig.CounterItem.RX_PACKET_LOWER_32BIT:
                    case CustomCounterConfig.CounterItem.RX_PPS:

                    case CustomCounterConfig.CounterItem.T64_PACKET:
                    case CustomCounterConfig.CounterItem.T127_PACKET:
                    case CustomCounterConfig.CounterItem.T255_PACKET:

                    case CustomCounterConfig.CounterItem.LATENCY_MIN:
                    case CustomCounterConfig.CounterItem.LATENCY_MAX:
                    case CustomCounterConfig.CounterItem.LATENCY_AVERAGE:
                    case CustomCounterConfig.CounterItem.SEQ_ERR_PACKET:

                    case CustomCounterConfig.CounterItem.T511_PACKET:
                    case CustomCounterConfig.CounterItem.T1023_PACKET:
                    case CustomCounterConfig.CounterItem.T1518_PACKET:
                    case CustomCounterConfig.CounterItem.T1519_PACKET:

                    case CustomCounterConfig.CounterItem.LATENCY_JITTER:
                        fpSpread_custom_counter_preview_Sheet1.Columns[column_index].Width = 140;
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Handlers are detached so repopulating the combo box and lists does not save partial
        /// settings back.
        /// </summary>
        void ShowConfig_Counter()
        {
            if (traffic_config_ == null)
            {
                return;
            }

            comboBox_stream_counter_rule.SelectedIndexChanged -= new EventHandler(On_counter_setting_Changed);
            checkBox_config_custom_counter.CheckedChanged -= new EventHandler(On_counter_setting_Changed);
            listBox_sel_counter.SelectedIndexChanged -= new EventHandler(listBox_sel_counter_SelectedIndexChanged);

            checkBox_config_custom_counter.Checked = traffic_config_.config_custmon_counter;


            // GetRxScntRule returns byte keys mapped to display text; ValueMember and
            // DisplayMember name the Key and Value properties of each dictionary entry.
            Dictionary<byte, string> rx_scnt_rule = traffic_config_.GetRxScntRule();

            BindingSource bs = new BindingSource();
            bs.DataSource = rx_scnt_rule;

            // A new BindingSource is created on every data pass and replaces the combo's previous
            // one.
            comboBox_stream_counter_rule.DataSource = bs;
            comboBox_stream_counter_rule.ValueMember = "Key";
            comboBox_stream_counter_rule.DisplayMember = "Value";
            
            // The rule keys are bytes, so the value is cast to byte to match a key. An unmatched
            // value leaves no selection, and the first rule is shown instead.
            comboBox_stream_counter_rule.SelectedValue = (byte)traffic_config_.rx_scnt_rule;
            if (comboBox_stream_counter_rule.SelectedIndex == -1)
            {
                comboBox_stream_counter_rule.SelectedIndex = 0;
            }

            // The config hands out fresh lists, so both binding sources are pointed at them and
            // told to re-read.
            unsel_counter_items = traffic_config_.GetUnselCounterItems();
            sel_counter_items = traffic_config_.GetSelCounterItems();

            // These null checks cover a call made before InitCounterListbox has created the
            // sources.
            if (bs_unsel_counter != null)
            {
                bs_unsel_counter.DataSource = unsel_counter_items;
                bs_unsel_counter.ResetBindings(true);
            }

            if (bs_sel_counter != null)
            {
                bs_sel_counter.DataSource = sel_counter_items;
                bs_sel_counter.ResetBindings(true);
            }


            comboBox_stream_counter_rule.SelectedIndexChanged += new EventHandler(On_counter_setting_Changed);
            checkBox_config_custom_counter.CheckedChanged += new EventHandler(On_counter_setting_Changed);
            listBox_sel_counter.SelectedIndexChanged += new EventHandler(listBox_sel_counter_SelectedIndexChanged);

            // Runs after the lists are rebound, and reads sel_counter_items straight from the
            // config.
            ShowCounterPreview();
        }

        #endregion

        #region --- save config ---
        
        /// <summary>
        /// Only ports with property, overview config and port_cfg all set take part. scnt_cfg is
        /// left null for the generator to fill.
        /// </summary>
        Dictionary<uint, BSTrafficFlowConfig.PerPortData> GenPortData()
        {
            Dictionary<uint, BSTrafficFlowConfig.PerPortData> port_data_dict = new Dictionary<uint, BSTrafficFlowConfig.PerPortData>();
            foreach (Port p in all_ports_.Values)
            {
                // app_port is p itself, found again by its uid.
                Port app_port = all_ports_[p.uid];
                if (app_port != null && app_port.property != null && app_port.over_view_config != null && app_port.port_cfg != null)
                {
                    BSTrafficFlowConfig.PerPortData port_data = new BSTrafficFlowConfig.PerPortData();
                    port_data.Init(app_port.cid, app_port.bid, app_port.pid, app_port.CardType, app_port.CardName, app_port.pidName, app_port.PortTag, app_port.PortName);

                    // These are passed by reference, so the generators work on the Port's own
                    // objects.
                    port_data.property = app_port.property;
                    port_data.speed = app_port.speed;
                    port_data.port_overview_cfg = app_port.over_view_config;
                    port_data.tx_stream_cfg = app_port.tx_stream_cfg;
                    port_data.port_cfg = app_port.port_cfg;
                    port_data.scnt_cfg = null;
                    // A gateway MAC is offered only with IPv4 on and a report that has a result.
                    // The MAC bytes are copied, so later changes to the report do not reach the
                    // generated streams.
                    if (traffic_config_.enable_ipv4)
                    {
                        if (app_port.report == null || !app_port.report.HasResult())
                        {
                            port_data.gateway_mac_available = false;
                            port_data.gateway_mac = null;
                        }
                        else
                        {
                            port_data.gateway_mac_available = true;
                            port_data.gateway_mac = (byte[])app_port.report.dut_mac.Clone();
                        }
                    }
                    else
                    {
                        port_data.gateway_mac_available = false;
                        port_data.gateway_mac = null;
                    }
                    port_data_dict.Add(app_port.uid, port_data);
                }
            }
            return port_data_dict;
        }

        /// <summary>
        /// Returns the entry index from the first port, in uid order, whose streams contain this
        /// id.
        /// </summary>
        int TxStreamIndexInTxStream(int xid)
        {
            // Scans ports in uid order and returns at the first match, or -1 when no port has the
            // id.
            foreach (Port p in all_ports_.Values)
            {
                if (p.tx_stream_cfg != null)
                {
                    // FindIndex gives the entry's position in Entries, which is not necessarily
                    // the entry's own entry_index field.
                    int ret = p.tx_stream_cfg.Entries.FindIndex(n => n.stream_id == xid);
                    if (ret != -1)
                    {
                        return ret;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Maps a stream id into the rx port's counter block, which covers rx_base_id_xid up to
        /// rx_base_id_xid + rx_block_size - 1. For example, with base 100 and block size 8, ids
        /// 100..107 give 0..7 and id 108 gives -1. It also returns -1 when the port is unknown or
        /// has no counter config yet.
        /// </summary>
        int RxScntIndexInRxStream(uint rx_uid, int xid)
        {
            if (!all_ports_.ContainsKey(rx_uid))
            {
                return -1;
            }

            Port rx_port = all_ports_[rx_uid];
            if (rx_port.scnt_cfg == null)
            {
                return -1;
            }

            int start = (int)rx_port.scnt_cfg.rx_base_id_xid;
            // end is inclusive. A block size of 0 puts end one below start, so base 100 gives end
            // 99 and every id returns -1.
            int end = (int)rx_port.scnt_cfg.rx_base_id_xid + rx_port.scnt_cfg.rx_block_size - 1;
            if (xid >= start && xid <= end)
            {
                return xid - start;
            }

            return -1;
        }

        /// <summary>
        /// Selected ports are counted only if they are still in all_ports_, so ports removed with
        /// DelPort no longer count.
        /// </summary>
        int SelectedAndExistingPortsNumber()
        {
            int port_number = 0;
            // Needs traffic_config_ set; SelPorts comes from the config's current port map.
            foreach (PortBase p in traffic_config_.SelPorts())
            {
                if (all_ports_.ContainsKey(p.uid))
                {
                    port_number++;
                }
            }
            return port_number;
        }

        List<PortBase> SelectedAndExistingPorts()
        {
            List<PortBase> ret = new List<PortBase>();
            // The config's PortBase objects are returned, not the dialog's Port objects, in
            // SelPorts order.
            foreach (PortBase p in traffic_config_.SelPorts())
            {
                if (all_ports_.ContainsKey(p.uid))
                {
                    ret.Add(p);
                }
            }
            return ret;
        }

        /// <summary>
        /// The tx port must have a non-null tx_stream_cfg. An unknown tx port returns null, and no
        /// matching entry also returns null.
        /// </summary>
        TxEntry FindTxEntry(uint tx_uid, uint rx_uid)
        {
            if (!all_ports_.ContainsKey(tx_uid))
            {
                return null;
            }

            // Find returns the first entry headed for rx_uid, so when one tx port sends several
            // streams to the same rx port only the first is found.
            return all_ports_[tx_uid].tx_stream_cfg.Entries.Find(n => n.to_uid == rx_uid);
        }

        /// <summary>
        /// Fills one stream grid row. The row Tag keeps the TxEntry so alias edits can find it. The
        /// rx column stays blank when the destination port is no longer known.
        /// </summary>
        void ShowTxEntry(int row, TxEntry entry)
        {
            if (entry == null)
            {
                return;
            }

            // The tx port is looked up directly, so entry.uid must be a known port; only the rx
            // side is checked.
            Port tx_port = all_ports_[entry.uid];

            Port rx_port = null;
            if (all_ports_.ContainsKey(entry.to_uid))
            {
                rx_port = all_ports_[entry.to_uid];
            }
            
            fpSpread_stream_overview_Sheet1.Rows[row].Tag = entry;
            fpSpread_stream_overview_Sheet1.Cells[row, (int)StreamOverviewColIndex.StreamAlias].Value = entry.alias;
            fpSpread_stream_overview_Sheet1.Cells[row, (int)StreamOverviewColIndex.TxPort].Value = tx_port.PortName;
            if (rx_port != null)
            {
                fpSpread_stream_overview_Sheet1.Cells[row, (int)StreamOverviewColIndex.RxPort].Value = rx_port.PortName;
            }
            fpSpread_stream_overview_Sheet1.Cells[row, (int)StreamOverviewColIndex.XID].Value = entry.stream_id;
            fpSpread_stream_overview_Sheet1.Cells[row, (int)StreamOverviewColIndex.VID].Value = entry.GetVID1();

            // entry.Tag must be the TrafficFlowPortOverViewEntry the stream was built from.
            // IPAddress accepts only a 4- or 16-byte array, so mask_v4 must be one of those
            // lengths.
            System.Net.IPAddress netmask = new System.Net.IPAddress((entry.Tag as TrafficFlowPortOverViewEntry).mask_v4);
            // When the destination needs a gateway, DA is shown only after the tx port has a
            // gateway MAC result; before that it shows "n/a".
            if (entry.NeedGatewayMAC(netmask))
            {
                if (tx_port.report != null && tx_port.report.HasResult())
                {
                    fpSpread_stream_overview_Sheet1.Cells[row, (int)StreamOverviewColIndex.DA].Value = Helper_MAC.MACByteArrayToString(entry.GetDA());
                }
                else
                {
                    fpSpread_stream_overview_Sheet1.Cells[row, (int)StreamOverviewColIndex.DA].Value = "n/a";
                }
            }
            else
            {
                fpSpread_stream_overview_Sheet1.Cells[row, (int)StreamOverviewColIndex.DA].Value = Helper_MAC.MACByteArrayToString(entry.GetDA());
            }

            // Every address column is filled whatever the protocol; ChangeUI_StreamOverview hides
            // the ones not in use.
            fpSpread_stream_overview_Sheet1.Cells[row, (int)StreamOverviewColIndex.SA].Value = Helper_MAC.MACByteArrayToString(entry.GetSA());
            fpSpread_stream_overview_Sheet1.Cells[row, (int)StreamOverviewColIndex.DIP].Value = Helper_IP.IPByteArrayToString(entry.GetDIPv4());
            fpSpread_stream_overview_Sheet1.Cells[row, (int)StreamOverviewColIndex.SIP].Value = Helper_IP.IPByteArrayToString(entry.GetSIPv4());
            fpSpread_stream_overview_Sheet1.Cells[row, (int)StreamOverviewColIndex.DIPv6].Value = Helper_IP.IPv6ByteArrayToString(entry.GetDIPv6());
            fpSpread_stream_overview_Sheet1.Cells[row, (int)StreamOverviewColIndex.SIPv6].Value = Helper_IP.IPv6ByteArrayToString(entry.GetSIPv6());
            fpSpread_stream_overview_Sheet1.Cells[row, (int)StreamOverviewColIndex.UDP_DP].Value = entry.GetUDPDP();
            fpSpread_stream_overview_Sheet1.Cells[row, (int)StreamOverviewColIndex.UDP_SP].Value = entry.GetUDPSP();
        }

        /// <summary>
        /// ResetPorts runs first, then the checked radio decides the mode, and only that mode's
        /// form is read back into the config.
        /// </summary>
        private void SaveConfig_PortMap()
        {
            traffic_config_.ResetPorts();

            // The five radios share flowLayoutPanel1, so WinForms keeps at most one of them
            // checked; if none is checked, network_flow keeps its previous value.
            if (radioButton_one_to_many.Checked)
            {
                traffic_config_.network_flow = BSTrafficFlowConfig.TxFlowMode.ONE_TO_MANY;
            }
            if (radioButton_pair.Checked)
            {
                traffic_config_.network_flow = BSTrafficFlowConfig.TxFlowMode.PAIR;
            }
            if (radioButton_rotate.Checked)
            {
                traffic_config_.network_flow = BSTrafficFlowConfig.TxFlowMode.ROTATE;
            }
            if (radioButton_mesh.Checked)
            {
                traffic_config_.network_flow = BSTrafficFlowConfig.TxFlowMode.FULL_MESH;
            }
            if (radioButton_many_to_many.Checked)
            {
                traffic_config_.network_flow = BSTrafficFlowConfig.TxFlowMode.MANY_TO_MANY;
            }


            switch (traffic_config_.network_flow)
            {
                case BSTrafficFlowConfig.TxFlowMode.ONE_TO_MANY:
                    // ref passes the config fields themselves, so the form writes the new root
                    // port and member list straight into traffic_config_.
                    form_one_to_many.GetConfig(ref traffic_config_.root_port, ref traffic_config_.member_ports);
                    break;

                case BSTrafficFlowConfig.TxFlowMode.PAIR:
                    form_pair.GetConfig(ref traffic_config_.pair_ports);
                    break;

                case BSTrafficFlowConfig.TxFlowMode.ROTATE:
                    form_rotate.GetConfig(ref traffic_config_.rotate_ports);
                    break;

                case BSTrafficFlowConfig.TxFlowMode.FULL_MESH:
                    form_full_mesh.GetConfig(ref traffic_config_.mesh_ports);
                    break;

                case BSTrafficFlowConfig.TxFlowMode.MANY_TO_MANY:
                    // GetConfig must hand back a non-null array, because AddRange throws
                    // ArgumentNullException on null. The old pairs are cleared first so the form's
                    // list fully replaces them.
                    PortAddressPair[] address_pair = null;
                    form_many_to_many.GetConfig(ref address_pair);
                    traffic_config_.pair.Clear();
                    traffic_config_.pair.AddRange(address_pair);
                    break;

                default:
                    break;
            }
        }
        
        /// <summary>
        /// Every many-to-many pair takes the address show mode that follows from the protocol just
        /// saved.
        /// </summary>
        void SaveConfig_Protocol()
        {
            traffic_config_.enable_xtag = checkBox_xtag.Checked;
            traffic_config_.enable_ipv4 = radioButton_l3_ipv4.Checked;
            traffic_config_.enable_ipv6 = radioButton_l3_ipv6.Checked;
            traffic_config_.enable_udp = checkBox_udp.Checked;
            traffic_config_.enable_vlan = checkBox_vlan.Checked;
            traffic_config_.enable_xtag = checkBox_xtag.Checked;

            // Read after the flags above are set, so the mode reflects the protocol just saved.
            ShowAddress show_address = traffic_config_.GetShowAddressMode();
            foreach (PortAddressPair p in traffic_config_.pair)
            {
                p.left_port.show_address = show_address;
                p.right_port.show_address = show_address;
            }
        }

        /// <summary>
        /// Grid rows are laid out port by port in all_ports_ key order, with one row per overview
        /// entry. For example, port A with 3 entries takes rows 0-2 and port B with 2 entries takes
        /// rows 3-4, so row 4 gives index 1. Every port must have a non-null over_view_config, or
        /// the loop throws.
        /// </summary>
        public int GetOverviewIndexByGridRowIndex(int row)
        {
            // Only the upper bound is checked here. A negative row matches no port and falls
            // through to -1.
            if (row > fpSpread_port_overview_Sheet1.RowCount - 1)
            {
                return -1;
            }

            int pre_p_index = -1;
            foreach (Port p in all_ports_.Values)
            {
                int begin_row = pre_p_index + 1;
                int end_row = begin_row + p.over_view_config.Count - 1;
                if (row >= begin_row && row <= end_row)
                {
                    return row - begin_row;
                }

                // pre_p_index becomes the last row of this port, so the next port begins right
                // after it; a port with 0 entries takes no rows.
                pre_p_index += p.over_view_config.Count;
            }

            return -1;
        }

        /// <summary>
        /// Same row layout as GetOverviewIndexByGridRowIndex, but this returns the entry object
        /// itself. A row past the last entry returns null.
        /// </summary>
        public TrafficFlowPortOverViewEntry GetOverviewConfigByGridRowIndex(int row)
        {
            int pre_p_index = -1;
            foreach (Port p in all_ports_.Values)
            {
                int begin_row = pre_p_index + 1;
                int end_row = begin_row + p.over_view_config.Count - 1;
                if (row >= begin_row && row <= end_row)
                {
                    int overview_index = row - begin_row;
                    // Returns the live entry, so callers such as SaveConfig_PortOverview and
                    // DelAddress act on the Port's own config.
                    return p.over_view_config[overview_index];
                }

                pre_p_index += p.over_view_config.Count;
            }

            return null;
        }

        /// <summary>
        /// Writes every grid row back into its overview entry, so any single cell change re-saves
        /// the whole grid. An empty VID or prefix cell converts to 0, because Convert.ToInt32
        /// returns 0 for null. A UDP port above 65535 makes Convert.ToUInt16 throw an
        /// OverflowException.
        /// </summary>
        void SaveConfig_PortOverview()
        {
            for (int row = 0; row < fpSpread_port_overview_Sheet1.RowCount; row++)
            {
                // The row Tag holds the port uid that ShowConfig_PortOverview stored.
                uint uid = Convert.ToUInt32(fpSpread_port_overview_Sheet1.Rows[row].Tag);
                // all_ports_[uid] throws KeyNotFoundException if the tagged port is no longer
                // known.
                if (all_ports_[uid].over_view_config != null)
                {
                    // The entry is found by row position, not by the Tag, so the grid rows and the
                    // model must still have the same layout, which holds between two rebuilds.
                    TrafficFlowPortOverViewEntry entry = GetOverviewConfigByGridRowIndex(row);
                    // Address columns pass the cell Text, so the Set methods parse the shown
                    // strings; VID, prefix and UDP port pass the cell Value instead.
                    entry.SetSA(fpSpread_port_overview_Sheet1.Cells[row, (int)PortOverviewColIndex.MAC].Text);
                    entry.SetVid(Convert.ToInt32(fpSpread_port_overview_Sheet1.Cells[row, (int)PortOverviewColIndex.VID].Value));
                    entry.SetSIPv4(fpSpread_port_overview_Sheet1.Cells[row, (int)PortOverviewColIndex.IPv4_IP].Text);
                    entry.SetNetmaskv4(fpSpread_port_overview_Sheet1.Cells[row, (int)PortOverviewColIndex.IPv4_Netmask].Text);
                    entry.SetGatewayv4(fpSpread_port_overview_Sheet1.Cells[row, (int)PortOverviewColIndex.IPv4_Gateway].Text);
                    entry.SetSIPv6(fpSpread_port_overview_Sheet1.Cells[row, (int)PortOverviewColIndex.IPv6_IP].Text);
                    entry.SetPrefix(Convert.ToInt32(fpSpread_port_overview_Sheet1.Cells[row, (int)PortOverviewColIndex.IPv6_Prefix].Value));
                    entry.SetGatewayv6(fpSpread_port_overview_Sheet1.Cells[row, (int)PortOverviewColIndex.IPv6_Gateway].Text);
                    entry.SetUDPSport(Convert.ToUInt16(fpSpread_port_overview_Sheet1.Cells[row, (int)PortOverviewColIndex.UDPPort].Value));
                }
            }

            // Many-to-many pairs store address snapshots. They are refreshed from the edited
            // entries by their saved index. A pair whose port is gone, or whose index is past that
            // port's entry count, keeps its old snapshot.
            ShowAddress show_address = traffic_config_.GetShowAddressMode();
            foreach (PortAddressPair p in traffic_config_.pair)
            {
                PortAddress left = p.left_port;
                PortAddress right = p.right_port;
                if (all_ports_.ContainsKey(left.uid) && all_ports_.ContainsKey(right.uid))
                {
                    TrafficFlowPortOverViewConfig left_config = all_ports_[left.uid].over_view_config;
                    TrafficFlowPortOverViewConfig right_config = all_ports_[right.uid].over_view_config;

                    // For example, a pair that saved index 2 on a port that now has 2 entries
                    // fails 2 < 2 and keeps its old address.
                    if (left.index < left_config.Count)
                    {
                        p.left_port = left_config[left.index].GetAddress(show_address);
                    }

                    if (right.index < right_config.Count)
                    {
                        p.right_port = right_config[right.index].GetAddress(show_address);
                    }
                }
            }


        }

        void SaveConfig_Counter()
        {
            traffic_config_.config_custmon_counter = checkBox_config_custom_counter.Checked;
            // Convert.ToByte gives 0 for a null SelectedValue and throws OverflowException for a
            // value above 255.
            traffic_config_.rx_scnt_rule = Convert.ToByte(comboBox_stream_counter_rule.SelectedValue);
        }

        /// <summary>
        /// True when any port with complete data has fewer entries than max_entry_numb. This drives
        /// the Add Address button.
        /// </summary>
        bool EntryAddable()
        {
            foreach (Port p in all_ports_.Values)
            {
                if (p.property == null || p.over_view_config == null || p.port_cfg == null)
                {
                    continue;
                }

                int max_entry_numb = p.port_cfg.GetMaxEntryNumber(p.property);
                max_entry_numb = 10;
                // For example, 7 entries against 10 leave 3 and return true, while a port already
                // at 10 is passed over.
                if (max_entry_numb - p.over_view_config.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True when at least one selected row is not a port's first address, because the first
        /// address cannot be deleted.
        /// </summary>
        bool EntryDeletable()
        {
            foreach (int row in SpGridHelper.GetSelectedRows(fpSpread_port_overview_Sheet1))
            {
                // Each selected row is resolved to its entry through the shared row layout.
                TrafficFlowPortOverViewEntry entry = GetOverviewConfigByGridRowIndex(row);
                if (entry.index != 0)
                {
                    return true;
                }
            }

            return false;
        }
        #endregion

        #region --- Update UI ---
        /// <summary>
        /// The gateway MAC button needs IPv4, and the IPv6 columns follow the config's IPv6 switch.
        /// </summary>
        void ChangeUI_PortOverview()
        {
            if (traffic_config_ == null)
            {
                return;
            }

            bool sel_all = false;
            int[] sl = SpGridHelper.GetSelWholeRowsExceptColspan(fpSpread_port_overview_Sheet1);
            if (sl != null && sl.Length != 0)
            {
                sel_all = true;
            }

            // With no ports, the default, add and delete buttons are all disabled.
            bool port_exist = all_ports_.Count != 0;

            toolStripButton_default.Enabled = port_exist;
            // This button is hidden in the designer; only its Enabled state is kept in step here.
            toolStripButton_get_dut_mac.Enabled = port_exist && traffic_config_.enable_ipv4;

            toolStripButton_add_address.Enabled = port_exist && EntryAddable();
            toolStripButton_del_address.Enabled = port_exist && EntryDeletable();

            // Hidden columns keep their cells, so SaveConfig_PortOverview still reads and writes
            // the IPv6 values while IPv6 is off.
            fpSpread_port_overview_Sheet1.Columns[(int)PortOverviewColIndex.IPv6_IP].Visible = traffic_config_.enable_ipv6;
            fpSpread_port_overview_Sheet1.Columns[(int)PortOverviewColIndex.IPv6_Prefix].Visible = traffic_config_.enable_ipv6;
            fpSpread_port_overview_Sheet1.Columns[(int)PortOverviewColIndex.IPv6_Gateway].Visible = traffic_config_.enable_ipv6;
        }

        void ChangeUI_PortMap()
        {
            if (traffic_config_ == null)
            {
                return;
            }

            // Runs on every UI pass, so the panel shows the form for the current network_flow,
            // including right after a mode switch.
            switch (traffic_config_.network_flow)
            {
                case BSTrafficFlowConfig.TxFlowMode.ONE_TO_MANY:
                    Helper_Form.FillFormToPanel(form_one_to_many, panel_port_map);
                    break;

                case BSTrafficFlowConfig.TxFlowMode.PAIR:
                    Helper_Form.FillFormToPanel(form_pair, panel_port_map);
                    break;

                case BSTrafficFlowConfig.TxFlowMode.ROTATE:
                    Helper_Form.FillFormToPanel(form_rotate, panel_port_map);
                    break;

                case BSTrafficFlowConfig.TxFlowMode.FULL_MESH:
                    Helper_Form.FillFormToPanel(form_full_mesh, panel_port_map);
                    break;

                case BSTrafficFlowConfig.TxFlowMode.MANY_TO_MANY:
                    Helper_Form.FillFormToPanel(form_many_to_many, panel_port_map);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// UDP needs an IP layer. Unchecking the box here raises Protocol_CheckedChanged when its
        /// handler is attached, which saves and refreshes again.
        /// </summary>
        void ChangeUI_Protocol()
        {
            bool l4_is_enabled = traffic_config_.enable_ipv4 || traffic_config_.enable_ipv6;

            // For example, Ethernet II with UDP checked disables the box and unchecks it, and the
            // handler then saves enable_udp as false.
            checkBox_udp.Enabled = l4_is_enabled;
            if (!l4_is_enabled)
            {
                checkBox_udp.Checked = false;
            }
        }

        void ChangeUI_StreamOverview()
        {
            // Visibility follows the controls rather than the config, so it matches what the
            // protocol page shows.
            fpSpread_stream_overview_Sheet1.Columns[(int)StreamOverviewColIndex.XID].Visible = checkBox_xtag.Checked;
            fpSpread_stream_overview_Sheet1.Columns[(int)StreamOverviewColIndex.VID].Visible = checkBox_vlan.Checked;

            fpSpread_stream_overview_Sheet1.Columns[(int)StreamOverviewColIndex.DIP].Visible = radioButton_l3_ipv4.Checked;
            fpSpread_stream_overview_Sheet1.Columns[(int)StreamOverviewColIndex.SIP].Visible = radioButton_l3_ipv4.Checked;

            fpSpread_stream_overview_Sheet1.Columns[(int)StreamOverviewColIndex.DIPv6].Visible = radioButton_l3_ipv6.Checked;
            fpSpread_stream_overview_Sheet1.Columns[(int)StreamOverviewColIndex.SIPv6].Visible = radioButton_l3_ipv6.Checked;

            fpSpread_stream_overview_Sheet1.Columns[(int)StreamOverviewColIndex.UDP_DP].Visible = checkBox_udp.Checked;
            fpSpread_stream_overview_Sheet1.Columns[(int)StreamOverviewColIndex.UDP_SP].Visible = checkBox_udp.Checked;
        }

        /// <summary>
        /// The transfer buttons are updated only while custom counters are on. Otherwise
        /// panel_counter is disabled and holds them anyway.
        /// </summary>
        private void ChangeUI_Counter()
        {
            bool em = checkBox_config_custom_counter.Checked;
            label_stream_counter_rule.Enabled = em;
            comboBox_stream_counter_rule.Enabled = em;
            panel_counter.Enabled = em;

            // SelectedIndex is the lowest selected index, or -1 with nothing selected.
            int sel_index_start = listBox_sel_counter.SelectedIndex;
            // Up and down move one contiguous block: with 2, 3 and 4 selected out of 6 items, the
            // end is 4, which is below 5, so Down stays enabled. Other selections disable them.
            int sel_index_end = listBox_sel_counter.SelectedIndices.Count > 0 ? listBox_sel_counter.SelectedIndices[listBox_sel_counter.SelectedIndices.Count - 1] : -1;
            // With no selection, -1 - (-1) + 1 gives 1, which differs from the count of 0, so
            // block is false and both move buttons go off.
            bool block = sel_index_end - sel_index_start + 1 == listBox_sel_counter.SelectedIndices.Count;

            // For example, a block that starts at 0 cannot move up, so Up is disabled.
            button_up_sel_counter_item.Enabled = block && sel_index_start > 0;
            button_down_sel_counter_item.Enabled = block && sel_index_start >= 0 && sel_index_end < listBox_sel_counter.Items.Count - 1;
            if (em)
            {
                button_cnt_all_to_right.Enabled = listBox_unsel_counter.Items.Count != 0;
                button_cnt_sel_to_right.Enabled = listBox_unsel_counter.SelectedIndices.Count != 0;

                button_cnt_sel_to_left.Enabled = listBox_sel_counter.SelectedIndices.Count != 0;
                button_cnt_all_to_left.Enabled = listBox_sel_counter.Items.Count != 0;
            }
        }

        /// <summary>
        /// Back is disabled on the first page, Next on the last. Apply follows CheckApplyEnable on
        /// every UI refresh.
        /// </summary>
        void ChangeUI_Button()
        {
            button_back.Enabled = listBox_menu.SelectedIndex != 0;
            // With the five pages, Next turns off at index 4.
            button_next.Enabled = listBox_menu.SelectedIndex != listBox_menu.Items.Count - 1;

            // Apply is judged again on every UI pass, for example right after a gateway lookup has
            // cleared the reports.
            button_ok.Enabled = CheckApplyEnable();
        }

        /// <summary>
        /// Order matters here. ShowConfig_StreamOverview regenerates the tx streams and writes them
        /// into each Port's tx_stream_cfg. ShowConfig_Counter then reads those same fields through
        /// GetTxStreamConfig to build the preview, so the stream overview must run first or the
        /// preview shows the previous streams.
        /// </summary>
        void UpdateConfig()
        {
            // Port overview and protocol come first; the port map then rereads each port's address
            // list from the overview configs, so it offers the same entries the grid shows.
            ShowConfig_PortOverview();

            ShowConfig_Protcol();
            ShowConfig_PortMap();
            ShowConfig_StreamOverview();
            ShowConfig_Counter();
            // Cleared only after ShowConfig_StreamOverview has passed the flag to
            // GenTxStreamsConfigs. The next rebuild then reuses the current port selection unless
            // a map or mode change sets the flag again.
            selected_ports_changed = false;
        }

        void ChangeUI()
        {
            // These steps set Enabled, Visible and the docked map form. ChangeUI_Protocol may also
            // uncheck UDP, which raises Protocol_CheckedChanged in the middle of this pass.
            ChangeUI_PortOverview();
            ChangeUI_Protocol();

            ChangeUI_PortMap();
            ChangeUI_StreamOverview();
            ChangeUI_Counter();

            ChangeUI_Button();
        }

        /// <summary>
        /// Central refresh. Callers set update_config to rebuild every grid and list from the
        /// model, and update_ui to recompute enabled and visible states, then call this. Each flag
        /// is cleared only after its pass finishes, so a handler that calls back in during the pass
        /// runs that pass again.
        /// </summary>
        void TransferDataToWindow()
        {
            if (update_config)
            {
                // UpdateConfig runs before ChangeUI because the UI pass reads what the data pass
                // just wrote: the counter list contents, the regenerated tx configs that
                // CheckApplyEnable checks, and the protocol flags.
                UpdateConfig();
                update_config = false;
            }

            if (update_ui)
            {
                ChangeUI();
                update_ui = false;
            }
        }

        /// <summary>
        /// Order matters. SaveConfig_PortMap reloads traffic_config_.pair from the map form.
        /// SaveConfig_PortOverview then refreshes those pairs from the edited grid entries.
        /// SaveConfig_Protocol last stamps the final show mode onto every pair. Counter settings
        /// are not saved here, because On_counter_setting_Changed stores them as soon as they
        /// change.
        /// </summary>
        void TransferDataFromWindow()
        {
            // Needs traffic_config_ set; none of the three save methods checks for null.
            SaveConfig_PortMap();
            SaveConfig_PortOverview();
            SaveConfig_Protocol();
        }

        #endregion


        #region --- event handler ---

        /// <summary>
        /// Tab pages follow the designer order: port overview 0, protocol 1, port map 2, stream
        /// overview 3 and custom counter 4. Menu row i must stay paired with page i.
        /// </summary>
        private void listBox_menu_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Skips the work when the page already matches, for example when the index is set back
            // to the same value.
            if (tabControl1.SelectedIndex == listBox_menu.SelectedIndex)
            {
                return;
            }

            // Switching pages neither saves nor rebuilds data; only the UI pass runs, so Back and
            // Next follow the new page.
            tabControl1.SelectedIndex = listBox_menu.SelectedIndex;

            update_ui = true;
            TransferDataToWindow();


            // Entering the Stream Overview page (index 3) starts a gateway MAC lookup for the
            // streams just shown.
            if (tabControl1.SelectedIndex == 3)
            {
                GetIpv4GatewayMACByStream();
            }
        }

        /// <summary>
        /// Every radio in the group raises CheckedChanged twice per switch, once for the one
        /// unchecked and once for the one checked. Only the newly checked one is handled. The mode
        /// is picked by control Name, so renaming a radio button silently stops its mode from being
        /// set.
        /// </summary>
        private void OnTrafficModeChanged(object sender, EventArgs e)
        {
            RadioButton RadioButton = sender as RadioButton;
            if (RadioButton == null)
            {
                return;
            }

            if (!RadioButton.Checked)
            {
                return;
            }

            switch (RadioButton.Name)
            {
                case "radioButton_one_to_many":
                    traffic_config_.network_flow = BSTrafficFlowConfig.TxFlowMode.ONE_TO_MANY;
                    break;
                case "radioButton_pair":
                    traffic_config_.network_flow = BSTrafficFlowConfig.TxFlowMode.PAIR;
                    break;
                case "radioButton_rotate":
                    traffic_config_.network_flow = BSTrafficFlowConfig.TxFlowMode.ROTATE;
                    break;
                case "radioButton_mesh":
                    traffic_config_.network_flow = BSTrafficFlowConfig.TxFlowMode.FULL_MESH;
                    break;
                case "radioButton_many_to_many":
                    traffic_config_.network_flow = BSTrafficFlowConfig.TxFlowMode.MANY_TO_MANY;
                    break;
                default:
                    break;
            }

            // Outside many-to-many mode, each port's address selection is reset and only its first
            // address stays enabled. Each port therefore needs a non-null over_view_config with at
            // least one entry.
            if (traffic_config_.network_flow != BSTrafficFlowConfig.TxFlowMode.MANY_TO_MANY)
            {
                // ToArray takes a snapshot of the ports before the loop.
                foreach (Port p in all_ports_.Values.ToArray())
                {
                    // GrouSet_Select(false, false) is the same call the Disable menu item makes
                    // through GroupSet_Enable; here entry 0 is switched back on right after it.
                    p.over_view_config.GrouSet_Select(false, false);
                    p.over_view_config[0].enable = true;
                }
            }

         
            // Tells GenTxStreamsConfigs on the next rebuild that the port selection changed.
            selected_ports_changed = true;
            update_ui = true;
            update_config = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Saves the protocol controls and lets the config correct dependent settings before the
        /// full refresh.
        /// </summary>
        private void Protocol_CheckedChanged(object sender, EventArgs e)
        {
            SaveConfig_Protocol();
            traffic_config_.CorrectSetting();

            update_ui = true;
            update_config = true;
            TransferDataToWindow();
        }
        #endregion

        /// <summary>
        /// Apply stays disabled with no selected port, while an IPv4 stream that needs a gateway
        /// has no gateway MAC yet, or when custom counters are on with no counter chosen. An entry
        /// with no overview Tag also disables it.
        /// </summary>
        bool CheckApplyEnable()
        {
            if (traffic_config_.SelPortCount == 0)
            {
                return false;
            }

            // check gateway mac
            if (traffic_config_.enable_ipv4)
            {
                // GetTxStreamConfig reads the streams stored by the last rebuild; it does not
                // generate new ones.
                TxStreamConfig[] configs = GetTxStreamConfig();
                foreach (TxStreamConfig stream_cfg in configs)
                {
                    foreach (TxEntry entry in stream_cfg.Entries)
                    {
                        TrafficFlowPortOverViewEntry e = entry.Tag as TrafficFlowPortOverViewEntry;
                        if (e == null)
                        {
                            return false;
                        }

                        // IPAddress throws ArgumentException unless mask_v4 is 4 or 16 bytes long.
                        System.Net.IPAddress netmask = new System.Net.IPAddress(e.mask_v4);
                        if (entry.NeedGatewayMAC(netmask))
                        {
                            // The tx port's report is checked, the same port that
                            // GetIpv4GatewayMACByStream asks about.
                            Port port = all_ports_[entry.uid];
                            if (port.report == null || !port.report.HasResult())
                            {
                                return false;
                            }
                        }
                    }
                }
            }


            if (traffic_config_.config_custmon_counter && traffic_config_.sel_counter_items.Count == 0)
            {
                return false;
            }

            return true;

        }

        /// <summary>
        /// Runs on Apply after the grid was saved. Any mode needs at least two selected ports, and
        /// one-to-many also needs a root port.
        /// </summary>
        bool CheckInput()
        {
            // For example, pair mode with one selected port fails here, and so does one-to-many
            // with members but no root.
            if ((traffic_config_.network_flow == BSTrafficFlowConfig.TxFlowMode.ONE_TO_MANY && traffic_config_.root_port == null) || traffic_config_.SelPortCount < 2)
            {
                MessageBoxForm.Show(LanguageManage.L("Port Map is unfinished."), LanguageManage.L("Message"), MessageBoxButtons.OK);
                return false;
            }

            TxEntry t_entry = new TxEntry();
            t_entry.Init(0, 2, 1, 0, "", "", "", "");
            t_entry.SetToDefault(0, 10, 10);
            if (traffic_config_.enable_ipv4)
            {
                t_entry.SetIPv4(true);
            }
            if (traffic_config_.enable_ipv6)
            {
                t_entry.SetIPv6(true);
            }
            if (traffic_config_.enable_tcp)
            {
                t_entry.SetTCP(true);
            }
            if (traffic_config_.enable_udp)
            {
                t_entry.SetUDP(true);
            }

            // Only tx ports are checked, and each needs only its stream config, property and
            // port_cfg for the conflict check.
            Dictionary<uint, BSTrafficFlowConfig.PerPortData> port_data_dict = new Dictionary<uint, BSTrafficFlowConfig.PerPortData>();
            List<PortBase> port_list = new List<PortBase>();

            // Same tx port list as GetTxStreamConfig; every uid it returns must be in all_ports_.
            foreach (PortBase p in traffic_config_.CheckOutAllTxPorts(all_ports_.Values.ToArray()))
            {
                Port app_port = all_ports_[p.uid];
                port_list.Add(app_port);

                BSTrafficFlowConfig.PerPortData port_data = new BSTrafficFlowConfig.PerPortData();
                port_data_dict.Add(app_port.uid, port_data);

                port_data.tx_stream_cfg = app_port.tx_stream_cfg;
                port_data.property = app_port.property;
                port_data.port_cfg = app_port.port_cfg;
            }

            String reason;
            PortBase[] noneffective_ports;
            // On a conflict the reason text from the check is shown as is, and the dialog stays
            // open.
            if (!TxStreamConfig.CheckEntriesAvailableForApply(port_list.ToArray(), port_data_dict, out reason, out noneffective_ports))
            {
                // Report for entry conflict
                string caption = LanguageManage.L("Message");
                MessageBoxForm.Show(reason, caption, MessageBoxButtons.OK);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Asks for the gateway MAC once per tx port, using the first IPv4 entry of that port whose
        /// destination needs a gateway according to its netmask. The request carries that entry's
        /// source MAC, source IP and gateway IP.
        /// </summary>
        void GetIpv4GatewayMACByStream()
        {
            // Ends any cell edit in progress and moves focus off the grid before the streams are
            // read.
            fpSpread_port_overview.EditMode = false;
            toolStrip1.Focus();

            // Uses the streams from the last rebuild; when entering the Stream Overview page these
            // are the rows just shown.
            TxStreamConfig[] cfgs = this.GetTxStreamConfig();
            List<GetDutMacConfig> get_dut_mac_cfgs = new List<GetDutMacConfig>();
            List<Port> involved_ports = new List<Port>();

            foreach (TxStreamConfig c in cfgs)
            {
                foreach (TxEntry entry in c.Entries)
                {
                    // Entries without IPv4 are skipped before their Tag is read.
                    if (entry.GetIPv4Enabled())
                    {
                        TrafficFlowPortOverViewEntry e = entry.Tag as TrafficFlowPortOverViewEntry;
                        // The Tag must be the overview entry, as in ShowTxEntry; a null Tag throws
                        // here.
                        System.Net.IPAddress netmask = new System.Net.IPAddress(e.mask_v4);

                        // involved_ports deduplicates by tx port uid, so a port with several
                        // entries needing a gateway sends one request only.
                        if (entry.NeedGatewayMAC(netmask) && !involved_ports.Exists(n => n.uid == entry.uid))
                        {
                            Port port = all_ports_[entry.uid];

                            // The old result is cleared right away. Until a new report arrives
                            // through SetReport, CheckApplyEnable keeps Apply disabled and
                            // ShowTxEntry shows "n/a" as DA.
                            if (port.report != null)
                            {
                                port.report.ClearReport();
                            }

                            // Each request carries the port identity plus one selected per-DUT row
                            // built from the same port.
                            GetDutMacConfig get_dut_mac_config = new GetDutMacConfig();
                            get_dut_mac_config.Init(port.cid, port.bid, port.pid, port.CardType, port.CardName, port.pidName, port.PortTag, port.PortName);
                            get_dut_mac_config.SetToDefault();
                            GetDutMacConfig_PerDut per_dut = new GetDutMacConfig_PerDut();

                            per_dut.Init(port.cid, port.bid, port.pid, port.CardType, port.CardName, port.pidName, port.PortTag, port.PortName);

                            per_dut.select = true;
                            // The source MAC, source IP and gateway come from the overview entry
                            // in the Tag, not from the stream itself.
                            per_dut.SetSA(e.mac);
                            per_dut.SetSIPv4(e.ipv4);
                            per_dut.SetDIPv4(e.gateway_v4);
                            get_dut_mac_config.dut_ips.Add(per_dut);

                            get_dut_mac_cfgs.Add(get_dut_mac_config);
                            involved_ports.Add(port);
                        }
                    }
                }
            }


            // Refreshes button states before posting, so Apply already reflects the cleared
            // reports. Nothing is posted when no entry needs a gateway.
            if (involved_ports.Count != 0)
            {
                update_ui = true;
                TransferDataToWindow();
                // involved_ports and get_dut_mac_cfgs line up by index: item i of each belongs to
                // the same port.
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)TrafficFlowConfigForm2.EventType.GetDUTMAC, involved_ports.ToArray(), get_dut_mac_cfgs.ToArray());
            }
        }

        #region --- next/back ---

        /// <summary>
        /// Changing SelectedIndex raises listBox_menu_SelectedIndexChanged, which switches the
        /// page. The button enabling keeps the index in range.
        /// </summary>
        void button_back_Click(object sender, EventArgs e)
        {
            listBox_menu.SelectedIndex--;
        }

        void button_next_Click(object sender, EventArgs e)
        {
            listBox_menu.SelectedIndex++;
        }


        #endregion

        #region --- ip/mac table ---
        /// <summary>
        /// Ids for events posted through EventHandler; GetDUTMAC is the only member.
        /// </summary>
        public enum EventType
        {
            GetDUTMAC
        }

        /// <summary>
        /// Wraps the sheet event as a spread Change event, so pasted cells take the same save path
        /// as typed ones.
        /// </summary>
        void fpSpread1_Sheet1_CellChanged(object sender, SheetViewEventArgs e)
        {
            // Also passed as the callback to SpGridCopyPasteMenu.DoCopyPaste; e.Row and e.Column
            // go into the new ChangeEventArgs unchanged.
            fpSpread1_Change(fpSpread_port_overview, new ChangeEventArgs(fpSpread_port_overview.GetRootWorkbook(), e.Row, e.Column));
        }

        /// <summary>
        /// Right-click on a header opens the group menu for that column, and right-click on a data
        /// cell opens the copy and paste menu. Clicks on an empty grid or past the last row are
        /// ignored.
        /// </summary>
        void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            if (fpSpread_port_overview_Sheet1.RowCount == 0)
            {
                return;
            }

            // Header right-clicks are handled before the data-cell bounds test, so they work for
            // any column header.
            if (e.ColumnHeader && e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                ShowContextMenu_ColHead(e.Column, e.Row);
                return;
            }

            if (e.ColumnHeader || e.RowHeader || e.Row > fpSpread_port_overview_Sheet1.RowCount - 1)
            {
                return;
            }

            // Other mouse buttons on data cells fall through without action here.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                SpGridCopyPasteMenu.DoCopyPaste(fpSpread_port_overview_Sheet1, e.Row, e.Column, fpSpread1_Sheet1_CellChanged);
                return;
            }

        }

        private void fpSpread_port_overview_SelectionChanged(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e)
        {
            // Only the UI pass runs, which updates the delete button through EntryDeletable.
            update_ui = true;
            TransferDataToWindow();
        }

        #endregion

        #region --- port setting ---
        /// <summary>
        /// All five map forms share this handler, and it finds the source by the sender's class
        /// name. Renaming one of those classes drops its updates into the default branch.
        /// </summary>
        void OnCommonUseEvent(object sender, CommonUseEventArgs e)
        {
            // The sender's current state is pulled with GetConfig; nothing is read from e.
            String s = sender.GetType().Name;
            switch (s)
            {
                case "PortMapOneToManyForm":
                    form_one_to_many.GetConfig(ref traffic_config_.root_port, ref traffic_config_.member_ports);
                    break;

                case "PortMapPairForm":
                    form_pair.GetConfig(ref traffic_config_.pair_ports);
                    break;

                case "PortMapRotateForm":
                    form_rotate.GetConfig(ref traffic_config_.rotate_ports);
                    break;

                case "PortMapFullMeshForm":
                    form_full_mesh.GetConfig(ref traffic_config_.mesh_ports);
                    break;
                case "PortMapManyToManyTreeForm":
                    // Same replace-all step as SaveConfig_PortMap: the pair list is cleared and
                    // refilled from the form.
                    PortAddressPair[] address_pair = null;
                    form_many_to_many.GetConfig(ref address_pair);
                    traffic_config_.pair.Clear();
                    traffic_config_.pair.AddRange(address_pair);
                    break;

                default:
                    break;
            }

            // Every map edit counts as a port selection change for the next stream rebuild.
            selected_ports_changed = true;
            update_ui = true;
            update_config = true;
            TransferDataToWindow();

        }

        /// <summary>
        /// Right-click on a column header. If another column is active, row 0 of the clicked column
        /// becomes active, so the group setting applies to that column. On a locked column the menu
        /// still opens, but disabled.
        /// </summary>
        void ShowContextMenu_ColHead(int col, int head_row)
        {
            // ColumnHeadcontextMenuDispalyable decides whether a menu may open for this header
            // cell at all.
            if (!SpGridHelper.ColumnHeadcontextMenuDispalyable(fpSpread_port_overview_Sheet1, col, head_row))
            {
                return;
            }

            if (fpSpread_port_overview_Sheet1.ActiveColumnIndex != col)
            {
                fpSpread_port_overview_Sheet1.SetActiveCell(0, col);
                fpSpread_port_overview_Sheet1.AddSelection(0, col, 1, 1);
            }


            bool env = SpGridHelper.IsColEditable(fpSpread_port_overview_Sheet1, col);
            // Port and Address # have no case, so no menu opens for them.
            switch (col)
            {
                case (int)PortOverviewColIndex.MAC:
                    contextMenuStrip_sa.Enabled = env;
                    contextMenuStrip_sa.Show(System.Windows.Forms.Cursor.Position);
                    break;

                case (int)PortOverviewColIndex.VID:
                    contextMenuStrip_vid1.Enabled = env;
                    contextMenuStrip_vid1.Show(System.Windows.Forms.Cursor.Position);
                    break;

                case (int)PortOverviewColIndex.IPv4_IP:
                    contextMenuStrip_sipv4.Enabled = env;
                    contextMenuStrip_sipv4.Show(System.Windows.Forms.Cursor.Position);
                    break;

                case (int)PortOverviewColIndex.IPv4_Netmask:
                    contextMenuStrip_group_netmaskv4.Enabled = env;
                    contextMenuStrip_group_netmaskv4.Show(System.Windows.Forms.Cursor.Position);
                    break;

                case (int)PortOverviewColIndex.IPv4_Gateway:
                    contextMenuStrip_group_gatewayv4.Enabled = env;
                    contextMenuStrip_group_gatewayv4.Show(System.Windows.Forms.Cursor.Position);
                    break;
                case (int)PortOverviewColIndex.IPv6_IP:
                    contextMenuStrip_sipv6.Enabled = env;
                    contextMenuStrip_sipv6.Show(System.Windows.Forms.Cursor.Position);
                    break;
                // The IPv6 prefix and gateway columns have no group menu.
                case (int)PortOverviewColIndex.IPv6_Prefix:
                case (int)PortOverviewColIndex.IPv6_Gateway:
                    // do nothing 
                    break;
                case (int)PortOverviewColIndex.UDPPort:
                    contextMenuStrip_udp_sport.Enabled = env;
                    contextMenuStrip_udp_sport.Show(System.Windows.Forms.Cursor.Position);
                    break;
            }
        }

        /// <summary>
        /// Also reached from copy and paste through fpSpread1_Sheet1_CellChanged. Every edit saves
        /// the whole grid and then rebuilds it.
        /// </summary>
        void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            // Saving before the rebuild matters: ShowConfig_PortOverview rewrites every cell from
            // the model, so without the save the edit would vanish from the screen.
            SaveConfig_PortOverview();

            update_ui = true;
            update_config = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Applies the selection change to every port's addresses and marks each config dirty
        /// before refreshing.
        /// </summary>
        void GroupSet_Enable(bool value, bool invert = false)
        {
            foreach (Port p in all_ports_.Values)
            {
                // value and invert go to GrouSet_Select unchanged; the menu items pass (true,
                // false), (false, false) and (false, true). Every port needs a non-null
                // over_view_config.
                p.over_view_config.GrouSet_Select(value, invert);
                p.over_view_config.dirty = true;
            }

            update_config = true;
            update_ui = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Flattens every entry's MAC in all_ports_ order, then entry order, and writes the edited
        /// list back in the same order. For example, ports with 2 and 3 entries give 5 items, and
        /// v[2] goes to the second port's first entry. The dialog must return at least that many
        /// items.
        /// </summary>
        void GroupSet_SA()
        {
            int col = (int)PortOverviewColIndex.MAC;

            List<byte[]> v = new List<byte[]>();
            foreach (Port p in all_ports_.Values)
            {
                // Every port needs a non-null over_view_config, here and in the write-back.
                v.AddRange(p.over_view_config.GetSAList());
            }

            // The dialog edits v in place through ref and returns true to apply; on false nothing
            // changes.
            if (GroupConfig.GroupConfig_MAC(fpSpread_port_overview_Sheet1, LanguageManage.L("Group MAC Address Configuration"), LanguageManage.L("MAC Address"), ref v, col, -1))
            {

                int index = 0;
                foreach (Port p in all_ports_.Values)
                {
                    foreach (TrafficFlowPortOverViewEntry e in p.over_view_config.Entries)
                    {
                        // Each MAC is cloned so entries share no arrays with the list or with each
                        // other.
                        e.mac = (byte[])v[index++].Clone();
                    }

                    p.over_view_config.dirty = true;
                    if (p.report != null)
                    {
                        // A changed source MAC makes the stored gateway MAC result stale, so it is
                        // cleared and must be fetched again.
                        p.report.ClearReport();
                    }
                }

                update_config = true;
                update_ui = true;
                TransferDataToWindow();
            }
        }

        void GroupSet_Vid()
        {
            int col = (int)PortOverviewColIndex.VID;

            SpGridHelper.ReSetActiveCellInSpecifyColumn(fpSpread_port_overview_Sheet1, col);

            // row_count comes from the sheet's VID column while the write-back walks the model's
            // entries, so the two counts must match for v to cover every entry.
            int row_count = SpGridHelper.GetRowCount(fpSpread_port_overview_Sheet1, col, true, true);
            ushort[] v;
            if (GroupConfig.GroupConfig_VID(fpSpread_port_overview_Sheet1, row_count, out v, col, -1))
            {
                int index = 0;
                foreach (Port p in all_ports_.Values)
                {
                    foreach (TrafficFlowPortOverViewEntry e in p.over_view_config.Entries)
                    {
                        e.SetVid(v[index++]);
                    }
                    p.over_view_config.dirty = true;
                }

                // Only the data pass runs, so button states stay as they were.
                update_config = true;
                TransferDataToWindow();
            }
        }

        void GroupSet_SIPv4()
        {
            int col = (int)PortOverviewColIndex.IPv4_IP;

            List<byte[]> v = new List<byte[]>();
            foreach (Port p in all_ports_.Values)
            {
                v.AddRange(p.over_view_config.GetSIPv4List());
            }

            if (GroupConfig.GroupConfig_IPv4(fpSpread_port_overview_Sheet1, LanguageManage.L("Group IPv4 Address Configuration"), LanguageManage.L("IPv4 Address"), ref v, col, -1))
            {
                int index = 0;
                foreach (Port p in all_ports_.Values)
                {
                    foreach (TrafficFlowPortOverViewEntry e in p.over_view_config.Entries)
                    {
                        // As in GroupSet_SA, a new source IP clears each port's gateway MAC
                        // result.
                        e.ipv4 = (byte[])v[index++].Clone();
                    }
                    p.over_view_config.dirty = true;
                    if (p.report != null)
                    {
                        p.report.ClearReport();
                    }
                }

                update_config = true;
                update_ui = true;
                TransferDataToWindow();
            }
        }

        void GroupSet_Netmaskv4()
        {
            int col = (int)PortOverviewColIndex.IPv4_Netmask;

            List<byte[]> v = new List<byte[]>();
            foreach (Port p in all_ports_.Values)
            {
                v.AddRange(p.over_view_config.GetNetmaskv4List());
            }

            if (GroupConfig.GroupConfig_IPv4(fpSpread_port_overview_Sheet1, LanguageManage.L("Group Netmask Configuration"), LanguageManage.L("Netmask"), ref v, col, -1))
            {
                int index = 0;
                foreach (Port p in all_ports_.Values)
                {
                    foreach (TrafficFlowPortOverViewEntry e in p.over_view_config.Entries)
                    {
                        // A new netmask can change what NeedGatewayMAC decides for a destination,
                        // so the old results are cleared too.
                        e.mask_v4 = (byte[])v[index++].Clone();
                    }
                    p.over_view_config.dirty = true;
                    if (p.report != null)
                    {
                        p.report.ClearReport();
                    }
                }

                update_config = true;
                update_ui = true;
                TransferDataToWindow();
            }
        }

        void GroupSet_Gatewayv4()
        {
            int col = (int)PortOverviewColIndex.IPv4_Gateway;

            List<byte[]> v = new List<byte[]>();
            foreach (Port p in all_ports_.Values)
            {
                v.AddRange(p.over_view_config.GetGatewayv4List());
            }

            if (GroupConfig.GroupConfig_IPv4(fpSpread_port_overview_Sheet1, LanguageManage.L("Group Gateway Configuration"), LanguageManage.L("Gateway"), ref v, col, -1))
            {
                int index = 0;
                foreach (Port p in all_ports_.Values)
                {
                    foreach (TrafficFlowPortOverViewEntry e in p.over_view_config.Entries)
                    {
                        // The gateway IP is what the lookup asks about, so the old MAC results are
                        // cleared.
                        e.gateway_v4 = (byte[])v[index++].Clone();
                    }
                    p.over_view_config.dirty = true;
                    if (p.report != null)
                    {
                        p.report.ClearReport();
                    }
                }

                update_config = true;
                update_ui = true;
                TransferDataToWindow();
            }
        }

        /// <summary>
        /// Only ports whose property uses IPv6 take part, both in the list sent to the dialog and
        /// when values are written back. The index therefore walks the same subset in both passes.
        /// property must be non-null for every port.
        /// </summary>
        void GroupSet_SIPv6()
        {
            int col = (int)PortOverviewColIndex.IPv6_IP;

            List<byte[]> v = new List<byte[]>();
            foreach (Port p in all_ports_.Values)
            {
                if (p.property.TxStream.UseIPv6)
                {
                    v.AddRange(p.over_view_config.GetSIPv6List());
                }
            }

            if (GroupConfig.GroupConfig_IPv6(fpSpread_port_overview_Sheet1, LanguageManage.L("Group IPv6 Address Configuration"), LanguageManage.L("IPv6 Address"), ref v, col, -1))
            {
                int index = 0;
                foreach (Port p in all_ports_.Values)
                {
                    if (p.property.TxStream.UseIPv6)
                    {
                        foreach (TrafficFlowPortOverViewEntry e in p.over_view_config.Entries)
                        {
                            e.ipv6 = (byte[])v[index++].Clone();
                        }

                        p.over_view_config.dirty = true;
                        if (p.report != null)
                        {
                            // Only ports that took part have their report cleared.
                            p.report.ClearReport();
                        }
                    }
                }

                update_config = true;
                update_ui = true;
                TransferDataToWindow();
            }
        }

        void GroupSet_TCPSPort()
        {

        }

        void GroupSet_UDPSPort()
        {
            int col = (int)PortOverviewColIndex.UDPPort;

            ushort[] v;
            // The count handed to the dialog is the total entry count, for example 2 + 3 = 5,
            // which is also how many values the write-back reads.
            if (GroupConfig.GroupConfig_PortNumber(fpSpread_port_overview_Sheet1, LanguageManage.L("Group UDP SPort Configuration"), LanguageManage.L("UDP SPort"), all_ports_.Values.Sum(p => p.over_view_config.Count), out v, col, -1, 0))
            {

                int index = 0;
                foreach (Port p in all_ports_.Values)
                {
                    foreach (TrafficFlowPortOverViewEntry e in p.over_view_config.Entries)
                    {
                        e.udp_port = v[index++];
                    }

                    p.over_view_config.dirty = true;
                }

                update_config = true;
                TransferDataToWindow();
            }
        }

        #endregion

        #region --- port counter ---
        void button_cnt_all_to_right_Click(object sender, EventArgs e)
        {
            // unsel_counter_items is a list handed out by the config, not the config's own
            // selection, so adding items does not change the collection being looped over.
            foreach (ItemInfo item in unsel_counter_items)
            {
                // BindData must hold a boxed int, since it is unboxed to int before the cast to
                // the counter enum.
                traffic_config_.AddCounterItem((CustomCounterConfig.CounterItem)(int)item.BindData);
            }

            update_ui = true;
            update_config = true;
            TransferDataToWindow();
        }

        void button_cnt_sel_to_right_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < listBox_unsel_counter.SelectedIndices.Count; i++)
            {
                // Items are read by index from the bound list and added in selection order.
                int index = listBox_unsel_counter.SelectedIndices[i];
                ItemInfo item = listBox_unsel_counter.Items[index] as ItemInfo;
                traffic_config_.AddCounterItem((CustomCounterConfig.CounterItem)(int)item.BindData);
            }

            update_ui = true;
            update_config = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Also wired to double-click on listBox_sel_counter; a double-click on the unselected list
        /// runs the right-move handler instead.
        /// </summary>
        void button_cnt_sel_to_left_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < listBox_sel_counter.SelectedIndices.Count; i++)
            {
                int index = listBox_sel_counter.SelectedIndices[i];
                ItemInfo item = listBox_sel_counter.Items[index] as ItemInfo;
                // The list box stays bound to the old list until the refresh, so removing items
                // from the config inside the loop does not shift these indices.
                traffic_config_.DelCounterItem((CustomCounterConfig.CounterItem)(int)item.BindData);
            }

            update_ui = true;
            update_config = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Empties the chosen counters. The refresh then lists them all as unselected.
        /// </summary>
        void button_cnt_all_to_left_Click(object sender, EventArgs e)
        {
            traffic_config_.sel_counter_items.Clear();

            update_ui = true;
            update_config = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// The rule combo holds byte keys. CorrectSetting runs before the refresh so the lists show
        /// the corrected state.
        /// </summary>
        void On_counter_setting_Changed(object sender, EventArgs e)
        {
            // The hidden rule combo also raises this; ShowConfig_Counter detaches it while
            // rebinding, so only user changes arrive here.
            SaveConfig_Counter();
            traffic_config_.CorrectSetting();

            update_ui = true;
            update_config = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Only the alias column is editable. The text is written into the owning port's
        /// tx_stream_cfg at the entry_index of the TxEntry kept in the row Tag.
        /// </summary>
        void fpSpread_stream_overview_Change(object sender, ChangeEventArgs e)
        {
            int col = e.Column;
            if (col == (int)StreamOverviewColIndex.StreamAlias)
            {
                // The row Tag holds the TxEntry that ShowTxEntry stored.
                TxEntry entry = fpSpread_stream_overview_Sheet1.Rows[e.Row].Tag as TxEntry;
                // entry_index is used as a position in the port's tx_stream_cfg, so it must match
                // the entry's place there. No refresh follows, so the grid keeps the typed text as
                // shown.
                all_ports_[entry.uid].tx_stream_cfg[entry.entry_index].alias = fpSpread_stream_overview_Sheet1.Cells[e.Row, (int)StreamOverviewColIndex.StreamAlias].Text;
            }
        }

        #endregion


        #region --- menu/buttom press
        /// <summary>
        /// Resets every port's addresses after confirmation. Stored gateway MAC results are cleared
        /// because they belonged to the old addresses.
        /// </summary>
        void SetToDefault()
        {
            string caption = LanguageManage.L("Message");
            if (MessageBoxForm.Show(LanguageManage.L("Do you want to load default configuration?"), caption, MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            foreach (Port p in all_ports_.Values)
            {
                // Every port needs a non-null over_view_config.
                p.over_view_config.SetToDefault(p.property);

                if (p.report != null)
                {
                    p.report.ClearReport();
                }
            }

            update_ui = true;
            update_config = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Only ports with room left are offered. The number appended to each port is capped by its
        /// remaining room.
        /// </summary>
        void AddAddress()
        {

            AddPortAddressForm form = new AddPortAddressForm();
            foreach (Port p in all_ports_.Values)
            {
                int max_entry_number = p.port_cfg.GetMaxEntryNumber(p.property);
                max_entry_number = 10;
                // remind is the room left; for example 7 entries against 10 leave 3, and a full
                // port is not offered.
                int remind = max_entry_number - p.over_view_config.Count;
                if (remind != 0)
                {
                    form.AddPort(p.uid, p.PortName, remind);
                }
            }

            // Nothing changes unless the address form returns OK.
            if (form.ShowDialog() == DialogResult.OK)
            {
                foreach (Port p in all_ports_.Values)
                {
                    // In SinglePort mode only the chosen port gets new addresses; other modes add
                    // to every port.
                    if (form.AddAddressMode != AddPortAddressForm.AddTo.SinglePort || p.uid == form.SelectedPortUID)
                    {
                        int max_entry_number = p.port_cfg.GetMaxEntryNumber(p.property);
                        // number is the smaller of the request and the room left, so asking for 5
                        // with 3 places left adds 3.
                        int number = Math.Min(form.EntryNumber, max_entry_number - p.over_view_config.Count);
                        p.over_view_config.AppendDefaultConfigEntry(number, p.property, p.port_cfg);
                        p.over_view_config.dirty = true;
                    }
                }

                update_ui = true;
                update_config = true;
                TransferDataToWindow();
            }
        }

        /// <summary>
        /// Selected rows are first resolved to entries and only then removed. Removing while still
        /// reading rows would shift the row-to-entry mapping of the rows not yet read.
        /// </summary>
        void DelAddress()
        {
            string caption = LanguageManage.L("Message");
            if (MessageBoxForm.Show(LanguageManage.L("Are you sure to delete the selected items."), caption, MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }


            int[] sel_rows = SpGridHelper.GetSelectedRows(fpSpread_port_overview_Sheet1);
            if (sel_rows == null || sel_rows.Length == 0)
            {
                return;
            }

            List<TrafficFlowPortOverViewEntry> v = new List<TrafficFlowPortOverViewEntry>();
            foreach (int row in sel_rows)
            {
                TrafficFlowPortOverViewEntry entry = GetOverviewConfigByGridRowIndex(row);
                // The first address of a port (index 0) is never deleted. Rows past the last entry
                // resolve to null and are skipped too.
                if (entry == null || entry.index == 0)
                {
                    continue;
                }

                v.Add(entry);
            }

            uint uid;
            foreach (TrafficFlowPortOverViewEntry e in v)
            {
                // The port comes from the entry's own cid, bid and pid, so entries of several
                // ports can be removed in one pass.
                uid = PortBase.encodeUid(e.cid, e.bid, e.pid);
                Port p = all_ports_[uid];
                p.over_view_config.RemoveEntry(e.index, 1);
                p.over_view_config.dirty = true;
            }

            update_ui = true;
            update_config = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Shared by the toolbar and every context menu, and dispatched by item Name. A renamed
        /// item silently does nothing.
        /// </summary>
        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

            // Name, not the display text, is used, so translation does not change the dispatch.
            String Text = e.ClickedItem.Name;
            switch (Text)
            {
                case "toolStripButton_default":
                    SetToDefault();
                    break;

                case "toolStripButton_get_dut_mac":
                    break;

                case "toolStripButton_add_address":
                    AddAddress();
                    break;

                case "toolStripButton_del_address":
                    DelAddress();
                    break;


                case "toolStripMenuItem_enable_all":
                    GroupSet_Enable(true, false);
                    break;
                case "toolStripMenuItem_disable_all":
                    GroupSet_Enable(false, false);
                    break;
                case "toolStripMenuItem_invert_all":
                    GroupSet_Enable(false, true);
                    break;
                case "toolStripMenuItem_sa_config":
                    GroupSet_SA();
                    break;
                case "toolStripMenuItem_configvid1":
                    GroupSet_Vid();
                    break;
                case "toolStripMenuItem_sip_config":
                    GroupSet_SIPv4();
                    break;
                case "toolStripMenuItem_group_netmask":
                    GroupSet_Netmaskv4();
                    break;
                case "toolStripMenuItem_group_gatewayv4":
                    GroupSet_Gatewayv4();
                    break;
                case "toolStripMenuItem_sipv6_config":
                    GroupSet_SIPv6();
                    break;
                case "toolStripMenuItem_tcp_sport":
                    GroupSet_TCPSPort();
                    break;
                case "toolStripMenuItem_udp_sport":
                    GroupSet_UDPSPort();
                    break;

            }
        }

        /// <summary>
        /// Moves the item just above the selected block to just below it, which shifts the block up
        /// by one. For example, with [a0..a5] and 2..4 selected, a1 is removed and reinserted at 4,
        /// giving [a0,a2,a3,a4,a1,a5], so the block now sits at 1..3. This assumes a contiguous
        /// selection and distinct items, because Remove drops the first equal value.
        /// </summary>
        void button_up_sel_counter_item_Click(object sender, EventArgs e)
        {
            // sel_index is the last selected index, where the item from above is reinserted.
            int sel_index = listBox_sel_counter.SelectedIndices[listBox_sel_counter.SelectedIndices.Count - 1];
            // SelectedIndex is the first selected index, so up_index is the item just above the
            // block; Up is enabled only when that index is at least 0.
            int up_index = listBox_sel_counter.SelectedIndex - 1;
            CustomCounterConfig.CounterItem temp = traffic_config_.sel_counter_items[up_index];
            traffic_config_.sel_counter_items.Remove(temp);
            traffic_config_.sel_counter_items.Insert(sel_index, temp);

            int from = up_index;
            int to = from + listBox_sel_counter.SelectedIndices.Count - 1;
            // The refresh rebinds the list box, so the moved block is reselected afterwards at its
            // new indices.
            update_config = true;
            // Only the data pass runs here; the reselection below raises SelectedIndexChanged,
            // which runs the UI pass.
            TransferDataToWindow();

            listBox_sel_counter.SelectedIndices.Clear();
            for (int i = from; i <= to; i++)
            {
                listBox_sel_counter.SelectedIndices.Add(i);
            }

        }

        /// <summary>
        /// Mirror of the up move. The item just below the block is reinserted at the block's first
        /// index. For example, with [a0..a5] and 2..4 selected, a5 goes to index 2, giving
        /// [a0,a1,a5,a2,a3,a4], and the block ends up at 3..5.
        /// </summary>
        void button_down_sel_counter_item_Click(object sender, EventArgs e)
        {
            int first_sel_index = listBox_sel_counter.SelectedIndex;
            int last_sel_index = listBox_sel_counter.SelectedIndices[listBox_sel_counter.SelectedIndices.Count - 1];
            int down_index = last_sel_index + 1;
            int to_index = first_sel_index;
            CustomCounterConfig.CounterItem temp = traffic_config_.sel_counter_items[down_index];
            traffic_config_.sel_counter_items.Remove(temp);
            traffic_config_.sel_counter_items.Insert(to_index, temp);

            // The block moved down by one, so it is reselected from first_sel_index + 1.
            int from = first_sel_index + 1;
            int to = from + listBox_sel_counter.SelectedIndices.Count - 1;
            update_config = true;
            TransferDataToWindow();

            listBox_sel_counter.SelectedIndices.Clear();
            for (int i = from; i <= to; i++)
            {
                listBox_sel_counter.SelectedIndices.Add(i);
            }
        }

        private void listBox_sel_counter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refreshes the Up, Down and move buttons after each selection change.
            update_ui = true;
            TransferDataToWindow();
        }

        private void listBox_right_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs only the UI pass, like the selected list's handler.
            update_ui = true;
            TransferDataToWindow();
        }


        #endregion



        /// <summary>
        /// Saves first so CheckInput sees the grid edits. Setting DialogResult closes the modal
        /// form, so it is set only after the check passes. Enter also lands here, because this is
        /// the AcceptButton.
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            TransferDataFromWindow();
            if (!CheckInput())
            {
                return;
            }

            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            // The designer also gives button_cancel DialogResult.Cancel and makes it the
            // CancelButton, so Escape ends the dialog the same way.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        #region -- Auto Change Language --
        /// <summary>
        /// Only the grid headers and the context menus with language entries are translated here.
        /// The rest of the form is translated in the Load handler.
        /// </summary>
        public void ChangeLanguage(LanguageManage.LanguageType old_lng, LanguageManage.LanguageType new_lng)
        {
            // Headers of both visible grids are translated; the hidden preview sheet is not
            // touched.
            LanguageManage.ChangeLanguage_SheetColumnHead(old_lng, new_lng, fpSpread_port_overview_Sheet1);
            LanguageManage.ChangeLanguage_SheetColumnHead(old_lng, new_lng, fpSpread_stream_overview_Sheet1);

            LanguageManage.ChangeLanguage_MenuStrip(old_lng, new_lng, contextMenuStrip_sipv4.Items);
            LanguageManage.ChangeLanguage_MenuStrip(old_lng, new_lng, contextMenuStrip_sa.Items);
            LanguageManage.ChangeLanguage_MenuStrip(old_lng, new_lng, contextMenuStrip_tcp_sport.Items);
            LanguageManage.ChangeLanguage_MenuStrip(old_lng, new_lng, contextMenuStrip_udp_sport.Items);
            LanguageManage.ChangeLanguage_MenuStrip(old_lng, new_lng, contextMenuStrip_sipv6.Items);

        }
        #endregion


        #region --- Dispose and InitializeComponent ---

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            // components holds the context menu strips created with it, so disposing it frees them
            // too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: a split container holds listBox_menu on the left and the five tab
        /// pages on the right, with Back, Next, Apply and Cancel docked below. Several controls
        /// start hidden, among them the IPv6 radio, the X-TAG box, the note group, the get-DUT-MAC
        /// button, the counter rule combo and its label, and the counter preview spread. All event
        /// hookups for grids, radios, check boxes, list boxes, buttons and context menus are made
        /// here.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.listBox_menu = new System.Windows.Forms.ListBox();
            this.tabControl1 = new CommonUse.Controls.NoLabelTabControl();
            this.tabPage_port_overview = new System.Windows.Forms.TabPage();
            this.fpSpread_port_overview = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread_port_overview_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_default = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_get_dut_mac = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_add_address = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_del_address = new System.Windows.Forms.ToolStripButton();
            this.label14 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tabPage_protocol = new System.Windows.Forms.TabPage();
            this.radioButton_l3_ipv6 = new System.Windows.Forms.RadioButton();
            this.label12 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tableLayoutPanel_l3 = new System.Windows.Forms.TableLayoutPanel();
            this.radioButton_l3_none = new System.Windows.Forms.RadioButton();
            this.radioButton_l3_ipv4 = new System.Windows.Forms.RadioButton();
            this.checkBox_udp = new System.Windows.Forms.CheckBox();
            this.checkBox_vlan = new System.Windows.Forms.CheckBox();
            this.checkBox_xtag = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPage_port_map = new System.Windows.Forms.TabPage();
            this.panel_port_map = new System.Windows.Forms.Panel();
            this.panel_port_map_mode = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButton_one_to_many = new System.Windows.Forms.RadioButton();
            this.radioButton_pair = new System.Windows.Forms.RadioButton();
            this.radioButton_rotate = new System.Windows.Forms.RadioButton();
            this.radioButton_mesh = new System.Windows.Forms.RadioButton();
            this.radioButton_many_to_many = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.label_titel = new System.Windows.Forms.Label();
            this.tabPage_stream_overview = new System.Windows.Forms.TabPage();
            this.fpSpread_stream_overview = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread_stream_overview_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.label8 = new System.Windows.Forms.Label();
            this.tabPage_counter = new System.Windows.Forms.TabPage();
            this.fpSpread_custom_counter_preview = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread_custom_counter_preview_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.panel_counter = new System.Windows.Forms.Panel();
            this.panel_sel_counter = new System.Windows.Forms.Panel();
            this.listBox_sel_counter = new System.Windows.Forms.ListBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button_down_sel_counter_item = new System.Windows.Forms.Button();
            this.button_up_sel_counter_item = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.button_cnt_all_to_right = new System.Windows.Forms.Button();
            this.button_cnt_sel_to_left = new System.Windows.Forms.Button();
            this.button_cnt_sel_to_right = new System.Windows.Forms.Button();
            this.button_cnt_all_to_left = new System.Windows.Forms.Button();
            this.panel_unsel_couner = new System.Windows.Forms.Panel();
            this.listBox_unsel_counter = new System.Windows.Forms.ListBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBox_stream_counter_rule = new System.Windows.Forms.ComboBox();
            this.label_stream_counter_rule = new System.Windows.Forms.Label();
            this.checkBox_config_custom_counter = new System.Windows.Forms.CheckBox();
            this.panel_buttom = new System.Windows.Forms.Panel();
            this.button_next = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_back = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.contextMenuStrip_sa = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_sa_config = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_sipv4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_sip_config = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_tcp_sport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_tcp_sport = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_udp_sport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_udp_sport = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_sipv6 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_sipv6_config = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_vid1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_configvid1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_group_gatewayv4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_group_gatewayv4 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_group_netmaskv4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_group_netmask = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_check = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_enable_all = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_disable_all = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_invert_all = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage_port_overview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_port_overview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_port_overview_Sheet1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.tabPage_protocol.SuspendLayout();
            this.tableLayoutPanel_l3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage_port_map.SuspendLayout();
            this.panel_port_map_mode.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tabPage_stream_overview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_stream_overview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_stream_overview_Sheet1)).BeginInit();
            this.tabPage_counter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_custom_counter_preview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_custom_counter_preview_Sheet1)).BeginInit();
            this.panel_counter.SuspendLayout();
            this.panel_sel_counter.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel_unsel_couner.SuspendLayout();
            this.panel_buttom.SuspendLayout();
            this.contextMenuStrip_sa.SuspendLayout();
            this.contextMenuStrip_sipv4.SuspendLayout();
            this.contextMenuStrip_tcp_sport.SuspendLayout();
            this.contextMenuStrip_udp_sport.SuspendLayout();
            this.contextMenuStrip_sipv6.SuspendLayout();
            this.contextMenuStrip_vid1.SuspendLayout();
            this.contextMenuStrip_group_gatewayv4.SuspendLayout();
            this.contextMenuStrip_group_netmaskv4.SuspendLayout();
            this.contextMenuStrip_check.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.listBox_menu);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(984, 503);
            this.splitContainer1.SplitterDistance = 165;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 1;
            // 
            // listBox_menu
            // 
            this.listBox_menu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_menu.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBox_menu.FormattingEnabled = true;
            this.listBox_menu.IntegralHeight = false;
            this.listBox_menu.ItemHeight = 30;
            this.listBox_menu.Location = new System.Drawing.Point(0, 0);
            this.listBox_menu.Name = "listBox_menu";
            this.listBox_menu.Size = new System.Drawing.Size(165, 503);
            this.listBox_menu.TabIndex = 0;
            this.listBox_menu.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox2_DrawItem);
            this.listBox_menu.SelectedIndexChanged += new System.EventHandler(this.listBox_menu_SelectedIndexChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage_port_overview);
            this.tabControl1.Controls.Add(this.tabPage_protocol);
            this.tabControl1.Controls.Add(this.tabPage_port_map);
            this.tabControl1.Controls.Add(this.tabPage_stream_overview);
            this.tabControl1.Controls.Add(this.tabPage_counter);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(812, 503);
            this.tabControl1.TabIndex = 20;
            // 
            // tabPage_port_overview
            // 
            this.tabPage_port_overview.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_port_overview.Controls.Add(this.fpSpread_port_overview);
            this.tabPage_port_overview.Controls.Add(this.toolStrip1);
            this.tabPage_port_overview.Controls.Add(this.label14);
            this.tabPage_port_overview.Controls.Add(this.label7);
            this.tabPage_port_overview.Location = new System.Drawing.Point(4, 23);
            this.tabPage_port_overview.Name = "tabPage_port_overview";
            this.tabPage_port_overview.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_port_overview.Size = new System.Drawing.Size(804, 476);
            this.tabPage_port_overview.TabIndex = 1;
            this.tabPage_port_overview.Text = "Port Overview";
            // 
            // fpSpread_port_overview
            // 
            this.fpSpread_port_overview.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, ";
            this.fpSpread_port_overview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread_port_overview.Location = new System.Drawing.Point(3, 65);
            this.fpSpread_port_overview.Name = "fpSpread_port_overview";
            this.fpSpread_port_overview.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread_port_overview_Sheet1});
            this.fpSpread_port_overview.Size = new System.Drawing.Size(798, 408);
            this.fpSpread_port_overview.TabIndex = 0;
            this.fpSpread_port_overview.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread1_Change);
            this.fpSpread_port_overview.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(this.fpSpread_port_overview_SelectionChanged);
            this.fpSpread_port_overview.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            // 
            // fpSpread_port_overview_Sheet1
            // 
            this.fpSpread_port_overview_Sheet1.Reset();
            this.fpSpread_port_overview_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpread_port_overview_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread_port_overview_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_port_overview_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_port_overview_Sheet1.ColumnFooter.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            this.fpSpread_port_overview_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_port_overview_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_port_overview_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_port_overview_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.fpSpread_port_overview_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_port_overview_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_port_overview_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_port_overview_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            this.fpSpread_port_overview_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_port_overview_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_port_overview_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_port_overview_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSpread_port_overview_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_port_overview_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_port_overview_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_port_overview_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefaultEnhanced";
            this.fpSpread_port_overview_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_port_overview_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_port_overview_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_port_overview_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpread_port_overview_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_port_overview_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_port_overview_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_port_overview_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpread_port_overview_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_port_overview_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_port_overview_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_port_overview_Sheet1.SheetCornerStyle.Parent = "CornerDefaultEnhanced";
            this.fpSpread_port_overview_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_port_overview_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_default,
            this.toolStripButton_get_dut_mac,
            this.toolStripButton_add_address,
            this.toolStripButton_del_address});
            this.toolStrip1.Location = new System.Drawing.Point(3, 40);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(798, 25);
            this.toolStrip1.TabIndex = 8;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripButton_default
            // 
            this.toolStripButton_default.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_default.Image = global::TaskForm.Properties.Resources.LoadDef;
            this.toolStripButton_default.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_default.Name = "toolStripButton_default";
            this.toolStripButton_default.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_default.Text = "Set to Default";
            // 
            // toolStripButton_get_dut_mac
            // 
            this.toolStripButton_get_dut_mac.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_get_dut_mac.Image = global::TaskForm.Properties.Resources.get_dut_mac;
            this.toolStripButton_get_dut_mac.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_get_dut_mac.Name = "toolStripButton_get_dut_mac";
            this.toolStripButton_get_dut_mac.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_get_dut_mac.Text = "Get All DUT MAC";
            this.toolStripButton_get_dut_mac.Visible = false;
            // 
            // toolStripButton_add_address
            // 
            this.toolStripButton_add_address.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_add_address.Image = global::TaskForm.Properties.Resources.add;
            this.toolStripButton_add_address.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_add_address.Name = "toolStripButton_add_address";
            this.toolStripButton_add_address.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_add_address.Text = "Add Address";
            // 
            // toolStripButton_del_address
            // 
            this.toolStripButton_del_address.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_del_address.Image = global::TaskForm.Properties.Resources.del;
            this.toolStripButton_del_address.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_del_address.Name = "toolStripButton_del_address";
            this.toolStripButton_del_address.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_del_address.Text = "Delete Address";
            // 
            // label14
            // 
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label14.Dock = System.Windows.Forms.DockStyle.Top;
            this.label14.Location = new System.Drawing.Point(3, 38);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(798, 2);
            this.label14.TabIndex = 10;
            this.label14.Text = "label14";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.Dock = System.Windows.Forms.DockStyle.Top;
            this.label7.Font = new System.Drawing.Font("Times New Roman", 15.5F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(3, 3);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(798, 35);
            this.label7.TabIndex = 9;
            this.label7.Text = "Port Overview";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage_protocol
            // 
            this.tabPage_protocol.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_protocol.Controls.Add(this.radioButton_l3_ipv6);
            this.tabPage_protocol.Controls.Add(this.label12);
            this.tabPage_protocol.Controls.Add(this.label6);
            this.tabPage_protocol.Controls.Add(this.tableLayoutPanel_l3);
            this.tabPage_protocol.Controls.Add(this.checkBox_xtag);
            this.tabPage_protocol.Controls.Add(this.groupBox1);
            this.tabPage_protocol.Location = new System.Drawing.Point(4, 23);
            this.tabPage_protocol.Name = "tabPage_protocol";
            this.tabPage_protocol.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_protocol.Size = new System.Drawing.Size(804, 476);
            this.tabPage_protocol.TabIndex = 2;
            this.tabPage_protocol.Text = "Protocol";
            // 
            // radioButton_l3_ipv6
            // 
            this.radioButton_l3_ipv6.AutoSize = true;
            this.radioButton_l3_ipv6.Location = new System.Drawing.Point(15, 263);
            this.radioButton_l3_ipv6.Name = "radioButton_l3_ipv6";
            this.radioButton_l3_ipv6.Size = new System.Drawing.Size(49, 18);
            this.radioButton_l3_ipv6.TabIndex = 10;
            this.radioButton_l3_ipv6.TabStop = true;
            this.radioButton_l3_ipv6.Text = "IPv6";
            this.radioButton_l3_ipv6.UseVisualStyleBackColor = true;
            this.radioButton_l3_ipv6.Visible = false;
            // 
            // label12
            // 
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label12.Dock = System.Windows.Forms.DockStyle.Top;
            this.label12.Location = new System.Drawing.Point(3, 38);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(798, 2);
            this.label12.TabIndex = 9;
            this.label12.Text = "label12";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Font = new System.Drawing.Font("Times New Roman", 15.5F, System.Drawing.FontStyle.Bold);
            this.label6.Location = new System.Drawing.Point(3, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(798, 35);
            this.label6.TabIndex = 7;
            this.label6.Text = "Protocol";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel_l3
            // 
            this.tableLayoutPanel_l3.ColumnCount = 1;
            this.tableLayoutPanel_l3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_l3.Controls.Add(this.radioButton_l3_none, 0, 0);
            this.tableLayoutPanel_l3.Controls.Add(this.radioButton_l3_ipv4, 0, 1);
            this.tableLayoutPanel_l3.Controls.Add(this.checkBox_udp, 0, 2);
            this.tableLayoutPanel_l3.Controls.Add(this.checkBox_vlan, 0, 3);
            this.tableLayoutPanel_l3.Font = new System.Drawing.Font("Tahoma", 8F);
            this.tableLayoutPanel_l3.Location = new System.Drawing.Point(12, 47);
            this.tableLayoutPanel_l3.Name = "tableLayoutPanel_l3";
            this.tableLayoutPanel_l3.RowCount = 6;
            this.tableLayoutPanel_l3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel_l3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel_l3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel_l3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel_l3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel_l3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel_l3.Size = new System.Drawing.Size(109, 174);
            this.tableLayoutPanel_l3.TabIndex = 6;
            // 
            // radioButton_l3_none
            // 
            this.radioButton_l3_none.AutoSize = true;
            this.radioButton_l3_none.Location = new System.Drawing.Point(3, 3);
            this.radioButton_l3_none.Name = "radioButton_l3_none";
            this.radioButton_l3_none.Size = new System.Drawing.Size(78, 17);
            this.radioButton_l3_none.TabIndex = 0;
            this.radioButton_l3_none.TabStop = true;
            this.radioButton_l3_none.Text = "Ethernet II";
            this.radioButton_l3_none.UseVisualStyleBackColor = true;
            this.radioButton_l3_none.CheckedChanged += new System.EventHandler(this.Protocol_CheckedChanged);
            // 
            // radioButton_l3_ipv4
            // 
            this.radioButton_l3_ipv4.AutoSize = true;
            this.radioButton_l3_ipv4.Location = new System.Drawing.Point(3, 31);
            this.radioButton_l3_ipv4.Name = "radioButton_l3_ipv4";
            this.radioButton_l3_ipv4.Size = new System.Drawing.Size(47, 17);
            this.radioButton_l3_ipv4.TabIndex = 1;
            this.radioButton_l3_ipv4.TabStop = true;
            this.radioButton_l3_ipv4.Text = "IPv4";
            this.radioButton_l3_ipv4.UseVisualStyleBackColor = true;
            this.radioButton_l3_ipv4.CheckedChanged += new System.EventHandler(this.Protocol_CheckedChanged);
            // 
            // checkBox_udp
            // 
            this.checkBox_udp.AutoSize = true;
            this.checkBox_udp.Location = new System.Drawing.Point(3, 59);
            this.checkBox_udp.Name = "checkBox_udp";
            this.checkBox_udp.Size = new System.Drawing.Size(46, 17);
            this.checkBox_udp.TabIndex = 0;
            this.checkBox_udp.Text = "UDP";
            this.checkBox_udp.UseVisualStyleBackColor = true;
            this.checkBox_udp.CheckedChanged += new System.EventHandler(this.Protocol_CheckedChanged);
            // 
            // checkBox_vlan
            // 
            this.checkBox_vlan.AutoSize = true;
            this.checkBox_vlan.Location = new System.Drawing.Point(3, 87);
            this.checkBox_vlan.Name = "checkBox_vlan";
            this.checkBox_vlan.Size = new System.Drawing.Size(51, 17);
            this.checkBox_vlan.TabIndex = 0;
            this.checkBox_vlan.Text = "VLAN";
            this.checkBox_vlan.UseVisualStyleBackColor = true;
            this.checkBox_vlan.CheckedChanged += new System.EventHandler(this.Protocol_CheckedChanged);
            // 
            // checkBox_xtag
            // 
            this.checkBox_xtag.AutoSize = true;
            this.checkBox_xtag.Checked = true;
            this.checkBox_xtag.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_xtag.Location = new System.Drawing.Point(12, 240);
            this.checkBox_xtag.Name = "checkBox_xtag";
            this.checkBox_xtag.Size = new System.Drawing.Size(101, 18);
            this.checkBox_xtag.TabIndex = 2;
            this.checkBox_xtag.Text = "Enable X-TAG";
            this.checkBox_xtag.UseVisualStyleBackColor = true;
            this.checkBox_xtag.Visible = false;
            this.checkBox_xtag.CheckedChanged += new System.EventHandler(this.Protocol_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(3, 425);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(798, 48);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Note";
            this.groupBox1.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(596, 14);
            this.label3.TabIndex = 0;
            this.label3.Text = "IPv6 protocol can only be used on XM-RM731, XM-RM871, XM-RM881, XM-RM881-2, XM-RM" +
    "882, XM-RM891.";
            // 
            // tabPage_port_map
            // 
            this.tabPage_port_map.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_port_map.Controls.Add(this.panel_port_map);
            this.tabPage_port_map.Controls.Add(this.panel_port_map_mode);
            this.tabPage_port_map.Controls.Add(this.label13);
            this.tabPage_port_map.Controls.Add(this.label_titel);
            this.tabPage_port_map.Location = new System.Drawing.Point(4, 23);
            this.tabPage_port_map.Name = "tabPage_port_map";
            this.tabPage_port_map.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_port_map.Size = new System.Drawing.Size(804, 476);
            this.tabPage_port_map.TabIndex = 0;
            this.tabPage_port_map.Text = "Port Map";
            // 
            // panel_port_map
            // 
            this.panel_port_map.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_port_map.Location = new System.Drawing.Point(3, 68);
            this.panel_port_map.Name = "panel_port_map";
            this.panel_port_map.Size = new System.Drawing.Size(798, 405);
            this.panel_port_map.TabIndex = 17;
            // 
            // panel_port_map_mode
            // 
            this.panel_port_map_mode.Controls.Add(this.flowLayoutPanel1);
            this.panel_port_map_mode.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_port_map_mode.Location = new System.Drawing.Point(3, 40);
            this.panel_port_map_mode.Name = "panel_port_map_mode";
            this.panel_port_map_mode.Size = new System.Drawing.Size(798, 28);
            this.panel_port_map_mode.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.radioButton_one_to_many);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_pair);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_rotate);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_mesh);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_many_to_many);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(798, 28);
            this.flowLayoutPanel1.TabIndex = 4;
            // 
            // radioButton_one_to_many
            // 
            this.radioButton_one_to_many.AutoSize = true;
            this.radioButton_one_to_many.Checked = true;
            this.radioButton_one_to_many.Location = new System.Drawing.Point(3, 3);
            this.radioButton_one_to_many.Name = "radioButton_one_to_many";
            this.radioButton_one_to_many.Size = new System.Drawing.Size(96, 18);
            this.radioButton_one_to_many.TabIndex = 0;
            this.radioButton_one_to_many.TabStop = true;
            this.radioButton_one_to_many.Text = "One to Many";
            this.radioButton_one_to_many.UseVisualStyleBackColor = true;
            this.radioButton_one_to_many.CheckedChanged += new System.EventHandler(this.OnTrafficModeChanged);
            // 
            // radioButton_pair
            // 
            this.radioButton_pair.AutoSize = true;
            this.radioButton_pair.Location = new System.Drawing.Point(105, 3);
            this.radioButton_pair.Name = "radioButton_pair";
            this.radioButton_pair.Size = new System.Drawing.Size(44, 18);
            this.radioButton_pair.TabIndex = 1;
            this.radioButton_pair.TabStop = true;
            this.radioButton_pair.Text = "Pair";
            this.radioButton_pair.UseVisualStyleBackColor = true;
            this.radioButton_pair.CheckedChanged += new System.EventHandler(this.OnTrafficModeChanged);
            // 
            // radioButton_rotate
            // 
            this.radioButton_rotate.AutoSize = true;
            this.radioButton_rotate.Location = new System.Drawing.Point(155, 3);
            this.radioButton_rotate.Name = "radioButton_rotate";
            this.radioButton_rotate.Size = new System.Drawing.Size(62, 18);
            this.radioButton_rotate.TabIndex = 2;
            this.radioButton_rotate.TabStop = true;
            this.radioButton_rotate.Text = "Rotate";
            this.radioButton_rotate.UseVisualStyleBackColor = true;
            this.radioButton_rotate.CheckedChanged += new System.EventHandler(this.OnTrafficModeChanged);
            // 
            // radioButton_mesh
            // 
            this.radioButton_mesh.AutoSize = true;
            this.radioButton_mesh.Location = new System.Drawing.Point(223, 3);
            this.radioButton_mesh.Name = "radioButton_mesh";
            this.radioButton_mesh.Size = new System.Drawing.Size(53, 18);
            this.radioButton_mesh.TabIndex = 3;
            this.radioButton_mesh.TabStop = true;
            this.radioButton_mesh.Text = "Mesh";
            this.radioButton_mesh.UseVisualStyleBackColor = true;
            this.radioButton_mesh.CheckedChanged += new System.EventHandler(this.OnTrafficModeChanged);
            // 
            // radioButton_many_to_many
            // 
            this.radioButton_many_to_many.AutoSize = true;
            this.radioButton_many_to_many.Location = new System.Drawing.Point(282, 3);
            this.radioButton_many_to_many.Name = "radioButton_many_to_many";
            this.radioButton_many_to_many.Size = new System.Drawing.Size(101, 18);
            this.radioButton_many_to_many.TabIndex = 4;
            this.radioButton_many_to_many.TabStop = true;
            this.radioButton_many_to_many.Text = "Many to Many";
            this.radioButton_many_to_many.UseVisualStyleBackColor = true;
            this.radioButton_many_to_many.CheckedChanged += new System.EventHandler(this.OnTrafficModeChanged);
            // 
            // label13
            // 
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label13.Dock = System.Windows.Forms.DockStyle.Top;
            this.label13.Location = new System.Drawing.Point(3, 38);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(798, 2);
            this.label13.TabIndex = 9;
            this.label13.Text = "label13";
            // 
            // label_titel
            // 
            this.label_titel.BackColor = System.Drawing.Color.White;
            this.label_titel.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_titel.Font = new System.Drawing.Font("Times New Roman", 15.5F, System.Drawing.FontStyle.Bold);
            this.label_titel.Location = new System.Drawing.Point(3, 3);
            this.label_titel.Name = "label_titel";
            this.label_titel.Size = new System.Drawing.Size(798, 35);
            this.label_titel.TabIndex = 6;
            this.label_titel.Text = "Port Map";
            this.label_titel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage_stream_overview
            // 
            this.tabPage_stream_overview.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_stream_overview.Controls.Add(this.fpSpread_stream_overview);
            this.tabPage_stream_overview.Controls.Add(this.label8);
            this.tabPage_stream_overview.Location = new System.Drawing.Point(4, 23);
            this.tabPage_stream_overview.Name = "tabPage_stream_overview";
            this.tabPage_stream_overview.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_stream_overview.Size = new System.Drawing.Size(804, 476);
            this.tabPage_stream_overview.TabIndex = 3;
            this.tabPage_stream_overview.Text = "Stream Overview";
            // 
            // fpSpread_stream_overview
            // 
            this.fpSpread_stream_overview.AccessibleDescription = "";
            this.fpSpread_stream_overview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread_stream_overview.Location = new System.Drawing.Point(3, 38);
            this.fpSpread_stream_overview.Name = "fpSpread_stream_overview";
            this.fpSpread_stream_overview.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread_stream_overview_Sheet1});
            this.fpSpread_stream_overview.Size = new System.Drawing.Size(798, 435);
            this.fpSpread_stream_overview.TabIndex = 1;
            this.fpSpread_stream_overview.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread_stream_overview_Change);
            // 
            // fpSpread_stream_overview_Sheet1
            // 
            this.fpSpread_stream_overview_Sheet1.Reset();
            this.fpSpread_stream_overview_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpread_stream_overview_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread_stream_overview_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_stream_overview_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_stream_overview_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.fpSpread_stream_overview_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_stream_overview_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_stream_overview_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_stream_overview_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpread_stream_overview_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_stream_overview_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.Dock = System.Windows.Forms.DockStyle.Top;
            this.label8.Font = new System.Drawing.Font("Times New Roman", 15.5F, System.Drawing.FontStyle.Bold);
            this.label8.Location = new System.Drawing.Point(3, 3);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(798, 35);
            this.label8.TabIndex = 7;
            this.label8.Text = "Stream Overview";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage_counter
            // 
            this.tabPage_counter.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_counter.Controls.Add(this.fpSpread_custom_counter_preview);
            this.tabPage_counter.Controls.Add(this.panel_counter);
            this.tabPage_counter.Controls.Add(this.label10);
            this.tabPage_counter.Controls.Add(this.label9);
            this.tabPage_counter.Controls.Add(this.comboBox_stream_counter_rule);
            this.tabPage_counter.Controls.Add(this.label_stream_counter_rule);
            this.tabPage_counter.Controls.Add(this.checkBox_config_custom_counter);
            this.tabPage_counter.Location = new System.Drawing.Point(4, 23);
            this.tabPage_counter.Name = "tabPage_counter";
            this.tabPage_counter.Size = new System.Drawing.Size(804, 476);
            this.tabPage_counter.TabIndex = 4;
            this.tabPage_counter.Text = "Custom Counter";
            // 
            // fpSpread_custom_counter_preview
            // 
            this.fpSpread_custom_counter_preview.AccessibleDescription = "";
            this.fpSpread_custom_counter_preview.AllowUserFormulas = true;
            this.fpSpread_custom_counter_preview.Location = new System.Drawing.Point(811, 403);
            this.fpSpread_custom_counter_preview.Name = "fpSpread_custom_counter_preview";
            this.fpSpread_custom_counter_preview.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread_custom_counter_preview_Sheet1});
            this.fpSpread_custom_counter_preview.Size = new System.Drawing.Size(62, 70);
            this.fpSpread_custom_counter_preview.TabIndex = 18;
            this.fpSpread_custom_counter_preview.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.AsNeeded;
            this.fpSpread_custom_counter_preview.Visible = false;
            // 
            // fpSpread_custom_counter_preview_Sheet1
            // 
            this.fpSpread_custom_counter_preview_Sheet1.Reset();
            this.fpSpread_custom_counter_preview_Sheet1.SheetName = "Sheet1";
            // 
            // panel_counter
            // 
            this.panel_counter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel_counter.Controls.Add(this.panel_sel_counter);
            this.panel_counter.Controls.Add(this.panel3);
            this.panel_counter.Controls.Add(this.panel_unsel_couner);
            this.panel_counter.Location = new System.Drawing.Point(7, 69);
            this.panel_counter.Name = "panel_counter";
            this.panel_counter.Size = new System.Drawing.Size(798, 404);
            this.panel_counter.TabIndex = 16;
            // 
            // panel_sel_counter
            // 
            this.panel_sel_counter.Controls.Add(this.listBox_sel_counter);
            this.panel_sel_counter.Controls.Add(this.panel2);
            this.panel_sel_counter.Controls.Add(this.label16);
            this.panel_sel_counter.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_sel_counter.Location = new System.Drawing.Point(392, 0);
            this.panel_sel_counter.Name = "panel_sel_counter";
            this.panel_sel_counter.Size = new System.Drawing.Size(372, 404);
            this.panel_sel_counter.TabIndex = 11;
            // 
            // listBox_sel_counter
            // 
            this.listBox_sel_counter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_sel_counter.FormattingEnabled = true;
            this.listBox_sel_counter.IntegralHeight = false;
            this.listBox_sel_counter.ItemHeight = 14;
            this.listBox_sel_counter.Location = new System.Drawing.Point(0, 16);
            this.listBox_sel_counter.Name = "listBox_sel_counter";
            this.listBox_sel_counter.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox_sel_counter.Size = new System.Drawing.Size(330, 388);
            this.listBox_sel_counter.TabIndex = 10;
            this.listBox_sel_counter.SelectedIndexChanged += new System.EventHandler(this.listBox_sel_counter_SelectedIndexChanged);
            this.listBox_sel_counter.DoubleClick += new System.EventHandler(this.button_cnt_sel_to_left_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.button_down_sel_counter_item);
            this.panel2.Controls.Add(this.button_up_sel_counter_item);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(330, 16);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(42, 388);
            this.panel2.TabIndex = 16;
            // 
            // button_down_sel_counter_item
            // 
            this.button_down_sel_counter_item.Image = global::TaskForm.Properties.Resources.down;
            this.button_down_sel_counter_item.Location = new System.Drawing.Point(7, 39);
            this.button_down_sel_counter_item.Name = "button_down_sel_counter_item";
            this.button_down_sel_counter_item.Size = new System.Drawing.Size(23, 23);
            this.button_down_sel_counter_item.TabIndex = 0;
            this.button_down_sel_counter_item.UseVisualStyleBackColor = true;
            this.button_down_sel_counter_item.Click += new System.EventHandler(this.button_down_sel_counter_item_Click);
            // 
            // button_up_sel_counter_item
            // 
            this.button_up_sel_counter_item.Image = global::TaskForm.Properties.Resources.up;
            this.button_up_sel_counter_item.Location = new System.Drawing.Point(7, 10);
            this.button_up_sel_counter_item.Name = "button_up_sel_counter_item";
            this.button_up_sel_counter_item.Size = new System.Drawing.Size(23, 23);
            this.button_up_sel_counter_item.TabIndex = 0;
            this.button_up_sel_counter_item.UseVisualStyleBackColor = true;
            this.button_up_sel_counter_item.Click += new System.EventHandler(this.button_up_sel_counter_item_Click);
            // 
            // label16
            // 
            this.label16.Dock = System.Windows.Forms.DockStyle.Top;
            this.label16.Location = new System.Drawing.Point(0, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(372, 16);
            this.label16.TabIndex = 15;
            this.label16.Text = "Selected Counter";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.button_cnt_all_to_right);
            this.panel3.Controls.Add(this.button_cnt_sel_to_left);
            this.panel3.Controls.Add(this.button_cnt_sel_to_right);
            this.panel3.Controls.Add(this.button_cnt_all_to_left);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(316, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(76, 404);
            this.panel3.TabIndex = 10;
            // 
            // button_cnt_all_to_right
            // 
            this.button_cnt_all_to_right.Location = new System.Drawing.Point(17, 106);
            this.button_cnt_all_to_right.Name = "button_cnt_all_to_right";
            this.button_cnt_all_to_right.Size = new System.Drawing.Size(43, 23);
            this.button_cnt_all_to_right.TabIndex = 12;
            this.button_cnt_all_to_right.Text = ">>";
            this.button_cnt_all_to_right.UseVisualStyleBackColor = true;
            this.button_cnt_all_to_right.Click += new System.EventHandler(this.button_cnt_all_to_right_Click);
            // 
            // button_cnt_sel_to_left
            // 
            this.button_cnt_sel_to_left.Location = new System.Drawing.Point(17, 164);
            this.button_cnt_sel_to_left.Name = "button_cnt_sel_to_left";
            this.button_cnt_sel_to_left.Size = new System.Drawing.Size(43, 23);
            this.button_cnt_sel_to_left.TabIndex = 14;
            this.button_cnt_sel_to_left.Text = "<";
            this.button_cnt_sel_to_left.UseVisualStyleBackColor = true;
            this.button_cnt_sel_to_left.Click += new System.EventHandler(this.button_cnt_sel_to_left_Click);
            // 
            // button_cnt_sel_to_right
            // 
            this.button_cnt_sel_to_right.Location = new System.Drawing.Point(17, 135);
            this.button_cnt_sel_to_right.Name = "button_cnt_sel_to_right";
            this.button_cnt_sel_to_right.Size = new System.Drawing.Size(43, 23);
            this.button_cnt_sel_to_right.TabIndex = 11;
            this.button_cnt_sel_to_right.Text = ">";
            this.button_cnt_sel_to_right.UseVisualStyleBackColor = true;
            this.button_cnt_sel_to_right.Click += new System.EventHandler(this.button_cnt_sel_to_right_Click);
            // 
            // button_cnt_all_to_left
            // 
            this.button_cnt_all_to_left.Location = new System.Drawing.Point(17, 193);
            this.button_cnt_all_to_left.Name = "button_cnt_all_to_left";
            this.button_cnt_all_to_left.Size = new System.Drawing.Size(43, 23);
            this.button_cnt_all_to_left.TabIndex = 13;
            this.button_cnt_all_to_left.Text = "<<";
            this.button_cnt_all_to_left.UseVisualStyleBackColor = true;
            this.button_cnt_all_to_left.Click += new System.EventHandler(this.button_cnt_all_to_left_Click);
            // 
            // panel_unsel_couner
            // 
            this.panel_unsel_couner.Controls.Add(this.listBox_unsel_counter);
            this.panel_unsel_couner.Controls.Add(this.label5);
            this.panel_unsel_couner.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_unsel_couner.Location = new System.Drawing.Point(0, 0);
            this.panel_unsel_couner.Name = "panel_unsel_couner";
            this.panel_unsel_couner.Size = new System.Drawing.Size(316, 404);
            this.panel_unsel_couner.TabIndex = 12;
            // 
            // listBox_unsel_counter
            // 
            this.listBox_unsel_counter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_unsel_counter.FormattingEnabled = true;
            this.listBox_unsel_counter.IntegralHeight = false;
            this.listBox_unsel_counter.ItemHeight = 14;
            this.listBox_unsel_counter.Location = new System.Drawing.Point(0, 16);
            this.listBox_unsel_counter.Name = "listBox_unsel_counter";
            this.listBox_unsel_counter.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox_unsel_counter.Size = new System.Drawing.Size(316, 388);
            this.listBox_unsel_counter.TabIndex = 17;
            this.listBox_unsel_counter.DoubleClick += new System.EventHandler(this.button_cnt_sel_to_right_Click);
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(316, 16);
            this.label5.TabIndex = 16;
            this.label5.Text = "Unselected Counter";
            // 
            // label10
            // 
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label10.Dock = System.Windows.Forms.DockStyle.Top;
            this.label10.Location = new System.Drawing.Point(0, 35);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(804, 2);
            this.label10.TabIndex = 8;
            this.label10.Text = "label10";
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.White;
            this.label9.Dock = System.Windows.Forms.DockStyle.Top;
            this.label9.Font = new System.Drawing.Font("Times New Roman", 15.5F, System.Drawing.FontStyle.Bold);
            this.label9.Location = new System.Drawing.Point(0, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(804, 35);
            this.label9.TabIndex = 7;
            this.label9.Text = "Custom Counter";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_stream_counter_rule
            // 
            this.comboBox_stream_counter_rule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_stream_counter_rule.FormattingEnabled = true;
            this.comboBox_stream_counter_rule.Location = new System.Drawing.Point(399, 41);
            this.comboBox_stream_counter_rule.Name = "comboBox_stream_counter_rule";
            this.comboBox_stream_counter_rule.Size = new System.Drawing.Size(146, 22);
            this.comboBox_stream_counter_rule.TabIndex = 3;
            this.comboBox_stream_counter_rule.Visible = false;
            this.comboBox_stream_counter_rule.SelectedIndexChanged += new System.EventHandler(this.On_counter_setting_Changed);
            // 
            // label_stream_counter_rule
            // 
            this.label_stream_counter_rule.AutoSize = true;
            this.label_stream_counter_rule.Location = new System.Drawing.Point(272, 45);
            this.label_stream_counter_rule.Name = "label_stream_counter_rule";
            this.label_stream_counter_rule.Size = new System.Drawing.Size(121, 14);
            this.label_stream_counter_rule.TabIndex = 2;
            this.label_stream_counter_rule.Text = "Stream Counter Rule";
            this.label_stream_counter_rule.Visible = false;
            // 
            // checkBox_config_custom_counter
            // 
            this.checkBox_config_custom_counter.AutoSize = true;
            this.checkBox_config_custom_counter.Location = new System.Drawing.Point(13, 43);
            this.checkBox_config_custom_counter.Name = "checkBox_config_custom_counter";
            this.checkBox_config_custom_counter.Size = new System.Drawing.Size(171, 18);
            this.checkBox_config_custom_counter.TabIndex = 0;
            this.checkBox_config_custom_counter.Text = "Configure Custom Counter";
            this.checkBox_config_custom_counter.UseVisualStyleBackColor = true;
            this.checkBox_config_custom_counter.CheckedChanged += new System.EventHandler(this.On_counter_setting_Changed);
            // 
            // panel_buttom
            // 
            this.panel_buttom.Controls.Add(this.button_next);
            this.panel_buttom.Controls.Add(this.button_cancel);
            this.panel_buttom.Controls.Add(this.button_back);
            this.panel_buttom.Controls.Add(this.button_ok);
            this.panel_buttom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_buttom.Location = new System.Drawing.Point(0, 503);
            this.panel_buttom.Name = "panel_buttom";
            this.panel_buttom.Size = new System.Drawing.Size(984, 40);
            this.panel_buttom.TabIndex = 17;
            // 
            // button_next
            // 
            this.button_next.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_next.Location = new System.Drawing.Point(710, 8);
            this.button_next.Name = "button_next";
            this.button_next.Size = new System.Drawing.Size(82, 25);
            this.button_next.TabIndex = 11;
            this.button_next.Text = " Next >";
            this.button_next.UseVisualStyleBackColor = true;
            this.button_next.Click += new System.EventHandler(this.button_next_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(896, 8);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(82, 25);
            this.button_cancel.TabIndex = 13;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_back
            // 
            this.button_back.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_back.Location = new System.Drawing.Point(617, 8);
            this.button_back.Name = "button_back";
            this.button_back.Size = new System.Drawing.Size(82, 25);
            this.button_back.TabIndex = 10;
            this.button_back.Text = " < Back";
            this.button_back.UseVisualStyleBackColor = true;
            this.button_back.Click += new System.EventHandler(this.button_back_Click);
            // 
            // button_ok
            // 
            this.button_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_ok.Location = new System.Drawing.Point(803, 8);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(82, 25);
            this.button_ok.TabIndex = 12;
            this.button_ok.Text = "Apply";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // contextMenuStrip_sa
            // 
            this.contextMenuStrip_sa.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_sa_config});
            this.contextMenuStrip_sa.Name = "contextMenuStrip_sa";
            this.contextMenuStrip_sa.Size = new System.Drawing.Size(281, 26);
            this.contextMenuStrip_sa.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripMenuItem_sa_config
            // 
            this.toolStripMenuItem_sa_config.Name = "toolStripMenuItem_sa_config";
            this.toolStripMenuItem_sa_config.Size = new System.Drawing.Size(280, 22);
            this.toolStripMenuItem_sa_config.Text = "Group MAC Address Configuration";
            // 
            // contextMenuStrip_sipv4
            // 
            this.contextMenuStrip_sipv4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_sip_config});
            this.contextMenuStrip_sipv4.Name = "contextMenuStrip_sipv4";
            this.contextMenuStrip_sipv4.Size = new System.Drawing.Size(277, 26);
            this.contextMenuStrip_sipv4.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripMenuItem_sip_config
            // 
            this.toolStripMenuItem_sip_config.Name = "toolStripMenuItem_sip_config";
            this.toolStripMenuItem_sip_config.Size = new System.Drawing.Size(276, 22);
            this.toolStripMenuItem_sip_config.Text = "Group IPv4 Address Configuration";
            // 
            // contextMenuStrip_tcp_sport
            // 
            this.contextMenuStrip_tcp_sport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_tcp_sport});
            this.contextMenuStrip_tcp_sport.Name = "contextMenuStrip3";
            this.contextMenuStrip_tcp_sport.Size = new System.Drawing.Size(258, 26);
            this.contextMenuStrip_tcp_sport.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripMenuItem_tcp_sport
            // 
            this.toolStripMenuItem_tcp_sport.Name = "toolStripMenuItem_tcp_sport";
            this.toolStripMenuItem_tcp_sport.Size = new System.Drawing.Size(257, 22);
            this.toolStripMenuItem_tcp_sport.Text = "Group TCP SPort Configuration";
            // 
            // contextMenuStrip_udp_sport
            // 
            this.contextMenuStrip_udp_sport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_udp_sport});
            this.contextMenuStrip_udp_sport.Name = "contextMenuStrip5";
            this.contextMenuStrip_udp_sport.Size = new System.Drawing.Size(261, 26);
            this.contextMenuStrip_udp_sport.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripMenuItem_udp_sport
            // 
            this.toolStripMenuItem_udp_sport.Name = "toolStripMenuItem_udp_sport";
            this.toolStripMenuItem_udp_sport.Size = new System.Drawing.Size(260, 22);
            this.toolStripMenuItem_udp_sport.Text = "Group UDP SPort Configuration";
            // 
            // contextMenuStrip_sipv6
            // 
            this.contextMenuStrip_sipv6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_sipv6_config});
            this.contextMenuStrip_sipv6.Name = "contextMenuStrip_sipv6";
            this.contextMenuStrip_sipv6.Size = new System.Drawing.Size(277, 26);
            this.contextMenuStrip_sipv6.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripMenuItem_sipv6_config
            // 
            this.toolStripMenuItem_sipv6_config.Name = "toolStripMenuItem_sipv6_config";
            this.toolStripMenuItem_sipv6_config.Size = new System.Drawing.Size(276, 22);
            this.toolStripMenuItem_sipv6_config.Text = "Group IPv6 Address Configuration";
            // 
            // contextMenuStrip_vid1
            // 
            this.contextMenuStrip_vid1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_configvid1});
            this.contextMenuStrip_vid1.Name = "contextMenuStrip_vid";
            this.contextMenuStrip_vid1.Size = new System.Drawing.Size(222, 26);
            this.contextMenuStrip_vid1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripMenuItem_configvid1
            // 
            this.toolStripMenuItem_configvid1.Name = "toolStripMenuItem_configvid1";
            this.toolStripMenuItem_configvid1.Size = new System.Drawing.Size(221, 22);
            this.toolStripMenuItem_configvid1.Text = "Group VID Configuration";
            // 
            // contextMenuStrip_group_gatewayv4
            // 
            this.contextMenuStrip_group_gatewayv4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_group_gatewayv4});
            this.contextMenuStrip_group_gatewayv4.Name = "contextMenuStrip_group_gatewayv4";
            this.contextMenuStrip_group_gatewayv4.Size = new System.Drawing.Size(250, 26);
            this.contextMenuStrip_group_gatewayv4.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripMenuItem_group_gatewayv4
            // 
            this.toolStripMenuItem_group_gatewayv4.Name = "toolStripMenuItem_group_gatewayv4";
            this.toolStripMenuItem_group_gatewayv4.Size = new System.Drawing.Size(249, 22);
            this.toolStripMenuItem_group_gatewayv4.Text = "Group Gateway Configuration";
            // 
            // contextMenuStrip_group_netmaskv4
            // 
            this.contextMenuStrip_group_netmaskv4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_group_netmask});
            this.contextMenuStrip_group_netmaskv4.Name = "contextMenuStrip_group_gatewayv4";
            this.contextMenuStrip_group_netmaskv4.Size = new System.Drawing.Size(253, 26);
            this.contextMenuStrip_group_netmaskv4.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripMenuItem_group_netmask
            // 
            this.toolStripMenuItem_group_netmask.Name = "toolStripMenuItem_group_netmask";
            this.toolStripMenuItem_group_netmask.Size = new System.Drawing.Size(252, 22);
            this.toolStripMenuItem_group_netmask.Text = "Group Netmask Configuration";
            // 
            // contextMenuStrip_check
            // 
            this.contextMenuStrip_check.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_enable_all,
            this.toolStripMenuItem_disable_all,
            this.toolStripMenuItem_invert_all});
            this.contextMenuStrip_check.Name = "contextMenuStrip_check";
            this.contextMenuStrip_check.Size = new System.Drawing.Size(120, 70);
            this.contextMenuStrip_check.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripMenuItem_enable_all
            // 
            this.toolStripMenuItem_enable_all.Name = "toolStripMenuItem_enable_all";
            this.toolStripMenuItem_enable_all.Size = new System.Drawing.Size(119, 22);
            this.toolStripMenuItem_enable_all.Text = "Enable";
            // 
            // toolStripMenuItem_disable_all
            // 
            this.toolStripMenuItem_disable_all.Name = "toolStripMenuItem_disable_all";
            this.toolStripMenuItem_disable_all.Size = new System.Drawing.Size(119, 22);
            this.toolStripMenuItem_disable_all.Text = "Disable";
            // 
            // toolStripMenuItem_invert_all
            // 
            this.toolStripMenuItem_invert_all.Name = "toolStripMenuItem_invert_all";
            this.toolStripMenuItem_invert_all.Size = new System.Drawing.Size(119, 22);
            this.toolStripMenuItem_invert_all.Text = "Invert";
            // 
            // TrafficFlowConfigForm2
            // 
            this.AcceptButton = this.button_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(984, 543);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel_buttom);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1000, 582);
            this.Name = "TrafficFlowConfigForm2";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Traffic Flow Configuration";
            this.Load += new System.EventHandler(this.TrafficFlowConfigForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage_port_overview.ResumeLayout(false);
            this.tabPage_port_overview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_port_overview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_port_overview_Sheet1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabPage_protocol.ResumeLayout(false);
            this.tabPage_protocol.PerformLayout();
            this.tableLayoutPanel_l3.ResumeLayout(false);
            this.tableLayoutPanel_l3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage_port_map.ResumeLayout(false);
            this.panel_port_map_mode.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tabPage_stream_overview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_stream_overview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_stream_overview_Sheet1)).EndInit();
            this.tabPage_counter.ResumeLayout(false);
            this.tabPage_counter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_custom_counter_preview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_custom_counter_preview_Sheet1)).EndInit();
            this.panel_counter.ResumeLayout(false);
            this.panel_sel_counter.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel_unsel_couner.ResumeLayout(false);
            this.panel_buttom.ResumeLayout(false);
            this.contextMenuStrip_sa.ResumeLayout(false);
            this.contextMenuStrip_sipv4.ResumeLayout(false);
            this.contextMenuStrip_tcp_sport.ResumeLayout(false);
            this.contextMenuStrip_udp_sport.ResumeLayout(false);
            this.contextMenuStrip_sipv6.ResumeLayout(false);
            this.contextMenuStrip_vid1.ResumeLayout(false);
            this.contextMenuStrip_group_gatewayv4.ResumeLayout(false);
            this.contextMenuStrip_group_netmaskv4.ResumeLayout(false);
            this.contextMenuStrip_check.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Container for the context menu strips; Dispose disposes it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// The constructor shifts this control up and grows it so its tab strip is out of view.
        /// </summary>
        private CommonUse.Controls.NoLabelTabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_port_map;
        private System.Windows.Forms.Panel panel_port_map_mode;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.RadioButton radioButton_one_to_many;
        private System.Windows.Forms.RadioButton radioButton_pair;
        private System.Windows.Forms.RadioButton radioButton_rotate;
        private System.Windows.Forms.RadioButton radioButton_mesh;
        private System.Windows.Forms.TabPage tabPage_port_overview;
        private System.Windows.Forms.TabPage tabPage_protocol;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_l3;
        private System.Windows.Forms.RadioButton radioButton_l3_none;
        private System.Windows.Forms.RadioButton radioButton_l3_ipv4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabPage tabPage_stream_overview;
        private System.Windows.Forms.TabPage tabPage_counter;
        private System.Windows.Forms.CheckBox checkBox_udp;
        private System.Windows.Forms.CheckBox checkBox_vlan;
        /// <summary>
        /// Only its alias column is editable.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread_stream_overview;
        private FarPoint.Win.Spread.SheetView fpSpread_stream_overview_Sheet1;
        /// <summary>
        /// Hidden in the designer, yet its value is still saved into rx_scnt_rule through
        /// On_counter_setting_Changed.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_stream_counter_rule;
        private System.Windows.Forms.Label label_stream_counter_rule;
        private System.Windows.Forms.CheckBox checkBox_config_custom_counter;
        private FarPoint.Win.Spread.FpSpread fpSpread_port_overview;
        private FarPoint.Win.Spread.SheetView fpSpread_port_overview_Sheet1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton_default;
        /// <summary>
        /// Hidden in the designer; ChangeUI_PortOverview still keeps its Enabled state current.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButton_get_dut_mac;
        /// <summary>
        /// Owner-drawn page menu whose row index is used directly as the tab index.
        /// </summary>
        private System.Windows.Forms.ListBox listBox_menu;
        private System.Windows.Forms.Label label_titel;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel panel_buttom;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_next;
        private System.Windows.Forms.Button button_back;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_sa;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_sa_config;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_sipv4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_sip_config;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_tcp_sport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_tcp_sport;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_udp_sport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_udp_sport;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_sipv6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_sipv6_config;
        /// <summary>
        /// Hosts whichever map form ChangeUI_PortMap fills in for the current mode.
        /// </summary>
        private System.Windows.Forms.Panel panel_port_map;
        /// <summary>
        /// MultiExtended list; its selected block drives the Up and Down buttons.
        /// </summary>
        private System.Windows.Forms.ListBox listBox_sel_counter;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button button_cnt_sel_to_right;
        private System.Windows.Forms.Button button_cnt_all_to_right;
        private System.Windows.Forms.Button button_cnt_all_to_left;
        private System.Windows.Forms.Button button_cnt_sel_to_left;
        private System.Windows.Forms.Panel panel_counter;
        private System.Windows.Forms.Panel panel_sel_counter;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button_down_sel_counter_item;
        private System.Windows.Forms.Button button_up_sel_counter_item;
        /// <summary>
        /// Sits on the protocol page itself, outside tableLayoutPanel_l3, so WinForms does not
        /// group it with Ethernet II and IPv4; the designer also hides it.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_l3_ipv6;
        private System.Windows.Forms.Panel panel_unsel_couner;
        private System.Windows.Forms.ListBox listBox_unsel_counter;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Hidden in the designer but checked by default, and its state is still saved into
        /// enable_xtag.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_xtag;
        /// <summary>
        /// Invisible and small in the designer; it is never shown and only serves as the sheet
        /// saved by GetCustomCounterConfig.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread_custom_counter_preview;
        private FarPoint.Win.Spread.SheetView fpSpread_custom_counter_preview_Sheet1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_vid1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_configvid1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_group_gatewayv4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_group_gatewayv4;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_group_netmaskv4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_group_netmask;
        private System.Windows.Forms.RadioButton radioButton_many_to_many;
        private System.Windows.Forms.ToolStripButton toolStripButton_add_address;
        private System.Windows.Forms.ToolStripButton toolStripButton_del_address;
        /// <summary>
        /// Holds Enable, Disable and Invert, dispatched by item Name to GroupSet_Enable through
        /// toolStrip1_ItemClicked.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_check;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_enable_all;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_disable_all;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_invert_all;

        #endregion
    }
}
