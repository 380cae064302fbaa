using System.Runtime.InteropServices;

namespace BrineTia
{
	/// <summary>
	/// Same layout as RMModule_MEDIATYPE_T, field for field.
	/// </summary>
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_MEDIATYPE_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		public ushort mediatype;
		public ushort capability;
		public ushort manulmaster;
		public ushort fiberdelay;
	}
}
