/*
 * A 10-byte packed record: the chasid/boardid/portid prefix followed by three ushort BERT enable
 * fields.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_SETRXBERT_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		public ushort enable_BERT;
		public ushort enable_BERT_sync_once;
		public ushort enable_BERT_sync;
	}
}
