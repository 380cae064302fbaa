/*
 * Describes a 140-byte packed receive filter built from begin/end range pairs. The pairs are eight
 * 6-byte address arrays, six ushort VID bounds, two uint MPLS bounds, eight 4-byte IP arrays and
 * four ushort port bounds, followed by UDF, APMPT and SDFR uints. Field for field, this layout
 * matches the first 140 bytes of Knight_RXOP_T.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_RXCONFIGUE_SETSDFR_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] DA_begin;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] DA_end;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] SA_begin;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] SA_end;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] DA2_begin;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] DA2_end;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] SA2_begin;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] SA2_end;
		/// <summary>
		/// The VID fields start at offset 52, right after the eight address arrays (4 + 8 × 6).
		/// </summary>
		public ushort VID_begin;
		public ushort VID_end;
		public ushort VIDQinQ_begin;
		public ushort VIDQinQ_end;
		public ushort VID2_begin;
		public ushort VID2_end;
		public uint MPLS_begin;
		public uint MPLS_end;
		/// <summary>
		/// These eight 4-byte arrays fill offsets 72 to 103, and DP_begin follows at 104.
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
		/// <summary>
		/// The trailing seven uints occupy offsets 112 to 139.
		/// </summary>
		public uint UDF_begin;
		public uint UDF_end;
		public uint UDF_offset;
		public uint APMPT_MACA;
		public uint APMPT_MACB;
		public uint SDFR_mode0;
		public uint SDFR_mode1;
	}
}
