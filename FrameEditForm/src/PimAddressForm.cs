/*
 * Edits a list of PIM addresses in a ten-column spreadsheet grid, in one of two shapes: plain
 * encoded addresses with S, W, R flags and a mask length, or bootstrap RP entries with holdtime
 * and priority. A SetConfig overload chooses which columns are visible and loads up to 20 rows,
 * then ChangeUI grays out whichever address column a row's family does not use. While the dialog
 * is open, the plus and minus buttons grow or shrink the grid at its end, and cell Change events
 * clamp the mask length and normalise IPv6 text. After the dialog closes, the caller passes its
 * list to the matching GetConfig overload, which resizes the list to the row count and writes
 * every row back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using CommonUse;
using CommonUse.Spread9;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win;

namespace FrameEditForm
{
    public partial class PimAddressForm : Form
    {
        /// <summary>
        /// Grid column positions, counted from 0; the order must match the ten columns the designer
        /// builds, because each member is cast to int to index cells.
        /// </summary>
        private enum ColIndex
        {
            Addr_Family = 0,
            Encoding_Type,
            S,
            W,
            R,
            Mask_Len,
            Source_Address_IPv4,
            Source_Address_IPv6,
            Holdtime,
            Priority,
        }

        /// <summary>
        /// InitializeComponent must run first, because InitGridAddressFamilyCombox reads the combo
        /// cell type that the designer assigns to column 0.
        /// </summary>
        public PimAddressForm()
        {
            InitializeComponent();

            InitGridAddressFamilyCombox();
        }

        /// <summary>
        /// Address shape: shows the flag and mask columns and hides Holdtime and Priority. The
        /// family is stored as a decimal string so that it matches the combo's ItemData keys.
        /// </summary>
        public void SetConfig(List<global::config.headers.Pim.Address> config)
        {
            fpSpread_source_address_Sheet1.Columns[(int)ColIndex.S].Visible = true;
            fpSpread_source_address_Sheet1.Columns[(int)ColIndex.W].Visible = true;
            fpSpread_source_address_Sheet1.Columns[(int)ColIndex.R].Visible = true;
            fpSpread_source_address_Sheet1.Columns[(int)ColIndex.Mask_Len].Visible = true;
            fpSpread_source_address_Sheet1.Columns[(int)ColIndex.Holdtime].Visible = false;
            fpSpread_source_address_Sheet1.Columns[(int)ColIndex.Priority].Visible = false;

            // At most 20 rows are loaded, the same cap the append button enforces. For example, 25
            // entries give 20 rows, and entries 20 to 24 are not shown.
            if (config.Count() > 20)
                fpSpread_source_address_Sheet1.RowCount = 20;
            else
                fpSpread_source_address_Sheet1.RowCount = config.Count;

            int row = 0;
            for (int i = 0; i < config.Count && i < 20; i++, row++)
            {
                fpSpread_source_address_Sheet1.Cells[row, (int)ColIndex.Addr_Family].Value = config[i].address_family.ToString();
                fpSpread_source_address_Sheet1.Cells[row, (int)ColIndex.Encoding_Type].Value = config[i].encoding_type;
                fpSpread_source_address_Sheet1.Cells[row, (int)ColIndex.S].Value = config[i].S;
                fpSpread_source_address_Sheet1.Cells[row, (int)ColIndex.W].Value = config[i].W;
                fpSpread_source_address_Sheet1.Cells[row, (int)ColIndex.R].Value = config[i].R;
                fpSpread_source_address_Sheet1.Cells[row, (int)ColIndex.Mask_Len].Value = config[i].mask_len;
                // Both address texts are filled whatever the family; ChangeUI then decides which
                // one can be edited.
                fpSpread_source_address_Sheet1.Cells[row, (int)ColIndex.Source_Address_IPv4].Value = config[i].getIPv4ValueString();
                fpSpread_source_address_Sheet1.Cells[row, (int)ColIndex.Source_Address_IPv6].Value = config[i].getIPv6ValueString();
            }

            // Runs after the fill so that every loaded row gets the correct gray state.
            ChangeUI();
        }

        /// <summary>
        /// Trims or pads the list to the grid's row count so that entry i maps to row i. For
        /// example, 5 entries and 3 rows remove entries 3 and 4, while 2 entries and 3 rows add one
        /// default Address. Convert.ToByte and Convert.ToBoolean turn an empty (null) cell into 0
        /// or false.
        /// </summary>
        public void GetConfig(ref List<global::config.headers.Pim.Address> config)
        {
            if (config.Count > fpSpread_source_address_Sheet1.RowCount)
            {
                config.RemoveRange(fpSpread_source_address_Sheet1.RowCount, config.Count - fpSpread_source_address_Sheet1.RowCount);
            }
            else if (config.Count < fpSpread_source_address_Sheet1.RowCount)
            {
                int nCountToAdd = fpSpread_source_address_Sheet1.RowCount - config.Count;
                for (int i = 0; i < nCountToAdd; i++)
                {
                    config.Add(new global::config.headers.Pim.Address());
                }
            }

            int row = 0;
            for (int i = 0; i < config.Count && i < 20; i++, row++)
            {
                config[i].address_family = Convert.ToByte(fpSpread_source_address_Sheet1.Cells[row, (int)ColIndex.Addr_Family].Value);
                config[i].encoding_type = Convert.ToByte(fpSpread_source_address_Sheet1.Cells[row, (int)ColIndex.Encoding_Type].Value);
                config[i].S = Convert.ToBoolean(fpSpread_source_address_Sheet1.Cells[row, (int)ColIndex.S].Value);
                config[i].W = Convert.ToBoolean(fpSpread_source_address_Sheet1.Cells[row, (int)ColIndex.W].Value);
                config[i].R = Convert.ToBoolean(fpSpread_source_address_Sheet1.Cells[row, (int)ColIndex.R].Value);
                config[i].setMaskLen(Convert.ToByte(fpSpread_source_address_Sheet1.Cells[row, (int)ColIndex.Mask_Len].Value));
                // Addresses are read from the displayed Text rather than from Value, so whatever
                // the regex or mask cell shows is what gets stored.
                config[i].setIPv4ValueString(fpSpread_source_address_Sheet1.Cells[row, (int)ColIndex.Source_Address_IPv4].Text);
                config[i].setIPv6ValueString(fpSpread_source_address_Sheet1.Cells[row, (int)ColIndex.Source_Address_IPv6].Text);
            }
        }

        /// <summary>
        /// RPaddr shape: hides the S, W, R and mask columns and shows Holdtime and Priority. The
        /// address fields come from the nested unicast_addr.
        /// </summary>
        public void SetConfig(List<global::config.headers.Pim.Bootstrap.Group.RPaddr> config)
        {
            fpSpread_source_address_Sheet1.Columns[(int)ColIndex.S].Visible = false;
            fpSpread_source_address_Sheet1.Columns[(int)ColIndex.W].Visible = false;
            fpSpread_source_address_Sheet1.Columns[(int)ColIndex.R].Visible = false;
            fpSpread_source_address_Sheet1.Columns[(int)ColIndex.Mask_Len].Visible = false;
            fpSpread_source_address_Sheet1.Columns[(int)ColIndex.Holdtime].Visible = true;
            fpSpread_source_address_Sheet1.Columns[(int)ColIndex.Priority].Visible = true;

            if (config.Count() > 20)
                fpSpread_source_address_Sheet1.RowCount = 20;
            else
                fpSpread_source_address_Sheet1.RowCount = config.Count;

            int row = 0;
            for (int i = 0; i < config.Count && i < 20; i++, row++)
            {
                fpSpread_source_address_Sheet1.Cells[row, (int)ColIndex.Addr_Family].Value = config[i].unicast_addr.address_family.ToString();
                fpSpread_source_address_Sheet1.Cells[row, (int)ColIndex.Encoding_Type].Value = config[i].unicast_addr.encoding_type;
                fpSpread_source_address_Sheet1.Cells[row, (int)ColIndex.Source_Address_IPv4].Value = config[i].unicast_addr.getIPv4ValueString();
                fpSpread_source_address_Sheet1.Cells[row, (int)ColIndex.Source_Address_IPv6].Value = config[i].unicast_addr.getIPv6ValueString();
                fpSpread_source_address_Sheet1.Cells[row, (int)ColIndex.Holdtime].Value = config[i].holdtime;
                fpSpread_source_address_Sheet1.Cells[row, (int)ColIndex.Priority].Value = config[i].priority;
            }

            ChangeUI();
        }

        /// <summary>
        /// Uses the same resize-then-copy scheme as the Address overload; new RPaddr entries are
        /// default-constructed before their cells are copied in.
        /// </summary>
        public void GetConfig(ref List<global::config.headers.Pim.Bootstrap.Group.RPaddr> config)
        {
            if (config.Count > fpSpread_source_address_Sheet1.RowCount)
            {
                config.RemoveRange(fpSpread_source_address_Sheet1.RowCount, config.Count - fpSpread_source_address_Sheet1.RowCount);
            }
            else if (config.Count < fpSpread_source_address_Sheet1.RowCount)
            {
                int nCountToAdd = fpSpread_source_address_Sheet1.RowCount - config.Count;
                for (int i = 0; i < nCountToAdd; i++)
                {
                    config.Add(new global::config.headers.Pim.Bootstrap.Group.RPaddr());
                }
            }

            int row = 0;
            for (int i = 0; i < config.Count && i < 20; i++, row++)
            {
                config[i].unicast_addr.address_family = Convert.ToByte(fpSpread_source_address_Sheet1.Cells[row, (int)ColIndex.Addr_Family].Value);
                config[i].unicast_addr.encoding_type = Convert.ToByte(fpSpread_source_address_Sheet1.Cells[row, (int)ColIndex.Encoding_Type].Value);
                config[i].unicast_addr.setIPv4ValueString(fpSpread_source_address_Sheet1.Cells[row, (int)ColIndex.Source_Address_IPv4].Text);
                config[i].unicast_addr.setIPv6ValueString(fpSpread_source_address_Sheet1.Cells[row, (int)ColIndex.Source_Address_IPv6].Text);
                // The grid limits Holdtime to 0–65535, so the value fits in a UInt16.
                config[i].holdtime = Convert.ToUInt16(fpSpread_source_address_Sheet1.Cells[row, (int)ColIndex.Holdtime].Value);
                config[i].priority = Convert.ToByte(fpSpread_source_address_Sheet1.Cells[row, (int)ColIndex.Priority].Value);
            }
        }

        /// <summary>
        /// Each combo item's key is the family's byte value as a decimal string, and its display
        /// text is that number plus " - IPv4" or " - IPv6". Because EditorValue.Value is set, the
        /// cell stores the key, which ChangeUI, FixMaskLen and GetConfig parse with Convert.ToByte.
        /// If column 0 is not a combo cell, nothing is wired.
        /// </summary>
        private void InitGridAddressFamilyCombox()
        {
            Dictionary<String, String> dicRes = new Dictionary<String, String>();
            dicRes.Add(((byte)(global::config.headers.Pim.AddressFamily.IPv4)).ToString(), ((byte)(global::config.headers.Pim.AddressFamily.IPv4)).ToString() + " - IPv4");
            dicRes.Add(((byte)(global::config.headers.Pim.AddressFamily.IPv6)).ToString(), ((byte)(global::config.headers.Pim.AddressFamily.IPv6)).ToString() + " - IPv6");


            ComboBoxCellType cmType = fpSpread_source_address_Sheet1.Columns[(int)ColIndex.Addr_Family].CellType as ComboBoxCellType;
            if (cmType == null)
                return;
            cmType.ButtonAlign = ButtonAlign.Left;
            cmType.EditorValue = EditorValue.Value;
            cmType.Items = dicRes.Values.ToArray();
            cmType.Editable = false;
            cmType.DropDownOptions = DropDownOptions.DropDownList;
            cmType.ItemData = dicRes.Keys.ToArray();
            // The drop-down shows at least 10 lines, or more if there are more families.
            cmType.MaxDrop = Math.Max(10, dicRes.Count);

            // Picking a family refreshes the gray state at once, instead of waiting for the edit
            // to be committed.
            cmType.EditorValueChanged += new EventHandler(fpSpread1_OnEditorValueChanged);
        }

        /// <summary>
        /// Acts only when the sender is the cell type of the active column and the active cell lies
        /// inside the grid; it then recomputes the state of every row.
        /// </summary>
        void fpSpread1_OnEditorValueChanged(object sender, EventArgs e)
        {
            int rowIndex = fpSpread_source_address_Sheet1.ActiveRowIndex;
            int colIndex = fpSpread_source_address_Sheet1.ActiveColumnIndex;

            if ((object)fpSpread_source_address_Sheet1.Columns.Get(colIndex).CellType != sender)
                return;
            if (colIndex < 0 || colIndex > fpSpread_source_address_Sheet1.ColumnCount - 1)
                return;
            if (rowIndex < 0 || rowIndex > fpSpread_source_address_Sheet1.RowCount - 1)
                return;

            ChangeUI();
        }

        /// <summary>
        /// For each row, enables the address column that matches the row's family and grays the
        /// other one. A family value other than IPv4 or IPv6 leaves that row's cells as they are.
        /// </summary>
        private void ChangeUI()
        {
            for (int i = 0; i < fpSpread_source_address_Sheet1.RowCount; i++)
            {
                global::config.headers.Pim.AddressFamily addr = (global::config.headers.Pim.AddressFamily)Convert.ToByte(fpSpread_source_address_Sheet1.Cells[i, (int)ColIndex.Addr_Family].Value);

                switch (addr)
                {
                    case global::config.headers.Pim.AddressFamily.IPv4:
                        SpGridHelper.SetCellToReadOnlyWithGrayText(fpSpread_source_address_Sheet1, i, (int)ColIndex.Source_Address_IPv4, false);
                        SpGridHelper.SetCellToReadOnlyWithGrayText(fpSpread_source_address_Sheet1, i, (int)ColIndex.Source_Address_IPv6, true);
                        break;
                    case global::config.headers.Pim.AddressFamily.IPv6:
                        SpGridHelper.SetCellToReadOnlyWithGrayText(fpSpread_source_address_Sheet1, i, (int)ColIndex.Source_Address_IPv4, true);
                        SpGridHelper.SetCellToReadOnlyWithGrayText(fpSpread_source_address_Sheet1, i, (int)ColIndex.Source_Address_IPv6, false);
                        break;
                }
            }
        }

        private void fpSpread_join_prune_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int rowIndex = fpSpread_source_address_Sheet1.ActiveRowIndex;
            int colIndex = fpSpread_source_address_Sheet1.ActiveColumnIndex;
        }

        /// <summary>
        /// Appends a row only while there are fewer than 20. The new row defaults to IPv4 with zero
        /// numbers, all flags set and all-zero addresses. ChangeUI is not called here, so the IPv6
        /// cell is grayed directly.
        /// </summary>
        private void button_append_Click(object sender, EventArgs e)
        {
            int nRowCount = fpSpread_source_address_Sheet1.RowCount;
            if (!(nRowCount < 20))
                return;

            fpSpread_source_address_Sheet1.Rows.Add(nRowCount, 1);
            fpSpread_source_address_Sheet1.Cells[nRowCount, (int)ColIndex.Addr_Family].Value = ((byte)global::config.headers.Pim.AddressFamily.IPv4).ToString();
            fpSpread_source_address_Sheet1.Cells[nRowCount, (int)ColIndex.Encoding_Type].Value = 0;
            fpSpread_source_address_Sheet1.Cells[nRowCount, (int)ColIndex.Mask_Len].Value = 0;
            fpSpread_source_address_Sheet1.Cells[nRowCount, (int)ColIndex.S].Value = true;
            fpSpread_source_address_Sheet1.Cells[nRowCount, (int)ColIndex.W].Value = true;
            fpSpread_source_address_Sheet1.Cells[nRowCount, (int)ColIndex.R].Value = true;
            fpSpread_source_address_Sheet1.Cells[nRowCount, (int)ColIndex.Source_Address_IPv4].Value = "0.0.0.0";
            fpSpread_source_address_Sheet1.Cells[nRowCount, (int)ColIndex.Source_Address_IPv6].Value = "0000:0000:0000:0000:0000:0000:0000:0000";
            SpGridHelper.SetCellToReadOnlyWithGrayText(fpSpread_source_address_Sheet1, nRowCount, (int)ColIndex.Source_Address_IPv6, true);
            // Holdtime and Priority are filled even when they are hidden, so either GetConfig
            // overload reads defined values.
            fpSpread_source_address_Sheet1.Cells[nRowCount, (int)ColIndex.Holdtime].Value = 0;
            fpSpread_source_address_Sheet1.Cells[nRowCount, (int)ColIndex.Priority].Value = 0;
        }

        /// <summary>
        /// An empty IPv6 cell is reset to the all-zero address; any other text is upper-cased so
        /// that its hex digits are uniform.
        /// </summary>
        private void FixIpv6(SheetView sheet, int row)
        {
            if (sheet.Cells[row, (int)ColIndex.Source_Address_IPv6].Text == null || sheet.Cells[row, (int)ColIndex.Source_Address_IPv6].Text == string.Empty)
                sheet.Cells[row, (int)ColIndex.Source_Address_IPv6].Value = "0000:0000:0000:0000:0000:0000:0000:0000";
            else
                sheet.Cells[row, (int)ColIndex.Source_Address_IPv6].Value = sheet.Cells[row, (int)ColIndex.Source_Address_IPv6].Text.ToString().ToUpper();
        }

        /// <summary>
        /// Clamps the mask length to the width of the row's family: 32 for IPv4 and 128 for IPv6.
        /// For example, 200 entered on an IPv6 row becomes 128, and switching that row to IPv4 then
        /// makes it 32. An empty cell becomes 0, and an unknown family leaves the value unchanged.
        /// </summary>
        private void FixMaskLen(SheetView sheet, int row)
        {
            global::config.headers.Pim.AddressFamily addr = (global::config.headers.Pim.AddressFamily)Convert.ToByte(sheet.Cells[row, (int)ColIndex.Addr_Family].Value);
            ushort maskLen = 0;
            if (sheet.Cells[row, (int)ColIndex.Mask_Len].Value != null)
                maskLen = Convert.ToUInt16(sheet.Cells[row, (int)ColIndex.Mask_Len].Value);

            switch (addr)
            {
                case global::config.headers.Pim.AddressFamily.IPv4:
                    maskLen = Math.Min((ushort)32, maskLen);
                    sheet.Cells[row, (int)ColIndex.Mask_Len].Value = maskLen;
                    break;
                case global::config.headers.Pim.AddressFamily.IPv6:
                    maskLen = Math.Min((ushort)128, maskLen);
                    sheet.Cells[row, (int)ColIndex.Mask_Len].Value = maskLen;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Routes committed edits: a change of family or of mask length re-clamps the mask, and an
        /// IPv6 edit normalises the address text.
        /// </summary>
        private void fpSpread_join_prune_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            if (e.Column == (int)ColIndex.Addr_Family)
                FixMaskLen(fpSpread_source_address_Sheet1, e.Row);

            if (e.Column == (int)ColIndex.Source_Address_IPv6)
                FixIpv6(fpSpread_source_address_Sheet1, e.Row);

            if (e.Column == (int)ColIndex.Mask_Len)
                FixMaskLen(fpSpread_source_address_Sheet1, e.Row);
        }

        /// <summary>
        /// Always drops the last row, whichever row is selected; with no rows it does nothing.
        /// </summary>
        private void button_remove_Click(object sender, EventArgs e)
        {
            if (fpSpread_source_address_Sheet1.RowCount == 0)
                return;

            fpSpread_source_address_Sheet1.RowCount--;
        }

        /// <summary>
        /// Setting DialogResult closes the modal dialog; the caller then reads the grid through
        /// GetConfig.
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
