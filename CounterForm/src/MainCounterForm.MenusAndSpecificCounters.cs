/*
 * Turns toolbar button clicks, the right-click port menu, column drags and the form's close and
 * enable events into numbered events posted through CommonUseEventArgs.PostEvent to EventHandler.
 * Each event carries either an array of Port objects or one port's cid, bid and pid. The global
 * buttons act on a copy of sel_ports_, and the numbered buttons first narrow that copy with
 * FetchPortsByGroupID. ShowContextMenu stores the right-clicked Port in contextMenuStrip1.Tag, and
 * contextMenuStrip_ItemClicked and toolStripMenuItem_Click read it back from there, so the menu
 * must be shown before its items can act. Specific-counter names in spcific_counter_name are kept
 * index for index with the drop-down items of toolStripMenuItem_join_in_counter.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using static BrineTia.NuDevice;

using CommonUse;
using CommonUse.Forms;
using CommonUse.Language;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace CounterForm
{
    public partial class MainCounterForm : Form
    {
        #region Delegate Function
        /// <summary>
        /// Dispatches on the button's Name, so each button must carry exactly one of these names;
        /// an unlisted name matches no case and does nothing. Buttons ending in "_g" act on every
        /// selected port, and those ending in _1 to _5 act only on the ports FetchPortsByGroupID
        /// returns for that group number.
        /// </summary>
        private void OnButtonClick(object sender, EventArgs e)
        {
            // The `as` cast gives null when the sender is not a Button, so the handler returns
            // instead of throwing.
            Button button = (sender as Button);
            if (button == null)
                return;

            String button_name = button.Name;

            switch (button_name)
            {
                case "button_tx_stop_g":
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.GlobalStopTx, sel_ports_.ToArray());
                    break;
                case "button_tx_start_g":
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.GlobalStartTx, sel_ports_.ToArray());
                    break;
                case "button_tx_pause_g":
                    {
                    // The pause button toggles: if any selected port is paused it resumes only
                    // those ports, and it pauses the transmitting ports only when none is paused.
                    // Example: three ports in Start, Pause and Stop post a resume for the paused
                    // port alone, and the started port stays running on this click. If neither
                    // array has ports, nothing is posted.
                    Port[] start_ports = GetPortsByTheTxState(sel_ports_.ToArray(), BrineTia.NuDevice.Port.TxState.Start);
                    Port[] resume_ports = GetPortsByTheTxState(sel_ports_.ToArray(), BrineTia.NuDevice.Port.TxState.Pause);
                            
                    if (resume_ports.Length > 0)
                        CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.GlobalResumeTx, resume_ports);
                    else if(start_ports.Length > 0)
                        CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.GlobalPauseTx, start_ports);
                    }
                    break;

                case "button_cap_stop_g":
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.CaptureStop, sel_ports_.ToArray());
                    break;
                case "button_cap_start_g":
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.CaptureStart, sel_ports_.ToArray());
                    break;

                case "button_tx_stop_1":
                    {
                        // Unlike the pause cases, stop and start post their event even when the
                        // filtered array is empty.
                        Port[] tx_ports = FetchPortsByGroupID(sel_ports_.ToArray(), 1);
                        CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.GlobalStopTx, tx_ports);
                    }                    
                    break;
                case "button_tx_start_1":
                    {
                        Port[] tx_ports = FetchPortsByGroupID(sel_ports_.ToArray(), 1);
                        CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.GlobalStartTx, tx_ports);
                    }
                    break;
                case "button_tx_pause_1":
                    {
                        // This is the same resume-first toggle as the global pause button, limited
                        // to the ports of group 1.
                        Port[] tx_ports = FetchPortsByGroupID(sel_ports_.ToArray(), 1);

                        Port[] start_ports =  GetPortsByTheTxState(tx_ports, BrineTia.NuDevice.Port.TxState.Start);
                        Port[] resume_ports =  GetPortsByTheTxState(tx_ports, BrineTia.NuDevice.Port.TxState.Pause);
                        

                        if (resume_ports.Length > 0)
                            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.GlobalResumeTx, resume_ports);
                        else if(start_ports.Length > 0)
                            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.GlobalPauseTx, start_ports);
                     }
                    break;
                case "button_cap_stop_1":
                    {
                        Port[] cap_ports = FetchPortsByGroupID(sel_ports_.ToArray(), 1);
                        CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.CaptureStop, cap_ports);
                    }
                    break;
                case "button_cap_start_1":
                    {
                        Port[] cap_ports = FetchPortsByGroupID(sel_ports_.ToArray(), 1);
                        CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.CaptureStart, cap_ports);
                    }
                    break;

                // Groups 2 to 5 repeat the group 1 cases and change only the number passed to
                // FetchPortsByGroupID. Adding a group means adding five cases whose button names
                // and group number match.
                case "button_tx_stop_2":
                    {
                        Port[] tx_ports = FetchPortsByGroupID(sel_ports_.ToArray(), 2);
                        CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.GlobalStopTx, tx_ports);
                    }
                    break;
                case "button_tx_start_2":
                    {
                        Port[] tx_ports = FetchPortsByGroupID(sel_ports_.ToArray(), 2);
                        CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.GlobalStartTx, tx_ports);
                    }
                    break;
                case "button_tx_pause_2":
                    {
                        Port[] tx_ports = FetchPortsByGroupID(sel_ports_.ToArray(), 2);

                        Port[] start_ports = GetPortsByTheTxState(tx_ports, BrineTia.NuDevice.Port.TxState.Start);
                        Port[] resume_ports = GetPortsByTheTxState(tx_ports, BrineTia.NuDevice.Port.TxState.Pause);


                        if (resume_ports.Length > 0)
                            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.GlobalResumeTx, resume_ports);
                        else if (start_ports.Length > 0)
                            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.GlobalPauseTx, start_ports);
                    }
                    break;
                case "button_cap_stop_2":
                    {
                        Port[] cap_ports = FetchPortsByGroupID(sel_ports_.ToArray(), 2);
                        CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.CaptureStop, cap_ports);
                    }
                    break;
                case "button_cap_start_2":
                    {
                        Port[] cap_ports = FetchPortsByGroupID(sel_ports_.ToArray(), 2);
                        CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.CaptureStart, cap_ports);
                    }
                    break;

                case "button_tx_stop_3":
                    {
                        Port[] tx_ports = FetchPortsByGroupID(sel_ports_.ToArray(), 3);
                        CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.GlobalStopTx, tx_ports);
                    }
                    break;
                case "button_tx_start_3":
                    {
                        Port[] tx_ports = FetchPortsByGroupID(sel_ports_.ToArray(), 3);
                        CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.GlobalStartTx, tx_ports);
                    }
                    break;
                case "button_tx_pause_3":
                    {
                        Port[] tx_ports = FetchPortsByGroupID(sel_ports_.ToArray(), 3);

                        Port[] start_ports = GetPortsByTheTxState(tx_ports, BrineTia.NuDevice.Port.TxState.Start);
                        Port[] resume_ports = GetPortsByTheTxState(tx_ports, BrineTia.NuDevice.Port.TxState.Pause);


                        if (resume_ports.Length > 0)
                            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.GlobalResumeTx, resume_ports);
                        else if (start_ports.Length > 0)
                            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.GlobalPauseTx, start_ports);
                    }
                    break;
                case "button_cap_stop_3":
                    {
                        Port[] cap_ports = FetchPortsByGroupID(sel_ports_.ToArray(), 3);
                        CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.CaptureStop, cap_ports);
                    }
                    break;
                case "button_cap_start_3":
                    {
                        Port[] cap_ports = FetchPortsByGroupID(sel_ports_.ToArray(), 3);
                        CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.CaptureStart, cap_ports);
                    }
                    break;

                case "button_tx_stop_4":
                    {
                        Port[] tx_ports = FetchPortsByGroupID(sel_ports_.ToArray(), 4);
                        CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.GlobalStopTx, tx_ports);
                    }
                    break;
                case "button_tx_start_4":
                    {
                        Port[] tx_ports = FetchPortsByGroupID(sel_ports_.ToArray(), 4);
                        CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.GlobalStartTx, tx_ports);
                    }
                    break;
                case "button_tx_pause_4":
                    {
                        Port[] tx_ports = FetchPortsByGroupID(sel_ports_.ToArray(), 4);

                        Port[] start_ports = GetPortsByTheTxState(tx_ports, BrineTia.NuDevice.Port.TxState.Start);
                        Port[] resume_ports = GetPortsByTheTxState(tx_ports, BrineTia.NuDevice.Port.TxState.Pause);


                        if (resume_ports.Length > 0)
                            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.GlobalResumeTx, resume_ports);
                        else if (start_ports.Length > 0)
                            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.GlobalPauseTx, start_ports);
                    }
                    break;
                case "button_cap_stop_4":
                    {
                        Port[] cap_ports = FetchPortsByGroupID(sel_ports_.ToArray(), 4);
                        CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.CaptureStop, cap_ports);
                    }
                    break;
                case "button_cap_start_4":
                    {
                        Port[] cap_ports = FetchPortsByGroupID(sel_ports_.ToArray(), 4);
                        CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.CaptureStart, cap_ports);
                    }
                    break;

                case "button_tx_stop_5":
                    {
                        Port[] tx_ports = FetchPortsByGroupID(sel_ports_.ToArray(), 5);
                        CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.GlobalStopTx, tx_ports);
                    }
                    break;
                case "button_tx_start_5":
                    {
                        Port[] tx_ports = FetchPortsByGroupID(sel_ports_.ToArray(), 5);
                        CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.GlobalStartTx, tx_ports);
                    }
                    break;
                case "button_tx_pause_5":
                    {
                        Port[] tx_ports = FetchPortsByGroupID(sel_ports_.ToArray(), 5);

                        Port[] start_ports = GetPortsByTheTxState(tx_ports, BrineTia.NuDevice.Port.TxState.Start);
                        Port[] resume_ports = GetPortsByTheTxState(tx_ports, BrineTia.NuDevice.Port.TxState.Pause);


                        if (resume_ports.Length > 0)
                            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.GlobalResumeTx, resume_ports);
                        else if (start_ports.Length > 0)
                            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.GlobalPauseTx, start_ports);
                    }
                    break;
                case "button_cap_stop_5":
                    {
                        Port[] cap_ports = FetchPortsByGroupID(sel_ports_.ToArray(), 5);
                        CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.CaptureStop, cap_ports);
                    }
                    break;
                case "button_cap_start_5":
                    {
                        Port[] cap_ports = FetchPortsByGroupID(sel_ports_.ToArray(), 5);
                        CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.CaptureStart, cap_ports);
                    }
                    break;
            }
        }

        /// <summary>
        /// col is a sheet column, and port columns start at 1, so column col shows sel_ports_[col -
        /// 1]. Example: col 3 opens the menu for sel_ports_[2]. Any column outside 1..Count returns
        /// without showing a menu.
        /// </summary>
        private void ShowContextMenu(int col)
        {
            if (col < 1 || col > sel_ports_.Count)
                return;

            int index = col - 1;
            Port port = sel_ports_[index] as Port;

            // The top menu item shows the port's name, passed through LanguageManage.L.
            toolStripMenuItem_module_name.Text = LanguageManage.L(port.PortName);
            bool tx_start = (port.tx_state == BrineTia.NuDevice.Port.TxState.Start);
            bool tx_stop = (port.tx_state == BrineTia.NuDevice.Port.TxState.Stop);
            bool tx_pause = (port.tx_state == BrineTia.NuDevice.Port.TxState.Pause);
            bool cap_start = (port.cap_state == BrineTia.NuDevice.Port.CapState.Start);
            bool cap_stop = (port.cap_state == BrineTia.NuDevice.Port.CapState.Stop);

            // The one menu item serves as both pause and resume. Its label follows the current
            // tx_state, and contextMenuStrip_ItemClicked checks tx_state again at click time to
            // choose the action.
            if (tx_pause)
                toolStripMenuItem_pause_or_resume_tx.Text = LanguageManage.L("Resume Transmit");
            else
                toolStripMenuItem_pause_or_resume_tx.Text = LanguageManage.L("Pause Transmit");

            // Start is enabled unless the port is transmitting, and stop unless it is stopped.
            // Pause/resume needs the port to be started or paused, and learning needs it to be
            // neither. The capture items take turns on cap_state. Example: tx Pause and cap Stop
            // enable start, stop, Resume and start capture, and disable learning and stop capture.
            toolStripMenuItem_start_tx.Enabled = !tx_start;
            toolStripMenuItem_stop_tx.Enabled = !tx_stop;
            toolStripMenuItem_pause_or_resume_tx.Enabled = (tx_start || tx_pause);
            toolStripMenuItem_learning.Enabled = !tx_start && !tx_pause;
            toolStripMenuItem_start_cap.Enabled = cap_stop;
            toolStripMenuItem_stop_cap.Enabled = cap_start;
            // The separator above the clear group shows when reset PHY or the specific-counter
            // items follow it. The separator between those two groups shows only when both are
            // present. New and join appear only on a main counter with specific counters enabled,
            // and remove appears only on a specific counter.
            toolStripSeparator_clear_counter.Visible = (port.property.EnableResetPHY || enable_specific_counter);
            toolStripMenuItem_reset_phy.Visible = port.property.EnableResetPHY;
            toolStripSeparator_reset_phy.Visible = (port.property.EnableResetPHY && enable_specific_counter);
            toolStripMenuItem_new_specific_counter.Visible = (is_main_counter && enable_specific_counter);
            toolStripMenuItem_join_in_counter.Visible = (is_main_counter && enable_specific_counter);
            toolStripMenuItem_remove_from_counter.Visible = !is_main_counter;
            // Tag is the only link between this menu and the port its items act on.
            contextMenuStrip1.Tag = port;
            contextMenuStrip1.Show(Cursor.Position);
        }

        private void cFpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            // Only a right click on a data cell in a port column opens the menu. Headers, columns
            // outside 1..Count and row indices of 75 or more are ignored.
            if (e.RowHeader || e.ColumnHeader)
                return;

            if (e.Column < 1 || e.Column > sel_ports_.Count)
                return;

            if(e.Row >= 75)
                return;

            if (e.Button != MouseButtons.Right)
                return;

            ShowContextMenu(e.Column);
        }

        private void contextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The port comes from the Tag that ShowContextMenu set; without one, the click is
            // ignored.
            Port port = contextMenuStrip1.Tag as Port;
            if (port == null)
                return;

            contextMenuStrip1.Hide();

            String name = e.ClickedItem.Name;

            switch (name)
            {
                case "toolStripMenuItem_start_tx":
                    // Local start, local stop and new counter name the port by its cid, bid and
                    // pid values. The other items pass a one-element Port array, as the toolbar
                    // buttons do.
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.LocalStartTx, port.cid, port.bid, port.pid);
                    break;
                case "toolStripMenuItem_stop_tx":
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.LocalStopTx, port.cid, port.bid, port.pid);
                    break;
                case "toolStripMenuItem_pause_or_resume_tx":
                    // The choice is made from tx_state at click time, the same test
                    // ShowContextMenu used to set the label.
                    if (port.tx_state == BrineTia.NuDevice.Port.TxState.Pause)
                        CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.GlobalResumeTx, new Port[]{ port });
                    else
                        CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.GlobalPauseTx, new Port[]{ port });                    
                    break;
                case "toolStripMenuItem_learning":
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Learning, new Port[] { port });
                    break;
                case "toolStripMenuItem_start_cap":
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.CaptureStart, new Port[] { port });
                    break;
                case "toolStripMenuItem_stop_cap":
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.CaptureStop, new Port[] { port });
                    break;
                case "toolStripMenuItem_clear":
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.ClearCounter, new Port[] { port });
                    break;
                case "toolStripMenuItem_reset_phy":
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.ResetPHY, new Port[] { port });
                    break;
                case "toolStripMenuItem_new_specific_counter":
                    CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.NewCounter, port.cid, port.bid, port.pid);
                    break;
                case "toolStripMenuItem_remove_from_counter":
                    // Removes the port from this form's own lists with its ids and card name, and
                    // posts no event for it. The close prompt below appears only when that leaves
                    // all_ports_ empty.
                    DelPort(port.cid, port.bid, port.pid, port.CardName);

                    //判断是否要关闭界面
                    if (all_ports_.Count == 0)
                    {
                        String title = LanguageManage.L("Message");
                        // Yes posts CloseSpecificCounter with no other arguments, and No leaves
                        // the empty page open.
                        if (MessageBoxForm.Show(LanguageManage.L("No port exists, close this page?"), title, MessageBoxButtons.YesNo) == DialogResult.Yes)
                            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.CloseSpecificCounter);
                    }                                      
                    break;
            }
        }

        private void MainCounterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping the timer first keeps it from firing during the teardown below.
            timer.Stop();
            // Close has to be posted before EventHandler is cleared, because it is sent through
            // EventHandler.
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Close);
            EventHandler = null;
            GetCounterFun = null;
        }

        private void MainCounterForm_EnabledChanged(object sender, EventArgs e)
        {
            // Both button flags are set before TransferDataToWindow, so the tx and capture buttons
            // are redrawn on every enable or disable of the form.
            update_tx_button = true;
            update_cap_button = true;
            TransferDataToWindow();
        }

        #endregion

        #region Public Function
        /// <summary>
        /// The setter is ignored unless the form is a main counter, so MainCounterMode must be set
        /// to true before this flag can change. ShowContextMenu reads this flag to show the
        /// specific-counter items.
        /// </summary>
        public bool EnableSpecificCounter
        {
            get { return enable_specific_counter; }
            set 
            {
                //只有主计数器需要配置多个特定计数器
                if (!is_main_counter)
                    return;

                enable_specific_counter = value;
            }
        }

        /// <summary>
        /// Port map and port reset are shown only on a main counter, and edit name only on a
        /// specific counter. ShowContextMenu also reads this flag to choose between the new/join
        /// items and the remove item.
        /// </summary>
        public bool MainCounterMode
        {
            get { return is_main_counter; }
            set 
            {                
                is_main_counter = value;
                toolStripButton_port_map.Visible = is_main_counter;
                toolStripButton_port_reset.Visible = is_main_counter;
                toolStripButton_edit_name.Visible = !is_main_counter;
            }
        }

        /// <summary>
        /// Appends the name and a drop-down item at the same index, and each item's Click goes to
        /// toolStripMenuItem_Click. Duplicate names are allowed and give two items. New stays
        /// enabled while fewer than 10 counters exist, so adding the tenth disables it.
        /// </summary>
        public void AddSpecificCounter(String counter_name)
        {
            spcific_counter_name.Add(counter_name);
            toolStripMenuItem_join_in_counter.DropDownItems.Add(counter_name).Click += toolStripMenuItem_Click;

            toolStripMenuItem_new_specific_counter.Enabled = (spcific_counter_name.Count < 10);
            toolStripMenuItem_join_in_counter.Enabled = (spcific_counter_name.Count != 0);
        }

        public void DelSpecificCounter(int index)
        {
            // The list and the drop-down are bounds-checked separately. An out-of-range index
            // removes nothing but still refreshes the two Enabled states. Example: removing index
            // 3 from 10 counters leaves 9 and enables New again.
            if(index >= 0 && index < spcific_counter_name.Count)
                spcific_counter_name.RemoveAt(index);

            if(index >= 0 && index < toolStripMenuItem_join_in_counter.DropDownItems.Count)
            {
                // The handler is detached before the item is removed from the drop-down.
                toolStripMenuItem_join_in_counter.DropDownItems[index].Click -= toolStripMenuItem_Click; //消毁事件处理函数
                toolStripMenuItem_join_in_counter.DropDownItems.RemoveAt(index);
            }
            

            toolStripMenuItem_new_specific_counter.Enabled = (spcific_counter_name.Count < 10);
            toolStripMenuItem_join_in_counter.Enabled = (spcific_counter_name.Count != 0);
        }

        public void SetSpecificCounterName(int index, String counter_name)
        {
            // Only the list's count is checked. The drop-down is indexed at the same position
            // because AddSpecificCounter and DelSpecificCounter keep the two the same length.
            if (index >= 0 && index < spcific_counter_name.Count)
            {
                spcific_counter_name[index] = counter_name;
                toolStripMenuItem_join_in_counter.DropDownItems[index].Text = counter_name;
            }
        }

        private void toolStripMenuItem_Click(object sender, EventArgs e)
        {
            //添加新的端口
            Port port = contextMenuStrip1.Tag as Port;
            if (port == null)
                return;

            ToolStripMenuItem clickItem = sender as ToolStripMenuItem;
            // The clicked item's position in the drop-down is the counter's index in
            // spcific_counter_name, because both were filled in the same order. A sender not in
            // the drop-down gives -1.
            int sp_index = toolStripMenuItem_join_in_counter.DropDownItems.IndexOf(clickItem);
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.JoinInCounter, port.cid, port.bid, port.pid, sp_index);
        }
        #endregion

        #region Drag Function
        private void cFpSpread1_ColumnDragMoveCompleted(object sender, DragMoveCompletedEventArgs e)
        {
            // Drags that start outside the port columns are ignored entirely.
            if (e.FromIndex < FirstPortColIndex() || e.FromIndex > LastPortColIndex())
                return;

            // A port column dropped outside the port range is moved back to where it came from.
            if (e.ToIndex > LastPortColIndex() || e.ToIndex < FirstPortColIndex())
                cFpSpread1_Sheet1.MoveColumn(e.ToIndex, e.FromIndex, true);

            // The target is clamped into the port range. Example: with port columns 1 to 4, a drag
            // from 2 to 6 is moved back on the sheet, to_index becomes 4, and
            // Utility.RemoveElement gets list indices 1 and 3.
            int start_index = FirstPortColIndex();
            int end_index = LastPortColIndex();
            int to_index = e.ToIndex;

            if (to_index > end_index)
                to_index = end_index;

            if (to_index < start_index)
                to_index = start_index;

            // Subtracting 1 turns sheet columns into sel_ports_ indices, the same mapping
            // ShowContextMenu uses.
            Utility.RemoveElement<Port>(sel_ports_, e.FromIndex - 1, to_index - 1);
            

            // Columns have shifted, so every selected port's entry in all_ports_, looked up by
            // uid, is marked for a redraw of its tx state, capture state, group cell and speed.
            foreach (PortBase port in sel_ports_)
            {
                all_ports_[port.uid].update_tx_state = true;
                all_ports_[port.uid].update_cap_state = true;
                all_ports_[port.uid].update_group_id_cell = true;
                all_ports_[port.uid].update_speed = true;
            }

            // The form-wide flags are raised as well, so TransferDataToWindow repaints the port
            // headers, buttons, toolbar, counters and group controls in one pass.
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

        private void cFpSpread1_ColumnDragMove(object sender, DragMoveEventArgs e)
        {
            // Cancels any drag that starts outside the port columns, so the other columns cannot
            // be moved.
            if (e.Index < FirstPortColIndex() || e.Index > LastPortColIndex())
                e.Cancel = true;
        }
        #endregion

        #region Destory
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container, if one was created, before the base
            // Form is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
