/*
 * Puts the 4-byte chasid/boardid/portid prefix before the same three ushorts as
 * Knight_READPHY_ADDR_T, giving 10 bytes.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_READPHY_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		public ushort reg_addr;
		public ushort shadow_reg_addr;
		public ushort IP101;
	}
}
