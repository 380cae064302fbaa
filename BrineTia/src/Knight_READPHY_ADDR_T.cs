/*
 * Holds three ushort register fields packed back to back; it is the element type repeated thirty
 * times in Knight_MultiREADPHY_T.
 */
using System;
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_READPHY_ADDR_T
	{
		public ushort reg_addr;
		public ushort shadow_reg_addr;
		public ushort IP101;
		//----------------------- Byte: 6 ------------------------
	}
}
