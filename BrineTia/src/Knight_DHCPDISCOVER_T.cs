using System.Runtime.InteropServices;

namespace BrineTia
{
	/// <summary>
	/// Same layout as RMModule_DHCPDISCOVER_T, field for field.
	/// </summary>
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_DHCPDISCOVER_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		public uint discover_actiontimes;
		public uint request_actiontimes;
	}
}
