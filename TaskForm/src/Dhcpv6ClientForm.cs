/*
 * Shows DHCPv6 client settings and lease results in a spreadsheet grid, one column per selected
 * port and one row per field, and turns user actions into Release, Start and Stop requests for
 * other modules. Other modules feed the form through AddPort, DelPort, SetConfig and SetReport.
 * Each of these stores a Port, sets form-level and per-port update flags, then calls
 * TransferDataToWindow, which redraws only the parts whose flags are set. all_ports_ and
 * sel_ports_ share the same Port objects, and a port's column is its position in sel_ports_.
 * Toolbar and grid-button clicks build port lists and send them out through the EventHandler event
 * with an EventType reason code.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using System.Collections.Generic;
using System.Linq;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Configuration;
using CommonUse;
using CommonUse.Language;
using CommonUse.Forms;
using CommonUse.Spread9;
using CommonUse.Controls;

using Task;

namespace TaskForm
{
    public partial class Dhcpv6ClientForm : Form
    {   
        /// <summary>
        /// Release, Start and Stop requests go out through this event via
        /// CommonUseEventArgs.PostEvent; it is set to null in Dhcpv6ClientForm_FormClosing.
        /// </summary>
        public event CommonUseEventArgs.EventHandler EventHandler;

        /// <summary>
        /// Grid row of each field. It must stay in the same order as the rows array in InitGrid,
        /// because that array builds the rows top to bottom: row 0 holds the button cell and row 1
        /// the editable client MAC.
        /// </summary>
        public enum RowIndex
        {
            Button = 0,
            ClientMAC = 1,
            ClientLocalIP = 2,
            ClientIP = 3,
            ServerMAC = 4,
            ServerIP = 5,
            ClientObtainedLeaseTime = 6,
            ClientLeaseExpiresTime = 7
        }

        /// <summary>
        /// Position of each button inside a column's MultiButtonCellType. Release is 0 and Start is
        /// 1; e.ButtonIndex is cast to this type and EnableButton is called with these values.
        /// </summary>
        public enum ButtonType
        {
            Release,
            Start
        }

        /// <summary>
        /// Reason codes, passed as int in the first argument after the handler of each PostEvent
        /// call.
        /// </summary>
        public enum EventType
        {
            Release,
            Start,
            Stop
        }

        /// <summary>
        /// Holds per-port state on top of the PortBase identity. config and report are clones kept
        /// by the form. update_config and update_report mark this port's column for the next
        /// ShowConfig or ShowReport pass, which then clears them.
        /// </summary>
        private class Port : PortBase
        {
            public bool dirty = false;
            public Dhcpv6ClientConfig config = null;
            public Dhcpv6ClientTask.Report report = null;
            public bool update_config = false;
            public bool update_report = false; 
        }

        /// <summary>
        /// Every port the form has been given, keyed by the uid PortBase builds from (cid, bid,
        /// pid); SortedList keeps the keys in ascending order.
        /// </summary>
        private SortedList<uint, Port> all_ports_ = new SortedList<uint, Port>(); //(cid,bid,pid)
        /// <summary>
        /// Ports shown as grid columns, holding the same Port instances as all_ports_. A port's
        /// column index is IndexOfKey(uid). For example, with uids 5, 9 and 12 selected, uid 9 is
        /// column 1; selecting uid 7 moves it to column 2, so the layout is rebuilt whenever
        /// update_port is set.
        /// </summary>
        private SortedList<uint, Port> sel_ports_ = new SortedList<uint, Port>(); //(cid,bid,pid)

        //Initial for updating window first time
        private bool update_toolbar = true;
        /// <summary>
        /// update_port rebuilds the columns, update_config and update_report rewrite cell values,
        /// and update_toolbar refreshes button states. All start true, so the first
        /// TransferDataToWindow runs every stage.
        /// </summary>
        private bool update_port = true;        
        private bool update_config = true;
        private bool update_report = true;        
        
        /// <summary>
        /// The grid rows are built before the language change, so row headers already exist when
        /// they are translated from English into the current language.
        /// </summary>
        public Dhcpv6ClientForm()
        {
            this.InitializeComponent();

            InitGrid();

            //set language
            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType, this);
            ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType);
        }
                	
		
     	/// <summary>
     	/// Forces the toolbar stage. The constructor's initial flags make this first transfer run
     	/// every stage, even with no ports.
     	/// </summary>
     	private void Dhcpv6ClientForm_Load(object sender, System.EventArgs e)
        {
            update_toolbar = true;
            this.TransferDataToWindow();            
        }

        /// <summary>
        /// Each entry gives a row's cell type, header name and initial text. Client MAC is the only
        /// String row; Execute holds the buttons, and the rest are Label or DateTime cells filled
        /// from config and report.
        /// </summary>
        private void InitGrid()
        {
            object[,] rows = new object[,]
            {   //type, Name, Text
                {GridDataType.Label,    "Execute",                           string.Empty },
                {GridDataType.String,   "Client MAC Address",                string.Empty },
                {GridDataType.Label,    "Client Link-local IPv6 Address",    string.Empty },
                {GridDataType.Label,    "Client IPv6 Address",               string.Empty },
                {GridDataType.Label,    "Server MAC Address",                string.Empty },
                {GridDataType.Label,    "Server Link-local IPv6 Address",    string.Empty },
                {GridDataType.DateTime, "Lease Obtained",                    string.Empty },
                {GridDataType.DateTime, "Lease Expires",                     string.Empty }                
            };
            
            SpGridHelper.SetGridDefaultProperty(this.cFpSpread1);
            SpGridHelper.SetGridSheetDefaultProperty(this.cFpSpread1_Sheet1);
            SpGridHelper.GenRows(this.cFpSpread1_Sheet1, rows);
            // The row header is widened so the long field names fit; each port column then
            // defaults to 255.
            this.cFpSpread1_Sheet1.RowHeader.Columns[0].Width = 260;            
            this.cFpSpread1_Sheet1.Columns.Default.Width = 255;
            // Freezing one row keeps the Execute button row in view while the grid scrolls
            // vertically.
            this.cFpSpread1_Sheet1.FrozenRowCount = 1;
        }

        #region public method called by other module

        /// <summary>
        /// A uid that is already known is ignored, so repeated calls add nothing. A new port gets
        /// its identity copied through Init and has no config or report yet. update_report is set
        /// so its column shows "n/a" on the next report pass.
        /// </summary>
        public void AddPort(PortBase pt)
        {
            uint uid = pt.uid;
            if(this.all_ports_.ContainsKey(uid))
                return;

            Port portEx = new Port();
            portEx.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);
            portEx.update_report = true;
            this.all_ports_.Add(uid, portEx);

            // New ports are selected straight away, so each one gets a column without going
            // through SelectPorts.
            this.sel_ports_.Add(uid, portEx);

            update_toolbar = true;
            update_port = true;

            this.TransferDataToWindow();
        }

        /// <summary>
        /// Unknown ports are ignored. Removing the uid from both lists and setting update_port
        /// drops its column and shifts the columns to its right one place left.
        /// </summary>
        public void DelPort(ushort cid, byte bid, byte pid, string card_name)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);

            if (!this.all_ports_.ContainsKey(uid))
                return;
            
            this.all_ports_.Remove(uid);
            this.sel_ports_.Remove(uid);
            
            update_toolbar = true;
            update_port = true;

            this.TransferDataToWindow();
        }

        /// <summary>
        /// Unknown ports and a null config are both ignored, leaving any earlier config in place.
        /// The form keeps a Clone, not the caller's object, and that clone is what cell edits
        /// change and what Start sends out.
        /// </summary>
        public void SetConfig(ushort cid, byte bid, byte pid, Dhcpv6ClientConfig config)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);

            if (!this.all_ports_.ContainsKey(uid))
                return;

            if (config == null)
                return;

            this.all_ports_[uid].config = (Dhcpv6ClientConfig) config.Clone();
            this.all_ports_[uid].update_config = true;

            this.update_config = true;

            this.TransferDataToWindow();
        }

        /// <summary>
        /// A null report clears the stored one, and ShowReport then shows "n/a" for that port.
        /// update_toolbar is set because toolbar and grid-button states depend on report state and
        /// results.
        /// </summary>
        public void SetReport(ushort cid, byte bid, byte pid, Dhcpv6ClientTask.Report report)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);

            if (!this.all_ports_.ContainsKey(uid))
                return;

            if (report == null)
            {
                this.all_ports_[uid].report = null;
            }
            else
            {
                this.all_ports_[uid].report = (Dhcpv6ClientTask.Report)report.Clone();                
            }
            this.all_ports_[uid].update_report = true;

            update_toolbar = true;
            this.update_report = true;

            this.TransferDataToWindow();
        }
        #endregion
        
        #region transfer data to/from window

        /// <summary>
        /// Looks only at selected ports and returns true at the first one whose report has a
        /// result; it returns false when nothing is selected.
        /// </summary>
        private bool SomePortsHasResult()
        {
            foreach (Port pt in sel_ports_.Values)
            {
                if (pt.report != null && pt.report.HasResult())
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false as soon as a selected port has no report or is not in the Start state.
        /// With nothing selected it returns true, but ChangeUI_Toolbar also requires a selection
        /// before enabling Start.
        /// </summary>
        private bool AllPortsStart()
        {
            foreach (Port pt in sel_ports_.Values)
            {
                if (pt.report == null)
                    return false;

                if (pt.report.state != Dhcpv6ClientTask.State.Start)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Ports without a report are skipped. Returns true at the first selected port in the Start
        /// state.
        /// </summary>
        private bool SomePortsStart()
        {
            foreach (Port pt in sel_ports_.Values)
            {
                if (pt.report == null)
                    continue;

                if (pt.report.state == Dhcpv6ClientTask.State.Start)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Example: two selected ports, one started with a result and one with no report. all_start
        /// is false, so Start is enabled; some_start is true, so Stop is enabled; Release is
        /// enabled. Assign Port Map only needs a known port, even with none selected, while Reset
        /// needs a selection.
        /// </summary>
        private void ChangeUI_Toolbar()
        {
            bool some_has_result = SomePortsHasResult();
            bool none_has_port = this.all_ports_.Count == 0;
            bool some_have_port = this.sel_ports_.Count != 0;
            bool all_start = AllPortsStart();
            bool some_start = SomePortsStart();

            bool start_en = some_have_port && !all_start;
            bool stop_en = some_have_port && some_start;

            this.toolStripButton_revoke.Enabled = some_have_port && some_has_result;
            this.toolStripButton_port_map.Enabled = !none_has_port;
            this.toolStripButton_port_reset.Enabled = some_have_port;

            this.toolStripButton_start.Enabled = start_en;
            this.toolStripButton_stop.Enabled = stop_en;

            //avoid frequently change 
            if (this.toolStripButton_start.Tag == null ||
                (this.toolStripButton_start.Tag != null &&
                 Convert.ToBoolean(this.toolStripButton_start.Tag) != start_en))
            {
                if (start_en)
                    this.toolStripButton_start.Image = global::TaskForm.Properties.Resources.start_on_enable;
                else
                    this.toolStripButton_start.Image = global::TaskForm.Properties.Resources.start_off_enable;

                // Tag remembers the last start_en applied, so the image is swapped only on the
                // first call (Tag null) or when the value flips.
                this.toolStripButton_start.Tag = start_en;
            }

            //avoid frequently change 
            if (this.toolStripButton_stop.Tag == null ||
                (this.toolStripButton_stop.Tag != null &&
                 Convert.ToBoolean(this.toolStripButton_stop.Tag) != stop_en))
            {
                if (stop_en)
                    this.toolStripButton_stop.Image = global::TaskForm.Properties.Resources.stop_on_enable;
                else
                    this.toolStripButton_stop.Image = global::TaskForm.Properties.Resources.stop_off_enable;

                // Same cached-state check as for Start, switching between the stop_on_enable and
                // stop_off_enable images.
                this.toolStripButton_stop.Tag  = stop_en;
            }
        }

        /// <summary>
        /// Sets each column's buttons from its report. Release is enabled only when there is a
        /// result, and Start is disabled while the port is in the Start state. Columns of ports
        /// without a report keep the state SetCellType gave them, with Start enabled.
        /// </summary>
        private void ChangeUI_GridButton()
        {            
            foreach (Port pt in sel_ports_.Values)
            {
                if (pt.report != null)
                {
                    int col = sel_ports_.IndexOfKey(pt.uid);
                    MultiButtonCellType cell_type = this.cFpSpread1_Sheet1.Cells[(int)RowIndex.Button, col].CellType as MultiButtonCellType;

                    if (cell_type != null)
                    {
                        bool is_start = pt.report.state == Dhcpv6ClientTask.State.Start;
                        bool has_result = pt.report.HasResult();

                        cell_type.EnableButton((int)ButtonType.Release, has_result);
                        cell_type.EnableButton((int)ButtonType.Start, !is_start);
                    }
                }
            }
        }

        /// <summary>
        /// Must run before SetColCount changes the column count, while the old columns and their
        /// uid Tags still exist. For each column whose port is no longer selected, it unhooks the
        /// click handler and then releases and disposes the button cell type. Columns without a Tag
        /// are skipped.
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
                        MultiButtonCellType cell_type = this.cFpSpread1_Sheet1.Cells[(int)RowIndex.Button, i].CellType as MultiButtonCellType;
                        if (cell_type != null)
                        {
                            cell_type.Click -= new MultiButtonCellType.ClickEventHandler(this.ColHeadCellButtonClickEventHandler);
                            cell_type.Release();
                            cell_type.Dispose();
                        }
                    }
                }
            }
        }

        private void SetColCount()
        {            
            // SpGridHelper sizes the sheet from the selected ports, one column for each.
            SpGridHelper.SetColumnCount(cFpSpread1_Sheet1, this.sel_ports_.Values.ToArray());
        }

        /// <summary>
        /// Runs over every selected port on each layout rebuild, installing a button cell in row 0
        /// wired to ColHeadCellButtonClickEventHandler. Rows ClientLocalIP to
        /// ClientLeaseExpiresTime (2 to 7) are locked with a gray background, so only the buttons
        /// and the client MAC stay usable.
        /// </summary>
        private void SetCellType()
        {
            int col = 0;
            foreach (Port pt in sel_ports_.Values)
            {
                col = sel_ports_.IndexOfKey(pt.uid);

                //Button                
                SpGridHelper.SetCellType_MulButtonType_DHCPClient(cFpSpread1, (int)RowIndex.Button, col,
                                                                  ColHeadCellButtonClickEventHandler);
                MultiButtonCellType cell_type = this.cFpSpread1_Sheet1.Cells[(int)RowIndex.Button, col].CellType as MultiButtonCellType;
                if (cell_type != null)
                {                    
                    // Start is enabled when the column is built; ChangeUI_GridButton later applies
                    // the report state.
                    cell_type.EnableButton((int)ButtonType.Start, true);
                }                

                //lock rows except button and client MAC
                SpGridHelper.LockCellsWithGrayBack(this.cFpSpread1_Sheet1, 
                    (int)RowIndex.ClientLocalIP, col, (int)RowIndex.ClientLeaseExpiresTime, col, true);
            }
        }

        /// <summary>
        /// Rewrites only ports that have a config and a pending update_config. Storing the uid in
        /// the column Tag is how the click, change and ReleaseButton code map a column back to its
        /// port, so a port that has never received a config has no Tag.
        /// </summary>
        private void ShowConfig()
        {
            int col = 0;
            foreach (Port pt in sel_ports_.Values)
            {
                if (pt.config != null && pt.update_config)
                {
                    col = sel_ports_.IndexOfKey(pt.uid);

                    //set column header name
                    this.cFpSpread1_Sheet1.ColumnHeader.Cells.Get(0, col).Value = LanguageManage.L(pt.PortName);
                    //store pid to header, for locating port
                    this.cFpSpread1_Sheet1.Columns[col].Tag = pt.uid;

                    SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ClientMAC, col, Helper_MAC.MACByteArrayToString(pt.config.sa));
                    // The link-local row is derived from the same source address as the MAC row,
                    // so editing the MAC and refreshing updates both cells.
                    SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ClientLocalIP, col, Helper_MAC.Mac_To_Link_Local_Address_String(pt.config.sa));

                    // Clearing the flag stops later passes from rewriting unchanged columns.
                    pt.update_config = false;
                }
            }
        }

        /// <summary>
        /// Ports without a report are reset to "n/a" with empty lease times on every call, whatever
        /// their flag. Ports with a report are redrawn only when update_report is set.
        /// </summary>
        private void ShowReport()
        {
            int col = 0;
            foreach (Port pt in sel_ports_.Values)
            {          
                col = sel_ports_.IndexOfKey(pt.uid);

                if (pt.report == null)
                {
                    SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ClientIP, col, "n/a");
                    SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ServerMAC, col, "n/a");
                    SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ServerIP, col, "n/a");
                    SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ClientObtainedLeaseTime, col, null);
                    SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ClientLeaseExpiresTime, col, null);
                }
                else if(pt.update_report)
                {
                    //lock config if started
                    if (pt.report.state == Dhcpv6ClientTask.State.Start)
                    {
                        // The client MAC cell is locked while the port runs, so the configuration
                        // cannot be edited under a running client, and unlocked once it leaves the
                        // Start state.
                        SpGridHelper.LockCell(cFpSpread1_Sheet1, (int)RowIndex.ClientMAC, col, (int)RowIndex.ClientMAC, col);
                    }
                    else
                    {
                        SpGridHelper.UnLockCell(cFpSpread1_Sheet1, (int)RowIndex.ClientMAC, col, (int)RowIndex.ClientMAC, col);
                    }


                    if (pt.report.HasResult())
                    {
                        // IP address should be displayed on even if the time-stamp has expired, while re-starting will remove them                        
                        SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ClientIP, col,                                              
                                                  Helper_IP.IPv6ByteArrayToString(pt.report.Client_IP));                        
                        SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ServerMAC, col, 
                                                  Helper_MAC.MACByteArrayToString(pt.report.Server_MAC));
                        SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ServerIP, col,
                                                  Helper_IP.IPv6ByteArrayToString(pt.report.Server_IP));
                        // Start_Time fills the obtained row and Lease_Time the expiry row, both as
                        // DateTime cells.
                        SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ClientObtainedLeaseTime, col, pt.report.Start_Time);
                        SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ClientLeaseExpiresTime, col, pt.report.Lease_Time);
                    }
                    else
                    {
                        SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ClientIP, col, "n/a");
                        SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ServerMAC, col, "n/a");
                        SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ServerIP, col, "n/a");                        
                        SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ClientObtainedLeaseTime, col, null);
                        SpGridHelper.SetCellValue(this.cFpSpread1_Sheet1, (int)RowIndex.ClientLeaseExpiresTime, col, null);
                    }                    
                    // Cleared only in the report branch; the null-report branch above never reads
                    // the flag.
                    pt.update_report = false;
                }
            }
        }
        #endregion

        /// <summary>
        /// Stages run in a fixed order: the column layout first, because values are written by
        /// column index; then config and report; then the toolbar and grid buttons, which read
        /// report state. The port stage calls ShowConfig and ShowReport itself, and a later config
        /// or report stage then only finds ports whose per-port flags are still set.
        /// </summary>
        private void TransferDataToWindow()
        {
            //if config is changed, but not complete yet. it can not call this function. otherwise, it'll miss data not complete.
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
        /// The port is found from the sheet's active column and its uid Tag, not from the event
        /// arguments, and is looked up in all_ports_. The button index picks the action.
        /// </summary>
        private void ColHeadCellButtonClickEventHandler(object sender, 
                                                        MultiButtonCellType.ClickEventArgs e)
        {            
            int col = this.cFpSpread1_Sheet1.ActiveColumnIndex;

            uint uid = Convert.ToUInt32(this.cFpSpread1_Sheet1.Columns[col].Tag);
            Port pt = this.all_ports_[uid];
            
            switch ((ButtonType)e.ButtonIndex)
            {
                case ButtonType.Release:
                    this.Release(pt.cid, pt.bid, pt.pid);
                    break;
                case ButtonType.Start:
                    this.Start(pt.cid, pt.bid, pt.pid);
                    break;
                default:
                    break;
            }
        }
        
        /// <summary>
        /// Edits are ignored when the column lies beyond the selected ports, has no uid Tag, or
        /// maps to a port that is no longer selected.
        /// </summary>
        private void cFpSpread1_Change(object sender, ChangeEventArgs e)
        {
            if (e.Column > this.sel_ports_.Count - 1)
                return;

            if (this.cFpSpread1_Sheet1.Columns[e.Column].Tag == null)
                return;

            uint uid = Convert.ToUInt32(this.cFpSpread1_Sheet1.Columns[e.Column].Tag);
            if (!this.sel_ports_.ContainsKey(uid))
                return;

            Port pt = this.sel_ports_[uid];

            object o = this.cFpSpread1.Sheets[0].Cells[e.Row, e.Column].Value;
            // Text is the cell's displayed string, and this is what SetSA receives.
            string str = this.cFpSpread1.Sheets[0].Cells[e.Row, e.Column].Text;

            int row = e.Row;
                            
            switch (row)
            {
                // Only the client MAC row is acted on; the config parses the text through SetSA.
                case (int)RowIndex.ClientMAC:                        
                    pt.config.SetSA(str);
                    pt.dirty = true;
                    break;
                default:
                    break;
            }

            // After any edit the port's config column is marked for redraw, so ShowConfig rewrites
            // the MAC and recomputes the link-local address from the stored config.
            pt.update_config = true;
            this.update_config = true;

            this.TransferDataToWindow();
        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Dispatch uses each item's Name, so these strings must match the Name values set in
            // the designer.
            switch (e.ClickedItem.Name)
            {                
                case "toolStripButton_revoke":
                    Release();
                    break;

                case "toolStripButton_port_reset":
                    ResetPorts();
                    break;

                case "toolStripButton_port_map":
                    SelectPorts();
                    break;

                case "toolStripButton_start":
                    Start();
                    break;
                
                case "toolStripButton_stop":
                    Stop();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// The dialog gets the known-but-unselected ports and the selected ones. Cancel changes
        /// nothing. On OK, ports in UnselOldPorts are removed first, then ports in SelectedPorts
        /// are added from all_ports_ and flagged so their columns are filled. The whole window is
        /// then refreshed.
        /// </summary>
        private void SelectPorts()
        {            
            SelectPortForm frm = new SelectPortForm();
            PortBase[] unselect_pts = Helper_Port.GetUnselectPorts(this.all_ports_.Values.ToArray(),this.sel_ports_.Values.ToArray());
            frm.SetUnselectedPorts(unselect_pts);     
            frm.SetSelectedPorts(this.sel_ports_.Values.ToArray());
                        
            if (frm.ShowDialog() == DialogResult.OK)
            {
                foreach (PortBase pt in frm.UnselOldPorts)
                {
                    if (this.sel_ports_.ContainsKey(pt.uid))
                        this.sel_ports_.Remove(pt.uid);
                }

                foreach (PortBase pt in frm.SelectedPorts)
                {
                    if (!this.sel_ports_.ContainsKey(pt.uid))
                    {                        
                        this.sel_ports_.Add(pt.uid, this.all_ports_[pt.uid]);
                        this.sel_ports_[pt.uid].update_config = true;
                        this.sel_ports_[pt.uid].update_report = true;
                    }
                }  
               
                this.update_toolbar = true;
                this.update_port = true;
                this.update_config = true;
                this.update_report = true;
                
                this.TransferDataToWindow();
            }
        }

        /// <summary>
        /// Only the selection is cleared; all_ports_ is kept. The rebuild makes ReleaseButton
        /// dispose every column's button cell, since no port is selected any more.
        /// </summary>
        private void ResetPorts()
        {
            this.sel_ports_.Clear();

            this.update_toolbar = true;
            this.update_port = true;

            this.TransferDataToWindow();
        }

        /// <summary>
        /// Toolbar Release acts on every selected port.
        /// </summary>
        private void Release()
        {
            Release(this.sel_ports_.Values.ToArray());
        }
        /// <summary>
        /// The port is looked up in all_ports_, so any known port can be released; an unknown id
        /// returns without a prompt.
        /// </summary>
        private void Release(ushort cid, byte bid, byte pid)
        {
            List<Port> release_ports = new List<Port>();

            uint uid = PortBase.encodeUid(cid, bid, pid);

            if (!this.all_ports_.ContainsKey(uid))
                return;

            Port pt = this.all_ports_[uid];

            release_ports.Add(pt);

            this.Release(release_ports.ToArray());
        }

        /// <summary>
        /// The user must confirm with Yes first. Only ports whose report has a result are posted,
        /// so the array can be empty when no port has one. No data objects are attached.
        /// </summary>
        private void Release(Dhcpv6ClientForm.Port[] ports)
        {
            DialogResult r = MessageBoxForm.Show(LanguageManage.L("All results will be lost! Click YES to revoke all clients IP or NO to Cancel."),
                                                LanguageManage.L("Message"),
                                                MessageBoxButtons.YesNo, MessageBoxIcon.None);
            if (r != DialogResult.Yes)
                return;


            List<Port> release_ports = new List<Port>();

            foreach (Port pt in ports)
            {
                if (pt.report != null && pt.report.HasResult())
                {
                    release_ports.Add(pt);
                }
            }

            CommonUseEventArgs.PostEvent(this,
                      this.EventHandler,
                      (int)EventType.Release, //reason
                      release_ports.ToArray(),//ports
                      null,//data 1
                      null,//data 2
                      false); //cover
        }

        private void Start(Port[] ports)
        {
            // Ends any cell edit in progress before the configs are collected.
            this.cFpSpread1.EditMode = false;

            List<Dhcpv6ClientConfig> configs = new List<Dhcpv6ClientConfig>();
            List<Port> start_ports = new List<Port>();

            // Ports already in the Start state are skipped, and ports without a report are
            // included. configs and start_ports are filled together, so configs[i] belongs to
            // start_ports[i] in the posted event.
            foreach (Port pt in ports)
            {
                if (pt.report == null || pt.report.state != Dhcpv6ClientTask.State.Start)
                {
                    configs.Add(pt.config);
                    start_ports.Add(pt);
                }
            }

            CommonUseEventArgs.PostEvent(this,
                      this.EventHandler,
                      (int)EventType.Start, //reason
                      start_ports.ToArray(),//ports
                      configs.ToArray(),//data 1
                      null,//data 2
                      false); //cover
        }
        /// <summary>
        /// Looks the port up in all_ports_ and starts just that one; unknown ids are ignored.
        /// </summary>
        private void Start(ushort cid, byte bid, byte pid)
        {
            List<Port> start_ports = new List<Port>();

            uint uid = PortBase.encodeUid(cid, bid, pid);

            if (!this.all_ports_.ContainsKey(uid))
                return;

            Port pt = this.all_ports_[uid];

            start_ports.Add(pt);

            this.Start(start_ports.ToArray());
        }

        /// <summary>
        /// Toolbar Start passes every selected port; the per-port filter in Start(Port[]) drops
        /// those already running.
        /// </summary>
        private void Start()
        {
            this.Start(this.sel_ports_.Values.ToArray());//all ports
        }


        /// <summary>
        /// Same pattern as Start: editing ends first, and ports already in the Stop state are left
        /// out, while ports with no report are included. Only the port list is posted.
        /// </summary>
        private void Stop(Dhcpv6ClientForm.Port[] ports)
        {
            this.cFpSpread1.EditMode = false;

            List<Port> stop_ports = new List<Port>();

            foreach (Port pt in ports)
            {
                if (pt.report == null || pt.report.state != Dhcpv6ClientTask.State.Stop)
                {
                    stop_ports.Add(pt);
                }
            }

            CommonUseEventArgs.PostEvent(this,
                      this.EventHandler,
                      (int)EventType.Stop, //reason
                      stop_ports.ToArray(),//ports
                      null,//data 1
                      null,//data 2
                      false); //cover
        }

        /// <summary>
        /// Looks the port up in all_ports_ and stops just that one; unknown ids are ignored.
        /// </summary>
        private void Stop(ushort cid, byte bid, byte pid)
        {
            List<Port> stop_ports = new List<Port>();

            uint uid = PortBase.encodeUid(cid, bid, pid);

            if (!this.all_ports_.ContainsKey(uid))
                return;

            Port pt = this.all_ports_[uid];

            stop_ports.Add(pt);

            this.Stop(stop_ports.ToArray());
        }

        /// <summary>
        /// Toolbar Stop passes every selected port.
        /// </summary>
        private void Stop()
        {
            this.Stop(this.sel_ports_.Values.ToArray());//all ports
        }

        /// <summary>
        /// Clicks are ignored when the sheet has no columns, when they land on a header, or when
        /// the row is past the last one. A right-click on a data cell opens the copy/paste menu.
        /// </summary>
        private void cFpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            if (this.cFpSpread1_Sheet1.ColumnCount == 0)
                return;

            if (e.ColumnHeader || e.RowHeader)
                return;

            if (e.Row > cFpSpread1_Sheet1.RowCount - 1)
                return;

            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // The menu is given fpSpread1_Sheet1_CellChanged as its callback, so pasted values
                // go through the same handling as typed edits.
                SpGridCopyPasteMenu.DoCopyPaste(this.cFpSpread1_Sheet1, e.Row, e.Column,
                    new SpGridCopyPasteMenu.EventHandler(this.fpSpread1_Sheet1_CellChanged));
                return;
            }
        }

        /// <summary>
        /// Cell changed event
        /// </summary>
        /// <param name="sender">sender object, the caller</param>
        /// <param name="e">event arguments, include sender e.Row, e.col</param>
        private void fpSpread1_Sheet1_CellChanged(object sender, SheetViewEventArgs e)
        {
            // Builds a ChangeEventArgs for the workbook, row and column, so pasted cells reach
            // cFpSpread1_Change with the same checks and config update as typed edits.
            cFpSpread1_Change(this.cFpSpread1, new ChangeEventArgs(this.cFpSpread1.GetRootWorkbook(), e.Row, e.Column));
        }


        #region languare control

        /// <summary>
        /// change language
        /// </summary>
        /// <param name="old_lng">old language type</param>
        /// <param name="new_lng">new language type</param>
        public void ChangeLanguage(LanguageManage.LanguageType old_lng, LanguageManage.LanguageType new_lng)
        {
            // Translates both the row headers and the port column headers.
            LanguageManage.ChangeLanguage_SheetRowHead(old_lng,new_lng, cFpSpread1_Sheet1);
            LanguageManage.ChangeLanguage_SheetColumnHead(old_lng,new_lng, cFpSpread1_Sheet1);
            
            //Change the Tooltip of Button
            for (int i = 0; i < cFpSpread1_Sheet1.ColumnCount; i++)
            {
                // Only columns whose row-0 cell holds a MultiButtonCellType have button tooltips.
                // Each tooltip is translated from the old language to the new one in place.
                MultiButtonCellType cell_type = this.cFpSpread1_Sheet1.Cells[(int)RowIndex.Button, i].CellType as MultiButtonCellType;
                if (cell_type != null)
                {
                    for (int j = 0; j < cell_type.ButtonCount; j++)
                    {
                        string str = cell_type.GetButtonTooltip(j);
                        string str1 = LanguageManage.ChangeLanguage(old_lng, new_lng, str);

                        cell_type.SetButtonTooltip(j, str1);
                    }                    
                }
            }        
        }

        #endregion

        private void Dhcpv6ClientForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing all subscribers when closing begins means later Release, Start and Stop
            // posts from this form carry no handler.
            this.EventHandler = null;
        }
    }
}
