/*
 * Hosts one tab per selected port, each holding an embedded PerPortRxSCntForm, and relays that
 * page's actions and the toolbar's to subscribers of EventHandler. Outer code registers ports with
 * AddPort and pushes per-port data through the Set methods, while the user picks which registered
 * ports get tabs through the port map dialog. Each setter stores the data on the port, raises a
 * per-port and a form-wide dirty flag, and calls TransferDataToWindow. That method rebuilds tabs
 * first, then pushes only flagged data to live pages and refreshes the toolbar. sel_ports_ holds
 * the same Port objects as all_ports_, so data stored on a port is seen through both lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonUse;
using static CommonUse.CommonUseEventArgs;
using CommonUse.Forms;
using CommonUse.Language;
using BrineTia;

namespace CounterForm
{
    public partial class RxSCntForm : Form
    {
        #region Enum
        /// <summary>
        /// Event codes posted through EventHandler as ushort. Their positions fix the numbers, so
        /// Start is 0 and Close is 10, and the literal constants 8, 9 and 10 in
        /// toolStrip1_ItemClicked and RxSCntForm_FormClosing match FloatWindow, RestoreWindow and
        /// Close. Reordering or inserting members changes what subscribers receive.
        /// </summary>
        public enum EventType
        {
            Start,
            Stop,
            Clear,
            ClearMaxMinLatency,
            Save,
            Setting, //--! this event to open setting form in outer
            RxScntConfig_GeneralChanged, //--! for Rx scnt General config changed to update Tx field
            RxScntConfig_XTAGChanged, //--! for Rx scnt XTAG config changed to update Tx field
            FloatWindow,
            RestoreWindow,
            Close,
        }
        #endregion

        #region Delegate
        /// <summary>
        /// CreateForm passes each new page the value GetRxScntCounterFun holds at that moment; this
        /// form's code does not hand later reassignments to pages that already exist.
        /// </summary>
        public delegate BrineTia.HandleReport_Scnt.Report GetScntCounterDelegate(ushort cid,byte bid,byte pid,int index);
        #endregion

        #region Event
        /// <summary>
        /// Every request leaves through this event, posted with an EventType code and either one
        /// port's cid/bid/pid plus data or an array of PortBase. It is set to null on closing.
        /// </summary>
        public event CommonUseEventArgs.EventHandler EventHandler;
        #endregion

        #region Class
        /// <summary>
        /// Per-port cache holding the latest data each setter received, with one dirty flag per
        /// kind. The flags start true, so a port's first display pushes everything, and the Show
        /// methods clear a flag only after handing that data to a live page. page outlives its tab:
        /// RemovePage detaches it but the reference stays here, and AddPage reuses it unless it was
        /// disposed.
        /// </summary>
        private class Port : PortBase
        {
            public bool update_scnt_config = true;
            public Configuration.SCntConfig scnt_config;
            public bool update_tx_state = true;
            public PerPortRxSCntForm page = null;
            public bool update_rxscnt_general_config = true;
            public Configuration.RxScntConfig_General rx_scnt_general_config;
            public bool update_rxscnt_xtag_config = true;
            public Configuration.RxScntConfig_XTAG rx_scnt_xtag_config;
            /// <summary>
            /// Stored as received and pushed to the page by ShowTxState while update_tx_state is
            /// set.
            /// </summary>
            public NuDevice.Port.TxState tx_state;
        }
        #endregion

        #region Private
        /// <summary>
        /// Every registered port keyed by uid; SortedList keeps them in ascending uid order.
        /// </summary>
        private SortedList<uint, Port> all_ports_ = new SortedList<uint, Port>();
        /// <summary>
        /// Ports the user mapped to tabs. The values are the same objects as in all_ports_, and
        /// their sorted order gives each tab's position through GetPageIndex.
        /// </summary>
        private SortedList<uint, Port> sel_ports_ = new SortedList<uint, Port>();
        /// <summary>
        /// Form-wide dirty flags consumed by TransferDataToWindow; the per-port flags decide which
        /// ports a set flag actually touches. update_page starts true so the first pass reconciles
        /// tabs with sel_ports_.
        /// </summary>
        private bool update_page = true;
        private bool update_toolbar = true;
        private bool update_scnt_config = true;
        private bool update_rxscnt_general_config = true;
        private bool update_rxscnt_xtag_config = true;
        #endregion

        #region Public
        public RxSCntForm.GetScntCounterDelegate GetRxScntCounterFun;
        /// <summary>
        /// Public, unlike the other form-wide flags, yet consumed and cleared the same way in
        /// TransferDataToWindow.
        /// </summary>
        public bool update_tx_state = true;
        /// <summary>
        /// Backing field of FloatMode; writing it directly leaves the two float buttons' visibility
        /// unchanged.
        /// </summary>
        public bool float_mode = false;
        #endregion

        public RxSCntForm()
        {
            // The controls must exist before ChangeLanguage can walk them, hence this order.
            InitializeComponent();

            //--! 根据当前语言设置，改变相应的UI
            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.Default, LanguageManage.CurrentLanguageType, this);
        }

        /// <summary>
        /// With no ports registered, no setter has run TransferDataToWindow yet. This pass disables
        /// the port-dependent buttons and gives start and stop their first images.
        /// </summary>
        private void RxSCntForm_Load(object sender, EventArgs e)
        {
            if (all_ports_.Count == 0)
            {
                update_toolbar = true;
                TransferDataToWindow();
            }
        }

        public bool FloatMode
        {
            get { return float_mode; }
            // Keeps exactly one of the float and embed buttons visible.
            set { float_mode = value; toolStripButton_float_window.Visible = !float_mode; toolStripButton_restore_float_window.Visible = float_mode; }
        }

        /// <summary>
        /// Returns the tab position for a port as its rank among the selected uids in ascending
        /// order: with selected uids 10, 20 and 30, uid 20 gives 1. An unselected port gives 0, the
        /// same value as the first rank.
        /// </summary>
        private int GetPageIndex(UInt16 cid, Byte bid, Byte pid)
        {
            uint port_uid = PortBase.encodeUid(cid, bid, pid);

            if (!sel_ports_.ContainsKey(port_uid)) return 0;

            int index = sel_ports_.IndexOfKey(port_uid);

            return index;
        }

        /// <summary>
        /// Builds an empty, hidden tab captioned with the translated word Slot, the bid and the
        /// port name, so bid 3 puts 3 between the two words.
        /// </summary>
        TabPage CreateTabPage(UInt16 cid, Byte bid, Byte pid, string port_name)
        {
            var tabpage = new TabPage();
            tabpage.Hide();
            // TabIndex is the number of tabs present before this one is inserted.
            tabpage.TabIndex = tabControl1.Controls.Count;
            tabpage.Text = string.Format("{0} {1} {2}", LanguageManage.L("Slot"), bid, port_name);
            // RemovePage, tab selection and the Selecting handler all read the uid back from Tag;
            // AddPage finds the tab by Name, the uid too, since boards repeat their port names.
            tabpage.Tag = PortBase.encodeUid(cid, bid, pid);
            tabpage.Name = tabpage.Tag.ToString();
            tabpage.UseVisualStyleBackColor = true;

            return tabpage;
        }

        /// <summary>
        /// Prepares a borderless page that fills its host tab, is wired to OnCommonUseEvent and
        /// gets the counter lookup and the port identity. It stays hidden until
        /// tabControl1_SelectedIndexChanged shows it.
        /// </summary>
        private PerPortRxSCntForm CreateForm(UInt16 cid, Byte bid, Byte pid, string card_name, string port_tag, string port_name)
        {
            PerPortRxSCntForm form = new PerPortRxSCntForm();
            form.Hide();
            // A form must not be top-level to be added to a tab's Controls, which AddPage does.
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            form.EventHandler += new CommonUseEventArgs.EventHandler(OnCommonUseEvent);
            form.Font = new System.Drawing.Font("Tahoma", 9F);
            form.GetRxScntCounterFun = GetRxScntCounterFun;
            form.SetPort(cid, bid, pid,card_name, port_tag, port_name);
            form.HideTitle();

            return form;
        }

        /// <summary>
        /// Creates a tab for every selected port that lacks one and inserts it at its sorted
        /// position, so tabs follow uid order. RemovePage runs first and sel_ports_ is walked in
        /// ascending order, so each insert index is at most the number of tabs already present.
        /// With tabs for uids 10 and 30, uid 20 goes in at 1.
        /// </summary>
        private void AddPage()
        {
            //--! 只要不是 tabControl1.Controls.Count - 1 == ports_.Count，都需要更新 rxScnt 页面
            if (tabControl1.Controls.Count == sel_ports_.Count + 1) return;

            // Layout stays suspended across all inserts and resumes once at the end.
            tabControl1.SuspendLayout();

            foreach (var port in sel_ports_.Values)
            {
                // The lookup name must match how CreateTabPage builds tabpage.Name (the uid).
                // Otherwise a second tab would be created for the same port.
                string tabpage_name = port.uid.ToString();
                //--! 需要创建新的页面
                if (!tabControl1.Controls.ContainsKey(tabpage_name))
                {
                    TabPage tabpage = CreateTabPage(port.cid, port.bid, port.pid, LanguageManage.L(port.PortName));

                    //--! page 不存在 或 被 Dispose了，则需要重新创建，并且更新新页面内容
                    PerPortRxSCntForm form = null;
                    // Reuses the page kept from an earlier selection unless it was never made or
                    // has been disposed, so its contents survive a deselect and reselect.
                    if (port.page == null || port.page.IsDisposed)
                    {
                        form = CreateForm(port.cid, port.bid, port.pid, port.CardName, port.PortTag, port.PortName);
                        port.page = form;
                    }

                    // RemovePage detaches OnCommonUseEvent from pages it drops, so a reused page
                    // reporting no handler is reattached here.
                    if (port.page.EventIsNull)
                        port.page.EventHandler += new CommonUseEventArgs.EventHandler(OnCommonUseEvent);

                    tabpage.Controls.Add(port.page);


                    int page_index = GetPageIndex(port.cid,port.bid,port.pid);
                    tabControl1.TabPages.Insert(page_index, tabpage);

                    // A new tab forces every configuration kind to be pushed again. The form-wide
                    // flags below let the same TransferDataToWindow call act on them, since its
                    // Show steps run after AddPage. Tx state is not flagged here; SelectPorts
                    // flags it for newly selected ports.
                    port.update_scnt_config = true;
                    port.update_rxscnt_general_config = true;
                    port.update_rxscnt_xtag_config = true;

                    update_scnt_config = true;
                    update_rxscnt_general_config = true;
                    update_rxscnt_xtag_config = true;
                }
            }

            // Called directly so the selected tab's page gets shown, because pages stay hidden
            // until this runs and an insert need not change the selected index.
            tabControl1_SelectedIndexChanged(null, null);

            tabControl1.ResumeLayout();

        }

        /// <summary>
        /// Drops tabs whose port is no longer selected. They are collected first because removing
        /// from TabPages while enumerating it would break the enumeration. Removing a tab does not
        /// dispose it or its page, so the Port can reuse the page later.
        /// </summary>
        private void RemovePage()
        {
            List<TabPage> tabpage_list = new List<TabPage>();
            foreach (TabPage tabpage in tabControl1.TabPages)
            {
                // Tabs without a Tag are left in place.
                if (tabpage.Tag != null)
                {
                    uint port_uid = Convert.ToUInt32(tabpage.Tag);
                    if (!sel_ports_.ContainsKey(port_uid))
						tabpage_list.Add(tabpage);
                }
            }

            foreach (var tab in tabpage_list)
            {
                if (tab.Controls.Count != 0 && (tab.Controls[0] as PerPortRxSCntForm) != null)
                    (tab.Controls[0] as PerPortRxSCntForm).EventHandler -= new CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                tabControl1.TabPages.Remove(tab);
            }
        }

        /// <summary>
        /// Registers a port without giving it a tab; it becomes visible only after the user selects
        /// it in SelectPorts. A uid already registered is ignored and its cached data stays
        /// untouched. Only the toolbar is refreshed, for example to enable the port map button once
        /// the first port exists.
        /// </summary>
        public void AddPort(PortBase pt)
        {
            var port_uid = pt.uid;
			
			if (all_ports_.ContainsKey(port_uid)) return;

            Port port = new Port();
            // Copies the identity fields into a new Port, so this form's cached data and flags
            // live on its own object and not on the caller's.
            port.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);

            all_ports_.Add(port_uid,port);

            update_toolbar = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Unregisters a port and drops it from the selection. update_page makes
        /// TransferDataToWindow remove its tab, and the toolbar is recomputed for the smaller
        /// selection.
        /// </summary>
        public void DelPort(UInt16 cid, Byte bid, Byte pid, string card_name)
        {
            uint port_uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(port_uid)) return;

            all_ports_.Remove(port_uid);
            sel_ports_.Remove(port_uid);

            update_page = true;
            update_toolbar = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Unregistered uids are ignored. The per-port flag stays set on unselected ports, because
        /// the Show methods clear it only for selected ports with a live page, so the data reaches
        /// the page once it exists.
        /// </summary>
        public void SetScntConfig(UInt16 cid, Byte bid, Byte pid, Configuration.SCntConfig config)
        {
            uint port_uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(port_uid)) return;

            all_ports_[port_uid].scnt_config = config.Clone();
            all_ports_[port_uid].update_scnt_config = true;

            update_scnt_config = true;
            TransferDataToWindow();
        }

        //--! 显示 C.A.G User Config
        public void SetRxScntConfig_General(UInt16 cid, Byte bid, Byte pid, Configuration.RxScntConfig_General config)
        {
            // Same store, flag and refresh flow as SetScntConfig, for the general configuration
            // that ShowRxScntConfig_General pushes.
            uint port_uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(port_uid)) return;

            all_ports_[port_uid].rx_scnt_general_config = config.Clone();
            all_ports_[port_uid].update_rxscnt_general_config = true;

            update_rxscnt_general_config = true;
            TransferDataToWindow();
        }

        //--! 显示 C.A.G Xtag Config
        public void SetRxScntConfig_XTAG(UInt16 cid, Byte bid, Byte pid, Configuration.RxScntConfig_XTAG config)
        {
            // Same flow as SetScntConfig, for the XTAG configuration that ShowRxScntConfig_XTAG
            // pushes.
            uint port_uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(port_uid)) return;

            all_ports_[port_uid].rx_scnt_xtag_config = config.Clone();
            all_ports_[port_uid].update_rxscnt_xtag_config = true;

            update_rxscnt_xtag_config = true;
            TransferDataToWindow();
        }


        /// <summary>
        /// Also flags the toolbar. TransferDataToWindow runs ShowTxState before ChangeUI_ToolBar,
        /// so the pages get the new state before the toolbar queries them through IsStart.
        /// </summary>
        public void SetTxState(UInt16 cid, Byte bid, Byte pid, NuDevice.Port.TxState tx_state)
        {
            uint port_uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(port_uid)) return;

            all_ports_[port_uid].tx_state = tx_state;
            all_ports_[port_uid].update_tx_state = true;

            update_toolbar = true;
            update_tx_state = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Forwards only to selected ports. Indexing all_ports_ with a selected uid relies on every
        /// selected uid also being registered, which SelectPorts and DelPort maintain.
        /// </summary>
        public void SetStreamCounterReportChangeFlag(UInt16 cid, Byte bid, Byte pid)
        {
            uint port_uid = PortBase.encodeUid(cid, bid, pid);
            if (!sel_ports_.ContainsKey(port_uid)) return;
            if (all_ports_[port_uid].page != null && !all_ports_[port_uid].page.IsDisposed)
            {
                all_ports_[port_uid].page.SetStreamCounterReportChangeFlag(cid, bid, pid);
            }
        }

        /// <summary>
        /// Shows the page in the currently selected tab, because CreateForm leaves pages hidden.
        /// AddPage also calls this with null arguments, and a tab whose uid is no longer selected
        /// is ignored.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.TabPages.Count == 0) return;

            uint port = Convert.ToUInt32(tabControl1.SelectedTab.Tag);

            if (!sel_ports_.ContainsKey(port)) return;

            //--! show selected tab
            if (!sel_ports_[port].page.Visible)
                sel_ports_[port].page.Show();
        }

        /// <summary>
        /// True unless some live selected page reports not started. Missing or disposed pages are
        /// skipped, and an empty selection gives true, which ChangeUI_ToolBar offsets with
        /// has_sel_ports.
        /// </summary>
        private bool AllPortsStart()
        {
            foreach (var port in sel_ports_.Values)
            {
                //--! 只要发起者有一个端口没有启动，都说明现在不是全部启动状态
                if (port.page != null && !port.page.IsDisposed && !port.page.IsStart()) return false;
            }

            return true;
        }

        /// <summary>
        /// True once any live selected page reports started; an empty selection gives false.
        /// </summary>
        private bool SomePortsStart()
        {
            foreach (var port in sel_ports_.Values)
            {
                if (port.page != null && !port.page.IsDisposed && port.page.IsStart()) return true;
            }

            return false;
        }

        /// <summary>
        /// Pushes the cached scnt_config to each selected live page whose flag is set, then clears
        /// that flag. Unselected or pageless ports keep theirs for later.
        /// </summary>
        private void ShowScntConfig()
        {
            foreach (var port in sel_ports_.Values)
            {
                if (port.page != null && !port.page.IsDisposed && port.update_scnt_config)
                {
                    port.page.SetScntConfig(port.scnt_config);
                    port.update_scnt_config = false;
                }
            }
        }

        /// <summary>
        /// Same pattern as ShowScntConfig, for the general configuration.
        /// </summary>
        private void ShowRxScntConfig_General()
        {
            foreach (var port in sel_ports_.Values)
            {
                if (port.page != null && !port.page.IsDisposed && port.update_rxscnt_general_config)
                {
                    port.page.SetRxScntConfig_General(port.rx_scnt_general_config);
                    port.update_rxscnt_general_config = false;
                }
            }
        }

        /// <summary>
        /// Same pattern as ShowScntConfig, for the XTAG configuration.
        /// </summary>
        private void ShowRxScntConfig_XTAG()
        {
            foreach (var port in sel_ports_.Values)
            {
                if (port.page != null && !port.page.IsDisposed && port.update_rxscnt_xtag_config)
                {
                    port.page.SetRxScntConfig_XTAG(port.rx_scnt_xtag_config);
                    port.update_rxscnt_xtag_config = false;
                }
            }
        }

        /// <summary>
        /// Same pattern as ShowScntConfig, for the tx state.
        /// </summary>
        private void ShowTxState()
        {
            foreach (var port in sel_ports_.Values)
            {
                if (port.page != null && !port.page.IsDisposed && port.update_tx_state)
                {
                    port.page.SetTxState(port.tx_state);
                    port.update_tx_state = false;
                }
            }
        }

        /// <summary>
        /// Clear, reset, start and stop need selected ports, while the port map needs only
        /// registered ones. Start stays available unless every live page is started, and stop once
        /// any is: two selected ports with one started enable both.
        /// </summary>
        private void ChangeUI_ToolBar()
        {
            bool all_start = AllPortsStart();
            bool some_start = SomePortsStart();

            bool has_sel_ports = sel_ports_.Count != 0;
            bool has_all_ports = all_ports_.Count != 0;

            bool allport_can_start = has_sel_ports && !all_start;
            bool allport_can_stop = has_sel_ports && some_start;

            toolStripButton_clear.Enabled = has_sel_ports;
            toolStripButton_port_map.Enabled = has_all_ports;
            toolStripButton_port_reset.Enabled = has_sel_ports;
            toolStripButton_start.Enabled = allport_can_start;
            toolStripButton_stop.Enabled = allport_can_stop;

            //--! 修改 start, stop 按键图标
            if (toolStripButton_start.Tag == null || toolStripButton_start.Tag != null && Convert.ToBoolean(toolStripButton_start.Tag) != allport_can_start)
            {
                // Tag remembers the last image choice as a bool. When it is null on the first run,
                // an image is always set; later runs swap the image only when availability
                // flipped.
                if (allport_can_start)
                    toolStripButton_start.Image = CounterForm.Properties.Resources.start_on_enable;
                else
                    toolStripButton_start.Image = CounterForm.Properties.Resources.start_off_enable;

                toolStripButton_start.Tag = allport_can_start;
            }

            if (toolStripButton_stop.Tag == null || toolStripButton_stop.Tag != null && Convert.ToBoolean(toolStripButton_stop.Tag) != allport_can_stop)
            {
                if (allport_can_stop)
                    toolStripButton_stop.Image = CounterForm.Properties.Resources.stop_on_enable;
                else
                    toolStripButton_stop.Image = CounterForm.Properties.Resources.stop_off_enable;

                toolStripButton_stop.Tag = allport_can_stop;
            }
        }


        /// <summary>
        /// Applies pending flags in a fixed order. Tabs come first, so pages created or reused by
        /// AddPage exist and have raised their flags before the config pushes run. Tx state comes
        /// before the toolbar, whose start and stop logic queries the pages. Each form-wide flag is
        /// cleared after its step, while per-port flags may stay set for ports without a page.
        /// </summary>
        private void TransferDataToWindow()
        {
            if (update_page)
            {
                RemovePage();

                AddPage();

                update_page = false;
            }
            
            if (update_scnt_config)
            {
                ShowScntConfig();
                update_scnt_config = false;
            }

            if (update_rxscnt_general_config)
            {
                ShowRxScntConfig_General();
                update_rxscnt_general_config = false;
            }

            if (update_rxscnt_xtag_config)
            {
                ShowRxScntConfig_XTAG();
                update_rxscnt_xtag_config = false;
            }

            if (update_tx_state)
            {
                //--! 改变窗口数据内容
                ShowTxState();
                update_tx_state = false;
            }
            

            if (update_toolbar)
            {
                ChangeUI_ToolBar();
                update_toolbar = false;
            }
        }
        /// <summary>
        /// Relays a page's request upward and ignores pages of unselected ports. Save, Setting and
        /// the two config-changed cases pass the page's cid/bid/pid and data through. Clear,
        /// ClearMaxMinLatency, Start and Stop go out as a one-element PortBase array, the same
        /// shape the toolbar uses for all selected ports. Other page codes are dropped.
        /// </summary>
        private void OnCommonUseEvent(object sender, CommonUseEventArgs e)
        {
            uint port_uid = PortBase.encodeUid(e.cid, e.bid, e.pid);
            if (!sel_ports_.ContainsKey(port_uid)) return;

            switch (e.type)
            {
                // Page codes are mapped to this form's own EventType values, because the two enums
                // are separate types.
                case ((ushort)PerPortRxSCntForm.EventType.Save):
                    CommonUseEventArgs.PostEvent(this, EventHandler, (ushort)RxSCntForm.EventType.Save, e.cid, e.bid, e.pid, e.data);
                    break;
                case ((ushort)PerPortRxSCntForm.EventType.Clear):
                    CommonUseEventArgs.PostEvent(this, EventHandler, (ushort)RxSCntForm.EventType.Clear, new PortBase[] { sel_ports_[port_uid] });
                    break;
                case ((ushort)PerPortRxSCntForm.EventType.ClearMaxMinLatency):
                    CommonUseEventArgs.PostEvent(this, EventHandler, (ushort)RxSCntForm.EventType.ClearMaxMinLatency, new PortBase[] { sel_ports_[port_uid] });
                    break;
                case ((ushort)PerPortRxSCntForm.EventType.Start):
                    CommonUseEventArgs.PostEvent(this, EventHandler, (ushort)RxSCntForm.EventType.Start, new PortBase[] { sel_ports_[port_uid] });
                    break;
                case ((ushort)PerPortRxSCntForm.EventType.Stop):
                    CommonUseEventArgs.PostEvent(this, EventHandler, (ushort)RxSCntForm.EventType.Stop, new PortBase[] { sel_ports_[port_uid] });
                    break;

                case ((ushort)PerPortRxSCntForm.EventType.Setting):
                    CommonUseEventArgs.PostEvent(this, EventHandler, (ushort)RxSCntForm.EventType.Setting, e.cid, e.bid, e.pid, e.data);
                    break;

                case ((ushort)PerPortRxSCntForm.EventType.RxScntConfig_GeneralChanged):
                    CommonUseEventArgs.PostEvent(this, EventHandler, (ushort)RxSCntForm.EventType.RxScntConfig_GeneralChanged, e.cid, e.bid, e.pid, e.data);
                    break;

                case ((ushort)PerPortRxSCntForm.EventType.RxScntConfig_XTAGChanged):
                    CommonUseEventArgs.PostEvent(this, EventHandler, (ushort)RxSCntForm.EventType.RxScntConfig_XTAGChanged, e.cid, e.bid, e.pid, e.data);
                    break;


            }
        }

        /// <summary>
        /// Dispatches on the clicked item's Name, so a renamed button matches no case and does
        /// nothing.
        /// </summary>
        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string tag = e.ClickedItem.Name;
            switch (tag)
            {
                case ("toolStripButton_clear"):
                    Clear();
                    break;
                case ("toolStripButton_port_map"):
                    SelectPorts();
                    break;
                case ("toolStripButton_port_reset"):
                    ResetPorts();
                    break;
                case ("toolStripButton_start"):
                    Start();
                    break;
                case ("toolStripButton_stop"):
                    Stop();
                    break;
                case ("toolStripButton_float_window"):
                    {
                        FloatMode = true;
                        // FloatMode is set before posting, so the embed button already shows when
                        // subscribers react.
                        const int FLOAT_WINDOW = 8;
                        CommonUseEventArgs.PostEvent(this, EventHandler, FLOAT_WINDOW);
                    }
                    break;
                case ("toolStripButton_restore_float_window"):
                    {
                        FloatMode = false;
                        const int RESTORE_WINDOW = 9;
                        CommonUseEventArgs.PostEvent(this, EventHandler, RESTORE_WINDOW);
                    }
                    break;
            }
        }

        /// <summary>
        /// Posts Clear for all selected ports only when the user answers Yes. The clear button is
        /// disabled while nothing is selected.
        /// </summary>
        private void Clear()
        {
            if (MessageBoxForm.Show(LanguageManage.L("All statistics will be lost! Click YES to clear all the statistics or NO to Cancel."), LanguageManage.L("Message"), MessageBoxButtons.YesNo) != DialogResult.Yes) return;

            CommonUseEventArgs.PostEvent(this, EventHandler, (UInt16)EventType.Clear,sel_ports_.Values.ToArray());
        }

        /// <summary>
        /// Opens the port map dialog with the unselected registered ports and the current
        /// selection. On OK, ports the dialog drops leave sel_ports_ and new ones join it as the
        /// same Port objects held in all_ports_; then pages, config, tx state and toolbar are
        /// refreshed. Cancel changes nothing.
        /// </summary>
        private void SelectPorts()
        {
            SelectPortForm form = new SelectPortForm();
            PortBase[] unsel_ports = Helper_Port.GetUnselectPorts(all_ports_.Values.ToArray(), sel_ports_.Values.ToArray());
            form.SetUnselectedPorts(unsel_ports);
            form.SetSelectedPorts(sel_ports_.Values.ToArray());
            if (form.ShowDialog() == DialogResult.OK)
            {
                PortBase[] new_ports = form.SelNewPorts;
                foreach (var port in form.UnselOldPorts) sel_ports_.Remove(port.uid);
                foreach (var port in  new_ports)
                {
                    sel_ports_.Add(port.uid, all_ports_[port.uid]);

                    // The new port's config and tx state are re-flagged so its page, new or
                    // reused, shows current data; AddPage flags the other configs itself.
                    sel_ports_[port.uid].update_scnt_config = true;
                    sel_ports_[port.uid].update_tx_state = true;

                }

                update_toolbar = true;

                update_page = true;
                update_scnt_config = true;
                update_tx_state = true;
                TransferDataToWindow();

            }

        }

        //--! 更新计数器
        public void UpdateCounter()
        {
            // Refreshes counters on every live selected page, hidden tabs included.
            foreach(var port in sel_ports_.Values)
            {
                if(port.page!=null && !port.page.IsDisposed)
                {
                    port.page.UpdateCounter();
                }
            }

        }

        private void ResetPorts()
        {
            // Empties the selection only. all_ports_ and each Port's page stay, so reselecting
            // reuses the pages.
            sel_ports_.Clear();

            update_page = true;
            update_toolbar = true;
            TransferDataToWindow();
        }

        private void Start()
        {
            // Requests the action for every selected port; the toolbar changes only when a later
            // SetTxState call flags it.
            CommonUseEventArgs.PostEvent(this, EventHandler, (UInt16)EventType.Start,sel_ports_.Values.ToArray());
        }

        private void Stop()
        {
            CommonUseEventArgs.PostEvent(this, EventHandler, (UInt16)EventType.Stop, sel_ports_.Values.ToArray());
        }

        /// <summary>
        /// Posts Close before detaching all subscribers, so that notice is the last event this form
        /// sends.
        /// </summary>
        private void RxSCntForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            const int CLOSE = 10;//--!StreamCounterForm will process this event
            CommonUseEventArgs.PostEvent(this, EventHandler, (UInt16)CLOSE);
            EventHandler = null;
        }

        /// <summary>
        /// Refreshes the counters of the page about to be shown before the switch, so it does not
        /// first display old numbers until the next UpdateCounter. Convert.ToUInt32 on a tab
        /// without a Tag gives 0, which is only used as a lookup key here.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (e.TabPage == null) return;
            uint port = Convert.ToUInt32(e.TabPage.Tag);
            if (sel_ports_.ContainsKey(port) && sel_ports_[port].page != null && !sel_ports_[port].page.IsDisposed)
                sel_ports_[port].page.UpdateCounter();
        }

        /// <summary>
        /// Walks all_ports_ rather than sel_ports_, so pages kept for deselected ports are
        /// translated too and show the right language when reselected.
        /// </summary>
        public void ChangeLanguage(LanguageManage.LanguageType old_lng, LanguageManage.LanguageType new_lng)
        {
            foreach (var item in all_ports_.Values)
            {
                if ((item.page != null) && !item.page.IsDisposed)
                {
                    item.page.ChangeLanguage(old_lng, new_lng);
                }
            }
        }
    }

}
