/*
 * A uint pstatus_chasid at offset 0, then an embedded Knight_CHASSIS_PORTS_T from offset 4.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_SETUPPORTSTATUS_T
	{
		public uint pstatus_chasid;
		public Knight_CHASSIS_PORTS_T ports;
	}
}
