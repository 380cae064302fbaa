/*
 * A 25-byte packed record: the prefix, group_chas_id, four uint member maps giving 128 bits, and a
 * trailing group_id byte at offset 24.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_SETGROUP_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		public uint group_chas_id;
		public uint group_member_map1;
		public uint group_member_map2;
		public uint group_member_map3;
		public uint group_member_map4;
		public byte group_id;
	}
}
