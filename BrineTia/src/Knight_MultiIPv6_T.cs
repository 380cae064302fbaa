/*
 * Keeps the field order of Knight_MultiIP_T but uses 16-byte address arrays, so netmask sits at
 * offset 48, SA at 50, and each entry takes 56 bytes.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_MultiIPv6_T
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=16)] public byte[] DIP;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=16)] public byte[] SIP;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=16)] public byte[] gateway_IP;
		public ushort netmask;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] SA;
	}
}
