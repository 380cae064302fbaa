/*
 * Reverses the byte order of 16-, 32- and 64-bit unsigned values; each swap is its own inverse.
 */
namespace CommonUse
{
    /// <summary>Byte-order swaps between host (little-endian) and network/device (big-endian) order.</summary>
    public class Helper_Endian
    {
        public static ushort SwapUInt16(ushort v)
        {
            // Example: 0x1234 gives 0x12 | 0x123400, and the cast keeps the low 16 bits, 0x3412.
            return (ushort)((v >> 8) | (v << 8));
        }

        public static uint SwapUInt32(uint v)
        {
            return (v >> 24) | ((v >> 8) & 0x0000FF00) | ((v << 8) & 0x00FF0000) | (v << 24);
        }

        public static ulong SwapUInt64(ulong v)
        {
            return ((ulong)SwapUInt32((uint)v) << 32) | SwapUInt32((uint)(v >> 32));
        }
    }
}
