/*
 * An 18-byte packed report: a ushort indexID, then four uint latency bounds starting at offset 2.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_RXSTREAM0LATENCYREPORT_T
	{
		public ushort indexID;
		public uint MinUSCLatency0;
		public uint MaxUSCLatency0;
		public uint MinUSCLatency1;
		public uint MaxUSCLatency1;
	}
}
