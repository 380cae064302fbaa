using System.Runtime.InteropServices;

namespace BrineTia
{
	/// <summary>
	/// Same layout as RMModule_DBGREADCFG_T, field for field.
	/// </summary>
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_DBGREADCFG_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)] public byte[] addr;
	}
}
