/*
 * Shows DHCPv4 client settings and results in a spreadsheet, with one column per selected port and
 * one row per RowIndex value. Callers feed in ports, configs and reports through AddPort, DelPort,
 * SetConfig and SetReport. Each of these sets per-port and form-level update flags and then calls
 * TransferDataToWindow, which redraws only what those flags mark and then clears them. User
 * actions either edit the client MAC in the port's config directly or post Release, Start or Stop
 * events through EventHandler; the grid's result rows change only when a later SetReport arrives.
 * all_ports_ holds every known port and sel_ports_ holds the shown subset, and a column index is
 * always the port's position in sel_ports_.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using CommonUse;
using CommonUse.Language;
using CommonUse.Spread9;
using CommonUse.Forms;
using Configuration;
using Task;
using TaskForm;

namespace TaskForm
{
    public partial class Dhcpv4ClientForm : Form
    {
        /// <summary>
        /// Sheet row positions; the enum is cast straight to row indexes, so its order must match
        /// the rows array built in InitGrid.
        /// </summary>
        public enum RowIndex
        {
            /// <summary>
            /// Row 0 holds the per-column button cells and is the row frozen by InitGrid.
            /// </summary>
            Button = 0,
            ClientMAC,
            ClientIP,
            SubnetMask,
            ServerMAC,
            ServerIP,
            ClientObtainedLeaseTime,
            ClientLeaseExpiresTime
        };

        /// <summary>
        /// Integer codes passed as the event id to CommonUseEventArgs.PostEvent by Release, Start
        /// and Stop.
        /// </summary>
        public enum EventType
        {
            Release = 0,
            Start,
            Stop
        };

        /// <summary>
        /// Per-port state shared by both port lists; update_config and update_report tell
        /// ShowConfig and ShowReport which columns need redrawing, and dirty is set when the client
        /// MAC is edited in the grid.
        /// </summary>
        private class Port : PortBase
        {
            public bool dirty;
            public Dhcpv4ClientConfig config;
            public Dhcpv4ClientTask.Report report;
            public bool update_config;
            public bool update_report;

            public Port()
            {
            }
        }

        /// <summary>
        /// Receives Release, Start and Stop requests; it is cleared on FormClosing, so no events
        /// are posted after the form starts closing.
        /// </summary>
        public event CommonUseEventArgs.EventHandler EventHandler;

        /// <summary>
        /// Button indexes inside each MultiButtonCellType; ColHeadCellButtonClickEventHandler acts
        /// only on Release and Start.
        /// </summary>
        public enum ButtonType
        {
            Release = 0,
            Start,
            Stop
        };

        /// <summary>
        /// Both lists are keyed by uid and hold the same Port instances, so a change made through
        /// one list is seen through the other; SortedList keeps the columns in ascending uid order.
        /// </summary>
        SortedList<uint, Port> all_ports_ = new SortedList<uint, Port>();
        SortedList<uint, Port> sel_ports_ = new SortedList<uint, Port>();
        /// <summary>
        /// Form-level dirty flags read by TransferDataToWindow; update_port starts true so the
        /// first pass builds the columns.
        /// </summary>
        bool update_toolbar = true;
        bool update_port = true;
        bool update_config = true;
        bool update_report = true;

        /// <summary>
        /// The grid rows must exist before the language switch so that their headers can be
        /// translated.
        /// </summary>
        public Dhcpv4ClientForm()
        {
            InitializeComponent();

            InitGrid();

            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.EN, LanguageManage.CurrentLanguageType, this);

            ChangeLanguage(LanguageManage.LanguageType.EN, LanguageManage.CurrentLanguageType);
        }

        private void Dhcpv4ClientForm_Load(object sender, EventArgs e)
        {
            // Forces the toolbar to be re-evaluated when the form is shown, even if an earlier
            // AddPort already cleared the flag.
            update_toolbar = true;

            TransferDataToWindow();
        }

        /// <summary>
        /// Builds the fixed rows: each entry's text becomes a row header, and the entry order must
        /// match RowIndex.
        /// </summary>
        private void InitGrid()
        {
            object[,] rows = new object[,] {
                { 11, "Execute", String.Empty },
                { 4, "Client MAC Address", String.Empty  },
                { 11, "Client IPv4 Address", String.Empty  },
                { 11, "IPv4 Subnet Mask", String.Empty  },
                { 11, "Server MAC Address", String.Empty  },
                { 11, "Server IPv4 Address", String.Empty  },
                { 15, "Lease Obtained", String.Empty  },
                { 15, "Lease Expires", String.Empty  }
            };

            SpGridHelper.SetGridDefaultProperty(cFpSpread1);
            SpGridHelper.SetGridSheetDefaultProperty(cFpSpread1_Sheet1);

            SpGridHelper.GenRows(cFpSpread1_Sheet1, rows);

            cFpSpread1_Sheet1.RowHeader.Columns[0].Width = 180f;
            cFpSpread1_Sheet1.Columns.Default.Width = 255f;

            // Freezing one row keeps the button row in view while the sheet scrolls.
            cFpSpread1_Sheet1.FrozenRowCount = 1;
        }

        /// <summary>
        /// Adds the port and selects it at once; a uid that is already known is ignored.
        /// </summary>
        public void AddPort(PortBase pt)
        {
            uint uid = pt.uid;

            if (all_ports_.ContainsKey(uid)) {
                return;
            }

            Port port = new Port();

            // The new port has no config yet, so ShowConfig skips it and its column gets no header
            // name or uid Tag until SetConfig supplies a config.
            port.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);
            // With no report the column shows "n/a" in the result rows.
            port.update_report = true;

            all_ports_.Add(uid, port);
            sel_ports_.Add(uid, port);

            update_toolbar = true;
            update_port = true;

            // update_port makes this a full rebuild: old button cells are released, columns are
            // resized and cell types are recreated.
            this.TransferDataToWindow();
        }

        public void DelPort(UInt16 cid, Byte bid, Byte pid, String card_name)
        {
            // The key is rebuilt from the card, board and port numbers, so it must match the uid
            // of the port passed to AddPort.
            uint uid = PortBase.encodeUid(cid, bid, pid);

            if (!all_ports_.ContainsKey(uid)) { // port does not exist!
                return;
            }

            all_ports_.Remove(uid);
            sel_ports_.Remove(uid);

            this.update_toolbar = true;
            this.update_port = true;

            this.TransferDataToWindow();
        }

        /// <summary>
        /// Stores the result of config.Clone() rather than the caller's reference, so grid edits
        /// applied through SetSA work on the form's own object. Unknown ports and a null config are
        /// ignored, and any earlier config is kept.
        /// </summary>
        public void SetConfig(UInt16 cid, Byte bid, Byte pid, Configuration.Dhcpv4ClientConfig config)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);

            if (!all_ports_.ContainsKey(uid)) {
                return;
            }

            if (config == null) {
                return;
            }

            all_ports_[uid].config = config.Clone();
            all_ports_[uid].update_config = true;

            this.update_config = true;

            this.TransferDataToWindow();
        }

        /// <summary>
        /// A null report is accepted and clears the stored one, which returns the column's result
        /// rows to "n/a".
        /// </summary>
        public void SetReport(UInt16 cid, Byte bid, Byte pid, Dhcpv4ClientTask.Report report)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);

            if (!all_ports_.ContainsKey(uid)) {
                return;
            }

            if (report == null) {
                all_ports_[uid].report = null;
            }
            else {
                all_ports_[uid].report = report.Clone();
            }

            all_ports_[uid].update_report = true;

            // The toolbar and grid buttons depend on report state, so they are recomputed too.
            this.update_toolbar = true;
            this.update_report = true;

            this.TransferDataToWindow();
        }

        /// <summary>
        /// True when at least one selected port has a report with a result; this enables the
        /// toolbar Release button.
        /// </summary>
        private bool SomePortsHasResult()
        {
            foreach (Port port in this.sel_ports_.Values) {
                if (port.report != null && port.report.HasResult()) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Ports without a report count as not started. With no selected ports this returns true,
        /// but the Start button still stays disabled because it also needs a selection.
        /// </summary>
        private bool AllPortsStart()
        {
            foreach (Port port in this.sel_ports_.Values) {
                if (port.report == null) {
                    return false;
                }

                if (port.report.state != Dhcpv4ClientTask.State.Start) {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Example: port A in Start and port B with no report gives AllPortsStart false and
        /// SomePortsStart true, so Start and Stop are both enabled.
        /// </summary>
        private bool SomePortsStart()
        {
            foreach (Port port in this.sel_ports_.Values) {
                if (port.report == null) {
                    continue;
                }

                if (port.report.state == Dhcpv4ClientTask.State.Start) {
                    return true;
                }
            }

            return false;
        }

        private void ChangeUI_Toolbar()
        {
            bool somePortsWithResult = SomePortsHasResult();
            bool havePorts = (this.all_ports_.Count != 0);
            bool selectPorts = (this.sel_ports_.Count != 0);

            bool allPortsStart = AllPortsStart();
            bool somePortsStart = SomePortsStart();

            // Start is enabled while any selected port is not running, and Stop while any selected
            // port is running.
            bool tbEnableStart = (selectPorts && !allPortsStart);
            bool tbEnableStop = (selectPorts && somePortsStart);

            toolStripButton_revoke.Enabled = selectPorts && somePortsWithResult;

            // Port mapping needs only known ports, because the dialog can select from all of them.
            toolStripButton_port_map.Enabled = havePorts;
            toolStripButton_port_reset.Enabled = selectPorts;

            toolStripButton_start.Enabled = tbEnableStart;
            toolStripButton_stop.Enabled = tbEnableStop;

            // The Tag caches the last enabled state so that the image is swapped only when that
            // state changes; a null Tag on the first pass always sets the image.
            if (toolStripButton_start.Tag == null || ((toolStripButton_start.Tag != null) && ((Boolean)toolStripButton_start.Tag != tbEnableStart))) {
                if (tbEnableStart) {
                    toolStripButton_start.Image = global::TaskForm.Properties.Resources.start_on_enable;
                }
                else {
                    toolStripButton_start.Image = global::TaskForm.Properties.Resources.start_off_enable;
                }

                toolStripButton_start.Tag = tbEnableStart;
            }

            if (toolStripButton_stop.Tag == null || ((toolStripButton_stop.Tag != null) && ((Boolean)toolStripButton_stop.Tag != tbEnableStop))) {
                if (tbEnableStop) {
                    toolStripButton_stop.Image = global::TaskForm.Properties.Resources.stop_on_enable;
                }
                else {
                    toolStripButton_stop.Image = global::TaskForm.Properties.Resources.stop_off_enable;
                }

                toolStripButton_stop.Tag = tbEnableStop;
            }
        }

        /// <summary>
        /// Updates per-column buttons from each report. Columns whose port has no report keep the
        /// state SetCellType gave them, with Start enabled.
        /// </summary>
        private void ChangeUI_GridButton()
        {
            foreach (Port port in this.sel_ports_.Values) {
                if (port.report == null) {
                    continue;
                }

                int ci = this.sel_ports_.IndexOfKey(port.uid);

                MultiButtonCellType cell = cFpSpread1_Sheet1.Cells[(int)RowIndex.Button, ci].CellType as MultiButtonCellType;

                if (cell == null) {
                    continue;
                }

                bool start = (port.report.state == Dhcpv4ClientTask.State.Start);
                bool hasResult = port.report.HasResult();

                // Release needs a result to give back, and Start is disabled while the port is
                // already running.
                cell.EnableButton((int)ButtonType.Release, hasResult);
                cell.EnableButton((int)ButtonType.Start, !start);
            }
        }

        /// <summary>
        /// Runs before the column count changes. It finds columns whose Tag uid is no longer
        /// selected and unhooks and disposes their button cell types, so removed columns stop
        /// raising clicks. Columns with a null Tag were never given a config and are skipped.
        /// </summary>
        private void ReleaseButton()
        {
            for (int ci = 0; ci < cFpSpread1_Sheet1.ColumnCount; ci++) {
                if (cFpSpread1_Sheet1.Columns[ci].Tag == null) {
                    continue;
                }

                UInt32 uid = Convert.ToUInt32(cFpSpread1_Sheet1.Columns[ci].Tag);

                if (!sel_ports_.ContainsKey(uid)) {
                    MultiButtonCellType cellType = cFpSpread1_Sheet1.Cells[(int)RowIndex.Button, ci].CellType as MultiButtonCellType;

                    if (cellType != null) {
                        cellType.Click -= new MultiButtonCellType.ClickEventHandler(ColHeadCellButtonClickEventHandler);
                        cellType.Release();
                        cellType.Dispose();
                    }
                }
            }
        }

        private void SetColCount()
        {
            // Makes the column count match the number of selected ports.
            SpGridHelper.SetColumnCount(cFpSpread1_Sheet1, sel_ports_.Values.ToArray());
        }

        /// <summary>
        /// For every selected column, installs a button cell in row 0 wired to
        /// ColHeadCellButtonClickEventHandler, enables Start, and makes the result rows read-only.
        /// </summary>
        private void SetCellType()
        {
            int ci = 0;

            foreach (Port port in this.sel_ports_.Values) {
                ci = this.sel_ports_.IndexOfKey(port.uid);

                SpGridHelper.SetCellType_MulButtonType_DHCPClient(
                    cFpSpread1,
                    (int)RowIndex.Button,
                    ci,
                    new MultiButtonCellType.ClickEventHandler(ColHeadCellButtonClickEventHandler));

                MultiButtonCellType cell = cFpSpread1_Sheet1.Cells[(int)RowIndex.Button, ci].CellType as MultiButtonCellType;

                if (cell != null) {
                    cell.EnableButton((int)ButtonType.Start, true);
                }

                // lock some cells
                SpGridHelper.LockCellsWithGrayBack(cFpSpread1_Sheet1, (int)RowIndex.ClientIP, ci, (int)RowIndex.ClientLeaseExpiresTime, ci, true);
            }
        }

        /// <summary>
        /// Draws only ports that have a config and whose update_config flag is set, then clears the
        /// flag.
        /// </summary>
        private void ShowConfig()
        {
            int ci = 0;

            foreach (Port port in this.sel_ports_.Values) {
                if (port.config == null) {
                    continue;
                }

                if (!port.update_config) {
                    continue;
                }

                ci = this.sel_ports_.IndexOfKey(port.uid);
                this.cFpSpread1_Sheet1.ColumnHeader.Cells.Get(0, ci).Value = LanguageManage.L(port.PortName);
                // The uid in the column Tag is how the click, change and release code map a column
                // back to its port.
                this.cFpSpread1_Sheet1.Columns[ci].Tag = port.uid;

                SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ClientMAC, ci, Helper_MAC.MACByteArrayToString(port.config.sa));

                port.update_config = false;
            }
        }

        /// <summary>
        /// Result rows for ports without a report are reset to "n/a" on every call; ports with a
        /// report are redrawn only when update_report is set.
        /// </summary>
        private void ShowReport()
        {
            int ci = 0;

            foreach (Port port in this.sel_ports_.Values) {
                ci = this.sel_ports_.IndexOfKey(port.uid);

                if (port.report == null) {
                    SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ClientIP, ci, "n/a");
                    SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.SubnetMask, ci, "n/a");
                    SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ServerMAC, ci, "n/a");
                    SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ServerIP, ci, "n/a");
                    SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ClientObtainedLeaseTime, ci, null);
                    SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ClientLeaseExpiresTime, ci, null);
                    continue;
                }

                if (port.update_report) {
                    // The client MAC cell is locked while the task is running, so the address
                    // cannot be edited in the middle of a run.
                    if (port.report.state == Dhcpv4ClientTask.State.Start) {
                        SpGridHelper.LockCell(this.cFpSpread1_Sheet1, (int)RowIndex.ClientMAC, ci, (int)RowIndex.ClientMAC, ci);
                    }
                    else {
                        SpGridHelper.UnLockCell(this.cFpSpread1_Sheet1, (int)RowIndex.ClientMAC, ci, (int)RowIndex.ClientMAC, ci);
                    }

                    if (port.report.HasResult()) {
                        SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ClientIP, ci, Helper_IP.IPByteArrayToString(port.report.Client_IP));
                        SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.SubnetMask, ci, Helper_IP.IPByteArrayToString(port.report.Subnet_Mask));
                        SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ServerMAC, ci, Helper_MAC.MACByteArrayToString(port.report.Server_MAC));
                        SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ServerIP, ci, Helper_IP.IPByteArrayToString(port.report.Server_IP));
                        SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ClientObtainedLeaseTime, ci, port.report.Start_Time);
                        SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ClientLeaseExpiresTime, ci, port.report.Lease_Time);
                    }
                    else {
                        SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ClientIP, ci, "n/a");
                        SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.SubnetMask, ci, "n/a");
                        SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ServerMAC, ci, "n/a");
                        SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ServerIP, ci, "n/a");
                        SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ClientObtainedLeaseTime, ci, null);
                        SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ClientLeaseExpiresTime, ci, null);
                    }

                    port.update_report = false;
                }
            }
        }

        /// <summary>
        /// Applies pending flags in a fixed order. The port rebuild comes first so that config and
        /// report writes land on freshly sized columns, and the toolbar pass comes last because
        /// ChangeUI_GridButton reads the button cells that SetCellType creates.
        /// </summary>
        private void TransferDataToWindow()
        {
            if (update_port) {
                // Must run before SetColCount so that the old cell types are still found at their
                // old column indexes.
                this.ReleaseButton();
                this.SetColCount();
                this.SetCellType();
                this.ShowConfig();
                this.ShowReport();

                update_port = false;
            }

            if (update_config) {
                this.ShowConfig();

                update_config = false;
            }

            if (update_report) {
                this.ShowReport();

                update_report = false;
            }

            if (update_toolbar) {
                this.ChangeUI_Toolbar();
                this.ChangeUI_GridButton();

                update_toolbar = false;
            }
        }

        private void TransferDataFromWindow()
        {
        }

        /// <summary>
        /// Finds the port through the sheet's active column, not the sender, so it relies on the
        /// click making that column active and on ShowConfig having set its Tag.
        /// </summary>
        private void ColHeadCellButtonClickEventHandler(object sender, MultiButtonCellType.ClickEventArgs e)
        {
            int ci = this.cFpSpread1_Sheet1.ActiveColumnIndex;
            UInt32 uid = Convert.ToUInt32(this.cFpSpread1_Sheet1.Columns[ci].Tag);
            Port port = all_ports_[uid];

            switch (e.ButtonIndex) {
                case (int)ButtonType.Release:
                    this.Release(port.cid, port.bid, port.pid);
                    break;
                case (int)ButtonType.Start:
                    this.Start(port.cid, port.bid, port.pid);
                    break;
                default:
                    break;
            }
        }

        private void cFpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            // Edits in columns beyond the selected ports, or in columns that have no uid Tag yet,
            // are ignored.
            if (e.Column > (sel_ports_.Count - 1)) {
                return;
            }

            if (cFpSpread1_Sheet1.Columns[e.Column].Tag == null) {
                return;
            }

            UInt32 uid = Convert.ToUInt32(cFpSpread1_Sheet1.Columns[e.Column].Tag);


            if (!sel_ports_.ContainsKey(uid)) {
                return;
            }

            Port port = sel_ports_[uid];

            Object value = cFpSpread1_Sheet1.Cells[e.Row, e.Column].Value;
            String text = cFpSpread1_Sheet1.Cells[e.Row, e.Column].Text;

            RowIndex ri = (RowIndex)e.Row;

            switch (ri) {
                case RowIndex.ClientMAC:
                    // Only the client MAC edit is applied; the Tag is set only for ports that have
                    // a config, so port.config is present here.
                    port.config.SetSA(text);
                    port.dirty = true;
                    break;

                default:
                    break;
            }

            // Redrawing the config writes MACByteArrayToString(config.sa) back into the cell, so
            // the cell shows the stored address after SetSA.
            port.update_config = true;

            this.update_config = true;

            this.TransferDataToWindow();
        }

        /// <summary>
        /// Dispatches on the clicked item's Name, so these strings must match the Name values set
        /// in InitializeComponent.
        /// </summary>
        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            String name_ = e.ClickedItem.Name;

            switch (name_)
            {
                case "toolStripButton_port_map":
                    this.SelectPorts();
                    break;

                case "toolStripButton_port_reset":
                    this.ResetPorts();
                    break;

                case "toolStripButton_revoke":
                    this.Release();
                    break;

                case "toolStripButton_start":
                    this.Start();
                    break;

                case "toolStripButton_stop":
                    this.Stop();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Opens the port selection dialog. On OK, deselected ports are removed, newly chosen ports
        /// are added from all_ports_ with both redraw flags set, and a full rebuild follows. Cancel
        /// changes nothing.
        /// </summary>
        private void SelectPorts()
        {
            SelectPortForm form = new SelectPortForm();
            PortBase[] unSelPts = Helper_Port.GetUnselectPorts(all_ports_.Values.ToArray(), sel_ports_.Values.ToArray());

            form.SetUnselectedPorts(unSelPts);
            form.SetSelectedPorts(sel_ports_.Values.ToArray());

            if (form.ShowDialog() == DialogResult.OK) {
                foreach (PortBase pt in form.UnselOldPorts) {
                    if (sel_ports_.ContainsKey(pt.uid)) {
                        sel_ports_.Remove(pt.uid);
                    }
                }

                foreach (PortBase pt in form.SelectedPorts) {
                    if (!sel_ports_.ContainsKey(pt.uid)) {
                        sel_ports_.Add(pt.uid, all_ports_[pt.uid]);

                        sel_ports_[pt.uid].update_config = true;
                        sel_ports_[pt.uid].update_report = true;
                    }
                }

                update_toolbar = true;
                update_port = true;
                update_config = true;
                update_report = true;

                TransferDataToWindow();
            }
        }

        /// <summary>
        /// Clears the selection and rebuilds to zero columns; all_ports_ keeps every port.
        /// </summary>
        private void ResetPorts()
        {
            sel_ports_.Clear();

            update_toolbar = true;
            update_port = true;

            TransferDataToWindow();
        }

        /// <summary>
        /// Asks for confirmation once for the whole selection.
        /// </summary>
        private void Release()
        {
            this.Release(sel_ports_.Values.ToArray());
        }

        /// <summary>
        /// Wraps a single known port so it goes through the same confirmation and filtering as the
        /// toolbar path.
        /// </summary>
        private void Release(UInt16 cid, Byte bid, Byte pid)
        {
            List<Port> rePorts = new List<Port>();
            uint uid = PortBase.encodeUid(cid, bid, pid);

            if (!all_ports_.ContainsKey(uid)) {
                return;
            }

            Port port = all_ports_[uid];

            rePorts.Add(port);
            this.Release(rePorts.ToArray());
        }

        /// <summary>
        /// Only ports whose report has a result are posted. If none qualify after the user
        /// confirms, an empty array is still posted.
        /// </summary>
        private void Release(Port[] ports)
        {
            if (MessageBoxForm.Show(
                LanguageManage.L("All results will be lost! Click YES to revoke all clients IP or NO to Cancel."),
                LanguageManage.L("Message"),
                MessageBoxButtons.YesNo) != DialogResult.Yes) {
                return;
            }

            List<Port> rePorts = new List<Port>();

            foreach (Port port in ports) {
                if (port.report != null && port.report.HasResult()) {
                    rePorts.Add(port);
                }
            }

            CommonUseEventArgs.PostEvent(this, this.EventHandler, (int)EventType.Release, rePorts.ToArray(), null);
        }

        /// <summary>
        /// Leaves grid edit mode before collecting configs. Ports already in Start are skipped, and
        /// configs are added in the same order as the ports, so both arrays posted line up index by
        /// index.
        /// </summary>
        private void Start(Port[] ports)
        {
            this.cFpSpread1.EditMode = false;

            List<Dhcpv4ClientConfig> configs = new List<Dhcpv4ClientConfig>();
            List<Port> stPorts = new List<Port>();

            foreach (Port port in ports) {
                if (port.report == null || port.report.state != Dhcpv4ClientTask.State.Start) {
                    configs.Add(port.config);
                    stPorts.Add(port);
                }
            }

            CommonUseEventArgs.PostEvent(this, this.EventHandler, (int)EventType.Start, stPorts.ToArray(), configs.ToArray());
        }

        /// <summary>
        /// Called from a column's Start button for the port under that column.
        /// </summary>
        private void Start(UInt16 cid, Byte bid, Byte pid)
        {
            List<Port> stPorts = new List<Port>();
            uint uid = PortBase.encodeUid(cid, bid, pid);

            if (!all_ports_.ContainsKey(uid)) {
                return;
            }

            Port port = all_ports_[uid];

            stPorts.Add(port);
            this.Start(stPorts.ToArray());
        }

        private void Start()
        {
            this.Start(sel_ports_.Values.ToArray());
        }

        /// <summary>
        /// Posts every port not already in Stop, which includes ports that have no report yet.
        /// </summary>
        private void Stop(Port[] ports)
        {
            this.cFpSpread1.EditMode = false;

            List<Port> spPorts = new List<Port>();

            foreach (Port port in ports) {
                if (port.report == null || port.report.state != Dhcpv4ClientTask.State.Stop) {
                    spPorts.Add(port);
                }
            }

            CommonUseEventArgs.PostEvent(this, this.EventHandler, (int)EventType.Stop, spPorts.ToArray(), null);
        }

        /// <summary>
        /// Builds a one-port array and sends it through the same filter as the toolbar Stop path.
        /// </summary>
        private void Stop(UInt16 cid, Byte bid, Byte pid)
        {
            List<Port> spPorts = new List<Port>();
            uint uid = PortBase.encodeUid(cid, bid, pid);

            if (!all_ports_.ContainsKey(uid)) {
                return;
            }

            Port port = all_ports_[uid];

            spPorts.Add(port);
            this.Stop(spPorts.ToArray());
        }

        private void Stop()
        {
            this.Stop(sel_ports_.Values.ToArray());
        }

        /// <summary>
        /// A right click on a data cell opens the copy and paste menu; header clicks and clicks
        /// below the last row are ignored.
        /// </summary>
        private void cFpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            if (cFpSpread1_Sheet1.ColumnCount == 0) {
                return;
            }

            if (e.ColumnHeader || e.RowHeader || e.Row > (this.cFpSpread1_Sheet1.RowCount - 1)) {
                return;
            }

            if (e.Button == MouseButtons.Right) {
                // Pasted values come back through fpSpread1_Sheet1_CellChanged, so they pass
                // through the same checks as typed edits.
                SpGridCopyPasteMenu.EventHandler handler = new SpGridCopyPasteMenu.EventHandler(fpSpread1_Sheet1_CellChanged);
                SpGridCopyPasteMenu.DoCopyPaste(this.cFpSpread1_Sheet1, e.Row, e.Column, handler);
                return;
            }
        }

        void fpSpread1_Sheet1_CellChanged(Object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
        {
            // Wraps the sheet event as a ChangeEventArgs so that paste and typing share one
            // handler.
            this.cFpSpread1_Change(cFpSpread1, new FarPoint.Win.Spread.ChangeEventArgs(cFpSpread1.GetRootWorkbook(), e.Row, e.Column));
        }

        private void Dhcpv4ClientForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.EventHandler = null;
        }

        /// <summary>
        /// Translates the row and column headers and each tooltip on the button cells in row 0 from
        /// old_lng to new_lng; columns with no MultiButtonCellType are skipped.
        /// </summary>
        public void ChangeLanguage(LanguageManage.LanguageType old_lng, LanguageManage.LanguageType new_lng)
        {
            LanguageManage.ChangeLanguage_SheetRowHead(old_lng, new_lng, this.cFpSpread1_Sheet1);
            LanguageManage.ChangeLanguage_SheetColumnHead(old_lng, new_lng, this.cFpSpread1_Sheet1);

            for (Int32 ci = 0; ci < this.cFpSpread1_Sheet1.ColumnCount; ++ci) {
                MultiButtonCellType mt = cFpSpread1_Sheet1.Cells[(int)RowIndex.Button, ci].CellType as MultiButtonCellType;

                if (mt != null ) {
                    for (Int32 bi = 0; bi < mt.ButtonCount; ++bi) {
                        String tips = mt.GetButtonTooltip(bi);
                        String str = LanguageManage.ChangeLanguage(old_lng, new_lng, tips);
                        
                        mt.SetButtonTooltip(bi, str);
                    }
                }
            }
        }
    }
}
