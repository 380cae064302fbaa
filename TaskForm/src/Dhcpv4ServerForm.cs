/*
 * Keeps a grid with one column per selected DHCPv4 server port, showing each port's editable
 * server settings and its client lease report, and turns toolbar and per-column button clicks into
 * Revoke, Start and Stop events for subscribers. Callers feed data in through AddPort, DelPort,
 * SetConfig and SetReport; each stores the data on a Port object and raises dirty flags.
 * TransferDataToWindow then redraws only the parts whose flags are set. A column's position is the
 * port's index in the uid-sorted selection, and the column Tag holds the uid, which is how grid
 * events are mapped back to ports.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CommonUse;
using CommonUse.Spread9;
using CommonUse.APIDeclare;
using CommonUse.Language;
using CommonUse.Controls;
using CommonUse.Forms;

using Task;
using Configuration;

namespace TaskForm
{
    public partial class Dhcpv4ServerForm : Form
    {
        /// <summary>
        /// Every port known to the form, keyed by uid; sel_ports_ holds the subset shown as
        /// columns. Being SortedList, columns follow ascending uid and IndexOfKey gives a port's
        /// column index.
        /// </summary>
        SortedList<uint, Port> all_ports_ = new SortedList<uint, Port>();
        SortedList<uint, Port> sel_ports_ = new SortedList<uint, Port>();
        /// <summary>
        /// Form-level dirty flags read and cleared by TransferDataToWindow; each one selects a
        /// redraw step.
        /// </summary>
        bool update_toolbar = true;
        bool update_port = true;
        bool update_config = true;
        bool update_report = true;

        /// <summary>
        /// Per-port state: the last config and report received, plus flags telling ShowConfig and
        /// ShowReport that this port's column needs rewriting.
        /// </summary>
        class Port : PortBase
        {
            /// <summary>
            /// Set when the user edits a config cell in this port's column.
            /// </summary>
            public bool dirty = false;
            public Dhcpv4ServerConfig config;
            public Dhcpv4ServerTask.Report report;
            public bool update_config = false;
            public bool update_report = false;

            public Port()
            {
            }
        }

        /// <summary>
        /// Raised through CommonUseEventArgs.PostEvent with an EventType value as its id; cleared
        /// when the form closes.
        /// </summary>
        public event CommonUseEventArgs.EventHandler EventHandler;

        /// <summary>
        /// Values are the button indices inside each column's MultiButtonCellType in row 0, so
        /// their order must match the order of the buttons in that cell.
        /// </summary>
        public enum ButtonType
        {
            Revoke,
            Start,
            Stop,
        }

        /// <summary>
        /// Sent as the integer event id; Start carries the ports and their configs, Revoke and Stop
        /// carry ports only.
        /// </summary>
        public enum EventType
        {
            Revoke,
            Start,
            Stop,
        }

        /// <summary>
        /// Grid row numbers; the order must match the ten rows built in InitGrid, since cells are
        /// addressed by casting these values to int.
        /// </summary>
        public enum RowIndex
        {
            Button,
            ServerMAC,
            ServerIP,
            ClientIP,
            Netmask,
            LeaseTime,
            ClientMAC,
            ClientObtainedIP,
            ClientObtainedLeaseTime,
            ClientLeaseExpiresTime,
        }

        public Dhcpv4ServerForm()
        {
            // The grid rows are created before the language switch so ChangeLanguage has row
            // headers to translate.
            InitializeComponent();
            InitGrid();
            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType, this);
            ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType);
        }

        private void Dhcpv4ServerForm_Load(object sender, EventArgs e)
        {
            // Forces the toolbar and grid buttons to be evaluated once when the form first
            // appears.
            update_toolbar = true;

            TransferDataToWindow();
        }

        private void InitGrid()
        {
            // One entry per RowIndex value, in the same order; each entry is passed to
            // SpGridHelper.GenRows to build that row.
            Object[,] rows = new Object[,]{
                {11, "Execute", string.Empty},
                {4, "Server MAC Address", string.Empty},
                {5, "Server IPv4 Address", string.Empty},
                {5, "Client IPv4 Address", string.Empty},
                {69, "Netmask", string.Empty},
                {62, "Lease Time(s)", string.Empty},
                {11, "Client MAC Address", string.Empty},
                {11, "Client IPv4 Address", string.Empty},
                {15, "Lease Obtained", string.Empty},
                {15, "Lease Expires", string.Empty},
            };

            SpGridHelper.SetGridDefaultProperty(this.cFpSpread1);
            SpGridHelper.SetGridSheetDefaultProperty(this.cFpSpread1_Sheet1);
            SpGridHelper.GenRows(this.cFpSpread1_Sheet1, rows);
            this.cFpSpread1_Sheet1.RowHeader.Columns[0].Width = 180;
            this.cFpSpread1_Sheet1.Columns.Default.Width = 255;

            // Keeps the button row in view while the other rows scroll.
            this.cFpSpread1_Sheet1.FrozenRowCount = 1;
        }

        public void AddPort(PortBase pt)
        {
            uint uid = pt.uid;
            // A duplicate uid is ignored, so adding the same port twice keeps the first Port
            // object and its data.
            if (all_ports_.ContainsKey(uid))
                return;

            Port port = new Port();
            port.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);
            // The new port starts with no report, so this flag makes ShowReport fill its client
            // rows with "n/a"; config stays null until SetConfig arrives.
            port.update_report = true;
            all_ports_.Add(uid, port);
            // New ports are shown at once by being selected as well as known.
            sel_ports_.Add(uid, port);

            this.update_toolbar = true;
            // update_port rebuilds all columns, since inserting a uid shifts the column index of
            // every later port.
            this.update_port = true;

            this.TransferDataToWindow();
        }

        public void DelPort(ushort cid, byte bid, byte pid, string card_name)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
                return;
            // Removal from both lists keeps sel_ports_ a subset of all_ports_.
            all_ports_.Remove(uid);
            sel_ports_.Remove(uid);

            this.update_toolbar = true;
            this.update_port = true;
            this.TransferDataToWindow();
        }

        public void SetConfig(ushort cid, byte bid, byte pid, Dhcpv4ServerConfig config)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
                return;
            // A null config is ignored, so the port keeps whatever config it had before.
            if (config == null)
                return;

            all_ports_[uid].config = config.Clone();
            // Only this port's column is rewritten by ShowConfig; the others keep update_config
            // false.
            all_ports_[uid].update_config = true;

            this.update_config = true;
            this.TransferDataToWindow();
        }

        public void SetReport(ushort cid, byte bid, byte pid, Dhcpv4ServerTask.Report report)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
                return;

            // A null report is stored as null, which ShowReport renders as "n/a" and which the
            // Start and Stop filters treat as not running.
            if (report == null)
                all_ports_[uid].report = null;
            else
                all_ports_[uid].report = report.Clone();
            all_ports_[uid].update_report = true;

            // The toolbar is refreshed too, because button enablement depends on report state and
            // results.
            this.update_toolbar = true;
            this.update_report = true;

            this.TransferDataToWindow();
        }

        /// <summary>
        /// True when at least one selected port has a report with results; ports without a report
        /// are skipped. Empty selection returns false.
        /// </summary>
        private bool SomePortsHasResult()
        {
            foreach (Port port in sel_ports_.Values)
            {
                if (port.report != null)
                {
                    if (port.report.HasResult())
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True only when every selected port has a report in Start state; a missing report counts
        /// as not started. With no selected ports it returns true.
        /// </summary>
        private bool AllPortsStart()
        {
            foreach (Port port in sel_ports_.Values)
            {
                if (port.report == null)
                    return false;

                if (port.report.state != Dhcpv4ServerTask.State.Start)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// True when any selected port has a report in Start state.
        /// </summary>
        private bool SomePortsStart()
        {
            foreach (Port port in sel_ports_.Values)
            {
                if (port.report != null)
                {
                    if (port.report.state == Dhcpv4ServerTask.State.Start)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Example: three selected ports in Start, Stop and no report give all_start false and
        /// some_start true, so both Start and Stop are enabled; all three in Start leaves Start
        /// disabled.
        /// </summary>
        private void ChangeUI_Toolbar()
        {
            bool some_res = SomePortsHasResult();
            // The port map button depends on all known ports, not on the selection, so ports can
            // be picked even when none are shown.
            bool sel_ports = (all_ports_.Count != 0);
            bool sel_port = (sel_ports_.Count != 0);
            bool all_start = AllPortsStart();
            bool some_start = SomePortsStart();
            bool start = sel_port && !all_start;
            bool stop = sel_port && some_start;

            toolStripButton_revoke.Enabled = sel_port && some_res;
            toolStripButton_port_map.Enabled = sel_ports;
            toolStripButton_port_reset.Enabled = sel_port;
            toolStripButton_start.Enabled = start;
            toolStripButton_stop.Enabled = stop;
            // The Tag caches the last enabled value so the image is swapped only when it changes;
            // a null Tag forces the first assignment.
            if (toolStripButton_start.Tag == null || (toolStripButton_start.Tag != null && Convert.ToBoolean(toolStripButton_start.Tag) != start))
            {
                if (start)
                    toolStripButton_start.Image = TaskForm.Properties.Resources.start_on_enable;
                else
                    toolStripButton_start.Image = TaskForm.Properties.Resources.start_off_enable;
                toolStripButton_start.Tag = start;
            }

            if (toolStripButton_stop.Tag == null || (toolStripButton_stop.Tag != null && Convert.ToBoolean(toolStripButton_stop.Tag) != stop))
            {
                if (stop)
                    toolStripButton_stop.Image = TaskForm.Properties.Resources.stop_on_enable;
                else
                    toolStripButton_stop.Image = TaskForm.Properties.Resources.stop_off_enable;
                toolStripButton_stop.Tag = stop;
            }
        }

        /// <summary>
        /// Sets each column's Revoke, Start and Stop buttons from that port's report; ports without
        /// a report keep whatever states SetCellType gave them.
        /// </summary>
        private void ChangeUI_GridButton()
        {
            foreach (Port port in sel_ports_.Values)
            {
                if (port.report != null)
                {
                    // The column index is the port's position in the sorted selection.
                    int idx = sel_ports_.IndexOfKey(port.uid);
                    MultiButtonCellType btn_celltype = this.cFpSpread1_Sheet1.Cells[0, idx].CellType as MultiButtonCellType;
                    if (btn_celltype != null)
                    {
                        bool start = port.report.state == Dhcpv4ServerTask.State.Start;
                        bool res = port.report.HasResult();
                        btn_celltype.EnableButton((int)ButtonType.Revoke, res);
                        btn_celltype.EnableButton((int)ButtonType.Start, !start);
                        btn_celltype.EnableButton((int)ButtonType.Stop, start);
                    }
                }
            }
        }

        /// <summary>
        /// Unhooks and disposes the button cell of every column whose Tag uid is no longer
        /// selected. It must run before SetColCount, while the old columns and their Tags still
        /// exist.
        /// </summary>
        private void ReleaseButton()
        {
            for (int i = 0; i < this.cFpSpread1_Sheet1.ColumnCount; i++)
            {
                if (this.cFpSpread1_Sheet1.Columns[i].Tag != null)
                {
                    uint uid = Convert.ToUInt32(this.cFpSpread1_Sheet1.Columns[i].Tag);
                    if (!sel_ports_.ContainsKey(uid))
                    {
                        MultiButtonCellType btn_celltype = this.cFpSpread1_Sheet1.Cells[0, i].CellType as MultiButtonCellType;
                        if (btn_celltype != null)
                        {
                            btn_celltype.Click -= new MultiButtonCellType.ClickEventHandler(this.ColHeadCellButtonClickEventHandler);
                            btn_celltype.Release();
                            btn_celltype.Dispose();
                        }
                    }
                }
            }
        }

        private void SetColCount()
        {
            // Sizes the sheet to the selected ports; after this, column i belongs to the i-th port
            // by uid.
            SpGridHelper.SetColumnCount(this.cFpSpread1_Sheet1, sel_ports_.Values.ToArray());
        }

        private void SetCellType()
        {
            int col = 0;
            foreach (Port port in sel_ports_.Values)
            {
                col = sel_ports_.IndexOfKey(port.uid);

                // Builds the Execute buttons for this column and wires their clicks to
                // ColHeadCellButtonClickEventHandler.
                SpGridHelper.SetCellType_MulButtonType_DHCPServer(
                                    this.cFpSpread1,
                                    (int)RowIndex.Button,
                                    col,
                                    ColHeadCellButtonClickEventHandler);
                MultiButtonCellType btn_celltype = this.cFpSpread1_Sheet1.Cells[0, col].CellType as MultiButtonCellType;
                if (btn_celltype != null)
                {
                    // Start is enabled up front so a port with no report yet can still be started
                    // from its column.
                    btn_celltype.EnableButton((int)ButtonType.Start, true);
                }
               
                // The client result rows are made read-only with a gray background, since they
                // come only from reports.
                SpGridHelper.LockCellsWithGrayBack(
                                        this.cFpSpread1_Sheet1,
                                        (int)RowIndex.ClientMAC, col, (int)RowIndex.ClientLeaseExpiresTime, col,
                                        true);
            }
        }

        private void ShowConfig()
        {
            int col = 0;
            foreach (Port port in sel_ports_.Values)
            {
                // Ports without a config are skipped, so their columns get no header text and no
                // uid Tag until a config arrives.
                if (port.config != null && port.update_config)
                {
                    col = sel_ports_.IndexOfKey(port.uid);
                    this.cFpSpread1_Sheet1.ColumnHeader.Cells.Get(0, col).Value = LanguageManage.L( port.PortName);
                    // This Tag is the only link from a column back to its port, used by
                    // ReleaseButton, cFpSpread1_Change and the button click handler.
                    this.cFpSpread1_Sheet1.Columns[col].Tag = port.uid;

                    SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ServerMAC, col, Helper_MAC.MACByteArrayToString(port.config.sa));
                    SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ServerIP, col, Helper_IP.IPByteArrayToString(port.config.server_ip));
                    SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ClientIP, col, Helper_IP.IPByteArrayToString(port.config.client_ip));
                    SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.Netmask, col, port.config.netmask);
                    SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.LeaseTime, col, port.config.lease_time);
                    // Clearing the flag means later ShowConfig calls skip this port until new data
                    // or an edit sets it again.
                    port.update_config = false;
                }
            }
        }

        private void ShowReport()
        {
            int col = 0;
            foreach (Port port in sel_ports_.Values)
            {
                col = sel_ports_.IndexOfKey(port.uid);
                // The null-report case is written on every call, whatever update_report says, and
                // skips the lock handling below.
                if (port.report == null)
                {
                    SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ClientMAC, col, "n/a");
                    SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ClientObtainedIP, col, "n/a");
                    SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ClientObtainedLeaseTime, col, null);
                    SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ClientLeaseExpiresTime, col, null);
                    continue;
                }
                else if (port.update_report)
                {
                    // While the server runs, the config rows ServerMAC to LeaseTime are locked so
                    // settings cannot be edited; they are unlocked in any other state.
                    if (port.report.state == Dhcpv4ServerTask.State.Start)
                    {
                        SpGridHelper.LockCell(
                            this.cFpSpread1_Sheet1,
                            (int)RowIndex.ServerMAC, col, (int)RowIndex.LeaseTime, col);
                    }
                    else
                    {
                        SpGridHelper.UnLockCell(
                            this.cFpSpread1_Sheet1,
                            (int)RowIndex.ServerMAC, col, (int)RowIndex.LeaseTime, col);
                    }

                    // Without a result the client rows are reset to "n/a" and empty times, so an
                    // earlier lease does not linger after a revoke.
                    if (port.report.HasResult())
                    {
                        SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ClientMAC, col, Helper_MAC.MACByteArrayToString(port.report.Client_MAC));
                        SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ClientObtainedIP, col, Helper_IP.IPByteArrayToString(port.report.Client_IP));
                        SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ClientObtainedLeaseTime, col, port.report.Start_Time);
                        SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ClientLeaseExpiresTime, col, port.report.Lease_Time);
                    }
                    else
                    {
                        SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ClientMAC, col, "n/a");
                        SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ClientObtainedIP, col, "n/a");
                        SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ClientObtainedLeaseTime, col, null);
                        SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ClientLeaseExpiresTime, col, null);
                    }
                    port.update_report = false;
                }
            }
        }

        /// <summary>
        /// Redraws only what the flags ask for; a port rebuild already runs ShowConfig and
        /// ShowReport, and the later passes then find the per-port flags cleared. The toolbar step
        /// runs last so it sees the final button cells.
        /// </summary>
        private void TransferDataToWindow()
        {
            if (update_port)
            {
                ReleaseButton();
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
        /// ActiveColumnIndex identifies the clicked column; its Tag uid picks the port, and the
        /// button index selects the action, each of which posts an event for that single port.
        /// </summary>
        private void ColHeadCellButtonClickEventHandler(Object sender, MultiButtonCellType.ClickEventArgs e)
        {
            int col = cFpSpread1_Sheet1.ActiveColumnIndex;
            uint uid = Convert.ToUInt32(cFpSpread1_Sheet1.Columns[col].Tag);
            Port port = all_ports_[uid];
            switch (e.ButtonIndex)
            {
                case (int)ButtonType.Revoke:
                    Revoke(port.cid, port.bid, port.pid);
                    break;
                case (int)ButtonType.Start:
                    Start(port.cid, port.bid, port.pid);
                    break;
                case (int)ButtonType.Stop:
                    Stop(port.cid, port.bid, port.pid);
                    break;
            }
        }

        private void cFpSpread1_Change(Object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            // Edits outside the selected columns are ignored.
            if (e.Column > sel_ports_.Count - 1)
                return;

            // Columns without a uid Tag have not had a config shown yet and are ignored.
            if (cFpSpread1_Sheet1.Columns[e.Column].Tag == null)
                return;
            uint uid = Convert.ToUInt32(cFpSpread1_Sheet1.Columns[e.Column].Tag);
            if (!sel_ports_.ContainsKey(uid))
                return;
            Port port = sel_ports_[uid];
            Object cell_value = cFpSpread1_Sheet1.Cells[e.Row, e.Column].Value;
            string cell_text = cFpSpread1_Sheet1.Cells[e.Row, e.Column].Text;

            // Only the five config rows update the port's config; edits to other rows still raise
            // the flags below and trigger a config redraw.
            switch ((RowIndex)e.Row)
            {
                case RowIndex.ServerMAC:
                    port.config.SetSA(cell_text);
                    port.dirty = true;
                    break;
                case RowIndex.ServerIP:
                    port.config.SetServerIP(cell_text);
                    port.dirty = true;
                    break;
                case RowIndex.ClientIP:
                    port.config.SetClientIP(cell_text);
                    port.dirty = true;
                    break;
                case RowIndex.Netmask:
                    // Netmask is read from the cell value as an integer, while the address rows
                    // use the cell text.
                    port.config.SetNetmask(Convert.ToInt32(cell_value));
                    port.dirty = true;
                    break;
                case RowIndex.LeaseTime:
                    port.config.SetLeaseTime(Convert.ToUInt64(cell_value));
                    port.dirty = true;
                    break;
            }

            port.update_config = true;
            this.update_config = true;
            this.TransferDataToWindow();
        }

        /// <summary>
        /// Dispatches on the clicked item's Name, so a renamed toolbar button silently stops doing
        /// anything here.
        /// </summary>
        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string name = e.ClickedItem.Name;

            switch (name)
            {
                case "toolStripButton_revoke":
                    Revoke();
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
            }
        }

        private void SelectPorts()
        {
            SelectPortForm fm = new SelectPortForm();
            // The dialog gets the known ports not yet selected and the current selection.
            PortBase[] uns_ports = Helper_Port.GetUnselectPorts(this.all_ports_.Values.ToArray(), this.sel_ports_.Values.ToArray());
            fm.SetUnselectedPorts(uns_ports);
            fm.SetSelectedPorts(this.sel_ports_.Values.ToArray());

            // A cancelled dialog leaves the selection and the grid unchanged.
            if (fm.ShowDialog() == DialogResult.OK)
            {
                // Ports the user deselected are dropped first, then newly chosen ones are added
                // from all_ports_ with both per-port flags set so their columns are filled.
                foreach (PortBase port in fm.UnselOldPorts)
                {
                    if (this.sel_ports_.ContainsKey(port.uid))
                        this.sel_ports_.Remove(port.uid);
                }
                foreach (PortBase port in fm.SelectedPorts)
                {
                    if (!this.sel_ports_.ContainsKey(port.uid))
                    {
                        this.sel_ports_.Add(port.uid, all_ports_[port.uid]);
                        this.sel_ports_[port.uid].update_config = true;
                        this.sel_ports_[port.uid].update_report = true;
                    }
                }

                // All flags are raised, because column positions change and every column must be
                // rebuilt.
                this.update_toolbar = true;
                this.update_port = true;
                this.update_config = true;
                this.update_report = true;

                this.TransferDataToWindow();
            }
        }

        private void ResetPorts()
        {
            // Only the selection is cleared; all_ports_ keeps every port, so they can be selected
            // again.
            this.sel_ports_.Clear();
            this.update_toolbar = true;
            this.update_port = true;
            this.TransferDataToWindow();
        }

        private void Revoke()
        {
            Revoke(this.sel_ports_.Values.ToArray());
        }

        private void Revoke(ushort cid, byte bid, byte pid)
        {
            List<Port> ports = new List<Port>();
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
                return;

            Port port = all_ports_[uid];
            ports.Add(port);
            Revoke(ports.ToArray());
        }

        private void Revoke(Port[] ports)
        {
            // Nothing is posted unless the user answers Yes.
            if (MessageBoxForm.Show(
                            LanguageManage.L("All results will be lost! Click YES to revoke all clients IP or NO to Cancel."),
                            LanguageManage.L("Message"),
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.None)
                    != DialogResult.Yes)
                return;

            // Only ports whose report has a result are sent; if none do, the event still goes out
            // with an empty array.
            List<Port> have_res_ports = new List<Port>();
            foreach (Port port in ports)
            {
                if (port.report != null && port.report.HasResult())
                    have_res_ports.Add(port);
            }

            CommonUseEventArgs.PostEvent(
                    this,
                    this.EventHandler,
                    (int)EventType.Revoke,
                    have_res_ports.ToArray(),
                    null,
                    null,
                    false);
        }

        private void Start(Port[] ports)
        {
            // The grid leaves edit mode before configs are gathered.
            this.cFpSpread1.EditMode = false;
            List<Dhcpv4ServerConfig> cfgs = new List<Dhcpv4ServerConfig>();
            List<Port> send_ports = new List<Port>();

            foreach (Port port in ports)
            {
                // Ports already started are skipped; a missing report counts as not started. cfgs
                // and send_ports stay index-aligned, so the i-th config belongs to the i-th port.
                if (port.report == null || port.report.state != Dhcpv4ServerTask.State.Start)
                {
                    cfgs.Add(port.config);
                    send_ports.Add(port);
                }
            }
            CommonUseEventArgs.PostEvent(this, this.EventHandler, (int)EventType.Start, send_ports.ToArray(), cfgs.ToArray(), null, false);
        }

        private void Start(ushort cid, byte bid, byte pid)
        {
            List<Port> ports = new List<Port>();
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
                return;

            Port port = all_ports_[uid];
            ports.Add(port);
            Start(ports.ToArray());
        }

        private void Start()
        {
            Start(this.sel_ports_.Values.ToArray());
        }

        private void Stop(Port[] ports)
        {
            this.cFpSpread1.EditMode = false;
            List<Port> send_ports = new List<Port>();

            foreach (Port port in ports)
            {
                // Ports already stopped are skipped; a port with no report is still sent.
                if (port.report == null || port.report.state != Dhcpv4ServerTask.State.Stop)
                {
                    send_ports.Add(port);
                }
            }
            CommonUseEventArgs.PostEvent(this, this.EventHandler, (int)EventType.Stop, send_ports.ToArray(), null, null, false);
        }

        private void Stop(ushort cid, byte bid, byte pid)
        {
            List<Port> ports = new List<Port>();
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
                return;

            Port port = all_ports_[uid];
            ports.Add(port);
            Stop(ports.ToArray());
        }

        private void Stop()
        {
            Stop(this.sel_ports_.Values.ToArray());
        }

        private void cFpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            if (cFpSpread1_Sheet1.ColumnCount == 0)
                return;
            // Header clicks and clicks below the last row are ignored.
            if (e.ColumnHeader || e.RowHeader || e.Row > cFpSpread1_Sheet1.RowCount - 1)
                return;
            if (e.Button == MouseButtons.Right)
            {//right button
                // The copy-paste menu calls fpSpread1_Sheet1_CellChanged for each changed cell.
                SpGridCopyPasteMenu.DoCopyPaste(cFpSpread1_Sheet1, e.Row, e.Column, fpSpread1_Sheet1_CellChanged);
                return;
            }
        }

        private void fpSpread1_Sheet1_CellChanged(Object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
        {
            // Routes pasted values through the same path as typed edits, so they update the port
            // config too.
            cFpSpread1_Change(cFpSpread1, new FarPoint.Win.Spread.ChangeEventArgs(cFpSpread1.GetRootWorkbook(), e.Row, e.Column));
        }

        private void Dhcpv4ServerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Dropping all subscribers stops any further events from being posted once the form
            // closes.
            this.EventHandler = null;
        }

        #region Languages
        public void ChangeLanguage(LanguageManage.LanguageType old_lng, LanguageManage.LanguageType new_lng)
        {
            LanguageManage.ChangeLanguage_SheetRowHead(old_lng, new_lng, this.cFpSpread1_Sheet1);
            LanguageManage.ChangeLanguage_SheetColumnHead(old_lng, new_lng, this.cFpSpread1_Sheet1);

            // Besides headers, the tooltip of each Execute button in row 0 is translated from its
            // current text.
            for (int i = 0; i < this.cFpSpread1_Sheet1.ColumnCount; i++)
            {
                MultiButtonCellType btn_celltype = this.cFpSpread1_Sheet1.Cells[0, i].CellType as MultiButtonCellType;
                if (btn_celltype != null)
                {
                    for (int j = 0; j < btn_celltype.ButtonCount; j++)
                    {
                        string btn_txt = btn_celltype.GetButtonTooltip(j);
                        string txt = LanguageManage.ChangeLanguage(old_lng, new_lng, btn_txt);
                        btn_celltype.SetButtonTooltip(j, txt);
                    }       
                }
            }
        }
        #endregion
    }
}
