/*
 * Fixed byte image of an IGMP send request for one port. Pack = 1 places the uint da_mode at the
 * odd offset 31, after three one-byte fields at 28 to 30, and the struct takes 131 bytes.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	/// <summary>
	/// Same layout as RMModule_IGMP_START_T, field for field.
	/// </summary>
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_IGMP_START_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		public uint pkt_cnt;
		public uint delay_mills;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)] public byte[] vlan;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)] public byte[] vlan_qinq;
		public uint igmp_version;
		public uint igmp_op;
		public byte max_resp_time;
		public byte set_ip_chksum_err;
		public byte set_igmp_chksum_err;
		/// <summary>
		/// The five address groups (DA, SA, DIP, SIP, GIP) share one 20-byte shape: a uint mode,
		/// two 6-byte arrays a and b, and a uint delta. The groups start at 31, 51, 71, 91 and 111.
		/// </summary>
		public uint da_mode;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] da_a;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] da_b;
		public uint da_delta;
		public uint sa_mode;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] sa_a;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] sa_b;
		public uint sa_delta;
		public uint dip_mode;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] dip_a;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] dip_b;
		public uint dip_delta;
		public uint sip_mode;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] sip_a;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] sip_b;
		public uint sip_delta;
		public uint gip_mode;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] gip_a;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] gip_b;
		public uint gip_delta;
	}
}
