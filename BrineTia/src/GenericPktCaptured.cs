using System;
using System.Collections.Generic;

namespace BrineTia
{
    /// <summary>
    /// Serializable so instances can be copied or saved through the binary formatter; every public
    /// field, including the list and summary array, is serialized with it.
    /// </summary>
    [Serializable]
    public class GenericPktCaptured
    {
        public uint frame_len;  // on-the-wire packet length
        public List<byte> captured = new List<byte>(); // captured bytes
        /// <summary>
        /// Nonzero means captured holds fewer bytes than frame_len.
        /// </summary>
        public int remaining_capture;  // bytes not captured in this capture which may be captured in a subsequent PDML capture
        public uint capture_type;
        public uint preamble_cnt;
        public uint timestamp;  // 100M tick millisec capture timestamp
        public string[] summary;
        public string cap_type; // "host" or "dut"
        public uint ts_delta; // millisec delta to previous packet
        public DateTime ins_datetime;
        public double ins_ns_from_1970;

        public GenericPktCaptured()
        {
        }


    }
}
