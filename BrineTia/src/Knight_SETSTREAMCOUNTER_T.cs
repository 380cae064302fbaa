/*
 * Packs 658 bytes: the prefix, two uint base IDs, then three report maps of 64, 64 and 512 bytes
 * from offset 12. Six single-byte mode fields, reserved among them, fill offsets 652 to 657.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_SETSTREAMCOUNTER_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		public uint RxUSCBaseID0;
		public uint RxUSCBaseID1;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)] public byte[] TXReportMap;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)] public byte[] RXUSCReportMap0;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=512)] public byte[] RXUSCReportMap1;
		public byte RxUSCType0;
		public byte RxUSCType1;
		public byte RxUSCJitterMode0;
		public byte RxUSCJitterMode1;
		public byte RxUSCLatencyMode;
		public byte reserved;
	}
}
