/*
 * Shows one port's receive stream counters in a FarPoint Spread grid, laid out in one of two
 * shapes chosen by the stream counter config: a general layout (condition column plus seven
 * counters, data from row 1) or an XTAG layout (condition column plus thirteen counters, data from
 * row 2). The host hands in port identity, configs, transmit state and change reports through the
 * public setters, which store data and raise update flags. TransferDataToWindow applies those
 * flags in a fixed order, but only after the first timer tick has set inited. The timer then
 * refreshes counters every second by pulling each stream's report through GetRxScntCounterFun.
 * Toolbar actions mostly post events back to the host instead of acting on the device themselves.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using FarPoint.Win.Spread;

using FarPoint.Win.Spread.CellType;
using CommonUse.Spread9;
using CommonUse.Language;
using BrineTia;
using Configuration;
using CommonUse;
using CommonUse.Forms;
using CounterForm.Properties;

namespace CounterForm
{
    public partial class PerPortRxSCntForm : Form
    {
        /// <summary>
        /// Host-facing notification; each PostEvent call passes the EventType as an int, the port's
        /// cid, bid and pid, and for Save the chosen file name or for the column-view changes the
        /// edited column config.
        /// </summary>
        public event CommonUseEventArgs.EventHandler EventHandler;

        /// <summary>
        /// Sent to the host as plain ints, so the order fixes the numbers the host sees: Save is 0
        /// and each later member is one higher; reordering or inserting members changes those
        /// numbers.
        /// </summary>
        public enum EventType
        {
            Save = 0,
            Clear,
            ClearMaxMinLatency,
            Start,
            Stop,
            Setting,
            RxScntConfig_GeneralChanged,
            RxScntConfig_XTAGChanged,
            Close
        }

        /// <summary>
        /// Per-port state added on top of PortBase, which supplies cid, bid, pid, uid and the name
        /// fields used throughout.
        /// </summary>
        private class Port : PortBase
        {
            /// <summary>
            /// Raised by SetStreamCounterReportChangeFlag; UpdateCounter redraws only while it is
            /// true and lowers it afterwards, so a tick with no new report costs nothing.
            /// </summary>
            public bool cnt_changed;
            /// <summary>
            /// Decides which of the start and stop toolbar buttons is enabled in ChangeUI_Toolbar
            /// and what IsStart returns.
            /// </summary>
            public NuDevice.Port.TxState tx_state;
            /// <summary>
            /// Selects the layout through IsXIDRule or IsGeneralRule; ShowRxScntConfig and
            /// UpdateCounter read it without checking for null, so it has to be set before the
            /// layout is built or a change report is raised.
            /// </summary>
            public SCntConfig scnt_config;
            /// <summary>
            /// Holds the general layout's ColShow map from column type to visibility;
            /// ShowCol_General reads it and SaveColShow_General writes the grid's state back into
            /// it.
            /// </summary>
            public RxScntConfig_General rx_scnt_general;
            /// <summary>
            /// Same role as rx_scnt_general but for the XTAG layout's columns.
            /// </summary>
            public RxScntConfig_XTAG rx_scnt_xtag;
        }

        /// <summary>
        /// Supplied by the host; called with the port's cid, bid, pid and a zero-based stream
        /// index, and returns that stream's report with the values drawn into one grid row.
        /// </summary>
        public RxSCntForm.GetScntCounterDelegate GetRxScntCounterFun;
        
        // Rx General Scnt Column
        private const int COL_GEN_RATE = 1;
        /// <summary>
        /// Column types of the general layout; column 0 is the condition label. Because
        /// cols_index_general is filled with 0..7 in order, each type is also the grid column
        /// index.
        /// </summary>
        private const int COL_GEN_PKT = 2;
        private const int COL_GEN_BYTE = 3;
        private const int COL_GEN_BCAST = 4;
        private const int COL_GEN_MCAST = 5;
        private const int COL_GEN_IP_CHKSUM_ERR = 6;
        private const int COL_GEN_CRC_ERR = 7;

        //# define General Counters
        private List<int> cols_index_general = new List<int>();

        //# define XTAG Counters
        private const int COL_RATE = 1;
        /// <summary>
        /// Column types of the XTAG layout, mapped to grid columns through cols_index_xtag; with
        /// the identity fill from InitColIndex_XTAG, type 10 (current latency) sits in grid column
        /// 10.
        /// </summary>
        private const int COL_PKT = 2;
        private const int COL_BYTE = 3;
        private const int COL_LOSS_EVT = 4;
        private const int COL_FIRST_EVT_TIME = 5;
        private const int COL_LAST_EVT_TIME = 6;
        private const int COL_IP_CHKSUM_ERR = 7;
        private const int COL_SEQ_ERR = 8;
        private const int COL_SEQ_ERR_RATE = 9;
        private const int COL_LAT = 10;
        private const int COL_MIN_LAT = 11;
        private const int COL_MAX_LAT = 12;
        private const int COL_AVG_LAT = 13;
        /// <summary>
        /// Position in the list is the grid column, the stored value is the column type;
        /// GetColIndex_XTAG and GetColType_XTAG translate between them.
        /// </summary>
        private List<int> cols_index_xtag = new List<int>();        

        /// <summary>
        /// Index of the first data row in the XTAG layout, after two header rows; the general
        /// layout uses this value minus one, so its data begins at row 1.
        /// </summary>
        private const int ROW_HEADER_LAST_ROW = 2;
        /// <summary>
        /// Smallest row count the sheet gets; SetRowHeadLabel raises it when the block size plus
        /// header rows plus 100 spare rows would not fit.
        /// </summary>
        private const int ROW_COUNTER = 500;

        /// <summary>
        /// Default column width applied in the constructor and used for most columns of the general
        /// header table.
        /// </summary>
        private int ColWidth = 120;

        private Port port_ = new Port();

        /// <summary>
        /// Stays false until the first timer tick; until then TransferDataToWindow returns at once,
        /// so flags raised by early Set* calls stay pending and are applied together on that tick.
        /// </summary>
        private bool inited = false;
        private bool hide_zero_cnt_ = false;
        /// <summary>
        /// Formula the active cell had when editing began; both cancel handlers put it back.
        /// </summary>
        private string last_formula = null;
        /// <summary>
        /// Extent of the grid area drawn by the previous layout; ClearLastCell resets that area and
        /// ClearNewCellFormula compares the new extent against it. Both start at 0, so the first
        /// rebuild resets nothing.
        /// </summary>
        private int last_col_number_ = 0;
        private int last_row_number_ = 0;
        /// <summary>
        /// Set to the config's Count each time ShowRxScntConfig rebuilds the layout.
        /// </summary>
        private int last_rx_sc_number_ = 0;
        /// <summary>
        /// Pending-work flags consumed by TransferDataToWindow, each cleared after its step runs.
        /// </summary>
        private bool update_counter = false;
        private bool update_scnt_config = false;
        private bool update_rx_scnt_config_general = false;
        private bool update_rx_scnt_config_xtag = false;
        /// <summary>
        /// Starts true so the first transfer sets the start and stop button images from tx_state.
        /// </summary>
        private bool update_toolbar = true;
        

        /// <summary>
        /// Builds the controls, ties the formula bar and name box to the grid, replaces the
        /// designer's 255 columns with SpGridHelper.MaxSaveExcelColumnCounter, fills both column
        /// maps and translates the form's texts.
        /// </summary>
        public PerPortRxSCntForm()
        {
            this.InitializeComponent();

            // The formula text box and name box follow the grid's active cell only once attached,
            // and the grid exists only after InitializeComponent.
            this.formulaTextBox1.Attach(this.fpSpread1);
            this.nameBox1.Attach(this.fpSpread1);
            //初始设置整个表格控件样式
            this.fpSpread1.ActiveSheet.Columns.Default.Width = ColWidth;
            this.fpSpread1.ActiveSheet.AutoGenerateColumns = false; //不能自动创建列
            this.fpSpread1.ActiveSheet.DataAutoCellTypes = false; //不能自动设置cell type
            this.fpSpread1.SetCursor(CursorType.Normal, Cursors.Default);//设置所有单元格的鼠标指针的默认样式 
            this.fpSpread1.SetCursor(CursorType.ColumnHeader, Cursors.Default);///设置列标题所在行鼠标指针的默认样式
            this.fpSpread1.AllowUserZoom = false;
            // Overrides the ColumnCount the designer set on the same sheet.
            this.fpSpread1_Sheet1.ColumnCount = SpGridHelper.MaxSaveExcelColumnCounter;//设置spread 控件中列的数量

            // Both maps are filled whatever the layout, since the layout is only known once
            // SetScntConfig is called.
            this.InitColIndex_General(); //general counters
            this.InitColIndex_XTAG();    //xtag counters

            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.Server, LanguageManage.CurrentLanguageType, this);
        }

        /// <summary>
        /// Starts the refresh timer once the form loads; no grid work happens before this.
        /// </summary>
        private void PerPortRxSCntForm_Load(object sender, EventArgs e)
        {
            // A short first interval brings the first tick, which sets inited and flushes pending
            // updates, soon after loading; timer1_Tick raises it to 1000 ms.
            this.timer1.Interval = 100;
            this.timer1.Enabled = true;
        }

        #region IFormEx
        /// <summary>
        /// Prefixes the name to whatever the title label and caption already hold, so each
        /// assignment adds another prefix: setting "P1" twice yields "P1 P1 Rx Stream Counter".
        /// </summary>
        public string PortName { set { this.label_titel.Text = string.Format("{0} {1}", value, this.label_titel.Text); this.Text = string.Format("{0} {1}", value, this.Text); } }
        /// <summary>
        /// Lets the host tell whether anything listens; it becomes true once the form has closed,
        /// because FormClosing clears the handler.
        /// </summary>
        public bool EventIsNull { get { return this.EventHandler == null; } }
        /// <summary>
        /// Hides only the large title label; the window caption keeps its text.
        /// </summary>
        public void HideTitle() { this.label_titel.Visible = false; }
        #endregion //~IFormEx

        /// <summary>
        /// Eight entries: the condition column plus seven general counters, mapped one to one onto
        /// grid columns 0 to 7.
        /// </summary>
        private void InitColIndex_General()
        {
            //general counter
            cols_index_general.Clear();
            for (int col_type = 0; col_type < 8; col_type++)
            {
                this.cols_index_general.Add(col_type);
            }
        }

        /// <summary>
        /// Returns the list position of the type, or -1 when absent; with the identity fill, type 3
        /// gives column 3 and type 9 gives -1.
        /// </summary>
        private int GetColIndex_General(int col_type)
        {
            return this.cols_index_general.IndexOf(col_type);
        }

        /// <summary>
        /// Reverse lookup, returning -1 for any index outside 0..Count-1 rather than throwing.
        /// </summary>
        private int GetColType_General(int col_index)
        {
            if (col_index < 0 || col_index > (int)this.cols_index_general.Count - 1)
                return -1;

            return this.cols_index_general[col_index];
        }

        /// <summary>
        /// Fourteen entries: the condition column plus thirteen XTAG counters, grid columns 0 to
        /// 13.
        /// </summary>
        private void InitColIndex_XTAG()
        {
            //xtag counter
            cols_index_xtag.Clear();
            for (int col_type = 0; col_type < 14; col_type++)
            {
                this.cols_index_xtag.Add(col_type);
            }
        }

        /// <summary>
        /// IndexOf result, so -1 for a type that is not in the map.
        /// </summary>
        private int GetColIndex_XTAG(int col_type)
        {
            return this.cols_index_xtag.IndexOf(col_type);
        }

        /// <summary>
        /// Same bounds rule as GetColType_General.
        /// </summary>
        private int GetColType_XTAG(int col_index)
        {
            if (col_index < 0 || col_index > (int)this.cols_index_xtag.Count - 1)
                return -1;

            return this.cols_index_xtag[col_index];
        }

        /// <summary>
        /// Records which port this form shows; the cid, bid and pid stored here go into every
        /// posted event and every counter lookup.
        /// </summary>
        public void SetPort(UInt16 cid, Byte bid, Byte pid, String card_name, String port_tag, String port_name)
        {
            port_.cid = cid;
            port_.bid = bid;
            port_.pid = pid;
            port_.CardName = card_name;
            port_.PortTag = port_tag;
            port_.PortName = port_name;
        }

        //对于 modified的时候设置事件
        public void SetScntConfig(SCntConfig config)
        {
            // A null config is ignored and leaves the current layout in place.
            if (config == null)
                return;

            // Stored as the result of Clone(), so the form keeps its own object reference separate
            // from the caller's.
            this.port_.scnt_config = config.Clone();
            // A layout switch also reapplies column visibility for the matching layout;
            // TransferDataToWindow rebuilds the grid before applying visibility, so the rebuild
            // cannot undo it.
            if (this.port_.scnt_config.IsXIDRule())
                this.update_rx_scnt_config_xtag = true;
            else
                this.update_rx_scnt_config_general = true;

            this.update_scnt_config = true;
            // Before the first tick this returns without drawing; the raised flags are applied
            // then.
            this.TransferDataToWindow();
        }

        public void SetRxScntConfig_General(RxScntConfig_General config)
        {
            // Null is ignored; the stored visibility config stays as it was.
            if (config == null)
                return;

            // Always stored, but applied only while the current layout is general; otherwise it
            // waits until SetScntConfig switches to a non-XTAG layout and raises the general flag.
            this.port_.rx_scnt_general = config.Clone();
            if (this.port_.scnt_config != null && this.port_.scnt_config.IsGeneralRule())
            {
                this.update_rx_scnt_config_general = true;
                this.TransferDataToWindow();
            }
        }

        public void SetRxScntConfig_XTAG(RxScntConfig_XTAG config)
        {
            if (config == null)
                return;

            // Kept even when the layout is not XTAG, and applied once an XTAG config arrives
            // through SetScntConfig.
            this.port_.rx_scnt_xtag = config.Clone();
            if (this.port_.scnt_config != null && this.port_.scnt_config.IsXIDRule())
            {
                this.update_rx_scnt_config_xtag = true;
                this.TransferDataToWindow();
            }
        }

        /// <summary>
        /// Only marks the form dirty; the values are read and drawn on the next timer tick through
        /// UpdateCounter.
        /// </summary>
        public void SetStreamCounterReportChangeFlag(UInt16 cid, Byte bid, Byte pid)
        {
            // Reports for any other port are ignored by comparing encoded uids.
            UInt32 uid = PortBase.encodeUid(cid, bid, pid);
            if (this.port_.uid != uid)
                return;

            this.port_.cnt_changed = true;
        }

        /// <summary>
        /// Locks the area from row 0, column 0 to the last data row and last column of the layout;
        /// with rx_block_size 4, XTAG data rows are 2 to 5 and general rows 1 to 4, which is why
        /// only the XTAG end row gets + 1.
        /// </summary>
        private void LockCell(SCntConfig config)
        {
            if (config == null)
                return;

            if (config.IsXIDRule())
            {
                // Column 13 is the last XTAG column, average latency.
                SpGridHelper.LockCell(this.fpSpread1.ActiveSheet, 0, 0, config.rx_block_size + 1, 13);
            }
            else
            {
                // Column 7 is the last general column, CRC errors.
                SpGridHelper.LockCell(this.fpSpread1.ActiveSheet, 0, 0, config.rx_block_size, 7);
            }
        }

        //初始化通道的时候使用
        private void UnLockCell()
        {
            // Without a config there is no layout to size the area from, so nothing is reset.
            if (this.port_.scnt_config == null)
                return;

            // Covers the same rectangle LockCell locks, worked out the same way.
            int row, col;

            if (this.port_.scnt_config.IsXIDRule())
            {
                row = this.port_.scnt_config.rx_block_size + 1;
                col = 13;
            }
            else
            {
                row = this.port_.scnt_config.rx_block_size;
                col = 7;
            }

            // Beyond unlocking, it resets cell types, alignment, font and values over that
            // rectangle, so the area returns to plain cells.
            SpGridHelper.UnLockCell(this.fpSpread1.ActiveSheet, 0, 0, row, col);

            SpGridHelper.ResetCellsType(this.fpSpread1.ActiveSheet, 0, 0, row, col);
            SpGridHelper.SetCellHorizontalAlignment(this.fpSpread1.ActiveSheet, 0, 0, row, col, CellHorizontalAlignment.General);
            SpGridHelper.SetCellFont(this.fpSpread1.ActiveSheet, 0, 0, row, col, new Font("Tahoma", 9, FontStyle.Regular));
            SpGridHelper.ResetCellValue(this.fpSpread1.ActiveSheet, 0, 0, row, col);
        }

        /// <summary>
        /// Gives each counter column its cell type over the data rows only: XTAG rows 2 to 1 +
        /// Count, general rows 1 to Count; with Count 3 that is rows 2 to 4 or rows 1 to 3.
        /// </summary>
        private void SetCellType(SCntConfig config)
        {
            if (config == null)
                return;

            // The latency call covers the range from current to average latency, all four latency
            // columns in one call, and the date call covers both loss-event time columns.
            if (config.IsXIDRule()) //xtag counters
            {
                //SN错误率
                SpGridHelper.SetCellType_Double(this.fpSpread1_Sheet1, 2, this.GetColIndex_XTAG(COL_SEQ_ERR_RATE), 1 + config.Count, this.GetColIndex_XTAG(COL_SEQ_ERR_RATE), "-", 2);
                //SN错误
                SpGridHelper.SetCellType_UInt64(this.fpSpread1_Sheet1, 2, this.GetColIndex_XTAG(COL_SEQ_ERR), 1 + config.Count, this.GetColIndex_XTAG(COL_SEQ_ERR), "-");
                //Loss Event
                SpGridHelper.SetCellType_UInt64(this.fpSpread1_Sheet1, 2, this.GetColIndex_XTAG(COL_LOSS_EVT), 1 + config.Count, this.GetColIndex_XTAG(COL_LOSS_EVT), "-");
                //packets
                SpGridHelper.SetCellType_UInt64(this.fpSpread1_Sheet1, 2, this.GetColIndex_XTAG(COL_PKT), 1 + config.Count, this.GetColIndex_XTAG(COL_PKT), "-");
                //bytes
                SpGridHelper.SetCellType_UInt64(this.fpSpread1_Sheet1, 2, this.GetColIndex_XTAG(COL_BYTE), 1 + config.Count, this.GetColIndex_XTAG(COL_BYTE), "-");
                //Checksum Err
                SpGridHelper.SetCellType_UInt64(this.fpSpread1_Sheet1, 2, this.GetColIndex_XTAG(COL_IP_CHKSUM_ERR), 1 + config.Count, this.GetColIndex_XTAG(COL_IP_CHKSUM_ERR), "-");

                //Latency
                SpGridHelper.SetCellType_Double(this.fpSpread1_Sheet1, 2, this.GetColIndex_XTAG(COL_LAT), 1 + config.Count, this.GetColIndex_XTAG(COL_AVG_LAT), "-", 2);

                //ShowType_DateTime
                SpGridHelper.SetCellType_Date(this.fpSpread1_Sheet1, 2, this.GetColIndex_XTAG(COL_FIRST_EVT_TIME), 1 + config.Count, this.GetColIndex_XTAG(COL_LAST_EVT_TIME));

                //Rate
                SpGridHelper.SetCellType_Double(this.fpSpread1_Sheet1, 2, this.GetColIndex_XTAG(COL_RATE), 1 + config.Count, this.GetColIndex_XTAG(COL_RATE), "-", 2);
                // Ends here so the general column types are never applied to an XTAG grid.
                return;
            }

            // General data starts at row 1 because that layout has a single header row.
            SpGridHelper.SetCellType_Double(this.fpSpread1_Sheet1, 1, this.GetColIndex_General(COL_GEN_RATE), config.Count, this.GetColIndex_General(COL_GEN_RATE), "-", 2);
            SpGridHelper.SetCellType_UInt64(this.fpSpread1_Sheet1, 1, this.GetColIndex_General(COL_GEN_PKT), config.Count, this.GetColIndex_General(COL_GEN_PKT), "-");
            SpGridHelper.SetCellType_UInt64(this.fpSpread1_Sheet1, 1, this.GetColIndex_General(COL_GEN_BYTE), config.Count, this.GetColIndex_General(COL_GEN_BYTE), "-");
            SpGridHelper.SetCellType_UInt64(this.fpSpread1_Sheet1, 1, this.GetColIndex_General(COL_GEN_BCAST), config.Count, this.GetColIndex_General(COL_GEN_BCAST), "-");
            SpGridHelper.SetCellType_UInt64(this.fpSpread1_Sheet1, 1, this.GetColIndex_General(COL_GEN_MCAST), config.Count, this.GetColIndex_General(COL_GEN_MCAST), "-");
            SpGridHelper.SetCellType_UInt64(this.fpSpread1_Sheet1, 1, this.GetColIndex_General(COL_GEN_IP_CHKSUM_ERR), config.Count, this.GetColIndex_General(COL_GEN_IP_CHKSUM_ERR), "-");
            SpGridHelper.SetCellType_UInt64(this.fpSpread1_Sheet1, 1, this.GetColIndex_General(COL_GEN_CRC_ERR), config.Count, this.GetColIndex_General(COL_GEN_CRC_ERR), "-");
        }

        //显示缓存中的stream计数器结果
        private void ShowCounter(int row, BrineTia.HandleReport_Scnt.Report scnt)
        {
            // row is the grid row, already offset past the header rows, not the stream index.
            if (this.port_.scnt_config.IsXIDRule())
            {
                this.ShowCounter_XTAG(row, scnt);
                return;
            }

            this.ShowCounter_General(row, scnt);
        }

        /// <summary>
        /// 设置General Stream Counter 中的每 noe数据
        /// </summary>
        /// <param name="row"></param>
        /// <param name="scnt"></param>
        private void ShowCounter_General(int row, BrineTia.HandleReport_Scnt.Report scnt)
        {
            //Rate(Mbps)
            this.fpSpread1.ActiveSheet.Cells[row, this.GetColIndex_General(COL_GEN_RATE)].Value = scnt.RxLineRate;
            //Good Packets
            this.fpSpread1.ActiveSheet.Cells[row, this.GetColIndex_General(COL_GEN_PKT)].Value = scnt.cnt.rx_general_stream_cnt.RxPkt;
            //Bytes
            this.fpSpread1.ActiveSheet.Cells[row, this.GetColIndex_General(COL_GEN_BYTE)].Value = scnt.cnt.rx_general_stream_cnt.RxByte;
            //Broadcast
            this.fpSpread1.ActiveSheet.Cells[row, this.GetColIndex_General(COL_GEN_BCAST)].Value = scnt.cnt.rx_general_stream_cnt.RxBcast;
            //Multicast
            this.fpSpread1.ActiveSheet.Cells[row, this.GetColIndex_General(COL_GEN_MCAST)].Value = scnt.cnt.rx_general_stream_cnt.RxMcast;
            //IP Checksum Error
            this.fpSpread1.ActiveSheet.Cells[row, this.GetColIndex_General(COL_GEN_IP_CHKSUM_ERR)].Value = scnt.cnt.rx_general_stream_cnt.RxIPChkSumErr;
            //CRC Error
            this.fpSpread1.ActiveSheet.Cells[row, this.GetColIndex_General(COL_GEN_CRC_ERR)].Value = scnt.cnt.rx_general_stream_cnt.RxCRCErr;
        }

        /// <summary>
        /// 设置XTAG Stream Counter 中的每一 row数据
        /// </summary>
        /// <param name="row"></param>
        /// <param name="scnt"></param>
        private void ShowCounter_XTAG(int row, BrineTia.HandleReport_Scnt.Report scnt)
        {
            //rate
            this.fpSpread1.ActiveSheet.Cells[row, this.GetColIndex_XTAG(COL_RATE)].Value = scnt.RxLineRate;
            //packets
            this.fpSpread1.ActiveSheet.Cells[row, this.GetColIndex_XTAG(COL_PKT)].Value = scnt.cnt.rx_xtag_stream_cnt.RxPkt;
            //bytes
            this.fpSpread1.ActiveSheet.Cells[row, this.GetColIndex_XTAG(COL_BYTE)].Value = scnt.cnt.rx_xtag_stream_cnt.RxByte;
            //Loss Event
            this.fpSpread1.ActiveSheet.Cells[row, this.GetColIndex_XTAG(COL_LOSS_EVT)].Value = scnt.cnt.rx_xtag_stream_cnt.RxLostPkt;
            //Checksum Err
            this.fpSpread1.ActiveSheet.Cells[row, this.GetColIndex_XTAG(COL_IP_CHKSUM_ERR)].Value = scnt.cnt.rx_xtag_stream_cnt.RxIPChkSumErr;
            //SN错误
            this.fpSpread1.ActiveSheet.Cells[row, this.GetColIndex_XTAG(COL_SEQ_ERR)].Value = scnt.cnt.rx_xtag_stream_cnt.RxSerialNumErr;
            //SN错误率
            this.fpSpread1.ActiveSheet.Cells[row, this.GetColIndex_XTAG(COL_SEQ_ERR_RATE)].Value = scnt.RxSerialNumErrRate;

            //Latency
            if (scnt.Latency_Available == true)
            {
                // Current and average latency are drawn only when the report marks latency
                // available; otherwise the dash below replaces whatever number the cell held.
                this.fpSpread1.ActiveSheet.Cells[row, this.GetColIndex_XTAG(COL_LAT)].Value = scnt.Latency_Cur;
                this.fpSpread1.ActiveSheet.Cells[row, this.GetColIndex_XTAG(COL_AVG_LAT)].Value = scnt.Latency_Avg;
            }
            else
            {
                // Writes text into cells typed as double in SetCellType, so the cell shows a dash
                // instead of a stale number.
                this.fpSpread1.ActiveSheet.Cells[row, this.GetColIndex_XTAG(COL_LAT)].Value = "-";
                this.fpSpread1.ActiveSheet.Cells[row, this.GetColIndex_XTAG(COL_AVG_LAT)].Value = "-";
            }

            //Latency Min 与 Max
            if (scnt.MinMax_Latency_Available == true)
            {
                // Minimum and maximum have their own availability flag, so they can show dashes
                // while current and average show numbers, or the other way round.
                this.fpSpread1.ActiveSheet.Cells[row, this.GetColIndex_XTAG(COL_MIN_LAT)].Value = scnt.Latency_Min;
                this.fpSpread1.ActiveSheet.Cells[row, this.GetColIndex_XTAG(COL_MAX_LAT)].Value = scnt.Latency_Max;
            }
            else
            {
                // Dash for min and max while no such values are available in the report.
                this.fpSpread1.ActiveSheet.Cells[row, this.GetColIndex_XTAG(COL_MIN_LAT)].Value = "-";
                this.fpSpread1.ActiveSheet.Cells[row, this.GetColIndex_XTAG(COL_MAX_LAT)].Value = "-";
            }

            //First Event Time
            if (scnt.First_Loss_Event_Time.Ticks == (long)0)
                this.fpSpread1.ActiveSheet.Cells[row, this.GetColIndex_XTAG(COL_FIRST_EVT_TIME)].Value = null;
            else
                this.fpSpread1.ActiveSheet.Cells[row, this.GetColIndex_XTAG(COL_FIRST_EVT_TIME)].Value = scnt.First_Loss_Event_Time;

            //Last Loss Event Time
            if (scnt.Last_Loss_Event_Time.Ticks == (long)0)
                this.fpSpread1.ActiveSheet.Cells[row, this.GetColIndex_XTAG(COL_LAST_EVT_TIME)].Value = null;
            else
                this.fpSpread1.ActiveSheet.Cells[row, this.GetColIndex_XTAG(COL_LAST_EVT_TIME)].Value = scnt.Last_Loss_Event_Time;
        }

        //设置spread中row与 column的表头内容
        private void SetColHeadLabel(SCntConfig config)
        {
            // A null config leaves the current headers untouched.
            if (config == null)
                return;

            // Only general rule configs get the general headers; every other config gets the XTAG
            // headers.
            if (config.IsGeneralRule())
            {
                SetColHeadLabel_General(config);
                return;
            }

            SetColHeadLabel_XTAG(config);
        }

        /// <summary>
        /// 根据传递进来的conifg设置General中的每个row
        /// </summary>
        /// <param name="config"></param>
        private void SetRowHeadLabel(SCntConfig config)
        {
            // Null configs are ignored, and the row count and labels stay as they were.
            if (config == null)
                return;

            // Number of header rows: 2 for XTAG, 1 for general.
            int row_header_last_row = 1;
            if (config.IsXIDRule())
                row_header_last_row = ROW_HEADER_LAST_ROW;
            else
                row_header_last_row = ROW_HEADER_LAST_ROW - 1;

            // Sizes the sheet to block size plus header rows plus 100 spare rows, never below 500:
            // XTAG with block size 450 gives 552 rows, block size 100 stays at 500.
            if (config.rx_block_size + row_header_last_row + 100 > ROW_COUNTER)
            {
                this.fpSpread1_Sheet1.RowCount = int.Parse(((config.rx_block_size + row_header_last_row + 100)).ToString());
            }
            else
            {
                this.fpSpread1_Sheet1.RowCount = ROW_COUNTER;
            }

            // First data row, so block entry 0 lands on row 2 for XTAG and row 1 for general.
            int start_row = config.IsXIDRule() ? ROW_HEADER_LAST_ROW : ROW_HEADER_LAST_ROW - 1;
            for (UInt32 i = 0; i < config.rx_block_size; i++)
            {
                // Column 0 of each data row gets the condition text that the config generates for
                // that block entry.
                this.fpSpread1.ActiveSheet.Cells[((int)i + start_row), 0].Value = config.GenRxConditonString(i);
            }

            // Header rows plus data rows, the span whose first column is centred and given the
            // regular font below.
            int set_row = config.rx_block_size;
            if (config.IsXIDRule())
                set_row += ROW_HEADER_LAST_ROW;
            else
                set_row += ROW_HEADER_LAST_ROW - 1;

            // Styles column 0 in the header rows as well as the data rows.
            for (int i = 0; i < set_row; i++)
            {
                this.fpSpread1_Sheet1.Cells[i, 0].HorizontalAlignment = CellHorizontalAlignment.Center;
                this.fpSpread1_Sheet1.Cells[i, 0].Font = new Font("Tahoma", 9, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Resets every cell of the previous layout's area (formulas, types, locks, values) so
        /// leftovers from a larger or different layout do not survive a rebuild.
        /// </summary>
        private void ClearLastCell()
        {
            for (int row = 0; row < this.last_row_number_; ++row)
            {
                this.ResetRow(row, 0, this.last_col_number_ - 1);
            }
        }

        /// <summary>
        /// Builds the single header row of the general layout; the same helpers are used by the
        /// XTAG version.
        /// </summary>
        private void SetColHeadLabel_General(SCntConfig config)
        {
            if (config == null)
                return;

            // One entry per grid column in order: a leading field shared by every entry, the top
            // header text, the second header text (empty here) and the column width; the condition
            // column is 250 wide and the rate column 150.
            object[,] label = new object[,] {
				{11, LanguageManage.L("Condition"), string.Empty, 250  },
				{11, LanguageManage.L("Line Rate(Mbps)"), string.Empty , 150 },
				{11, LanguageManage.L("Good Packets"), string.Empty , ColWidth},
				{11, LanguageManage.L("Bytes"), string.Empty , ColWidth},
				{11, LanguageManage.L("Broadcast"), string.Empty , ColWidth},
				{11, LanguageManage.L("Multicast"), string.Empty , ColWidth},
				{11, LanguageManage.L("IP Checksum Error"), string.Empty , ColWidth},
                {11, LanguageManage.L("CRC Error"), string.Empty, ColWidth},
            };

            //设置spread中默认值
            SpGridHelper.SetGridDefaultProperty(this.fpSpread1);
            // Default grid properties are applied before the headers, so the header labels are not
            // overwritten by the defaults.
            SpGridHelper.SetFirstTwoRowsAsHead(this.fpSpread1_Sheet1, label);
            this.fpSpread1.Font = new Font("Tahoma", 8f, FontStyle.Regular, GraphicsUnit.Point, 134);
        }

        /// <summary>
        /// Builds the XTAG headers, which use the second header row for grouped columns.
        /// </summary>
        private void SetColHeadLabel_XTAG(SCntConfig config)
        {
            if (config == null) 
                return;
            // Columns that share a top text, such as the three Loss Event columns and the four
            // Latency(µs) columns, are told apart by their second text; the rest leave it empty.
            object[,] label = new object[,] {
				{11, LanguageManage.L("Condition"), string.Empty ,  180 },
				{11, LanguageManage.L("Line Rate(Mbps)"), string.Empty , 150 },
				{11, LanguageManage.L("Good Packets"), string.Empty ,  120},
				{11, LanguageManage.L("Bytes"), string.Empty ,  120},
				{11, LanguageManage.L("Loss Event"), LanguageManage.L("Loss Event") ,  120},
				{11, LanguageManage.L("Loss Event"), LanguageManage.L("First Loss Event Time") , 180 },
				{11, LanguageManage.L("Loss Event"), LanguageManage.L("Last Loss Event Time") ,  180},
                {11, LanguageManage.L("IP Checksum Error"), string.Empty , 140 },
                {11, LanguageManage.L("S/N Miss"), string.Empty , 120 },
				{11, LanguageManage.L("S/N Miss Rate(%)"), string.Empty ,120  },
				{11, LanguageManage.L("Latency(µs)"), LanguageManage.L("Current") , 120 },
				{11, LanguageManage.L("Latency(µs)"), LanguageManage.L("Minimum") ,  120},
				{11, LanguageManage.L("Latency(µs)"), LanguageManage.L("Maximum") ,  120},
				{11, LanguageManage.L("Latency(µs)"), LanguageManage.L("Average") , 120 },
			};

            // Same default-then-header order as the general layout.
            SpGridHelper.SetGridDefaultProperty(this.fpSpread1);
            SpGridHelper.SetFirstTwoRowsAsHead(this.fpSpread1_Sheet1, label);
            this.fpSpread1.Font = new Font("Tahoma", 8f, FontStyle.Regular, GraphicsUnit.Point, 134);
        }

        /// <summary>
        /// 对具体行按指定位置范围进行初始化
        /// </summary>
        /// <param name="row"></param>
        /// <param name="start_col"></param>
        /// <param name="end_col"></param>
        private void ResetRow(int row, int start_col, int end_col)
        {
            // Rows outside the sheet are skipped, so a stale last_row_number_ beyond a smaller
            // sheet cannot cause an out-of-range access.
            if (row < 0 || row > this.fpSpread1_Sheet1.RowCount - 1)
                return;

            // Puts alignment, lock state, formulas, cell type and value of the range back to
            // defaults, in that order.
            SpGridHelper.ResetCellHorizontalAlignment(this.fpSpread1_Sheet1, row, start_col, row, end_col);
            SpGridHelper.ResetCellVerticalAlignment(this.fpSpread1_Sheet1, row, start_col, row, end_col);
            SpGridHelper.ResetCellLocked(this.fpSpread1_Sheet1, row, start_col, row, end_col);
            SpGridHelper.ClearCellsFormula(this.fpSpread1_Sheet1, row, start_col, row, end_col);
            SpGridHelper.ResetCellsType(this.fpSpread1_Sheet1, row, start_col, row, end_col);
            SpGridHelper.ClearCellsValue(this.fpSpread1_Sheet1, row, start_col, row, end_col);
        }

        //先计算新stream总共有多少列
        private void ClearNewCellFormula(SCntConfig config)
        {
            // Works out the extent of the new layout (XTAG 14 columns by Count + 2 rows, general 8
            // by Count + 1) from the stored config.
            int row = 0, col = 0;
            if (this.port_.scnt_config.IsXIDRule())
            {
                col = 14;
                row = this.port_.scnt_config.Count + 2;
            }
            else
            {
                col = 8;
                row = this.port_.scnt_config.Count + 1;
            }

            //计算出新stream下方的表格有多少的情况下对新stream下列的cell设置格式
            if (row > this.last_row_number_)
            {
                SpGridHelper.ClearCellsFormula(this.fpSpread1_Sheet1, this.last_row_number_, 0, row - 1, col - 1);
            }

            //计算出新stream右方的表格有多少列的情况下对新stream右列的cell设置格式
            if (col > this.last_col_number_)
            {
                SpGridHelper.ClearCellsFormula(this.fpSpread1_Sheet1, 0, this.last_col_number_, row - 1, col - 1);
            }
        }

        /// <summary>
        /// Stores the state and redraws the toolbar at once if the form is inited; otherwise
        /// update_toolbar waits for the first tick.
        /// </summary>
        public void SetTxState(NuDevice.Port.TxState tx_state)
        {
            this.port_.tx_state = tx_state;
            this.update_toolbar = true;
            this.TransferDataToWindow();
        }

        /// <summary>
        /// True only for the Start state; every other state returns false.
        /// </summary>
        public bool IsStart()
        {
            return port_.tx_state == NuDevice.Port.TxState.Start ? true : false;
        }

        /// <summary>
        /// 改变控件的状态
        /// Start(发送流量时为无效状态)，Stop,(停止流量时为无效状态)，Hide(用户可以选择隐藏，用户鼠标激活的状态)，
        /// Show(用户可以选择显示功能，用户鼠标激活的状态)
        /// </summary>
        private void ChangeUI_Toolbar()
        {
            //根据传入对象的Tx状态来确定是否禁用按钮
            bool start_enable = port_.tx_state == NuDevice.Port.TxState.Start ? false : true;
            // Start is disabled only in the Start state and stop only in the Stop state; any other
            // state enables both.
            bool stop_enable = port_.tx_state == NuDevice.Port.TxState.Stop ? false : true;

            this.toolStripButton_start.Enabled = start_enable;
            this.toolStripButton_stop.Enabled = stop_enable;

            // Exactly one of hide and show is visible, the one that switches to the other mode.
            this.toolStripButton_hide.Checked = this.hide_zero_cnt_;
            this.toolStripButton_show.Checked = !this.hide_zero_cnt_;
            this.toolStripButton_hide.Visible = !this.hide_zero_cnt_;
            this.toolStripButton_show.Visible = this.hide_zero_cnt_;

            // The Tag caches the last enabled state so the image is replaced only when that state
            // changes; a null Tag on the first call forces the image to be set.
            if (this.toolStripButton_start.Tag == null || (this.toolStripButton_start.Tag != null && Convert.ToBoolean(this.toolStripButton_start.Tag) != start_enable))
            {
                if (start_enable)
                    this.toolStripButton_start.Image = global::CounterForm.Properties.Resources.start_on_enable;
                else
                    this.toolStripButton_start.Image = global::CounterForm.Properties.Resources.start_off_enable;

                this.toolStripButton_start.Tag = start_enable;
            }

            // Same caching for the stop button.
            if (this.toolStripButton_stop.Tag == null || (this.toolStripButton_stop.Tag != null && Convert.ToBoolean(this.toolStripButton_stop.Tag) != stop_enable))
            {
                if (stop_enable)
                    this.toolStripButton_stop.Image = global::CounterForm.Properties.Resources.stop_on_enable;
                else
                    this.toolStripButton_stop.Image = global::CounterForm.Properties.Resources.stop_off_enable;

                this.toolStripButton_stop.Tag = stop_enable;
            }
        }

        #region 写在这里start

        /// <summary>
        /// Applies pending flags in a fixed order: layout rebuild first, then column visibility for
        /// both layouts, then the toolbar, then counter values, so visibility and values are drawn
        /// onto the rebuilt grid rather than wiped by it.
        /// </summary>
        private void TransferDataToWindow()
        {
            // Before the first tick nothing is drawn and no flag is cleared.
            if (this.inited == false)
                return;

            if (this.update_scnt_config == true)
            {
                //改变rx的scnt可视界面的列的配置
                this.ShowRxScntConfig();
                this.update_scnt_config = false;
            }

            if (this.update_rx_scnt_config_general == true)
            {
                this.ShowCol_General();
                this.update_rx_scnt_config_general = false;
            }

            if (this.update_rx_scnt_config_xtag == true)
            {
                this.ShowCol_XTAG();
                this.update_rx_scnt_config_xtag = false;
            }

            if (this.update_toolbar == true)
            {
                this.ChangeUI_Toolbar();
                this.update_toolbar = false;
            }

            if (this.update_counter == true)
            {
                //将值动态赋值到对应的单元格中
                this.UpdateCounter();
                this.update_counter = false;
            }
        }

        /// <summary>
        /// 设置stream计数器配置
        /// </summary>
        public void ShowRxScntConfig()
        {
            // Public and free of the inited check, so a direct call rebuilds the layout at once;
            // it needs port_.scnt_config to be set.
            this.last_rx_sc_number_ = this.port_.scnt_config.Count;

            //根据stream计数器的配置设置列表控件
            this.ClearLastCell();
            this.ClearNewCellFormula(this.port_.scnt_config);
            this.SetColHeadLabel(this.port_.scnt_config);
            // Also sets the sheet's row count, which must be done before the lock and cell-type
            // ranges are applied to those rows.
            this.SetRowHeadLabel(this.port_.scnt_config);
            this.LockCell(this.port_.scnt_config);
            this.SetCellType(this.port_.scnt_config);

            //刷新rx is last col number
            if (this.port_.scnt_config.IsXIDRule())
            {
                this.last_col_number_ = 14;
                this.last_row_number_ = this.port_.scnt_config.Count + 2;
            }
            else
            {
                this.last_col_number_ = 8;
                this.last_row_number_ = this.port_.scnt_config.Count + 1;
            }
        }

        //显示计数器时要添加事件处理
        private void ShowCol_General()
        {
            // Nothing is changed until a general visibility config has been supplied.
            if (this.port_.rx_scnt_general == null)
                return;

            int col_index = -1;

            // ColShow keys are column types; they are mapped to grid columns, and any key with no
            // mapping or beyond the sheet's column count is skipped.
            foreach (var value in this.port_.rx_scnt_general.ColShow)
            {            
                //显示在列表控件中的索引列
                col_index = this.GetColIndex_General(value.Key);
                if (col_index != -1 && col_index <= this.fpSpread1_Sheet1.Columns.Count - 1)
                {
                    this.fpSpread1_Sheet1.Columns[col_index].Visible = value.Value;
                }
            }
        }

        //显示计数器时要添加事件处理
        private void ShowCol_XTAG()
        {
            // Nothing is changed until an XTAG visibility config has been supplied.
            if (this.port_.rx_scnt_xtag == null)
                return;

            int col_index = -1;
            foreach (var value in this.port_.rx_scnt_xtag.ColShow)
            {
                col_index = this.GetColIndex_XTAG(value.Key);
                if (col_index != -1 && col_index <= this.fpSpread1_Sheet1.Columns.Count - 1)
                {
                    this.fpSpread1_Sheet1.Columns[col_index].Visible = value.Value;
                }
            }
        }

        /// <summary>
        /// Redraws only after a change report; each stream index from 0 to Count - 1 is fetched
        /// through GetRxScntCounterFun and drawn on row index + start_row, so XTAG stream 0 goes to
        /// row 2 and general stream 0 to row 1.
        /// </summary>
        public void UpdateCounter()
        {
            if (this.port_.cnt_changed == false)
                return;
            /*
             * 通过委托调用宿主窗体方法获取流计数器
             */
            int start_row = 0;
            // First data row for the current layout, matching SetRowHeadLabel.
            if (this.port_.scnt_config.IsXIDRule())
            {
                start_row = 2;
            }
            else
            {
                start_row = 1;
            }

            for (int col = 0; col < this.port_.scnt_config.Count; col++)
            {
                // The loop index is the stream index handed to the host's delegate, which must be
                // assigned by now.
                BrineTia.HandleReport_Scnt.Report Counter = this.GetRxScntCounterFun(port_.cid, port_.bid, port_.pid, col);
                int index = col + start_row;
                ShowCounter(index, Counter);
            }

            // Rows are rechecked after the new values are written, so a stream whose total becomes
            // nonzero is shown again on the next redraw.
            if (this.hide_zero_cnt_)
                HideZeroRow();

            // Lowered last, so the values written above stay until the next change report.
            this.port_.cnt_changed = false;
        }

        private void HideZeroRow()
        {
            // Without a config there is no row range to check.
            if (this.port_.scnt_config == null)
                return;

            int start_row = 0;
            if (this.port_.scnt_config.IsXIDRule())
            {
                start_row = 2;
            }
            else
            {
                start_row = 1;
            }

            // A row stays visible only while its stream's total is nonzero; the delegate is called
            // again here rather than reusing the values drawn by UpdateCounter.
            bool visiable = false;
            fpSpread1.SuspendLayout();
            for (int col = 0; col < this.port_.scnt_config.Count; col++)
            {
                int index = col + start_row;
                visiable = this.GetRxScntCounterFun(port_.cid, port_.bid, port_.pid, col).total != decimal.Zero;
                // Visibility is assigned only when it differs, so unchanged rows are left alone.
                if (this.fpSpread1.ActiveSheet.Rows[index].Visible != visiable)
                    this.fpSpread1.ActiveSheet.Rows[index].Visible = visiable;
            }
            this.fpSpread1.ResumeLayout();
        }

        #endregion

        #region spread的公式编辑器
        /// <summary>
        /// Opens the formula editor for the active cell and writes the edited formula back into the
        /// formula text box only; btnFormulaSet is what puts it into the cell. Locked cells are
        /// skipped.
        /// </summary>
        private void btnFormulaEdit_Click(object sender, EventArgs e)
        {
            if (fpSpread1.ActiveSheet.ActiveCell.Locked == true)
            {
                return;
            }

            FormulaEditorUI editor = new FormulaEditorUI(fpSpread1.ActiveSheet);
            System.Collections.IEnumerator iter = null;

            // Every custom function the sheet knows is added to the editor, and the loop ends when
            // MoveNext returns false.
            iter = fpSpread1.ActiveSheet.GetCustomFunctionEnumerator();

            while (iter != null)
            {
                if (iter.MoveNext() == false)
                    break;

                editor.AddCustomFunction(fpSpread1.ActiveSheet.GetCustomFunction(iter.Current.ToString()));
            }

            string formula_text = null;

            formula_text = this.formulaTextBox1.Text;

            // The editor is given the formula without its leading "=".
            if (formula_text.StartsWith("="))
            {
                formula_text = formula_text.Remove(0, 1);
            }

            bool isCovered = false;

            // Text in the formula bar is handed to the editor only when the active cell already
            // holds a formula; otherwise the editor starts empty.
            if (fpSpread1.ActiveSheet.ActiveCell != null)
            {
                if (fpSpread1.ActiveSheet.ActiveCell.Formula != string.Empty)
                {
                    isCovered = true;
                }
            }

            if (!isCovered)
            {
                editor.SetFormula(null);
            }
            else
            {
                editor.SetFormula(formula_text);
            }

            editor.Icon = this.Icon;

            try
            {
                if (editor.ShowDialog(this) == DialogResult.OK)
                {
                    string new_formula_text = editor.GetFormula();

                    // An empty or null result leaves the formula bar unchanged, but the caret is
                    // still moved to the end.
                    if (new_formula_text != null && new_formula_text.Length != 0)
                    {
                        // Ensures the text in the formula bar starts with exactly one "=".
                        if (new_formula_text.StartsWith("="))
                        {
                            this.formulaTextBox1.Text = new_formula_text;
                        }
                        else
                        {
                            this.formulaTextBox1.Text = "=" + new_formula_text;
                        }
                    }

                    this.formulaTextBox1.SelectionStart = this.formulaTextBox1.TextLength;
                }
            }
            catch (FarPoint.Win.Spread.Model.ParseException)
            {
                // When the editor throws a parse error, whatever text it holds is still copied
                // into the formula bar so the user can correct it there.
                string new_formula_text = editor.GetFormula();

                if (new_formula_text != null && new_formula_text.Length != 0)
                {
                    if (new_formula_text.StartsWith("="))
                    {
                        this.formulaTextBox1.Text = new_formula_text;
                    }
                    else
                    {
                        this.formulaTextBox1.Text = "=" + new_formula_text;
                    }
                }

                this.formulaTextBox1.SelectionStart = this.formulaTextBox1.TextLength;
            }

        }
        #endregion

        /// <summary>
        /// Dispatches on the clicked item's Name, so the case strings must match the Name values
        /// set in the designer; unknown names do nothing.
        /// </summary>
        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            String name = e.ClickedItem.Name;
            switch (name)
            {
                case "toolStripButton_save":
                    this.Save(this.fpSpread1);
                    break;
                case "toolStripButton_clear":
                    this.Clear();
                    break;
                case "toolStripButton_clearmaxmin":
                    this.ClearMaxMin();
                    break;
                case "toolStripButton_start":
                    this.Start();
                    break;
                case "toolStripButton_stop":
                    this.Stop();
                    break;
                case "toolStripButton_hide":
                    // Hide mode hides zero rows now, and UpdateCounter keeps hiding them on later
                    // refreshes; the toolbar refresh swaps which toggle is visible.
                    this.hide_zero_cnt_ = true;
                    this.HideZeroRow();
                    this.update_toolbar = true;
                    this.TransferDataToWindow();
                    break;
                case "toolStripButton_show":
                    // Leaving hide mode makes every data row visible again.
                    this.hide_zero_cnt_ = false;
                    this.ShowAll();
                    this.update_toolbar = true;
                    this.TransferDataToWindow();
                    break;
                case "toolStripButton_view":
                    // Column visibility is edited locally and then reported to the host.
                    this.ColViewSetting();
                    break;
                case "toolStripButton_setting":
                    this.Setting();
                    break;
                default:
                    return;

            }

        }

        /// <summary>
        /// Saves the sheet to an Excel file and tells the host only when SpGridHelper reports
        /// success.
        /// </summary>
        private void Save(FpSpread fpSpread)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Excel 97-2003 Workbook(*.xls)|*.xls|Excel Workbook(*.xlsx)|*.xlsx";
            // Filter indices start at 1, so the .xls type is preselected.
            dlg.FilterIndex = 1;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                String fileName = dlg.FileName;
                // The saved sheet is named after the port followed by the translated "Rx Stream
                // Counter".
                if (SpGridHelper.SaveSheetViewToFile(this.fpSpread1_Sheet1, this.port_.PortName + " " + LanguageManage.L("Rx Stream Counter"), fileName))
                    CommonUseEventArgs.PostEvent(this, this.EventHandler, (int)PerPortRxSCntForm.EventType.Save, port_.cid, port_.bid, port_.pid, fileName, null);
            }
        }

        /// <summary>
        /// Asks for confirmation and then only posts a Clear event; the grid values change when the
        /// host later sends new counter reports.
        /// </summary>
        public void Clear()
        {
            if (MessageBoxForm.Show(LanguageManage.L("All statistics will be lost! Click YES to clear all the statistics or NO to Cancel."), LanguageManage.L("Message"),
            MessageBoxButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes)
            {
                return;
            }

            CommonUseEventArgs.PostEvent(this, this.EventHandler, (int)PerPortRxSCntForm.EventType.Clear, port_.cid, port_.bid, port_.pid, null, null);
        }

        /// <summary>
        /// Same confirm-then-post pattern as Clear, for the minimum and maximum latency values.
        /// </summary>
        public void ClearMaxMin()
        {
            if (MessageBoxForm.Show(LanguageManage.L("All minimum/maximum latency will be lost! Click YES to clear or NO to Cancel."), LanguageManage.L("Message"),
            MessageBoxButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes)
            {
                return;
            }

            CommonUseEventArgs.PostEvent(this, this.EventHandler, (int)PerPortRxSCntForm.EventType.ClearMaxMinLatency, port_.cid, port_.bid, port_.pid, null, null);
        }

        /// <summary>
        /// Posts nothing when no handler is attached; the form's own tx_state changes only when the
        /// host calls SetTxState.
        /// </summary>
        public void Start()
        {
            if (this.EventHandler == null)
                return;

            CommonUseEventArgs.PostEvent(this, this.EventHandler, (int)PerPortRxSCntForm.EventType.Start, port_.cid, port_.bid, port_.pid, null, null);
        }

        /// <summary>
        /// Same as Start, for stopping.
        /// </summary>
        public void Stop()
        {
            if (this.EventHandler == null)
                return;

            CommonUseEventArgs.PostEvent(this, this.EventHandler, (int)PerPortRxSCntForm.EventType.Stop, port_.cid, port_.bid, port_.pid, null, null);
        }

        /// <summary>
        /// Makes every data row of the current layout visible; rows already visible are not
        /// touched.
        /// </summary>
        private void ShowAll()
        {
            if (this.port_.scnt_config == null)
                return;

            int start_row = 0;

            if (this.port_.scnt_config.IsXIDRule())
            {
                start_row = 2;
            }
            else
            {
                start_row = 1;
            }

            this.fpSpread1.SuspendLayout();
            for (int row = 0; row < this.port_.scnt_config.Count; row++)
            {
                if (this.fpSpread1.ActiveSheet.Rows[row + start_row].Visible == false)
                    this.fpSpread1.ActiveSheet.Rows[row + start_row].Visible = true;
            }
            this.fpSpread1.ResumeLayout();
        }

        /// <summary>
        /// Builds a tree from the two header rows over columns 0 to 13 (XTAG) or 0 to 7 (general);
        /// after OK the checked state of the tree sets column visibility, which is copied into the
        /// layout's ColShow map and posted to the host.
        /// </summary>
        private void ColViewSetting()
        {
            if (this.port_.scnt_config == null)
                return;

            ViewSettingForm frm = new ViewSettingForm();
            TreeView tree = null;

            if (this.port_.scnt_config.IsXIDRule())
            {
                tree = SpGridHelper.CreateTreeFromFirst2Row(this.fpSpread1.ActiveSheet, 0, 13);
            }
            else
            {
                tree = SpGridHelper.CreateTreeFromFirst2Row(this.fpSpread1.ActiveSheet, 0, 7);
            }
            frm.Title = LanguageManage.L("Column View Setting");
            frm.Tree = tree;

            if (frm.ShowDialog() == DialogResult.OK)
            {
                //保存对列的设置
                foreach (TreeNode node in frm.Tree.Nodes)
                {
                    // A node's Tag holds a grid column index; for a grouped node such as
                    // Latency(µs) only its children's tags choose the columns.
                    int col_index = Convert.ToInt32(node.Tag);
                    if (node.Nodes.Count == 0)
                    {
                        this.fpSpread1.ActiveSheet.Columns[col_index].Visible = node.Checked;
                    }
                    else
                    {
                        foreach (TreeNode child in node.Nodes)
                        {
                            col_index = Convert.ToInt32(child.Tag);
                            this.fpSpread1.ActiveSheet.Columns[col_index].Visible = child.Checked;
                        }
                    }
                }

                //保存cell配置
                if (this.port_.scnt_config.IsGeneralRule())
                {
                    this.SaveColShow_General();
                    CommonUseEventArgs.PostEvent(this, this.EventHandler, (int)PerPortRxSCntForm.EventType.RxScntConfig_GeneralChanged, port_.cid, port_.bid, port_.pid, this.port_.rx_scnt_general, null);
                    return;
                }

                this.SaveColShow_XTAG();
                CommonUseEventArgs.PostEvent(this, this.EventHandler, (int)PerPortRxSCntForm.EventType.RxScntConfig_XTAGChanged, port_.cid, port_.bid, port_.pid, this.port_.rx_scnt_xtag, null);
            }

        }

        /// <summary>
        /// spread列表保存对
        /// </summary>
        private void SaveColShow_General()
        {
            // Copies visibility only for column types already present in ColShow; no new keys are
            // added.
            int col_index = -1;
            foreach (var type in this.cols_index_general)
            {
                col_index = this.GetColIndex_General(type);
                if (col_index != -1 && col_index <= this.fpSpread1_Sheet1.Columns.Count - 1 && this.port_.rx_scnt_general != null && this.port_.rx_scnt_general.ColShow.ContainsKey(type))
                {
                    this.port_.rx_scnt_general.ColShow[type] = this.fpSpread1_Sheet1.Columns[col_index].Visible;
                }
            }
        }

        /// <summary>
        /// XTAG表格列表保存
        /// </summary>
        private void SaveColShow_XTAG()
        {
            // Same rules as SaveColShow_General, applied to the XTAG map.
            int col_index = -1;
            foreach (var type in this.cols_index_xtag)
            {
                col_index = this.GetColIndex_XTAG(type);
                if (col_index != -1 && col_index <= this.fpSpread1_Sheet1.Columns.Count - 1 && this.port_.rx_scnt_xtag != null && this.port_.rx_scnt_xtag.ColShow.ContainsKey(type))
                {
                    this.port_.rx_scnt_xtag.ColShow[type] = this.fpSpread1_Sheet1.Columns[col_index].Visible;
                }
            }
        }
    

        //在界面中设置
        private void Setting()
        {
            // Only notifies the host, which is left to show any settings UI.
            CommonUseEventArgs.PostEvent(this, this.EventHandler, (int)PerPortRxSCntForm.EventType.Setting, port_.cid, port_.bid, port_.pid, null, null);
        }

        #region 处理事件 start
        /// <summary>
        /// 双击编辑模式结束事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_EditModeOff(object sender, EventArgs e)
        {
            // Set and cancel are shown only while a cell is being edited.
            this.btnFormulaCancel.Visible = false;
            this.btnFormulaSet.Visible = false;
        }

        private void fpSpread1_EditModeOn(object sender, EventArgs e)
        {
            // Captured so the cancel buttons can restore the cell's formula.
            this.last_formula = this.fpSpread1.ActiveSheet.ActiveCell.Formula;
            this.btnFormulaCancel.Visible = true;
            this.btnFormulaSet.Visible = true;
        }

        private void btnFormulaCancel_MouseDown(object sender, MouseEventArgs e)
        {
            // The cell is taken before editing stops so the formula is restored on the cell that
            // was being edited.
            Cell cell = this.fpSpread1.ActiveSheet.ActiveCell;
            this.fpSpread1.StopCellEditing();
            cell.Formula = last_formula;
        }

        /// <summary>
        /// 更新值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is off while this runs so a slow refresh cannot overlap the next tick; it
            // is turned back on at the end.
            this.timer1.Enabled = false;
            if (this.inited == false)
            {
                // The first tick marks the form ready, switches to a 1000 ms period and flushes
                // every flag raised before loading finished.
                this.inited = true;
                this.timer1.Interval = 1000;
                this.update_counter = true;
                this.TransferDataToWindow();
            }

            // Counter refresh is skipped while the form is hidden; it resumes on the next tick
            // after the form becomes visible.
            if (this.Visible == true)
            {
                this.update_counter = true;
                this.TransferDataToWindow();
            }
            this.timer1.Enabled = true;
        }

        private void RxSCntForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopped first so no tick runs while the form is closing.
            this.timer1.Stop();
            // The handler is cleared after the Close event is posted below.
            CommonUseEventArgs.PostEvent(this, this.EventHandler, (int)PerPortRxSCntForm.EventType.Close, port_.cid, port_.bid, port_.pid, null, null);
            // From here on EventIsNull is true and Start and Stop post nothing.
            this.EventHandler = null;
        }

        /// <summary>
        /// Applies the formula bar to the active cell: text starting with "=" becomes its formula
        /// without the "=", anything else becomes its plain value; then edit mode ends. Locked
        /// cells are skipped.
        /// </summary>
        private void btnFormulaSet_Click(object sender, EventArgs e)
        {
            if (fpSpread1.ActiveSheet.ActiveCell.Locked == true)
            {
                return;
            }

            if (this.formulaTextBox1.Text.StartsWith("="))
            {
                this.fpSpread1.ActiveSheet.ActiveCell.Formula = this.formulaTextBox1.Text.Remove(0, 1);
            }
            else
            {
                this.fpSpread1.ActiveSheet.ActiveCell.Value = this.formulaTextBox1.Text;
            }

            this.fpSpread1.EditMode = false;
        }

        private void btnFormulaCancel_Click(object sender, EventArgs e)
        {
            // Ends editing and puts back the formula captured when editing began.
            Cell cell = this.fpSpread1.ActiveSheet.ActiveCell;
            this.fpSpread1.StopCellEditing();
            cell.Formula = last_formula;
        }

        #endregion

        /// <summary>
        /// Rebuilds the layout so LanguageManage.L produces the headers in the new language, then
        /// translates the form's controls and the sheet cells in the chosen column range; the
        /// rebuild only happens once the form is inited.
        /// </summary>
        public void ChangeLanguage(LanguageManage.LanguageType old_lng, LanguageManage.LanguageType new_lng)
        {
            if (this.port_.scnt_config == null)
                return;

            // Column range 0 to 7 for general and 1 to 13 for XTAG, handed to
            // ChangeLanguage_SheetCells.
            int start_col = 0, end_col = 7;
            if (this.port_.scnt_config.IsXIDRule())
            {
                start_col = 1;
                end_col = 13;
            }

            //change the config in window
            this.update_scnt_config = true;
            this.TransferDataToWindow();

            //change language
            LanguageManage.ChangeLanguage(old_lng, new_lng, this);
            LanguageManage.ChangeLanguage_SheetCells(old_lng, new_lng, this.fpSpread1_Sheet1, 0, 0, start_col, end_col);
        }
    }
}
