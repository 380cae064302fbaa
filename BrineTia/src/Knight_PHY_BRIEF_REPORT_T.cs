/*
 * A 92-byte packed report: the prefix, two ushorts, a 20-byte version array at offset 8, and
 * sixteen uints filling offsets 28 to 91.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_PHY_BRIEF_REPORT_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		public ushort Link_Partner_ability;
		public ushort reserved;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=20)] public byte[] version;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=16)] public uint[] reserved2;
	}
}
