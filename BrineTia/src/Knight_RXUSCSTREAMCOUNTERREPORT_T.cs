/*
 * A 44-byte packed counter report: indexID, then five counters each stored as a ushort _H followed
 * by a uint _L, then RxByte at offset 32 and RxRate at 40.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_RXUSCSTREAMCOUNTERREPORT_T
	{
		public ushort indexID;
		public ushort RxPkt_H;
		public uint RxPkt_L;
		public ushort RxBcast_H;
		public uint RxBcast_L;
		public ushort RxMcast_H;
		public uint RxMcast_L;
		public ushort RxCRCErr_H;
		public uint RxCRCErr_L;
		public ushort RxIPChkSumErr_H;
		public uint RxIPChkSumErr_L;
		public ulong RxByte;
		public uint RxRate;
	}
}
