/*
 * An 8-byte packed record: the chasid/boardid/portid prefix plus one uint captureTimestampNo at
 * offset 4.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_NICMODESETCAP_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		public uint captureTimestampNo;
	}
}
