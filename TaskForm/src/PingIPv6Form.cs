/*
 * Shows one grid column per selected port, with rows for IPv6 ping settings and results, and turns
 * edits and button clicks into events for subscribers. Outside callers push data in through
 * AddPort, DelPort, SetConfig, SetARPConfig, SetReport and ClearReport. Each of these sets
 * per-port and form-wide update flags and then calls TransferDataToWindow, which redraws only the
 * flagged parts. all_ports_ holds every added port and sel_ports_ holds the shown subset, and both
 * hold the same Port objects. A port's column index is always its position in sel_ports_, so
 * adding or removing a port can shift the columns after it. Grid edits write into the port's
 * config and mark it dirty; Apply, Ping and Clear post those ports and configs through
 * EventHandler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonUse;
using CommonUse.Spread9;
using FarPoint.Win.Spread;
using Configuration;
using static Task.PingIPv6Task;
using CommonUse.Language;
using CommonUse.Forms;

namespace TaskForm
{
    public partial class PingIPv6Form : Form
    {
        /// <summary>
        /// The designer and RowHeadList texts are in English, so both language calls translate from
        /// English to the current language. InitGrid must run first so the row headers exist to be
        /// translated.
        /// </summary>
        public PingIPv6Form()
        {
            InitializeComponent();
            InitGrid();

            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType, this);
            ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType);
        }

        /// <summary>
        /// AddPort can run before the form loads and clear update_toolbar, so the flag is set again
        /// here to refresh the button states when the form is shown.
        /// </summary>
        private void PingIPv6Form_Load(object sender, EventArgs e)
        {
            update_toolbar = true;
            TransferDataToWindow();
        }

        #region UI

        //Row Head
        private object[,] RowHeadList =
        {
            { 11,    "Execute Ping",    string.Empty },
            { 82,    "Ping Count",    string.Empty },
            { 83,    "Ping Timeout(s)",    string.Empty },
            { 84,    "Ping Interval(ms)",    string.Empty },
            { 4,    "Source MAC Address",    string.Empty },
            { 6,    "Destination IPv6 Address",    string.Empty },
            { 6,    "Source IPv6 Address",    string.Empty },
            { 6,    "Gateway",    string.Empty },
            { 70,    "Prefix Length",    string.Empty },
            { 9,    "Progress State",    string.Empty },
            { 62,    "ICMPv6 Reply",    string.Empty },
            { 62,    "ICMPv6 Timeout",    string.Empty },
            { 62,    "Neighbor Advertisement",    string.Empty },
            { 62,    "Neighbor Solicitation Timeout",    string.Empty },
            { 11,    "DUT MAC",    string.Empty },
        };

        private MultiButtonCellType CellType_ping_button = new MultiButtonCellType();

        /// <summary>
        /// Index of a button inside the MultiButtonCellType in the PingButton row; the Ping button
        /// is button 0.
        /// </summary>
        public enum ButtonType : int
        {
            Ping = 0,
        }

        /// <summary>
        /// Values are row numbers, so their order must match the rows GenRows builds from
        /// RowHeadList. Netmask is the row labelled Prefix Length and shows config.mask.
        /// </summary>
        public enum RowIndex : int
        {
            PingButton,
            PingCount,
            Timeout,
            Interval,
            SA,
            DIP,
            SIP,
            Gateway,
            Netmask,
            Progress,
            Icmpv6Reply,
            Icmpv6Timeout,
            GotNA,
            NSTimeout,
            DutMac,
        }

        public enum ProgressState : int
        {
            Start = 0,
            Stop,
            Pass,
            Fail,
        }

        /// <summary>
        /// Applies the shared grid defaults, then creates one row per RowHeadList entry; columns
        /// are added later by SetColCount once ports are known.
        /// </summary>
        private void InitGrid()
        {
            SpGridHelper.SetGridDefaultProperty(this.cFpSpread1);
            SpGridHelper.SetGridSheetDefaultProperty(this.cFpSpread1_Sheet1);
            SpGridHelper.GenRows(cFpSpread1_Sheet1, RowHeadList);

            cFpSpread1_Sheet1.RowHeader.Columns[0].Width = 250;
            cFpSpread1_Sheet1.Columns.Default.Width = 255;

            //如果不允许滚动, 表头需要行冻结
            cFpSpread1_Sheet1.FrozenRowCount = 1;
        }

        private void Test()
        {
            cFpSpread1_Sheet1.ColumnCount = 1;
            cFpSpread1_Sheet1.Cells[0, 0].CellType = this.CellType_ping_button;
        }

        #endregion

        #region UI - Common

        /// <summary>
        /// Clear needs at least one result and at least one selected port not running. Ping needs
        /// selected ports, not all of which are running. Worked case: with sel_ports_ empty,
        /// AllPortsPingStart returns true and has_port_map is false, so Clear, Ping, Apply and
        /// Reset are all disabled.
        /// </summary>
        private void ChangeUI_Toolbar()
        {
            bool has_result = HasResult();
            bool has_port = all_ports_.Count == 0 ? false : true;
            bool has_port_map = sel_ports_.Count == 0 ? false : true;
            bool is_all_port_ping_start = AllPortsPingStart();
            bool somePingStart = SomePortsPingStart();

            toolStripButton_clear.Enabled = has_result && !is_all_port_ping_start;
            toolStripButton_port_map.Enabled = has_port;
            toolStripButton_port_reset.Enabled = has_port_map;
            toolStripButton_apply.Enabled = has_port_map;
            toolStripButton_ping.Enabled = has_port_map && !is_all_port_ping_start;
        }

        /// <summary>
        /// Disables the Ping button in each column whose port is in State.Start and enables it
        /// otherwise. Columns of ports with no report keep their current button state.
        /// </summary>
        private void ChangeUI_GridButton()
        {
            foreach (Port pt in sel_ports_.Values)
            {
                if (pt.report != null)
                {
                    bool is_start = pt.report.state == State.Start;

                    // The column comes from the port's position in sel_ports_, which is the same
                    // rule SetCellType and ShowConfig use.
                    int index = sel_ports_.IndexOfKey(pt.uid);
                    MultiButtonCellType cell_type = (cFpSpread1_Sheet1.Cells[(int)RowIndex.PingButton, index].CellType as MultiButtonCellType);

                    if (cell_type != null)
                    {
                        cell_type.EnableButton((int)ButtonType.Ping, !is_start);
                    }
                }
            }
        }

        /// <summary>
        /// Runs before the column count changes. Any column whose Tag uid is no longer in
        /// sel_ports_ (deleted, deselected or reset) has its Ping cell type unhooked and disposed.
        /// Columns without a Tag are skipped, because ShowConfig only tags columns whose port has a
        /// config.
        /// </summary>
        private void ReleaseButton()
        {
            for (int i = 0; i < cFpSpread1_Sheet1.ColumnCount; ++i)
            {
                if (cFpSpread1_Sheet1.Columns[i].Tag != null)
                {
                    uint uid = Convert.ToUInt32(cFpSpread1_Sheet1.Columns[i].Tag);

                    if (!sel_ports_.ContainsKey(uid))
                    {
                        MultiButtonCellType cell_type = (cFpSpread1_Sheet1.Cells[(int)RowIndex.PingButton, i].CellType as MultiButtonCellType);

                        if (cell_type != null)
                        {
                            cell_type.Click -= ColHeadCellButtonClickEventHandler;
                            cell_type.Release();
                            cell_type.Dispose();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same rule as ReleaseButton, applied to the animated cell type in the Progress row of
        /// columns whose port is no longer selected.
        /// </summary>
        private void ReleaseGifCellType()
        {
            for (int i = 0; i < cFpSpread1_Sheet1.ColumnCount; ++i)
            {
                if (cFpSpread1_Sheet1.Columns[i].Tag != null)
                {
                    uint uid = Convert.ToUInt32(cFpSpread1_Sheet1.Columns[i].Tag);

                    if (!sel_ports_.ContainsKey(uid))
                    {
                        GifPictureCellType gif_cell_type = (cFpSpread1_Sheet1.Cells[(int)RowIndex.Progress, i].CellType as GifPictureCellType);

                        if (gif_cell_type != null)
                        {
                            gif_cell_type.Dispose();
                        }
                    }
                }
            }
        }

        #endregion

        #region UI - WindowsForm

        /// <summary>
        /// A uid that is already known is ignored. A new port is copied from the identity fields of
        /// pt and is both added and selected, so it appears at once. Its config and report stay
        /// null until SetConfig or SetReport. Every selected port is flagged because sorted
        /// insertion can shift columns: with uids 5 and 9 in columns 0 and 1, adding uid 7 moves
        /// uid 9 to column 2.
        /// </summary>
        public void AddPort(PortBase pt)
        {
            uint uid = pt.uid;

            if (all_ports_.ContainsKey(uid))
            {
                return;
            }

            Port new_pt = new Port();
            new_pt.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);

            all_ports_.Add(uid, new_pt);
            sel_ports_.Add(uid, new_pt);

            foreach (Port p in sel_ports_.Values)
            {
                p.update_config = true;
                p.update_report = true;
            }
            
            this.update_report = true;
            this.update_config = true;
            this.update_toolbar = true;
            this.update_port = true;

            TransferDataToWindow();
        }

        /// <summary>
        /// The uid is rebuilt from cid, bid and pid, and an unknown port is ignored. Removing a
        /// port shifts later columns left, so all remaining selected ports are redrawn.
        /// </summary>
        public void DelPort(ushort cid, byte bid, byte pid, string card_name)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);

            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            all_ports_.Remove(uid);
            sel_ports_.Remove(uid);

            foreach (Port p in sel_ports_.Values)
            {
                p.update_config = true;
                p.update_report = true;
            }
            
            this.update_report = true;
            this.update_config = true;
            this.update_toolbar = true;
            this.update_port = true;

            TransferDataToWindow();
        }

        /// <summary>
        /// Stores config.Clone() for a known port; a null config or an unknown port changes
        /// nothing. dirty is not set, so Apply sends this port only after a grid edit. A port that
        /// is not selected is flagged now and drawn when it is selected.
        /// </summary>
        public void SetConfig(ushort cid, byte bid, byte pid, PingIPv6Config config)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);

            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            if (config == null)
            {
                return;
            }

            all_ports_[uid].config = config.Clone();
            all_ports_[uid].update_config = true;
            update_config = true;

            TransferDataToWindow();
        }

        /// <summary>
        /// The port's config field is passed by ref, so TansferToPingIPv6Config can write into it
        /// or replace it. A null arp_config or an unknown port is ignored.
        /// </summary>
        public void SetARPConfig(ushort cid, byte bid, byte pid, ArpConfig arp_config)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);

            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            if (arp_config == null)
            {
                return;
            }

            arp_config.TansferToPingIPv6Config(ref all_ports_[uid].config);
            all_ports_[uid].update_config = true;
            update_config = true;

            TransferDataToWindow();
        }

        /// <summary>
        /// A null report removes the stored report, and ShowReport then shows Stop and n/a. The
        /// toolbar is flagged too, because the run state and result decide which buttons are
        /// enabled.
        /// </summary>
        public void SetReport(ushort cid, byte bid, byte pid, Task.PingIPv6Task.Report report)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);

            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            if (report == null)
            {
                all_ports_[uid].report = null;
            }
            else
            {
                all_ports_[uid].report = report.Clone();
            }

            all_ports_[uid].update_report = true;
            update_toolbar = true;
            update_report = true;

            TransferDataToWindow();
        }

        /// <summary>
        /// Clears the existing report in place; a port with no report keeps a null report. The
        /// toolbar is refreshed because HasResult may now return false.
        /// </summary>
        public void ClearReport(ushort cid, byte bid, byte pid)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);

            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            if (all_ports_[uid].report != null)
            {
                all_ports_[uid].report.Clear();
            }

            all_ports_[uid].update_report = true;
            update_toolbar = true;
            update_report = true;

            TransferDataToWindow();
        }


        /// <summary>
        /// True once any selected port has a report whose result is not NoneResult; false for an
        /// empty selection.
        /// </summary>
        private bool HasResult()
        {
            foreach (Port pt in sel_ports_.Values)
            {
                if (pt.report != null)
                {
                    if (pt.report.result != Result.NoneResult)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// False as soon as a selected port has no report or is not in Start. It is true when
        /// nothing is selected, because the loop never runs.
        /// </summary>
        private bool AllPortsPingStart()
        {
            foreach (Port pt in sel_ports_.Values)
            {
                if (pt.report == null)
                {
                    return false;
                }

                if (pt.report.state != State.Start)
                {
                    return false;
                }
            }

            return true;
        }

        private bool SomePortsPingStart()
        {
            foreach (Port pt in sel_ports_.Values)
            {
                if (pt.report == null)
                {
                    return false;
                }

                if (pt.report.state == State.Start)
                {
                    return true;
                }
            }

            return false;
        }
        #endregion

        #region UI - Control
        /// <summary>
        /// Form-wide redraw flags read by TransferDataToWindow. All start true so the first call
        /// draws everything, and each flag is cleared after its block runs.
        /// </summary>
        bool update_toolbar = true;
        bool update_port = true;
        bool update_config = true;
        bool update_report = true;

        /// <summary>
        /// Both lists are keyed by uid, and their sorted key order sets the column order.
        /// sel_ports_ holds the same Port instances as all_ports_, so a config edit through one
        /// list is seen through the other.
        /// </summary>
        SortedList<uint, Port> all_ports_ = new SortedList<uint, Port>();
        SortedList<uint, Port> sel_ports_ = new SortedList<uint, Port>();

        /// <summary>
        /// The order matters. A port change first frees cell types of stale columns, then resizes
        /// the columns, builds the new cell types and fills config and report. The config and
        /// report blocks then redraw only ports whose own update flag is set. The toolbar and grid
        /// buttons come last, so they reflect the newest report states.
        /// </summary>
        private void TransferDataToWindow()
        {
            if (update_port)
            {
                ReleaseButton();
                ReleaseGifCellType();

                SetColCount();
                SetCellType();
                ShowConfig();
                ShowReport();

                update_port = false;
            }

            if (update_config)
            {
                ShowConfig();

                update_config = false;
            }

            if (update_report)
            {
                ShowReport();

                update_report = false;
            }

            if (update_toolbar)
            {
                ChangeUI_Toolbar();
                ChangeUI_GridButton();

                update_toolbar = false;
            }
        }

        private void TransferDataFromWindow()
        {
        }

        /// <summary>
        /// Sizes the sheet's columns from the array of selected ports.
        /// </summary>
        private void SetColCount()
        {
            SpGridHelper.SetColumnCount(cFpSpread1_Sheet1, sel_ports_.Values.ToArray());
        }

        /// <summary>
        /// For each selected port, installs the multi-button Ping cell with this form's click
        /// handler and enables it. The result rows from Progress to DutMac are locked with a gray
        /// back, so only the settings rows can be edited.
        /// </summary>
        private void SetCellType()
        {
            int col = 0;
            foreach (Port pt in sel_ports_.Values)
            {
                col = sel_ports_.IndexOfKey(pt.uid);
                SpGridHelper.SetCellType_MulButtonType_Ping(cFpSpread1, (int)RowIndex.PingButton, col, ColHeadCellButtonClickEventHandler);
                MultiButtonCellType cell_type = (cFpSpread1_Sheet1.Cells[(int)RowIndex.PingButton, col].CellType as MultiButtonCellType);

                if (cell_type != null)
                {
                    cell_type.EnableButton((int)ButtonType.Ping, true);
                }

                SpGridHelper.LockCellsWithGrayBack(cFpSpread1_Sheet1, (int)RowIndex.Progress, col, (int)RowIndex.DutMac, col, true);
            }
        }

        /// <summary>
        /// Only ports that have a config and update_config set are redrawn. Besides the settings,
        /// each redraw writes the column header and stores the uid in the column Tag.
        /// ReleaseButton, cFpSpread1_Change and the button handler use that Tag to map a column
        /// back to its port.
        /// </summary>
        private void ShowConfig()
        {
            int col = 0;

            foreach (Port pt in sel_ports_.Values)
            {
                if (pt.config != null && pt.update_config)
                {
                    col = sel_ports_.IndexOfKey(pt.uid);

                    cFpSpread1_Sheet1.ColumnHeader.Cells.Get(0, col).Value = LanguageManage.L(pt.PortName);
                    cFpSpread1_Sheet1.Columns[col].Tag = pt.uid;

                    SpGridHelper.SetCellValue(cFpSpread1_Sheet1, (int)RowIndex.PingCount, col, pt.config.ping_number);
                    SpGridHelper.SetCellValue(cFpSpread1_Sheet1, (int)RowIndex.Interval, col, pt.config.ping_delay);
                    SpGridHelper.SetCellValue(cFpSpread1_Sheet1, (int)RowIndex.Timeout, col, pt.config.ping_timeout);

                    SpGridHelper.SetCellValue(cFpSpread1_Sheet1, (int)RowIndex.SA, col, Helper_MAC.MACByteArrayToString(pt.config.mac));
                    SpGridHelper.SetCellValue(cFpSpread1_Sheet1, (int)RowIndex.DIP, col, Helper_IP.IPv6ByteArrayToString(pt.config.dip));
                    SpGridHelper.SetCellValue(cFpSpread1_Sheet1, (int)RowIndex.SIP, col, Helper_IP.IPv6ByteArrayToString(pt.config.sip));
                    SpGridHelper.SetCellValue(cFpSpread1_Sheet1, (int)RowIndex.Gateway, col, Helper_IP.IPv6ByteArrayToString(pt.config.gateway));
                    SpGridHelper.SetCellValue(cFpSpread1_Sheet1, (int)RowIndex.Netmask, col, pt.config.mask);

                    pt.update_config = false;
                }
            }
        }

        /// <summary>
        /// A port with no report is redrawn on every call as Stop with n/a for DutMac. Otherwise
        /// the column is redrawn only when update_report is set. Start shows Start, and Stop shows
        /// Stop, Pass or Fail from the result. Any other state or result leaves the Progress cell
        /// as it was, while the counters and DUT MAC are still written.
        /// </summary>
        private void ShowReport()
        {
            int col = 0;
            foreach (Port pt in sel_ports_.Values)
            {
                col = sel_ports_.IndexOfKey(pt.uid);

                if (pt.report == null)
                {
                    SpGridHelper.SetCellType_PingState(cFpSpread1_Sheet1, (int)RowIndex.Progress, col, PingStateCellType.State.Stop);
                    SpGridHelper.SetCellValue(cFpSpread1_Sheet1, (int)RowIndex.DutMac, col, "n/a");
                }
                else if (pt.update_report)
                {
                    switch (pt.report.state)
                    {
                        case State.Start:
                            SpGridHelper.SetCellType_PingState(cFpSpread1_Sheet1, (int)RowIndex.Progress, col, PingStateCellType.State.Start);
                            break;

                        case State.Stop:

                            switch (pt.report.result)
                            {
                                case Result.NoneResult:
                                    SpGridHelper.SetCellType_PingState(cFpSpread1_Sheet1, (int)RowIndex.Progress, col, PingStateCellType.State.Stop);
                                    break;

                                case Result.Pass:
                                    SpGridHelper.SetCellType_PingState(cFpSpread1_Sheet1, (int)RowIndex.Progress, col, PingStateCellType.State.Pass);
                                    break;

                                case Result.Fail:
                                    SpGridHelper.SetCellType_PingState(cFpSpread1_Sheet1, (int)RowIndex.Progress, col, PingStateCellType.State.Fail);
                                    break;

                                default:
                                    break;
                            }

                            break;

                        default:
                            break;
                    }

                    SpGridHelper.SetCellValue(cFpSpread1_Sheet1, (int)RowIndex.Icmpv6Reply, col, pt.report.icmpv6_reply);
                    SpGridHelper.SetCellValue(cFpSpread1_Sheet1, (int)RowIndex.Icmpv6Timeout, col, pt.report.icmpv6_timeout);
                    SpGridHelper.SetCellValue(cFpSpread1_Sheet1, (int)RowIndex.GotNA, col, pt.report.got_neighbor_advertisement);
                    SpGridHelper.SetCellValue(cFpSpread1_Sheet1, (int)RowIndex.NSTimeout, col, pt.report.neighbor_solicitation_timeout);

                    string msa = Helper_MAC.MACByteArrayToString(pt.report.dut_sa);
                    // A null string from the MAC conversion is shown as n/a.
                    if (msa == null)
                    {
                        msa = "n/a";
                    }
                    SpGridHelper.SetCellValue(cFpSpread1_Sheet1, (int)RowIndex.DutMac, col, msa);

                    pt.update_report = false;
                }
            }
        }

        /// <summary>
        /// The column is taken from the sheet's active column, not from the sender, and its Tag
        /// gives the uid used to find the port. Only button index Ping triggers an action, which is
        /// a single-port ping.
        /// </summary>
        void ColHeadCellButtonClickEventHandler(object sender, MultiButtonCellType.ClickEventArgs e)
        {
            int col = cFpSpread1_Sheet1.ActiveColumnIndex;
            uint uid = Convert.ToUInt32(cFpSpread1_Sheet1.Columns[col].Tag);
            Port pt = all_ports_[uid];

            int button = e.ButtonIndex;

            switch (button)
            {
                case (int)ButtonType.Ping: Ping(pt.cid, pt.bid, pt.pid); break;
                default: break;
            }
        }

        /// <summary>
        /// Edits in columns past the selected count, in untagged columns, or for uids that are no
        /// longer selected are ignored. Numeric rows are converted from the cell Value and address
        /// rows are passed as cell Text. A settings edit marks the port dirty so that Apply sends
        /// it. The column is then redrawn from config, so the cell shows what the setter stored
        /// rather than the raw input.
        /// </summary>
        private void cFpSpread1_Change(object sender, ChangeEventArgs e)
        {
            if (e.Column > sel_ports_.Count - 1)
            {
                return;
            }

            if (cFpSpread1_Sheet1.Columns[e.Column].Tag == null)
            {
                return;
            }

            uint uid = Convert.ToUInt32(cFpSpread1_Sheet1.Columns[e.Column].Tag);
            if (!sel_ports_.ContainsKey(uid))
            {
                return;
            }

            Port pt = sel_ports_[uid];
            object value = cFpSpread1_Sheet1.Cells[e.Row, e.Column].Value;
            string text = cFpSpread1_Sheet1.Cells[e.Row, e.Column].Text;

            switch (e.Row)
            {
                case (int)RowIndex.PingCount: pt.config.SetPintNumber(Convert.ToInt32(value)); pt.dirty = true; break;
                case (int)RowIndex.Timeout: pt.config.SetPintTimeout(Convert.ToInt32(value)); pt.dirty = true; break;
                case (int)RowIndex.Interval: pt.config.SetPintDelay(Convert.ToInt32(value)); pt.dirty = true; break;
                case (int)RowIndex.SA: pt.config.SetSA(text); pt.dirty = true; break;
                case (int)RowIndex.DIP: pt.config.SetDIP(text); pt.dirty = true; break;
                case (int)RowIndex.SIP: pt.config.SetSIP(text); pt.dirty = true; break;
                case (int)RowIndex.Gateway: pt.config.SetGateway(text); pt.dirty = true; break;
                case (int)RowIndex.Netmask: pt.config.SetMask(Convert.ToInt32(value)); pt.dirty = true; break;
                default: break;
            }
            
            pt.update_config = true;
            update_config = true;

            TransferDataToWindow();
        }
        #endregion

        #region UI - CommonMethod

        /// <summary>
        /// Integer event codes passed to subscribers through PostEvent.
        /// </summary>
        public enum EventType : int
        {
            Apply,
            Ping,
            Clear,
        }

        
        /// <summary>
        /// Subscribers receive Apply, Ping and Clear requests with the affected ports and, for
        /// Apply and Ping, their configs. FormClosing sets it to null.
        /// </summary>
        public event CommonUseEventArgs.EventHandler EventHandler;

        #endregion

        #region UI - ToolStrip

        /// <summary>
        /// Dispatches on the item Name, so these strings must match the Name values set in the
        /// designer.
        /// </summary>
        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string btn_name = e.ClickedItem.Name;

            switch (btn_name)
            {
                case "toolStripButton_clear": Clear(); break;
                case "toolStripButton_port_map": SelectPorts(); break;
                case "toolStripButton_port_reset": ResetPorts(); break;
                case "toolStripButton_apply": Apply(); break;
                case "toolStripButton_ping": Ping(); break;
            }
        }

        /// <summary>
        /// Asks for confirmation first. It clears only reports of ports that are not running, so
        /// running pings keep their state. The Clear event still carries every selected port.
        /// </summary>
        private void Clear()
        {
            if (MessageBoxForm.Show(LanguageManage.L("All results will be lost! Click YES to clear all the results or NO to Cancel."), LanguageManage.L("Message"), MessageBoxButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes)
            {
                return;
            }

            foreach (Port pt in this.sel_ports_.Values)
            {
                if (pt.report != null)
                {
                    if (pt.report.state != State.Start)
                    {
                        pt.report.Clear();
                        pt.update_report = true;
                    }
                }
            }

            update_toolbar = true;
            update_report = true;

            TransferDataToWindow();
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Clear, sel_ports_.Values.ToArray());
        }

        /// <summary>
        /// The dialog receives the unselected and the selected ports. On OK it drops deselected
        /// ports and adds newly chosen ones from all_ports_. Every chosen uid must already be in
        /// all_ports_, because the indexer is used for the lookup. All columns are then rebuilt.
        /// </summary>
        private void SelectPorts()
        {
            CommonUse.Forms.SelectPortForm form = new CommonUse.Forms.SelectPortForm();
            CommonUse.PortBase[] unsuit_pts = CommonUse.Helper_Port.GetUnselectPorts(all_ports_.Values.ToArray(), sel_ports_.Values.ToArray());
            form.SetUnselectedPorts(unsuit_pts);
            form.SetSelectedPorts(sel_ports_.Values.ToArray());

            if (form.ShowDialog() == DialogResult.OK)
            {
                foreach (CommonUse.PortBase p in form.UnselOldPorts)
                {
                    if (sel_ports_.ContainsKey(p.uid))
                    {
                        sel_ports_.Remove(p.uid);
                    }
                }

                foreach (CommonUse.PortBase dp in form.SelectedPorts)
                {
                    if (!sel_ports_.ContainsKey(dp.uid))
                    {
                        sel_ports_.Add(dp.uid, all_ports_[dp.uid]);
                        sel_ports_[dp.uid].update_config = true;
                    }
                }

                foreach (Port p in sel_ports_.Values)
                {
                    p.update_config = true;
                    p.update_report = true;
                }

                update_toolbar = true;
                update_port = true;
                update_config = true;
                update_report = true;

                TransferDataToWindow();
            }
        }

        /// <summary>
        /// Empties the selection. The next redraw releases the cell types of every tagged column,
        /// because no uid is selected any more.
        /// </summary>
        private void ResetPorts()
        {
            sel_ports_.Clear();

            update_toolbar = true;
            update_port = true;

            TransferDataToWindow();
        }

        /// <summary>
        /// Leaving edit mode ends any cell edit in progress before the dirty configs are collected.
        /// Ports and configs go out as parallel arrays with matching indexes. dirty is not cleared
        /// here.
        /// </summary>
        private void Apply()
        {
            cFpSpread1.EditMode = false;

            List<PingIPv6Config> cfgs = new List<PingIPv6Config>();
            List<Port> pts = new List<Port>();

            foreach (Port p in sel_ports_.Values)
            {
                if (p.dirty)
                {
                    cfgs.Add(p.config);
                    pts.Add(p);
                }
            }

            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Apply, pts.ToArray(), cfgs.ToArray());
        }

        /// <summary>
        /// Looks the port up in all_ports_, so it works whether or not the port is selected, and
        /// sends its current config whether or not it is dirty.
        /// </summary>
        private void Ping(ushort cid, byte bid, byte pid)
        {
            cFpSpread1.EditMode = false;

            List<PingIPv6Config> cfgs = new List<PingIPv6Config>();
            List<Port> pts = new List<Port>();

            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            Port p = all_ports_[uid];
            cfgs.Add(p.config);
            pts.Add(p);

            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Ping, pts.ToArray(), cfgs.ToArray());
        }

        /// <summary>
        /// Sends every selected port that is not running, including ports that have no report yet.
        /// If all are running, the arrays are posted empty.
        /// </summary>
        private void Ping()
        {
            cFpSpread1.EditMode = false;

            List<PingIPv6Config> cfgs = new List<PingIPv6Config>();
            List<Port> pts = new List<Port>();

            foreach (Port p in sel_ports_.Values)
            {
                if (p.report == null || p.report.state != State.Start)
                {
                    cfgs.Add(p.config);
                    pts.Add(p);
                }
            }

            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Ping, pts.ToArray(), cfgs.ToArray());
        }
        
        #endregion

        #region CopyPaste
        /// <summary>
        /// Only a right click on a data cell opens the copy/paste menu, and only while the sheet
        /// has columns.
        /// </summary>
        private void cFpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            if (cFpSpread1_Sheet1.ColumnCount == 0)
            {
                return;
            }

            if (e.ColumnHeader || e.RowHeader || e.Row > cFpSpread1_Sheet1.RowCount - 1)
            {
                return;
            }

            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            SpGridCopyPasteMenu.DoCopyPaste(cFpSpread1_Sheet1, e.Row, e.Column, CopyPasteEventHandler);
        }

        /// <summary>
        /// Pasted values go through cFpSpread1_Change, so they update config and dirty exactly as a
        /// typed edit does.
        /// </summary>
        private void CopyPasteEventHandler(object sender, SheetViewEventArgs e)
        {
            cFpSpread1_Change(cFpSpread1, new ChangeEventArgs(cFpSpread1.GetRootWorkbook(), e.Row, e.Column));
        }
        #endregion

        /// <summary>
        /// Dropping the subscribers means no Apply, Ping or Clear event is posted after the form
        /// starts closing.
        /// </summary>
        private void PingIPv6Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            EventHandler = null;
        }

        #region  Language

        /// <summary>
        /// Translates the row and column headers, then the tooltip of each button in every Ping
        /// cell, from old_lng to new_lng. Texts are converted from the old language, so old_lng
        /// must be the language currently shown.
        /// </summary>
        public void ChangeLanguage(LanguageManage.LanguageType old_lng, LanguageManage.LanguageType new_lng)
        {
            LanguageManage.ChangeLanguage_SheetRowHead(old_lng, new_lng, cFpSpread1_Sheet1);
            LanguageManage.ChangeLanguage_SheetColumnHead(old_lng, new_lng, cFpSpread1_Sheet1);

            for (int col = 0; col < cFpSpread1_Sheet1.ColumnCount; col++)
            {
                MultiButtonCellType cell = cFpSpread1_Sheet1.Cells[(int)RowIndex.PingButton, col].CellType as MultiButtonCellType;

                if (cell != null)
                {
                    for (int i = 0; i < cell.ButtonCount; i++)
                    {
                        string tip = cell.GetButtonTooltip(i);
                        string new_tip = LanguageManage.ChangeLanguage(old_lng, new_lng, tip);
                        cell.SetButtonTooltip(i, new_tip);
                    }
                }
            }
        }
        #endregion

        #region Port

        /// <summary>
        /// Adds form-side state to PortBase. dirty marks configs edited in the grid for Apply.
        /// update_config and update_report are per-column redraw flags that ShowConfig and
        /// ShowReport clear after drawing.
        /// </summary>
        private class Port : PortBase
        {
            public bool dirty = false;
            public PingIPv6Config config = null;
            public Task.PingIPv6Task.Report report = null;
            public bool update_config = false;
            public bool update_report = false;
        }

        #endregion
    }
}
