/*
 * Fixed byte image of the transmit settings of one port. After the four address bytes come
 * one-byte switches at 4 to 27, then four uint random limits at 28 to 43 and eight lengthStep
 * ushorts at 44, for 60 bytes in all with Pack = 1.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	/// <summary>
	/// Same layout as RMModule_FILLTXPKT_TXCONFIG_T, field for field.
	/// </summary>
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_FILLTXPKT_TXCONFIG_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		public byte BERT_test;
		public byte Tx_Queue_id;
		public byte early_Tx;
		public byte enable_early_Tx;
		public byte slot_id;
		/// <summary>
		/// port_id at offset 9 is a separate byte from portid at offset 3, and each is marshalled
		/// on its own.
		/// </summary>
		public byte port_id;
		public byte enable_random_loop;
		public byte no_gap;
		public byte no_loop;
		public byte no_Xtag;
		public byte clear_Xtag_SN;
		public byte clear_Xtag_SN_first;
		public byte enable_random_entry;
		public byte append_Tx_DI;
		public byte enable_random_len;
		public byte enable_dip_variation;
		public byte enable_sip_variation;
		public byte enable_da_variation;
		public byte enable_sa_variation;
		public byte enable_vid_variation;
		public byte enable_backoff_limit4;
		public byte enable_credit_ctrl;
		public byte enlongate_gap_ctrl;
		public byte enable_random_seed;
		public uint max_random_pktlen;
		public uint min_random_pktlen;
		public uint max_random_loopcount;
		public uint min_random_loopcount;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=8)] public ushort[] lengthStep;
	}
}
