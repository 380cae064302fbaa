/*
 * Repeats in the same order the 140-byte range layout of Knight_RXCONFIGUE_SETSDFR_T, then adds
 * four uint capture_mode_map words at offsets 140 to 155 and four ushort capture and mode
 * settings, for 164 bytes. A change to the shared part has to be made in both structs, or the two
 * native images stop lining up.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_RXOP_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		/// <summary>
		/// Each begin/end address is a 6-byte array, so these eight arrays fill offsets 4 to 51.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] DA_begin;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] DA_end;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] SA_begin;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] SA_end;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] DA2_begin;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] DA2_end;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] SA2_begin;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] SA2_end;
		public ushort VID_begin;
		public ushort VID_end;
		public ushort VIDQinQ_begin;
		public ushort VIDQinQ_end;
		public ushort VID2_begin;
		public ushort VID2_end;
		/// <summary>
		/// The MPLS bounds sit at offsets 64 and 68, after the six ushort VID bounds.
		/// </summary>
		public uint MPLS_begin;
		public uint MPLS_end;
		/// <summary>
		/// The next eight 4-byte arrays cover offsets 72 to 103.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)] public byte[] DIP_begin;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)] public byte[] DIP_end;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)] public byte[] SIP_begin;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)] public byte[] SIP_end;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)] public byte[] DIPv6_begin;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)] public byte[] DIPv6_end;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)] public byte[] SIPv6_begin;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)] public byte[] SIPv6_end;
		public ushort DP_begin;
		public ushort DP_end;
		public ushort SP_begin;
		public ushort SP_end;
		public uint UDF_begin;
		public uint UDF_end;
		public uint UDF_offset;
		public uint APMPT_MACA;
		public uint APMPT_MACB;
		public uint SDFR_mode0;
		public uint SDFR_mode1;
		/// <summary>
		/// The capture fields begin right after SDFR_mode1, which ends at offset 139.
		/// </summary>
		public uint capture_mode_map;
		public uint capture_mode_map1;
		public uint capture_mode_map2;
		public uint capture_mode_map3;
		/// <summary>
		/// The four trailing ushorts sit at offsets 156, 158, 160 and 162.
		/// </summary>
		public ushort capture_len;
		public ushort capture_len_mode;
		public ushort direct_report_mode;
		public ushort jumbo_mode;
	}
}
