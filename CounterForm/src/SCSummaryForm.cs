/*
 * Shows a sheet of per-stream counters for a set of ports, one row per stream index of each port,
 * with the tx and rx counters of that index side by side. The host registers ports with AddPort,
 * hands over the tx stream, rx counter and summary configurations, and supplies counter reports
 * through the two Get...Fun delegates. Every configuration change sets update_rows_ and calls
 * UpdateCounter. UpdateCounter first rebuilds the rows and fixed cells when that flag is set, then
 * pulls a report for each row. SuspendUpdate and ResumeUpdate hold back refreshes while the host
 * makes several changes, and the tool buttons post event codes with the ports back to the host.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrineTia;
using CommonUse;
using CommonUse.Forms;
using CommonUse.Language;
using CommonUse.Spread9;
using Configuration;
using FarPoint.Win.Spread;

namespace CounterForm
{
    /// <summary>
    /// Stream counter summary: one row per stream index of each port, the tx stream counters
    /// beside the rx stream counters of the same index. The columns follow
    /// SummaryScntConfig.ColType and show as its ColShow says.
    /// </summary>
    public class SCSummaryForm : Form
    {
        /// <summary>
        /// The host returns the counter report of one stream index of one port; UpdateCounter calls
        /// it once per row on every refresh.
        /// </summary>
        public delegate HandleReport_Scnt.Report GetScntCounterDelegate(ushort cid, byte bid, byte pid, int index);
        /// <summary>
        /// While null, the tx columns are never filled; GetRxScntCounterFun works the same way for
        /// the rx columns.
        /// </summary>
        public GetScntCounterDelegate GetTxScntCounterFun;
        public GetScntCounterDelegate GetRxScntCounterFun;
        /// <summary>
        /// Receives the EventType codes posted by the tool buttons.
        /// </summary>
        public event CommonUseEventArgs.EventHandler EventHandler;

        /// <summary>The codes posted to the host, which switches on these numbers.</summary>
        public enum EventType
        {
            Save,
            Clear,
            ClearMinMax,
            Start,
            Stop,
        }

        /// <summary>
        /// The form's own record of a port: its identity copied from the caller's PortBase plus the
        /// configurations that decide how many rows the port gets.
        /// </summary>
        private class Port : PortBase
        {
            /// <summary>
            /// Always present, so tx_config.Count can be read before SetTxStreamConfig is ever
            /// called.
            /// </summary>
            public TxSCntForm.TxStreamConfig tx_config = new TxSCntForm.TxStreamConfig();
            /// <summary>
            /// Null until SetRxScConfig; RxCount treats null as zero rx streams.
            /// </summary>
            public SCntConfig rx_config;
            public NuDevice.Port.TxState tx_state;
        }

        /// <summary>
        /// Keyed by the port uid, so a port appears once and rows follow uid order rather than the
        /// order ports were added.
        /// </summary>
        private SortedList<uint, Port> all_ports_ = new SortedList<uint, Port>();
        /// <summary>
        /// Each entry is a port and one stream index; its position in the list is its sheet row.
        /// </summary>
        private List<KeyValuePair<Port, int>> rows_ = new List<KeyValuePair<Port, int>>();
        /// <summary>
        /// Replaced, not copied, by SetSummaryConfig; it decides which columns are visible.
        /// </summary>
        private SummaryScntConfig config = new SummaryScntConfig();
        /// <summary>
        /// Depth of nested SuspendUpdate calls; UpdateCounter does nothing while it is above zero.
        /// </summary>
        private int suspend_count_;
        /// <summary>
        /// Starts true so the first refresh builds the rows; every change that can alter the rows,
        /// headers or fixed cells sets it again.
        /// </summary>
        private bool update_rows_ = true;

        private ToolStrip toolStrip1 = new ToolStrip();
        private FpSpread fpSpread1 = new FpSpread();
        private SheetView fpSpread1_Sheet1 = new SheetView();

        public SCSummaryForm()
        {
            Text = "Stream Counter Summary";
            fpSpread1.Sheets.AddRange(new SheetView[] { fpSpread1_Sheet1 });
            fpSpread1.Dock = DockStyle.Fill;
            toolStrip1.Dock = DockStyle.Top;
            // These names are the cases toolStrip1_ItemClicked switches on; a renamed button would
            // stop posting its event.
            AddToolButton("toolStripButton_save", "Export Report");
            AddToolButton("toolStripButton_clear", "Clear Counter");
            AddToolButton("toolStripButton_start", "Start Transmit");
            AddToolButton("toolStripButton_stop", "Stop Transmit");
            toolStrip1.ItemClicked += toolStrip1_ItemClicked;
            Controls.Add(fpSpread1);
            Controls.Add(toolStrip1);
            // Applies the shared grid defaults after the sheet has been added.
            SpGridHelper.SetGridDefaultProperty(fpSpread1);
            // Translates the tool buttons from English into the current language.
            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType, this);
        }

        private void AddToolButton(string name, string text)
        {
            ToolStripButton button = new ToolStripButton(text);
            button.Name = name;
            toolStrip1.Items.Add(button);
        }

        public bool FloatMode { get; set; }

        #region Ports and configuration
        /// <summary>
        /// The form keeps its own Port built from pt's identity fields rather than pt itself; a uid
        /// already present is ignored without a refresh.
        /// </summary>
        public void AddPort(PortBase pt)
        {
            if (all_ports_.ContainsKey(pt.uid))
            {
                return;
            }
            Port port = new Port();
            port.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);
            all_ports_.Add(port.uid, port);
            update_rows_ = true;
            UpdateCounter();
        }

        /// <summary>
        /// Only a port that was actually removed triggers the row rebuild.
        /// </summary>
        public void DelPort(ushort cid, byte bid, byte pid, string card_name)
        {
            if (all_ports_.Remove(PortBase.encodeUid(cid, bid, pid)))
            {
                update_rows_ = true;
                UpdateCounter();
            }
        }

        /// <summary>
        /// Returns null for a port that was never added or was deleted; the setters below then
        /// ignore the call.
        /// </summary>
        private Port GetPort(ushort cid, byte bid, byte pid)
        {
            Port port;
            all_ports_.TryGetValue(PortBase.encodeUid(cid, bid, pid), out port);
            return port;
        }

        /// <summary>
        /// The configuration is copied into the port's own tx_config through SetConfig; its stream
        /// count decides how many rows get tx cells.
        /// </summary>
        public void SetTxStreamConfig(ushort cid, byte bid, byte pid, Configuration.TxStreamConfig config)
        {
            Port port = GetPort(cid, bid, pid);
            if (port == null || config == null)
            {
                return;
            }
            port.tx_config.SetConfig(config);
            update_rows_ = true;
            UpdateCounter();
        }

        public void SetRxScConfig(ushort cid, byte bid, byte pid, SCntConfig config)
        {
            Port port = GetPort(cid, bid, pid);
            if (port == null || config == null)
            {
                return;
            }
            // Cloned so later changes to the caller's object do not alter the rows behind the
            // sheet; the clone's rx_block_size becomes the rx row count.
            port.rx_config = config.Clone();
            update_rows_ = true;
            UpdateCounter();
        }

        public void SetSummaryConfig(SummaryScntConfig config)
        {
            if (config == null)
            {
                return;
            }
            // Kept as given and not cloned.
            this.config = config;
            update_rows_ = true;
            UpdateCounter();
        }

        /// <summary>
        /// Only stores the state; the sheet is not refreshed.
        /// </summary>
        public void SetTxState(ushort cid, byte bid, byte pid, NuDevice.Port.TxState tx_state)
        {
            Port port = GetPort(cid, bid, pid);
            if (port != null)
            {
                port.tx_state = tx_state;
            }
        }

        /// <summary>A changed report refreshes the sheet; every refresh reads all rows again.</summary>
        public void SetStreamCounterReportChangeFlag(ushort cid, byte bid, byte pid)
        {
            UpdateCounter();
        }

        /// <summary>Calls nest: the sheet is refreshed only when the last ResumeUpdate comes.</summary>
        public void SuspendUpdate()
        {
            suspend_count_++;
        }

        /// <summary>
        /// Extra calls never drive the count below zero. Example: after two SuspendUpdate calls,
        /// one ResumeUpdate leaves 1 and the refresh returns early; the second brings it to 0 and
        /// refreshes, including any rows flagged in the meantime.
        /// </summary>
        public void ResumeUpdate()
        {
            if (suspend_count_ > 0)
            {
                suspend_count_--;
            }
            UpdateCounter();
        }
        #endregion

        #region Sheet
        /// <summary>
        /// Zero when no rx configuration has arrived.
        /// </summary>
        private int RxCount(Port port)
        {
            return port.rx_config == null ? 0 : port.rx_config.rx_block_size;
        }

        /// <summary>
        /// Rebuilds rows_ and the fixed parts of the sheet: column headers and visibility, plus the
        /// module, condition and alias cells that do not change between counter reports.
        /// </summary>
        private void BuildRows()
        {
            rows_.Clear();
            foreach (Port port in all_ports_.Values)
            {
                // A port gets as many rows as the larger of its tx stream count and rx block size.
                // Example: 3 tx streams and an rx block of 5 give rows for indexes 0 to 4, and
                // indexes 3 and 4 carry only rx values. A port with neither gives no row.
                int count = Math.Max(port.tx_config.Count, RxCount(port));
                for (int i = 0; i < count; i++)
                {
                    rows_.Add(new KeyValuePair<Port, int>(port, i));
                }
            }

            // One column per ColType value below End, so a column's index is its ColType value
            // cast to int.
            int col_count = (int)SummaryScntConfig.ColType.End;
            fpSpread1_Sheet1.ColumnCount = col_count;
            fpSpread1_Sheet1.RowCount = rows_.Count;
            for (int col = 0; col < col_count; col++)
            {
                // The header is the translated name of the enum member, which is why a language
                // change rebuilds the rows.
                fpSpread1_Sheet1.ColumnHeader.Cells[0, col].Value = LanguageManage.L(((SummaryScntConfig.ColType)col).ToString());
                bool show;
                // A column missing from ColShow stays visible; only an entry set to false hides
                // it.
                fpSpread1_Sheet1.Columns[col].Visible = !config.ColShow.TryGetValue(col, out show) || show;
            }
            for (int row = 0; row < rows_.Count; row++)
            {
                Port port = rows_[row].Key;
                int index = rows_[row].Value;
                SetCell(row, SummaryScntConfig.ColType.Module, port.PortName);
                // Condition and alias exist only for indexes that have a tx stream.
                if (index < port.tx_config.Count)
                {
                    SetCell(row, SummaryScntConfig.ColType.Condition, port.tx_config.GenTxCondition(index));
                    SetCell(row, SummaryScntConfig.ColType.StreamAlias, port.tx_config.GetAlias(index));
                }
            }
        }

        private void SetCell(int row, SummaryScntConfig.ColType col, object value)
        {
            fpSpread1_Sheet1.Cells[row, (int)col].Value = value;
        }

        /// <summary>
        /// Tx columns are read for indexes below the port's tx stream count and rx columns below
        /// its rx block size; an rx_type of 9 reads the Xtag view of the rx report.
        /// </summary>
        public void UpdateCounter()
        {
            // A suspended refresh is dropped; update_rows_ stays set, so the next unsuspended call
            // still rebuilds.
            if (suspend_count_ > 0)
            {
                return;
            }
            if (update_rows_)
            {
                // The flag is cleared only after the build, so a build that throws is tried again
                // on the next refresh.
                BuildRows();
                update_rows_ = false;
            }
            for (int row = 0; row < rows_.Count; row++)
            {
                Port port = rows_[row].Key;
                int index = rows_[row].Value;
                // Each delegate is asked only for indexes its side has; the other side's cells in
                // that row keep what they held.
                if (GetTxScntCounterFun != null && index < port.tx_config.Count)
                {
                    HandleReport_Scnt.Report tx = GetTxScntCounterFun(port.cid, port.bid, port.pid, index);
                    SetCell(row, SummaryScntConfig.ColType.TxPkt, tx.cnt.tx_stream_cnt.TxPkt);
                    SetCell(row, SummaryScntConfig.ColType.TxByte, tx.cnt.tx_stream_cnt.TxByte);
                }
                // RxCount above zero implies rx_config is set, so the rx_type test below never
                // meets null.
                if (GetRxScntCounterFun != null && index < RxCount(port))
                {
                    HandleReport_Scnt.Report rx = GetRxScntCounterFun(port.cid, port.bid, port.pid, index);
                    if (port.rx_config.rx_type == 9)
                    {
                        SetCell(row, SummaryScntConfig.ColType.RxPkt, rx.cnt.rx_xtag_stream_cnt.RxPkt);
                        SetCell(row, SummaryScntConfig.ColType.RxByte, rx.cnt.rx_xtag_stream_cnt.RxByte);
                        SetCell(row, SummaryScntConfig.ColType.SNMiss, rx.cnt.rx_xtag_stream_cnt.RxSerialNumErr);
                        SetCell(row, SummaryScntConfig.ColType.SNMissRate, rx.RxSerialNumErrRate);
                        SetCell(row, SummaryScntConfig.ColType.RxIPChkSumErr, rx.cnt.rx_xtag_stream_cnt.RxIPChkSumErr);
                    }
                    else
                    {
                        SetCell(row, SummaryScntConfig.ColType.RxPkt, rx.cnt.rx_general_stream_cnt.RxPkt);
                        SetCell(row, SummaryScntConfig.ColType.RxByte, rx.cnt.rx_general_stream_cnt.RxByte);
                        SetCell(row, SummaryScntConfig.ColType.RxBcast, rx.cnt.rx_general_stream_cnt.RxBcast);
                        SetCell(row, SummaryScntConfig.ColType.RxMcast, rx.cnt.rx_general_stream_cnt.RxMcast);
                        SetCell(row, SummaryScntConfig.ColType.RxCRCErr, rx.cnt.rx_general_stream_cnt.RxCRCErr);
                        SetCell(row, SummaryScntConfig.ColType.RxIPChkSumErr, rx.cnt.rx_general_stream_cnt.RxIPChkSumErr);
                    }
                    SetCell(row, SummaryScntConfig.ColType.RxLineRate, rx.RxLineRate);
                    // Counters the report marks unavailable show a dash instead of a number.
                    SetCell(row, SummaryScntConfig.ColType.LossPkt, rx.Loss_Packet_Available ? (object)rx.Loss_Packet : "-");
                    SetCell(row, SummaryScntConfig.ColType.LossPktRate, rx.Loss_Packet_Available ? (object)rx.Loss_Packet_Rate : "-");
                    // A time with zero Ticks, the DateTime default, leaves the cell empty.
                    SetCell(row, SummaryScntConfig.ColType.FirstLossTime, rx.First_Loss_Event_Time.Ticks == 0 ? null : (object)rx.First_Loss_Event_Time);
                    SetCell(row, SummaryScntConfig.ColType.LastLossTime, rx.Last_Loss_Event_Time.Ticks == 0 ? null : (object)rx.Last_Loss_Event_Time);
                    SetCell(row, SummaryScntConfig.ColType.Latency_Cur, rx.Latency_Available ? (object)rx.Latency_Cur : "-");
                    // Min and max use their own availability flag, separate from the one for
                    // current and average latency.
                    SetCell(row, SummaryScntConfig.ColType.Latency_Min, rx.MinMax_Latency_Available ? (object)rx.Latency_Min : "-");
                    SetCell(row, SummaryScntConfig.ColType.Latency_Max, rx.MinMax_Latency_Available ? (object)rx.Latency_Max : "-");
                    SetCell(row, SummaryScntConfig.ColType.Latency_Avg, rx.Latency_Available ? (object)rx.Latency_Avg : "-");
                }
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// A snapshot array in uid order, typed as PortBase for the event receiver.
        /// </summary>
        private PortBase[] Ports()
        {
            return new List<Port>(all_ports_.Values).ToArray();
        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "toolStripButton_save":
                    SaveFileDialog sfd = new SaveFileDialog();
                    sfd.Filter = "Excel 97-2003 Workbook(*.xls)|*.xls|Excel Workbook(*.xlsx)|*.xlsx";
                    // The Save event is posted only when the user confirmed a file and writing the
                    // sheet to it succeeded; it carries the file name.
                    if (sfd.ShowDialog() == DialogResult.OK
                        && SpGridHelper.SaveSheetViewToFile(fpSpread1_Sheet1, LanguageManage.L("Stream Counter Summary"), sfd.FileName))
                    {
                        CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Save, sfd.FileName);
                    }
                    break;
                case "toolStripButton_clear":
                    // Clear, Start and Stop carry every port in the summary, not a selection.
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Clear, Ports());
                    break;
                case "toolStripButton_start":
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Start, Ports());
                    break;
                case "toolStripButton_stop":
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Stop, Ports());
                    break;
            }
        }

        /// <summary>
        /// The tool buttons are translated here; the sheet headers are translated by the forced
        /// rebuild.
        /// </summary>
        public void ChangeLanguage(LanguageManage.LanguageType old_lng, LanguageManage.LanguageType new_lng)
        {
            LanguageManage.ChangeLanguage_ToolStrip(old_lng, new_lng, toolStrip1.Items);
            update_rows_ = true;
            UpdateCounter();
        }
        #endregion
    }
}
