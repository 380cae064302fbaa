/*
 * Shows per-port IPv4 ping settings and results in a spreadsheet grid, where each selected port
 * has one column and each RowIndex value names one row. Outside code feeds the form through
 * AddPort, DelPort, SetConfig, SetARPConfig, SetReport and ClearReport. Each of these stores data
 * in a Port record, raises dirty flags, and calls TransferDataToWindow, which redraws only what
 * the flags mark. Grid edits write back into the selected port's config. The toolbar and cell
 * buttons post Apply, Ping or Clear events to the EventHandler subscriber. all_ports_ and
 * all_ports_-derived sel_ports_ share the same Port objects, and a port's column is its position
 * in the uid-sorted sel_ports_.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonUse;
using CommonUse.Forms;
using CommonUse.Language;
using CommonUse.Spread9;
using Configuration;
using Task;

namespace TaskForm
{
    public partial class PingIPv4Form : Form
    {
        /// <summary>
        /// Sent as an int code in every posted event so the subscriber can tell which action the
        /// user took.
        /// </summary>
        public enum EventType
        {
            Apply,
            Ping,
            Clear,
        }
        /// <summary>
        /// Each value is the grid row it names, so the order must match the row_head table in
        /// InitGrid; for example Progress is 9, the same number ReleaseGifCellType uses directly.
        /// </summary>
        public enum RowIndex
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
            IcmpReply,
            IcmpTimeout,
            ArpReply,
            ArpTimeout,
            DutMac,
        }
        /// <summary>
        /// Button index inside the multi-button cell; ColHeadCellButtonClickEventHandler compares
        /// it with e.ButtonIndex.
        /// </summary>
        public enum ButtonType
        {
            Ping = 0,
        }
        public enum ProgressState
        {
            Start,
            Stop,
            Pass,
            Fail,
        }

        /// <summary>
        /// Subscriber for the Apply, Ping and Clear events posted through
        /// CommonUseEventArgs.PostEvent; it is set to null when the form closes.
        /// </summary>
        public event CommonUseEventArgs.EventHandler EventHandler = null;

        /// <summary>
        /// Per-port record holding the config and report this grid displays, plus per-port redraw
        /// flags that ShowConfig and ShowReport read and then clear.
        /// </summary>
        private class Port : PortBase
        {
            /// <summary>
            /// Set by grid edits in cFpSpread1_Change; Apply sends only ports whose flag is true.
            /// </summary>
            public bool dirty = false;//Config or test changed.
            /// <summary>
            /// Holds the result of Clone from SetConfig, or whatever TansferToPingIPv4Config writes
            /// through its ref argument.
            /// </summary>
            public PingIPv4Config config = null;
            public PingIPv4Task.Report report = null;
            public bool update_config;
            public bool update_report;
        }
        /// <summary>
        /// Every port the form knows about, keyed by uid; membership here decides whether the Set
        /// and Clear calls act at all.
        /// </summary>
        private SortedList<uint, Port> all_ports_ = new SortedList<uint, Port>();
        /// <summary>
        /// Ports currently shown as columns; a port's column index is sel_ports_.IndexOfKey(uid),
        /// so inserting or removing a key shifts the columns of later ports.
        /// </summary>
        private SortedList<uint, Port> sel_ports_ = new SortedList<uint, Port>();

        /// <summary>
        /// Form-wide flags consumed in a fixed order by TransferDataToWindow; each one is reset
        /// after its step runs.
        /// </summary>
        private bool update_toolbar = true;
        private bool update_port = true;
        private bool update_config = true;
        private bool update_report = true;

        MultiButtonCellType CellType_ping_button = new MultiButtonCellType();

        /// <summary>
        /// The grid rows must exist before the language switch, because ChangeLanguage translates
        /// the sheet's row heads and button tooltips.
        /// </summary>
        public PingIPv4Form()
        {
            InitializeComponent();
            InitGrid();

            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.ORIGINAL, LanguageManage.CurrentLanguageType, this);
            ChangeLanguage(LanguageManage.LanguageType.ORIGINAL, LanguageManage.CurrentLanguageType);
        }

        /// <summary>
        /// Forces a toolbar pass so the buttons' enabled states match the current ports before the
        /// form first appears.
        /// </summary>
        private void PingIPv4Form_Load(object sender, EventArgs e)
        {
            update_toolbar = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Builds the fixed row layout; each row_head entry is passed to SpGridHelper.GenRows as a
        /// number, an English row label and an empty string, in RowIndex order.
        /// </summary>
        void InitGrid()
        {
            //row head
            Object[,] row_head = new Object[,] {
                {11, "Execute Ping", string.Empty},
                {82, "Ping Count", string.Empty},
                {83, "Ping Timeout(s)", string.Empty},
                {84, "Ping Interval(ms)", string.Empty},
                {4, "Source MAC Address", string.Empty},
                {5, "Destination IPv4 Address", string.Empty},
                {5, "Source IPv4 Address", string.Empty},
                {5, "Gateway", string.Empty},
                {69, "Netmask", string.Empty},
                {9, "Progress State", string.Empty},
                {62, "ICMP Reply", string.Empty},
                {62, "ICMP Timeout", string.Empty},
                {62, "ARP Reply", string.Empty},
                {62, "ARP Timeout", string.Empty},
                {11, "DUT MAC", string.Empty},
            };

            //set grid's properities
            SpGridHelper.SetGridDefaultProperty(cFpSpread1);
            //set sheet's properities
            SpGridHelper.SetGridSheetDefaultProperty(cFpSpread1_Sheet1);
            //generate grid's content
            SpGridHelper.GenRows(cFpSpread1_Sheet1, row_head);

            //set the columns' width by default
            cFpSpread1_Sheet1.RowHeader.Columns[0].Width = 150f;
            // The frozen row is row 0, the ping button row, so the buttons stay visible while the
            // sheet scrolls.
            cFpSpread1_Sheet1.Columns.Default.Width = 255;

            //set frozen row
            cFpSpread1_Sheet1.FrozenRowCount = 1;
        }

        /// <summary>
        /// Puts a single column on the sheet and places the form's CellType_ping_button in its top
        /// cell.
        /// </summary>
        void Test()
        {
            cFpSpread1_Sheet1.ColumnCount = 1;
            cFpSpread1_Sheet1.Cells[0, 0].CellType = CellType_ping_button;
        }

        /// <summary>
        /// Duplicate uids are ignored. A new Port is filled through Init from pt's identifiers, and
        /// it is added to both lists so the port appears as a column at once.
        /// </summary>
        public void AddPort(PortBase pt)
        {
            uint uid = pt.uid;
            if (all_ports_.ContainsKey(uid))
            {
                return;
            }

            Port port = new Port(); port.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);
            all_ports_.Add(uid, port);

            sel_ports_.Add(uid, port);

            // All selected columns are redrawn because the sorted insert can move other ports;
            // with uids 10 and 30 selected, adding 20 shifts 30 from column 1 to column 2.
            foreach (Port p in sel_ports_.Values)
            {
                p.update_config = true;
                p.update_report = true;
            }
            update_report = true;
            update_config = true;
            update_toolbar = true;
            update_port = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// The uid is rebuilt from cid, bid and pid with PortBase.encodeUid; unknown ports are
        /// ignored, and a known port is dropped from both lists before every remaining column is
        /// redrawn.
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
            update_report = true;
            update_config = true;
            update_toolbar = true;
            update_port = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Unknown ports and null configs are ignored. Only this port is flagged for a config
        /// redraw, and the toolbar is left as it is.
        /// </summary>
        public void SetConfig(ushort cid, byte bid, byte pid, PingIPv4Config config)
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
        /// The port's stored config is passed by ref, so TansferToPingIPv4Config can fill or
        /// replace it; a null arp_config changes nothing.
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

            arp_config.TansferToPingIPv4Config(ref all_ports_[uid].config);
            all_ports_[uid].update_config = true;

            update_config = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// A null report clears the stored report, so ShowReport falls back to the Stop icon and
        /// "n/a". The toolbar is refreshed too, because the report's state and result decide which
        /// buttons are enabled.
        /// </summary>
        public void SetReport(ushort cid, byte bid, byte pid, PingIPv4Task.Report report)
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
        /// Clears the stored report in place when one exists; the port is flagged for redraw even
        /// when there is no report.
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
        /// True as soon as any selected port has a report whose result is not NoneResult; with no
        /// selected ports it returns false.
        /// </summary>
        bool HasResult()
        {
            foreach (Port p in sel_ports_.Values)
            {
                if (p.report != null && p.report.result != PingIPv4Task.Result.NoneResult)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns false for the first port that lacks a report or is not in the Start state; with
        /// no selected ports it returns true because the loop never runs.
        /// </summary>
        bool AllPortsPingStart()
        {
            foreach (Port p in sel_ports_.Values)
            {
                if (p.report == null)
                {
                    return false;
                }
                if (p.report.state != PingIPv4Task.State.Start)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Scans in uid order and returns true at a started port, but the scan ends with false at
        /// the first port that has no report.
        /// </summary>
        bool SomePortsPingStart()
        {
            foreach (Port p in sel_ports_.Values)
            {
                if (p.report == null)
                {
                    return false;
                }
                if (p.report.state == PingIPv4Task.State.Start)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Example: two selected ports, one running and one stopped with a Pass result, give
        /// has_report true and all_ping false, so Clear and Ping are both enabled.
        /// </summary>
        void ChangeUI_Toolbar()
        {
            bool has_report = this.HasResult();
            bool some_port = this.all_ports_.Count != 0;
            bool any_port = this.sel_ports_.Count != 0;
            bool all_ping = this.AllPortsPingStart();
            bool any_ping = this.SomePortsPingStart();

            toolStripButton_clear.Enabled = has_report && !all_ping;
            toolStripButton_port_map.Enabled = some_port;
            toolStripButton_port_reset.Enabled = any_port;
            toolStripButton_apply.Enabled = any_port;
            toolStripButton_ping.Enabled = any_port && !all_ping;
        }
        /// <summary>
        /// Disables a column's ping button while that port's report is in the Start state. Ports
        /// with no report are skipped, so their buttons keep the enabled state set by SetCellType.
        /// </summary>
        void ChangeUI_GridButton()
        {
            foreach (Port p in sel_ports_.Values)
            {
                if (p.report == null)
                {
                    continue;
                }
                bool in_ping = p.report.state == PingIPv4Task.State.Start;
                int index = sel_ports_.IndexOfKey(p.uid);
                MultiButtonCellType b1 = cFpSpread1_Sheet1.Cells[(int)RowIndex.PingButton, index].CellType as MultiButtonCellType;
                if (b1 != null)
                {
                    b1.EnableButton((int)ButtonType.Ping, !in_ping);
                }
            }
        }
        /// <summary>
        /// Runs before SetColCount reshapes the sheet, because a column's Tag is the only link back
        /// to its port. Buttons in columns whose uid is no longer selected get the click handler
        /// detached and are then released and disposed.
        /// </summary>
        void ReleaseButton()
        {
            for (int i = 0; i < cFpSpread1_Sheet1.ColumnCount; i++)
            {
                if (cFpSpread1_Sheet1.Columns[i].Tag == null)
                {
                    continue;
                }
                uint uid = Convert.ToUInt32(cFpSpread1_Sheet1.Columns[i].Tag);
                if (!sel_ports_.ContainsKey(uid))
                {
                    MultiButtonCellType button = cFpSpread1_Sheet1.Cells[(int)RowIndex.PingButton, i].CellType as MultiButtonCellType;
                    if (button != null)
                    {
                        button.Click -= new MultiButtonCellType.ClickEventHandler(ColHeadCellButtonClickEventHandler);
                        button.Release();
                        button.Dispose();
                    }
                }
            }
        }
        /// <summary>
        /// Row 9 is the Progress row; its cell type is disposed for columns whose tagged uid is no
        /// longer selected, just as ReleaseButton does for the button row.
        /// </summary>
        void ReleaseGifCellType()
        {
            for (int i = 0; i < cFpSpread1_Sheet1.ColumnCount; i++)
            {
                if (cFpSpread1_Sheet1.Columns[i].Tag == null)
                {
                    continue;
                }
                uint uid = Convert.ToUInt32(cFpSpread1_Sheet1.Columns[i].Tag);
                if (!sel_ports_.ContainsKey(uid))
                {
                    GifPictureCellType gif = cFpSpread1_Sheet1.Cells[9, i].CellType as GifPictureCellType;
                    if (gif != null)
                    {
                        gif.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// A port change rebuilds columns and cell types and then shows config and report. The
        /// separate config and report steps that follow only touch ports whose own flags are still
        /// set, so a port already drawn in the first step is not redrawn.
        /// </summary>
        void TransferDataToWindow()
        {
            if (update_port)
            {
                this.ReleaseButton();
                this.ReleaseGifCellType();
                this.SetColCount();
                this.SetCellType();

                this.ShowConfig();
                this.ShowReport();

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

        void TransferDataFromWindow()
        {

        }

        void SetColCount()
        {
            SpGridHelper.SetColumnCount(cFpSpread1_Sheet1, this.sel_ports_.Values.ToArray());
        }

        /// <summary>
        /// For each selected column this installs the ping button with its click handler and
        /// enables it. It also locks the result rows from Progress through DutMac with a gray
        /// background so the user cannot edit them.
        /// </summary>
        void SetCellType()
        {
            int index = 0;
            foreach (Port p in sel_ports_.Values)
            {
                index = sel_ports_.IndexOfKey(p.uid);
                SpGridHelper.SetCellType_MulButtonType_Ping(cFpSpread1, (int)RowIndex.PingButton, index, ColHeadCellButtonClickEventHandler);
                MultiButtonCellType button_Ping = cFpSpread1_Sheet1.Cells[(int)RowIndex.PingButton, index].CellType as MultiButtonCellType;
                if (button_Ping != null)
                {
                    button_Ping.EnableButton((int)ButtonType.Ping, true);
                }
                SpGridHelper.LockCellsWithGrayBack(cFpSpread1_Sheet1, (int)RowIndex.Progress, index, (int)RowIndex.DutMac, index, true);
            }
        }

        /// <summary>
        /// Ports with a null config are skipped entirely, so their column gets neither a header nor
        /// a Tag.
        /// </summary>
        void ShowConfig()
        {
            int index = 0;
            foreach (Port p in sel_ports_.Values)
            {
                if (p.config != null)
                {
                    if (p.update_config)
                    {
                        index = sel_ports_.IndexOfKey(p.uid);
                        cFpSpread1_Sheet1.ColumnHeader.Cells.Get(0, index).Value = LanguageManage.L(p.PortName);
                        // The uid stored in Tag is how ReleaseButton, cFpSpread1_Change and the
                        // ping button handler find the port behind a column.
                        cFpSpread1_Sheet1.Columns[index].Tag = p.uid;
                        SpGridHelper.SetCellValue(cFpSpread1_Sheet1, (int)RowIndex.PingCount, index, p.config.ping_number);
                        SpGridHelper.SetCellValue(cFpSpread1_Sheet1, (int)RowIndex.Timeout, index, p.config.ping_timeout);
                        SpGridHelper.SetCellValue(cFpSpread1_Sheet1, (int)RowIndex.Interval, index, p.config.ping_delay);
                        SpGridHelper.SetCellValue(cFpSpread1_Sheet1, (int)RowIndex.SA, index, Helper_MAC.MACByteArrayToString(p.config.mac));
                        SpGridHelper.SetCellValue(cFpSpread1_Sheet1, (int)RowIndex.DIP, index, Helper_IP.IPByteArrayToString(p.config.dip));
                        SpGridHelper.SetCellValue(cFpSpread1_Sheet1, (int)RowIndex.SIP, index, Helper_IP.IPByteArrayToString(p.config.sip));
                        SpGridHelper.SetCellValue(cFpSpread1_Sheet1, (int)RowIndex.Gateway, index, Helper_IP.IPByteArrayToString(p.config.gateway));
                        SpGridHelper.SetCellValue(cFpSpread1_Sheet1, (int)RowIndex.Netmask, index, p.config.mask);

                        p.update_config = false;
                    }
                }
            }

        }
        /// <summary>
        /// A port with no report is redrawn with the Stop state and "n/a" on every call. A port
        /// with a report is redrawn only while its update_report flag is set.
        /// </summary>
        void ShowReport()
        {
            int index = 0;
            foreach (Port p in sel_ports_.Values)
            {
                index = sel_ports_.IndexOfKey(p.uid);
                if (p.report == null)//显示默认值
                {
                    SpGridHelper.SetCellType_PingState(cFpSpread1_Sheet1, (int)RowIndex.Progress, index, PingStateCellType.State.Stop);
                    SpGridHelper.SetCellValue(cFpSpread1_Sheet1, (int)RowIndex.DutMac, index, "n/a");
                }
                else if (p.update_report)
                {
                    // A stopped task shows its result (none, pass or fail) as the progress icon,
                    // while a started task always shows the Start icon.
                    switch (p.report.state)
                    {
                        case PingIPv4Task.State.Stop:
                            switch (p.report.result)
                            {
                                case PingIPv4Task.Result.NoneResult:
                                    SpGridHelper.SetCellType_PingState(cFpSpread1_Sheet1, (int)RowIndex.Progress, index, PingStateCellType.State.Stop);
                                    break;
                                case PingIPv4Task.Result.Pass:
                                    SpGridHelper.SetCellType_PingState(cFpSpread1_Sheet1, (int)RowIndex.Progress, index, PingStateCellType.State.Pass);
                                    break;
                                case PingIPv4Task.Result.Fail:
                                    SpGridHelper.SetCellType_PingState(cFpSpread1_Sheet1, (int)RowIndex.Progress, index, PingStateCellType.State.Fail);
                                    break;
                                default: break;
                            }
                            break;
                        case PingIPv4Task.State.Start:
                            SpGridHelper.SetCellType_PingState(cFpSpread1_Sheet1, (int)RowIndex.Progress, index, PingStateCellType.State.Start);
                            break;
                        default: break;
                    }
                    SpGridHelper.SetCellValue(cFpSpread1_Sheet1, (int)RowIndex.IcmpReply, index, p.report.icmp_reply);
                    SpGridHelper.SetCellValue(cFpSpread1_Sheet1, (int)RowIndex.IcmpTimeout, index, p.report.icmp_timeout);
                    SpGridHelper.SetCellValue(cFpSpread1_Sheet1, (int)RowIndex.ArpReply, index, p.report.arp_reply);
                    SpGridHelper.SetCellValue(cFpSpread1_Sheet1, (int)RowIndex.ArpTimeout, index, p.report.arp_timeout);
                    // A null MAC string is shown as "n/a", the same text a port without a report
                    // gets.
                    String temp = Helper_MAC.MACByteArrayToString(p.report.dut_sa);
                    if (temp == null)
                    {
                        temp = "n/a";
                    }
                    SpGridHelper.SetCellValue(cFpSpread1_Sheet1, (int)RowIndex.DutMac, index, temp);
                    p.update_report = false;
                }
            }
        }

        /// <summary>
        /// The port is found from the sheet's active column, whose Tag holds the uid, rather than
        /// from sender. Button index 0 pings only that port.
        /// </summary>
        private void ColHeadCellButtonClickEventHandler(Object sender, MultiButtonCellType.ClickEventArgs e)
        {
            int index_col = cFpSpread1_Sheet1.ActiveColumnIndex;
            uint uid = Convert.ToUInt32(cFpSpread1_Sheet1.Columns[index_col].Tag);
            Port port = all_ports_[uid];

            int index_button = e.ButtonIndex;
            switch (index_button)
            {
                case (int)ButtonType.Ping:
                    Ping(port.cid, port.bid, port.pid);
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Edits are ignored when the column is beyond the selected count, has no Tag, or holds a
        /// uid that is not selected. Numeric rows go through Convert.ToInt32 on the cell value, and
        /// address rows pass the displayed text to the config setters.
        /// </summary>
        private void cFpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            if (e.Column > sel_ports_.Count - 1)
            {
                return;
            }
            if (cFpSpread1_Sheet1.Columns[e.Column].Tag == null)
            {
                return;
            }
            uint test_id = Convert.ToUInt32(cFpSpread1_Sheet1.Columns[e.Column].Tag);
            if (!sel_ports_.ContainsKey(test_id))
            {
                return;
            }
            Port p = sel_ports_[test_id];
            object val = cFpSpread1_Sheet1.Cells[e.Row, e.Column].Value;
            string text = cFpSpread1_Sheet1.Cells[e.Row, e.Column].Text;
            switch (e.Row)
            {
                case (int)RowIndex.PingCount: p.config.SetPingNumber(Convert.ToInt32(val)); p.dirty = true; break;
                case (int)RowIndex.Timeout: p.config.SetPingTimeout(Convert.ToInt32(val)); p.dirty = true; break;
                case (int)RowIndex.Interval: p.config.SetPingDelay(Convert.ToInt32(val)); p.dirty = true; break;
                case (int)RowIndex.SA: p.config.SetSA(text); p.dirty = true; break;
                case (int)RowIndex.DIP: p.config.SetDIP(text); p.dirty = true; break;
                case (int)RowIndex.SIP: p.config.SetSIP(text); p.dirty = true; break;
                case (int)RowIndex.Gateway: p.config.SetGateway(text); p.dirty = true; break;
                case (int)RowIndex.Netmask: p.config.SetMask(Convert.ToInt32(val)); p.dirty = true; break;
                default: break;
            }
            // The column is redrawn from the config after the setter runs, so the cell shows what
            // the config now holds. Edits to rows outside the switch also reach this redraw.
            p.update_config = true;
            update_config = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Buttons are told apart by their designer Name strings, so renaming a button in the
        /// designer needs the matching case changed here.
        /// </summary>
        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "toolStripButton_clear":
                    Clear(); break;
                case "toolStripButton_port_reset":
                    ResetPorts(); break;
                case "toolStripButton_port_map":
                    SelectPorts(); break;
                case "toolStripButton_apply":
                    Apply(); break;
                case "toolStripButton_ping":
                    Ping(); break;
                default: break;
            }
        }
        /// <summary>
        /// Asks for confirmation first. Reports of ports still pinging are left untouched, but the
        /// Clear event still lists every selected port.
        /// </summary>
        void Clear()
        {
            if (MessageBoxForm.Show(LanguageManage.L("All results will be lost! Click YES to clear all the results or NO to Cancel."),
                LanguageManage.L("Message"), MessageBoxButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes)
            {
                return;
            }
            foreach (Port p in sel_ports_.Values)
            {
                if (p.report == null)
                {
                    continue;
                }
                if (p.report.state == PingIPv4Task.State.Start)
                {
                    continue;
                }
                p.report.Clear();
                p.update_report = true;
            }
            update_toolbar = true;
            update_report = true;

            this.TransferDataToWindow();
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Clear, sel_ports_.Values.ToArray(), (object[])null, (object[])null, false);
        }

        /// <summary>
        /// Removals are applied before additions. Added entries are the same Port objects taken
        /// from all_ports_, so their config, report and dirty state carry over. All flags are then
        /// raised for a full rebuild.
        /// </summary>
        void SelectPorts()
        {
            SelectPortForm form = new SelectPortForm();
            PortBase[] unsel = Helper_Port.GetUnselectPorts(all_ports_.Values.ToArray(), sel_ports_.Values.ToArray());
            form.SetUnselectedPorts(unsel);
            form.SetSelectedPorts(sel_ports_.Values.ToArray());
            if (form.ShowDialog() == DialogResult.OK)
            {
                //un sel.
                foreach (PortBase p in form.UnselOldPorts)
                {
                    if (sel_ports_.ContainsKey(p.uid))
                    {
                        sel_ports_.Remove(p.uid);
                    }
                }
                //sel new
                foreach (PortBase p in form.SelectedPorts)
                {
                    if (!sel_ports_.ContainsKey(p.uid))
                    {
                        sel_ports_.Add(p.uid, all_ports_[p.uid]);
                        sel_ports_[p.uid].update_config = true;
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
        /// Empties only the selection; the ports stay in all_ports_ and can be chosen again through
        /// SelectPorts.
        /// </summary>
        void ResetPorts()
        {
            sel_ports_.Clear();
            update_toolbar = true;
            update_port = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// EditMode is turned off first so a cell still being edited is ended before configs are
        /// gathered. config_list and port_list are built in step, so item i of one belongs to item
        /// i of the other.
        /// </summary>
        private void Apply()
        {
            this.cFpSpread1.EditMode = false;
            List<PingIPv4Config> config_list = new List<PingIPv4Config>();
            List<Port> port_list = new List<Port>();
            foreach (Port p in sel_ports_.Values)
            {
                if (p.dirty == false)
                {
                    continue;
                }
                config_list.Add(p.config);
                port_list.Add(p);
            }
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Apply, port_list.ToArray(), config_list.ToArray(), (object[])null, false);
        }

        /// <summary>
        /// Looks the port up in all_ports_, so it need not be selected; an unknown uid posts no
        /// event.
        /// </summary>
        private void Ping(ushort cid, byte bid, byte pid)
        {
            this.cFpSpread1.EditMode = false;
            List<PingIPv4Config> config_list = new List<PingIPv4Config>();
            List<Port> port_list = new List<Port>();

            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }
            Port p = all_ports_[uid];
            config_list.Add(p.config);
            port_list.Add(p);

            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Ping, port_list.ToArray(), config_list.ToArray(), (object[])null, false);
        }

        /// <summary>
        /// Sends every selected port that is not already running, including ports that have never
        /// had a report.
        /// </summary>
        private void Ping()
        {
            this.cFpSpread1.EditMode = false;
            List<PingIPv4Config> config_list = new List<PingIPv4Config>();
            List<Port> port_list = new List<Port>();
            foreach (Port p in sel_ports_.Values)
            {
                if (p.report == null || p.report.state != PingIPv4Task.State.Start)
                {
                    config_list.Add(p.config);
                    port_list.Add(p);
                }
            }

            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Ping, port_list.ToArray(), config_list.ToArray(), (object[])null, false);
        }

        /// <summary>
        /// Header clicks, clicks on an empty sheet and rows beyond the sheet are ignored. A right
        /// click opens the copy/paste menu, whose cell changes are routed back through
        /// fpSpread1_Sheet1_CellChanged.
        /// </summary>
        private void cFpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            if (cFpSpread1_Sheet1.ColumnCount == 0)
            {
                return;
            }
            if (e.ColumnHeader || e.RowHeader || e.Row > cFpSpread1_Sheet1.RowCount - 1)
            {
                return;
            }
            if (e.Button == MouseButtons.Right)
            {
                CommonUse.Spread9.SpGridCopyPasteMenu.DoCopyPaste(cFpSpread1_Sheet1, e.Row, e.Column, new SpGridCopyPasteMenu.EventHandler(fpSpread1_Sheet1_CellChanged));
            }
        }
        /// <summary>
        /// Wraps the pasted cell's row and column in a ChangeEventArgs so pasted values follow the
        /// same write-back path as typed edits.
        /// </summary>
        private void fpSpread1_Sheet1_CellChanged(Object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
        {
            cFpSpread1_Change(cFpSpread1, new FarPoint.Win.Spread.ChangeEventArgs(cFpSpread1.GetRootWorkbook(), e.Row, e.Column));
        }
        /// <summary>
        /// Dropping the subscriber means no Apply, Ping or Clear event is posted once the form is
        /// closing.
        /// </summary>
        private void PingIPv4Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.EventHandler = null;
        }

        #region "ChangeLanguage"

        /// <summary>
        /// Translates the sheet's row and column heads, then the tooltip of each button in row 0 of
        /// every column that holds a multi-button cell.
        /// </summary>
        public void ChangeLanguage(LanguageManage.LanguageType old_lng, LanguageManage.LanguageType new_lng)
        {
            LanguageManage.ChangeLanguage_SheetRowHead(old_lng, new_lng, cFpSpread1_Sheet1);
            LanguageManage.ChangeLanguage_SheetColumnHead(old_lng, new_lng, cFpSpread1_Sheet1);
            for (int i = 0; i < cFpSpread1_Sheet1.ColumnCount; i++)
            {
                MultiButtonCellType test_Button = cFpSpread1_Sheet1.Cells[0, i].CellType as MultiButtonCellType;
                if (test_Button == null)
                {
                    continue;
                }
                for (int j = 0; j < test_Button.ButtonCount; j++)
                {
                    string tooltip = test_Button.GetButtonTooltip(j);
                    string new_tooltip = LanguageManage.ChangeLanguage(old_lng, new_lng, tooltip);
                    test_Button.SetButtonTooltip(j, new_tooltip);
                }
            }
        }

        #endregion
    }
}
