/*
 * Packs port settings into 29 bytes with no padding, so Tx_IFG lands at offset 8, the two 6-byte
 * MAC arrays at 12 and 18, and UDF_map at the unaligned offset 25.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_NICMODESET_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		public byte Rx_mode;
		public byte Rx_mode1;
		public ushort Tx_preamble;
		public uint Tx_IFG;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] MAC_low;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] MAC_high;
		public byte MAC_mode;
		public uint UDF_map;
	}
}
