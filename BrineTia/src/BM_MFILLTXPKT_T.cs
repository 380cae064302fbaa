using System.Runtime.InteropServices;

namespace BrineTia
{
	/// <summary>
	/// Argument of Nu_MFillTxPkt. Nothing in the program fills it, so it carries no fields.
	/// </summary>
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct BM_MFILLTXPKT_T
	{
	}
}
