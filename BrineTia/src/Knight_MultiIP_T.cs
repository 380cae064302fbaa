/*
 * Defines one 20-byte packed address entry: three 4-byte arrays, a ushort netmask at offset 12 and
 * a 6-byte SA at offset 14.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_MultiIP_T
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)] public byte[] DIP;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)] public byte[] SIP;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)] public byte[] gateway_IP;
		public ushort netmask;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] SA;
	}
}
