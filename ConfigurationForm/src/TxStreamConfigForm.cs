/*
 * Edits a private copy of one port's transmit streams in a spreadsheet grid, with a toolbar,
 * context menus, transmit-control combos and numeric boxes, and a hex view of one stream's frame.
 * User edits arrive through grid, menu and control events and are written into config_, mostly via
 * SaveCellValue or a TxStreamConfig group setter. Each writer marks the config dirty, sets update
 * flags and calls TransferDataToWindow. That method redraws only the flagged parts, and while it
 * runs transfering_ makes the change handlers ignore the events its own redraw raises. The
 * controller pushes port property, settings, speed and column visibility in through the public
 * setters, each followed by a full refresh. Apply validates the streams with CheckInput and then
 * posts a clone of them through EventHandler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Configuration;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using CommonUse;
using CommonUse.Spread9;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.CellType;
using CommonUse.Language;
using CommonUse.Forms;
using CommonUse.Controls;
using BrineTia;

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

            // Grid row numbers index config_ directly, so this lookup relies on grid rows and
            // entries being kept in the same order (see fpSpread1_RowDragMoveCompleted).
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
                // GetColIndex looks the type up in cols_index_ and gives -1 for a type the map
                // does not hold.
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

        /// <summary>
        /// Besides the sheet's own change event, this handler is passed as the callback to
        /// SpGridCopyPasteMenu.DoCopyPaste in fpSpread1_CellClick, so pasted cells are written
        /// through the same SaveCellValue path. SaveCellValue drops calls made while transfering_
        /// is set, so cells rewritten by a redraw are not saved back.
        /// </summary>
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
            // The plain EventArgs carries no cell position, so the active cell of the first sheet
            // is used. The bounds checks below drop any index outside the sheet, such as a
            // negative one when nothing is active.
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

            // Value drives the checkbox comparison and Text drives the combo comparison below.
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

                // Convert.ToBoolean turns a null cell value into false, so an empty checkbox cell
                // compares as unchecked. For example, if mouse-down recorded false and the cell
                // now holds true, the check fails and the save goes ahead.
                if (cur_checkbox_value == Convert.ToBoolean(val))
                {
                    return;
                }
                // Storing the new value here means a second event carrying the same true value
                // returns at the check above.
                cur_checkbox_value = Convert.ToBoolean(val);
            }

            // Same de-duplication for combo boxes, using the text captured on mouse down.
            // Selecting the same item again then does nothing.
            if (fpSpread1_Sheet1.Columns.Get(iCol).CellType is FarPoint.Win.Spread.CellType.ComboBoxCellType)
            {
                // For example, if mouse-down recorded "64" and the editor still shows "64",
                // nothing is saved.
                if (cur_combox_text == text)
                {
                    return;
                }
                // Updated before the save so a repeated event for the new text is dropped.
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
                // Only the update flags already set are redrawn. The Length cell is not passed to
                // SaveCellValue here; fpSpread1_Change, which skips only checkbox columns, is the
                // path that can write it.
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

            // One translated caption is shared by every message this check shows.
            string caption = LanguageManage.L("Message");
            // This counts grid rows. The next check counts streams marked as selected, which can
            // be zero even when rows exist.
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
                    // speed_ is printed as a whole number of Mbps, for example "1000 Mbps".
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
            // The dictionary is keyed by config_.uid, while the single PortBase above carries cid,
            // bid and pid from the same config, so both describe this one port.
            all_config.Add(config_.uid, port_data);
            // The per-port data holds references to the form's own property, streams and port
            // settings, so the check sees the current edits.
            port_data.property = property_;
            port_data.tx_stream_cfg = config_;
            port_data.port_cfg = port_cfg_;

            string error_caption;
            PortBase[] error_list;
            // On failure only error_caption is shown; the text of the message comes from the
            // shared check rather than from this form.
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
            // Counts entries in config_, not grid rows.
            int total_count = config_.Count;
            // Adding and importing are allowed only while the port is below its maximum entry
            // count for this property.
            bool visible_add = total_count < port_cfg_.GetMaxEntryNumber(property_);

            // GetSelWholeRows may return null, so each flag below tests for null before it tests
            // the length.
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
            // A clipboard object that is not a TxStreamConfig yields null here, and both copy-mode
            // check marks then become false.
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
            // Mirrors the grid setting that the enable-move item toggles in
            // contextMenuStrip_ItemClicked.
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

            // The menu opens at the screen position of the mouse pointer, not at the clicked cell.
            contextMenuStrip_row.Show(Cursor.Position);
        }

        /// <summary>
        /// Blank grid area offers the same row menu, so paste and add work even when no row is
        /// under the pointer.
        /// </summary>
        private void ShowContextMenu_BlankArea()
        {
            // The same enable rules apply here. With no rows, only add, import and paste can be
            // enabled.
            ShowContextMenu_RowHead();
        }

        /// <summary>
        /// Shows the menu for a column header. Checkbox columns share one menu; every other column
        /// has its own menu chosen by column type.
        /// </summary>
        private void ShowContextMenu_ColHead(int col, int head_row)
        {
            // SpGridHelper decides whether this header position may show a menu. When it says no,
            // the active cell and selection are left untouched.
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
                // fpSpread1_SelectionChanged reads only the sheet's active row, so the range
                // passed here does not affect it. The call sets update_payload_row to 0 and shows
                // the payload of the first stream.
                fpSpread1_SelectionChanged(fpSpread1_Sheet1, new FarPoint.Win.Spread.SelectionChangedEventArgs(fpSpread1.GetRootWorkbook(), new CellRange(0, 0, 1, 1)));
            }

            // Editability is read for the whole column through SpGridHelper. It enables or
            // disables the whole strip rather than single items.
            bool edit_state = SpGridHelper.IsColEditable(fpSpread1_Sheet1, col);
            if (SpGridHelper.IsColCheckBoxType(fpSpread1_Sheet1, col))
            {
                // A disabled strip still opens, but its items cannot be chosen.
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
            // Called for its effect on the sheet; its result is not read here.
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

                // Payload items not hidden here are shown whatever the property says.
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
            // A column index missing from cols_index_ maps to ColType.End, which matches no case
            // below.
            TxStreamConfig.ColType label = GetColType(col);
            // The menu's Enabled state follows the column-level check from SpGridHelper, not the
            // edit state of the clicked row's entry.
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
            // The row argument is passed on as the header row, which ShowContextMenu_ColHead uses
            // only for its displayability check.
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
            // HitTest reports where the press landed. Viewport and row-header hits are handled
            // below; other hit types do nothing.
            HitTestInformation hit = fpSpread1.HitTest(e.X, e.Y);
            if (hit.Type == HitTestType.Viewport &&
                hit.ViewportInfo.Row != -1 &&
                hit.ViewportInfo.Column != -1)
            {
                // Pressing on a row makes the payload view follow that row before any edit
                // happens.
                update_payload = true;
                // The payload view shows this row on the redraw that follows.
                update_payload_row = hit.ViewportInfo.Row;
                TransferDataToWindow();

                // The value is captured before the checkbox editor flips it, so the value-changed
                // handler can tell a real toggle from a repeated event.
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
                    // Only the text is kept for combos, because fpSpread1_OnEditorValueChanged
                    // compares combo text, not value.
                    cur_combox_text = fpSpread1_Sheet1.Cells[hit.ViewportInfo.Row, hit.ViewportInfo.Column].Text;
                }
            }
            // Row-header presses only move the payload view; no editor value is captured.
            if (hit.Type == HitTestType.RowHeader)
            {
                update_payload = true;
                update_payload_row = hit.HeaderInfo.Row;
                TransferDataToWindow();
            }
        }

        /// <summary>
        /// Right-clicks open menus depending on where they land. Left-clicks on data cells refresh
        /// the toolbar and may open a variation dialog or the frame editor for the clicked row.
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            // With no rows, nothing below has an entry to work on.
            if (fpSpread1_Sheet1.RowCount == 0)
            {
                return;
            }

            // Any click that is not on a column header moves the payload view, left or right
            // button, including row-header clicks.
            if (!e.ColumnHeader)
            {
                update_payload = true;
                update_payload_row = e.Row;
                TransferDataToWindow();
            }

            // Header right-clicks return here, before the toolbar refresh below.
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

            // From here on only left-clicks on data cells remain.
            if (e.ColumnHeader || e.RowHeader || e.Button != MouseButtons.Left)
            {
                return;
            }

            // With no config loaded there is no entry to open a dialog for, so the toolbar is not
            // refreshed either.
            if (config_ == null)
            {
                return;
            }

            // Every left-click on a data cell redraws the toolbar, even when no value changes.
            update_toolbar = true;
            TransferDataToWindow();

            if (e.RowHeader || e.ColumnHeader)
            {
                return;
            }

            // ColType.End comes back for an unmapped column and matches none of the blocks below.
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

                // The dialog is filled from the entry's current mode, address and limit before it
                // opens.
                HvMacSettingForm f = new HvMacSettingForm();
                f.Title = LanguageManage.L("HV-DA Setting");
                f.HVName = LanguageManage.L("Destination MAC Address(DA)");
                // The stored int mode is cast to the dialog's enum, and the chosen mode is cast
                // back to int on OK, so both must keep the same numbering.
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
            // Each block tests its own column types, so at most one block runs per click. A failed
            // editability check returns from the whole handler.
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
                // Filled the same way as the DA dialog, from the SA fields of the entry.
                f.HVMode = (HvMacSettingForm.Mode)item.sa_vary_mode;
                f.MAC = item.GetSA();
                f.Limit = (byte)item.sa_vary_limit;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // As with DA, mode and limit are written before SetSA so the address is stored
                    // with them.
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

                // The VLAN dialog has its own Mode enum, cast to and from vid_vary_mode in the
                // same way as the MAC modes.
                HvVidSettingForm f = new HvVidSettingForm();
                f.Title = LanguageManage.L("HV-VID Setting");
                // This name is passed without translation, unlike the other dialog names.
                f.HVName = "VLAN ID";
                f.HVMode = (HvVidSettingForm.Mode)item.vid_vary_mode;
                f.VID = item.GetVID1();
                f.Limit = item.vid_vary_limit;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    item.vid_vary_mode = (int)f.HVMode;
                    item.vid_vary_limit = f.Limit;
                    // Only VLAN 1 has a vary dialog; VID2 and VID3 have no block here.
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

                // DIP and SIP share one IP dialog type and differ only in the strings and fields
                // passed in.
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
                    // Like SetDA, SetDIPv4 receives property_ and runs after mode and limit are
                    // updated.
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

                // Same dialog type as DIP, filled from the entry's source fields.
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
            // The frame editor works on a copy of the stream's frame; Cancel leaves the stream as it was.
            if (type == TxStreamConfig.ColType.Frame_Data && TxStreamGrid.EditFrame(item, dscp_))
            {
                config_.dirty = true;

                update_toolbar = true;
                update_stream_grid = true;
                update_payload = true;
                TransferDataToWindow();
            }
        }

        #region state, events and the controller's surface
        /// <summary>The event types the controller's dispatch reads (e.type) from this form.</summary>
        public enum EventType
        {
            /// <summary>
            /// PostEvent sends these as int, so the numbers, not the names, are what the controller
            /// receives. Changing a value changes the meaning of the event there.
            /// </summary>
            LoadDefault = 0,
            SetArp = 1,
            GetDutMac = 2,
            Apply = 3,
            ShowColumnVisibleSetting = 4,
        }

        /// <summary>
        /// Raised only through PostEvent, which posts nothing while config_ is null.
        /// </summary>
        public event CommonUseEventArgs.EventHandler EventHandler;

        /// <summary>The form's own copy of the port's streams; the controller's copy changes on Apply only.</summary>
        private TxStreamConfig config_ = null;
        /// <summary>
        /// Defaults to an empty property so the grid and toolbar helpers have an object before
        /// SetPortConfig or SetProperty runs.
        /// </summary>
        private PortProperty property_ = new PortProperty();
        /// <summary>
        /// Held as a clone made in SetPortConfig, so edits to the caller's object do not reach the
        /// form.
        /// </summary>
        private PortConfig port_cfg_ = new PortConfig();
        /// <summary>
        /// Link speed in Mbps. It is the limit in CheckInput and the divisor for the total
        /// utilization in ShowTxCtrl.
        /// </summary>
        private uint speed_ = 1000;
        /// <summary>
        /// Selects the DSCP or TOS header text in ShowStreamGrid and is passed to frame building
        /// and the frame editor.
        /// </summary>
        private bool dscp_ = false;

        /// <summary>
        /// Maps each column type to its grid column index. GetColType searches it in reverse, so
        /// each index should appear only once.
        /// </summary>
        private Dictionary<TxStreamConfig.ColType, int> cols_index_ = TxStreamConfig.GetColIndex();

        /// <summary>
        /// All four flags start true, so the first TransferDataToWindow after a config arrives
        /// draws every part.
        /// </summary>
        private bool update_toolbar = true;
        private bool update_stream_grid = true;
        private bool update_tx_ctrl = true;
        private bool update_payload = true;
        /// <summary>
        /// -1 means no row, which makes ShowPayload show an empty hex view.
        /// </summary>
        private int update_payload_row = -1;
        /// <summary>
        /// Set only while TransferDataToWindow runs. It makes nested redraw calls return and makes
        /// the value handlers ignore changes raised by the redraw.
        /// </summary>
        private bool transfering_ = false;

        /// <summary>
        /// Captured in fpSpread1_MouseDown and compared in fpSpread1_OnEditorValueChanged to drop
        /// repeated editor events.
        /// </summary>
        private bool cur_checkbox_value = false;
        private string cur_combox_text = string.Empty;

        /// <summary>
        /// Set by SetPort and copied into the PortBase in CheckInput and into new, pasted and
        /// loaded entries.
        /// </summary>
        public string CardName { get; private set; } = string.Empty;
        public string pidName { get; private set; } = string.Empty;
        public string PortTag { get; private set; } = string.Empty;
        public string PortName { get; private set; } = string.Empty;

        /// <summary>The extension of the stream files that Load and Save read and write.</summary>
        public string Save_File_ExtName = "xml";
        /// <summary>
        /// When false, ShowStreamGrid hides the Group column whatever the column-show settings say.
        /// </summary>
        public bool UseStreamGroup = true;

        public TxStreamConfigForm()
        {
            InitializeComponent();
            // cols_index_ is assigned by its field initializer before the constructor body runs,
            // so the map is ready when the columns are built.
            TxStreamGrid.InitColumns(fpSpread1_Sheet1, cols_index_);

            // Designer text is English, so translation runs from English to the current language.
            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType, this);
        }

        public void SetConfig(TxStreamConfig config)
        {
            // A null config is ignored and the current streams stay shown.
            if (config == null)
            {
                return;
            }
            // Cloning keeps grid edits out of the caller's object. dirty is cleared because a
            // config that was just handed in has no unapplied edits yet.
            config_ = config.Clone();
            config_.dirty = false;
            RefreshAll();
        }

        /// <summary>Hands back the form's streams, edits included.</summary>
        public void GetConfig(ref TxStreamConfig config)
        {
            // With no config loaded, the caller's reference is left as it was.
            if (config_ != null)
            {
                config = config_.Clone();
            }
        }

        public void SetPortConfig(PortProperty property, PortConfig port_cfg)
        {
            // The property is kept by reference, while the port settings are cloned below. A null
            // argument keeps the current value, and the form is refreshed either way.
            if (property != null)
            {
                property_ = property;
            }
            if (port_cfg != null)
            {
                port_cfg_ = port_cfg.Clone();
            }
            RefreshAll();
        }

        public void SetProperty(PortProperty property)
        {
            // A null property changes nothing and causes no refresh.
            if (property != null)
            {
                property_ = property;
                RefreshAll();
            }
        }

        /// <summary>A new link speed cuts the rates of the streams to it and works them out again, as the controller does for the stored ones.</summary>
        public void SetSpeed(uint speed)
        {
            // speed_ is stored first so the correction and the redraw both use the new speed.
            // dirty is not set by this change.
            speed_ = speed;
            if (config_ != null)
            {
                config_.CorrectConfig(speed_, property_, port_cfg_);
            }
            RefreshAll();
        }

        /// <summary>
        /// Only the names and titles change; nothing is redrawn. The names are used later for
        /// PortBase and new entries.
        /// </summary>
        public void SetPort(string card_name, string pid_name, string port_tag, string port_name)
        {
            CardName = card_name;
            pidName = pid_name;
            PortTag = port_tag;
            PortName = port_name;
            label_titel.Text = LanguageManage.L(port_name);
            Text = LanguageManage.L(port_name);
        }

        public void SetDSCP(bool dscp)
        {
            // Redraws so the TOS or DSCP header text and the payload frame follow the new setting.
            dscp_ = dscp;
            RefreshAll();
        }

        public void SetColShowConfig(Dictionary<TxStreamConfig.ColType, bool> col_show)
        {
            // Both a config and a map are needed; otherwise nothing changes and nothing is
            // redrawn.
            if (config_ != null && col_show != null)
            {
                config_.SetColShow(col_show, property_);
                RefreshAll();
            }
        }

        public int GetStreamCount()
        {
            // Counts every stream, selected or not.
            return config_ == null ? 0 : config_.Count;
        }

        public List<byte[]> GetSAList()
        {
            // The address lists come from the form's edited copy, so they include unapplied edits.
            // With no config each returns an empty list.
            return config_ == null ? new List<byte[]>() : config_.GetSAList();
        }

        public List<byte[]> GetSIPv4List()
        {
            return config_ == null ? new List<byte[]>() : config_.GetSIPv4List();
        }

        public List<byte[]> GetSIPv6List()
        {
            return config_ == null ? new List<byte[]>() : config_.GetSIPv6List();
        }

        /// <summary>Sets the DA of the stream at each index to the address at the same position.</summary>
        public void SetDAList(List<int> index_list, List<byte[]> da_list)
        {
            // Pairs indexes and addresses by position and stops at the shorter list. For example,
            // indexes {0, 5} and addresses {a, b} with 3 streams set stream 0 to a and skip index
            // 5.
            if (config_ == null || index_list == null || da_list == null)
            {
                return;
            }
            for (int i = 0; i < index_list.Count && i < da_list.Count; i++)
            {
                if (index_list[i] >= 0 && index_list[i] < config_.Count)
                {
                    config_[index_list[i]].SetDA(da_list[i], property_);
                    // dirty is set only when at least one address was written. RefreshAll runs
                    // either way.
                    config_.dirty = true;
                }
            }
            RefreshAll();
        }

        /// <summary>Asks before closing while the streams hold unapplied changes.</summary>
        public bool CloseCheck()
        {
            // No prompt appears when there is no config or nothing unapplied, and the caller may
            // close.
            if (config_ == null || !config_.dirty)
            {
                return true;
            }
            // Yes means discard the changes, so true lets the caller proceed.
            return MessageBoxForm.Show(LanguageManage.L("The configuration has been changed. Do you want to discard the changes?"),
                LanguageManage.L("Message"), MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes;
        }

        public bool TabChangeCheck()
        {
            // Switching tabs uses the same discard question as closing.
            return CloseCheck();
        }

        public void ChangeLanguage(LanguageManage.LanguageType old_lng, LanguageManage.LanguageType new_lng)
        {
            // Designer texts are translated first. RefreshAll then redraws the grid texts that
            // come from LanguageManage.L, such as the TOS or DSCP header.
            LanguageManage.ChangeLanguage(old_lng, new_lng, this);
            RefreshAll();
        }

        private void PostEvent(EventType type, object data = null)
        {
            // The port's cid, bid and pid are taken from config_, which is why nothing is posted
            // without one.
            if (config_ != null)
            {
                CommonUseEventArgs.PostEvent(this, EventHandler, (int)type, config_.cid, config_.bid, config_.pid, data);
            }
        }

        private void Apply()
        {
            // Validation failures have already shown their own message in CheckInput.
            if (config_ == null || !CheckInput())
            {
                return;
            }
            // A clone is posted so later edits in the form do not reach the controller's copy.
            // Clearing dirty afterwards disables the Apply button on the following redraw.
            PostEvent(EventType.Apply, config_.Clone());
            config_.dirty = false;
            RefreshAll();
        }
        #endregion

        #region grid
        private int GetColIndex(TxStreamConfig.ColType type)
        {
            int index;
            // For example, a type left out of the map gives -1.
            return cols_index_.TryGetValue(type, out index) ? index : -1;
        }

        private TxStreamConfig.ColType GetColType(int col)
        {
            // A linear search over the map; an unmatched index, such as -1, falls through to
            // ColType.End.
            foreach (KeyValuePair<TxStreamConfig.ColType, int> kv in cols_index_)
            {
                if (kv.Value == col)
                {
                    return kv.Key;
                }
            }
            return TxStreamConfig.ColType.End;
        }

        /// <summary>Writes a cell's value into its stream.</summary>
        private void SaveCellValue(int row, int col)
        {
            // Writes are dropped during a redraw and for rows without an entry. Grid row and entry
            // index are taken as equal.
            if (config_ == null || transfering_ || row < 0 || row >= config_.Count)
            {
                return;
            }
            // TxStreamGrid.SetValue turns the raw cell value into the entry field for that column,
            // using the config, speed and port data it is given.
            TxStreamGrid.SetValue(config_[row], GetColType(col), fpSpread1_Sheet1.Cells[row, col].Value, config_, speed_, property_, port_cfg_);
            config_.dirty = true;
            update_toolbar = true;
            update_tx_ctrl = true;
            update_stream_grid = true;
            // The payload flag is not set here, so the hex view keeps its last frame until a click
            // or a full refresh.
            TransferDataToWindow();
        }

        private void RefreshAll()
        {
            // The payload row is not reset, so the hex view keeps showing the same stream number.
            update_toolbar = true;
            update_tx_ctrl = true;
            update_stream_grid = true;
            update_payload = true;
            TransferDataToWindow();
        }

        private void ShowStreamGrid()
        {
            // Sizing the sheet first makes a row exist for every entry before ShowEntry writes to
            // it, and removes rows for deleted streams.
            fpSpread1_Sheet1.RowCount = config_.Count;
            fpSpread1_Sheet1.ColumnHeader.Cells[0, GetColIndex(TxStreamConfig.ColType.TOS)].Text = LanguageManage.L(dscp_ ? "DSCP" : "TOS");
            for (int row = 0; row < config_.Count; row++)
            {
                TxStreamGrid.ShowEntry(fpSpread1_Sheet1, row, config_[row], speed_, dscp_, cols_index_);
                // The edit-state look is applied after the values are written, so it is not
                // overwritten by ShowEntry.
                ChangeUI_PerRow(row);
            }
            foreach (KeyValuePair<TxStreamConfig.ColType, int> kv in cols_index_)
            {
                bool show;
                // A column missing from TxStream_ColShow is shown.
                if (!config_.TxStream_ColShow.TryGetValue(kv.Key, out show))
                {
                    show = true;
                }
                fpSpread1_Sheet1.Columns[kv.Value].Visible = show && (UseStreamGroup || kv.Key != TxStreamConfig.ColType.Group);
            }
        }

        private void ShowTxCtrl()
        {
            // The rate-control mode is used as an item index and clamped to the last item. For
            // example, mode 5 with 4 items selects index 3.
            comboBox_txrateControl.SelectedIndex = Math.Min((int)config_.TxRateCtrl, comboBox_txrateControl.Items.Count - 1);
            // The loop time is formatted with the invariant culture to match the item text. A
            // value not in the list gives -1 and falls back to the first item.
            comboBox_stream_looptime.SelectedIndex = Math.Max(comboBox_stream_looptime.Items.IndexOf(config_.loop_time.ToString(System.Globalization.CultureInfo.InvariantCulture)), 0);
            comboBox_stream_tx_mode.SelectedIndex = Math.Min((int)config_.TxPacketMode, comboBox_stream_tx_mode.Items.Count - 1);
            SetNumeric(numericUpDown_packets, config_.TxPacketNumber);
            SetNumeric(numericUpDown_second, config_.TxTime);
            double total = config_.GetTotalInputLineRate();
            SetNumeric(numericUpDown_total_line_rate, total);
            // Utilization in percent of the link speed. For example, a total of 250 at speed_ 1000
            // shows 25. A speed of 0 shows 0 instead of dividing.
            SetNumeric(numericUpDown_total_uti, speed_ == 0 ? 0 : total * 100 / speed_);
            // Only selected streams add to the total packet rate. Each stream's PPS cell value is
            // converted to double before summing.
            SetNumeric(numericUpDown_total_pps, config_.Entries.Where(e => e.select).Sum(e => Convert.ToDouble(TxStreamGrid.GetValue(e, TxStreamConfig.ColType.PPS, speed_))));
            bool packets = config_.TxPacketMode == (uint)TxPacketMode.PacketsMode;
            bool time = config_.TxPacketMode == (uint)TxPacketMode.TimeMode;
            // The packet-count and time boxes show only in their matching transmit mode; in any
            // other mode both are hidden.
            label_tx_packets.Visible = numericUpDown_packets.Visible = packets;
            label_tx_time.Visible = numericUpDown_second.Visible = time;
        }

        private static void SetNumeric(NumericUpDown ctrl, double value)
        {
            // Clamps into the box's range. For example, 120 in a box with Maximum 100 shows 100.
            ctrl.Value = Math.Min(Math.Max((decimal)value, ctrl.Minimum), ctrl.Maximum);
            // The shown value is kept in Tag, so CommitTxCtrl can tell a real edit from a box the
            // user leaves untouched.
            ctrl.Tag = ctrl.Value;
        }

        private void ShowPayload()
        {
            int row = update_payload_row;
            // Out of range includes -1 and a row that was deleted. An empty byte provider clears
            // the hex view.
            if (row < 0 || row >= config_.Count)
            {
                hexBox_payload.ByteProvider = new Be.Windows.Forms.DynamicByteProvider(new byte[0]);
                return;
            }
            int header_len;
            // The frame is built at the stream's own packet length with the current DSCP setting.
            // The header length comes back through the out parameter but is not shown.
            hexBox_payload.ByteProvider = new Be.Windows.Forms.DynamicByteProvider(config_[row].BuildFrame(config_[row].packet_len, dscp_, out header_len));
        }

        private void ChangeUI_Toolbar()
        {
            // The toolbar is drawn even without a config, which leaves only Load and the event
            // buttons enabled.
            bool have = config_ != null;
            int count = have ? config_.Count : 0;
            toolStripButton_save.Enabled = have && count > 0;
            toolStripButton_default.Enabled = have;
            toolStripButton_add_stream.Enabled = have && count < port_cfg_.GetMaxEntryNumber(property_);
            toolStripButton_del_stream.Enabled = have && count > 0;
            toolStripButton_transit_to_arp.Enabled = have && count > 0;
            toolStripButton_get_dut_mac.Enabled = have && count > 0;
            // Apply is enabled only while config_ holds unapplied edits.
            toolStripButton_apply.Enabled = have && config_.dirty;
        }

        private void TransferDataToWindow()
        {
            // A call made during a redraw, for example from a handler raised by a control the
            // redraw sets, returns at once. Its flags stay set for the next call.
            if (transfering_)
            {
                return;
            }
            transfering_ = true;
            try
            {
                if (update_toolbar)
                {
                    // The toolbar is drawn before the null check, so it still reflects the
                    // no-config state.
                    ChangeUI_Toolbar();
                    update_toolbar = false;
                }
                if (config_ == null)
                {
                    // With no config, the other flags stay set and those parts are drawn once a
                    // config arrives.
                    return;
                }
                if (update_tx_ctrl)
                {
                    ShowTxCtrl();
                    // Each flag is cleared only after its part has been drawn, so an exception
                    // leaves it set for the next call.
                    update_tx_ctrl = false;
                }
                if (update_stream_grid)
                {
                    ShowStreamGrid();
                    update_stream_grid = false;
                }
                if (update_payload)
                {
                    ShowPayload();
                    update_payload = false;
                }
            }
            finally
            {
                // The finally block clears the guard even when a part throws, so later redraws and
                // edits are not blocked.
                transfering_ = false;
            }
        }
        #endregion

        #region stream editing
        private int[] SelectedRows()
        {
            // Whole-row selection wins. Without one, the active row alone is used.
            int[] rows = SpGridHelper.GetSelWholeRows(fpSpread1_Sheet1);
            if (rows == null || rows.Length == 0)
            {
                rows = new int[] { fpSpread1_Sheet1.ActiveRowIndex };
            }
            // Drops rows without an entry, removes repeats and sorts. For example, {4, 1, 1, -1}
            // with 3 streams gives {1}.
            return rows.Where(r => r >= 0 && r < config_.Count).Distinct().OrderBy(r => r).ToArray();
        }

        private TxEntry NewEntry()
        {
            // Only the first stream of an empty config starts at the full link speed; later new
            // streams start at rate 0.
            double rate = config_.Count == 0 ? speed_ : 0;
            return TxEntry.GenNewTxEntry(config_.Count, config_.cid, config_.bid, config_.pid, config_.CardType, CardName, pidName, PortTag, PortName,
                property_, speed_, rate, null, null, false, null, null, false, null, null, false, 0, 0, false, 0, 0);
        }

        private void AddStream()
        {
            // The new entry takes the next index, config_.Count, and Append receives the speed and
            // port data.
            config_.Append(NewEntry(), speed_, property_, port_cfg_);
        }

        private void DelStreams(IEnumerable<int> rows)
        {
            // Removing from the highest index down keeps the lower indexes valid. For example, {1,
            // 3} removes 3 first and then 1.
            foreach (int row in rows.OrderByDescending(r => r))
            {
                config_.Entries.RemoveAt(row);
            }
            // The remaining streams are recalculated after the deletions.
            config_.ReCalStream(speed_, property_, port_cfg_);
        }

        private void CopyStreams(TxStreamConfig.CopyMode mode)
        {
            TxStreamConfig copy = new TxStreamConfig();
            copy.copy_mode = mode;
            // Entries are cloned so later edits to the streams do not change what sits on the
            // clipboard. copy_mode decides which check mark the row menu shows.
            copy.Entries = SelectedRows().Select(r => config_[r].Clone()).ToList();
            CommonUse.Clipboard.SetDataObject(CommonUse.Clipboard.DataType.TxEntry, copy);
        }

        /// <summary>Inserts the copied streams before the first selected row, or appends them.</summary>
        private void PasteStreams(bool insert)
        {
            TxStreamConfig copied = CommonUse.Clipboard.IsTxEntryCopied() ? CommonUse.Clipboard.GetData() as TxStreamConfig : null;
            if (copied == null)
            {
                return;
            }
            int[] rows = SelectedRows();
            // For insert, the copies go before the first selected row; for paste, or when there
            // are no rows, they go after the last stream.
            int at = insert && rows.Length != 0 ? rows[0] : config_.Count;
            foreach (TxEntry entry in copied.Entries)
            {
                // Pasting stops at the port's maximum, so only the first copied streams that fit
                // are added.
                if (config_.Count >= port_cfg_.GetMaxEntryNumber(property_))
                {
                    break;
                }
                TxEntry copy = entry.Clone();
                // Each copy is given this port's identity, since the clipboard may hold streams
                // copied from another port.
                copy.Init(config_.cid, config_.bid, config_.pid, config_.CardType, CardName, pidName, PortTag, PortName);
                // at++ keeps the pasted streams in clipboard order. For example, two copies
                // inserted at row 3 land at rows 3 and 4.
                config_.Entries.Insert(at++, copy);
            }
            config_.ReCalStream(speed_, property_, port_cfg_);
        }

        private void SetCheckColumn(int col, Func<bool, bool> value)
        {
            // The column type comes from the Tag that ShowContextMenu_ColHead set on the clicked
            // item.
            TxStreamConfig.ColType type = GetColType(col);
            foreach (TxEntry entry in config_.Entries)
            {
                if (entry.IsEditable(type, config_, property_, port_cfg_))
                {
                    // The function maps the current value to the new one. For example, invert
                    // turns true into false, while enable-all returns true whatever it gets.
                    TxStreamGrid.SetValue(entry, type, value(Convert.ToBoolean(TxStreamGrid.GetValue(entry, type, speed_))), config_, speed_, property_, port_cfg_);
                }
            }
        }

        private void SaveToFile()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            // For example, "xml" gives the filter "(*.xml)|*.xml".
            dlg.Filter = string.Format("(*.{0})|*.{0}", Save_File_ExtName);
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Written as the configuration file is, so the column layout and an edited frame go with the streams.
            using (FileStream fs = new FileStream(dlg.FileName, FileMode.Create))
            {
                new BinaryFormatter().Serialize(fs, config_);
            }
        }

        /// <summary>Reads a file written by Save; its streams and transmit control replace the form's.</summary>
        private void LoadFromFile()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = string.Format("(*.{0})|*.{0}", Save_File_ExtName);
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            TxStreamConfig loaded;
            try
            {
                using (FileStream fs = new FileStream(dlg.FileName, FileMode.Open))
                {
                    // A file that deserializes to another type throws InvalidCastException at this
                    // cast and is reported below.
                    loaded = (TxStreamConfig)new BinaryFormatter().Deserialize(fs);
                }
            }
            catch (Exception ex) when (ex is SerializationException || ex is InvalidCastException)
            {
                MessageBoxForm.Show(LanguageManage.L("The file is not a stream file."), LanguageManage.L("Message"), MessageBoxButtons.OK, MessageBoxIcon.None);
                return;
            }
            // The loaded config and each of its entries are given this port's identity, whatever
            // port the file was saved from.
            loaded.Init(config_.cid, config_.bid, config_.pid, config_.CardType, CardName, pidName, PortTag, PortName);
            foreach (TxEntry entry in loaded.Entries)
            {
                entry.Init(config_.cid, config_.bid, config_.pid, config_.CardType, CardName, pidName, PortTag, PortName);
            }
            // Rates are corrected to the current speed before the loaded config replaces config_.
            // The caller sets dirty and redraws.
            loaded.CorrectConfig(speed_, property_, port_cfg_);
            config_ = loaded;
        }
        #endregion

        #region designer handlers
        private void TxStreamConfigForm_Load(object sender, EventArgs e)
        {
            // The first redraw happens on Load, after the designer controls exist.
            RefreshAll();
        }

        private void TxStreamConfigForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A hidden form closes without asking: the tab page's close has asked already.
            if (e.CloseReason == CloseReason.UserClosing && Visible && !CloseCheck())
            {
                e.Cancel = true;
            }
        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Without a config no button does anything, including Load.
            if (config_ == null)
            {
                return;
            }
            if (e.ClickedItem == toolStripButton_default)
            {
                // The event buttons only post to the controller and return before dirty is set.
                PostEvent(EventType.LoadDefault);
                return;
            }
            if (e.ClickedItem == toolStripButton_view)
            {
                PostEvent(EventType.ShowColumnVisibleSetting);
                return;
            }
            if (e.ClickedItem == toolStripButton_transit_to_arp)
            {
                PostEvent(EventType.SetArp);
                return;
            }
            if (e.ClickedItem == toolStripButton_get_dut_mac)
            {
                PostEvent(EventType.GetDutMac);
                return;
            }
            if (e.ClickedItem == toolStripButton_apply)
            {
                // Apply clears dirty itself, so it returns before the shared dirty marking below.
                Apply();
                return;
            }
            if (e.ClickedItem == toolStripButton_save)
            {
                // Saving writes a file but leaves the streams and dirty state unchanged.
                SaveToFile();
                return;
            }
            if (e.ClickedItem == toolStripButton_load)
            {
                LoadFromFile();
            }
            else if (e.ClickedItem == toolStripButton_add_stream)
            {
                AddStream();
            }
            else if (e.ClickedItem == toolStripButton_del_stream)
            {
                DelStreams(SelectedRows());
            }
            else
            {
                // Any other toolbar item, such as the column view button handled above, does not
                // get here; unknown items return without marking changes.
                return;
            }
            // Load, add and delete all fall through here to mark the streams changed and redraw
            // everything.
            config_.dirty = true;
            RefreshAll();
        }

        /// <summary>
        /// Runs a menu command on the streams. Value dialogs work on the column of the active
        /// cell; a cancelled dialog changes nothing.
        /// </summary>
        private void contextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (config_ == null)
            {
                return;
            }
            ContextMenuStrip cms = sender as ContextMenuStrip;
            if (cms != null)
            {
                // The strip is hidden first so it is gone before any dialog below opens.
                cms.Hide();
            }
            SheetView sheet = fpSpread1_Sheet1;
            int col = sheet.ActiveColumnIndex;
            string name = e.ClickedItem.Name;
            // Items are matched by their designer Name, so renaming an item stops its case from
            // running.
            switch (name)
            {
                case "toolStripMenuItem_add": AddStream(); break;
                // Export copies the selected streams to the clipboard first, then saves the whole
                // config to a file, and returns without marking a change.
                case "toolStripMenuItem_export_stream": CopyStreams(TxStreamConfig.CopyMode.AllItems); SaveToFile(); return;
                case "toolStripMenuItem_import_stream": LoadFromFile(); break;
                case "toolStripMenuItem_copy_stream": CopyStreams(TxStreamConfig.CopyMode.AllItems); return;
                case "toolStripMenuItem_copy_sel_items": CopyStreams(TxStreamConfig.CopyMode.SelectedItems); return;
                case "toolStripMenuItem_paste_stream": PasteStreams(false); break;
                case "toolStripMenuItem_insert_stream": PasteStreams(true); break;
                case "toolStripMenuItem_duplicate":
                    // Duplicate copies the selected streams and appends the copies after the last
                    // stream.
                    CopyStreams(TxStreamConfig.CopyMode.AllItems);
                    PasteStreams(false);
                    break;
                case "toolStripMenuItem_del_stream": DelStreams(SelectedRows()); break;
                case "toolStripMenuItem_del_oter":
                    {
                        // Deletes every stream except the selected ones. For example, 5 streams
                        // with {1, 3} selected keeps streams 1 and 3.
                        int[] keep = SelectedRows();
                        DelStreams(Enumerable.Range(0, config_.Count).Where(r => !keep.Contains(r)).ToArray());
                        break;
                    }
                // Toggling row moves changes only the grid, so it returns before the dirty
                // marking.
                case "toolStripMenuItem_enable_move": fpSpread1.AllowRowMove = !fpSpread1.AllowRowMove; return;
                // Select all and cancel all set the Enable column of every stream through the
                // group setter.
                case "toolStripMenuItem_sel_all": config_.GrouSet_boolType(TxStreamConfig.ColType.Enable, true, speed_, config_, property_, port_cfg_, false); break;
                case "toolStripMenuItem_cancel_all": config_.GrouSet_boolType(TxStreamConfig.ColType.Enable, false, speed_, config_, property_, port_cfg_, false); break;
                // The Tag holds the column index stored by ShowContextMenu_ColHead.
                case "toolStripMenuItem_enable_all": SetCheckColumn(Convert.ToInt32(e.ClickedItem.Tag), v => true); break;
                case "toolStripMenuItem_disable_all": SetCheckColumn(Convert.ToInt32(e.ClickedItem.Tag), v => false); break;
                case "toolStripMenuItem_invert_all": SetCheckColumn(Convert.ToInt32(e.ClickedItem.Tag), v => !v); break;
                case "ToolStripMenuItem_group_none": config_.GroupSet_Group(0, config_, property_, port_cfg_); break;
                case "ToolStripMenuItem_stream_group1": config_.GroupSet_Group(1, config_, property_, port_cfg_); break;
                case "ToolStripMenuItem_stream_group2": config_.GroupSet_Group(2, config_, property_, port_cfg_); break;
                case "ToolStripMenuItem_stream_group3": config_.GroupSet_Group(3, config_, property_, port_cfg_); break;
                case "ToolStripMenuItem_stream_group4": config_.GroupSet_Group(4, config_, property_, port_cfg_); break;
                case "ToolStripMenuItem_stream_group5": config_.GroupSet_Group(5, config_, property_, port_cfg_); break;
                case "toolStripMenuItem_step2": config_.GroupSet_LengthStep(TxEntry.LengthStep.Step2, speed_, config_, property_, port_cfg_); break;
                case "toolStripMenuItem_step3": config_.GroupSet_LengthStep(TxEntry.LengthStep.Step3, speed_, config_, property_, port_cfg_); break;
                case "toolStripMenuItem_step4": config_.GroupSet_LengthStep(TxEntry.LengthStep.Step4, speed_, config_, property_, port_cfg_); break;
                case "toolStripMenuItem_step5": config_.GroupSet_LengthStep(TxEntry.LengthStep.Step5, speed_, config_, property_, port_cfg_); break;
                case "toolStripMenuItem_step6": config_.GroupSet_LengthStep(TxEntry.LengthStep.Step6, speed_, config_, property_, port_cfg_); break;
                case "toolStripMenuItem_step7": config_.GroupSet_LengthStep(TxEntry.LengthStep.Step7, speed_, config_, property_, port_cfg_); break;
                case "toolStripMenuItem_step8": config_.GroupSet_LengthStep(TxEntry.LengthStep.Step8, speed_, config_, property_, port_cfg_); break;
                case "toolStripMenuItem_all0": config_.GroupSet_Payload(TxEntry.PayloadType.All0, config_, property_, port_cfg_); break;
                case "toolStripMenuItem_increase": config_.GroupSet_Payload(TxEntry.PayloadType.ByteIncreasing, config_, property_, port_cfg_); break;
                case "toolStripMenuItem_decrease": config_.GroupSet_Payload(TxEntry.PayloadType.ByteDecreasing, config_, property_, port_cfg_); break;
                case "toolStripMenuItem_worl_increase": config_.GroupSet_Payload(TxEntry.PayloadType.WordIncreasing, config_, property_, port_cfg_); break;
                case "toolStripMenuItem_word_decrease": config_.GroupSet_Payload(TxEntry.PayloadType.WordDecreasing, config_, property_, port_cfg_); break;
                case "toolStripMenuItem_55aa": config_.GroupSet_Payload(TxEntry.PayloadType.P0x55AA, config_, property_, port_cfg_); break;
                case "toolStripMenuItem_5555aaaa": config_.GroupSet_Payload(TxEntry.PayloadType.P0x5555AAAA, config_, property_, port_cfg_); break;
                case "toolStripMenuItem_8081": config_.GroupSet_Payload(TxEntry.PayloadType.P0x80810081, config_, property_, port_cfg_); break;
                case "toolStripMenuItem_160161": config_.GroupSet_Payload(TxEntry.PayloadType.P0x01600161, config_, property_, port_cfg_); break;
                case "toolStripMenuItem_320321": config_.GroupSet_Payload(TxEntry.PayloadType.P0x03200321, config_, property_, port_cfg_); break;
                case "toolStripMenuItem_640641": config_.GroupSet_Payload(TxEntry.PayloadType.P0x06400641, config_, property_, port_cfg_); break;
                case "toolStripMenuItem_random": config_.GroupSet_Payload(TxEntry.PayloadType.Random, config_, property_, port_cfg_); break;
                case "toolStripMenuItem_all1": config_.GroupSet_Payload(TxEntry.PayloadType.All1, config_, property_, port_cfg_); break;
                case "toolStripMenuItem_no_error": config_.GroupSet_ErrorMode(TxEntry.Error_Mode.NoError, speed_, config_, property_, port_cfg_); break;
                case "toolStripMenuItem_crc_error": config_.GroupSet_ErrorMode(TxEntry.Error_Mode.CRCError, speed_, config_, property_, port_cfg_); break;
                case "toolStripMenuItem_dribble_bits": config_.GroupSet_ErrorMode(TxEntry.Error_Mode.DribbleBits, speed_, config_, property_, port_cfg_); break;
                case "toolStripMenuItem_alignment_error": config_.GroupSet_ErrorMode(TxEntry.Error_Mode.AlignmentError, speed_, config_, property_, port_cfg_); break;
                case "toolStripMenuItem_ipcs_error": config_.GroupSet_ErrorMode(TxEntry.Error_Mode.IPChecksErr, speed_, config_, property_, port_cfg_); break;
                case "toolStripMenuItem_alias":
                    {
                        string alias;
                        // A cancelled group dialog returns here and leaves the streams and dirty
                        // state unchanged.
                        if (!GroupConfig.GroupConfig_Alias(sheet, out alias, GetColIndex(TxStreamConfig.ColType.Alias))) return;
                        config_.GroupSet_Alias(alias);
                        break;
                    }
                case "toolStripMenuItem_length":
                    {
                        string length;
                        // The length dialog is limited to the property's minimum and maximum
                        // length.
                        if (!GroupConfig.GroupConfig_Length(sheet, property_.TxStream.MinPgLength, property_.TxStream.MaxPgLength, out length, GetColIndex(TxStreamConfig.ColType.Length))) return;
                        config_.GroupSet_LengthControl(length, speed_, config_, property_, port_cfg_);
                        break;
                    }
                case "toolStripMenuItem_line_rate":
                    {
                        double value;
                        if (!GroupConfig.GroupConfig_LineRate(sheet, LanguageManage.L("Group Line Rate Configuration"), speed_, out value, GetColIndex(TxStreamConfig.ColType.LineRate))) return;
                        config_.GroupSet_LineRate(value, speed_, config_, property_, port_cfg_);
                        break;
                    }
                case "toolStripMenuItem_line_utlization":
                    {
                        double value;
                        if (!GroupConfig.GroupConfig_Utilization(sheet, LanguageManage.L("Group Utilization Configuration"), TxStreamConfig.GetMinUti(speed_), TxStreamConfig.GetUtiDecimalPlaces(speed_), out value, GetColIndex(TxStreamConfig.ColType.Utilization))) return;
                        config_.GroupSet_Utilization(value, speed_, config_, property_, port_cfg_);
                        break;
                    }
                case "toolStripMenuItem_pps":
                    {
                        ulong value;
                        // The dialog's upper limit is the config's maximum packet rate at the
                        // current speed.
                        if (!GroupConfig.GroupConfig_PPS(sheet, LanguageManage.L("Group Packet Rate Configuration"), config_.GetAutoModeMaxPPS(speed_, property_, port_cfg_), out value, GetColIndex(TxStreamConfig.ColType.PPS))) return;
                        config_.GroupSet_PPS(value, speed_, config_, property_, port_cfg_);
                        break;
                    }
                case "toolStripMenuItem_ifg":
                    {
                        ulong value;
                        if (!GroupConfig.GroupConfig_IFG(sheet, property_.TxStream.MinFrameGAP, property_.TxStream.MaxFrameGAP, out value, GetColIndex(TxStreamConfig.ColType.IFG))) return;
                        config_.GroupSet_IFG(value, speed_, config_, property_, port_cfg_);
                        break;
                    }
                case "toolStripMenuItem_ibg":
                    {
                        ulong value;
                        if (!GroupConfig.GroupConfig_IBG(sheet, property_.TxStream.MinFrameGAP, property_.TxStream.MaxFrameGAP, out value, GetColIndex(TxStreamConfig.ColType.IBG))) return;
                        config_.GroupSet_IBG(value, speed_, config_, property_, port_cfg_);
                        break;
                    }
                case "toolStripMenuItem_frames":
                    {
                        uint value;
                        if (!GroupConfig.GroupConfig_Frames(sheet, property_.TxStream.MaxLoopCount, out value, GetColIndex(TxStreamConfig.ColType.Frames))) return;
                        config_.GroupSet_Frames(value, speed_, config_, property_, port_cfg_);
                        break;
                    }
                case "toolStripMenuItem_xid":
                    {
                        int[] values;
                        if (!GroupConfig.GroupConfig_XID(sheet, config_.Count, out values, GetColIndex(TxStreamConfig.ColType.XID))) return;
                        // Values are assigned by stream position and stop at the shorter of the
                        // two counts.
                        for (int i = 0; i < values.Length && i < config_.Count; i++) config_[i].SetXID(values[i]);
                        break;
                    }
                case "toolStripMenuItem_configvid1":
                case "toolStripMenuItem_configvid2":
                case "toolStripMenuItem_configvid3":
                    {
                        // The VLAN number is taken from the last character of the item name, so
                        // the three item names must keep ending in 1, 2 and 3.
                        TxStreamConfig.ColType type = name.EndsWith("1") ? TxStreamConfig.ColType.VID1 : name.EndsWith("2") ? TxStreamConfig.ColType.VID2 : TxStreamConfig.ColType.VID3;
                        ushort[] values;
                        if (!GroupConfig.GroupConfig_VID(sheet, config_.Count, out values, GetColIndex(type))) return;
                        for (int i = 0; i < values.Length && i < config_.Count; i++) TxStreamGrid.SetValue(config_[i], type, values[i], config_, speed_, property_, port_cfg_);
                        break;
                    }
                case "toolStripMenuItem_tcp_dport":
                case "toolStripMenuItem_tcp_sport":
                case "toolStripMenuItem_udp_dport":
                case "toolStripMenuItem_udp_sport":
                    {
                        // Any port item other than the first three maps to the UDP source port
                        // column.
                        TxStreamConfig.ColType type = name == "toolStripMenuItem_tcp_dport" ? TxStreamConfig.ColType.TCPDP : name == "toolStripMenuItem_tcp_sport" ? TxStreamConfig.ColType.TCPSP
                            : name == "toolStripMenuItem_udp_dport" ? TxStreamConfig.ColType.UDPDP : TxStreamConfig.ColType.UDPSP;
                        ushort[] values;
                        // The column type's name, passed through LanguageManage.L, is the field
                        // label shown in the dialog.
                        if (!GroupConfig.GroupConfig_PortNumber(sheet, LanguageManage.L("Group Port Configuration"), LanguageManage.L(type.ToString()), config_.Count, out values, GetColIndex(type))) return;
                        for (int i = 0; i < values.Length && i < config_.Count; i++) TxStreamGrid.SetValue(config_[i], type, values[i], config_, speed_, property_, port_cfg_);
                        break;
                    }
                case "toolStripMenuItem_da_config":
                case "toolStripMenuItem_sa_config":
                    {
                        TxStreamConfig.ColType type = name == "toolStripMenuItem_da_config" ? TxStreamConfig.ColType.DA : TxStreamConfig.ColType.SA;
                        // The dialog gets every stream's current address and edits the list in
                        // place through ref. The loop below writes it back by position.
                        List<byte[]> values = config_.Entries.Select(en => type == TxStreamConfig.ColType.DA ? en.GetDA() : en.GetSA()).ToList();
                        if (!GroupConfig.GroupConfig_MAC(sheet, LanguageManage.L("Group MAC Configuration"), LanguageManage.L(type.ToString()), ref values, GetColIndex(type))) return;
                        for (int i = 0; i < values.Count && i < config_.Count; i++)
                        {
                            if (type == TxStreamConfig.ColType.DA) config_[i].SetDA(values[i], property_); else config_[i].SetSA(values[i], property_);
                        }
                        break;
                    }
                case "toolStripMenuItem_dip_config":
                case "toolStripMenuItem_sip_config":
                    {
                        bool dip = name == "toolStripMenuItem_dip_config";
                        List<byte[]> values = config_.Entries.Select(en => dip ? en.GetDIPv4() : en.GetSIPv4()).ToList();
                        if (!GroupConfig.GroupConfig_IPv4(sheet, LanguageManage.L("Group IPv4 Configuration"), LanguageManage.L(dip ? "DIP" : "SIP"), ref values, GetColIndex(dip ? TxStreamConfig.ColType.DIPv4 : TxStreamConfig.ColType.SIPv4))) return;
                        for (int i = 0; i < values.Count && i < config_.Count; i++)
                        {
                            // The IPv4 setters take property_; the IPv6 setters below do not.
                            if (dip) config_[i].SetDIPv4(values[i], property_); else config_[i].SetSIPv4(values[i], property_);
                        }
                        break;
                    }
                case "toolStripMenuItem_dipv6_config":
                case "toolStripMenuItem_sipv6_config":
                    {
                        bool dip = name == "toolStripMenuItem_dipv6_config";
                        List<byte[]> values = config_.Entries.Select(en => dip ? en.GetDIPv6() : en.GetSIPv6()).ToList();
                        if (!GroupConfig.GroupConfig_IPv6(sheet, LanguageManage.L("Group IPv6 Configuration"), LanguageManage.L(dip ? "DIPv6" : "SIPv6"), ref values, GetColIndex(dip ? TxStreamConfig.ColType.DIPv6 : TxStreamConfig.ColType.SIPv6))) return;
                        for (int i = 0; i < values.Count && i < config_.Count; i++)
                        {
                            if (dip) config_[i].SetDIPv6(values[i]); else config_[i].SetSIPv6(values[i]);
                        }
                        break;
                    }
                default:
                    // Items without a case return, so they neither mark changes nor redraw.
                    return;
            }
            // Every case that gets here has changed streams, so the config is marked dirty and
            // redrawn in full.
            config_.dirty = true;
            RefreshAll();
        }

        private void ChangeUI_TxRateControlChanged(object sender, EventArgs e)
        {
            // ShowTxCtrl sets SelectedIndex while redrawing; the transfering_ check keeps that
            // from counting as a user choice.
            if (config_ == null || transfering_ || comboBox_txrateControl.SelectedIndex < 0)
            {
                return;
            }
            // The combo index is taken as the rate-control mode, so the item order must match the
            // mode numbers checked in CheckInput (0, 1 and 3).
            config_.SetTxRateControl((uint)comboBox_txrateControl.SelectedIndex, speed_, property_, port_cfg_);
            config_.dirty = true;
            RefreshAll();
        }

        private void ChangeUI_LoopTimeChanged(object sender, EventArgs e)
        {
            if (config_ == null || transfering_ || comboBox_stream_looptime.SelectedIndex < 0)
            {
                return;
            }
            // Parsed with the invariant culture, matching how ShowTxCtrl formats loop_time to find
            // the item.
            config_.SetStreamLoopTime(Convert.ToDouble(comboBox_stream_looptime.SelectedItem, System.Globalization.CultureInfo.InvariantCulture), speed_, property_, port_cfg_);
            config_.dirty = true;
            RefreshAll();
        }

        private void ChangeUI_StreamTxModeChanged(object sender, EventArgs e)
        {
            if (config_ == null || transfering_ || comboBox_stream_tx_mode.SelectedIndex < 0)
            {
                return;
            }
            // The index becomes the packet mode, which ShowTxCtrl compares with the TxPacketMode
            // values to show the count or time box.
            config_.SetTxPacketMode((uint)comboBox_stream_tx_mode.SelectedIndex);
            config_.dirty = true;
            RefreshAll();
        }

        private void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (!transfering_)
            {
                // Apply is enabled as soon as a box changes, before the value is committed. The
                // next toolbar redraw sets it again from dirty.
                update_toolbar = true;
                toolStripButton_apply.Enabled = true;
            }
        }

        /// <summary>Enter commits the value as leaving the box does (Mono hands the box its text's KeyDown and KeyPress, no KeyUp; KeyPress comes once Enter has parsed the text).</summary>
        private void numericUpDown_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r')
            {
                return;
            }
            // Each key path calls the same handler as the box's ValueChanged, so the Tag
            // comparison in CommitTxCtrl still drops an unchanged value.
            if (sender == numericUpDown_packets) numericUpDown_packets_ValueChanged(sender, e);
            else if (sender == numericUpDown_second) numericUpDown_second_ValueChanged(sender, e);
            else if (sender == numericUpDown_total_line_rate) numericUpDown_total_line_rate_ValueChanged(sender, e);
            else if (sender == numericUpDown_total_uti) numericUpDown_total_uti_ValueChanged(sender, e);
            else if (sender == numericUpDown_total_pps) numericUpDown_total_pps_ValueChanged(sender, e);
        }

        /// <summary>Commits a box's value; leaving a box still holding the value shown (its Tag) is no edit.</summary>
        private void CommitTxCtrl(NumericUpDown box, Action<TxStreamConfig> set)
        {
            // Tag holds the decimal that SetNumeric last showed, so an equal Value is no change.
            // For example, 50 shown and 50 committed does nothing. A box never drawn has no Tag
            // and always commits.
            if (config_ == null || transfering_ || box.Value.Equals(box.Tag))
            {
                return;
            }
            set(config_);
            // The committed value is normalized by the setter, and the following redraw shows the
            // result and stores the new Tag.
            config_.dirty = true;
            RefreshAll();
        }

        private void numericUpDown_packets_ValueChanged(object sender, EventArgs e)
        {
            CommitTxCtrl(numericUpDown_packets, c => c.SetTxPacket((ulong)numericUpDown_packets.Value, property_));
        }

        private void numericUpDown_second_ValueChanged(object sender, EventArgs e)
        {
            CommitTxCtrl(numericUpDown_second, c => c.SetTxTime((int)numericUpDown_second.Value, property_));
        }

        private void numericUpDown_total_line_rate_ValueChanged(object sender, EventArgs e)
        {
            CommitTxCtrl(numericUpDown_total_line_rate, c => c.SetTotalLineRate((double)numericUpDown_total_line_rate.Value, speed_, property_, port_cfg_));
        }

        private void numericUpDown_total_uti_ValueChanged(object sender, EventArgs e)
        {
            CommitTxCtrl(numericUpDown_total_uti, c => c.SetTotalUtilization((double)numericUpDown_total_uti.Value, speed_, property_, port_cfg_));
        }

        private void numericUpDown_total_pps_ValueChanged(object sender, EventArgs e)
        {
            CommitTxCtrl(numericUpDown_total_pps, c => c.SetTotalPPS((ulong)numericUpDown_total_pps.Value, speed_, property_, port_cfg_));
        }

        private void fpSpread1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            update_payload = true;
            // The payload view follows the active row, whatever range the event reports.
            update_payload_row = fpSpread1_Sheet1.ActiveRowIndex;
            TransferDataToWindow();
        }

        private void fpSpread1_EnterCell(object sender, EnterCellEventArgs e)
        {
        }

        private void fpSpread1_LeaveCell(object sender, LeaveCellEventArgs e)
        {
        }

        /// <summary>A cell whose stream may not be edited in its column does not open an editor.</summary>
        private void fpSpread1_EditModeStarting(object sender, EditModeStartingEventArgs e)
        {
            int row = e.Row;
            int col = e.Column;
            // Rows without an entry are left to the grid, and an unmapped column is checked as
            // ColType.End.
            if (config_ != null && row >= 0 && row < config_.Count &&
                !config_[row].IsEditable(GetColType(col), config_, property_, port_cfg_))
            {
                // Cancelling here keeps an editor from opening on a locked cell, so no value can
                // be typed into it.
                e.Cancel = true;
            }
        }

        private void fpSpread1_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            // Button cells are saved at once, through the same path as a typed value.
            SaveCellValue(e.Row, e.Column);
        }

        private void fpSpread1_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>Moves the dragged stream to the row it was dropped on.</summary>
        private void fpSpread1_RowDragMoveCompleted(object sender, DragMoveCompletedEventArgs e)
        {
            // A source row without an entry is ignored, so the grid and config_ are not changed.
            if (config_ == null || e.FromIndex < 0 || e.FromIndex >= config_.Count)
            {
                return;
            }
            TxEntry entry = config_[e.FromIndex];
            config_.Entries.RemoveAt(e.FromIndex);
            // After RemoveAt the count is one lower, and the target is clamped into 0..Count. For
            // example, with 3 streams, moving row 0 to index 5 places it last, at index 2.
            config_.Entries.Insert(Math.Min(Math.Max(e.ToIndex, 0), config_.Count), entry);
            config_.dirty = true;
            // The full redraw rewrites every row from config_, so the grid order matches the entry
            // order again.
            RefreshAll();
        }
        #endregion
    }
    // TxStreamConfigForm
}
