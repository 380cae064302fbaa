/*
 * A 5-byte packed report: the chasid/boardid/portid prefix plus one num_of_client byte.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_QUERYNUMOFCLIENT_RPT_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		public byte num_of_client;
	}
}
