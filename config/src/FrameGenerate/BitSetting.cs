/*
 * Bit-field helpers over 8- to 64-bit integers. The SetBits methods replace an inclusive bit range
 * [from, to] with the low bits of n, FetchBits reads such a range back as a right-aligned value,
 * and the InvertBits methods flip every bit in a range. All methods are static and keep no state,
 * so calls can be made in any order. The SetBits and InvertBits methods build their mask or
 * flipped bits in a BitArray and carry them back through a byte array, while FetchBits builds its
 * mask arithmetically. A bad range is handled in two ways: the SetBits methods and FetchBits
 * return 0, and the InvertBits methods return x unchanged.
 */
using System;
using System.Collections;

namespace FrameGenerate
{
    public class BitSetting
    {
        /*************************************************************** 
        * function : 设置int的多个bit位值
        * params   : x, 原始bit值 
        *            n，(from ~ to)要设置的bit值 
        *            from, 设置起始bit位, 从0开始 
        *            to, 设置结束bit位, 从0开始


        * return   : int 

        * notice   : !!!没有考虑溢出!!! 
        * example  : n(假设从第7bit开始)      0101 0000 
        *            x(3) &1111 0000 1010 1010
        *            --------------------------
        *            (x(3) & ~1111 0000)|(n << 7)
        *            ---------------------------
        *            ret      1111 1111
        ***************************************************************/
        public static int SetBits_int(int x, int n, int from, int to)
        {
            //判断溢出
            int max_bit_length = 32;
            // Any index past bit 31, or a reversed range, returns 0 instead of x, so a zero result
            // can also mean a rejected range. A negative from is not caught here and makes
            // BitArray.Set throw in the loop below.
            if (from > (max_bit_length - 1))
            {
                return 0;
            }
            if (to > (max_bit_length - 1))
            {
                return 0;
            }
            if (from > to)
            {
                return 0;
            }
            //计算
            BitArray bit_arr = new BitArray(max_bit_length, false);
            // Sets ones exactly at positions from..to, both ends included; for from = 2, to = 4
            // the mask becomes 0001 1100 (0x1C).
            for (int i = from; i <= to; i++)
            {
                bit_arr.Set(i, true);
            }
            byte[] bytes = new byte[4];
            // CopyTo packs array bit 0 into the lowest bit of bytes[0], and BitConverter reads the
            // bytes in platform order, so on a little-endian machine array bit i becomes bit i of
            // c.
            bit_arr.CopyTo(bytes, 0);
            int c = BitConverter.ToInt32(bytes, 0);
            // Shift binds tighter than &, so this is (n << from) & c: n is moved up to the range
            // and any of its bits that land outside the range are cut off by the mask.
            n = n << from & c;
            // The range in x is cleared first so the OR below can write both the 0 bits and the 1
            // bits of n.
            x &= ~c;
            int ret;
            ret = x | n;
            return ret;
        }
        /*************************************************************** 
        * function : 设置uint的多个bit位值
        * params   : x, 原始bit值 
        *            n，(from ~ to)要设置的bit值 
        *            from, 设置起始bit位, 从0开始 
        *            to, 设置结束bit位, 从0开始

        * return   : uint 

        * notice   : !!!没有考虑溢出!!! 
        * example  : n(假设从第4bit开始)      1101

        *            x(1) &0101 1001

        *            --------------------------
        *            (x(1) & ~0001 1100)|(n << 2)
        *            ---------------------------
        *            ret      0101 0101

        ***************************************************************/
        public static uint SetBits_UInt32(uint x, uint n, int from, int to)
        {
            //判断溢出
            int max_bit_length = 32;
            // Same checks as the int version: an index above 31 or from > to returns 0, and a
            // negative from makes BitArray.Set throw.
            if (from > (max_bit_length - 1))
            {
                return 0;
            }
            if (to > (max_bit_length - 1))
            {
                return 0;
            }
            if (from > to)
            {
                return 0;
            }
            //计算
            BitArray bit_arr = new BitArray(max_bit_length, false);
            for (int i = from; i <= to; i++)
            {
                bit_arr.Set(i, true);
            }
            byte[] bytes = new byte[4];
            bit_arr.CopyTo(bytes, 0);
            uint c = BitConverter.ToUInt32(bytes, 0);
            // Worked case: x = 0101 1001 (0x59), n = 1101, from = 2, to = 4 gives c = 0x1C, n << 2
            // = 11 0100 masked to 1 0100 (0x14), x & ~c = 0100 0001 (0x41), and the result is 0101
            // 0101 (0x55). The top bit of n is dropped because it lands above bit 4.
            n = n << from & c;
            x &= ~c;
            uint ret;
            ret = x | n;
            return ret;
        }
        /*************************************************************** 
        * function : 设置ulong的多个bit位值
        * params   : x, 原始bit值 
        *            n，(from ~ to)要设置的bit值 
        *            from, 设置起始bit位, 从0开始 
        *            to, 设置结束bit位, 从0开始

        * return   : ulong 

        * notice   : !!!没有考虑溢出!!! 
        * example  : n(假设从第4bit开始)      1101
        *            x(1) &0101 1001

        *            --------------------------
        *            (x(1) & ~0001 1100)|(n << 2)
        *            ---------------------------
        *            ret      0101 0101

        ***************************************************************/
        public static ulong SetBits_UInt64(ulong x, ulong n, int from, int to)
        {
            //判断溢出
            int max_bit_length = 64;
            // The 64-bit version accepts indexes up to 63 and uses an 8-byte buffer to turn the
            // mask into a ulong.
            if (from > (max_bit_length - 1))
            {
                return 0;
            }
            if (to > (max_bit_length - 1))
            {
                return 0;
            }
            if (from > to)
            {
                return 0;
            }
            //计算
            BitArray bit_arr = new BitArray(max_bit_length, false);
            for (int i = from; i <= to; i++)
            {
                bit_arr.Set(i, true);
            }
            byte[] bytes = new byte[8];
            bit_arr.CopyTo(bytes, 0);
            ulong c = BitConverter.ToUInt64(bytes, 0);
            // C# takes a ulong shift count modulo 64; from is at most 63 here, so n shifts by the
            // full amount.
            n = n << from & c;
            x &= ~c;
            ulong ret;
            ret = x | n;
            return ret;
        }
        /*************************************************************** 
        * function : 取uint的多个bit位值
        * params   : x, 原始bit值 
        *            from,取值起始bit位, 从0开始 
        *            to, 取值结束bit位, 从0开始
        * return   : uint 

        * notice   :  
        * example  : from == 1
        *            to == 3
        *            0011
        *            1001 01|01
        *            ---------
        *            and 0011
        *   ret      0000 0101 == 5
        ***************************************************************/
        public static uint FetchBits(uint x, int from, int to)
        {
            //判断溢出
            if (from > 31)
            {
                // An index above 31 or a reversed range yields 0, which also is a valid field
                // value.
                return 0;
            }
            if (to > 31)
            {
                return 0;
            }
            if (from > to)
            {
                return 0;
            }
            // n is the field width and the mask is 2^n − 1, that is, n low one bits. With x = 1001
            // 0101, from = 1, to = 3: n = 3, mask 0111, x >> 1 = 0100 1010, and the result is 010
            // = 2.
            int n = to - from + 1;
            // Math.Pow works in double, which is exact for these sizes: the widest case, n = 32,
            // gives 4294967295, which still fits in uint.
            uint c = (uint)(Math.Pow(2.0, n) - 1);
            uint ret;
            // Shifting first right-aligns the field, so a mask that starts at bit 0 selects it.
            ret = (x >> from) & c;
            return ret;
        }

        /*************************************************************** 
        * function : invert [from, to] bits for 8bit
        * notice   : set from = 0, to = 3, pp = 0b 1110 0101
        *                                   pp = 0b 1110 1010
        *            from and to are included. 
        ***************************************************************/
        public static byte InvertBits_UInt8(byte x, byte from, byte to)
        {
            //判断溢出
            int max_bit_length = 8;
            // Out-of-range or reversed bounds return x untouched. from and to are bytes, so
            // negative indexes cannot reach the loop.
            if (from > (max_bit_length - 1))
            {
                return x;
            }
            if (to > (max_bit_length - 1))
            {
                return x;
            }
            if (from > to)
            {
                return x;
            }
            //计算
            BitArray bit_arr = new BitArray(new byte[] { x });
            // Each bit in the inclusive range is flipped in place. Bit 0 of the BitArray is the
            // lowest bit of x, so from = 0, to = 3 flips the low nibble.
            for (int i = from; i <= to; i++)
            {
                bit_arr[i] = !bit_arr[i];
            }
            byte[] bytes = new byte[1];
            // CopyTo writes the eight bits back into one byte in the same order they were read, so
            // bits outside the range are unchanged.
            bit_arr.CopyTo(bytes, 0);
            byte c = bytes[0];
            return c;
        }
        /*************************************************************** 
        * function : invert [from, to] bits for 16bit
        * notice   : set from = 0, to = 3, pp = 0b 1110 0101
        *                                   pp = 0b 1110 1010
        *            from and to are included. 
        ***************************************************************/
        public static ushort InvertBits_UInt16(ushort x, byte from, byte to)
        {
            //判断溢出
            int max_bit_length = 16;
            if (from > (max_bit_length - 1))
            {
                return x;
            }
            if (to > (max_bit_length - 1))
            {
                return x;
            }
            if (from > to)
            {
                return x;
            }
            //计算
            BitArray bit_arr = new BitArray(BitConverter.GetBytes(x));
            // Worked case: x = 0x00F0, from = 4, to = 11 clears bits 4–7 and sets bits 8–11,
            // giving 0x0F00.
            for (int i = from; i <= to; i++)
            {
                bit_arr[i] = !bit_arr[i];
            }
            // GetBytes and ToUInt16 use the same platform byte order, so the round trip returns
            // the bits outside the range exactly as they were.
            byte[] bytes = new byte[2];
            bit_arr.CopyTo(bytes, 0);
            ushort c = BitConverter.ToUInt16(bytes, 0);
            return c;
        }
        /*************************************************************** 
        * function : invert [from, to] bits for 32bit
        * notice   : set from = 0, to = 3, pp = 0b 1110 0101
        *                                   pp = 0b 1110 1010
        *            from and to are included. 
        ***************************************************************/
        public static uint InvertBits_UInt32(uint x, byte from, byte to)
        {
            //判断溢出
            int max_bit_length = 32;
            if (from > (max_bit_length - 1))
            {
                return x;
            }
            if (to > (max_bit_length - 1))
            {
                return x;
            }
            if (from > to)
            {
                return x;
            }
            //计算
            BitArray bit_arr = new BitArray(BitConverter.GetBytes(x));
            for (int i = from; i <= to; i++)
            {
                bit_arr[i] = !bit_arr[i];
            }
            // The flow is the same as the 16-bit version, with a 4-byte buffer; indexes up to 31
            // are accepted.
            byte[] bytes = new byte[4];
            bit_arr.CopyTo(bytes, 0);
            uint c = BitConverter.ToUInt32(bytes, 0);
            return c;
        }
        /*************************************************************** 
        * function : invert [from, to] bits for 64bit
        * notice   : set from = 0, to = 3, pp = 0b 1110 0101
        *                                   pp = 0b 1110 1010
        *            from and to are included. 
        ***************************************************************/
        public static ulong InvertBits_UInt64(ulong x, byte from, byte to)
        {
            //判断溢出
            int max_bit_length = 64;
            if (from > (max_bit_length - 1))
            {
                return x;
            }
            if (to > (max_bit_length - 1))
            {
                return x;
            }
            if (from > to)
            {
                return x;
            }
            //计算
            BitArray bit_arr = new BitArray(BitConverter.GetBytes(x));
            for (int i = from; i <= to; i++)
            {
                bit_arr[i] = !bit_arr[i];
            }
            // Indexes up to 63 are accepted, and an 8-byte buffer carries the bits back into a
            // ulong.
            byte[] bytes = new byte[8];
            bit_arr.CopyTo(bytes, 0);
            ulong c = BitConverter.ToUInt64(bytes, 0);
            return c;
        }

    }
}
