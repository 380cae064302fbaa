using System.Runtime.InteropServices;

namespace BrineTia
{
	/// <summary>
	/// Same layout as RMModule_FILLTXPKT_CREDITCONTROL_T, field for field.
	/// </summary>
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_FILLTXPKT_CREDITCONTROL_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		public ushort credit_ctrl;
		public ushort credit_timer_select;
		public uint credit_timer_factor;
	}
}
