/*
 * Static helpers that each open a modal dialog for one setting that covers a group of sheet rows.
 * Most methods seed the dialog from the first editable cell in column col, searched from
 * start_row, and fall back to a per-method default when that cell is empty. They set the dialog's
 * labels and bounds and return true only when the user presses OK. The entered value comes back
 * through an out or ref parameter. The list-style methods (X-ID, VID, port numbers, MAC, IPv4,
 * IPv6) also place the dialog cursor on a requested or active row. These methods assign nothing
 * back to the sheet; the caller applies the result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win;
using FarPoint.Win.Spread.CellType;

using CommonUse;
using CommonUse.Spread9;

using CommonUse.Forms;

using CommonUse.Language;

namespace CommonUse.Forms
{
    /// <summary>
    /// Every member is static and each call creates its own form, so calls share no state.
    /// </summary>
    public class GroupConfig
    {
        /// <summary>
        /// Starts the dialog with the text of the first editable cell in column col. An empty cell
        /// gives an empty string. On OK the edited text is returned with true. On cancel the
        /// original cell text is returned with false, so alias always holds a string the caller can
        /// fall back to.
        /// </summary>
        public static bool GroupConfig_Alias(SheetView sheet, out string alias, int col, int start_row = 0)
        {
            Object val = SpGridHelper.GetFirstEditableCellValue(sheet, start_row, col);
            String valStr = String.Empty;
            if (val != null) valStr = val.ToString();

            GroupStringSetupForm f = new GroupStringSetupForm();
            f.Title = LanguageManage.L("Group Alias Configuration");
            f.Note = LanguageManage.L("Input Alias");
            f.ConfigName = LanguageManage.L("Alias");
            f.Value = valStr;

            if (f.ShowDialog() == DialogResult.OK)
            {
                alias = f.Value;
                return true;
            }
            else
            {
                alias = valStr;
                return false;
            }
        }

        /// <summary>
        /// The length is handled as text, not as a number. The bounds are passed to the form as
        /// int. When selections is given it is handed to the form; when it is null the form keeps
        /// its own Selections. Unlike GroupConfig_Alias, a cancel returns the form's current Value
        /// rather than the original cell text.
        /// </summary>
        public static bool GroupConfig_Length(SheetView sheet, uint min_length, uint max_length, out string length, int col, int start_row = 0, String[] selections = null)
        {
            Object val = SpGridHelper.GetFirstEditableCellValue(sheet, start_row, col);
            String valStr = String.Empty;
            if (val != null) valStr = val.ToString();

            GroupFrameLenSettingForm f = new GroupFrameLenSettingForm();
            f.Value = valStr;
            f.MinPacketLength = (int)min_length;
            f.MaxPacketLength = (int)max_length;
            if (selections != null) f.Selections = selections;

            if (f.ShowDialog() == DialogResult.OK)
            {
                length = f.Value;
                return true;
            }
            else
            {
                length = f.Value;
                return false;
            }
        }

        //row_count为表格的行数。
        public static bool GroupConfig_XID(SheetView sheet, int row_count, out int[] xids, int col, int row = -1, String title ="", int start_row = 0)
        {
            //多少行根据table来确定
            Object val = SpGridHelper.GetFirstEditableCellValue(sheet, start_row, col);
            // The base X-ID defaults to 0 when the searched cell is empty. Convert.ToInt32 throws
            // FormatException if the cell holds text that is not a number.
            int val_int = 0;
            if (val != null) val_int = Convert.ToInt32(val);

            // The same ushort-typed group form is used with different bounds by each list method:
            // 0 to 32767 for X-IDs, 0 to 4095 for VIDs and 0 to 65535 for port numbers.
            GroupNumberSetupForm<ushort> f = new GroupNumberSetupForm<ushort>();
            // An empty title selects the localized default. Any other string is shown exactly as
            // passed.
            if (title == "") f.Title = LanguageManage.L("Group X-ID Configuration");
            else f.Title = title;
            f.GroupName = "X-ID";
            f.BasicName = LanguageManage.L("Basic X-ID");
            f.Min = 0;
            f.Max = 32767;
            f.BasicValue = val_int;

            //如果当前行处于选中状态，则选择当前行。
            f.Count = row_count;

            // A row of -1 means no row was requested, so the cursor follows the sheet's active row
            // if one exists. An explicit row is used only within 0 to row_count - 1. For example,
            // with row_count 8, row 7 sets the cursor and row 8 is ignored, leaving CursorPos at
            // the form's own default.
            if (row == -1)
            {
                if(sheet.ActiveRowIndex != -1)
                    f.CursorPos = sheet.ActiveRowIndex;
            }
            else
            {
                if (row >= 0 && row <= (row_count - 1)) f.CursorPos = row;
            }

            if (f.ShowDialog() == DialogResult.OK)
            {
                // Utility.ConvertToInt32 turns the form's Numbers into the int array returned to
                // the caller. On cancel xids is null, so callers must check the bool before
                // reading the array.
                xids = Utility.ConvertToInt32(f.Numbers);
                return true;
            }
            else
            {
                xids = null;
                return false;
            }

        }

        /// <summary>
        /// Same flow as GroupConfig_XID, but with VID labels and a 0 to 4095 range. The numbers
        /// come back as ushort without widening.
        /// </summary>
        public static bool GroupConfig_VID(SheetView sheet, int row_count, out ushort[] vids, int col, int row = -1, String title = "", int start_row = 0)
        {
            //多少行根据table来确定
            Object val = SpGridHelper.GetFirstEditableCellValue(sheet, start_row, col);
            int val_int = 0;
            if (val != null) val_int = Convert.ToInt32(val);

            GroupNumberSetupForm<ushort> f = new GroupNumberSetupForm<ushort>();
            if (title == "") f.Title = LanguageManage.L("Group VID Configuration");
            else f.Title = title;
            f.GroupName = "VID";
            f.BasicName = LanguageManage.L("Basic VID");
            f.Min = 0;
            f.Max = 4095;
            f.BasicValue = val_int;

            //如果当前行处于选中状态，则选择当前行。
            f.Count = row_count;
            // Cursor placement follows the same rule as the X-ID method: the active row when row
            // is -1, otherwise row only if it is below row_count.
            if (row == -1)
            {
                if (sheet.ActiveRowIndex != -1)
                    f.CursorPos = sheet.ActiveRowIndex;
            }
            else
            {
                if (row >= 0 && row <= (row_count - 1)) f.CursorPos = row;
            }

            if (f.ShowDialog() == DialogResult.OK)
            {
                // On cancel vids is null, not an empty array.
                vids = Utility.ConvertToUInt16(f.Numbers);
                return true;
            }
            else
            {
                vids = null;
                return false;
            }
        }

        /// <summary>
        /// Single-value overload. It edits one VID in a plain number dialog instead of the per-row
        /// group form, so no cursor handling is needed. On cancel vid is 0, not the value read from
        /// the cell.
        /// </summary>
        public static bool GroupConfig_VID(SheetView sheet, out int vid, int col, int start_row = 0)
        {
            //多少行根据table来确定
            Object val = SpGridHelper.GetFirstEditableCellValue(sheet, start_row, col);
            int val_int = 0;
            if (val != null) val_int = Convert.ToInt32(val);

            NumberInputForm f = new NumberInputForm();
            f.Title = LanguageManage.L("Group VID Configuration");
            f.Note = LanguageManage.L("Input VID Value");
            f.ConfigName = "VID";
            f.Min = 0;
            f.Max = 4095;
            f.Value = val_int;

            if (f.ShowDialog() == DialogResult.OK)
            {
                // The form's Value is cast back to int. The 4095 upper bound keeps the cast in
                // range.
                vid = (int)f.Value;
                return true;
            }
            else
            {
                vid = 0;
                return false;
            }

        }

        /// <summary>
        /// Edits a list of MAC byte arrays rather than a column value, so no cell is read. The
        /// caller's list is handed to the form. On OK the ref parameter is replaced by the form's
        /// MACs list; on cancel macs keeps the reference the caller passed in.
        /// </summary>
        public static bool GroupConfig_MAC(SheetView sheet, String title, String group_name, ref List<byte[]> macs, int col, int row = -1)
        {
            //多少行根据table来确定
            GroupMACSetupForm f = new GroupMACSetupForm();
            f.Title = title;
            f.GroupName = group_name;
            f.MACs = macs;

            //如果当前行处于选中状态，则选择当前行。
            if (row == -1)
            {
                if (sheet.ActiveRowIndex != -1)
                    f.CursorPos = sheet.ActiveRowIndex;
            }
            else
            {
                // Here the valid explicit row range comes from the number of MACs. For example, 3
                // entries accept rows 0 to 2.
                if (row >= 0 && row <= (macs.Count - 1)) f.CursorPos = row;
            }

            if (f.ShowDialog() == DialogResult.OK)
            {
                var list = new List<String>();
                foreach (byte[] bs in f.MACs)
                {
                    list.Add(Helper_MAC.MACByteArrayToString(bs));
                }

                // This assignment is what replaces the caller's list reference on OK.
                macs = f.MACs;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The packet count defaults to 1000 for an empty cell. The dialog is bounded by Min 1 and
        /// Max max_tx_pkt.
        /// </summary>
        public static bool GroupConfig_TxPackets(SheetView sheet, UInt64 max_tx_pkt, out UInt64 tx_pkt, int col, int start_row = 0)
        {
            //多少行根据table来确定
            Object val = SpGridHelper.GetFirstEditableCellValue(sheet, start_row, col);
            UInt64 val_int = 1000;
            if (val != null) val_int = Convert.ToUInt64(val);

            NumberInputForm f = new NumberInputForm();
            f.Title = LanguageManage.L("Group Tx Packets Configuration");
            f.Note = LanguageManage.L("Input Tx Packets");
            f.ConfigName = LanguageManage.L("Tx Packets");
            f.Min = 1;
            f.Max = max_tx_pkt;
            f.Value = val_int;

            if (f.ShowDialog() == DialogResult.OK)
            {
                tx_pkt = (UInt64)f.Value;
                return true;
            }
            else
            {
                // Both branches return the form's Value, so tx_pkt is set even on cancel. Only the
                // bool tells the caller whether to apply it.
                tx_pkt = (UInt64)f.Value;
                return false;
            }

        }

        /// <summary>
        /// Time in seconds (per the label), defaulting to 10 for an empty cell, with Min 1 and Max
        /// max_tx_time. As with the packet count, cancel still returns the form's Value.
        /// </summary>
        public static bool GroupConfig_TxTime(SheetView sheet, uint max_tx_time, out uint tx_time, int col, int start_row = 0)
        {
            //多少行根据table来确定
            Object val = SpGridHelper.GetFirstEditableCellValue(sheet, start_row, col);
            uint val_int = 10;
            if (val != null) val_int = Convert.ToUInt32(val);

            NumberInputForm f = new NumberInputForm();
            f.Title = LanguageManage.L("Group Tx Time Configuration");
            f.Note = LanguageManage.L("Input Tx Time");
            f.ConfigName = LanguageManage.L("Tx Time(s)");
            f.Min = 1;
            f.Max = max_tx_time;
            f.Value = val_int;

            if (f.ShowDialog() == DialogResult.OK)
            {
                tx_time = (uint)f.Value;
                return true;
            }
            else
            {
                tx_time = (uint)f.Value;
                return false;
            }
        }

        /// <summary>
        /// Line rate in Mbps, defaulting to 1000 for an empty cell and bounded by 0.01 and the
        /// speed passed in. The title comes from the caller.
        /// </summary>
        public static bool GroupConfig_LineRate(SheetView sheet, String title, uint speed, out double line_rate, int col, int start_row = 0)
        {
            //多少行根据table来确定
            Object val = SpGridHelper.GetFirstEditableCellValue(sheet, start_row, col);
            double val_double = 1000;
            if (val != null) val_double = Convert.ToDouble(val);
            // The as cast yields null when the column's cell type is not a NumberCellType. The
            // null check below then leaves the form's decimal places unchanged.
            NumberCellType ct = sheet.Columns.Get(col).CellType as NumberCellType;
            NumberInputForm f = new NumberInputForm();
            f.Title = title;
            f.Note = LanguageManage.L("Input Line Rate");
            f.ConfigName = LanguageManage.L("Line Rate(Mbps)");
            f.Min = (decimal)0.01;
            f.Max = (decimal)speed;
            f.Value = (decimal)val_double;
            // Matching the column's decimal places makes the dialog show the same precision as the
            // grid cell. For example, a column with 2 decimal places lets the user enter 12.34.
            if (ct != null)
                f.DecimalPlaces = ct.DecimalPlaces;

            if (f.ShowDialog() == DialogResult.OK)
            {
                line_rate = (double)f.Value;
                return true;
            }
            else
            {
                line_rate = (double)f.Value;
                return false;
            }
        }

        /// <summary>
        /// Percentage with a fixed upper bound of 100 and a lower bound and precision chosen by the
        /// caller. An empty cell starts the dialog at 100.
        /// </summary>
        public static bool GroupConfig_Utilization(SheetView sheet, String title,  double min, int decimal_places, out double utilization, int col, int start_row = 0)
        {
            //多少行根据table来确定
            Object val = SpGridHelper.GetFirstEditableCellValue(sheet, start_row, col);
            double val_double = 100;
            if (val != null) val_double = Convert.ToDouble(val);

            NumberInputForm f = new NumberInputForm();
            f.Title = title;
            f.Note = LanguageManage.L("Input Utilization");
            f.ConfigName = LanguageManage.L("Utilization(%)");
            f.Min = (decimal)min;
            f.Max = (decimal)100;
            f.Value = (decimal)val_double;
            f.DecimalPlaces = decimal_places;

            if (f.ShowDialog() == DialogResult.OK)
            {
                utilization = (double)f.Value;
                return true;
            }
            else
            {
                utilization = (double)f.Value;
                return false;
            }
        }

        /// <summary>
        /// Packet rate defaulting to 100 for an empty cell, bounded by 1 and max_pps. Both the
        /// title and the returned value follow the same pattern as the other rate methods.
        /// </summary>
        public static bool GroupConfig_PPS(SheetView sheet, String title, UInt64 max_pps, out UInt64 pps, int col, int start_row = 0)
        {
            //多少行根据table来确定
            Object val = SpGridHelper.GetFirstEditableCellValue(sheet, start_row, col);
            UInt64 val_uint64 = 100;
            if (val != null) val_uint64 = Convert.ToUInt64(val);

            NumberInputForm f = new NumberInputForm();
            f.Title = title;
            f.Note = LanguageManage.L("Input Packet Rate");
            f.ConfigName = LanguageManage.L("Packet Rate(PPS)");
            f.Min = 1;
            f.Max = max_pps;
            f.Value = (decimal)val_uint64;

            if (f.ShowDialog() == DialogResult.OK)
            {
                pps = (UInt64)f.Value;
                return true;
            }
            else
            {
                pps = (UInt64)f.Value;
                return false;
            }
        }

        /// <summary>
        /// Gap in bit times (per the label), defaulting to 96 for an empty cell and bounded by
        /// min_gap and max_gap. The ConfigName label is a literal and is not passed through
        /// LanguageManage.L.
        /// </summary>
        public static bool GroupConfig_IFG(SheetView sheet, UInt64 min_gap, UInt64 max_gap, out UInt64 ifg, int col, int start_row = 0)
        {
            //多少行根据table来确定
            Object val = SpGridHelper.GetFirstEditableCellValue(sheet, start_row, col);
            UInt64 val_ulong = 96;
            if (val != null) val_ulong = Convert.ToUInt64(val);

            NumberInputForm f = new NumberInputForm();
            f.Title = LanguageManage.L("Group IFG Configuration");
            f.Note = LanguageManage.L("Input IFG");
            f.ConfigName = "IFG(bit time)";
            f.Min = min_gap;
            f.Max = max_gap;
            f.Value = val_ulong;

            if (f.ShowDialog() == DialogResult.OK)
            {
                ifg = (UInt64)f.Value;
                return true;
            }
            else
            {
                ifg = (UInt64)f.Value;
                return false;
            }
        }

        /// <summary>
        /// Mirrors GroupConfig_IFG with IBG labels. The default of 96, the bounds and the cancel
        /// behaviour are the same.
        /// </summary>
        public static bool GroupConfig_IBG(SheetView sheet, UInt64 min_gap, UInt64 max_gap, out UInt64 ibg, int col, int start_row = 0)
        {
            //多少行根据table来确定
            Object val = SpGridHelper.GetFirstEditableCellValue(sheet, start_row, col);
            UInt64 val_ulong = 96;
            if (val != null) val_ulong = Convert.ToUInt64(val);

            NumberInputForm f = new NumberInputForm();
            f.Title = LanguageManage.L("Group IBG Configuration");
            f.Note = LanguageManage.L("Input IBG");
            f.ConfigName = "IBG(bit time)";
            f.Min = min_gap;
            f.Max = max_gap;
            f.Value = val_ulong;

            if (f.ShowDialog() == DialogResult.OK)
            {
                ibg = (UInt64)f.Value;
                return true;
            }
            else
            {
                ibg = (UInt64)f.Value;
                return false;
            }
        }

        /// <summary>
        /// The empty-cell default (96) and the bounds 1 to max_loopcnt are handled as UInt64, while
        /// the returned value is cast to UInt32.
        /// </summary>
        public static bool GroupConfig_Frames(SheetView sheet, UInt64 max_loopcnt, out UInt32 frames, int col, int start_row = 0)
        {
            //多少行根据Table来确定
            Object val = SpGridHelper.GetFirstEditableCellValue(sheet, start_row, col);
            UInt64 val_ulong = 96;
            if (val != null) val_ulong = Convert.ToUInt64(val);

            NumberInputForm f = new NumberInputForm();
            f.Title = LanguageManage.L("Group Frames Configuration");
            f.Note = LanguageManage.L("Input Frames");
            f.ConfigName = LanguageManage.L("Frames");
            f.Min = 1;
            f.Max = max_loopcnt;
            f.Value = val_ulong;

            if (f.ShowDialog() == DialogResult.OK)
            {
                // The result is cast from the form's Value to UInt32 in both branches, so frames
                // holds the dialog's value even on cancel.
                frames = (UInt32)f.Value;
                return true;
            }
            else
            {
                frames = (UInt32)f.Value;
                return false;
            }
        }

        //通用的的UInt16设定，将取出 与返回 抽离出去
        public static bool GroupConfig_UInt16(SheetView sheet, String title, String note, string group_name,  uint min, uint max, out ushort input_value, int col, int start_row = 0)
        {
            //多少行根据Table来确定
            Object val = SpGridHelper.GetFirstEditableCellValue(sheet, start_row, col);
            // An empty cell starts the dialog at 96. Convert.ToUInt16 throws OverflowException for
            // a stored value below 0 or above 65535.
            UInt16 val_ushort = 96;
            if (val != null) val_ushort = Convert.ToUInt16(val);

            NumberInputForm f = new NumberInputForm();
            f.Title = title;
            f.Note = note;
            f.ConfigName = group_name;
            f.Min = min;
            f.Max = max;
            f.Value = val_ushort;

            // On OK the dialog's value is cast to UInt16. Because min and max are uint, callers
            // keep max at or below 65535 so that the cast holds.
            if (f.ShowDialog() == DialogResult.OK)
            {
                input_value = (UInt16)f.Value;
                return true;
            }
            else
            {
                //返回一个默认值。
                input_value = 60;
                // Unlike the neighbouring methods, cancel here does not echo the dialog's value;
                // the caller gets the fixed 60 with false.
                return false;
            }
        }

        //通用的Int32值设定，将数值的取出 返回 抽离出去。
        public static bool GroupConfig_Int32(SheetView sheet, String title, String note, string group_name, int min, int max, out int input_value, int col, int start_row = 0)
        {
            //多少行根据Table来确定
            Object val = SpGridHelper.GetFirstEditableCellValue(sheet, start_row, col);
            // Empty cells start at 0 and cancel also yields 0. A cancelled dialog can only be told
            // apart from an entered 0 by the bool result.
            int val_int = 0;
            if (val != null) val_int = Convert.ToInt32(val);

            NumberInputForm f = new NumberInputForm();
            f.Title = title;
            f.Note = note;
            f.ConfigName = group_name;
            f.Min = min;
            f.Max = max;
            f.Value = val_int;

            if (f.ShowDialog() == DialogResult.OK)
            {
                input_value = (int)f.Value;
                return true;
            }
            else
            {
                //返回一个默认值。
                input_value = 0;
                return false;
            }
        }

        //通用的Double数型，将数值的取出与返回，抽离出去。
        public static bool GroupConfig_Double(SheetView sheet, String title, String note, string group_name,  double min, double max, out double input_value, int col, int start_row = 0)
        {
            //多少行根据Table来确定
            Object val = SpGridHelper.GetFirstEditableCellValue(sheet, start_row, col);
            // An empty cell starts the dialog at min, so in that case the initial value lies
            // within the bounds.
            double val_double = min;
            if (val != null) val_double = Convert.ToDouble(val);

            // The precision follows the column's NumberCellType, as in GroupConfig_LineRate. Other
            // cell types leave the form's default.
            NumberCellType ct = sheet.Columns.Get(col).CellType as NumberCellType;

            NumberInputForm f = new NumberInputForm();
            f.Title = title;
            f.Note = note;
            f.ConfigName = group_name;
            f.Min = (decimal)min;
            f.Max = (decimal)max;
            f.Value = (decimal)val_double;

            if (ct != null )
                f.DecimalPlaces = ct.DecimalPlaces;

            if (f.ShowDialog() == DialogResult.OK)
            {
                input_value = (double)f.Value;
                return true;
            }
            else
            {
                // Cancel returns the form's current Value, so input_value is always set from the
                // dialog.
                input_value = (double)f.Value;
                return false;
            }
        }

        /// <summary>
        /// Same list-editing flow as GroupConfig_MAC, for IPv4 addresses held as byte arrays. The
        /// title goes to the form's Text property rather than a Title property.
        /// </summary>
        public static bool GroupConfig_IPv4(SheetView sheet, String title, String group_name, ref List<byte[]> ips, int col, int row = -1)
        {
            //多少行根据table来确定
            GroupIPv4SetupForm f = new GroupIPv4SetupForm();
            f.Text = title;
            f.GroupName = group_name;
            f.IPs = ips; //Table数据

            //如果当前行处于选中状态，则选择当前行。
            if (row == -1)
            {
                if (sheet.ActiveRowIndex != -1)
                    f.CursorPos = sheet.ActiveRowIndex;
            }
            else
            {
                // The explicit row is accepted only within the current address count. For example,
                // 4 addresses accept rows 0 to 3.
                if (row >= 0 && row <= (ips.Count - 1)) f.CursorPos = row;
            }

            if (f.ShowDialog() == DialogResult.OK)
            {
                var list = new List<String>();
                foreach (byte[] bs in f.IPs)
                {
                    list.Add(Helper_IP.IPByteArrayToString(bs));
                }

                // On OK the caller's list reference is replaced by the form's IPs list.
                ips = f.IPs;

                return true;
            }
            else return false;
        }

        /// <summary>
        /// Matches GroupConfig_IPv4 except that it uses the IPv6 form. Addresses stay as byte
        /// arrays in the ref list.
        /// </summary>
        public static bool GroupConfig_IPv6(SheetView sheet, String title, String group_name, ref List<byte[]> ips, int col, int row = -1)
        {
            //多少行根据table来确定
            GroupIPv6SetupForm f = new GroupIPv6SetupForm();
            f.Text = title;
            f.GroupName = group_name;
            f.IPs = ips; //Table数据

            //如果当前行处于选中状态，则选择当前行。
            if (row == -1)
            {
                if (sheet.ActiveRowIndex != -1)
                    f.CursorPos = sheet.ActiveRowIndex;
            }
            else
            {
                // The row bounds come from the number of addresses in ips, as in the IPv4 method.
                if (row >= 0 && row <= (ips.Count - 1)) f.CursorPos = row;
            }

            if (f.ShowDialog() == DialogResult.OK)
            {
                var list = new List<String>();
                foreach (byte[] bs in f.IPs)
                {
                    list.Add(Helper_IP.IPv6ByteArrayToString(bs));
                }

                ips = f.IPs;

                return true;
            }
            else return false;
        }

        /// <summary>
        /// Group form for port numbers in 0 to 65535, with a title and group name supplied by the
        /// caller. The base number comes from the first editable cell, defaulting to 0.
        /// </summary>
        public static bool GroupConfig_PortNumber(SheetView sheet, String title, String group_name, int row_count, out ushort[] ports, int col, int row = -1, int start_row = 0)
        {
            //多少行根据Table来确定
            Object val = SpGridHelper.GetFirstEditableCellValue(sheet, start_row, col);
            int val_int = 0;
            if (val != null) val_int = Convert.ToInt32(val);

            GroupNumberSetupForm<ushort> f = new GroupNumberSetupForm<ushort>();
            f.Title = title;
            f.GroupName = group_name;
            f.BasicName = LanguageManage.L("Basic Port Number");
            f.Min = 0;
            f.Max = 65535;
            f.BasicValue = val_int;

            //如果当前行处于选中状态，则选择当前行。
            f.Count = row_count;
            // Same cursor rule as the X-ID and VID group methods, with the range taken from
            // row_count.
            if (row == -1)
            {
                if (sheet.ActiveRowIndex != -1)
                    f.CursorPos = sheet.ActiveRowIndex;
            }
            else
            {
                if (row >= 0 && row <= (row_count - 1)) f.CursorPos = row;
            }

            if (f.ShowDialog() == DialogResult.OK)
            {
                // Utility.ConvertToUInt16 produces the returned array. On cancel ports is null.
                ports = Utility.ConvertToUInt16(f.Numbers);
                return true;
            }
            else
            {
                ports = null;
                return false;
            }
        }

        /// <summary>
        /// Single-port overload whose labels are built from group_name by concatenation, not
        /// through LanguageManage.L. For example, group_name "Src Port" gives the title "Group Src
        /// Port Configuration". An empty cell starts at 60 and cancel returns 0.
        /// </summary>
        public static bool GroupConfig_PortNumber(SheetView sheet, string group_name,  out ushort port, int col, int start_row = 0)
        {
            //多少行根据table来确定
            Object val = SpGridHelper.GetFirstEditableCellValue(sheet, start_row, col);
            int val_int = 60;
            if (val != null) val_int = Convert.ToInt32(val);

            NumberInputForm f = new NumberInputForm();
            f.Title = "Group " + group_name + " Configuration";
            f.Note = "Input " + group_name + " Value";
            f.ConfigName = group_name;
            f.Min = 0;
            f.Max = 65535;
            f.Value = val_int;

            if (f.ShowDialog() == DialogResult.OK)
            {
                // The ushort cast stays in range because Max is 65535.
                port = (ushort)f.Value;
                return true;
            }
            else
            {
                port = 0;
                return false;
            }
        }
    }
}
