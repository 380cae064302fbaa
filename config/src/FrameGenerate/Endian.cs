namespace FrameGenerate
{
    /// <summary>
    /// Byte-order swaps between host order and network (big-endian) order.
    /// </summary>
    public static class Endian
    {
        public static ushort SwapUInt16(ushort v)
        {
            return (ushort)((v >> 8) | (v << 8));
        }

        public static short SwapInt16(short v)
        {
            return (short)SwapUInt16((ushort)v);
        }

        public static uint SwapUInt32(uint v)
        {
            return (v >> 24) | ((v >> 8) & 0xFF00) | ((v << 8) & 0xFF0000) | (v << 24);
        }
    }
}
