/*
 * Hosts one capture-buffer page per selected port as tabs and passes requests between those pages
 * and whoever subscribes to EventHandler. all_ports_ holds every port reported through AddPort,
 * and sel_ports_ holds the subset picked in the port dialog; only selected ports get a tab and a
 * page. The public setters and toolbar actions update the cached Port records, raise dirty flags
 * and call TransferDataToWindow, which rebuilds tabs first and then pushes state, counts and
 * toolbar state. Events raised by a page are re-posted with this form's own EventType codes,
 * limited to ports that are still selected.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TaskForm
{
	public partial class CaptureBufferForm : Form
	{
        /// <summary>
        /// Cached record for one port: its embedded page, the last capture state and packet count
        /// received, and per-port flags marking values not yet pushed to the page.
        /// </summary>
        private class Port : CommonUse.PortBase
        {
            public PerPortCaptureBufferForm page;
            public BrineTia.NuDevice.Port.CapState cap_state;
            public int cap_pkt_count;
            public bool update_cap_state = true;
            public bool update_cap_pkt_count = true;
            public Port() : base() { }
        }

        /// <summary>
        /// Both lists are keyed by the uid from encodeUid, so sel_ports_ iterates in uid order and
        /// its index doubles as the tab position; sel_ports_ shares its Port objects with
        /// all_ports_.
        /// </summary>
        private SortedList<uint, Port> all_ports_ = new SortedList<uint, Port>();
        private SortedList<uint, Port> sel_ports_ = new SortedList<uint, Port>();
        /// <summary>
        /// Dirty flags read and cleared by TransferDataToWindow; each starts true so the first
        /// refresh does every step.
        /// </summary>
        private bool update_page = true;
        private bool update_toolbar = true;
        private bool update_config = true;
        public bool update_cap_state = true;
        public bool update_cap_pkt_count = true;
        public bool enabled_dscp = true;

        public enum EventType
        {
            Save,
            Clear,
            Start,
            Stop,
            Setting,
            FetchCapSummary,
            FetchCapBuffer
        };
        public event CommonUse.CommonUseEventArgs.EventHandler EventHandler;

        public CaptureBufferForm()
        {
            InitializeComponent();
            CommonUse.Language.LanguageManage.ChangeLanguage(CommonUse.Language.LanguageManage.LanguageType.msg, CommonUse.Language.LanguageManage.CurrentLanguageType, this);
        }

        /// <summary>
        /// With no ports added yet, the toolbar is still refreshed on load, which leaves every
        /// button disabled.
        /// </summary>
        private void CaptureBufferForm_Load(object sender, EventArgs e)
        {
            if (all_ports_.Count == 0)
            {
                update_toolbar = true;
                TransferDataToWindow();
            }
        }

        #region Public Method

        /// <summary>
        /// The setter reaches only pages of selected ports; CreateForm copies the current value
        /// into each newly created page.
        /// </summary>
        public bool Enabled_DSCP
        {
            get { return enabled_dscp; }
            set
            {
                enabled_dscp = value;
                foreach (Port pt in sel_ports_.Values)
                {
                    pt.page.Enabled_DSCP = value;
                }
            }
        }

        /// <summary>
        /// Gives the tab position for a port as its index in the uid-sorted sel_ports_, e.g. uids
        /// 5, 9, 12 put uid 9 at index 1; an unselected port yields 0.
        /// </summary>
        private int GetPageIndex(ushort cid, byte bid, byte pid)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            if (!sel_ports_.ContainsKey(uid))
                return 0; ;
            int index = sel_ports_.IndexOfKey(uid);
            int count = sel_ports_.Count;
            return index;
        }

        /// <summary>
        /// Builds a hidden, empty tab titled with the localized word for slot, the board id and the
        /// port name.
        /// </summary>
        private TabPage CreateTabPage(ushort cid, byte bid, byte pid, string port_name)
        {
            TabPage tpn = new TabPage();
            tpn.Hide();
            tpn.TabIndex = tabControl1.Controls.Count;
            // The uid is kept both as Tag (a uint, read back by RemovePage and
            // tabControl1_SelectedIndexChanged) and as Name (its decimal text, which AddPage uses
            // to find an existing tab).
            tpn.Text = string.Format("{0} {1} {2}", CommonUse.Language.LanguageManage.L("Slot"), bid, port_name);
            // Holds the uid as a uint; RemovePage and tabControl1_SelectedIndexChanged read it
            // back with Convert.ToUInt32. AddPage finds existing tabs by Name, the uid as well,
            // since boards repeat their port names.
            tpn.Tag = CommonUse.PortBase.encodeUid(cid, bid, pid);
            tpn.Name = tpn.Tag.ToString();
            tpn.UseVisualStyleBackColor = true;

            return tpn;
        }

        /// <summary>
        /// Makes a hidden page that can sit inside a tab: no longer top-level, borderless and
        /// filling its parent, already subscribed to OnCommonUseEvent.
        /// </summary>
        private PerPortCaptureBufferForm CreateForm(ushort cid, byte bid, byte pid, string card_name)
        {
            PerPortCaptureBufferForm form = new PerPortCaptureBufferForm();
            form.Hide();
            form.Enabled_DSCP = Enabled_DSCP;
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            form.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
            form.Font = new Font("Tahoma", 9F);

            form.SetPort(cid, bid, pid, card_name);
            form.HideTitle();

            return form;
        }

        #endregion

        #region Public methods for other object to call

        /// <summary>
        /// Only records the port; it stays unselected and gets no tab until chosen in SelectPorts.
        /// A uid already present is ignored.
        /// </summary>
        public void AddPort(CommonUse.PortBase pt)
        {
            uint uid = pt.uid;
            if (all_ports_.ContainsKey(uid))
                return;

            Port rec = new Port();
            rec.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);
            all_ports_.Add(uid, rec);

            update_toolbar = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Drops the port from both lists and sets update_page, so RemovePage removes its tab on
        /// this refresh.
        /// </summary>
        public void DelPort(ushort cid, byte bid, byte pid, string card_name)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
                return;

            all_ports_.Remove(uid);
            sel_ports_.Remove(uid);

            update_page = true;
            update_toolbar = true;

            TransferDataToWindow();
        }

        /// <summary>
        /// State is cached for unselected ports too; ShowCapState only delivers it to selected
        /// ports, and the per-port flag stays set until that happens.
        /// </summary>
        public void SetCapState(ushort cid, byte bid, byte pid, BrineTia.NuDevice.Port.CapState cap_state)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
                return;

            all_ports_[uid].cap_state = cap_state;
            all_ports_[uid].update_cap_state = true;
            update_toolbar = true;
            update_cap_state = true;

            TransferDataToWindow();
        }

        /// <summary>
        /// Summaries and buffers go straight to the page, so they are dropped for ports without
        /// one, i.e. not selected.
        /// </summary>
        public void SetCapBufferSummary(ushort cid, byte bid, byte pid, DataTable dt)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            if (!sel_ports_.ContainsKey(uid))
                return;

            sel_ports_[uid].page.SetCapBufferSummary(dt);
            update_toolbar = true;

            TransferDataToWindow();
        }

        public void SetCaptureBuffer(ushort cid, byte bid, byte pid, byte[] buff)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            if (!sel_ports_.ContainsKey(uid))
                return;

            sel_ports_[uid].page.SetCaptureBuffer(buff);
        }

        /// <summary>
        /// Cached like the capture state; ShowCapPacketCount pushes it only to selected ports.
        /// </summary>
        public void SetCapPacketCount(ushort cid, byte bid, byte pid, int cap_num)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
                return;

            all_ports_[uid].cap_pkt_count = cap_num;
            all_ports_[uid].update_cap_pkt_count = true;
            update_cap_pkt_count = true;

            TransferDataToWindow();
        }

        #endregion

        #region GUI show for all ports
        /// <summary>
        /// Removes every tab whose uid is no longer selected; tabs with no Tag are left alone.
        /// </summary>
        private void RemovePage()
        {
            List<TabPage> remTabs = new List<TabPage> { };
            foreach (TabPage tbp in tabControl1.TabPages)
            {
                if (tbp.Tag == null)
                    continue;

                // Tabs are collected first and removed in a second loop, since removing from
                // TabPages while enumerating it would break the enumeration.
                uint uid = Convert.ToUInt32(tbp.Tag);
                if (!sel_ports_.ContainsKey(uid))
                    remTabs.Add(tbp);
            }

            foreach (TabPage tbp in remTabs)
            {
                //Remove event
                if (tbp.Controls.Count != 0)
                {
                    // The page's handler is detached here, and AddPage attaches it again through
                    // the EventIsNull check if the port is selected later; the Port record keeps
                    // the page so it can be reused.
                    if (tbp.Controls[0] is PerPortCaptureBufferForm)
                    {
                        (tbp.Controls[0] as PerPortCaptureBufferForm).EventHandler -= new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                    }
                }
                tabControl1.TabPages.Remove(tbp);
            }
        }

        /// <summary>
        /// Adds a tab for each selected port that has none, reusing the port's page when it exists
        /// and is not disposed, else creating one.
        /// </summary>
        private void AddPage()
        {
            if (tabControl1.Controls.Count == sel_ports_.Count + 1)
                return;

            tabControl1.SuspendLayout();

            foreach (Port pt in sel_ports_.Values)
            {
                string name = pt.uid.ToString();
                if (tabControl1.Controls.ContainsKey(name))
                    continue;


                TabPage tp = CreateTabPage(pt.cid, pt.bid, pt.pid, CommonUse.Language.LanguageManage.L(pt.PortName));

                PerPortCaptureBufferForm page = null;

                // Ports with no page or a disposed one get a fresh page, which is already
                // subscribed by CreateForm.
                if (pt.page == null || pt.page.IsDisposed)
                {
                    page = CreateForm(pt.cid, pt.bid, pt.pid, pt.CardName);
                    pt.page = page;
                }

                if (pt.page.EventIsNull)
                {
                    pt.page.EventHandler += new CommonUse.CommonUseEventArgs.EventHandler(OnCommonUseEvent);
                }

                tp.Controls.Add(pt.page);

                //Insert page in order
                int index = GetPageIndex(pt.cid, pt.bid, pt.pid);
                // Ports are visited in uid order and each new tab is inserted at its sorted index,
                // so tabs stay in uid order as long as existing tabs already are.
                tabControl1.TabPages.Insert(index, tp);

                // A stopped port asks the subscriber for its buffer summary; for any other state
                // the summary is cleared and the packet count is flagged so this same refresh
                // pushes it.
                if (pt.cap_state == BrineTia.NuDevice.Port.CapState.Stop) //Request Capture state
                {
                    CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (byte)EventType.FetchCapSummary,
                        pt.cid, pt.bid, pt.pid, null, null, false);
                }
                else
                {
                    pt.page.SetCapBufferSummary(null);
                    pt.update_cap_pkt_count = true;
                    update_cap_pkt_count = true;
                }
            }

            // Call SelectedIndexChanged for Show passive port UI
            tabControl1_SelectedIndexChanged(null, null);

            tabControl1.ResumeLayout();
        }
        #endregion

        /// <summary>
        /// Pages are created hidden and are shown only once their tab is selected; AddPage calls
        /// this directly so the current tab's page appears.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.TabPages.Count == 0)
                return;

            uint uid = Convert.ToUInt32(tabControl1.SelectedTab.Tag);
            if (!sel_ports_.ContainsKey(uid))
                return;

            if (!sel_ports_[uid].page.Visible)
                sel_ports_[uid].page.Show();
        }

        #region Toolbar Utilities
        /// <summary>
        /// Returns true for an empty selection, which is why ChangeUI_ToolBar also checks
        /// port_selected.
        /// </summary>
        private bool AllPortsStart()
        {
            foreach (Port ptt in sel_ports_.Values)
            {
                if (!ptt.page.IsStart())
                    return false;
            }
            return true;
        }

        private bool SomePortsStart()
        {
            foreach (Port ptt in sel_ports_.Values)
            {
                if (ptt.page.IsStart())
                    return true;
            }
            return false;
        }

        private bool SomePortsHasCapBuffer()
        {
            foreach (Port ptt in sel_ports_.Values)
            {
                if (ptt.page.HasCapBuffer())
                    return true;
            }
            return false;
        }

        #endregion

        #region State variable
        /// <summary>
        /// Pushes cached capture states only to selected ports flagged as changed, then clears
        /// their flags; unselected ports keep their flags set.
        /// </summary>
        private void ShowCapState()
        {
            foreach (Port ptt in sel_ports_.Values)
            {
                if (ptt.update_cap_state)
                {
                    ptt.page.SetCapState(ptt.cap_state);
                    ptt.update_cap_state = false;
                }
            }
        }

        public void ShowCapPacketCount()
        {
            foreach (Port ptt in sel_ports_.Values)
            {
                if (ptt.update_cap_pkt_count)
                {
                    ptt.page.SetCapPacketCount(ptt.cap_pkt_count);
                    ptt.update_cap_pkt_count = false;
                }
            }
        }

        #endregion

        /// <summary>
        /// Enables Start unless every selected port is started, and Stop while any is started;
        /// Clear needs a selected port that holds a buffer, and the port-map button needs any known
        /// port.
        /// </summary>
        private void ChangeUI_ToolBar()
        {
            var all_started = AllPortsStart();
            var some_started = SomePortsStart();

            var port_selected = sel_ports_.Count != 0;
            var port_assigned = all_ports_.Count != 0;

            var can_start = port_selected && !all_started;
            var can_stop = port_selected && some_started;

            toolStripButton_clear.Enabled = port_selected && SomePortsHasCapBuffer();
            toolStripButton_port_map.Enabled = port_assigned;
            toolStripButton_port_reset.Enabled = port_selected;
            toolStripButton_start.Enabled = can_start;
            toolStripButton_stop.Enabled = can_stop;

            // The button Tag stores the last can_start value, so the image is swapped only when it
            // changes; a null Tag forces the first assignment.
            if (toolStripButton_start.Tag == null ||
                (toolStripButton_start.Tag != null && Convert.ToBoolean(toolStripButton_start.Tag) != can_start))
            {
                if (can_start)
                    toolStripButton_start.Image = global::TaskForm.Properties.Resources.start_on_enable;
                else
                    toolStripButton_start.Image = global::TaskForm.Properties.Resources.start_off_enable;
                toolStripButton_start.Tag = can_start;
            }

            if (toolStripButton_stop.Tag == null ||
                (toolStripButton_stop.Tag != null && Convert.ToBoolean(toolStripButton_stop.Tag) != can_stop))
            {
                if (can_stop)
                    toolStripButton_stop.Image = global::TaskForm.Properties.Resources.stop_on_enable;
                else
                    toolStripButton_stop.Image = global::TaskForm.Properties.Resources.stop_off_enable;
                toolStripButton_stop.Tag = can_stop;
            }
        }

        /// <summary>
        /// Steps run in this order because tabs and pages must exist before state and counts are
        /// pushed into them, and the toolbar reads page state last; each flag is cleared after its
        /// step.
        /// </summary>
        private void TransferDataToWindow()
        {
            if (update_page)
            {
                RemovePage();
                AddPage();
                update_page = false;
            }

            if (update_cap_state)
            {
                ShowCapState();
                update_cap_state = false;
            }

            if (update_cap_pkt_count)
            {
                ShowCapPacketCount();
                update_cap_pkt_count = false;
            }

            if (update_toolbar)
            {
                ChangeUI_ToolBar();
                update_toolbar = false;
            }
        }

        #region Events comming from PerPortCaptureBufferForm
        /// <summary>
        /// Events from ports no longer selected are dropped; the others are re-posted under this
        /// form's EventType.
        /// </summary>
        private void OnCommonUseEvent(object sender, CommonUse.CommonUseEventArgs e)
        {
            uint uid = CommonUse.PortBase.encodeUid(e.cid, e.bid, e.pid);
            if (!sel_ports_.ContainsKey(uid))
                return;

            switch ((PerPortCaptureBufferForm.EventType)e.type)
            {
                case PerPortCaptureBufferForm.EventType.Save:
                    CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (byte)EventType.Save,
                        e.cid, e.bid, e.pid, e.data, null, false);
                    break;
                // Clear, Start and Stop send a one-port PortBase array, the same shape the toolbar
                // uses for all selected ports, while Save, Setting and FetchCapBuffer pass the
                // port ids and the page's data through.
                case PerPortCaptureBufferForm.EventType.Clear:
                    CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (byte)EventType.Clear,
                    new CommonUse.PortBase[] { sel_ports_[uid]}, null, null, false);
                    break;
                case PerPortCaptureBufferForm.EventType.Start:
                    CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (byte)EventType.Start,
                        new CommonUse.PortBase[] { sel_ports_[uid] }, null, null, false);
                    break;
                case PerPortCaptureBufferForm.EventType.Stop:
                    CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (byte)EventType.Stop,
                        new CommonUse.PortBase[] { sel_ports_[uid] }, null, null, false);
                    break;
                case PerPortCaptureBufferForm.EventType.Setting:
                    CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (byte)EventType.Setting,
                        e.cid, e.bid, e.pid, e.data, null, false);
                    break;
                case PerPortCaptureBufferForm.EventType.FetchCapBuffer:
                    CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (byte)EventType.FetchCapBuffer,
                        e.cid, e.bid, e.pid, e.data, null, false);
                    break;
                default:
                    break;
            }
            return;
        }
        #endregion

        #region Toolbar event handle
        /// <summary>
        /// Dispatches on item Name, so these strings must match the names set in
        /// InitializeComponent.
        /// </summary>
        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            var name = e.ClickedItem.Name;
            if (name == "toolStripButton_clear")
            {
                Clear();
            }
            else if (name == "toolStripButton_port_map")
            {
                SelectPorts();
            }
            else if (name == "toolStripButton_port_reset")
            {
                ResetPorts();
            }
            else if (name == "toolStripButton_start")
            {
                Start();
            }
            else if (name == "toolStripButton_stop")
            {
                Stop();
            }

        }

        /// <summary>
        /// Toolbar Clear, Start and Stop act on all selected ports at once; an empty selection
        /// posts an empty array.
        /// </summary>
        private void Clear()
        {
            CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (byte)EventType.Clear,
                sel_ports_.Values.ToArray(), null, null, false);
        }

        private void Start()
        {
            CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (byte)EventType.Start,
                sel_ports_.Values.ToArray(), null, null, false);
        }

        private void Stop()
        {
            CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler, (byte)EventType.Stop,
                sel_ports_.Values.ToArray(), null, null, false);
        }

        /// <summary>
        /// The dialog receives the currently unselected and selected ports; on OK its deselected
        /// ports are removed before its new ones are added.
        /// </summary>
        private void SelectPorts()
        {
            CommonUse.Forms.SelectPortForm selForm = new CommonUse.Forms.SelectPortForm();
            CommonUse.PortBase[] unselPorts = CommonUse.Helper_Port.GetUnselectPorts(all_ports_.Values.ToArray(), sel_ports_.Values.ToArray());
            selForm.SetUnselectedPorts(unselPorts);
            selForm.SetSelectedPorts(sel_ports_.Values.ToArray());

            if (selForm.ShowDialog() == DialogResult.OK)
            {
                var newSelPorts = selForm.SelNewPorts;
                var unselPorts_ = selForm.UnselOldPorts;

                foreach (var entry in unselPorts_)
                {
                    sel_ports_.Remove(entry.uid);
                }

                foreach (var entry in newSelPorts)
                {
                    // Each new port must already be in all_ports_ and not yet selected, since the
                    // indexer throws for a missing key and SortedList.Add throws for a duplicate
                    // one.
                    sel_ports_.Add(entry.uid, all_ports_[entry.uid]);
                    sel_ports_[entry.uid].update_cap_state = true;
                }

                update_toolbar = true;
                update_page = true;
                update_config = true;
                update_cap_state = true;

                TransferDataToWindow();
            }
        }

        /// <summary>
        /// Clears the selection, so RemovePage drops every port tab; the pages stay on the Port
        /// records for reuse.
        /// </summary>
        private void ResetPorts()
        {
            sel_ports_.Clear();
            update_page = true;
            update_toolbar = true;
            TransferDataToWindow();
        }

        #endregion

        /// <summary>
        /// Dropping every subscriber means later page events or refreshes post to no one once the
        /// form closes.
        /// </summary>
        private void CaptureBufferForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            EventHandler = null;
        }

        /// <summary>
        /// Walks all_ports_ rather than sel_ports_, so pages kept by deselected ports are also
        /// translated.
        /// </summary>
        public void ChangeLanguage(CommonUse.Language.LanguageManage.LanguageType old_lng, CommonUse.Language.LanguageManage.LanguageType new_lng)
        {
            foreach (Port pt in all_ports_.Values)
            {
                if (pt.page != null && !pt.page.IsDisposed)
                {
                    pt.page.ChangeLanguage(old_lng, new_lng);
                }
            }
        }

    }
}
