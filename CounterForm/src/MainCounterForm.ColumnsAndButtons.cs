/*
 * Lays out and refreshes the counter grid's port and summary columns, and keeps the form's
 * transmit, capture and tool-bar buttons in step with the ports' states. Port columns follow
 * sel_ports_ order from FirstPortColIndex, and the summary column comes right after them. Cells
 * are looked up through PortColIndex only after GetSelPortIndex shows the port is selected. The
 * public setters record a port's new group, speed or counter change in all_ports_ and raise update
 * flags; the group, speed and language setters then call TransferDataToWindow so the grid catches
 * up at once.
 */
using System.Windows.Forms;
using BrineTia;
using CommonUse;
using CommonUse.Language;
using CommonUse.Spread9;
using FarPoint.Win.Spread;

namespace CounterForm
{
    public partial class MainCounterForm : Form
    {
        #region Column index
        /// <summary>
        /// With port columns starting at 1 this is the last port column, and SummaryColIndex is one
        /// past it.
        /// </summary>
        private int LastPortColIndex()
        {
            return sel_ports_.Count;
        }

        /// <summary>The summary column follows the last port column.</summary>
        private int SummaryColIndex()
        {
            // With three selected ports the summary is column 4.
            return sel_ports_.Count + 1;
        }

        private int PortColIndex(uint uid)
        {
            // Callers test GetSelPortIndex against -1 before using this index.
            return GetSelPortIndex(uid) + FirstPortColIndex();
        }
        #endregion

        #region Column format
        /// <summary>
        /// The column Tag holds the port uid, which the cell button handlers read back. The tx
        /// buttons follow TxCtrlButton and the capture buttons CapCtrlButton.
        /// </summary>
        private void SetColFormat_Port(int col, uint uid)
        {
            // The uid must already be in all_ports_ before its column is formatted.
            Port port = all_ports_[uid];
            SheetView sheet = cFpSpread1_Sheet1;
            sheet.Columns[col].Tag = uid;
            sheet.Cells[0, col].Value = port.PortName;
            sheet.Cells[1, col].Value = port.CardName;

            // The tx and capture control rows get multi-button cells whose clicks go to
            // OnTxCtrlCellButtonClick and OnCapCtrlCellButtonClick; ChangeUI_Grid_Tx_Button and
            // ChangeUI_Grid_Cap_Button later enable their buttons.
            SpGridHelper.SetCellType_MulButtonType_Tx(cFpSpread1, (int)RowIndex.TxCtrl, col, OnTxCtrlCellButtonClick);
            SpGridHelper.SetCellType_MulButtonType_Cap(cFpSpread1, (int)RowIndex.CapCtrl, col, OnCapCtrlCellButtonClick);

            // Each port column gets its own group selector built with the current group_id_count,
            // which SetCellGroupIDCount can change later.
            GroupIDSelectCellType gid = new GroupIDSelectCellType();
            gid.Spread = cFpSpread1;
            gid.GroupIDCount = group_id_count;
            gid.SelectChanged += new GroupIDSelectCellType.SelectChangedHandler(OnGroupIDSelectCellSelectChanged);
            sheet.Cells[(int)RowIndex.Group, col].CellType = gid;

            // Counter rows from TxPacket to XTAG become number cells in the current dec/hex mode;
            // SetHexGcNumberCellShowMode visits the same row range.
            SpGridHelper.SetCellType_UInt64(sheet, (int)RowIndex.TxPacket, col, (int)RowIndex.XTAG, col, "-", gc_number_cell_show_mode);
            // The whole column is locked, from row 0 to the last row.
            SpGridHelper.LockCell(sheet, 0, col, (int)RowIndex.End - 1, col);

            // Both the port's own flags and the form-wide flags are raised, so the next refresh
            // sees the new column at either level.
            port.update_group_id_cell = true;
            port.update_cnt = true;
            update_group_id_cell = true;
            update_counter = true;
        }

        /// <summary>
        /// The summary column sums the port columns; without an SDFR port its SDFR rows stay
        /// empty.
        /// </summary>
        private void SetColFormat_Summary(int col, bool use_sdfr)
        {
            SheetView sheet = cFpSpread1_Sheet1;
            sheet.Cells[0, col].Value = LanguageManage.L("Summary");
            SpGridHelper.SetCellType_UInt64(sheet, (int)RowIndex.TxPacket, col, (int)RowIndex.XTAG, col, "-", gc_number_cell_show_mode);
            // Clearing follows SetColFormula_Summary, so any formula it wrote into the SDFR rows
            // is removed again.
            SetColFormula_Summary(col);
            if (!use_sdfr)
            {
                // Rows SDFR through SDFR_SP lose both formula and value, so they show as empty.
                for (int row = (int)RowIndex.SDFR; row <= (int)RowIndex.SDFR_SP; row++)
                {
                    sheet.Cells[row, col].Formula = string.Empty;
                    sheet.Cells[row, col].Value = null;
                }
            }
            SpGridHelper.LockCell(sheet, 0, col, (int)RowIndex.End - 1, col);
        }

        private void SetHexGcNumberCellShowMode()
        {
            // Only cells of type HexGcNumberCellType, from the first port column to the summary,
            // take the new mode; other cell types in that range are left alone.
            for (int col = FirstPortColIndex(); col <= SummaryColIndex(); col++)
            {
                for (int row = (int)RowIndex.TxPacket; row <= (int)RowIndex.XTAG; row++)
                {
                    HexGcNumberCellType cell_type = cFpSpread1_Sheet1.Cells[row, col].CellType as HexGcNumberCellType;
                    if (cell_type != null)
                    {
                        cell_type.ShowMode = gc_number_cell_show_mode;
                    }
                }
            }
            // Invalidate repaints the grid so the numbers show in the new base.
            cFpSpread1.Invalidate();
        }
        #endregion

        #region Group ID cells
        private void SetCellGroupID(ushort cid, byte bid, byte pid)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            // A port that is not registered or not shown in the grid is ignored.
            if (!all_ports_.ContainsKey(uid) || GetSelPortIndex(uid) == -1)
            {
                return;
            }
            GroupIDSelectCellType gid = cFpSpread1_Sheet1.Cells[(int)RowIndex.Group, PortColIndex(uid)].CellType as GroupIDSelectCellType;
            if (gid != null)
            {
                // The selector shows the group stored in all_ports_, which SetGroupID updates
                // first.
                gid.GroupID = all_ports_[uid].group_id;
            }
        }

        private void SetCellGroupIDCount(ushort cid, byte bid, byte pid, int count)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (GetSelPortIndex(uid) == -1)
            {
                return;
            }
            GroupIDSelectCellType gid = cFpSpread1_Sheet1.Cells[(int)RowIndex.Group, PortColIndex(uid)].CellType as GroupIDSelectCellType;
            if (gid != null)
            {
                // count sets how many groups the selector offers.
                gid.GroupIDCount = count;
            }
        }
        #endregion

        #region Buttons
        private void ChangeUI_GroupID_Button()
        {
            // Picture box i stands for group i + 1, covering groups 1 to 5.
            PictureBox[] pictures = new PictureBox[] { pictureBox_group1, pictureBox_group2, pictureBox_group3, pictureBox_group4, pictureBox_group5 };
            Port[] ports = sel_ports_.ToArray();
            for (int i = 0; i < pictures.Length; i++)
            {
                pictures[i].Enabled = GroupIDSelected(ports, i + 1);
            }
        }

        /// <summary>
        /// Start is offered unless every port already transmits, stop unless every port is
        /// stopped, and pause/resume while some port transmits or is paused.
        /// </summary>
        private void SetTxButtons(Button start, Button stop, Button pause, Port[] ports)
        {
            // With no ports, start and stop are off. With ports in Start and in Stop, all three
            // are on; with every port in Start, start is off while stop and pause are on.
            bool any = ports.Length > 0;
            start.Enabled = any && !AllPortsHaveTheSameTxState(ports, NuDevice.Port.TxState.Start);
            stop.Enabled = any && !AllPortsHaveTheSameTxState(ports, NuDevice.Port.TxState.Stop);
            pause.Enabled = SomePortsHasTheTxState(ports, NuDevice.Port.TxState.Start) || SomePortsHasTheTxState(ports, NuDevice.Port.TxState.Pause);
        }

        private void ChangeUI_Tx_Button()
        {
            // The g set covers all selected ports, and sets 1 to 5 cover each group's ports from
            // FetchPortsByGroupID.
            SetTxButtons(button_tx_start_g, button_tx_stop_g, button_tx_pause_g, sel_ports_.ToArray());
            SetTxButtons(button_tx_start_1, button_tx_stop_1, button_tx_pause_1, FetchPortsByGroupID(sel_ports_.ToArray(), 1));
            SetTxButtons(button_tx_start_2, button_tx_stop_2, button_tx_pause_2, FetchPortsByGroupID(sel_ports_.ToArray(), 2));
            SetTxButtons(button_tx_start_3, button_tx_stop_3, button_tx_pause_3, FetchPortsByGroupID(sel_ports_.ToArray(), 3));
            SetTxButtons(button_tx_start_4, button_tx_stop_4, button_tx_pause_4, FetchPortsByGroupID(sel_ports_.ToArray(), 4));
            SetTxButtons(button_tx_start_5, button_tx_stop_5, button_tx_pause_5, FetchPortsByGroupID(sel_ports_.ToArray(), 5));
        }

        private void SetCapButtons(Button start, Button stop, Port[] ports)
        {
            start.Enabled = OneOfThePortsHasTheCapState(ports, NuDevice.Port.CapState.Stop);
            stop.Enabled = OneOfThePortsHasTheCapState(ports, NuDevice.Port.CapState.Start);
        }

        private void ChangeUI_Cap_Button()
        {
            SetCapButtons(button_cap_start_g, button_cap_stop_g, sel_ports_.ToArray());
            SetCapButtons(button_cap_start_1, button_cap_stop_1, FetchPortsByGroupID(sel_ports_.ToArray(), 1));
            SetCapButtons(button_cap_start_2, button_cap_stop_2, FetchPortsByGroupID(sel_ports_.ToArray(), 2));
            SetCapButtons(button_cap_start_3, button_cap_stop_3, FetchPortsByGroupID(sel_ports_.ToArray(), 3));
            SetCapButtons(button_cap_start_4, button_cap_stop_4, FetchPortsByGroupID(sel_ports_.ToArray(), 4));
            SetCapButtons(button_cap_start_5, button_cap_stop_5, FetchPortsByGroupID(sel_ports_.ToArray(), 5));
        }

        private void ChangeUI_Grid_Tx_Button(ushort cid, byte bid, byte pid)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (GetSelPortIndex(uid) == -1)
            {
                return;
            }
            MultiButtonCellType tx = cFpSpread1_Sheet1.Cells[(int)RowIndex.TxCtrl, PortColIndex(uid)].CellType as MultiButtonCellType;
            if (tx == null)
            {
                return;
            }
            NuDevice.Port.TxState state = all_ports_[uid].tx_state;
            // A stopped port enables only Start, a started one Stop and Pause, and a paused one
            // all three, so a paused port can be stopped, restarted or paused again.
            tx.EnableButton((int)TxCtrlButton.Stop, state != NuDevice.Port.TxState.Stop);
            tx.EnableButton((int)TxCtrlButton.Start, state != NuDevice.Port.TxState.Start);
            tx.EnableButton((int)TxCtrlButton.Pause, state != NuDevice.Port.TxState.Stop);
            // RefreshCell repaints the cell so the new button states show.
            tx.RefreshCell();
        }

        private void ChangeUI_Grid_Cap_Button(ushort cid, byte bid, byte pid)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (GetSelPortIndex(uid) == -1)
            {
                return;
            }
            MultiButtonCellType cap = cFpSpread1_Sheet1.Cells[(int)RowIndex.CapCtrl, PortColIndex(uid)].CellType as MultiButtonCellType;
            if (cap == null)
            {
                return;
            }
            NuDevice.Port.CapState state = all_ports_[uid].cap_state;
            // For a state of Start or Stop exactly one button is on: capturing enables Stop and
            // stopped enables Start.
            cap.EnableButton((int)CapCtrlButton.Stop, state == NuDevice.Port.CapState.Start);
            cap.EnableButton((int)CapCtrlButton.Start, state == NuDevice.Port.CapState.Stop);
            cap.RefreshCell();
        }

        private void ChangeUI_ToolBar()
        {
            Port[] ports = sel_ports_.ToArray();
            bool any = ports.Length > 0;

            // Hide and show form a pair: the checked one reflects hide_zero_cnt_, and only the
            // button that switches to the other setting is visible.
            toolStripButton_hide.Checked = hide_zero_cnt_;
            toolStripButton_show.Checked = !hide_zero_cnt_;
            toolStripButton_hide.Visible = !hide_zero_cnt_;
            toolStripButton_show.Visible = hide_zero_cnt_;

            // The dec and hex buttons both toggle, so only the one leading to the other mode shows.
            toolStripButton_dec.Visible = gc_number_cell_show_mode == HexGcNumberCellType.ShowNumberMode.Hex;
            toolStripButton_hex.Visible = gc_number_cell_show_mode == HexGcNumberCellType.ShowNumberMode.Dec;

            toolStripButton_start.Enabled = any && !AllPortsHaveTheSameTxState(ports, NuDevice.Port.TxState.Start);
            toolStripButton_stop.Enabled = any && !AllPortsHaveTheSameTxState(ports, NuDevice.Port.TxState.Stop);
            toolStripButton_pause.Enabled = SomePortsHasTheTxState(ports, NuDevice.Port.TxState.Start) || SomePortsHasTheTxState(ports, NuDevice.Port.TxState.Pause);
            // Learning is judged on the Stop state, and clear is on whenever any port is selected.
            toolStripButton_learning.Enabled = SomePortsHasTheTxState(ports, NuDevice.Port.TxState.Stop);
            toolStripButton_clear.Enabled = any;
        }
        #endregion

        #region Public Function
        public void SetGroupID(ushort cid, byte bid, byte pid, byte group_id)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }
            // A port changing group moves between the per-group button sets, so the group cell and
            // the group, tx and cap buttons are all flagged before the refresh.
            all_ports_[uid].group_id = group_id;
            all_ports_[uid].update_group_id_cell = true;
            update_group_id_cell = true;
            update_group_id_button = true;
            update_tx_button = true;
            update_cap_button = true;
            TransferDataToWindow();
        }

        public void SetSpeed(ushort cid, byte bid, byte pid, uint speed, string link_string, string speed_string)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }
            // The speed and its two texts are stored together and flagged; an unknown port is
            // ignored.
            all_ports_[uid].speed = speed;
            all_ports_[uid].link_string = link_string;
            all_ports_[uid].speed_string = speed_string;
            all_ports_[uid].update_speed = true;
            update_speed = true;
            TransferDataToWindow();
        }

        /// <summary>Marks the port's counters to be read again on the next refresh.</summary>
        public void SetCounterReportChangeFlag(ushort cid, byte bid, byte pid)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (all_ports_.ContainsKey(uid))
            {
                // Unlike SetGroupID and SetSpeed this does not call TransferDataToWindow, so the
                // change shows only at a later refresh.
                all_ports_[uid].update_cnt = true;
            }
        }

        public void ChangeLanguage(LanguageManage.LanguageType old_lng, LanguageManage.LanguageType new_lng)
        {
            LanguageManage.ChangeLanguage_ToolStrip(old_lng, new_lng, toolStrip1.Items);
            LanguageManage.ChangeLanguage_MenuStrip(old_lng, new_lng, contextMenuStrip1.Items);
            cFpSpread1.ChangeRowLabelLanguage(old_lng, new_lng);
            // update_port is raised before TransferDataToWindow, so that refresh sees it.
            update_port = true;
            TransferDataToWindow();
        }
        #endregion
    }
}
