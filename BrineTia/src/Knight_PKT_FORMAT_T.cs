/*
 * Defines a 20-byte command header, cmdid through groupid with a 7-byte reserved1 at offset 12,
 * followed directly by the embedded Para value at offset 20.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_PKT_FORMAT_T
	{
		public ushort cmdid;
		public ushort clientid;
		public uint seqnum;
		public ushort cardtype;
		public ushort subcmdid;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=7)] public byte[] reserved1;
		public byte groupid;
		public Para para;
	}
}
