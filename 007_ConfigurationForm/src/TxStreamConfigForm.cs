using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Configuration;
using System.IO;
using CommonUse;
using CommonUse.Spread9;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.CellType;
using CommonUse.Language;
using CommonUse.Forms;
using CommonUse.Controls;

namespace ConfigurationForm
{
    public partial class TxStreamConfigForm : Form
    {
        /// <summary>
        /// Applies the edit state that TxEntry reports for each listed column to this row's cell.
        /// Columns not in the list keep whatever look they already have. A state not covered by the
        /// switch also leaves the cell unchanged. A row outside 0..Count-1 is ignored, so callers
        /// may pass -1 or a stale index.
        /// </summary>
        private void ChangeUI_PerRow(int row)
        {
            if (row < 0 || row > config_.Count - 1)
            {
                return;
            }

            TxEntry e = config_[row];
            int col;

            // Only these columns depend on per-row state. Add a column here when its editability
            // should follow the entry, port or property settings.
            foreach (TxStreamConfig.ColType type in new TxStreamConfig.ColType[]
            {
                TxStreamConfig.ColType.PID,
                TxStreamConfig.ColType.Length,
                TxStreamConfig.ColType.Step,
                TxStreamConfig.ColType.Payload,
                TxStreamConfig.ColType.LineRate,
                TxStreamConfig.ColType.Utilization,
                TxStreamConfig.ColType.PPS,
                TxStreamConfig.ColType.IFG,
                TxStreamConfig.ColType.IBG,
                TxStreamConfig.ColType.Frames,
                TxStreamConfig.ColType.Bursts,
                TxStreamConfig.ColType.XID,
                TxStreamConfig.ColType.Priority1,
                TxStreamConfig.ColType.VID1,
                TxStreamConfig.ColType.Priority2,
                TxStreamConfig.ColType.VID2,
                TxStreamConfig.ColType.Priority3,
                TxStreamConfig.ColType.VID3,
                TxStreamConfig.ColType.IPType,
                TxStreamConfig.ColType.DIPv4,
                TxStreamConfig.ColType.SIPv4,
                TxStreamConfig.ColType.TOS,
                TxStreamConfig.ColType.DIPv6,
                TxStreamConfig.ColType.SIPv6,
                TxStreamConfig.ColType.TrafficClass,
                TxStreamConfig.ColType.TCPDstPort,
                TxStreamConfig.ColType.TCPSrcPort,
                TxStreamConfig.ColType.TCPFlags,
                TxStreamConfig.ColType.UDPDstPort,
                TxStreamConfig.ColType.UDPSrcPort,
                TxStreamConfig.ColType.VID1Vary,
                TxStreamConfig.ColType.VID1Value,
                TxStreamConfig.ColType.DIPv4Vary,
                TxStreamConfig.ColType.DIPv4View,
                TxStreamConfig.ColType.SIPv4Vary,
                TxStreamConfig.ColType.SIPv4View
            })
            {
                // The state depends on the whole config, the port property and the port settings,
                // not just this entry. That is why the row must be refreshed whenever any of those
                // change.
                TxEntry.Edit_State state = e.GetEditState(type, config_, property_, port_cfg_);
                col = GetColIndex(type);

                switch (state)
                {
                    case TxEntry.Edit_State.NA:
                        SpGridHelper.SetCellToNA(fpSpread1_Sheet1, row, col);
                        break;

                    case TxEntry.Edit_State.Editable:
                        SpGridHelper.SetCellToEditable(fpSpread1_Sheet1, row, col);
                        break;

                    case TxEntry.Edit_State.ReadOnlyGeneral:
                        SpGridHelper.SetCellToReadOnlyGeneral(fpSpread1_Sheet1, row, col);
                        break;

                    case TxEntry.Edit_State.ReadOnlyAndGrayText:
                        SpGridHelper.SetCellToReadOnlyWithGrayText(fpSpread1_Sheet1, row, col, true);
                        break;

                    case TxEntry.Edit_State.ReadOnlyAndGrayBack:
                        SpGridHelper.SetCellToReadOnlyWithGrayBack(fpSpread1_Sheet1, row, col, true);
                        break;
                }
            }
        }

        private void FpSpread1_Sheet1_CellChanged(object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
        {
            SaveCellValue(e.Row, e.Column);
        }

        /// <summary>
        /// Fires while the user is still editing, before the cell is committed. Checkbox and combo
        /// columns are saved from here so a click takes effect at once. Other cell types are saved
        /// later through fpSpread1_Change.
        /// </summary>
        private void fpSpread1_OnEditorValueChanged(object sender, EventArgs e)
        {
            int iRow = fpSpread1.Sheets[0].ActiveRowIndex;
            int iCol = fpSpread1.Sheets[0].ActiveColumnIndex;
            if (iCol < 0 || iCol > fpSpread1_Sheet1.ColumnCount - 1)
            {
                return;
            }
            if (iRow < 0 || iRow > fpSpread1_Sheet1.RowCount - 1)
            {
                return;
            }

            ICellType ct = fpSpread1_Sheet1.Columns.Get(iCol).CellType;
            // Several columns can share event wiring. Only react when the editor that raised the
            // event belongs to the active column; otherwise the active cell may not be the one
            // being edited.
            if ((object)ct != sender)
            {
                return;
            }

            object val = fpSpread1_Sheet1.Cells[iRow, iCol].Value;
            string text = fpSpread1_Sheet1.Cells[iRow, iCol].Text;
            // cur_checkbox_value is captured in fpSpread1_MouseDown. Comparing against it stops
            // one click from being saved twice when the event fires more than once for the same
            // value.
            if (fpSpread1_Sheet1.Columns.Get(iCol).CellType is FarPoint.Win.Spread.CellType.CheckBoxCellType)
            {
                // A locked checkbox can still raise the event. Returning here keeps its value from
                // being written back into the entry.
                if (!SpGridHelper.IsCellEditable(fpSpread1_Sheet1, iRow, iCol))
                {
                    return;
                }

                if (cur_checkbox_value == Convert.ToBoolean(val))
                {
                    return;
                }
                cur_checkbox_value = Convert.ToBoolean(val);
            }

            // Same de-duplication for combo boxes, using the text captured on mouse down.
            // Selecting the same item again then does nothing.
            if (fpSpread1_Sheet1.Columns.Get(iCol).CellType is FarPoint.Win.Spread.CellType.ComboBoxCellType)
            {
                if (cur_combox_text == text)
                {
                    return;
                }
                cur_combox_text = text;
            }

            // Checkboxes are saved only here. fpSpread1_Change skips them, so moving this call
            // would lose or double the save.
            if (fpSpread1_Sheet1.Columns.Get(iCol).CellType is FarPoint.Win.Spread.CellType.CheckBoxCellType)
            {
                SaveCellValue(iRow, iCol);
            }

            // The Length combo is left out of the per-cell save. It is handled below by a full
            // window refresh instead.
            if (fpSpread1_Sheet1.Columns.Get(iCol).CellType is FarPoint.Win.Spread.CellType.ComboBoxCellType &&
                iCol != GetColIndex(TxStreamConfig.ColType.Length))
            {
                SaveCellValue(iRow, iCol);
            }

            // A length change can alter other columns and toolbar state. So the config is marked
            // dirty and the whole window is redrawn rather than one cell.
            if (iCol == GetColIndex(TxStreamConfig.ColType.Length))
            {
                config_.dirty = true;

                update_toolbar = true;
                TransferDataToWindow();
                return;
            }
        }

        /// <summary>
        /// Checkbox columns are skipped because fpSpread1_OnEditorValueChanged already saved them.
        /// Saving here too would apply the change twice.
        /// </summary>
        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            if (fpSpread1_Sheet1.Columns.Get(e.Column).CellType is FarPoint.Win.Spread.CellType.CheckBoxCellType)
            {
                return;
            }

            SaveCellValue(e.Row, e.Column);
        }


        /// <summary>
        /// Validates the streams before they are applied. Each failure shows a message and returns
        /// false. Checks run in order, and only the first failure is reported.
        /// </summary>
        private bool CheckInput()
        {
            // Taking focus and leaving edit mode commits any cell still being edited. Without
            // this, the last typed value would not be in config_ when the checks run.
            fpSpread1.Focus();
            fpSpread1.EditMode = false;

            string caption = LanguageManage.L("Message");
            if (fpSpread1_Sheet1.RowCount == 0)
            {
                MessageBoxForm.Show(LanguageManage.L("There is no stream to apply."), caption, MessageBoxButtons.OK, MessageBoxIcon.None);
                return false;
            }

            if (config_.SelectedStreamCount == 0)
            {
                MessageBoxForm.Show(LanguageManage.L("There is no stream selected to apply."), caption, MessageBoxButtons.OK, MessageBoxIcon.None);
                return false;
            }

            // The total line-rate limit is enforced only for rate modes 0 and 3.
            if (config_.TxRateCtrl == 0 ||
                config_.TxRateCtrl == 3)
            {
                double total = config_.GetTotalInputLineRate();
                // The small tolerance absorbs floating-point rounding. For example, with speed_
                // 1000, a total of 1000.000005 passes while 1000.1 is rejected.
                if (total > speed_ &&
                    total - speed_ > 0.00001)
                {
                    MessageBoxForm.Show(LanguageManage.L("The total line rate can't over ") + speed_.ToString() + " Mbps.", caption, MessageBoxButtons.OK, MessageBoxIcon.None);
                    return false;
                }
            }

            // In rate mode 1, at least one selected stream must be a real stream. The loop stops
            // at the first selected stream that is not null. valid != 0 keeps the message from
            // appearing when nothing is selected, although the earlier selected-count check
            // already returns in that case.
            if (config_.TxRateCtrl == 1)
            {
                bool all_is_null = true;
                int valid = 0;
                foreach (TxEntry item in config_.Entries)
                {
                    if (item.select)
                    {
                        valid++;
                        if (!item.null_entry)
                        {
                            all_is_null = false;
                            break;
                        }
                    }
                }

                if (all_is_null && valid != 0)
                {
                    MessageBoxForm.Show(LanguageManage.L("Can't set all the streams to Null Stream."), caption, MessageBoxButtons.OK, MessageBoxIcon.None);
                    return false;
                }
            }

            // The shared check works on a list of ports with per-port data keyed by uid. This port
            // is wrapped as a one-entry list so the same rules as a multi-port apply are used.
            PortBase[] ports = new PortBase[]
            {
                new PortBase(config_.cid, config_.bid, config_.pid, config_.CardType, CardName, pidName, PortTag, PortName),
            };

            Dictionary<uint, BSTrafficFlowConfig.PerPortData> all_config = new Dictionary<uint, BSTrafficFlowConfig.PerPortData>();
            BSTrafficFlowConfig.PerPortData port_data = new BSTrafficFlowConfig.PerPortData();
            all_config.Add(config_.uid, port_data);
            port_data.property = property_;
            port_data.tx_stream_cfg = config_;
            port_data.port_cfg = port_cfg_;

            string error_caption;
            PortBase[] error_list;
            if (!TxStreamConfig.CheckEntriesAvailableForApply(ports, all_config, out error_caption, out error_list))
            {
                MessageBoxForm.Show(error_caption, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the row menu from the current row count, the whole-row selection and the
        /// clipboard. It is also used for clicks on blank grid area.
        /// </summary>
        private void ShowContextMenu_RowHead()
        {
            int total_count = config_.Count;
            // Adding and importing are allowed only while the port is below its maximum entry
            // count for this property.
            bool visible_add = total_count < port_cfg_.GetMaxEntryNumber(property_);

            int[] sel_indices = SpGridHelper.GetSelWholeRows(fpSpread1_Sheet1);
            bool visible_sel = sel_indices != null && sel_indices.Length != 0;
            bool visible_del = sel_indices != null && sel_indices.Length != 0 && total_count > 0;
            // "Delete others" needs at least one selected row and at least one unselected row to
            // remain. For example, with 3 rows and all 3 selected it is disabled; with 2 of 3
            // selected it is enabled.
            bool visible_other = sel_indices != null && sel_indices.Length >= 1 && total_count > 1 && !(total_count - sel_indices.Length < 1);

            // Paste needs copied stream data, plus either a selection to paste onto or room to add
            // new rows.
            bool visible_paste = CommonUse.Clipboard.IsTxEntryCopied() && (visible_sel || !visible_sel && visible_add);
            TxStreamConfig te = CommonUse.Clipboard.GetData() as TxStreamConfig;
            bool check_copy_all = te != null && te.copy_mode == TxStreamConfig.CopyMode.AllItems;
            bool check_copy_selected = te != null && te.copy_mode == TxStreamConfig.CopyMode.SelectedItems;

            toolStripMenuItem_add.Enabled = visible_add;
            toolStripMenuItem_export_stream.Enabled = visible_sel;
            toolStripMenuItem_import_stream.Enabled = visible_add;
            toolStripMenuItem_copy_stream.Enabled = visible_sel;
            toolStripMenuItem_copy_sel_items.Enabled = visible_sel;
            toolStripMenuItem_paste_stream.Enabled = visible_paste;
            // Duplicate and insert add rows, so they need both room to add and something to paste.
            toolStripMenuItem_duplicate.Enabled = (visible_add && visible_paste);
            toolStripMenuItem_insert_stream.Enabled = (visible_add && visible_paste);
            toolStripMenuItem_del_stream.Enabled = visible_del;
            toolStripMenuItem_del_oter.Enabled = visible_other;
            toolStripMenuItem_enable_move.Checked = fpSpread1.AllowRowMove;
            // The copy-mode check marks are updated only while the items are enabled. A disabled
            // item keeps its previous check state.
            if (toolStripMenuItem_copy_stream.Enabled)
            {
                toolStripMenuItem_copy_stream.Checked = check_copy_all;
            }
            if (toolStripMenuItem_copy_sel_items.Enabled)
            {
                toolStripMenuItem_copy_sel_items.Checked = check_copy_selected;
            }

            contextMenuStrip_row.Show(Cursor.Position);
        }

        private void ShowContextMenu_BlankArea()
        {
            ShowContextMenu_RowHead();
        }

        /// <summary>
        /// Shows the menu for a column header. Checkbox columns share one menu; every other column
        /// has its own menu chosen by column type.
        /// </summary>
        private void ShowContextMenu_ColHead(int col, int head_row)
        {
            if (!SpGridHelper.ColumnHeadcontextMenuDispalyable(fpSpread1_Sheet1, col, head_row))
            {
                return;
            }

            // Moving the active cell to row 0 of the clicked column makes later column-wide
            // actions target this column. The selection handler is called directly so its
            // dependent state follows the new column.
            if (fpSpread1_Sheet1.ActiveColumnIndex != col)
            {
                fpSpread1_Sheet1.SetActiveCell(0, col);
                fpSpread1_Sheet1.AddSelection(0, col, 1, 1);
                fpSpread1_SelectionChanged(fpSpread1_Sheet1, new FarPoint.Win.Spread.SelectionChangedEventArgs(fpSpread1.GetRootWorkbook(), new CellRange(0, 0, 1, 1)));
            }

            bool edit_state = SpGridHelper.IsColEditable(fpSpread1_Sheet1, col);
            if (SpGridHelper.IsColCheckBoxType(fpSpread1_Sheet1, col))
            {
                contextMenuStrip_check.Enabled = edit_state;

                // The shared checkbox menu learns which column to act on from these Tags. They
                // must be set before the menu is shown.
                toolStripMenuItem_enable_all.Tag = col;
                toolStripMenuItem_disable_all.Tag = col;
                toolStripMenuItem_invert_all.Tag = col;
                contextMenuStrip_check.Show(Cursor.Position);
                return;
            }

            // Column types without a case here get no header menu.
            TxStreamConfig.ColType label = GetColType(col);
            SpGridHelper.SomeCellsSelected(fpSpread1_Sheet1, col);
            switch (label)
            {
                case TxStreamConfig.ColType.Group:
                    contextMenuStrip_group.Enabled = edit_state;
                    contextMenuStrip_group.Show(Cursor.Position);
                    break;

                case TxStreamConfig.ColType.Alias:
                    contextMenuStrip_alias.Enabled = edit_state;
                    contextMenuStrip_alias.Show(Cursor.Position);
                    break;

                case TxStreamConfig.ColType.Length:
                    contextMenuStrip_length.Enabled = edit_state;
                    contextMenuStrip_length.Show(Cursor.Position);
                    break;

                case TxStreamConfig.ColType.Step:
                    contextMenuStrip_step.Enabled = edit_state;
                    contextMenuStrip_step.Show(Cursor.Position);
                    break;

                case TxStreamConfig.ColType.Payload:
                    // Only payload patterns that the port property supports are offered.
                    toolStripMenuItem_8081.Visible = property_.TxStream.Use_8_0_8_1;
                    toolStripMenuItem_160161.Visible = property_.TxStream.Use_16_0_16_1;
                    contextMenuStrip_payload.Enabled = edit_state;
                    contextMenuStrip_payload.Show(Cursor.Position);
                    break;

                case TxStreamConfig.ColType.LineRate:
                    contextMenuStrip_line_rate.Enabled = edit_state;
                    contextMenuStrip_line_rate.Show(Cursor.Position);
                    break;


                case TxStreamConfig.ColType.Utilization:
                    contextMenuStrip_utlization.Enabled = edit_state;
                    contextMenuStrip_utlization.Show(Cursor.Position);
                    break;


                case TxStreamConfig.ColType.PPS:
                    contextMenuStrip_pps.Enabled = edit_state;
                    contextMenuStrip_pps.Show(Cursor.Position);
                    break;

                case TxStreamConfig.ColType.IFG:
                    contextMenuStrip_ifg.Enabled = edit_state;
                    contextMenuStrip_ifg.Show(Cursor.Position);
                    break;

                case TxStreamConfig.ColType.IBG:
                    contextMenuStrip_ibg.Enabled = edit_state;
                    contextMenuStrip_ibg.Show(Cursor.Position);
                    break;

                case TxStreamConfig.ColType.Frames:
                    contextMenuStrip_frames.Enabled = edit_state;
                    contextMenuStrip_frames.Show(Cursor.Position);
                    break;

                case TxStreamConfig.ColType.XID:
                    contextMenuStrip_xid.Enabled = edit_state;
                    contextMenuStrip_xid.Show(Cursor.Position);
                    break;

                case TxStreamConfig.ColType.Error:
                    // Only error modes supported by the port property are listed.
                    toolStripMenuItem_no_error.Visible = property_.TxStream.UseErrorMode_No;
                    toolStripMenuItem_crc_error.Visible = property_.TxStream.UseErrorMode_CRC;
                    toolStripMenuItem_dribble_bits.Visible = property_.TxStream.UseErrorMode_Dribble;
                    toolStripMenuItem_alignment_error.Visible = property_.TxStream.UseErrorMode_Alignment;
                    toolStripMenuItem_ipcs_error.Visible = property_.TxStream.UseErrorMode_Ipcs;
                    contextMenuStrip_error.Enabled = edit_state;
                    contextMenuStrip_error.Show(Cursor.Position);
                    break;

                case TxStreamConfig.ColType.DA:
                    contextMenuStrip_da.Enabled = edit_state;
                    contextMenuStrip_da.Show(Cursor.Position);
                    break;

                case TxStreamConfig.ColType.SA:
                    contextMenuStrip_sa.Enabled = edit_state;
                    contextMenuStrip_sa.Show(Cursor.Position);
                    break;

                case TxStreamConfig.ColType.VID1:
                    contextMenuStrip_vid1.Enabled = edit_state;
                    contextMenuStrip_vid1.Show(Cursor.Position);
                    break;

                case TxStreamConfig.ColType.VID2:
                    contextMenuStrip_vid2.Enabled = edit_state;
                    contextMenuStrip_vid2.Show(Cursor.Position);
                    break;

                case TxStreamConfig.ColType.VID3:
                    contextMenuStrip_vid3.Enabled = edit_state;
                    contextMenuStrip_vid3.Show(Cursor.Position);
                    break;

                case TxStreamConfig.ColType.DIPv4:
                    contextMenuStrip_dipv4.Enabled = edit_state;
                    contextMenuStrip_dipv4.Show(Cursor.Position);
                    break;

                case TxStreamConfig.ColType.SIPv4:
                    contextMenuStrip_sipv4.Enabled = edit_state;
                    contextMenuStrip_sipv4.Show(Cursor.Position);
                    break;

                case TxStreamConfig.ColType.DIPv6:
                    contextMenuStrip_dipv6.Enabled = edit_state;
                    contextMenuStrip_dipv6.Show(Cursor.Position);
                    break;

                case TxStreamConfig.ColType.SIPv6:
                    contextMenuStrip_sipv6.Enabled = edit_state;
                    contextMenuStrip_sipv6.Show(Cursor.Position);
                    break;

                case TxStreamConfig.ColType.TCPDstPort:
                    contextMenuStrip_tcp_dport.Enabled = edit_state;
                    contextMenuStrip_tcp_dport.Show(Cursor.Position);
                    break;

                case TxStreamConfig.ColType.TCPSrcPort:
                    contextMenuStrip_tcp_sport.Enabled = edit_state;
                    contextMenuStrip_tcp_sport.Show(Cursor.Position);
                    break;

                case TxStreamConfig.ColType.UDPDstPort:
                    contextMenuStrip_udp_dport.Enabled = edit_state;
                    contextMenuStrip_udp_dport.Show(Cursor.Position);
                    break;

                case TxStreamConfig.ColType.UDPSrcPort:
                    contextMenuStrip_udp_sport.Enabled = edit_state;
                    contextMenuStrip_udp_sport.Show(Cursor.Position);
                    break;
            }
        }

        /// <summary>
        /// Cell right-click menus exist only for address columns; all other columns get none here.
        /// </summary>
        private void ShowContextMenu_Cell(int row, int col)
        {
            TxStreamConfig.ColType label = GetColType(col);
            bool edit_state = SpGridHelper.IsColEditable(fpSpread1_Sheet1, col);
            SpGridHelper.SomeCellsSelected(fpSpread1_Sheet1, col);
            switch (label)
            {
                case TxStreamConfig.ColType.DA:
                    contextMenuStrip_da.Enabled = edit_state;
                    contextMenuStrip_da.Show(Cursor.Position);
                    break;

                case TxStreamConfig.ColType.SA:
                    contextMenuStrip_sa.Enabled = edit_state;
                    contextMenuStrip_sa.Show(Cursor.Position);
                    break;

                case TxStreamConfig.ColType.DIPv4:
                    contextMenuStrip_dipv4.Enabled = edit_state;
                    contextMenuStrip_dipv4.Show(Cursor.Position);
                    break;

                case TxStreamConfig.ColType.SIPv4:
                    contextMenuStrip_sipv4.Enabled = edit_state;
                    contextMenuStrip_sipv4.Show(Cursor.Position);
                    break;

                case TxStreamConfig.ColType.DIPv6:
                    contextMenuStrip_dipv6.Enabled = edit_state;
                    contextMenuStrip_dipv6.Show(Cursor.Position);
                    break;

                case TxStreamConfig.ColType.SIPv6:
                    contextMenuStrip_sipv6.Enabled = edit_state;
                    contextMenuStrip_sipv6.Show(Cursor.Position);
                    break;
            }
        }

        /// <summary>
        /// Only column-header hits produce a menu here; other hit types are ignored.
        /// </summary>
        private void ShowContextMenu(FarPoint.Win.Spread.HitTestType type, int row, int col)
        {
            if (type == HitTestType.ColumnHeader)
            {
                ShowContextMenu_ColHead(col, row);
            }
        }

        /// <summary>
        /// Records a checkbox or combo value before the editor changes it.
        /// fpSpread1_OnEditorValueChanged compares against this to tell a real change from a repeat
        /// event.
        /// </summary>
        private void fpSpread1_MouseDown(object sender, MouseEventArgs e)
        {
            HitTestInformation hit = fpSpread1.HitTest(e.X, e.Y);
            if (hit.Type == HitTestType.Viewport &&
                hit.ViewportInfo.Row != -1 &&
                hit.ViewportInfo.Column != -1)
            {
                // Pressing on a row makes the payload view follow that row before any edit
                // happens.
                update_payload = true;
                update_payload_row = hit.ViewportInfo.Row;
                TransferDataToWindow();

                if (fpSpread1_Sheet1.Columns.Get(hit.ViewportInfo.Column).CellType is FarPoint.Win.Spread.CellType.CheckBoxCellType)
                {
                    // A locked checkbox is not recorded, matching the editability check in the
                    // value-changed handler.
                    if (!SpGridHelper.IsCellEditable(fpSpread1_Sheet1, hit.ViewportInfo.Row, hit.ViewportInfo.Column))
                    {
                        return;
                    }

                    object val = fpSpread1_Sheet1.Cells[hit.ViewportInfo.Row, hit.ViewportInfo.Column].Value;
                    cur_checkbox_value = Convert.ToBoolean(val);
                }

                if (fpSpread1_Sheet1.Columns.Get(hit.ViewportInfo.Column).CellType is FarPoint.Win.Spread.CellType.ComboBoxCellType)
                {
                    object val = fpSpread1_Sheet1.Cells[hit.ViewportInfo.Row, hit.ViewportInfo.Column].Value;
                    cur_combox_text = fpSpread1_Sheet1.Cells[hit.ViewportInfo.Row, hit.ViewportInfo.Column].Text;
                }
            }
            if (hit.Type == HitTestType.RowHeader)
            {
                update_payload = true;
                update_payload_row = hit.HeaderInfo.Row;
                TransferDataToWindow();
            }
        }

        /// <summary>
        /// Right-clicks open menus depending on where they land. Left-clicks on data cells refresh
        /// the toolbar and may open a variation dialog for the clicked row.
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            // With no rows, nothing below has an entry to work on.
            if (fpSpread1_Sheet1.RowCount == 0)
            {
                return;
            }

            if (!e.ColumnHeader)
            {
                update_payload = true;
                update_payload_row = e.Row;
                TransferDataToWindow();
            }

            if (e.ColumnHeader && e.Button == MouseButtons.Right)
            {
                ShowContextMenu_ColHead(e.Column, e.Row);
                return;
            }

            if (e.RowHeader && e.Button == MouseButtons.Right)
            {
                ShowContextMenu_RowHead();
                return;
            }

            // Right-clicking a data cell opens the generic copy/paste menu. Pasted values are
            // saved through FpSpread1_Sheet1_CellChanged, the same path as a normal cell change.
            if (!e.ColumnHeader && !e.RowHeader && e.Button == MouseButtons.Right)
            {
                SpGridCopyPasteMenu.DoCopyPaste(fpSpread1_Sheet1, e.Row, e.Column,
                    new SpGridCopyPasteMenu.EventHandler(FpSpread1_Sheet1_CellChanged));
                return;
            }

            if (e.ColumnHeader || e.RowHeader || e.Button != MouseButtons.Left)
            {
                return;
            }

            if (config_ == null)
            {
                return;
            }

            update_toolbar = true;
            TransferDataToWindow();

            if (e.RowHeader || e.ColumnHeader)
            {
                return;
            }

            TxStreamConfig.ColType type = GetColType(e.Column);
            // e.Row indexes config_.Entries directly, so grid rows and entries must stay in the
            // same order.
            TxEntry item = config_.Entries[e.Row];

            // Both the vary column and its view column open the same dialog. Editability is always
            // checked against the vary column, whichever of the two was clicked.
            if (type == TxStreamConfig.ColType.DaVary ||
                type == TxStreamConfig.ColType.DaView)
            {
                if (!item.IsEditable(TxStreamConfig.ColType.DaVary, config_, property_, port_cfg_))
                {
                    return;
                }

                HvMacSettingForm f = new HvMacSettingForm();
                f.Title = LanguageManage.L("HV-DA Setting");
                f.HVName = LanguageManage.L("Destination MAC Address(DA)");
                f.HVMode = (HvMacSettingForm.Mode)item.da_vary_mode;
                f.MAC = item.GetDA();
                f.Limit = (byte)item.da_vary_limit;
                // The entry changes only when the dialog returns OK. Cancel leaves mode, limit and
                // address as they were.
                if (f.ShowDialog() == DialogResult.OK)
                {
                    item.da_vary_mode = (int)f.HVMode;
                    item.da_vary_limit = f.Limit;
                    // Mode and limit are stored before the address is set, so SetDA receives them
                    // already updated.
                    item.SetDA(f.MAC, property_);
                    config_.dirty = true;

                    update_toolbar = true;
                    // The whole grid is redrawn because the new vary mode can change other cells'
                    // edit state.
                    update_stream_grid = true;
                    TransferDataToWindow();
                }
            }
            if (type == TxStreamConfig.ColType.SaVary ||
                type == TxStreamConfig.ColType.SaView)
            {
                if (!item.IsEditable(TxStreamConfig.ColType.SaVary, config_, property_, port_cfg_))
                {
                    return;
                }

                HvMacSettingForm f = new HvMacSettingForm();
                f.Title = LanguageManage.L("HV-SA Setting");
                f.HVName = LanguageManage.L("Source MAC Address(SA)");
                f.HVMode = (HvMacSettingForm.Mode)item.sa_vary_mode;
                f.MAC = item.GetSA();
                f.Limit = (byte)item.sa_vary_limit;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    item.sa_vary_mode = (int)f.HVMode;
                    item.sa_vary_limit = f.Limit;
                    item.SetSA(f.MAC, property_);
                    config_.dirty = true;

                    update_toolbar = true;
                    update_stream_grid = true;
                    TransferDataToWindow();
                }
            }
            // The VLAN dialog passes vid_vary_limit without the byte cast the MAC and IP dialogs
            // use.
            if (type == TxStreamConfig.ColType.VID1Vary ||
                type == TxStreamConfig.ColType.VID1Value)
            {
                if (!item.IsEditable(TxStreamConfig.ColType.VID1Vary, config_, property_, port_cfg_))
                {
                    return;
                }

                HvVidSettingForm f = new HvVidSettingForm();
                f.Title = LanguageManage.L("HV-VID Setting");
                f.HVName = "VLAN ID";
                f.HVMode = (HvVidSettingForm.Mode)item.vid_vary_mode;
                f.VID = item.GetVID1();
                f.Limit = item.vid_vary_limit;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    item.vid_vary_mode = (int)f.HVMode;
                    item.vid_vary_limit = f.Limit;
                    item.SetVid1(f.VID, property_);
                    config_.dirty = true;

                    update_toolbar = true;
                    update_stream_grid = true;
                    TransferDataToWindow();
                }
            }
            // Same pattern as the MAC dialogs: check editability of the vary column, open the
            // dialog with the current values, and write back only on OK.
            if (type == TxStreamConfig.ColType.DIPv4Vary ||
                type == TxStreamConfig.ColType.DIPv4View)
            {
                if (!item.IsEditable(TxStreamConfig.ColType.DIPv4Vary, config_, property_, port_cfg_))
                {
                    return;
                }

                HvIPSettingForm f = new HvIPSettingForm();
                f.Title = LanguageManage.L("HV-DIP Setting");
                f.HVName = LanguageManage.L("Destination IP Address(DIP)");
                f.HVMode = (HvIPSettingForm.Mode)item.dip_vary_mode;
                f.IP = item.GetDIPv4();
                f.Limit = (byte)item.dip_vary_limit;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    item.dip_vary_mode = (int)f.HVMode;
                    item.dip_vary_limit = f.Limit;
                    item.SetDIPv4(f.IP, property_);
                    config_.dirty = true;

                    update_toolbar = true;
                    update_stream_grid = true;
                    TransferDataToWindow();
                }
            }
            if (type == TxStreamConfig.ColType.SIPv4Vary ||
                type == TxStreamConfig.ColType.SIPv4View)
            {
                if (!item.IsEditable(TxStreamConfig.ColType.SIPv4Vary, config_, property_, port_cfg_))
                {
                    return;
                }

                HvIPSettingForm f = new HvIPSettingForm();
                f.Title = LanguageManage.L("HV-SIP Setting");
                f.HVName = LanguageManage.L("Source IP Address(SIP)");
                f.HVMode = (HvIPSettingForm.Mode)item.sip_vary_mode;
                f.IP = item.GetSIPv4();
                f.Limit = (byte)item.sip_vary_limit;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    item.sip_vary_mode = (int)f.HVMode;
                    item.sip_vary_limit = f.Limit;
                    item.SetSIPv4(f.IP, property_);
                    config_.dirty = true;

                    update_toolbar = true;
                    update_stream_grid = true;
                    TransferDataToWindow();
                }
            }
        }

    }
    // TxStreamConfigForm
}
