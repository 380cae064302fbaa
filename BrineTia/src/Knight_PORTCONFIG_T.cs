/*
 * Lays out port configuration in 54 packed bytes with no arrays. The order is the prefix, four LED
 * data bytes, four blink bytes, ten ushort enable and mode fields, Max_Rx_bitrate as a uint at
 * offset 32, eight more ushorts, and two trailing bytes. Inserting or resizing any field shifts
 * everything after it in the native image.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_PORTCONFIG_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		public byte Led1_data;
		public byte Led2_data;
		public byte Led3_data;
		public byte Led4_data;
		public byte Led1_blink;
		public byte Led2_blink;
		public byte Led3_blink;
		public byte Led4_blink;
		public ushort EnableTX;
		public ushort EnableTXFC;
		public ushort EnableRX;
		public ushort EnableRXFC;
		public ushort Reset_extphy;
		public ushort FPGA_phypolling;
		public ushort MAC_mode;
		public ushort LinkMedia;
		public ushort Giga_mode;
		public ushort EnableAutoMDIX;
		public uint Max_Rx_bitrate;
		public ushort EnableBCMMode;
		public ushort RxXTAGCheckOffset;
		public ushort TxXTAGOffset;
		public ushort HostTxCount;
		public ushort DisableXtagTS;
		public ushort TxDIOffset;
		public ushort RxDIOffset;
		public ushort EnableXTAGDI;
		public byte EnableDIC;
		public byte SFPMode;
	}
}
