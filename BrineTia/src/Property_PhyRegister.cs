/*
 * Describes a PHY's registers as read from a spreadsheet. Init scans the sheet chosen by PhyType
 * for rows marked "RegName=" and builds one RegParameter per register, storing the row so later
 * lookups can return to it. GetRegBitParameters reopens the same sheet and reads the bit-field
 * rows under a register's row until the next register header or a blank cell, and GetRegDefault
 * folds those fields' defaults into one word. The list getters and both lookups call Init lazily
 * when Regs is empty, so PhySetupEnable, PhyType, RegFileName, UseDeviceID and UseShadow must be
 * set before the first call. Each lookup opens the file again instead of caching the bit rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonUse.NPOI2;
using CommonUse;

namespace BrineTia
{
    public class Property_PhyRegister
    {
        /// <summary>
        /// Each value is also the zero-based sheet index opened by Init and GetRegBitParameters, so
        /// the order must match the sheets in the register file; for example BCM5461S selects sheet
        /// 2.
        /// </summary>
        public enum PHYType
        {
            IP101A = 0,
            BCM5464 = 1,
            BCM5461S = 2,
            QT2225 = 3,
            VSC8476 = 4,
            Marvell88E3310 = 5,
            BCM84891L = 6,
            BCM50210S = 7,
        }
        /// <summary>
        /// Init picks the mode by finding these names as substrings in the EditMode cell, and a
        /// cell with neither leaves the default BitMode.
        /// </summary>
        public enum RegEditMode
        {
            BitMode = 0,
            HexMode 
        }
        /// <summary>
        /// Zero-based column positions in a register header row. The names RegName, Shadow and
        /// Address are also the prefixes stripped from cell text, as in "RegName=...", so renaming
        /// a member changes what the sheet must contain.
        /// </summary>
        public enum RegColIndex
        {
            RegName = 0,
            Address = 1,
            EditMode =2,
            Shadow = 3,
        }

        /// <summary>
        /// GetRegBitParameters compares the EditMode cell to these names exactly, case included,
        /// and any other text falls back to RO_Binary.
        /// </summary>
        public enum RegBitEditMode
        {
            /// <summary>
            /// Editable Combobox
            /// </summary>
            ComboBox = 0,
            /// <summary>
            /// Editable Binary 
            /// </summary>
            Binary = 1,
            /// <summary>
            /// Editable DEC
            /// </summary>
            Number = 2,
            /// <summary>
            /// Editable Hex
            /// </summary>
            HexMode = 3,
            /// <summary>
            /// Read Only Mode, Combobox
            /// </summary>
            RO_ComboBox = 4,
            /// <summary>
            /// Read Only Mode, Binary
            /// </summary>
            RO_Binary =5,
            /// <summary>
            /// Read Only Mode, Decimal
            /// </summary>
            RO_Decimal = 6,
            /// <summary>
            /// Read Only Mode, Hex
            /// </summary>
            RO_Hex = 7,
            
        }

        /// <summary>
        /// One register or register range from a header row; ExcelRow lets GetRegBitParameters find
        /// the bit rows that follow it.
        /// </summary>
        public class RegParameter
        {
            /// <summary>
            /// Equals the register's position in Regs, since Init numbers registers from 0 in the
            /// order it adds them.
            /// </summary>
            public int Index;//赋号，建树时，同接点使用。
            public string RegName;
            public RegEditMode EditMode;
            /// <summary>
            /// Holds the hex shadow value when UseShadow is set, or the decimal device number
            /// parsed from the address when UseDeviceID is set; the device number is written after
            /// the shadow, so it wins if both are on.
            /// </summary>
            public ushort Device_or_Shadow;
            public ushort BeginAddr;
            public ushort EndAddr;
            public int ExcelRow;
            /// <summary>
            /// Inclusive count of addresses: BeginAddr 0x10 and EndAddr 0x13 give 4, a single
            /// register gives 1, and an end below the start gives 0.
            /// </summary>
            public ushort RegCount
            {
                get
                {
                    if (this.EndAddr < this.BeginAddr)
                    {
                        return 0;
                    }
                    return (ushort)(this.EndAddr - this.BeginAddr + 1);
                }
            }

            /// <summary>
            /// 用在Copy/Past site的时候，產生 轉址的編號 string. 
            /// </summary>
            /// <param name="use_device_id"></param>
            /// <returns></returns>
            public string RegisterLongName(bool use_device_id)
            {
                // With a device ID the result looks like "1.0010 - Name", and without one "0010 -
                // Name"; a HexMode register shows its range, as in "0010 - 0013 - Name".
                return DeviceAndAddressString(use_device_id) + " - " + RegName;
            }
            /// <summary>
            /// The device number is printed in decimal, while addresses are printed as four hex
            /// digits.
            /// </summary>
            public string GetDeviceID(bool use_device_id)
            {
                if (!use_device_id)
			    {
			        return string.Empty;
			    }
                return this.Device_or_Shadow.ToString();
            }
            /// <summary>
            /// BitMode registers show only BeginAddr, matching the single word GetRegDefault builds
            /// for them; HexMode registers show both ends, e.g. "0010 - 0013".
            /// </summary>
            public string AddressString()
            {
                if (this.EditMode == RegEditMode.BitMode)
                {
                    return  string.Format("{0:X4}", this.BeginAddr);
                }
                return string.Format("{0:X4} - {1:X4}", this.BeginAddr,this.EndAddr);
            }
            public string DeviceAndAddressString(bool use_device_id)
            {
                string ret = string.Empty;
                // The dot separator is added only with a device ID, so no leading "." appears
                // otherwise.
                if (use_device_id)
                {
                    ret = GetDeviceID(use_device_id) + ".";
                }
                ret += AddressString();
                return ret;
            }
        }
        /// <summary>
        /// Zero-based column positions in a bit-field row. Bit shares column 0 with
        /// RegColIndex.RegName, which is how the bit scan recognises the next register header.
        /// </summary>
        public enum RegBitColIndex
        {
            Bit = 0,
            Name = 1,
            Type =2,
            Default = 3,
            EditMode = 4,
            ComboBoxList = 5,
            Description = 6,
        }
        /// <summary>
        /// One bit field of a BitMode register, built from one row below its header.
        /// </summary>
        public class RegBitParameter
        {
            public string Name;
            public byte BeginBit;
            public byte EndBit;
            public string Type;
            /// <summary>
            /// Default of the whole field as a number, cast to byte from the sheet's integer; for a
            /// split Reserved field each clone holds just its own bit.
            /// </summary>
            public byte Default;
            public RegBitEditMode EditMode = RegBitEditMode.RO_Binary;
            public string[] ComboBoxListItem;
            public string Description;

            /// <summary>
            /// Copies every field; the combo list is copied into a new array so a clone can replace
            /// or change it alone, but an empty list leaves the clone's list null.
            /// </summary>
            public RegBitParameter Clone()
            {
                RegBitParameter r = new RegBitParameter();
                r.Name =this.Name;
                r.BeginBit = this.BeginBit;
                r.EndBit = this.EndBit;
                r.Type = this.Type;
                r.Default = this.Default;
                r.EditMode = this.EditMode;
                if (this.ComboBoxListItem != null && this.ComboBoxListItem.Length != 0)
                {
                    r.ComboBoxListItem = (string[])this.ComboBoxListItem.Clone();
                }
                r.Description = this.Description;
                return r;
            }
            /// <summary>
            /// Inclusive width: bits 7:4 give 4, and EndBit below BeginBit gives 0.
            /// </summary>
            public byte BitLength
            {
                get
                {
                    if (this.EndBit < this.BeginBit)
                    {
                        return 0;
                    }

                    return (byte)(this.EndBit - this.BeginBit + 1);
                }
            }
            /// <summary>
            /// Sheet-style label, high bit first: bits 4 to 7 give "7:4", and a single bit gives
            /// just its number.
            /// </summary>
            public string Bit
            {
                 get
                {
                    if (this.BeginBit == this.EndBit)
                    {
                        return this.BeginBit.ToString();
                    }
                    return string.Format("{0}:{1}", this.EndBit, this.BeginBit);
                }
            }
            /// <summary>
            /// Marks hex-edited fields, editable or read-only, with a " (Hex)" suffix.
            /// </summary>
            public string RegBitName
            {
                get
                {
                    if (EditMode == RegBitEditMode.HexMode || EditMode == RegBitEditMode.RO_Hex)
                    {
                        return this.Name + " (Hex)";
                    }
                    return this.Name;
                }
            }
        }

        //使用pid 來決定使用哪個PHY.
        public PHYType PhyType = PHYType.QT2225;

        /// <summary>
        /// Filled by Init in sheet order; an empty list is what makes the getters call Init again.
        /// </summary>
        public List<RegParameter> Regs = new List<RegParameter>();
        /// <summary>
        /// Rebuilds Regs from the sheet. With PhySetupEnable false it returns before clearing and
        /// leaves Regs as it was; if the file cannot be opened, Regs stays empty.
        /// </summary>
        public void Init()
        {
            if (!PhySetupEnable)
			{
			     return;
			}

            Regs.Clear();
            NPOICellReader sheet_reader = new NPOICellReader();
            sheet_reader.SheetIndex = (int)PhyType;
            // The file is looked up beside the executable, not in the current directory.
            string file_name = Application.StartupPath + "\\" + RegFileName;
            if (!sheet_reader.Open(file_name))
            {
                return;
            }

            int rows = sheet_reader.RowCount;
            int index =0;
            for (int curr_row = 0; curr_row < rows; curr_row++)
            {
                //判斷颱幽荇 register起始.
                string cell_value = sheet_reader.GetCellValueAsString(curr_row, (int)RegColIndex.RegName);
                // Only rows whose first column contains "RegName=" start a register; bit rows and
                // blank rows are skipped here and read later by GetRegBitParameters.
                if (cell_value.IndexOf(RegColIndex.RegName.ToString() + "=", 0) == -1)
                {
                    continue;
                }
                //找到register 首頁後，開始讀取Address.
                RegParameter reg = new RegParameter();
                reg.Index = index++;
                cell_value = cell_value.Replace(RegColIndex.RegName.ToString() + "=", "");
                reg.RegName = cell_value;

                //Get Shadow if exist.
                if (UseShadow)
                {
                    cell_value = sheet_reader.GetCellValueAsString(curr_row, (int)RegColIndex.Shadow);
                    // A blank Shadow cell leaves Device_or_Shadow at 0; otherwise the text after
                    // the "Shadow=" prefix is parsed as hex.
                    if (cell_value != string.Empty && cell_value != null && cell_value != "")
                    {
                        cell_value = cell_value.Replace(RegColIndex.Shadow.ToString() + "=", "");
				        reg.Device_or_Shadow = Helper_Hex.HexStringToUInt16(cell_value);
                    }
                }

                cell_value = sheet_reader.GetCellValueAsString(curr_row, (int)RegColIndex.EditMode);
                if (cell_value.IndexOf(RegEditMode.BitMode.ToString(), 0) != -1)
                {
                    reg.EditMode = RegEditMode.BitMode;
                }
                // Checked after BitMode, so a cell naming both modes ends up as HexMode.
                if (cell_value.IndexOf(RegEditMode.HexMode.ToString(), 0) != -1)
                {
                    reg.EditMode = RegEditMode.HexMode;
                }
                cell_value = sheet_reader.GetCellValueAsString(curr_row, (int)RegColIndex.Address);
                cell_value = cell_value.Replace(RegColIndex.Address.ToString() + "=", "");

                // Addresses carry a device prefix here: "1.0000-1.0003" gives device 1, BeginAddr
                // 0x0000 and EndAddr 0x0003, while "3.0010" gives device 3 and one register at
                // 0x0010. The device part is decimal and the address part hex, and the device of
                // the end address is not read.
                if (UseDeviceID)
                {//Marvell 的Phy 定義會作：1.xxxx-1.xxxx
                    string[] sadr = cell_value.Split('-');

                    string[] assort = sadr[0].Split('.');
                    reg.Device_or_Shadow = Convert.ToByte(assort[0]);

                    if (sadr.Length == 2)//register 起始、结束。
                    {
                        reg.BeginAddr = Helper_Hex.HexStringToUInt16(assort[1]);
                        assort = sadr[1].Split('.');
                        reg.EndAddr = Helper_Hex.HexStringToUInt16(assort[1]);
                    }
                    else
                    {
                        reg.BeginAddr = Helper_Hex.HexStringToUInt16(assort[1]);
                        reg.EndAddr = Helper_Hex.HexStringToUInt16(assort[1]);
                    }
                }
                else//QT2225.
                {
                    // Plain hex: "0008-000B" gives the range 0x0008 to 0x000B, and "0008" gives a
                    // single register.
                    string[] sadr = cell_value.Split('-');
                    if (sadr.Length == 2)//register 起始、结束。
                    {
                        reg.BeginAddr = Helper_Hex.HexStringToUInt16(sadr[0]);
                        reg.EndAddr = Helper_Hex.HexStringToUInt16(sadr[1]);
                    }
                    else
                    {//singel register.
                        reg.BeginAddr = Helper_Hex.HexStringToUInt16(sadr[0]);
                        reg.EndAddr = Helper_Hex.HexStringToUInt16(sadr[0]);
                    }
                }

                // Kept so the bit rows directly below this header can be found without rescanning
                // the sheet.
                reg.ExcelRow = curr_row;
               Regs.Add(reg);
            }
            sheet_reader.Close();
        }

        /// <summary>
        /// Names come back in index order, so a position in this list can be passed as reg_index to
        /// the other getters.
        /// </summary>
        public List<string> GetRegNameList()
        {
            if (Regs.Count == 0)
			{
			     Init();
			}

            List <string> ret_list = new List<string>();
            foreach(RegParameter reg in Regs)
            {
                ret_list.Add(reg.RegName);
            }
            return ret_list;
        }

        /// <summary>
        /// Returns a new array, so adding or removing entries in it does not change Regs, though
        /// the RegParameter objects are shared.
        /// </summary>
        public RegParameter[] GetAllReg()
        {
            if (Regs.Count == 0)
			{
			    Init();
			}
            return Regs.ToArray();
        }

        /// <summary>
        /// 於bit mode 情況下抓取該cell 的編輯資訊
        /// </summary>
        /// <param name="reg_index"></param>
        /// <returns></returns>
        public List<RegBitParameter> GetRegBitParameters(int reg_index)
        {
            if (Regs.Count == 0)
            {
                Init();
            }

            // An out-of-range index or an unopenable file yields null rather than an empty list.
            if (reg_index < 0 || reg_index> Regs.Count-1)
            {
                return null;
            }

            NPOICellReader sheet_reader = new NPOICellReader();
            sheet_reader.SheetIndex = (int)PhyType;
            string file_name = Application.StartupPath + "\\" + RegFileName;
            if (!sheet_reader.Open(file_name))
            {
                return null;
            }

            RegParameter reg = Regs[reg_index];

            //開始往下掃描,register.
            List<RegBitParameter> param_list = new List<RegBitParameter>();
            // Scanning starts on the row after the register header and stops at the next header or
            // the first empty Bit cell, so a blank row ends the field list.
            int curr_row = reg.ExcelRow + 1;
            while (true)
            {
                string cell_value = sheet_reader.GetCellValueAsString(curr_row, (int)RegBitColIndex.Bit);
                // 新register start or file end
                if (cell_value.IndexOf(RegColIndex.RegName.ToString() + "=", 0) != -1 || cell_value == string.Empty || cell_value == "")
                {
                    break;
                }

                RegBitParameter bit_param = new RegBitParameter();
                bit_param.Name = sheet_reader.GetCellValueAsString(curr_row, (int)RegBitColIndex.Name);
                // Bit text is "high:low" or a single number, in decimal: "7:4" gives BeginBit 4
                // and EndBit 7.
                cell_value = sheet_reader.GetCellValueAsString(curr_row, (int)RegBitColIndex.Bit);
                string[] bit = cell_value.Split(':');
                if (bit.Length == 2)
                {
                    bit_param.BeginBit = Convert.ToByte(bit[1]);
                    bit_param.EndBit = Convert.ToByte(bit[0]);
                }
                else
                {
                    bit_param.BeginBit = Convert.ToByte(bit[0]);
                    bit_param.EndBit = Convert.ToByte(bit[0]);
                }
                bit_param.Type = sheet_reader.GetCellValueAsString(curr_row, (int)RegBitColIndex.Type);
                bit_param.Default = (byte)sheet_reader.GetCellValueAsInt(curr_row, (int)RegBitColIndex.Default);
                cell_value = sheet_reader.GetCellValueAsString(curr_row, (int)RegBitColIndex.EditMode);
                // Starting from RO_Binary means any unrecognised mode text leaves the field
                // read-only binary.
                bit_param.EditMode = RegBitEditMode.RO_Binary;
                if (cell_value == RegBitEditMode.ComboBox.ToString())
                {
                    bit_param.EditMode = RegBitEditMode.ComboBox;
                }

                if (cell_value == RegBitEditMode.Binary.ToString())
                {
                    bit_param.EditMode = RegBitEditMode.Binary;
                }

                if (cell_value == RegBitEditMode.Number.ToString())
                {
                    bit_param.EditMode = RegBitEditMode.Number;
                }

                if (cell_value == RegBitEditMode.HexMode.ToString())
                {
                    bit_param.EditMode = RegBitEditMode.HexMode;
                }

                if (cell_value == RegBitEditMode.RO_ComboBox.ToString())
                {
                    bit_param.EditMode =RegBitEditMode.RO_ComboBox;
                }

                if (cell_value == RegBitEditMode.RO_Binary.ToString())
                {
                    bit_param.EditMode = RegBitEditMode.RO_Binary;
                }

                if (cell_value == RegBitEditMode.RO_Decimal.ToString())
                {
                    bit_param.EditMode = RegBitEditMode.RO_Decimal;
                }

                if (cell_value == RegBitEditMode.RO_Hex.ToString())
                {
                    bit_param.EditMode = RegBitEditMode.RO_Hex;
                }

                // only need to parse this data if we are in editable combobox or RO combobox mode 
                if (bit_param.EditMode == RegBitEditMode.ComboBox ||
                    bit_param.EditMode == RegBitEditMode.RO_ComboBox)
                {
                    cell_value = sheet_reader.GetCellValueAsString(curr_row, (int)RegBitColIndex.ComboBoxList);
                    bit_param.ComboBoxListItem = cell_value.Split(';');

                    //if bit mode is combobox but no parameter was given, generate a binary list.
                    if (cell_value == null || cell_value == "" || cell_value == string.Empty || bit_param.ComboBoxListItem == null || bit_param.ComboBoxListItem.Length == 0)
                    {
                        // With no list text the items are every value of the field in binary,
                        // padded to its width: a 2-bit field gives "00", "01", "10", "11". The
                        // empty-cell check is what triggers this, since splitting an empty string
                        // still yields one empty item.
                        int number_of_combobox_item = (int) Math.Pow(2,(double) bit_param.BitLength); 
                        bit_param.ComboBoxListItem = new string[number_of_combobox_item];
                        for (int i = 0; i < number_of_combobox_item; i ++ )
                        {
                            bit_param.ComboBoxListItem[i] = Convert.ToString(i, 2).PadLeft(bit_param.BitLength, '0');
                        }
                    }
                }
                bit_param.Description = sheet_reader.GetCellValueAsString(curr_row, (int)RegBitColIndex.Description);

                // A Reserved field wider than one bit is split into single-bit entries. They are
                // added from the end bit down to keep the high-to-low order of the sheet. Each
                // entry keeps its own bit of the field's Default.
                if (bit_param.Name == "Reserved" && bit_param.BitLength > 1)
                {
                    // Reserved fields in other modes are added whole, like every non-Reserved
                    // field and any one-bit Reserved field.
                    if (bit_param.EditMode == RegBitEditMode.ComboBox ||
                        bit_param.EditMode == RegBitEditMode.RO_Binary ||
                        bit_param.EditMode == RegBitEditMode.RO_ComboBox)
                    {
                        //Unpack the reserved bit (only unpack ComboBox and ReadOnly Binary mode)
                        //             only if the length is greater than 1.

                        // note that this is in reverse order, since we start from last bit
                        // this way, we can preserve the order of the bits from our parameter structure
                        // will be ordering it the same way in engineers' spreadsheet.
                        for (int i = bit_param.EndBit; i >= bit_param.BeginBit; i--)
                        {
                            RegBitParameter new_cloned_param = bit_param.Clone();
                            new_cloned_param.BeginBit = (byte)i;
                            new_cloned_param.EndBit = (byte)i;
                            // Reserved 3:1 with Default 5 (binary 101) gives bit 3 the value
                            // (5>>2)&1 = 1, bit 2 the value 0 and bit 1 the value 1.
                            new_cloned_param.Default = (byte)((bit_param.Default >> (i - bit_param.BeginBit)) & 1);

                            if (bit_param.EditMode == RegBitEditMode.ComboBox)
                            {
                                // Each single bit gets a two-item list in place of the list built
                                // for the whole field.
                                new_cloned_param.ComboBoxListItem = new string[] { "0", "1" };
                            }

                            param_list.Add(new_cloned_param);
                        }
                    }
                    else
                        param_list.Add(bit_param);
                }
                else
                    param_list.Add(bit_param);

                curr_row++;
            }
            sheet_reader.Close();
            return param_list;
        }


        /// <summary>
        /// Reports only what is loaded; unlike the getters it does not call Init, so it reads 0
        /// before the first load.
        /// </summary>
        public int RegCount
        {
            get
            {
                return Regs.Count;
            }
        }

        /// <summary>
        /// Returns null for a bad index or when the bit rows cannot be read.
        /// </summary>
        public ushort[] GetRegDefault(int reg_index)
        {
            if (Regs.Count == 0)
            {
                Init();
            }

            if (reg_index < 0 || reg_index > Regs.Count - 1)
            {
                return null;
            }

            RegParameter reg =  Regs[reg_index];
            List<ushort> list = new List<ushort>();
            // BitMode yields one word with every field's default placed at its bits; HexMode
            // yields RegCount zeros, e.g. four for 0x10 to 0x13.
            switch (reg.EditMode)
            {
                case RegEditMode.BitMode:
                    List<RegBitParameter> list_param = GetRegBitParameters(reg_index);
                    if (list_param == null)
                    {
                        return null;
                    }
                    uint value =0;
                    for (int i = 0; i < list_param.Count; i++)
                    {
                        RegBitParameter param= list_param[i];
                        // With Reserved split into single bits, each clone carries its own bit of
                        // the field default, so its value is written into just that one bit.
                        value = Helper_Bit.SetBits_UInt32(value,param.Default, param.BeginBit, param.EndBit);
                    }
                    // Only the low 16 bits of the combined value are kept.
                    list.Add((ushort)value);
                    break;
                case RegEditMode.HexMode:
                    list.AddRange(new ushort[reg.RegCount]);
                    break;
            }

            return list.ToArray();
        }

        /// <summary>
        /// Gates Init: while it is false an empty register list stays empty, and every getter
        /// retries Init.
        /// </summary>
        public bool PhySetupEnable = false;
        public string PhyName;
        /// <summary>
        /// Opened relative to Application.StartupPath.
        /// </summary>
        public string RegFileName = "RGDefinition.xls";
        /// <summary>
        /// Selects the "device.address" parsing in Init; without it, addresses are plain hex.
        /// </summary>
        public bool UseDeviceID = false;
        /// <summary>
        /// When set, Init reads the Shadow column into Device_or_Shadow.
        /// </summary>
        public bool UseShadow = false;
    }
}
