/*
 * Describes a 260-byte packed native record: chasid, boardid and portid, then a 256-byte pingMap.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_MULTIPINGTYPE_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=256)] public byte[] pingMap;
	}
}
