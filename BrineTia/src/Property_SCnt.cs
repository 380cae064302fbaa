/*
 * Stream-counter settings: an enable flag, a receive counter limit and latency offsets.
 */
using System.Collections.Generic;

namespace BrineTia
{
    public class Property_SCnt
    {
        public bool EnableStreamCounter = true;
        public int Max_RxSC_Number = 128;
        public Dictionary<uint,uint> Latency_Offset_Map = new Dictionary<uint,uint>();
    }
}
