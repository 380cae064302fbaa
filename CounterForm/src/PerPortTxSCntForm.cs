/*
 * Shows one port's transmit stream counters in a spreadsheet grid: row 0 holds the headers and
 * each configured stream takes one row from row 1, with Condition, Stream Alias, Packets and Bytes
 * columns. The owner pushes data in through SetPort, SetTxStreamConfig, SetTxScntConfig,
 * SetTxState and SetStreamCounterReportChangeFlag, and each of these only stores state and raises
 * an update flag. TransferDataToWindow turns the raised flags into grid and toolbar changes, but
 * only after the first timer tick has set inited, so calls made earlier are held until then. Later
 * ticks pull fresh counter values through GetTxScntCounterFun whenever a change has been flagged
 * for this port. Toolbar and close actions go back to the owner as EventType codes posted through
 * EventHandler, with the port's cid, bid and pid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonUse;
using CommonUse.Forms;
using CommonUse.Language;
using CommonUse.Spread9;
using Configuration;
using BrineTia;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace CounterForm
{
    public partial class PerPortTxSCntForm : Form
    {
        public event CommonUseEventArgs.EventHandler EventHandler;
        /// <summary>
        /// Holds the port identity together with the latest stream config, column-visibility config
        /// and transmit state shown by this form.
        /// </summary>
        private class Port : PortBase
        {
            /// <summary>
            /// Set by SetStreamCounterReportChangeFlag and cleared at the end of UpdateCounter, so
            /// counters are read only after a report for this port.
            /// </summary>
            public bool cnt_changed;
            public NuDevice.Port.TxState tx_state;
            public TxSCntForm.TxStreamConfig tx_stream_config;
            public TxScntConfig tx_scnt_config;
        }
        private Port port_ = new Port();
        /// <summary>
        /// Supplies the counter report for a port and a zero-based stream index; UpdateCounter and
        /// HideZeroRow call it once per configured stream.
        /// </summary>
        public TxSCntForm.GetScntCounterDelegate GetTxScntCounterFun;

        /// <summary>
        /// Maps a grid column position (the list index) to a TxSCntForm.Col value; InitColIndex
        /// fills it as Condition, StreamAlias, Packets, Bytes.
        /// </summary>
        private List<int> cols_index_ = new List<int>();
        private int ColWidth = 120;

        /// <summary>
        /// Stays false until the first timer tick, and TransferDataToWindow does nothing while it
        /// is false.
        /// </summary>
        private bool inited = false;
        private bool hide_zero_cnt_;
        /// <summary>
        /// Formula of the active cell when editing began, put back by the formula cancel handlers.
        /// </summary>
        private string last_formula = null;
        /// <summary>
        /// Stream count at the last ShowTxStreamConfig; the next call compares against it to clear
        /// formulas on added rows or blank removed rows.
        /// </summary>
        private int last_tx_number_ = 0;
        private bool update_counter;
        private bool update_txstream_config;
        private bool update_txscnt_config;
        /// <summary>
        /// Starts true so the first transfer after init paints the toolbar for the current state.
        /// </summary>
        private bool update_toolbar = true;

        /// <summary>
        /// Passed as an int to CommonUseEventArgs.PostEvent, so the owner has to decode these
        /// numbers.
        /// </summary>
        public enum EventType
        {
            Save = 0,
            Clear = 1,
            Start = 2,
            Stop = 3,
            TxScntConfigChanged = 4,
            Close = 5,
        }

        public PerPortTxSCntForm()
        {
            this.InitializeComponent();

            // Binding the formula text box and name box to the grid keeps them in step with the
            // active cell.
            this.formulaTextBox1.Attach(this.fpSpread1);
            this.nameBox1.Attach(this.fpSpread1);

            ((Column)fpSpread1.ActiveSheet.Columns.Default).Width = (float)ColWidth;
            fpSpread1.ActiveSheet.AutoGenerateColumns = false;
            fpSpread1.ActiveSheet.DataAutoCellTypes = false;
            fpSpread1.SetCursor(CursorType.Normal, Cursors.Default);
            fpSpread1.SetCursor(CursorType.LockedCell, Cursors.Default);

            // Replaces the designer's column count with the helper's limit before the helper's
            // default properties and the header row are applied.
            fpSpread1_Sheet1.ColumnCount = CommonUse.Spread9.SpGridHelper.MaxSaveExcelColumnCounter;
            CommonUse.Spread9.SpGridHelper.SetGridDefaultProperty(this.fpSpread1);
            this.fpSpread1.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));

            this.formulaTextBox1.BackColor = Color.White;

            this.SetColHeadLabel();
            InitColIndex();

            // The form's text is in English, so it is translated from English into whatever
            // language is current.
            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.ENGLISH, LanguageManage.CurrentLanguageType, this);
        }

        private void PerPortTxSCntForm_Load(object sender, EventArgs e)
        {
            // A short first interval makes the first tick, which sets inited and flushes pending
            // updates, come soon after the form loads.
            this.timer1.Interval = 100;
            this.timer1.Enabled = true;
        }

        public string PortName
        { set { this.label_titel.Text = string.Format("{0} {1}", value, this.label_titel.Text); this.Text = string.Format("{0} {1}", value, this.Text); } }

        public bool EventIsNull
        {
            get { return EventHandler == null; }
        }

        public void HideTitle()
        {
            this.label_titel.Visible = false;
        }

        private void InitColIndex()
        {
            cols_index_.Clear();
            cols_index_.Add((int)TxSCntForm.Col.Condition);
            cols_index_.Add((int)TxSCntForm.Col.StreamAlias);
            cols_index_.Add((int)TxSCntForm.Col.Packets);
            cols_index_.Add((int)TxSCntForm.Col.Bytes);
        }

        /// <summary>
        /// Returns the grid column of a column type, or -1 when the type is not in cols_index_.
        /// </summary>
        private int GetColIndex(int col_type)
        {
            return cols_index_.IndexOf(col_type);
        }

        /// <summary>
        /// Reverse of GetColIndex: returns -1 for any position outside the list, e.g. 4 or -1 with
        /// the four entries set up by InitColIndex.
        /// </summary>
        private int GetColType(int col_index)
        {
            if (col_index < 0 || col_index > cols_index_.Count - 1)
            {
                return -1;
            }
            return cols_index_[col_index];
        }

        public void SetPort(ushort cid, byte bid, byte pid, string card_name, string port_tag, string port_name)
        {
            this.port_.cid = cid;
            this.port_.bid = bid;
            this.port_.pid = pid;
            this.port_.CardName = card_name;
            this.port_.PortTag = port_tag;
            this.port_.PortName = port_name;
        }

        /// <summary>
        /// Stores a clone of the form-level config, so later changes to the caller's object are not
        /// shown until it is passed in again.
        /// </summary>
        public void SetTxStreamConfig(TxSCntForm.TxStreamConfig config)
        {
            if (config == null) return;

            port_.tx_stream_config = config.Clone();

            update_txstream_config = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Merges a device-level config into the stored one, creating an empty one first if none
        /// exists yet.
        /// </summary>
        public void SetTxStreamConfig(TxStreamConfig config)
        {
            if (config == null) return;

            if (port_.tx_stream_config == null) port_.tx_stream_config = new TxSCntForm.TxStreamConfig();

            port_.tx_stream_config.SetConfig(config);

            update_txstream_config = true;
            TransferDataToWindow();
        }

        public void SetTxScntConfig(TxScntConfig config)
        {
            if (config == null) return;
            port_.tx_scnt_config = config.Clone();

            update_txscnt_config = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Reports for other ports are ignored by comparing the encoded uid with this port's uid.
        /// </summary>
        public void SetStreamCounterReportChangeFlag(ushort cid, byte bid, byte pid)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (port_.uid != uid) return;
            port_.cnt_changed = true;
        }

        public void SetTxState(NuDevice.Port.TxState tx_state)
        {
            port_.tx_state = tx_state;

            update_toolbar = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Sizes the sheet to at least 500 rows, or to the stream count plus 101 rows when larger:
        /// 10 streams give 500 rows and 450 streams give 551.
        /// </summary>
        private void SetRowHeadLabel(int txnumber)
        {
            int title_rows = 1;
            if ((txnumber + title_rows + 100) > 500)
            {
                this.fpSpread1_Sheet1.RowCount = txnumber + title_rows + 100;
            }
            else
            {
                this.fpSpread1_Sheet1.RowCount = 500;
            }
        }

        /// <summary>
        /// Locks the block passed by the bounds 0, 0, txnumber and 3, which covers the header row
        /// and the stream rows across the four data columns.
        /// </summary>
        private void LockCell(int txnumber)
        {
            SpGridHelper.LockCell(fpSpread1.ActiveSheet, 0, 0, txnumber, 3);
        }

        /// <summary>
        /// When the stream count shrinks, rows after the new last stream are removed and the same
        /// number of empty rows are inserted, which blanks old content without changing RowCount.
        /// For example, going from 10 to 4 streams with 500 rows removes 6 rows starting at row 5
        /// and adds 6 back there. The else branch caps the count when the sheet holds no more than
        /// last_tx_number_ + 1 rows.
        /// </summary>
        private void UnLockCell(int txnumber)
        {
            if (last_tx_number_ > txnumber)
            {
                int rowcount = 0;
                if (fpSpread1_Sheet1.RowCount > (last_tx_number_ + 1))
                    rowcount = last_tx_number_ - txnumber;
                else
                    rowcount = fpSpread1_Sheet1.RowCount - 1 - txnumber;
                fpSpread1_Sheet1.Rows.Remove(txnumber + 1, rowcount);
                fpSpread1_Sheet1.Rows.Add(txnumber + 1, rowcount);
            }
        }

        private void SetCellType(int txnumber)
        {
            // Applies the unsigned 64-bit cell type in decimal mode, starting at row 1 and the
            // Packets column.
            SpGridHelper.SetCellType_UInt64(fpSpread1_Sheet1, 1, GetColIndex((int)TxSCntForm.Col.Packets), txnumber, 3, "-", HexGcNumberCellType.ShowNumberMode.Dec);
        }

        /// <summary>
        /// Runs only when the stream count grew. Going from 3 to 6 streams, for example, passes
        /// rows 3 to 5 and columns 0 to 3 to ClearCellsFormula.
        /// </summary>
        private void ClearNewCellFormula(int txnumber)
        {
            int cell_total_row = txnumber;
            int cell_col_count = 4;
            if (cell_total_row > last_tx_number_)
            {
                SpGridHelper.ClearCellsFormula(fpSpread1_Sheet1, last_tx_number_, 0, cell_total_row - 1, cell_col_count - 1);
            }
        }

        private void SetColHeadLabel()
        {
            // Each row gives an input type, a translated header, an empty value and a width for
            // one column, in the same order as cols_index_.
            object[,] tDataArray = 
            { 
                { (int)GridPara.InputType.InpuText,LanguageManage.L("Condition"),       string.Empty,   180 },
                { (int)GridPara.InputType.InpuText,LanguageManage.L("Stream Alias"),   string.Empty,   210 },
                { (int)GridPara.InputType.InpuText,LanguageManage.L("Packets"),       string.Empty,   130 },
                { (int)GridPara.InputType.InpuText,LanguageManage.L("Bytes"),         string.Empty,   130 },
            };
            SpGridHelper.SetFirstTwoRowsAsHead(fpSpread1_Sheet1, tDataArray);
        }


        public bool IsStart()
        {
            return port_.tx_state == NuDevice.Port.TxState.Start;
        }

        /// <summary>
        /// Start is enabled unless the port is transmitting, and Stop is enabled unless it is
        /// stopped. Only one of the hide and show buttons is visible at a time, the one that
        /// switches to the other mode.
        /// </summary>
        private void ChangeUI_Toolbar()
        {
            bool start_status = !(port_.tx_state == NuDevice.Port.TxState.Start);
            bool stop_status = !(port_.tx_state == NuDevice.Port.TxState.Stop);

            toolStripButton_start.Enabled = start_status;
            toolStripButton_stop.Enabled = stop_status;

            toolStripButton_hide.Checked = hide_zero_cnt_;
            toolStripButton_show.Checked = !(hide_zero_cnt_);

            toolStripButton_hide.Visible = !hide_zero_cnt_;
            toolStripButton_show.Visible = hide_zero_cnt_;

            // Tag caches the enabled state that the current image was chosen for, so the image is
            // swapped only when that state changes; a null Tag forces the first assignment.
            if (toolStripButton_start.Tag == null || (toolStripButton_start.Tag != null && Convert.ToBoolean(toolStripButton_start.Tag) != start_status))
            {
                if (start_status)
                {
                    toolStripButton_start.Image = Properties.Resources.start_on_enable;
                }
                else
                {
                    toolStripButton_start.Image = Properties.Resources.start_off_enable;
                }
                toolStripButton_start.Tag = start_status;
            }

            if (toolStripButton_stop.Tag == null || (toolStripButton_stop.Tag != null && Convert.ToBoolean(toolStripButton_stop.Tag) != stop_status))
            {
                if (stop_status)
                {
                    toolStripButton_stop.Image = Properties.Resources.stop_on_enable;
                }
                else
                {
                    toolStripButton_stop.Image = Properties.Resources.stop_off_enable;
                }
                toolStripButton_stop.Tag = stop_status;
            }
        }

        /// <summary>
        /// Each flag is cleared after its work runs. The stream rows are redrawn before the
        /// counters so that UpdateCounter writes into rows that already match the current stream
        /// count.
        /// </summary>
        private void TransferDataToWindow()
        {
            if (!inited)
                return;

            if (update_txstream_config)
            {
                ShowTxStreamConfig();
                update_txstream_config = false;
            }

            if (update_txscnt_config)
            {
                ShowCol();
                update_txscnt_config = false;
            }

            if (update_toolbar)
            {
                ChangeUI_Toolbar();
                update_toolbar = false;
            }

            if (update_counter)
            {
                UpdateCounter();
                update_counter = false;
            }
        }

        /// <summary>
        /// The order matters: rows must exist before cells are cleared, locked or typed.
        /// last_tx_number_ is updated last because ClearNewCellFormula and UnLockCell read the
        /// previous count.
        /// </summary>
        private void ShowTxStreamConfig()
        {
            SetRowHeadLabel(port_.tx_stream_config.Count);
            ClearNewCellFormula(port_.tx_stream_config.Count);
            LockCell(port_.tx_stream_config.Count);
            this.UnLockCell(port_.tx_stream_config.Count);
            SetCellType(port_.tx_stream_config.Count);

            int i = 1;
            foreach (TxSCntForm.TxEntry tx in port_.tx_stream_config.Entries)
            {
                // Data rows start at 1 below the header, so row i shows entry i - 1.
                this.fpSpread1.ActiveSheet.Cells[i, GetColIndex((int)TxSCntForm.Col.Condition)].Value = port_.tx_stream_config.GenTxCondition(i - 1);
                this.fpSpread1.ActiveSheet.Cells[i, GetColIndex((int)TxSCntForm.Col.StreamAlias)].Value = port_.tx_stream_config.GetAlias(i - 1);
                i++;
            }

            last_tx_number_ = port_.tx_stream_config.Count;
        }

        /// <summary>
        /// Each ColShow key is a column type; keys that have no grid column, or that map past the
        /// sheet's column count, are skipped.
        /// </summary>
        private void ShowCol()
        {
            if (port_.tx_scnt_config == null) return;
            int col_index = -1;
            foreach (KeyValuePair<int, bool> pair in port_.tx_scnt_config.ColShow)
            {
                col_index = GetColIndex(pair.Key);
                if (col_index != -1 && col_index <= fpSpread1_Sheet1.Columns.Count - 1)
                {
                    fpSpread1_Sheet1.Columns[col_index].Visible = pair.Value;
                }
            }
        }

        /// <summary>
        /// Public, but it still does nothing unless a report for this port has set cnt_changed. Row
        /// i + 1 receives the packet and byte counts of stream i.
        /// </summary>
        public void UpdateCounter()
        {
            if (!port_.cnt_changed)
                return;

            for (int i = 0; i < port_.tx_stream_config.Count; i++)
            {
                int row = i + 1;
                HandleReport_Scnt.Report report = GetTxScntCounterFun(port_.cid, port_.bid, port_.pid, i);
                this.fpSpread1.ActiveSheet.Cells[row, GetColIndex((int)TxSCntForm.Col.Packets)].Value = report.cnt.tx_stream_cnt.TxPkt;
                this.fpSpread1.ActiveSheet.Cells[row, GetColIndex((int)TxSCntForm.Col.Bytes)].Value = report.cnt.tx_stream_cnt.TxByte;
            }

            // Rows whose counters changed between zero and non-zero since the last update are
            // shown or hidden again here while hide mode is on.
            if (hide_zero_cnt_) HideZeroRow();

            port_.cnt_changed = false;
        }

        /// <summary>
        /// A row is shown when the report's total is not zero. Visible is written only when it
        /// differs, and layout is suspended while the loop runs.
        /// </summary>
        private void HideZeroRow()
        {
            bool isshow = false;
            fpSpread1.SuspendLayout();
            for (int i = 0; i < port_.tx_stream_config.Count; i++)
            {
                int row = i + 1;
                isshow = GetTxScntCounterFun(port_.cid, port_.bid, port_.pid, i).total != 0;
                if (fpSpread1.ActiveSheet.Rows[row].Visible != isshow) fpSpread1.ActiveSheet.Rows[row].Visible = isshow;
            }
            fpSpread1.ResumeLayout();
        }

        /// <summary>
        /// Opens the formula editor for the active cell and writes the result back to the formula
        /// text box, always with a leading "="; the cell itself changes only when btnFormulaSet is
        /// clicked.
        /// </summary>
        private void btnFormulaEdit_Click(object sender, EventArgs e)
        {
            if (this.fpSpread1.ActiveSheet.ActiveCell.Locked) return;

            FormulaEditorUI formulaEditor = new FormulaEditorUI(fpSpread1.ActiveSheet);
            System.Collections.IEnumerator customFunctionEnumerator = null;
            customFunctionEnumerator = fpSpread1.ActiveSheet.GetCustomFunctionEnumerator();
            while (customFunctionEnumerator != null)
            {
                if (!customFunctionEnumerator.MoveNext())
                    break;
                // Custom functions registered on the sheet are copied into the editor so that
                // formulas using them can be edited there.
                formulaEditor.AddCustomFunction(fpSpread1.ActiveSheet.GetCustomFunction(customFunctionEnumerator.Current.ToString()));
            }
            string formula = null;
            formula = this.formulaTextBox1.Text;

            if (formula.StartsWith("="))
            {
                formula = formula.Remove(0, 1);
            }
            bool isformula = false;
            if (fpSpread1.ActiveSheet.ActiveCell != null && fpSpread1.ActiveSheet.ActiveCell.Formula != string.Empty)
            {
                isformula = true;
            }
            // A cell with no formula opens an empty editor even if the text box holds a plain
            // value.
            if (!isformula)
            {
                formulaEditor.SetFormula(null);
            }
            else
            {
                formulaEditor.SetFormula(formula);
            }
            formulaEditor.Icon = this.Icon;
            try
            {
                if (formulaEditor.ShowDialog(this) == DialogResult.OK)
                {
                    string str = formulaEditor.GetFormula();
                    if ((str != null) && (str.Length > 0))
                    {
                        if (str.StartsWith("="))
                            this.formulaTextBox1.Text = str;
                        else
                            this.formulaTextBox1.Text = "=" + str;
                    }
                    this.formulaTextBox1.SelectionStart = this.formulaTextBox1.TextLength;
                }
            }
            catch (FarPoint.Win.Spread.Model.ParseException)
            {
                string str = formulaEditor.GetFormula();
                if ((str != null) && (str.Length > 0))
                {
                    if (str.StartsWith("="))
                        this.formulaTextBox1.Text = str;
                    else
                        this.formulaTextBox1.Text = "=" + str;
                }
                this.formulaTextBox1.SelectionStart = this.formulaTextBox1.TextLength;
            }
        }



        /// <summary>
        /// Buttons are told apart by their Name, so renaming a toolbar button in the designer also
        /// needs a change here.
        /// </summary>
        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string name = e.ClickedItem.Name;
            switch (name)
            {
                case "toolStripButton_save":
                    this.Save(this.fpSpread1);
                    break;
                case "toolStripButton_clear":
                    this.Clear();
                    break;
                case "toolStripButton_start":
                    this.Start();
                    break;
                case "toolStripButton_stop":
                    this.Stop();
                    break;
                case "toolStripButton_hide":
                    hide_zero_cnt_ = true;
                    HideZeroRow();

                    update_toolbar = true;
                    TransferDataToWindow();
                    break;
                case "toolStripButton_show":
                    hide_zero_cnt_ = false;
                    ShowAll();

                    update_toolbar = true;
                    TransferDataToWindow();
                    break;
                case "toolStripButton_view":
                    ColViewSetting();
                    break;
            }
        }

        /// <summary>
        /// Filter index 1 selects the .xls format. The Save event, carrying the chosen file name,
        /// is posted only when the sheet was written successfully; the sheet title is the port name
        /// followed by the translated "Tx Stream Counter".
        /// </summary>
        private void Save(FpSpread fpSpread)
        {
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Filter = "Excel 97-2003 Workbook(*.xls)|*.xls|Excel Workbook(*.xlsx)|*.xlsx";
            fileDialog.FilterIndex = 1;
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                string filename = fileDialog.FileName;
                if (CommonUse.Spread9.SpGridHelper.SaveSheetViewToFile(fpSpread1_Sheet1,
                    string.Format("{0} {1}", port_.PortName, LanguageManage.L("Tx Stream Counter")),
                    filename))
                {
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Save, port_.cid, port_.bid, port_.pid, filename);
                }
            }
            return;
        }

        /// <summary>
        /// Asks for confirmation and then only posts the Clear event; the grid itself is left as it
        /// is here.
        /// </summary>
        public void Clear()
        {
            if (MessageBoxForm.Show(LanguageManage.L("All statistics will be lost! Click YES to clear all the statistics or NO to Cancel."),
                LanguageManage.L("Message"), MessageBoxButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes)
                return;

            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Clear, port_.cid, port_.bid, port_.pid);
        }

        /// <summary>
        /// Start and Stop only post a request. The toolbar changes once the owner calls SetTxState,
        /// and after the form closes EventHandler is null, so both do nothing.
        /// </summary>
        public void Start()
        {
            if (EventHandler == null)
                return;
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Start, port_.cid, port_.bid, port_.pid);
        }

        public void Stop()
        {
            if (EventHandler == null)
                return;
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Stop, port_.cid, port_.bid, port_.pid);
        }

        /// <summary>
        /// Makes rows 0 through last_tx_number_ visible, which covers the header row and every
        /// stream row.
        /// </summary>
        private void ShowAll()
        {
            int row_total = last_tx_number_ + 1;

            fpSpread1.SuspendLayout();
            for (int i = 0; i < row_total; i++)
            {
                if (fpSpread1.ActiveSheet.Rows[i].Visible == false)
                {
                    fpSpread1.ActiveSheet.Rows[i].Visible = true;
                }
            }
            fpSpread1.ResumeLayout();
        }

        private void ColViewSetting()
        {
            ViewSettingForm form = new ViewSettingForm();
            // The tree is built from the header cells of columns 0 to 3, and each node's Tag holds
            // a grid column index.
            TreeView tree = SpGridHelper.CreateTreeFromFirst2Row(this.fpSpread1.ActiveSheet, 0, 3);
            form.Title = LanguageManage.L("Column View Setting");
            form.Tree = tree;
            if (form.ShowDialog() == DialogResult.OK)
            {
                foreach (TreeNode node in form.Tree.Nodes)
                {
                    int col = Convert.ToInt32(node.Tag);
                    // A leaf node sets its own column, while a parent node applies its own check
                    // state to every child column.
                    if (node.Nodes.Count == 0)
                    {
                        fpSpread1.ActiveSheet.Columns[col].Visible = node.Checked;
                    }
                    else
                    {
                        foreach (TreeNode childnode in node.Nodes)
                        {
                            col = Convert.ToInt32(childnode.Tag);
                            fpSpread1.ActiveSheet.Columns[col].Visible = node.Checked;
                        }
                    }
                }
                // The new visibility is first copied into tx_scnt_config, and that object is then
                // posted to the owner so it can keep the setting.
                SaveColShow();
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.TxScntConfigChanged, port_.cid, port_.bid, port_.pid, port_.tx_scnt_config);
            }
        }

        /// <summary>
        /// Copies each column's current visibility into tx_scnt_config, which SetTxScntConfig
        /// supplies, and only for column types that already have a ColShow key.
        /// </summary>
        private void SaveColShow()
        {
            int col_index = -1;
            foreach (int col in cols_index_)
            {
                col_index = GetColIndex(col);
                if (col_index != -1 && col_index <= fpSpread1_Sheet1.Columns.Count - 1 && port_.tx_scnt_config.ColShow.ContainsKey(col))
                {
                    port_.tx_scnt_config.ColShow[col] = fpSpread1_Sheet1.Columns[col_index].Visible;
                }
            }
        }

        private void fpSpread1_EditModeOff(object sender, EventArgs e)
        {
            this.btnFormulaCancel.Visible = false;
            this.btnFormulaSet.Visible = false;
        }

        private void fpSpread1_EditModeOn(object sender, EventArgs e)
        {
            // Recording the formula when editing starts lets the cancel handlers restore it
            // whatever the user typed afterwards.
            last_formula = this.fpSpread1.ActiveSheet.ActiveCell.Formula;

            this.btnFormulaCancel.Visible = true;
            this.btnFormulaSet.Visible = true;
        }

        private void btnFormulaCancel_MouseDown(object sender, MouseEventArgs e)
        {
            // The cell is captured before editing stops, so the restored formula goes to the cell
            // that was being edited.
            Cell cell = this.fpSpread1.ActiveSheet.ActiveCell;
            this.fpSpread1.StopCellEditing();
            cell.Formula = last_formula;
        }

        /// <summary>
        /// The timer is disabled while a tick runs and enabled again at the end, so each interval
        /// is counted from the end of the previous tick's work.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.timer1.Enabled = false;

            // The first tick marks the form ready, moves to a one-second interval and flushes
            // every update flag raised before it.
            if (!inited)
            {
                inited = true;
                this.timer1.Interval = 1000;

                update_counter = true;
                TransferDataToWindow();
            }

            // While the form is hidden nothing is redrawn; counter changes stay flagged in
            // cnt_changed until it is shown again.
            if (this.Visible)
            {
                update_counter = true;
                TransferDataToWindow();
            }

            this.timer1.Enabled = true;
        }

        /// <summary>
        /// Stopping the timer first keeps ticks from running during close. Clearing EventHandler
        /// after the Close event is posted means that later calls post nothing.
        /// </summary>
        private void TxSCntForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.timer1.Stop();
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Close, port_.cid, port_.bid, port_.pid);
            EventHandler = null;
        }

        /// <summary>
        /// Text that starts with "=" becomes the cell's formula without the "=", and any other text
        /// is stored as a plain value. Leaving edit mode afterwards hides the set and cancel
        /// buttons.
        /// </summary>
        private void btnFormulaSet_Click(object sender, EventArgs e)
        {
            if (this.fpSpread1.ActiveSheet.ActiveCell.Locked) return;

            if (this.formulaTextBox1.Text.StartsWith("="))
            {
                fpSpread1.ActiveSheet.ActiveCell.Formula = this.formulaTextBox1.Text.Remove(0, 1);
            }
            else
            {
                fpSpread1.ActiveSheet.ActiveCell.Value = this.formulaTextBox1.Text;
            }
            fpSpread1.EditMode = false;
        }

        private void btnFormulaCancel_Click(object sender, EventArgs e)
        {
            Cell cell = this.fpSpread1.ActiveSheet.ActiveCell;
            this.fpSpread1.StopCellEditing();
            cell.Formula = last_formula;
        }

        public void ChangeLanguage(LanguageManage.LanguageType old_lng, LanguageManage.LanguageType new_lng)
        {
            LanguageManage.ChangeLanguage(old_lng, new_lng, this);
            // Translates the sheet's header cells within the bounds 0, 0, 0 and 3, then redraws
            // the stream rows right away.
            LanguageManage.ChangeLanguage_SheetCells(old_lng, new_lng, this.fpSpread1_Sheet1, 0, 0, 0, 3);
            update_txstream_config = true;
            TransferDataToWindow();
        }
    }
}
