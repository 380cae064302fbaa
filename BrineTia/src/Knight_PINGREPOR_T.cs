/*
 * A 76-byte packed report whose first four bytes have the same types as the chasid prefix under
 * other names, with reply_data at offset 12.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_PINGREPOR_T
	{
		public ushort chassis_id;
		public byte board_id;
		public byte port_id;
		public ushort ping_status;
		public ushort report_index;
		public ushort reserved1;
		public ushort reserved2;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)] public byte[] reply_data;
	}
}
