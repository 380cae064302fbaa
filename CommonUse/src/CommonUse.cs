/*
 * Shared WinForms and low-level helpers: tool and menu strips that take focus on one window
 * message, a sortable value/text item, process-wide settings, bit-field packing and extraction, a
 * table-driven CRC-32, control and form hosting, hex and binary file loading, hex string parsing
 * and INI file access. Most helpers are static and keep no state; Global_Data and
 * Helper_Form.MainWindow hold mutable static fields shared by the whole process, and each CCRC32
 * instance owns a lookup table its constructor fills before any CRC call. Hex text flows from
 * Helper_File.LoadHexTextFile into Helper_Hex.HexStringToByteArray, and the UInt16 bit helpers
 * pass each word through Helper_Endian before BitArray indexing. Bad ranges or inputs mostly yield
 * 0, null or the input unchanged, and hex parse errors also show a MessageBox.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace CommonUse
{
    /// <summary>
    /// Carries the same WndProc override as MenuStripEx, so a change to one should be mirrored in
    /// the other.
    /// </summary>
    public class ToolStripEx : ToolStrip
    {
        /// <summary>
        /// Only message 0x21 is intercepted; every message, including that one, still reaches the
        /// base handler afterwards.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // if the menu is being activated
            if (m.Msg == 0x21)
                // if the server (form) is able to get the focus and it doesn't have
                if (CanFocus && !Focused)
                    // focus it before processing the activation
                    Focus();
            // process the activation
            base.WndProc(ref m);
        }
    }

    /// <summary>
    /// Menu strip counterpart of ToolStripEx with the same focus-before-activation handling.
    /// </summary>
    public class MenuStripEx : MenuStrip
    {
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // if the menu is being activated
            if (m.Msg == 0x21)
                // if the server (form) is able to get the focus and it doesn't have
                if (CanFocus && !Focused)
                    // focus it before processing the activation
                    Focus();
            // process the activation
            base.WndProc(ref m);
        }
    }

    /// <summary>
    /// ToString returns Text, so list controls show the text, while CompareTo orders items by Value
    /// alone, so sorting two items with equal Value and different Text treats them as equal.
    /// </summary>
    public class BindingItem : System.IComparable
    {
        public int Value { get; set; }
        public string Text { get; set; }

        public BindingItem()
        {

        }

        public BindingItem(Int32 value, string text)
        {
            this.Value = value;
            this.Text = text;
        }


        /// <summary>
        /// Compares by Value only. An argument that is not a BindingItem becomes null through "as",
        /// the Value access then throws, and the catch rethrows it as a plain Exception carrying
        /// only the message.
        /// </summary>
        public int CompareTo(object obj)
        {
            try
            {
                BindingItem new_port = obj as BindingItem;
                if(this.Value < new_port.Value)
                {
                    return -1;
                }
                else if(this.Value == new_port.Value)
                {
                    return 0;
                }
                else if(this.Value > new_port.Value)
                {
                    return 1;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            // Reached only if none of the three comparisons held, which cannot happen for two
            // ints, so this is a formal fallback.
            return 0;
        }

        public override string ToString()
        {
            return this.Text;
        }

    }

    /// <summary>
    /// Process-wide settings held in public static fields; any code can read or change them, and
    /// nothing here synchronizes access.
    /// </summary>
    public class Global_Data
    {
        public Global_Data()
        {

        }

        /// <summary>
        /// Separate from Helper_Form.MainWindow; nothing in this code keeps the two in step.
        /// </summary>
        public static System.Windows.Forms.Form Main_Window = null;
        public static int PortColumnWidth = 165;
        public static bool ChassisDevice = true;
        public static UInt16 Release_Year = 2024;
        public static byte Release_Month = 9;
        public static byte Release_Day = 4;

        public static bool ribbon_version = false;
        public static bool use_global_traffic = true;
        public static bool use_custom_counter = true;
    }

    public class Helper_Bit
    {
        /// <summary>
        /// Replaces bits from..to of x with the low bits of n and leaves the rest of x alone.
        /// Example with the same logic in SetBits_UInt32(0xFF, 5, 4, 6): mask 0x70, n&lt;&lt;4 =
        /// 0x50, x with mask cleared = 0x8F, result 0xDF. Any index above 31 or from &gt; to
        /// returns 0, not x.
        /// </summary>
        public static Int32 SetBits_int(Int32 x, Int32 n, Int32 from, Int32 to)
        {
            Int32 num_of_bit = 32;

            if (from > (num_of_bit - 1))
                return 0;
            if (to > (num_of_bit - 1))
                return 0;
            if (from > to)
                return 0;

            // The mask is built bit by bit in a BitArray; CopyTo puts bit i into byte i/8, bit
            // i%8, so on a little-endian machine the int read back has exactly bits from..to set.
            BitArray ba = new BitArray(num_of_bit, false);
            for (int i = from; i <= to; i++)
                ba.Set(i, true);

            byte[] result = new byte[4];
            ba.CopyTo(result, 0);
            int y = BitConverter.ToInt32(result, 0);

            // Masking n after the shift drops any bits of n wider than the field, so they cannot
            // spill into neighbouring bits of x.
            n = (n << from) & y;
            x = x & ~y;

            return x | n;
        }

        /// <summary>
        /// Unsigned 32-bit form of SetBits_int with the same mask building, range checks and return
        /// of 0 on a bad range.
        /// </summary>
        public static UInt32 SetBits_UInt32(UInt32 x, UInt32 n, Int32 from, Int32 to)
        {
            Int32 num_of_bit = 32;

            if (from > (num_of_bit - 1))
                return (UInt32)0;
            if (to > (num_of_bit - 1))
                return (UInt32)0;
            if (from > to)
                return (UInt32)0;

            BitArray ba = new BitArray(num_of_bit, false);
            for (int i = from; i <= to; i++)
                ba.Set(i, true);

            byte[] result = new byte[4];
            ba.CopyTo(result, 0);
            UInt32 y = BitConverter.ToUInt32(result, 0);

            n = (n << from) & y;
            x = x & ~y;

            return x | n;
        }

        /// <summary>
        /// 64-bit form; the mask spans 8 bytes and indices may run up to 63.
        /// </summary>
        public static UInt64 SetBits_UInt64(UInt64 x, UInt64 n, Int32 from, Int32 to)
        {
            Int32 num_of_bit = 64;

            if (from > (num_of_bit - 1))
                return 0;
            if (to > (num_of_bit - 1))
                return 0;
            if (from > to)
                return 0;

            BitArray ba = new BitArray(num_of_bit, false);
            for (int i = from; i <= to; i++)
                ba.Set(i, true);

            byte[] result = new byte[8];
            ba.CopyTo(result, 0);
            UInt64 y = BitConverter.ToUInt64(result, 0);

            n = (n << from) & y;
            x = x & ~y;

            return x | n;
        }

        /// <summary>
        /// Returns bits from..to of x shifted down to bit 0. Example: FetchBits(0xDF, 4, 6) shifts
        /// to 0xD, masks with 2^3-1 = 7 and gives 5. For the full range 0..31 the mask is 2^32-1,
        /// which still fits a uint after the cast from double.
        /// </summary>
        public static UInt32 FetchBits(UInt32 x, Int32 from, Int32 to)
        {
            if (from > 31)
                return 0;
            if (to > 31)
                return 0;
            if (from > to)
                return 0;

            Int32 num_of_bit = to - from + 1;
            UInt32 mask = (UInt32)((Math.Pow(2, num_of_bit)) - 1);

            return ((x >> from) & mask);
        }

        /// <summary>
        /// Flips bits from..to of a byte, bit 0 being the least significant; FetchBits and SetBits
        /// use the same numbering. Example: x = 5 (binary 101), from 0, to 1 gives binary 110 = 6.
        /// An out-of-range or reversed range returns x unchanged, unlike SetBits, which returns 0.
        /// </summary>
        public static byte InvertBits_UInt8(byte x, byte from, byte to)
        {
            byte num_of_bit = 8;

            if (from > (num_of_bit - 1))
                return x;
            if (to > (num_of_bit - 1))
                return x;
            if (from > to)
                return x;

            BitArray ba = new BitArray(new byte[] { x });

            for (int i = from; i <= to; i++)
                ba[i] = !ba[i];

            byte[] result = new byte[1];
            ba.CopyTo(result, 0);

            return result[0];

        }

        public static ushort InvertBits_UInt16(ushort x, byte from, byte to)
        {
            byte num_of_bit = 16;

            if (from > (num_of_bit - 1))
                return x;
            if (to > (num_of_bit - 1))
                return x;
            if (from > to)
                return x;

            // The value passes through Helper_Endian.SwapUInt16 before being split into bytes, and
            // the result passes through it again, so from and to count bits in that swapped byte
            // layout rather than in x directly.
            BitArray ba = new BitArray(BitConverter.GetBytes(Helper_Endian.SwapUInt16(x)));

            for (int i = from; i <= to; i++)
                ba[i] = !ba[i];

            byte[] result = new byte[2];
            ba.CopyTo(result, 0);

            return Helper_Endian.SwapUInt16(BitConverter.ToUInt16(result, 0));
        }

        public static uint InvertBits_UInt32(uint x, byte from, byte to)
        {
            byte num_of_bit = 32;

            if (from > (num_of_bit - 1))
                return x;
            if (to > (num_of_bit - 1))
                return x;
            if (from > to)
                return x;

            // Same pattern as the 16-bit version, with SwapUInt32 applied on the way in and on the
            // way out.
            BitArray ba = new BitArray(BitConverter.GetBytes(Helper_Endian.SwapUInt32(x)));

            for (int i = from; i <= to; i++)
                ba[i] = !ba[i];

            byte[] result = new byte[4];
            ba.CopyTo(result, 0);

            return Helper_Endian.SwapUInt32(BitConverter.ToUInt32(result, 0));
        }

        public static ulong InvertBits_UInt64(ulong x, byte from, byte to)
        {
            byte num_of_bit = 64;

            if (from > (num_of_bit - 1))
                return x;
            if (to > (num_of_bit - 1))
                return x;
            if (from > to)
                return x;

            // Same pattern with SwapUInt64 and an 8-byte buffer.
            BitArray ba = new BitArray(BitConverter.GetBytes(Helper_Endian.SwapUInt64(x)));

            for (int i = from; i <= to; i++)
                ba[i] = !ba[i];

            byte[] result = new byte[8];
            ba.CopyTo(result, 0);

            return Helper_Endian.SwapUInt64(BitConverter.ToUInt64(result, 0));
        }

        /// <summary>
        /// Two bytes per value, taken from the SwapUInt16 result in machine byte order; the array
        /// overload and the bit helpers below all build on this.
        /// </summary>
        public static byte[] UInt16Arr_to_ByteArr(ushort uint16_value)
        {
            return BitConverter.GetBytes(Helper_Endian.SwapUInt16(uint16_value));
        }

        /// <summary>
        /// Concatenates two bytes per element in array order, so n values give 2n bytes. A null or
        /// empty array returns null, not an empty array.
        /// </summary>
        public static byte[] UInt16Arr_to_ByteArr(ushort[] uint16_arr)
        {
            if (uint16_arr == null)
                return null;
            if (uint16_arr.Length == 0)
                return null;

            List<byte> temp_byte = new List<byte>();
            for (int i = 0; i < uint16_arr.Length; i++)
            {
                byte[] temp_arr = Helper_Bit.UInt16Arr_to_ByteArr(uint16_arr[i]);
                temp_byte.AddRange(temp_arr);
            }
            return temp_byte.ToArray();
        }

        /// <summary>
        /// The returned BitArray holds 16 bits per element; bit i sits in byte i/8 of the swapped
        /// byte stream at position i%8.
        /// </summary>
        public static BitArray UInt16Arr_to_BitArr(ushort[] uint16_arr)
        {
            byte[] byte_arr = Helper_Bit.UInt16Arr_to_ByteArr(uint16_arr);
            if (byte_arr == null)
                return null;

            return new BitArray(byte_arr);
        }

        /// <summary>
        /// Builds a bitmap where byte i equal to exactly 1 sets bit i; any other byte value leaves
        /// that bit clear. Example: {1, 0, 1} gives 5, and {2, 1} gives 2.
        /// </summary>
        public static uint ByteArrayToUI32bitMap(byte[] byte_arr)
        {
            uint result = 0;

            for (int i = 0; i < byte_arr.Length; i++)
            {
                if (byte_arr[i] == 1)
                    result = Helper_Bit.SetBits_UInt32(result, 1, i, i);
            }

            return result;
        }

        /// <summary>
        /// Keeps only the low 16 bits of the 32-bit map.
        /// </summary>
        public static ushort ByteArrayToUI16bitMap(byte[] byte_arr)
        {
            return (ushort)(Helper_Bit.ByteArrayToUI32bitMap(byte_arr));
        }

        /// <summary>
        /// Inverse of ByteArrayToUI32bitMap: always returns 32 bytes, each 0 or 1, with entry i
        /// holding bit i of bit_map.
        /// </summary>
        public static byte[] UI32bitMapToByteArray(uint bit_map)
        {
            Int32 Num_Of_Port_Counter = 32;
            byte[] result = new byte[Num_Of_Port_Counter];
            for (int i = 0; i < Num_Of_Port_Counter; i++)
            {
                result[i] = (byte)(Helper_Bit.FetchBits(bit_map, i, i));
            }
            return result;
        }

        /// <summary>
        /// Keeps the first 16 entries of the 32-entry expansion, which are bits 0..15.
        /// </summary>
        public static byte[] UI16bitMapToByteArray(ushort bit_map)
        {
            byte[] bit_arr = Helper_Bit.UI32bitMapToByteArray(bit_map);

            byte[] result = new byte[16];
            Array.Copy(bit_arr, 0, result, 0, result.Length);
            return result;
        }

        /// <summary>
        /// Reads a bit slice from the array and packs it back into a ushort. Slice bit j lands in
        /// byte j/8 at bit j%8 of the buffer, and only its first two bytes are read back before
        /// SwapUInt16 undoes the per-word swap.
        /// </summary>
        public static ushort FetchValueFrom_UInt16Arr(ushort[] uint16_arr, int begin_bit, int end_bit)
        {
            BitArray bit_arr = FetchBitFrom_UInt16Arr(uint16_arr, begin_bit, end_bit);
            byte[] byte_arr = new byte[8];
            bit_arr.CopyTo(byte_arr, 0);

            return Helper_Endian.SwapUInt16(BitConverter.ToUInt16(byte_arr, 0));
        }

        /// <summary>
        /// Both bit indices must lie in 0..15 with begin &lt;= end, so only the bits of the first
        /// element's two bytes can be selected. Bit 0 of the result is bit begin_bit of the stream.
        /// </summary>
        public static BitArray FetchBitFrom_UInt16Arr(ushort[] uint16_arr, int begin_bit, int end_bit)
        {
            if (begin_bit < 0 || end_bit < 0)
                return null;
            if (begin_bit > 15 || end_bit > 15)
                return null;
            if (end_bit < begin_bit)
                return null;
            if (uint16_arr == null)
                return null;
            if (uint16_arr.Length == 0)
                return null;

            BitArray total_bit_arr = Helper_Bit.UInt16Arr_to_BitArr(uint16_arr);
            if (total_bit_arr == null)
                return null;

            if (end_bit > total_bit_arr.Count - 1)
                return null;

            BitArray new_bit_arr = new BitArray((end_bit - begin_bit + 1), false);
            int j = 0;
            for (int i = begin_bit; i <= end_bit; i++)
            {
                new_bit_arr.Set(j++, total_bit_arr[i]);
            }
            return new_bit_arr;
        }

        /// <summary>
        /// Each value becomes exactly 16 characters, most significant bit first, with no separator.
        /// Example: {5} gives fifteen zeros followed by 1, and {5, 1} gives 32 characters.
        /// </summary>
        public static string UInt16Arr_to_BinaryString(ushort[] uint16_arr)
        {
            StringBuilder sb = new StringBuilder(uint16_arr.Length * 2);
            foreach (ushort flag in uint16_arr)
            {
                sb.Append(Convert.ToString(flag, 2).PadLeft(16, '0'));
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Table-driven CRC-32 on the polynomial 0x04C11DB7, in reflected form: data bytes are consumed
    /// least significant bit first, the register starts at 0xFFFFFFFF and the result is XORed with
    /// 0xFFFFFFFF.
    /// </summary>
    public class CCRC32
    {
        /// <summary>
        /// One entry per possible byte value; Initialize fills it, and each PartialCRC step needs
        /// exactly one lookup.
        /// </summary>
        private uint[] ulTable = new uint[256];
        public CCRC32()
        {
            this.Initialize();
        }
        /// <summary>
        /// For each byte value, the reflected byte is shifted into the top byte and run through 8
        /// rounds of polynomial division, most significant bit first. The 32-bit result is then
        /// reflected so the table serves the least-significant-bit-first update in PartialCRC.
        /// </summary>
        public void Initialize() //初始化CCRC对象
        {
            const UInt32 POLYNOMIAL = 0x04C11DB7;
            uint i, j;

            for (i = 0; i <= 0xFF; i++)
            {
                ulTable[i] = Reflect(i, 8) << 24;
                for (j = 0; j < 8; j++)
                {
                    ulTable[i] = (ulTable[i] << 1) ^ ((ulTable[i] & 0x80000000) != 0 ? POLYNOMIAL : 0);
                }
                ulTable[i] = Reflect(ulTable[i], 32);
            }
        }

        /// <summary>
        /// Returns the low cChar bits of ulReflect in reverse order and drops any higher bits.
        /// Example: Reflect(1, 8) = 0x80, Reflect(6, 4) = 6 (0110 reversed), Reflect(1, 4) = 8.
        /// </summary>
        public uint Reflect(uint ulReflect, byte cChar)
        {
            uint ulValue = 0;
            int i;

            for (i = 1; i < (cChar + 1); i++)
            {
                if ((ulReflect & 1) != 0)
                    ulValue |= ((UInt32)1 << (cChar - i));
                ulReflect >>= 1;
            }

            return ulValue;
        }

        /// <summary>
        /// Advances a running CRC over the first ulDataLength bytes of sData, starting at index 0;
        /// ulDataLength must not exceed sData.Length. Successive calls over consecutive chunks
        /// match one call over the whole data, as long as the caller seeds 0xFFFFFFFF once and
        /// applies the final XOR once, as FullCRC does.
        /// </summary>
        public void PartialCRC(ref uint ulCRC, byte[] sData, uint ulDataLength)
        {
            int index = 0;
            while (ulDataLength-- > 0)
            {
                ulCRC = (ulCRC >> 8) ^ ulTable[(ulCRC & 0xFF) ^ sData[index++]];
            }
        }

        /// <summary>
        /// Seed, update and final XOR in one call. For zero length the register is untouched, so
        /// the result is 0xFFFFFFFF ^ 0xFFFFFFFF = 0.
        /// </summary>
        public void FullCRC(byte[] sData, uint ulDataLength, ref uint ulOutCRC)
        {
            ulOutCRC = 0xFFFFFFFF;
            PartialCRC(ref ulOutCRC, sData, ulDataLength);
            ulOutCRC = ulOutCRC ^ 0xFFFFFFFF;

            return;
        }

        /// <summary>
        /// Same computation as the ref overload, returning the CRC instead.
        /// </summary>
        public UInt32 FullCRC(byte[] sData, uint ulDataLength)
        {
            uint ulOutCRC = 0xFFFFFFFF;
            PartialCRC(ref ulOutCRC, sData, ulDataLength);
            ulOutCRC = ulOutCRC ^ 0xFFFFFFFF;

            return ulOutCRC;
        }
    }

    public class ControlHelper
    {
        /// <summary>
        /// Clamps first because NumericUpDown.Value throws when set outside Minimum..Maximum.
        /// Example: with range 0..100, a value of 150 is stored as 100 and -3 as 0. Text is written
        /// too, so the displayed text matches at once. A null control is ignored.
        /// </summary>
        public static void SetValue(System.Windows.Forms.NumericUpDown num_ctrl, decimal value)
        {
            if (num_ctrl == null)
                return;

            value = Math.Max(num_ctrl.Minimum, value);
            value = Math.Min(num_ctrl.Maximum, value);
            num_ctrl.Value = value;
            num_ctrl.Text = value.ToString();
        }
    }

    public class Helper_Draw
    {
        /// <summary>
        /// Changes PageUnit and SmoothingMode on the caller's Graphics, and those settings stay
        /// after the call. The string is laid out in a 500-pixel-wide area, so longer text wraps
        /// and the width is bounded by that area. Trailing spaces count, and the float width is
        /// rounded by Convert.ToInt32.
        /// </summary>
        public static int StringWidth(string s, Graphics g, Font f)
        {
            g.PageUnit = System.Drawing.GraphicsUnit.Pixel;
            g.SmoothingMode = SmoothingMode.HighQuality;

            StringFormat format = new StringFormat();
            format.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;

            return Convert.ToInt32(g.MeasureString(s, f, 500, format).Width);
        }
    }

    public class Helper_File
    {
        /// <summary>
        /// Reads a text file of hex bytes line by line and returns all the bytes in order. A
        /// missing file, an empty file or any line that fails to parse returns null for the whole
        /// file. Example: the line "0x12, 0xAB;" is stripped to "12AB" and yields {0x12, 0xAB}.
        /// </summary>
        public static byte[] LoadHexTextFile(string file_name)
        {
            if (!System.IO.File.Exists(file_name))
                return null;

            List<byte> total_byte_arr = new List<byte>();
            string[] arr_hex = File.ReadAllLines(file_name);
            if (arr_hex == null || arr_hex.Length == 0)
                return null;

            for (int i = 0; i < arr_hex.Length; i++)
            {
                // Separators and 0x prefixes are removed here so each line reaches
                // HexStringToByteArray as bare digit pairs; an odd final digit on a line is then
                // dropped by that parser.
                arr_hex[i] = arr_hex[i].Replace("\n", "");
                arr_hex[i] = arr_hex[i].Replace("\r", "");
                arr_hex[i] = arr_hex[i].Replace(" ", "");
                arr_hex[i] = arr_hex[i].Replace("0x", "");
                arr_hex[i] = arr_hex[i].Replace("0X", "");
                arr_hex[i] = arr_hex[i].Replace(":", "");
                arr_hex[i] = arr_hex[i].Replace("-", "");
                arr_hex[i] = arr_hex[i].Replace(";", "");
                arr_hex[i] = arr_hex[i].Replace(",", "");
                arr_hex[i] = arr_hex[i].Replace(Environment.NewLine, "");
            }
            for (int i = 0; i < arr_hex.Length; i++)
            {
                // A null return means a pair failed to parse, and the parser has already shown a
                // MessageBox for it.
                byte[] byte_arr = Helper_Hex.HexStringToByteArray(arr_hex[i]);
                if (byte_arr == null)
                    return null;
                total_byte_arr.AddRange(byte_arr);
            }

            return total_byte_arr.ToArray();
        }

        /// <summary>
        /// Does nothing if the hex file is missing. The old binary file is deleted before
        /// converting, so if the hex file yields null or no bytes, no binary file is left.
        /// </summary>
        public static void HexTextFileToBinaryFile(string hex_file_name, string bin_file_name)
        {
            if (!System.IO.File.Exists(hex_file_name))
                return;
            if (System.IO.File.Exists(bin_file_name))
                System.IO.File.Delete(bin_file_name);

            byte[] temp = Helper_File.LoadHexTextFile(hex_file_name);
            if (temp == null || temp.Length == 0)
                return;

            FileStream bin_fs = File.Create(bin_file_name);
            bin_fs.Write(temp, 0, temp.Length);
            if (bin_fs != null)
                bin_fs.Close();
        }

        /// <summary>
        /// Returns null only for a missing file; an existing empty file gives an empty array.
        /// </summary>
        public static byte[] LoadBinaryFile(string file_name)
        {
            if (!System.IO.File.Exists(file_name))
                return null;

            List<byte> total_byte_arr = new List<byte>();
            byte[] arr_temp = System.IO.File.ReadAllBytes(file_name);
            total_byte_arr.AddRange(arr_temp);

            return total_byte_arr.ToArray();
        }

        /// <summary>
        /// Only the FileInfo construction is guarded, so malformed paths return null while a
        /// well-formed path still reaches FileVersionInfo.GetVersionInfo. FileVersion may be null
        /// when the file carries no version resource.
        /// </summary>
        public static string GetVersionInfo(string file_path_name)
        {
            try
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(file_path_name);
            }
            catch (Exception ex)
            {
                return null;
            }

            System.Diagnostics.FileVersionInfo fvi;

            fvi = System.Diagnostics.FileVersionInfo.GetVersionInfo(file_path_name);

            return fvi.FileVersion;
        }

        /// <summary>
        /// Returns default(DateTime) when the path cannot be turned into a FileInfo; otherwise the
        /// last write time in local time.
        /// </summary>
        public static DateTime GetReleaseDate(string file_path_name)
        {
            DateTime file_time = new DateTime();
            System.IO.FileInfo fi = null;

            try
            {
                fi = new System.IO.FileInfo(file_path_name);
            }
            catch (Exception ex)
            {
                return file_time;
            }

            return fi.LastWriteTime;
        }

        public static string GetFileName(string file_path_name)
        {
            return Path.GetFileName(file_path_name);
        }

        public static string GetFileNameWithoutExtension(string file_path_name)
        {
            return Path.GetFileNameWithoutExtension(file_path_name);
        }

        /// <summary>
        /// Resolves the path against the current working directory and keeps the file name, so it
        /// returns a full path, not a directory.
        /// </summary>
        public static string GetPath(string file_path_name)
        {
            return Path.GetFullPath(file_path_name);
        }

        public static string GetExtension(string file_path_name)
        {
            return Path.GetExtension(file_path_name);
        }
    }

    public class Helper_Form
    {
        /// <summary>
        /// Static slot shared by the process; not read or written anywhere else in this code.
        /// </summary>
        public static Form MainWindow = null;
        /// <summary>
        /// Embeds a form as a child control filling the parent. TopLevel must be false before a
        /// Form can be added to another control's collection, and the border is removed so it
        /// blends into the host.
        /// </summary>
        public static void FillFormToForm(Form child_form, Form parent_form)
        {
            if (child_form == null || child_form.IsDisposed)
                return;
            if (parent_form == null || parent_form.IsDisposed)
                return;

            child_form.FormBorderStyle = FormBorderStyle.None;
            child_form.TopLevel = false;
            child_form.Visible = true;
            child_form.Dock = System.Windows.Forms.DockStyle.Fill;
            parent_form.Controls.Add(child_form);
            child_form.Show();
        }

        /// <summary>
        /// Returns early when the panel's first control is already this form, so repeated calls do
        /// not flicker or re-add it. Otherwise the panel is emptied first, so it holds only this
        /// form; Controls.Clear removes the previous controls without disposing them.
        /// </summary>
        public static void FillFormToPanel(Form child_form, Panel parent_panel)
        {
            if (child_form == null || child_form.IsDisposed)
                return;
            if (parent_panel == null || parent_panel.IsDisposed)
                return;
            if (parent_panel.Controls.Count != 0)
            {
                if (parent_panel.Controls[0] == child_form)
                {
                    return;
                }
            }

            child_form.FormBorderStyle = FormBorderStyle.None;
            child_form.TopLevel = false;
            child_form.Visible = true;
            child_form.Dock = System.Windows.Forms.DockStyle.Fill;
            parent_panel.Controls.Clear();
            parent_panel.Controls.Add(child_form);
            child_form.Show();
        }

        /// <summary>
        /// Pages are keyed by their Name, which is set to the form's Text, so a second form with
        /// the same Text is refused and null is returned; null is also returned for a null or
        /// disposed form or tab.
        /// </summary>
        public static TabPage AddFormToTab(Form child_form, TabControl tab)
        {
            if (child_form == null || child_form.IsDisposed)
                return null;
            if (tab == null || tab.IsDisposed)
                return null;

            if (tab.Controls.ContainsKey(child_form.Text))
                return null;

            TabPage new_tab = new TabPage();
            new_tab.TabIndex = tab.Controls.Count;
            new_tab.Text = child_form.Text;
            new_tab.Name = new_tab.Text;
            new_tab.UseVisualStyleBackColor = true;

            child_form.FormBorderStyle = FormBorderStyle.None;
            child_form.TopLevel = false;
            child_form.Visible = true;
            child_form.Dock = System.Windows.Forms.DockStyle.Fill;
            new_tab.Controls.Add(child_form);

            tab.TabPages.Add(new_tab);

            return new_tab;
        }

        /// <summary>
        /// Relies on the page Name that AddFormToTab set from the form's Text; if the Text changed
        /// afterwards, IndexOfKey finds no page and returns -1.
        /// </summary>
        public static void SelectTabPage(Form child_form, TabControl tab)
        {
            var index = tab.TabPages.IndexOfKey(child_form.Text);
            tab.SelectedIndex = index;
        }

        /// <summary>
        /// Example: parent at (100, 50) sized 800x600 and child 400x300 gives (300, 200).
        /// StartPosition is set to Manual so the location is kept when the form is shown.
        /// </summary>
        public static void CenterForm(Form child_form, Form parent_form)
        {
            int px = parent_form.Location.X + (parent_form.Size.Width - child_form.Width) / 2;
            int py = parent_form.Location.Y + (parent_form.Size.Height - child_form.Height) / 2;

            child_form.StartPosition = FormStartPosition.Manual;
            child_form.Location = new Point(px, py);
        }
    }

    public class Helper_Hex
    {
        /// <summary>
        /// Removes 0x prefixes and separators anywhere in the string, then parses two digits at a
        /// time; an odd trailing digit is ignored. Example: "0x12-ab" becomes "12ab" and gives
        /// {0x12, 0xAB}. Any bad pair shows a MessageBox and returns null. Commas are not removed
        /// here; LoadHexTextFile strips them first.
        /// </summary>
        public static byte[] HexStringToByteArray(string hex)
        {
            hex = hex.Replace("0x", string.Empty);
            hex = hex.Replace("0X", string.Empty);
            hex = hex.Replace("_", string.Empty);
            hex = hex.Replace(" ", string.Empty);
            hex = hex.Replace(":", string.Empty);
            hex = hex.Replace("-", string.Empty);

            List<byte> stream = new List<byte>();
            for (int i = 0; i + 2 <= hex.Length; i = i + 2)
            {
                string conver_hex = hex.Substring(i, 2);
                byte result;
                try
                {
                    result = Convert.ToByte(int.Parse(conver_hex, System.Globalization.NumberStyles.HexNumber));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return null;
                }
                stream.Add(result);
            }
            return stream.ToArray();
        }

        /// <summary>
        /// Writes each byte as 0x, two lowercase digits and a comma, including a trailing comma.
        /// Example: {0x0A, 0xFF} gives "0x0a,0xff,". Null gives an empty string and an empty array
        /// also gives an empty string.
        /// </summary>
        public static string ByteArrayToHexString(byte[] data)
        {
            if (data == null || data.Length < 0)
                return System.String.Empty;

            StringBuilder sb = new StringBuilder(data.Length * 8);

            foreach (byte b in data)
            {
                sb.Append("0x" + Convert.ToString(b, 16).PadLeft(2, '0') + ",");
            }
            return sb.ToString();
        }

        /// <summary>
        /// HexNumber parsing reads up to 8 digits as a two's-complement bit pattern, so "FFFFFFFF"
        /// gives -1 and "7FFFFFFF" gives int.MaxValue. A parse failure shows a MessageBox and
        /// returns 0, which cannot be told apart from a real 0.
        /// </summary>
        public static Int32 HexStringToInt32(string hex)
        {
            hex = hex.Replace("0x", string.Empty);
            hex = hex.Replace("0X", string.Empty);

            Int32 result = 0;
            try
            {
                result = int.Parse(hex, System.Globalization.NumberStyles.HexNumber);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return result;
            }
            return result;
        }

        /// <summary>
        /// Accepts up to 4 digits; a longer or invalid string shows a MessageBox and returns 0.
        /// </summary>
        public static UInt16 HexStringToUInt16(string hex)
        {
            hex = hex.Replace("0x", string.Empty);
            hex = hex.Replace("0X", string.Empty);
            UInt16 result = 0;
            try
            {
                result = UInt16.Parse(hex, System.Globalization.NumberStyles.HexNumber);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return result;
            }
            return result;
        }
    }

    public class Helper_IniFile
    {
        /// <summary>
        /// Reads through the Windows private-profile API with an empty default and a 255-character
        /// buffer, so a missing key gives "" and longer values come back cut to the buffer.
        /// </summary>
        public static string GetStrFromIniFile(string main_key, string key, string file_name)
        {
            int MAX_BUF = 255;
            StringBuilder builder = new StringBuilder(((int)MAX_BUF));
            Win32API.GetPrivateProfileString(main_key, key, "", builder, MAX_BUF, file_name);
            return builder.ToString();
        }

        public static int GetIntFromIniFile(string main_key, string key, string file_name)
        {
            // A missing key or a non-numeric value yields the default 0.
            return (Win32API.GetPrivateProfileInt(main_key, key, 0, file_name));
        }

        /// <summary>
        /// Reads the raw string the same way as GetStrFromIniFile and leaves parsing, including of
        /// an empty string, to Helper_MAC.MACStringToByteArray.
        /// </summary>
        public static byte[] GetMacFromIniFile(string main_key, string key, string file_name)
        {
            int MAX_BUF = 255;
            StringBuilder builder = new StringBuilder(((int)MAX_BUF));
            Win32API.GetPrivateProfileString(main_key, key, "", builder, MAX_BUF, file_name);
            return (Helper_MAC.MACStringToByteArray(builder.ToString()));
        }

        /// <summary>
        /// Same read path, with parsing left to Helper_IP.IPv4StringToByteArray.
        /// </summary>
        public static byte[] GetIpFromIniFile(string main_key, string key, string file_name)
        {
            int MAX_BUF = 255;
            StringBuilder builder = new StringBuilder(((int)MAX_BUF));
            Win32API.GetPrivateProfileString(main_key, key, "", builder, MAX_BUF, file_name);
            return (Helper_IP.IPv4StringToByteArray(builder.ToString()));
        }

        /// <summary>
        /// Despite the name, writes the value under the section and key given by main_key and key.
        /// </summary>
        public static void WriteStrFromIniFile(string main_key, string key, string value, string file_name)
        {
            Win32API.WritePrivateProfileString(main_key, key, value, file_name);
        }

        /// <summary>
        /// Stores the decimal text of value, which GetIntFromIniFile reads back.
        /// </summary>
        public static void WriteIntFromIniFile(string main_key, string key, int value, string file_name)
        {
            string write_content = value.ToString();
            Win32API.WritePrivateProfileString(main_key, key, write_content, file_name);
        }

        /// <summary>
        /// Formats the bytes with Helper_MAC.MACByteArrayToString so GetMacFromIniFile can parse
        /// them back.
        /// </summary>
        public static void WriteMacFromIniFile(string main_key, string key, byte[] value, string file_name)
        {
            string write_content = Helper_MAC.MACByteArrayToString(value);
            Win32API.WritePrivateProfileString(main_key, key, write_content, file_name);
        }

        /// <summary>
        /// Formats with Helper_IP.IPByteArrayToString, the counterpart read by GetIpFromIniFile.
        /// </summary>
        public static void WriteIpFromIniFile(string main_key, string key, byte[] value, string file_name)
        {
            string write_content = Helper_IP.IPByteArrayToString(value);
            Win32API.WritePrivateProfileString(main_key, key, write_content, file_name);
        }
    }
}
