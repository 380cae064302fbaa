/*
 * Fixed byte image of a change to a transmit entry. There is no port-id prefix: a 64-byte
 * entry_index buffer comes first, then the entry settings in the same order as
 * Knight_FILLTXPKT_ADDENTRY_T, ending in header address fields and etherType instead of a payload
 * buffer. Pack = 1 puts interburst_gap at 64, which is 56 bytes later than in the add-entry
 * struct, VLAN at 164 and etherType at 192, for 194 bytes.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	/// <summary>
	/// Same layout as RMModule_FILLTXPKT_MODIFYENTRY_T, field for field.
	/// </summary>
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_FILLTXPKT_MODIFYENTRY_T
	{
		/// <summary>
		/// A fixed 64-byte buffer, not a single index number as in the add-entry structs.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)] public byte[] entry_index;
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
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=8)] public ushort[] lengthStep;
		public ushort enable_VLAN;
		public ushort enable_QinQ;
		public ushort enable_IPv4;
		public ushort reset_IPChkSum;
		public uint VLAN;
		public uint VLAN2;
		/// <summary>
		/// DA and SA take 6 bytes each, DIP and SIP 4 each, in that order from offset 172.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] DA;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] SA;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)] public byte[] DIP;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)] public byte[] SIP;
		public ushort etherType;
	}
}
