/*
 * Declares pcap file functions that work on an int handle. create_pcap_file and open_pcap_file
 * return the handle. The seek and offset calls position it, write_pcap_file and read_pcap_file
 * move one packet with its timestamp and lengths, and close_pcap_file ends its use.
 */
using System.Runtime.InteropServices;

namespace CommonUse.APIDeclare
{
    public class RalteNor_libpcapfile
    {
        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern int create_pcap_file(string file_name);

        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern int open_pcap_file(string file_name);

        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern int seek_to_first_packet(int fd);

        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern int seek_to_end(int fd);

        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern int current_offset(int fd);

        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern int end_offset(int fd);

        /// <summary>
        /// whence defaults to SEEK_SET_ (0), so offset counts from the file start unless another
        /// Offset value is passed.
        /// </summary>
        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern int seek_pcap_file(int fd, int offset, int whence = (int)Offset.SEEK_SET_);

        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern int write_pcap_file(int fd, byte[] pd,uint ts_sec, uint ts_usec, int len, int caplen);

        /// <summary>
        /// The timestamp and both lengths are passed by ref so the native side can fill them for
        /// the packet written into buff.
        /// </summary>
        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern int read_pcap_file(int fd, byte[] buff, ref uint ts_sec, ref uint ts_usec, ref int len, ref int cap_len);

        [DllImport("RalteNor-HardwareCheck.dll")]
        public static extern void close_pcap_file(int fd);
    }

    /// <summary>
    /// The values 0, 1 and 2 follow the C SEEK_SET, SEEK_CUR and SEEK_END numbering.
    /// </summary>
    public enum Offset
    {
        SEEK_SET_ = 0,
        SEEK_CUR_ ,
        SEEK_END_
    }
}
