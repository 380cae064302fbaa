/*
 * A 16-byte packed record: the prefix, enable_DI, a reserved ushort, and an 8-byte signature at
 * offset 8.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_SETRXXTRAILER_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		public ushort enable_DI;
		public ushort reserved;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=8)] public byte[] signature;
	}
}
