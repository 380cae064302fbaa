/*
 * A 50-byte packed report: indexID and a split RxPkt counter, RxByte at offset 8, RxRate,
 * Sync1024Cnt and Latency uints, two ushorts, then three counters kept as a ushort _H plus a uint
 * _L from offset 32.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_RXXTAGSTREAMCOUNTERREPORT_T
	{
		public ushort indexID;
		public ushort RxPkt_H;
		public uint RxPkt_L;
		public ulong RxByte;
		public uint RxRate;
		public uint Sync1024Cnt;
		public uint Latency;
		public ushort SlotPortID;
		public ushort SerialNum;
		public ushort RxLostPkt_H;
		public uint RxLostPkt_L;
		public ushort RxSerialNumErr_H;
		public uint RxSerialNumErr_L;
		public ushort RxIPChkSumErr_H;
		public uint RxIPChkSumErr_L;
	}
}
