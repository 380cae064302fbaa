/*
 * Handles the tx stream form's context menus by routing each clicked item's Name to an edit over
 * the ports in sel_ports_. Some commands change every stream of each selected port through the
 * config's GroupSet_ methods. Tx control commands first ask the tx control grid whether that
 * port's cell is editable. The GroupConfig dialogs return one value, one value per qualifying
 * port, or one value per editable stream, and each apply loop must consume that array in the order
 * it was built. Each edit sets dirty and the per-port refresh flags, and one TransferDataToWindow
 * at the end rebuilds the toolbar and grids.
 */
namespace ConfigurationForm
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    using CommonUse.Controls;
    using CommonUse;
    using CommonUse.Language;
    using CommonUse.Spread9;
    using CommonUse.Forms;

    using Configuration;
    using BrineTia;

    using Clipboard = CommonUse.Clipboard;

    using FarPoint.Win.Spread.CellType;
    using FarPoint.Win.Spread;

    public partial class BSTxStreamConfigForm : Form
    {
        #region Event/Delegates

        /// <summary>
        /// Dispatches every context-menu command by the clicked item's Name. Most commands edit the
        /// config of each port in sel_ports_ and raise its refresh flags, and the grids are rebuilt
        /// once at the end. Renaming a menu item in the designer silently disconnects it from its
        /// case here.
        /// </summary>
        private void contextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // row and col are shared by all cases. The tx control cases set them to the cell whose
            // editability is checked, and the paste cases reuse row as their loop counter.
            int row = -1;
            int col = -1;
            // Commands that change no config (add, export, copy, toggling row move) clear this
            // flag so the grids are not rebuilt needlessly. Any new case that edits config must
            // leave it true, or the change is not shown until some later refresh.
            bool need_update_window = true;


            // The menu is hidden before the switch because many cases open modal dialogs, and the
            // menu would otherwise stay drawn over them.
            ContextMenuStrip cms = sender as ContextMenuStrip;
            // The as cast gives null when the sender is not a ContextMenuStrip, and then nothing
            // is hidden here.
            if (cms != null)
                cms.Hide();

            // Name is the item's designer name, not its displayed Text, so translated captions do
            // not change which case runs.
            string tag_name = e.ClickedItem.Name;
            switch (tag_name)
            {
                #region Context Memu Item Clicked
                case "toolStripMenuItem_add":
                    AddStream();
                    need_update_window = false;
                    break;
                case "toolStripMenuItem_export_stream":
                    ExportStream();
                    need_update_window = false;
                    break;

                // Import leaves need_update_window true, as do paste, duplicate, insert and both
                // deletes, so the grids are rebuilt from the changed configs at the end.
                case "toolStripMenuItem_import_stream":
                    ImportStream();
                    break;

                // Copying a stream only reads data, so there is nothing to redraw.
                case "toolStripMenuItem_copy_stream":
                    CopyStream();
                    need_update_window = false;
                    break;

                // Copies the selected items without changing config, like copy stream.
                case "toolStripMenuItem_copy_sel_items":
                    CopySelItem();
                    need_update_window = false;
                    break;

                // Paste changes the stream list, so it keeps the final rebuild.
                case "toolStripMenuItem_paste_stream":
                    PasteStream();
                    break;

                // Duplicate and insert add streams, and the rebuild at the end shows the new rows.
                case "toolStripMenuItem_duplicate":
                    DuplicateStream();
                    break;

                case "toolStripMenuItem_insert_stream":
                    InsertStream();
                    break;

                // Deletes the selected streams. The grids are rebuilt afterwards because row
                // counts change.
                case "toolStripMenuItem_del_stream":
                    DelSelStream();
                    break;

                // DelOtherStream is the counterpart of DelSelStream, and it also ends in the full
                // rebuild.
                case "toolStripMenuItem_del_oter":
                    DelOtherStream();
                    break;

                case "toolStripMenuItem_enable_move":
                    // This toggles row dragging in the stream grid. It changes no config, so no
                    // refresh is needed.
                    cFpSpread_tx_stream.AllowRowMove = !cFpSpread_tx_stream.AllowRowMove;
                    need_update_window = false;
                    break;

                case "toolStripMenuItem_sel_all":
                    // This enables every stream of each selected port. The final false means the
                    // value is set, not inverted.
                    foreach (Port pt in sel_ports_.Values)
                    {
                        // Every GroupSet call in this handler receives pt.config both as its
                        // receiver and as an argument, together with the port's speed, property
                        // and port_cfg, so the setter has the port's full context.
                        pt.config.GrouSet_boolType(TxStreamConfig.ColType.Enable, true, pt.speed, pt.config, pt.property, pt.port_cfg, false);
                        // dirty records that the port's config changed. The two update flags tell
                        // TransferDataToWindow which parts of this port to redraw.
                        pt.config.dirty = true;
                        pt.update_tx_config_to_ui = true;
                        pt.update_stream_config_to_ui = true;
                    }
                    break;

                // Same call as sel_all but with false, so the Enable column of every stream is
                // cleared.
                case "toolStripMenuItem_cancel_all":
                    foreach (Port pt in sel_ports_.Values)
                    {
                        pt.config.GrouSet_boolType(TxStreamConfig.ColType.Enable, false, pt.speed, pt.config, pt.property, pt.port_cfg, false);
                        pt.config.dirty = true;
                        pt.update_tx_config_to_ui = true;
                        pt.update_stream_config_to_ui = true;
                    }
                    break;

                // The group menu item names differ in case from most items here, and case
                // "ToolStripMenuItem_..." must match them exactly, because string comparison in a
                // switch is case sensitive.
                case "ToolStripMenuItem_group_none":
                    foreach (Port pt in sel_ports_.Values)
                    {
                        // Group 0 clears the stream group assignment. Groups 1 to 5 follow in the
                        // next cases.
                        pt.config.GroupSet_Group(0, pt.config, pt.property, pt.port_cfg);
                        pt.config.dirty = true;
                        pt.update_tx_config_to_ui = true;
                        pt.update_stream_config_to_ui = true;
                    }
                    break;

                // Groups 1 to 5 each have their own item. The body is the same four steps with
                // only the group number changed.
                case "ToolStripMenuItem_stream_group1":
                    foreach (Port pt in sel_ports_.Values)
                    {
                        pt.config.GroupSet_Group(1, pt.config, pt.property, pt.port_cfg);
                        pt.config.dirty = true;
                        pt.update_tx_config_to_ui = true;
                        pt.update_stream_config_to_ui = true;
                    }
                    break;

                case "ToolStripMenuItem_stream_group2":
                    foreach (Port pt in sel_ports_.Values)
                    {
                        pt.config.GroupSet_Group(2, pt.config, pt.property, pt.port_cfg);
                        pt.config.dirty = true;
                        pt.update_tx_config_to_ui = true;
                        pt.update_stream_config_to_ui = true;
                    }
                    break;

                case "ToolStripMenuItem_stream_group3":
                    foreach (Port pt in sel_ports_.Values)
                    {
                        pt.config.GroupSet_Group(3, pt.config, pt.property, pt.port_cfg);
                        pt.config.dirty = true;
                        pt.update_tx_config_to_ui = true;
                        pt.update_stream_config_to_ui = true;
                    }
                    break;

                case "ToolStripMenuItem_stream_group4":
                    foreach (Port pt in sel_ports_.Values)
                    {
                        pt.config.GroupSet_Group(4, pt.config, pt.property, pt.port_cfg);
                        pt.config.dirty = true;
                        pt.update_tx_config_to_ui = true;
                        pt.update_stream_config_to_ui = true;
                    }
                    break;

                case "ToolStripMenuItem_stream_group5":
                    foreach (Port pt in sel_ports_.Values)
                    {
                        pt.config.GroupSet_Group(5, pt.config, pt.property, pt.port_cfg);
                        pt.config.dirty = true;
                        pt.update_tx_config_to_ui = true;
                        pt.update_stream_config_to_ui = true;
                    }
                    break;

                // Unlike the stream copy cases, this copy keeps need_update_window true, so the
                // grids are rebuilt afterwards.
                case "toolStripMenuItem_copy_txctrl":
                    CopyTxCtrl();
                    break;

                // Pastes tx control settings. The rebuild at the end shows them.
                case "toolStripMenuItem_paste_txctrl":
                    PasteTxCtrl();
                    break;

                case "toolStripMenuItem_auto":
                    foreach (Port pt in sel_ports_.Values)
                    {
                        // The row in the tx control grid is the port's position in sel_ports_, so
                        // that grid must list ports in the same order as sel_ports_. The
                        // editability test then checks the cell this port would change, and skips
                        // ports whose cell is locked.
                        row = this.sel_ports_.IndexOfKey(pt.uid);
                        // Column 1 of the tx control grid holds the rate control mode. The three
                        // following cases test the same column because they set the same property.
                        col = 1;
                        // The editability check comes before any change, so a port whose mode cell
                        // is locked stays untouched and unflagged.
                        if (CommonUse.Spread9.SpGridHelper.IsCellEditable(this.fpSpread_tx_ctrl_Sheet1, row, col))
                        {
                            // The rate control setter is given speed, property and port_cfg, and
                            // the tx ctrl and stream refresh flags are raised, because changing
                            // the mode also affects the per-stream rate columns.
                            pt.config.SetTxRateControl((uint)TxRateControl.AutoMode, pt.speed, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_tx_config_to_ui = true;
                            pt.update_stream_config_to_ui = true;
                        }
                    }
                    break;

                // Manual mode uses the same column-1 check and the same refresh flags as auto
                // mode.
                case "toolStripMenuItem_manu":
                    foreach (Port pt in sel_ports_.Values)
                    {
                        row = this.sel_ports_.IndexOfKey(pt.uid);
                        col = 1;
                        if (CommonUse.Spread9.SpGridHelper.IsCellEditable(this.fpSpread_tx_ctrl_Sheet1, row, col))
                        {
                            pt.config.SetTxRateControl((uint)TxRateControl.ManualMode, pt.speed, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_tx_config_to_ui = true;
                            pt.update_stream_config_to_ui = true;
                        }
                    }
                    break;

                // Capped mode, with the same checks on column 1.
                case "toolStripMenuItem_capped":
                    foreach (Port pt in sel_ports_.Values)
                    {
                        row = this.sel_ports_.IndexOfKey(pt.uid);
                        col = 1;
                        if (CommonUse.Spread9.SpGridHelper.IsCellEditable(this.fpSpread_tx_ctrl_Sheet1, row, col))
                        {
                            pt.config.SetTxRateControl((uint)TxRateControl.CappedMode, pt.speed, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_tx_config_to_ui = true;
                            pt.update_stream_config_to_ui = true;
                        }
                    }
                    break;

                // Cluster balanced mode, with the same checks on column 1.
                case "toolStripMenuItem_cluster_balance":
                    foreach (Port pt in sel_ports_.Values)
                    {
                        row = this.sel_ports_.IndexOfKey(pt.uid);
                        col = 1;
                        if (CommonUse.Spread9.SpGridHelper.IsCellEditable(this.fpSpread_tx_ctrl_Sheet1, row, col))
                        {
                            pt.config.SetTxRateControl((uint)TxRateControl.ClusterBalanced, pt.speed, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_tx_config_to_ui = true;
                            pt.update_stream_config_to_ui = true;
                        }
                    }
                    break;

                // All seven loop time items share one body. The value comes from each item's Tag,
                // so the item names only select this case and the Tag decides the time.
                case "toolStripMenuItem_loop_time_1":
                case "toolStripMenuItem_loop_time_01":
                case "toolStripMenuItem_loop_time_001":
                case "toolStripMenuItem_loop_time_0001":
                case "toolStripMenuItem_loop_time_00001":
                case "toolStripMenuItem_loop_time_000001":
                case "toolStripMenuItem_loop_time_0000001":
                    double loop_time = Convert.ToDouble(e.ClickedItem.Tag);
                    foreach (Port pt in sel_ports_.Values)
                    {
                        row = this.sel_ports_.IndexOfKey(pt.uid);
                        // Column 2 of the tx control grid is the loop time cell.
                        col = 2;
                        if (CommonUse.Spread9.SpGridHelper.IsCellEditable(this.fpSpread_tx_ctrl_Sheet1, row, col))
                        {
                            // The loop time setter receives the port's speed, property and
                            // port_cfg. Both refresh flags are raised, so the stream rows are
                            // redrawn along with the tx control row.
                            pt.config.SetStreamLoopTime(loop_time, pt.speed, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_tx_config_to_ui = true;
                            pt.update_stream_config_to_ui = true;
                        }
                    }
                    break;

                case "toolStripMenuItem_continuous":
                    foreach (Port pt in sel_ports_.Values)
                    {
                        row = this.sel_ports_.IndexOfKey(pt.uid);
                        // Column 3 is the packet mode cell. The packet-mode cases raise only the
                        // tx config refresh flag and leave the stream flag alone.
                        col = 3;
                        if (CommonUse.Spread9.SpGridHelper.IsCellEditable(this.fpSpread_tx_ctrl_Sheet1, row, col))
                        {
                            // SetTxPacketMode takes only the mode value, without the speed or port
                            // context that the rate setters take.
                            pt.config.SetTxPacketMode((uint)TxPacketMode.ContinuousPackets);
                            pt.config.dirty = true;
                            pt.update_tx_config_to_ui = true;
                        }
                    }
                    break;

                // Packets mode, with the same column-3 check and only the tx refresh flag.
                case "toolStripMenuItem_pkt_mode":
                    foreach (Port pt in sel_ports_.Values)
                    {
                        row = this.sel_ports_.IndexOfKey(pt.uid);
                        col = 3;
                        if (CommonUse.Spread9.SpGridHelper.IsCellEditable(this.fpSpread_tx_ctrl_Sheet1, row, col))
                        {
                            pt.config.SetTxPacketMode((uint)TxPacketMode.PacketsMode);
                            pt.config.dirty = true;
                            pt.update_tx_config_to_ui = true;
                        }
                    }
                    break;

                // Time mode, with the same column-3 check and only the tx refresh flag.
                case "toolStripMenuItem_time_mode":
                    foreach (Port pt in sel_ports_.Values)
                    {
                        row = this.sel_ports_.IndexOfKey(pt.uid);
                        col = 3;
                        if (CommonUse.Spread9.SpGridHelper.IsCellEditable(this.fpSpread_tx_ctrl_Sheet1, row, col))
                        {
                            pt.config.SetTxPacketMode((uint)TxPacketMode.TimeMode);
                            pt.config.dirty = true;
                            pt.update_tx_config_to_ui = true;
                        }
                    }
                    break;

                case "toolStripMenuItem_tx_packets":
                    // GetMaxTxPacket gives a single upper bound that the dialog applies to the
                    // value for every selected port.
                    ulong max_tx_packets = GetMaxTxPacket();
                    ulong tx_packet;
                    // The group dialog returns false when it is cancelled, and the break then
                    // leaves every port untouched. The trailing 4 is the tx control column the
                    // dialog reads its initial value from, and it matches the col used in the loop
                    // below.
                    if (!GroupConfig.GroupConfig_TxPackets(fpSpread_tx_ctrl_Sheet1, max_tx_packets, out tx_packet, 4))
                        break;
                    foreach (Port pt in sel_ports_.Values)
                    {
                        row = this.sel_ports_.IndexOfKey(pt.uid);
                        col = 4;
                        if (CommonUse.Spread9.SpGridHelper.IsCellEditable(this.fpSpread_tx_ctrl_Sheet1, row, col))
                        {
                            // SetTxPacket receives the count and the property only.
                            pt.config.SetTxPacket(tx_packet, pt.property);
                            pt.config.dirty = true;
                            pt.update_tx_config_to_ui = true;
                            pt.update_stream_config_to_ui = true;
                        }
                    }
                    break;

                case "toolStripMenuItem_tx_time":
                    // GetMaxTxTime is the upper bound the dialog enforces on the time it returns.
                    uint max_tx_time = GetMaxTxTime();
                    uint tx_time;
                    // Same pattern as tx packets, on column 5. The value comes back as uint and is
                    // cast to int for SetTxTime.
                    if (!GroupConfig.GroupConfig_TxTime(fpSpread_tx_ctrl_Sheet1, max_tx_time, out tx_time, 5))
                        break;
                    foreach (Port pt in sel_ports_.Values)
                    {
                        row = this.sel_ports_.IndexOfKey(pt.uid);
                        col = 5;
                        if (CommonUse.Spread9.SpGridHelper.IsCellEditable(this.fpSpread_tx_ctrl_Sheet1, row, col))
                        {
                            // The int cast is unchecked by default, so this relies on the
                            // GetMaxTxTime bound staying within int range.
                            pt.config.SetTxTime((int)tx_time, pt.property);
                            pt.config.dirty = true;
                            pt.update_tx_config_to_ui = true;
                            pt.update_stream_config_to_ui = true;
                        }
                    }

                    break;

                case "toolStripMenuItem_total_line_rate":
                    uint max_speed = this.GetMaxSpeed();
                    double total_line_rate;
                    // Column 6 holds the total line rate. The dialog's upper bound is GetMaxSpeed,
                    // so one bound is applied to every selected port whatever its own speed.
                    if (!GroupConfig.GroupConfig_LineRate(fpSpread_tx_ctrl_Sheet1, LanguageManage.L("Group Total Line Rate Configuration"), max_speed, out total_line_rate, 6))
                        break;
                    foreach (Port pt in sel_ports_.Values)
                    {
                        row = this.sel_ports_.IndexOfKey(pt.uid);
                        col = 6;
                        if (CommonUse.Spread9.SpGridHelper.IsCellEditable(this.fpSpread_tx_ctrl_Sheet1, row, col))
                        {
                            // The same total line rate is given to each port, and the port's own
                            // speed goes with it to the setter.
                            pt.config.SetTotalLineRate(total_line_rate, pt.speed, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_tx_config_to_ui = true;
                            pt.update_stream_config_to_ui = true;
                        }
                    }

                    break;

                case "toolStripMenuItem_total_uti":
                    double min_uti = GetMinUti();
                    int decimal_places = GetUtiDecimalPlaces();
                    double total_uti = 0;
                    // Column 7 holds total utilization. The minimum and the number of decimal
                    // places are fetched first so that the dialog validates input the same way the
                    // grid does.
                    if (!GroupConfig.GroupConfig_Utilization(fpSpread_tx_ctrl_Sheet1, LanguageManage.L("Group Total Utilization Configuration"), min_uti, decimal_places, out total_uti, 7))
                        break;
                    foreach (Port pt in sel_ports_.Values)
                    {
                        row = this.sel_ports_.IndexOfKey(pt.uid);
                        col = 7;
                        if (CommonUse.Spread9.SpGridHelper.IsCellEditable(this.fpSpread_tx_ctrl_Sheet1, row, col))
                        {
                            // One utilization value goes to every editable port, with that port's
                            // speed, property and port_cfg.
                            pt.config.SetTotalUtilization(total_uti, pt.speed, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_tx_config_to_ui = true;
                            pt.update_stream_config_to_ui = true;
                        }
                    }

                    break;

                case "toolStripMenuItem_total_pps":
                    ulong total_pps = 0;
                    // Column 8 holds total packet rate. The bound is the capped-mode maximum,
                    // unlike the per-stream PPS case further down, which uses the auto-mode
                    // maximum.
                    ulong max_total_pps = GetCappedModeTotalMaxPPS();
                    if (!GroupConfig.GroupConfig_PPS(fpSpread_tx_ctrl_Sheet1, LanguageManage.L("Group Total Packet Rate Configuration"), max_total_pps, out total_pps, 8))
                        break;
                    foreach (Port pt in sel_ports_.Values)
                    {
                        row = this.sel_ports_.IndexOfKey(pt.uid);
                        col = 8;
                        if (CommonUse.Spread9.SpGridHelper.IsCellEditable(this.fpSpread_tx_ctrl_Sheet1, row, col))
                        {
                            // One packet rate value goes to every port whose column-8 cell is
                            // editable.
                            pt.config.SetTotalPPS(total_pps, pt.speed, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_tx_config_to_ui = true;
                            pt.update_stream_config_to_ui = true;
                        }
                    }
                    break;
                case "toolStripMenuItem_grout_step_packet":
                    {
                        // The item's Tag is a tx control grid column, and the length-step columns
                        // start at 9, so index is the zero-based step slot. For example, Tag 9
                        // gives slot 0 and Tag 11 gives slot 2.
                        int tag = Convert.ToInt32(toolStripMenuItem_grout_step_packet.Tag);
                        int index = tag - 9;
                        // The step bounds come back as uint and go to a dialog that returns a
                        // ushort in value.
                        uint min_packet_length = GetMinStepLength();
                        uint max_packet_length = GetMaxStepLength();
                        // This starting value is overwritten by the dialog's out parameter and is
                        // never applied as it stands.
                        ushort value = 64;

                        // A cancelled dialog breaks out before the loop. need_update_window is
                        // still true, so the grids are rebuilt even though no port changed; the
                        // same holds for every dialog case that breaks on cancel.
                        if (!GroupConfig.GroupConfig_UInt16(fpSpread_tx_ctrl_Sheet1,
                            LanguageManage.L("Group Length Step Setting"),
                            LanguageManage.L("Input Length Step"),
                            LanguageManage.L("Length Step(w/o CRC)"),
                            min_packet_length, max_packet_length, out value, tag))
                            break;

                        // Unlike the other tx control cases, this loop applies the step to every
                        // selected port without checking cell editability.
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // With Tag 10, for example, index is 1, so the chosen step is written
                            // to slot 1 of every selected port.
                            pt.config.SetLengthStep(index, value, pt.speed, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_tx_config_to_ui = true;
                            pt.update_stream_config_to_ui = true;
                        }

                        break;

                    }

                case "toolStripMenuItem_enable_all":
                    {
                        // The Tag holds a stream grid column index. GetColType_TxStream turns it
                        // into the column type, so one menu item serves whichever boolean column
                        // it was opened on.
                        int tag = Convert.ToInt32(toolStripMenuItem_enable_all.Tag);
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // Each call rewrites the chosen boolean column in every stream of the
                            // port, with no per-stream editability check here.
                            pt.config.GrouSet_boolType(GetColType_TxStream(tag), true, pt.speed, pt.config, pt.property, pt.port_cfg, false);
                            pt.config.dirty = true;
                            pt.update_tx_config_to_ui = true;
                            pt.update_stream_config_to_ui = true;
                        }

                        break;
                    }

                case "toolStripMenuItem_disable_all":
                    {
                        // Same Tag rule as enable_all, but read from
                        // toolStripMenuItem_disable_all's own Tag.
                        int tag = Convert.ToInt32(toolStripMenuItem_disable_all.Tag);
                        foreach (Port pt in sel_ports_.Values)
                        {
                            pt.config.GrouSet_boolType(GetColType_TxStream(tag), false, pt.speed, pt.config, pt.property, pt.port_cfg, false);
                            pt.config.dirty = true;
                            pt.update_tx_config_to_ui = true;
                            pt.update_stream_config_to_ui = true;
                        }

                        break;
                    }

                case "toolStripMenuItem_invert_all":
                    {
                        // Read from toolStripMenuItem_invert_all's own Tag, so each of the three
                        // items must be tagged separately.
                        int tag = Convert.ToInt32(toolStripMenuItem_invert_all.Tag);
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // The final true selects inverting each entry's current value. That
                            // flag is the only thing that sets this case apart from disable_all.
                            pt.config.GrouSet_boolType(GetColType_TxStream(tag), false, pt.speed, pt.config, pt.property, pt.port_cfg, true);
                            pt.config.dirty = true;
                            pt.update_tx_config_to_ui = true;
                            pt.update_stream_config_to_ui = true;
                        }

                        break;
                    }
                case "toolStripMenuItem_alias":
                    {
                        // The column index is passed to the dialog so that it can prefill from the
                        // stream grid's active cell.
                        int col_index = GetColIndex_TxStream(Configuration.TxStreamConfig.ColType.StreamAlias);
                        string data;
                        // The dialog returns one string, and the same alias is given to every
                        // selected port.
                        if (!CommonUse.Forms.GroupConfig.GroupConfig_Alias(cFpSpread_tx_stream_Sheet1, out data, col_index))
                            break;
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // Alias edits touch only stream data, so only the stream refresh flag
                            // is raised.
                            pt.config.GroupSet_Alias(data);
                            pt.config.dirty = true;
                            pt.update_stream_config_to_ui = true;
                        }

                        break;
                    }

                case "toolStripMenuItem_length":
                    {
                        // GetMinPgLength and GetMaxPgLength bound the length dialog. Its result is
                        // a string that GroupSet_LengthControl applies to each port.
                        int col_index = GetColIndex_TxStream(Configuration.TxStreamConfig.ColType.Length);
                        string data;
                        if (!CommonUse.Forms.GroupConfig.GroupConfig_Length(cFpSpread_tx_stream_Sheet1, this.GetMinPgLength(), this.GetMaxPgLength(),  out data, col_index))
                            break;
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // Length changes raise the tx refresh flag as well, unlike alias
                            // edits.
                            pt.config.GroupSet_LengthControl(data, pt.speed, pt.config, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_tx_config_to_ui = true;
                            pt.update_stream_config_to_ui = true;
                        }

                        break;
                    }

                case "toolStripMenuItem_step2":
                    {
                        // col_index is computed here but not used by the length-step cases.
                        int col_index = GetColIndex_TxStream(Configuration.TxStreamConfig.ColType.LengthStep);
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // Every stream of the port gets LengthStep.Step2. The step cases below
                            // differ only in this enum value.
                            pt.config.GroupSet_LengthStep(Configuration.TxEntry.LengthStep.Step2, pt.speed, pt.config, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_tx_config_to_ui = true;
                            pt.update_stream_config_to_ui = true;
                        }

                        break;
                    }

                case "toolStripMenuItem_step3":
                    {
                        int col_index = GetColIndex_TxStream(Configuration.TxStreamConfig.ColType.LengthStep);
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // Step3 for all streams of each selected port, with both refresh
                            // flags.
                            pt.config.GroupSet_LengthStep(Configuration.TxEntry.LengthStep.Step3, pt.speed, pt.config, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_tx_config_to_ui = true;
                            pt.update_stream_config_to_ui = true;
                        }
                        break;
                    }
                case "toolStripMenuItem_step4":
                    {
                        int col_index = GetColIndex_TxStream(Configuration.TxStreamConfig.ColType.LengthStep);
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // Step4, applied the same way.
                            pt.config.GroupSet_LengthStep(Configuration.TxEntry.LengthStep.Step4, pt.speed, pt.config, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_tx_config_to_ui = true;
                            pt.update_stream_config_to_ui = true;
                        }
                        break;
                    }
                case "toolStripMenuItem_step5":
                    {
                        int col_index = GetColIndex_TxStream(Configuration.TxStreamConfig.ColType.LengthStep);
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // Step5, applied the same way.
                            pt.config.GroupSet_LengthStep(Configuration.TxEntry.LengthStep.Step5, pt.speed, pt.config, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_tx_config_to_ui = true;
                            pt.update_stream_config_to_ui = true;
                        }
                        break;
                    }
                case "toolStripMenuItem_step6":
                    {
                        int col_index = GetColIndex_TxStream(Configuration.TxStreamConfig.ColType.LengthStep);
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // Step6, applied the same way.
                            pt.config.GroupSet_LengthStep(Configuration.TxEntry.LengthStep.Step6, pt.speed, pt.config, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_tx_config_to_ui = true;
                            pt.update_stream_config_to_ui = true;
                        }
                        break;
                    }
                case "toolStripMenuItem_step7":
                    {
                        int col_index = GetColIndex_TxStream(Configuration.TxStreamConfig.ColType.LengthStep);
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // Step7, applied the same way.
                            pt.config.GroupSet_LengthStep(Configuration.TxEntry.LengthStep.Step7, pt.speed, pt.config, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_tx_config_to_ui = true;
                            pt.update_stream_config_to_ui = true;
                        }
                        break;
                    }
                case "toolStripMenuItem_step8":
                    {
                        int col_index = GetColIndex_TxStream(Configuration.TxStreamConfig.ColType.LengthStep);
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // Step8, the last length step choice in this menu.
                            pt.config.GroupSet_LengthStep(Configuration.TxEntry.LengthStep.Step8, pt.speed, pt.config, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_tx_config_to_ui = true;
                            pt.update_stream_config_to_ui = true;
                        }
                        break;
                    }

                case "toolStripMenuItem_all0":
                    {
                        // As with the length steps, the column index here is unused. Payload cases
                        // raise only the stream refresh flag.
                        int col_index = GetColIndex_TxStream(Configuration.TxStreamConfig.ColType.PayloadContent);
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // GroupSet_Payload receives no speed, unlike the length and rate
                            // setters.
                            pt.config.GroupSet_Payload(TxEntry.PayloadType.All0, pt.config, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_stream_config_to_ui = true;

                        }
                        break;
                    }
                case "toolStripMenuItem_increase":
                    {
                        int col_index = GetColIndex_TxStream(Configuration.TxStreamConfig.ColType.PayloadContent);
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // ByteIncreasing payload for all streams of each selected port.
                            pt.config.GroupSet_Payload(TxEntry.PayloadType.ByteIncreasing, pt.config, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_stream_config_to_ui = true;
                        }
                        break;
                    }

                case "toolStripMenuItem_decrease":
                    {
                        int col_index = GetColIndex_TxStream(Configuration.TxStreamConfig.ColType.PayloadContent);
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // ByteDecreasing payload, applied the same way.
                            pt.config.GroupSet_Payload(TxEntry.PayloadType.ByteDecreasing, pt.config, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_stream_config_to_ui = true;
                        }
                        break;
                    }
                case "toolStripMenuItem_worl_increase":
                    {
                        int col_index = GetColIndex_TxStream(Configuration.TxStreamConfig.ColType.PayloadContent);
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // WordIncreasing payload. The case label spells the item name as it
                            // stands, toolStripMenuItem_worl_increase, and must keep matching the
                            // designer name.
                            pt.config.GroupSet_Payload(TxEntry.PayloadType.WordIncreasing, pt.config, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_stream_config_to_ui = true;
                        }
                        break;
                    }
                case "toolStripMenuItem_word_decrease":
                    {
                        int col_index = GetColIndex_TxStream(Configuration.TxStreamConfig.ColType.PayloadContent);
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // WordDecreasing payload, applied the same way.
                            pt.config.GroupSet_Payload(TxEntry.PayloadType.WordDecreasing, pt.config, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_stream_config_to_ui = true;
                        }
                        break;
                    }
                case "toolStripMenuItem_55aa":
                    {
                        int col_index = GetColIndex_TxStream(Configuration.TxStreamConfig.ColType.PayloadContent);
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // Each fixed pattern case passes its own PayloadType value, here
                            // P0x55AA.
                            pt.config.GroupSet_Payload(TxEntry.PayloadType.P0x55AA, pt.config, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_stream_config_to_ui = true;
                        }
                        break;
                    }
                case "toolStripMenuItem_5555aaaa":
                    {
                        int col_index = GetColIndex_TxStream(Configuration.TxStreamConfig.ColType.PayloadContent);
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // P0x5555AAAA, applied the same way.
                            pt.config.GroupSet_Payload(TxEntry.PayloadType.P0x5555AAAA, pt.config, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_stream_config_to_ui = true;
                        }
                        break;
                    }
                case "toolStripMenuItem_8081":
                    {
                        int col_index = GetColIndex_TxStream(Configuration.TxStreamConfig.ColType.PayloadContent);
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // P0x80810081, applied the same way.
                            pt.config.GroupSet_Payload(TxEntry.PayloadType.P0x80810081, pt.config, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_stream_config_to_ui = true;
                        }
                        break;
                    }
                case "toolStripMenuItem_160161":
                    {
                        int col_index = GetColIndex_TxStream(Configuration.TxStreamConfig.ColType.PayloadContent);
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // P0x01600161, applied the same way.
                            pt.config.GroupSet_Payload(TxEntry.PayloadType.P0x01600161, pt.config, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_stream_config_to_ui = true;
                        }
                        break;
                    }
                case "toolStripMenuItem_320321":
                    {
                        int col_index = GetColIndex_TxStream(Configuration.TxStreamConfig.ColType.PayloadContent);
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // P0x03200321, applied the same way.
                            pt.config.GroupSet_Payload(TxEntry.PayloadType.P0x03200321, pt.config, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_stream_config_to_ui = true;
                        }
                        break;
                    }
                case "toolStripMenuItem_640641":
                    {
                        int col_index = GetColIndex_TxStream(Configuration.TxStreamConfig.ColType.PayloadContent);
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // P0x06400641, applied the same way.
                            pt.config.GroupSet_Payload(TxEntry.PayloadType.P0x06400641, pt.config, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_stream_config_to_ui = true;
                        }
                        break;
                    }
                case "toolStripMenuItem_random":
                    {
                        int col_index = GetColIndex_TxStream(Configuration.TxStreamConfig.ColType.PayloadContent);
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // Random payload for every stream of each selected port.
                            pt.config.GroupSet_Payload(TxEntry.PayloadType.Random, pt.config, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_stream_config_to_ui = true;
                        }
                        break;
                    }

                case "toolStripMenuItem_all1":
                    {
                        int col_index = GetColIndex_TxStream(Configuration.TxStreamConfig.ColType.PayloadContent);
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // All1 payload, the counterpart of the all0 case.
                            pt.config.GroupSet_Payload(TxEntry.PayloadType.All1, pt.config, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_stream_config_to_ui = true;
                        }
                        break;
                    }

                case "toolStripMenuItem_line_rate":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.LineRate);
                        double data;
                        // Per-stream line rate takes its upper bound from GetMaxSpeed, as the
                        // total line rate does.
                        if (!CommonUse.Forms.GroupConfig.GroupConfig_LineRate(cFpSpread_tx_stream_Sheet1, LanguageManage.L("Group Line Rate Configuration"), GetMaxSpeed(), out data, col_index))
                            break;
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // One per-stream line rate goes to every selected port, and each
                            // port's own speed goes to the setter.
                            pt.config.GroupSet_LineRate(data, pt.speed, pt.config, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_tx_config_to_ui = true;
                            pt.update_stream_config_to_ui = true;
                        }
                        break;
                    }

                case "toolStripMenuItem_utlization":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.Utilization);
                        // GetMinUti and GetUtiDecimalPlaces are the same inputs the total
                        // utilization case passes to its dialog, so both dialogs accept and round
                        // values alike.
                        double uti_min = this.GetMinUti();
                        int decimal_place = GetUtiDecimalPlaces();
                        double data;
                        if (!CommonUse.Forms.GroupConfig.GroupConfig_Utilization(cFpSpread_tx_stream_Sheet1, LanguageManage.L("Group Utilization Configuration"), uti_min, decimal_place, out data, col_index))
                            break;
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // Each port applies the same utilization value to its streams with its
                            // own speed and port_cfg.
                            pt.config.GroupSet_Utilization(data, pt.speed, pt.config, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_tx_config_to_ui = true;
                            pt.update_stream_config_to_ui = true;
                        }
                        break;
                    }

                case "toolStripMenuItem_pps":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.PPS);
                        // Per-stream PPS is bounded by the auto-mode maximum.
                        ulong maxpps = GetAutoModeMaxPPS();
                        ulong data;
                        if (!CommonUse.Forms.GroupConfig.GroupConfig_PPS(cFpSpread_tx_stream_Sheet1, LanguageManage.L("Group Packet Rate Configuration"), maxpps, out data, col_index))
                            break;
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // The one returned packet rate is applied to every selected port.
                            pt.config.GroupSet_PPS(data, pt.speed, pt.config, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_tx_config_to_ui = true;
                            pt.update_stream_config_to_ui = true;
                        }
                        break;
                    }

                case "toolStripMenuItem_ifg":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.IFG);
                        // IFG and IBG share the same frame gap limits.
                        var min = GetMinFrameGap();
                        var max = GetMaxFrameGap();
                        ulong data;
                        // A single gap value comes back and is given to every selected port.
                        if (!CommonUse.Forms.GroupConfig.GroupConfig_IFG(cFpSpread_tx_stream_Sheet1, min, max, out data, col_index))
                            break;
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // Inter-frame gap changes raise both refresh flags, since they can
                            // affect rates shown in the tx control grid.
                            pt.config.GroupSet_IFG(data, pt.speed,pt.config, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_tx_config_to_ui = true;
                            pt.update_stream_config_to_ui = true;
                        }
                        break;
                    }

                case "toolStripMenuItem_ibg":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.IBG);
                        var min = GetMinFrameGap();
                        var max = GetMaxFrameGap();
                        ulong data;
                        // The IBG dialog gets the same min and max as the IFG dialog.
                        if (!CommonUse.Forms.GroupConfig.GroupConfig_IBG(cFpSpread_tx_stream_Sheet1, min, max, out data, col_index))
                            break;
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // Applied to every selected port with its speed and port context, like
                            // IFG.
                            pt.config.GroupSet_IBG(data, pt.speed, pt.config, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_tx_config_to_ui = true;
                            pt.update_stream_config_to_ui = true;
                        }
                        break;
                    }

                case "toolStripMenuItem_frames":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.Frames);
                        // The frames count is bounded by the maximum loop count.
                        uint max = GetMaxLoopCount();
                        uint data;
                        if (!CommonUse.Forms.GroupConfig.GroupConfig_Frames(cFpSpread_tx_stream_Sheet1, max, out data, col_index))
                            break;
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // The frame count goes to every selected port. Both refresh flags are
                            // raised.
                            pt.config.GroupSet_Frames(data, pt.speed, pt.config, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_tx_config_to_ui = true;
                            pt.update_stream_config_to_ui = true;
                        }
                        break;
                    }

                case "toolStripMenuItem_port_xid_config":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.X_ID);
                        // The active cell is moved into the target column first, so the remembered
                        // index below is read from a cell in the column being edited.
                        CommonUse.Spread9.SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col_index);
                        // The port-based group dialogs return one value per port, and they count
                        // only ports that have at least one editable entry in the column. The
                        // apply loop below uses the same SomeEntryEditalbe filter and the same
                        // sel_ports_ order, so that xid_array[i] goes to the port it was shown
                        // for. Changing either filter alone shifts every later value onto the
                        // wrong port.
                        int remembered_port_index = GetPortIndex_ByActiveRowIndex_BasedOnPort(TxStreamConfig.ColType.X_ID);
                        int editable_count = GetEditableCount_BasedOnPort(TxStreamConfig.ColType.X_ID);
                        int[] xid_array;
                        if(!CommonUse.Forms.GroupConfig.GroupConfig_XID(cFpSpread_tx_stream_Sheet1, editable_count, out xid_array, col_index, remembered_port_index, LanguageManage.L("Group X-ID Configuration Based On Port")))
                            break;
                        // For example, with ports A, B and C selected and B having no editable
                        // X-ID entry, editable_count is 2. A gets xid_array[0], B is skipped and C
                        // gets xid_array[1].
                        int i = 0;
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.SomeEntryEditalbe(TxStreamConfig.ColType.X_ID))
                            {
                                // GroupSet_XID writes this port's one value into its entries. Only
                                // the stream refresh flag is raised.
                                pt.config.GroupSet_XID(xid_array[i++], pt.config, pt.property, pt.port_cfg);
                                pt.config.dirty = true;
                                pt.update_stream_config_to_ui = true;
                            }
                        }
                        break;
                    }

                case "toolStripMenuItem_stream_xid_config":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.X_ID);
                        CommonUse.Spread9.SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col_index);
                        // The stream-based group dialogs return one value per editable entry,
                        // counted across ports in sel_ports_ order and then in entry order. The
                        // apply loop must walk ports and entries in exactly that order with the
                        // same IsEditable test, so the running index i stays aligned with the
                        // array.
                        int remembered_stream_index = GetEntryIndex_ByActiveRowIndex_BasedOnStream(col_index);
                        int editable_count = GetEditableCount_BasedOnStream(TxStreamConfig.ColType.X_ID);
                        int[] xid_array;
                        if(!CommonUse.Forms.GroupConfig.GroupConfig_XID(cFpSpread_tx_stream_Sheet1, editable_count, out xid_array, col_index, remembered_stream_index, LanguageManage.L("Group X-ID Configuration Based On Stream")))
                            break;
                        // For example, port A has entry e0 editable and e1 locked, and port B has
                        // e0 editable. editable_count is 2, A.e0 gets xid_array[0], A.e1 is
                        // skipped and B.e0 gets xid_array[1].
                        int i = 0;
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // Ports with no config or no entries consume nothing from xid_array.
                            if (pt.config != null && pt.config.Count != 0)
                            {
                                foreach (TxEntry entry in pt.config.Entries)
                                {
                                    if (entry.IsEditable(TxStreamConfig.ColType.X_ID, pt.config, pt.property, pt.port_cfg))
                                    {
                                        // SetXID writes the value to this one entry, unlike
                                        // GroupSet_XID, which works on the whole port.
                                        entry.SetXID(xid_array[i++]);
                                    }
                                }

                            }
                            // The dirty and refresh flags are raised for every selected port here,
                            // including ports where no entry was editable.
                            pt.config.dirty = true;
                            pt.update_stream_config_to_ui = true;
                        }
                        break;
                    }

                case "toolStripMenuItem_no_error":
                    {
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // Error modes are applied to all streams of each selected port. Only
                            // the stream grid needs refreshing.
                            pt.config.GroupSet_ErrorMode(TxEntry.Error_Mode.NoError, pt.speed, pt.config, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_stream_config_to_ui = true;
                        }
                        break;
                    }

                case "toolStripMenuItem_crc_error":
                    {
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // CRCError for every stream of each selected port. The error mode
                            // cases differ only in this value.
                            pt.config.GroupSet_ErrorMode(TxEntry.Error_Mode.CRCError, pt.speed, pt.config, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_stream_config_to_ui = true;
                        }
                        break;
                    }

                case "toolStripMenuItem_dribble_bits":
                    {
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // DribbleBits, applied the same way.
                            pt.config.GroupSet_ErrorMode(TxEntry.Error_Mode.DribbleBits, pt.speed, pt.config, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_stream_config_to_ui = true;
                        }
                        break;
                    }
                case "toolStripMenuItem_alignment_error":
                    {
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // AlignmentError, applied the same way.
                            pt.config.GroupSet_ErrorMode(TxEntry.Error_Mode.AlignmentError, pt.speed, pt.config, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_stream_config_to_ui = true;
                        }
                        break;
                    }

                case "toolStripMenuItem_ipcs_error":
                    {
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // IPChecksErr, applied the same way.
                            pt.config.GroupSet_ErrorMode(TxEntry.Error_Mode.IPChecksErr, pt.speed, pt.config, pt.property, pt.port_cfg);
                            pt.config.dirty = true;
                            pt.update_stream_config_to_ui = true;
                        }
                        break;
                    }

                case "toolStripMenuItem_port_da_config":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.DA);
                        CommonUse.Spread9.SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col_index);
                        // The port index is computed after the active cell has been moved to the
                        // DA column, so it refers to the row the user is on in that column.
                        int remembered_port_index = GetPortIndex_ByActiveRowIndex_BasedOnPort(TxStreamConfig.ColType.DA);

                        // The port-based address lists are built with the same filter as the apply
                        // loop below. Each port's first entry supplies the value the dialog shows
                        // for that port. GroupConfig_MAC edits the list in place via ref, and
                        // da_list[i] is then applied to the i-th qualifying port.
                        List<byte[]> da_list = new List<byte[]>();
                        foreach (Port pt in sel_ports_.Values)
                        {
                            // The config and Count checks come before pt.config[0] is read, so an
                            // empty port never reaches the index.
                            if (pt.config != null && pt.config.Count != 0 && pt.SomeEntryEditalbe(TxStreamConfig.ColType.DA))
                            {
 
                                da_list.Add(pt.config[0].GetDA());
                            }
                        }
                        // da_list is passed by ref so the dialog can return edited addresses. Its
                        // length must still equal the number of qualifying ports, because the loop
                        // below takes one element per port.
                        if (!CommonUse.Forms.GroupConfig.GroupConfig_MAC(cFpSpread_tx_stream_Sheet1,
                             LanguageManage.L("Group DA Configuration Based On Port"),
                             "DA",
                             ref da_list,
                             col_index,
                             remembered_port_index))
                            break;

                        int i = 0;
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.config != null && pt.config.Count != 0 && pt.SomeEntryEditalbe(TxStreamConfig.ColType.DA))
                            {
                                // GroupSet_DA takes a list, so the single address for this port is
                                // wrapped in a one-element list.
                                List<byte[]> l = new List<byte[]>() { da_list[i++] };

                                // GroupSet_DA applies this port's single address to the port's
                                // entries.
                                pt.config.GroupSet_DA(l, pt.config, pt.property, pt.port_cfg);
                                pt.config.dirty = true;
                                pt.update_stream_config_to_ui = true;
                            }
                        }
                        break;
                    }

                case "toolStripMenuItem_stream_da_config":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.DA);
                        CommonUse.Spread9.SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col_index);
                        // The stream-based index is taken from the active row in the DA column and
                        // tells the dialog which list element to start from.
                        int remembered_stream_index = GetEntryIndex_ByActiveRowIndex_BasedOnStream(col_index);

                        List<byte[]> da_list = new List<byte[]>();
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.config != null && pt.config.Count != 0)
                            {
                                // The list is the concatenation of each port's editable DAs in
                                // sel_ports_ order. The dialog returns it edited in place, in the
                                // same order.
                                da_list.AddRange(pt.config.GetEditableDAList(pt.config, pt.property, pt.port_cfg));
                            }
                        }
                        // The dialog edits da_list in place. A false return leaves every port
                        // unchanged.
                        if (!CommonUse.Forms.GroupConfig.GroupConfig_MAC(cFpSpread_tx_stream_Sheet1,
                             LanguageManage.L("Group DA Configuration Based On Stream"),
                             "DA",
                             ref da_list,
                             col_index,
                             remembered_stream_index))
                            break;

                        int i = 0;
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.config != null && pt.config.Count != 0)
                            {
                                // This loop takes one element of da_list for every editable entry
                                // of the port, in entry order.
                                foreach (var t in pt.config.Entries)
                                {
                                    if (t.IsEditable(TxStreamConfig.ColType.DA, pt.config, pt.property, pt.port_cfg))
                                    {
                                        // SetDA receives the property, as SetSA, SetDIPv4 and
                                        // SetSIPv4 do. SetDIPv6 and SetSIPv6 take only the
                                        // address.
                                        t.SetDA(da_list[i++], pt.property);
                                    }
                                }

                                // dirty and the refresh flag are raised for every port that has
                                // entries, even when none of them was editable.
                                pt.config.dirty = true;
                                pt.update_stream_config_to_ui = true;

                            }
                        }
                        break;
                    }


                case "toolStripMenuItem_copyda":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.DA);
                        // Copy places only the selected cells of the DA column on the clipboard,
                        // tagged as MAC data so that only a MAC paste reads them back.
                        CommonUse.Spread9.SpGridHelper.CopySelectCellsValue(cFpSpread_tx_stream_Sheet1, col_index, CommonUse.Clipboard.DataType.MACAddr);
                        break;

                    }

                case "toolStripMenuItem_pasteda":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.DA);
                        // The clipboard holds address strings, which are converted to bytes once.
                        // The list is then used cyclically across the pasted rows.
                        List<byte[]> mac_list = Helper_MAC.MACStringArrToByteList(CommonUse.Clipboard.GetDataAsStringArr(CommonUse.Clipboard.DataType.MACAddr));
                        // GetSelectedRows gives row indices, and only the first and last are used
                        // below to bound the range.
                        int[] rows = SpGridHelper.GetSelectedRows(this.cFpSpread_tx_stream_Sheet1);
                        // A null or empty selection ends the case before any clipboard value is
                        // read.
                        if (rows == null || rows.Length == 0)
                            break;

                        int index = 0;

                        // The loop covers every grid row from the first selected row to the last,
                        // including any unselected rows in between. Rows with no entry consume no
                        // clipboard value. The index wraps to the start of the list, so two copied
                        // addresses pasted over five entry rows give A B A B A.
                        for(row = rows.First();row <= rows.Last(); row++)
                        {
                            // Rows that map to no entry give null and are passed over without
                            // using a clipboard value.
                            TxEntry entry = GetConfigEntryByGridRowIndex(row);
                            // The port is looked up from the row to pass its property to SetDA
                            // and to mark it changed.
                            Port pt = GetPortByGridRowIndex_TxStream(row);
                            if (entry != null)
                            {
                                // mac_list must hold at least one address, because the first entry
                                // row reads mac_list[0]. Editability and selection are not checked
                                // here, so every entry row in the range receives a value.
                                entry.SetDA(mac_list[index++], pt.property);
                                pt.config.dirty = true;
                                pt.update_stream_config_to_ui = true;
                                // The wrap comes after the increment, so with three addresses the
                                // fourth entry row gets the first address again.
                                if (index == mac_list.Count)
                                    index = 0;
                            }
                        }

                        break;
                    }


                case "toolStripMenuItem_port_sa_config":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.SA);
                        CommonUse.Spread9.SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col_index);
                        // Same setup as the port-based DA case, applied to the SA column.
                        int remembered_port_index = GetPortIndex_ByActiveRowIndex_BasedOnPort(TxStreamConfig.ColType.SA);

                        List<byte[]> sa_list = new List<byte[]>();
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.config != null && pt.config.Count != 0 && pt.SomeEntryEditalbe(TxStreamConfig.ColType.SA))
                            {
                                // Each qualifying port's first entry supplies the SA the dialog
                                // shows for it. The filter matches the apply loop below.
                                sa_list.Add(pt.config[0].GetSA());
                            }
                        }
                        // A false return means the dialog was cancelled, and no port changes.
                        if (!CommonUse.Forms.GroupConfig.GroupConfig_MAC(cFpSpread_tx_stream_Sheet1,
                             LanguageManage.L("Group SA Configuration Based On Port"),
                             "SA",
                             ref sa_list,
                             col_index,
                             remembered_port_index))
                            break;

                        int i = 0;
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.config != null && pt.config.Count != 0 && pt.SomeEntryEditalbe(TxStreamConfig.ColType.SA))
                            {
                                // As with DA, the one address for this port is wrapped in a list
                                // for GroupSet_SA. This case also raises the tx config refresh
                                // flag.
                                List<byte[]> l = new List<byte[]>() { sa_list[i++] };
                                pt.config.GroupSet_SA(l, pt.config, pt.property, pt.port_cfg);
                                pt.config.dirty = true;
                                pt.update_tx_config_to_ui = true;
                                pt.update_stream_config_to_ui = true;
                            }
                        }
                        break;
                    }

                case "toolStripMenuItem_stream_sa_config":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.SA);
                        CommonUse.Spread9.SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col_index);
                        // The SA stream-based case follows the DA one: editable addresses are
                        // gathered per port in sel_ports_ order, edited, and written back in the
                        // same order.
                        int remembered_stream_index = GetEntryIndex_ByActiveRowIndex_BasedOnStream(col_index);

                        List<byte[]> sa_list = new List<byte[]>();
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.config != null && pt.config.Count != 0)
                            {
                                // GetEditableSAList returns only this port's editable entries'
                                // SAs, in entry order. That is the same order and test the apply
                                // loop uses.
                                sa_list.AddRange(pt.config.GetEditableSAList(pt.config, pt.property, pt.port_cfg));
                            }
                        }
                        if (!CommonUse.Forms.GroupConfig.GroupConfig_MAC(cFpSpread_tx_stream_Sheet1,
                             LanguageManage.L("Group SA Configuration Based On Stream"),
                             "SA",
                             ref sa_list,
                             col_index,
                             remembered_stream_index))
                            break;

                        int i = 0;
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.config != null && pt.config.Count != 0)
                            {
                                foreach (var t in pt.config.Entries)
                                {
                                    if (t.IsEditable(TxStreamConfig.ColType.SA, pt.config, pt.property, pt.port_cfg))
                                    {
                                        // One sa_list element is used per editable entry. A locked
                                        // entry consumes none.
                                        t.SetSA(sa_list[i++], pt.property);
                                    }
                                }

                                pt.config.dirty = true;
                                pt.update_stream_config_to_ui = true;
                              


                            }
                        }
                        break;
                    }


                case "toolStripMenuItem_copysa":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.SA);
                        // The SA copy uses the MACAddr clipboard tag, so it can be pasted into
                        // either the SA or the DA column.
                        CommonUse.Spread9.SpGridHelper.CopySelectCellsValue(cFpSpread_tx_stream_Sheet1, col_index, CommonUse.Clipboard.DataType.MACAddr);
                        break;

                    }

                case "toolStripMenuItem_pastesa":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.SA);
                        // Same cyclic paste as DA, applied to the SA column.
                        List<byte[]> mac_list = Helper_MAC.MACStringArrToByteList(CommonUse.Clipboard.GetDataAsStringArr(CommonUse.Clipboard.DataType.MACAddr));
                        // Same cyclic unfiltered paste as DA: every entry row between the first
                        // and last selected row receives an address.
                        int[] rows = SpGridHelper.GetSelectedRows(this.cFpSpread_tx_stream_Sheet1);
                        if (rows == null || rows.Length == 0)
                            break;

                        int index = 0;

                        for (row = rows.First(); row <= rows.Last(); row++)
                        {
                            TxEntry entry = GetConfigEntryByGridRowIndex(row);
                            Port pt = GetPortByGridRowIndex_TxStream(row);
                            if (entry != null)
                            {
                                // Like DA, this needs at least one address on the clipboard, and
                                // the index wraps when it reaches mac_list.Count.
                                entry.SetSA(mac_list[index++],pt.property);
                                pt.config.dirty = true;
                                pt.update_stream_config_to_ui = true;
                                if (index == mac_list.Count)
                                    index = 0;
                            }
                        }

                        break;
                    }

                case "toolStripMenuItem_port_vid1_config":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.VID1);
                        CommonUse.Spread9.SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col_index);
                        int remembered_port_index = GetPortIndex_ByActiveRowIndex_BasedOnPort(TxStreamConfig.ColType.VID1);
                        // The count is the number of selected ports with an editable VID1 entry,
                        // which is the length of vid_array that the loop below expects.
                        int editable_count = GetEditableCount_BasedOnPort(TxStreamConfig.ColType.VID1);
                        ushort[] vid_array;
                        if (!CommonUse.Forms.GroupConfig.GroupConfig_VID(cFpSpread_tx_stream_Sheet1, editable_count, out vid_array, col_index, remembered_port_index, LanguageManage.L("Group VID Configuration Based On Port")))
                            break;

                        int i = 0;
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.SomeEntryEditalbe(TxStreamConfig.ColType.VID1))
                            {
                                // GroupSet_VID1 applies this port's single VLAN id to its entries.
                                pt.config.GroupSet_VID1(vid_array[i++], pt.config, pt.property, pt.port_cfg);
                                pt.config.dirty = true;
                                pt.update_stream_config_to_ui = true;
                            }
                        }
                        break;
                    }

                case "toolStripMenuItem_stream_vid1_config":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.VID1);
                        CommonUse.Spread9.SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col_index);
                        int remembered_stream_index = GetEntryIndex_ByActiveRowIndex_BasedOnStream(col_index);
                        // The count here is per editable entry across all selected ports, not per
                        // port.
                        int editable_count = GetEditableCount_BasedOnStream(TxStreamConfig.ColType.VID1);
                        ushort[] vid_array;
                       
                           
                        if (!CommonUse.Forms.GroupConfig.GroupConfig_VID(cFpSpread_tx_stream_Sheet1, editable_count, out vid_array, col_index, remembered_stream_index, LanguageManage.L("Group VID Configuration Based On Stream")))
                            break;

                        int i = 0;
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.config != null && pt.config.Count != 0)
                            {
                                foreach (var entry in pt.config.Entries)
                                {
                                    if (entry.IsEditable(TxStreamConfig.ColType.VID1, pt.config, pt.property, pt.port_cfg))
                                    {
                                        // SetVid1 receives the property, while SetVid2 takes only
                                        // the value and SetVid3 takes an int.
                                        entry.SetVid1(vid_array[i++], pt.property);
                                    }
                                }
                              

                                pt.config.dirty = true;
                                pt.update_stream_config_to_ui = true;

                            }
                        }
                        break;
                    }

                case "toolStripMenuItem_port_vid2_config":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.VID2);
                        CommonUse.Spread9.SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col_index);
                        int remembered_port_index = GetPortIndex_ByActiveRowIndex_BasedOnPort(TxStreamConfig.ColType.VID2);
                        // Port-based VID2 follows the VID1 pattern: one value per port that has an
                        // editable VID2 entry.
                        int editable_count = GetEditableCount_BasedOnPort(TxStreamConfig.ColType.VID2);
                        ushort[] vid_array;
                        if(!CommonUse.Forms.GroupConfig.GroupConfig_VID(cFpSpread_tx_stream_Sheet1, editable_count, out vid_array, col_index, remembered_port_index, LanguageManage.L("Group VID Configuration Based On Port")))
                            break;
                        int i = 0;
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.SomeEntryEditalbe(TxStreamConfig.ColType.VID2))
                            {
                                // GroupSet_VID2 applies the port's value to its entries. Only the
                                // stream refresh flag is raised.
                                pt.config.GroupSet_VID2(vid_array[i++], pt.config, pt.property, pt.port_cfg);
                                pt.config.dirty = true;
                                pt.update_stream_config_to_ui = true;
                            }
                        }
                        break;
                    }

                case "toolStripMenuItem_stream_vid2_config":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.VID2);
                        CommonUse.Spread9.SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col_index);
                        int remembered_stream_index = GetEntryIndex_ByActiveRowIndex_BasedOnStream(col_index);
                        // Entry-based count for VID2, matching the nested apply loop below.
                        int editable_count = GetEditableCount_BasedOnStream(TxStreamConfig.ColType.VID2);
                        ushort[] vid_array;
                       
                           
                        if (!CommonUse.Forms.GroupConfig.GroupConfig_VID(cFpSpread_tx_stream_Sheet1, editable_count, out vid_array, col_index, remembered_stream_index, LanguageManage.L("Group VID Configuration Based On Stream")))
                            break;

                        int i = 0;
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.config != null && pt.config.Count != 0)
                            {
                                foreach (var entry in pt.config.Entries)
                                {
                                    if (entry.IsEditable(TxStreamConfig.ColType.VID2, pt.config, pt.property, pt.port_cfg))
                                    {
                                        // SetVid2 takes only the id.
                                        entry.SetVid2(vid_array[i++]);
                                    }
                                }                         
                                pt.config.dirty = true;
                                pt.update_stream_config_to_ui = true;
                            }
                        }
                        break;
                    }


                case "toolStripMenuItem_port_vid3_config":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.VID3);
                        CommonUse.Spread9.SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col_index);
                        int remembered_port_index = GetPortIndex_ByActiveRowIndex_BasedOnPort(TxStreamConfig.ColType.VID3);
                        // Port-based VID3 uses the same count and skip rule as VID1 and VID2.
                        int editable_count = GetEditableCount_BasedOnPort(TxStreamConfig.ColType.VID3);
                        ushort[] vid_array;
                        if(!CommonUse.Forms.GroupConfig.GroupConfig_VID(cFpSpread_tx_stream_Sheet1, editable_count, out vid_array, col_index, remembered_port_index, LanguageManage.L("Group VID Configuration Based On Port")))
                            break;
                        int i = 0;
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.SomeEntryEditalbe(TxStreamConfig.ColType.VID3))
                            {
                                // GroupSet_VID3 applies the port's single value.
                                pt.config.GroupSet_VID3(vid_array[i++], pt.config, pt.property, pt.port_cfg);
                                pt.config.dirty = true;
                                pt.update_stream_config_to_ui = true;
                            }
                        }
                        break;
                    }

                case "toolStripMenuItem_stream_vid3_config":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.VID3);
                        CommonUse.Spread9.SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col_index);
                        int remembered_stream_index = GetEntryIndex_ByActiveRowIndex_BasedOnStream(col_index);
                        // Entry-based count for VID3. Each editable entry consumes one element
                        // below.
                        int editable_count = GetEditableCount_BasedOnStream(TxStreamConfig.ColType.VID3);
                        ushort[] vid_array;
                       
                           
                        if (!CommonUse.Forms.GroupConfig.GroupConfig_VID(cFpSpread_tx_stream_Sheet1, editable_count, out vid_array, col_index, remembered_stream_index, LanguageManage.L("Group VID Configuration Based On Stream")))
                            break;

                        int i = 0;
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.config != null && pt.config.Count != 0)
                            {
                                foreach (var entry in pt.config.Entries)
                                {
                                    if (entry.IsEditable(TxStreamConfig.ColType.VID3, pt.config, pt.property, pt.port_cfg))
                                    {
                                        // SetVid3 takes an int, so the ushort from the dialog is
                                        // widened here.
                                        entry.SetVid3((int) vid_array[i++]);
                                    }
                                }


                                pt.config.dirty = true;
                                pt.update_stream_config_to_ui = true;

                            }
                        }
                        break;
                    }

                case "toolStripMenuItem_port_dip_config":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.DIP);
                        CommonUse.Spread9.SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col_index);
                        // Port index for the DIP column, taken after the active cell has been
                        // moved there.
                        int remembered_port_index = GetPortIndex_ByActiveRowIndex_BasedOnPort(TxStreamConfig.ColType.DIP);

                        List<byte[]> dip_list = new List<byte[]>();
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.config != null && pt.config.Count != 0 && pt.SomeEntryEditalbe(TxStreamConfig.ColType.DIP))
                            {

                                // Each port's first entry seeds the dialog with that port's
                                // current DIP. The list order matches the apply loop, which uses
                                // the same filter.
                                dip_list.Add(pt.config[0].GetDIPv4());
                            }
                        }
                        // GroupConfig_IPv4 is the IPv4 counterpart of the MAC dialog and takes the
                        // list by ref in the same way.
                        if (!CommonUse.Forms.GroupConfig.GroupConfig_IPv4(cFpSpread_tx_stream_Sheet1,
                             LanguageManage.L("Group DIP Configuration Based On Port"),
                             "DIP",
                             ref dip_list,
                             col_index,
                             remembered_port_index))
                            break;

                        int i = 0;
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.config != null && pt.config.Count != 0 && pt.SomeEntryEditalbe(TxStreamConfig.ColType.DIP))
                            {
                                List<byte[]> l = new List<byte[]>() { dip_list[i++] };

                                // GroupSet_DIPv4 takes a list, so the one address is wrapped as in
                                // the MAC cases.
                                pt.config.GroupSet_DIPv4(l, pt.config, pt.property, pt.port_cfg);
                                pt.config.dirty = true;
                                pt.update_stream_config_to_ui = true;
                            }
                        }
                        break;
                    }

                case "toolStripMenuItem_stream_dip_config":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.DIP);
                        CommonUse.Spread9.SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col_index);
                        // Stream-based DIP gathers editable addresses in sel_ports_ order and then
                        // entry order.
                        int remembered_stream_index = GetEntryIndex_ByActiveRowIndex_BasedOnStream(col_index);

                        List<byte[]> dip_list = new List<byte[]>();
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.config != null && pt.config.Count != 0)
                            {
                                // GetEditableDIPv4List returns this port's editable DIPs in entry
                                // order, which is the order the apply loop below writes them back.
                                dip_list.AddRange(pt.config.GetEditableDIPv4List(pt.config, pt.property, pt.port_cfg));
                            }
                        }
                        if (!CommonUse.Forms.GroupConfig.GroupConfig_IPv4(cFpSpread_tx_stream_Sheet1,
                             LanguageManage.L("Group DIP Configuration Based On Stream"),
                             "DIP",
                             ref dip_list,
                             col_index,
                             remembered_stream_index))
                            break;

                        int i = 0;
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.config != null && pt.config.Count != 0)
                            {
                                foreach (var entry in pt.config.Entries)
                                {
                                    if (entry.IsEditable(TxStreamConfig.ColType.DIP, pt.config, pt.property, pt.port_cfg))
                                    {
                                        // One dip_list element per editable entry, in the same
                                        // order the list was built.
                                        entry.SetDIPv4(dip_list[i++], pt.property);
                                    }
                                }

                                pt.config.dirty = true;
                                pt.update_stream_config_to_ui = true;

                            }
                        }
                        break;
                    }


                case "toolStripMenuItem_copydip":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.DIP);
                        // DIP copies are tagged as IPv4 data, which both the DIP paste and the SIP
                        // paste read.
                        CommonUse.Spread9.SpGridHelper.CopySelectCellsValue(cFpSpread_tx_stream_Sheet1, col_index, CommonUse.Clipboard.DataType.IPv4);
                        break;

                    }

                case "toolStripMenuItem_pastedip":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.DIP);
                        // The IPv4 clipboard data is converted to bytes once and reused cyclically
                        // over the selected range.
                        List<byte[]> mac_list = Helper_IP.IPv4StringArrToByteList(CommonUse.Clipboard.GetDataAsStringArr(CommonUse.Clipboard.DataType.IPv4));
                        // Selected rows in the stream grid. Only their first and last indices
                        // bound the loop.
                        int[] rows = SpGridHelper.GetSelectedRows(this.cFpSpread_tx_stream_Sheet1);
                        if (rows == null || rows.Length == 0)
                            break;

                        int index = 0;

                        for (row = rows.First(); row <= rows.Last(); row++)
                        {
                            TxEntry entry = GetConfigEntryByGridRowIndex(row);
                            // Unlike the DA and SA pastes, this paste skips rows whose entry
                            // belongs to a port outside sel_ports_ or whose DIP cell is locked.
                            // Skipped rows do not advance the clipboard index, and only ports that
                            // received a value are marked dirty.
                            if (entry != null && this.sel_ports_.ContainsKey(entry.uid))
                            {
                                // The port comes from sel_ports_ by the entry's uid, which is the
                                // key the containment check above used.
                                Port pt = this.sel_ports_[entry.uid];
                                if(entry.IsEditable(TxStreamConfig.ColType.DIP,pt.config,pt.property,pt.port_cfg))
                                {
                                    // The clipboard index advances only here, on an entry that
                                    // actually receives a value, so locked or unselected rows do
                                    // not consume addresses.
                                    entry.SetDIPv4(mac_list[index++], pt.property);
                                    if (index == mac_list.Count)
                                        index = 0;
                                    pt.config.dirty = true;
                                    pt.update_stream_config_to_ui= true;
                                }
                                
                            }
                        }

                        break;
                    }

                case "toolStripMenuItem_port_sip_config":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.SIP);
                        CommonUse.Spread9.SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col_index);
                        // Port index for the SIP column.
                        int remembered_port_index = GetPortIndex_ByActiveRowIndex_BasedOnPort(TxStreamConfig.ColType.SIP);

                        List<byte[]> sip_list = new List<byte[]>();
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.config != null && pt.config.Count != 0 && pt.SomeEntryEditalbe(TxStreamConfig.ColType.SIP))
                            {
                                // Each qualifying port's first entry supplies the SIP the dialog
                                // shows for it.
                                sip_list.Add(pt.config[0].GetSIPv4());
                            }
                        }
                        if (!CommonUse.Forms.GroupConfig.GroupConfig_IPv4(cFpSpread_tx_stream_Sheet1,
                             LanguageManage.L("Group SIP Configuration Based On Port"),
                             "SIP",
                             ref sip_list,
                             col_index,
                             remembered_port_index))
                            break;

                        int i = 0;
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.config != null && pt.config.Count != 0 && pt.SomeEntryEditalbe(TxStreamConfig.ColType.SIP))
                            {
                                List<byte[]> l = new List<byte[]>() { sip_list[i++] };
                                // GroupSet_SIPv4 applies this port's single address.
                                pt.config.GroupSet_SIPv4(l, pt.config, pt.property, pt.port_cfg);
                                pt.config.dirty = true;
                                pt.update_stream_config_to_ui = true;
                            }
                        }
                        break;
                    }

                case "toolStripMenuItem_stream_sip_config":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.SIP);
                        CommonUse.Spread9.SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col_index);
                        int remembered_stream_index = GetEntryIndex_ByActiveRowIndex_BasedOnStream(col_index);

                        List<byte[]> sip_list = new List<byte[]>();
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.config != null && pt.config.Count != 0)
                            {
                                // Editable SIPs from each port in entry order, concatenated in
                                // sel_ports_ order.
                                sip_list.AddRange(pt.config.GetEditableSIPv4List(pt.config, pt.property, pt.port_cfg));
                            }
                        }
                        if (!CommonUse.Forms.GroupConfig.GroupConfig_IPv4(cFpSpread_tx_stream_Sheet1,
                             LanguageManage.L("Group SIP Configuration Based On Stream"),
                             "SIP",
                             ref sip_list,
                             col_index,
                             remembered_stream_index))
                            break;

                        int i = 0;
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.config != null && pt.config.Count != 0)
                            {
                                foreach (var entry in pt.config.Entries)
                                {
                                    if (entry.IsEditable(TxStreamConfig.ColType.SIP, pt.config, pt.property, pt.port_cfg))
                                    {
                                        // One sip_list element per editable entry.
                                        entry.SetSIPv4(sip_list[i++], pt.property);
                                    }
                                }

                                pt.config.dirty = true;
                                pt.update_stream_config_to_ui = true;
                            }
                        }
                        break;
                    }


                case "toolStripMenuItem_copysip":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.SIP);
                        // Tagged as IPv4 data like the DIP copy, so a SIP copy can also be pasted
                        // into the DIP column.
                        CommonUse.Spread9.SpGridHelper.CopySelectCellsValue(cFpSpread_tx_stream_Sheet1, col_index, CommonUse.Clipboard.DataType.IPv4);
                        break;

                    }

                case "toolStripMenuItem_pastesip":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.SIP);
                        // Same filtered cyclic paste as DIP, applied to the SIP column. At least
                        // one address must be on the clipboard for the first editable entry row.
                        List<byte[]> mac_list = Helper_IP.IPv4StringArrToByteList(CommonUse.Clipboard.GetDataAsStringArr(CommonUse.Clipboard.DataType.IPv4));
                        int[] rows = SpGridHelper.GetSelectedRows(this.cFpSpread_tx_stream_Sheet1);
                        if (rows == null || rows.Length == 0)
                            break;

                        int index = 0;

                        for (row = rows.First(); row <= rows.Last(); row++)
                        {
                            TxEntry entry = GetConfigEntryByGridRowIndex(row);
                            if (entry != null && this.sel_ports_.ContainsKey(entry.uid))
                            {
                                Port pt = this.sel_ports_[entry.uid];
                                if (entry.IsEditable(TxStreamConfig.ColType.SIP, pt.config, pt.property, pt.port_cfg))
                                {
                                    // Only selected, editable entries consume a value. The index
                                    // wraps to 0 once every address has been used.
                                    entry.SetSIPv4(mac_list[index++], pt.property);
                                    if (index == mac_list.Count)
                                        index = 0;
                                    pt.config.dirty = true;
                                    pt.update_stream_config_to_ui = true;
                                }

                            }
                        }

                        break;
                    }

                case "toolStripMenuItem_port_dipv6_config":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.DIPv6);
                        CommonUse.Spread9.SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col_index);
                        // Port index for the DIPv6 column.
                        int remembered_port_index = GetPortIndex_ByActiveRowIndex_BasedOnPort(TxStreamConfig.ColType.DIPv6);

                        List<byte[]> dipv6_list = new List<byte[]>();
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.config != null && pt.config.Count != 0 && pt.SomeEntryEditalbe(TxStreamConfig.ColType.DIPv6))
                            {

                                // The IPv6 cases mirror the IPv4 ones, with the same ordering rule
                                // between the seeded list and the apply loop.
                                dipv6_list.Add(pt.config[0].GetDIPv6());
                            }
                        }
                        // The IPv6 dialog takes the list by ref like the IPv4 and MAC dialogs. Its
                        // length must stay equal to the number of qualifying ports.
                        if (!CommonUse.Forms.GroupConfig.GroupConfig_IPv6(cFpSpread_tx_stream_Sheet1,
                             LanguageManage.L("Group DIP Configuration Based On Port"),
                             "DIP",
                             ref dipv6_list,
                             col_index,
                             remembered_port_index))
                            break;

                        int i = 0;
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.config != null && pt.config.Count != 0 && pt.SomeEntryEditalbe(TxStreamConfig.ColType.DIPv6))
                            {
                                List<byte[]> l = new List<byte[]>() { dipv6_list[i++] };

                                // GroupSet_DIPv6 applies this port's one address, wrapped in a
                                // list.
                                pt.config.GroupSet_DIPv6(l, pt.config, pt.property, pt.port_cfg);
                                pt.config.dirty = true;
                                pt.update_stream_config_to_ui = true;
                            }
                        }
                        break;
                    }

                case "toolStripMenuItem_stream_dipv6_config":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.DIPv6);
                        CommonUse.Spread9.SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col_index);
                        int remembered_stream_index = GetEntryIndex_ByActiveRowIndex_BasedOnStream(col_index);

                        List<byte[]> dipv6_list = new List<byte[]>();
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.config != null && pt.config.Count != 0)
                            {
                                // Editable IPv6 destination addresses in entry order, appended
                                // port by port.
                                dipv6_list.AddRange(pt.config.GetEditableDIPv6List(pt.config, pt.property, pt.port_cfg));
                            }
                        }
                        if (!CommonUse.Forms.GroupConfig.GroupConfig_IPv6(cFpSpread_tx_stream_Sheet1,
                             LanguageManage.L("Group DIP Configuration Based On Stream"),
                             "DIP",
                             ref dipv6_list,
                             col_index,
                             remembered_stream_index))
                            break;

                        int i = 0;
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.config != null && pt.config.Count != 0)
                            {
                                foreach (var entry in pt.config.Entries)
                                {
                                    if (entry.IsEditable(TxStreamConfig.ColType.DIPv6, pt.config, pt.property, pt.port_cfg))
                                    {
                                        // SetDIPv6 takes only the address, with no property.
                                        entry.SetDIPv6(dipv6_list[i++]);
                                    }
                                }

                                pt.config.dirty = true;
                                pt.update_stream_config_to_ui = true;

                            }
                        }
                        break;
                    }


                case "toolStripMenuItem_copydipv6":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.DIPv6);
                        // IPv6 copies are tagged as IPv6 data and are read by the DIPv6 and SIPv6
                        // pastes.
                        CommonUse.Spread9.SpGridHelper.CopySelectCellsValue(cFpSpread_tx_stream_Sheet1, col_index, CommonUse.Clipboard.DataType.IPv6);
                        break;

                    }

                case "toolStripMenuItem_pastedipv6":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.DIPv6);
                        // IPv6 clipboard strings are converted to bytes once with
                        // IPv6StringArrToByteList, then reused cyclically.
                        List<byte[]> mac_list = Helper_IP.IPv6StringArrToByteList(CommonUse.Clipboard.GetDataAsStringArr(CommonUse.Clipboard.DataType.IPv6));
                        int[] rows = SpGridHelper.GetSelectedRows(this.cFpSpread_tx_stream_Sheet1);
                        if (rows == null || rows.Length == 0)
                            break;

                        int index = 0;

                        for (row = rows.First(); row <= rows.Last(); row++)
                        {
                            TxEntry entry = GetConfigEntryByGridRowIndex(row);
                            if (entry != null && this.sel_ports_.ContainsKey(entry.uid))
                            {
                                Port pt = this.sel_ports_[entry.uid];
                                // Only editable entries of selected ports receive a pasted value.
                                // Each one advances the cyclic clipboard index by one.
                                if (entry.IsEditable(TxStreamConfig.ColType.DIPv6, pt.config, pt.property, pt.port_cfg))
                                {
                                    // At least one IPv6 address must be on the clipboard for the
                                    // first editable entry row.
                                    entry.SetDIPv6(mac_list[index++]);
                                    if (index == mac_list.Count)
                                        index = 0;
                                    pt.config.dirty = true;
                                    pt.update_stream_config_to_ui = true;
                                }

                            }
                        }

                        break;
                    }

                case "toolStripMenuItem_port_sipv6_config":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.SIPv6);
                        CommonUse.Spread9.SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col_index);
                        // Port index for the SIPv6 column.
                        int remembered_port_index = GetPortIndex_ByActiveRowIndex_BasedOnPort(TxStreamConfig.ColType.SIPv6);

                        List<byte[]> sipv6_list = new List<byte[]>();
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.config != null && pt.config.Count != 0 && pt.SomeEntryEditalbe(TxStreamConfig.ColType.SIPv6))
                            {
                                // Each qualifying port's first entry seeds the dialog with that
                                // port's current SIPv6.
                                sipv6_list.Add(pt.config[0].GetSIPv6());
                            }
                        }
                        if (!CommonUse.Forms.GroupConfig.GroupConfig_IPv6(cFpSpread_tx_stream_Sheet1,
                             LanguageManage.L("Group SIP Configuration Based On Port"),
                             "SIP",
                             ref sipv6_list,
                             col_index,
                             remembered_port_index))
                            break;

                        int i = 0;
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.config != null && pt.config.Count != 0 && pt.SomeEntryEditalbe(TxStreamConfig.ColType.SIPv6))
                            {
                                List<byte[]> l = new List<byte[]>() { sipv6_list[i++] };
                                // GroupSet_SIPv6 applies this port's one address, wrapped in a
                                // list.
                                pt.config.GroupSet_SIPv6(l, pt.config, pt.property, pt.port_cfg);
                                pt.config.dirty = true;
                                pt.update_stream_config_to_ui = true;
                            }
                        }
                        break;
                    }

                case "toolStripMenuItem_stream_sipv6_config":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.SIPv6);
                        CommonUse.Spread9.SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col_index);
                        int remembered_stream_index = GetEntryIndex_ByActiveRowIndex_BasedOnStream(col_index);

                        List<byte[]> sipv6_list = new List<byte[]>();
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.config != null && pt.config.Count != 0)
                            {
                                // Editable IPv6 source addresses in entry order, appended port by
                                // port in sel_ports_ order.
                                sipv6_list.AddRange(pt.config.GetEditableSIPv6List(pt.config, pt.property, pt.port_cfg));
                            }
                        }
                        if (!CommonUse.Forms.GroupConfig.GroupConfig_IPv6(cFpSpread_tx_stream_Sheet1,
                             LanguageManage.L("Group SIP Configuration Based On Stream"),
                             "SIP",
                             ref sipv6_list,
                             col_index,
                             remembered_stream_index))
                            break;

                        int i = 0;
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.config != null && pt.config.Count != 0)
                            {
                                foreach (var entry in pt.config.Entries)
                                {
                                    if (entry.IsEditable(TxStreamConfig.ColType.SIPv6, pt.config, pt.property, pt.port_cfg))
                                    {
                                        // One sipv6_list element per editable entry, matching the
                                        // gather order above.
                                        entry.SetSIPv6(sipv6_list[i++]);
                                    }
                                }

                                pt.config.dirty = true;
                                pt.update_stream_config_to_ui = true;

                            }
                        }
                        break;
                    }



                case "toolStripMenuItem_copysipv6":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.SIPv6);
                        // Tagged as IPv6 data, so a SIPv6 copy can be pasted into either IPv6
                        // column.
                        CommonUse.Spread9.SpGridHelper.CopySelectCellsValue(cFpSpread_tx_stream_Sheet1, col_index, CommonUse.Clipboard.DataType.IPv6);
                        break;

                    }

                case "toolStripMenuItem_pastesipv6":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.SIPv6);
                        // Same filtered cyclic paste as DIPv6, on the SIPv6 column. The clipboard
                        // must hold at least one address.
                        List<byte[]> mac_list = Helper_IP.IPv6StringArrToByteList(CommonUse.Clipboard.GetDataAsStringArr(CommonUse.Clipboard.DataType.IPv6));
                        int[] rows = SpGridHelper.GetSelectedRows(this.cFpSpread_tx_stream_Sheet1);
                        if (rows == null || rows.Length == 0)
                            break;

                        int index = 0;

                        for (row = rows.First(); row <= rows.Last(); row++)
                        {
                            TxEntry entry = GetConfigEntryByGridRowIndex(row);
                            if (entry != null && this.sel_ports_.ContainsKey(entry.uid))
                            {
                                Port pt = this.sel_ports_[entry.uid];
                                if (entry.IsEditable(TxStreamConfig.ColType.SIPv6, pt.config, pt.property, pt.port_cfg))
                                {
                                    // Each editable selected entry consumes one address, and the
                                    // index wraps at mac_list.Count.
                                    entry.SetSIPv6(mac_list[index++]);
                                    if (index == mac_list.Count)
                                        index = 0;
                                    pt.config.dirty = true;
                                    pt.update_stream_config_to_ui = true;
                                }

                            }
                        }

                        break;
                    }

                case "toolStripMenuItem_port_tcp_dport":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.TCP_DPORT);
                        CommonUse.Spread9.SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col_index);
                        int remembered_port_index = GetPortIndex_ByActiveRowIndex_BasedOnPort(TxStreamConfig.ColType.TCP_DPORT);
                        int editable_count = GetEditableCount_BasedOnPort(TxStreamConfig.ColType.TCP_DPORT);
                        ushort[] port_array;
                        // Port numbers follow the same port-based rule. One value goes to each
                        // port that has an editable entry in the column, in sel_ports_ order.
                        if(!CommonUse.Forms.GroupConfig.GroupConfig_PortNumber(cFpSpread_tx_stream_Sheet1,
                            LanguageManage.L("Group TCP DPort Configuration Based On Port"),
                            LanguageManage.L("TCP DPort"),
                            editable_count, out port_array, col_index, remembered_port_index))
                            break;
                        int i = 0;
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.SomeEntryEditalbe(TxStreamConfig.ColType.TCP_DPORT))
                            {
                                // GroupSet_TCPDPort applies this port's single value to its
                                // entries.
                                pt.config.GroupSet_TCPDPort(port_array[i++], pt.config, pt.property, pt.port_cfg);
                                pt.config.dirty = true;
                                pt.update_stream_config_to_ui = true;
                            }
                        }
                        break;
                    }

                case "toolStripMenuItem_stream_tcp_dport":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.TCP_DPORT);
                        CommonUse.Spread9.SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col_index);
                        int remembered_stream_index = GetEntryIndex_ByActiveRowIndex_BasedOnStream(col_index);
                        int editable_count = GetEditableCount_BasedOnStream(TxStreamConfig.ColType.TCP_DPORT);
                        ushort[] port_array;
                       
                           
                        // The stream-based dialog call passes a trailing 0 that the port-based TCP
                        // calls leave out. The UDP calls pass it in both modes.
                        if (!CommonUse.Forms.GroupConfig.GroupConfig_PortNumber(cFpSpread_tx_stream_Sheet1,
                            LanguageManage.L("Group TCP DPort Configuration Based On Stream"),
                            LanguageManage.L("TCP DPort"),
                            editable_count, out port_array, col_index, remembered_stream_index, 0))
                            break;

                        int i = 0;
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.config != null && pt.config.Count != 0)
                            {
                                foreach (var entry in pt.config.Entries)
                                {
                                    // One port number is consumed per editable entry. This keeps i
                                    // aligned with the count the dialog was given.
                                    if (entry.IsEditable(TxStreamConfig.ColType.TCP_DPORT, pt.config, pt.property, pt.port_cfg))
                                    {
                                        // SetTCPDport writes one entry's destination port.
                                        entry.SetTCPDport(port_array[i++]);
                                    }
                                }
                                       
                                pt.config.dirty = true;
                                pt.update_stream_config_to_ui = true;
                            }
                        }
                        break;
                    }




                case "toolStripMenuItem_port_tcp_sport":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.TCP_SPORT);
                        CommonUse.Spread9.SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col_index);
                        int remembered_port_index = GetPortIndex_ByActiveRowIndex_BasedOnPort(TxStreamConfig.ColType.TCP_SPORT);
                        // One value per selected port with an editable TCP_SPORT entry. That is
                        // the length of port_array.
                        int editable_count = GetEditableCount_BasedOnPort(TxStreamConfig.ColType.TCP_SPORT);
                        ushort[] port_array;
                        if(!CommonUse.Forms.GroupConfig.GroupConfig_PortNumber(cFpSpread_tx_stream_Sheet1,
                             LanguageManage.L("Group TCP SPort Configuration Based On Port"),
                             LanguageManage.L("TCP SPort"),
                             editable_count, out port_array, col_index, remembered_port_index))
                            break;
                        int i = 0;
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.SomeEntryEditalbe(TxStreamConfig.ColType.TCP_SPORT))
                            {
                                // GroupSet_TCPSPort applies this port's single value to its
                                // entries.
                                pt.config.GroupSet_TCPSPort(port_array[i++], pt.config, pt.property, pt.port_cfg);
                                pt.config.dirty = true;
                                pt.update_stream_config_to_ui = true;
                            }
                        }
                        break;
                    }

                case "toolStripMenuItem_stream_tcp_sport":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.TCP_SPORT);
                        CommonUse.Spread9.SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col_index);
                        int remembered_stream_index = GetEntryIndex_ByActiveRowIndex_BasedOnStream(col_index);
                        // Entry-based count for TCP_SPORT, consumed one per editable entry below.
                        int editable_count = GetEditableCount_BasedOnStream(TxStreamConfig.ColType.TCP_SPORT);
                        ushort[] port_array;
                       
                           
                        if (!CommonUse.Forms.GroupConfig.GroupConfig_PortNumber(cFpSpread_tx_stream_Sheet1,
                              LanguageManage.L("Group TCP SPort Configuration Based On Stream"),
                              LanguageManage.L("TCP SPort"),
                              editable_count, out port_array, col_index, remembered_stream_index, 0))
                            break;

                        int i = 0;
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.config != null && pt.config.Count != 0)
                            {
                                foreach (var entry in pt.config.Entries)
                                {
                                    if (entry.IsEditable(TxStreamConfig.ColType.TCP_SPORT, pt.config, pt.property, pt.port_cfg))
                                    {
                                        // SetTCPSport writes one entry's source port.
                                        entry.SetTCPSport(port_array[i++]);
                                    }
                                }
                                        
                                pt.config.dirty = true;
                                pt.update_stream_config_to_ui = true;
                            }
                        }
                        break;
                    }

                case "toolStripMenuItem_port_udp_dport":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.UDP_DPORT);
                        CommonUse.Spread9.SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col_index);
                        int remembered_port_index = GetPortIndex_ByActiveRowIndex_BasedOnPort(TxStreamConfig.ColType.UDP_DPORT);
                        // Port-based UDP DPort count. The loop below skips ports without an
                        // editable UDP_DPORT entry in the same way.
                        int editable_count = GetEditableCount_BasedOnPort(TxStreamConfig.ColType.UDP_DPORT);
                        ushort[] port_array;
                        if(!CommonUse.Forms.GroupConfig.GroupConfig_PortNumber(cFpSpread_tx_stream_Sheet1,
                            LanguageManage.L("Group UDP DPort Configuration Based On Port"),
                            LanguageManage.L("UDP DPort"),
                            editable_count, out port_array, col_index, remembered_port_index, 0))
                            break;

                        int i = 0;
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.SomeEntryEditalbe(TxStreamConfig.ColType.UDP_DPORT))
                            {
                                // GroupSet_UDPDPort applies the port's value to its entries.
                                pt.config.GroupSet_UDPDPort(port_array[i++], pt.config, pt.property, pt.port_cfg);
                                pt.config.dirty = true;
                                pt.update_stream_config_to_ui = true;
                            }
                        }
                        break;
                    }


                case "toolStripMenuItem_stream_udp_dport":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.UDP_DPORT);
                        CommonUse.Spread9.SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col_index);
                        int remembered_stream_index = GetEntryIndex_ByActiveRowIndex_BasedOnStream(col_index);
                        // Entry-based count for UDP_DPORT across all selected ports.
                        int editable_count = GetEditableCount_BasedOnStream(TxStreamConfig.ColType.UDP_DPORT);
                        ushort[] port_array;
                       
                           
                        if (!CommonUse.Forms.GroupConfig.GroupConfig_PortNumber(cFpSpread_tx_stream_Sheet1,
                            LanguageManage.L("Group UDP DPort Configuration Based On Stream"),
                            LanguageManage.L("UDP DPort"),
                            editable_count, out port_array, col_index, remembered_stream_index, 0))
                            break;

                        int i = 0;
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.config != null && pt.config.Count != 0)
                            {
                                foreach (var entry in pt.config.Entries)
                                {
                                    if (entry.IsEditable(TxStreamConfig.ColType.UDP_DPORT, pt.config, pt.property, pt.port_cfg))
                                    {
                                        // SetUDPDport writes one entry's destination port.
                                        entry.SetUDPDport(port_array[i++]);
                                    }
                                }

                                pt.config.dirty = true;
                                pt.update_stream_config_to_ui = true;
                            }
                        }
                        break;
                    }

                case "toolStripMenuItem_port_udp_sport":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.UDP_SPORT);
                        CommonUse.Spread9.SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col_index);
                        int remembered_port_index = GetPortIndex_ByActiveRowIndex_BasedOnPort(TxStreamConfig.ColType.UDP_SPORT);
                        // Port-based UDP SPort count, used with the same skip rule as the loop
                        // below.
                        int editable_count = GetEditableCount_BasedOnPort(TxStreamConfig.ColType.UDP_SPORT);
                        ushort[] port_array;
                        if(!CommonUse.Forms.GroupConfig.GroupConfig_PortNumber(cFpSpread_tx_stream_Sheet1,
                            LanguageManage.L("Group UDP SPort Configuration Based On Port"),
                            LanguageManage.L("UDP SPort"),
                            editable_count, out port_array, col_index, remembered_port_index, 0))
                            break;
                        int i = 0;
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.SomeEntryEditalbe(TxStreamConfig.ColType.UDP_SPORT))
                            {
                                // GroupSet_UDPSPort applies the port's single value.
                                pt.config.GroupSet_UDPSPort(port_array[i++], pt.config, pt.property, pt.port_cfg);
                                pt.config.dirty = true;
                                pt.update_stream_config_to_ui = true;
                            }
                        }
                        break;
                    }


                case "toolStripMenuItem_stream_udp_sport":
                    {
                        int col_index = GetColIndex_TxStream(TxStreamConfig.ColType.UDP_SPORT);
                        CommonUse.Spread9.SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col_index);
                        int remembered_stream_index = GetEntryIndex_ByActiveRowIndex_BasedOnStream(col_index);
                        // Entry-based count for UDP_SPORT.
                        int editable_count = GetEditableCount_BasedOnStream(TxStreamConfig.ColType.UDP_SPORT);
                        ushort[] port_array;
                       
                           
                        if (!CommonUse.Forms.GroupConfig.GroupConfig_PortNumber(cFpSpread_tx_stream_Sheet1,
                            LanguageManage.L("Group UDP SPort Configuration Based On Stream"),
                            LanguageManage.L("UDP SPort"),
                            editable_count, out port_array, col_index, remembered_stream_index, 0))
                            break;
                        int i = 0;
                        foreach (Port pt in sel_ports_.Values)
                        {
                            if (pt.config != null && pt.config.Count != 0)
                            {
                                foreach (var entry in pt.config.Entries)
                                {
                                    if (entry.IsEditable(TxStreamConfig.ColType.UDP_SPORT, pt.config, pt.property, pt.port_cfg))
                                    {
                                        // SetUDPSport writes one entry's source port, consuming
                                        // one array element.
                                        entry.SetUDPSport(port_array[i++]);
                                    }
                                }

                                pt.config.dirty = true;
                                pt.update_stream_config_to_ui = true;
                            }
                        }
                        break;
                    }


                case "ToolStripMenuItem_start_tx_group1":
                    {
                        // The group start and stop items live in a separate menu,
                        // contextMenuStrip_group_tx. That menu is hidden explicitly because the
                        // sender hidden at the top may be a different strip.
                        contextMenuStrip_group_tx.Hide();

                        // The group number passed here is the same 1 to 5 value that the stream
                        // group cases assign with GroupSet_Group. Group 0 means no group and has
                        // no start item.
                        GroupStartTx(1);

                        break;
                    }

                case "ToolStripMenuItem_start_tx_group2":
                    {
                        contextMenuStrip_group_tx.Hide();
                        // Group 2 start, hidden and dispatched the same way as group 1.
                        GroupStartTx(2);
                        break;
                    }

                case "ToolStripMenuItem_start_tx_group3":
                    {
                        contextMenuStrip_group_tx.Hide();
                        // Group 3 start.
                        GroupStartTx(3);
                        break;
                    }

                case "ToolStripMenuItem_start_tx_group4":
                    {
                        contextMenuStrip_group_tx.Hide();
                        // Group 4 start.
                        GroupStartTx(4);
                        break;
                    }

                case "ToolStripMenuItem_start_tx_group5":
                    {
                        contextMenuStrip_group_tx.Hide();
                        // Group 5 start. The start and stop cases keep need_update_window true, so
                        // the grids are rebuilt after them too.
                        GroupStartTx(5);
                        break;
                    }

                // Stopping uses the same group numbering as starting, 1 to 5.
                case "ToolStripMenuItem_stop_tx_group1":
                    {
                        contextMenuStrip_group_tx.Hide();
                        // GroupStopTx receives the same group number that GroupSet_Group assigns.
                        GroupStopTx(1);
                        break;
                    }

                case "ToolStripMenuItem_stop_tx_group2":
                    {
                        contextMenuStrip_group_tx.Hide();
                        // Group 2 stop.
                        GroupStopTx(2);
                        break;
                    }

                case "ToolStripMenuItem_stop_tx_group3":
                    {
                        contextMenuStrip_group_tx.Hide();
                        // Group 3 stop.
                        GroupStopTx(3);
                        break;
                    }

                case "ToolStripMenuItem_stop_tx_group4":
                    {
                        contextMenuStrip_group_tx.Hide();
                        // Group 4 stop.
                        GroupStopTx(4);
                        break;
                    }

                case "ToolStripMenuItem_stop_tx_group5":
                    {
                        contextMenuStrip_group_tx.Hide();
                        // Group 5 stop, the last group item in the menu.
                        GroupStopTx(5);
                        break;
                    }

                #endregion //menuItem clicked
            }

            // Every config-changing case ends up here. All three refresh flags are raised before
            // TransferDataToWindow, so the toolbar and both grids are rebuilt from the edited
            // config in one pass rather than per port.
            if (need_update_window)
            {
                update_toolbar = true;
                update_tx_ctrl_grid = true;
                update_stream_grid = true;
                // One rebuild covers all ports. Per-port update flags raised in the cases above
                // tell the rebuild which port rows changed.
                TransferDataToWindow();
            }

        }
        #endregion

    }
}
