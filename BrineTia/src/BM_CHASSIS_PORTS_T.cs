using System.Runtime.InteropServices;

namespace BrineTia
{
	/// <summary>
	/// Same layout as XMSModule_CHASSIS_PORTS_T: a port count, then always 320 port entries.
	/// </summary>
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct BM_CHASSIS_PORTS_T
	{
		public ushort port_number;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=40 * 8)] public BM_SIMPLETYPE_T[] port;
	}
}
