using System.Runtime.InteropServices;

namespace BrineTia
{
	/// <summary>
	/// Same layout as RMModule_ENTRY_RATIO_T, field for field.
	/// </summary>
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_ENTRY_RATIO_T
	{
		public byte entry_index;
		public byte reserved;
		public ushort ratio;
		public uint delay;
	}
}
