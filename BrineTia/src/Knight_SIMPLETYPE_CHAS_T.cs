/*
 * A 6-byte packed record: the chasid/boardid/portid prefix plus a ushort my_chas_id.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_SIMPLETYPE_CHAS_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		public ushort my_chas_id;
	}
}
