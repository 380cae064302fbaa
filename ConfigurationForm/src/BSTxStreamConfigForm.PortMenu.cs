/*
 * Handles clicks on the port context menu of the Tx stream spreadsheet by applying one group-wide
 * setting to the selected port's stream configuration and then refreshing the form. The handler
 * reads a port key from the Tag of toolStripMenuItem_port_name and looks it up in sel_ports_. If
 * the key is absent, it returns with nothing changed. Otherwise the clicked item's Name picks one
 * group call on info.config: a boolean column set on, off or inverted, a length step, a payload
 * pattern, an error mode, or an alias. After that call, the config is marked dirty and the port's
 * refresh flags are raised. Then three form-level update flags are set before TransferDataToWindow
 * is called.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using BrineTia;
using Configuration;
using CommonUse;
using CommonUse.Controls;
using CommonUse.Language;
using CommonUse.Forms;

namespace ConfigurationForm
{
    public partial class BSTxStreamConfigForm : Form
    {
        /// <summary>
        /// Runs once per menu click. The port key must already be stored in
        /// toolStripMenuItem_port_name.Tag when the menu opens, and that port must be in
        /// sel_ports_. Every path that passes the lookup ends in the refresh block after the
        /// switch, including a click on an item whose Name matches no case.
        /// </summary>
        private void contextMenuStrip_port_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            bool to_update = true;
            // Convert.ToUInt32 on an object returns 0 for a null Tag, so a missing Tag looks up
            // key 0. A Tag that cannot be converted to an unsigned 32-bit value throws here,
            // before any state is touched.
            uint port        = Convert.ToUInt32(this.toolStripMenuItem_port_name.Tag);
            // A key not in sel_ports_ exits before the switch and before the refresh block, so no
            // flag or dirty mark is set and the window is not refreshed.
            if (!this.sel_ports_.ContainsKey(port))
                return;
            // info is the shared per-port entry held in sel_ports_. The flags set on it below
            // change that entry itself, so later readers of sel_ports_ see the updated flags.
            BSTxStreamConfigForm.Port info = this.sel_ports_[port];
            // Adds one to the row index GetPortRowIndex_TxStream returns for the cid, bid and pid
            // triple. For example, a returned index of 4 gives 5. Of all the cases, only the alias
            // case uses this value, passing it to GroupConfig_Alias.
            int port_row_index = GetPortRowIndex_TxStream(info.cid, info.bid, info.pid) + 1;
            int port_id = info.config.Count;
            // The switch compares the clicked item's Name as an ordinal string. Each case label
            // must equal the designer Name of its ToolStripItem character for character, spelling
            // included. If a name does not match, the click skips every case and only reaches the
            // refresh.
            string name = e.ClickedItem.Name;
            // The cases fall into five kinds. Boolean columns and length steps set both
            // update_tx_config_to_ui and update_stream_config_to_ui. Alias, payload and error-mode
            // cases set only update_stream_config_to_ui. Keep this split when adding a case of an
            // existing kind.
            switch(name) {
                // First of a three-item pattern that repeats for ENABLE, NULL_STREAM, XTAG,
                // APPEND_CRC, VLAN1, VLAN2, VLAN3, IPV4, IPV6, TCP and UDP. The pattern is set to
                // true, set to false, and invert.
                case "toolStripMenuItem_select_enable":
                    // info.config is both the receiver and an argument of the group call,
                    // alongside the port's speed, property and port_cfg. The column type picks
                    // which boolean field the call works on.
                    info.config.GrouSet_boolType(TxStreamConfig.ColType.ENABLE, true, info.speed, info.config, info.property, info.port_cfg);
                    // The dirty mark is set after the group call has returned. If that call
                    // throws, the switch is left before this line, so the config is not marked
                    // dirty and no refresh is reached.
                    info.config.dirty = true;
                    // The boolean cases raise both per-port refresh flags, because the group call
                    // is passed port-level data (speed, port_cfg) as well as the stream config.
                    info.update_tx_config_to_ui = true;
                    info.update_stream_config_to_ui = true;
                    break;
                // Same call as the enable case with false as the value. The flags set after it are
                // the same.
                case "toolStripMenuItem_select_disable":
                    info.config.GrouSet_boolType(TxStreamConfig.ColType.ENABLE, false, info.speed, info.config, info.property, info.port_cfg);
                    info.config.dirty = true;
                    info.update_tx_config_to_ui = true;
                    info.update_stream_config_to_ui = true;
                    break;
                // The invert cases pass true as the value plus one more trailing true argument.
                // That trailing argument is the only difference from the matching enable case. The
                // shown code does not show how GrouSet_boolType uses the pair.
                case "toolStripMenuItem_select_invert":
                    // Copying this line for a new invert item needs both true arguments. Dropping
                    // the last one makes the call identical to the enable case.
                    info.config.GrouSet_boolType(TxStreamConfig.ColType.ENABLE, true, info.speed, info.config, info.property, info.port_cfg, true);
                    info.config.dirty = true;
                    info.update_tx_config_to_ui = true;
                    info.update_stream_config_to_ui = true;
                    break;
                // The alias case is the only one that depends on a result from outside. It reads a
                // string through GroupConfig.GroupConfig_Alias before touching the config.
                case "toolStripMenuItem_alias_config":
                    {
                        // Looks up the sheet column of the ALIAS field so that GroupConfig_Alias
                        // can be given the column and the row computed above.
                        int alias_col_index = GetColIndex_TxStream(TxStreamConfig.ColType.ALIAS);
                        string str;
                        // GroupConfig_Alias works on cFpSpread_tx_stream_Sheet1 at the given
                        // column and row and returns the alias through str. A false result leaves
                        // the switch here with no alias, dirty mark or flag set, but the refresh
                        // block after the switch still runs.
                        if (!GroupConfig.GroupConfig_Alias(this.cFpSpread_tx_stream_Sheet1, out str, alias_col_index, port_row_index))
                            break;
                        // Only reached when GroupConfig_Alias returned true, so str holds the
                        // value it produced.
                        info.config.GroupSet_Alias(str);
                        info.config.dirty = true;
                        // Only the stream refresh flag is raised for an alias change.
                        // update_tx_config_to_ui is left as it was.
                        info.update_stream_config_to_ui = true;
                    }
                    break;
                // Start of the NULL_STREAM on, off and invert items. Their calls and flags follow
                // the ENABLE cases exactly, with NULL_STREAM as the column type.
                case "toolStripMenuItem_null_stream_enalble":
                    info.config.GrouSet_boolType(TxStreamConfig.ColType.NULL_STREAM, true, info.speed, info.config, info.property, info.port_cfg);
                    info.config.dirty = true;
                    info.update_tx_config_to_ui = true;
                    info.update_stream_config_to_ui = true;
                    break;
                case "toolStripMenuItem_null_stream_disable":
                    info.config.GrouSet_boolType(TxStreamConfig.ColType.NULL_STREAM, false, info.speed, info.config, info.property, info.port_cfg);
                    info.config.dirty = true;
                    info.update_tx_config_to_ui = true;
                    info.update_stream_config_to_ui = true;
                    break;
                // Invert for NULL_STREAM passes true plus the trailing true, as in the other
                // invert cases.
                case "toolStripMenuItem_null_stream_invert":
                    info.config.GrouSet_boolType(TxStreamConfig.ColType.NULL_STREAM, true, info.speed, info.config, info.property, info.port_cfg, true);
                    info.config.dirty = true;
                    info.update_tx_config_to_ui = true;
                    info.update_stream_config_to_ui = true;
                    break;
                // Start of the length-step cases, STEP_2 through STEP_8, one item per
                // TxEntry.LengthStep value. Each case differs only in the enum value it passes.
                case "toolStripMenuItem_step_2":
                    {
                        int port_name_col_index = GetColIndex_TxStream(TxStreamConfig.ColType.STEP);
                        // GroupSet_LengthStep is passed the step value with the port's speed,
                        // property and port_cfg. Like the boolean cases, it is followed by both
                        // per-port refresh flags.
                        info.config.GroupSet_LengthStep(TxEntry.LengthStep.STEP_2, info.speed, info.config, info.property, info.port_cfg);
                        info.config.dirty = true;
                        info.update_tx_config_to_ui = true;
                        info.update_stream_config_to_ui = true;
                    }
                    break;
                // Same as STEP_2 with STEP_3. The later step cases follow the same shape, each
                // with its own enum value.
                case "toolStripMenuItem_step_3":
                    {
                        int port_name_col_index = GetColIndex_TxStream(TxStreamConfig.ColType.STEP);
                        info.config.GroupSet_LengthStep(TxEntry.LengthStep.STEP_3, info.speed, info.config, info.property, info.port_cfg);
                        info.config.dirty = true;
                        info.update_tx_config_to_ui = true;
                        info.update_stream_config_to_ui = true;
                    }
                    break;
                case "toolStripMenuItem_step_4":
                    {
                        int port_name_col_index = GetColIndex_TxStream(TxStreamConfig.ColType.STEP);
                        info.config.GroupSet_LengthStep(TxEntry.LengthStep.STEP_4, info.speed, info.config, info.property, info.port_cfg);
                        info.config.dirty = true;
                        info.update_tx_config_to_ui = true;
                        info.update_stream_config_to_ui = true;
                    }
                    break;
                case "toolStripMenuItem_step_5":
                    {
                        int port_name_col_index = GetColIndex_TxStream(TxStreamConfig.ColType.STEP);
                        info.config.GroupSet_LengthStep(TxEntry.LengthStep.STEP_5, info.speed, info.config, info.property, info.port_cfg);
                        info.config.dirty = true;
                        info.update_tx_config_to_ui = true;
                        info.update_stream_config_to_ui = true;
                    }
                    break;
                case "toolStripMenuItem_step_6":
                    {
                        int port_name_col_index = GetColIndex_TxStream(TxStreamConfig.ColType.STEP);
                        info.config.GroupSet_LengthStep(TxEntry.LengthStep.STEP_6, info.speed, info.config, info.property, info.port_cfg);
                        info.config.dirty = true;
                        info.update_tx_config_to_ui = true;
                        info.update_stream_config_to_ui = true;
                    }
                    break;
                case "toolStripMenuItem_step_7":
                    {
                        int port_name_col_index = GetColIndex_TxStream(TxStreamConfig.ColType.STEP);
                        info.config.GroupSet_LengthStep(TxEntry.LengthStep.STEP_7, info.speed, info.config, info.property, info.port_cfg);
                        info.config.dirty = true;
                        info.update_tx_config_to_ui = true;
                        info.update_stream_config_to_ui = true;
                    }
                    break;
                case "toolStripMenuItem_step_8":
                    {
                        int port_name_col_index = GetColIndex_TxStream(TxStreamConfig.ColType.STEP);
                        info.config.GroupSet_LengthStep(TxEntry.LengthStep.STEP_8, info.speed, info.config, info.property, info.port_cfg);
                        info.config.dirty = true;
                        info.update_tx_config_to_ui = true;
                        info.update_stream_config_to_ui = true;
                    }
                    break;
                // Start of the payload cases. Each passes one TxEntry.PayloadType value to
                // GroupSet_Payload and differs only in that value.
                case "toolStripMenuItem_payload_all0":
                    {
                        int payload_col_index = GetColIndex_TxStream(TxStreamConfig.ColType.PAYLOAD);
                        // Unlike the boolean, step and error-mode calls, GroupSet_Payload is not
                        // passed info.speed. Its arguments are the payload type, the config, the
                        // property and port_cfg.
                        info.config.GroupSet_Payload(TxEntry.PayloadType.ALL_0, info.config, info.property, info.port_cfg);
                        info.config.dirty = true;
                        // Payload changes raise only the stream refresh flag, like the alias and
                        // error-mode cases.
                        info.update_stream_config_to_ui = true;
                    }
                    break;
                case "toolStripMenuItem_payload_increase":
                    {
                        int payload_col_index = GetColIndex_TxStream(TxStreamConfig.ColType.PAYLOAD);
                        info.config.GroupSet_Payload(TxEntry.PayloadType.INCREASE, info.config, info.property, info.port_cfg);
                        info.config.dirty = true;
                        info.update_stream_config_to_ui = true;
                    }
                    break;
                case "toolStripMenuItem_payload_decrease":
                    {
                        int payload_col_index = GetColIndex_TxStream(TxStreamConfig.ColType.PAYLOAD);
                        info.config.GroupSet_Payload(TxEntry.PayloadType.DECREASE, info.config, info.property, info.port_cfg);
                        info.config.dirty = true;
                        info.update_stream_config_to_ui = true;
                    }
                    break;
                case "toolStripMenuItem_payload_word_increase":
                    {
                        int payload_col_index = GetColIndex_TxStream(TxStreamConfig.ColType.PAYLOAD);
                        info.config.GroupSet_Payload(TxEntry.PayloadType.WORD_INCREASE, info.config, info.property, info.port_cfg);
                        info.config.dirty = true;
                        info.update_stream_config_to_ui = true;
                    }
                    break;
                case "toolStripMenuItem_payload_word_decrease":
                    {
                        int payload_col_index = GetColIndex_TxStream(TxStreamConfig.ColType.PAYLOAD);
                        info.config.GroupSet_Payload(TxEntry.PayloadType.WORD_DECREASE, info.config, info.property, info.port_cfg);
                        info.config.dirty = true;
                        info.update_stream_config_to_ui = true;
                    }
                    break;
                // The item name and the enum value are both used as they stand here. A new payload
                // item needs a case whose label matches its designer Name and whose value is the
                // wanted PayloadType.
                case "toolStripMenuItem_payload_55aa":
                    {
                        int payload_col_index = GetColIndex_TxStream(TxStreamConfig.ColType.PAYLOAD);
                        info.config.GroupSet_Payload(TxEntry.PayloadType.WORD_55_AA, info.config, info.property, info.port_cfg);
                        info.config.dirty = true;
                        info.update_stream_config_to_ui = true;
                    }
                    break;
                case "toolStripMenuItem_payload_5555aaaa":
                    {
                        int payload_col_index = GetColIndex_TxStream(TxStreamConfig.ColType.PAYLOAD);
                        info.config.GroupSet_Payload(TxEntry.PayloadType.WORD_5555_AAAA, info.config, info.property, info.port_cfg);
                        info.config.dirty = true;
                        info.update_stream_config_to_ui = true;
                    }
                    break;
                case "toolStripMenuItem_payload_8081":
                    {
                        int payload_col_index = GetColIndex_TxStream(TxStreamConfig.ColType.PAYLOAD);
                        info.config.GroupSet_Payload(TxEntry.PayloadType.BYTE_WORD_8081, info.config, info.property, info.port_cfg);
                        info.config.dirty = true;
                        info.update_stream_config_to_ui = true;
                    }
                    break;
                case "toolStripMenuItem_payload_160161":
                    {
                        int payload_col_index = GetColIndex_TxStream(TxStreamConfig.ColType.PAYLOAD);
                        info.config.GroupSet_Payload(TxEntry.PayloadType.BYTE_WORD_160161, info.config, info.property, info.port_cfg);
                        info.config.dirty = true;
                        info.update_stream_config_to_ui = true;
                    }
                    break;
                case "toolStripMenuItem_payload_320321":
                    {
                        int payload_col_index = GetColIndex_TxStream(TxStreamConfig.ColType.PAYLOAD);
                        info.config.GroupSet_Payload(TxEntry.PayloadType.BYTE_WORD_320321, info.config, info.property, info.port_cfg);
                        info.config.dirty = true;
                        info.update_stream_config_to_ui = true;
                    }
                    break;
                case "toolStripMenuItem_payload_640641":
                    {
                        int payload_col_index = GetColIndex_TxStream(TxStreamConfig.ColType.PAYLOAD);
                        info.config.GroupSet_Payload(TxEntry.PayloadType.BYTE_WORD_640641, info.config, info.property, info.port_cfg);
                        info.config.dirty = true;
                        info.update_stream_config_to_ui = true;
                    }
                    break;
                // RANDOM goes through the same GroupSet_Payload call as the fixed patterns.
                // Nothing in this handler treats it differently.
                case "toolStripMenuItem_payload_random":
                    {
                        int payload_col_index = GetColIndex_TxStream(TxStreamConfig.ColType.PAYLOAD);
                        info.config.GroupSet_Payload(TxEntry.PayloadType.RANDOM, info.config, info.property, info.port_cfg);
                        info.config.dirty = true;
                        info.update_stream_config_to_ui = true;
                    }
                    break;
                // ALL_1 is the last payload case. It sets the same flags as ALL_0.
                case "toolStripMenuItem_payload_all1":
                    {
                        int payload_col_index = GetColIndex_TxStream(TxStreamConfig.ColType.PAYLOAD);
                        info.config.GroupSet_Payload(TxEntry.PayloadType.ALL_1, info.config, info.property, info.port_cfg);
                        info.config.dirty = true;
                        info.update_stream_config_to_ui = true;
                    }
                    break;
                // Start of the XTAG on, off and invert items. They share the boolean-column
                // pattern and set both per-port refresh flags.
                case "toolStripMenuItem_enable_xtag":
                    info.config.GrouSet_boolType(TxStreamConfig.ColType.XTAG, true, info.speed, info.config, info.property, info.port_cfg);
                    info.config.dirty = true;
                    info.update_tx_config_to_ui = true;
                    info.update_stream_config_to_ui = true;
                    break;
                case "toolStripMenuItem_disable_xtag":
                    info.config.GrouSet_boolType(TxStreamConfig.ColType.XTAG, false, info.speed, info.config, info.property, info.port_cfg);
                    info.config.dirty = true;
                    info.update_tx_config_to_ui = true;
                    info.update_stream_config_to_ui = true;
                    break;
                // Invert for XTAG passes true plus the trailing true.
                case "toolStripMenuItem_invert_xtag":
                    info.config.GrouSet_boolType(TxStreamConfig.ColType.XTAG, true, info.speed, info.config, info.property, info.port_cfg, true);
                    info.config.dirty = true;
                    info.update_tx_config_to_ui = true;
                    info.update_stream_config_to_ui = true;
                    break;
                // Start of the APPEND_CRC on, off and invert items. They follow the same boolean
                // pattern with APPEND_CRC as the column type.
                case "toolStripMenuItem_enable_append_crc":
                    info.config.GrouSet_boolType(TxStreamConfig.ColType.APPEND_CRC, true, info.speed, info.config, info.property, info.port_cfg);
                    info.config.dirty = true;
                    info.update_tx_config_to_ui = true;
                    info.update_stream_config_to_ui = true;
                    break;
                case "toolStripMenuItem_disable_append_crc":
                    info.config.GrouSet_boolType(TxStreamConfig.ColType.APPEND_CRC, false, info.speed, info.config, info.property, info.port_cfg);
                    info.config.dirty = true;
                    info.update_tx_config_to_ui = true;
                    info.update_stream_config_to_ui = true;
                    break;
                // Invert for APPEND_CRC passes true plus the trailing true.
                case "toolStripMenuItem_invert_append_crc":
                    info.config.GrouSet_boolType(TxStreamConfig.ColType.APPEND_CRC, true, info.speed, info.config, info.property, info.port_cfg, true);
                    info.config.dirty = true;
                    info.update_tx_config_to_ui = true;
                    info.update_stream_config_to_ui = true;
                    break;
                // Start of the error-mode cases: NO_ERR, CRC_ERR, DIRBBLE_BIT, ALIGN_ERR and
                // IPCS_ERR, one per TxEntry.Error_Mode value.
                case "toolStripMenuItem_no_err":
                    // GroupSet_ErrorMode is passed the speed, config, property and port_cfg, as
                    // the boolean calls are. Even so, the case raises only the stream refresh
                    // flag.
                    info.config.GroupSet_ErrorMode(TxEntry.Error_Mode.NO_ERR, info.speed, info.config, info.property, info.port_cfg);
                    info.config.dirty = true;
                    info.update_stream_config_to_ui = true;
                    break;
                case "toolStripMenuItem_crc_err":
                    info.config.GroupSet_ErrorMode(TxEntry.Error_Mode.CRC_ERR, info.speed, info.config, info.property, info.port_cfg);
                    info.config.dirty = true;
                    info.update_stream_config_to_ui = true;
                    break;
                // The enum member is spelled DIRBBLE_BIT while the item Name uses dribble_bit.
                // Both must stay as they are to keep matching their declarations.
                case "toolStripMenuItem_dribble_bit":
                    info.config.GroupSet_ErrorMode(TxEntry.Error_Mode.DIRBBLE_BIT, info.speed, info.config, info.property, info.port_cfg);
                    info.config.dirty = true;
                    info.update_stream_config_to_ui = true;
                    break;
                case "toolStripMenuItem_align_err":
                    info.config.GroupSet_ErrorMode(TxEntry.Error_Mode.ALIGN_ERR, info.speed, info.config, info.property, info.port_cfg);
                    info.config.dirty = true;
                    info.update_stream_config_to_ui = true;
                    break;
                case "toolStripMenuItem_ipcs_err":
                    info.config.GroupSet_ErrorMode(TxEntry.Error_Mode.IPCS_ERR, info.speed, info.config, info.property, info.port_cfg);
                    info.config.dirty = true;
                    info.update_stream_config_to_ui = true;
                    break;
                // Start of the three VLAN groups, VLAN1, VLAN2 and VLAN3, each with on, off and
                // invert items that differ only in the column type.
                case "toolStripMenuItem_enable_vlan1":
                    info.config.GrouSet_boolType(TxStreamConfig.ColType.VLAN1, true, info.speed, info.config, info.property, info.port_cfg);
                    info.config.dirty = true;
                    info.update_tx_config_to_ui = true;
                    info.update_stream_config_to_ui = true;
                    break;
                case "toolStripMenuItem_disable_vlan1":
                    info.config.GrouSet_boolType(TxStreamConfig.ColType.VLAN1, false, info.speed, info.config, info.property, info.port_cfg);
                    info.config.dirty = true;
                    info.update_tx_config_to_ui = true;
                    info.update_stream_config_to_ui = true;
                    break;
                case "toolStripMenuItem_invert_vlan1":
                    info.config.GrouSet_boolType(TxStreamConfig.ColType.VLAN1, true, info.speed, info.config, info.property, info.port_cfg, true);
                    info.config.dirty = true;
                    info.update_tx_config_to_ui = true;
                    info.update_stream_config_to_ui = true;
                    break;
                // VLAN2 group. It has the same three calls and the same flags as VLAN1.
                case "toolStripMenuItem_enable_vlan2":
                    info.config.GrouSet_boolType(TxStreamConfig.ColType.VLAN2, true, info.speed, info.config, info.property, info.port_cfg);
                    info.config.dirty = true;
                    info.update_tx_config_to_ui = true;
                    info.update_stream_config_to_ui = true;
                    break;
                case "toolStripMenuItem_disable_vlan2":
                    info.config.GrouSet_boolType(TxStreamConfig.ColType.VLAN2, false, info.speed, info.config, info.property, info.port_cfg);
                    info.config.dirty = true;
                    info.update_tx_config_to_ui = true;
                    info.update_stream_config_to_ui = true;
                    break;
                case "toolStripMenuItem_invert_vlan2":
                    info.config.GrouSet_boolType(TxStreamConfig.ColType.VLAN2, true, info.speed, info.config, info.property, info.port_cfg, true);
                    info.config.dirty = true;
                    info.update_tx_config_to_ui = true;
                    info.update_stream_config_to_ui = true;
                    break;
                // VLAN3 group. It has the same three calls and the same flags as VLAN1.
                case "toolStripMenuItem_enable_vlan3":
                    info.config.GrouSet_boolType(TxStreamConfig.ColType.VLAN3, true, info.speed, info.config, info.property, info.port_cfg);
                    info.config.dirty = true;
                    info.update_tx_config_to_ui = true;
                    info.update_stream_config_to_ui = true;
                    break;
                case "toolStripMenuItem_disable_vlan3":
                    info.config.GrouSet_boolType(TxStreamConfig.ColType.VLAN3, false, info.speed, info.config, info.property, info.port_cfg);
                    info.config.dirty = true;
                    info.update_tx_config_to_ui = true;
                    info.update_stream_config_to_ui = true;
                    break;
                case "toolStripMenuItem_invert_vlan3":
                    info.config.GrouSet_boolType(TxStreamConfig.ColType.VLAN3, true, info.speed, info.config, info.property, info.port_cfg, true);
                    info.config.dirty = true;
                    info.update_tx_config_to_ui = true;
                    info.update_stream_config_to_ui = true;
                    break;
                // Start of the IPV4 on, off and invert items. They set both per-port refresh flags
                // like every boolean column.
                case "toolStripMenuItem_enable_ipv4":
                    info.config.GrouSet_boolType(TxStreamConfig.ColType.IPV4, true, info.speed, info.config, info.property, info.port_cfg);
                    info.config.dirty = true;
                    info.update_tx_config_to_ui = true;
                    info.update_stream_config_to_ui = true;
                    break;
                case "toolStripMenuItem_disable_ipv4":
                    info.config.GrouSet_boolType(TxStreamConfig.ColType.IPV4, false, info.speed, info.config, info.property, info.port_cfg);
                    info.config.dirty = true;
                    info.update_tx_config_to_ui = true;
                    info.update_stream_config_to_ui = true;
                    break;
                case "toolStripMenuItem_invert_ipv4":
                    info.config.GrouSet_boolType(TxStreamConfig.ColType.IPV4, true, info.speed, info.config, info.property, info.port_cfg, true);
                    info.config.dirty = true;
                    info.update_tx_config_to_ui = true;
                    info.update_stream_config_to_ui = true;
                    break;
                // Start of the IPV6 on, off and invert items, using the same pattern with IPV6 as
                // the column type.
                case "toolStripMenuItem_enable_ipv6":
                    info.config.GrouSet_boolType(TxStreamConfig.ColType.IPV6, true, info.speed, info.config, info.property, info.port_cfg);
                    info.config.dirty = true;
                    info.update_tx_config_to_ui = true;
                    info.update_stream_config_to_ui = true;
                    break;
                case "toolStripMenuItem_disable_ipv6":
                    info.config.GrouSet_boolType(TxStreamConfig.ColType.IPV6, false, info.speed, info.config, info.property, info.port_cfg);
                    info.config.dirty = true;
                    info.update_tx_config_to_ui = true;
                    info.update_stream_config_to_ui = true;
                    break;
                case "toolStripMenuItem_invert_ipv6":
                    info.config.GrouSet_boolType(TxStreamConfig.ColType.IPV6, true, info.speed, info.config, info.property, info.port_cfg, true);
                    info.config.dirty = true;
                    info.update_tx_config_to_ui = true;
                    info.update_stream_config_to_ui = true;
                    break;
                // Start of the TCP on, off and invert items, using the same pattern with TCP as
                // the column type.
                case "toolStripMenuItem_enable_tcp":
                    info.config.GrouSet_boolType(TxStreamConfig.ColType.TCP, true, info.speed, info.config, info.property, info.port_cfg);
                    info.config.dirty = true;
                    info.update_tx_config_to_ui = true;
                    info.update_stream_config_to_ui = true;
                    break;
                case "toolStripMenuItem_disable_tcp":
                    info.config.GrouSet_boolType(TxStreamConfig.ColType.TCP, false, info.speed, info.config, info.property, info.port_cfg);
                    info.config.dirty = true;
                    info.update_tx_config_to_ui = true;
                    info.update_stream_config_to_ui = true;
                    break;
                case "toolStripMenuItem_invert_tcp":
                    info.config.GrouSet_boolType(TxStreamConfig.ColType.TCP, true, info.speed, info.config, info.property, info.port_cfg, true);
                    info.config.dirty = true;
                    info.update_tx_config_to_ui = true;
                    info.update_stream_config_to_ui = true;
                    break;
                // Start of the UDP on, off and invert items, the last boolean group in the switch.
                case "toolStripMenuItem_enable_udp":
                    info.config.GrouSet_boolType(TxStreamConfig.ColType.UDP, true, info.speed, info.config, info.property, info.port_cfg);
                    info.config.dirty = true;
                    info.update_tx_config_to_ui = true;
                    info.update_stream_config_to_ui = true;
                    break;
                case "toolStripMenuItem_disable_udp":
                    info.config.GrouSet_boolType(TxStreamConfig.ColType.UDP, false, info.speed, info.config, info.property, info.port_cfg);
                    info.config.dirty = true;
                    info.update_tx_config_to_ui = true;
                    info.update_stream_config_to_ui = true;
                    break;
                case "toolStripMenuItem_invert_udp":
                    info.config.GrouSet_boolType(TxStreamConfig.ColType.UDP, true, info.speed, info.config, info.property, info.port_cfg, true);
                    info.config.dirty = true;
                    info.update_tx_config_to_ui = true;
                    info.update_stream_config_to_ui = true;
                    break;
            }
            // Reached after every case, after the alias case's early break, and after a Name that
            // matched no case. Only the sel_ports_ check above can skip this block.
            if (to_update) {
                // The three form-level flags are set before TransferDataToWindow is called, so
                // they are in place when it runs. They are set together whatever kind of change
                // was made.
                this.update_toolbar = true;
                this.update_tx_ctrl_grid = true;
                this.update_stream_grid = true;
                // The window is refreshed once per click, after the per-port flags and the dirty
                // mark have been set inside the switch.
                this.TransferDataToWindow();
            }
        }
    }
}
