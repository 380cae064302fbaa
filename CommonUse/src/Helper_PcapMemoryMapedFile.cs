/*
 * Stores packet captures in the libpcap file format inside a memory-mapped file: a 24-byte global
 * header, then records that each hold a 16-byte header and the packet bytes. Create sizes the file
 * for a given number of records and writes the global header. Open maps an existing file and scans
 * the record headers to find where the data ends. end_position holds that end for SeekToEnd and
 * Clear, and Write sets it to wherever the underlying Offset is after a record. Read returns one
 * record starting at the current Offset.
 */
using System;
using System.Runtime.InteropServices;

namespace CommonUse
{
    public class Helper_PcapMemoryMapedFile
    {
        private Helper_MemoryMappedFile file = new Helper_MemoryMappedFile();
            
        /// <summary>
        /// File position just past the last record, counted from the start of the file; it is the
        /// global header size after Create or Clear.
        /// </summary>
        private long end_position;
        /// <summary>
        /// Map size in bytes, set by Create and reused by Open. On an instance that never ran
        /// Create it is 0, so the existing file's size is used.
        /// </summary>
        private long capacity;

        public bool Create(string file_path_name, long max_data_count, long max_data_size)
        {
            PcapFileHeader file_header = new PcapFileHeader();

            // This is the worst-case size: 24 bytes of global header, plus a 16-byte record header
            // and max_data_size bytes for each record. For example, 100 records of up to 1500
            // bytes need 24 + 1516 * 100 = 151624 bytes.
            capacity = Marshal.SizeOf(file_header) + ((Marshal.SizeOf(new PCAP_PKT_HEADER()) + max_data_size) * max_data_count);

            string disc_name = SysFunction.GetDiscName(file_path_name);
            // Creation is refused, before the file is touched, when the volume holding the path
            // has less free space than that.
            if (capacity > SysFunction.GetHardDiskFreeSpace(disc_name))
            {
                return false;
            }

            if (!file.Create(file_path_name, capacity))
            {
                return false;
            }

            // The header is written in machine byte order; pcap readers tell the order from how
            // the magic number reads. The values are version 2.4, snap length 65535 and link type
            // 1, which pcap assigns to Ethernet.
            file_header.Magic = 0xA1B2C3D4;
            file_header.MajorVersion = 0x02;
            file_header.MinorvVersion = 0x04;
            file_header.ThisZone = 0x00;
            file_header.SigFigs = 0x00;
            file_header.SnapLen = 0xFFFF;
            file_header.LinkType = 0x01;
            
            // The header goes at the very start of the file, and the record area begins right
            // after it.
            file.Offset = 0;
            file.Write(file_header);

            end_position = Marshal.SizeOf(file_header);

            return true;
        }

        public bool Open(string file_path_name)
        {
            if(!file.Open(file_path_name, this.capacity))
            {
                return false;
            }
            // Write puts each record header right after the one before, so the end is after the
            // last header that holds a packet length.
            PCAP_PKT_HEADER pkt_header;
            // Scanning starts just after the 24-byte global header.
            end_position = Marshal.SizeOf(new PcapFileHeader());
            file.Offset = end_position;
            while (file.Read(out pkt_header) && pkt_header.Len != 0)
                end_position = file.Offset;
            // Offset is left at 0, not at the end, so appending after Open starts with SeekToEnd.
            file.Offset = 0;
            return true;
        }

        // 不刪除實體檔案
        public void Close()
        {
            file.Close();
        }

        // 刪除實體檔案
        public void Release()
        {
            file.Release();
        }

        public void Clear()
        {
            PcapFileHeader file_header = new PcapFileHeader();

            // Each byte from the end of the global header up to end_position is set to zero by a
            // one-byte struct write. The global header is kept, and a later Open scan stops at the
            // first record because its Len reads 0.
            for (long i = Marshal.SizeOf(file_header); i < end_position; ++i)
            {
                file.Offset = i;
                file.Write((Byte)0);
            }

            // Offset stays where the last zero was written; only end_position moves back to the
            // start of the record area.
            end_position = Marshal.SizeOf(file_header);
        }

        public long Offset
        {
            get
            {
                return file.Offset;
            }
            set
            {
                file.Offset = value;
            }
        }

        public void SeekToEnd()
        {
           file.Offset = this.end_position;

        }

        // 回傳實際寫入的長度 數據長度 + PCAP_PKT_HEADER 結構長度
        public uint Write(byte[] data, uint ts_sec, uint ts_usec, uint len, uint caplen)
        {
            // Both timestamp halves are stored as given. len is the original packet length and
            // caplen is the number of bytes captured.
            PCAP_PKT_HEADER pkt_header = new PCAP_PKT_HEADER();
            pkt_header.Ts.Timestamp_s = ts_sec;
            pkt_header.Ts.Timestamp_us = ts_usec;
            pkt_header.CapLen = caplen;
            pkt_header.Len = len;

            file.Write(pkt_header);
            file.Write(data);

            this.end_position = file.Offset;

            // The returned size is data.Length plus the 16-byte header, for example 76 for a
            // 60-byte frame, whatever caplen says.
            return (uint)(data.Length + Marshal.SizeOf(pkt_header));  
        }

        // 回傳 Data 實際讀取長度
        public uint Read(byte[] data, ref uint ts_sec, ref uint ts_usec, ref uint len, ref uint cap_len)
        {
            PCAP_PKT_HEADER pkt_header;
            // When no full header is left, file.Read gives a zeroed header, so all four values and
            // the return value come back as 0.
            file.Read(out pkt_header);
            ts_sec = pkt_header.Ts.Timestamp_s;
            ts_usec = pkt_header.Ts.Timestamp_us;
            len = pkt_header.Len;
            cap_len = pkt_header.CapLen;
            file.Read(data);

            // The result is the caplen from the header, not a count of the bytes copied into data.
            return cap_len;
        }
        


        #region File format define

        // Libpcap Global Header struct define
        /*  Global header
            0                   1                   2                   3
            0 1 2 3 4 5 6 7 8 9 0 1 2 3 4 5 6 7 8 9 0 1 2 3 4 5 6 7 8 9 0 1
            +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
            |                          Magic Number                         |
            +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
            |          Major          |          Minor          |
            +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
            |                           Time Zone                           |
            +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
            |                          Time Stamp                           |
            +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
            |                           Snap Length                         |
            +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
            |                          Link type                            |
            +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
        */

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct PcapFileHeader
        {
            /// <summary>
            /// With Pack = 1 the seven fields take 4+2+2+4+4+4+4 = 24 bytes, the size of the pcap
            /// global header.
            /// </summary>
            public UInt32 Magic;
            public UInt16 MajorVersion;
            public UInt16 MinorvVersion;
            public UInt32 ThisZone;
            public UInt32 SigFigs;
            public UInt32 SnapLen;
            public UInt32 LinkType;
        }

        // Libpcap PCAP_PKT_HEADER Header struct define
        /*  PCAP_PKT_HEADER Header
            0                   1                   2                   3
            0 1 2 3 4 5 6 7 8 9 0 1 2 3 4 5 6 7 8 9 0 1 2 3 4 5 6 7 8 9 0 1
            +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
            |1|                          TimeStamp                          | 
            +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
           2|                          ts_usec                              |
            +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
            |                          caplen                               |
            +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
            |                          len                                  |
            +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
        */

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Timestamp
        {
            // Timestamp     
            public UInt32 Timestamp_s;
            public UInt32 Timestamp_us;
        }
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct PCAP_PKT_HEADER
        {
            /// <summary>
            /// The two 4-byte timestamp fields, then caplen, then len, make up the 16-byte record
            /// header in this on-disk order.
            /// </summary>
            public Timestamp Ts;
            public UInt32 CapLen;
            public UInt32 Len;
        }
        #endregion File format define


    }
}
