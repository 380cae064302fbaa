using System.Runtime.InteropServices;

namespace BrineTia
{
	/// <summary>
	/// RMModule_DOWNLOADFW_T without the port prefix; the group id names the ports.
	/// </summary>
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct BM_DOWNLOAD_T
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=100)] public byte[] importfile;
	}
}
