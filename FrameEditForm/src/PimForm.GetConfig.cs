/*
 * Copies what the user has entered in the PIM editing form back into a Pim header object, and
 * prepares the form's drop-down lists and tab switching. GetConfig reads the type selector, then
 * fills each message section of the header (hello, register, register-stop, join/prune, bootstrap,
 * assert, graft, graft-ack, candidate-RP advertisement) from its controls and spread sheets.
 * Address grids share one column layout: 0 address family, 1 encoding type, 5 mask length, 6 IPv4
 * text, 7 IPv6 text. The Init methods bind key/label dictionaries to combo boxes so that the
 * stored values are the numeric keys GetConfig later converts. ChangeUI keeps the visible tab in
 * step with the selected message type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using config.headers;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;

namespace FrameEditForm
{
    public partial class PimForm : ProtocolPageFormBase
    {
        /// <summary>
        /// Writes into the existing header object in place; neither ref argument is reassigned. A
        /// conversion failure part-way, such as Convert.ToByte throwing FormatException on
        /// non-numeric cell text or OverflowException above 255, leaves the earlier sections
        /// already updated and the later ones untouched.
        /// </summary>
        public override void GetConfig(ref ProtocolHeads heads, ref protocol_head_base head)
        {
            if (heads == null) return;
            if (head == null) return;
            // The `as` cast yields null for any header that is not a Pim, so any other header type
            // is silently ignored.
            Pim p = head as Pim;
            if (p == null) return;
            // SelectedValue is the byte key bound by InitTypeCombox, for example 3 for Join/Prune.
            // If nothing is selected, Convert.ToByte(null) gives 0.
            p.type = Convert.ToByte(comboBox_type.SelectedValue);
            
            // One row cursor is reused by every section below. Each group loop relies on it being
            // 0 on entry, because the model index ii and the grid row advance together.
            int row = 0;
            // hello
            if (p.hello.tlvs.Count > cFpSpread_hello_tlvs_Sheet1.RowCount)
                p.hello.RemoveTlv(p.hello.tlvs.Count - cFpSpread_hello_tlvs_Sheet1.RowCount);
            else if (p.hello.tlvs.Count < cFpSpread_hello_tlvs_Sheet1.RowCount)
                p.hello.AppendTlv(cFpSpread_hello_tlvs_Sheet1.RowCount - p.hello.tlvs.Count);
            // The TLV list has just been resized to RowCount, so grid row n maps to tlvs[n]. For
            // example, 5 TLVs and 3 rows gives RemoveTlv(2), then rows 0 to 2 overwrite the
            // remaining three.
            for (row = 0; row < cFpSpread_hello_tlvs_Sheet1.RowCount; row++)
            {
                // Column 0 holds the ItemData string set up by InitHelloGridTypeCombox, for
                // example "19", which converts to 19. An empty cell becomes 0.
                p.hello.tlvs[row].type = Convert.ToUInt16(cFpSpread_hello_tlvs_Sheet1.Cells[row, 0].Value);
                // Column 2 holds the TLV value as text. An empty cell is passed as an empty string
                // rather than null, so setValueString always receives a string.
                if (cFpSpread_hello_tlvs_Sheet1.Cells[row, 2].Value == null)
                    p.hello.tlvs[row].setValueString(string.Empty);
                else p.hello.tlvs[row].setValueString(cFpSpread_hello_tlvs_Sheet1.Cells[row, 2].Value.ToString());
            }

            // register
            p.register.flag_border = checkBox_border.Checked;
            // Both register flags are taken directly from the checkboxes, with no dependency on
            // the data below.
            p.register.flag_null_register = checkBox_null_register.Checked;
            // Only a DynamicByteProvider exposes the editable byte list used here. With any other
            // provider, or none, the register's multicast data is left as it was.
            Be.Windows.Forms.DynamicByteProvider db = hexBox_register_data.ByteProvider as Be.Windows.Forms.DynamicByteProvider;
            if (db != null)
            {
                // The hex box's bytes are copied into a new array before being handed over, so
                // later edits in the box do not reach the header until GetConfig runs again.
                p.register.SetMulticastData(db.Bytes.ToArray());
            }

            // register-stop
            row = 0;
            // Single-row grid: only row 0 is read. A null cell value converts to 0.
            p.register_stop.group_addr.address_family = Convert.ToByte(fpSpread_register_stop_group_addr_Sheet1.Cells[row, 0].Value);
            p.register_stop.group_addr.encoding_type = Convert.ToByte(fpSpread_register_stop_group_addr_Sheet1.Cells[row, 1].Value);
            // Column 5 is the mask length and is read only for group addresses. The unicast source
            // address below skips it.
            p.register_stop.group_addr.setMaskLen(Convert.ToByte(fpSpread_register_stop_group_addr_Sheet1.Cells[row, 5].Value));
            // Both the IPv4 and IPv6 text columns are always passed to the address. Cell Text is
            // used rather than Value, so an empty cell arrives as text, not null.
            p.register_stop.group_addr.setIPv4ValueString(fpSpread_register_stop_group_addr_Sheet1.Cells[row, 6].Text);
            p.register_stop.group_addr.setIPv6ValueString(fpSpread_register_stop_group_addr_Sheet1.Cells[row, 7].Text);
            row = 0;
            // The unicast source address reads the same columns as the group address except the
            // mask length in column 5.
            p.register_stop.unicast_addr.address_family = Convert.ToByte(fpSpread_register_stop_source_addr_Sheet1.Cells[row, 0].Value);
            p.register_stop.unicast_addr.encoding_type = Convert.ToByte(fpSpread_register_stop_source_addr_Sheet1.Cells[row, 1].Value);
            p.register_stop.unicast_addr.setIPv4ValueString(fpSpread_register_stop_source_addr_Sheet1.Cells[row, 6].Text);
            p.register_stop.unicast_addr.setIPv6ValueString(fpSpread_register_stop_source_addr_Sheet1.Cells[row, 7].Text);

            // Join/Prune
            row = 0;
            // The upstream neighbor address comes from row 0 of its own grid. Row stays 0 here,
            // which the group loop below depends on.
            p.join_prune.upstream_neighbor_addr.address_family = Convert.ToByte(fpSpread_join_prune_neighbor_addr_Sheet1.Cells[row, 0].Value);
            p.join_prune.upstream_neighbor_addr.encoding_type = Convert.ToByte(fpSpread_join_prune_neighbor_addr_Sheet1.Cells[row, 1].Value);
            p.join_prune.upstream_neighbor_addr.setIPv4ValueString(fpSpread_join_prune_neighbor_addr_Sheet1.Cells[row, 6].Text);
            p.join_prune.upstream_neighbor_addr.setIPv6ValueString(fpSpread_join_prune_neighbor_addr_Sheet1.Cells[row, 7].Text);
            // Convert.ToUInt16 rounds the NumericUpDown decimal and throws OverflowException for
            // values above 65535.
            p.join_prune.holdtime = Convert.ToUInt16(numericUpDown_join_prune_holdtime.Value);
            // The group list is first resized to the grid's row count, by removing or appending
            // the difference, so that groups[ii] exists for each row the loop visits.
            if (p.join_prune.groups.Count > fpSpread_join_prune_group_Sheet1.RowCount)
                p.join_prune.RemoveGroup(p.join_prune.groups.Count - fpSpread_join_prune_group_Sheet1.RowCount);
            else if (p.join_prune.groups.Count < fpSpread_join_prune_group_Sheet1.RowCount)
                p.join_prune.AppendGroup(fpSpread_join_prune_group_Sheet1.RowCount - p.join_prune.groups.Count);
            // At most 20 groups are copied from the grid. With 25 rows the list still holds 25
            // groups, but only indexes 0 to 19 are filled here.
            for (int ii = 0; ii < p.join_prune.groups.Count && ii < 20; ii++)
            {
                // Grid row and model index start together at 0 and are incremented in the same
                // iteration, so row always equals ii inside this loop.
                p.join_prune.groups[ii].group_addr.address_family = Convert.ToByte(fpSpread_join_prune_group_Sheet1.Cells[row, 0].Value);
                p.join_prune.groups[ii].group_addr.encoding_type = Convert.ToByte(fpSpread_join_prune_group_Sheet1.Cells[row, 1].Value);
                p.join_prune.groups[ii].group_addr.setMaskLen(Convert.ToByte(fpSpread_join_prune_group_Sheet1.Cells[row, 5].Value));
                p.join_prune.groups[ii].group_addr.setIPv4ValueString(fpSpread_join_prune_group_Sheet1.Cells[row, 6].Text);
                p.join_prune.groups[ii].group_addr.setIPv6ValueString(fpSpread_join_prune_group_Sheet1.Cells[row, 7].Text);
                // The joined and pruned source lists are kept as objects in the Tag of columns 8
                // and 9, not as cell values. The list reference itself is assigned, not a copy. A
                // missing Tag, or one of another type, gives null.
                p.join_prune.groups[ii].joined_source_addr = fpSpread_join_prune_group_Sheet1.Cells[row, 8].Tag as List<Pim.Address>;
                p.join_prune.groups[ii].pruned_source_addr = fpSpread_join_prune_group_Sheet1.Cells[row, 9].Tag as List<Pim.Address>;
                row++;
            }
            
            // bootstrap
            p.bootstrap.fragment_tag = Convert.ToUInt16(numericUpDown_fragment_tag.Value);
            // Convert.ToByte throws OverflowException if the control's value exceeds 255.
            p.bootstrap.hash_mask_length = Convert.ToByte(numericUpDown_hash_mask_length.Value);
            p.bootstrap.bsr_priority = Convert.ToByte(numericUpDown_bsr_priority.Value);
            row = 0;
            // The BSR address is read from row 0 of its grid, which also leaves row at 0 for the
            // groups loop.
            p.bootstrap.unicast_bsr_addr.address_family = Convert.ToByte(fpSpread_bootstrap_bsr_addr_Sheet1.Cells[row, 0].Value);
            p.bootstrap.unicast_bsr_addr.encoding_type = Convert.ToByte(fpSpread_bootstrap_bsr_addr_Sheet1.Cells[row, 1].Value);
            p.bootstrap.unicast_bsr_addr.setIPv4ValueString(fpSpread_bootstrap_bsr_addr_Sheet1.Cells[row, 6].Text);
            p.bootstrap.unicast_bsr_addr.setIPv6ValueString(fpSpread_bootstrap_bsr_addr_Sheet1.Cells[row, 7].Text);
            // The bootstrap groups are resized the same way as the join/prune groups: the
            // difference between the list count and RowCount is removed or appended.
            if (p.bootstrap.groups.Count > fpSpread_bootstrap_groups_Sheet1.RowCount)
                p.bootstrap.RemoveGroup(p.bootstrap.groups.Count - fpSpread_bootstrap_groups_Sheet1.RowCount);
            else if (p.bootstrap.groups.Count < fpSpread_bootstrap_groups_Sheet1.RowCount)
                p.bootstrap.AppendGroup(fpSpread_bootstrap_groups_Sheet1.RowCount - p.bootstrap.groups.Count);
            // The same 20-group cap and row/ii lockstep apply as in the join/prune loop.
            for (int ii = 0; ii < p.bootstrap.groups.Count && ii < 20; ii++)
            {
                p.bootstrap.groups[ii].group_addr.address_family = Convert.ToByte(fpSpread_bootstrap_groups_Sheet1.Cells[row, 0].Value);
                p.bootstrap.groups[ii].group_addr.encoding_type = Convert.ToByte(fpSpread_bootstrap_groups_Sheet1.Cells[row, 1].Value);
                p.bootstrap.groups[ii].group_addr.setMaskLen(Convert.ToByte(fpSpread_bootstrap_groups_Sheet1.Cells[row, 5].Value));
                p.bootstrap.groups[ii].group_addr.setIPv4ValueString(fpSpread_bootstrap_groups_Sheet1.Cells[row, 6].Text);
                p.bootstrap.groups[ii].group_addr.setIPv6ValueString(fpSpread_bootstrap_groups_Sheet1.Cells[row, 7].Text);
                // rp_count comes from column 8 as a cell value, while the RP address list comes
                // from the Tag in column 9. The two are set independently, and nothing here checks
                // that the count matches the list length.
                p.bootstrap.groups[ii].rp_count = Convert.ToByte(fpSpread_bootstrap_groups_Sheet1.Cells[row, 8].Value);
                // The Tag must hold a List of Pim.Bootstrap.Group.RPaddr; anything else gives
                // null.
                p.bootstrap.groups[ii].rp_addrs = fpSpread_bootstrap_groups_Sheet1.Cells[row, 9].Tag as List<Pim.Bootstrap.Group.RPaddr>;
                row++;
            }

            // assert
            row = 0;
            // The assert group address uses the full column layout, including the mask length.
            p.assert.group_addr.address_family = Convert.ToByte(fpSpread_assert_group_addr_Sheet1.Cells[row, 0].Value);
            p.assert.group_addr.encoding_type = Convert.ToByte(fpSpread_assert_group_addr_Sheet1.Cells[row, 1].Value);
            p.assert.group_addr.setMaskLen(Convert.ToByte(fpSpread_assert_group_addr_Sheet1.Cells[row, 5].Value));
            p.assert.group_addr.setIPv4ValueString(fpSpread_assert_group_addr_Sheet1.Cells[row, 6].Text);
            p.assert.group_addr.setIPv6ValueString(fpSpread_assert_group_addr_Sheet1.Cells[row, 7].Text);
            row = 0;
            // The assert source address uses the unicast layout, without column 5.
            p.assert.unicast_addr.address_family = Convert.ToByte(fpSpread_assert_source_addr_Sheet1.Cells[row, 0].Value);
            p.assert.unicast_addr.encoding_type = Convert.ToByte(fpSpread_assert_source_addr_Sheet1.Cells[row, 1].Value);
            p.assert.unicast_addr.setIPv4ValueString(fpSpread_assert_source_addr_Sheet1.Cells[row, 6].Text);
            p.assert.unicast_addr.setIPv6ValueString(fpSpread_assert_source_addr_Sheet1.Cells[row, 7].Text);
            // The RP tree flag comes straight from the checkbox state.
            p.assert.rp_tree = checkBox_rp_tree.Checked;
            // Convert.ToUInt32 rounds the decimal and rejects negative values with
            // OverflowException.
            p.assert.metric_preference = Convert.ToUInt32(numericUpDown_metric_preference.Value);
            p.assert.metric = Convert.ToUInt32(numericUpDown_metric.Value);

            // graft
            row = 0;
            // The graft neighbor address comes from row 0, and row remains 0 for the group loop
            // below.
            p.graft.upstream_neighbor_addr.address_family = Convert.ToByte(fpSpread_graft_neighbor_addr_Sheet1.Cells[row, 0].Value);
            p.graft.upstream_neighbor_addr.encoding_type = Convert.ToByte(fpSpread_graft_neighbor_addr_Sheet1.Cells[row, 1].Value);
            p.graft.upstream_neighbor_addr.setIPv4ValueString(fpSpread_graft_neighbor_addr_Sheet1.Cells[row, 6].Text);
            p.graft.upstream_neighbor_addr.setIPv6ValueString(fpSpread_graft_neighbor_addr_Sheet1.Cells[row, 7].Text);
            // The graft holdtime is rounded to ushort the same way as the join/prune holdtime.
            p.graft.holdtime = Convert.ToUInt16(numericUpDown_graft_holdtime.Value);
            // The graft groups are resized to the grid's row count before the loop, as in the
            // join/prune section.
            if (p.graft.groups.Count > fpSpread_graft_group_Sheet1.RowCount)
                p.graft.RemoveGroup(p.graft.groups.Count - fpSpread_graft_group_Sheet1.RowCount);
            else if (p.graft.groups.Count < fpSpread_graft_group_Sheet1.RowCount)
                p.graft.AppendGroup(fpSpread_graft_group_Sheet1.RowCount - p.graft.groups.Count);
            // The graft group loop mirrors join/prune: it is capped at 20, and the joined and
            // pruned source lists are taken from the Tags in columns 8 and 9.
            for (int ii = 0; ii < p.graft.groups.Count && ii < 20; ii++)
            {
                p.graft.groups[ii].group_addr.address_family = Convert.ToByte(fpSpread_graft_group_Sheet1.Cells[row, 0].Value);
                p.graft.groups[ii].group_addr.encoding_type = Convert.ToByte(fpSpread_graft_group_Sheet1.Cells[row, 1].Value);
                p.graft.groups[ii].group_addr.setMaskLen(Convert.ToByte(fpSpread_graft_group_Sheet1.Cells[row, 5].Value));
                p.graft.groups[ii].group_addr.setIPv4ValueString(fpSpread_graft_group_Sheet1.Cells[row, 6].Text);
                p.graft.groups[ii].group_addr.setIPv6ValueString(fpSpread_graft_group_Sheet1.Cells[row, 7].Text);
                // The list references in the Tags are assigned, not copied, so the grid cell and
                // the header share the same list objects.
                p.graft.groups[ii].joined_source_addr = fpSpread_graft_group_Sheet1.Cells[row, 8].Tag as List<Pim.Address>;
                p.graft.groups[ii].pruned_source_addr = fpSpread_graft_group_Sheet1.Cells[row, 9].Tag as List<Pim.Address>;
                row++;
            }

            // graft-ack
            row = 0;
            // The graft-ack neighbor address comes from row 0, leaving row at 0 for its group
            // loop.
            p.graft_ack.upstream_neighbor_addr.address_family = Convert.ToByte(fpSpread_graft_ack_neighbor_addr_Sheet1.Cells[row, 0].Value);
            p.graft_ack.upstream_neighbor_addr.encoding_type = Convert.ToByte(fpSpread_graft_ack_neighbor_addr_Sheet1.Cells[row, 1].Value);
            p.graft_ack.upstream_neighbor_addr.setIPv4ValueString(fpSpread_graft_ack_neighbor_addr_Sheet1.Cells[row, 6].Text);
            p.graft_ack.upstream_neighbor_addr.setIPv6ValueString(fpSpread_graft_ack_neighbor_addr_Sheet1.Cells[row, 7].Text);
            // The graft-ack holdtime comes from its own control, separate from the graft holdtime.
            p.graft_ack.holdtime = Convert.ToUInt16(numericUpDown_graft_ack_holdtime.Value);
            // The graft-ack group list is resized to the grid's row count before being filled.
            if (p.graft_ack.groups.Count > fpSpread_graft_ack_group_Sheet1.RowCount)
                p.graft_ack.RemoveGroup(p.graft_ack.groups.Count - fpSpread_graft_ack_group_Sheet1.RowCount);
            else if (p.graft_ack.groups.Count < fpSpread_graft_ack_group_Sheet1.RowCount)
                p.graft_ack.AppendGroup(fpSpread_graft_ack_group_Sheet1.RowCount - p.graft_ack.groups.Count);
            // The same cap of 20 groups applies, and the same column mapping is used as in the
            // graft section.
            for (int ii = 0; ii < p.graft_ack.groups.Count && ii < 20; ii++)
            {
                p.graft_ack.groups[ii].group_addr.address_family = Convert.ToByte(fpSpread_graft_ack_group_Sheet1.Cells[row, 0].Value);
                p.graft_ack.groups[ii].group_addr.encoding_type = Convert.ToByte(fpSpread_graft_ack_group_Sheet1.Cells[row, 1].Value);
                p.graft_ack.groups[ii].group_addr.setMaskLen(Convert.ToByte(fpSpread_graft_ack_group_Sheet1.Cells[row, 5].Value));
                p.graft_ack.groups[ii].group_addr.setIPv4ValueString(fpSpread_graft_ack_group_Sheet1.Cells[row, 6].Text);
                p.graft_ack.groups[ii].group_addr.setIPv6ValueString(fpSpread_graft_ack_group_Sheet1.Cells[row, 7].Text);
                p.graft_ack.groups[ii].joined_source_addr = fpSpread_graft_ack_group_Sheet1.Cells[row, 8].Tag as List<Pim.Address>;
                p.graft_ack.groups[ii].pruned_source_addr = fpSpread_graft_ack_group_Sheet1.Cells[row, 9].Tag as List<Pim.Address>;
                row++;
            }
            
            // Candidate-RP-Advertisement
            p.advertisement.prefix_count = Convert.ToByte(numericUpDown_rp_advertise_prefix_count.Value);
            // prefix_count is taken from its own control and is set independently of how many rows
            // the group grid has.
            p.advertisement.priority = Convert.ToByte(numericUpDown_rp_advertise_priority.Value);
            p.advertisement.holdtime = Convert.ToUInt16(numericUpDown_rp_advertise_holdtime.Value);
            row = 0;
            // The RP address uses the unicast layout from row 0 of its grid, with no mask length.
            p.advertisement.rp_addr.address_family = Convert.ToByte(fpSpread_rp_advertise_neighbor_addr_Sheet1.Cells[row, 0].Value);
            p.advertisement.rp_addr.encoding_type = Convert.ToByte(fpSpread_rp_advertise_neighbor_addr_Sheet1.Cells[row, 1].Value);
            p.advertisement.rp_addr.setIPv4ValueString(fpSpread_rp_advertise_neighbor_addr_Sheet1.Cells[row, 6].Text);
            p.advertisement.rp_addr.setIPv6ValueString(fpSpread_rp_advertise_neighbor_addr_Sheet1.Cells[row, 7].Text);
            // The advertisement group list is resized to the grid's row count.
            if (p.advertisement.groups.Count > fpSpread_rp_advertise_group_addr_Sheet1.RowCount)
                p.advertisement.RemoveGroup(p.advertisement.groups.Count - fpSpread_rp_advertise_group_addr_Sheet1.RowCount);
            else if (p.advertisement.groups.Count < fpSpread_rp_advertise_group_addr_Sheet1.RowCount)
                p.advertisement.AppendGroup(fpSpread_rp_advertise_group_addr_Sheet1.RowCount - p.advertisement.groups.Count);
            // Here each group is itself the address object, so fields are set on groups[ii]
            // directly rather than on a nested group_addr.
            for (int ii = 0; ii < p.advertisement.groups.Count && ii < 20; ii++)
            {
                // The column mapping matches the other group grids, from 0 to 7. No Tag columns
                // are read for this grid.
                p.advertisement.groups[ii].address_family = Convert.ToByte(fpSpread_rp_advertise_group_addr_Sheet1.Cells[row, 0].Value);
                p.advertisement.groups[ii].encoding_type = Convert.ToByte(fpSpread_rp_advertise_group_addr_Sheet1.Cells[row, 1].Value);
                p.advertisement.groups[ii].setMaskLen(Convert.ToByte(fpSpread_rp_advertise_group_addr_Sheet1.Cells[row, 5].Value));
                p.advertisement.groups[ii].setIPv4ValueString(fpSpread_rp_advertise_group_addr_Sheet1.Cells[row, 6].Text);
                p.advertisement.groups[ii].setIPv6ValueString(fpSpread_rp_advertise_group_addr_Sheet1.Cells[row, 7].Text);
                row++;
            }
        }

        /// <summary>
        /// Binds message-type codes 0 to 8 to labels. Because ValueMember is Key, SelectedValue is
        /// the byte code that GetConfig and ChangeUI convert.
        /// </summary>
        void InitTypeCombox()
        {
            // 初始化类型下拉框
            Dictionary<byte, string> list = new Dictionary<byte, string>();
            // Each label is built from its key, for example 3 + " - " + "Join/Prune" gives "3 -
            // Join/Prune", so the displayed number matches the stored key.
            list.Add((byte)0, 0 + " - " + "Hello");
            list.Add((byte)1, 1 + " - " + "Register");
            list.Add((byte)2, 2 + " - " + "Register-Stop");
            list.Add((byte)3, 3 + " - " + "Join/Prune");
            list.Add((byte)4, 4 + " - " + "Bootstrap");
            list.Add((byte)5, 5 + " - " + "Assert");
            list.Add((byte)6, 6 + " - " + "Graft");
            list.Add((byte)7, 7 + " - " + "Graft-Ack");
            list.Add((byte)8, 8 + " - " + "Candidate-RP-Advertisement");
            // A BindingSource wraps the dictionary so the combo box can bind to its KeyValuePair
            // entries by the member names Key and Value.
            System.Windows.Forms.BindingSource mBindingSource = new System.Windows.Forms.BindingSource();
            mBindingSource.DataSource = list;
            comboBox_type.DataSource = mBindingSource;
            // The member names must match KeyValuePair's Key and Value properties exactly, or
            // binding cannot resolve them.
            comboBox_type.ValueMember = "Key";
            comboBox_type.DisplayMember = "Value";
        }

        /// <summary>
        /// Prepares the TLV type column of the hello grid. Keys are strings because the spread
        /// combo cell stores its ItemData as the cell value, which GetConfig then converts with
        /// Convert.ToUInt16.
        /// </summary>
        void InitHelloGridTypeCombox()
        {
            // 初始化类型下拉框
            Dictionary<string, string> list = new Dictionary<string, string>();
            // Keys are the numeric TLV type codes as text, and each label starts with the same
            // number.
            list.Add("1", 1 + " - " + "Holdtime");
            list.Add("2", 2 + " - " + "LAN Prune Delay");
            list.Add("17", 17 + " - " + "Label Parameters");
            list.Add("19", 19 + " - " + "DR Priority");
            list.Add("20", 20 + " - " + "Generation ID");
            list.Add("21", 21 + " - " + "State - Refresh");
            list.Add("22", 22 + " - " + "Bidirectional Capable");
            list.Add("23", 23 + " - " + "VCI Capability");
            list.Add("24", 24 + " - " + "Address List");
            list.Add("25", 25 + " - " + "Neighbor List TLV");
            list.Add("26", 26 + " - " + "Join Attribute");
            list.Add("27", 27 + " - " + "PIM - over - TCP - Capable");
            list.Add("28", 28 + " - " + "PIM - over - SCTP - Capable");
            list.Add("29", 29 + " - " + "Pop Count Supported");
            list.Add("30", 30 + " - " + "PIM MT - ID");
            list.Add("31", 31 + " - " + "Interface Identifier");
            list.Add("32", 32 + " - " + "ECMP Redirect");
            list.Add("33", 33 + " - " + "2 vPC Peer ID");
            list.Add("34", 34 + " - " + "DR Load Balancing Capability");
            list.Add("35", 35 + " - " + "DR Load Balancing GDR");
            list.Add("36", 36 + " - " + "Hierarchical Join / Prune Attribute");

            // Nothing is configured unless column 0 of the hello grid already uses a
            // ComboBoxCellType; otherwise the method returns with no change.
            FarPoint.Win.Spread.CellType.ComboBoxCellType cbt1 = cFpSpread_hello_tlvs_Sheet1.Columns[0].CellType as FarPoint.Win.Spread.CellType.ComboBoxCellType;
            if (cbt1 == null) return;
            cbt1.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            // With EditorValue set to ItemData, selecting "19 - DR Priority" stores "19" in the
            // cell, not the label.
            cbt1.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData;
            // Items and ItemData are taken from the same dictionary. A Dictionary enumerates Keys
            // and Values in matching order, so the label at index n pairs with the key at index n.
            cbt1.Items = list.Values.ToArray();
            cbt1.Editable = false;
            cbt1.DropDownOptions = FarPoint.Win.DropDownOptions.Centered;
            // Editable is false, so only listed codes can be chosen and the conversion in
            // GetConfig sees known numeric strings.
            cbt1.ItemData = list.Keys.ToArray();
            // The drop-down shows at least 10 entries. With the 21 TLV types listed here, MaxDrop
            // is 21.
            cbt1.MaxDrop = Math.Max(10, list.Count);
        }

        /// <summary>
        /// Binds address families 1 (IPv4) and 2 (IPv6) to a standard WinForms combo box, where
        /// SelectedValue is the byte key.
        /// </summary>
        void Init_Addr_Family_Combox(ComboBox combobox)
        {
            Dictionary<byte, string> list = new Dictionary<byte, string>();
            list.Add((byte)1, 1 + " - " + "IPv4");
            list.Add((byte)2, 2 + " - " + "IPv6");
            
            // The binding here uses the same Key and Value member names as InitTypeCombox.
            BindingSource mBindingSource = new BindingSource();
            mBindingSource.DataSource = list;
            combobox.DataSource = mBindingSource;
            combobox.ValueMember = "Key";
            combobox.DisplayMember = "Value";
        }

        /// <summary>
        /// Configures the address-family column of any address grid and attaches that grid's change
        /// handler. Here MaxDrop works out to 10, because the list has only 2 entries.
        /// </summary>
        void InitGridAddressFamilyCombox(SheetView sheet, int col)
        {
            Dictionary<string, string> list = new Dictionary<string, string>();
            list.Add("1", 1 + " - " + "IPv4");
            list.Add("2", 2 + " - " + "IPv6");

            // If the column is not a combo cell type, the method returns before any handler is
            // attached, so that grid gets no change notifications.
            FarPoint.Win.Spread.CellType.ComboBoxCellType cbt1 = sheet.Columns[col].CellType as FarPoint.Win.Spread.CellType.ComboBoxCellType;
            if (cbt1 == null) return;
            cbt1.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            cbt1.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData;
            cbt1.Items = list.Values.ToArray();
            cbt1.Editable = false;
            cbt1.DropDownOptions = FarPoint.Win.DropDownOptions.Centered;
            cbt1.ItemData = list.Keys.ToArray();
            cbt1.MaxDrop = Math.Max(10, list.Count);
            // The sheet is matched by reference to pick its handler. Calling this twice for the
            // same sheet subscribes the handler twice, while a sheet not listed gets a configured
            // combo with no handler.
            if (sheet == fpSpread_register_stop_group_addr_Sheet1) cbt1.EditorValueChanged += new EventHandler(ChangeUI_register_stop_group_addr);
            if (sheet == fpSpread_register_stop_source_addr_Sheet1) cbt1.EditorValueChanged += new EventHandler(ChangeUI_register_stop_source_addr);
            if (sheet == fpSpread_join_prune_neighbor_addr_Sheet1) cbt1.EditorValueChanged += new EventHandler(ChangeUI_join_prune_neighbor_addr);
            if (sheet == fpSpread_join_prune_group_Sheet1) cbt1.EditorValueChanged += new EventHandler(ChangeUI_join_prune_group);
            if (sheet == fpSpread_bootstrap_bsr_addr_Sheet1) cbt1.EditorValueChanged += new EventHandler(ChangeUI_bootstrap_bsr_addr);
            if (sheet == fpSpread_bootstrap_groups_Sheet1) cbt1.EditorValueChanged += new EventHandler(ChangeUI_bootstrap_groups);
            if (sheet == fpSpread_assert_group_addr_Sheet1) cbt1.EditorValueChanged += new EventHandler(ChangeUI_assert_group_addr);
            if (sheet == fpSpread_assert_source_addr_Sheet1) cbt1.EditorValueChanged += new EventHandler(ChangeUI_assert_source_addr);
            if (sheet == fpSpread_graft_neighbor_addr_Sheet1) cbt1.EditorValueChanged += new EventHandler(ChangeUI_graft_neighbor_addr);
            if (sheet == fpSpread_graft_group_Sheet1) cbt1.EditorValueChanged += new EventHandler(ChangeUI_graft_group);
            if (sheet == fpSpread_graft_ack_neighbor_addr_Sheet1) cbt1.EditorValueChanged += new EventHandler(ChangeUI_graft_ack_neighbor_addr);
            if (sheet == fpSpread_graft_ack_group_Sheet1) cbt1.EditorValueChanged += new EventHandler(ChangeUI_graft_ack_group);
            if (sheet == fpSpread_rp_advertise_neighbor_addr_Sheet1) cbt1.EditorValueChanged += new EventHandler(ChangeUI_rp_advertise_neighbor_addr);
            if (sheet == fpSpread_rp_advertise_group_addr_Sheet1) cbt1.EditorValueChanged += new EventHandler(ChangeUI_rp_advertise_group_addr);
        }

        /// <summary>
        /// Keeps the tab control on the page for the selected message type. Tab index equals the
        /// type code, so the tab order must follow the codes added in InitTypeCombox.
        /// </summary>
        void ChangeUI(object sender, EventArgs e)
        {
            // A null SelectedValue converts to 0 and selects the first tab. A value with no
            // matching case leaves the current tab unchanged.
            switch (Convert.ToByte(comboBox_type.SelectedValue))
            {
                case 0: tabControl1.SelectedIndex = 0; break;
                case 1: tabControl1.SelectedIndex = 1; break;
                case 2: tabControl1.SelectedIndex = 2; break;
                case 3: tabControl1.SelectedIndex = 3; break;
                case 4: tabControl1.SelectedIndex = 4; break;
                case 5: tabControl1.SelectedIndex = 5; break;
                case 6: tabControl1.SelectedIndex = 6; break;
                case 7: tabControl1.SelectedIndex = 7; break;
                case 8: tabControl1.SelectedIndex = 8; break;
                case 9: tabControl1.SelectedIndex = 9; break;
            }
        }
    }
}
