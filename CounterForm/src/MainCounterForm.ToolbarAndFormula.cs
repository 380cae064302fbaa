/*
 * Handles the counter grid's toolbar commands, its formula bar, the per-port button cells and a
 * periodic refresh timer. Commands that affect other parts of the program post a CounterFormEvent
 * through EventHandler, usually carrying the selected ports or a port's cid, bid and pid. Commands
 * that only change the display set one or more update_* flags and then call TransferDataToWindow,
 * which redraws the flagged parts. sel_ports_ is the ordered list of ports shown as grid columns,
 * and all_ports_ holds the Port instances keyed by uid. Cell handlers map a grid column back to
 * its port through the uid stored in the column Tag.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Configuration;
using System.Collections.Generic;
using System.Linq;
using Configuration;
using CommonUse;
using CommonUse.Forms;
using CommonUse.Spread9;
using static BrineTia.NuDevice;
using CommonUse.Language;



namespace CounterForm
{
    public partial class MainCounterForm : Form
    {
        #region events handler ============================================================
        // tool strip events
        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Dispatches on the item's Name, so renaming a toolbar item in the designer silently
            // disconnects it; unmatched names do nothing.
            switch (e.ClickedItem.Name)
            {
                case "toolStripButton_save":
                    Save(cFpSpread1);
                    break;
                case "toolStripButton_clear":
                    ClearAll();
                    break;
                case "toolStripButton_start":
                    StartTxAll();
                    break;
                case "toolStripButton_stop":
                    StopTxAll();
                    break;
                case "toolStripButton_port_map":
                    SelectPorts();
                    break;
                case "toolStripButton_port_reset":
                    ResetPorts();
                    break;
                case "toolStripButton_hide":
                    // Stores the hide mode, hides the zero rows right away, then flags the toolbar
                    // so it is repainted by TransferDataToWindow.
                    hide_zero_cnt_ = true;
                    this.HideZeroRow();
                    update_toolbar = true;
                    TransferDataToWindow();
                    break;
                case "toolStripButton_show":
                    hide_zero_cnt_ = false;
                    this.ShowAll();
                    update_toolbar = true;
                    TransferDataToWindow();
                    break;
                case "toolStripButton_setting":
                    Setting();
                    break;
                case "toolStripButton_view":
                    RowViewSetting();
                    break;
                case "toolStripButton_learning":
                    LearningAll();
                    break;
                case "toolStripButton_go_to_first_col":
                    cFpSpread1.ShowColumn(0, 0, FarPoint.Win.Spread.HorizontalPosition.Left);
                    break;
                case "toolStripButton_go_to_last_col":
                    // Scrolls to column sel_ports_.Count + 1; with three selected ports that is
                    // column 4.
                    cFpSpread1.ShowColumn(0, sel_ports_.Count + 1, FarPoint.Win.Spread.HorizontalPosition.Right);
                    break;
                case "toolStripButton_edit_name":
                    // Passes the form's current Text as the payload of the rename request.
                    CommonUseEventArgs.PostEvent(this, EventHandler, CounterFormEvent.ChangeWindowTitle, (object)Text, null, false);
                    break;
                case "toolStripButton_float_window":
                    FloatMode = true;
                    CommonUseEventArgs.PostEvent(this, EventHandler, CounterFormEvent.SetFormFloat, null, null, false);
                    break;
                case "toolStripButton_restore_float_window":
                    FloatMode = false;
                    CommonUseEventArgs.PostEvent(this, EventHandler, CounterFormEvent.RestoreFormFloat, null, null, false);
                    break;
                case "toolStripButton_dec":
                    // The dec and hex buttons share the same toggle, so either one flips Dec to
                    // Hex or Hex to Dec, and any other mode is left as is. The cell type and
                    // counter flags make the numbers redraw in the new base.
                    if (gc_number_cell_show_mode == HexGcNumberCellType.ShowNumberMode.Dec)
                        gc_number_cell_show_mode = HexGcNumberCellType.ShowNumberMode.Hex;
                    else if (gc_number_cell_show_mode == HexGcNumberCellType.ShowNumberMode.Hex)
                        gc_number_cell_show_mode = HexGcNumberCellType.ShowNumberMode.Dec;
                    update_toolbar = true;
                    update_gcnumber_celltype = true;
                    update_counter = true;
                    TransferDataToWindow();
                    break;
                case "toolStripButton_hex":
                    if (gc_number_cell_show_mode == HexGcNumberCellType.ShowNumberMode.Dec)
                        gc_number_cell_show_mode = HexGcNumberCellType.ShowNumberMode.Hex;
                    else if (gc_number_cell_show_mode == HexGcNumberCellType.ShowNumberMode.Hex)
                        gc_number_cell_show_mode = HexGcNumberCellType.ShowNumberMode.Dec;
                    update_toolbar = true;
                    update_gcnumber_celltype = true;
                    update_counter = true;
                    TransferDataToWindow();
                    break;
                case "toolStripButton_sort_column":
                    // Sorting reorders the port columns by uid, so each port is flagged to rebuild
                    // its state, group and speed cells in their new positions.
                    sel_ports_.Sort(new CommonUse.PortUIDSorter());
                    foreach (var port in sel_ports_)
                    {
                        all_ports_[port.uid].update_tx_state = true;
                        all_ports_[port.uid].update_cap_state = true;
                        all_ports_[port.uid].update_group_id_cell = true;
                        all_ports_[port.uid].update_speed = true;
                    }
                    // Sets the same grid-wide flags as a new selection in SelectPorts, since the
                    // column layout changed.
                    update_port = true;
                    update_speed = true;
                    update_tx_button = true;
                    update_cap_button = true;
                    update_toolbar = true;
                    update_counter = true;
                    update_group_id_button = true;
                    update_group_id_cell = true;
                    TransferDataToWindow();
                    break;
            }
        }

        /// <summary>
        /// Shows a save dialog. FilterIndex is 1-based, so the .xls entry is preselected.
        /// Cancelling does nothing.
        /// </summary>
        void Save(TreeViewFpSpread fpSpread)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel 97-2003 Workbook(*.xls)|*.xls|Excel Workbook(*.xlsx)|*.xlsx";
            sfd.FilterIndex = 1;

            if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string file_name = sfd.FileName;

                string title;
                // The main counter uses a localized fixed title, and other counters use their own
                // Title.
                if (is_main_counter)
                    title = LanguageManage.L("Main Counter");
                else
                    title = Title;

                // OnSavingFile is posted only when the save reports success, and it carries the
                // chosen path.
                bool ret = SpGridHelper.SaveSheetViewToFile(this.cFpSpread1_Sheet1, title, file_name);
                if (ret)
                    CommonUse.CommonUseEventArgs.PostEvent(this, EventHandler,
                        CommonUse.CounterFormEvent.OnSavingFile, file_name, null, false);
            }
        }
        
        void ClearAll()
        {
            // Any answer other than Yes returns with the statistics untouched.
            if (MessageBoxForm.Show(
                LanguageManage.L("All statistics will be lost! Click YES to clear all the statistics or NO to Cancel."),
                LanguageManage.L("Message"),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.None) != DialogResult.Yes)
                return;

            timer.Stop(); // 避免窗口操作导致的错误，提前停止这个 timer
            // Posts all currently selected ports, not every port in all_ports_.
            CommonUseEventArgs.PostEvent(this, EventHandler, CounterFormEvent.OnClearingCounter,
                                    sel_ports_.ToArray() as CommonUse.PortBase[], null, null, false);
            timer.Start();
        }
        
        /// <summary>
        /// Posts every selected port whatever its current tx_state. LearningAll, by contrast,
        /// filters the ports first.
        /// </summary>
        void StartTxAll()
        {
            CommonUseEventArgs.PostEvent(this, EventHandler, CounterFormEvent.TxStarting,
                                    sel_ports_.ToArray() as CommonUse.PortBase[], null, null, false);
        }

        void StopTxAll()
        {
            CommonUseEventArgs.PostEvent(this, EventHandler, CounterFormEvent.TxStopping,
                                    sel_ports_.ToArray() as CommonUse.PortBase[], null, null, false);
        }

        void LearningAll()
        {
            // Only ports whose tx_state is Stop are sent for learning, so started and paused ports are
            // skipped. If none qualify, no event is posted.
            List<Port> learning_ports_list = new List<Port>();
            foreach (var port in sel_ports_)
            {
                if (port.tx_state == BrineTia.NuDevice.Port.TxState.Stop)
                {
                    learning_ports_list.Add(port);
                }
            }

            if (learning_ports_list.Count == 0) return;
            
            CommonUseEventArgs.PostEvent(this, EventHandler, CounterFormEvent.Learning,
                                    learning_ports_list.ToArray() as CommonUse.PortBase[], null, null, false);
        }

        /// <summary>
        /// Seeds the dialog with the ports not yet selected and with the current selection. On OK,
        /// sel_ports_ is rebuilt in the dialog's order.
        /// </summary>
        void SelectPorts()
        {
            SelectPortForm spf = new SelectPortForm();

            PortBase[] unselected_ports = Helper_Port.GetUnselectPorts(
                all_ports_.Values.ToArray() as PortBase[],
                sel_ports_.ToArray() as PortBase[]);

            spf.EnableUpDown = true;
            spf.SetUnselectedPorts(unselected_ports);
            spf.SetSelectedPorts(sel_ports_.ToArray() as PortBase[]);
            if (spf.ShowDialog() == DialogResult.OK)
            {
                PortBase[] sel_ports = spf.SelectedPorts;

                // The selection is cleared only after OK, so cancelling keeps the old columns.
                sel_ports_.Clear();

                foreach (PortBase port in sel_ports)
                {
                    all_ports_[port.uid].update_tx_state = true;
                    all_ports_[port.uid].update_cap_state = true;
                    all_ports_[port.uid].update_group_id_cell = true;
                    all_ports_[port.uid].update_speed = true;
                    // Adds the instance from all_ports_ looked up by uid rather than the dialog's
                    // object, so the flags just set and later state live on the shared Port.
                    sel_ports_.Add(all_ports_[port.uid]);
                }

                update_port = true;
                update_speed = true; 
                update_tx_button = true;
                update_cap_button = true;
                update_toolbar = true;
                update_counter = true;
                update_group_id_button = true;
                update_group_id_cell = true;
                TransferDataToWindow();
            }
        }

        /// <summary>
        /// Empties the selection without confirmation and flags the port, button and toolbar parts
        /// for repaint.
        /// </summary>
        void ResetPorts()
        {
            sel_ports_.Clear();
            update_port = true;
            update_tx_button = true;
            update_cap_button = true;
            update_toolbar = true;
            update_group_id_button = true;
            TransferDataToWindow();
        }

        void ShowAll()
        {
            this.cFpSpread1.ShowAllCheckedRows();
        }

        /// <summary>
        /// Copies the column width and decimal places into the dialog and writes them back only on
        /// OK. It then applies them through update_config and posts the changed config object.
        /// </summary>
        void Setting()
        {
            MainCounterSettingForm mcsf = new MainCounterSettingForm();
            mcsf.ColumnWidth = config.col_width;
            mcsf.DecimalPlaces = config.decimal_places;
            if (mcsf.ShowDialog() == DialogResult.OK)
            {
                config.col_width = mcsf.ColumnWidth;
                config.decimal_places = mcsf.DecimalPlaces;

                update_config = true;
                TransferDataToWindow();

                CommonUseEventArgs.PostEvent(this, EventHandler, CounterFormEvent.MainCounterSettingChanged, config, null, false);
            }
        }

        /// <summary>
        /// Hands the grid's tree to the view dialog and assigns the dialog's tree back only on OK.
        /// </summary>
        void RowViewSetting()
        {
            System.Windows.Forms.TreeView tree = cFpSpread1.Tree;
            ViewSettingForm vssf = new ViewSettingForm();
            vssf.Title = LanguageManage.L("Row View Setting");
            vssf.Tree = tree;

            if (vssf.ShowDialog() == DialogResult.OK)
            {
                cFpSpread1.Tree = vssf.Tree;
            }
        }
        #endregion ==========================================================
        #region formula edit ===========================================================

        private void btnFormulaEdit_Click(object sender, EventArgs e)
        {
            // A locked active cell cannot be edited, so the formula editor is not opened for it.
            if (cFpSpread1.ActiveSheet.ActiveCell.Locked)
                return;

            FarPoint.Win.Spread.FormulaEditorUI formulaEditorUI = new FarPoint.Win.Spread.FormulaEditorUI(cFpSpread1.ActiveSheet);
            IEnumerator iEnumerator = null;
            // Registers each custom function of the sheet with the editor by name. The loop ends
            // when the enumerator is null or exhausted.
            iEnumerator = cFpSpread1.ActiveSheet.GetCustomFunctionEnumerator();
            while (iEnumerator != null)
            {
                if (iEnumerator.MoveNext() == false)
                    break;
                formulaEditorUI.AddCustomFunction(cFpSpread1.ActiveSheet.GetCustomFunction(iEnumerator.Current.ToString()));
            }
            string currentFormula = null;
            currentFormula = this.formulaTextBox1.Text;
            // The formula box shows a leading "=", but the editor takes the formula without it;
            // "=SUM(A1:A3)" becomes "SUM(A1:A3)".
            if (currentFormula.StartsWith("="))
            {
                currentFormula = currentFormula.Remove(0, 1);
            }

            // The editor is preloaded only when the active cell already holds a non-empty formula.
            // Otherwise it starts empty, even if the box holds a plain value.
            bool match = false;
            if (this.cFpSpread1.ActiveSheet.ActiveCell != null)
                if (this.cFpSpread1.ActiveSheet.ActiveCell.Formula != string.Empty)
                    match = true;

            if (match == false)
            {
                formulaEditorUI.SetFormula(null);
            }
            else
            {
                formulaEditorUI.SetFormula(currentFormula);
            }
            formulaEditorUI.Icon = this.Icon;
            try
            {
                if (formulaEditorUI.ShowDialog(this) == DialogResult.OK)
                {
                    string formula = formulaEditorUI.GetFormula();
                    // Normalizes the result to one leading "=", so "A1+1" is shown as "=A1+1". An
                    // empty result leaves the box unchanged. In every OK case the caret moves to
                    // the end.
                    if (formula != null && formula.Length != 0)
                    {
                        if (formula.StartsWith("="))
                        {
                            this.formulaTextBox1.Text = formula;
                        }
                        else
                        {
                            this.formulaTextBox1.Text = "=" + formula;
                        }
                    }
                    this.formulaTextBox1.SelectionStart = this.formulaTextBox1.TextLength;
                }
            }
            catch (FarPoint.Win.Spread.Model.ParseException)
            {
                // On a ParseException the editor's text is still copied into the box by the same
                // rule, so an unparsable formula is not lost and can be corrected there.
                string formula = formulaEditorUI.GetFormula();
                if (formula != null && formula.Length != 0)
                {
                    if (formula.StartsWith("="))
                    {
                        this.formulaTextBox1.Text = formula;
                    }
                    else
                    {
                        this.formulaTextBox1.Text = "=" + formula;
                    }
                }
                this.formulaTextBox1.SelectionStart = this.formulaTextBox1.TextLength;
            }
        }


        /// <summary>
        /// The Set and Cancel buttons are shown only while a cell is in edit mode.
        /// </summary>
        private void cFpSpread1_EditModeOff(object sender, EventArgs e)
        {
            this.btnFormulaCancel.Visible = false;
            this.btnFormulaSet.Visible = false;
        }

        private void fpSpread1_EditModeOn(object sender, EventArgs e)
        {
            // Remembers the cell's formula on entering edit mode so btnFormulaCancel_Click can
            // restore it.
            this.last_formula = this.cFpSpread1.ActiveSheet.ActiveCell.Formula;
            this.btnFormulaCancel.Visible = true;
            this.btnFormulaSet.Visible = true;
        }

        private void cFpSpread1_UserFormulaEntered(object sender, FarPoint.Win.Spread.UserFormulaEnteredEventArgs e)
        {
        }

        private void btnFormulaSet_Click(object sender, EventArgs e)
        {
            if (cFpSpread1.ActiveSheet.ActiveCell.Locked)
                return;

            // Text starting with "=" is stored as a formula without the "=". Anything else is
            // stored as the cell's value; "=A1+1" sets Formula "A1+1", while "42" sets Value "42"
            // as a string.
            if (this.formulaTextBox1.Text.StartsWith("="))
            {
                cFpSpread1.ActiveSheet.ActiveCell.Formula = this.formulaTextBox1.Text.Remove(0, 1);
            }
            else
            {
                cFpSpread1.ActiveSheet.ActiveCell.Value = this.formulaTextBox1.Text;
            }

            // Leaves edit mode once the formula or value has been stored.
            cFpSpread1.EditMode = false;
        }

        private void btnFormulaCancel_Click(object sender, EventArgs e)
        {
            // The cell is captured before editing stops. The saved formula is then written after
            // StopCellEditing, overriding whatever the edit committed.
            FarPoint.Win.Spread.Cell current_cell = cFpSpread1.ActiveSheet.ActiveCell;
            cFpSpread1.StopCellEditing();
            current_cell.Formula = this.last_formula;
        }
        #endregion ==================================================================

        #region cell events ===============================================================
        // button cell click
        void OnTxCtrlCellButtonClick(object sender, CommonUse.Spread9.MultiButtonCellType.ClickEventArgs e)
        {
            // The column Tag holds the port uid. GetSelPortIndex returns -1 when that uid is not
            // among the selected ports, and the click is then ignored. The capture and group
            // handlers below use the same lookup.
            uint uid_ = Convert.ToUInt32(cFpSpread1_Sheet1.Columns[e.CellColumnIndex].Tag);
            int ret = GetSelPortIndex(uid_);
            if ( ret == -1 )
                return;

            Port port = sel_ports_[ret];

            switch (e.ButtonIndex)
            {
                // Buttons 0 and 1 post tree-hide and main-counter-removal requests that identify
                // the port by cid, bid and pid.
                case 0: // true button
                    CommonUseEventArgs.PostEvent(this, this.EventHandler,
                        CounterFormEvent.HideFromTree,
                        port.cid, port.bid, port.pid, null, null, false);
                    break;

                case 1: // false button
                    CommonUseEventArgs.PostEvent(this, this.EventHandler,
                        CounterFormEvent.RemoveFromMainCounter,
                        port.cid, port.bid, port.pid, null, null, false);
                    break;

                case 2: // tx button 
                    // The pause button acts as a toggle: a port that is Start gets a pause request,
                    // and any other state gets a resume request.
                    if (port.tx_state == BrineTia.NuDevice.Port.TxState.Start)
                    {
                        CommonUseEventArgs.PostEvent(this, this.EventHandler,
                            CounterFormEvent.StopTx_2, port.cid, port.bid, port.pid, null, null, false);
                    }
                    else
                    {
                        CommonUseEventArgs.PostEvent(this, this.EventHandler,
                            CounterFormEvent.StartTx_2, port.cid, port.bid, port.pid, null, null, false);
                    }
                    break;
            }
        }

        void OnCapCtrlCellButtonClick(object sender, CommonUse.Spread9.MultiButtonCellType.ClickEventArgs e)
        {
            uint uid_ = Convert.ToUInt32(cFpSpread1_Sheet1.Columns[e.CellColumnIndex].Tag);
            int ret = GetSelPortIndex(uid_);
            if (ret == -1)
                return;

            Port port = sel_ports_[ret];
            // A single port is wrapped in an array because the capture events carry PortBase[],
            // like the toolbar commands.
            Port[] ports = new Port[] { port };

            switch (e.ButtonIndex)
            {
                // Index 0 stops capture and index 1 starts it; other indexes do nothing.
                case 0: // stop button
                    
                    CommonUseEventArgs.PostEvent(this, EventHandler,
                        CounterFormEvent.OnCaptureStoping, ports as PortBase[], null, null, false);
                    break;
                case 1: // start button
                    CommonUseEventArgs.PostEvent(this, EventHandler,
                        CounterFormEvent.OnCaptureStarting, ports as PortBase[], null, null, false);
                    break;
            }
        }

        // group id select cell
        void OnGroupIDSelectCellSelectChanged(object sender, CommonUse.Spread9.GroupIDSelectCellType.SelectChangedEventArgs e)
        {
            uint uid_ = Convert.ToUInt32(cFpSpread1_Sheet1.Columns[e.CellColumnIndex].Tag);
            int ret = GetSelPortIndex(uid_);
            if (ret == -1)
                return;

            Port port = sel_ports_[ret];

            // The group id is always applied to this form, but the change is posted to others only
            // in MainCounterMode.
            SetGroupID(port.cid, port.bid, port.pid, (byte)e.GroupID);

            if (MainCounterMode)
            {
                CommonUseEventArgs.PostEvent(this, this.EventHandler,
                            CounterFormEvent.OnGroupIDSelectChanged,
                            port.cid, port.bid, port.pid, (object)(byte)e.GroupID, null, false);
            }
        }
#endregion

        private void timer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped during the refresh and restarted afterwards, so the next
            // interval is counted from the end of this work.
            timer.Enabled = false;

            // The first tick does one-time setup: the interval becomes 1000 ms, all tree nodes
            // collapse and the port columns refresh. The first tick itself fires after whatever
            // interval was set earlier.
            if ( inited == false )
            {
                inited = true;
                timer.Interval = 1000;
                cFpSpread1.CollapseAllNodes();

                update_port = true;
                TransferDataToWindow();
            }

            // Counters are redrawn only while the form is visible; a hidden form keeps ticking
            // without redrawing. On the first visible tick, both the port and counter refreshes
            // run.
            if (this.Visible)
            {
                update_counter = true;
                TransferDataToWindow();
            }

            timer.Enabled = true;
        }
}
}
