/*
 * Runs a wizard-style dialog that edits a cloned BSTrafficFlowConfig over five pages: port map,
 * protocol, port overview, stream overview and custom counter. Callers register ports with AddPort
 * and feed per-port data through the Set methods. Each change raises the update_config and
 * update_ui flags and calls TransferDataToWindow, which first rebuilds every page from the
 * configuration and then refreshes enabled and visible states. User edits return through event
 * handlers as they happen, or through TransferDataFromWindow on Apply. Tx stream and rx counter
 * settings are regenerated from the configuration and per-port data whenever they are shown or
 * read. Gateway MAC lookups are requested by raising EventHandler with GetDUTMAC.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Net;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using CommonUse;
using CommonUse.Language;
using CommonUse.Controls;
using CommonUse.Forms;
using CommonUse.APIDeclare;
using CommonUse.Spread9;
using BrineTia;
using Configuration;
using Global_Data = CommonUse.Global_Data;

namespace TaskForm
{
    public partial class TrafficFlowConfigForm : Form
    {
        /// <summary>
        /// Per-port state kept by this form, one instance per registered uid. It is created in
        /// AddPort and shared by reference with all five port-map sub-forms.
        /// </summary>
        public class Port : PortBase
        {
            /// <summary>
            /// Address settings edited on the port overview page. The grid shows only entry 0,
            /// while the group settings and the MAC lookup walk every entry.
            /// </summary>
            public TrafficFlowPortOverViewConfig over_view_config;
            /// <summary>
            /// Port capabilities. GenPortData skips ports without it, and the IPv6 cells and IPv6
            /// group setting depend on TxStream.UseIPv6 here.
            /// </summary>
            public PortProperty property = null;
            public PortConfig port_cfg = null;
            /// <summary>
            /// Last gateway MAC lookup result. It is cleared whenever a MAC, IPv4 address, netmask
            /// or gateway of the port changes, and CheckApplyEnable and ShowTxEntry test HasResult
            /// on it.
            /// </summary>
            public Task.GetDutMacTask.Report report = null;
            /// <summary>
            /// Generated tx entries for this port. GenerateTxStreamsConfig replaces it with a
            /// clone, or sets it to null when the port no longer sends.
            /// </summary>
            public TxStreamConfig tx_stream_cfg = null;
            /// <summary>
            /// Rx stream counter block for this port, rebuilt by GenRxScntConfig and read by
            /// RxScntIndexInRxStream.
            /// </summary>
            public SCntConfig scnt_cfg = null;
            /// <summary>
            /// Line speed given by SetSpeed. It is only passed on through GenPortData and never
            /// triggers a refresh.
            /// </summary>
            public uint speed = 0;
        }
        /// <summary>
        /// All registered ports keyed by uid in ascending order. Lookups throughout assume that a
        /// uid found in the configuration may be missing here, so most loops test ContainsKey
        /// first.
        /// </summary>
        private SortedList<uint, Port> all_ports_ = new SortedList<uint, Port>();
        /// <summary>
        /// Items shown in the unselected counter list. ShowConfig_Counter replaces this list
        /// object, so the binding source has to be pointed at the new one each time.
        /// </summary>
        private List<CommonUse.ItemInfo> unsel_counter_items = new List<CommonUse.ItemInfo>();
        private List<CommonUse.ItemInfo> sel_counter_items = new List<CommonUse.ItemInfo>();
        /// <summary>
        /// Binding sources let the two counter list boxes follow the lists above. Reassigning
        /// DataSource and calling ResetBindings is how the boxes pick up the new lists.
        /// </summary>
        private BindingSource bs_unsel_counter;
        private BindingSource bs_sel_counter;
        /// <summary>
        /// Whether IPv6 may be offered at all, set from outside through EnableIPv6. This is
        /// separate from traffic_config_.enable_ipv6, which records what the user picked.
        /// </summary>
        private bool enable_ipv6;
        /// <summary>
        /// Working copy of the configuration. All pages read and write this clone, and the caller
        /// only sees the changes through GetBSTrafficConfig.
        /// </summary>
        private BSTrafficFlowConfig traffic_config_ = null;
        /// <summary>
        /// When true, the next TransferDataToWindow reloads every page from traffic_config_. It
        /// stays true until UpdateConfig returns, so a nested call made during the reload runs the
        /// reload again.
        /// </summary>
        private bool update_config = true;
        /// <summary>
        /// When true, the next TransferDataToWindow recomputes enabled and visible states. It is
        /// cleared only after ChangeUI finishes.
        /// </summary>
        private bool update_ui = true;
        /// <summary>
        /// Raised when the traffic mode or a port map changes. It is passed to GenTxStreamsConfigs
        /// and cleared at the end of UpdateConfig after the stream overview has used it.
        /// </summary>
        private bool selected_ports_changed = false;
        /// <summary>
        /// Event codes posted through EventHandler. The value is cast to int in PostEvent.
        /// </summary>
        public enum EventType
        {
            GetDUTMAC
        }
        /// <summary>
        /// Column positions of the port overview grid. The order must match the rows of the columns
        /// array in InitPortOverviewGrid, because cells are addressed by casting these values to
        /// int.
        /// </summary>
        public enum PortOverviewColIndex
        {
            Port,
            Alias,
            MAC,
            VID,
            IPv4_IP,
            IPv4_Netmask,
            IPv4_Gateway,
            IPv6_IP,
            IPv6_Prefix,
            IPv6_Gateway,
            UDPPort
        }
        /// <summary>
        /// Column positions of the stream overview grid. They must stay in step with the columns
        /// array in InitStreamOverviewGrid.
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
            UDP_SP
        }

        #region 窗口初始化
        /// <summary>
        /// One sub-form per traffic mode. All five receive every port and every configuration, but
        /// only the one for the active mode is placed into panel_port_map by ChangeUI_PortMap.
        /// </summary>
        private PortMapOneToManyForm form_one_to_many = new PortMapOneToManyForm();
        private PortMapPairForm form_pair = new PortMapPairForm();
        private PortMapRotateForm form_rotate = new PortMapRotateForm();
        private PortMapFullMeshForm form_full_mesh = new PortMapFullMeshForm();
        private PortMapManyToManyListForm form_many_to_many = new PortMapManyToManyListForm();

        /// <summary>
        /// Raised towards the host to request work this form cannot do itself, currently the
        /// gateway MAC lookup. The arguments are parallel arrays of ports and requests.
        /// </summary>
        public event CommonUseEventArgs.EventHandler EventHandler;

        /// <summary>
        /// Builds the controls, prepares the grids and lists, and subscribes to the sub-forms so
        /// that any port-map edit inside them reaches OnCommonUseEvent.
        /// </summary>
        public TrafficFlowConfigForm()
        {
            InitializeComponent();
            // Moving the tab control 22 pixels up and making it 22 pixels taller keeps its bottom
            // edge in place and pushes the strip above the pages out of the panel. Pages are
            // switched only through listBox_menu.
            this.tabControl1.Location = new Point(0, -22);
            this.tabControl1.Height += 22;
            this.Width = 1040;
            InitMenuListbox();
            InitPortOverviewGrid();
            InitStreamOverviewGrid();
            InitCounterListbox();
            InitCounterPreview();
            // Each sub-form raises this event after its port selection changes, and the handler
            // copies that form's ports back into traffic_config_.
            form_one_to_many.EventHandler += new CommonUseEventArgs.EventHandler(this.OnCommonUseEvent);
            form_pair.EventHandler += new CommonUseEventArgs.EventHandler(this.OnCommonUseEvent);
            form_rotate.EventHandler += new CommonUseEventArgs.EventHandler(this.OnCommonUseEvent);
            form_full_mesh.EventHandler += new CommonUseEventArgs.EventHandler(this.OnCommonUseEvent);
            form_many_to_many.EventHandler += new CommonUseEventArgs.EventHandler(this.OnCommonUseEvent);
        }

        /// <summary>
        /// Fills the pages, translates them and marks the form as loaded. The first
        /// TransferDataToWindow runs before form_loaded is true, so ShowConfig_StreamOverview
        /// returns early. Forcing update_config and calling again after the flag is set builds the
        /// stream overview once the window exists.
        /// </summary>
        private void TrafficFlowConfigForm_Load(object sender, EventArgs e)
        {
            TransferDataToWindow();
            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType, this);
            ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType);
            form_loaded = true;

            update_config = true;
            TransferDataToWindow();
        }
        private bool form_loaded = false;

        /// <summary>
        /// Owner-draw handler for the menu list. It draws each item's text vertically centred in
        /// its 30-pixel row.
        /// </summary>
        private void listBox2_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            e.DrawFocusRectangle();

            // Both heights are integers, so the division truncates. For example, a 30-pixel row
            // and a 15-pixel font give (30 - 15) / 2 = 7 before the value is stored as float.
            float top = (e.Bounds.Height - e.Font.Height) / 2;
            RectangleF rect = new RectangleF(e.Bounds.X, e.Bounds.Y + top, e.Bounds.Width, e.Font.Height);
            string s = this.listBox_menu.Items[e.Index].ToString();
            e.Graphics.DrawString(s, e.Font, new SolidBrush(e.ForeColor), rect);
        }

        /// <summary>
        /// Setting this forces a full reload, because ShowConfig_Protcol decides from it whether
        /// the IPv6 choice is usable.
        /// </summary>
        public bool EnableIPv6
        {
            get { return this.enable_ipv6; }
            set
            {
                this.enable_ipv6 = value;
                update_ui = true;
                update_config = true;
                TransferDataToWindow();
            }
        }
        #endregion

        #region 初始化界面，端口添加，删除，设置输出，一些公共函数
        /// <summary>
        /// Fills the page menu. The item order must match the tab order in tabControl1, since
        /// listBox_menu_SelectedIndexChanged copies the index straight to the tab control.
        /// </summary>
        private void InitMenuListbox()
        {
            // The handler is detached while items are added and index 0 is set, so filling the
            // list does not switch pages or run a refresh during construction.
            this.listBox_menu.SelectedIndexChanged -= new EventHandler(listBox_menu_SelectedIndexChanged);
            this.listBox_menu.Items.Add(LanguageManage.L("Port Map"));
            this.listBox_menu.Items.Add(LanguageManage.L("Protocol"));
            this.listBox_menu.Items.Add(LanguageManage.L("Port Overview"));
            this.listBox_menu.Items.Add(LanguageManage.L("Stream Overview"));
            this.listBox_menu.Items.Add(LanguageManage.L("Custom Counter"));
            this.listBox_menu.SelectedIndex = 0;
            this.listBox_menu.SelectedIndexChanged +=new EventHandler(listBox_menu_SelectedIndexChanged);
        }

        /// <summary>
        /// Builds the port overview columns and makes the port name column read-only and frozen, so
        /// it stays visible while scrolling sideways.
        /// </summary>
        private void InitPortOverviewGrid()
        {
            // Each row holds four values that SpGridHelper.GenColumns turns into one column. Rows
            // appear in PortOverviewColIndex order.
            object[,] columns = {
                                   {1,"Port",string.Empty,Global_Data.PortColumnWidth}
                                   ,{32,"Port Alias",string.Empty,120}
                                   ,{4,"MAC Address",string.Empty,120}

                                   ,{71,"VLAN ID",string.Empty,100}

                                   ,{5,"IPv4","IPv4 Address",135}
                                   ,{5,"IPv4","Netmask",135}
                                   ,{5,"IPv4","Gateway",135}

                                   ,{6,"IPv6","IPv6 Address",255}
                                   ,{70,"IPv6","Prefix Length",120}
                                   ,{6,"IPv6","Gateway",255}

                                   ,{76,"UDP SPort",string.Empty,80}
                               };

            SpGridHelper.SetGridDefaultProperty(this.fpSpread_port_overview);
            SpGridHelper.SetGridSheetDefaultProperty(this.fpSpread_port_overview_Sheet1);
            SpGridHelper.GenColumns(this.fpSpread_port_overview_Sheet1, columns);
            // Port names come from the registered ports and are never edited here.
            // SaveConfig_PortOverview identifies each row by its Tag rather than by this text.
            this.fpSpread_port_overview_Sheet1.Columns[(int)PortOverviewColIndex.Port].Locked = true;
            this.fpSpread_port_overview_Sheet1.FrozenColumnCount = 1;
        }

        /// <summary>
        /// Builds the stream overview columns. Every column except the stream alias is locked and
        /// greyed, because fpSpread_stream_overview_Change only writes the alias back.
        /// </summary>
        private void InitStreamOverviewGrid()
        {
            object[,] columns = {
                                   {32,"Stream Alias",string.Empty,200}
                                   ,{1,"Tx Port",string.Empty,Global_Data.PortColumnWidth}
                                   ,{1,"Rx Port",string.Empty,Global_Data.PortColumnWidth}
                                   ,{75,"X-ID",string.Empty,80}
                                   ,{2,"MAC","DA",120}
                                   ,{2,"MAC","SA",120}
                                   ,{71,"VID",string.Empty,100}
                                   ,{5,"IPv4","DIP",100}
                                   ,{5,"IPv4","SIP",100}
                                   ,{6,"IPv6","DIP",255}
                                   ,{6,"IPv6","SIP",255}
                                   ,{76,"UDP","DPort",80}
                                   ,{76,"UDP","SPort",80}
                               };

            SpGridHelper.SetGridDefaultProperty(this.fpSpread_stream_overview);
            SpGridHelper.SetGridSheetDefaultProperty(this.fpSpread_stream_overview_Sheet1);
            SpGridHelper.GenColumns(this.fpSpread_stream_overview_Sheet1, columns);
            // All columns are locked first and the alias column is then reopened. This order
            // leaves exactly one editable column.
            foreach (Column col in this.fpSpread_stream_overview_Sheet1.Columns)
            {
                col.Locked = true;
                col.BackColor = SystemColors.ButtonFace;
            }
            this.fpSpread_stream_overview_Sheet1.Columns[(int)StreamOverviewColIndex.StreamAlias].Locked = false;
            this.fpSpread_stream_overview_Sheet1.Columns[(int)StreamOverviewColIndex.StreamAlias].BackColor = SystemColors.Window;
        }

        /// <summary>
        /// Binds both counter list boxes. Each item shows ItemText, and BindData holds the counter
        /// item value that the move buttons cast back to CustomCounterConfig.CounterItem.
        /// </summary>
        private void InitCounterListbox()
        {
            bs_unsel_counter = new BindingSource(unsel_counter_items, null);
            bs_sel_counter = new BindingSource(sel_counter_items, null);

            listBox_unsel_counter.DataSource = bs_unsel_counter;
            listBox_unsel_counter.DisplayMember = "ItemText";
            listBox_unsel_counter.ValueMember = "BindData";
            listBox_sel_counter.DataSource = bs_sel_counter;
            listBox_sel_counter.DisplayMember = "ItemText";
            listBox_sel_counter.ValueMember = "BindData";
        }
        /// <summary>
        /// Sets up the hidden preview sheet used as the layout source for the custom counter file.
        /// It is kept locked with tab editing off, and GetCustomCounterConfig lifts these settings
        /// only while saving.
        /// </summary>
        private void InitCounterPreview()
        {
            fpSpread_custom_counter_preview.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            fpSpread_custom_counter_preview_Sheet1.DefaultStyle.Font = new System.Drawing.Font("Tahoma", 8F);
            fpSpread_custom_counter_preview_Sheet1.ColumnHeader.Columns.Default.Resizable = true;
            fpSpread_custom_counter_preview_Sheet1.DataAutoSizeColumns = true;
            fpSpread_custom_counter_preview_Sheet1.DefaultStyle.Locked = true;
            fpSpread_custom_counter_preview.TabStripInsertTab = false;
            fpSpread_custom_counter_preview.TabStrip.Editable = false;
            fpSpread_custom_counter_preview.TabStripPolicy = TabStripPolicy.Always;
            fpSpread_custom_counter_preview.ColumnSplitBoxPolicy = SplitBoxPolicy.Always;
            fpSpread_custom_counter_preview.RowSplitBoxPolicy = SplitBoxPolicy.Always;
        }
        /// <summary>
        /// Registers a port once per uid and hands the same Port object to every port-map sub-form.
        /// A duplicate uid is ignored without a refresh.
        /// </summary>
        public void AddPort(PortBase pt)
        {
            uint uid = pt.uid;
            if (this.all_ports_.ContainsKey(uid))
            {
                return;
            }
            // A new Port is built from the caller's identity fields rather than storing pt, so the
            // per-port data below belongs to this form.
            Port port = new Port();
            port.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);
            this.all_ports_.Add(uid, port);

            form_one_to_many.AddPort(port);
            form_pair.AddPort(port);
            form_rotate.AddPort(port);
            form_full_mesh.AddPort(port);
            form_many_to_many.AddPort(port);

            update_ui = true;
            update_config = true;
            TransferDataToWindow();
        }
        /// <summary>
        /// Removes a registered port from the sub-forms and then from all_ports_. An unknown uid
        /// does nothing, and card_name is not used to find the port.
        /// </summary>
        public void DelPort(ushort cid, byte bid, byte pid, string card_name)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!this.all_ports_.ContainsKey(uid))
            {
                return;
            }

            Port port = this.all_ports_[uid];
            form_one_to_many.DelPort(port);
            form_pair.DelPort(port);
            form_rotate.DelPort(port);
            form_full_mesh.DelPort(port);
            form_many_to_many.DelPort(port);

            this.all_ports_.Remove(uid);
            update_ui = true;
            update_config = true;
            TransferDataToWindow();
        }
        /// <summary>
        /// Keeps a clone, so edits made in the dialog do not reach the caller's object until it
        /// reads them back. A null config is ignored and leaves the previous one in place.
        /// </summary>
        public void SetBSTrafficConfig(BSTrafficFlowConfig config)
        {
            if (config == null)
            {
                return;
            }
            this.traffic_config_ = config.Clone();

            update_ui = true;
            update_config = true;
            TransferDataToWindow();
        }
        /// <summary>
        /// Returns another clone, so later edits in the dialog do not change the object already
        /// handed out.
        /// </summary>
        public void GetBSTrafficConfig(ref BSTrafficFlowConfig config)
        {
            config = this.traffic_config_.Clone();
        }
        /// <summary>
        /// Stores a clone of the overview settings for a registered port and reloads the pages.
        /// Unknown ports are ignored.
        /// </summary>
        public void SetPortOverViewConfig(ushort cid, byte bid, byte pid, TrafficFlowPortOverViewConfig config)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!this.all_ports_.ContainsKey(uid))
            {
                return;
            }
            this.all_ports_[uid].over_view_config = config.Clone();

            update_ui = true;
            update_config = true;
            TransferDataToWindow();
        }
        /// <summary>
        /// Stores the property object as given, without cloning it, then reloads. Unknown ports are
        /// ignored.
        /// </summary>
        public void SetTxStreamProperty(ushort cid, byte bid, byte pid, PortProperty property)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!this.all_ports_.ContainsKey(uid))
            {
                return;
            }
            this.all_ports_[uid].property = property;

            update_ui = true;
            update_config = true;
            TransferDataToWindow();
        }
        /// <summary>
        /// Stores a clone of the caller's tx configuration. GenerateTxStreamsConfig may later
        /// replace it when the stream overview is rebuilt.
        /// </summary>
        public void SetTxStreamConfig(ushort cid, byte bid, byte pid, TxStreamConfig config)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!this.all_ports_.ContainsKey(uid))
            {
                return;
            }
            this.all_ports_[uid].tx_stream_cfg = config.Clone();

            update_ui = true;
            update_config = true;
            TransferDataToWindow();
        }
        /// <summary>
        /// Stores the port configuration by reference and reloads. GenPortData skips any port that
        /// has none.
        /// </summary>
        public void SetPortConfig(ushort cid, byte bid, byte pid, PortConfig port_cfg)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!this.all_ports_.ContainsKey(uid))
            {
                return;
            }
            this.all_ports_[uid].port_cfg = port_cfg;

            update_ui = true;
            update_config = true;
            TransferDataToWindow();
        }
        /// <summary>
        /// Only records the speed. No refresh runs, because speed is read only when port data is
        /// next generated.
        /// </summary>
        public void SetSpeed(ushort cid, byte bid, byte pid, uint speed)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!this.all_ports_.ContainsKey(uid))
            {
                return;
            }
            this.all_ports_[uid].speed = speed;
        }
        /// <summary>
        /// Stores a gateway MAC lookup result for a registered port.
        /// </summary>
        public void SetReport(ushort cid, byte bid, byte pid, Task.GetDutMacTask.Report report)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!this.all_ports_.ContainsKey(uid))
            {
                return;
            }
            // A null report, or one without a result, is ignored, so the port keeps whatever
            // report it had before.
            if (report == null || !report.HasResult())
            {
                return;
            }
            this.all_ports_[uid].report = report.Clone();

            update_ui = true;
            update_config = true;
            TransferDataToWindow();
        }
        /// <summary>
        /// Reads the grids back into the ports first, so the returned clone includes edits still
        /// shown only in the grid. For an unknown port, config is left unchanged.
        /// </summary>
        public void GetPortOverViewConfig(ushort cid, byte bid, byte pid, ref TrafficFlowPortOverViewConfig config)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!this.all_ports_.ContainsKey(uid))
            {
                return;
            }
            TransferDataFromWindow();
            config = this.all_ports_[uid].over_view_config.Clone();
        }
        /// <summary>
        /// Regenerates the tx entries of every port from traffic_config_ and the per-port data, and
        /// stores the results on the ports.
        /// </summary>
        private void GenerateTxStreamsConfig()
        {
            if (this.traffic_config_ == null)
            {
                return;
            }
            // Fewer than two selected ports that are also registered cannot form a stream, so the
            // existing tx configurations are left as they are.
            if (SelectedAndExistingPortsNumber() <= 1)
            {
                return;
            }
            Dictionary<uint, BSTrafficFlowConfig.PerPortData> port_data = GenPortData();
            // Ports lacking property, overview or port configuration are left out of port_data, so
            // two selected ports may still produce only one usable entry here.
            if (port_data.Count <= 1)
            {
                return;
            }
            // Copied into a local so the call receives the value as it stands now; the field
            // itself is cleared later by UpdateConfig.
            bool selected_ports_changed = this.selected_ports_changed;
            SortedDictionary<uint, TxStreamConfig> tx_stream_cfgs = this.traffic_config_.GenTxStreamsConfigs(port_data, selected_ports_changed);
            if (tx_stream_cfgs == null)
            {
                return;
            }
            // Results are keyed by uid and each one is cloned onto the matching port. This assumes
            // every returned uid is registered.
            foreach(var kv in tx_stream_cfgs)
            {
                TxStreamConfig v = kv.Value;
                this.all_ports_[v.uid].tx_stream_cfg = v.Clone();
            }
            // Ports missing from the result lose their tx configuration, so they are neither shown
            // in the stream overview nor returned by GetTxStreamConfig.
            foreach (var port in this.all_ports_.Values)
            {
                if (!tx_stream_cfgs.ContainsKey(port.uid))
                {
                    port.tx_stream_cfg = null;
                }
            }
        }
        /// <summary>
        /// Rebuilds the rx stream counter block of each port from the current per-port data and
        /// stores a clone on the matching port.
        /// </summary>
        public void GenRxScntConfig()
        {
            TxStreamConfig[] tx_stream_cfgs = GetTxStreamConfig();
            Dictionary<uint, BSTrafficFlowConfig.PerPortData> port_data = GenPortData();
            // Requires traffic_config_ to be set. Each returned uid must be registered, because
            // the indexer below would throw otherwise.
            SCntConfig[] scnt_cfgs = this.traffic_config_.GenScntConfigs(port_data);
            foreach (var cfg in scnt_cfgs)
            {
                this.all_ports_[cfg.uid].scnt_cfg = cfg.Clone();
            }
        }
        /// <summary>
        /// Collects the tx configurations of the ports that traffic_config_ reports as
        /// transmitting, in the order it returns them. Ports without a tx configuration are
        /// skipped.
        /// </summary>
        public TxStreamConfig[] GetTxStreamConfig()
        {
            List<TxStreamConfig> tx_stream_cfgs = new List<TxStreamConfig>();
            foreach (var cfg in this.traffic_config_.CheckOutAllTxPorts(this.all_ports_.Values.ToArray()))
            {
                Port port = this.all_ports_[cfg.uid];
                // The stored objects are added directly rather than cloned, so callers that change
                // them change the form's copy.
                if (port.tx_stream_cfg != null)
                {
                    tx_stream_cfgs.Add(port.tx_stream_cfg);
                }
            }
            return tx_stream_cfgs.ToArray();
        }
        /// <summary>
        /// Regenerates the counter blocks first, then returns them for the selected, registered
        /// ports in SelPorts order, leaving out ports without a block.
        /// </summary>
        public SCntConfig[] GetScntConfigs()
        {
            GenRxScntConfig();
            List<SCntConfig> scnt_cfgs = new List<SCntConfig>();
            foreach (var cfg in SelectedAndExistingPorts())
            {
                Port port = this.all_ports_[cfg.uid];
                if (port.scnt_cfg != null)
                {
                    scnt_cfgs.Add(port.scnt_cfg);
                }
            }
            return scnt_cfgs.ToArray();
        }
        /// <summary>
        /// 从界面读取并生成自动计数器配置
        /// </summary>
        /// <returns></returns>
        public CustomCounterConfig GetCustomCounterConfig()
        {
            // Builds the result in two steps. The preview sheet's layout is saved to a temporary
            // XML file and loaded into cfg, and the file is then deleted. When custom counters are
            // enabled, one counter cell per selected item is added for each tx entry.
            CustomCounterConfig cfg = new CustomCounterConfig();
            cfg.SetToDefault();
            // The preview stays locked with tab editing off while shown. These settings are lifted
            // only for the save and restored immediately after.
            this.fpSpread_custom_counter_preview_Sheet1.DefaultStyle.Locked = false;
            this.fpSpread_custom_counter_preview.TabStripInsertTab = true;
            this.fpSpread_custom_counter_preview.TabStrip.Editable = true;
            // A unique file name under SysFunction.GetAPPath() keeps concurrent or repeated calls
            // from overwriting each other's file.
            string tmpFile = SysFunction.GetAPPath() + @"\" + Utility.GenerateUniqueString() + ".xml";
            this.fpSpread_custom_counter_preview.Save(tmpFile, SaveXMLOptions.SaveFocusIndicator);
            cfg.FileToContent(tmpFile);
            File.Delete(tmpFile);
            this.fpSpread_custom_counter_preview_Sheet1.DefaultStyle.Locked = true;
            this.fpSpread_custom_counter_preview.TabStripInsertTab = false;
            this.fpSpread_custom_counter_preview.TabStrip.Editable = false;

            // With custom counters off, the result carries only the saved sheet layout on top of
            // the defaults.
            if (!this.traffic_config_.config_custmon_counter)
            {
                return cfg;
            }
            // Tx configurations are read before the rx counter blocks are regenerated.
            // RxScntIndexInRxStream below depends on the blocks built by GenRxScntConfig.
            TxStreamConfig[] tx_stream_cfgs = GetTxStreamConfig();
            GenRxScntConfig();
            if (tx_stream_cfgs == null)
            {
                return cfg;
            }
            int lineNo = 0;
            foreach (TxStreamConfig stream_cfg in tx_stream_cfgs)
            {
                for (int i = 0; i < stream_cfg.Count; i++)
                {
                    TxEntry entry = stream_cfg[i];
                    Port tx_port = this.all_ports_[entry.uid];
                    // Entries whose rx port is not registered, or whose xid is outside the rx
                    // port's counter block, get no counter cells but still take a line, so rows
                    // stay in step with the preview.
                    lineNo++;
                    if (!all_ports_.ContainsKey(entry.to_uid))
                    {
                        continue;
                    }
                    Port rx_port = this.all_ports_[entry.to_uid];
                    int scnt_cfg_index = RxScntIndexInRxStream(rx_port.uid, entry.stream_id);
                    if (scnt_cfg_index == -1)
                    {
                        continue;
                    }

                    // The column index is the item's position in sel_counter_items, matching the
                    // header order in the preview.
                    for (int index = 0; index < this.traffic_config_.sel_counter_items.Count; index++)
                    {
                        CustomCounterConfig.CounterItem item = this.traffic_config_.sel_counter_items[index];
                        switch (item)
                        {
                            //计算tx端口才能获取的下列计数器时，tx-port代表计算计数器的端口
                            //tx-port端口发送的包被stream rx-port端口统计
                            //那么从tx-port角度考虑，entry的tx-port，stream的rx-port
                            //对于某个entry 的tx-port来说计数器是tx计数器
                            case CustomCounterConfig.CounterItem.Tx_Total_Frames:
                            case CustomCounterConfig.CounterItem.Tx_Total_Bytes:
                            case CustomCounterConfig.CounterItem.Tx_Bit_Rate:
                            case CustomCounterConfig.CounterItem.Tx_Frame_Rate:
                            case CustomCounterConfig.CounterItem.Tx_Avg_Bit_Rate:
                                // Tx counters point at the sending port and the entry's own index.
                                // The byte cast keeps only the low 8 bits, so an index of 256
                                // would be stored as 0.
                                cfg.SetCounterCell(0, lineNo, index, tx_port.PortName, tx_port.cid, tx_port.bid, tx_port.pid, CustomCounterConfig.CounterType.TxStream, (byte)entry.entry_index, item);
                                break;
                            //计算rx端口才能获取的下列计数器时，rx-port代表计算计数器的端口
                            //可从rx-port角度考虑，这时数据包来自tx-port
                            //那么从rx-port角度考虑，对于某个entry 的tx-port，stream相关的计数器可以在rx-port本口获取
                            case CustomCounterConfig.CounterItem.Rx_Total_Frames:
                            case CustomCounterConfig.CounterItem.Rx_Total_Bytes:
                            case CustomCounterConfig.CounterItem.Rx_Bit_Rate:
                            case CustomCounterConfig.CounterItem.Rx_Frame_Rate:
                            case CustomCounterConfig.CounterItem.Rx_Avg_Bit_Rate:
                            case CustomCounterConfig.CounterItem.Rx_Error_Frames:
                            case CustomCounterConfig.CounterItem.Rx_Error_Bytes:
                            case CustomCounterConfig.CounterItem.Rx_Error_bps:
                            case CustomCounterConfig.CounterItem.Rx_Latency:
                            case CustomCounterConfig.CounterItem.Rx_Min_Latency:
                            case CustomCounterConfig.CounterItem.Rx_Max_Latency:
                            case CustomCounterConfig.CounterItem.Rx_Avg_Latency:
                            case CustomCounterConfig.CounterItem.Loss_Rate:
                            case CustomCounterConfig.CounterItem.Disorder:
                            case CustomCounterConfig.CounterItem.Misinsert:
                            case CustomCounterConfig.CounterItem.Loss:
                            case CustomCounterConfig.CounterItem.Rx_Error_fps:
                                // Rx counters point at the receiving port and the entry's slot
                                // inside that port's counter block, found by
                                // RxScntIndexInRxStream.
                                cfg.SetCounterCell(0, lineNo, index, rx_port.PortName, rx_port.cid, rx_port.bid, rx_port.pid, CustomCounterConfig.CounterType.RxScnt, (byte)scnt_cfg_index, item);
                                break;
                        }
                    }
                }
            }
            return cfg;
        }
        /// <summary>
        /// Marks the three IPv6 cells as n/a for each port whose property says TxStream does not
        /// use IPv6. Ports without a property are left alone.
        /// </summary>
        private void SetUnuseableCellToNA_OverView()
        {
            foreach (var port in all_ports_.Values)
            {
                if (port.property == null)
                {
                    continue;
                }
                if (port.property.TxStream.UseIPv6)
                {
                    continue;
                }
                uint uid = port.uid;
                // The row is the port's position in all_ports_, that is, in ascending uid order.
                int row = all_ports_.IndexOfKey(uid);
                SpGridHelper.SetCellToNA(this.fpSpread_port_overview_Sheet1, row, (int)PortOverviewColIndex.IPv6_IP);
                SpGridHelper.SetCellToNA(this.fpSpread_port_overview_Sheet1, row, (int)PortOverviewColIndex.IPv6_Prefix);
                SpGridHelper.SetCellToNA(this.fpSpread_port_overview_Sheet1, row, (int)PortOverviewColIndex.IPv6_Gateway);
            }
        }
        #endregion

        #region fill windows config
        /// <summary>
        /// Shows the stored traffic mode and pushes the stored port lists of all five modes into
        /// their sub-forms, so switching modes shows each mode's last selection.
        /// </summary>
        private void ShowConfig_PortMap()
        {
            // The mode handlers are detached so that setting Checked here does not write the mode
            // back, mark the ports as changed and start another refresh.
            radioButton_one_to_many.CheckedChanged -= new EventHandler(OnTrafficModeChanged);
            radioButton_pair.CheckedChanged -= new EventHandler(OnTrafficModeChanged);
            radioButton_rotate.CheckedChanged -= new EventHandler(OnTrafficModeChanged);
            radioButton_mesh.CheckedChanged -= new EventHandler(OnTrafficModeChanged);
            radioButton_many_to_many.CheckedChanged -= new EventHandler(OnTrafficModeChanged);
            // The five radios share flowLayoutPanel1, so at most one of them stays checked after
            // these assignments.
            if (this.traffic_config_ != null)
            {
                this.radioButton_one_to_many.Checked = (this.traffic_config_.network_flow == BSTrafficFlowConfig.TxFlowMode.One_To_Many);
                this.radioButton_pair.Checked = (this.traffic_config_.network_flow == BSTrafficFlowConfig.TxFlowMode.Pair);
                this.radioButton_rotate.Checked = (this.traffic_config_.network_flow == BSTrafficFlowConfig.TxFlowMode.Rotate);
                this.radioButton_mesh.Checked = (this.traffic_config_.network_flow == BSTrafficFlowConfig.TxFlowMode.Mesh);
                this.radioButton_many_to_many.Checked = (this.traffic_config_.network_flow == BSTrafficFlowConfig.TxFlowMode.Many_To_Many);
            }
            form_one_to_many.SetConfig(this.traffic_config_.root_port, this.traffic_config_.member_ports.ToArray());
            form_pair.SetConfig(this.traffic_config_.pair_ports.ToArray());
            form_rotate.SetConfig(this.traffic_config_.rotate_ports.ToArray());
            form_full_mesh.SetConfig(this.traffic_config_.mesh_ports.ToArray());
            form_many_to_many.SetConfig(this.traffic_config_.pair.ToArray());
            radioButton_one_to_many.CheckedChanged += new EventHandler(OnTrafficModeChanged);
            radioButton_pair.CheckedChanged += new EventHandler(OnTrafficModeChanged);
            radioButton_rotate.CheckedChanged += new EventHandler(OnTrafficModeChanged);
            radioButton_mesh.CheckedChanged += new EventHandler(OnTrafficModeChanged);
            radioButton_many_to_many.CheckedChanged += new EventHandler(OnTrafficModeChanged);
        }

        /// <summary>
        /// Shows the protocol choices from traffic_config_ with the change handlers detached, then
        /// applies the UDP rule in ChangeUI_Protocol.
        /// </summary>
        private void ShowConfig_Protcol()
        {
            if (this.traffic_config_ == null)
            {
                return;
            }
            this.radioButton_l3_none.CheckedChanged -= new EventHandler(Protocol_CheckedChanged);
            this.radioButton_l3_ipv4.CheckedChanged -= new EventHandler(Protocol_CheckedChanged);
            this.checkBox_udp.CheckedChanged -= new EventHandler(Protocol_CheckedChanged);
            this.checkBox_vlan.CheckedChanged -= new EventHandler(Protocol_CheckedChanged);
            this.checkBox_xtag.CheckedChanged -= new EventHandler(Protocol_CheckedChanged);
            // Ethernet II is shown checked when neither IPv4 nor IPv6 is on. It shares
            // tableLayoutPanel_l3 with the IPv4 radio, so checking one unchecks the other.
            this.radioButton_l3_none.Checked = !(this.traffic_config_.enable_ipv4 || this.traffic_config_.enable_ipv6);
            this.radioButton_l3_ipv4.Checked = this.traffic_config_.enable_ipv4;
            // The IPv6 radio sits directly on the tab page, in a different container from the
            // other two. Its state is therefore set explicitly and only when the form allows IPv6.
            if (this.enable_ipv6)
            {
                this.radioButton_l3_ipv6.Enabled = true;
                this.radioButton_l3_ipv6.Checked = this.traffic_config_.enable_ipv6;
            }
            else
            {
                // If IPv6 is not allowed but the configuration asks for it, the IPv6 choice is
                // disabled and Ethernet II is displayed instead. traffic_config_ is not changed
                // until the protocol is next saved.
                if(this.traffic_config_.enable_ipv6)
                {
                    this.radioButton_l3_ipv6.Enabled = false;
                    this.radioButton_l3_none.Checked = true;
                }
            }
            this.checkBox_udp.Checked = this.traffic_config_.enable_udp;
            this.checkBox_vlan.Checked = this.traffic_config_.enable_vlan;
            this.checkBox_xtag.Checked = this.traffic_config_.enable_xtag;
            this.radioButton_l3_none.CheckedChanged += new EventHandler(Protocol_CheckedChanged);
            this.radioButton_l3_ipv4.CheckedChanged += new EventHandler(Protocol_CheckedChanged);
            this.checkBox_udp.CheckedChanged += new EventHandler(Protocol_CheckedChanged);
            this.checkBox_vlan.CheckedChanged += new EventHandler(Protocol_CheckedChanged);
            this.checkBox_xtag.CheckedChanged += new EventHandler(Protocol_CheckedChanged);
            // Runs after the handlers are back, so unchecking UDP there is saved like a user
            // change.
            ChangeUI_Protocol();
        }

        /// <summary>
        /// Fills one grid row per selected, registered port, sorted by PortBase's comparison,
        /// showing that port's first overview entry.
        /// </summary>
        private void ShowConfig_PortOverview()
        {
            if (this.traffic_config_ == null)
            {
                return;
            }
            // The row count equals the number of ports that pass the ContainsKey test below, so
            // every such port has a row.
            this.fpSpread_port_overview_Sheet1.RowCount = SelectedAndExistingPortsNumber();

            int row = -1;
            PortBase[] sel_ports = traffic_config_.SelPorts();
            // Sorting makes the row order independent of the order in which ports were selected.
            Array.Sort(sel_ports);
            foreach (PortBase port in sel_ports)
            {
                if (!all_ports_.ContainsKey(port.uid))
                {
                    continue;
                }
                Port pt = all_ports_[port.uid];
                // The row advances before the data check, so a port without overview or property
                // keeps an empty row with no Tag instead of shifting the rows below it.
                row++;
                if (pt.over_view_config == null || pt.property == null)
                {
                    continue;
                }
                TrafficFlowPortOverViewEntry entry = pt.over_view_config[0];
                // The Tag holds the uid, which SaveConfig_PortOverview and fpSpread1_Change use to
                // find the port behind a row.
                fpSpread_port_overview_Sheet1.Rows[row].Tag = pt.uid;
                fpSpread_port_overview_Sheet1.Cells[row, (int)PortOverviewColIndex.Port].Value = LanguageManage.L(pt.PortName);
                fpSpread_port_overview_Sheet1.Cells[row, (int)PortOverviewColIndex.Alias].Value = entry.alias;
                fpSpread_port_overview_Sheet1.Cells[row, (int)PortOverviewColIndex.MAC].Value = Helper_MAC.MACByteArrayToString(entry.mac);
                fpSpread_port_overview_Sheet1.Cells[row, (int)PortOverviewColIndex.VID].Value = entry.vid;
                fpSpread_port_overview_Sheet1.Cells[row, (int)PortOverviewColIndex.IPv4_IP].Value = Helper_IP.IPByteArrayToString(entry.ipv4);
                fpSpread_port_overview_Sheet1.Cells[row, (int)PortOverviewColIndex.IPv4_Netmask].Value = Helper_IP.IPByteArrayToString(entry.mask_v4);
                fpSpread_port_overview_Sheet1.Cells[row, (int)PortOverviewColIndex.IPv4_Gateway].Value = Helper_IP.IPByteArrayToString(entry.gateway_v4);
                fpSpread_port_overview_Sheet1.Cells[row, (int)PortOverviewColIndex.IPv6_IP].Value = Helper_IP.IPv6ByteArrayToString(entry.ipv6);
                fpSpread_port_overview_Sheet1.Cells[row, (int)PortOverviewColIndex.IPv6_Prefix].Value = entry.prefix;
                fpSpread_port_overview_Sheet1.Cells[row, (int)PortOverviewColIndex.IPv6_Gateway].Value = Helper_IP.IPv6ByteArrayToString(entry.gateway_v6);
                fpSpread_port_overview_Sheet1.Cells[row, (int)PortOverviewColIndex.UDPPort].Value = entry.udp_port;
            }
        }

        /// <summary>
        /// Builds the input that the configuration's generators need, one entry per registered port
        /// whose property, overview and port configuration are all set. Selection does not matter
        /// here.
        /// </summary>
        private Dictionary<uint, BSTrafficFlowConfig.PerPortData> GenPortData()
        {
            Dictionary<uint, BSTrafficFlowConfig.PerPortData> port_data = new Dictionary<uint, BSTrafficFlowConfig.PerPortData>();
            foreach (PortBase port in all_ports_.Values)
            {
                Port pt = all_ports_[port.uid];
                if (pt == null || pt.property == null || pt.over_view_config == null || pt.port_cfg == null)
                {
                    continue;
                }
                BSTrafficFlowConfig.PerPortData d = new BSTrafficFlowConfig.PerPortData();
                d.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);
                d.property = pt.property;
                d.speed = pt.speed;
                d.port_overview_cfg = pt.over_view_config;
                d.tx_stream_cfg = pt.tx_stream_cfg;
                d.port_cfg = pt.port_cfg;
                d.scnt_cfg = null;
                // A gateway MAC is passed on only when IPv4 is enabled and the last lookup
                // produced a result. Otherwise it is marked unavailable.
                if (this.traffic_config_.enable_ipv4)
                {
                    if (pt.report == null || !pt.report.HasResult())
                    {
                        d.gateway_mac_available = false;
                        d.gateway_mac = null;
                    }
                    else
                    {
                        d.gateway_mac_available = true;
                        // The MAC bytes are cloned, so the generators cannot change the stored
                        // report.
                        d.gateway_mac = (byte[])pt.report.dut_mac.Clone();
                    }
                }
                else
                {
                    d.gateway_mac_available = false;
                    d.gateway_mac = null;
                }
                // Ports are keyed by uid. GenerateTxStreamsConfig counts these entries to decide
                // whether streams can be built.
                port_data.Add(pt.uid, d);
            }
            return port_data;
        }
        /// <summary>
        /// 返回引用流的计数器配置在流配置的位置 -1表示不存在
        /// </summary>
        /// <param name="xid"></param>
        /// <returns></returns>
        private int TxStreamIndexInTxStream(int xid)
        {
            // Returns the index of the first entry whose stream_id equals xid, searching ports in
            // uid order. The first port that has such an entry wins, and -1 means none was found.
            foreach (var port in all_ports_.Values)
            {
                if (port.tx_stream_cfg != null)
                {
                    int index = port.tx_stream_cfg.Entries.FindIndex(n => n.stream_id==xid);
                    if (index != -1)
                    {
                        return index;
                    }
                }
            }
            return -1;
        }
        /// <summary>
        /// 返回引用流的计数器配置在流配置的位置 -1表示不存在
        /// </summary>
        /// <param name="rx_uid"></param>
        /// <param name="xid"></param>
        /// <returns></returns>
        private int RxScntIndexInRxStream(uint rx_uid, int xid)
        {
            // Ports that are unknown or have no counter block yield -1, which callers treat as "no
            // counter for this entry".
            if (!all_ports_.ContainsKey(rx_uid))
            {
                return -1;
            }
            Port port = all_ports_[rx_uid];
            if (port.scnt_cfg == null)
            {
                return -1;
            }
            // The block covers xids from its base up to base + size - 1, and the result is the
            // offset inside it. For example, base 100 and size 16 cover xids 100 to 115, so xid
            // 103 gives 3 and xid 116 gives -1.
            int start_xid = (int)port.scnt_cfg.rx_base_id_xid;
            int end_xid = (int)port.scnt_cfg.rx_base_id_xid + port.scnt_cfg.rx_block_size - 1;
            if (xid >= start_xid && xid <= end_xid)
            {
                return xid - start_xid;
            }
            return -1;
        }
        /// <summary>
        /// Counts selected ports that are also registered. Several pages treat a count of one or
        /// less as "nothing to build".
        /// </summary>
        private int SelectedAndExistingPortsNumber()
        {
            int cnt = 0;
            foreach (var port in this.traffic_config_.SelPorts())
            {
                if (this.all_ports_.ContainsKey(port.uid))
                {
                    cnt++;
                }
            }
            return cnt;
        }
        /// <summary>
        /// Same filter as above, returning the ports in SelPorts order. Callers that need a stable
        /// order sort the list themselves.
        /// </summary>
        private List<PortBase> SelectedAndExistingPorts()
        {
            List<PortBase> ret = new List<PortBase>();
            foreach (var port in this.traffic_config_.SelPorts())
            {
                if (this.all_ports_.ContainsKey(port.uid))
                {
                    ret.Add(port);
                }
            }
            return ret;
        }
        /// <summary>
        /// 找到一个的TxEntry
        /// </summary>
        /// <param name="tx_uid"></param>
        /// <param name="rx_uid"></param>
        /// <returns></returns>
        private TxEntry FindTxEntry(uint tx_uid, uint rx_uid)
        {
            // Returns the first entry on the tx port that sends to rx_uid, or null if there is
            // none or the tx port is unknown. The tx port must have a tx configuration.
            if (!all_ports_.ContainsKey(tx_uid))
            {
                return null;
            }
            TxStreamConfig tx_stream_cfg = all_ports_[tx_uid].tx_stream_cfg;
            return tx_stream_cfg.Entries.Find(n => n.to_uid == rx_uid);
        }
        /// <summary>
        /// Writes one tx entry into a stream overview row. A null entry leaves the row untouched.
        /// </summary>
        private void ShowTxEntry(int row, TxEntry entry)
        {
            if (entry == null)
            {
                return;
            }
            // The entry's own port must be registered. The receiving port may not be, in which
            // case the Rx Port cell is left as it was.
            Port tx_pt = all_ports_[entry.uid];
            Port rx_pt = null;
            if (all_ports_.ContainsKey(entry.to_uid))
            {
                rx_pt = all_ports_[entry.to_uid];
            }
            // The Tag holds the entry object itself, so alias edits in
            // fpSpread_stream_overview_Change go straight into the port's tx configuration.
            fpSpread_stream_overview_Sheet1.Rows[row].Tag = entry;
            fpSpread_stream_overview_Sheet1.Cells[row, (int)StreamOverviewColIndex.StreamAlias].Value = entry.alias;
            fpSpread_stream_overview_Sheet1.Cells[row, (int)StreamOverviewColIndex.TxPort].Value = tx_pt.PortName;
            if (rx_pt != null)
            {
                fpSpread_stream_overview_Sheet1.Cells[row, (int)StreamOverviewColIndex.RxPort].Value = rx_pt.PortName;
            }
            fpSpread_stream_overview_Sheet1.Cells[row, (int)StreamOverviewColIndex.XID].Value = entry.stream_id;
            fpSpread_stream_overview_Sheet1.Cells[row, (int)StreamOverviewColIndex.VID].Value = entry.GetVID1();
            // The sending port's first overview netmask decides whether the destination needs the
            // gateway MAC.
            IPAddress mask_v4 = new IPAddress(tx_pt.over_view_config[0].mask_v4);
            // A destination that needs the gateway MAC shows n/a until the sending port holds a
            // lookup result, since the DA cannot be known before then.
            if (entry.NeedGatewayMAC(mask_v4))
            {
                if (tx_pt.report != null && tx_pt.report.HasResult())
                {
                    fpSpread_stream_overview_Sheet1.Cells[row, (int)StreamOverviewColIndex.DA].Value
                        = Helper_MAC.MACByteArrayToString(entry.GetDA());
                }
                else
                {
                    fpSpread_stream_overview_Sheet1.Cells[row, (int)StreamOverviewColIndex.DA].Value
                        = "n/a";
                }
            }
            else
            {
                fpSpread_stream_overview_Sheet1.Cells[row, (int)StreamOverviewColIndex.DA].Value
                    = Helper_MAC.MACByteArrayToString(entry.GetDA());
            }
            fpSpread_stream_overview_Sheet1.Cells[row, (int)StreamOverviewColIndex.SA].Value
                = Helper_MAC.MACByteArrayToString(entry.GetSA());
            fpSpread_stream_overview_Sheet1.Cells[row, (int)StreamOverviewColIndex.DIP].Value = Helper_IP.IPByteArrayToString(entry.GetDIPv4());
            fpSpread_stream_overview_Sheet1.Cells[row, (int)StreamOverviewColIndex.SIP].Value = Helper_IP.IPByteArrayToString(entry.GetSIPv4());
            fpSpread_stream_overview_Sheet1.Cells[row, (int)StreamOverviewColIndex.DIPv6].Value = Helper_IP.IPv6ByteArrayToString(entry.GetDIPv6());
            fpSpread_stream_overview_Sheet1.Cells[row, (int)StreamOverviewColIndex.SIPv6].Value = Helper_IP.IPv6ByteArrayToString(entry.GetSIPv6());
            fpSpread_stream_overview_Sheet1.Cells[row, (int)StreamOverviewColIndex.UDP_DP].Value = entry.GetUDPDP();
            fpSpread_stream_overview_Sheet1.Cells[row, (int)StreamOverviewColIndex.UDP_SP].Value = entry.GetUDPSP();
        }
        /// <summary>
        /// Regenerates the tx entries and lists them with one row per entry, grouped by sending
        /// port in sorted order.
        /// </summary>
        private void ShowConfig_StreamOverview()
        {
            // Before the form has loaded, nothing is generated or shown; the Load handler forces a
            // second pass afterwards.
            if (!this.form_loaded)
            {
                return;
            }
            if (this.traffic_config_ == null)
            {
                return;
            }
            // Runs before the port count test, so with two or more ports the rows below always
            // reflect freshly generated entries.
            GenerateTxStreamsConfig();
            if (SelectedAndExistingPortsNumber() <= 1)
            {
                fpSpread_stream_overview_Sheet1.RowCount = 0;
                return;
            }
            List<PortBase> sel_ports = SelectedAndExistingPorts();
            // Sorting here matches the port order used on the port overview page.
            sel_ports.Sort();

            // The first pass sizes the sheet to the total entry count, so the second pass can
            // write rows by index.
            int nrow = 0;
            foreach (PortBase port in sel_ports)
            {
                TxStreamConfig tx_stream_cfg = all_ports_[port.uid].tx_stream_cfg;
                if (tx_stream_cfg != null)
                {
                    nrow += all_ports_[port.uid].tx_stream_cfg.Count;
                }
            }
            fpSpread_stream_overview_Sheet1.RowCount = nrow;

            int row = 0;
            foreach (PortBase port in sel_ports)
            {
                TxStreamConfig tx_stream_cfg = all_ports_[port.uid].tx_stream_cfg;
                if (tx_stream_cfg == null)
                {
                    continue;
                }
                foreach (TxEntry entry in tx_stream_cfg.Entries)
                {
                    ShowTxEntry(row, entry);
                    row++;
                }
            }
        }

        /// <summary>
        /// Clears the preview and, when custom counters are on, writes the selected counter names
        /// into row 0. It then gives every counter cell of each tx entry its cell type, alignment
        /// and a CounterCell tag.
        /// </summary>
        private void ShowCounterPreview()
        {
            if (this.traffic_config_ == null)
            {
                return;
            }
            // Setting both counts to zero and back wipes values, cell types and tags while keeping
            // the previous size.
            int rows = fpSpread_custom_counter_preview_Sheet1.RowCount;
            int cols = fpSpread_custom_counter_preview_Sheet1.ColumnCount;
            fpSpread_custom_counter_preview_Sheet1.RowCount = 0;
            fpSpread_custom_counter_preview_Sheet1.ColumnCount = 0;
            fpSpread_custom_counter_preview_Sheet1.RowCount = rows;
            fpSpread_custom_counter_preview_Sheet1.ColumnCount = cols;

            // With custom counters off, or fewer than two usable ports, the preview stays empty.
            if (!this.traffic_config_.config_custmon_counter)
            {
                return;
            }
            if (SelectedAndExistingPortsNumber() <= 1)
            {
                return;
            }
            // Row 0 holds the headers, and column i matches the item at position i in
            // sel_counter_items.
            for (int i = 0; i < this.traffic_config_.sel_counter_items.Count; i++)
            {
                fpSpread_custom_counter_preview_Sheet1.Cells[0, i].Value
                    = CustomCounterConfig.GetCounterItemText(this.traffic_config_.sel_counter_items[i]);
                fpSpread_custom_counter_preview_Sheet1.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Center;
                fpSpread_custom_counter_preview_Sheet1.Cells[0, i].VerticalAlignment = CellVerticalAlignment.Center;
            }
            // Tx configurations are read before the counter blocks are rebuilt, the same order
            // GetCustomCounterConfig uses, so both produce the same lines.
            TxStreamConfig[] tx_stream_cfgs = GetTxStreamConfig();
            GenRxScntConfig();
            if (tx_stream_cfgs == null)
            {
                return;
            }
            // One line per tx entry plus the header row is needed. For example, 3 entries need 4
            // rows.
            int needed_row = 0;
            foreach (TxStreamConfig stream_cfg in tx_stream_cfgs)
            {
                needed_row += stream_cfg.Count;
            }
            // The sheet only grows; a larger earlier size is kept.
            if (rows < needed_row + 1)
            {
                fpSpread_custom_counter_preview_Sheet1.RowCount = needed_row + 1;
            }

            // Lines advance before the skip tests, so an entry without a receiving port or counter
            // slot leaves a blank line. This keeps the numbering equal to that in
            // GetCustomCounterConfig.
            int lineNo = 0;
            // One shared cell type shows "-" for empty total-frame and total-byte cells until
            // values arrive.
            GeneralCellType cell_type = new GeneralCellType();
            cell_type.NullDisplay = "-";
            foreach (TxStreamConfig cfg in tx_stream_cfgs)
            {
                for (int i = 0; i < cfg.Count; i++)
                {
                    lineNo++;
                    TxEntry entry = cfg[i];
                    Port tx_port = this.all_ports_[entry.uid];
                    if (!all_ports_.ContainsKey(entry.to_uid))
                    {
                        continue;
                    }
                    Port rx_port = this.all_ports_[entry.to_uid];
                    int rx_scnt_index = RxScntIndexInRxStream(rx_port.uid, entry.stream_id);
                    if (rx_scnt_index == -1)
                    {
                        continue;
                    }
                    for (int index = 0; index < this.traffic_config_.sel_counter_items.Count; index++)
                    {
                        CustomCounterConfig.CounterItem item = this.traffic_config_.sel_counter_items[index];
                        switch (item)
                        {
#region Tx_Total_Frames,Tx_Total_Bytes,Tx_Avg_Bit_Rate
                            case CustomCounterConfig.CounterItem.Tx_Total_Frames://总帧数
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].CellType = cell_type;
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].HorizontalAlignment = CellHorizontalAlignment.Left;
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].VerticalAlignment = CellVerticalAlignment.Center;
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].Tag = new CustomCounterConfig.CounterCell(0
                                    , lineNo, index
                                    , tx_port.PortName, tx_port.cid, tx_port.bid, tx_port.pid
                                    , CustomCounterConfig.CounterType.TxStream, (byte)entry.entry_index, item);
                                break;
                            case CustomCounterConfig.CounterItem.Tx_Total_Bytes://总字节数
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].CellType = cell_type;
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].HorizontalAlignment = CellHorizontalAlignment.Left;
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].VerticalAlignment = CellVerticalAlignment.Center;
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].Tag = new CustomCounterConfig.CounterCell(0
                                    , lineNo, index
                                    , tx_port.PortName, tx_port.cid, tx_port.bid, tx_port.pid
                                    , CustomCounterConfig.CounterType.TxStream, (byte)entry.entry_index, item);
                                break;
                            case CustomCounterConfig.CounterItem.Tx_Avg_Bit_Rate://平均位速率=（字节数*8）/测试时间
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].CellType = cell_type;
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].HorizontalAlignment = CellHorizontalAlignment.Left;
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].VerticalAlignment = CellVerticalAlignment.Center;
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].Tag = new CustomCounterConfig.CounterCell(0
                                    , lineNo, index
                                    , tx_port.PortName, tx_port.cid, tx_port.bid, tx_port.pid
                                    , CustomCounterConfig.CounterType.TxStream, (byte)entry.entry_index, item);
                                break;
#endregion
#region Rx_Total_Frames,Rx_Total_Bytes
                            case CustomCounterConfig.CounterItem.Rx_Total_Frames://总帧数
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].CellType = cell_type;
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].HorizontalAlignment = CellHorizontalAlignment.Left;
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].VerticalAlignment = CellVerticalAlignment.Center;
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].Tag = new CustomCounterConfig.CounterCell(0
                                    , lineNo, index
                                    , rx_port.PortName, rx_port.cid, rx_port.bid, rx_port.pid
                                    , CustomCounterConfig.CounterType.RxScnt, (byte)rx_scnt_index, item);
                                break;
                            case CustomCounterConfig.CounterItem.Rx_Total_Bytes://总字节数
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].CellType = cell_type;
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].HorizontalAlignment = CellHorizontalAlignment.Left;
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].VerticalAlignment = CellVerticalAlignment.Center;
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].Tag = new CustomCounterConfig.CounterCell(0
                                    , lineNo, index
                                    , rx_port.PortName, rx_port.cid, rx_port.bid, rx_port.pid
                                    , CustomCounterConfig.CounterType.RxScnt, (byte)rx_scnt_index, item);
                                break;
#endregion
#region Tx_Bit_Rate,Tx_Frame_Rate
                            case CustomCounterConfig.CounterItem.Tx_Bit_Rate://位速率
                            case CustomCounterConfig.CounterItem.Tx_Frame_Rate://帧速率
                                // Rate counters use an unsigned 64-bit decimal cell that shows "-"
                                // while empty.
                                SpGridHelper.SetCellType_UInt64(this.fpSpread_custom_counter_preview_Sheet1, lineNo, index, lineNo, index
                                    , "-", HexGcNumberCellType.ShowNumberMode.Dec);
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].HorizontalAlignment = CellHorizontalAlignment.Right;
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].VerticalAlignment = CellVerticalAlignment.Center;
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].Tag = new CustomCounterConfig.CounterCell(0
                                    , lineNo, index
                                    , tx_port.PortName, tx_port.cid, tx_port.bid, tx_port.pid
                                    , CustomCounterConfig.CounterType.TxStream, (byte)entry.entry_index, item);
                                break;
#endregion
#region Rx_Bit_Rate,Rx_Frame_Rate,Rx_Avg_Bit_Rate
                            case CustomCounterConfig.CounterItem.Rx_Bit_Rate://位速率
                            case CustomCounterConfig.CounterItem.Rx_Frame_Rate://帧速率
                                SpGridHelper.SetCellType_UInt64(this.fpSpread_custom_counter_preview_Sheet1, lineNo, index, lineNo, index
                                    , "-", HexGcNumberCellType.ShowNumberMode.Dec);
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].HorizontalAlignment = CellHorizontalAlignment.Right;
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].VerticalAlignment = CellVerticalAlignment.Center;
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].Tag = new CustomCounterConfig.CounterCell(0
                                    , lineNo, index
                                    , rx_port.PortName, rx_port.cid, rx_port.bid, rx_port.pid
                                    , CustomCounterConfig.CounterType.RxScnt, (byte)rx_scnt_index, item);
                                break;
                            case CustomCounterConfig.CounterItem.Rx_Avg_Bit_Rate://平均位速率=（字节数*8）/测试时间
                                // Average bit rate is shown as a double with 2 decimals.
                                SpGridHelper.SetCellType_Double(this.fpSpread_custom_counter_preview_Sheet1, lineNo, index, lineNo, index, "-", 2);
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].HorizontalAlignment = CellHorizontalAlignment.Right;
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].VerticalAlignment = CellVerticalAlignment.Center;
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].Tag = new CustomCounterConfig.CounterCell(0
                                    , lineNo, index
                                    , rx_port.PortName, rx_port.cid, rx_port.bid, rx_port.pid
                                    , CustomCounterConfig.CounterType.RxScnt, (byte)rx_scnt_index, item);
                                break;
#endregion
#region Rx_Error_Frames,Rx_Error_Bytes,Rx_Error_bps
                            case CustomCounterConfig.CounterItem.Rx_Error_Frames:
                            case CustomCounterConfig.CounterItem.Rx_Error_Bytes:
                            case CustomCounterConfig.CounterItem.Rx_Error_bps://比特差错率
                                SpGridHelper.SetCellType_UInt64(this.fpSpread_custom_counter_preview_Sheet1, lineNo, index, lineNo, index
                                    , "-", HexGcNumberCellType.ShowNumberMode.Dec);
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].HorizontalAlignment = CellHorizontalAlignment.Right;
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].VerticalAlignment = CellVerticalAlignment.Center;
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].Tag = new CustomCounterConfig.CounterCell(0
                                    , lineNo, index
                                    , rx_port.PortName, rx_port.cid, rx_port.bid, rx_port.pid
                                    , CustomCounterConfig.CounterType.RxScnt, (byte)rx_scnt_index, item);
                                break;
#endregion
#region Rx_Latency,Rx_Min_Latency,Rx_Max_Latency,Rx_Avg_Latency
                            case CustomCounterConfig.CounterItem.Rx_Latency://时延=最大时延-最小时延:纳秒
                            case CustomCounterConfig.CounterItem.Rx_Min_Latency:
                            case CustomCounterConfig.CounterItem.Rx_Max_Latency:
                            case CustomCounterConfig.CounterItem.Rx_Avg_Latency:
                                SpGridHelper.SetCellType_GeneralNumber(this.fpSpread_custom_counter_preview_Sheet1, lineNo, index, lineNo, index
                                    , "-");
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].HorizontalAlignment = CellHorizontalAlignment.Right;
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].VerticalAlignment = CellVerticalAlignment.Center;
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].Tag = new CustomCounterConfig.CounterCell(0
                                    , lineNo, index
                                    , rx_port.PortName, rx_port.cid, rx_port.bid, rx_port.pid
                                    , CustomCounterConfig.CounterType.RxScnt, (byte)rx_scnt_index, item);
                                break;
#endregion
#region Loss_Rate,Disorder,Misinsert,Loss
                            case CustomCounterConfig.CounterItem.Loss_Rate://丢包率=丢失包数/总发送包数
                            case CustomCounterConfig.CounterItem.Disorder://乱序率=乱序包数/总欠发送包数
                            case CustomCounterConfig.CounterItem.Misinsert://错插率=错插包数/总发送包数
                            case CustomCounterConfig.CounterItem.Loss://包数
                                SpGridHelper.SetCellType_UInt64(this.fpSpread_custom_counter_preview_Sheet1, lineNo, index, lineNo, index
                                    , "-", HexGcNumberCellType.ShowNumberMode.Dec);
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].HorizontalAlignment = CellHorizontalAlignment.Right;
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].VerticalAlignment = CellVerticalAlignment.Center;
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].Tag = new CustomCounterConfig.CounterCell(0
                                    , lineNo, index
                                    , rx_port.PortName, rx_port.cid, rx_port.bid, rx_port.pid
                                    , CustomCounterConfig.CounterType.RxScnt, (byte)rx_scnt_index, item);
                                break;
#endregion
#region Rx_Error_fps
                            case CustomCounterConfig.CounterItem.Rx_Error_fps://帧差错率
                                // Frame error rate is shown as a double with 8 decimals.
                                SpGridHelper.SetCellType_Double(this.fpSpread_custom_counter_preview_Sheet1, lineNo, index, lineNo, index, "-", 8);
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].HorizontalAlignment = CellHorizontalAlignment.Right;
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].VerticalAlignment = CellVerticalAlignment.Center;
                                fpSpread_custom_counter_preview_Sheet1.Cells[lineNo, index].Tag = new CustomCounterConfig.CounterCell(0
                                    , lineNo, index
                                    , rx_port.PortName, rx_port.cid, rx_port.bid, rx_port.pid
                                    , CustomCounterConfig.CounterType.RxScnt, (byte)rx_scnt_index, item);
                                break;
#endregion
                        }
                    }
                }
            }

            // Column widths depend only on the counter item. The total columns get 220 or 230, and
            // every other counter gets 140.
            for (int i = 0; i < this.traffic_config_.sel_counter_items.Count; i++)
            {
                switch (this.traffic_config_.sel_counter_items[i])
                {
                    case CustomCounterConfig.CounterItem.Tx_Total_Frames:
                    case CustomCounterConfig.CounterItem.Rx_Total_Frames:
                    case CustomCounterConfig.CounterItem.Tx_Total_Bytes:
                        fpSpread_custom_counter_preview_Sheet1.Columns[i].Width = 220;
                        break;
                    case CustomCounterConfig.CounterItem.Tx_Avg_Bit_Rate:
                    case CustomCounterConfig.CounterItem.Rx_Total_Bytes:
                        fpSpread_custom_counter_preview_Sheet1.Columns[i].Width = 230;
                        break;
                    case CustomCounterConfig.CounterItem.Tx_Bit_Rate:
                    case CustomCounterConfig.CounterItem.Tx_Frame_Rate:
                    case CustomCounterConfig.CounterItem.Rx_Bit_Rate:
                    case CustomCounterConfig.CounterItem.Rx_Frame_Rate:
                    case CustomCounterConfig.CounterItem.Rx_Avg_Bit_Rate:
                    case CustomCounterConfig.CounterItem.Rx_Error_Frames:
                    case CustomCounterConfig.CounterItem.Rx_Error_Bytes:
                    case CustomCounterConfig.CounterItem.Rx_Error_bps:
                    case CustomCounterConfig.CounterItem.Rx_Latency:
                    case CustomCounterConfig.CounterItem.Rx_Min_Latency:
                    case CustomCounterConfig.CounterItem.Rx_Max_Latency:
                    case CustomCounterConfig.CounterItem.Rx_Avg_Latency:
                    case CustomCounterConfig.CounterItem.Loss_Rate:
                    case CustomCounterConfig.CounterItem.Disorder:
                    case CustomCounterConfig.CounterItem.Misinsert:
                    case CustomCounterConfig.CounterItem.Loss:
                    case CustomCounterConfig.CounterItem.Rx_Error_fps:
                        fpSpread_custom_counter_preview_Sheet1.Columns[i].Width = 140;
                        break;
                }
            }
        }
        /// <summary>
        /// Reloads the counter page from traffic_config_ with its handlers detached, then rebuilds
        /// the preview.
        /// </summary>
        private void ShowConfig_Counter()
        {
            if (this.traffic_config_ == null)
            {
                return;
            }
            // Without detaching, setting the check box, the rule and the list contents here would
            // call On_counter_setting_Changed and save half-loaded values.
            this.comboBox_stream_counter_rule.SelectedIndexChanged -= new EventHandler(On_counter_setting_Changed);
            this.checkBox_config_custom_counter.CheckedChanged -= new EventHandler(On_counter_setting_Changed);
            this.listBox_sel_counter.SelectedIndexChanged -= new EventHandler(listBox_sel_counter_SelectedIndexChanged);
            this.checkBox_config_custom_counter.Checked = this.traffic_config_.config_custmon_counter;

            // The rule list is a dictionary bound through a BindingSource. Each item is a
            // key/value pair, so Key is the stored rule and Value is the text shown.
            Dictionary<byte, string> list_rx_scnt_rule = this.traffic_config_.GetRxScntRule();
            BindingSource bs = new BindingSource();
            bs.DataSource = list_rx_scnt_rule;
            this.comboBox_stream_counter_rule.DataSource = bs;
            this.comboBox_stream_counter_rule.ValueMember = "Key";
            this.comboBox_stream_counter_rule.DisplayMember = "Value";
            // The byte cast matters because SelectedValue is matched against the dictionary's byte
            // keys.
            this.comboBox_stream_counter_rule.SelectedValue = (byte)this.traffic_config_.rx_scnt_rule;

            // If the stored rule is not in the list, the first rule is shown. It is saved only
            // when the user or a later save touches the combo.
            if (comboBox_stream_counter_rule.SelectedIndex == -1)
                comboBox_stream_counter_rule.SelectedIndex = 0;

            // New lists come from the configuration on every reload, so the old lists in the
            // binding sources have to be replaced.
            unsel_counter_items = this.traffic_config_.GetUnselCounterItems();
            sel_counter_items = this.traffic_config_.GetSelCounterItems();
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
            // Handlers are restored before the preview is built, so they are active for later user
            // changes.
            this.comboBox_stream_counter_rule.SelectedIndexChanged += new EventHandler(On_counter_setting_Changed);
            this.checkBox_config_custom_counter.CheckedChanged += new EventHandler(On_counter_setting_Changed);
            this.listBox_sel_counter.SelectedIndexChanged += new EventHandler(listBox_sel_counter_SelectedIndexChanged);
            ShowCounterPreview();
        }
        #endregion

        #region save windows config
        /// <summary>
        /// Writes the chosen traffic mode and that mode's port selection back to traffic_config_.
        /// </summary>
        private void SaveConfig_PortMap()
        {
            // Clears the stored port lists first, so only the active mode's selection survives the
            // save.
            this.traffic_config_.ResetPorts();
            // The radios share one container, so only one of these tests normally succeeds.
            if (radioButton_one_to_many.Checked)
            {
                this.traffic_config_.network_flow = BSTrafficFlowConfig.TxFlowMode.One_To_Many;
            }
            if (radioButton_pair.Checked)
            {
                this.traffic_config_.network_flow = BSTrafficFlowConfig.TxFlowMode.Pair;
            }
            if (radioButton_rotate.Checked)
            {
                this.traffic_config_.network_flow = BSTrafficFlowConfig.TxFlowMode.Rotate;
            }
            if (radioButton_mesh.Checked)
            {
                this.traffic_config_.network_flow = BSTrafficFlowConfig.TxFlowMode.Mesh;
            }
            if (radioButton_many_to_many.Checked)
            {
                this.traffic_config_.network_flow = BSTrafficFlowConfig.TxFlowMode.Many_To_Many;
            }
            // Only the sub-form for the active mode is read. The others keep their own state but
            // are no longer stored in the configuration.
            switch (this.traffic_config_.network_flow)
            {
                case BSTrafficFlowConfig.TxFlowMode.One_To_Many:
                    form_one_to_many.GetConfig(ref this.traffic_config_.root_port, ref this.traffic_config_.member_ports);
                    break;
                case BSTrafficFlowConfig.TxFlowMode.Pair:
                    form_pair.GetConfig(ref this.traffic_config_.pair_ports);
                    break;
                case BSTrafficFlowConfig.TxFlowMode.Rotate:
                    form_rotate.GetConfig(ref this.traffic_config_.rotate_ports);
                    break;
                case BSTrafficFlowConfig.TxFlowMode.Mesh:
                    form_full_mesh.GetConfig(ref this.traffic_config_.mesh_ports);
                    break;
                case BSTrafficFlowConfig.TxFlowMode.Many_To_Many:
                    // The many-to-many form returns a new array, which replaces the stored pair
                    // list.
                    PortAddressPair[] pairs = null;
                    form_many_to_many.GetConfig(ref pairs);
                    this.traffic_config_.pair.Clear();
                    this.traffic_config_.pair.AddRange(pairs);
                    break;
            }
        }
        /// <summary>
        /// Copies the protocol check boxes and radios into traffic_config_. Protocol_CheckedChanged
        /// calls CorrectSetting afterwards.
        /// </summary>
        private void SaveConfig_Protocol()
        {
            this.traffic_config_.enable_xtag = this.checkBox_xtag.Checked;
            this.traffic_config_.enable_ipv4 = this.radioButton_l3_ipv4.Checked;
            this.traffic_config_.enable_ipv6 = this.radioButton_l3_ipv6.Checked;
            this.traffic_config_.enable_udp = this.checkBox_udp.Checked;
            this.traffic_config_.enable_vlan = this.checkBox_vlan.Checked;
            this.traffic_config_.enable_xtag = this.checkBox_xtag.Checked;
        }
        /// <summary>
        /// <param name="row">overview网格的下标,该行不存在则返回-1</param>
        /// 返回此端口overview中的第几段
        /// </summary>
        public int GetOverviewIndexByGridRowIndex(int row)
        {
            // Rows past the end return -1. Otherwise the rows are walked as consecutive blocks,
            // one per port in all_ports_ order, each as long as that port's overview entry count.
            if (row > fpSpread_port_overview_Sheet1.RowCount - 1)
            {
                return -1;
            }
            // For example, with ports holding 1, 2 and 1 entries, the blocks are rows 0, 1 to 2,
            // and 3, so row 2 returns 1.
            int last_row = -1;
            int start_row= -1;
            int end_row = -1;
            foreach (var port in all_ports_.Values)
            {
                start_row = last_row + 1;
                end_row = start_row + port.over_view_config.Count - 1;
                if (row >= start_row && row <= end_row)
                {
                    return row - start_row;
                }
                last_row = last_row + port.over_view_config.Count;
            }
            return -1;
        }
        /// <summary>
        /// Uses the same block walk to return the overview entry behind a grid row, or null past
        /// the last block. Each port must have an overview configuration.
        /// </summary>
        public TrafficFlowPortOverViewEntry GetOverviewConfigByGridRowIndex(int row)
        {
            int last_row = -1;
            int start_row = -1;
            int end_row = -1;
            foreach (var port in all_ports_.Values)
            {
                start_row = last_row + 1;
                end_row = start_row + port.over_view_config.Count - 1;
                if (row >= start_row && row <= end_row)
                {
                    int index = row - start_row;
                    return port.over_view_config[index];
                }
                last_row = last_row + port.over_view_config.Count;
            }
            return null;
        }
        /// <summary>
        /// Copies every grid row back into the overview entry that GetOverviewConfigByGridRowIndex
        /// maps it to.
        /// </summary>
        private void SaveConfig_PortOverview()
        {
            for (int i = 0; i < this.fpSpread_port_overview_Sheet1.RowCount; i++)
            {
                // The row Tag holds the port uid set by ShowConfig_PortOverview.
                uint uid = Convert.ToUInt32(this.fpSpread_port_overview_Sheet1.Rows[i].Tag);
                if (this.all_ports_[uid].over_view_config == null)
                {
                    continue;
                }
                TrafficFlowPortOverViewEntry entry = GetOverviewConfigByGridRowIndex(i);
                entry.alias = this.fpSpread_port_overview_Sheet1.Cells[i, (int)PortOverviewColIndex.Alias].Text;
                entry.SetSA(this.fpSpread_port_overview_Sheet1.Cells[i, (int)PortOverviewColIndex.MAC].Text);
                // Numeric columns are read from Value through Convert, which turns an empty cell
                // into 0. Address columns are passed as text to the entry's setters.
                entry.SetVid(Convert.ToInt32(this.fpSpread_port_overview_Sheet1.Cells[i, (int)PortOverviewColIndex.VID].Value));
                entry.SetSIPv4(this.fpSpread_port_overview_Sheet1.Cells[i, (int)PortOverviewColIndex.IPv4_IP].Text);
                entry.SetNetmaskv4(this.fpSpread_port_overview_Sheet1.Cells[i, (int)PortOverviewColIndex.IPv4_Netmask].Text);
                entry.SetGatewayv4(this.fpSpread_port_overview_Sheet1.Cells[i, (int)PortOverviewColIndex.IPv4_Gateway].Text);
                entry.SetSIPv6(this.fpSpread_port_overview_Sheet1.Cells[i, (int)PortOverviewColIndex.IPv6_IP].Text);
                entry.SetPrefix(Convert.ToInt32(this.fpSpread_port_overview_Sheet1.Cells[i, (int)PortOverviewColIndex.IPv6_Prefix].Value));
                entry.SetGatewayv6(this.fpSpread_port_overview_Sheet1.Cells[i, (int)PortOverviewColIndex.IPv6_Gateway].Text);
                entry.SetUDPSport(Convert.ToUInt16(this.fpSpread_port_overview_Sheet1.Cells[i, (int)PortOverviewColIndex.UDPPort].Value));
            }
        }
        /// <summary>
        /// Saves the counter switch and rule. The selected counter list is already kept in
        /// traffic_config_ by the move buttons.
        /// </summary>
        private void SaveConfig_Counter()
        {
            this.traffic_config_.config_custmon_counter = this.checkBox_config_custom_counter.Checked;
            // SelectedValue is the dictionary key bound in ShowConfig_Counter.
            this.traffic_config_.rx_scnt_rule = Convert.ToByte(this.comboBox_stream_counter_rule.SelectedValue);
        }
        #endregion

        #region change window element
        /// <summary>
        /// Places the sub-form for the stored traffic mode into panel_port_map.
        /// </summary>
        private void ChangeUI_PortMap()
        {
            if (this.traffic_config_ == null)
            {
                return;
            }
            switch (this.traffic_config_.network_flow)
            {
                case BSTrafficFlowConfig.TxFlowMode.One_To_Many:
                    Helper_Form.FillFormToPanel(form_one_to_many, panel_port_map);
                    break;
                case BSTrafficFlowConfig.TxFlowMode.Pair:
                    Helper_Form.FillFormToPanel(form_pair, panel_port_map);
                    break;
                case BSTrafficFlowConfig.TxFlowMode.Rotate:
                    Helper_Form.FillFormToPanel(form_rotate, panel_port_map);
                    break;
                case BSTrafficFlowConfig.TxFlowMode.Mesh:
                    Helper_Form.FillFormToPanel(form_full_mesh, panel_port_map);
                    break;
                case BSTrafficFlowConfig.TxFlowMode.Many_To_Many:
                    Helper_Form.FillFormToPanel(form_many_to_many, panel_port_map);
                    break;
            }
        }
        /// <summary>
        /// UDP can only be chosen when IPv4 or IPv6 is on.
        /// </summary>
        private void ChangeUI_Protocol()
        {
            bool enable_layer3 = this.traffic_config_.enable_ipv4 || this.traffic_config_.enable_ipv6;
            this.checkBox_udp.Enabled = enable_layer3;
            // When layer 3 is off, a checked UDP box is cleared. If the handlers are attached, as
            // they are when called from ShowConfig_Protcol, this raises Protocol_CheckedChanged
            // and saves the change.
            if (!enable_layer3)
            {
                this.checkBox_udp.Checked = false;
            }
        }
        /// <summary>
        /// Shows only the overview columns of enabled protocols and enables the toolbar buttons.
        /// </summary>
        private void ChangeUI_PortOverview()
        {
            if (this.traffic_config_ == null)
            {
                return;
            }
            // Loading defaults needs at least one selected port, and the MAC lookup also needs
            // IPv4.
            bool has_selected_port = this.traffic_config_.SelPortCount != 0;
            this.toolStripButton_default.Enabled = has_selected_port;
            this.toolStripButton_get_dut_mac.Enabled = has_selected_port && this.traffic_config_.enable_ipv4;
            this.fpSpread_port_overview_Sheet1.Columns[(int)PortOverviewColIndex.VID].Visible = this.traffic_config_.enable_vlan;
            this.fpSpread_port_overview_Sheet1.Columns[(int)PortOverviewColIndex.IPv4_IP].Visible = this.traffic_config_.enable_ipv4;
            this.fpSpread_port_overview_Sheet1.Columns[(int)PortOverviewColIndex.IPv4_Netmask].Visible = this.traffic_config_.enable_ipv4;
            this.fpSpread_port_overview_Sheet1.Columns[(int)PortOverviewColIndex.IPv4_Gateway].Visible = this.traffic_config_.enable_ipv4;
            this.fpSpread_port_overview_Sheet1.Columns[(int)PortOverviewColIndex.IPv6_IP].Visible = this.traffic_config_.enable_ipv6;
            this.fpSpread_port_overview_Sheet1.Columns[(int)PortOverviewColIndex.IPv6_Prefix].Visible = this.traffic_config_.enable_ipv6;
            this.fpSpread_port_overview_Sheet1.Columns[(int)PortOverviewColIndex.IPv6_Gateway].Visible = this.traffic_config_.enable_ipv6;
            this.fpSpread_port_overview_Sheet1.Columns[(int)PortOverviewColIndex.UDPPort].Visible = this.traffic_config_.enable_udp;
        }
        /// <summary>
        /// Column visibility follows the controls' current states rather than traffic_config_. It
        /// relies on UpdateConfig having set those controls first.
        /// </summary>
        private void ChangeUI_StreamOverview()
        {
            this.fpSpread_stream_overview_Sheet1.Columns[(int)StreamOverviewColIndex.XID].Visible = this.checkBox_xtag.Checked;
            this.fpSpread_stream_overview_Sheet1.Columns[(int)StreamOverviewColIndex.VID].Visible = this.checkBox_vlan.Checked;
            this.fpSpread_stream_overview_Sheet1.Columns[(int)StreamOverviewColIndex.DIP].Visible = this.radioButton_l3_ipv4.Checked;
            this.fpSpread_stream_overview_Sheet1.Columns[(int)StreamOverviewColIndex.SIP].Visible = this.radioButton_l3_ipv4.Checked;
            this.fpSpread_stream_overview_Sheet1.Columns[(int)StreamOverviewColIndex.DIPv6].Visible = this.radioButton_l3_ipv6.Checked;
            this.fpSpread_stream_overview_Sheet1.Columns[(int)StreamOverviewColIndex.SIPv6].Visible = this.radioButton_l3_ipv6.Checked;
            this.fpSpread_stream_overview_Sheet1.Columns[(int)StreamOverviewColIndex.UDP_DP].Visible = this.checkBox_udp.Checked;
            this.fpSpread_stream_overview_Sheet1.Columns[(int)StreamOverviewColIndex.UDP_SP].Visible = this.checkBox_udp.Checked;
        }
        /// <summary>
        /// Enables the counter controls only when custom counters are configured, and enables each
        /// move button only when it has something to move.
        /// </summary>
        private void ChangeUI_Counter()
        {
            bool can_config_counter = this.checkBox_config_custom_counter.Checked;
            this.label_stream_counter_rule.Enabled = can_config_counter;
            this.comboBox_stream_counter_rule.Enabled = can_config_counter;
            this.panel_counter.Enabled = can_config_counter;
            int index = this.listBox_sel_counter.SelectedIndex;
            // Up and down move one contiguous block. Example: with 2, 3, 4 selected, index is 2
            // and last_index is 4. Up is enabled because 2 > 0, and down only while 4 < Count - 1.
            // Other selections disable them.
            int last_index = this.listBox_sel_counter.SelectedIndices.Count > 0 ? this.listBox_sel_counter.SelectedIndices[this.listBox_sel_counter.SelectedIndices.Count - 1] : -1;
            bool block = last_index - index + 1 == this.listBox_sel_counter.SelectedIndices.Count;
            this.button_up_sel_counter_item.Enabled = block && index > 0;
            this.button_down_sel_counter_item.Enabled = block && index >= 0 && last_index < this.listBox_sel_counter.Items.Count - 1;

            // When counters are off, the whole panel is disabled, so the individual buttons keep
            // their last state.
            if (can_config_counter)
            {
                this.button_cnt_all_to_right.Enabled = this.listBox_unsel_counter.Items.Count != 0;
                this.button_cnt_sel_to_right.Enabled = this.listBox_unsel_counter.SelectedIndices.Count != 0;
                this.button_cnt_sel_to_left.Enabled = this.listBox_sel_counter.SelectedIndices.Count != 0;
                this.button_cnt_all_to_left.Enabled = this.listBox_sel_counter.Items.Count != 0;
            }
        }
        /// <summary>
        /// Back and Next are disabled on the first and last page, which keeps the index changes in
        /// their handlers within range.
        /// </summary>
        private void ChangeUI_Button()
        {
            this.button_back.Enabled = (this.listBox_menu.SelectedIndex != 0);
            this.button_next.Enabled = this.listBox_menu.SelectedIndex != this.listBox_menu.Items.Count - 1;
            this.button_ok.Enabled = CheckApplyEnable();
        }
        #endregion

        #region data transfer
        /// <summary>
        /// 从配置置界面
        /// </summary>
        private void UpdateConfig()
        {
            // Reloads all pages in page order. The stream overview is regenerated after the
            // protocol and port overview pages have been shown, and the counter page uses the tx
            // entries it produced.
            ShowConfig_PortMap();
            ShowConfig_Protcol();
            ShowConfig_PortOverview();
            ShowConfig_StreamOverview();
            ShowConfig_Counter();
            // Cleared only after ShowConfig_StreamOverview has passed it on to the generator.
            this.selected_ports_changed = false;
        }
        /// <summary>
        /// Recomputes the enabled and visible states of every page, then the navigation and Apply
        /// buttons.
        /// </summary>
        private void ChangeUI()
        {
            ChangeUI_PortMap();
            ChangeUI_Protocol();
            ChangeUI_PortOverview();
            ChangeUI_StreamOverview();
            ChangeUI_Counter();
            ChangeUI_Button();
        }
        /// <summary>
        /// The central refresh. Configuration is reloaded before the UI states are recomputed,
        /// because several ChangeUI steps read controls that UpdateConfig sets. Each flag is
        /// cleared only after its step completes.
        /// </summary>
        private void TransferDataToWindow()
        {
            if (this.update_config)
            {
                UpdateConfig();
                this.update_config = false;
            }
            if (this.update_ui)
            {
                ChangeUI();
                this.update_ui = false;
            }
        }
        /// <summary>
        /// Pulls the port map, overview grid and protocol controls back into the configuration.
        /// Counter settings are not read here, because On_counter_setting_Changed saves them as
        /// they change.
        /// </summary>
        private void TransferDataFromWindow()
        {
            SaveConfig_PortMap();
            SaveConfig_PortOverview();
            SaveConfig_Protocol();
        }
        #endregion

        #region events
        #region menu select
        /// <summary>
        /// Shows the page that matches the menu item and refreshes the button states.
        /// </summary>
        private void listBox_menu_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.tabControl1.SelectedIndex = this.listBox_menu.SelectedIndex;
            update_ui = true;
            TransferDataToWindow();
            // Page 3 is the stream overview. Each visit starts a gateway MAC lookup for the
            // streams that need one.
            if (this.tabControl1.SelectedIndex == 3)
            {
                GetIpv4GatewayMACByStream();
            }
        }
        #endregion

        #region port map setting
        /// <summary>
        /// Handles all five mode radios. Each switch fires twice, once for the radio losing the
        /// check and once for the one gaining it.
        /// </summary>
        private void OnTrafficModeChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb == null)
            {
                return;
            }
            // The unchecking event is ignored, so the mode is stored and the refresh runs only
            // once per switch.
            if (!rb.Checked)
            {
                return;
            }
            // Matching on the control Name ties this switch to the names given in
            // InitializeComponent.
            switch (rb.Name)
            {
                case "radioButton_one_to_many":
                    this.traffic_config_.network_flow = BSTrafficFlowConfig.TxFlowMode.One_To_Many;
                    break;
                case "radioButton_pair":
                    this.traffic_config_.network_flow = BSTrafficFlowConfig.TxFlowMode.Pair;
                    break;
                case "radioButton_rotate":
                    this.traffic_config_.network_flow = BSTrafficFlowConfig.TxFlowMode.Rotate;
                    break;
                case "radioButton_mesh":
                    this.traffic_config_.network_flow = BSTrafficFlowConfig.TxFlowMode.Mesh;
                    break;
                case "radioButton_many_to_many":
                    this.traffic_config_.network_flow = BSTrafficFlowConfig.TxFlowMode.Many_To_Many;
                    break;
            }
            // A new mode means a new port set, so the stream generator is told the selection
            // changed.
            selected_ports_changed = true;
            update_ui = true;
            update_config = true;
            TransferDataToWindow();
        }
        #endregion

        #region protocol and l2, l3 l4
        /// <summary>
        /// Handles every protocol check box and radio. It saves them, lets the configuration adjust
        /// dependent settings through CorrectSetting, and then reloads all pages.
        /// </summary>
        private void Protocol_CheckedChanged(object sender, EventArgs e)
        {
            SaveConfig_Protocol();
            this.traffic_config_.CorrectSetting();
            update_ui = true;
            update_config = true;
            TransferDataToWindow();
        }
        #endregion

        #region apply
        /// <summary>
        /// Decides whether Apply is enabled: at least one selected port, a gateway MAC result for
        /// every IPv4 stream that needs one, and at least one counter when custom counters are on.
        /// </summary>
        private bool CheckApplyEnable()
        {
            if (this.traffic_config_.SelPortCount == 0)
            {
                return false;
            }
            // Every IPv4 entry must carry its overview entry in Tag. An entry without one blocks
            // Apply.
            if (this.traffic_config_.enable_ipv4)
            {
                TxStreamConfig[] tx_stream_cfgs = GetTxStreamConfig();
                foreach (TxStreamConfig stream_cfg in tx_stream_cfgs)
                {
                    foreach (TxEntry entry in stream_cfg.Entries)
                    {
                        TrafficFlowPortOverViewEntry overview_entry = entry.Tag as TrafficFlowPortOverViewEntry;
                        if (overview_entry == null)
                        {
                            return false;
                        }
                        IPAddress mask_v4 = new IPAddress(overview_entry.mask_v4);
                        // The overview entry's netmask decides whether the destination is reached
                        // through the gateway. If so, the sending port needs a lookup result.
                        if (entry.NeedGatewayMAC(mask_v4))
                        {
                            Port pt = all_ports_[entry.uid];
                            if (pt.report == null || !pt.report.HasResult())
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            // Enabling custom counters with an empty selection would produce a counter file
            // without columns, so Apply stays off.
            if (this.traffic_config_.config_custmon_counter
                && this.traffic_config_.sel_counter_items.Count == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Validates before Apply. It shows a message and returns false when the port map is
        /// incomplete or the tx entries cannot be applied.
        /// </summary>
        private bool CheckInput()
        {
            // && binds tighter than ||. The test fails either when one-to-many has no root port,
            // or when fewer than two ports are selected in any mode.
            if (this.traffic_config_.network_flow == BSTrafficFlowConfig.TxFlowMode.One_To_Many && this.traffic_config_.root_port == null
             || this.traffic_config_.SelPortCount < 2)
            {
                MessageBoxForm.Show(LanguageManage.L("Port Map is unfinished."), LanguageManage.L("Message"));
                return false;
            }
            // Builds a default entry whose IPv4, IPv6, TCP and UDP layers follow the enabled
            // protocols.
            TxEntry entry = new TxEntry();
            entry.Init(0, 2, 1, 0, string.Empty, string.Empty, string.Empty, string.Empty);
            entry.SetToDefault(0, 10.0, 10);
            if (this.traffic_config_.enable_ipv4)
            {
                entry.SetIPv4(true);
            }
            if (this.traffic_config_.enable_ipv6)
            {
                entry.SetIPv6(true);
            }
            if (this.traffic_config_.enable_tcp)
            {
                entry.SetTCP(true);
            }
            if (this.traffic_config_.enable_udp)
            {
                entry.SetUDP(true);
            }

            // Only the tx configuration, property and port configuration of each transmitting port
            // are filled in for the check.
            Dictionary<uint, BSTrafficFlowConfig.PerPortData> port_data = new Dictionary<uint, BSTrafficFlowConfig.PerPortData>();
            List<PortBase> ports = new List<PortBase>();
            foreach (PortBase port_refer in this.traffic_config_.CheckOutAllTxPorts(this.all_ports_.Values.ToArray()))
            {
                Port port = this.all_ports_[port_refer.uid];
                ports.Add(port);
                BSTrafficFlowConfig.PerPortData d = new BSTrafficFlowConfig.PerPortData();
                port_data.Add(port.uid, d);
                d.tx_stream_cfg = port.tx_stream_cfg;
                d.property = port.property;
                d.port_cfg = port.port_cfg;
            }
            string message;
            PortBase[] collided_ports;
            // CheckEntriesAvailableForApply returns the message to show. The colliding ports it
            // reports are not used here.
            if (!TxStreamConfig.CheckEntriesAvailableForApply(ports.ToArray(), port_data, out message, out collided_ports))
            {
                string caption = LanguageManage.L("Message");
                MessageBoxForm.Show(message, caption);
                return false;
            }
            return true;
        }
        #endregion

        #region get dut mac
        /// <summary>
        /// Asks the host to look up the gateway MAC for every overview entry of every selected,
        /// registered port.
        /// </summary>
        private void GetIpv4GatewayMAC()
        {
            //窗体部分的修补开始
            fpSpread_port_overview.EditMode = false;
            // Turning off edit mode and moving focus away from the grid ends any cell edit in
            // progress before the overview data is read.
            this.toolStrip1.Focus();
            //窗体部分的修补结束

            List<GetDutMacConfig> req_para = new List<GetDutMacConfig>();
            // target_ports and req_para are filled in step, so index i of one matches index i of
            // the other in the posted event.
            List<Port> target_ports = new List<Port>();
            foreach (PortBase port in this.traffic_config_.SelPorts())
            {
                if (!this.all_ports_.ContainsKey(port.uid))
                {
                    continue;
                }
                Port pt = (Port)this.all_ports_[port.uid];
                GetDutMacConfig get_dut_mac = new GetDutMacConfig();
                get_dut_mac.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);
                get_dut_mac.SetToDefault();
                // One request item per overview entry, carrying its MAC, IPv4 address and gateway.
                foreach (TrafficFlowPortOverViewEntry entry in pt.over_view_config.Entries)
                {
                    GetDutMacConfig_PerDut perIP = new GetDutMacConfig_PerDut();
                    perIP.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);
                    perIP.select = true;
                    perIP.SetSA(entry.mac);
                    perIP.SetSIPv4(entry.ipv4);
                    perIP.SetDIPv4(entry.gateway_v4);
                    get_dut_mac.dut_ips.Add(perIP);
                }
                req_para.Add(get_dut_mac);
                target_ports.Add(pt);
            }
            // Old results are cleared before the request, so streams needing the gateway MAC show
            // n/a and Apply stays off until new results arrive through SetReport.
            foreach (PortBase port in this.traffic_config_.SelPorts())
            {
                if (!this.all_ports_.ContainsKey(port.uid))
                {
                    continue;
                }
                Port pt = (Port)this.all_ports_[port.uid];
                if (pt.report != null)
                {
                    pt.report.ClearReport();
                }
            }
            update_ui = true;
            TransferDataToWindow();
            // The request goes out only after the UI has been refreshed to reflect the cleared
            // reports.
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.GetDUTMAC, target_ports.ToArray(), req_para.ToArray());
        }
        /// <summary>
        /// Asks for the gateway MAC only for sending ports whose IPv4 streams leave the local
        /// subnet. At most one request is made per port, built from its first overview entry.
        /// </summary>
        private void GetIpv4GatewayMACByStream()
        {
            //窗体部分的修补开始
            fpSpread_port_overview.EditMode = false;
            this.toolStrip1.Focus();
            //窗体部分的修补结束

            TxStreamConfig[] tx_stream_cfgs = GetTxStreamConfig();
            List<GetDutMacConfig> req_para = new List<GetDutMacConfig>();
            List<Port> target_ports = new List<Port>();
            foreach (TxStreamConfig stream_cfg in tx_stream_cfgs)
            {
                foreach (TxEntry entry in stream_cfg.Entries)
                {
                    // Entries without IPv4 never need a gateway MAC.
                    if (!entry.GetIPv4Enabled())
                    {
                        continue;
                    }
                    // The netmask of the sending port's first overview entry decides whether this
                    // entry needs the gateway.
                    IPAddress mask_v4 = new IPAddress(this.all_ports_[entry.uid].over_view_config[0].mask_v4);
                    if (!entry.NeedGatewayMAC(mask_v4))
                    {
                        continue;
                    }
                    // A port already queued from an earlier entry is not asked again.
                    if (target_ports.Exists(n => n.uid == entry.uid))
                    {//只读了一个流
                        continue;
                    }
                    Port pt = all_ports_[entry.uid];
                    if (pt.report != null)
                    {
                        pt.report.ClearReport();
                    }
                    GetDutMacConfig get_dut_mac = new GetDutMacConfig();
                    get_dut_mac.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);
                    get_dut_mac.SetToDefault();

                    //测试对象是ports_overview的第0个条目
                    GetDutMacConfig_PerDut dut_mac_get_per_dut = new GetDutMacConfig_PerDut();
                    dut_mac_get_per_dut.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);
                    dut_mac_get_per_dut.select = true;
                    dut_mac_get_per_dut.SetSA(pt.over_view_config[0].mac);
                    dut_mac_get_per_dut.SetSIPv4(pt.over_view_config[0].ipv4);
                    dut_mac_get_per_dut.SetDIPv4(pt.over_view_config[0].gateway_v4);
                    get_dut_mac.dut_ips.Add(dut_mac_get_per_dut);

                    req_para.Add(get_dut_mac);
                    target_ports.Add(pt);
                }
            }
            // When no stream needs a lookup, no event is raised and existing reports are kept.
            if (target_ports.Count == 0)
            {
                return;
            }
            update_ui = true;
            TransferDataToWindow();
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.GetDUTMAC, target_ports.ToArray(), req_para.ToArray());
        }
        #endregion

        #region toolstrip
        /// <summary>
        /// Moves one page back; the menu handler switches the tab and refreshes.
        /// </summary>
        private void button_back_Click(object sender, EventArgs e)
        {
            listBox_menu.SelectedIndex--;
        }
        /// <summary>
        /// Moves one page forward; ChangeUI_Button disables Next on the last page.
        /// </summary>
        private void button_next_Click(object sender, EventArgs e)
        {
            listBox_menu.SelectedIndex++;
        }
        /// <summary>
        /// Turns the copy/paste menu's cell-changed callback into a grid Change call, so pasted
        /// values are saved like typed ones.
        /// </summary>
        private void fpSpread1_Sheet1_CellChanged(object sender, SheetViewEventArgs e)
        {
            fpSpread1_Change(fpSpread_port_overview, new ChangeEventArgs(this.fpSpread_port_overview.GetRootWorkbook(), e.Row, e.Column));
        }
        /// <summary>
        /// Handles clicks in the port overview grid. A right click on a column header opens the
        /// group menu for that column, and a right click on a data cell opens copy and paste.
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            if (this.fpSpread_port_overview_Sheet1.RowCount == 0)
            {
                return;
            }
            //右击了列标题
            if (e.ColumnHeader && e.Button == MouseButtons.Right)
            {
                ShowContextMenu_ColHead(e.Column, e.Row);
                return;
            }
            // Left clicks, header clicks and clicks below the last row need no action here.
            if (e.ColumnHeader
                || e.RowHeader
                || e.Row > fpSpread_port_overview_Sheet1.RowCount - 1)
            {
                return;
            }
            //右击了内部单元格
            if (e.Button == MouseButtons.Right)
            {
                // The callback runs after a paste and goes through fpSpread1_Change.
                SpGridCopyPasteMenu.DoCopyPaste(this.fpSpread_port_overview_Sheet1, e.Row, e.Column
                    , new SpGridCopyPasteMenu.EventHandler(this.fpSpread1_Sheet1_CellChanged));
                return;
            }
        }
        /// <summary>
        /// Runs when a port-map sub-form reports a change, and copies that form's selection into
        /// traffic_config_. The sender's runtime type name picks which form to read.
        /// </summary>
        private void OnCommonUseEvent(object sender, CommonUseEventArgs e)
        {
            switch (sender.GetType().Name)
            {
                case "PortMapOneToManyForm":
                    form_one_to_many.GetConfig(ref this.traffic_config_.root_port, ref this.traffic_config_.member_ports);
                    break;
                case "PortMapPairForm":
                    form_pair.GetConfig(ref this.traffic_config_.pair_ports);
                    break;
                case "PortMapRotateForm":
                    form_rotate.GetConfig(ref this.traffic_config_.rotate_ports);
                    break;
                case "PortMapFullMeshForm":
                    form_full_mesh.GetConfig(ref this.traffic_config_.mesh_ports);
                    break;
                case "PortMapManyToManyListForm":
                    PortAddressPair[] pairs = null;
                    form_many_to_many.GetConfig(ref pairs);
                    this.traffic_config_.pair.Clear();
                    this.traffic_config_.pair.AddRange(pairs);
                    break;
            }
            // Any port-map edit changes the port set, so streams are regenerated and every page
            // reloads.
            selected_ports_changed = true;
            update_ui = true;
            update_config = true;
            TransferDataToWindow();
        }
        //在列标题处显示右击菜单
        private void ShowContextMenu_ColHead(int col, int head_row)
        {
            // Opens the group setting menu that belongs to a column. Columns without a menu, such
            // as the port name, alias and IPv6 prefix, do nothing.
            if (!SpGridHelper.ColumnHeadcontextMenuDispalyable(this.fpSpread_port_overview_Sheet1, col, head_row))
            {
                return;
            }
            // Selecting the clicked column makes it the active one for the group dialog that may
            // follow.
            if (this.fpSpread_port_overview_Sheet1.ActiveColumnIndex != col)
            {
                this.fpSpread_port_overview_Sheet1.SetActiveCell(0, col);
                this.fpSpread_port_overview_Sheet1.AddSelection(0, col, 1, 1);
            }
            // The menu is shown but disabled when the column cannot be edited.
            bool enable = SpGridHelper.IsColEditable(this.fpSpread_port_overview_Sheet1, col);
            switch (col)
            {
                case (int)PortOverviewColIndex.MAC:
                    this.contextMenuStrip_sa.Enabled = enable;
                    this.contextMenuStrip_sa.Show(System.Windows.Forms.Cursor.Position);
                    break;
                case (int)PortOverviewColIndex.VID:
                    this.contextMenuStrip_vid1.Enabled = enable;
                    this.contextMenuStrip_vid1.Show(System.Windows.Forms.Cursor.Position);
                    break;
                case (int)PortOverviewColIndex.IPv4_IP:
                    this.contextMenuStrip_sipv4.Enabled = enable;
                    this.contextMenuStrip_sipv4.Show(System.Windows.Forms.Cursor.Position);
                    break;
                case (int)PortOverviewColIndex.IPv4_Netmask:
                    this.contextMenuStrip_group_netmaskv4.Enabled = enable;
                    this.contextMenuStrip_group_netmaskv4.Show(System.Windows.Forms.Cursor.Position);
                    break;
                case (int)PortOverviewColIndex.IPv4_Gateway:
                    this.contextMenuStrip_group_gatewayv4.Enabled = enable;
                    this.contextMenuStrip_group_gatewayv4.Show(System.Windows.Forms.Cursor.Position);
                    break;
                case (int)PortOverviewColIndex.IPv6_IP:
                    this.contextMenuStrip_sipv6.Enabled = enable;
                    this.contextMenuStrip_sipv6.Show(System.Windows.Forms.Cursor.Position);
                    break;
                case (int)PortOverviewColIndex.UDPPort:
                    this.contextMenuStrip_udp_sport.Enabled = enable;
                    this.contextMenuStrip_udp_sport.Show(System.Windows.Forms.Cursor.Position);
                    break;
            }
        }
        //SA,SIPv4,SIPv6,TCP.SP,UDP.SP用
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            // Saves the whole grid back into the overview entries, then reloads. A change to a MAC
            // or IPv4 address, netmask or gateway also clears that row's lookup result, since the
            // gateway MAC depends on them.
            SaveConfig_PortOverview();
            if (e.Column == (int)PortOverviewColIndex.MAC || e.Column == (int)PortOverviewColIndex.IPv4_IP || e.Column == (int)PortOverviewColIndex.IPv4_Netmask || e.Column == (int)PortOverviewColIndex.IPv4_Gateway)
            {
                uint uid = Convert.ToUInt32(this.fpSpread_port_overview_Sheet1.Rows[e.Row].Tag);
                if (this.all_ports_[uid].report != null)
                {
                    this.all_ports_[uid].report.ClearReport();
                }
            }

            update_ui = true;
            update_config = true;
            TransferDataToWindow();
        }
        /// <summary>
        /// Group-edits the MAC address of every overview entry of the selected, registered ports,
        /// then writes the dialog's list back in the same order.
        /// </summary>
        private void GroupSet_SA()
        {
            int col = (int)PortOverviewColIndex.MAC;
            List<byte[]> groups = new List<byte[]>();
            PortBase[] sel_ports = traffic_config_.SelPorts();
            // Addresses are collected in SelPorts order, one per entry. For example, ports with 1
            // and 2 entries give a list of 3.
            foreach (PortBase port in sel_ports)
            {
                if (!this.all_ports_.ContainsKey(port.uid))
                {
                    continue;
                }
                Port pt = this.all_ports_[port.uid];
                if (pt.over_view_config == null)
                {
                    continue;
                }
                groups.AddRange(pt.over_view_config.GetSAList());
            }
            // The dialog edits the list in place, and its result says whether to apply it.
            if (GroupConfig.GroupConfig_MAC(this.fpSpread_port_overview_Sheet1, LanguageManage.L("Group MAC Address Configuration"), LanguageManage.L("MAC Address"), ref groups, col, -1))
            {
                int index = 0;
                foreach (PortBase port in sel_ports)
                {
                    if (!this.all_ports_.ContainsKey(port.uid))
                    {
                        continue;
                    }
                    Port pt = this.all_ports_[port.uid];
                    foreach (var entry in pt.over_view_config.Entries)
                    {
                        // index runs through the list in the same port and entry order it was
                        // built in. The second loop has no null check, so every selected,
                        // registered port must have an overview configuration.
                        entry.mac = (byte[])groups[index++].Clone();
                    }
                    // dirty marks the overview as changed, and the old lookup result no longer
                    // matches the new address.
                    pt.over_view_config.dirty = true;
                    if (pt.report != null)
                    {
                        pt.report.ClearReport();
                    }
                }
                update_config = true;
                update_ui = true;
                TransferDataToWindow();
            }
        }
        /// <summary>
        /// Group-edits the VLAN IDs and writes them back entry by entry in SelPorts order.
        /// </summary>
        private void GroupSet_Vid()
        {
            int col = (int)PortOverviewColIndex.VID;
            // Makes the VID column active so the dialog works on it.
            SpGridHelper.ReSetActiveCellInSpecifyColumn(this.fpSpread_port_overview_Sheet1, col);
            ushort[] vids;
            // The number of IDs requested comes from the grid's rows in this column.
            int rows = SpGridHelper.GetRowCount(this.fpSpread_port_overview_Sheet1, col, true, true);
            if (GroupConfig.GroupConfig_VID(this.fpSpread_port_overview_Sheet1, rows, out vids, col, -1, string.Empty, 0))
            {
                int index = 0;
                foreach (PortBase port in this.traffic_config_.SelPorts())
                {
                    if (!this.all_ports_.ContainsKey(port.uid))
                    {
                        continue;
                    }
                    Port pt = this.all_ports_[port.uid];
                    foreach (var entry in pt.over_view_config.Entries)
                    {
                        entry.SetVid(vids[index++]);
                    }
                    pt.over_view_config.dirty = true;
                }
                // Only a reload of the configuration follows. VIDs do not affect the lookup
                // results or which controls are enabled.
                update_config = true;
                TransferDataToWindow();
            }
        }
        /// <summary>
        /// Same flow as GroupSet_SA for the IPv4 addresses.
        /// </summary>
        private void GroupSet_SIPv4()
        {
            int col = (int)PortOverviewColIndex.IPv4_IP;
            List<byte[]> groups = new List<byte[]>();
            PortBase[] sel_ports = traffic_config_.SelPorts();
            foreach (PortBase port in sel_ports)
            {
                if (!this.all_ports_.ContainsKey(port.uid))
                {
                    continue;
                }
                Port pt = this.all_ports_[port.uid];
                if (pt.over_view_config == null)
                {
                    continue;
                }
                groups.AddRange(pt.over_view_config.GetSIPv4List());
            }
            if (GroupConfig.GroupConfig_IPv4(this.fpSpread_port_overview_Sheet1, LanguageManage.L("Group IPv4 Address Configuration"), LanguageManage.L("IPv4 Address"), ref groups, col, -1))
            {
                int index = 0;
                foreach (PortBase port in sel_ports)
                {
                    if (!this.all_ports_.ContainsKey(port.uid))
                    {
                        continue;
                    }
                    Port pt = this.all_ports_[port.uid];
                    foreach (var entry in pt.over_view_config.Entries)
                    {
                        // Each written address is a clone, so entries never share one byte array.
                        entry.ipv4 = (byte[])groups[index++].Clone();
                    }
                    pt.over_view_config.dirty = true;
                    if (pt.report != null)
                    {
                        pt.report.ClearReport();
                    }
                }
                update_config = true;
                update_ui = true;
                TransferDataToWindow();
            }
        }
        /// <summary>
        /// Same flow as GroupSet_SA for the IPv4 netmasks.
        /// </summary>
        private void GroupSet_Netmaskv4()
        {
            int col = (int)PortOverviewColIndex.IPv4_Netmask;
            List<byte[]> groups = new List<byte[]>();
            PortBase[] sel_ports = traffic_config_.SelPorts();
            foreach (PortBase port in sel_ports)
            {
                if (!this.all_ports_.ContainsKey(port.uid))
                {
                    continue;
                }
                Port pt = this.all_ports_[port.uid];
                if (pt.over_view_config == null)
                {
                    continue;
                }
                groups.AddRange(pt.over_view_config.GetNetmaskv4List());
            }
            if (GroupConfig.GroupConfig_IPv4(this.fpSpread_port_overview_Sheet1, LanguageManage.L("Group Netmask Configuration"), LanguageManage.L("Netmask"), ref groups, col, -1))
            {
                int index = 0;
                foreach (PortBase port in sel_ports)
                {
                    if (!this.all_ports_.ContainsKey(port.uid))
                    {
                        continue;
                    }
                    Port pt = this.all_ports_[port.uid];
                    foreach (var entry in pt.over_view_config.Entries)
                    {
                        entry.mask_v4 = (byte[])groups[index++].Clone();
                    }
                    pt.over_view_config.dirty = true;
                    if (pt.report != null)
                    {
                        pt.report.ClearReport();
                    }
                }
                update_config = true;
                update_ui = true;
                TransferDataToWindow();
            }
        }
        /// <summary>
        /// Same flow as GroupSet_SA for the IPv4 gateways.
        /// </summary>
        private void GroupSet_Gatewayv4()
        {
            int col = (int)PortOverviewColIndex.IPv4_Gateway;
            List<byte[]> groups = new List<byte[]>();
            PortBase[] sel_ports = traffic_config_.SelPorts();
            foreach (PortBase port in sel_ports)
            {
                if (!this.all_ports_.ContainsKey(port.uid))
                {
                    continue;
                }
                Port pt = this.all_ports_[port.uid];
                if (pt.over_view_config == null)
                {
                    continue;
                }
                groups.AddRange(pt.over_view_config.GetGatewayv4List());
            }
            if (GroupConfig.GroupConfig_IPv4(this.fpSpread_port_overview_Sheet1, LanguageManage.L("Group Gateway Configuration"), LanguageManage.L("Gateway"), ref groups, col, -1))
            {
                int index = 0;
                foreach (PortBase port in sel_ports)
                {
                    if (!this.all_ports_.ContainsKey(port.uid))
                    {
                        continue;
                    }
                    Port pt = this.all_ports_[port.uid];
                    foreach (var entry in pt.over_view_config.Entries)
                    {
                        entry.gateway_v4 = (byte[])groups[index++].Clone();
                    }
                    pt.over_view_config.dirty = true;
                    if (pt.report != null)
                    {
                        pt.report.ClearReport();
                    }
                }
                update_config = true;
                update_ui = true;
                TransferDataToWindow();
            }
        }
        /// <summary>
        /// Same flow for the IPv6 addresses, but only ports whose property says TxStream uses IPv6
        /// take part.
        /// </summary>
        private void GroupSet_SIPv6()
        {
            int col = (int)PortOverviewColIndex.IPv6_IP;
            List<byte[]> groups = new List<byte[]>();
            PortBase[] sel_ports = traffic_config_.SelPorts();
            foreach (PortBase port in sel_ports)
            {
                if (!this.all_ports_.ContainsKey(port.uid))
                {
                    continue;
                }
                Port pt = this.all_ports_[port.uid];
                // Ports skipped here must also be skipped when writing back, or the list would be
                // applied to the wrong entries.
                if (pt.over_view_config == null || pt.property == null || !pt.property.TxStream.UseIPv6)
                {
                    continue;
                }
                groups.AddRange(pt.over_view_config.GetSIPv6List());
            }
            if (GroupConfig.GroupConfig_IPv6(this.fpSpread_port_overview_Sheet1, LanguageManage.L("Group IPv6 Address Configuration"), LanguageManage.L("IPv6 Address"), ref groups, col, -1))
            {
                int index = 0;
                foreach (PortBase port in sel_ports)
                {
                    if (!this.all_ports_.ContainsKey(port.uid))
                    {
                        continue;
                    }
                    Port pt = this.all_ports_[port.uid];
                    // The same UseIPv6 test as in the first loop keeps the write-back aligned with
                    // the collected list. property must be set here.
                    if (!pt.property.TxStream.UseIPv6)
                    {
                        continue;
                    }
                    foreach (var entry in pt.over_view_config.Entries)
                    {
                        entry.ipv6 = (byte[])groups[index++].Clone();
                    }
                    pt.over_view_config.dirty = true;
                    if (pt.report != null)
                    {
                        pt.report.ClearReport();
                    }
                }
                update_config = true;
                update_ui = true;
                TransferDataToWindow();
            }
        }
        private void GroupSet_TCPSPort()
        {
        }
        /// <summary>
        /// Group-edits the UDP source ports. The dialog is asked for one value per registered port,
        /// and values are then consumed per entry of the selected ports.
        /// </summary>
        private void GroupSet_UDPSPort()
        {
            int col = (int)PortOverviewColIndex.UDPPort;
            ushort[] values;
            if (GroupConfig.GroupConfig_PortNumber(this.fpSpread_port_overview_Sheet1, LanguageManage.L("Group UDP SPort Configuration"), LanguageManage.L("UDP SPort"), this.all_ports_.Count, out values, col, -1, 0))
            {
                int index = 0;
                foreach (PortBase port in this.traffic_config_.SelPorts())
                {
                    if (!this.all_ports_.ContainsKey(port.uid))
                    {
                        continue;
                    }
                    Port pt = this.all_ports_[port.uid];
                    foreach (var entry in pt.over_view_config.Entries)
                    {
                        entry.udp_port = values[index++];
                    }
                    pt.over_view_config.dirty = true;
                }
                update_config = true;
                TransferDataToWindow();
            }
        }
        #endregion

        #region select counter
        /// <summary>
        /// Moves every unselected counter to the selected list through AddCounterItem, then reloads
        /// both lists from the configuration.
        /// </summary>
        private void button_cnt_all_to_right_Click(object sender, EventArgs e)
        {
            foreach (CommonUse.ItemInfo info in this.unsel_counter_items)
            {
                this.traffic_config_.AddCounterItem((CustomCounterConfig.CounterItem)(int)info.BindData);
            }
            update_ui = true;
            update_config = true;
            TransferDataToWindow();
        }
        /// <summary>
        /// Moves the highlighted unselected counters. The unselected list's DoubleClick is wired
        /// here as well.
        /// </summary>
        private void button_cnt_sel_to_right_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < listBox_unsel_counter.SelectedIndices.Count; i++)
            {
                int index = listBox_unsel_counter.SelectedIndices[i];
                CommonUse.ItemInfo info = listBox_unsel_counter.Items[index] as CommonUse.ItemInfo;
                this.traffic_config_.AddCounterItem((CustomCounterConfig.CounterItem)(int)info.BindData);
            }
            update_ui = true;
            update_config = true;
            TransferDataToWindow();
        }
        /// <summary>
        /// Moves the highlighted selected counters back. The selected list's DoubleClick is wired
        /// here as well.
        /// </summary>
        private void button_cnt_sel_to_left_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < listBox_sel_counter.SelectedIndices.Count; i++)
            {
                int index = listBox_sel_counter.SelectedIndices[i];
                CommonUse.ItemInfo info = listBox_sel_counter.Items[index] as CommonUse.ItemInfo;
                this.traffic_config_.DelCounterItem((CustomCounterConfig.CounterItem)(int)info.BindData);
            }
            update_ui = true;
            update_config = true;
            TransferDataToWindow();
        }
        /// <summary>
        /// Empties the selected counter list; the unselected list is rebuilt from the configuration
        /// on reload.
        /// </summary>
        private void button_cnt_all_to_left_Click(object sender, EventArgs e)
        {
            this.traffic_config_.sel_counter_items.Clear();
            update_ui = true;
            update_config = true;
            TransferDataToWindow();
        }
        /// <summary>
        /// Handles both the custom counter check box and the rule combo. It saves them, lets
        /// CorrectSetting adjust dependent values, and reloads.
        /// </summary>
        private void On_counter_setting_Changed(object sender, EventArgs e)
        {
            SaveConfig_Counter();
            this.traffic_config_.CorrectSetting();
            update_ui = true;
            update_config = true;
            TransferDataToWindow();
        }
        #endregion

        #region stada, spread
        /// <summary>
        /// Writes an edited stream alias into the TxEntry held in the row Tag. Other columns are
        /// locked.
        /// </summary>
        private void fpSpread_stream_overview_Change(object sender, ChangeEventArgs e)
        {
            int col = e.Column;
            if (col == (int)StreamOverviewColIndex.StreamAlias)
            {
                (this.fpSpread_stream_overview_Sheet1.Rows[e.Row].Tag as TxEntry).alias = this.fpSpread_stream_overview_Sheet1.Cells[e.Row, (int)StreamOverviewColIndex.StreamAlias].Text;
            }
        }
        #endregion

        #region toolstrip, custom port
        /// <summary>
        /// After a confirmation, resets each selected, registered port's overview to defaults
        /// derived from its property and clears its lookup result.
        /// </summary>
        private void SetToDefault()
        {
            string caption = LanguageManage.L("Message");
            // Any answer other than Yes leaves the configuration unchanged.
            if (MessageBoxForm.Show(LanguageManage.L("Do you want to load default configuration?"), caption, MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            foreach (PortBase port in this.traffic_config_.SelPorts())
            {
                if (!this.all_ports_.ContainsKey(port.uid))
                {
                    continue;
                }
                Port pt = this.all_ports_[port.uid];
                // over_view_config must exist for every selected, registered port.
                pt.over_view_config.SetToDefault(pt.property);
                if (pt.report != null)
                {
                    pt.report.ClearReport();
                }
            }
            update_ui = true;
            update_config = true;
            TransferDataToWindow();
        }
        /// <summary>
        /// Shared click handler for the toolbar and all column header menus.
        /// </summary>
        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Items are matched by their Name set in InitializeComponent, so renaming an item
            // silently disables its action.
            switch (e.ClickedItem.Name)
            {
                case "toolStripButton_default":
                    SetToDefault();
                    break;
                case "toolStripButton_get_dut_mac":
                    GetIpv4GatewayMAC();
                    break;
                case "toolStripMenuItem_sa_config":
                    GroupSet_SA();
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
                case "toolStripMenuItem_configvid1":
                    GroupSet_Vid();
                    break;
            }
        }
        #endregion

        #region select counter
        /// <summary>
        /// Moves the selected block up one place by taking the item just above it and reinserting
        /// it after the block's last position.
        /// </summary>
        private void button_up_sel_counter_item_Click(object sender, EventArgs e)
        {
            // For example, with items A B C D E and C D selected, select_index is 3 and new_index
            // is 1. Removing B and inserting it at 3 gives A C D B E.
            int select_index = this.listBox_sel_counter.SelectedIndices[this.listBox_sel_counter.SelectedIndices.Count - 1];
            int new_index = this.listBox_sel_counter.SelectedIndex - 1;

            // Remove drops the first matching value, so this relies on each counter appearing once
            // in the list.
            CustomCounterConfig.CounterItem temp = this.traffic_config_.sel_counter_items[new_index];
            this.traffic_config_.sel_counter_items.Remove(temp);
            this.traffic_config_.sel_counter_items.Insert(select_index, temp);
            // The moved block now starts one place higher. In the example, C and D are reselected
            // at 1 and 2.
            int first_index_of_selected = new_index;
            int last_index_of_selected = first_index_of_selected + this.listBox_sel_counter.SelectedIndices.Count - 1;
            update_config = true;
            TransferDataToWindow();
            // The reload rebinds the list and loses the selection, so it is rebuilt afterwards.
            // Each Add raises the selection handler, which refreshes the buttons.
            this.listBox_sel_counter.SelectedIndices.Clear();

            for (int i = first_index_of_selected; i <= last_index_of_selected; i++)
            {
                this.listBox_sel_counter.SelectedIndices.Add(i);
            }
        }
        /// <summary>
        /// Moves the selected block down one place by taking the item just below it and reinserting
        /// it before the block. For example, with A B C D E and B C selected, D moves to index 1,
        /// giving A D B C E, and B C are reselected at 2 and 3.
        /// </summary>
        private void button_down_sel_counter_item_Click(object sender, EventArgs e)
        {
            int start_index = this.listBox_sel_counter.SelectedIndex;
            int new_index = this.listBox_sel_counter.SelectedIndices[this.listBox_sel_counter.SelectedIndices.Count - 1] + 1;

            // As with moving up, the removal matches by value, so counter items must be unique.
            CustomCounterConfig.CounterItem temp = this.traffic_config_.sel_counter_items[new_index];
            this.traffic_config_.sel_counter_items.Remove(temp);
            this.traffic_config_.sel_counter_items.Insert(start_index, temp);
            int first_index_of_selected = start_index + 1;
            int last_index_of_selected = first_index_of_selected + this.listBox_sel_counter.SelectedIndices.Count - 1;
            update_config = true;
            TransferDataToWindow();
            this.listBox_sel_counter.SelectedIndices.Clear();

            for (int i = first_index_of_selected; i <= last_index_of_selected; i++)
            {
                this.listBox_sel_counter.SelectedIndices.Add(i);
            }
        }
        /// <summary>
        /// Refreshes the move buttons whenever the selection changes.
        /// </summary>
        private void listBox_sel_counter_SelectedIndexChanged(object sender, EventArgs e)
        {
            update_ui = true;
            TransferDataToWindow();
        }
        private void listBox_right_SelectedIndexChanged(object sender, EventArgs e)
        {
            update_ui = true;
            TransferDataToWindow();
        }
        #endregion

        #region button ok
        /// <summary>
        /// Saves the pages into the configuration and closes the dialog with OK only when
        /// CheckInput passes. Otherwise the form stays open showing its message.
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            TransferDataFromWindow();
            if (!CheckInput())
            {
                return;
            }
            // Setting DialogResult closes the form when it is shown as a dialog. The caller then
            // reads the results through the Get methods.
            this.DialogResult = DialogResult.OK;

        }
        /// <summary>
        /// Closes with Cancel. The caller's configuration stays as it was, since only the clone was
        /// edited.
        /// </summary>
        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion
        #region language
        /// <summary>
        /// Translates the column headers of both overview grids and the text of five header menus
        /// from the old language to the new one.
        /// </summary>
        public void ChangeLanguage(LanguageManage.LanguageType old_lng, LanguageManage.LanguageType new_lng)
        {
            LanguageManage.ChangeLanguage_SheetColumnHead(old_lng, new_lng, this.fpSpread_port_overview_Sheet1);
            LanguageManage.ChangeLanguage_SheetColumnHead(old_lng, new_lng, this.fpSpread_stream_overview_Sheet1);
            LanguageManage.ChangeLanguage_MenuStrip(old_lng, new_lng, this.contextMenuStrip_sipv4.Items);
            LanguageManage.ChangeLanguage_MenuStrip(old_lng, new_lng, this.contextMenuStrip_sa.Items);
            LanguageManage.ChangeLanguage_MenuStrip(old_lng, new_lng, this.contextMenuStrip_tcp_sport.Items);
            LanguageManage.ChangeLanguage_MenuStrip(old_lng, new_lng, this.contextMenuStrip_udp_sport.Items);
            LanguageManage.ChangeLanguage_MenuStrip(old_lng, new_lng, this.contextMenuStrip_sipv6.Items);
        }
        #endregion
        #endregion
    }
}
