/*
 * A 42-byte packed counter report keyed by indexID. Counts are split into a ushort _H field and a
 * uint _L field, and RxByte sits at offset 30.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_RXJITTERSTREAMCOUNTERREPORT_T
	{
		public ushort indexID;
		public ushort RxPkt_H;
		public uint RxPkt_L;
		public uint InsTimeStamp;
		public uint PreTimeStamp;
		public uint MinTimeStamp;
		public uint MaxTimeStamp;
		public ushort RxIPChkSumErr_H;
		public uint RxIPChkSumErr_L;
		public ulong RxByte;
		public uint RxRate;
	}
}
