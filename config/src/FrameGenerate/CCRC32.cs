/*
 * Computes the reflected CRC-32 over polynomial 0x04C11DB7 from a 256-entry lookup table that the
 * constructor builds once. FullCRC seeds the register with 0xFFFFFFFF, runs PartialCRC over the
 * bytes and XORs the result with 0xFFFFFFFF. PartialCRC can be chained over several buffers if the
 * caller does the seeding and the final XOR.
 */
using System;

namespace FrameGenerate
{
    public class CCRC32
    {
        private UInt32[] ulTable = new UInt32[256];
        public CCRC32()
        {
            Initialize();
        }
        public void Initialize()//构建CRC32查找表
        {
            UInt32 ulPolynomial = 0x04C11DB7;
            for (int i = 0; i <= 0xFF; i++)
            {
                // Each entry reflects its index, runs eight MSB-first polynomial steps and then
                // reflects the 32-bit result, giving the table for LSB-first processing.
                ulTable[i] = this.Reflect((UInt32)i, 8) << 24;
                for (int j = 0; j < 8; j++)
                {
                    ulTable[i] = (ulTable[i] << 1) ^ ((ulTable[i] & (1 << 31)) != 0 ? ulPolynomial : 0);
                }
                ulTable[i] = this.Reflect(ulTable[i], 32);
            }
        }
        /// <summary>
        /// Reverses the low cChar bits of ulReflect; e.g. Reflect(1, 8) = 0x80.
        /// </summary>
        public UInt32 Reflect(UInt32 ulReflect, Byte cChar)//按位翻转
        {
            UInt32 value = 0;
            for (int i = 1; i < (cChar + 1); i++)
            {
                if ((ulReflect & 1) != 0)
                {
                    value |= ((UInt32)1 << (cChar - i));
                }
                ulReflect >>= 1;
            }
            return value;
        }
        //直接CRC函数，在数据冲校验完成后需要取异或
        public void PartialCRC(ref UInt32 ulCRC, byte[] sData, UInt32 ulDataLength)
        {
            int sData_index = 0;
            // ulDataLength bytes are read from index 0, so it must not exceed sData.Length. A
            // length of zero leaves ulCRC unchanged.
            while (ulDataLength-- != 0)
                ulCRC = (ulCRC >> 8) ^ ulTable[(ulCRC & 0xFF) ^ sData[sData_index++]];
        }
        //完全CRC函数
        public void FullCRC(byte[] sData, UInt32 ulDataLength, ref UInt32 ulOutCRC)
        {
            ulOutCRC = (UInt32)0xffffffff;
            PartialCRC(ref ulOutCRC, sData, ulDataLength);
            ulOutCRC = ulOutCRC ^ 0xFFFFFFFF;
        }
        public UInt32 FullCRC(byte[] sData, UInt32 ulDataLength)
        {
            UInt32 ulOutCRC = (UInt32)0xffffffff;
            PartialCRC(ref ulOutCRC, sData, ulDataLength);
            ulOutCRC = ulOutCRC ^ 0xFFFFFFFF;
            return ulOutCRC;
        }
    }
}
