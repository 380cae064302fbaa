/*
 * Collects port records that the host pushes in through AddPort, SetTxStreamConfig,
 * SetTxScntConfig and SetTxState, and shows one embedded PerPortTxSCntForm tab for each port the
 * user has selected. Each setter stores its data on a Port entry, raises both a per-port and a
 * form-level dirty flag, then calls TransferDataToWindow. That method rebuilds the tabs, pushes
 * only the flagged data to the pages, and refreshes the toolbar, in that order. Toolbar and page
 * actions are not carried out here: they are re-posted through EventHandler as EventType codes
 * along with the affected ports. Each page receives the GetTxScntCounterFun delegate when it is
 * created, and UpdateCounter or a tab switch asks the pages to refresh their counters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CounterForm
{
    using CommonUse;
    using CommonUse.Forms;
    using CommonUse.Language;
    using Configuration;
    using BrineTia;

    public partial class TxSCntForm : Form
    {
        /// <summary>Column kinds of a tx stream counter sheet, in column order.</summary>
        public enum Col { Condition, StreamAlias, Packets, Bytes }

        public TxSCntForm()
        {
            InitializeComponent();
            // The form is laid out in English, so it is translated from English into whatever
            // language is current.
            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.English
                                        , LanguageManage.CurrentLanguageType
                                        , this);
        }

        #region 事件实现

        private void TxSCntForm_Load(object sender, EventArgs e)
        {
            // With no ports added yet, no setter has run TransferDataToWindow, so the toolbar
            // still has its designer enabled states; this pass disables the buttons that need
            // ports.
            if (all_ports_.Count == 0)
            {
                update_toolbar = true;
                TransferDataToWindow();
            }
        }        

        #endregion

        /// <summary>
        /// 浮动模式标志
        /// </summary>
        public bool float_mode;

        public bool FloatMode
        {
            // The float and embed buttons are mutually exclusive: exactly one of them is visible
            // for each mode.
            set
            {
                float_mode                                  = value;
                toolStripButton_float_window.Visible        = !float_mode;
                toolStripButton_restore_float_window.Visible= float_mode;
            }
            get
            {
                return float_mode;
            }
        }

        #region 设备端口相关数据

        /// <summary>
        /// Per-port record. The update_* flags mark data that has not yet reached the page; they
        /// stay set while the port is unselected, so the data is pushed once a tab exists. The page
        /// is kept after deselection and reused if the port is selected again.
        /// </summary>
        private class Port : PortBase
        {
            public TxStreamConfig config;
            public Configuration.TxScntConfig tx_scnt_config;
            public bool update_config       = true;
            public bool update_txscnt_config= true;
            public PerPortTxSCntForm page;
            public NuDevice.Port.TxState tx_state;
            public bool update_tx_state     = true;
        };

        /// <summary>
        /// Every known port, keyed by uid. sel_ports_ is the subset that has tabs, and because
        /// SortedList orders by key, the tab order follows uid order.
        /// </summary>
        private SortedList<uint, Port> all_ports_ = new SortedList<uint, Port>();
        private SortedList<uint, Port> sel_ports_ = new SortedList<uint, Port>();

        #endregion

        #region 页面标志

        /// <summary>
        /// Form-level dirty flags read by TransferDataToWindow; each one means at least one port
        /// needs that kind of refresh.
        /// </summary>
        bool update_page             = true;
        bool update_toolbar          = true;
        bool update_tx_stream_config = true;
        bool update_txscnt_config    = true;
        public bool update_tx_state  = true;

        #endregion

        #region 页面管理

        /// <summary>
        /// Returns the rank of the port's uid among the selected ports, which is where its tab
        /// belongs. Returns 0 for a port that is not selected.
        /// </summary>
        private int GetPageIndex(ushort cid, byte bid, byte pid)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!sel_ports_.ContainsKey(uid))
            {
                return 0;
            }
            int index = sel_ports_.IndexOfKey(uid);
            return index;
        }

        private TabPage CreateTabPage(ushort cid, byte bid, byte pid, string port_name)
        {
            TabPage page = new TabPage();
            page.Hide();

            // TabIndex is taken from the current tab count, so it reflects creation order rather
            // than position.
            page.TabIndex = tabControl1.Controls.Count;
            page.Text = string.Format("{0} {1} {2}", LanguageManage.L("Slot"), bid, port_name);
            // Name is the uid, the key that AddPage looks up: boards repeat their port names.
            page.Tag = PortBase.encodeUid(cid, bid, pid);
            page.Name = page.Tag.ToString();

            page.UseVisualStyleBackColor = true;
            return page;
        }
        
        /// <summary>
        /// The page is made a non-top-level, borderless, filling child so it can live inside a
        /// TabPage. It is created hidden and shown by tabControl1_SelectedIndexChanged. The
        /// delegate is copied as it stands now, so reassigning GetTxScntCounterFun later does not
        /// reach pages that already exist.
        /// </summary>
        private PerPortTxSCntForm CreateForm(ushort cid, byte bid, byte pid, string card_name, string port_tag, string port_name)
        {
            PerPortTxSCntForm form = new PerPortTxSCntForm();
            form.GetTxScntCounterFun = this.GetTxScntCounterFun;

            form.Hide();
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;

            form.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
            form.Font = new System.Drawing.Font("Tahoma", 9F);

            form.HideTitle();
            form.SetPort(cid, bid, pid, card_name, port_tag, port_name);
            return form;
        }
        #endregion

        #region 对外接口
        /// <summary>
        /// A duplicate uid is ignored. A new port is not selected, so only the toolbar is refreshed
        /// (the port map button needs at least one port) and no tab is made.
        /// </summary>
        public void AddPort(PortBase pt)
        {
            uint uid = pt.uid;
            if (all_ports_.ContainsKey(uid))
            {
                return;       
            }
            var port = new Port();
            port.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName,pt.PortTag, pt.PortName);
        
            all_ports_.Add(uid, port);
            update_toolbar = true;
            TransferDataToWindow();
        }

        public void DelPort(ushort cid, byte bid, byte pid,string card_name)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }
            // The port is dropped from both lists; RemovePage then removes its tab, because its
            // uid is no longer selected.
            all_ports_.Remove(uid);
            sel_ports_.Remove(uid);
            update_page = true;
            update_toolbar = true;
            TransferDataToWindow();
        }

        public void SetTxStreamConfig(ushort cid, byte bid, byte pid, Configuration.TxStreamConfig config)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }
            // The local config is created lazily and then overwritten entry by entry through
            // SetConfig, so the caller's object is not kept.
            if (all_ports_[uid].config == null)
            {
                all_ports_[uid].config = new TxSCntForm.TxStreamConfig();
            }

            all_ports_[uid].config.SetConfig(config);
            all_ports_[uid].update_config = true;
            update_tx_stream_config = true;
            TransferDataToWindow();
        }

        public void SetTxScntConfig(ushort cid, byte bid, byte pid, Configuration.TxScntConfig config)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }
            // A clone is stored, so later changes by the caller do not reach the page unless it
            // calls this again.
            all_ports_[uid].tx_scnt_config      = config.Clone();
            all_ports_[uid].update_txscnt_config= true;
            update_txscnt_config = true;
            TransferDataToWindow();
        }

        public void SetTxState(ushort cid, byte bid, byte pid,NuDevice.Port.TxState tx_state)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }
            all_ports_[uid].tx_state        = tx_state;
            all_ports_[uid].update_tx_state = true;

            // The toolbar is flagged too, since the start and stop buttons depend on each page's
            // IsStart; TransferDataToWindow updates the pages before the toolbar.
            update_toolbar = true;
            update_tx_state= true;

            TransferDataToWindow();
        }

        public void SetStreamCounterReportChangeFlag(ushort cid, byte bid, byte pid)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            // Only selected ports have a page to notify; the call is dropped for any other port.
            if (!sel_ports_.ContainsKey(uid))
            {
                return;
            }
            if (all_ports_[uid].page != null
            && !all_ports_[uid].page.IsDisposed)
            {
                all_ports_[uid].page.SetStreamCounterReportChangeFlag(cid, bid, pid);
            }
        }
        #endregion

        #region 更新数据到界面

        private void RemovePage()
        {
            // Pages are gathered first and removed afterwards, because removing from TabPages
            // while enumerating it would break the foreach.
            List<TabPage> remove_list = new List<TabPage>();
            foreach (TabPage page in this.tabControl1.TabPages)
            {
                if (page.Tag != null)
                {
                    uint uid = Convert.ToUInt32(page.Tag);
                    if (!sel_ports_.ContainsKey(uid))
                    {
                        remove_list.Add(page);
                    }
                }
            }

            tabControl1.SuspendLayout();
            foreach (TabPage page in remove_list)
            {
                
                // The handler is detached, but the form itself is kept in Port.page. AddPage
                // reattaches the handler when EventIsNull reports that no handler is left.
                if (page.Controls.Count != 0 && page.Controls[0] is PerPortTxSCntForm)
                {
                    (page.Controls[0] as PerPortTxSCntForm).EventHandler -= new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                }
                this.tabControl1.TabPages.Remove(page);
            }
            tabControl1.ResumeLayout();
        }

        private void AddPage()
        {
            if (this.tabControl1.Controls.Count == (this.sel_ports_.Count + 1))
            {
                return;
            }
            tabControl1.SuspendLayout();
            foreach (var pt in this.sel_ports_.Values)
            {
                // Tabs are matched by uid. A port that already has a tab is skipped.
                if (!this.tabControl1.Controls.ContainsKey(pt.uid.ToString()))
                {
                    //创建Tab
                    var page = CreateTabPage(pt.cid, pt.bid, pt.pid, LanguageManage.L(pt.PortName));

                    //增加窗口
                    PerPortTxSCntForm form = null;
                    // A port that was deselected and then selected again reuses its existing page,
                    // so its counters and settings survive; a new one is made only if none exists
                    // or it was disposed.
                    if (pt.page == null || pt.page.IsDisposed)
                    {
                        form = CreateForm(pt.cid, pt.bid, pt.pid, pt.CardName, pt.PortTag, pt.PortName);
                        pt.page = form;
                    }
                    if (pt.page.EventIsNull)
                    {
                        pt.page.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                    }
                    page.Controls.Add(pt.page);
                    int index = GetPageIndex(pt.cid, pt.bid, pt.pid);
                    // Inserting in sel_ports_ order keeps the tabs sorted by uid. For example,
                    // with uids 5, 9 and 12 selected and tabs for 5 and 12 already present, uid 9
                    // has rank 1 and goes between them.
                    this.tabControl1.TabPages.Insert(index, page);

                    // A newly attached page has not received its data, so both configs are
                    // flagged. TransferDataToWindow checks these flags after AddPage, so they are
                    // pushed in the same pass.
                    pt.update_config = true;
                    pt.update_txscnt_config  = true;

                    this.update_tx_stream_config = true;
                    this.update_txscnt_config    = true;
                }
            }

            // Called directly so the page in the current tab becomes visible, since pages are
            // created hidden.
            this.tabControl1_SelectedIndexChanged(null, null);
            tabControl1.ResumeLayout();
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.TabPages.Count == 0)
            {
                return;
            }
            uint uid = Convert.ToUInt32(tabControl1.SelectedTab.Tag);
            if (!sel_ports_.ContainsKey(uid))
            {
                return;
            }
            // The page is shown only the first time its tab is selected, which avoids creating its
            // handle earlier.
            if (!sel_ports_[uid].page.Visible)
            {
                sel_ports_[uid].page.Show();
            }
        }

        /// <summary>
        /// Ports without a live page are skipped, so with no pages this returns true;
        /// ChangeUI_ToolBar also checks that a selection exists.
        /// </summary>
        private bool AllPortsStart()
        {
            foreach (var pt in this.sel_ports_.Values)
            {
                if (pt.page != null
                && !pt.page.IsDisposed
                && !pt.page.IsStart())
                {
                    return false;
                }
            }
            return true;
        }

        private bool SomePortsStart()
        {
            foreach (var pt in this.sel_ports_.Values)
            {
                if (pt.page != null
                && !pt.page.IsDisposed
                && pt.page.IsStart())
                {
                    return true;
                }
            }
            return false;
        }

        private void ShowTxStreamConfig()
        { 
            foreach (var pt in this.sel_ports_.Values)
            {
                if (pt.page != null
                && !pt.page.IsDisposed)
                {
                    // Only pages whose port is flagged get the config, and the flag is cleared so
                    // a later pass does not push it again.
                    if (pt.update_config)
                    {
                        pt.page.SetTxStreamConfig(pt.config);
                        pt.update_config = false;
                    }//判断是否需要更新配置
                }//有效Port
            }//循环遍历所有Port
        }

        private void ShowTxScntConfig()
        {
            foreach (var pt in this.sel_ports_.Values)
            {
                if (pt.page != null
                && !pt.page.IsDisposed)
                {
                    if (pt.update_txscnt_config)
                    {
                        pt.page.SetTxScntConfig(pt.tx_scnt_config);
                        pt.update_config = false;
                    }//判断是否需要更新配置
                }//有效Port
            }//循环遍历所有Port
        }

        private void ShowTxState()
        {
            foreach (var pt in this.sel_ports_.Values)
            {
                if (pt.page != null
                 && !pt.page.IsDisposed)
                {
                    if (pt.update_tx_state)
                    {
                        // The state is pushed only when it changed since the last pass; clearing
                        // the flag makes later passes skip this port.
                        pt.page.SetTxState(pt.tx_state);
                        pt.update_tx_state = false;
                    }//判断是否需要更新配置
                }//有效Port
            }//循环遍历所有Port
        }

        private void ChangeUI_ToolBar()
        {
            bool all_start = AllPortsStart();
            bool some_start= SomePortsStart();

            bool sel   = sel_ports_.Count != 0;
            bool avail = all_ports_.Count != 0;
            // Start is enabled when some selected port is not transmitting, and Stop when any one
            // is. For example, with three ports selected and one started, all_start is false and
            // some_start is true, so both buttons are enabled.
            bool start = sel && !all_start;
            bool stop  = sel && some_start;

            toolStripButton_clear.Enabled     = sel  ;
            toolStripButton_port_map.Enabled  = avail;
            toolStripButton_port_reset.Enabled= sel;

            toolStripButton_start.Enabled     = start;
            toolStripButton_stop.Enabled      = stop ;

            // The button Tag caches the last enabled state, so the image is replaced only when
            // that state changes. On the first call the Tag is null, so the image is always set.
            if (toolStripButton_start.Tag == null
             || (toolStripButton_start.Tag != null
                && Convert.ToBoolean(toolStripButton_start.Tag) != start))
            {
                if (start)
                {
                    toolStripButton_start.Image = Properties.Resources.start_on_enable;
                }
                else
                {
                    toolStripButton_start.Image = Properties.Resources.start_off_enable;
                }
                toolStripButton_start.Tag = start;
            }

            if (toolStripButton_stop.Tag == null
             || (toolStripButton_stop.Tag != null
                && Convert.ToBoolean(toolStripButton_stop.Tag) != stop))
            {
                if (stop)
                {
                    toolStripButton_stop.Image = Properties.Resources.stop_on_enable;
                }
                else
                {
                    toolStripButton_stop.Image = Properties.Resources.stop_off_enable;
                }
                toolStripButton_stop.Tag = stop;
            }
        }

        /// <summary>
        /// The order matters. Tabs are rebuilt first so that new pages receive the configs in this
        /// same pass, and tx states are applied before the toolbar reads IsStart. Each flag is
        /// cleared only after its step has run.
        /// </summary>
        private void TransferDataToWindow()
        {
            if (update_page)
            {
                RemovePage();
                AddPage();
                this.update_page = false;
            }
            if (update_tx_stream_config)
            {
                ShowTxStreamConfig();
                this.update_tx_stream_config = false;
            }
            if (update_txscnt_config)
            {
                ShowTxScntConfig();
                this.update_txscnt_config = false;
            }
            if (update_tx_state)
            {
                ShowTxState();
                this.update_tx_state = false;
            }
            if (update_toolbar)
            {
                ChangeUI_ToolBar();
                this.update_toolbar = false;
            }
        }
        #endregion

        /// <summary>
        /// 查询回调
        /// </summary>
        public delegate HandleReport_Scnt.Report GetScntCounterDelegate(ushort cid,byte bid, byte pid,int index);
        /// <summary>
        /// Given to each page in CreateForm; the form itself never calls it.
        /// </summary>
        public CounterForm.TxSCntForm.GetScntCounterDelegate GetTxScntCounterFun;

        /// <summary>
        /// Asks every live selected page to refresh its counters. Unselected ports keep their pages
        /// but are not refreshed.
        /// </summary>
        public void UpdateCounter()
        { 
            foreach (var pt in this.sel_ports_.Values)
            {
                if (pt.page != null
                 && !pt.page.IsDisposed)
                {
                    pt.page.UpdateCounter();
                }//有效Port
            }//循环遍历所有Port
        }

        #region 页面事件处理
        /// <summary>
        /// Codes posted through EventHandler. Start, Stop and Clear carry an array of ports, Save
        /// and TxScntConfigChanged carry the page's coordinates and data, and the window events
        /// carry neither.
        /// </summary>
        public enum EventType
        {
            Start,
            Stop,
            Clear,
            Save,
            TxScntConfigChanged,
            FloatWindow,
            RestoreWindow,
            Close,
        };
        public event CommonUse.CommonUseEventArgs.EventHandler EventHandler;
        private void OnCommonUseEvent(object sender, CommonUse.CommonUseEventArgs e)
        {
            uint uid = PortBase.encodeUid(e.cid, e.bid, e.pid);
            // Events from a page whose port is no longer selected are dropped.
            if (!sel_ports_.ContainsKey(uid))
            {
                return;
            }
            switch (e.type)
            {
                case (int)PerPortTxSCntForm.EventType.Save:
                    {
                        CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Save
                                                    , e.cid, e.bid, e.pid,e.data, null);
                    }//Save
                    break;
                // Per-page Clear, Start and Stop are wrapped in a one-element port array, the same
                // shape the toolbar uses for all selected ports, so subscribers handle both the
                // same way.
                case (int)PerPortTxSCntForm.EventType.Clear:
                    {
                        CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Clear
                                                    , new PortBase[1] { sel_ports_[uid] }, null, null);
                    }//Clear
                    break;
                case (int)PerPortTxSCntForm.EventType.Start:
                    {
                        CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Start
                                                    , new PortBase[1] { sel_ports_[uid] }, null, null);
                    }//Start
                    break;
                case (int)PerPortTxSCntForm.EventType.Stop:
                    {
                        CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Stop
                                                    , new PortBase[1] { sel_ports_[uid] }, null, null);
                    }//Stop
                    break;
                case (int)PerPortTxSCntForm.EventType.TxScntConfigChanged:
                    {
                        CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.TxScntConfigChanged,
                                                            e.cid, e.bid, e.pid,e.data, null);
                    }//TxScntConfigChanged
                    break;
            }
        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string clicked_item_name = e.ClickedItem.Name;
            // The dispatch uses the designer item Name, so renaming a button in the designer
            // silently disables its action. The separator matches no case.
            switch (clicked_item_name)
            {
                case "toolStripButton_clear":
                    Clear();
		            break;
	            case "toolStripButton_port_map":
		            SelectPorts();
		            break;
                case "toolStripButton_port_reset":
                    ResetPorts();
                    break;                        
                case "toolStripButton_start":
                    Start();
                    break;
                case "toolStripButton_stop":
                    Stop();
                    break;
                case "toolStripButton_float_window":
                    {
                        this.FloatMode = true;
                        CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.FloatWindow, null, null);
                    }
                    break;
                case "toolStripButton_restore_float_window":
                    {
                        this.FloatMode = false;
                        CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.RestoreWindow, null, null);
                    }
                    break;
            }
        }

        private void Clear()
        {
            // Anything other than Yes cancels; no event is posted.
            if (MessageBoxForm.Show(LanguageManage.L("All statistics will be lost! Click YES to clear all the statistics or NO to Cancel.")
                , LanguageManage.L("Message")
                , MessageBoxButtons.YesNo
                , MessageBoxIcon.None) != DialogResult.Yes)
            {
                return;
            }
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Clear
                                        , sel_ports_.Values.ToArray(), null, null);
        }

        private void SelectPorts()
        {
            var form = new CommonUse.Forms.SelectPortForm();
            // The dialog reports only the changes: ports newly selected and previously selected
            // ports now unselected.
            PortBase[] unsels = CommonUse.Helper_Port.GetUnselectPorts(all_ports_.Values.ToArray()
                                                                  , sel_ports_.Values.ToArray());
            form.SetUnselectedPorts(unsels);
            form.SetSelectedPorts(sel_ports_.Values.ToArray());
            if (form.ShowDialog() == DialogResult.OK)
            {
                var news = form.SelNewPorts;
                var olds = form.UnselOldPorts;
                // Removals are applied before additions. SortedList.Add throws if the uid is
                // already present, and all_ports_[uid] throws if the port is unknown, so each new
                // port must be in all_ports_ and not yet in sel_ports_.
                foreach (var pt in olds)
                {
                    sel_ports_.Remove(pt.uid);
                }
                foreach (var pt in news)
                {
                    sel_ports_.Add(pt.uid, all_ports_[pt.uid]);
                    sel_ports_[pt.uid].update_config         = true;
                    sel_ports_[pt.uid].update_tx_state       = true;
                }
                update_toolbar = true;
                // Raising update_page makes TransferDataToWindow remove tabs for unselected ports
                // and add tabs for new ones.
                update_page = true;

                update_tx_stream_config = true;
                update_tx_state= true;
                TransferDataToWindow();

            }
        }

        private void ResetPorts()
        {
            // Emptying the selection makes RemovePage drop every tab, while the Port records and
            // their pages in all_ports_ are kept.
            sel_ports_.Clear();
            update_page = true;
            update_toolbar = true;
            TransferDataToWindow();
        }

        private void Start()
        {
            // Nothing changes locally. The toolbar changes only when the host later reports states
            // through SetTxState.
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Start
                                        , sel_ports_.Values.ToArray(), null, null);
        }

        private void Stop()
        {
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Stop
                                        , sel_ports_.Values.ToArray(), null, null);
        }

        private void TxSCntForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Close, null, null);
            // Subscribers are cleared after Close is posted, so nothing the form raises later
            // reaches them.
            this.EventHandler = null;
        }

#endregion
        #region TxStreamConfig
		/// <summary>
		/// 列数据
		/// </summary>
		public class TxEntry
		{
            public string alias;
            public bool enable_xtag;
            public int stream_id;

            public TxEntry Clone()
            {
                TxEntry tx_stream = new TxEntry();
                // Calling ToString on a null alias throws a NullReferenceException, so each entry
                // must have an alias before it is cloned.
                tx_stream.alias = this.alias.ToString();
                tx_stream.enable_xtag = this.enable_xtag;
                tx_stream.stream_id = this.stream_id;
                return tx_stream;
            }
		}

		public class TxStreamConfig
		{
			public List<TxEntry> Entries = new List<TxEntry>();
            /// <summary>
            /// 复制一份副本
            /// </summary>
            /// <returns></returns>
            public TxStreamConfig Clone()
            {
                // A deep copy: each TxEntry is cloned, so changes to the copy do not affect this
                // config.
                TxStreamConfig src_txscnt = new TxStreamConfig();
                src_txscnt.Entries.Clear();
                foreach (var entry in this.Entries)
                {
                    src_txscnt.Entries.Add(entry.Clone());
                }
                return src_txscnt;
            }

			public int Count
			{
				get { return Entries.Count; }
			}
            public TxEntry this[int index]
            {
                get
                {
                    // Any index at or past Count returns null instead of throwing, but a negative
                    // index still throws from List.
                    if (Entries == null)
                    {
                        return null;
                    }
                    else if (index < Entries.Count)
                    {
                        return Entries[index];
                    }
                    else
                    {
                        return null;
                    }
                }
                set
                {
                    // Writes past the end are ignored, so the setter never grows the list.
                    if (Entries == null)
                    {
                        return;
                    }
                    else if (index < Entries.Count)
                    {
                        Entries[index] = value;
                    }
                }
            }

            /// <summary>
            /// Resizes Entries to match config, then copies the fields into the existing entry
            /// objects. For example, 5 entries and a config of 3 removes entries 3 and 4, while 2
            /// entries and a config of 4 adds two null slots that the loop fills with new entries.
            /// </summary>
            public void SetConfig(Configuration.TxStreamConfig config)
            {
                if (config == null)
                {
                    return;
                }
                if (this.Count < config.Count)
                {
                    this.Entries.AddRange(new TxEntry[config.Count - this.Count]);
                }
                else if (this.Entries.Count > config.Count)
                {
                    this.Entries.RemoveRange(config.Count, this.Count - config.Count);
                }
                for (int index = 0; index < config.Count; index++)
                {
                    // These null slots are the ones just added by AddRange above.
                    if (Entries[index] == null)
                    {
                        Entries[index] = new TxEntry();
                    }
                    this.Entries[index].alias = config[index].alias.ToString();
                    this.Entries[index].enable_xtag = config[index].enable_xtag;
                    this.Entries[index].stream_id = config[index].stream_id;
                }
            }

            /// <summary>
            /// Labels are numbered from 1. For example, index 0 with enable_xtag set and stream_id
            /// 7 gives "Tx Stream # : 1 (X-ID : 7)" in English. An out-of-range index gives an
            /// empty string.
            /// </summary>
            public string GenTxCondition(int index)
            {
                if (index < Count)
                {
                    string title = LanguageManage.L("Tx Stream #") + " : " + (index + 1);
                    var entry = Entries[index];
                    if (entry.enable_xtag)
                    {
                        title += " (X-ID : " + entry.stream_id + ")";

                    }
                    return title;
                }
                else
                {
                    return string.Empty;
                }
            }

            public string GetAlias(int index)
            {
                if (index < Count)
                {
                    return Entries[index].alias;
                }
                else
                {
                    return string.Empty;
                }
            }
		}
        #endregion

        /// <summary>
        /// Refreshes the counters of the tab about to be shown, so it does not briefly show values
        /// from when it was last visible.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if(e.TabPage == null)
            {
                return;
            }
            uint uid = Convert.ToUInt32(e.TabPage.Tag);
            if (sel_ports_.ContainsKey(uid))
            {
                if (sel_ports_[uid].page != null
                 && !sel_ports_[uid].page.IsDisposed)
                {
                    sel_ports_[uid].page.UpdateCounter();
                }//有效Port
            }        
        }

        public void ChangeLanguage(LanguageManage.LanguageType old_lng, LanguageManage.LanguageType new_lng)
        {
            // Loops over all ports, not only the selected ones, so pages kept for deselected ports
            // are translated too.
            foreach (Port port in this.all_ports_.Values)
            {
                if (port.page != null
                 && !port.page.IsDisposed)
                {
                    port.page.ChangeLanguage(old_lng, new_lng);
                }//有效端口
            }
        }
    }
}
