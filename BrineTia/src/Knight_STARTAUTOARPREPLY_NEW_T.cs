/*
 * Packs the prefix, a 4-byte usermap, node_index and node_number into 12 bytes, then exactly 64
 * Knight_L3NODESCONFIG_T entries inline from offset 12.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_STARTAUTOARPREPLY_NEW_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)] public byte[] usermap;
		public ushort node_index;
		public ushort node_number;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)] public Knight_L3NODESCONFIG_T[] node_config;
	}
}
