using System.Runtime.InteropServices;

namespace BrineTia
{
	/// <summary>
	/// Same layout as RMModule_DBGWRITE_T, field for field.
	/// </summary>
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_DBGWRITE_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		public uint address;
		public uint data;
	}
}
