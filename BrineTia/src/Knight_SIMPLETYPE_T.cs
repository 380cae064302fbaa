/*
 * The bare 4-byte layout: a ushort chasid, then the boardid and portid bytes.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_SIMPLETYPE_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
	}
}
