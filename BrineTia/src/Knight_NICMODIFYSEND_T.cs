/*
 * Describes a 15188-byte packed record: the chasid/boardid/portid prefix, tx_out_len and
 * patch_num, ten patch_addr ushorts, ten patch_data_len ushorts, then ten 1514-byte patch_data
 * buffers. The numbered fields form parallel groups in which patch_addrN, patch_dataN_len and
 * patch_dataN share the same N. The three groups are laid out as separate runs, not interleaved
 * per patch.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_NICMODIFYSEND_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		public ushort tx_out_len;
		public ushort patch_num;
		/// <summary>
		/// The ten addresses fill offsets 8 to 27 in declaration order, so reordering them moves
		/// every later field.
		/// </summary>
		public ushort patch_addr1;
		public ushort patch_addr2;
		public ushort patch_addr3;
		public ushort patch_addr4;
		public ushort patch_addr5;
		public ushort patch_addr6;
		public ushort patch_addr7;
		public ushort patch_addr8;
		public ushort patch_addr9;
		public ushort patch_addr10;
		public ushort patch_data1_len;
		public ushort patch_data2_len;
		public ushort patch_data3_len;
		public ushort patch_data4_len;
		public ushort patch_data5_len;
		public ushort patch_data6_len;
		public ushort patch_data7_len;
		public ushort patch_data8_len;
		public ushort patch_data9_len;
		public ushort patch_data10_len;
		/// <summary>
		/// Every buffer is marshaled in full at 1514 bytes whatever its _len field holds, so all
		/// ten arrays need that many bytes even when they are unused; patch_data1 starts at offset
		/// 48.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=1514)] public byte[] patch_data1;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=1514)] public byte[] patch_data2;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=1514)] public byte[] patch_data3;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=1514)] public byte[] patch_data4;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=1514)] public byte[] patch_data5;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=1514)] public byte[] patch_data6;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=1514)] public byte[] patch_data7;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=1514)] public byte[] patch_data8;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=1514)] public byte[] patch_data9;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=1514)] public byte[] patch_data10;
	}
}
