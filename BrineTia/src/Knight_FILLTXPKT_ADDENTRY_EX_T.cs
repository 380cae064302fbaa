/*
 * Fixed byte image of one transmit-table entry for one port. Its fields and offsets are the same
 * as Knight_FILLTXPKT_ADDENTRY_T up to user_pad_patn, whose buffer here is 16000 bytes instead of
 * 2048, so the struct takes 16108 bytes. Pack = 1 places the ushort run at offset 24 and
 * user_pad_patn at 108.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	/// <summary>
	/// Same layout as RMModule_FILLTXPKT_ADDENTRY_EX_T, field for field.
	/// </summary>
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_FILLTXPKT_ADDENTRY_EX_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		public uint entry_index;
		public uint interburst_gap;
		public uint frame_gap;
		public uint loop_cnt;
		public uint rate_ctrl;
		public ushort payload_patn;
		public ushort payload_ctrl;
		public ushort payload_pos;
		public ushort enable_Xtag;
		public ushort add_crc;
		public ushort add_error_crc;
		public ushort random_len;
		public ushort packet_len;
		public ushort next_index;
		public ushort null_entry;
		public ushort stream_id;
		public ushort Xtag_orient_SN;
		/// <summary>
		/// The vary fields come in three groups of five (mode, limit, delta), each in the order
		/// DIP, SIP, DA, SA, VID.
		/// </summary>
		public ushort DIP_vary_mode;
		public ushort SIP_vary_mode;
		public ushort DA_vary_mode;
		public ushort SA_vary_mode;
		public ushort VID_vary_mode;
		public ushort DIP_vary_limit;
		public ushort SIP_vary_limit;
		public ushort DA_vary_limit;
		public ushort SA_vary_limit;
		public ushort VID_vary_limit;
		public ushort DIP_vary_delta;
		public ushort SIP_vary_delta;
		public ushort DA_vary_delta;
		public ushort SA_vary_delta;
		public ushort VID_vary_delta;
		public ushort header_len;
		public byte lengthMode;
		public byte lengthStepNo;
		public ushort lengthStart;
		/// <summary>
		/// Always eight ushorts, 16 bytes at offset 84, whatever lengthStepNo holds.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=8)] public ushort[] lengthStep;
		public ushort enable_VLAN;
		public ushort enable_QinQ;
		public ushort enable_IPv4;
		public ushort reset_IPChkSum;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=16000)] public byte[] user_pad_patn;
	}
}
