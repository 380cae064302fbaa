/*
 * A 16404-byte packed record: a 20-byte header of the prefix, frame_len, remaining_capture and
 * three uints, then a 16384-byte captured buffer that is marshaled in full whatever frame_len
 * says.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_PKTCAPTURED_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		public ushort frame_len;
		public ushort remaining_capture;
		public uint capture_type;
		public uint preamble_cnt;
		public uint rx_timestamp;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=16384)] public byte[] captured;
	}
}
