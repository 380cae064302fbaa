using System.Runtime.InteropServices;

namespace BrineTia
{
	/// <summary>
	/// Same layout as RMModule_DHCPNORMAL_T, field for field.
	/// </summary>
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_DHCPNORMAL_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		public uint release_actiontimes;
		public uint server_ip;
		public uint client_ip;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] mac;
	}
}
