/*
 * Keeps the editing grids and controls of a PIM packet form consistent as the user edits them. For
 * each address row, the address family code decides which of two address columns the read-only
 * helper grays out, and the mask length is clamped to that family's maximum. Append and remove
 * buttons add rows with default values, up to 20 per grid, or drop the last row. New group rows
 * carry empty address lists in cell Tags, which the button-click handlers edit through a
 * PimAddressForm dialog. The hello TLV length tracks its hex value, and the register data bytes
 * and their length numeric are resized to match each other.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CommonUse.Spread9;

using config;
using config.headers;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace FrameEditForm
{
    public partial class PimForm : FrameEditForm.ProtocolPageFormBase
    {
        #region Address Related Methods

        /// <summary>
        /// Walks every row of an address grid. Each row's mask length is clamped first through
        /// FixMaskLen. Column 0 is then read as an address family code, and opposite flags go to
        /// the read-only helper for columns 6 and 7, so only one of the two address columns is
        /// grayed. Rows with any other family code keep whatever state columns 6 and 7 already had.
        /// An empty sheet does nothing.
        /// </summary>
        private void ChangeUI_Address_Grid(FarPoint.Win.Spread.SheetView sheet)
        {
            for (int row = 0; row < sheet.RowCount; row++)
            {
                // Convert.ToByte turns a null cell into 0, and non-numeric text throws a
                // FormatException.
                byte typeCode = Convert.ToByte(sheet.Cells[row, 0].Value);
                FixMaskLen(sheet, row);

                switch (typeCode)
                {
                    case (byte)config.headers.Pim.AddressFamily.IPv4:
                        SpGridHelper.SetCellToReadOnlyWithGrayText(sheet, row, 6, false);
                        SpGridHelper.SetCellToReadOnlyWithGrayText(sheet, row, 7, true);
                        break;
                    case (byte)config.headers.Pim.AddressFamily.IPv6:
                        SpGridHelper.SetCellToReadOnlyWithGrayText(sheet, row, 6, true);
                        SpGridHelper.SetCellToReadOnlyWithGrayText(sheet, row, 7, false);
                        break;
                }
            }
        }


        #endregion

        #region Event Handler Methods

        #region Address Grids

        /// <summary>
        /// Each of these per-grid handlers only chooses its sheet. All of the work is done in
        /// ChangeUI_Address_Grid.
        /// </summary>
        private void ChangeUI_register_stop_group_addr(object sender, EventArgs e)
        {
            ChangeUI_Address_Grid(fpSpread_register_stop_group_addr_Sheet1);
        }

        private void ChangeUI_register_stop_source_addr(object sender, EventArgs e)
        {
            ChangeUI_Address_Grid(fpSpread_register_stop_source_addr_Sheet1);
        }

        private void ChangeUI_join_prune_neighbor_addr(object sender, EventArgs e)
        {
            ChangeUI_Address_Grid(fpSpread_join_prune_neighbor_addr_Sheet1);
        }

        private void ChangeUI_join_prune_group(object sender, EventArgs e)
        {
            ChangeUI_Address_Grid(fpSpread_join_prune_group_Sheet1);
        }

        private void ChangeUI_bootstrap_bsr_addr(object sender, EventArgs e)
        {
            ChangeUI_Address_Grid(fpSpread_bootstrap_bsr_addr_Sheet1);
        }

        private void ChangeUI_bootstrap_groups(object sender, EventArgs e)
        {
            ChangeUI_Address_Grid(fpSpread_bootstrap_groups_Sheet1);
        }

        private void ChangeUI_assert_group_addr(object sender, EventArgs e)
        {
            ChangeUI_Address_Grid(fpSpread_assert_group_addr_Sheet1);
        }

        private void ChangeUI_assert_source_addr(object sender, EventArgs e)
        {
            ChangeUI_Address_Grid(fpSpread_assert_source_addr_Sheet1);
        }

        private void ChangeUI_graft_neighbor_addr(object sender, EventArgs e)
        {
            ChangeUI_Address_Grid(fpSpread_graft_neighbor_addr_Sheet1);
        }

        private void ChangeUI_graft_group(object sender, EventArgs e)
        {
            ChangeUI_Address_Grid(fpSpread_graft_group_Sheet1);
        }

        private void ChangeUI_graft_ack_neighbor_addr(object sender, EventArgs e)
        {
            ChangeUI_Address_Grid(fpSpread_graft_ack_neighbor_addr_Sheet1);
        }

        private void ChangeUI_graft_ack_group(object sender, EventArgs e)
        {
            ChangeUI_Address_Grid(fpSpread_graft_ack_group_Sheet1);
        }

        private void ChangeUI_rp_advertise_neighbor_addr(object sender, EventArgs e)
        {
            ChangeUI_Address_Grid(fpSpread_rp_advertise_neighbor_addr_Sheet1);
        }

        private void ChangeUI_rp_advertise_group_addr(object sender, EventArgs e)
        {
            ChangeUI_Address_Grid(fpSpread_rp_advertise_group_addr_Sheet1);
        }

        #endregion

        #region Hello

        /// <summary>
        /// Appends one TLV row, capped at 20 rows, and a press at the cap does nothing. The new row
        /// gets type "1" stored as text, length 1 and value "00", so the length already matches one
        /// byte of hex.
        /// </summary>
        private void button_hello_tlv_append_Click(object sender, EventArgs e)
        {
            int row = cFpSpread_hello_tlvs_Sheet1.RowCount;

            if (row >= 20)
            {
                return;
            }

            cFpSpread_hello_tlvs_Sheet1.Rows.Add(row, 1);

            cFpSpread_hello_tlvs_Sheet1.Cells[row, 0].Value = ((byte)1).ToString();
            cFpSpread_hello_tlvs_Sheet1.Cells[row, 1].Value = 1;    // Length, based on Value Field
            cFpSpread_hello_tlvs_Sheet1.Cells[row, 2].Value = "00";
        }
        /// <summary>
        /// Drops the last TLV row by shrinking RowCount. With no rows it returns, so RowCount never
        /// goes below zero.
        /// </summary>
        private void button_hello_tlv_remove_Click(object sender, EventArgs e)
        {
            if (cFpSpread_hello_tlvs_Sheet1.RowCount == 0)
            {
                return;
            }

            cFpSpread_hello_tlvs_Sheet1.RowCount--;
        }
        /// <summary>
        /// Keeps column 1, the length, equal to the number of bytes in the hex text of column 2.
        /// Edits in column 0 are accepted as they are, and other columns are ignored.
        /// </summary>
        private void cFpSpread_hello_tlvs_Change(object sender, ChangeEventArgs e)
        {
            switch (e.Column)
            {
                case 0:
                    break;
                case 2:
                    // A null or empty value counts as zero bytes, so the length becomes 0.
                    if (cFpSpread_hello_tlvs_Sheet1.Cells[e.Row, e.Column].Value == null || cFpSpread_hello_tlvs_Sheet1.Cells[e.Row, e.Column].Value.ToString() == String.Empty)
                    {
                        cFpSpread_hello_tlvs_Sheet1.Cells[e.Row, 1].Value = 0;
                    }
                    else
                    {
                        string strVal = cFpSpread_hello_tlvs_Sheet1.Cells[e.Row, e.Column].Value.ToString();
                        strVal = strVal.ToUpper();
                        // Integer division drops a trailing odd character. For example, "abc"
                        // becomes "ABC", then Substring(0, 2) gives "AB", and the length is set to
                        // 1.
                        strVal = strVal.Substring(0, strVal.Length / 2 * 2);
                        // The trimmed, uppercased text is written back so the cell shows exactly
                        // what the length describes.
                        cFpSpread_hello_tlvs_Sheet1.Cells[e.Row, e.Column].Value = strVal;
                        cFpSpread_hello_tlvs_Sheet1.Cells[e.Row, 1].Value = strVal.Length / 2;
                    }
                    break;
            }
        }

        #endregion

        #region Register

        /// <summary>
        /// When focus leaves the hex box, brings its byte count and the length numeric into
        /// agreement within the numeric's Minimum..Maximum range. Too few bytes are padded with
        /// zero bytes and too many are cut from the end, and in both cases the numeric is set to
        /// that bound. A count inside the range is copied into the numeric. For example, with
        /// Minimum 4 and 2 bytes entered, 2 zero bytes are appended and the numeric shows 4.
        /// </summary>
        private void hexBox_register_data_Leave(object sender, EventArgs e)
        {
            if (numericUpDown_register_data_len.Value != hexBox_register_data.ByteProvider.Length)
            {
                // The padding and trimming branches edit the byte list of this cast provider in
                // place.
                Be.Windows.Forms.DynamicByteProvider dbp =
                    hexBox_register_data.ByteProvider as Be.Windows.Forms.DynamicByteProvider;

                if (hexBox_register_data.ByteProvider.Length < numericUpDown_register_data_len.Minimum)
                {
                    byte[] supplement = new byte[(int)numericUpDown_register_data_len.Minimum - hexBox_register_data.ByteProvider.Length];
                    dbp.Bytes.AddRange(supplement);

                    // ApplyChanges and then Refresh make the box show the padded bytes before the
                    // numeric is updated.
                    dbp.ApplyChanges();
                    hexBox_register_data.Refresh();

                    numericUpDown_register_data_len.Value = numericUpDown_register_data_len.Minimum;
                }
                else if (hexBox_register_data.ByteProvider.Length > numericUpDown_register_data_len.Maximum)
                {
                    // Removes everything from index Maximum to the end. With Maximum 8 and 10
                    // bytes, the last 2 bytes go.
                    dbp.Bytes.RemoveRange((int)numericUpDown_register_data_len.Maximum,
                        (int)hexBox_register_data.ByteProvider.Length - (int)numericUpDown_register_data_len.Maximum);

                    dbp.ApplyChanges();
                    hexBox_register_data.Refresh();

                    numericUpDown_register_data_len.Value = numericUpDown_register_data_len.Maximum;
                }
                else
                {
                    numericUpDown_register_data_len.Value = hexBox_register_data.ByteProvider.Length;
                }
            }
        }
        /// <summary>
        /// Works in the opposite direction from the Leave handler: it resizes the hex data to the
        /// length chosen in the numeric.
        /// </summary>
        private void button_register_data_len_set_Click(object sender, EventArgs e)
        {
            Be.Windows.Forms.DynamicByteProvider dbp = hexBox_register_data.ByteProvider as Be.Windows.Forms.DynamicByteProvider;
            // If the box has no DynamicByteProvider, one holding a single zero byte is installed,
            // and the resize below then grows or trims it.
            if (dbp == null)
            {
                dbp = new Be.Windows.Forms.DynamicByteProvider(new byte[1]);
                hexBox_register_data.ByteProvider = null;
                hexBox_register_data.ByteProvider = dbp;
            }

            // The numeric holds a decimal, so it is converted to int for the list operations.
            int value = Convert.ToInt32(numericUpDown_register_data_len.Value);
            if (dbp.Bytes.Count > value)
            {
                // Keeps only the first value bytes. With 6 bytes and a value of 4, the last 2
                // bytes are removed.
                dbp.Bytes.RemoveRange(value, dbp.Bytes.Count - value);

                // The box is cleared and then given a new provider built from the resized array,
                // so it shows a provider that already holds the new length.
                hexBox_register_data.ByteProvider = null;
                hexBox_register_data.ByteProvider = new Be.Windows.Forms.DynamicByteProvider(dbp.Bytes.ToArray());
            }
            else if (dbp.Bytes.Count < value)
            {
                // Pads with zero bytes. With 3 bytes and a value of 5, 2 zero bytes are appended.
                byte[] supplement = new byte[value - dbp.Bytes.Count];
                dbp.Bytes.AddRange(supplement);

                hexBox_register_data.ByteProvider = null;
                hexBox_register_data.ByteProvider = new Be.Windows.Forms.DynamicByteProvider(dbp.Bytes.ToArray());
            }

            // This also runs when the sizes already match, and in that case it only applies and
            // repaints.
            hexBox_register_data.ByteProvider.ApplyChanges();
            hexBox_register_data.Refresh();
        }

        #endregion

        #region Join/Prune

        /// <summary>
        /// Adds one group row with default values to any sheet laid out by
        /// Join_Prune.Group.ColumnIndex. The join/prune, graft, graft-ack and RP-advertise append
        /// buttons all use it, so those sheets must share that column layout. Rows are capped at
        /// 20, and at the cap nothing is added.
        /// </summary>
        void Append_Join_Prune_Group(FarPoint.Win.Spread.SheetView sheet)
        {
            int row = sheet.RowCount;

            if (row >= 20)
            {
                return;
            }

            // Rows.Add inserts one row at index RowCount, which places it at the end.
            sheet.Rows.Add(row, 1);

            // **   NOTE   **
            // *************
            // Header column
            // *************
            sheet.Cells[row, (int)(config.headers.Pim.Join_Prune.Group.ColumnIndex.HeaderRecord)].Value = ((byte)1).ToString();
            // A mask length of 0 is within both the IPv4 and IPv6 limits that FixMaskLen enforces.
            sheet.Cells[row, (int)(config.headers.Pim.Join_Prune.Group.ColumnIndex.Reserved)].Value = 0;
            sheet.Cells[row, (int)(config.headers.Pim.Join_Prune.Group.ColumnIndex.MaskLen)].Value = 0;

            // **   NOTE   **
            // *********************
            // Non-header record ipv4
            // *********************
            sheet.Cells[row, (int)(config.headers.Pim.Join_Prune.Group.ColumnIndex.AddressIpv4)].Value = "0.0.0.0";

            // **   NOTE   **
            // *********************
            // Non-header record ipv6
            // *********************
            sheet.Cells[row, (int)(config.headers.Pim.Join_Prune.Group.ColumnIndex.AddressIpv6)].Value = "0000:0000:0000:0000:0000:0000:0000:0000";
            // Only the IPv6 cell goes through the read-only helper here. The IPv4 cell keeps its
            // existing state.
            SpGridHelper.SetCellToReadOnlyWithGrayText(sheet, row, (int)(config.headers.Pim.Join_Prune.Group.ColumnIndex.AddressIpv6), true);

            // Each row gets its own empty J and P lists in the cell Tags.
            // fpSpread_join_prune_ButtonClicked edits these lists and returns without a dialog
            // when a Tag is not such a list, so rows added any other way have no editable sources.
            sheet.Cells[row, (int)(config.headers.Pim.Join_Prune.Group.ColumnIndex.J)].Tag = new List<config.headers.Pim.Address>();
            sheet.Cells[row, (int)(config.headers.Pim.Join_Prune.Group.ColumnIndex.P)].Tag = new List<config.headers.Pim.Address>();
        }

        private void button_join_prune_groups_append_Click(object sender, EventArgs e)
        {
            Append_Join_Prune_Group(fpSpread_join_prune_group_Sheet1);
        }
        /// <summary>
        /// Drops the last group row, and its Tag lists go with it. An empty sheet is left
        /// untouched.
        /// </summary>
        private void button_join_prune_groups_remove_Click(object sender, EventArgs e)
        {
            if (fpSpread_join_prune_group_Sheet1.RowCount == 0)
            {
                return;
            }

            fpSpread_join_prune_group_Sheet1.RowCount--;
        }

        #endregion

        #region Bootstrap

        /// <summary>
        /// The bootstrap version of the row builder uses Bootstrap.Group.ColumnIndex and has its
        /// own cap of 20 rows. It also sets an RP count of 0 and puts an RP address list in the
        /// Details Tag.
        /// </summary>
        private void button_bootstrap_group_append_Click(object sender, EventArgs e)
        {
            int row = fpSpread_bootstrap_groups_Sheet1.RowCount;

            if (row >= 20)
            {
                return;
            }

            fpSpread_bootstrap_groups_Sheet1.Rows.Add(row, 1);

            // **   NOTE   **
            // *************
            // Header column
            // *************
            fpSpread_bootstrap_groups_Sheet1.Cells[row, (int)(config.headers.Pim.Bootstrap.Group.ColumnIndex.HeaderRecord)].Value = ((byte)1).ToString();
            fpSpread_bootstrap_groups_Sheet1.Cells[row, (int)(config.headers.Pim.Bootstrap.Group.ColumnIndex.Reserved)].Value = 0;
            fpSpread_bootstrap_groups_Sheet1.Cells[row, (int)(config.headers.Pim.Bootstrap.Group.ColumnIndex.MaskLen)].Value = 0;

            // **   NOTE   **
            // *********************
            // Non-header record ipv4
            // *********************
            fpSpread_bootstrap_groups_Sheet1.Cells[row, (int)(config.headers.Pim.Bootstrap.Group.ColumnIndex.AddressIpv4)].Value = "0.0.0.0";

            // **   NOTE   **
            // *********************
            // Non-header record ipv6
            // *********************
            fpSpread_bootstrap_groups_Sheet1.Cells[row, (int)(config.headers.Pim.Bootstrap.Group.ColumnIndex.AddressIpv6)].Value = "0000:0000:0000:0000:0000:0000:0000:0000";
            SpGridHelper.SetCellToReadOnlyWithGrayText(fpSpread_bootstrap_groups_Sheet1, row, (int)(config.headers.Pim.Bootstrap.Group.ColumnIndex.AddressIpv6), true);

            // **   NOTE   **
            // ****************
            // RP Counts column
            // ****************
            fpSpread_bootstrap_groups_Sheet1.Cells[row, (int)(config.headers.Pim.Bootstrap.Group.ColumnIndex.RPCount)].Value = 0;

            // Each row gets a fresh, empty RP address list, which
            // fpSpread_bootstrap_groups_ButtonClicked opens for editing.
            fpSpread_bootstrap_groups_Sheet1.Cells[row, (int)(config.headers.Pim.Bootstrap.Group.ColumnIndex.Details)].Tag = new List<config.headers.Pim.Bootstrap.Group.RPaddr>();
        }

        /// <summary>
        /// Drops the last bootstrap group row together with its Details list. An empty sheet is
        /// left untouched.
        /// </summary>
        private void button_bootstrap_group_remove_Click(object sender, EventArgs e)
        {
            if (fpSpread_bootstrap_groups_Sheet1.RowCount == 0)
            {
                return;
            }

            fpSpread_bootstrap_groups_Sheet1.RowCount--;
        }

        #endregion

        #region Graft

        /// <summary>
        /// Graft group rows are built by the join/prune row builder, so the graft sheet follows
        /// Join_Prune.Group.ColumnIndex.
        /// </summary>
        private void button_graft_groups_append_Click(object sender, EventArgs e)
        {
            Append_Join_Prune_Group(fpSpread_graft_group_Sheet1);
        }

        /// <summary>
        /// Drops the last graft group row, and does nothing on an empty sheet.
        /// </summary>
        private void button_graft_groups_remove_Click(object sender, EventArgs e)
        {
            if (fpSpread_graft_group_Sheet1.RowCount == 0)
            {
                return;
            }

            fpSpread_graft_group_Sheet1.RowCount--;
        }
        #endregion

        #region Graft-Ack

        /// <summary>
        /// Graft-ack rows also come from the join/prune row builder and share its layout and its
        /// 20-row cap.
        /// </summary>
        private void button_graft_ack_group_append_Click(object sender, EventArgs e)
        {
            Append_Join_Prune_Group(fpSpread_graft_ack_group_Sheet1);
        }

        /// <summary>
        /// Drops the last graft-ack group row, and does nothing on an empty sheet.
        /// </summary>
        private void button_graft_ack_group_remove_Click(object sender, EventArgs e)
        {
            if (fpSpread_graft_ack_group_Sheet1.RowCount == 0)
            {
                return;
            }

            fpSpread_graft_ack_group_Sheet1.RowCount--;
        }

        #endregion

        #region Fix Value

        /// <summary>
        /// Normalizes the IPv6 text of one row. The cell is found through
        /// Join_Prune.Group.ColumnIndex.AddressIpv6, whichever sheet is passed in. Empty text
        /// becomes the all-zero address written as eight 4-digit groups. Other text is uppercased
        /// and stored as the Value, with no checking or expansion, so "fe80::1" becomes "FE80::1".
        /// </summary>
        private void FixIpv6(FarPoint.Win.Spread.SheetView sheet, int row)
        {
            if (sheet.Cells[row, (int)config.headers.Pim.Join_Prune.Group.ColumnIndex.AddressIpv6].Text == null
                || sheet.Cells[row, (int)config.headers.Pim.Join_Prune.Group.ColumnIndex.AddressIpv6].Text == String.Empty)
            {
                sheet.Cells[row, (int)config.headers.Pim.Join_Prune.Group.ColumnIndex.AddressIpv6].Value = "0000:0000:0000:0000:0000:0000:0000:0000";
            }
            else
            {
                sheet.Cells[row, (int)config.headers.Pim.Join_Prune.Group.ColumnIndex.AddressIpv6].Value
                    = sheet.Cells[row, (int)config.headers.Pim.Join_Prune.Group.ColumnIndex.AddressIpv6].Text.ToString().ToUpper();
            }
        }

        /// <summary>
        /// Clamps a row's mask length to its family's maximum: 32 for IPv4 and 128 for IPv6. A null
        /// mask is treated as 0. For other family codes the cell is not written at all. For
        /// example, an IPv6 row with 200 becomes 128, and an IPv4 row with 24 is written back as
        /// 24.
        /// </summary>
        private void FixMaskLen(FarPoint.Win.Spread.SheetView sheet, int row)
        {
            // Convert.ToByte gives 0 for a null cell, so a row with no family code matches neither
            // case unless that enum value is 0.
            byte typeCode = Convert.ToByte(sheet.Cells[row, (int)config.headers.Pim.Join_Prune.Group.ColumnIndex.AddressType].Value);
            UInt16 maskLen = 0;

            if (sheet.Cells[row, (int)config.headers.Pim.Join_Prune.Group.ColumnIndex.MaskLen].Value != null)
            {
                // Convert.ToUInt16 throws an OverflowException for negative values or values above
                // 65535.
                maskLen = Convert.ToUInt16(sheet.Cells[row, (int)config.headers.Pim.Join_Prune.Group.ColumnIndex.MaskLen].Value);
            }

            switch (typeCode)
            {
                case (byte)config.headers.Pim.AddressFamily.IPv4:
                    // Math.Min works on int and the result is at most 32, so the cast back to
                    // UInt16 cannot overflow.
                    maskLen = (UInt16)(Math.Min(32, (int)maskLen));
                    sheet.Cells[row, (int)config.headers.Pim.Join_Prune.Group.ColumnIndex.MaskLen].Value = maskLen;
                    break;
                case (byte)config.headers.Pim.AddressFamily.IPv6:
                    maskLen = (UInt16)(Math.Min(128, (int)maskLen));
                    sheet.Cells[row, (int)config.headers.Pim.Join_Prune.Group.ColumnIndex.MaskLen].Value = maskLen;
                    break;
            }
        }

        #endregion

        #region Change Value

        #region Address Grids

        /// <summary>
        /// The address-grid Change handlers share one pattern. Edits in column 0 or column 5
        /// re-clamp the mask length, and edits in column 7 normalize the IPv6 text. These column
        /// numbers are fixed values, while the helpers locate their cells through the Join_Prune
        /// ColumnIndex enum.
        /// </summary>
        private void fpSpread_register_stop_group_addr_Change(object sender, ChangeEventArgs e)
        {
            if (e.Column == 0)
            {
                FixMaskLen(fpSpread_register_stop_group_addr_Sheet1, e.Row);
            }
            if (e.Column == 7)
            {
                FixIpv6(fpSpread_register_stop_group_addr_Sheet1, e.Row);
            }
            if (e.Column == 5)
            {
                FixMaskLen(fpSpread_register_stop_group_addr_Sheet1, e.Row);
            }
        }
        private void fpSpread_register_stop_source_addr_Change(object sender, ChangeEventArgs e)
        {
            if (e.Column == 0)
            {
                FixMaskLen(fpSpread_register_stop_source_addr_Sheet1, e.Row);
            }
            if (e.Column == 7)
            {
                FixIpv6(fpSpread_register_stop_source_addr_Sheet1, e.Row);
            }
            if (e.Column == 5)
            {
                FixMaskLen(fpSpread_register_stop_source_addr_Sheet1, e.Row);
            }
        }
        private void fpSpread_join_prune_neighbor_addr_Change(object sender, ChangeEventArgs e)
        {
            if (e.Column == 0)
            {
                FixMaskLen(fpSpread_join_prune_neighbor_addr_Sheet1, e.Row);
            }
            if (e.Column == 7)
            {
                FixIpv6(fpSpread_join_prune_neighbor_addr_Sheet1, e.Row);
            }
            if (e.Column == 5)
            {
                FixMaskLen(fpSpread_join_prune_neighbor_addr_Sheet1, e.Row);
            }
        }
        private void fpSpread_join_prune_group_Change(object sender, ChangeEventArgs e)
        {
            if (e.Column == 0)
            {
                FixMaskLen(fpSpread_join_prune_group_Sheet1, e.Row);
            }
            if (e.Column == 7)
            {
                FixIpv6(fpSpread_join_prune_group_Sheet1, e.Row);
            }
            if (e.Column == 5)
            {
                FixMaskLen(fpSpread_join_prune_group_Sheet1, e.Row);
            }
        }
        private void fpSpread_bootstrap_bsr_addr_Change(object sender, ChangeEventArgs e)
        {
            if (e.Column == 0)
            {
                FixMaskLen(fpSpread_bootstrap_bsr_addr_Sheet1, e.Row);
            }
            if (e.Column == 7)
            {
                FixIpv6(fpSpread_bootstrap_bsr_addr_Sheet1, e.Row);
            }
            if (e.Column == 5)
            {
                FixMaskLen(fpSpread_bootstrap_bsr_addr_Sheet1, e.Row);
            }
        }
        private void fpSpread_bootstrap_groups_Change(object sender, ChangeEventArgs e)
        {
            if (e.Column == 0)
            {
                FixMaskLen(fpSpread_bootstrap_groups_Sheet1, e.Row);
            }
            if (e.Column == 7)
            {
                FixIpv6(fpSpread_bootstrap_groups_Sheet1, e.Row);
            }
            if (e.Column == 5)
            {
                FixMaskLen(fpSpread_bootstrap_groups_Sheet1, e.Row);
            }
        }
        /// <summary>
        /// Unlike most grids, this one has no column 0 branch. Changing column 0 here does not
        /// re-clamp the mask until column 5 is edited or ChangeUI_Address_Grid runs.
        /// </summary>
        private void fpSpread_graft_neighbor_addr_Change(object sender, ChangeEventArgs e)
        {
            if (e.Column == 7)
            {
                FixIpv6(fpSpread_graft_neighbor_addr_Sheet1, e.Row);
            }
            if (e.Column == 5)
            {
                FixMaskLen(fpSpread_graft_neighbor_addr_Sheet1, e.Row);
            }
        }
        private void fpSpread_graft_group_Change(object sender, ChangeEventArgs e)
        {
            if (e.Column == 0)
            {
                FixMaskLen(fpSpread_graft_group_Sheet1, e.Row);
            }
            if (e.Column == 7)
            {
                FixIpv6(fpSpread_graft_group_Sheet1, e.Row);
            }
            if (e.Column == 5)
            {
                FixMaskLen(fpSpread_graft_group_Sheet1, e.Row);
            }
        }
        /// <summary>
        /// As with the graft neighbor grid, column 0 edits here do not trigger FixMaskLen.
        /// </summary>
        private void fpSpread_graft_ack_neighbor_addr_Change(object sender, ChangeEventArgs e)
        {
            if (e.Column == 7)
            {
                FixIpv6(fpSpread_graft_ack_neighbor_addr_Sheet1, e.Row);
            }
            if (e.Column == 5)
            {
                FixMaskLen(fpSpread_graft_ack_neighbor_addr_Sheet1, e.Row);
            }
        }
        private void fpSpread_graft_ack_group_Change(object sender, ChangeEventArgs e)
        {
            if (e.Column == 0)
            {
                FixMaskLen(fpSpread_graft_ack_group_Sheet1, e.Row);
            }
            if (e.Column == 7)
            {
                FixIpv6(fpSpread_graft_ack_group_Sheet1, e.Row);
            }
            if (e.Column == 5)
            {
                FixMaskLen(fpSpread_graft_ack_group_Sheet1, e.Row);
            }
        }
        private void fpSpread_rp_advertise_neighbor_addr_Change(object sender, ChangeEventArgs e)
        {
            if (e.Column == 0)
            {
                FixMaskLen(fpSpread_rp_advertise_neighbor_addr_Sheet1, e.Row);
            }
            if (e.Column == 7)
            {
                FixIpv6(fpSpread_rp_advertise_neighbor_addr_Sheet1, e.Row);
            }
            if (e.Column == 5)
            {
                FixMaskLen(fpSpread_rp_advertise_neighbor_addr_Sheet1, e.Row);
            }
        }
        private void fpSpread_rp_advertise_group_addr_Change(object sender, ChangeEventArgs e)
        {
            if (e.Column == 0)
            {
                FixMaskLen(fpSpread_rp_advertise_group_addr_Sheet1, e.Row);
            }
            if (e.Column == 7)
            {
                FixIpv6(fpSpread_rp_advertise_group_addr_Sheet1, e.Row);
            }
            if (e.Column == 5)
            {
                FixMaskLen(fpSpread_rp_advertise_group_addr_Sheet1, e.Row);
            }
        }

        #endregion

        #region Join/Prune

        /// <summary>
        /// Handles cell button clicks on join/prune-style group sheets. The sheet is taken from the
        /// sender's ActiveSheet, so one handler can serve several spreads. Only the J and P columns
        /// open a dialog, and other columns fall through.
        /// </summary>
        private void fpSpread_join_prune_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            SheetView sheet = (sender as FpSpread).ActiveSheet;

            switch (e.Column)
            {
                case (int)config.headers.Pim.Join_Prune.Group.ColumnIndex.J:
                case (int)config.headers.Pim.Join_Prune.Group.ColumnIndex.P:

                    // This is the list that Append_Join_Prune_Group placed in the Tag. A missing
                    // or differently typed Tag ends the handler with no dialog.
                    List<config.headers.Pim.Address> addrs = sheet.Cells[e.Row, e.Column].Tag as List<config.headers.Pim.Address>;

                    if (addrs == null)
                    {
                        return;
                    }

                    // A new dialog is created on each click, and its title says whether joined or
                    // pruned sources are being edited.
                    PimAddressForm pimAddrForm = new PimAddressForm();
                    if (e.Column == (int)config.headers.Pim.Join_Prune.Group.ColumnIndex.J)
                    {
                        pimAddrForm.Text = "Encoded-Joined Source Address";
                    }
                    else
                    {
                        pimAddrForm.Text = "Encoded-Pruned Source Address";
                    }

                    // SetConfig loads the row's list. GetConfig is called only when the dialog
                    // returns OK, so Cancel skips reading results back.
                    pimAddrForm.SetConfig(addrs);
                    if (pimAddrForm.ShowDialog() == DialogResult.OK)
                    {
                        pimAddrForm.GetConfig(ref addrs);
                    }

                    break;
            }
        }

        #endregion
        #region Bootstrap

        /// <summary>
        /// Unlike the join/prune handler, this one always uses the bootstrap groups sheet rather
        /// than the sender. It acts only on the Details column.
        /// </summary>
        private void fpSpread_bootstrap_groups_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            switch (e.Column)
            {
                case (int)config.headers.Pim.Bootstrap.Group.ColumnIndex.Details:

                    List<config.headers.Pim.Bootstrap.Group.RPaddr> addrs = fpSpread_bootstrap_groups_Sheet1.Cells[e.Row, e.Column].Tag as List<config.headers.Pim.Bootstrap.Group.RPaddr>;

                    if (addrs == null)
                    {
                        return;
                    }

                    PimAddressForm pimAddrForm = new PimAddressForm();
                    // The same dialog class is reused, and the RP address list is passed to
                    // SetConfig and GetConfig.
                    pimAddrForm.Text = "Encoded-Unicast-RP-Address";

                    pimAddrForm.SetConfig(addrs);
                    if (pimAddrForm.ShowDialog() == DialogResult.OK)
                    {
                        pimAddrForm.GetConfig(ref addrs);
                    }

                    break;
            }
        }

        #endregion

        #region Assert

        /// <summary>
        /// Follows the same address-grid pattern: columns 0 and 5 re-clamp the mask, and column 7
        /// normalizes IPv6.
        /// </summary>
        private void fpSpread_assert_group_addr_Change(object sender, ChangeEventArgs e)
        {
            if (e.Column == 0)
            {
                FixMaskLen(fpSpread_assert_group_addr_Sheet1, e.Row);
            }
            if (e.Column == 7)
            {
                FixIpv6(fpSpread_assert_group_addr_Sheet1, e.Row);
            }
            if (e.Column == 5)
            {
                FixMaskLen(fpSpread_assert_group_addr_Sheet1, e.Row);
            }
        }
        /// <summary>
        /// Has the same body as fpSpread_bootstrap_bsr_addr_Change. Both fixes give the same result
        /// when repeated, so running both handlers on one edit leaves the same cell values.
        /// </summary>
        private void fpSpread_bootstrap_bsr_addr_Change_1(object sender, ChangeEventArgs e)
        {
            if (e.Column == 0)
            {
                FixMaskLen(fpSpread_bootstrap_bsr_addr_Sheet1, e.Row);
            }
            if (e.Column == 7)
            {
                FixIpv6(fpSpread_bootstrap_bsr_addr_Sheet1, e.Row);
            }
            if (e.Column == 5)
            {
                FixMaskLen(fpSpread_bootstrap_bsr_addr_Sheet1, e.Row);
            }
        }
        /// <summary>
        /// Assert source grid, with the same mask and IPv6 handling as the other address grids.
        /// </summary>
        private void fpSpread_assert_source_addr_Change(object sender, ChangeEventArgs e)
        {
            if (e.Column == 0)
            {
                FixMaskLen(fpSpread_assert_source_addr_Sheet1, e.Row);
            }
            if (e.Column == 7)
            {
                FixIpv6(fpSpread_assert_source_addr_Sheet1, e.Row);
            }
            if (e.Column == 5)
            {
                FixMaskLen(fpSpread_assert_source_addr_Sheet1, e.Row);
            }
        }

        #endregion
        #region RP Advertise

        /// <summary>
        /// Adds an RP-advertise prefix row through the join/prune row builder, then copies the row
        /// count into the prefix count numeric so the two stay equal. At 20 rows nothing is added
        /// and the count stays 20. The numeric's range must admit 0 through 20, since NumericUpDown
        /// throws on an out-of-range Value.
        /// </summary>
        private void button_rp_advertise_append_Click(object sender, EventArgs e)
        {
            Append_Join_Prune_Group(fpSpread_rp_advertise_group_addr_Sheet1);

            numericUpDown_rp_advertise_prefix_count.Value = fpSpread_rp_advertise_group_addr_Sheet1.RowCount;
        }
        /// <summary>
        /// Drops the last prefix row and resyncs the prefix count. An empty sheet returns before
        /// the count is touched.
        /// </summary>
        private void button_rp_advertise_remove_Click(object sender, EventArgs e)
        {
            if (fpSpread_rp_advertise_group_addr_Sheet1.RowCount == 0)
            {
                return;
            }

            fpSpread_rp_advertise_group_addr_Sheet1.RowCount--;

            numericUpDown_rp_advertise_prefix_count.Value = fpSpread_rp_advertise_group_addr_Sheet1.RowCount;
        }

        #endregion

        #endregion

        #endregion

        /// <summary>
        /// When disposing is true, disposes the form's components container if one exists. It then
        /// always lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
